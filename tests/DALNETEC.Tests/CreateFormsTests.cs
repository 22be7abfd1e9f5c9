/*
 * Checks the numbering used when creating accounts and service locations, each test on a fresh
 * database. An account number is derived from its service ID and is not reused after that account
 * is archived. A new service ID continues after the highest serial found in live or archived
 * services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALNETEC.SubForms;
using Xunit;

namespace DALNETEC.Tests
{
    // Create New > Account and Service Location (FormCreateAccount, FormCreateService)
    public class CreateFormsTests
    {
        public CreateFormsTests()
        {
            TestData.FreshDatabase();
        }

        static void Insert(string table, params (string Col, object Val)[] vals) =>
            Assert.Null(DatabaseHelper.InsertRow(table, vals.ToDictionary(v => v.Col, v => v.Val)));

        static string Cell(string sql) => DatabaseHelper.QueryData(sql).Rows[0][0].ToString();

        [Fact]
        public void CreateAccountNumbersItFromTheServiceAndConnectsLocationAndUtilities()
        {
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "2001-0042"), ("ROUTE_NO", "1"), ("NUMBER", "12"), ("STREET", "OAK ST"));
            Insert(DbCfg.UtilityTbl, ("UTIL_PK", 1), ("SERV_ID", "2001-0042"), ("UTILITY", "1WATER"), ("SERV_STAT", "ACTIVE"));

            // CreateAccount returns null on success and hands back the new number. The serial 0042
            // of service 2001-0042 becomes 000420, and the account is stamped with today's date
            // and linked to the service and its utility rows.
            Assert.Null(FormCreateAccount.CreateAccount("2001-0042", new Dictionary<string, object> { { "LAST", "SMITH" } }, out string acctNo));

            Assert.Equal("000420", acctNo);
            var acct = new Account(acctNo);
            Assert.Equal("SMITH", acct.Last);
            Assert.Equal(DateTime.Today, acct.AddDate);
            Assert.Equal("2001-0042", acct.GetService().ServiceId);
            Assert.Equal("2001-0042", Cell($"SELECT SERV_ID FROM {DbCfg.AccountsTbl} WHERE ACCT_NO = '{acctNo}'"));
            Assert.Equal(acctNo, Cell($"SELECT ACCT_NO FROM {DbCfg.UtilityTbl} WHERE UTIL_PK = 1"));
        }

        [Fact]
        public void AccountNumberOfAnArchivedAccountIsNotReused()
        {
            Insert(DbCfg.ServiceTbl, ("SERV_ID", "2001-0042"), ("ROUTE_NO", "1"));
            FormCreateAccount.CreateAccount("2001-0042", new Dictionary<string, object> { { "LAST", "SMITH" } }, out string first);
            // The archived 000420 still counts as taken, so the next account for the same service
            // ends in 1 instead of 0.
            Assert.True(Account.ArchiveAccount(first));

            Assert.Null(FormCreateAccount.CreateAccount("2001-0042", new Dictionary<string, object> { { "LAST", "JONES" } }, out string second));
            Assert.Equal("000421", second);
        }

        [Fact]
        public void NewServiceIdFollowsTheHighestNumberInUseOrArchived()
        {
            // With no services at all, the serial starts at 0001 under the current year.
            Assert.Equal($"{DateTime.Today.Year}-0001", FormCreateService.GenerateServId());

            Insert(DbCfg.ServiceTbl, ("SERV_ID", "1995-0007"));
            Insert(DbCfg.ArchivedServiceTbl, ("SERV_ID", "1998-0012"));
            // The year part is ignored when finding the highest serial: 0012 from an archived 1998
            // ID beats 0007 from a live 1995 one, giving 0013 under this year.
            Assert.Equal($"{DateTime.Today.Year}-0013", FormCreateService.GenerateServId());
        }
    }
}
