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
    public class CoursesTests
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
            // IT FEETYPE has IT TUITION 1000 and IT VAN 200 in each of two instalments.
            AppFixture.Query(
                "SET IDENTITY_INSERT buses ON;INSERT INTO buses (busId, busNo) VALUES (951, 'IT-BUS1');SET IDENTITY_INSERT buses OFF;UPDATE studentMaster SET busId=951 WHERE studId=951;" +
                "SET IDENTITY_INSERT admissionMaster ON;INSERT INTO admissionMaster (amId, studId, smId, divisionId, classNo, statusId, newAdmn, vanFee, tfRate) VALUES (950, 951, 950, 0, 0, 3, 'Y', 300, 50);SET IDENTITY_INSERT admissionMaster OFF;" +
                "INSERT INTO feeTypes (feeTypeId, feeType, caption) VALUES (951, 'IT FEETYPE', 'IT Fee');" +
                "SET IDENTITY_INSERT fees ON;INSERT INTO fees (feeId, fee, amount, displayOrder, cfns, cfos) VALUES (951, 'IT TUITION', 1000, 1, 'Y', 'Y');" +
                "INSERT INTO fees (feeId, fee, amount, displayOrder, cfns, cfos) VALUES (952, 'IT VAN', 200, 2, 'Y', 'Y');SET IDENTITY_INSERT fees OFF;" +
                "INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (951, 951);INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (952, 951);" +
                "SET IDENTITY_INSERT semFeeMaster ON;INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (951, 951, 1, 951, '2030-07-01');" +
                "INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (952, 951, 2, 951, '2030-10-01');SET IDENTITY_INSERT semFeeMaster OFF;" +
                "INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (951, 951, 1000);INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (951, 952, 200);" +
                "INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (952, 951, 1000);INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (952, 952, 200);");
        }

        static int RowOf(DataGridView g, int c, string v) => Enumerable.Range(0, g.RowCount).First(r => Convert.ToString(g.Rows[r].Cells[c].Value) == v);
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
            Application.DoEvents();
            return f;
        }

        // Courses job 1: add a course, edit it from its grid row, remove it.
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

        // Courses jobs 6, 9, 10: a standard name, its activation in a batch with seats (and a default
        // division), then removing the activation.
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
            var g4 = Get<DataGridView>(f, "g4");
            CellClick(f, "g4", "g4_CellClick", RowOf(g4, 2, "IT STD9"), 1);
            Assert.Equal("3", Get<TextBox>(f, "txtSeatFilled").Text);
            // 'c' in the filled-seats box restores the filled seats of the row, not the fee column.
            Text(f, "txtSeatFilled", "");
            Call(f, "txtSeatAlloted_KeyPress", Get<TextBox>(f, "txtSeatFilled"), new KeyPressEventArgs('c'));
            Assert.Equal("3", Get<TextBox>(f, "txtSeatFilled").Text);
            Click(f, "btnRemoveStd");
            Assert.Equal("0", S("SELECT COUNT(*) FROM semesterMaster WHERE smId=" + smId));
            Assert.DoesNotContain(Enumerable.Range(0, g4.RowCount).Select(r => Convert.ToString(g4.Rows[r].Cells[2].Value)), v => v == "IT STD9");
            f.Close();
        }

        // Courses jobs 11-13: list a class's divisions, add one, and refuse to remove a division that
        // has students while the checked division is the clicked row's.
        [Fact]
        public void DivisionListAddAndGuardedRemove()
        {
            var f = fx.Open("Courses", "normal");
            Pick(f, "cmbBatch5", "2030-2031");
            Pick(f, "cmbCourse5", "IT COURSE");
            Pick(f, "cmbSemester5", "IT STD1");
            Application.DoEvents();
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
            Pick(f, "cmbBlock", "IT BLOCK");
            Application.DoEvents();
            Pick(f, "cmbHallNo", "IT-101");
            Pick(f, "cmbMedium", "IT MEDIUM");
            Pick(f, "cmbEmpNo", "IT-T1");
            Text(f, "txtStrength", "35");
            Click(f, "btnAddDiv");
            Assert.Equal("35", S("SELECT cd.strength FROM classdivisions cd JOIN divisions d ON cd.divisionId=d.divisionId WHERE cd.smId=951 AND d.division='ITC'"));
            f.Close();
        }

        // DivisionAllotment jobs 1-3: list a class's students, give one a division and class number, save all.
        [Fact]
        public void AllotmentListsClassAndSavesDivisionAndClassNo()
        {
            var f = fx.Open("DivisionAllotment", "normal");
            Pick(f, "cmbBatch", "2030-2031");
            Pick(f, "cmbCourse", "IT COURSE");
            Pick(f, "cmbSemester", "IT STD1");
            Application.DoEvents();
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
            f.Close();
        }

        // DivisionAllotment job 9: the year-wise status list of a class.
        [Fact]
        public void AllotmentYearWiseStatusList()
        {
            var f = fx.Open("DivisionAllotment", "normal");
            Pick(f, "cmbBatch4", "2030-2031");
            Pick(f, "cmbCourse4", "IT COURSE");
            Pick(f, "cmbSemester4", "IT STD1");
            Application.DoEvents();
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
            Application.DoEvents();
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

        // DivisionAllotment jobs 7-8 (fee mode): the instalment-wise rates of a class with its grand
        // total, exported to fee_Report.xls.
        [Fact]
        public void VanFeeClassRatesToExcel()
        {
            var f = VanFee();
            Pick(f, "cmbBatch3", "2030-2031");
            Pick(f, "cmbCourse3", "IT COURSE");
            Pick(f, "cmbSemester3", "IT STD1");
            Application.DoEvents();
            Click(f, "btnSearch3");
            var g3 = Get<DataGridView>(f, "g3");
            Assert.Equal("It Tuition", g3.Columns[2].HeaderText);
            Assert.Equal("4,000.00", g3.Rows[RowOf(g3, 1, "GRAND TOTAL")].Cells[2].Value);
            Assert.StartsWith("1000.00", (string)g3.Rows[RowOf(g3, 1, "IT951,IT ANN") + 1].Cells[2].Value);
            string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
            System.IO.Directory.CreateDirectory(media);
            System.IO.File.Delete(media + "fee_Report.xls");
            Click(f, "btnToExcel3");
            string text;
            using (var s = System.IO.File.OpenRead(media + "fee_Report.xls"))
            {
                var sh = new NPOI.HSSF.UserModel.HSSFWorkbook(s).GetSheetAt(0);
                text = string.Join("|", Enumerable.Range(0, sh.LastRowNum + 1).Select(sh.GetRow).Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString()));
            }
            Assert.Contains("IT951,IT ANN", text);
            Assert.Contains("GRAND TOTAL", text);
            f.Close();
        }
    }
}
