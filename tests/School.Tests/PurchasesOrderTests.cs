/*
 * UI tests for the purchase order page and the purchase register report, run against rows that the
 * constructor inserts once per run. The tests cover the supplier, products, stock with reorder
 * levels, approved and unapproved requests, a purchase invoice, a return and an employee. Each
 * order test opens the page through OpenOrder, which sets the approval setting only for the page's
 * load and limits the suppliers to the seeded category. A test then enters lines by code, quantity
 * or request, and checks the grid, the messages captured by the fixture, the saved
 * pOrderMaster/pOrderSub rows, and the PDF, print and mail files written to the printingMedia
 * folder. Quantities are typed in packs and stored as packs x ruRatio, which most checks rely on.
 */
using System;
using System.Configuration;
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
    /// <summary>Issue 10: purchase orders (PurchasesOrder) and the purchase register (PurchaseReport2).</summary>
    [Collection("app")]
    public class PurchasesOrderTests
    {
        /// <summary>
        /// Shared fixture of the "app" collection. It holds the main window, the captured messages
        /// and the answer given to confirmation boxes.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// Static, so the seed runs once across the instances xUnit creates for each test.
        /// </summary>
        static bool seeded;
        /// <summary>
        /// Files are named by plain concatenation, as in Media + "PurchaseOrder.pdf", so the
        /// setting must already end with a path separator.
        /// </summary>
        static readonly string Media = ConfigurationManager.AppSettings["printingMedia"];
        /// <summary>
        /// ISO date text that can be put straight into the seed's SQL literals as today.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        public PurchasesOrderTests(AppFixture fx)
        {
            this.fx = fx;
            Directory.CreateDirectory(Media);
            if (seeded) return;
            // The flag is set before the seed runs, so no later test in the run tries the inserts
            // again, whether they succeed or not.
            seeded = true;
            // A supplier of category POCAT with two products: PO PENCIL (a box of 10, below its reorder
            // level) and PO ERASER (above it), and PO NOMAIL with no e-mail address; PO RULER (a box of 12) is not the supplier's. Request
            // WR951 is GM approved with 3 boxes and 5 erasers, WR952 only checked. One purchase invoice
            // PI951 and one return DN951 (1 box of pencils) of the supplier. Employee PO-E1, PO CLERK
            // (951 and 952 are taken by another class's employees; the counter is put back).
            Exec(
                "SET IDENTITY_INSERT commodities ON; INSERT INTO commodities (cyId, commodity, code) VALUES (951, 'POCOMM', 'PC'); SET IDENTITY_INSERT commodities OFF;" +
                "SET IDENTITY_INSERT itemsGroup ON; INSERT INTO itemsGroup (igId, itemGroup, igCode, cyId, bhMust) VALUES (951, 'POGROUP', 'POA', 951, 'N'); SET IDENTITY_INSERT itemsGroup OFF;" +
                "SET IDENTITY_INSERT units ON; INSERT INTO units (unitId, unit, upn) VALUES (951, 'BOX', '1'); SET IDENTITY_INSERT units OFF;" +
                "INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio, pr, makerId) VALUES (1, 951, 'PO PENCIL', 951, 10, 25, 0);" +
                "INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio, pr, makerId) VALUES (2, 951, 'PO ERASER', 951, 1, 4, 0);" +
                "INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio, pr, makerId) VALUES (3, 951, 'PO RULER', 951, 12, 12, 0);" +
                "INSERT INTO itemsStock (itemId, igId, locationId, stockA, reOrder) VALUES (1, 951, 1, 20, 50);" +
                "INSERT INTO itemsStock (itemId, igId, locationId, stockA, reOrder) VALUES (2, 951, 1, 100, 10);" +
                "INSERT INTO itemsStock (itemId, igId, locationId, stockA, reOrder) VALUES (3, 951, 1, 100, 10);" +
                "INSERT INTO customercategories (category) VALUES ('POCAT');" +
                "INSERT INTO accounts (account) VALUES ('PO SUPPLIER');" +
                "INSERT INTO customers (accId, custNo, customer, csb, emailId, contactName, adress, phone) SELECT accId, 'POS1', 'PO SUPPLIER', 'S', 'po.supplier@mail.example', 'RAVI', 'MAIN ROAD', '555' FROM accounts WHERE account = 'PO SUPPLIER';" +
                "INSERT INTO customerVsCategory (accId, catId) SELECT a.accId, c.catId FROM accounts a, customercategories c WHERE a.account = 'PO SUPPLIER' AND c.category = 'POCAT';" +
                "INSERT INTO accounts (account) VALUES ('PO NOMAIL');" +
                "INSERT INTO customers (accId, custNo, customer, csb, emailId, contactName, adress, phone) SELECT accId, 'POS2', 'PO NOMAIL', 'S', 'NA', 'NA', 'NA', 'NA' FROM accounts WHERE account = 'PO NOMAIL';" +
                "INSERT INTO customerVsCategory (accId, catId) SELECT a.accId, c.catId FROM accounts a, customercategories c WHERE a.account = 'PO NOMAIL' AND c.category = 'POCAT';" +
                "INSERT INTO itemsVsSupplier (itemId, igId, accId) SELECT 1, 951, accId FROM accounts WHERE account = 'PO SUPPLIER';" +
                "INSERT INTO itemsVsSupplier (itemId, igId, accId) SELECT 2, 951, accId FROM accounts WHERE account = 'PO SUPPLIER';" +
                "SET IDENTITY_INSERT WoPurchaseRequestMaster ON;" +
                "INSERT INTO WoPurchaseRequestMaster (srcId, entryNo, fdate, employeeId, locationId, workOrder, deliveryDate, deliveryFull, fstatus, statusDate) VALUES (951, 'WR951', '" + Today + "', 1, 1, 'WO7', '" + Today + "', 'Y', 'GM Approved', '" + Today + "');" +
                "INSERT INTO WoPurchaseRequestMaster (srcId, entryNo, fdate, employeeId, locationId, workOrder, deliveryDate, deliveryFull, fstatus, statusDate) VALUES (952, 'WR952', '" + Today + "', 1, 1, 'WO8', '" + Today + "', 'N', 'Checked', '" + Today + "');" +
                "SET IDENTITY_INSERT WoPurchaseRequestMaster OFF;" +
                "INSERT INTO WoPurchaseRequestSub (srcId, slNo, itemId, igId, batchId, quantity, rate, locationId) VALUES (951, 1, 1, 951, 0, 30, 25, 1);" +
                "INSERT INTO WoPurchaseRequestSub (srcId, slNo, itemId, igId, batchId, quantity, rate, locationId) VALUES (951, 2, 2, 951, 0, 5, 4, 1);" +
                "INSERT INTO WoPurchaseRequestCheckingSub (srcId, locationId, employeeId, fdate) VALUES (951, 1, 2, '" + Today + "');" +
                "INSERT INTO WoPurchaseRequestPassingSub (srcId, locationId, employeeId, fdate) VALUES (951, 1, 3, '" + Today + "');" +
                "INSERT INTO purchaseMaster (srcId, entryNo, purchaseDate, accId, amount, discount, paid, interState, locationId, usarId) SELECT 9511, 'PI951', '" + Today + "', accId, 270, 0, 100, 'N', 1, 1 FROM accounts WHERE account = 'PO SUPPLIER';" +
                "INSERT INTO purchaseSub (srcId, itemId, igId, batchId, locationId, quantity, rate, taxRs, discountRs) VALUES (9511, 1, 951, 0, 1, 100, 25, 0, 0);" +
                "INSERT INTO purchaseSub (srcId, itemId, igId, batchId, locationId, quantity, rate, taxRs, discountRs) VALUES (9511, 2, 951, 0, 1, 5, 4, 0, 0);" +
                "INSERT INTO purReturnMaster (srcId, entryNo, returnDate, accId, amount, discount, received, interState, locationId) SELECT 9512, 'DN951', '" + Today + "', accId, 25, 0, 25, 'N', 1 FROM accounts WHERE account = 'PO SUPPLIER';" +
                "INSERT INTO purReturnSub (srcId, slNo, itemId, igId, batchId, locationId, quantity, rate, discountRs, taxRs, exciseDutyRs, gift, damage) VALUES (9512, 1, 1, 951, 0, 1, 10, 25, 0, 0, 0, 0, 0);" +
                "SET IDENTITY_INSERT employees ON; INSERT INTO employees (employeeId, employeeNo, employee, lastName, designationId, statusId, locationId) VALUES (959, 'PO-E1', 'PO CLERK', 'NA', 10, 1, 1); SET IDENTITY_INSERT employees OFF;" +
                "DECLARE @m int; SET @m = (SELECT MAX(employeeId) FROM employees WHERE employeeId < 951); DBCC CHECKIDENT('employees', RESEED, @m);");
        }

        /// <summary>Raises a control's event as the user's key or focus does (OnKeyPress, OnLeave...).</summary>
        static void Raise(Control c, string method, EventArgs e)
        {
            // Takes the first non-public instance method with the given name and one parameter
            // that can accept e. OnKeyPress therefore matches with a KeyPressEventArgs, and
            // OnEnter or OnLeave with EventArgs.Empty. Calling these protected On methods raises
            // the control's event, so the form's handlers run.
            c.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == method && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(e))
                .Invoke(c, new object[] { e });
            // Lets any work the handlers posted finish before the caller reads the grid or totals.
            Application.DoEvents();
        }

        /// <summary>Types into an entry box: enters it, sets the text, leaves it.</summary>
        static void Type(Form f, string box, string text)
        {
            // Enter and leave are raised around the text change because the form's handlers for
            // those events are what pick up and price the typed value; setting Text alone would
            // skip them.
            var t = Get<TextBox>(f, box);
            Raise(t, "OnEnter", EventArgs.Empty);
            t.Text = text;
            Raise(t, "OnLeave", EventArgs.Empty);
        }

        /// <summary>The order page, with the approval fields shown or not (read at load only; the
        /// seeded setting, not shown, is put back straight after), and supplier category POCAT.</summary>
        Form OpenOrder(bool approval = true)
        {
            // With approval on, Add requires an approval number, which
            // MistakesAreToldAndNothingSaved relies on; tests that save without a request pass
            // approval: false.
            Exec("UPDATE registryTable SET entryValue = '" + (approval ? "1" : "0") + "' WHERE fentry = 'showApproval'");
            var f = fx.Open("PurchasesOrder", "menu");
            Exec("UPDATE registryTable SET entryValue = '0' WHERE fentry = 'showApproval'");
            // Picking POCAT limits the supplier combo to the seeded suppliers.
            Pick(f, "cmbCustomerType", "POCAT");
            return f;
        }

        Form OrderFromRequest(string approvalNo, string supplier = null)
        {
            var f = OpenOrder();
            // The supplier is picked before the request search, because picking a supplier
            // afterwards replaces the grid's lines with its reorder list.
            if (supplier != null) Pick(f, "cmbSupplier", supplier);
            Text(f, "txtApprovalNo", approvalNo);
            Click(f, "btnApprovalNoSearch");
            return f;
        }

        // Jobs 1 and 13: a supplier of the category lists the products at their reorder level, with its
        // e-mail; an employee number shows the employee's name.
        [Fact]
        public void SupplierListsReorderProductsAndEmployeeShowsName()
        {
            var f = OpenOrder();
            try
            {
                // Row 0 is PO PENCIL, coded POA1 from igCode POA and itemId 1; its stock of 20 is
                // below its reorder level of 50. Column 19 shows 10, the pencil's seeded ruRatio.
                // Row 1 stays blank: PO ERASER's 100 is above its level of 10, and PO RULER is not
                // linked to this supplier.
                Assert.Contains("PO SUPPLIER", Get<ComboBox>(f, "cmbSupplier").Items.Cast<object>().Select(o => o.ToString()));
                Pick(f, "cmbSupplier", "PO SUPPLIER");
                var g1 = Get<DataGridView>(f, "g1");
                Assert.Equal(new[] { "POA1", "PO PENCIL", "10" }, new[] { Cell(g1, 0, 2), Cell(g1, 0, 13), Cell(g1, 0, 19) });
                Assert.Equal("", Cell(g1, 1, 2));
                Assert.Equal("po.supplier@mail.example", Get<Label>(f, "lblEmail").Text);

                var emp = Get<ComboBox>(f, "cmbEmpNo");
                // Clearing the selection first makes the next assignment a real change, so the
                // employee handler fires even if PO-E1 was already selected.
                emp.SelectedIndex = -1;
                emp.SelectedIndex = emp.Items.IndexOf("PO-E1");
                Application.DoEvents();
                Assert.Equal("PO CLERK", Get<Label>(f, "lblEmployee").Text);
            }
            finally { f.Close(); }
        }

        // Job 3 with job 4 by hand: a line typed in through the code box and its pick list, next to
        // the supplier's reorder line, gives amounts and a total; a code typed twice is refused; the
        // order keeps packs x ruRatio of each product.
        [Fact]
        public void LineTypedInByCodeIsPricedAndSaved()
        {
            var f = OpenOrder(approval: false);
            try
            {
                Pick(f, "cmbSupplier", "PO SUPPLIER");
                var g1 = Get<DataGridView>(f, "g1");
                // Clicks row 0's quantity column. Two boxes at rate 25 give the 50.00 amount in
                // column 10, and Enter in the quantity box moves the current row to 1.
                CellClick(f, "g1", "g1_CellClick", 0, 4);
                Type(f, "txtQy", "2");
                Assert.Equal("50.00", Cell(g1, 0, 10));
                Raise(Get<TextBox>(f, "txtQy"), "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(1, g1.CurrentRow.Index);

                var ic = Get<TextBox>(f, "txtIc");
                // Enter in the code box with POA3 fills the pick list, whose name column shows the
                // product in title case. Enter on the selected item puts it on row 1 for its
                // quantity and rate.
                ic.Text = "POA3";
                Raise(ic, "OnKeyPress", new KeyPressEventArgs('\r'));
                var lvw = Get<ListView>(f, "lvwDetails");
                Assert.Equal("Po Ruler", lvw.Items[0].SubItems[4].Text);
                lvw.Items[0].Selected = true;
                Raise(lvw, "OnKeyPress", new KeyPressEventArgs('\r'));
                Type(f, "txtQy", "2");
                Type(f, "txtRt", "12");   // the pick list's rate is the sales one, none here
                // Row 1 is 2 x 12 = 24.00, and the total adds row 0's 50.00 to give 74.00.
                Assert.Equal(new[] { "POA3", "Po Ruler", "12", "24.00" }, new[] { Cell(g1, 1, 2), Cell(g1, 1, 13), Cell(g1, 1, 7), Cell(g1, 1, 10) });
                Assert.Equal("74.00", Get<TextBox>(f, "txtTotal").Text);

                // Enter on the rate commits row 1. POA3 typed again for serial 3 must be refused
                // on leaving the box, and row 2 stays empty.
                Raise(Get<TextBox>(f, "txtRt"), "OnKeyPress", new KeyPressEventArgs('\r'));
                fx.Messages.Clear();
                ic.Text = "POA3";
                Raise(ic, "OnKeyUp", new KeyEventArgs(Keys.D3));
                Raise(ic, "OnLeave", EventArgs.Empty);
                Assert.Contains("Duplicate Entry at S#3", fx.Messages);
                Assert.Equal("", Cell(g1, 2, 2));

                fx.Messages.Clear();
                Click(f, "btnAdd");
                Assert.Contains("OK..", fx.Messages);
                string no = Get<ComboBox>(f, "cmbEntryNo").Text;
                var lines = AppFixture.Query("SELECT ps.itemId, ps.quantity FROM pOrderSub ps JOIN pOrderMaster po ON po.srcId = ps.srcId WHERE po.entryNo = '" + no + "' ORDER BY ps.slNo");
                // Stored quantities are packs x ruRatio: the pencil 2 x 10 = 20 and the ruler 2 x
                // 12 = 24. The saved amount is the 74.00 total.
                Assert.Equal(new[] { "1:20", "3:24" }, lines.Rows.Cast<System.Data.DataRow>().Select(r => r["itemId"] + ":" + Convert.ToDouble(r["quantity"])));
                Assert.Equal(74.0, Convert.ToDouble(S("SELECT amount FROM pOrderMaster WHERE entryNo = '" + no + "'")));
            }
            finally { f.Close(); }
        }

        // Job 3 with every line of the grid filled (all but its blank last row): the total counts them
        // all and the order keeps its supplier.
        [Fact]
        public void OrderWithEveryLineFilledIsTotalledAndSaved()
        {
            var f = OpenOrder(approval: false);
            try
            {
                Pick(f, "cmbSupplier", "PO SUPPLIER");
                var g1 = Get<DataGridView>(f, "g1");
                // Row 0 is priced first with 2 boxes, 50.00. Every other row except the blank last
                // one is then filled with row 0's values and its own serial number r + 1 in column
                // 0. Typing the quantity again makes the form recalculate, so a grid of n lines
                // must total n x 50.
                CellClick(f, "g1", "g1_CellClick", 0, 4);
                Type(f, "txtQy", "2");
                int lines = g1.RowCount - 1;
                for (int r = 1; r < lines; r++)
                    for (int c = 0; c < g1.ColumnCount; c++) g1.Rows[r].Cells[c].Value = c == 0 ? (r + 1).ToString() : g1.Rows[0].Cells[c].Value;
                Type(f, "txtQy", "2");
                Assert.Equal(string.Format("{0:0.00}", lines * 50), Get<TextBox>(f, "txtTotal").Text);
                fx.Messages.Clear();
                Click(f, "btnAdd");
                Assert.Contains("OK..", fx.Messages);
                string no = Get<ComboBox>(f, "cmbEntryNo").Text;
                Assert.Equal("PO SUPPLIER", S("SELECT a.account FROM pOrderMaster po JOIN accounts a ON a.accId = po.accId WHERE po.entryNo = '" + no + "'"));
                Assert.Equal(lines.ToString(), S("SELECT COUNT(*) FROM pOrderSub ps JOIN pOrderMaster po ON po.srcId = ps.srcId WHERE po.entryNo = '" + no + "'"));
            }
            finally { f.Close(); }
        }

        // Jobs 2, 4-8: an approved request's lines become an order that is saved (packs x ruRatio),
        // printed to PDF with its lines, loaded, edited, kept when the user answers No and deleted.
        [Fact]
        public void ApprovedRequestIsSavedPrintedLoadedEditedAndDeleted()
        {
            // WR951's request lines hold 30 pencils and 5 erasers, which the page shows as 3 boxes
            // (30 / ruRatio 10) and 5 erasers (ruRatio 1). The control panel is enabled because
            // the request is GM Approved.
            var f = OrderFromRequest("WR951");
            try
            {
                var g1 = Get<DataGridView>(f, "g1");
                Assert.True(Get<GroupBox>(f, "gpbControlPanel1").Enabled);
                Assert.Equal(new[] { "POA1", "3", "POA2", "5" }, new[] { Cell(g1, 0, 2), Cell(g1, 0, 4), Cell(g1, 1, 2), Cell(g1, 1, 4) });
                Pick(f, "cmbSupplier", "PO SUPPLIER");   // the reorder list replaces the lines
                // The approval number is cleared and entered again before the search, so the
                // request's lines come back over the reorder list.
                Text(f, "txtApprovalNo", "");
                Text(f, "txtApprovalNo", "WR951");
                Click(f, "btnApprovalNoSearch");
                // The old PDF is deleted so the PdfText check reads the file this save writes.
                File.Delete(Media + "PurchaseOrder.pdf");
                fx.Messages.Clear();
                Click(f, "btnAdd");
                Assert.Contains("OK..", fx.Messages);
                // An order made from a request takes the request's entry number and records the
                // request's srcId.
                Assert.Equal("WR951", S("SELECT entryNo FROM pOrderMaster WHERE requestSrcId = 951"));
                var lines = AppFixture.Query("SELECT ps.itemId, ps.quantity, ps.rate FROM pOrderSub ps JOIN pOrderMaster po ON po.srcId = ps.srcId WHERE po.entryNo = 'WR951' ORDER BY ps.slNo");
                Assert.Equal(new[] { 30.0, 5.0 }, lines.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDouble(r["quantity"])));
                string pdf = PdfText(Media + "PurchaseOrder.pdf");
                Assert.Contains("PO PENCIL", pdf);
                Assert.Contains("PO ERASER", pdf);
                // The pencil line's 3 boxes x rate 25 gives 75.00 on the printed order.
                Assert.Contains("75.00", pdf);   // 3 boxes x 25
            }
            finally { f.Close(); }

            // A fresh page loads the saved order by number. The approval number comes back, and
            // because no purchase invoice comes from this order, the details label reports none.
            f = OpenOrder();
            try
            {
                Pick(f, "cmbEntryNo", "WR951");
                Click(f, "btnEntryNoSearch");
                var g1 = Get<DataGridView>(f, "g1");
                Assert.Equal(new[] { "POA1", "3", "PO ERASER" }, new[] { Cell(g1, 0, 2), Cell(g1, 0, 4), Cell(g1, 1, 13) });
                Assert.Equal("WR951", Get<TextBox>(f, "txtApprovalNo").Text);
                Assert.Equal("No Purchase entries found", Get<Label>(f, "lblOrderDetails").Text);

                // Changing the pencil line to 4 boxes must save 4 x 10 = 40 pieces.
                g1.Rows[0].Cells[4].Value = "4";
                fx.Messages.Clear();
                Click(f, "btnEdit");
                Assert.Contains("OK..", fx.Messages);
                Assert.Equal(40.0, Convert.ToDouble(S("SELECT ps.quantity FROM pOrderSub ps JOIN pOrderMaster po ON po.srcId = ps.srcId WHERE po.entryNo = 'WR951' AND ps.itemId = 1")));

                // Remove is enabled by hand so it can be pressed on the loaded order. The first
                // confirmation answers No and must keep the order; the second answers Yes and must
                // delete it.
                Get<Button>(f, "btnRemove").Enabled = true;
                fx.Answer = DialogResult.No;
                Click(f, "btnRemove");
                Assert.NotEqual("", S("SELECT srcId FROM pOrderMaster WHERE entryNo = 'WR951'"));
                fx.Answer = DialogResult.Yes;
                Click(f, "btnRemove");
                // A query with no row comes back as the empty string. The orphan count checks that
                // deleting the master also deleted its lines.
                Assert.Equal("", S("SELECT srcId FROM pOrderMaster WHERE entryNo = 'WR951'"));
                Assert.Equal("0", S("SELECT COUNT(*) FROM pOrderSub ps WHERE NOT EXISTS (SELECT 1 FROM pOrderMaster po WHERE po.srcId = ps.srcId)"));
            }
            finally { fx.Answer = DialogResult.Yes; f.Close(); }
        }

        // Job 4 from a request that already has an order: the user is asked first; No saves nothing,
        // Yes saves the next one as the request's number with -2.
        [Fact]
        public void SecondOrderOnARequestIsAskedForAndNumbered()
        {
            var f = OrderFromRequest("WR951", "PO SUPPLIER");
            try
            {
                // The first save makes order WR951 on the request. The page is reopened so it
                // counts the request's existing orders.
                Click(f, "btnAdd");
                f.Close();
                f = OrderFromRequest("WR951", "PO SUPPLIER");
                Assert.EndsWith("[Purchase Orders: 1]", Get<Label>(f, "lblRequestDetails").Text);
                fx.Answer = DialogResult.No;
                fx.Messages.Clear();
                Click(f, "btnAdd");
                // With No, the warning is the only message, and the request still has one order.
                Assert.StartsWith("1  Purchase Order[s] on this [Purchase Request Approval] already exit[s].", fx.Messages.Single());
                Assert.Equal("1", S("SELECT COUNT(*) FROM pOrderMaster WHERE requestSrcId = 951"));

                fx.Answer = DialogResult.Yes;
                Click(f, "btnAdd");
                // With Yes, the second order on the request is numbered with -2 after the
                // request's number.
                Assert.Equal("WR951-2", S("SELECT entryNo FROM pOrderMaster WHERE requestSrcId = 951 AND entryNo <> 'WR951'"));
            }
            finally
            {
                fx.Answer = DialogResult.Yes;
                f.Close();
                // Both orders on request 951 are deleted, so other tests that save WR951 start
                // with no order on it.
                Exec("DELETE FROM pOrderSub WHERE srcId IN (SELECT srcId FROM pOrderMaster WHERE requestSrcId = 951); DELETE FROM pOrderMaster WHERE requestSrcId = 951");
            }
        }

        // Job 4 without a request: the order number comes from the purOrderNo counter, which moves on;
        // a second order with the same number is refused.
        [Fact]
        public void OrderByHandTakesTheNextNumberAndRefusesADuplicate()
        {
            var f = OpenOrder(approval: false);
            try
            {
                // purOrderNo for location 1 holds the last number issued. After the save it must
                // equal the new order's number.
                string before = S("SELECT entryValue FROM locations WHERE fentry = 'purOrderNo' AND locationId = 1");
                Pick(f, "cmbSupplier", "PO SUPPLIER");
                // Two boxes of the pencil reorder line must be stored as 2 x 10 = 20.
                Get<DataGridView>(f, "g1").Rows[0].Cells[4].Value = "2";   // 2 boxes of the reorder line
                fx.Messages.Clear();
                Click(f, "btnAdd");
                Assert.Contains("OK..", fx.Messages);
                string no = Get<ComboBox>(f, "cmbEntryNo").Text;
                Assert.Equal(no, S("SELECT entryValue FROM locations WHERE fentry = 'purOrderNo' AND locationId = 1"));
                Assert.Equal(20.0, Convert.ToDouble(S("SELECT ps.quantity FROM pOrderSub ps JOIN pOrderMaster po ON po.srcId = ps.srcId WHERE po.entryNo = '" + no + "'")));

                // Winding the counter back to its old value makes the next Add propose the number
                // just used, which must be refused as a duplicate. Add is enabled by hand so the
                // click reaches it on the same page.
                Exec("UPDATE locations SET entryValue = '" + before + "' WHERE fentry = 'purOrderNo' AND locationId = 1");
                Get<Button>(f, "btnAdd").Enabled = true;
                fx.Messages.Clear();
                Click(f, "btnAdd");
                Assert.Contains("Duplicate Order No", fx.Messages);
                Assert.Equal("1", S("SELECT COUNT(*) FROM pOrderMaster WHERE entryNo = '" + no + "'"));
                // The counter is moved forward again so later orders do not collide with this one.
                Exec("UPDATE locations SET entryValue = '" + no + "' WHERE fentry = 'purOrderNo' AND locationId = 1");   // for the next order
            }
            finally { f.Close(); }
        }

        // Issue 28.6: with the seeded settings an order is made, found and edited with no approval number.
        [Fact]
        public void OrderMadeFoundAndEditedWithNoApprovalNumber()
        {
            // Opened without OpenOrder, so the approval setting is left as seeded, and the
            // category is picked here instead.
            var f = fx.Open("PurchasesOrder", "menu");
            try
            {
                Pick(f, "cmbCustomerType", "POCAT");
                Pick(f, "cmbSupplier", "PO SUPPLIER");
                Get<DataGridView>(f, "g1").Rows[0].Cells[4].Value = "1";
                fx.Messages.Clear();
                Click(f, "btnAdd");
                Assert.Contains("OK..", fx.Messages);
                string no = Get<ComboBox>(f, "cmbEntryNo").Text;
                f.Close();
                f = fx.Open("PurchasesOrder", "menu");
                // The saved order is found by number on a new page. Editing its line to 3 boxes
                // must store 30.
                Pick(f, "cmbEntryNo", no);
                Click(f, "btnEntryNoSearch");
                Get<DataGridView>(f, "g1").Rows[0].Cells[4].Value = "3";
                fx.Messages.Clear();
                Click(f, "btnEdit");
                Assert.Contains("OK..", fx.Messages);
                Assert.Equal(30.0, Convert.ToDouble(S("SELECT ps.quantity FROM pOrderSub ps JOIN pOrderMaster po ON po.srcId = ps.srcId WHERE po.entryNo = '" + no + "'")));
            }
            finally { f.Close(); }
        }

        // Issue 28.7: after Clear the same order number is found again.
        [Fact]
        public void OrderFoundAgainAfterClear()
        {
            var f = OpenOrder(approval: false);
            try
            {
                Pick(f, "cmbSupplier", "PO SUPPLIER");
                var g1 = Get<DataGridView>(f, "g1");
                g1.Rows[0].Cells[4].Value = "1";
                // After saving, the order is searched and then cleared. Searching again for the
                // same number must bring back its POA1 line.
                Click(f, "btnAdd");
                string no = Get<ComboBox>(f, "cmbEntryNo").Text;
                Click(f, "btnEntryNoSearch");
                Click(f, "btnClear");
                Assert.Equal("", Cell(g1, 0, 2));
                Pick(f, "cmbEntryNo", no);
                Click(f, "btnEntryNoSearch");
                Assert.Equal("POA1", Cell(g1, 0, 2));
            }
            finally { f.Close(); }
        }

        // Job 2: a request that is not GM approved keeps the control panel shut.
        [Fact]
        public void RequestNotApprovedDisablesTheControlPanel()
        {
            // WR952 is only Checked, so the control panel stays disabled, the close button is
            // shown, and the label gives the status.
            var f = OrderFromRequest("WR952");
            try
            {
                Assert.False(Get<GroupBox>(f, "gpbControlPanel1").Enabled);
                Assert.True(Get<Button>(f, "btnClose1").Visible);
                Assert.StartsWith("Request Status: Checked", Get<Label>(f, "lblRequestDetails").Text);
            }
            finally { f.Close(); }
        }

        // The checks under jobs 4 and 6: a missing approval number, a line of no quantity and an
        // order number that does not exist are told to the user, and nothing is saved.
        [Fact]
        public void MistakesAreToldAndNothingSaved()
        {
            // Orders are counted first, so the last check proves that none of the three mistakes
            // saved a row.
            string orders = S("SELECT COUNT(*) FROM pOrderMaster");
            var f = OpenOrder();
            try
            {
                // With approval shown but no approval number, Add must stop at the
                // compulsory-entries message and give no other message.
                Pick(f, "cmbSupplier", "PO SUPPLIER");
                Get<DataGridView>(f, "g1").Rows[0].Cells[4].Value = "2";
                fx.Messages.Clear();
                Click(f, "btnAdd");
                Assert.Equal(new[] { "Check * Compulsory Entries.." }, fx.Messages);
            }
            finally { f.Close(); }

            f = OpenOrder(approval: false);
            try
            {
                Pick(f, "cmbSupplier", "PO SUPPLIER");
                // A quantity of 0 on the first line is reported with its serial number.
                Get<DataGridView>(f, "g1").Rows[0].Cells[4].Value = "0";
                fx.Messages.Clear();
                Click(f, "btnAdd");
                Assert.Equal(new[] { "Invalid Code/Quantity at S#1" }, fx.Messages);

                Pick(f, "cmbEntryNo", "PO-NONE");
                fx.Messages.Clear();
                Click(f, "btnEntryNoSearch");
                Assert.Equal(new[] { "Invalid Order No" }, fx.Messages);
                Assert.Equal(orders, S("SELECT COUNT(*) FROM pOrderMaster"));
            }
            finally { f.Close(); }
        }

        // Jobs 9 and 10: a saved order's PDF mailed to the supplier, and refused for a supplier with no
        // address; the dot-matrix print file.
        [Fact]
        public void OrderIsMailedAndWrittenForTheDotMatrixPrinter()
        {
            // A local SMTP server is started over a fresh folder, and each mail it receives is
            // written there as mail-*.eml with its attachments beside it.
            string mailDir = AppFixture.NewTempDir("smtp-tests");
            var smtp = AppFixture.StartSmtp(mailDir);
            var f = OpenOrder(approval: false);
            var old = ServicePointManager.ServerCertificateValidationCallback;
            try
            {
                Pick(f, "cmbSupplier", "PO SUPPLIER");
                Get<DataGridView>(f, "g1").Rows[0].Cells[4].Value = "1";
                Click(f, "btnAdd");   // saves and writes the PDF
                var crt = new X509Certificate2(Path.Combine(mailDir, "server.crt"));
                // TLS validation accepts only the test server's own certificate, matched by hash.
                // The previous callback is put back in finally, so other code in the process is
                // not affected.
                ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => c.GetCertHashString() == crt.GetCertHashString();
                fx.Messages.Clear();
                Click(f, "btnEmail");
                Assert.Contains("OK, Mail Sent Successfully..", fx.Messages);
                var eml = Directory.GetFiles(mailDir, "mail-*.eml").Single();
                Assert.Contains("X-Envelope-To: po.supplier@mail.example", File.ReadAllText(eml));
                // The attachment saved beside the .eml must match the PDF written by the save byte
                // for byte.
                Assert.Equal(File.ReadAllBytes(Media + "PurchaseOrder.pdf"), File.ReadAllBytes(Path.ChangeExtension(eml, null) + ".PurchaseOrder.pdf"));

                // The print button writes a text file for the dot-matrix printer. One box of
                // pencils appears as "1.00 BOX".
                File.Delete(Media + "printOutDoc.prn");
                Click(f, "btnPrint");
                string prn = File.ReadAllText(Media + "printOutDoc.prn");
                Assert.Contains("PURCHASE ORDER", prn);
                Assert.Contains("PO PENCIL", prn);
                Assert.Contains("1.00 BOX", prn);

                // PO NOMAIL's address is 'NA', so mailing is refused and the server folder still
                // holds the single earlier mail.
                Pick(f, "cmbSupplier", "PO NOMAIL");
                fx.Messages.Clear();
                Click(f, "btnEmail");
                Assert.Equal(new[] { "No Valid Address Selected.." }, fx.Messages);
                Assert.Single(Directory.GetFiles(mailDir, "mail-*.eml"));
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = old;
                f.Close();
                // Kill can throw if the server has already exited, which must not mask the test's
                // own result.
                try { smtp.Kill(); } catch { }
            }
        }

        // Jobs 11 and 15: delivery and payment terms added through their masters join the lists and,
        // checked, print on the order (more delivery terms than payment ones too); a new unit is saved and handed back through tempMasters; the
        // new-item page opens.
        [Fact]
        public void MastersAddTermsThatPrintAndAUnit()
        {
            var f = OpenOrder(approval: false);
            try
            {
                // The masters dialog is fed two delivery terms, and the second masters dialog one
                // payment term. Both lists must then show them in the order added, and the rows
                // must be in their tables.
                using (OnDialog<Miscellaneous>(d =>
                {
                    Text(d, "txtMainField", "EX WORKS");
                    Click(d, "btnAdd");
                    Text(d, "txtMainField", "DOOR DELIVERY");
                    Click(d, "btnAdd");
                }))
                    Click(f, "btnMasters");
                using (OnDialog<Miscellaneous>(d => { Text(d, "txtMainField", "ADVANCE 50%"); Click(d, "btnAdd"); }))
                    Click(f, "btnMasters2");
                var delivery = Get<CheckedListBox>(f, "chkDelivery");
                var payment = Get<CheckedListBox>(f, "chkPayment");
                Assert.Equal(new[] { "EX WORKS", "DOOR DELIVERY" }, delivery.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal(new[] { "ADVANCE 50%" }, payment.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal("2", S("SELECT COUNT(*) FROM porderDeliverTerm WHERE deliverterm IN ('EX WORKS', 'DOOR DELIVERY')"));
                Assert.Equal("ADVANCE 50%", S("SELECT paymentterm FROM porderPaymentTerm"));

                // All three terms are checked before the save, so the order's PDF carries them.
                delivery.SetItemChecked(0, true);
                delivery.SetItemChecked(1, true);
                payment.SetItemChecked(0, true);
                Pick(f, "cmbSupplier", "PO SUPPLIER");
                Get<DataGridView>(f, "g1").Rows[0].Cells[4].Value = "1";
                File.Delete(Media + "PurchaseOrder.pdf");
                Click(f, "btnAdd");
                string pdf = PdfText(Media + "PurchaseOrder.pdf");
                // row by row, each delivery term under its heading, the payment term beside it
                int head = pdf.IndexOf("PAYMENT TERMS"), ex = pdf.IndexOf("Ex Works"), adv = pdf.IndexOf("Advance 50%");
                Assert.True(head < ex && ex < adv && adv < pdf.IndexOf("Door Delivery"), pdf);

                // The unit dialog reached through button2 must save 'dozen' in upper case and
                // leave it in tempMasters for the order page to pick up.
                using (OnDialog<UnitManagement>(d => { Text(d, "txtUnit", "dozen"); Click(d, "btnAdd"); }))
                    Click(f, "button2");
                Assert.Equal("DOZEN", S("SELECT fdata FROM tempMasters WHERE tableName = 'units'"));
                Assert.NotEqual("", S("SELECT unitId FROM units WHERE unit = 'DOZEN'"));

                string mode = null;
                // The new-item button must open the product master with "inventory" as its Tag.
                using (OnDialog<ItemsManagement>(d => mode = Convert.ToString(d.Tag)))
                    Click(f, "btnNewItem");
                Assert.Equal("inventory", mode);
            }
            finally { f.Close(); }
        }

        // Jobs 12, 14, 16: the row's search link opens the product search with the code's prefix; a row
        // is inserted above the current one; clear empties the lines; help shows its text; close puts
        // back the main window's caption.
        [Fact]
        public void SearchLinkInsertRowClearHelpAndClose()
        {
            var f = OrderFromRequest("WR951");
            try
            {
                var g1 = Get<DataGridView>(f, "g1");
                string tag = null;
                // The search link placed inside the grid opens the product search with a Tag of
                // the page name and the code prefix POA of row 0's POA1.
                using (OnDialog<ItemsSearch>(d => tag = Convert.ToString(d.Tag)))
                    Call(f, "linkLabel1_Click", g1.Controls.OfType<LinkLabel>().First(), EventArgs.Empty);
                Assert.Equal("tranPage;POA", tag);

                // The context menu's first item inserts a blank row above the current one and
                // renumbers the serials 1, 2, 3.
                g1.CurrentCell = g1.Rows[0].Cells[2];
                Get<ContextMenuStrip>(f, "contextMenuStrip1").Items[0].PerformClick();
                Assert.Equal(new[] { "1", "", "2", "POA1", "3", "POA2" }, new[] { Cell(g1, 0, 0), Cell(g1, 0, 2), Cell(g1, 1, 0), Cell(g1, 1, 2), Cell(g1, 2, 0), Cell(g1, 2, 2) });

                Click(f, "btnClear");
                Assert.Equal("", Cell(g1, 1, 2));
                // After Clear the lines are empty and Add is disabled until lines are entered
                // again.
                Assert.False(Get<Button>(f, "btnAdd").Enabled);

                fx.Messages.Clear();
                Click(f, "btnHelp");
                Assert.StartsWith("1. How to Add Purchase Order", fx.Messages.Single());

                // The main window's caption is changed, so the check proves that closing the page
                // sets it back to DbModule.mainCaption.
                fx.Main.Text = "PO PAGE";
                Click(f, "btnClose");
                Assert.True(f.IsDisposed);
                Assert.Equal(DbModule.mainCaption, fx.Main.Text);
            }
            finally { f.Close(); }
        }

        Form OpenReport(string mode)
        {
            var f = fx.Open("PurchaseReport2", mode);
            // The range runs from yesterday to tomorrow, so rows dated today are included whatever
            // the time of day.
            Get<DateTimePicker>(f, "dtpFromDate").Value = DateTime.Today.AddDays(-1);
            Get<DateTimePicker>(f, "dtpToDate").Value = DateTime.Today.AddDays(1);
            return f;
        }

        // PurchaseReport2 jobs 1, 3-7: the suppliers of a category; the invoice list with its total row;
        // a search with one invoice shows that invoice's lines; Excel and both PDFs.
        [Fact]
        public void PurchaseListShowsLinesAndExports()
        {
            var f = OpenReport("menu");
            try
            {
                Pick(f, "cmbCustomerType", "POCAT");
                Assert.Contains("PO SUPPLIER", Get<ComboBox>(f, "cmbCustomer").Items.Cast<object>().Select(o => o.ToString()));
                Pick(f, "cmbCustomer", "PO SUPPLIER");
                Click(f, "btnSearch");
                var g1 = Get<DataGridView>(f, "g1");
                var g2 = Get<DataGridView>(f, "g2");
                // Row 0 is the seeded invoice, and row 1 is the total row with the spaced-out
                // label in column 4.
                Assert.Equal(new[] { "PI951", "T O T A L" }, new[] { Cell(g1, 0, 2), Cell(g1, 1, 4) });
                // With one invoice found, its lines appear in g2. The pencils' 100 pieces show as
                // 10 boxes (100 / ruRatio 10), and 10 x rate 25 = 250.00.
                Assert.Equal(new[] { "POA1, PO PENCIL", "10", "250.00" }, new[] { Cell(g2, 0, 2), Cell(g2, 0, 3), Cell(g2, 0, 10) });

                File.Delete(Media + "Purchase_Report.xls");
                Click(f, "btnExporttoExcel");
                string xls = XlsText(Media + "Purchase_Report.xls");
                Assert.Contains("PI951|", xls);
                Assert.Contains("PO SUPPLIER|", xls);
                File.Delete(Media + "PurchaseReport.pdf");
                Click(f, "btnPdfMain");
                string pdf = PdfText(Media + "PurchaseReport.pdf");
                Assert.Contains("PURCHASE REPORT", pdf);
                Assert.Contains("PI951", pdf);
                // The main PDF carries the invoice's seeded amount of 270.00.
                Assert.Contains("270.00", pdf);
                File.Delete(Media + "PurchaseReportSub.pdf");
                Click(f, "btnPdfSub");
                pdf = PdfText(Media + "PurchaseReportSub.pdf");
                Assert.Contains("Inv#: PI951", pdf);
                Assert.Contains("PO ERASER", pdf);
            }
            finally { f.Close(); }
        }

        // PurchaseReport2 jobs 2, 3 and 8: in returns mode a search with one return lists it with its
        // lines; close shuts the page.
        [Fact]
        public void ReturnListWithItsLinesInReturnsMode()
        {
            var f = OpenReport("returns");
            try
            {
                Assert.True(Get<Button>(f, "btnPurReturnSearch").Visible);
                Text(f, "txtEntryNo", "DN951");
                Click(f, "btnPurReturnSearch");
                var g1 = Get<DataGridView>(f, "g1");
                var g2 = Get<DataGridView>(f, "g2");
                // In returns mode the search by return number lists DN951 at its 25.00 amount. Its
                // line shows the 10 returned pencils as 1 box, and 1 x 25 = 25.00.
                Assert.Equal(new[] { "DN951", "PO SUPPLIER", "25.00" }, new[] { Cell(g1, 0, 2), Cell(g1, 0, 4), Cell(g1, 0, 7) });
                Assert.Equal(new[] { "POA1, PO PENCIL", "1", "25.00" }, new[] { Cell(g2, 0, 2), Cell(g2, 0, 3), Cell(g2, 0, 10) });

                Click(f, "btnClose");
                Assert.True(f.IsDisposed);
            }
            finally { f.Close(); }
        }
    }
}
