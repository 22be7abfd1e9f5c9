/*
 * Lists three file-open modes of a COM type library, with attributes that tie the enum to that
 * library's type.
 */
namespace QBXMLRP2Lib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier("4351618f-9059-4a79-b638-dcb8b97b3262", "QBXMLRP2Lib.QBFileMode")]
    [Guid("1BF2FE55-3BE7-44F7-AEC4-157814B73ADB")]
    public enum QBFileMode
    {
        qbFileOpenSingleUser,
        qbFileOpenMultiUser,
        qbFileOpenDoNotCare
    }
}
