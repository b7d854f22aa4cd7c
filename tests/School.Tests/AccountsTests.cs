using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 29: new accounts (AccountsManagement), the account heads, the account settings
    /// (AccountOptions) and the ledger's column titles.</summary>
    [Collection("app")]
    public class AccountsTests : IDisposable
    {
        readonly AppFixture fx;

        public AccountsTests(AppFixture fx)
        {
            this.fx = fx;
            fx.Messages.Clear();
            Login.logOn(1, 1);
        }

        public void Dispose() { foreach (var f in fx.Main.MdiChildren) f.Close(); }

        /// <summary>Adds an account on New Accounts: its name, main head, sub head ("" for none) and party class.</summary>
        Form Add(string account, string mainHead, string subHead, string party)
        {
            var f = fx.Open("AccountsManagement", "menu");
            Text(f, "txtAccount", account);
            Pick(f, "cmbMainHead", mainHead);
            if (subHead != "") Pick(f, "cmbSubHead", subHead);
            Pick(f, "cmbParty", party);
            Click(f, "btnAdd");
            return f;
        }

        // Point 1: an account of a party class gets its party row, one under CASH AT BANK is a bank:
        // the receipts page offers both.
        [Fact]
        public void NewAccountsOfPartiesAndBanksAreOfferedByTheVouchers()
        {
            Add("ACT CUSTOMER", "SUNDRY DEBTORS", "", "Customer").Close();
            Add("ACT BANK", "CURRENT ASSETS", "CASH AT BANK", "NA").Close();
            Assert.Equal(2, fx.Messages.Count(m => m == "OK.."));
            Assert.Equal("C;1;N", S("SELECT c.csb+';'+CONVERT(varchar,a.mainHeadId)+';'+v.rpAccount FROM customers c JOIN accounts a ON c.accId=a.accId " +
                "JOIN AccountVsCategory v ON v.accId=a.accId WHERE c.customer='ACT CUSTOMER'"));
            Assert.Equal("B;Y", S("SELECT a.rpb+';'+v.rpAccount FROM accounts a JOIN AccountVsCategory v ON v.accId=a.accId WHERE a.account='ACT BANK'"));

            var p = fx.Open("SuppliersPayment", "cust");
            Assert.Contains("ACT CUSTOMER", Get<ComboBox>(p, "cmbParty").Items.Cast<string>());
            Assert.Contains("ACT BANK", Get<ComboBox>(p, "cmbBank").Items.Cast<string>());
        }

        // Point 1: an account picked in the list is changed with Edit; Edit with none picked, or an
        // entry without its name, is refused.
        [Fact]
        public void AccountPickedInTheListIsEdited()
        {
            var f = fx.Open("AccountsManagement", "menu");
            Click(f, "btnAdd");
            Assert.Contains("Check * Compulsory Entries..", fx.Messages);
            f.Close();
            f = Add("ACT RENT", "INDIRECT EXPENSES", "", "NA");
            Click(f, "btnEdit");
            Assert.Contains("No entry Selected to Change. [Click on S#..]", fx.Messages);

            var g1 = Get<DataGridView>(f, "g1");
            CellClick(f, "g1", "g1_CellClick", RowOf(g1, g1.Columns["account"].Index, "ACT RENT"), 0);
            Assert.Equal("INDIRECT EXPENSES", Get<ComboBox>(f, "cmbMainHead").Text);
            Text(f, "txtAccount", "ACT RENT PAID");
            Pick(f, "cmbMainHead", "DIRECT EXPENSES");
            Click(f, "btnEdit");
            Assert.Equal("65", S("SELECT mainHeadId FROM accounts WHERE account='ACT RENT PAID'"));
            Assert.Equal("0", S("SELECT COUNT(*) FROM accounts WHERE account='ACT RENT'"));
        }

        // Point 2: the seeded accounts and a party's account sit under heads, so the trial balance lists
        // a receipt with its discount (in a financial year of its own), each account under its head.
        [Fact]
        public void TrialBalanceListsAReceiptUnderTheHeads()
        {
            DateTime begin = CModule.beginFinYear;
            CModule.beginFinYear = new DateTime(2039, 4, 1);
            Add("ACT TB CUSTOMER", "SUNDRY DEBTORS", "", "Customer").Close();
            var p = fx.Open("SuppliersPayment", "cust");
            Pick(p, "cmbParty", "ACT TB CUSTOMER");
            Text(p, "dtpDate", "15-06-2039");
            Text(p, "txtAmount", "300.00");
            Text(p, "txtLessRs", "30.00");
            Click(p, "btnReceiptAdd");
            p.Close();
            string src = S("SELECT MAX(srcId) FROM journal WHERE creditAccId=(SELECT accId FROM accounts WHERE account='ACT TB CUSTOMER')");
            try
            {
                var f = fx.Open("TrialBalanceReport", "menu");
                Text(f, "dtpFrom", "01-04-2039");
                Text(f, "dtpTo", "31-03-2040");
                Click(f, "btnSearch");
                var g1 = Get<DataGridView>(f, "g1");
                // the head is written on the first row of its accounts
                Func<string, string> head = a => Cell(g1, Enumerable.Range(0, RowOf(g1, 1, a) + 1).Last(r => Cell(g1, r, 0) != ""), 0);
                Assert.Equal("300.00", Cell(g1, RowOf(g1, 1, "CASH"), 2));
                Assert.Equal("INDIRECT EXPENSES", head("DISCOUNT ALLOWED"));
                Assert.Equal("SUNDRY DEBTORS", head("ACT TB CUSTOMER"));
                Assert.Equal(new[] { "330.00", "330.00" }, new[] { Cell(g1, RowOf(g1, 1, "GRAND TOTAL"), 2), Cell(g1, RowOf(g1, 1, "GRAND TOTAL"), 3) });
            }
            finally
            {
                CModule.beginFinYear = begin;
                if (src != "") Exec("DELETE FROM journal WHERE srcId=" + src + ";DELETE FROM sources WHERE srcId=" + src);
            }
        }

        // Point 3: the settings page holds the purchase return account, the cut-off date and the financial
        // year, in the registry entries the code reads; the year and date apply at once.
        [Fact]
        public void AccountSettingsHoldPurchaseReturnCutoffAndYear()
        {
            string year = S("SELECT entryValue FROM registryTable WHERE fentry='finYear'");
            string cutoff = S("SELECT entryValue FROM registryTable WHERE fentry='osBalanceCutoffDate'");
            string purReturn = S("SELECT entryValue FROM registryTable WHERE fentry='purReturnAccId'");
            DateTime begin = CModule.beginFinYear, cut = CModule.cutoffdate;
            int y = DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1;
            try
            {
                var f = fx.Open("AccountOptions", "menu");
                Assert.Equal(year, Get<ComboBox>(f, "cmbFinYear").Text);
                Pick(f, "purReturnAccId", "PURCHASES");
                Text(f, "dtpCutoffDate", "01-04-" + y);
                Pick(f, "cmbFinYear", y + "-" + (y + 1));
                Click(f, "btnSave");
                Assert.Contains("OK..", fx.Messages);
                Assert.Equal("7", S("SELECT entryValue FROM registryTable WHERE fentry='purReturnAccId'"));
                Assert.Equal("01-04-" + y, S("SELECT entryValue FROM registryTable WHERE fentry='osBalanceCutoffDate'"));
                Assert.Equal(new DateTime(y, 4, 1), CModule.beginFinYear);
                Assert.Equal(new DateTime(y, 4, 1), CModule.cutoffdate);
            }
            finally
            {
                Exec("UPDATE registryTable SET entryValue='" + year + "' WHERE fentry='finYear';UPDATE registryTable SET entryValue='" + cutoff +
                    "' WHERE fentry='osBalanceCutoffDate';UPDATE registryTable SET entryValue='" + purReturn + "' WHERE fentry='purReturnAccId'");
                DbModule.setCompanyInfo();
                CModule.beginFinYear = begin;
                CModule.cutoffdate = cut;
            }
        }

        // Point 8: the ledger's debit and credit columns carry the titles of the payment and receipt modes.
        [Fact]
        public void LedgerColumnsHaveTheirTitles()
        {
            var g1 = Get<DataGridView>(fx.Open("SuppliersPayment", "sup"), "g1");
            Assert.Equal(new[] { "Paid", "Payable" }, new[] { g1.Columns[3].HeaderText, g1.Columns[4].HeaderText });
            g1 = Get<DataGridView>(fx.Open("SuppliersPayment", "cust"), "g1");
            Assert.Equal(new[] { "Receivable", "Received" }, new[] { g1.Columns[3].HeaderText, g1.Columns[4].HeaderText });
        }
    }
}
