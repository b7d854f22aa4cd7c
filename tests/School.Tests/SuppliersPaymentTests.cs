/*
 * Runs the SuppliersPayment form through each of its modes in the shared "app" fixture, then
 * checks the rows it writes to the journal, sources and nonCashSources tables and the PDF and
 * Excel files it prints. The constructor seeds the shared parties, a bank account and two registry
 * entries once, guarded by the static supplier id, and logs on before every test. Most tests open
 * the form through Ledger, enter an amount through Pay or Text, click a button, and then read the
 * database back through S and Sum. Printed output is checked through Written, which deletes the
 * target file first so only a fresh write can pass.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 11: payment and receipt vouchers, ledgers, cheques, staff payments, approvals and dues (SuppliersPayment).</summary>
    [Collection("app")]
    public class SuppliersPaymentTests : IDisposable
    {
        /// <summary>
        /// Shared fixture. Its Messages list collects the texts the form shows, and its Answer is
        /// the reply given to questions; one test sets Answer to No and then restores it to Yes.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// These ids are static because xUnit builds a new instance for each test. Zero means the
        /// seed rows are not written yet, so the constructor inserts them only on its first run.
        /// </summary>
        static int supplier, customer;
        /// <summary>
        /// Folder where the form writes its printed files. Written joins file names to it by plain
        /// concatenation, so the setting is expected to end with a path separator.
        /// </summary>
        static readonly string Media = ConfigurationManager.AppSettings["printingMedia"];
        /// <summary>
        /// ISO date text used as a literal in the SQL inserts, so the database reads it the same
        /// way whatever the machine's locale.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        public SuppliersPaymentTests(AppFixture fx)
        {
            this.fx = fx;
            // Messages left over from an earlier test would make the Contains and Count assertions
            // pass or fail on the wrong output, so the list is cleared first.
            fx.Messages.Clear();
            // This runs on every construction, before the seed check, so each test is logged on
            // even when seeding is skipped.
            Login.logOn(1, 1);
            if (supplier != 0) return;
            supplier = Party("SP SUPPLIER ONE", "S");
            customer = Party("SP CUSTOMER ONE", "C");
            // a bank (head 901, CASH AT BANK) and the interest and salary accounts the vouchers post to
            Exec("INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (901, 'CASH AT BANK', 'U', 0, 1)");
            // SP BANK is filed under head 901, which was just inserted. It is the account the
            // cheque, transfer and staff-cheque tests pick as the bank.
            Exec("INSERT INTO accounts (account, formalName, subHeadId) VALUES ('SP BANK', 'SP BANK', 901)");
            Exec("INSERT INTO accounts (account, formalName) VALUES ('SP INTEREST RECEIVED', 'x')");
            // Stores the id of the account just inserted as text. MAX(accId) is that row only
            // because nothing else inserts in between; for example, a new accId of 42 is stored as
            // '42'.
            Exec("INSERT INTO registryTable (fentry, entryValue) SELECT 'interestReceivedAccId', CONVERT(varchar(10), MAX(accId)) FROM accounts");
            Exec("INSERT INTO accounts (account, formalName) VALUES ('SP SALARY', 'x')");
            // Same pattern for the salary account. The staff-payment test later sums journal lines
            // that debit this account.
            Exec("INSERT INTO registryTable (fentry, entryValue) SELECT 'salaryAcId', CONVERT(varchar(10), MAX(accId)) FROM accounts");
        }

        /// <summary>
        /// Closes every MDI child so a form left open by a test, even a failed one, does not show
        /// up in the next test's MdiChildren.
        /// </summary>
        public void Dispose() { foreach (var f in fx.Main.MdiChildren) f.Close(); }

        /// <summary>
        /// Adds an account and a matching customers row, and returns the new accId. custNo is the
        /// csb letter followed by the id, so csb "S" with accId 57 gives "S57". The tests pass S, C
        /// and D for their parties. The name goes into the SQL unquoted, so it must not contain a
        /// single quote.
        /// </summary>
        static int Party(string name, string csb)
        {
            Exec("INSERT INTO accounts (account, formalName) VALUES ('" + name + "', '" + name + "')");
            // The new accId is read back as the highest id, which holds only while no other insert
            // runs between these statements.
            int id = Convert.ToInt32(S("SELECT MAX(accId) FROM accounts"));
            Exec("INSERT INTO customers (accId, custNo, customer, csb) VALUES (" + id + ", '" + csb + id + "', '" + name + "', '" + csb + "')");
            return id;
        }

        /// <summary>
        /// Deleting the file before the action means the final Exists check proves this action
        /// wrote it. File.Delete does not throw when the file is absent, and CreateDirectory does
        /// nothing if the folder already exists.
        /// </summary>
        static void Written(string file, Action act)
        {
            Directory.CreateDirectory(Media);
            File.Delete(Media + file);
            act();
            Assert.True(File.Exists(Media + file), file);
        }

        /// <summary>
        /// Reads one column of every grid row as text through Cell, giving a list that Contains,
        /// IndexOf and FindIndex can search.
        /// </summary>
        static List<string> Column(DataGridView g, int col) => Enumerable.Range(0, g.RowCount).Select(i => Cell(g, i, col)).ToList();

        /// <summary>
        /// Runs a scalar query and returns the result as a double, so money totals can be compared
        /// with numbers such as 250.0.
        /// </summary>
        static double Sum(string sql) => Convert.ToDouble(AppFixture.Scalar(sql));

        /// <summary>Opens the form in a mode and shows a party's ledger on tab 1.</summary>
        Form Ledger(string mode, string party)
        {
            // The mode string becomes the form's Tag, which picks the pages and buttons checked in
            // the menu test.
            var f = fx.Open("SuppliersPayment", mode);
            Pick(f, "cmbParty", party);
            // Searching fills the ledger grid g1 and the totals grid g12 for the chosen party.
            Click(f, "btnSearch");
            return f;
        }

        /// <summary>
        /// By default it adds a new payment. Edit tests pass btnEditPayment so the same amount
        /// entry updates the voucher that was loaded.
        /// </summary>
        static void Pay(Form f, string amount, string button = "btnAddPayment")
        {
            Text(f, "txtAmount", amount);
            Click(f, button);
        }

        // The menu opens the form in each of its modes, with the pages and the voucher buttons of the mode.
        [Fact]
        public void OpensFromTheMenuInEachMode()
        {
            // Uses the form's main menu if one is set, and otherwise the first MenuStrip among its
            // controls.
            var menu = fx.Main.MainMenuStrip ?? fx.Main.Controls.OfType<MenuStrip>().First();
            // Keeps the second-level items whose Tag, split on ';', has "SuppliersPayment" as its
            // second field. A null Tag becomes "" and a Tag with no ';' gives null from
            // ElementAtOrDefault, so both are skipped.
            var items = menu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Where(i => Convert.ToString(i.Tag).Split(';').ElementAtOrDefault(1) == "SuppliersPayment").ToList();
            var modes = new List<string>();
            foreach (var item in items)
            {
                // DoEvents lets the click finish opening the form, which then becomes the last MDI
                // child.
                item.PerformClick();
                Application.DoEvents();
                var f = fx.Main.MdiChildren.Last();
                // The form's Tag holds the mode that the menu item opened it in.
                string mode = f.Tag.ToString();
                modes.Add(mode);
                var pages = Get<TabControl>(f, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name).ToList();
                // Page rules: tabPage3 appears only in emp mode, tabPage1 in every mode but emp,
                // and tabPage7 only in sup mode.
                Assert.Equal(mode == "emp", pages.Contains("tabPage3"));
                Assert.Equal(mode != "emp", pages.Contains("tabPage1"));
                Assert.Equal(mode == "sup", pages.Contains("tabPage7"));
                if (mode != "emp")
                {
                    // Only cust, loanin and advin modes show the receipt button. The other non-emp
                    // modes show the payment button instead.
                    bool receipt = mode == "cust" || mode == "loanin" || mode == "advin";
                    Assert.Equal(receipt, Get<Button>(f, "btnReceiptAdd").Visible);
                    Assert.Equal(!receipt, Get<Button>(f, "btnAddPayment").Visible);
                }
                // Each form is closed before the next menu item is clicked, so Last() at the top
                // of the loop always finds the form just opened.
                f.Close();
            }
            // Distinct allows two menu items to share a mode. The sorted list must still be
            // exactly these eight modes.
            Assert.Equal(new[] { "advin", "advout", "cust", "emp", "loanin", "loanout", "sup", "team" }, modes.Distinct().OrderBy(m => m));
        }

        // Job 1: a party's ledger on screen (entries and totals), as PDF and as Excel.
        [Fact]
        public void LedgerOnScreenAsPdfAndExcel()
        {
            // A fresh party keeps the ledger limited to the one payment added here.
            Party("SP LEDGER SUPPLIER", "S");
            var f = Ledger("sup", "SP LEDGER SUPPLIER");
            Pay(f, "125.00");
            var g1 = Get<DataGridView>(f, "g1");
            // Payments appear in column 3 of g1, while receipts appear in column 4, as the receipt
            // test shows.
            Assert.Contains("125.00", Column(g1, 3));
            // The totals grid g12 carries its figures in its column headers: the payment total at
            // column 3 and the balance caption at column 2.
            Assert.Equal("125.00", Get<DataGridView>(f, "g12").Columns[3].HeaderText);
            Assert.Equal("Balance Receivable", Get<DataGridView>(f, "g12").Columns[2].HeaderText);

            Written("PersonalLedger.pdf", () => Click(f, "btnPdf"));
            Assert.Contains("125.00", PdfText(Media + "PersonalLedger.pdf"));
            Written("payBill.xls", () => Click(f, "btnXLLedger"));
            // The workbook text is split on '|' into cells for the two Contains checks.
            var cells = XlsText(Media + "payBill.xls").Split('|');
            Assert.Contains(cells, c => c.Contains("SP LEDGER SUPPLIER"));
            // Commas are removed so an amount written with a thousands separator still starts with
            // 125.
            Assert.Contains(cells, c => c.Replace(",", "").StartsWith("125"));
        }

        // Job 2: a cash payment voucher is added, found by its number, edited, printed (two copies) and removed.
        [Fact]
        public void PaymentVoucherAddedFoundEditedPrintedAndRemoved()
        {
            var f = Ledger("sup", "SP SUPPLIER ONE");
            Pay(f, "250.00");
            Assert.Contains("OK..", fx.Messages);
            // A cash payment debits the supplier and credits account 1. MAX picks the latest such
            // voucher's entryNo, and since entryNo is text, this is a text maximum.
            string entry = S("SELECT MAX(s.entryNo) FROM sources s JOIN journal j ON j.srcId=s.srcId WHERE j.debitAccId=" + supplier + " AND j.creditAccId=1");
            // Voucher numbers carry a five-character "Vr#: " prefix, so Substring(5) turns "Vr#:
            // 12" into the "12" typed into txtEntryNo.
            Assert.StartsWith("Vr#: ", entry);
            string src = S("SELECT srcId FROM sources WHERE entryNo='" + entry + "'");
            Assert.Equal(250.0, Sum("SELECT SUM(amount) FROM journal WHERE srcId=" + src));

            Text(f, "txtEntryNo", entry.Substring(5));
            Click(f, "btnVoucherSearch");
            Assert.True(Get<Button>(f, "btnEditPayment").Enabled);
            // After a search the amount box shows "250", without the decimals that were typed.
            Assert.Equal("250", Get<TextBox>(f, "txtAmount").Text);
            Pay(f, "300.00", "btnEditPayment");
            Assert.Equal(300.0, Sum("SELECT SUM(amount) FROM journal WHERE srcId=" + src));
            // Editing rewrites the voucher in place: there is still one journal line and one
            // sources row under the same srcId.
            Assert.Equal("1", S("SELECT COUNT(*) FROM journal WHERE srcId=" + src));
            Assert.Equal("1", S("SELECT COUNT(*) FROM sources WHERE entryNo='" + entry + "'"));

            // The edited voucher is loaded again before printing.
            Text(f, "txtEntryNo", entry.Substring(5));
            Click(f, "btnVoucherSearch");
            // With the second-copy option off, the PDF must hold the heading once. Splitting on
            // the heading and skipping the first piece leaves one piece per heading.
            Get<CheckBox>(f, "chkPrintVoucherReceipt2").Checked = false;
            Written("Voucher.pdf", () => Click(f, "btnPrintVoucher"));
            Assert.Single(PdfText(Media + "Voucher.pdf").Split(new[] { "PAYMENT VOUCHER" }, StringSplitOptions.None).Skip(1));
            Get<CheckBox>(f, "chkPrintVoucherReceipt2").Checked = true;
            // With the option on, the same voucher prints twice, which gives two headings (split
            // pieces minus one).
            Written("Voucher.pdf", () => Click(f, "btnPrintVoucher"));
            string pdf = PdfText(Media + "Voucher.pdf");
            Assert.Equal(2, pdf.Split(new[] { "PAYMENT VOUCHER" }, StringSplitOptions.None).Length - 1);
            // The exact spacing after "Voucher#" is part of what is matched.
            Assert.Contains("Voucher#    :" + entry.Substring(5), pdf);
            Assert.Contains("Rs. 300.00", pdf);

            // Removing the voucher deletes both its journal lines and its sources row.
            Click(f, "btnRemovePayment");
            Assert.Equal("0", S("SELECT COUNT(*) FROM journal WHERE srcId=" + src));
            Assert.Equal("0", S("SELECT COUNT(*) FROM sources WHERE entryNo='" + entry + "'"));
        }

        // A payment in the millions keeps its paise when the amount box is left and when it is saved.
        [Fact]
        public void PaymentInTheMillionsKeepsItsPaise()
        {
            int party = Party("SP BIG SUPPLIER", "S");
            var f = Ledger("sup", "SP BIG SUPPLIER");
            var amount = Get<TextBox>(f, "txtAmount");
            // Text is set directly, and the Leave handler is invoked as leaving the box would
            // invoke it. The box must still read 1234567.89 afterwards.
            amount.Text = "1234567.89";
            Call(f, "txtAmount_Leave", amount, EventArgs.Empty);
            Assert.Equal("1234567.89", amount.Text);
            Click(f, "btnAddPayment");
            // The saved journal total must keep the .89 in full.
            Assert.Equal(1234567.89, Sum("SELECT SUM(amount) FROM journal WHERE debitAccId=" + party));
        }

        // The mistakes a voucher checks for are told, and nothing is written.
        [Fact]
        public void VoucherMistakesAreTold()
        {
            int party = Party("SP CAREFUL SUPPLIER", "S");
            var f = Ledger("sup", "SP CAREFUL SUPPLIER");
            // A zero amount is refused with a message that begins "Amount Missing".
            Pay(f, "0.00");
            Assert.Contains(fx.Messages, m => m.StartsWith("Amount Missing"));
            // In cheque mode, an empty transaction number with no bank chosen is refused; the full
            // message is "Chq/DD/Ref#/Company Bank Missing?", as the staff cheque test shows.
            Pick(f, "cmbPaymentMode", "CHEQUE");
            Text(f, "txtTransactionNo", "");
            Pay(f, "10.00");
            Assert.Contains(fx.Messages, m => m.EndsWith("/Company Bank Missing?"));
            // Neither refused attempt may write a journal line for the party.
            Assert.Equal("0", S("SELECT COUNT(*) FROM journal WHERE debitAccId=" + party));

            // An unknown voucher number gives a message, and editing stays disabled.
            Text(f, "txtEntryNo", "999999");
            Click(f, "btnVoucherSearch");
            Assert.Contains(fx.Messages, m => m.StartsWith("Type a Valid Voucher/Ref No"));
            Assert.False(Get<Button>(f, "btnEditPayment").Enabled);
        }

        // Issue 29 point 7: with no party chosen ("-Select One-") neither a payment nor a receipt is saved.
        [Fact]
        public void NoPartyChosenSavesNothing()
        {
            // Counts lines between account 0, meaning no party, and account 1 in either direction,
            // which covers both a payment and a receipt.
            string partyless = "SELECT COUNT(*) FROM journal WHERE (debitAccId=0 AND creditAccId=1) OR (debitAccId=1 AND creditAccId=0)";
            var f = fx.Open("SuppliersPayment", "sup");
            // In sup mode with no party chosen, the payment must not be saved.
            Pay(f, "10.00");
            f.Close();
            f = fx.Open("SuppliersPayment", "cust");
            Text(f, "txtAmount", "10.00");
            Click(f, "btnReceiptAdd");
            // Neither form may report success.
            Assert.DoesNotContain("OK..", fx.Messages);
            Assert.Equal("0", S(partyless));
        }

        // Job 3: a customer's receipt is added (shown in the ledger), found, edited, printed and removed.
        [Fact]
        public void ReceiptAddedFoundEditedPrintedAndRemoved()
        {
            var f = Ledger("cust", "SP CUSTOMER ONE");
            Text(f, "txtAmount", "100.00");
            Click(f, "btnReceiptAdd");
            Assert.Contains("OK..", fx.Messages);
            // Receipts show in column 4 of the ledger grid.
            Assert.Contains("100.00", Column(Get<DataGridView>(f, "g1"), 4));
            // The receipt credits the customer and debits account 1. Its entryNo carries the
            // five-character "Rt#: " prefix, which Substring(5) strips in the same way as "Vr#: ".
            string entry = S("SELECT MAX(s.entryNo) FROM sources s JOIN journal j ON j.srcId=s.srcId WHERE j.creditAccId=" + customer + " AND j.debitAccId=1 AND j.amount=100");
            Assert.StartsWith("Rt#: ", entry);
            string src = S("SELECT srcId FROM sources WHERE entryNo='" + entry + "'");

            Text(f, "txtEntryNo", entry.Substring(5));
            Click(f, "btnReceiptSearch");
            Assert.True(Get<Button>(f, "btnReceiptEdit").Enabled);
            Text(f, "txtAmount", "120.00");
            Click(f, "btnReceiptEdit");
            // The edit changes the amount under the same srcId instead of adding a new source.
            Assert.Equal(120.0, Sum("SELECT SUM(amount) FROM journal WHERE srcId=" + src));

            Text(f, "txtEntryNo", entry.Substring(5));
            Click(f, "btnReceiptSearch");
            Written("RVoucher.pdf", () => Click(f, "btnPrintReceipt"));
            Assert.Contains("120.00", PdfText(Media + "RVoucher.pdf"));
            // Removing the receipt deletes both its sources row and its journal lines.
            Click(f, "btnReceiptRemove");
            Assert.Equal("0", S("SELECT COUNT(*) FROM sources WHERE entryNo='" + entry + "'"));
            Assert.Equal("0", S("SELECT COUNT(*) FROM journal WHERE srcId=" + src));
        }

        // A customer's cheque receipt keeps the status date given for it, not the voucher's date.
        [Fact]
        public void ReceiptChequeKeepsItsStatusDate()
        {
            var f = Ledger("cust", "SP CUSTOMER ONE");
            Pick(f, "cmbPaymentMode", "CHEQUE");
            Text(f, "txtTransactionNo", "RCHQ35");
            Pick(f, "cmbBank", "SP BANK");
            // The status date is set two days before the voucher date so the two cannot be
            // confused: a voucher dated day 10 gets status day 8.
            DateTime day = Get<DateTimePicker>(f, "dtpDate").Value.Date.AddDays(-2);
            Get<DateTimePicker>(f, "dtpStatusDate").Value = day;
            Text(f, "txtAmount", "30.00");
            Click(f, "btnReceiptAdd");
            Assert.Contains("OK..", fx.Messages);
            // SQL style 103 gives dd/mm/yyyy, which is compared with the same format built in
            // .NET.
            Assert.Equal(day.ToString("dd/MM/yyyy"), S("SELECT CONVERT(varchar, statusDate, 103) FROM nonCashSources WHERE entryNo='RCHQ35'"));
        }

        // A cheque receipt with its amount left empty is refused, and no cheque row is written.
        [Fact]
        public void ReceiptWithNoAmountSavesNothing()
        {
            var f = Ledger("cust", "SP CUSTOMER ONE");
            Pick(f, "cmbPaymentMode", "CHEQUE");
            Text(f, "txtTransactionNo", "RCHQ53");
            Pick(f, "cmbBank", "SP BANK");
            // Every cheque field is filled in except the amount, so only the empty amount can
            // cause the refusal.
            Text(f, "txtAmount", "");
            Click(f, "btnReceiptAdd");
            Assert.DoesNotContain("OK..", fx.Messages);
            // No nonCashSources row may be written for the refused cheque.
            Assert.Equal("0", S("SELECT COUNT(*) FROM nonCashSources WHERE entryNo='RCHQ53'"));
        }

        // An advance receipt posts its interest line at the interest amount, not the receipt's.
        [Fact]
        public void AdvanceReceiptPostsInterestAtItsOwnAmount()
        {
            // A party with csb D is used for the advance receipt.
            int taker = Party("SP ADVANCE TAKER", "D");
            var f = Ledger("advin", "SP ADVANCE TAKER");
            Text(f, "txtAmount", "500.00");
            // The receipt is 500 and txtLessRs is 20, so the two amounts are easy to tell apart.
            Text(f, "txtLessRs", "20.00");
            Click(f, "btnReceiptAdd");
            Assert.Contains("OK..", fx.Messages);
            // The interest line debits the taker and credits the interest account stored in the
            // registry by the constructor, at 20, not 500.
            Assert.Equal(20.0, Sum("SELECT amount FROM journal WHERE debitAccId=" + taker + " AND creditAccId=(SELECT accId FROM accounts WHERE account='SP INTEREST RECEIVED')"));

            // found again, the receipt shows its amount, and not that amount as the interest
            string entry = S("SELECT s.entryNo FROM sources s JOIN journal j ON j.srcId=s.srcId WHERE j.creditAccId=" + taker);
            // The receipt number is stripped of its five-character prefix, as in the other receipt
            // searches.
            Text(f, "txtEntryNo", entry.Substring(5));
            Click(f, "btnReceiptSearch");
            Assert.True(Get<Button>(f, "btnReceiptEdit").Enabled);
            Assert.Equal("500", Get<TextBox>(f, "txtAmount").Text);
            // After the search, txtLessRs must not show the receipt's 500.
            Assert.NotEqual("500", Get<TextBox>(f, "txtLessRs").Text);
        }

        // Job 4: a pending cheque goes to the cheque register (and its PDF), not the ledger; a bank
        // transfer posts through the bank, whose ledger opens from the register.
        [Fact]
        public void ChequeRegisterAndBankLedger()
        {
            int party = Party("SP CHEQUE SUPPLIER", "S");
            var f = Ledger("sup", "SP CHEQUE SUPPLIER");
            Pick(f, "cmbPaymentMode", "CHEQUE");
            Text(f, "txtTransactionNo", "CHQ111");
            Pick(f, "cmbBank", "SP BANK");
            // A cheque with the default status is saved as a nonCashSources row only.
            Pay(f, "75.00");
            Assert.Contains("OK..", fx.Messages);
            // The type is trimmed so trailing padding in the stored value does not matter.
            Assert.Equal("SP", S("SELECT tranType FROM nonCashSources WHERE entryNo='CHQ111'").Trim());
            // A pending cheque posts nothing to the party's journal.
            Assert.Equal("0", S("SELECT COUNT(*) FROM journal WHERE debitAccId=" + party));

            Pick(f, "cmbPaymentMode", "BANK TRANSFER");
            Text(f, "txtTransactionNo", "TRF222");
            Pick(f, "cmbBank", "SP BANK");
            // The transfer posts at once. The line checked debits account 1 and credits SP BANK
            // for 60.
            Pay(f, "60.00");
            Assert.Equal(60.0, Sum("SELECT SUM(amount) FROM journal WHERE debitAccId=1 AND creditAccId=(SELECT accId FROM accounts WHERE account='SP BANK')"));

            Tab(f, "tabPage2");
            // The register lists pending cheques, and column 5 of g2 holds the cheque number.
            Get<RadioButton>(f, "optPending").Checked = true;
            Click(f, "btnSearch2");
            int row = Column(Get<DataGridView>(f, "g2"), 5).FindIndex(v => v.StartsWith("CHQ111"));
            Assert.True(row >= 0);
            Written("PersonalLedger.pdf", () => Click(f, "btnPrint2"));
            Assert.Contains("CHQ111", PdfText(Media + "PersonalLedger.pdf"));

            // the register's row opens the voucher on tab 1; edited to Cashed, the cheque posts
            CellClick(f, "g2", "g4_CellClick", row, 5);
            Assert.Equal("CHQ111", Get<TextBox>(f, "txtTransactionNo").Text);
            Assert.True(Get<Button>(f, "btnEditPayment").Enabled);
            // Setting the cheque to Cashed and saving posts the party's 75 under the cheque's
            // srcId and stores the Cashed status.
            Pick(f, "cmbChequeStatus", "Cashed");
            Click(f, "btnEditPayment");
            Assert.Equal(75.0, Sum("SELECT SUM(amount) FROM journal WHERE debitAccId=" + party + " AND srcId=(SELECT srcId FROM nonCashSources WHERE entryNo='CHQ111')"));
            Assert.Equal("Cashed", S("SELECT c.fstatus FROM nonCashSources n JOIN chequeStatus c ON n.statusId=c.statusId WHERE n.entryNo='CHQ111'"));

            Tab(f, "tabPage2");

            // Choosing a bank enables btnLedger.
            Pick(f, "cmbBank2", "SP BANK");
            Assert.True(Get<Button>(f, "btnLedger").Enabled);
            List<string> credits = null;
            // The callback is registered before the click so it runs on the LedgerReport dialog
            // when it opens, and reads that dialog's column 4 as the bank's credits.
            OnDialog<LedgerReport>(d => credits = Column(Get<DataGridView>(d, "g1"), 4));
            Click(f, "btnLedger");
            // The bank ledger must list both the 60 transfer and the 75 cashed cheque.
            Assert.Contains(credits, v => Convert.ToDouble(v) == 60);
            Assert.Contains(credits, v => Convert.ToDouble(v) == 75);
        }

        // Job 5: staff of a designation; the due list; an amount edited in the grid; the payment saved,
        // cleared, found, edited and printed as an advance voucher.
        [Fact]
        public void StaffPaymentListedEditedSavedFoundAndPrinted()
        {
            var f = fx.Open("SuppliersPayment", "emp");
            Tab(f, "tabPage4");   // under Mono the first page shows only once selected again
            Tab(f, "tabPage3");
            // The option is cleared in both staff tests before the staff search.
            Get<CheckBox>(f, "chkPassedOnly").Checked = false;
            var to = Get<ComboBox>(f, "cmbPaymentTo3");
            // The employee is inserted after the form opened. Choosing the TEACHER designation
            // then lists the employee in cmbAcName3.
            Exec("INSERT INTO employees (employeeNo, employee, lastName, designationId, statusId, locationId) SELECT 'E9', 'SP TEACHER', 'X', designationId, 1, 1 FROM designations WHERE designation='TEACHER'");
            to.SelectedIndex = to.Items.IndexOf("TEACHER");
            Application.DoEvents();
            Assert.Contains("SP TEACHER", Get<ComboBox>(f, "cmbAcName3").Items.Cast<object>().Select(Convert.ToString));
            Pick(f, "cmbAcName3", "SP TEACHER");
            Click(f, "btnSearchStaff3");
            var g3 = Get<DataGridView>(f, "g3");
            // With one employee chosen, the grid reports two rows, and the name is shown as "Sp
            // Teacher".
            Assert.Equal(2, g3.RowCount);
            Assert.Contains("Sp Teacher", Cell(g3, 0, 3));
            // Column 2 holds the employee's id, which is checked as otherAccId in the journal.
            string emp = Cell(g3, 0, 2);
            // Adding with no amount entered is refused.
            Click(f, "btnAdd3");
            Assert.Contains("Amount Missing..", fx.Messages);

            CellClick(f, "g3", "g3_CellClick", 0, 3);
            var amount = Get<TextBox>(f, "txtAmount3");
            amount.Text = "300";
            // After the row click, the KeyUp handler and then the shared txtAmount_Leave handler
            // put 300 into column 6 of row 0, and g32's column 6 header shows the total 300.00.
            Call(f, "txtAmount3_KeyUp", amount, new KeyEventArgs(Keys.D0));
            Call(f, "txtAmount_Leave", amount, EventArgs.Empty);
            Assert.Equal("300", Cell(g3, 0, 6));
            Assert.Equal("300.00", Get<DataGridView>(f, "g32").Columns[6].HeaderText);

            Click(f, "btnAdd3");
            Assert.Contains("OK..", fx.Messages);
            string salary = "(SELECT accId FROM accounts WHERE account='SP SALARY')";
            // The staff payment debits the salary account from the registry, with otherAccId set
            // to the employee.
            Assert.Equal(300.0, Sum("SELECT SUM(amount) FROM journal WHERE otherAccId=" + emp + " AND debitAccId=" + salary));
            string no = Get<TextBox>(f, "txtEntryNo3").Text;

            // Clearing leaves a single row and enables Add again.
            Click(f, "btnClear3");
            Assert.Equal(1, g3.RowCount);
            Assert.True(Get<Button>(f, "btnAdd3").Enabled);
            Text(f, "txtEntryNo3", no);
            // Searching by the saved number brings the amount back into the grid as "300.00" and
            // enables Edit.
            Click(f, "btnSearchVoucher3");
            Assert.Equal("300.00", Cell(g3, 0, 6));
            Assert.True(Get<Button>(f, "btnEdit3").Enabled);

            // The grid cell is edited directly, and Edit must update the same voucher.
            g3.Rows[0].Cells[6].Value = "350.00";
            Click(f, "btnEdit3");
            Assert.Equal(350.0, Sum("SELECT SUM(amount) FROM journal WHERE otherAccId=" + emp + " AND debitAccId=" + salary));
            // There is still one sources row for "Vr#: " plus the number.
            Assert.Equal("1", S("SELECT COUNT(*) FROM sources WHERE entryNo='Vr#: " + no + "'"));

            Written("PersonalLedger.pdf", () => Click(f, "btnPrintSalaryVoucher"));
            Assert.Contains("350", PdfText(Media + "PersonalLedger.pdf"));
        }

        // A staff payment by cheque opens the cheque fields, credits the bank and keeps its cheque row.
        [Fact]
        public void StaffPaymentByChequeCreditsTheBank()
        {
            var f = fx.Open("SuppliersPayment", "emp");
            Tab(f, "tabPage4");
            Tab(f, "tabPage3");
            Get<CheckBox>(f, "chkPassedOnly").Checked = false;
            // "[Staff]" lists more than one row, and the amount is written straight into the first
            // row.
            Pick(f, "cmbPaymentTo3", "[Staff]");
            Click(f, "btnSearchStaff3");
            var g3 = Get<DataGridView>(f, "g3");
            Assert.True(g3.RowCount > 1);
            g3.Rows[0].Cells[6].Value = "40.00";
            // The transaction number box opens only in cheque mode, with the status defaulting to
            // Pending.
            Assert.False(Get<TextBox>(f, "txtTransactionNo3").Enabled);
            Pick(f, "cmbPaymentMode3", "CHEQUE");
            Assert.True(Get<TextBox>(f, "txtTransactionNo3").Enabled);
            Assert.Equal("Pending", Get<ComboBox>(f, "cmbChequeStatus3").Text);
            Click(f, "btnAdd3");
            // Adding before the cheque number and bank are given is refused.
            Assert.Contains("Chq/DD/Ref#/Company Bank Missing?", fx.Messages);
            Text(f, "txtTransactionNo3", "SCHQ9");
            Pick(f, "cmbBank3", "SP BANK");
            Click(f, "btnAdd3");
            Assert.Contains("OK..", fx.Messages);
            string src = S("SELECT srcId FROM nonCashSources WHERE entryNo='SCHQ9'");
            // The cheque row stores the amount as 40, and the journal line under its srcId credits
            // SP BANK.
            Assert.Equal("40", S("SELECT insAmount FROM nonCashSources WHERE srcId=" + src));
            Assert.Equal("SP BANK", S("SELECT a.account FROM journal j JOIN accounts a ON j.creditAccId=a.accId WHERE j.srcId=" + src));
        }

        // Job 6: the print settings are saved; the account-setting links and the full search open their windows.
        [Fact]
        public void PrintSettingsSavedAndAccountWindowsOpen()
        {
            var keys = new[] { "printVoucherReceipt2", "printVoucherReceiptGap", "supPaymentEntriesFrom" };
            // The current values are saved first so the settings can be put back after the test.
            var before = AppFixture.Query("SELECT * FROM registryTable WHERE fentry IN ('" + string.Join("','", keys) + "')");
            var f = fx.Open("SuppliersPayment", "sup");
            Tab(f, "tabPage4");
            Get<CheckBox>(f, "chkPrintVoucherReceipt2").Checked = true;
            Text(f, "txtPrintVoucherReceiptGap", "2");
            Text(f, "txtSupPaymentEntriesFrom", "3");
            Click(f, "btnSave");
            // The saved values are read back, and the registry is restored before asserting, so a
            // failed assertion still leaves the original settings in place.
            var saved = keys.Select(k => S("SELECT entryValue FROM registryTable WHERE fentry='" + k + "'")).ToList();
            Exec("DELETE FROM registryTable WHERE fentry IN ('" + string.Join("','", keys) + "')");
            foreach (System.Data.DataRow r in before.Rows)
                Exec("INSERT INTO registryTable (fentry, entryValue) VALUES ('" + r["fentry"] + "', '" + r["entryValue"] + "')");
            // The ticked checkbox is stored as "1".
            Assert.Equal(new[] { "1", "2", "3" }, saved);

            var opened = new List<string>();
            // Both links open AccountOptions, but with different Tags: "NA" and "NA;". Each
            // handler is invoked with null event data.
            foreach (var link in new[] { "linkLabel7", "linkLabel1" })
            {
                OnDialog<AccountOptions>(d => opened.Add(link + ":" + d.Tag));
                Call(f, link + "_LinkClicked", f, null);
            }
            OnDialog<AccountsManagement>(d => opened.Add("linkLabel8:" + d.Tag));
            Call(f, "linkLabel8_LinkClicked", f, null);
            OnDialog<TransactionSummary>(d => opened.Add("linkLabel9:" + d.Tag));
            Call(f, "linkLabel9_LinkClicked", f, null);
            // The order in this list follows the order in which the links were invoked.
            Assert.Equal(new[] { "linkLabel7:NA", "linkLabel1:NA;", "linkLabel8:NA", "linkLabel9:NA" }, opened);

            Click(f, "btnFullSearch");
            // Single requires exactly one ReceiptsPayments window. It is closed here because it is
            // found through Application.OpenForms, not through the main form's MDI children.
            var search = Application.OpenForms.OfType<ReceiptsPayments>().Single();
            Assert.Equal("fullsearch", search.Tag);
            search.Close();
        }

        // Job 7: with payment on approval only, the approvals list shows each supplier's approved and
        // paid amounts; a row opens the ledger, and a payment above the approved balance is refused.
        [Fact]
        public void ApprovalsListAndPaymentLimit()
        {
            int party = Party("SP APPROVED SUPPLIER", "S");
            // An approval of 200 for the party, dated at the start of the financial year for the
            // current firm.
            Exec("INSERT INTO paymentApprovals (accId, prTypeId, fdate, amount, firmId) VALUES (" + party + ", 1, '" + CModule.beginFinYear.ToString("yyyy-MM-dd") + "', 200, " + DbModule.firmId + ")");
            // An empty result means the entry was absent, and the finally block then leaves it
            // absent.
            string before = S("SELECT entryValue FROM registryTable WHERE fentry='paymentOnApprovalOnly'");
            Exec("DELETE FROM registryTable WHERE fentry='paymentOnApprovalOnly'");
            // The entry is replaced with '1' so only approved payments are allowed during this
            // test.
            Exec("INSERT INTO registryTable (fentry, entryValue) VALUES ('paymentOnApprovalOnly', '1')");
            try
            {
                var f = fx.Open("SuppliersPayment", "sup");
                Tab(f, "tabPage5");
                // The approvals list is loaded by calling showApprovalList directly; column 3
                // holds the party and column 4 the approved amount.
                Call(f, "showApprovalList");
                var g5 = Get<DataGridView>(f, "g5");
                int row = Column(g5, 3).IndexOf("SP APPROVED SUPPLIER");
                Assert.True(row >= 0);
                Assert.Equal(200.0, Convert.ToDouble(Cell(g5, row, 4)));

                // Clicking the row loads the party into the ledger tab and shows its approved
                // amount.
                CellClick(f, "g5", "g5_CellClick", row, 3);
                Assert.Equal("SP APPROVED SUPPLIER", Get<ComboBox>(f, "cmbParty").Text);
                Assert.Equal("Apvd Amt:200", Get<Label>(f, "lblApproved").Text);
                // A payment of 250 against an approval of 200 is refused, and nothing is written.
                Pay(f, "250.00");
                Assert.Contains(fx.Messages, m => m.StartsWith("Payment exceeds the Approved Amount"));
                Assert.Equal("0", S("SELECT COUNT(*) FROM journal WHERE debitAccId=" + party));
                // A payment equal to the approval is accepted, so the limit includes the approved
                // amount itself.
                Pay(f, "200.00");
                Assert.Equal(200.0, Sum("SELECT SUM(amount) FROM journal WHERE debitAccId=" + party));

                Call(f, "showApprovalList");
                row = Column(g5, 3).IndexOf("SP APPROVED SUPPLIER");
                // After the payment, columns 5 and 6 read 200 and 0, and column 7 reads "Paid".
                Assert.Equal(new[] { 200.0, 0.0 }, new[] { Convert.ToDouble(Cell(g5, row, 5)), Convert.ToDouble(Cell(g5, row, 6)) });
                Assert.Equal("Paid", Cell(g5, row, 7));
            }
            finally
            {
                // The original setting is restored whether or not the assertions passed.
                Exec("DELETE FROM registryTable WHERE fentry='paymentOnApprovalOnly'");
                if (before != "") Exec("INSERT INTO registryTable (fentry, entryValue) VALUES ('paymentOnApprovalOnly', '" + before + "')");
            }
        }

        // Job 7: the ledger tab removes a party's payments only after three Yes answers.
        [Fact]
        public void BulkRemovalNeedsThreeYes()
        {
            int party = Party("SP BULK SUPPLIER", "S");
            var f = Ledger("sup", "SP BULK SUPPLIER");
            Pay(f, "10.00");
            Tab(f, "tabPage6");
            Pick(f, "cmbParty6", "SP BULK SUPPLIER");
            Click(f, "btnSearch6");
            Assert.Contains("10.00", Column(Get<DataGridView>(f, "g6"), 3));
            // Only messages from the removal itself are counted.
            fx.Messages.Clear();
            fx.Answer = DialogResult.No;
            // With No as the answer, only one question is asked and the payment stays. The finally
            // block restores Yes so later tests are not answered No.
            try { Click(f, "btnRemoveAll6"); }
            finally { fx.Answer = DialogResult.Yes; }
            Assert.Single(fx.Messages);
            Assert.Equal("1", S("SELECT COUNT(*) FROM journal WHERE debitAccId=" + party));

            fx.Messages.Clear();
            Click(f, "btnRemoveAll6");
            // With Yes, three questions, each naming the party, come before the payment is
            // deleted.
            Assert.Equal(3, fx.Messages.Count(m => m.StartsWith("Delete all Payments made to [SP BULK SUPPLIER]")));
            Assert.Equal("0", S("SELECT COUNT(*) FROM journal WHERE debitAccId=" + party));
        }

        // Job 7: supplier dues list an unpaid invoice falling due within the days asked, with its due date.
        [Fact]
        public void SupplierDuesListInvoiceByDueDate()
        {
            // A purchase source row dated today.
            Exec("INSERT INTO sources (entryNo, fdate, locationId) VALUES ('PI-SP1', '" + Today + "', 1)");
            // An unpaid purchase of 900 with 5 credit days, linked to the source just inserted
            // through MAX(srcId).
            Exec("INSERT INTO purchaseMaster (srcId, entryNo, purchaseDate, accId, amount, discount, expenses, paid, creditDays) SELECT MAX(srcId), 'PI-SP1', '" + Today + "', " + supplier + ", 900, 0, 0, 0, 5 FROM sources");
            var f = fx.Open("SuppliersPayment", "sup");
            Tab(f, "tabPage7");
            // Asking for 10 days includes a purchase due in 5: dated day D, it falls due on day
            // D+5.
            Text(f, "txtCreditDays7", "10");
            Click(f, "btnSearch7");
            var g7 = Get<DataGridView>(f, "g7");
            int row = Column(g7, 2).FindIndex(v => v.StartsWith("PI-SP1"));
            Assert.True(row >= 0);
            // The due date is shown in column 4 as dd/MM/yyyy, and the supplier name in column 5.
            Assert.Equal(DateTime.Today.AddDays(5).ToString("dd/MM/yyyy"), Cell(g7, row, 4));
            Assert.Equal("SP SUPPLIER ONE", Cell(g7, row, 5));
        }
    }
}
