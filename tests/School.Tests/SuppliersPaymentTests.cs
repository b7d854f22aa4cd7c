using System;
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
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).First();
        static void Click(Form f, string button) { C<Button>(f, button).PerformClick(); Application.DoEvents(); }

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
            C<TabControl>(f, "tabControl1").SelectedTab = C<TabPage>(f, "tabPage4");
            C<CheckBox>(f, "chkPrintVoucherReceipt2").Checked = true;
            C<TextBox>(f, "txtSupPaymentEntriesFrom").Text = "3";
            Click(f, "btnSave");
            Assert.Equal("1", S("SELECT entryValue FROM registryTable WHERE fentry='printVoucherReceipt2'").ToString());
            Assert.Equal("3", S("SELECT entryValue FROM registryTable WHERE fentry='supPaymentEntriesFrom'").ToString());
        }
    }
}
