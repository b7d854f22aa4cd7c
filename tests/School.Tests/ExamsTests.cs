/*
 * Drives the exam forms end to end through the fixture's shared application and database. The
 * constructor seeds one class with two subjects, one pupil, an aspect and a chain of captions, and
 * keeps the class and pupil ids in static fields for every test. Each test opens a form, fills its
 * controls and clicks its buttons through the Ui helpers, then checks the tables with direct
 * queries. Grid clicks call the form's private CellClick handlers by reflection, so the tests do
 * not depend on mouse events. Exams and rows a test adds are removed again at its end.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>FaSubjects (exams, maximum marks, scores), ExamReport (progress card) and
    /// ExtraAssessmentMaster (grades, a pupil's ticks), against class "STD 8X" [2030-31] of course
    /// "CCE COURSE", division "A8", subjects MATHS8X and SCIENCE8X, pupil EX801.</summary>
    [Collection("app")]
    public class ExamsTests
    {
        /// <summary>
        /// Gives access to Open, Messages, Answer and Main, so dialogs and message boxes are
        /// captured, not shown.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// Static, because xUnit builds a new instance for every test; the flag keeps the seed to
        /// one run per process, and smId and studId carry the seeded ids to every later instance.
        /// </summary>
        static bool seeded;
        static int smId, studId;

        public ExamsTests(AppFixture fx)
        {
            this.fx = fx;
            // Only the first constructed instance seeds. A second run of these inserts would add
            // duplicate names that the scalar lookups below could not tell apart.
            if (seeded) return;
            seeded = true;
            Exec("INSERT INTO studentCourses(course) VALUES('CCE COURSE');INSERT INTO batchMaster(batchName,dateFrom) VALUES('2030-31','2030-06-01');" +
                "INSERT INTO divisions(division) VALUES('A8');INSERT INTO terms(term) VALUES('TERM 8X');" +
                "INSERT INTO subjects(subjectCode,fSubject,fLanguage,displayOrder) VALUES('M8','MATHS8X','N',1);" +
                "INSERT INTO subjects(subjectCode,fSubject,fLanguage,displayOrder) VALUES('S8','SCIENCE8X','N',2);" +
                "INSERT INTO aspects(aspect,code) VALUES('READING 8X','RD8')");
            // FA1 may already be there from other seeding, so it is added only when the lookup
            // returns null.
            if (AppFixture.Scalar("SELECT nameId FROM examNames WHERE examCode='FA1'") == null)
                Exec("INSERT INTO examNames(examCode,examName,fstId) VALUES('FA1','FORMATIVE ONE',0)");
            // The ids come from identity columns, so each is read back by its unique name before
            // it is used in the rows that refer to it.
            string course = AppFixture.Scalar("SELECT courseId FROM studentCourses WHERE course='CCE COURSE'").ToString();
            string bm = AppFixture.Scalar("SELECT bmId FROM batchMaster WHERE batchName='2030-31'").ToString();
            string div = AppFixture.Scalar("SELECT divisionId FROM divisions WHERE division='A8'").ToString();
            Exec("INSERT INTO semesterNames(semesterName,acronym,displayOrder,relatedCourseId,currentBmId) VALUES('STD 8X','VIIIX',8," + course + "," + bm + ")");
            string sn = AppFixture.Scalar("SELECT semNameId FROM semesterNames WHERE semesterName='STD 8X'").ToString();
            Exec("INSERT INTO semesterMaster(semNameId,bmId,courseId) VALUES(" + sn + "," + bm + "," + course + ")");
            smId = Convert.ToInt32(AppFixture.Scalar("SELECT smId FROM semesterMaster WHERE semNameId=" + sn));
            // Both subjects are marked main 'Y' and keep the subject's own display order, so
            // MATHS8X (order 1) comes first in every subject grid.
            Exec("INSERT INTO classdivisions(smId,divisionId) VALUES(" + smId + "," + div + ");" +
                "INSERT INTO semesterSubjects(smId,subjectId,main,displayOrder) SELECT " + smId + ",subjectId,'Y',displayOrder FROM subjects WHERE fSubject IN ('MATHS8X','SCIENCE8X')");
            Exec("INSERT INTO studentMaster(usrNo,regDate,student,gender,dob,smId,divisionId,semNameId,statusId,statusDate) VALUES('EX801','2030-06-01','EXAM PUPIL','M','2018-01-01'," +
                smId + "," + div + "," + sn + ",1,'2030-06-01')");
            studId = Convert.ToInt32(AppFixture.Scalar("SELECT studId FROM studentMaster WHERE usrNo='EX801'"));
            // The pupil is enrolled with class number 1; a later test copies this row to add class
            // numbers 2 and 3.
            Exec("INSERT INTO admissionMaster(studId,smId,divisionId,classNo,statusId,statusDate) VALUES(" + studId + "," + smId + "," + div + ",1,2,'2030-06-01');" +
                "INSERT INTO studentParentSub(studId,father) VALUES(" + studId + ",'EXAM FATHER');INSERT INTO studentObSub(studId) VALUES(" + studId + ")");
            // Each caption level looks up its parent by caption text, so the three inserts must
            // run in this order.
            Exec("INSERT INTO captionMainPart(caption,displayOrder) VALUES('CO-SCHOLASTIC 8X',1)");
            Exec("INSERT INTO captionSubPart(cmpId,caption,displayOrder) SELECT cmpId,'LIFE SKILLS 8X',1 FROM captionMainPart WHERE caption='CO-SCHOLASTIC 8X'");
            Exec("INSERT INTO captionParticulars(cspId,caption,displayOrder) SELECT cspId,'THINKING 8X',1 FROM captionSubPart WHERE caption='LIFE SKILLS 8X'");
        }

        /// <summary>
        /// Calls a grid's click handler as a user click would, after moving the current cell to the
        /// clicked row.
        /// </summary>
        static void CellClick(Form f, string grid, int row, int col)
        {
            var g = Get<DataGridView>(f, grid);
            // The first visible cell is chosen because a DataGridView refuses a hidden cell as its
            // current cell.
            g.CurrentCell = g.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // Clicks on grid g32 are routed to the handler named g33_CellClick; every other grid
            // uses its own name plus "_CellClick".
            f.GetType().GetMethod(grid == "g32" ? "g33_CellClick" : grid + "_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { g, new DataGridViewCellEventArgs(col, row) });
            // Lets the messages the handler queued run before the test reads the form.
            Application.DoEvents();
        }

        Form OpenFaSubjects()
        {
            // The CBSESchool entry is 1 only while the form loads. The finally block puts it back
            // to 0 even when opening or picking fails.
            Exec("UPDATE registryTable SET entryValue='1' WHERE fentry='CBSESchool'");
            try
            {
                var f = fx.Open("FaSubjects", "menu");
                Pick(f, "cmbCourse", "CCE COURSE");
                Pick(f, "cmbBatch", "2030-31");
                Pick(f, "cmbSemester", "STD 8X");
                return f;
            }
            finally { Exec("UPDATE registryTable SET entryValue='0' WHERE fentry='CBSESchool'"); }
        }

        /// <summary>Defines FA1 for the class with MATHS8X out of 40 (job 1), and returns its examId.</summary>
        int DefineExam(Form f)
        {
            // The count before the save lets the test check that exactly one exam row was added.
            int old = Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM examMaster WHERE smId=" + smId));
            Click(f, "btnBatchSearch");
            Pick(f, "cmbExamCode", "FA1");
            Pick(f, "cmbTerm", "TERM 8X");
            Pick(f, "cmbMonthFrom", "June");
            Pick(f, "cmbMonthTo", "July");
            Get<TextBox>(f, "txtWeight").Text = "10";
            var g11 = Get<DataGridView>(f, "g11");
            Assert.Equal("MATHS8X", g11.Rows[0].Cells[3].Value);
            // Only MATHS8X gets a maximum (40). SCIENCE8X stays blank, so the save leaves it out.
            g11.Rows[0].Cells[5].Value = "40";
            Click(f, "btnAdd1");
            Assert.Contains("OK", fx.Messages);
            Assert.Equal(old + 1, Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM examMaster WHERE smId=" + smId)));
            // The highest examId of the class is the exam just added, because identity values
            // grow.
            return Convert.ToInt32(AppFixture.Scalar("SELECT MAX(examId) FROM examMaster WHERE smId=" + smId));
        }

        [Fact]
        public void An_exam_is_defined_with_its_subject_marks_and_removed_again()
        {
            var f = OpenFaSubjects();
            fx.Messages.Clear();
            // Gives one saved exam, MATHS8X out of 40 with weight 10, for the checks below.
            int examId = DefineExam(f);
            // Issue 43.41: a weight box left empty is refused with the missing-entry message.
            Get<TextBox>(f, "txtWeight").Text = "";
            Click(f, "btnAdd1");
            Assert.EndsWith("Weight Missing..", fx.Messages.Last());
            // a maximum mark typed with a letter fails the save, which is rolled back
            int exams = Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM examMaster WHERE smId=" + smId));
            Get<TextBox>(f, "txtWeight").Text = "10";
            // The maximum "4O" holds the letter O, not a zero, so it cannot be read as a number.
            Get<DataGridView>(f, "g11").Rows[0].Cells[5].Value = "4O";
            Click(f, "btnAdd1");
            Assert.Equal(exams, Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM examMaster WHERE smId=" + smId)));
            // The join gives one row for each subject mark of the exam.
            var r = AppFixture.Query("SELECT em.weight, em.dateFrom, em.dateTo, f.maxMark FROM examMaster em JOIN faSub1 f ON f.examId=em.examId WHERE em.examId=" + examId).Rows;
            Assert.Equal(1, r.Count); // SCIENCE8X had no mark and is left out
            Assert.Equal(10.0, Convert.ToDouble(r[0][0]));
            // The month range June to July is saved as a date at the end of July in the current
            // year, not in the class's batch year.
            Assert.Equal(new DateTime(DateTime.Now.Year, 7, 31), Convert.ToDateTime(r[0][2]));
            Assert.Equal(40, Convert.ToInt32(r[0][3]));
            // One markMaster row is created for the one subject that was given a maximum.
            Assert.Equal(1, Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM markMaster WHERE examId=" + examId)));
            Assert.Equal("FORMATIVE ONE", Get<Label>(f, "lblExamName").Text);

            var g1 = Get<DataGridView>(f, "g1");
            // Column 1 of g1 holds the examId. The new row at the foot of the grid is skipped
            // because its cells are empty.
            int row = g1.Rows.Cast<DataGridViewRow>().First(x => !x.IsNewRow && x.Cells[1].Value.ToString() == examId.ToString()).Index;
            // Selecting the exam row is what enables Remove.
            CellClick(f, "g1", row, 2);
            Assert.True(Get<Button>(f, "btnRemove").Enabled);
            Click(f, "btnRemove");
            Assert.Contains("DELETED SUCCESSFULLY", fx.Messages);
            // Removal clears both the exam and its subject maxima.
            Assert.Equal(0, Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM examMaster WHERE examId=" + examId)));
            Assert.Equal(0, Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM faSub1 WHERE examId=" + examId)));
            f.Close();
        }

        // Issue 45.58: a class with more than 49 subjects stops the subject list with its message and
        // leaves the connection free, so the class searched again with its two subjects lists them.
        [Fact]
        public void A_class_with_too_many_subjects_is_told_and_the_form_goes_on()
        {
            // The subquery is reused to attach, detach and delete the same extra subjects.
            const string extras = "SELECT subjectId FROM subjects WHERE fSubject LIKE 'EXTRA8X %'";
            // Adds 49 subjects with display orders 101 to 149. Together with the two seeded
            // subjects, the class then has 51.
            Exec(string.Concat(Enumerable.Range(1, 49).Select(i => "INSERT INTO subjects(subjectCode,fSubject,fLanguage,displayOrder) VALUES('X" + i + "','EXTRA8X " + i + "','N'," + (100 + i) + ");")));
            Exec("INSERT INTO semesterSubjects(smId,subjectId,main,displayOrder) SELECT " + smId + ",subjectId,'N',displayOrder FROM subjects WHERE subjectId IN (" + extras + ")");
            try
            {
                var f = OpenFaSubjects();
                fx.Messages.Clear();
                Click(f, "btnBatchSearch");
                // Exactly one message is expected, starting with the index error text.
                Assert.StartsWith("Index was out of range", fx.Messages.Single());
                Exec("DELETE FROM semesterSubjects WHERE subjectId IN (" + extras + ")");
                fx.Messages.Clear();
                // Searching again right after the failure shows whether the form can still query.
                Click(f, "btnBatchSearch");
                Assert.Empty(fx.Messages);
                // With the extras detached, g11 is back to the class's two subjects.
                Assert.Equal(3, Get<DataGridView>(f, "g11").RowCount);
                f.Close();
            }
            finally { Exec("DELETE FROM semesterSubjects WHERE subjectId IN (" + extras + ");DELETE FROM subjects WHERE subjectId IN (" + extras + ")"); }
        }

        [Fact]
        public void An_aspect_is_attached_given_a_maximum_and_subject_scores_are_saved()
        {
            var f = OpenFaSubjects();
            fx.Messages.Clear();
            int examId = DefineExam(f);

            // aspects in subjects
            Tab(f, "tabPage2");
            Pick(f, "cmbCourse2", "CCE COURSE");
            Pick(f, "cmbBatch2", "2030-31");
            Pick(f, "cmbSemester2", "STD 8X");
            Click(f, "btnBatchSearch2");
            Pick(f, "cmbSubjects2", "MATHS8X");
            Pick(f, "cmbAspectCode", "RD8");
            Assert.Equal("READING 8X", Get<Label>(f, "lblAspect").Text);
            Get<TextBox>(f, "txtDisplayOrder").Text = "1";
            Click(f, "btnAdd2");
            Assert.Equal(1, Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM subjectAspectSub WHERE smId=" + smId)));
            // Adding the same aspect to the same subject a second time is refused and named in the
            // message.
            Click(f, "btnAdd2");
            Assert.Contains("Duplicate Aspect READING 8X", fx.Messages);

            // aspect maximum marks
            Tab(f, "tabPage3");
            Pick(f, "cmbCourse3", "CCE COURSE");
            Pick(f, "cmbBatch3", "2030-31");
            Pick(f, "cmbSemester3", "STD 8X");
            Click(f, "btnBatchSearch3");
            var g3 = Get<DataGridView>(f, "g3");
            // Picks the new exam by its examId in column 1, then the first subject in g31, which
            // loads the subject's aspects into g32.
            CellClick(f, "g3", g3.Rows.Cast<DataGridViewRow>().First(x => !x.IsNewRow && x.Cells[1].Value.ToString() == examId.ToString()).Index, 2);
            CellClick(f, "g31", 0, 2);
            Assert.Equal("RD8", Get<DataGridView>(f, "g32").Rows[0].Cells[2].Value);
            // a maximum over the subject's 40 is refused as soon as it is typed
            Get<TextBox>(f, "txtMaxMark32").Text = "50";
            // The Leave handler is called directly, because setting Text in a test moves no focus.
            // A maximum of 50 is over the subject's 40.
            Call(f, "txtMaxMark32_Leave", f, EventArgs.Empty);
            Assert.Contains("Aspect Sum Exceeds Subject Mark", fx.Messages);
            // The maximum of 15 is typed into the grid cell that the save reads. It is stored in
            // faSub2 under the exam's faSub1 row.
            Get<DataGridView>(f, "g32").Rows[0].Cells[4].Value = "15";
            Click(f, "btnAdd3");
            Assert.Equal(15, Convert.ToInt32(AppFixture.Scalar("SELECT f2.maxMark FROM faSub2 f2 JOIN faSub1 f1 ON f1.fasId=f2.fasId WHERE f1.examId=" + examId)));

            // aspect-wise scores, the aspect total also kept as the subject mark
            Tab(f, "tabPage4");
            Pick(f, "cmbCourse4", "CCE COURSE");
            Pick(f, "cmbBatch4", "2030-31");
            Pick(f, "cmbSemester4", "STD 8X");
            Click(f, "btnBatchSearch4");
            var g4f = Get<DataGridView>(f, "g4");
            CellClick(f, "g4", g4f.Rows.Cast<DataGridViewRow>().First(x => !x.IsNewRow && x.Cells[1].Value.ToString() == examId.ToString()).Index, 2);
            CellClick(f, "g41", 0, 2);
            var g42 = Get<DataGridView>(f, "g42");
            Assert.Equal("RD8", Get<Label>(f, "lblAspect1").Text);
            // Row 0 is the one pupil; the row after the pupils holds the aspect maximum, 15.
            Assert.Equal("Aspect MAXIMUM", g42.Rows[1].Cells[2].Value);
            Assert.Equal("15", g42.Rows[1].Cells[3].Value.ToString());
            g42.Rows[0].Cells[3].Value = "12";
            g42.Rows[0].Cells[9].Value = "12";
            // With this box ticked, the save also writes the aspect total as the pupil's subject
            // mark, and the message says so.
            Get<CheckBox>(f, "chkAspectTotal2Subject").Checked = true;
            Click(f, "btnAdd4");
            Assert.Contains("OK, 1 Student[s].. [Subject Mark also afftected]", fx.Messages);
            Assert.Equal(12.0, Convert.ToDouble(AppFixture.Scalar("SELECT a.mark FROM aspectMarkSub a JOIN markMaster mm ON a.mmId=mm.mmId WHERE mm.examId=" + examId + " AND a.studId=" + studId)));
            // Clicking the same exam and subject again reloads g42 from the database, so the 12
            // read back is the saved score.
            CellClick(f, "g4", g4f.CurrentRow.Index, 2);
            CellClick(f, "g41", 0, 2);
            Assert.Equal("12", g42.Rows[0].Cells[3].Value.ToString());

            // subject-wise scores
            Tab(f, "tabPage5");
            Pick(f, "cmbCourse5", "CCE COURSE");
            Pick(f, "cmbBatch5", "2030-31");
            Pick(f, "cmbSemester5", "STD 8X");
            Click(f, "btnBatchSearch5");
            // The division is filled in by the search because the class has only A8.
            Assert.Equal("A8", Get<ComboBox>(f, "cmbDivision5").Text);
            var g5 = Get<DataGridView>(f, "g5");
            CellClick(f, "g5", g5.Rows.Cast<DataGridViewRow>().First(x => !x.IsNewRow && x.Cells[1].Value.ToString() == examId.ToString()).Index, 2);
            CellClick(f, "g51", 0, 2);
            var g52 = Get<DataGridView>(f, "g52");
            Assert.Equal("EXAM PUPIL", g52.Rows[0].Cells[2].Value);
            // 36 out of the maximum of 40, which the report below turns into 90.
            g52.Rows[0].Cells[3].Value = "36";
            Click(f, "btnAdd5");
            Assert.Contains("OK, 1 Entrie[s]..", fx.Messages);
            Assert.Equal(36.0, Convert.ToDouble(AppFixture.Scalar("SELECT ms.mark FROM marksub ms JOIN markMaster mm ON ms.mmId=mm.mmId WHERE mm.examId=" + examId + " AND ms.studId=" + studId)));

            // both score grids grow again for a class that is now larger than the one shown before
            Exec("INSERT INTO admissionMaster(studId,smId,divisionId,classNo,statusId,statusDate) SELECT studId,smId,divisionId,classNo+1,statusId,statusDate FROM admissionMaster WHERE studId=" + studId + ";" +
                "INSERT INTO admissionMaster(studId,smId,divisionId,classNo,statusId,statusDate) SELECT studId,smId,divisionId,classNo+2,statusId,statusDate FROM admissionMaster WHERE studId=" + studId + " AND classNo=1");
            try
            {
                CellClick(f, "g51", 0, 2);
                // The subject score grid now has a third row, holding class number 3.
                Assert.Equal("3", g52.Rows[2].Cells[1].Value);
                Tab(f, "tabPage4");
                CellClick(f, "g41", 0, 2);
                Assert.Equal("3", g42.Rows[2].Cells[1].Value);
                // The aspect maximum row moves down to row 3, after the three pupil rows.
                Assert.Equal("Aspect MAXIMUM", g42.Rows[3].Cells[2].Value);
                // a pupil with no score, clicked after one with a score, shows a blank box, not the other's score
                CellClick(f, "g42", 0, 3);
                CellClick(f, "g42", 1, 3);
                Assert.Equal("", Get<TextBox>(f, "txtAspect1").Text);
            }
            finally { Exec("DELETE FROM admissionMaster WHERE studId=" + studId + " AND classNo>1"); }
            f.Close();

            // the progress card shows the mark and the percentage of FA1
            var r = fx.Open("ExamReport", "menu");
            Tab(r, "tabPage5");
            Get<TextBox>(r, "txtUsrNo4").Text = "EX801";
            Pick(r, "cmbCourse5", "CCE COURSE");
            Pick(r, "cmbBatch5", "2030-31");
            Pick(r, "cmbSemester5", "STD 8X");
            Click(r, "btnUsrNoSearch4");
            var g4 = Get<DataGridView>(r, "g4");
            // Before a report is shown, row 2 is the total row under the two subject rows.
            Assert.Equal("T O T A L", g4.Rows[2].Cells[2].Value.ToString());
            Get<RadioButton>(r, "optPercentage").Checked = true;
            Click(r, "btnShowReport");
            // The percentage is 36 / 40 × 100 = 90.
            Assert.Equal("90", g4.Rows[0].Cells[3].Value.ToString());
            // With percentages, the same row becomes the average.
            Assert.Equal("Average", g4.Rows[2].Cells[2].Value.ToString());
            // Issue 33.4: the second half-year has no exam yet, so its total is left empty.
            Assert.Equal("90.00", Cell(g4, 0, 6));
            Assert.Equal("", Cell(g4, 0, 10));
            // The handler is invoked with a null sender. The message it shows lists each exam's
            // weight and their sum.
            r.GetType().GetMethod("lblExamWeight_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(r, new object[] { null, EventArgs.Empty });
            Assert.Contains("FA1:   10\n", fx.Messages.Last());
            Assert.EndsWith("TOTAL: 10", fx.Messages.Last());
            // Issue 43.40: with grades, FA3 of the second half-year is shown past the first half-year's total.
            if (AppFixture.Scalar("SELECT nameId FROM examNames WHERE examCode='FA3'") == null)
                Exec("INSERT INTO examNames(examCode,examName,fstId) VALUES('FA3','FORMATIVE THREE',0)");
            // FA3 copies FA1's class, term and weight.
            Exec("INSERT INTO examMaster(smId,termId,weight,nameId) SELECT smId,termId,weight,(SELECT nameId FROM examNames WHERE examCode='FA3') FROM examMaster WHERE examId=" + examId);
            int fa3 = Convert.ToInt32(AppFixture.Scalar("SELECT MAX(examId) FROM examMaster WHERE smId=" + smId));
            // The marksub insert takes mmId from a subquery that must return one row; it does,
            // because only the one MATHS8X markMaster row of FA1 was copied.
            Exec("INSERT INTO faSub1(examId,subjectId,maxMark) SELECT " + fa3 + ",subjectId,maxMark FROM faSub1 WHERE examId=" + examId + ";" +
                "INSERT INTO markMaster(examId,subjectId,divisionId) SELECT " + fa3 + ",subjectId,divisionId FROM markMaster WHERE examId=" + examId + ";" +
                "INSERT INTO marksub(mmId,studId,mark) SELECT (SELECT mmId FROM markMaster WHERE examId=" + fa3 + "),ms.studId,ms.mark FROM marksub ms JOIN markMaster mm ON ms.mmId=mm.mmId WHERE mm.examId=" + examId);
            Get<RadioButton>(r, "optGrade").Checked = true;
            Click(r, "btnShowReport");
            // FA1 and FA3 hold the same 36 out of 40, so both columns show the same grade.
            Assert.Equal("A2", Cell(g4, 0, 3));
            Assert.Equal("A2", Cell(g4, 0, 7));
            r.Close();
            // FA3 is removed first, then FA1, through the database's procedure, so the class has
            // no exams left for later tests.
            Exec("EXEC delete_examMaster_on_examId " + fa3);
            Exec("EXEC delete_examMaster_on_examId " + examId);
        }

        [Fact]
        public void A_grade_is_added_and_removed_and_a_pupils_ticks_are_saved()
        {
            var f = fx.Open("ExtraAssessmentMaster", "menu");
            fx.Messages.Clear();
            Pick(f, "cmbMainPart", "CO-SCHOLASTIC 8X");
            Pick(f, "cmbSubPart", "LIFE SKILLS 8X");
            Pick(f, "cmbParticulars", "THINKING 8X");
            // The grade is typed in lower case; the assert below expects it saved in upper case.
            Get<TextBox>(f, "txtGrade").Text = "a";
            Get<TextBox>(f, "txtIndicator").Text = "Thinks clearly";
            Click(f, "btnAdd");
            Assert.Equal("A", AppFixture.Scalar("SELECT grade FROM particularsGrade WHERE indicator='Thinks clearly'"));
            int pgId = Convert.ToInt32(AppFixture.Scalar("SELECT pgId FROM particularsGrade WHERE indicator='Thinks clearly'"));
            var g1 = Get<DataGridView>(f, "g1");
            // Column 3 of the grade grid shows the indicator.
            Assert.Equal("Thinks clearly", g1.Rows[0].Cells[3].Value.ToString());
            f.Close();

            // a pupil's tick on the tree of a freshly opened form
            f = fx.Open("ExtraAssessmentMaster", "menu");
            Tab(f, "tabPage2");
            var tv = Get<TreeView>(f, "tv");
            // The grade's leaf is found by its pgId in Tag, anywhere in the tree.
            var leaf = tv.Nodes.Cast<TreeNode>().SelectMany(n => Flatten(n)).First(n => n.Tag != null && n.Tag.ToString() == pgId.ToString());
            Get<TextBox>(f, "txtUsrNo").Text = "EX801";
            Click(f, "btnUsrNoSearch");
            // Ticking the leaf after the pupil is loaded is what Save stores as a row in eaMarkSub
            // under the pupil's eaMarkMaster row.
            leaf.Checked = true;
            Click(f, "btnAdd2");
            Assert.Equal(1, Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM eaMarkSub s JOIN eaMarkMaster m ON s.mmId=m.mmId WHERE m.studId=" + studId + " AND s.pgId=" + pgId)));
            // The tick row is deleted directly before the grade itself is removed.
            Exec("DELETE FROM eaMarkSub WHERE pgId=" + pgId);

            // remove the grade (both confirmations answered Yes)
            Tab(f, "tabPage1");
            Pick(f, "cmbMainPart", "CO-SCHOLASTIC 8X");
            Pick(f, "cmbSubPart", "LIFE SKILLS 8X");
            Pick(f, "cmbParticulars", "THINKING 8X");
            g1 = Get<DataGridView>(f, "g1");
            g1.CurrentCell = g1.Rows[0].Cells[2];
            // The handler is called on cell 2 of row 0, the same click the CellClick helper makes,
            // which selects the grade for Remove.
            f.GetType().GetMethod("g1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { g1, new DataGridViewCellEventArgs(2, 0) });
            Click(f, "btnRemove");
            Assert.Equal(0, Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM particularsGrade WHERE pgId=" + pgId)));
            f.Close();
        }

        [Fact]
        public void The_help_pages_tell_how_and_the_assessment_master_closes()
        {
            var f = fx.Open("FaSubjects", "help");
            var tabs = Get<TabControl>(f, "tabControl1");
            // Opened in help mode, the form keeps tabPage6 as its only page.
            Assert.Equal(new[] { Get<TabPage>(f, "tabPage6") }, tabs.TabPages.Cast<TabPage>());
            Assert.Contains("FA1, FA2, FA3, FA4", Get<Label>(f, "lblMainHelp2").Text);
            f.Close();

            f = fx.Open("ExtraAssessmentMaster", "menu");
            fx.Messages.Clear();
            Click(f, "btnHelp");
            Assert.Contains("III. How to Remove", fx.Messages.Single());
            // The status text is set to "busy" first, so the assert shows that Exit puts back the
            // softwareBy text.
            fx.Main.statusStrip.Items[4].Text = "busy";
            Click(f, "btnExit");
            Assert.True(f.IsDisposed);
            Assert.Equal(CModule.softwareBy, fx.Main.statusStrip.Items[4].Text);
            f = fx.Open("ExtraAssessmentMaster", "menu");
            Tab(f, "tabPage2");
            // Close on the second tab disposes the form as well.
            Click(f, "btnClose");
            Assert.True(f.IsDisposed);
        }

        /// <summary>ExamReport: the class time table, a teacher's supervisory and hall duties, and the time table as PDF.</summary>
        [Fact]
        public void The_time_table_and_duty_lists_are_shown_and_printed()
        {
            // The designation is added only if missing. The employee, exam type, session and exam
            // TT8 are added with termId 0 and weight 0.
            Exec("IF NOT EXISTS (SELECT 1 FROM designations WHERE designation='TEACHER') INSERT INTO designations (designation, acronym) VALUES ('TEACHER', 'TCH');" +
                "INSERT INTO employees (employeeNo, employee, lastName, designationId, statusId, locationId) SELECT 'TT8X', 'DUTY TEACHER', 'X', designationId, 1, 1 FROM designations WHERE designation='TEACHER';" +
                "INSERT INTO examTypes(examType) VALUES('WRITTEN 8X');INSERT INTO fSessions(fSession,fromTime,toTime) VALUES('MORNING 8X','09:30','12:30');" +
                "INSERT INTO examNames(examCode,examName,fstId) VALUES('TT8','TERM TEST 8X',0);" +
                "INSERT INTO examMaster(smId,termId,weight,nameId) SELECT " + smId + ",0,0,nameId FROM examNames WHERE examCode='TT8'");
            string examId = AppFixture.Scalar("SELECT em.examId FROM examMaster em JOIN examNames en ON em.nameId=en.nameId WHERE en.examCode='TT8'").ToString();
            // One paper, MATHS8X, in the morning session, with the teacher as supervisor.
            Exec("INSERT INTO examSub1(examId,examDate,subjectId,sessionId,etId,empId) SELECT " + examId + ",'2030-06-10',(SELECT subjectId FROM subjects WHERE fSubject='MATHS8X')," +
                "(SELECT sessionId FROM fSessions WHERE fSession='MORNING 8X'),(SELECT etId FROM examTypes WHERE examType='WRITTEN 8X'),(SELECT employeeId FROM employees WHERE employeeNo='TT8X')");
            // The hall duty for division A8 goes to the same teacher as the paper.
            Exec("INSERT INTO examSub2(examSubId,divisionId,empId) SELECT sb.examSubId,(SELECT divisionId FROM divisions WHERE division='A8'),sb.empId FROM examSub1 sb WHERE sb.examId=" + examId);
            try
            {
                var f = fx.Open("ExamReport", "menu");
                fx.Messages.Clear();
                Pick(f, "cmbExamCode", "TT8");
                Assert.Equal("TERM TEST 8X", Get<Label>(f, "lblExamName").Text);
                Pick(f, "cmbCourse", "CCE COURSE");
                Pick(f, "cmbBatch", "2030-31");
                Pick(f, "cmbSemester", "STD 8X");
                Assert.Equal(new object[] { "A8" }, Get<ComboBox>(f, "cmbDivision").Items.Cast<object>());
                // the class picked again still lists its one division once, chosen
                Pick(f, "cmbSemester", "-Select One-");
                Pick(f, "cmbSemester", "STD 8X");
                Assert.Equal(new object[] { "A8" }, Get<ComboBox>(f, "cmbDivision").Items.Cast<object>());
                Assert.Equal("A8", Get<ComboBox>(f, "cmbDivision").Text);
                Click(f, "btnSearchTimeTable");
                var g1 = Get<DataGridView>(f, "g1");
                // The row shows serial, date, subject, session times, exam type and supervisor in
                // this order.
                Assert.Equal(new[] { "1", "10/06/30", "MATHS8X", "09:30", "12:30", "WRITTEN 8X", "DUTY TEACHER" },
                    g1.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()));

                // The PDF goes to the configured printing folder. The folder is made first, and an
                // old file is deleted so the check reads a fresh one.
                string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                System.IO.Directory.CreateDirectory(media);
                System.IO.File.Delete(media + "ExamReport.pdf");
                Click(f, "btnPrintTimeTable");
                string text = PdfText(media + "ExamReport.pdf");
                Assert.Contains("MATHS8X", text);
                Assert.Contains("DUTY TEACHER", text);

                // With the class cleared, the search runs for the teacher over the date range.
                // Column 6 then shows the class.
                Pick(f, "cmbSemester", "-Select One-");
                Pick(f, "cmbEmployeeNo", "TT8X");
                Get<DateTimePicker>(f, "dtpFromDate").Value = new DateTime(2030, 6, 1);
                Get<DateTimePicker>(f, "dtpToDate").Value = new DateTime(2030, 6, 30);
                Click(f, "btnSearchTimeTable");
                Assert.Equal("STD 8X", g1.Rows[0].Cells[6].Value);
                // Hall charge adds the duty rows, and the class then carries its division.
                Get<CheckBox>(f, "chkHallCharge").Checked = true;
                Click(f, "btnSearchTimeTable");
                Assert.Equal("STD 8X A8", g1.Rows[0].Cells[6].Value);
                Assert.Equal(2, g1.RowCount);
                f.Close();
            }
            finally { Exec("EXEC delete_examMaster_on_examId " + examId); }
        }

        /// <summary>
        /// Walks the tree depth first, yielding each node before its descendants, so the leaf
        /// search sees every level.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNode n) =>
            new[] { n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(Flatten));
    }
}
