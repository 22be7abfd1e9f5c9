/*
 * Declares a static method whose body is empty, so calling it does nothing.
 */
namespace DALNETEC.Settings;

public static class ValidationHelper
{
    public static void GetAccountsAsQbCustomers()
    {
    }
}
