using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace School.Tests
{
    /// <summary>Issue 14: the item-wise report (ItemMultiWiseReport) and the stock report (ItemsTransactionReport).</summary>
    [Collection("app")]
    public class ItemReportsTests
    {
        readonly AppFixture fx;
        static bool seeded;
        static readonly string Media = ConfigurationManager.AppSettings["printingMedia"];
        static string D(DateTime d) => d.ToString("yyyy-MM-dd");

        public ItemReportsTests(AppFixture fx)
        {
            this.fx = fx;
            Directory.CreateDirectory(Media);
            if (seeded) return;
            seeded = true;
            string before = D(CModule.beginFinYear.AddDays(-10)), today = D(DateTime.Today);
            // One product of a commodity of its own at location 1: opening stock 10; before the
            // financial year a purchase of 5 and a sale of 2; in it a purchase of 4, sales of 3 (bill
            // IR1401) and 1 (bill IR1402), and a transfer of 2.
            AppFixture.Query(
                "SET IDENTITY_INSERT commodities ON;INSERT INTO commodities (cyId, commodity, code, inventory) VALUES (1401, 'IRCOMM', 'IR', 'Y');SET IDENTITY_INSERT commodities OFF;" +
                "SET IDENTITY_INSERT itemsGroup ON;INSERT INTO itemsGroup (igId, igCode, itemGroup, cyId, hsnId) VALUES (1401, 'IRX', 'IRCAT1', 1401, 0);SET IDENTITY_INSERT itemsGroup OFF;" +
                "SET IDENTITY_INSERT units ON;INSERT INTO units (unitId, unit, upn) VALUES (1401, 'PCS', 1);SET IDENTITY_INSERT units OFF;" +
                "SET IDENTITY_INSERT schedules ON;INSERT INTO schedules (scheduleId, scheduleWithEntryNo, salesTax) VALUES (1401, 'IRSCH', 5);SET IDENTITY_INSERT schedules OFF;" +
                "INSERT INTO schedulesWef (igId, scheduleId, wef) VALUES (1401, 1401, '2000-01-01');" +
                "INSERT INTO itemsMaster (itemId, igId, item, pr, prA, mwp, ruRatio, unitId, instock, hsnCode) VALUES (1, 1401, 'IRPEN', 10, 10, 12, 1, 1401, 'Y', 'NA');" +
                "INSERT INTO itemsSub (itemId, igId, unitId, sp1) VALUES (1, 1401, 1401, 12);" +
                "INSERT INTO itemsStock (itemId, igId, locationId, opStockA, stockA) VALUES (1, 1401, 1, 10, 0);" +
                "INSERT INTO itemsVsLocation (itemId, igId, locationId) VALUES (1, 1401, 1);" +
                "INSERT INTO purchaseMaster (srcId, entryNo, purchaseDate, accId, locationId) VALUES (1401, 'IRP1', '" + before + "', 1, 1);" +
                "INSERT INTO purchaseMaster (srcId, entryNo, purchaseDate, accId, locationId) VALUES (1402, 'IRP2', '" + today + "', 1, 1);" +
                "INSERT INTO purchaseSub (srcId, itemId, igId, locationId, quantity, gift, rate, taxRs, discountRs) VALUES (1401, 1, 1401, 1, 5, 0, 10, 0, 0);" +
                "INSERT INTO purchaseSub (srcId, itemId, igId, locationId, quantity, gift, rate, taxRs, discountRs) VALUES (1402, 1, 1401, 1, 4, 0, 10, 0, 0);" +
                "INSERT INTO salesMaster (srcId, entryNo, salesDate, accId, locationId, cancel) VALUES (1400, 'IR1400', '" + before + "', 1, 1, 0);" +
                "INSERT INTO salesMaster (srcId, entryNo, salesDate, accId, locationId, cancel) VALUES (1401, 'IR1401', '" + today + "', 1, 1, 0);" +
                "INSERT INTO salesMaster (srcId, entryNo, salesDate, accId, locationId, cancel) VALUES (1402, 'IR1402', '" + today + "', 1, 1, 0);" +
                "INSERT INTO salesSub (srcId, itemId, igId, locationId, quantity, gift, rate, taxRs, discountRs, utt) VALUES (1400, 1, 1401, 1, 2, 0, 12, 0, 0, 'R');" +
                "INSERT INTO salesSub (srcId, itemId, igId, locationId, quantity, gift, rate, taxRs, discountRs, utt) VALUES (1401, 1, 1401, 1, 3, 0, 12, 0, 0, 'R');" +
                "INSERT INTO salesSub (srcId, itemId, igId, locationId, quantity, gift, rate, taxRs, discountRs, utt) VALUES (1402, 1, 1401, 1, 1, 0, 12, 0, 0, 'R');" +
                "INSERT INTO transferMaster (srcId, entryNo, fdate, locationId) VALUES (1401, 'IRT1', '" + today + "', 1);" +
                "INSERT INTO transferSub (srcId, slNo, itemId, igId, locationId, quantity, rate) VALUES (1401, 1, 1, 1401, 1, 2, 10);");
        }

        T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        static void Click(Button b) { b.PerformClick(); Application.DoEvents(); }
        static string Cell(DataGridView g, int r, int c) => Convert.ToString(g.Rows[r].Cells[c].Value);
        static int RowOf(DataGridView g, int c, string v) => Enumerable.Range(0, g.RowCount).First(r => Cell(g, r, c) == v);
        static float Num(DataGridView g, int r, int c) => float.Parse(Cell(g, r, c));
        // A grid is filled once its page shows, as the user sees it.
        void Page(Form f, string page) { Get<TabControl>(f, "tabControl1").SelectedTab = Get<TabPage>(f, page); Application.DoEvents(); }

        Form OpenStock()
        {
            var f = fx.Open("ItemsTransactionReport", "menu");
            Get<ComboBox>(f, "cmbCommodity").Text = "IRCOMM";
            Get<ComboBox>(f, "cmbItemGroup").Text = "-Select One-";
            return f;
        }

        // ITR job 1 and 2: the stock report carries the opening stock to the From date (the
        // movements before it were joined and never used), and a click on the Sales column opens
        // the item-wise sales of the period (the click was tested against the other grid's columns).
        [Fact]
        public void StockReportCarriesOpeningStockAndDrillsDownToSales()
        {
            var f = OpenStock();
            try
            {
                Click(Get<Button>(f, "btnSearch"));
                var g1 = Get<DataGridView>(f, "g1");
                int r = RowOf(g1, 2, "IRX1");
                Assert.Equal(13f, Num(g1, r, 7));
                Assert.Equal(4f, Num(g1, r, 9));
                Assert.Equal(4f, Num(g1, r, 21));
                Assert.Equal(2f, Num(g1, r, 19));
                Assert.Equal(11f, Num(g1, r, 29));
                Assert.Equal(110f, Num(g1, r, 32));

                string seen = null;
                var t = new Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    var d = Application.OpenForms.OfType<ItemMultiWiseReport>().FirstOrDefault(x => x.Visible);
                    if (d == null) return;
                    t.Stop();
                    var g = Get<DataGridView>(d, "g1");
                    seen = Get<ComboBox>(d, "cmbType").Text + "|" + Num(g, RowOf(g, 1, "IRX1"), 3);
                    d.Close();
                };
                t.Start();
                g1.CurrentCell = g1.Rows[r].Cells[21];
                f.GetType().GetMethod("g1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { g1, new DataGridViewCellEventArgs(21, r) });
                t.Stop();
                Assert.Equal("Sales|4", seen);
            }
            finally { f.Close(); }
        }

        // ITR jobs 3-5: PDF, finding a code through the context menu, resetting the stock.
        [Fact]
        public void StockReportPrintsFindsCodeAndResetsStock()
        {
            var f = OpenStock();
            try
            {
                File.Delete(Media + "ItemsTransactionReport.pdf");
                Click(Get<Button>(f, "btnSearch"));
                Click(Get<Button>(f, "btnPrint"));
                Assert.StartsWith("%PDF", File.ReadAllText(Media + "ItemsTransactionReport.pdf"));

                Get<ToolStripTextBox>(f, "toolStripTextBox2").Text = "IRX1";
                Get<ToolStripMenuItem>(f, "toolStripMenuItem1").PerformClick();
                var g1 = Get<DataGridView>(f, "g1");
                Assert.Equal("S# " + Cell(g1, RowOf(g1, 2, "IRX1"), 0), Get<Label>(f, "lblItemSlNo").Text);

                fx.Messages.Clear();
                Click(Get<Button>(f, "btnRepairStock"));
                Assert.Equal(11.0, Convert.ToDouble(AppFixture.Scalar("SELECT stockA FROM itemsStock WHERE itemId=1 AND igId=1401 AND locationId=1")));
                Assert.Contains("OK..", fx.Messages.Last());
            }
            finally { f.Close(); }
        }

        // ITR job 6: the special page subtracts the sales before From from the opening stock.
        [Fact]
        public void SpecialPageSubtractsEarlierSalesFromOpeningStock()
        {
            var f = OpenStock();
            try
            {
                Page(f, "tabPage3");
                Get<ComboBox>(f, "cmbCommodity3").Text = "IRCOMM";
                Get<ComboBox>(f, "cmbItemGroup3").Text = "-Select One-";
                Click(Get<Button>(f, "btnSearch3"));
                var g3 = Get<DataGridView>(f, "g3");
                int r = RowOf(g3, 2, "IRX1");
                Assert.Equal(13f, Num(g3, r, 6));
                Assert.Equal("GRAND TOTAL", Cell(g3, g3.RowCount - 2, 4));
            }
            finally { f.Close(); }
        }

        // ITR jobs 7-8: category search and the date guards.
        [Fact]
        public void StockCategorySearchAndDateGuards()
        {
            var f = OpenStock();
            try
            {
                Page(f, "tabPage2");
                Get<TextBox>(f, "txtItemGroup5").Text = "IRCAT";
                Click(Get<Button>(f, "btnSearch5"));
                var g5 = Get<DataGridView>(f, "g5");
                Assert.Equal("IRCAT1", Cell(g5, 0, 3));
                Assert.Equal("1", Cell(g5, 0, 0));

                Page(f, "tabPage1");
                var from = Get<DateTimePicker>(f, "dtpFrom");
                from.Value = CModule.beginFinYear.AddDays(-40);
                Assert.Equal(CModule.beginFinYear, from.Value.Date);
            }
            finally { f.Close(); }
        }

        // IMWR job 1: the menu modes search sales, purchases (the form sends @pCustomer) and a kind
        // read by a procedure of db/ (transfers); job 2: the PDF of the list.
        [Fact]
        public void ItemWiseSearchPerKindAndPdf()
        {
            var f = fx.Open("ItemMultiWiseReport", "purchase");
            try
            {
                var type = Get<ComboBox>(f, "cmbType");
                Assert.Equal(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='medicalStore'") == "1" ? "Purchase" : "Supply", type.Text);
                Get<ComboBox>(f, "cmbCommodity").Text = "IRCOMM";
                var g1 = Get<DataGridView>(f, "g1");
                foreach (var k in new[] { Tuple.Create(type.Text, 4f), Tuple.Create("Sales", 4f), Tuple.Create("Transfer", 2f) })
                {
                    type.Text = k.Item1;
                    Click(Get<Button>(f, "btnSearch"));
                    Assert.Equal(k.Item2, Num(g1, RowOf(g1, 1, "IRX1"), 3));
                    Assert.Equal("T O T A L", Cell(g1, g1.RowCount - 2, 2));
                }
                File.Delete(Media + "PersonalLedger.pdf");
                Click(Get<Button>(f, "btnPrint"));
                Assert.StartsWith("%PDF", File.ReadAllText(Media + "PersonalLedger.pdf"));
            }
            finally { f.Close(); }
        }

        // IMWR job 4: sales by invoice range, and its prefix guard.
        [Fact]
        public void InvoiceRangeSearchAndPrefixGuard()
        {
            var f = fx.Open("ItemMultiWiseReport", "sales");
            try
            {
                Page(f, "tabPage4");
                Get<ComboBox>(f, "cmbCommodity4").Text = "IRCOMM";
                Get<ComboBox>(f, "cmbInvFrom4").Text = "IR1401";
                Get<ComboBox>(f, "cmbInvTo4").Text = "IR1402";
                Click(Get<Button>(f, "btnSearch4"));
                var g4 = Get<DataGridView>(f, "g4");
                Assert.Equal(4f, Num(g4, RowOf(g4, 1, "IRX1"), 3));

                fx.Messages.Clear();
                Get<ComboBox>(f, "cmbInvTo4").Text = "B1402";
                Click(Get<Button>(f, "btnSearch4"));
                Assert.Contains("Same Invoice No Sequence", fx.Messages.Single());
            }
            finally { f.Close(); }
        }

        // IMWR jobs 5-7: category search, commodity sales totals of the period, date guard.
        [Fact]
        public void CategorySearchCommodityTotalsAndDateGuard()
        {
            var f = fx.Open("ItemMultiWiseReport", "sales");
            try
            {
                Page(f, "tabPage5");
                Get<TextBox>(f, "txtItemGroup5").Text = "IRCAT";
                Click(Get<Button>(f, "btnSearch5"));
                Assert.Equal("IRCAT1", Cell(Get<DataGridView>(f, "g5"), 0, 3));

                Page(f, "tabPage7");
                Click(Get<Button>(f, "btnSearch7"));
                var g7 = Get<DataGridView>(f, "g7");
                Assert.Equal(48f, Num(g7, RowOf(g7, 1, "IRCOMM"), 2));
                Assert.Equal("T O T A L", Cell(g7, g7.RowCount - 2, 1));

                Page(f, "tabPage1");
                var from = Get<DateTimePicker>(f, "dtpFrom");
                from.Value = CModule.beginFinYear.AddDays(17);
                Assert.Equal(1, from.Value.Day);
            }
            finally { f.Close(); }
        }
    }
}
