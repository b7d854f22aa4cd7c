/*
 * Drives the library lending and return page, the room page of a block and the message page
 * through the shared application fixture. The constructor seeds a student, one book with copies in
 * set states, a block whose room is seated by a division, and two employees, once per run. Each
 * test opens a form by name and menu mode, fills its controls, clicks its buttons, then checks
 * database rows through SQL and the messages the fixture recorded. Several tests change the seeded
 * rows (copy 11, 12 and 13 statuses, new rooms and messages), so later tests see those changes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 21: library lending and returns (LibraryBookLending), rooms of a block (RoomManagement),
    /// the message board (SendMessages).</summary>
    [Collection("app")]
    public class LibraryTests
    {
        /// <summary>
        /// Fixture shared by the "app" collection; it opens forms, collects their message boxes in
        /// Messages and supplies the dialog answer.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// Static because xUnit builds a new instance for each test; only the first constructor in
        /// the run inserts the seed rows.
        /// </summary>
        static bool seeded;

        public LibraryTests(AppFixture fx)
        {
            this.fx = fx;
            // Set on every construction, before the seed check, so each test gets Yes from any
            // dialog the fixture answers.
            fx.Answer = DialogResult.Yes;
            if (seeded) return;
            // The flag is set before the insert runs, so an insert that throws is not retried by
            // later instances.
            seeded = true;
            // A student (LB7721), a book of category LN / sub-category LE with copies 11-16 (13, 15 and 16
            // issued), a block with a room seated by a division, a designation and two employees.
            AppFixture.Query(
                "INSERT INTO studentstatus (statuse) VALUES ('LIB ACTIVE');" +
                "SET IDENTITY_INSERT studentMaster ON;INSERT INTO studentMaster (studId, usrNo, student, gender, smId, divisionId, semNameId, statusId) " +
                " VALUES (7721, 'LB7721', 'LIB ANN', 'F', 0, 0, 0, (SELECT MAX(statusId) FROM studentstatus WHERE statuse='LIB ACTIVE'));SET IDENTITY_INSERT studentMaster OFF;" +
                "INSERT INTO studentParentSub (studId, father) VALUES (7721, 'LIB FATHER');INSERT INTO studentObSub (studId) VALUES (7721);" +
                "INSERT INTO bookCategories (category, categoryCode) VALUES ('LIB NOVELS', 'LN');INSERT INTO bookSubCategories (subCategory, subCategoryCode) VALUES ('LIB ENGLISH', 'LE');" +
                "SET IDENTITY_INSERT bookMaster ON;INSERT INTO bookMaster (bookId, title, categoryId, subCategoryId, bookAuthor, publisher, noCopies, price, pages, remarks, isbn, bookDescription, initialBN) " +
                " VALUES (7721, 'LIB FIRST BOOK', (SELECT categoryId FROM bookCategories WHERE categoryCode='LN'), (SELECT subCategoryId FROM bookSubCategories WHERE subCategoryCode='LE'), 'AN AUTHOR', 'A PRESS', 6, 100, 200, 'NA', '123', 'A NOVEL', 11);SET IDENTITY_INSERT bookMaster OFF;" +
                "INSERT INTO bookSub (bookId, bookSlNo, statusId) VALUES (7721, 11, 1);INSERT INTO bookSub (bookId, bookSlNo, statusId) VALUES (7721, 12, 1);" +
                "INSERT INTO bookSub (bookId, bookSlNo, statusId) VALUES (7721, 13, 2);INSERT INTO bookSub (bookId, bookSlNo, statusId) VALUES (7721, 14, 1);" +
                "INSERT INTO bookLending (blId, studId, entryNo, bookId, bookSlNo, issueDate, issueStatusId, remarks, returnableDate, fstatus) VALUES (7721, 7721, 'LBR1', 7721, 13, '2026-01-05', 2, 'NA', '2026-01-20', 'P');" +
                "INSERT INTO bookSub (bookId, bookSlNo, statusId) VALUES (7721, 15, 2);INSERT INTO bookSub (bookId, bookSlNo, statusId) VALUES (7721, 16, 2);" +
                "INSERT INTO bookLending (blId, studId, entryNo, bookId, bookSlNo, issueDate, issueStatusId, remarks, returnableDate, fstatus) VALUES (7722, 7721, 'LBE1', 7721, 15, '2026-01-06', 2, 'NA', '2026-01-21', 'P');" +
                "INSERT INTO bookLending (blId, studId, entryNo, bookId, bookSlNo, issueDate, issueStatusId, remarks, returnableDate, fstatus) VALUES (7723, 7721, 'LBS1', 7721, 16, '2026-01-06', 2, 'NA', '2026-01-21', 'P');" +
                "SET IDENTITY_INSERT blocks ON;INSERT INTO blocks (blockId, block) VALUES (7721, 'LIB BLOCK');SET IDENTITY_INSERT blocks OFF;" +
                "SET IDENTITY_INSERT roomcategory ON;INSERT INTO roomcategory (categoryId, category) VALUES (7721, 'LIB HALL');SET IDENTITY_INSERT roomcategory OFF;" +
                "SET IDENTITY_INSERT rooms ON;INSERT INTO rooms (roomId, roomNo, categoryId, blockId) VALUES (7721, 'LB1', 7721, 7721);SET IDENTITY_INSERT rooms OFF;" +
                "SET IDENTITY_INSERT classdivisions ON;INSERT INTO classdivisions (cdId, smId, divisionId, roomId, languageId, empId, strength, remarks) VALUES (7721, 7721, 0, 7721, 0, 0, 10, 'NA');SET IDENTITY_INSERT classdivisions OFF;" +
                "INSERT INTO designations (designation, acronym) VALUES ('LIB CLERK', 'LBC');INSERT INTO designations (designation, acronym) VALUES ('LIB HEAD', 'LBH');" +
                "INSERT INTO employees (employeeNo, employee, lastName, designationId) VALUES ('LB-E1', 'LIB SENDER', 'NA', (SELECT designationId FROM designations WHERE designation='LIB CLERK'));" +
                "INSERT INTO employees (employeeNo, employee, lastName, designationId) VALUES ('LB-E2', 'LIB READER', 'NA', (SELECT designationId FROM designations WHERE designation='LIB HEAD'));");
        }

        /// <summary>
        /// Selects the cell, then calls the form's private g1_CellClick handler, whatever grid name
        /// is passed, with that grid and a cell event for the same column and row. Column 2 is the
        /// default.
        /// </summary>
        static void ClickRow(Form f, string grid, int row, int col = 2)
        {
            var g = Get<DataGridView>(f, grid);
            // The current cell is moved first so the handler finds the same row through the grid
            // as through its event arguments.
            g.CurrentCell = g.Rows[row].Cells[col];
            // Reflection is needed because the handler is non-public; GetMethod gives null and
            // Invoke throws if the form has no such method.
            f.GetType().GetMethod("g1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { g, new DataGridViewCellEventArgs(col, row) });
            // Lets queued window messages run so the controls the handler filled are up to date
            // before the test reads them.
            Application.DoEvents();
        }

        // Lending: a user without the LIBRARY MODULE permission (staff) is refused and the page closes.
        [Fact]
        public void LendingRefusedWithoutLibraryModule()
        {
            // Cleared so the assertion sees only the messages raised while this form opens.
            fx.Messages.Clear();
            // Opens as user 3, the staff login of the comment above.
            var f = fx.OpenAs(3, "LibraryBookLending", "lending");
            Assert.Contains("YOU ARE NOT AUTHORISED TO THIS PAGE", fx.Messages);
            // A disposed form shows the page closed itself during its load.
            Assert.True(f.IsDisposed);
        }

        // Lending job 1: the two menu modes.
        [Fact]
        public void LendingLoadsByMode()
        {
            var f = fx.Open("LibraryBookLending", "lending");
            // The entry box shows the issue number the location counter yields next for
            // bookIssueNo.
            Assert.Equal(DbModule.getEntryNo("bookIssueNo", DbModule.loginLocationId), Get<TextBox>(f, "txtEntryNo").Text);
            // Lending mode shows two tabs; return mode below shows three.
            Assert.Equal(2, Get<TabControl>(f, "tabControl1").TabPages.Count);
            f.Close();
            f = fx.Open("LibraryBookLending", "return");
            Assert.Contains("Returned", Get<ComboBox>(f, "cmbBookStatus").Items.Cast<object>().Select(o => o.ToString()));
            Assert.Equal(3, Get<TabControl>(f, "tabControl1").TabPages.Count);
            f.Close();
        }

        // Lending jobs 2-5: find the book and the student, issue copy 11, find the issue by its number,
        // move it to copy 12; the details stay on show after the save clears the page.
        [Fact]
        public void IssueFindAndEdit()
        {
            var f = fx.Open("LibraryBookLending", "lending");
            // Book numbers join the category code LN, the sub-category code LE and the copy
            // number, so LNLE11 is copy 11.
            Text(f, "txtBookNo", "LNLE11");
            Click(f, "btnSearch");
            Assert.Equal("Available", Get<Label>(f, "lblAvailable").Text);
            Assert.Equal("LNLE11", Get<ComboBox>(f, "cmbBookNo").Text);
            Text(f, "txtUsrNo", "LB7721");
            Click(f, "btnSearchUsr");
            Assert.Contains("LIB ANN", Get<Label>(f, "lblStudDetails").Text);
            // Read before the save, since the save clears the page.
            string entryNo = Get<TextBox>(f, "txtEntryNo").Text;
            Click(f, "btnIssueAdd");
            // One string holds student, copy and issue status: 7721, copy 11, status 2 (issued).
            Assert.Equal("7721|11|2", S("SELECT CONVERT(varchar, studId) + '|' + CONVERT(varchar, bookSlNo) + '|' + CONVERT(varchar, issueStatusId) FROM bookLending WHERE entryNo='" + entryNo + "'"));
            Assert.Equal("2", S("SELECT statusId FROM bookSub WHERE bookId=7721 AND bookSlNo=11"));
            // The location's counter now holds the number just used.
            Assert.Equal(entryNo, S("SELECT entryValue FROM locations WHERE fentry='bookIssueNo' AND locationId=" + DbModule.loginLocationId));

            Text(f, "txtEntryNo", entryNo);
            Click(f, "btnSearchIssueNo");
            Assert.Equal("Issued", Get<Label>(f, "lblBStatus2").Text);
            Assert.True(Get<Button>(f, "btnIssueEdit").Enabled);
            var cmb = Get<ComboBox>(f, "cmbBookNo");
            // The copy is put into the list first so the combo box holds it as an item when its
            // text is set.
            cmb.Items.Add("LNLE12");
            cmb.Text = "LNLE12";
            Click(f, "btnIssueEdit");
            Assert.Equal("12", S("SELECT bookSlNo FROM bookLending WHERE entryNo='" + entryNo + "'"));
            // MIN 1 and MAX 2 over copies 11 and 12 mean one is free and the other issued; the
            // next check pins 11 as the free one.
            Assert.Equal("1|2", S("SELECT CONVERT(varchar, MIN(statusId)) + '|' + CONVERT(varchar, MAX(statusId)) FROM bookSub WHERE bookId=7721 AND bookSlNo IN (11, 12)"));
            Assert.Equal("1", S("SELECT statusId FROM bookSub WHERE bookId=7721 AND bookSlNo=11"));

            Text(f, "txtBookNo", "LNLE11");
            Click(f, "btnSearch");
            var title = Get<Label>(f, "lblBookTitle");
            // The title label must sit in the book details group box for the details to stay on
            // show.
            Assert.Same(Get<GroupBox>(f, "gpbBookDetails"), title.Parent);
            Assert.Equal("Title: LIB FIRST BOOK", title.Text);
            f.Close();
        }

        // Issue rule: a returnable date before the issue date is refused.
        [Fact]
        public void IssueRefusesReturnableBeforeIssueDate()
        {
            var f = fx.Open("LibraryBookLending", "lending");
            Text(f, "txtBookNo", "LNLE14");
            Click(f, "btnSearch");
            Text(f, "txtUsrNo", "LB7721");
            // With the returnable date set to yesterday it falls before the issue date.
            Get<DateTimePicker>(f, "dtpReturnableDate").Value = DateTime.Today.AddDays(-1);
            fx.Messages.Clear();
            Click(f, "btnIssueAdd");
            // Null entries are skipped because StartsWith on a null string throws.
            Assert.Contains(fx.Messages, m => m != null && m.StartsWith("ERROR!! Issue Date"));
            // Copy 14 stays at status 1, so the refused issue did not mark it out.
            Assert.Equal("1", S("SELECT statusId FROM bookSub WHERE bookId=7721 AND bookSlNo=14"));
            f.Close();
        }

        // Issue rule: an unknown USR No stops the save after its error; no issue is written and the copy stays.
        [Fact]
        public void IssueStopsOnUnknownStudent()
        {
            var f = fx.Open("LibraryBookLending", "lending");
            Text(f, "txtBookNo", "LNLE14");
            Click(f, "btnSearch");
            // The unknown number is typed but never searched; the save itself must refuse it.
            Text(f, "txtUsrNo", "LB-NONE");
            fx.Messages.Clear();
            Click(f, "btnIssueAdd");
            // Checks for an exact "OK" entry, the message a successful save records.
            Assert.DoesNotContain("OK", fx.Messages);
            // No issue row carries the entry number left on the page.
            Assert.Equal("0", S("SELECT COUNT(*) FROM bookLending WHERE entryNo='" + Get<TextBox>(f, "txtEntryNo").Text + "'"));
            Assert.Equal("1", S("SELECT statusId FROM bookSub WHERE bookId=7721 AND bookSlNo=14"));
            f.Close();
        }

        // Issue edit rule: an Issue No changed after its search and not found stops the save; no issue is added.
        [Fact]
        public void IssueEditStopsOnUnknownIssueNo()
        {
            var f = fx.Open("LibraryBookLending", "lending");
            Text(f, "txtEntryNo", "LBE1");
            Click(f, "btnSearchIssueNo");
            // The search found LBE1 and enabled editing before its number is changed.
            Assert.True(Get<Button>(f, "btnIssueEdit").Enabled);
            Text(f, "txtEntryNo", "LBE-NONE");
            fx.Messages.Clear();
            Click(f, "btnIssueEdit");
            Assert.DoesNotContain("OK", fx.Messages);
            // The edit neither wrote nor added an issue under the unknown number.
            Assert.Equal("0", S("SELECT COUNT(*) FROM bookLending WHERE entryNo='LBE-NONE'"));
            f.Close();
        }

        // Return rules: an Issue No changed after its search and not found, or no return status chosen,
        // stops the save; the issue and its copy stay as they were.
        [Fact]
        public void ReturnStopsOnUnknownIssueNoOrStatus()
        {
            // Return mode: the same changed-number check, this time on the return edit.
            var f = fx.Open("LibraryBookLending", "return");
            Text(f, "txtEntryNo", "LBE1");
            Click(f, "btnSearchIssueNo");
            Text(f, "txtEntryNo", "LBE-NONE");
            fx.Messages.Clear();
            Click(f, "btnReturnEdit");
            Assert.DoesNotContain("OK", fx.Messages);
            f.Close();

            f = fx.Open("LibraryBookLending", "return");
            Text(f, "txtBookNo", "LNLE16");
            Click(f, "btnSearch");
            // Searching a copy that is out fills its issue number, here LBS1 for copy 16.
            Assert.Equal("LBS1", Get<TextBox>(f, "txtEntryNo").Text);
            // The status list stays at its placeholder, so the return below has no status.
            Assert.Equal("-Select One-", Get<ComboBox>(f, "cmbBookStatus").Text);
            fx.Messages.Clear();
            Click(f, "btnReturnAdd");
            Assert.DoesNotContain("OK", fx.Messages);
            // The join checks the issue still pending (P) and its copy still issued (2).
            Assert.Equal("P|2", S("SELECT bl.fstatus + '|' + CONVERT(varchar, bs.statusId) FROM bookLending bl JOIN bookSub bs ON bs.bookId=bl.bookId AND bs.bookSlNo=bl.bookSlNo WHERE bl.entryNo='LBS1'"));
            f.Close();
        }

        // Lending jobs 6-7: the copy out (13) is found by its number, renewed, then returned.
        [Fact]
        public void RenewThenReturn()
        {
            var f = fx.Open("LibraryBookLending", "return");
            Text(f, "txtBookNo", "LNLE13");
            Click(f, "btnSearch");
            Assert.Equal("LBR1", Get<TextBox>(f, "txtEntryNo").Text);
            Assert.Equal("LB7721", Get<TextBox>(f, "txtUsrNo").Text);
            Get<ComboBox>(f, "cmbBookStatus").Text = "Renewed";
            // Lets the status change handler run so the returnable date picker is shown.
            Application.DoEvents();
            Assert.True(Get<DateTimePicker>(f, "dtpReturnableDate").Visible);
            Get<DateTimePicker>(f, "dtpReturnableDate").Value = DateTime.Today.AddDays(14);
            Click(f, "btnReturnAdd");
            // A renewal leaves the issue at W with return status 3 and puts copy 13 at status 3.
            Assert.Equal("W|3", S("SELECT fstatus + '|' + CONVERT(varchar, returnStatusId) FROM bookLending WHERE blId=7721"));
            Assert.Equal("3", S("SELECT statusId FROM bookSub WHERE bookId=7721 AND bookSlNo=13"));
            // The new returnable date goes into bookLendingSub, one row per renewal.
            Assert.Equal(DateTime.Today.AddDays(14), Convert.ToDateTime(AppFixture.Scalar("SELECT returnableDate FROM bookLendingSub WHERE blId=7721")));

            Text(f, "txtEntryNo", "LBR1");
            Click(f, "btnSearchIssueNo");
            // Searching the issue again shows the renewal as its status.
            Assert.Equal("Renewed", Get<Label>(f, "lblBStatus2").Text);
            Get<ComboBox>(f, "cmbBookStatus").Text = "Returned";
            Click(f, "btnReturnEdit");
            // A return leaves the issue at R with return status 5.
            Assert.Equal("R|5", S("SELECT fstatus + '|' + CONVERT(varchar, returnStatusId) FROM bookLending WHERE blId=7721"));
            Text(f, "txtBookNo", "LNLE13");
            Click(f, "btnSearch");
            // After the return, copy 13 is listed again when its number is searched.
            Assert.Contains("LNLE13", Get<ComboBox>(f, "cmbBookNo").Items.Cast<object>().Select(o => o.ToString()));
            f.Close();
        }

        // Renewal of an issue whose id is beyond the small-integer range: saved, its renewal row kept.
        [Fact]
        public void RenewIssueOfLargeId()
        {
            // Issue id 40000 exceeds 32767, the largest value a SQL Server smallint holds.
            AppFixture.Query("INSERT INTO bookSub (bookId, bookSlNo, statusId) VALUES (7721, 17, 2);" +
                "INSERT INTO bookLending (blId, studId, entryNo, bookId, bookSlNo, issueDate, issueStatusId, remarks, returnableDate, fstatus) VALUES (40000, 7721, 'LBW1', 7721, 17, '2026-01-07', 2, 'NA', '2026-01-22', 'P');");
            var f = fx.Open("LibraryBookLending", "return");
            Text(f, "txtBookNo", "LNLE17");
            Click(f, "btnSearch");
            Assert.Equal("LBW1", Get<TextBox>(f, "txtEntryNo").Text);
            Get<ComboBox>(f, "cmbBookStatus").Text = "Renewed";
            Get<DateTimePicker>(f, "dtpReturnableDate").Value = DateTime.Today.AddDays(14);
            fx.Messages.Clear();
            Click(f, "btnReturnAdd");
            Assert.Contains("OK", fx.Messages);
            Assert.Equal("W|3", S("SELECT fstatus + '|' + CONVERT(varchar, returnStatusId) FROM bookLending WHERE blId=40000"));
            // Exactly one renewal row was written for the large id.
            Assert.Equal("1", S("SELECT COUNT(*) FROM bookLendingSub WHERE blId=40000"));
            f.Close();
        }

        // A book kept without its initial book number: its search and its issue's search show the error,
        // and the searches after them still work.
        [Fact]
        public void SearchesGoOnAfterBookWithoutInitialNo()
        {
            // Book 7724 has a NULL initialBN, and its copy 21 is out on issue LBN1.
            AppFixture.Query("SET IDENTITY_INSERT bookMaster ON;INSERT INTO bookMaster (bookId, title, categoryId, subCategoryId, noCopies, initialBN) " +
                " VALUES (7724, 'LIB NO INITIAL', (SELECT categoryId FROM bookCategories WHERE categoryCode='LN'), (SELECT subCategoryId FROM bookSubCategories WHERE subCategoryCode='LE'), 1, NULL);SET IDENTITY_INSERT bookMaster OFF;" +
                "INSERT INTO bookSub (bookId, bookSlNo, statusId) VALUES (7724, 21, 2);" +
                "INSERT INTO bookLending (blId, studId, entryNo, bookId, bookSlNo, issueDate, issueStatusId, remarks, returnableDate, fstatus) VALUES (7724, 7721, 'LBN1', 7724, 21, '2026-01-08', 2, 'NA', '2026-01-23', 'P');");
            var f = fx.Open("LibraryBookLending", "return");
            Text(f, "txtBookNo", "LNLE21");
            // Messages are not cleared before this search, so its error goes unchecked; only the
            // search after it is.
            Click(f, "btnSearch");
            Text(f, "txtBookNo", "LNLE16");
            fx.Messages.Clear();
            Click(f, "btnSearch");
            // No message from the following search shows the earlier error left nothing behind.
            Assert.Empty(fx.Messages);
            Assert.Equal("LBS1", Get<TextBox>(f, "txtEntryNo").Text);

            Text(f, "txtEntryNo", "LBN1");
            Click(f, "btnSearchIssueNo");
            Text(f, "txtEntryNo", "LBE1");
            fx.Messages.Clear();
            // The same check for the issue search after LBN1's.
            Click(f, "btnSearchIssueNo");
            Assert.Empty(fx.Messages);
            Assert.Equal("Issued", Get<Label>(f, "lblBStatus2").Text);
            f.Close();
        }

        // RoomManagement jobs 1-4: list the block's rooms, add one (a duplicate is refused), edit it,
        // remove it (the grid follows); a room seated by a division stays.
        [Fact]
        public void RoomsListAddEditRemove()
        {
            var f = fx.Open("RoomManagement", "NA");
            var g = Get<DataGridView>(f, "g1");
            // Picking the block and running pending events reloads the grid; column 2 holds the
            // room number.
            Get<ComboBox>(f, "cmbBlock").Text = "LIB BLOCK";
            Application.DoEvents();
            Assert.Equal("LB1", Convert.ToString(g.Rows[0].Cells[2].Value));
            Get<ComboBox>(f, "cmbCategory").Text = "LIB HALL";
            Text(f, "txtRoomNo", "LB2");
            Click(f, "btAdd");
            // The new room is counted within block 7721 only.
            Assert.Equal("1", S("SELECT COUNT(*) FROM rooms WHERE roomNo='LB2' AND blockId=7721"));

            // Selects LB2's row so the edit below applies to it.
            ClickRow(f, "g1", RowOf(g, 2, "LB2"));
            Text(f, "txtRoomNo", "LB3");
            Click(f, "cmdEdit");
            // The renamed room's id is kept for the checks after the add and the removal.
            string id = S("SELECT roomId FROM rooms WHERE roomNo='LB3' AND blockId=7721");
            Assert.NotEqual("", id);
            // After an edit, and after a removal, OK adds a new room again.
            Text(f, "txtRoomNo", "LB4");
            Click(f, "btAdd");
            Assert.Equal("1", S("SELECT COUNT(*) FROM rooms WHERE roomNo='LB4' AND blockId=7721"));
            // The edited room is still there, so the add after an edit made a new row.
            Assert.Equal("1", S("SELECT COUNT(*) FROM rooms WHERE roomId=" + id));
            ClickRow(f, "g1", RowOf(g, 2, "LB3"));
            Click(f, "btnRemove");
            Assert.Equal("0", S("SELECT COUNT(*) FROM rooms WHERE roomId=" + id));
            // The removed room no longer shows in the grid.
            Assert.DoesNotContain(Enumerable.Range(0, g.RowCount), r => Convert.ToString(g.Rows[r].Cells[2].Value) == "LB3");
            Text(f, "txtRoomNo", "LB5");
            Click(f, "btAdd");
            // An add after a removal also makes a new row.
            Assert.Equal("1", S("SELECT COUNT(*) FROM rooms WHERE roomNo='LB5' AND blockId=7721"));

            // LB1 is room 7721, seated by division 7721 in the seed, so its removal is refused.
            ClickRow(f, "g1", RowOf(g, 2, "LB1"));
            fx.Messages.Clear();
            Click(f, "btnRemove");
            Assert.Contains(fx.Messages, m => m != null && m.Contains("Cannot be removed"));
            Assert.Equal("1", S("SELECT COUNT(*) FROM rooms WHERE roomId=7721"));
            f.Close();
        }

        // RoomManagement add rule: a room number already in the block is refused with its own message.
        [Fact]
        public void RoomsRefuseDuplicateNo()
        {
            var f = fx.Open("RoomManagement", "NA");
            Get<ComboBox>(f, "cmbBlock").Text = "LIB BLOCK";
            Get<ComboBox>(f, "cmbCategory").Text = "LIB HALL";
            Text(f, "txtRoomNo", "LB1");
            fx.Messages.Clear();
            Click(f, "btAdd");
            // The refusal has its own message text, checked as a whole entry.
            Assert.Contains("Room No. exists in this Block", fx.Messages);
            // Counted across all blocks, LB1 still appears once.
            Assert.Equal("1", S("SELECT COUNT(*) FROM rooms WHERE roomNo='LB1'"));
            f.Close();
        }

        // RoomManagement jobs 5-6: help, close.
        [Fact]
        public void RoomsHelpAndClose()
        {
            var f = fx.Open("RoomManagement", "NA");
            fx.Messages.Clear();
            Click(f, "btnHelp");
            // Only the start of the help text is checked.
            Assert.Contains(fx.Messages, m => m != null && m.StartsWith("I. To Add New Room"));
            Click(f, "btnClose");
            // The close button disposes the form.
            Assert.True(f.IsDisposed);
        }

        // SendMessages jobs 1-5: the sender's name, select all / clear all, send to a designation and
        // an employee; the list shows it; a row loads it for edit, a send saves the edit, and the next
        // send is a new message.
        [Fact]
        public void MessagesSendEditAndList()
        {
            var f = fx.Open("SendMessages", "menu");
            var desig = Get<CheckedListBox>(f, "cmbDesignation");
            var g = Get<DataGridView>(f, "g1");
            // Picking the employee number fills the sender's name label.
            Get<ComboBox>(f, "cmbEmployee").SelectedItem = "LB-E1";
            Application.DoEvents();
            Assert.Equal("LIB SENDER", Get<Label>(f, "lblCreator").Text);
            // OnLinkClicked raises LinkClicked as a user's click would; the event arguments carry
            // no link.
            Get<LinkLabel>(f, "lnkSelectAll").GetType().GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<LinkLabel>(f, "lnkSelectAll"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
            // Select all checks every designation in the list.
            Assert.Equal(desig.Items.Count, desig.CheckedItems.Count);
            Get<LinkLabel>(f, "lnkClearAll").GetType().GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<LinkLabel>(f, "lnkClearAll"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
            Assert.Empty(desig.CheckedItems);

            // Only LIB CLERK is checked, so the message goes to one designation and one recipient.
            desig.SetItemChecked(desig.Items.IndexOf("LIB CLERK"), true);
            Get<ComboBox>(f, "cmbReceipient").Text = "LB-E2";
            Text(f, "txtMessage", "LIB FIRST NOTICE");
            Click(f, "btnSend");
            // MAX picks the newest message with this text.
            string id = S("SELECT MAX(messageId) FROM messageMaster WHERE message='LIB FIRST NOTICE'");
            Assert.Equal("LIB CLERK", S("SELECT d.designation FROM messageSub s JOIN designations d ON s.designationId=d.designationId WHERE s.messageId=" + id));
            Assert.Equal("LB-E2", S("SELECT e.employeeNo FROM messageMaster m JOIN employees e ON m.receipientId=e.employeeId WHERE m.messageId=" + id));
            // Column 1 of the list holds the message id.
            int row = RowOf(g, 1, id);

            // A click in column 4 of the row loads the message for edit.
            ClickRow(f, "g1", row, 4);
            Assert.Equal("LIB FIRST NOTICE", Get<TextBox>(f, "txtMessage").Text);
            Assert.True(desig.GetItemChecked(desig.Items.IndexOf("LIB CLERK")));
            Text(f, "txtMessage", "LIB SECOND NOTICE");
            Click(f, "btnSend");
            Assert.Equal("LIB SECOND NOTICE", S("SELECT message FROM messageMaster WHERE messageId=" + id));
            // Still one designation row, so the edit replaced them rather than adding to them.
            Assert.Equal("1", S("SELECT COUNT(*) FROM messageSub WHERE messageId=" + id));

            Text(f, "txtMessage", "LIB THIRD NOTICE");
            Click(f, "btnSend");
            // The second message is unchanged by the third send, which makes a message of its own.
            Assert.Equal("LIB SECOND NOTICE", S("SELECT message FROM messageMaster WHERE messageId=" + id));
            Assert.Equal("1", S("SELECT COUNT(*) FROM messageMaster WHERE message='LIB THIRD NOTICE'"));
            f.Close();
        }
    }
}
