using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace School.Tests
{
    /// <summary>Issue 12: stock movements between locations, teams and production (StockTransfer) and
    /// their list (StockTransferReport).</summary>
    [Collection("app")]
    public class StockTransferTests : IDisposable
    {
        readonly AppFixture fx;
        static int group, batch;
        readonly int user = DbModule.loginUserId, location = DbModule.loginLocationId;

        public StockTransferTests(AppFixture fx)
        {
            this.fx = fx;
            fx.Messages.Clear();
            Login.logOn(1, 1);
            if (group != 0) return;
            Q("IF NOT EXISTS (SELECT 1 FROM locationMaster WHERE locationId=2) INSERT INTO locationMaster (locationId, location) VALUES (2, 'BRANCH ST')");
            Q("INSERT INTO teams (accId, teamName) VALUES (9201, 'ST TEAM A')");
            Q("IF NOT EXISTS (SELECT 1 FROM locations WHERE fentry='StockReceiptNo' AND locationId=2) INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('StockReceiptNo', 'SR0', 2, 'STOCK RECEIPT NO', 1)");
            Q("INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) VALUES ('CABLES', 'CB', 0, 0, 0, 'N')");
            group = Convert.ToInt32(S("SELECT MAX(igId) FROM itemsGroup"));
            Q("INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio, makerId) VALUES (3, " + group + ", 'COPPER CABLE', 0, 1, 0)");
            Q("INSERT INTO itemsBatchStock (itemId, igId, locationId, batchNo, mrp, stockA) VALUES (3, " + group + ", 1, 'B1', 0, 50)");
            batch = Convert.ToInt32(S("SELECT MAX(batchId) FROM itemsBatchStock"));
            Q("INSERT INTO itemsStock (itemId, igId, locationId, stockA) VALUES (3, " + group + ", 1, 50)");
        }

        public void Dispose() { foreach (var f in fx.Main.MdiChildren) f.Close(); Login.logOn(user, location); }

        static void Q(string sql) => AppFixture.Query(sql);
        static object S(string sql) => AppFixture.Scalar(sql);
        static T C<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        static double Stock(int loc) => Convert.ToDouble(S("SELECT ISNULL(SUM(stockA), 0) FROM itemsStock WHERE itemId=3 AND igId=" + group + " AND locationId=" + loc));

        /// <summary>Puts one picked line (item, batch, quantity) into the grid as the pick lists leave it.</summary>
        static void Line(Form f, int qty)
        {
            var r = C<DataGridView>(f, "g1").Rows[0];
            r.Cells[2].Value = "CB3"; r.Cells[3].Value = qty.ToString(); r.Cells[8].Value = "2"; r.Cells[9].Value = "COPPER CABLE";
            r.Cells[6].Value = "B1"; r.Cells[7].Value = "12/30"; r.Cells[11].Value = (qty * 2).ToString(); r.Cells[12].Value = "50:0";
            r.Cells[14].Value = group.ToString(); r.Cells[15].Value = batch.ToString(); r.Cells[17].Value = "3"; r.Cells[18].Value = "1";
            r.Cells[23].Value = "N";
            C<TextBox>(f, "txtTotal").Text = (qty * 2).ToString();
        }

        [Fact]
        public void TransferWithAutoReceiptMovesStockAndRemoveRestoresIt()
        {
            var f = fx.Open("StockTransfer", "transfer");
            C<ComboBox>(f, "cmbLocationOrTeam").Text = "BRANCH ST";
            C<CheckBox>(f, "chkAutoReceipt").Checked = true;
            Line(f, 5);
            string no = C<TextBox>(f, "txtEntryNo").Text;
            C<Button>(f, "btnAddTransfer").PerformClick();
            Assert.Equal(45, Stock(1));
            Assert.Equal(5, Stock(2));
            int src = Convert.ToInt32(S("SELECT srcId FROM transferMaster WHERE entryNo='" + no + "'"));
            Assert.Equal(1, Convert.ToInt32(S("SELECT COUNT(*) FROM receiptMaster WHERE transferSrcId=" + src)));

            C<TextBox>(f, "txtEntryNo").Text = no;
            C<Button>(f, "btnSearchTransfer").PerformClick();
            Assert.Equal("5", C<DataGridView>(f, "g1").Rows[0].Cells[3].Value.ToString());
            C<Button>(f, "btnRemoveTransfer").PerformClick();
            Assert.Equal(50, Stock(1));
            Assert.Equal(0, Stock(2));
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM receiptMaster WHERE transferSrcId=" + src)));
        }

        [Fact]
        public void ConsumptionTakesStockAndEditReplacesIt()
        {
            var f = fx.Open("StockTransfer", "consumption");
            Line(f, 4);
            string no = C<TextBox>(f, "txtEntryNo").Text;
            double before = Stock(1);
            C<Button>(f, "btnAddConsumption").PerformClick();
            Assert.Equal(before - 4, Stock(1));
            C<TextBox>(f, "txtEntryNo").Text = no;
            C<Button>(f, "btnConsumptionSearch").PerformClick();
            C<DataGridView>(f, "g1").Rows[0].Cells[3].Value = "6";
            C<Button>(f, "btnEditConsumption").PerformClick();
            Assert.Equal(before - 6, Stock(1));
        }

        [Fact]
        public void FinishedProductsAddStockAndRemoveTakesItBack()
        {
            var f = fx.Open("StockTransfer", "finished");
            Line(f, 3);
            string no = C<TextBox>(f, "txtEntryNo").Text;
            double before = Stock(1);
            C<Button>(f, "btnAddFinishedProduct").PerformClick();
            Assert.Equal(before + 3, Stock(1));
            C<TextBox>(f, "txtEntryNo").Text = no;
            C<Button>(f, "btnFinishedProductSearch").PerformClick();
            C<Button>(f, "btnRemoveFinishedProduct").PerformClick();
            Assert.Equal(before, Stock(1));
            Assert.Null(S("SELECT srcId FROM finishedProductsMaster WHERE entryNo='" + no + "'"));
        }

        [Fact]
        public void IssueTakesStockReturnGivesItBackAndReturnRemoveUndoesIt()
        {
            double before = Stock(1);
            var f = fx.Open("StockTransfer", "issue");
            C<ComboBox>(f, "cmbLocationOrTeam").Text = "ST TEAM A";
            Line(f, 2);
            C<Button>(f, "btnIssueAdd").PerformClick();
            Assert.Equal(before - 2, Stock(1));
            f.Close();
            f = fx.Open("StockTransfer", "return");
            C<ComboBox>(f, "cmbLocationOrTeam").Text = "ST TEAM A";
            Line(f, 2);
            string no = C<ComboBox>(f, "cmbMrEntryNo").Text;
            C<Button>(f, "btnReturnAdd").PerformClick();
            Assert.Equal(before, Stock(1));
            C<ComboBox>(f, "cmbMrEntryNo").Text = no;
            C<Button>(f, "btnSearchReturn").PerformClick();
            C<Button>(f, "btnReturnRemove").PerformClick();
            Assert.Equal(before - 2, Stock(1));
            Assert.Null(S("SELECT srcId FROM materialReturnMaster WHERE entryNo='" + no + "'"));
        }

        [Fact]
        public void ReportListsVoucherShowsLinesAndWritesPdfAndExcel()
        {
            Q("INSERT INTO transferMaster (srcId, entryNo, fdate, toLocationId, amount, locationId, account, lmyUserId, lmyDateId, remarks) VALUES (9101, 'STR9101', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', 2, 14, 1, 1, 1, 0, 'RPT')");
            Q("INSERT INTO transferSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration) VALUES (9101, 1, 3, " + group + ", 7, 2, 1, " + batch + ", 0)");
            string media = ConfigurationManager.AppSettings["printingMedia"];
            Directory.CreateDirectory(media);
            foreach (var n in new[] { "TransferReport.pdf", "TransferReportSub.pdf", "StockTransfer_Report.xls" }) File.Delete(media + n);
            var f = fx.Open("StockTransferReport", "transfer");
            C<TextBox>(f, "txtEntryNo").Text = "STR9101";
            C<Button>(f, "btnSearchTransfer").PerformClick();
            var g1 = C<DataGridView>(f, "g1");
            Assert.Equal("STR9101", g1.Rows[0].Cells[2].Value.ToString());
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g1, new object[] { new DataGridViewCellEventArgs(2, 0) });
            Assert.Equal("7", C<DataGridView>(f, "g3").Rows[0].Cells[3].Value.ToString());
            C<Button>(f, "btnPdf").PerformClick();
            C<Button>(f, "btnPrintSUb").PerformClick();
            C<Button>(f, "btnExporttoExcel").PerformClick();
            foreach (var n in new[] { "TransferReport.pdf", "TransferReportSub.pdf", "StockTransfer_Report.xls" }) Assert.True(new FileInfo(media + n).Length > 0, n);
        }
    }
}
