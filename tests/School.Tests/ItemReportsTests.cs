using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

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
            // financial year a purchase of 5, a sale of 2 and a purchase return of 1; in it a purchase
            // of 4, sales of 3 (bill IR1401) and 1 (bill IR1402), a transfer of 2 and an issue of 3 to a
            // team against a work order's material request; two batches of it.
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
                "INSERT INTO transferSub (srcId, slNo, itemId, igId, locationId, quantity, rate) VALUES (1401, 1, 1, 1401, 1, 2, 10);" +
                "INSERT INTO purReturnMaster (srcId, entryNo, returnDate, accId, locationId) VALUES (1401, 'IRR1', '" + before + "', 1, 1);" +
                "INSERT INTO purReturnSub (srcId, slNo, itemId, igId, locationId, quantity, gift, rate, taxRs, discountRs) VALUES (1401, 1, 1, 1401, 1, 1, 0, 10, 0, 0);" +
                "INSERT INTO teams (accId, teamName) VALUES (1401, 'IR TEAM');" +
                "INSERT INTO workOrders (entryNo, project, work, cabinet) VALUES ('IRWO1', 'IRPROJ', 'IRWORK', 'IRCAB');" +
                "INSERT INTO woMaterialRequestMaster (entryNo, woEntryNo) VALUES ('IRMR1', 'IRWO1');" +
                "INSERT INTO materialIssueMaster (srcId, entryNo, fdate, teamId, locationId, remarks, reqSrcId) VALUES (1401, 'IRI1', '" + today + "', 1401, 1, 'IRREM', " +
                "(SELECT srcId FROM woMaterialRequestMaster WHERE entryNo = 'IRMR1'));" +
                "INSERT INTO materialIssueSub (srcId, slNo, itemId, igId, locationId, quantity, rate) VALUES (1401, 1, 1, 1401, 1, 3, 10);" +
                "INSERT INTO itemsBatchStock (itemId, igId, locationId, batchNo, stockA) VALUES (1, 1401, 1, 'IRB1', 6);" +
                "INSERT INTO itemsBatchStock (itemId, igId, locationId, batchNo, stockA) VALUES (1, 1401, 1, 'IRB2', 1);");
        }

        static float Num(DataGridView g, int r, int c) => float.Parse(Cell(g, r, c));

        Form OpenStock()
        {
            var f = fx.Open("ItemsTransactionReport", "inventory");
            Pick(f, "cmbCommodity", "IRCOMM");
            Pick(f, "cmbItemGroup", "-Select One-");
            return f;
        }

        // ITR jobs 1 and 2: the stock report carries the opening stock to the From date (the
        // movements before it were joined and never used), and a click on the Sales column opens
        // the item-wise sales of the period (the click was tested against the other grid's columns).
        [Fact]
        public void StockReportCarriesOpeningStockAndDrillsDownToSales()
        {
            var f = OpenStock();
            try
            {
                Click(f, "btnSearch");
                var g1 = Get<DataGridView>(f, "g1");
                int r = RowOf(g1, 2, "IRX1");
                // Opening 10 + 5 purchased - 2 sold - 1 returned before From; in the period 4
                // purchased, 3 issued, 2 transferred, 4 sold: 7 in stock, worth 70.
                Assert.Equal(new[] { 12f, 4f, 3f, 2f, 4f, 7f, 70f }, new[] { 7, 9, 15, 19, 21, 29, 32 }.Select(c => Num(g1, r, c)).ToArray());

                string seen = null;
                using (OnDialog<ItemMultiWiseReport>(d =>
                {
                    var g = Get<DataGridView>(d, "g1");
                    seen = Get<ComboBox>(d, "cmbType").Text + "|" + Num(g, RowOf(g, 1, "IRX1"), 3);
                }))
                    CellClick(f, "g1", "g1_CellClick", r, 21);
                Assert.Equal("Sales|4", seen);
            }
            finally { f.Close(); }
        }

        // ITR job 1: the registry flags hide the column pairs of the movements not shown (sales
        // 21-24, mfg 11, 12, 17, 18, transfer 13, 14, 19, 20, issue 15, 16, 27, 28), named partly
        // with the other grid's constants, which give the same indexes.
        [Fact]
        public void StockReportHidesTheMovementsTheRegistryLeavesOut()
        {
            var f = OpenStock();
            try
            {
                var g1 = Get<DataGridView>(f, "g1");
                Func<int[], bool[]> shown = cols => cols.Select(c => g1.Columns[c].Visible).ToArray();
                Click(f, "btnSearch");
                Assert.Equal(new[] { true, false, false, false, false, false, false, false, true, true }, shown(new[] { 9, 11, 13, 15, 17, 19, 21, 23, 25, 29 }));
                Exec("INSERT INTO registryTable (fentry, entryValue) VALUES ('showSalesInStockReport', '1');" +
                    "INSERT INTO registryTable (fentry, entryValue) VALUES ('showIssueInStockReport', '1')");
                Click(f, "btnSearch");
                Assert.Equal(new[] { true, false, false, true, false, false, true, true, true, true, true }, shown(new[] { 9, 11, 13, 15, 17, 19, 21, 23, 25, 27, 29 }));
            }
            finally
            {
                Exec("DELETE FROM registryTable WHERE fentry IN ('showSalesInStockReport', 'showIssueInStockReport')");
                f.Close();
            }
        }

        // ITR jobs 3-5: PDF, finding a code through the context menu, resetting the stock.
        [Fact]
        public void StockReportPrintsFindsCodeAndResetsStock()
        {
            var f = OpenStock();
            try
            {
                File.Delete(Media + "ItemsTransactionReport.pdf");
                Click(f, "btnSearch");
                Click(f, "btnPrint");
                string pdf = PdfText(Media + "ItemsTransactionReport.pdf");
                Assert.Contains("(IRX1)", pdf);
                Assert.Contains("(70.00)", pdf);
                File.Delete(Media + "StockReport.xls");
                Click(f, "btnExcel");
                Assert.Contains("IRX1", XlsText(Media + "StockReport.xls"));

                Get<ToolStripTextBox>(f, "toolStripTextBox2").Text = "IRX1";
                Get<ToolStripMenuItem>(f, "toolStripMenuItem1").PerformClick();
                var g1 = Get<DataGridView>(f, "g1");
                Assert.Equal("S# " + Cell(g1, RowOf(g1, 2, "IRX1"), 0), Get<Label>(f, "lblItemSlNo").Text);

                fx.Messages.Clear();
                Click(f, "btnRepairStock");
                Assert.Equal("7", S("SELECT stockA FROM itemsStock WHERE itemId=1 AND igId=1401 AND locationId=1"));
                Assert.Contains("OK..", fx.Messages.Last());
            }
            finally { f.Close(); }
        }

        // ITR job 6 and its Excel file and date guard: the special page subtracts the sales and purchase returns before From from the
        // opening stock (it added the sales and left the returns out).
        [Fact]
        public void SpecialPageSubtractsEarlierSalesFromOpeningStock()
        {
            var f = OpenStock();
            try
            {
                Tab(f, "tabPage3");
                Pick(f, "cmbCommodity3", "IRCOMM");
                Pick(f, "cmbItemGroup3", "-Select One-");
                Click(f, "btnSearch3");
                var g3 = Get<DataGridView>(f, "g3");
                int r = RowOf(g3, 2, "IRX1");
                Assert.Equal(12f, Num(g3, r, 6));
                Assert.Equal("GRAND TOTAL", Cell(g3, g3.RowCount - 2, 4));
                File.Delete(Media + "StockReport.xls");
                Click(f, "btnExcel2");
                Assert.Contains("Irpen", XlsText(Media + "StockReport.xls"));

                var from = Get<DateTimePicker>(f, "dtpFrom3");
                from.Value = CModule.beginFinYear.AddDays(-40);
                Assert.Equal(CModule.beginFinYear, from.Value.Date);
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
                Tab(f, "tabPage2");
                Text(f, "txtItemGroup5", "IRCAT");
                Click(f, "btnSearch5");
                var g5 = Get<DataGridView>(f, "g5");
                Assert.Equal("IRCAT1", Cell(g5, 0, 3));
                Assert.Equal("1", Cell(g5, 0, 0));

                Tab(f, "tabPage1");
                var from = Get<DateTimePicker>(f, "dtpFrom");
                from.Value = CModule.beginFinYear.AddDays(-40);
                Assert.Equal(CModule.beginFinYear, from.Value.Date);
            }
            finally { f.Close(); }
        }

        // ITR job 1's menu modes: man power and equipment leave the commodity picker out.
        [Fact]
        public void ManpowerAndEquipmentModesHideTheCommodity()
        {
            foreach (string mode in new[] { "inventory", "manpower", "equipment" })
            {
                var f = fx.Open("ItemsTransactionReport", mode);
                try { Assert.Equal(mode == "inventory", Get<ComboBox>(f, "cmbCommodity").Visible); }
                finally { f.Close(); }
            }
        }

        // ITR: the row's batch link opens the batch-wise stock of the items of the code's prefix.
        [Fact]
        public void StockRowOpensBatchStockOfItsPrefix()
        {
            var f = OpenStock();
            try
            {
                Click(f, "btnSearch");
                var g1 = Get<DataGridView>(f, "g1");
                g1.CurrentCell = g1.Rows[RowOf(g1, 2, "IRX1")].Cells[2];
                string[] rows = null;
                string tag = null;
                using (OnDialog<ItemsTransactionReportBatch>(d =>
                {
                    var g = Get<DataGridView>(d, "g1");
                    tag = Convert.ToString(d.Tag);
                    rows = Enumerable.Range(0, g.RowCount).Select(r => Cell(g, r, 0) + " " + Cell(g, r, 1) + " " + Cell(g, r, 3) + " " + Cell(g, r, 7)).ToArray();
                }))
                    Call(f, "linkLabel1_Click", null, EventArgs.Empty);
                Assert.Equal("itemsTransactionSearch;IRX", tag);
                Assert.Equal(new[] { "1 IRX1 IRB1 6", "2 IRX1 IRB2 1" }, rows);
            }
            finally { f.Close(); }
        }

        // ITR opened from the product search: the clicked row's commodity (30) and group (32, the
        // search's Category column; 31 is the commodity code) fill the pickers and the report searches.
        [Fact]
        public void ProductSearchOpensStockReportOfTheRowsGroup()
        {
            var f = fx.Open("ItemsSearch", "menu");
            try
            {
                Pick(f, "cmbCommodity", "IRCOMM");
                Click(f, "btnSearch");
                string seen = null;
                using (OnDialog<ItemsTransactionReport>(d =>
                {
                    var g = Get<DataGridView>(d, "g1");
                    seen = Get<ComboBox>(d, "cmbItemGroup").Text + "|" + Num(g, RowOf(g, 2, "IRX1"), 29);
                }))
                    Call(f, "linkLabel1_Click", Get<LinkLabel[]>(f, "lnk")[0], EventArgs.Empty);
                Assert.Equal("IRCAT1|7", seen);
            }
            finally { f.Close(); }
        }

        // The product search with the group list left at its placeholder looks in every group.
        [Fact]
        public void ProductSearchWithoutAGroupFindsByName()
        {
            var f = fx.Open("ItemsSearch", "menu");
            try
            {
                Pick(f, "cmbCommodity", "-Select One-");
                Text(f, "txtItemName", "IRPEN");
                Click(f, "btnSearch");
                var g = Get<DataGridView>(f, "g1");
                Assert.Equal("IRPEN", Cell(g, RowOf(g, 2, "IRX1"), 4));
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
                Pick(f, "cmbCommodity", "IRCOMM");
                var g1 = Get<DataGridView>(f, "g1");
                foreach (var k in new[] { Tuple.Create(type.Text, 4f), Tuple.Create("Sales", 4f), Tuple.Create("Transfer", 2f) })
                {
                    Pick(f, "cmbType", k.Item1);
                    Click(f, "btnSearch");
                    Assert.Equal(k.Item2, Num(g1, RowOf(g1, 1, "IRX1"), 3));
                    Assert.Equal("T O T A L", Cell(g1, g1.RowCount - 2, 2));
                }
                File.Delete(Media + "PersonalLedger.pdf");
                Click(f, "btnPrint");
                Assert.Contains("IRPEN", PdfText(Media + "PersonalLedger.pdf"));
            }
            finally { f.Close(); }
        }

        // Issue 26 point 5: the same report is written again from another window while the first stays open.
        [Fact]
        public void SameReportWrittenFromTwoOpenWindows()
        {
            var sales = fx.Open("ItemMultiWiseReport", "sales");
            var purchases = fx.Open("ItemMultiWiseReport", "purchase");
            try
            {
                File.Delete(Media + "PersonalLedger.pdf");
                fx.Messages.Clear();
                foreach (var f in new[] { sales, purchases })
                {
                    Pick(f, "cmbCommodity", "IRCOMM");
                    Click(f, "btnSearch");
                    Click(f, "btnPrint");
                }
                Assert.DoesNotContain(fx.Messages, m => m.Contains("Printing Media"));
                Assert.Contains("IRPEN", PdfText(Media + "PersonalLedger.pdf"));
            }
            finally { sales.Close(); purchases.Close(); }
        }

        // IMWR job 3: a click on the stock report's Issue column lists the item's group's issues per
        // voucher (team, and the work order's project, work and cabinet), which Issue Print prints.
        [Fact]
        public void IssueListFromStockReportAndItsPdf()
        {
            var f = OpenStock();
            try
            {
                Click(f, "btnSearch");
                File.Delete(Media + "ItemsTransactionReport.pdf");
                string[] row = null;
                using (OnDialog<ItemMultiWiseReport>(d =>
                {
                    var g = Get<DataGridView>(d, "g1");
                    row = Enumerable.Range(1, 9).Select(c => Cell(g, 0, c)).Concat(new[] { Get<ComboBox>(d, "cmbType").Text, Cell(g, g.RowCount - 2, 5), Get<Label>(d, "lblProduct0").Text }).ToArray();
                    Click(d, "btnIssuePrint");
                }))
                    CellClick(f, "g1", "g1_CellClick", RowOf(Get<DataGridView>(f, "g1"), 2, "IRX1"), 15);
                Assert.Equal(new[] { "IRI1", DateTime.Today.ToString("dd/MM/yyyy"), "30", "IR TEAM", "3.00", "IRPROJ", "IRWORK", "IRCAB", "IRREM", "Issue", "3.00", "IRX1 IRPEN" }, row);
                string pdf = PdfText(Media + "ItemsTransactionReport.pdf");
                foreach (string v in new[] { "IRI1", "IR TEAM", "IRPROJ", "IRWORK", "IRCAB", "IRREM" }) Assert.Contains(v, pdf);
            }
            finally { f.Close(); }
        }

        // IMWR job 4: sales by invoice range, its Excel file and PDF, and its prefix guard.
        [Fact]
        public void InvoiceRangeSearchAndPrefixGuard()
        {
            var f = fx.Open("ItemMultiWiseReport", "sales");
            try
            {
                Tab(f, "tabPage4");
                Pick(f, "cmbCommodity4", "IRCOMM");
                Pick(f, "cmbInvFrom4", "IR1401");
                Pick(f, "cmbInvTo4", "IR1402");
                Click(f, "btnSearch4");
                var g4 = Get<DataGridView>(f, "g4");
                Assert.Equal(4f, Num(g4, RowOf(g4, 1, "IRX1"), 3));
                File.Delete(Media + "Sales_Report.xls");
                File.Delete(Media + "SalesReport.pdf");
                Click(f, "btnExcel4");
                Click(f, "btnPdf4");
                Assert.Contains("IRPEN", XlsText(Media + "Sales_Report.xls"));
                Assert.Contains("IRPEN", PdfText(Media + "SalesReport.pdf"));

                fx.Messages.Clear();
                Pick(f, "cmbInvTo4", "B1402");
                Click(f, "btnSearch4");
                Assert.Contains("Same Invoice No Sequence", fx.Messages.Single());
            }
            finally { f.Close(); }
        }

        // IMWR jobs 5-7: category search, commodity sales totals of the period and their Excel file,
        // the date guards of both pages.
        [Fact]
        public void CategorySearchCommodityTotalsAndDateGuard()
        {
            var f = fx.Open("ItemMultiWiseReport", "sales");
            try
            {
                Tab(f, "tabPage5");
                Text(f, "txtItemGroup5", "IRCAT");
                Click(f, "btnSearch5");
                Assert.Equal("IRCAT1", Cell(Get<DataGridView>(f, "g5"), 0, 3));

                Tab(f, "tabPage7");
                Click(f, "btnSearch7");
                var g7 = Get<DataGridView>(f, "g7");
                Assert.Equal(48f, Num(g7, RowOf(g7, 1, "IRCOMM"), 2));
                Assert.Equal("T O T A L", Cell(g7, g7.RowCount - 2, 1));
                File.Delete(Media + "Sales_Report.xls");
                Click(f, "btnExcel7");
                Assert.Contains("IRCOMM", XlsText(Media + "Sales_Report.xls"));
                var from7 = Get<DateTimePicker>(f, "dtpFrom7");
                from7.Value = CModule.beginFinYear.AddDays(-40);
                Assert.Equal(CModule.beginFinYear, from7.Value.Date);

                Tab(f, "tabPage1");
                var from = Get<DateTimePicker>(f, "dtpFrom");
                from.Value = CModule.beginFinYear.AddDays(17);
                Assert.Equal(1, from.Value.Day);
            }
            finally { f.Close(); }
        }
    }
}
