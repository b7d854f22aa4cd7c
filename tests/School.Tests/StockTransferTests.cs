/*
 * Drives the StockTransfer and StockTransferReport forms through the shared app fixture, covering
 * transfers between locations, receipts, issues to and returns from a team, consumption, finished
 * products and daily work-order usage. The constructor logs on at location 1 and seeds a cable
 * item with 50 units in batch B1, a second location, a team and a work order. That seeding runs
 * only while the static group id is still 0, and its generated group and batch ids stay in static
 * fields for the later tests. Each test opens a form, fills or picks grid lines, clicks buttons
 * through the Ui helpers and then checks the database with SQL, mostly against a stock snapshot
 * taken first. Dispose closes the windows and restores the login and dialog answer so the next
 * test starts alike.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 12: stock movements between locations, teams and production (StockTransfer) and
    /// their list (StockTransferReport).</summary>
    [Collection("app")]
    public class StockTransferTests : IDisposable
    {
        /// <summary>
        /// The shared fixture that owns the main window, the list of messages shown and the answer
        /// given to dialogs.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// Static so the ids seeded by the first test's constructor survive into every later
        /// instance, since xUnit builds a new instance per test. A group of 0 means nothing has
        /// been seeded yet.
        /// </summary>
        static int group, batch;
        /// <summary>
        /// Output files are found by appending their names straight to this setting, so it must end
        /// with a path separator.
        /// </summary>
        static readonly string Media = ConfigurationManager.AppSettings["printingMedia"];
        /// <summary>
        /// Dates go into SQL literals as yyyy-MM-dd, so the inserted rows carry today's date
        /// whatever the culture.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the login as it was
        /// before Login.logOn(1, 1) below; Dispose puts it back.
        /// </summary>
        readonly int user = DbModule.loginUserId, location = DbModule.loginLocationId;

        public StockTransferTests(AppFixture fx)
        {
            // Clearing the messages here lets tests use Assert.Single and Contains for what only
            // this test caused.
            this.fx = fx;
            fx.Messages.Clear();
            Login.logOn(1, 1);
            // The PDF and Excel exports write into this folder, so it is created before any test
            // prints.
            Directory.CreateDirectory(Media);
            // Only the first constructor to run seeds the data below; the rows stay for the rest
            // of the run.
            if (group != 0) return;
            // A cable of a commodity of its own, 50 in batch B1 at location 1; a second location, a team
            // and an open work order.
            Exec("IF NOT EXISTS (SELECT 1 FROM locationMaster WHERE locationId=2) INSERT INTO locationMaster (locationId, location) VALUES (2, 'BRANCH ST')");
            // The team's accId 9201 is what later shows up as teamId on a saved material issue.
            Exec("INSERT INTO teams (accId, teamName) VALUES (9201, 'ST TEAM A')");
            // Gives location 2 a StockReceiptNo row starting at SR0 if it has none.
            Exec("IF NOT EXISTS (SELECT 1 FROM locations WHERE fentry='StockReceiptNo' AND locationId=2) INSERT INTO locations (fentry, entryValue, locationId, caption, n) VALUES ('StockReceiptNo', 'SR0', 2, 'STOCK RECEIPT NO', 1)");
            // IDENTITY_INSERT lets the commodity take the fixed id 9201, which each item group
            // below refers to as cyId.
            Exec("SET IDENTITY_INSERT commodities ON;INSERT INTO commodities (cyId, commodity, code, inventory) VALUES (9201, 'WIRES', 'WR', 'Y');SET IDENTITY_INSERT commodities OFF");
            Exec("INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) VALUES ('CABLES', 'CB', 9201, 0, 0, 'N')");
            // The new group's id is taken as the largest igId, which assumes no other insert into
            // itemsGroup slips in between.
            group = int.Parse(S("SELECT MAX(igId) FROM itemsGroup"));
            // Item 3 with ruRatio 1 and pr 2; that rate of 2 is why Line writes amounts of twice
            // the quantity.
            Exec("INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio, makerId, pr) VALUES (3, " + group + ", 'COPPER CABLE', 0, 1, 0, 2)");
            // Batch B1 and the item stock below both start at 50, so Moved can expect both sums to
            // shift by the same amount.
            Exec("INSERT INTO itemsBatchStock (itemId, igId, locationId, batchNo, mrp, stockA) VALUES (3, " + group + ", 1, 'B1', 0, 50)");
            batch = int.Parse(S("SELECT MAX(batchId) FROM itemsBatchStock"));
            Exec("INSERT INTO itemsStock (itemId, igId, locationId, stockA) VALUES (3, " + group + ", 1, 50)");
            // Open work order WO9201, found by the daily-usage test through its entry number.
            Exec("INSERT INTO workOrders (entryNo, fdate, ctId, locationId, work) VALUES ('WO9201', '" + Today + "', 1, 1, 'CABLING')");
        }

        /// <summary>
        /// Closing every MDI child drops unsaved forms, and resetting Answer to Yes undoes any
        /// dialog answer a test changed.
        /// </summary>
        public void Dispose() { foreach (var f in fx.Main.MdiChildren) f.Close(); Login.logOn(user, location); fx.Answer = DialogResult.Yes; }

        /// <summary>The cable's stock at a location: its item stock and the sum of its batches' stock.</summary>
        static (double item, double batch) Stock(int loc = 1) => (Sum("itemsStock", loc), Sum("itemsBatchStock", loc));
        /// <summary>
        /// ISNULL turns a location with no rows for the cable into 0, so Stock(2) reads (0, 0)
        /// before anything has reached location 2.
        /// </summary>
        static double Sum(string table, int loc) => double.Parse(S("SELECT ISNULL(SUM(stockA), 0) FROM " + table + " WHERE itemId=3 AND igId=" + group + " AND locationId=" + loc));
        /// <summary>
        /// Both the item stock and the batch stock must move by exactly by; with before at (50, 50)
        /// and by -5 it expects (45, 45).
        /// </summary>
        static void Moved((double item, double batch) before, double by, int loc = 1) => Assert.Equal((before.item + by, before.batch + by), Stock(loc));

        /// <summary>Puts one picked line (item, batch B1, quantity) into the grid as the pick lists leave it.</summary>
        static void Line(Form f, int qty)
        {
            // The cells are written straight into row 0 by index, so no grid or text box events
            // run as they would for typing.
            var r = Get<DataGridView>(f, "g1").Rows[0];
            r.Cells[0].Value = "1"; r.Cells[1].Value = "WR";
            r.Cells[2].Value = "CB3"; r.Cells[3].Value = qty.ToString(); r.Cells[8].Value = "2"; r.Cells[9].Value = "COPPER CABLE";
            // Cell 11 is the line amount at the rate of 2, so a quantity of 5 gives "10"; cell 12
            // holds "50:0", the text a stock refusal later quotes.
            r.Cells[6].Value = "B1"; r.Cells[7].Value = "12/30"; r.Cells[11].Value = (qty * 2).ToString(); r.Cells[12].Value = "50:0";
            // Cells 14 and 15 carry the seeded group and batch ids, which a save needs to find the
            // stock rows it moves.
            r.Cells[14].Value = group.ToString(); r.Cells[15].Value = batch.ToString(); r.Cells[17].Value = "3"; r.Cells[18].Value = "1";
            r.Cells[23].Value = "N";
            // The total is set to the one line's amount, since nothing recalculates it when cells
            // are set directly.
            Get<TextBox>(f, "txtTotal").Text = (qty * 2).ToString();
        }

        /// <summary>Opens the page with its Auto box unticked, as a user does before typing a Ref#.</summary>
        Form Typed(string tag)
        {
            // Opened by tag; the tag picks which kind of voucher the one StockTransfer form
            // handles.
            var f = fx.Open("StockTransfer", tag);
            // With Auto unticked the Ref# typed into txtEntryNo is used as it stands; tests that
            // keep the numbered Ref# call fx.Open directly.
            Get<CheckBox>(f, "chkAuto").Checked = false;
            return f;
        }

        /// <summary>
        /// Changes only the quantity cell; the amount and total keep the values Line gave them.
        /// </summary>
        static void Qty(Form f, int qty) => Get<DataGridView>(f, "g1").Rows[0].Cells[3].Value = qty.ToString();

        [Fact]
        public void ItemLineEnteredByCodeWithItsBatchRowsEditedAndSaved()
        {
            // Snapshot of location 1 before anything is saved, so the check at the end is relative
            // to whatever earlier tests left.
            var before = Stock();
            var f = Typed("transfer");
            var g1 = Get<DataGridView>(f, "g1");
            Pick(f, "cmbLocationOrTeam", "BRANCH ST");
            Text(f, "txtEntryNo", "STI9201");
            // Clicking column 2 of row 0 makes the code box edit that row.
            CellClick(f, "g1", "g1_CellClick", 0, 2);
            // The group code and Enter list its products; a pack's "/ratio" stays on its own unit.
            Exec("INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio, makerId, pr) VALUES (4, " + group + ", 'ALUMINIUM CABLE', 0, 10, 0, 2)");
            Text(f, "txtIc", "CB");
            Call(f, "txtIc_KeyPress", Get<TextBox>(f, "txtIc"), new KeyPressEventArgs('\r'));
            // Subitem 8 shows "/10" for the ratio-10 product and nothing for the cable, whose
            // ratio is 1.
            Assert.Equal(new[] { "/10", "" }, Get<ListView>(f, "lvwDetails").Items.Cast<ListViewItem>().Select(i => i.SubItems[8].Text));
            // A code typed and left without the list fills the row's product and unit.
            Text(f, "txtIc", "CB3");
            Call(f, "txtIc_Leave", Get<TextBox>(f, "txtIc"), EventArgs.Empty);
            Assert.Equal("3", Cell(g1, 0, 17));
            // The code and Enter list the product; picking it fills the row.
            Text(f, "txtIc", "CB3");
            // KeyUp comes before the Enter key press as it would when a user types, so the box's
            // state matches real typing.
            Call(f, "txtIc_KeyUp", Get<TextBox>(f, "txtIc"), new KeyEventArgs(Keys.D3));
            Call(f, "txtIc_KeyPress", Get<TextBox>(f, "txtIc"), new KeyPressEventArgs('\r'));
            var lvw = Get<ListView>(f, "lvwDetails");
            Assert.Equal("CB3", lvw.Items[0].Text);
            lvw.Items[0].Selected = true;
            // Enter on the selected list item fills the grid row from it.
            Call(f, "lvwDetails_KeyPress", lvw, new KeyPressEventArgs('\r'));
            Assert.Equal("COPPER CABLE", Cell(g1, 0, 9));
            Assert.Equal("3", Cell(g1, 0, 17));
            // Enter in the batch box lists the batches; picking one sets its id.
            Call(f, "txtBh_KeyPress", Get<TextBox>(f, "txtBh"), new KeyPressEventArgs('\r'));
            var bhs = Get<ListView>(f, "lvwBatchNos");
            Assert.Equal("B1", bhs.Items[0].Text);
            bhs.Items[0].Selected = true;
            Call(f, "lvwBatchNos_KeyPress", bhs, new KeyPressEventArgs('\r'));
            Assert.Equal(batch.ToString(), Cell(g1, 0, 15));
            // A batch# typed by hand gets its id looked up on leaving the box.
            g1.Rows[0].Cells[15].Value = "0";
            Text(f, "txtBh", "B1"); g1.Rows[0].Cells[16].Value = "";
            Call(f, "txtBh_Leave", Get<TextBox>(f, "txtBh"), EventArgs.Empty);
            Assert.Equal(batch.ToString(), Cell(g1, 0, 15));
            Text(f, "txtQy", "5");
            // Leaving the quantity box copies its value into the quantity cell of the current row.
            Call(f, "txtQy_Leave", Get<TextBox>(f, "txtQy"), EventArgs.Empty);
            Assert.Equal("5", Cell(g1, 0, 3));
            // The same code again on the next row is told and its row removed.
            CellClick(f, "g1", "g1_CellClick", 1, 2);
            Text(f, "txtIc", "CB3");
            Call(f, "txtIc_KeyUp", Get<TextBox>(f, "txtIc"), new KeyEventArgs(Keys.D3));
            Call(f, "txtIc_Leave", Get<TextBox>(f, "txtIc"), EventArgs.Empty);
            // S#2 is the serial of the second row, where the repeated code was typed.
            Assert.Contains("Duplicate Entry at S#2", fx.Messages);
            Assert.Equal("", Cell(g1, 1, 2));
            // A blank row inserted above the line, then removed again.
            CellClick(f, "g1", "g1_CellClick", 0, 0);
            // The row-insert menu item, with row 0 current, pushes the cable line down to row 1.
            Call(f, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            Assert.Equal("", Cell(g1, 0, 2));
            Assert.Equal("CB3", Cell(g1, 1, 2));
            // Leaving an emptied code removes its row and numbers the rest again.
            Call(f, "txtIc_Leave", Get<TextBox>(f, "txtIc"), EventArgs.Empty);
            Assert.Equal("CB3", Cell(g1, 0, 2));
            // Cell 0 is the serial number, back to 1 once the blank row above has gone.
            Assert.Equal("1", Cell(g1, 0, 0));

            Click(f, "btnAddTransfer");
            Assert.Contains("OK", fx.Messages);
            // Only the 5 typed into the quantity box leaves location 1; the transfer is to BRANCH
            // ST.
            Moved(before, -5);
            // The batch id picked through the lists is what the saved transfer line records.
            Assert.Equal(batch.ToString(), S("SELECT s.batchId FROM transferSub s JOIN transferMaster m ON s.srcId=m.srcId WHERE m.entryNo='STI9201'"));
        }

        // A second line filled from its batch# (Enter in the code box) leaves the first line's amount
        // as it was, and the total adds both lines.
        [Fact]
        public void LineFilledByBatchNoKeepsTheOtherLinesAmount()
        {
            // A separate tin wire group, whose batch STN9201 is what the second row is filled
            // from.
            Exec("INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) VALUES ('ST TIN WIRES', 'TN', 9201, 0, 0, 'N')");
            string tin = S("SELECT MAX(igId) FROM itemsGroup");
            // The tin wire has pr 2 and sp1 3, so the rate its line takes shows in the total
            // below.
            Exec("INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio, makerId, pr, sp1) VALUES (1, " + tin + ", 'TIN WIRE', 0, 1, 0, 2, 3)");
            Exec("INSERT INTO itemsBatchStock (itemId, igId, locationId, batchNo, mrp, stockA) VALUES (1, " + tin + ", 1, 'STN9201', 0, 20)");
            var f = Typed("transfer");
            var g1 = Get<DataGridView>(f, "g1");
            // The first line is set directly: quantity 5, amount 10.
            Line(f, 5);
            CellClick(f, "g1", "g1_CellClick", 1, 2);
            // With this option, Enter in the code box reads what is typed as a batch# and fills
            // the product it belongs to.
            Get<RadioButton>(f, "optBatchNo2Product").Checked = true;
            Text(f, "txtIc", "STN9201");
            Call(f, "txtIc_KeyPress", Get<TextBox>(f, "txtIc"), new KeyPressEventArgs('\r'));
            Assert.Equal("TIN WIRE", Cell(g1, 1, 9));
            Text(f, "txtQy", "2");
            Call(f, "txtQy_Leave", Get<TextBox>(f, "txtQy"), EventArgs.Empty);
            // Still 10 for the first line's 5 units at 2, so filling row 1 did not recompute row
            // 0.
            Assert.Equal(10.0, double.Parse(Cell(g1, 0, 11)));
            // 16 is the first line's 10 plus 6 for the tin wire's 2 units, which is 3 a unit, its
            // sp1, not its pr of 2.
            Assert.Equal(16.0, double.Parse(Get<TextBox>(f, "txtTotal").Text));
        }

        /// <summary>Issue 45: a batch# looked up while the quantity box holds only "." shows its error and lets go
        /// of the connection, so the batch# still fills the next row.</summary>
        [Fact]
        public void FailedBatchLookupIsShownAndTheNextRowIsStillFilled()
        {
            var f = Typed("transfer");
            Get<RadioButton>(f, "optBatchNo2Product").Checked = true;
            CellClick(f, "g1", "g1_CellClick", 0, 2);
            // A lone "." in the quantity box is what makes the following batch lookup fail.
            Text(f, "txtQy", ".");
            Text(f, "txtIc", "B1");
            Call(f, "txtIc_KeyPress", Get<TextBox>(f, "txtIc"), new KeyPressEventArgs('\r'));
            // Single works because the constructor cleared the messages, so this is the one error
            // shown by the failed lookup.
            Assert.Single(fx.Messages);
            CellClick(f, "g1", "g1_CellClick", 1, 2);
            Text(f, "txtIc", "B1");
            Call(f, "txtIc_KeyPress", Get<TextBox>(f, "txtIc"), new KeyPressEventArgs('\r'));
            // Row 1 is filled from the same batch#, which can only happen if the first lookup's
            // failure did not hold on to the connection.
            Assert.Equal("COPPER CABLE", Cell(Get<DataGridView>(f, "g1"), 1, 9));
        }

        /// <summary>Issue 45: a group listed by its code with a product of no unit ratio shows its error and lets
        /// go of the connection, so the next code typed is still listed.</summary>
        [Fact]
        public void ProductWithoutARatioIsShownAndTheNextCodeIsStillListed()
        {
            Exec("INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) VALUES ('ST BARE WIRES', 'BW', 9201, 0, 0, 'N')");
            string bare = S("SELECT MAX(igId) FROM itemsGroup");
            // A NULL ruRatio is the product with no unit ratio that makes the group listing fail.
            Exec("INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio, makerId, pr) VALUES (1, " + bare + ", 'BARE WIRE', 0, NULL, 0, 2)");
            try
            {
                var f = Typed("transfer");
                CellClick(f, "g1", "g1_CellClick", 0, 2);
                Text(f, "txtIc", "BW");
                Call(f, "txtIc_KeyPress", Get<TextBox>(f, "txtIc"), new KeyPressEventArgs('\r'));
                // The listing of group BW shows exactly one error.
                Assert.Single(fx.Messages);
                Text(f, "txtIc", "CB3");
                Call(f, "txtIc_KeyPress", Get<TextBox>(f, "txtIc"), new KeyPressEventArgs('\r'));
                // The next code typed still lists the cable.
                Assert.Equal("CB3", Get<ListView>(f, "lvwDetails").Items[0].Text);
            }
            finally { Exec("DELETE FROM itemsMaster WHERE igId=" + bare); }
        }

        [Fact]
        public void TransferWithAutoReceiptSavedLoadedEditedAndRemoved()
        {
            var before = Stock();
            // Opened without Typed, so Auto stays ticked and the form supplies the next Ref#
            // itself.
            var f = fx.Open("StockTransfer", "transfer");
            Pick(f, "cmbLocationOrTeam", "BRANCH ST");
            // With Auto Receipt ticked, saving the transfer also books the receipt at the
            // receiving location.
            Get<CheckBox>(f, "chkAutoReceipt").Checked = true;
            Line(f, 5);
            // The number is read before saving, because a save moves the box on to the next Ref#.
            string no = Get<TextBox>(f, "txtEntryNo").Text;
            Click(f, "btnAddTransfer");
            Moved(before, -5);
            // These exact figures expect location 2 to hold none of the cable before this test.
            Assert.Equal((5.0, 5.0), Stock(2));
            string src = S("SELECT srcId FROM transferMaster WHERE entryNo='" + no + "'");
            string receipt = S("SELECT entryNo FROM receiptMaster WHERE transferSrcId=" + src);
            // The auto receipt is linked to its transfer through transferSrcId.
            Assert.NotEqual("", receipt);

            Text(f, "txtEntryNo", no);
            Click(f, "btnSearchTransfer");
            var g1 = Get<DataGridView>(f, "g1");
            Assert.Equal("5", Cell(g1, 0, 3));
            // A found transfer that has a receipt comes back with Auto Receipt ticked.
            Assert.True(Get<CheckBox>(f, "chkAutoReceipt").Checked);
            Qty(f, 7);
            Click(f, "btnEditTransfer");
            // The edit replaces the old quantity rather than adding to it: 7 out in all, not 5 +
            // 7.
            Moved(before, -7);
            Assert.Equal((7.0, 7.0), Stock(2));
            // Editing keeps the same receipt Ref#, so the receipt is updated in place rather than
            // booked afresh.
            Assert.Equal(receipt, S("SELECT entryNo FROM receiptMaster WHERE transferSrcId=" + src));

            Text(f, "txtEntryNo", no);
            Click(f, "btnSearchTransfer");
            Click(f, "btnRemoveTransfer");
            // Removing the transfer gives the 7 back to location 1, takes them out of location 2
            // and deletes both records.
            Moved(before, 0);
            Assert.Equal((0.0, 0.0), Stock(2));
            Assert.Equal("0", S("SELECT COUNT(*) FROM receiptMaster WHERE transferSrcId=" + src));
            Assert.Equal("0", S("SELECT COUNT(*) FROM transferMaster WHERE srcId=" + src));
        }

        /// <summary>Issue 36: transfers saved in turn in one window take the next Ref# each; a typed Ref# that
        /// is used is refused as a duplicate.</summary>
        [Fact]
        public void TransfersSavedInTurnTakeTheNextRefAndAUsedTypedRefIsRefused()
        {
            var before = Stock();
            var f = fx.Open("StockTransfer", "transfer");
            var no = Get<TextBox>(f, "txtEntryNo");
            // The Ref# the form proposes on opening.
            string first = no.Text;
            Pick(f, "cmbLocationOrTeam", "BRANCH ST");
            Line(f, 1);
            Click(f, "btnAddTransfer");
            string second = no.Text;
            // The next Ref# is the same number plus one after the leading letter, so "T7" would be
            // followed by "T8"; the parse expects a one-letter prefix and digits after it.
            Assert.Equal("T" + (int.Parse(first.Substring(1)) + 1), second);
            // A new line for the second save, the grid having been cleared by the first.
            Line(f, 1);
            Click(f, "btnAddTransfer");
            Assert.Equal("2", S("SELECT COUNT(*) FROM transferMaster WHERE entryNo IN ('" + first + "', '" + second + "')"));
            // Two saves of quantity 1 each.
            Moved(before, -2);

            // Auto is unticked so the already used first Ref# can be typed.
            Get<CheckBox>(f, "chkAuto").Checked = false;
            Text(f, "txtEntryNo", first);
            Line(f, 1);
            // Cleared so the check below is about this save's message alone.
            fx.Messages.Clear();
            Click(f, "btnAddTransfer");
            Assert.Contains("[SOLUTION!] in Settings Page, Change Ref# Sequence.. ", fx.Messages);
            // The first Ref# still belongs to one transfer only, and the stock is unchanged from
            // after the two saves.
            Assert.Equal("1", S("SELECT COUNT(*) FROM transferMaster WHERE entryNo='" + first + "'"));
            Moved(before, -2);
        }

        [Fact]
        public void TransferRemovedWithAutoReceiptTickedButNoReceiptTellsItAndStillGoes()
        {
            // A transfer inserted straight into the tables, with no receipt ever booked for it.
            Exec("INSERT INTO transferMaster (srcId, entryNo, fdate, toLocationId, amount, locationId, account, lmyUserId, lmyDateId, remarks) VALUES (9103, 'STR9103', '" + Today + "', 2, 2, 1, 1, 1, 0, 'NA')");
            Exec("INSERT INTO transferSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration) VALUES (9103, 1, 3, " + group + ", 1, 2, 1, " + batch + ", 0)");
            var before = Stock();
            var f = fx.Open("StockTransfer", "transfer");
            Text(f, "txtEntryNo", "STR9103");
            Click(f, "btnSearchTransfer");
            // Found with no receipt linked, the box comes back unticked.
            Assert.False(Get<CheckBox>(f, "chkAutoReceipt").Checked);
            // Ticking it asks the remove to delete a receipt that does not exist.
            Get<CheckBox>(f, "chkAutoReceipt").Checked = true;
            Click(f, "btnRemoveTransfer");
            Assert.Contains("Invalid Receipt Ref#", fx.Messages);
            // The transfer still goes, and its quantity of 1 returns to location 1's stock even
            // though it was never taken out through the form.
            Moved(before, 1);
            Assert.Equal("0", S("SELECT COUNT(*) FROM transferMaster WHERE srcId=9103"));
        }

        [Fact]
        public void ReceiptOnItsOwnSavedLoadedEditedAndRemoved()
        {
            var before = Stock();
            // The receipt tag opens the form for booking a receipt without a transfer behind it.
            var f = Typed("receipt");
            Pick(f, "cmbLocationOrTeam", "BRANCH ST");
            Text(f, "txtEntryNo", "SRC9201");
            Line(f, 4);
            Click(f, "btnAddReceipt");
            Assert.Contains("OK", fx.Messages);
            // A receipt adds to location 1, the logged-on location, here 4.
            Moved(before, 4);
            // The location picked in the combo becomes the receipt's source location.
            Assert.Equal("2", S("SELECT fromLocationId FROM receiptMaster WHERE entryNo='SRC9201'"));

            Text(f, "txtEntryNo", "SRC9201");
            Click(f, "btnSearchReceipt");
            Assert.Equal("4", Cell(Get<DataGridView>(f, "g1"), 0, 3));
            // Loading the receipt puts its source location back into the combo.
            Assert.Equal("BRANCH ST", Get<ComboBox>(f, "cmbLocationOrTeam").Text);
            Qty(f, 6);
            Click(f, "btnEditReceipt");
            // Again the edit replaces the quantity: 6 in all.
            Moved(before, 6);

            Text(f, "txtEntryNo", "SRC9201");
            Click(f, "btnSearchReceipt");
            Click(f, "btnRemoveReceipt");
            // Removing the receipt takes its 6 back out.
            Moved(before, 0);
            Assert.Equal("0", S("SELECT COUNT(*) FROM receiptMaster WHERE entryNo='SRC9201'"));
        }

        [Fact]
        public void ReceiptOfAPendingTransferTakesItsLinesIntoTheReceivingLocation()
        {
            // A pending transfer from location 1 to location 2, quantity 4, inserted directly.
            Exec("INSERT INTO transferMaster (srcId, entryNo, fdate, toLocationId, amount, locationId, account, lmyUserId, lmyDateId, remarks) VALUES (9102, 'STR9102', '" + Today + "', 2, 8, 1, 1, 1, 0, 'NA')");
            Exec("INSERT INTO transferSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration) VALUES (9102, 1, 3, " + group + ", 4, 2, 1, " + batch + ", 0)");
            // The snapshot is of location 2, where the receipt will land.
            var before = Stock(2);
            // The receipt is booked while logged on at location 2; Dispose logs back on as before.
            Login.logOn(1, 2);
            var f = Typed("receipt:1");
            // The source location is picked by its name, whatever it is called in locationMaster.
            Pick(f, "cmbLocationOrTeam", S("SELECT location FROM locationMaster WHERE locationId=1"));
            // Picking the source location lists the transfers still pending from it.
            Assert.Contains("STR9102", Get<ComboBox>(f, "cmbTransferEntryNo4Receipt").Items.Cast<string>());
            Pick(f, "cmbTransferEntryNo4Receipt", "STR9102");
            Click(f, "btnTransferSearch4Receipt");
            // Searching by the transfer fills the grid with its lines, here the 4 units.
            Assert.Equal("4", Cell(Get<DataGridView>(f, "g1"), 0, 3));
            Text(f, "txtEntryNo", "SRC9202");
            Click(f, "btnAddReceipt");
            // The 4 units land at location 2.
            Moved(before, 4, 2);
            Assert.Equal("9102", S("SELECT transferSrcId FROM receiptMaster WHERE entryNo='SRC9202' AND locationId=2 AND fromLocationId=1"));
            // Firing the combo's handler again reloads the pending list, which should no longer
            // offer the received transfer.
            Call(f, "cmbLocationOrTeam_SelectedIndexChanged", null, EventArgs.Empty);
            Assert.DoesNotContain("STR9102", Get<ComboBox>(f, "cmbTransferEntryNo4Receipt").Items.Cast<string>());
        }

        [Fact]
        public void IssueToTeamSavedLoadedEditedAndRemoved()
        {
            var before = Stock();
            var f = Typed("issue");
            // The team seeded in the constructor.
            Pick(f, "cmbLocationOrTeam", "ST TEAM A");
            // The issue's Ref# is given in the combo rather than a text box.
            Pick(f, "cmbMrEntryNo", "MI9201");
            Line(f, 2);
            Click(f, "btnIssueAdd");
            // An issue takes stock out of location 1.
            Moved(before, -2);
            // The saved issue records the team's id, 9201, from its accId.
            Assert.Equal("9201", S("SELECT teamId FROM materialIssueMaster WHERE entryNo='MI9201'"));

            Pick(f, "cmbMrEntryNo", "MI9201");
            Click(f, "btnIssueSearch");
            Assert.Equal("2", Cell(Get<DataGridView>(f, "g1"), 0, 3));
            Qty(f, 3);
            Click(f, "btnIssueEdit");
            // 3 out in all after editing the quantity from 2 to 3.
            Moved(before, -3);

            Pick(f, "cmbMrEntryNo", "MI9201");
            Click(f, "btnIssueSearch");
            Click(f, "btnIssueRemove");
            // Removing the issue gives its 3 back.
            Moved(before, 0);
            Assert.Equal("0", S("SELECT COUNT(*) FROM materialIssueMaster WHERE entryNo='MI9201'"));
        }

        [Fact]
        public void ReturnFromTeamSavedLoadedEditedAndRemoved()
        {
            var before = Stock();
            var f = Typed("return");
            Pick(f, "cmbLocationOrTeam", "ST TEAM A");
            Pick(f, "cmbMrEntryNo", "RT9201");
            Line(f, 2);
            Click(f, "btnReturnAdd");
            // A return brings stock back into location 1.
            Moved(before, 2);

            Pick(f, "cmbMrEntryNo", "RT9201");
            Click(f, "btnSearchReturn");
            Assert.Equal("2", Cell(Get<DataGridView>(f, "g1"), 0, 3));
            Qty(f, 4);
            Click(f, "btnReturnEdit");
            // 4 in all after the edit.
            Moved(before, 4);

            Pick(f, "cmbMrEntryNo", "RT9201");
            Click(f, "btnSearchReturn");
            Click(f, "btnReturnRemove");
            Moved(before, 0);
            Assert.Equal("0", S("SELECT COUNT(*) FROM materialReturnMaster WHERE entryNo='RT9201'"));
        }

        [Fact]
        public void ConsumptionSavedLoadedEditedAndRemoved()
        {
            var before = Stock();
            // Consumption uses no team or location; only the Ref# and lines are filled.
            var f = Typed("consumption");
            Text(f, "txtEntryNo", "RM9201");
            Line(f, 4);
            Click(f, "btnAddConsumption");
            // Consumption takes stock out.
            Moved(before, -4);
            Text(f, "txtEntryNo", "RM9201");
            Click(f, "btnConsumptionSearch");
            Assert.Equal("4", Cell(Get<DataGridView>(f, "g1"), 0, 3));
            Qty(f, 6);
            Click(f, "btnEditConsumption");
            // 6 out in all after the edit.
            Moved(before, -6);
            Text(f, "txtEntryNo", "RM9201");
            Click(f, "btnConsumptionSearch");
            Click(f, "btnRemoveConsumption");
            Moved(before, 0);
            Assert.Equal("0", S("SELECT COUNT(*) FROM consumptionMaster WHERE entryNo='RM9201'"));
        }

        [Fact]
        public void FinishedProductsSavedLoadedEditedAndRemoved()
        {
            var before = Stock();
            // Finished products work the other way round to consumption, adding stock.
            var f = Typed("finished");
            Text(f, "txtEntryNo", "FP9201");
            Line(f, 3);
            Click(f, "btnAddFinishedProduct");
            // 3 in, then 5 after the edit below.
            Moved(before, 3);
            Text(f, "txtEntryNo", "FP9201");
            Click(f, "btnFinishedProductSearch");
            Assert.Equal("3", Cell(Get<DataGridView>(f, "g1"), 0, 3));
            Qty(f, 5);
            Click(f, "btnEditFinishedProduct");
            Moved(before, 5);
            Text(f, "txtEntryNo", "FP9201");
            Click(f, "btnFinishedProductSearch");
            Click(f, "btnRemoveFinishedProduct");
            Moved(before, 0);
            Assert.Equal("0", S("SELECT COUNT(*) FROM finishedProductsMaster WHERE entryNo='FP9201'"));
        }

        [Fact]
        public void DailyUsageSavedLoadedEditedAndRemovedWithoutTouchingTheTransferSequence()
        {
            var before = Stock();
            // The transfer sequence before the daily usage, to prove it is untouched afterwards.
            string transferNo = S("SELECT entryValue FROM locations WHERE fentry='transferNo' AND locationId=1");
            // The daily usage page is opened with the ":1" form of its tag.
            var f = fx.Open("StockTransfer", "dailyusage:1");
            var entries = Get<ComboBox>(f, "cmbEntryNo");
            Text(f, "txtWoEntryNo", "WO9201");
            // Searching the work order offers its next daily entry, numbered after the work
            // order's Ref#.
            Click(f, "btnSearch");
            Assert.Equal("WO9201/1", entries.Text);
            Pick(f, "cmbSupervisor", "SUPERVISOR A");
            Line(f, 3);
            // Saving needs the supervisor picked above as well as the line.
            Click(f, "btnAddDaily");
            Assert.Contains("OK", fx.Messages);
            // Daily usage takes stock out of location 1 like a consumption.
            Moved(before, -3);
            string src = S("SELECT m.srcId FROM woDailyConsumptionMaster m JOIN workOrders w ON m.woSrcId=w.srcId WHERE w.entryNo='WO9201'");
            // With no team given the entry is saved with the team name "NA".
            Assert.Equal("NA", S("SELECT teamName FROM woDailyConsumptionMaster WHERE srcId=" + src));
            Assert.Equal(transferNo, S("SELECT entryValue FROM locations WHERE fentry='transferNo' AND locationId=1"));

            Text(f, "txtWoEntryNo", "WO9201");
            Click(f, "btnSearch");
            // Selecting the first entry loads it into the form.
            entries.SelectedIndex = 0;
            // DoEvents lets any queued window messages run before the grid and supervisor are
            // read.
            Application.DoEvents();
            Assert.Equal("3", Cell(Get<DataGridView>(f, "g1"), 0, 3));
            Assert.Equal("SUPERVISOR A", Get<ComboBox>(f, "cmbSupervisor").Text);
            Qty(f, 5);
            Click(f, "btnEditDaily");
            // 5 out in all after the edit.
            Moved(before, -5);

            Text(f, "txtWoEntryNo", "WO9201");
            Click(f, "btnSearch");
            entries.SelectedIndex = 0;
            Application.DoEvents();
            Click(f, "btnRemoveDaily");
            Moved(before, 0);
            // The srcId found after the first save is the record removed here.
            Assert.Equal("0", S("SELECT COUNT(*) FROM woDailyConsumptionMaster WHERE srcId=" + src));
        }

        [Fact]
        public void IssueAgainstALoadedMaterialRequestIsSavedAndClosesTheRequest()
        {
            // The registry switch is shared by the whole app, so it is turned off again in finally
            // whether the test passes or not.
            Exec("UPDATE registryTable SET entryValue='1' WHERE fentry='materialIssueOnRequestOnly'");
            try
            {
                // An approved request from team 9201 for 2 units of the cable.
                Exec("INSERT INTO woMaterialRequestMaster (entryNo, fdate, locationId, wareHouseId, teamId, amount, fstatus) VALUES ('MQ9201', '" + Today + "', 1, 1, 9201, 4, 'Approved')");
                string req = S("SELECT srcId FROM woMaterialRequestMaster WHERE entryNo='MQ9201'");
                Exec("INSERT INTO woMaterialRequestSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration) VALUES (" + req + ", 1, 3, " + group + ", 2, 2, 1, " + batch + ", 0)");
                var before = Stock();
                var f = Typed("issue:1");
                Pick(f, "cmbMrEntryNo", "MQ9201");
                // Searching a request's Ref# loads its team and lines into the issue.
                Click(f, "btnIssueSearch");
                Assert.Equal("ST TEAM A", Get<ComboBox>(f, "cmbLocationOrTeam").Text);
                Assert.Equal("2", Cell(Get<DataGridView>(f, "g1"), 0, 3));
                // With the switch on, Add is usable once a request has been loaded.
                Assert.True(Get<Button>(f, "btnIssueAdd").Enabled);
                Click(f, "btnIssueAdd");
                Moved(before, -2);
                // The issue keeps the request's Ref# and links to it through reqSrcId.
                Assert.Equal(req, S("SELECT reqSrcId FROM materialIssueMaster WHERE entryNo='MQ9201'"));
                // Issuing the request closes it.
                Assert.Equal("Y", S("SELECT closed FROM woMaterialRequestMaster WHERE srcId=" + req));
                // The message row's formName joins a caption, the form name, its tag and the Ref#
                // with semicolons.
                Assert.Equal("Material to Team;StockTransfer;issue:1;MQ9201", S("SELECT formName FROM messageMaster WHERE formName LIKE '%MQ9201'"));
            }
            finally { Exec("UPDATE registryTable SET entryValue='0' WHERE fentry='materialIssueOnRequestOnly'"); }
        }

        /// <summary>Where issuing goes by request and unapproved requests may be issued, a new issue or
        /// return page shows its new Ref#.</summary>
        [Fact]
        public void IssueAndReturnByRequestShowTheirNewRef()
        {
            // The same switch as above; its reset in finally is what restores the default for
            // later tests.
            Exec("UPDATE registryTable SET entryValue='1' WHERE fentry='materialIssueOnRequestOnly'");
            try
            {
                // Each tag is checked against the sequence its number is drawn from.
                foreach (var (tag, sequence) in new[] { ("issue", "MaterialIssueNo"), ("return", "MaterialReturnNo") })
                {
                    var f = fx.Open("StockTransfer", tag);
                    // The next number of that sequence at location 1, as the form should show it.
                    string no = DbModule.getEntryNoWithYear(sequence, 1);
                    Assert.NotEqual("", no);
                    // A new issue or return page opens already showing that Ref#.
                    Assert.Equal(no, Get<ComboBox>(f, "cmbMrEntryNo").Text);
                    f.Close();
                }
            }
            finally { Exec("UPDATE registryTable SET entryValue='0' WHERE fentry='materialIssueOnRequestOnly'"); }
        }

        [Fact]
        public void VoucherPdfsAndExcelHoldTheLines()
        {
            // An issue of 7 units at 2, amount 14, inserted directly so it can be found and
            // printed.
            Exec("INSERT INTO materialIssueMaster (srcId, entryNo, fdate, teamId, amount, locationId, account, lmyUserId, lmyDateId, remarks, reqSrcId) VALUES (9201, 'MI9202', '" + Today + "', 9201, 14, 1, 1, 1, 0, 'NA', 0)");
            Exec("INSERT INTO materialIssueSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration) VALUES (9201, 1, 3, " + group + ", 7, 2, 1, " + batch + ", 0)");
            // Old files are deleted first so each assert reads a file this test wrote, not one
            // left from before.
            foreach (var n in new[] { "issue.pdf", "issue.xls", "MaterialIssue.pdf" }) File.Delete(Media + n);
            var f = fx.Open("StockTransfer", "issue");
            Pick(f, "cmbMrEntryNo", "MI9202");
            Click(f, "btnIssueSearch");
            // Print on the found issue writes issue.pdf.
            Click(f, "btnPrint");
            Assert.Contains("COPPER CABLE", PdfText(Media + "issue.pdf"));
            // The same file written again at once (the PDF library leaves the last one's stream open).
            Click(f, "btnPrintIssueNormal");
            Assert.Contains("COPPER CABLE", PdfText(Media + "issue.pdf"));
            Click(f, "btnPrintPdf2");
            Assert.Contains("COPPER CABLE", PdfText(Media + "MaterialIssue.pdf"));
            // The Excel export writes issue.xls into the same folder.
            Click(f, "btnExcelIssueNormal");
            Assert.Contains("COPPER CABLE", XlsText(Media + "issue.xls"));
            // Closed before the consumption page is opened, reusing the variable.
            f.Close();

            // Same reason as above, for the consumption export.
            File.Delete(Media + "consumption.xls");
            Exec("INSERT INTO consumptionMaster (srcId, entryNo, fdate, amount, locationId, account, lmyUserId, lmyDateId, remarks) VALUES (9201, 'RM9202', '" + Today + "', 6, 1, 1, 1, 0, 'NA')");
            Exec("INSERT INTO consumptionSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration) VALUES (9201, 1, 3, " + group + ", 3, 2, 1, " + batch + ", 0)");
            f = fx.Open("StockTransfer", "consumption");
            Text(f, "txtEntryNo", "RM9202");
            Click(f, "btnConsumptionSearch");
            // The Excel export of a found consumption writes consumption.xls.
            Click(f, "btnExcel");
            Assert.Contains("COPPER CABLE", XlsText(Media + "consumption.xls"));
        }

        [Fact]
        public void ReportListsVoucherShowsLinesAndWritesPdfAndExcel()
        {
            // A transfer of 7 units at 2, marked RPT in its remarks.
            Exec("INSERT INTO transferMaster (srcId, entryNo, fdate, toLocationId, amount, locationId, account, lmyUserId, lmyDateId, remarks) VALUES (9101, 'STR9101', '" + Today + "', 2, 14, 1, 1, 1, 0, 'RPT')");
            Exec("INSERT INTO transferSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration) VALUES (9101, 1, 3, " + group + ", 7, 2, 1, " + batch + ", 0)");
            // Deleted first so the asserts below read this test's output.
            foreach (var n in new[] { "TransferReport.pdf", "TransferReportSub.pdf", "StockTransfer_Report.xls" }) File.Delete(Media + n);
            // Opened where dates are written month first, the From date is still this month's first day.
            Form f = null;
            // MonthFirst runs the opening under month-first date settings, where the From date
            // must still be set to the first day.
            MonthFirst(() => f = fx.Open("StockTransferReport", "transfer"));
            // The first of the month is taken from CModule.systemDate rather than the clock.
            Assert.Equal(new DateTime(CModule.systemDate.Year, CModule.systemDate.Month, 1), Get<DateTimePicker>(f, "dtpFrom").Value.Date);
            Text(f, "txtEntryNo", "STR9101");
            Click(f, "btnSearchTransfer");
            // Column 2 of the report's list holds the entry number.
            Assert.Equal("STR9101", Cell(Get<DataGridView>(f, "g1"), 0, 2));
            // Clicking the listed transfer loads its lines into g3.
            CellClick(f, "g1", "g1_CellClick", 0, 2);
            Assert.Equal("7", Cell(Get<DataGridView>(f, "g3"), 0, 3));
            // The lines show the product code CB3 built from the group code and item id.
            Assert.Equal("CB3", Cell(Get<DataGridView>(f, "g3"), 0, 2));
            Click(f, "btnPdf");
            Click(f, "btnPrintSUb");
            Click(f, "btnExporttoExcel");
            Assert.Contains("STR9101", PdfText(Media + "TransferReport.pdf"));
            Assert.Contains("COPPER CABLE", PdfText(Media + "TransferReportSub.pdf"));
            // The sub report prints the code in brackets next to the product.
            Assert.Contains("(CB3)", PdfText(Media + "TransferReportSub.pdf"));
            Assert.Contains("STR9101", XlsText(Media + "StockTransfer_Report.xls"));
        }

        /// <summary>Issue 45: a transfer in the millions is totalled to the cent under the list and in its PDF.</summary>
        [Fact]
        public void ReportTotalInTheMillionsKeepsItsCents()
        {
            // An amount of 1234567.89 and no lines, enough for the list and its total.
            Exec("INSERT INTO transferMaster (srcId, entryNo, fdate, toLocationId, amount, locationId, account, lmyUserId, lmyDateId, remarks) VALUES (9104, 'STR9104', '" + Today + "', 2, 1234567.89, 1, 1, 1, 0, 'RPT')");
            File.Delete(Media + "TransferReport.pdf");
            var f = fx.Open("StockTransferReport", "transfer");
            Text(f, "txtEntryNo", "STR9104");
            Click(f, "btnSearchTransfer");
            // The total sits in the header of g2's column 5, with thousands separators and both
            // decimals.
            Assert.Equal("1,234,567.89", Get<DataGridView>(f, "g2").Columns[5].HeaderText);
            Click(f, "btnPdf");
            // The total wraps in its narrow column, its cents on a line of their own.
            string pdf = PdfText(Media + "TransferReport.pdf");
            // The PDF keeps every digit: 1,234,567 on one line and .89 on the next, not a rounded
            // figure.
            Assert.Contains("(1,234,567)", pdf);
            Assert.Contains("(.89)", pdf);
        }

        /// <summary>Picks the cable into the first row by its code and the list, as a user does where the
        /// batch box is hidden (medicalStore 0), so no batch is picked.</summary>
        static void PickLine(Form f, int qty)
        {
            // The same typing steps as in the first test, but nothing is done in the batch box.
            CellClick(f, "g1", "g1_CellClick", 0, 2);
            Text(f, "txtIc", "CB3");
            Call(f, "txtIc_KeyUp", Get<TextBox>(f, "txtIc"), new KeyEventArgs(Keys.D3));
            Call(f, "txtIc_KeyPress", Get<TextBox>(f, "txtIc"), new KeyPressEventArgs('\r'));
            var lvw = Get<ListView>(f, "lvwDetails");
            lvw.Items[0].Selected = true;
            Call(f, "lvwDetails_KeyPress", lvw, new KeyPressEventArgs('\r'));
            // The quantity is set through the box and its Leave, as a user would.
            Text(f, "txtQy", qty.ToString());
            Call(f, "txtQy_Leave", Get<TextBox>(f, "txtQy"), EventArgs.Empty);
        }

        /// <summary>Issue 30.1: with no batch picked for an item that needs none, a second transfer in the
        /// same window, the edit of a found one and a daily usage are saved.</summary>
        [Fact]
        public void VouchersWithoutABatchSavedAgainInTheWindowAndEdited()
        {
            // A second work order of its own, so this daily usage does not clash with WO9201's.
            Exec("INSERT INTO workOrders (entryNo, fdate, ctId, locationId, work) VALUES ('WO9202', '" + Today + "', 1, 1, 'WIRING')");
            var before = Stock();
            // Every save in this test has no batch on its line.
            var f = Typed("transfer");
            Pick(f, "cmbLocationOrTeam", "BRANCH ST");
            Text(f, "txtEntryNo", "STI9203");
            PickLine(f, 1);
            Click(f, "btnAddTransfer");
            Text(f, "txtEntryNo", "STI9204");
            PickLine(f, 2);
            // A second transfer saved in the same window after the first.
            Click(f, "btnAddTransfer");
            Text(f, "txtEntryNo", "STI9204");
            Click(f, "btnSearchTransfer");
            Qty(f, 3);
            // The found transfer's quantity goes from 2 to 3 before the edit is saved.
            Click(f, "btnEditTransfer");
            f.Close();
            // Reopened fresh for the daily usage, with the transfer window closed.
            f = fx.Open("StockTransfer", "dailyusage:1");
            Text(f, "txtWoEntryNo", "WO9202");
            Click(f, "btnSearch");
            Pick(f, "cmbSupervisor", "SUPERVISOR A");
            PickLine(f, 4);
            Click(f, "btnAddDaily");
            // None of the saves was refused for a missing batch.
            Assert.DoesNotContain(fx.Messages, m => m.StartsWith("Invalid Batch#"));
            // 1 + 3 + 4 = 8 taken from the item stock; batch stock is not checked since no batch
            // was picked.
            Assert.Equal(before.item - 8, Stock().item);
        }

        /// <summary>Issue 30.2: Print on a found consumption or finished products voucher writes its PDF.</summary>
        [Fact]
        public void FoundConsumptionAndFinishedProductsPrint()
        {
            // Ready-made consumption and finished products vouchers, each one unit of the cable.
            Exec("INSERT INTO consumptionMaster (srcId, entryNo, fdate, amount, locationId, account, lmyUserId, lmyDateId, remarks) VALUES (9203, 'RM9203', '" + Today + "', 2, 1, 1, 1, 0, 'NA')");
            Exec("INSERT INTO consumptionSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration) VALUES (9203, 1, 3, " + group + ", 1, 2, 1, " + batch + ", 0)");
            Exec("INSERT INTO finishedProductsMaster (srcId, entryNo, fdate, amount, locationId, account, lmyUserId, lmyDateId, remarks) VALUES (9203, 'FP9203', '" + Today + "', 2, 1, 1, 1, 0, 'NA')");
            Exec("INSERT INTO finishedProductsSub (srcId, slNo, itemId, igId, quantity, rate, locationId, batchId, duration) VALUES (9203, 1, 3, " + group + ", 1, 2, 1, " + batch + ", 0)");
            // Each tuple names the tag, Ref# and search button of one voucher kind; its PDF is
            // named after the tag.
            foreach (var (tag, no, search) in new[] { ("consumption", "RM9203", "btnConsumptionSearch"), ("finished", "FP9203", "btnFinishedProductSearch") })
            {
                // Deleted first so the assert reads the file Print just wrote.
                File.Delete(Media + tag + ".pdf");
                var f = fx.Open("StockTransfer", tag);
                Text(f, "txtEntryNo", no);
                Click(f, search);
                Click(f, "btnPrint");
                Assert.Contains("COPPER CABLE", PdfText(Media + tag + ".pdf"));
                f.Close();
            }
        }

        [Fact]
        public void SavesRefusedForAMissingPartyAnEmptyCartOrTooLittleStock()
        {
            // None of the three saves below may move any stock.
            var before = Stock();
            var f = fx.Open("StockTransfer", "issue");
            // "-Select One-" leaves the team unpicked, so the issue is refused even with a Ref#
            // and a line.
            Pick(f, "cmbLocationOrTeam", "-Select One-");
            Pick(f, "cmbMrEntryNo", "MI9203");
            Line(f, 2);
            Click(f, "btnIssueAdd");
            Assert.Contains("Issue Ref#/Team Name Missing...", fx.Messages);
            f.Close();
            f = fx.Open("StockTransfer", "transfer");
            Pick(f, "cmbLocationOrTeam", "BRANCH ST");
            // Saved with an empty grid, which is refused.
            Click(f, "btnAddTransfer");
            Assert.Contains("No Item in the Cart..", fx.Messages);
            // 60 is more than the seeded 50; the refusal quotes "50:0", the same stock text Line
            // writes into cell 12.
            Line(f, 60);
            Click(f, "btnAddTransfer");
            Assert.Contains("Invalid Quantity/Stock at S#: 1 [Stock: 50:0 ]", fx.Messages);
            // All three refusals left the stock where it was.
            Moved(before, 0);
        }
    }
}
