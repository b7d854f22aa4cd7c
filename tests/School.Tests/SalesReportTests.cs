/*
 * Exercises the sales register form (SalesReport) and the product search form (ItemsSearch)
 * against rows seeded once per test run. On first construction the constructor inserts a full set
 * of sales data under fixed 98xx ids, using IDENTITY_INSERT where the table needs it. That data is
 * a commodity, two categories, a unit, two products with stock and prices, a supplier link, a
 * student, two sale bills and one sales return. xUnit builds a new instance for every test, so a
 * static flag keeps the seed from running twice. Tests open forms through the fixture, read
 * private controls by reflection, click buttons, and check grid cells, mail-list rows and exported
 * files in the printing media folder.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 8: the sales register (SalesReport) and the product search (ItemsSearch).</summary>
    [Collection("app")]
    public class SalesReportTests
    {
        /// <summary>
        /// Shared fixture that opens forms and collects their messages.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// Static so it survives the new instance xUnit creates for each test.
        /// </summary>
        static bool seeded;
        /// <summary>
        /// Export file names are appended to this with no separator added.
        /// </summary>
        static readonly string Media = ConfigurationManager.AppSettings["printingMedia"];
        /// <summary>
        /// Bills are dated today so searches at the form's default dates find them.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        public SalesReportTests(AppFixture fx)
        {
            this.fx = fx;
            // Runs before the seeded check, so the exports' folder exists in every test.
            Directory.CreateDirectory(Media);
            if (seeded) return;
            seeded = true;
            // Two products of a commodity of their own at location 1; one sale bill of a student with a
            // line of each, a cash bill, and one sales return.
            AppFixture.Query(
                "SET IDENTITY_INSERT commodities ON;INSERT INTO commodities (cyId, commodity, code, inventory) VALUES (981, 'ISTESTCOMM', 'IT', 'Y');SET IDENTITY_INSERT commodities OFF;" +
                "SET IDENTITY_INSERT itemsGroup ON;" +
                "INSERT INTO itemsGroup (igId, igCode, itemGroup, cyId) VALUES (981, 'ISX', 'ISCAT1', 981);" +
                "INSERT INTO itemsGroup (igId, igCode, itemGroup, cyId) VALUES (982, 'ISY', 'ISCAT2', 981);SET IDENTITY_INSERT itemsGroup OFF;" +
                "SET IDENTITY_INSERT units ON;INSERT INTO units (unitId, unit, upn) VALUES (981, 'NOS', 1);SET IDENTITY_INSERT units OFF;" +
                "INSERT INTO itemsMaster (itemId, igId, item, pr, ruRatio, unitId) VALUES (1, 981, 'ISPEN', 10, 1, 981);" +
                "INSERT INTO itemsMaster (itemId, igId, item, pr, ruRatio, unitId) VALUES (2, 982, 'ISBOOK', 50, 1, 981);" +
                "INSERT INTO itemsSub (itemId, igId, mrp, sp1, discount, unitId) VALUES (1, 981, 12, 11, 0, 981);" +
                "INSERT INTO itemsSub (itemId, igId, mrp, sp1, discount, unitId) VALUES (2, 982, 60, 55, 0, 981);" +
                "INSERT INTO itemsStock (itemId, igId, locationId, opStockA, stockA, reOrder) VALUES (1, 981, 1, 5, 40, 3);" +
                "INSERT INTO itemsStock (itemId, igId, locationId, opStockA, stockA, reOrder) VALUES (2, 982, 1, 5, 7, 20);" +
                "INSERT INTO itemsVsLocation (itemId, igId, locationId) VALUES (1, 981, 1);" +
                "INSERT INTO itemsVsLocation (itemId, igId, locationId) VALUES (2, 982, 1);" +
                "INSERT INTO customers (accId, custNo, customer) VALUES (9811, 'ISS1', 'IS SUPPLIER ONE');" +
                "INSERT INTO itemsVsSupplier (itemId, igId, accId) VALUES (2, 982, 9811);" +
                "SET IDENTITY_INSERT studentMaster ON;INSERT INTO studentMaster (studId, usrNo, student) VALUES (9801, 'A981', 'IS STUDENT');SET IDENTITY_INSERT studentMaster OFF;" +
                "SET IDENTITY_INSERT sources ON;" +
                "INSERT INTO sources (srcId, entryNo, entryNo2) VALUES (9801, 'S/Bill#: 981', 'IS STUDENT [A981] VII A');" +
                "INSERT INTO sources (srcId, entryNo, entryNo2) VALUES (9802, 'S/Bill#: 982', 'WALK IN');SET IDENTITY_INSERT sources OFF;" +
                "INSERT INTO salesMaster (srcId, entryNo, salesDate, accId, amount, received, discount, expenses, rounded, lmyuserId, locationId, cancel, wSale)" +
                " VALUES (9801, 'B981', '" + Today + "', 9801, 120, 100, 5, 0, 0, 1, 1, 0, 'N');" +
                "INSERT INTO salesMaster (srcId, entryNo, salesDate, accId, amount, received, discount, expenses, rounded, lmyuserId, locationId, cancel, wSale)" +
                " VALUES (9802, 'B982', '" + Today + "', 1, 30, 30, 0, 0, 0, 1, 1, 0, 'N');" +
                "INSERT INTO cashnames (srcId, fName, locationId) VALUES (9802, 'WALK IN', 1);" +
                "INSERT INTO salesSub (srcId, itemId, igId, quantity, rate, discountRs, taxRs, gift, slNo, locationId, accId, batchId, utt)" +
                " VALUES (9801, 1, 981, 2, 10, 0, 0, 0, 1, 1, 9801, 0, 'R');" +
                "INSERT INTO salesSub (srcId, itemId, igId, quantity, rate, discountRs, taxRs, gift, slNo, locationId, accId, batchId, utt)" +
                " VALUES (9801, 2, 982, 2, 50, 0, 0, 0, 2, 1, 9801, 0, 'R');" +
                "INSERT INTO salesReturnMaster (srcId, entryNo, returnDate, accId, amount, discount, expenses, rounded, lmyuserId, locationId, account, wSale)" +
                " VALUES (9803, 'R981', '" + Today + "', 9811, 50, 2, 1, 0, 1, 1, 1, 'N');" +
                "INSERT INTO salesReturnSub (srcId, itemId, igId, quantity, rate, discountRs, taxRs, gift, slNo, locationId, accId, batchId, utt)" +
                " VALUES (9803, 2, 982, 1, 50, 0, 0, 0, 1, 1, 9811, 0, 'R');");
        }

        /// <summary>
        /// Reads a private field declared on the form's own type; as a class member it takes
        /// precedence over Ui.Get brought in by using static.
        /// </summary>
        T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        Form OpenSales(string mode)
        {
            var f = fx.Open("SalesReport", mode);
            // Resets the user box to the placeholder before any search.
            Get<ComboBox>(f, "cmbUser").Text = "-Select One-";
            return f;
        }

        // Job 1: load filters, search the sales register, show the first bill's lines.
        [Fact]
        public void SalesSearchListsBillsWithTotalAndShowsLines()
        {
            var f = OpenSales("menu");
            try
            {
                // The fixture's login user must appear among the user filter choices.
                Assert.Contains(AppFixture.User, Get<ComboBox>(f, "cmbUser").Items.Cast<string>());
                Click(Get<Button>(f, "btnSearch"));
                var g1 = Get<DataGridView>(f, "g1");
                int r = RowOf(g1, 2, "B981");
                Assert.Equal("IS STUDENT", Cell(g1, r, 5));
                Assert.Equal("A981", Cell(g1, r, 4));
                // B981 totals 2×10 + 2×50 = 120; less the discount of 5 gives 115.00, and 115 less
                // the 100 received gives the 15.00 balance.
                Assert.Equal("115.00", Cell(g1, r, 13));
                Assert.Equal("15.00", Cell(g1, r, 9));
                Assert.Equal("WALK IN", Cell(g1, RowOf(g1, 2, "B982"), 5));
                // The total row sits just above the grid's final row.
                Assert.Equal("T O T A L", Cell(g1, g1.RowCount - 2, 5));

                // The current cell is set first, then the private click handler is invoked
                // directly with that row.
                g1.CurrentCell = g1.Rows[r].Cells[1];
                f.GetType().GetMethod("g1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { g1, new DataGridViewCellEventArgs(1, r) });
                var g2 = Get<DataGridView>(f, "g2");
                Assert.Equal(3, g2.RowCount);
                Assert.Equal("ISPEN", Cell(g2, 0, 13));
                Assert.Equal("100.00", Cell(g2, 1, 10));
            }
            finally { f.Close(); }
        }

        // The admission-number filter (it named a table alias that the query never joins).
        [Fact]
        public void SalesSearchFiltersOnAdmissionNumber()
        {
            var f = OpenSales("menu");
            try
            {
                Get<TextBox>(f, "txtCustNo").Text = "A981";
                Click(Get<Button>(f, "btnSearch"));
                var g1 = Get<DataGridView>(f, "g1");
                // Only B981 belongs to admission number A981, followed by the same two trailing
                // rows as an unfiltered search.
                Assert.Equal(3, g1.RowCount);
                Assert.Equal("B981", Cell(g1, 0, 2));
            }
            finally { f.Close(); }
        }

        // A search that fails (a bill number typed with a letter after its digits) says so.
        [Fact]
        public void SalesSearchThatFailsSaysSo()
        {
            // Bill B98A is dated January 2001, outside the default range, so the first search
            // raises no message and only the widened range reaches it.
            AppFixture.Query("SET IDENTITY_INSERT sources ON;INSERT INTO sources (srcId, entryNo, entryNo2) VALUES (9804, 'S/Bill#: 98A', 'WALK IN');SET IDENTITY_INSERT sources OFF;" +
                "INSERT INTO salesMaster (srcId, entryNo, salesDate, accId, amount, received, discount, expenses, rounded, lmyuserId, locationId, cancel, wSale)" +
                " VALUES (9804, 'B98A', '2001-01-05', 1, 10, 10, 0, 0, 0, 1, 1, 0, 'N');");
            var f = OpenSales("menu");
            try
            {
                fx.Messages.Clear();
                Click(Get<Button>(f, "btnSearch"));
                Assert.Empty(fx.Messages);
                Get<DateTimePicker>(f, "dtpFromDate").Value = new DateTime(2001, 1, 1);
                Get<DateTimePicker>(f, "dtpToDate").Value = new DateTime(2001, 1, 31);
                Click(Get<Button>(f, "btnSearch"));
                Assert.NotEmpty(fx.Messages);
            }
            finally { f.Close(); }
        }

        // Job 1: search returns (button wired, totals at the returns columns) and their lines.
        [Fact]
        public void ReturnsSearchListsReturnsWithTotalsAndLines()
        {
            var f = OpenSales("returns");
            try
            {
                var btn = Get<Button>(f, "btnSearchReturn");
                // The returns mode must show the returns search button.
                Assert.True(btn.Visible);
                Click(btn);
                var g1 = Get<DataGridView>(f, "g1");
                int r = RowOf(g1, 2, "R981");
                Assert.Equal("ISS1, IS SUPPLIER ONE", Cell(g1, r, 4));
                // 50 less the discount of 2 plus expenses of 1 gives 49.00.
                Assert.Equal("49.00", Cell(g1, r, 9));
                Assert.Equal("T O T A L", Cell(g1, g1.RowCount - 2, 4));
                g1.CurrentCell = g1.Rows[r].Cells[1];
                f.GetType().GetMethod("g1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { g1, new DataGridViewCellEventArgs(1, r) });
                // The return's only line is one ISBOOK.
                Assert.Equal("ISBOOK", Cell(Get<DataGridView>(f, "g2"), 0, 13));
            }
            finally { f.Close(); }
        }

        // Job 1: export to Excel, the PDF register and the PDF of the selected bill's lines; close.
        [Fact]
        public void SalesExportsAndClose()
        {
            var f = OpenSales("menu");
            // Old exports are deleted so each check below proves a fresh write; File.Delete
            // ignores a missing file.
            foreach (var n in new[] { "Sales_Report.xls", "SalesReport.pdf", "SalesSubDetails.pdf" }) File.Delete(Media + n);
            Click(Get<Button>(f, "btnSearch"));
            Click(Get<Button>(f, "btnExporttoExcel"));
            Click(Get<Button>(f, "btnPdfMain"));
            Click(Get<Button>(f, "btnPdfSub"));
            Assert.True(new FileInfo(Media + "Sales_Report.xls").Length > 0);
            // A PDF file begins with the "%PDF" header.
            Assert.StartsWith("%PDF", File.ReadAllText(Media + "SalesReport.pdf"));
            Assert.StartsWith("%PDF", File.ReadAllText(Media + "SalesSubDetails.pdf"));
            Click(Get<Button>(f, "btnClose"));
            Assert.True(f.IsDisposed || !f.Visible);
            // Closing must put the main window caption back.
            Assert.Equal(DbModule.mainCaption, fx.Main.Text);
        }

        Form OpenItems(string mode)
        {
            var f = fx.Open("ItemsSearch", mode);
            // Limits every search to the seeded commodity, so only ISPEN and ISBOOK can appear.
            Get<ComboBox>(f, "cmbCommodity").Text = "ISTESTCOMM";
            return f;
        }

        /// <summary>
        /// Column 4 of every row except the last.
        /// </summary>
        static string[] Products(DataGridView g) => Enumerable.Range(0, g.RowCount - 1).Select(r => Cell(g, r, 4)).ToArray();

        // Job 2: load the lists, search on commodity and category, then clear the filters.
        [Fact]
        public void ItemsSearchOnCommodityAndCategoryThenClear()
        {
            var f = OpenItems("menu");
            try
            {
                Assert.Contains("NOS", Get<ComboBox>(f, "cmbUnitR").Items.Cast<string>());
                Assert.Contains("ISCAT2", Get<ComboBox>(f, "cmbItemGroup").Items.Cast<string>());
                Click(Get<Button>(f, "btnSearch"));
                var g1 = Get<DataGridView>(f, "g1");
                Assert.Equal(new[] { "ISPEN", "ISBOOK" }, Products(g1));
                Assert.Equal("ISX1", Cell(g1, 0, 2));
                // ISCAT2 holds only ISBOOK.
                Get<ComboBox>(f, "cmbItemGroup").Text = "ISCAT2";
                Click(Get<Button>(f, "btnSearch"));
                Assert.Equal(new[] { "ISBOOK" }, Products(g1));
                Click(Get<Button>(f, "btClear"));
                Assert.Equal("-Select One-", Get<ComboBox>(f, "cmbItemGroup").Text);
                // Clearing resets the category box and unbinds the grid.
                Assert.Null(g1.DataSource);
            }
            finally { f.Close(); }
        }

        // Job 2: the supplier filter (it named a table alias that the query never joins) and the ranges.
        [Fact]
        public void ItemsSearchFiltersOnSupplierAndRanges()
        {
            var f = OpenItems("menu");
            try
            {
                var g1 = Get<DataGridView>(f, "g1");
                Get<ComboBox>(f, "cmbSupplier").Text = "IS SUPPLIER ONE";
                Click(Get<Button>(f, "btnSearch"));
                // Only ISBOOK is linked to supplier 9811.
                Assert.Equal(new[] { "ISBOOK" }, Products(g1));
                Get<ComboBox>(f, "cmbSupplier").Text = "-Select One-";
                // Price 10 lies within 5 to 20; ISBOOK's 50 does not.
                Get<TextBox>(f, "txtPrFrom").Text = "5"; Get<TextBox>(f, "txtPrTo").Text = "20";
                Click(Get<Button>(f, "btnSearch"));
                Assert.Equal(new[] { "ISPEN" }, Products(g1));
                // Zeroing the price bounds lifts that filter; reorder level 10 to 30 takes
                // ISBOOK's 20 but not ISPEN's 3.
                Get<TextBox>(f, "txtPrFrom").Text = "0"; Get<TextBox>(f, "txtPrTo").Text = "0";
                Get<TextBox>(f, "txtROLvlF").Text = "10"; Get<TextBox>(f, "txtROLvlT").Text = "30";
                Click(Get<Button>(f, "btnSearch"));
                Assert.Equal(new[] { "ISBOOK" }, Products(g1));
            }
            finally { f.Close(); }
        }

        // Job 2: a look-up from a transaction page lists the code that the page passes.
        [Fact]
        public void ItemsSearchAsLookupListsTheCodePassed()
        {
            // Opened as the transaction pages open it (a menu row's mode can't hold the ';' of the tag).
            var f = new ItemsSearch { Tag = "tranPage;ISY" };
            f.Show();
            Application.DoEvents();
            try { Assert.Equal(new[] { "ISBOOK" }, Products(Get<DataGridView>(f, "g1"))); }
            finally { f.Close(); }
        }

        // Job 2: Excel export, the mail list, the mail with the export attached, and the PDF stock list.
        [Fact]
        public void ItemsSearchExportsMailsAndPrints()
        {
            string mailDir = AppFixture.NewTempDir("smtp-tests");
            // A local SMTP server writes each mail it receives into mailDir.
            var smtp = AppFixture.StartSmtp(mailDir);
            var f = OpenItems("menu");
            // The callback is process-wide, so the previous one is kept to be restored in finally.
            var old = ServicePointManager.ServerCertificateValidationCallback;
            try
            {
                Click(Get<Button>(f, "btnSearch"));
                // The export name carries the fixture's system date as ddMMyyyy.
                string xls = Media + "StockReport" + CModule.systemDate.ToString("ddMMyyyy") + ".xls";
                File.Delete(xls);
                Click(Get<Button>(f, "cmdExcel"));
                Assert.True(new FileInfo(xls).Length > 0);

                Get<ComboBox>(f, "cmbEmail").Text = "stock@school.example";
                Click(Get<Button>(f, "btnAddMailId"));
                // Adding the address stores it under report type SR and shows a ticked box for it.
                Assert.Equal("stock@school.example", AppFixture.Scalar("SELECT email FROM reportMailList WHERE reportType='SR'"));
                Assert.True(Get<CheckBox>(f, "chkMail1").Visible && Get<CheckBox>(f, "chkMail1").Checked);

                var crt = new X509Certificate2(Path.Combine(mailDir, "server.crt"));
                // Accepts only the local server's certificate, matched by hash.
                ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => c.GetCertHashString() == crt.GetCertHashString();
                fx.Messages.Clear();
                Click(Get<Button>(f, "cmdEmail"));
                Assert.Contains("OK, Mail Sent Successfully..", fx.Messages);
                // Exactly one mail file; its attachment is saved beside it under the export's name
                // and must match the export byte for byte.
                var eml = Directory.GetFiles(mailDir, "mail-*.eml").Single();
                Assert.Contains("X-Envelope-To: stock@school.example", File.ReadAllText(eml));
                Assert.Equal(File.ReadAllBytes(xls), File.ReadAllBytes(Path.ChangeExtension(eml, null) + "." + Path.GetFileName(xls)));

                Click(Get<Button>(f, "btnDeleteMailId"));
                // Deleting the address removes its SR row.
                Assert.Null(AppFixture.Scalar("SELECT email FROM reportMailList WHERE reportType='SR'"));

                File.Delete(Media + "ItemsReport.pdf");
                Click(Get<Button>(f, "btnPdf"));
                Assert.StartsWith("%PDF", File.ReadAllText(Media + "ItemsReport.pdf"));
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = old;
                f.Close();
                // Errors from Kill are ignored, so the cleanup still completes when the server has
                // already stopped.
                try { smtp.Kill(); } catch { }
            }
        }
    }
}
