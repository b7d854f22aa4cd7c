/*
 * Exercises the voucher screens end to end through the Ui helpers: each test enters receipts or
 * payments on forms the fixture opens, then checks the journal and sources tables by SQL or reads
 * the report grids. The constructor runs before every test, because xUnit builds a fresh instance
 * each time, yet seeds the shared accounts only once per process. Dispose closes the forms a test
 * left open. Each test posts to account names of its own, so the sums and rows one test reads are
 * not those of another.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 29: receipts and payments (ReceiptsPayments), the transaction summary and the main ledger from the menu.</summary>
    [Collection("app")]
    public class VouchersTests : IDisposable
    {
        readonly AppFixture fx;
        /// <summary>
        /// Static, so it outlives the per-test instances, and it is set before seeding so the seed
        /// runs at most once.
        /// </summary>
        static bool seeded;

        public VouchersTests(AppFixture fx)
        {
            this.fx = fx;
            // Cleared so each test asserts only on messages raised by its own steps.
            fx.Messages.Clear();
            Login.logOn(1, 1);
            if (seeded) return;
            seeded = true;
            // accounts of the GENERAL category (catId 1) and a bank under a CASH AT BANK sub head
            foreach (var a in new[] { "VT RENT", "VT SUMMARY A/C", "VT LEDGER A/C" })
            {
                Exec("INSERT INTO accounts (account, formalName, catId) VALUES ('" + a + "', '" + a + "', 1)");
                // MAX(accId) takes the account just inserted, which holds while ids grow with each
                // insert.
                Exec("INSERT INTO AccountVsCategory (accId, catId, rpAccount, dp) SELECT MAX(accId), 1, 'Y', 1 FROM accounts");
            }
            // Adds head 929 only when no 'U' head named CASH AT BANK exists, so an existing one is
            // reused.
            Exec("INSERT INTO heads (headId, head, headType, dualHeadId, slNo) SELECT 929, 'CASH AT BANK', 'U', 0, 1 WHERE NOT EXISTS (SELECT 1 FROM heads WHERE head='CASH AT BANK' AND headType='U')");
            // MIN(headId) picks a single head if several match.
            Exec("INSERT INTO accounts (account, formalName, subHeadId) SELECT 'VT BANK', 'VT BANK', MIN(headId) FROM heads WHERE head='CASH AT BANK' AND headType='U'");
        }

        public void Dispose()
        {
            foreach (var f in fx.Main.MdiChildren) f.Close();
            // ToList copies the list first, because closing a form removes it from OpenForms while
            // it is being walked. These forms may be open outside MdiChildren.
            foreach (var f in Application.OpenForms.OfType<ReceiptsPayments>().ToList()) f.Close();
        }

        /// <summary>
        /// Returned as text so it can be joined straight into the SQL below.
        /// </summary>
        static string Id(string account) => S("SELECT accId FROM accounts WHERE account='" + account + "'");

        static double Sum(string sql) => Convert.ToDouble(AppFixture.Scalar(sql));

        /// <summary>Enters a receipt or payment on the menu's Receipt Payment page.</summary>
        Form Enter(bool receipt, string account, string cashBank, string amount)
        {
            // Opens a new form on each call, and the caller closes it.
            var f = fx.Open("ReceiptsPayments", "General");
            Get<RadioButton>(f, receipt ? "optReceipt" : "optPayment").Checked = true;
            Pick(f, "cmbAccount", account);
            Pick(f, "cmbCashBank", cashBank);
            Text(f, "txtAmount", amount);
            Click(f, "btnAdd");
            return f;
        }

        // Point 4: a payment in cash and a receipt into a bank, posted against cash as SuppliersPayment posts;
        // with no account chosen nothing is written.
        [Fact]
        public void ReceiptAndPaymentPostedAgainstCashOrBank()
        {
            string rent = Id("VT RENT"), bank = Id("VT BANK");
            // "-Select One-" leaves no account chosen, so btnAdd must refuse and write no journal
            // line for rent.
            var f = Enter(false, "-Select One-", "CASH", "150");
            Assert.Contains("A/c Name/Cash or Bank Missing..", fx.Messages);
            Assert.Equal("0", S("SELECT COUNT(*) FROM journal WHERE debitAccId=" + rent + " OR creditAccId=" + rent));

            // Same form with its type, cash and amount still set, now with an account.
            Pick(f, "cmbAccount", "VT RENT");
            Click(f, "btnAdd");
            Assert.Contains("OK..", fx.Messages);
            // A cash payment of 150 posts debit VT RENT, credit account 1, the cash account.
            Assert.Equal(150.0, Sum("SELECT SUM(amount) FROM journal WHERE debitAccId=" + rent + " AND creditAccId=1"));
            Assert.StartsWith("Vr#: ", S("SELECT s.entryNo FROM sources s JOIN journal j ON j.srcId=s.srcId WHERE j.debitAccId=" + rent));

            f.Close();
            Enter(true, "VT RENT", "VT BANK", "90");
            // A bank receipt goes through cash. The 90 is posted debit 1, credit VT RENT, then
            // under the same srcId debit VT BANK, credit 1.
            string src = S("SELECT srcId FROM journal WHERE creditAccId=" + rent + " AND debitAccId=1");
            Assert.Equal(90.0, Sum("SELECT SUM(amount) FROM journal WHERE srcId=" + src + " AND debitAccId=" + bank + " AND creditAccId=1"));
            Assert.StartsWith("Rt#: ", S("SELECT entryNo FROM sources WHERE srcId=" + src));
        }

        // Point 4: SuppliersPayment's Full Search lists the period's payments and receipts, its own vouchers among them.
        [Fact]
        public void FullSearchListsTheVouchersOfThePeriod()
        {
            Exec("INSERT INTO accounts (account, formalName) VALUES ('VT SUPPLIER', 'VT SUPPLIER')");
            Exec("INSERT INTO customers (accId, custNo, customer, csb) SELECT MAX(accId), 'VT1', 'VT SUPPLIER', 'S' FROM accounts");
            var sp = fx.Open("SuppliersPayment", "sup");
            Pick(sp, "cmbParty", "VT SUPPLIER");
            Text(sp, "txtAmount", "35.00");
            Click(sp, "btnAddPayment");
            Assert.Contains("OK..", fx.Messages);

            Click(sp, "btnFullSearch");
            var f = Application.OpenForms.OfType<ReceiptsPayments>().Single();
            // Opened from Full Search, the form hides its entry panel.
            Assert.False(Get<Panel>(f, "pnlEntry").Visible);
            Click(f, "btnSearch");
            var g1 = Get<DataGridView>(f, "g1");
            // Column 2 holds the party, column 1 the voucher number and column 5 the amount.
            int row = RowOf(g1, 2, "VT SUPPLIER");
            Assert.StartsWith("Vr#: ", Cell(g1, row, 1));
            Assert.Equal(35.0, Convert.ToDouble(Cell(g1, row, 5)));
        }

        // Point 5: the transaction summary totals what cash received from and paid to each account in the period.
        [Fact]
        public void TransactionSummaryTotalsEachAccount()
        {
            Enter(false, "VT SUMMARY A/C", "CASH", "40").Close();
            Enter(true, "VT SUMMARY A/C", "CASH", "25").Close();
            var f = fx.Open("TransactionSummary", "menu");
            Assert.Equal("GENERAL", Get<ComboBox>(f, "cmbCategory").Text);
            Click(f, "btnSearch");
            var g1 = Get<DataGridView>(f, "g1");
            int row = RowOf(g1, 0, "VT SUMMARY A/C");
            // Column 1 holds the 25 received and column 2 the 40 paid.
            Assert.Equal(new[] { 25.0, 40.0 }, new[] { Convert.ToDouble(Cell(g1, row, 1)), Convert.ToDouble(Cell(g1, row, 2)) });
            // The totals row comes last.
            Assert.Equal("TOTAL", Cell(g1, g1.RowCount - 1, 0));
        }

        // Point 6: the main ledger from the menu shows the ledger of the account and period chosen.
        [Fact]
        public void MainLedgerOfTheAccountChosen()
        {
            Enter(false, "VT LEDGER A/C", "CASH", "70").Close();
            var f = fx.Open("LedgerReport", "menu");
            Pick(f, "cmbAccount", "VT LEDGER A/C");
            Click(f, "btnShow");
            var g1 = Get<DataGridView>(f, "g1");
            Assert.Equal("Ledger: VT LEDGER A/C", f.Text);
            // The first ledger row is the cash payment of 70, with the counter account in column 2
            // and the amount in column 3.
            Assert.Equal("To CASH", Cell(g1, 0, 2));
            Assert.Equal(70.0, Convert.ToDouble(Cell(g1, 0, 3)));
        }
    }
}
