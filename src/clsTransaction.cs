/*
 * Carries one account transaction as plain settable properties; the constructor copies its ten
 * arguments straight into them with no checks, so nulls and empty values are kept as given.
 */
using System;
using System.Runtime.CompilerServices;

namespace DALNETEC
{
    public class Transaction
    {
        public Transaction(string servId, string acctNo, Utility utility, string tranCode, string routeNo, DateTime[] dates, 
            string desc, decimal amount, string payType, string howPaid)
        {
            this.ServId = servId;
            this.AcctNo = acctNo;
            this.Utility = utility;
            this.TranCode = tranCode;
            this.RouteNo = routeNo;
            this.Desc = desc;
            this.PayType = payType;
            this.HowPaid = howPaid;
            // The array reference is stored as is, so later changes to the caller's array show
            // through Dates.
            this.Dates = dates;
            this.Amount = amount;
        }

        public string ServId { get; set; }
        public string AcctNo { get; set; }
        public Utility Utility { get; set; }
        public string TranCode { get; set; }
        public string RouteNo { get; set; }
        public string Desc { get; set; }
        public string PayType { get; set; }
        public string HowPaid { get; set; }
        public DateTime[] Dates { get; set; }
        public decimal Amount { get; set; }
    }
}
