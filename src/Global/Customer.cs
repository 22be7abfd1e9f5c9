/*
 * Customer holds a customer's name parts, account number, balance and bill-to address, and cleans
 * each name part as it is assigned: quotes become spaces, the text is trimmed and uppercased, and
 * blank input becomes an empty string. The name-part constructor then builds FullName from those
 * cleaned parts and the account number. Equality and hashing use only AcctNo, so list lookups
 * match customers by account.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DALNETEC
{
    public class Customer
    {
        private string _first;
        private string _middle;
        private string _last;
        public string First
        {
            get => _first;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    _first = "";

                else
                {
                    string s = (value.Replace('\"', ' ')).Trim();
                    // A name over 25 characters is cut to 22 plus "...". For example, 30
                    // characters become 25, while exactly 25 stay whole.
                    _first = s.Length > 25 ? s.Substring(0, 22).ToUpper() + "..." : s.ToUpper();
                }
            }
        }

        public string Middle
        {
            get => _middle;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    _middle = "";
                
                else
                {
                    string s = (value.Replace('\"', ' ')).Trim();
                    // Only the first letter is kept. Input made only of quotes trims to empty and
                    // falls to the second branch.
                    _middle = s.Length > 0 ? s.Substring(0, 1).ToUpper() : s.ToUpper();
                }
            }
        }

        public string Last
        {
            get => _last;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    _last = "";
                
                else
                {
                    string s = (value.Replace('\"', ' ')).Trim();
                    _last = s.Length > 25 ? s.Substring(0, 22).ToUpper() + "..." : s.ToUpper();
                }
            }
        }
        public string AcctNo { get; set; }
        public string FullName { get; set; }
        public decimal? Balance { get; set; }
        public QuickBooksHelper.Address BillTo { get; set; }

        public Customer (string first, string middle, string last, string acctNo, QuickBooksHelper.Address billTo = null)
        {
            First = first;
            Middle = middle;
            Last = last;
            AcctNo = acctNo;
            // This must run after First, Middle, Last and AcctNo are set, because InfoToQbName
            // reads all four; a null acctNo would throw there.
            FullName = InfoToQbName();
            if (billTo != null) { BillTo = billTo; }
            else { BillTo = new QuickBooksHelper.Address("", "", "", "", ""); }

        }
        public Customer(string fullname, string acctNo, decimal? balance = null)
        {
            FullName = fullname;
            AcctNo = acctNo;
            Balance = balance;
            BillTo = new QuickBooksHelper.Address("", "", "", "", "");
        }
        public Customer(string acctNo)
        {
            AcctNo = acctNo;
            FullName = "";
            BillTo = new QuickBooksHelper.Address("", "", "", "", "");
        }

        private string InfoToQbName()
        {
            int maxFullName = 41;
            string str = Last + " " + First;
            if (Middle.Length > 0) { str += " " + Middle; }
            // Collapses runs of spaces, such as those left by quote replacement or an empty part.
            str = Regex.Replace(str.Trim(), @"\s{2,}", " ").Trim();
            int reqSpaceLength = str.Length + AcctNo.Length + 1;
            if (reqSpaceLength > maxFullName)
            {
                int overflow = reqSpaceLength - maxFullName;
                // The three extra characters make room for "...". Example: a 35-character name and
                // an 8-character account need 44, so overflow is 3. The name is cut to 29, then 32
                // with "...", giving 41 in total with the space and account.
                str = str.Substring(0, str.Length - overflow - 3);
                str = str + "...";
            }
            str = str + " " + AcctNo;
            return str;
        }

        public static string ToBillToName(string first, string middle, string last)
        {
            string str = first + " " + middle + " " + last;
            str = Regex.Replace(str, @"\s{2,}", " ").Trim();
            if (str.Length > 41)
            {
                // 38 characters plus "..." keeps the result at the 41-character cap.
                str = str.Substring(0, 38);
                str = str + "...";
            }
            return str;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Customer;
            // Two customers whose AcctNo are both null count as equal.
            return other != null && AcctNo == other.AcctNo;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 23 + (AcctNo?.GetHashCode() ?? 0);
                return hash;
            }
        }
    }
}
