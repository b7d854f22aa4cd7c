using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace School.Tests
{
    /// <summary>Issue 11: payment and receipt vouchers, party ledger, settings (SuppliersPayment).</summary>
    [Collection("app")]
    public class SuppliersPaymentTests : IDisposable
    {
        readonly AppFixture fx;
        static int supplier, customer;

        public SuppliersPaymentTests(AppFixture fx)
        {
            this.fx = fx;
            fx.Messages.Clear();
            Login.logOn(1, 1);
            if (supplier != 0) return;
            supplier = Party("SP SUPPLIER ONE", "S");
            customer = Party("SP CUSTOMER ONE", "C");
            AppFixture.Query("INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (901, 'CASH AT BANK', 'U', 0, 1)");
            AppFixture.Query("INSERT INTO accounts (account, formalName, subHeadId) VALUES ('SP BANK', 'SP BANK', 901)");
            AppFixture.Query("INSERT INTO accounts (account, formalName) VALUES ('SP INTEREST RECEIVED', 'x')");
            AppFixture.Query("INSERT INTO registryTable (fentry, entryValue) SELECT 'interestReceivedAccId', CONVERT(varchar(10), MAX(accId)) FROM accounts");
            AppFixture.Query("INSERT INTO accounts (account, formalName) VALUES ('SP SALARY', 'x')");
            AppFixture.Query("INSERT INTO registryTable (fentry, entryValue) SELECT 'salaryAcId', CONVERT(varchar(10), MAX(accId)) FROM accounts");
        }

        public void Dispose() { foreach (var f in fx.Main.MdiChildren) f.Close(); }

        static object S(string sql) => AppFixture.Scalar(sql);
        static int Party(string name, string csb)
        {
            AppFixture.Query("INSERT INTO accounts (account, formalName) VALUES ('" + name + "', '" + name + "')");
            int id = Convert.ToInt32(S("SELECT MAX(accId) FROM accounts"));
            AppFixture.Query("INSERT INTO customers (accId, custNo, customer, csb) VALUES (" + id + ", '" + csb + id + "', '" + name + "', '" + csb + "')");
            return id;
        }
        static readonly string Media = ConfigurationManager.AppSettings["printingMedia"];
        static void Written(string file, Action act)
        {
            Directory.CreateDirectory(Media);
            File.Delete(Media + file);
            act();
            Assert.True(File.Exists(Media + file), file);
        }
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).First();
        static void Click(Form f, string button) { C<Button>(f, button).PerformClick(); Application.DoEvents(); }
        // tab 3's page stays hidden under Mono when selected from code, so its buttons take the click event directly
        static void Press(Form f, string button)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(C<Button>(f, button), new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        [Fact]
        public void PayFindAndRemoveSupplierVoucher()
        {
            var f = fx.Open("SuppliersPayment", "sup");
            C<ComboBox>(f, "cmbParty").Text = "SP SUPPLIER ONE";
            Click(f, "btnSearch");
            C<TextBox>(f, "txtAmount").Text = "250.00";
            Click(f, "btnAddPayment");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal(250.0, Convert.ToDouble(S("SELECT SUM(amount) FROM journal WHERE debitAccId=" + supplier + " AND creditAccId=1")));
            string entry = S("SELECT MAX(entryNo) FROM sources s JOIN journal j ON j.srcId=s.srcId WHERE j.debitAccId=" + supplier).ToString();
            Assert.StartsWith("Vr#: ", entry);

            C<TextBox>(f, "txtEntryNo").Text = entry.Substring(5);
            Click(f, "btnVoucherSearch");
            Assert.True(C<Button>(f, "btnRemovePayment").Enabled);
            Assert.Equal("250", C<TextBox>(f, "txtAmount").Text);
            Click(f, "btnRemovePayment");
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM journal WHERE debitAccId=" + supplier)));
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM sources WHERE entryNo='" + entry + "'")));
        }

        [Fact]
        public void ReceiveFromCustomerShowsInLedger()
        {
            var f = fx.Open("SuppliersPayment", "cust");
            C<ComboBox>(f, "cmbParty").Text = "SP CUSTOMER ONE";
            Click(f, "btnSearch");
            C<TextBox>(f, "txtAmount").Text = "100.00";
            Click(f, "btnReceiptAdd");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal(100.0, Convert.ToDouble(S("SELECT SUM(amount) FROM journal WHERE debitAccId=1 AND creditAccId=" + customer)));
            var g1 = C<DataGridView>(f, "g1");
            Assert.Contains(Enumerable.Range(0, g1.RowCount).Select(i => Convert.ToString(g1.Rows[i].Cells[4].Value)), v => v == "100.00");
        }

        [Fact]
        public void SavesPrintSettings()
        {
            var f = fx.Open("SuppliersPayment", "sup");
            C<TabControl>(f, "tabControl1").SelectedTab = C<TabPage>(f, "tabPage4"); Application.DoEvents();
            C<CheckBox>(f, "chkPrintVoucherReceipt2").Checked = true;
            C<TextBox>(f, "txtSupPaymentEntriesFrom").Text = "3";
            Click(f, "btnSave");
            Assert.Equal("1", S("SELECT entryValue FROM registryTable WHERE fentry='printVoucherReceipt2'").ToString());
            Assert.Equal("3", S("SELECT entryValue FROM registryTable WHERE fentry='supPaymentEntriesFrom'").ToString());
        }
        [Fact]
        public void LedgerToPdfAndExcel()
        {
            var f = fx.Open("SuppliersPayment", "sup");
            C<ComboBox>(f, "cmbParty").Text = "SP SUPPLIER ONE";
            Click(f, "btnSearch");
            Written("PersonalLedger.pdf", () => Click(f, "btnPdf"));
            Assert.StartsWith("%PDF", File.ReadAllText(Media + "PersonalLedger.pdf"));
            Written("payBill.xls", () => Click(f, "btnXLLedger"));
        }

        [Fact]
        public void PendingChequeGoesToRegisterNotLedger()
        {
            var f = fx.Open("SuppliersPayment", "sup");
            C<ComboBox>(f, "cmbParty").Text = "SP SUPPLIER ONE";
            Click(f, "btnSearch");
            C<TextBox>(f, "txtAmount").Text = "75.00";
            C<ComboBox>(f, "cmbPaymentMode").Text = "CHEQUE";
            C<TextBox>(f, "txtTransactionNo").Text = "CHQ111";
            C<ComboBox>(f, "cmbBank").Text = "SP BANK";
            Click(f, "btnAddPayment");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal("SP", S("SELECT tranType FROM nonCashSources WHERE entryNo='CHQ111'").ToString().Trim());
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM journal j JOIN nonCashSources n ON j.srcId=n.srcId WHERE n.entryNo='CHQ111'")));

            C<TabControl>(f, "tabControl1").SelectedTab = C<TabPage>(f, "tabPage2"); Application.DoEvents();
            C<RadioButton>(f, "optPending").Checked = true;
            Click(f, "btnSearch2");
            var g2 = C<DataGridView>(f, "g2");
            Assert.Contains(Enumerable.Range(0, g2.RowCount).Select(i => Convert.ToString(g2.Rows[i].Cells[5].Value)), v => v.StartsWith("CHQ111"));
            Written("PersonalLedger.pdf", () => Click(f, "btnPrint2"));
        }

        [Fact]
        public void ReceiptFindPrintAndRemove()
        {
            var f = fx.Open("SuppliersPayment", "cust");
            C<ComboBox>(f, "cmbParty").Text = "SP CUSTOMER ONE";
            Click(f, "btnSearch");
            C<TextBox>(f, "txtAmount").Text = "40.00";
            Click(f, "btnReceiptAdd");
            string entry = S("SELECT MAX(s.entryNo) FROM sources s JOIN journal j ON j.srcId=s.srcId WHERE j.creditAccId=" + customer + " AND j.amount=40").ToString();
            C<TextBox>(f, "txtEntryNo").Text = entry.Substring(5);
            Click(f, "btnReceiptSearch");
            Assert.True(C<Button>(f, "btnReceiptRemove").Enabled);
            Written("RVoucher.pdf", () => Click(f, "btnPrintReceipt"));
            Click(f, "btnReceiptRemove");
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM sources WHERE entryNo='" + entry + "'")));
        }

        [Fact]
        public void AdvanceReceiptPostsInterestAtItsOwnAmount()
        {
            int taker = Party("SP ADVANCE TAKER", "D");
            var f = fx.Open("SuppliersPayment", "advin");
            C<ComboBox>(f, "cmbParty").Text = "SP ADVANCE TAKER";
            Click(f, "btnSearch");
            C<TextBox>(f, "txtAmount").Text = "500.00";
            C<TextBox>(f, "txtLessRs").Text = "20.00";
            Click(f, "btnReceiptAdd");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal(20.0, Convert.ToDouble(S("SELECT amount FROM journal WHERE debitAccId=" + taker + " AND creditAccId=(SELECT accId FROM accounts WHERE account='SP INTEREST RECEIVED')")));
        }

        [Fact]
        public void SupplierDuesListsInvoiceByDueDate()
        {
            AppFixture.Query("INSERT INTO sources (entryNo, fdate, locationId) VALUES ('PI-SP1', '" + CModule.systemDate.ToString("yyyy-MM-dd") + "', 1)");
            AppFixture.Query("INSERT INTO purchaseMaster (srcId, entryNo, purchaseDate, accId, amount, discount, expenses, paid, creditDays) SELECT MAX(srcId), 'PI-SP1', '" + CModule.systemDate.ToString("yyyy-MM-dd") + "', " + supplier + ", 900, 0, 0, 0, 5 FROM sources");
            var f = fx.Open("SuppliersPayment", "sup");
            C<TabControl>(f, "tabControl1").SelectedTab = C<TabPage>(f, "tabPage7"); Application.DoEvents();
            C<TextBox>(f, "txtCreditDays7").Text = "10";
            Click(f, "btnSearch7");
            var g7 = C<DataGridView>(f, "g7");
            Assert.Contains(Enumerable.Range(0, g7.RowCount).Select(i => Convert.ToString(g7.Rows[i].Cells[2].Value)), v => v.StartsWith("PI-SP1"));
        }

        [Fact]
        public void StaffPaymentSavedAndFound()
        {
            var f = fx.Open("SuppliersPayment", "emp");
            C<CheckBox>(f, "chkPassedOnly").Checked = false;
            var to = C<ComboBox>(f, "cmbPaymentTo3");
            AppFixture.Query("INSERT INTO employees (employeeNo, employee, lastName, designationId, statusId, locationId) SELECT 'E9', 'SP TEACHER', 'X', designationId, 1, 1 FROM designations WHERE designation='TEACHER'");
            to.SelectedIndex = to.Items.IndexOf("TEACHER");
            Assert.Contains("SP TEACHER", C<ComboBox>(f, "cmbAcName3").Items.Cast<object>().Select(Convert.ToString));
            to.SelectedIndex = to.Items.IndexOf("[Staff]");
            Press(f, "btnSearchStaff3");
            var g3 = C<DataGridView>(f, "g3");
            Assert.True(g3.RowCount > 1);
            string emp = g3.Rows[0].Cells[2].Value.ToString();
            g3.Rows[0].Cells[6].Value = "300.00";
            Press(f, "btnAdd3");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal(300.0, Convert.ToDouble(S("SELECT SUM(amount) FROM journal WHERE otherAccId=" + emp + " AND debitAccId=(SELECT accId FROM accounts WHERE account='SP SALARY')")));
            string no = C<TextBox>(f, "txtEntryNo3").Text;
            Press(f, "btnClear3");
            C<TextBox>(f, "txtEntryNo3").Text = no;
            Press(f, "btnSearchVoucher3");
            Assert.Equal("300.00", g3.Rows[0].Cells[6].Value);
            Assert.True(C<Button>(f, "btnEdit3").Enabled);
            Written("PersonalLedger.pdf", () => Press(f, "btnPrintSalaryVoucher"));
        }

        [Fact]
        public void BulkRemovalNeedsThreeYes()
        {
            int party = Party("SP BULK SUPPLIER", "S");
            var f = fx.Open("SuppliersPayment", "sup");
            C<ComboBox>(f, "cmbParty").Text = "SP BULK SUPPLIER";
            Click(f, "btnSearch");
            C<TextBox>(f, "txtAmount").Text = "10.00";
            Click(f, "btnAddPayment");
            C<TabControl>(f, "tabControl1").SelectedTab = C<TabPage>(f, "tabPage6"); Application.DoEvents();
            C<ComboBox>(f, "cmbParty6").Text = "SP BULK SUPPLIER";
            Click(f, "btnSearch6");
            fx.Messages.Clear();
            Click(f, "btnRemoveAll6");
            Assert.Equal(3, fx.Messages.Count(m => m.StartsWith("Delete all Payments made to [SP BULK SUPPLIER]")));
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM journal WHERE debitAccId=" + party)));
        }
    }
}
