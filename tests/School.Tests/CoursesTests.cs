using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 15: the academic set-up (Courses) and the allotment of students to divisions (DivisionAllotment).</summary>
    [Collection("app")]
    public class CoursesTests : IDisposable
    {
        readonly AppFixture fx;
        static bool seeded;

        public CoursesTests(AppFixture fx)
        {
            this.fx = fx;
            fx.Answer = DialogResult.Yes;
            if (seeded) return;
            seeded = true;
            // A course, two batches (2030-2031 the model year), two standard names, the class
            // IT STD1 / 2030-2031 / IT COURSE with division ITA, a block with a hall, a medium, a
            // teacher, and two students admitted to the class (one already in ITA).
            AppFixture.Query(
                "IF NOT EXISTS (SELECT 1 FROM designations WHERE designation='TEACHER') INSERT INTO designations (designation, acronym) VALUES ('TEACHER', 'TCH');" +
                "SET IDENTITY_INSERT studentCourses ON;INSERT INTO studentCourses (courseId, course, displayOrder) VALUES (951, 'IT COURSE', 1);SET IDENTITY_INSERT studentCourses OFF;" +
                "SET IDENTITY_INSERT batchMaster ON;INSERT INTO batchMaster (bmId, batchName, dateFrom, dateTo, displayOrder) VALUES (951, '2030-2031', '2030-06-01', '2031-03-31', 1);SET IDENTITY_INSERT batchMaster OFF;" +
                "SET IDENTITY_INSERT semesterNames ON;INSERT INTO semesterNames (semNameId, semesterName, acronym, displayOrder, pSemNameId, relatedCourseId, currentBmId) VALUES (951, 'IT STD1', 'IT1', 1, 951, 951, 951);" +
                "INSERT INTO semesterNames (semNameId, semesterName, acronym, displayOrder, pSemNameId, relatedCourseId, currentBmId) VALUES (952, 'IT STD2', 'IT2', 2, 952, 951, 0);SET IDENTITY_INSERT semesterNames OFF;" +
                "SET IDENTITY_INSERT semesterMaster ON;INSERT INTO semesterMaster (smId, semNameId, bmId, courseId, dateFrom, dateTo, totalSeats, filledSeats, totalFee) VALUES (951, 951, 951, 951, '2030-06-01', '2031-03-31', 40, 2, 0);SET IDENTITY_INSERT semesterMaster OFF;" +
                "SET IDENTITY_INSERT divisions ON;INSERT INTO divisions (divisionId, division) VALUES (951, 'ITA');INSERT INTO divisions (divisionId, division) VALUES (952, 'ITB');SET IDENTITY_INSERT divisions OFF;" +
                "SET IDENTITY_INSERT blocks ON;INSERT INTO blocks (blockId, block) VALUES (951, 'IT BLOCK');SET IDENTITY_INSERT blocks OFF;" +
                "SET IDENTITY_INSERT roomcategory ON;INSERT INTO roomcategory (categoryId, category) VALUES (951, 'IT CLASS');SET IDENTITY_INSERT roomcategory OFF;" +
                "SET IDENTITY_INSERT rooms ON;INSERT INTO rooms (roomId, roomNo, categoryId, blockId) VALUES (951, 'IT-101', 951, 951);SET IDENTITY_INSERT rooms OFF;" +
                "SET IDENTITY_INSERT subjects ON;INSERT INTO subjects (subjectId, subjectCode, fSubject, fLanguage, displayOrder) VALUES (951, 'ITM', 'IT MEDIUM', 'Y', 1);SET IDENTITY_INSERT subjects OFF;" +
                "INSERT INTO employees (employeeNo, employee, designationId) VALUES ('IT-T1', 'IT TEACHER', (SELECT designationId FROM designations WHERE designation='TEACHER'));" +
                "SET IDENTITY_INSERT classdivisions ON;INSERT INTO classdivisions (cdId, smId, divisionId, roomId, languageId, empId, strength, remarks) VALUES (951, 951, 951, 951, 951, 1, 40, 'NA');" +
                "INSERT INTO classdivisions (cdId, smId, divisionId, roomId, languageId, empId, strength, remarks) VALUES (952, 951, 952, 951, 951, 1, 30, 'NA');SET IDENTITY_INSERT classdivisions OFF;" +
                "SET IDENTITY_INSERT studentMaster ON;INSERT INTO studentMaster (studId, usrNo, student, gender, smId, divisionId, semNameId, statusId) VALUES (951, 'IT951', 'IT ANN', 'F', 951, 951, 951, 1);" +
                "INSERT INTO studentMaster (studId, usrNo, student, gender, smId, divisionId, semNameId, statusId) VALUES (952, 'IT952', 'IT BEN', 'M', 951, 0, 951, 1);SET IDENTITY_INSERT studentMaster OFF;" +
                "INSERT INTO studentParentSub (studId, father) VALUES (951, 'IT FATHER1');INSERT INTO studentParentSub (studId, father) VALUES (952, 'IT FATHER2');" +
                "SET IDENTITY_INSERT admissionMaster ON;INSERT INTO admissionMaster (amId, studId, smId, divisionId, classNo, statusId, newAdmn, vanFee, tfRate) VALUES (951, 951, 951, 951, 1, 2, 'Y', 0, 100);" +
                "INSERT INTO admissionMaster (amId, studId, smId, divisionId, classNo, statusId, newAdmn, vanFee, tfRate) VALUES (952, 952, 951, 0, 0, 2, 'Y', 0, 100);SET IDENTITY_INSERT admissionMaster OFF;");
            // Fee mode: IT ANN goes by bus IT-BUS1 and paid van fee 300 at rate 50% last year; fee type
            // IT FEETYPE has IT TUITION 1000 and IT VAN 200 in each of two instalments; IT ONE FEETYPE
            // has IT TUITION alone.
            AppFixture.Query(
                "SET IDENTITY_INSERT buses ON;INSERT INTO buses (busId, busNo) VALUES (951, 'IT-BUS1');SET IDENTITY_INSERT buses OFF;UPDATE studentMaster SET busId=951 WHERE studId=951;" +
                "SET IDENTITY_INSERT admissionMaster ON;INSERT INTO admissionMaster (amId, studId, smId, divisionId, classNo, statusId, newAdmn, vanFee, tfRate) VALUES (950, 951, 950, 0, 0, 3, 'Y', 300, 50);SET IDENTITY_INSERT admissionMaster OFF;" +
                "INSERT INTO feeTypes (feeTypeId, feeType, caption) VALUES (951, 'IT FEETYPE', 'IT Fee');" +
                "SET IDENTITY_INSERT fees ON;INSERT INTO fees (feeId, fee, amount, displayOrder, cfns, cfos) VALUES (951, 'IT TUITION', 1000, 1, 'Y', 'Y');" +
                "INSERT INTO fees (feeId, fee, amount, displayOrder, cfns, cfos) VALUES (952, 'IT VAN', 200, 2, 'Y', 'Y');SET IDENTITY_INSERT fees OFF;" +
                "INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (951, 951);INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (952, 951);" +
                "INSERT INTO feeTypes (feeTypeId, feeType, caption) VALUES (953, 'IT ONE FEETYPE', 'IT One');INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (951, 953);" +
                "SET IDENTITY_INSERT semFeeMaster ON;INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (951, 951, 1, 951, '2030-07-01');" +
                "INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (952, 951, 2, 951, '2030-10-01');SET IDENTITY_INSERT semFeeMaster OFF;" +
                "INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (951, 951, 1000);INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (951, 952, 200);" +
                "INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (952, 951, 1000);INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (952, 952, 200);");
        }

        static string[] Items(Form f, string combo) => Get<ComboBox>(f, combo).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        /// <summary>DivisionAllotment in fee mode on fee type IT FEETYPE and the class IT STD1 / 2030-2031 / IT COURSE.</summary>
        Form VanFee()
        {
            var f = fx.Open("DivisionAllotment", "vanFee");
            foreach (var c in new[] { "cmbFeeType", "cmbFeeType3" })
            {
                var ft = Get<ComboBox>(f, c);
                ft.SelectedItem = ft.Items.Cast<DataItem>().First(i => i.idField == 951);
            }
            Pick(f, "cmbBatch", "2030-2031");
            Pick(f, "cmbCourse", "IT COURSE");
            Pick(f, "cmbSemester", "IT STD1");
            return f;
        }

        // Courses job 1: add a course, edit it from its grid row, remove it.
        public void Dispose() { foreach (var f in fx.Main.MdiChildren) f.Close(); fx.Answer = DialogResult.Yes; }

        [Fact]
        public void CourseAddEditRemove()
        {
            var f = fx.Open("Courses", "normal");
            Text(f, "txtCourseName", "IT HIGHER");
            Text(f, "txtSlNo", "5");
            Click(f, "btnAdd");
            string id = S("SELECT courseId FROM studentCourses WHERE course='IT HIGHER'");
            Assert.NotEqual("", id);
            CellClick(f, "g1", "g1_CellClick", RowOf(Get<DataGridView>(f, "g1"), 2, "IT HIGHER"), 1);
            Text(f, "txtCourseName", "IT HIGHER SEC");
            Click(f, "btnEdit");
            Assert.Equal("IT HIGHER SEC", S("SELECT course FROM studentCourses WHERE courseId=" + id));
            CellClick(f, "g1", "g1_CellClick", RowOf(Get<DataGridView>(f, "g1"), 2, "IT HIGHER SEC"), 1);
            Click(f, "btnRemove");
            Assert.Equal("0", S("SELECT COUNT(*) FROM studentCourses WHERE courseId=" + id));
            f.Close();
        }

        // Issue 43 find 28: a table without rows in deletions has nothing that stops the removal.
        [Fact]
        public void CourseRemovedWithoutDeletionRules()
        {
            Exec("INSERT INTO studentCourses (course, displayOrder) VALUES ('IT NORULES', 6);DELETE FROM deletions WHERE tableName='studentCourses'");
            try
            {
                var f = fx.Open("Courses", "normal");
                CellClick(f, "g1", "g1_CellClick", RowOf(Get<DataGridView>(f, "g1"), 2, "IT NORULES"), 1);
                Click(f, "btnRemove");
                Assert.Equal("0", S("SELECT COUNT(*) FROM studentCourses WHERE course='IT NORULES'"));
                f.Close();
            }
            finally { Exec("INSERT INTO deletions (tableName, ids, foreignTable, msgs) VALUES ('studentCourses', 'courseId;relatedCourseId', 'semesterMaster;semesterNames', 'Standard Activation;Standard Name')"); }
        }

        // Courses job 3: a new academic year copies the model year's standards and their divisions.
        [Fact]
        public void BatchFromPreviousYearCreatesStandardsAndDivisions()
        {
            var f = fx.Open("Courses", "normal");
            Text(f, "txtBatch", "2031-2032");
            Pick(f, "cmbBatch", "2030-2031");
            Get<CheckBox>(f, "chkCreateSemester").Checked = true;
            Get<CheckBox>(f, "chkCreateDivision").Checked = true;
            Click(f, "btnAddBatch");
            string bmId = S("SELECT bmId FROM batchMaster WHERE batchName='2031-2032'");
            Assert.NotEqual("", bmId);
            string smId = S("SELECT smId FROM semesterMaster WHERE bmId=" + bmId + " AND semNameId=951 AND courseId=951");
            Assert.NotEqual("", smId);
            Assert.Equal("2", S("SELECT COUNT(*) FROM classdivisions WHERE smId=" + smId));
            // Job 5: the display order alone.
            CellClick(f, "g2", "g2_CellClick", RowOf(Get<DataGridView>(f, "g2"), 2, "2031-2032"), 1);
            Text(f, "txtDisplayOrder", "9");
            Call(f, "linkLabel2_LinkClicked", null, null);
            Assert.Equal("9", S("SELECT displayOrder FROM batchMaster WHERE bmId=" + bmId));
            f.Close();
        }

        // Courses jobs 3-4: a first year (no model year) added, renamed keeping its dates, and
        // removed; a name that is not one year apart, and a year with activations, are refused.
        [Fact]
        public void BatchEditRemoveAndRules()
        {
            var f = fx.Open("Courses", "normal");
            Get<CheckBox>(f, "chkNew2").Checked = true;
            Get<CheckBox>(f, "chkCreateSemester").Checked = false;
            fx.Messages.Clear();
            Text(f, "txtBatch", "2050-2052");
            Click(f, "btnAddBatch");
            Assert.Contains(fx.Messages, m => m.StartsWith("Invalid Batch Name 2050-2052"));
            Assert.Equal("0", S("SELECT COUNT(*) FROM batchMaster WHERE batchName='2050-2052'"));
            Text(f, "txtBatch", "2050-2051");
            Get<DateTimePicker>(f, "dtpDateFrom2").Value = new DateTime(2050, 6, 1);
            Click(f, "btnAddBatch");
            string bmId = S("SELECT bmId FROM batchMaster WHERE batchName='2050-2051'");
            Assert.NotEqual("", bmId);
            var g2 = Get<DataGridView>(f, "g2");
            Get<DateTimePicker>(f, "dtpDateFrom2").Value = DateTime.Today;
            CellClick(f, "g2", "g2_CellClick", RowOf(g2, 2, "2050-2051"), 1);
            Text(f, "txtBatch", "2051-2052");
            Click(f, "btnEditBatch");
            Assert.Equal("2051-2052", S("SELECT batchName FROM batchMaster WHERE bmId=" + bmId));
            Assert.Equal("01/06/2050", S("SELECT CONVERT(varchar, dateFrom, 103) FROM batchMaster WHERE bmId=" + bmId));
            Assert.Equal("1", S("SELECT COUNT(*) FROM batchMaster WHERE batchName LIKE '205%'"));
            CellClick(f, "g2", "g2_CellClick", RowOf(g2, 2, "2051-2052"), 1);
            Click(f, "btnRemoveBatch");
            Assert.Equal("0", S("SELECT COUNT(*) FROM batchMaster WHERE bmId=" + bmId));
            Assert.DoesNotContain("2051-2052", Items(f, "cmbBatch4"));
            fx.Messages.Clear();
            CellClick(f, "g2", "g2_CellClick", RowOf(g2, 2, "2030-2031"), 1);
            Click(f, "btnRemoveBatch");
            Assert.Contains(fx.Messages, m => m.Contains("Standard Activation entries exist"));
            Assert.Equal("1", S("SELECT COUNT(*) FROM batchMaster WHERE bmId=951"));
            f.Close();
        }

        // A batch name of the right shape whose years are not numbers is refused, not saved.
        [Fact]
        public void BatchNameWithNonDigitYearRefused()
        {
            var f = fx.Open("Courses", "normal");
            Get<CheckBox>(f, "chkNew2").Checked = true;
            Get<CheckBox>(f, "chkCreateSemester").Checked = false;
            fx.Messages.Clear();
            Text(f, "txtBatch", "2O60-2061");
            Click(f, "btnAddBatch");
            Assert.Contains(fx.Messages, m => m.StartsWith("Invalid Batch Name 2O60-2061"));
            Assert.Equal("0", S("SELECT COUNT(*) FROM batchMaster WHERE batchName='2O60-2061'"));
            f.Close();
        }

        // Courses jobs 6-7: a standard name's short form and promotion edited and shown again, then
        // the name removed; a name in use by an activation is refused.
        [Fact]
        public void StandardNameEditPromotionAndRemove()
        {
            var f = fx.Open("Courses", "normal");
            Text(f, "txtSemester3", "IT STD8");
            Text(f, "txtAcronym3", "IT8");
            Click(f, "btnAddStandard");
            string id = S("SELECT semNameId FROM semesterNames WHERE semesterName='IT STD8'");
            Assert.NotEqual("", id);
            var g3 = Get<DataGridView>(f, "g3");
            CellClick(f, "g3", "g3_CellClick_1", RowOf(g3, 2, "IT STD8"), 0);
            Text(f, "txtAcronym3", "IT8X");
            Pick(f, "cmbPrmoSem3", "IT STD2");
            Click(f, "btnEditStandard");
            Assert.Equal("IT8X", S("SELECT acronym FROM semesterNames WHERE semNameId=" + id));
            Assert.Equal("952", S("SELECT pSemNameId FROM semesterNames WHERE semNameId=" + id));
            Assert.Equal("IT STD2", Cell(g3, RowOf(g3, 2, "IT STD8"), 5));
            CellClick(f, "g3", "g3_CellClick_1", RowOf(g3, 2, "IT STD8"), 0);
            Click(f, "btnRemoveStandard");
            Assert.Equal("0", S("SELECT COUNT(*) FROM semesterNames WHERE semNameId=" + id));
            Assert.DoesNotContain("IT STD8", Items(f, "cmbSemester4"));
            fx.Messages.Clear();
            CellClick(f, "g3", "g3_CellClick_1", RowOf(g3, 2, "IT STD1"), 0);
            Click(f, "btnRemoveStandard");
            Assert.Contains(fx.Messages, m => m.Contains("Standard Activation entries exist"));
            Assert.Equal("1", S("SELECT COUNT(*) FROM semesterNames WHERE semNameId=951"));
            f.Close();
        }

        // The compulsory entries of each tab: a missing one is told and nothing is saved.
        [Fact]
        public void CoursesRefuseMissingEntries()
        {
            var f = fx.Open("Courses", "normal");
            string counts = "SELECT (SELECT COUNT(*) FROM studentCourses) + (SELECT COUNT(*) FROM semesterNames) + (SELECT COUNT(*) FROM semesterMaster) + (SELECT COUNT(*) FROM classdivisions)";
            string before = S(counts);
            fx.Messages.Clear();
            Click(f, "btnAdd");
            Click(f, "btnAddStandard");
            Click(f, "btnAddStd");
            Click(f, "btnAddDiv");
            Assert.Equal(new[] { Get<Label>(f, "lblCourse").Text + " Missing !!", "Check Compulsory Entries", "Check Compulsory Entries", "Check * Compulsory Entries" }, fx.Messages);
            Assert.Equal(before, S(counts));
            f.Close();
        }

        // Courses jobs 6, 8-10: a standard name, its activation in a batch with seats (and a default
        // division), its seats edited, a second activation of a class refused, then removing the
        // activation, after which the course's activations of every year are listed.
        [Fact]
        public void StandardNameActivateAndRemove()
        {
            var f = fx.Open("Courses", "normal");
            Text(f, "txtSemester3", "IT STD9");
            Text(f, "txtAcronym3", "IT9");
            Text(f, "txtDisplayOrder3", "7");
            Click(f, "btnAddStandard");
            Assert.Equal("IT9", S("SELECT acronym FROM semesterNames WHERE semesterName='IT STD9'"));
            Assert.Equal("7", S("SELECT displayOrder FROM semesterNames WHERE semesterName='IT STD9'"));
            Pick(f, "cmbCourse4", "IT COURSE");
            Pick(f, "cmbBatch4", "2030-2031");
            Pick(f, "cmbSemester4", "IT STD9");
            Text(f, "txtSeatAlloted", "45");
            Text(f, "txtSeatFilled", "3");
            Click(f, "btnAddStd");
            string smId = S("SELECT sm.smId FROM semesterMaster sm JOIN semesterNames sn ON sm.semNameId=sn.semNameId WHERE sn.semesterName='IT STD9'");
            Assert.Equal("45", S("SELECT totalSeats FROM semesterMaster WHERE smId=" + smId));
            Assert.Equal("1", S("SELECT COUNT(*) FROM classdivisions WHERE smId=" + smId));
            // Issue 32.2: the default division shows its name in the class's division list.
            Pick(f, "cmbBatch5", "2030-2031");
            Pick(f, "cmbCourse5", "IT COURSE");
            Pick(f, "cmbSemester5", "IT STD9");
            Assert.Equal("A", Cell(Get<DataGridView>(f, "g5"), 0, 2));
            var g4 = Get<DataGridView>(f, "g4");
            CellClick(f, "g4", "g4_CellClick", RowOf(g4, 2, "IT STD9"), 1);
            Assert.Equal("3", Get<TextBox>(f, "txtSeatFilled").Text);
            // 'c' in a seat box restores that box's column of the row (not the next column), and
            // typing writes the row's own column.
            Text(f, "txtSeatFilled", "");
            Call(f, "txtSeatAlloted_KeyPress", Get<TextBox>(f, "txtSeatFilled"), new KeyPressEventArgs('c'));
            Assert.Equal("3", Get<TextBox>(f, "txtSeatFilled").Text);
            Text(f, "txtSeatAlloted", "");
            Call(f, "txtSeatAlloted_KeyPress", Get<TextBox>(f, "txtSeatAlloted"), new KeyPressEventArgs('c'));
            Assert.Equal("45", Get<TextBox>(f, "txtSeatAlloted").Text);
            Text(f, "txtSeatAlloted", "50");
            Call(f, "txtSeatAlloted_KeyUp", Get<TextBox>(f, "txtSeatAlloted"), new KeyEventArgs(Keys.D0));
            int std9 = RowOf(g4, 2, "IT STD9");
            Assert.Equal(new[] { "50", "3" }, new[] { Cell(g4, std9, 6), Cell(g4, std9, 7) });
            Click(f, "btnEditStd");
            Assert.Equal("50", S("SELECT totalSeats FROM semesterMaster WHERE smId=" + smId));
            Assert.Equal("50", Cell(g4, RowOf(g4, 2, "IT STD9"), 6));
            fx.Messages.Clear();
            Pick(f, "cmbBatch4", "2030-2031");
            Pick(f, "cmbSemester4", "IT STD1");
            Click(f, "btnAddStd");
            Assert.Contains("IT STD1 Entry Exists", fx.Messages);
            Assert.Equal("1", S("SELECT COUNT(*) FROM semesterMaster WHERE bmId=951 AND semNameId=951 AND courseId=951"));
            CellClick(f, "g4", "g4_CellClick", RowOf(g4, 2, "IT STD9"), 1);
            Click(f, "btnRemoveStd");
            Assert.Equal("0", S("SELECT COUNT(*) FROM semesterMaster WHERE smId=" + smId));
            var shown = Enumerable.Range(0, g4.RowCount).Select(r => Cell(g4, r, 2) + "/" + Cell(g4, r, 3)).ToList();
            Assert.DoesNotContain("IT STD9/2030-2031", shown);
            Assert.Contains("IT STD1/2030-2031", shown);
            f.Close();
        }

        // Courses jobs 11-13 and the look-ups of 14: list a class's divisions, refuse to remove a
        // division that has students (checked against the clicked row's division), add one, edit
        // it and remove it.
        [Fact]
        public void DivisionListAddAndGuardedRemove()
        {
            var f = fx.Open("Courses", "normal");
            Pick(f, "cmbBatch5", "2030-2031");
            Pick(f, "cmbCourse5", "IT COURSE");
            Pick(f, "cmbSemester5", "IT STD1");
            var g5 = Get<DataGridView>(f, "g5");
            Assert.Equal(3, g5.RowCount);
            // Click ITB first, then ITA (which has a student): removing ITA must be refused.
            CellClick(f, "g5", "g5_CellClick", RowOf(g5, 2, "ITB"), 1);
            CellClick(f, "g5", "g5_CellClick", RowOf(g5, 2, "ITA"), 1);
            fx.Messages.Clear();
            Click(f, "btnRemoveDiv");
            Assert.Equal("1", S("SELECT COUNT(*) FROM classdivisions WHERE cdId=951"));
            Assert.Contains(fx.Messages, m => m.Contains("Admission"));
            Click(f, "btnClear5");
            AppFixture.Query("IF NOT EXISTS (SELECT 1 FROM divisions WHERE division='ITC') INSERT INTO divisions (division) VALUES ('ITC')");
            Get<ComboBox>(f, "cmbDivision5").Items.Add("ITC");
            Pick(f, "cmbDivision5", "ITC");
            // The look-ups: a block's one hall is picked, and a teacher's number shows the name.
            Pick(f, "cmbBlock", "IT BLOCK");
            Assert.Equal("IT-101", Get<ComboBox>(f, "cmbHallNo").Text);
            Pick(f, "cmbMedium", "IT MEDIUM");
            Pick(f, "cmbEmpNo", "IT-T1");
            Assert.Equal("IT TEACHER", Get<Label>(f, "lblEmployeeName").Text);
            Text(f, "txtStrength", "35");
            Click(f, "btnAddDiv");
            const string itc = "SELECT cd.{0} FROM classdivisions cd JOIN divisions d ON cd.divisionId=d.divisionId WHERE cd.smId=951 AND d.division='ITC'";
            Assert.Equal("35", S(string.Format(itc, "strength")));
            Assert.Equal("IT-101", Cell(g5, RowOf(g5, 2, "ITC"), 6));
            // Edit the new division's strength, then remove it (no student is in it).
            CellClick(f, "g5", "g5_CellClick", RowOf(g5, 2, "ITC"), 1);
            Text(f, "txtStrength", "36");
            Click(f, "btnEditDiv");
            Assert.Equal("36", S(string.Format(itc, "strength")));
            Assert.Equal(4, g5.RowCount);
            CellClick(f, "g5", "g5_CellClick", RowOf(g5, 2, "ITC"), 1);
            Click(f, "btnRemoveDiv");
            Assert.Equal("", S(string.Format(itc, "cdId")));
            Assert.Equal(3, g5.RowCount);
            f.Close();
        }

        // DivisionAllotment jobs 1-3: list a class's students (none without a class), give one a
        // division and class number, save all rows or the current one; All fills every row.
        [Fact]
        public void AllotmentListsClassAndSavesDivisionAndClassNo()
        {
            var f = fx.Open("DivisionAllotment", "normal");
            fx.Messages.Clear();
            Click(f, "btnAdd");
            Assert.Contains(fx.Messages, m => m.EndsWith(" Missing !!"));
            Pick(f, "cmbBatch", "2030-2031");
            Pick(f, "cmbCourse", "IT COURSE");
            Pick(f, "cmbSemester", "IT STD1");
            var g1 = Get<DataGridView>(f, "g1");
            Assert.Equal(3, g1.RowCount);
            int ben = RowOf(g1, 1, "IT952");
            CellClick(f, "g1", "g1_CellClick", ben, 1);
            Pick(f, "cmbDivision2", "ITB");
            Text(f, "txtClassNo", "2");
            Call(f, "txtAdmnNo_KeyUp", Get<TextBox>(f, "txtClassNo"), new KeyEventArgs(Keys.D2));
            Click(f, "btnAdd");
            Assert.Equal("952", S("SELECT divisionId FROM admissionMaster WHERE amId=952"));
            Assert.Equal("2", S("SELECT classNo FROM admissionMaster WHERE amId=952"));
            // A class number already given in the same division is refused and nothing is saved.
            CellClick(f, "g1", "g1_CellClick", RowOf(g1, 1, "IT951"), 1);
            Pick(f, "cmbDivision2", "ITB");
            Text(f, "txtClassNo", "2");
            Call(f, "txtAdmnNo_KeyUp", Get<TextBox>(f, "txtClassNo"), new KeyEventArgs(Keys.D2));
            fx.Messages.Clear();
            Click(f, "btnAdd");
            Assert.Contains(fx.Messages, m => m.StartsWith("Duplicate Class No"));
            Assert.Equal("951", S("SELECT divisionId FROM admissionMaster WHERE amId=951"));
            // OK on one row saves that row alone (IT951's changed row above stays unsaved).
            CellClick(f, "g1", "g1_CellClick", ben, 1);
            Text(f, "txtClassNo", "4");
            Call(f, "txtAdmnNo_KeyUp", Get<TextBox>(f, "txtClassNo"), new KeyEventArgs(Keys.D4));
            Click(f, "btnAddSingle");
            Assert.Equal("4", S("SELECT classNo FROM admissionMaster WHERE amId=952"));
            Assert.Equal("951", S("SELECT divisionId FROM admissionMaster WHERE amId=951"));
            // All gives every row the picked division.
            Pick(f, "cmbDivision2", "ITA");
            Click(f, "btnAll");
            Assert.All(new[] { 0, 1 }, r => Assert.Equal("ITA", Cell(g1, r, 6)));
            f.Close();
        }

        // DivisionAllotment: a user without the STUDENT MODULE permission (staff, who has the students
        // menu) is refused and the page closes.
        [Fact]
        public void AllotmentRefusedWithoutStudentModule()
        {
            fx.Messages.Clear();
            var f = fx.OpenAs(3, "DivisionAllotment", "normal");
            Assert.Contains("YOU ARE NOT AUTHORISED TO THIS PAGE", fx.Messages);
            Assert.True(f.IsDisposed);
        }

        // DivisionAllotment job 12: fee collection, the division page (Tag "dvn") and the class's
        // student reports (Tag class + ";inner") open modally from the allotment and close.
        [Fact]
        public void AllotmentOpensRelatedForms()
        {
            var f = fx.Open("DivisionAllotment", "normal");
            Pick(f, "cmbBatch", "2030-2031");
            Pick(f, "cmbCourse", "IT COURSE");
            Pick(f, "cmbSemester", "IT STD1");
            bool fee = false;
            object courses = null, reports = null;
            string cls = null;
            OnDialog<FeeCollection>(d => fee = true);
            Click(f, "btnAdmnFee");
            Assert.True(fee);
            OnDialog<Courses>(d => courses = d.Tag);
            Click(f, "btnAddDivision");
            Assert.Equal("dvn", courses);
            OnDialog<StudentReports>(d => { reports = d.Tag; cls = Get<ComboBox>(d, "cmbSemester").Text; });
            Call(f, "linkLabel1_LinkClicked", Get<LinkLabel>(f, "lnkStudentReports"), null);
            Assert.Equal("IT STD1;inner", reports);
            Assert.Equal("IT STD1", cls);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), x => x.Visible && (x is FeeCollection || x is Courses || x is StudentReports));
            f.Close();
        }

        // DivisionAllotment job 13: the help of each mode names the class term read from the
        // settings (read after the STUDENT MODULE check of the logged-in user), and each page's
        // Close closes the form.
        [Fact]
        public void AllotmentHelpAndClose()
        {
            string saved = S("SELECT entryValue FROM registryTable WHERE fentry='semester'"), term = "IT CLASS";
            Exec("UPDATE registryTable SET entryValue='" + term + "' WHERE fentry='semester'");
            Form f;
            try { f = fx.Open("DivisionAllotment", "normal"); }
            finally { Exec("UPDATE registryTable SET entryValue='" + saved + "' WHERE fentry='semester'"); }
            fx.Messages.Clear();
            Click(f, "btnHelp");
            Assert.StartsWith("Division Allotment", fx.Messages.Single());
            Assert.Contains("Select " + term + " -> Select All", fx.Messages[0]);
            Click(f, "button1");
            Assert.True(f.IsDisposed);
            term = S("SELECT entryValue FROM registryTable WHERE fentry='semester'");
            f = VanFee();
            fx.Messages.Clear();
            Click(f, "btnHelp");
            Click(f, "button7");
            Click(f, "button9");
            Assert.Equal(3, fx.Messages.Count);
            Assert.StartsWith(CModule.installemtHelp(), fx.Messages[0]);
            Assert.Contains("1.  Select " + term + "-> Select", fx.Messages[0]);
            Assert.StartsWith("(I)How to Add  Van Fee of a student?", fx.Messages[1]);
            Assert.Contains("Click on S# of the Student", fx.Messages[2]);
            Click(f, "button8");
            Assert.True(f.IsDisposed);
        }

        // DivisionAllotment job 9: the year-wise status list of a class.
        [Fact]
        public void AllotmentYearWiseStatusList()
        {
            var f = fx.Open("DivisionAllotment", "normal");
            Pick(f, "cmbBatch4", "2030-2031");
            Pick(f, "cmbCourse4", "IT COURSE");
            Pick(f, "cmbSemester4", "IT STD1");
            Click(f, "btnSearch4");
            var g4 = Get<DataGridView>(f, "g4");
            Assert.Contains(Enumerable.Range(0, g4.RowCount).Select(r => Convert.ToString(g4.Rows[r].Cells[1].Value)), v => v == "IT951");
            f.Close();
        }

        // Courses job 14: the masters it opens add a division, a block, a medium and a class teacher,
        // each then offered in its list.
        [Fact]
        public void CoursesMastersAddToLists()
        {
            var f = fx.Open("Courses", "normal");
            OnDialog<Miscellaneous>(d => { Text(d, "txtMainField", "ITD"); Click(d, "btnAdd"); });
            Click(f, "btnNewDivision");
            Assert.Contains("ITD", Items(f, "cmbDivision5"));
            OnDialog<Miscellaneous>(d => { Text(d, "txtMainField", "IT ANNEX"); Click(d, "btnAdd"); });
            Call(f, "linlBlock_LinkClicked", null, null);
            Assert.Contains("IT ANNEX", Items(f, "cmbBlock"));
            OnDialog<SubjectsInStd>(d => { Text(d, "txtSubject", "IT TAMIL"); Get<CheckBox>(d, "chkLanguage").Checked = true; Click(d, "btnAdd"); });
            Click(f, "btnMedium");
            Assert.Contains("IT TAMIL", Items(f, "cmbMedium"));
            OnDialog<EmployeeMaster>(d =>
            {
                Text(d, "txtEmployeeNo", "IT-T2"); Text(d, "txtEmployee", "IT TEACHER2");
                Pick(d, "cmbDesignation", "TEACHER"); Click(d, "btnAdd");
            });
            Call(f, "linkLabel1_LinkClicked", null, null);
            Assert.Contains("IT-T2", Items(f, "cmbEmpNo"));
            // The rooms and settings pages open in their "NA" mode and close again.
            object room = null, settings = null;
            OnDialog<RoomManagement>(d => room = d.Tag);
            Click(f, "btnNewRoom");
            Assert.Equal("NA", room);
            OnDialog<SchoolSettings>(d => settings = d.Tag);
            Click(f, "btnSettings");
            Assert.Equal("NA", settings);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), x => x.Visible && (x is RoomManagement || x is SchoolSettings));
            f.Close();
        }

        // Courses job 15: the help texts name the form's terms; clear empties an entry; close.
        [Fact]
        public void CoursesHelpClearClose()
        {
            var f = fx.Open("Courses", "normal");
            fx.Messages.Clear();
            foreach (var b in new[] { "btnHelp", "btnHelp1", "btnHelp2", "btnHelp3", "btnHelpStandard" }) Click(f, b);
            Assert.Equal(5, fx.Messages.Count);
            Assert.Contains("How to Add " + Get<Label>(f, "lblDivision5").Tag, fx.Messages[3]);
            Text(f, "txtBatch", "IT X");
            Click(f, "btnClear2");
            Assert.Equal("", Get<TextBox>(f, "txtBatch").Text);
            // Clear after a row click returns to adding: the next OK makes a new course.
            CellClick(f, "g1", "g1_CellClick", RowOf(Get<DataGridView>(f, "g1"), 2, "IT COURSE"), 1);
            Click(f, "btnnClear1");
            Assert.Equal("", Get<TextBox>(f, "txtCourseName").Text);
            Assert.True(Get<Button>(f, "btnAdd").Enabled);
            Assert.False(Get<Button>(f, "btnEdit").Enabled);
            Click(f, "btnClose");
            Assert.True(f.IsDisposed);
        }

        // DivisionAllotment job 11: picking a division reads its details without error, and the
        // search then lists that division's students alone.
        [Fact]
        public void AllotmentDivisionPickListsItsStudents()
        {
            var f = fx.Open("DivisionAllotment", "normal");
            Pick(f, "cmbBatch", "2030-2031");
            Pick(f, "cmbCourse", "IT COURSE");
            Pick(f, "cmbSemester", "IT STD1");
            fx.Messages.Clear();
            Pick(f, "cmbDivision", "ITA");
            Assert.Empty(fx.Messages);
            Click(f, "btnSearch");
            var g1 = Get<DataGridView>(f, "g1");
            Assert.Equal(2, g1.RowCount);
            Assert.Equal("IT951", g1.Rows[0].Cells[1].Value);
            f.Close();
        }

        // DivisionAllotment jobs 4 and 10 (fee mode): last year's van fee and rate copied to the
        // students with a bus and shown again; a bus added through the master joins the bus list.
        [Fact]
        public void VanFeeSameAsLastYearAndNewBus()
        {
            var f = VanFee();
            Click(f, "btnSame2PrevYr");
            Assert.Equal("300", S("SELECT vanFee FROM admissionMaster WHERE amId=951"));
            Assert.Equal("50", S("SELECT tfRate FROM admissionMaster WHERE amId=951"));
            var g1 = Get<DataGridView>(f, "g1");
            Assert.Equal("300", g1.Rows[RowOf(g1, 1, "IT951")].Cells[9].Value);
            OnDialog<Miscellaneous>(d => { Text(d, "txtMainField", "IT-BUS2"); Click(d, "btnAdd"); });
            Click(f, "btnNewBus");
            Assert.Contains("IT-BUS2", Items(f, "cmbDivision2"));
            f.Close();
        }

        // DivisionAllotment jobs 5-6 (fee mode): a student's instalment amounts shown from the class
        // rates, one changed and saved as the student's own, and shown again.
        [Fact]
        public void VanFeeStudentInstalmentsShowAndSave()
        {
            var f = VanFee();
            var g22 = Get<DataGridView>(f, "g22");
            CellClick(f, "g2", "g2_CellClick", RowOf(Get<DataGridView>(f, "g2"), 1, "IT951"), 1);
            Assert.Equal(new object[] { "1", "1000", "200" }, new[] { 0, 1, 2 }.Select(c => g22.Rows[0].Cells[c].Value));
            Assert.Equal("200", g22.Rows[1].Cells[2].Value);
            CellClick(f, "g22", "g22_CellClick", 1, 2);
            Text(f, "txtFee2", "150");
            Call(f, "txtCLab2_KeyUp", Get<TextBox>(f, "txtFee2"), new KeyEventArgs(Keys.D0));
            Click(f, "btnSubmit");
            Assert.Equal("150", S("SELECT feeamount FROM semFeeStudentSub WHERE amId=951 AND typeId=951 AND instalment=2 AND feeId=952"));
            Assert.Equal("4", S("SELECT COUNT(*) FROM semFeeStudentSub WHERE amId=951 AND typeId=951"));
            g22.Rows[1].Cells[2].Value = "";
            CellClick(f, "g2", "g2_CellClick", RowOf(Get<DataGridView>(f, "g2"), 1, "IT951"), 1);
            Assert.Equal("150", g22.Rows[1].Cells[2].Value);
            // The main page's Installments link shows the student clicked there, not the one last shown.
            CellClick(f, "g1", "g1_CellClick", RowOf(Get<DataGridView>(f, "g1"), 1, "IT952"), 1);
            Call(f, "linkLabel1_Click", null, EventArgs.Empty);
            Assert.Equal("200", g22.Rows[1].Cells[2].Value);
            f.Close();
        }

        // Instalment rows beyond those of the student shown before, one lacking a fee head (IT951's
        // own instalments 3 and 4 have IT VAN alone): the row shows the fee it has, and it saves
        // with 0 for the missing head.
        [Fact]
        public void VanFeeInstalmentMissingAFeeHeadSaves()
        {
            const string clear = "DELETE FROM semFeeStudentSub WHERE amId=951;DELETE FROM semFeeStudentSub2 WHERE amId=951;";
            Exec(clear + "INSERT INTO semFeeStudentSub (amId, instalment, typeId, feeId, feeamount, rms) VALUES (951, 3, 951, 952, 120, 'S');" +
                "INSERT INTO semFeeStudentSub (amId, instalment, typeId, feeId, feeamount, rms) VALUES (951, 4, 951, 952, 120, 'S')");
            try
            {
                var f = VanFee();
                var g2 = Get<DataGridView>(f, "g2");
                CellClick(f, "g2", "g2_CellClick", RowOf(g2, 1, "IT952"), 1);
                CellClick(f, "g2", "g2_CellClick", RowOf(g2, 1, "IT951"), 1);
                CellClick(f, "g22", "g22_CellClick", 3, 2);
                Assert.Equal("120", Get<TextBox>(f, "txtFee2").Text);
                Click(f, "btnSubmit");
                const string fee = "SELECT feeamount FROM semFeeStudentSub WHERE amId=951 AND typeId=951 AND instalment=4 AND feeId=";
                Assert.Equal(new[] { "0", "120" }, new[] { S(fee + "951"), S(fee + "952") });
                f.Close();
            }
            finally { Exec(clear); }
        }

        // Fee mode: a fee type with one fee hides the second fee's box and column, and the type
        // with two fees picked again shows them again.
        [Fact]
        public void VanFeeTypeWithMoreFeesShowsItsFeesAgain()
        {
            var f = VanFee();
            var ft = Get<ComboBox>(f, "cmbFeeType");
            var g22 = Get<DataGridView>(f, "g22");
            Assert.True(g22.Columns[2].Visible);
            ft.SelectedItem = ft.Items.Cast<DataItem>().First(i => i.idField == 953);
            Assert.False(g22.Columns[2].Visible);
            ft.SelectedItem = ft.Items.Cast<DataItem>().First(i => i.idField == 951);
            Assert.Equal("It Van", Get<Label>(f, "lblFee2").Text);
            Assert.True(g22.Columns[2].Visible);
            Assert.Contains(Get<TextBox>(f, "txtFee2"), Get<TableLayoutPanel>(f, "tabMiddle2").Controls.Cast<Control>());
            f.Close();
        }

        // DivisionAllotment jobs 7-8 (fee mode): the instalment-wise rates of a class with its grand
        // total, exported to fee_Report.xls.
        [Fact]
        public void VanFeeClassRatesToExcel()
        {
            var f = VanFee();
            Pick(f, "cmbBatch3", "2030-2031");
            Pick(f, "cmbCourse3", "IT COURSE");
            Pick(f, "cmbSemester3", "IT STD1");
            Click(f, "btnSearch3");
            var g3 = Get<DataGridView>(f, "g3");
            Assert.Equal("It Tuition", g3.Columns[2].HeaderText);
            Assert.Equal("4,000.00", g3.Rows[RowOf(g3, 1, "GRAND TOTAL")].Cells[2].Value);
            Assert.StartsWith("1000.00", (string)g3.Rows[RowOf(g3, 1, "IT951,IT ANN") + 1].Cells[2].Value);
            string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
            System.IO.Directory.CreateDirectory(media);
            System.IO.File.Delete(media + "fee_Report.xls");
            Click(f, "btnToExcel3");
            string text = XlsText(media + "fee_Report.xls");
            Assert.Contains("IT951,IT ANN", text);
            Assert.Contains("GRAND TOTAL", text);
            f.Close();
        }
    }
}
