/*
 * Drives two forms of the school application, StudentReports and StudAttendanceRr, through their
 * controls, and checks what they leave behind: grid cells, messages the fixture collects, PDF and
 * Excel files under the printingMedia folder, database rows, and HTTP requests to the SMS gateway.
 * Each test's constructor starts a gateway process on a random local port and rewrites the SMS
 * settings in companytablesms to point at it. The first constructor to run also seeds one class of
 * three students, and SeedEmployee adds staff rows for the employee-register tests. The gateway
 * writes each request it receives as an sms-N.txt file, which the requests property reads back in
 * N order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>StudentReports (student lists, SMS to a class) and StudAttendanceRr (the class
    /// attendance register), against one class "STD 5" [2026-27] of course "PRIMARY", division A,
    /// with two boys and a girl; SMS go to the SMS gateway stand-in (stubs/Sms) on 127.0.0.1.</summary>
    [Collection("app")]
    public class StudentReportsTests : IDisposable
    {
        /// <summary>
        /// Shared by every test in the "app" collection, so the forms, database and collected
        /// messages persist from one test to the next.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// Static because xUnit builds a new instance for each test, so an instance flag would
        /// re-seed the class every time.
        /// </summary>
        static bool seeded;
        /// <summary>
        /// Set only while seeding and used for the admission and class-division rows.
        /// </summary>
        static int smId;
        /// <summary>
        /// A fresh folder per instance, so requests sees only what this test's gateway received.
        /// </summary>
        readonly string smsDir = AppFixture.NewTempDir("sms-tests");
        /// <summary>
        /// Started in the constructor and killed in Dispose, so each test has its own gateway on
        /// its own port.
        /// </summary>
        readonly System.Diagnostics.Process gateway;
        /// <summary>The query of each request the gateway stand-in kept, in order, its pairs joined by '&amp;'.</summary>
        List<string> requests => Directory.GetFiles(smsDir, "sms-*.txt").OrderBy(p => int.Parse(Path.GetFileNameWithoutExtension(p).Substring(4)))
            .Select(p => string.Join("&", File.ReadAllLines(p).Skip(1))).ToList();

        /// <summary>
        /// Points the SMS settings at a new gateway on every test, then seeds the class data at
        /// most once per run.
        /// </summary>
        public StudentReportsTests(AppFixture fx)
        {
            this.fx = fx;
            // Picks a port from 18000 to 19999.
            int port = 18000 + new Random().Next(2000);
            gateway = AppFixture.StartSms(port, smsDir);
            // Deletes the keys first so the inserts below never leave two rows for one setting
            // across repeated constructions.
            Exec("DELETE FROM companytablesms WHERE fentry IN ('SMSGateway','SMSUserId','SMSPwd','senderId','SMSAddress','SMSUserIdCap','SMSPwdCap','senderIdCap','toCap','msgCap','routeCap','route','countryCode')");
            // Credentials are stored encrypted with DbModule.key and then Base64-encoded. The
            // later "user=school" check shows the application decodes them before sending.
            string enc(string s) => Convert.ToBase64String(DbModule.Encryption(s, DbModule.key));
            // The *Cap entries give the query-parameter names (user, pwd, sender, to, msg, route)
            // that the assertions look for. countryCode 91 is prefixed to each mobile, so
            // 9876500001 is sent as 919876500001.
            foreach (var kv in new[] { ("SMSGateway", "http://127.0.0.1:" + port + "/send"), ("SMSUserId", enc("school")), ("SMSPwd", enc("secret")),
                ("senderId", enc("SCHOOL")), ("SMSAddress", "type=1"), ("SMSUserIdCap", "user"), ("SMSPwdCap", "pwd"), ("senderIdCap", "sender"),
                ("toCap", "to"), ("msgCap", "msg"), ("routeCap", "route"), ("route", "4"), ("countryCode", "91") })
                Exec("INSERT INTO companytablesms VALUES('" + kv.Item1 + "','" + kv.Item2 + "',14)");
            // The SMS settings above are rewritten on every test, but the class rows below are
            // inserted only on the first one.
            if (seeded) return;
            seeded = true;
            // Course, batch and division are inserted together and then read back by name, since
            // their identity values are not known in advance.
            Exec("INSERT INTO studentCourses(course) VALUES('PRIMARY');INSERT INTO batchMaster(batchName,dateFrom) VALUES('2026-27','2026-06-01');" +
                "INSERT INTO divisions(division) VALUES('A');");
            string course = AppFixture.Scalar("SELECT courseId FROM studentCourses WHERE course='PRIMARY'").ToString();
            string bm = AppFixture.Scalar("SELECT bmId FROM batchMaster WHERE batchName='2026-27'").ToString();
            string div = AppFixture.Scalar("SELECT divisionId FROM divisions WHERE division='A'").ToString();
            // Acronym 'V' is what the class column shows, as in "V - A - 1" for acronym, division
            // and class number.
            Exec("INSERT INTO semesterNames(semesterName,acronym,displayOrder,relatedCourseId,currentBmId) VALUES('STD 5','V',5," + course + "," + bm + ")");
            string sn = AppFixture.Scalar("SELECT semNameId FROM semesterNames WHERE semesterName='STD 5'").ToString();
            Exec("INSERT INTO semesterMaster(semNameId,bmId,courseId) VALUES(" + sn + "," + bm + "," + course + ")");
            // The semesterMaster id ties the class to batch 2026-27 and is reused for each student
            // and admission row.
            smId = Convert.ToInt32(AppFixture.Scalar("SELECT smId FROM semesterMaster WHERE semNameId=" + sn));
            Exec("INSERT INTO classdivisions(smId,divisionId) VALUES(" + smId + "," + div + ")");
            // Order matters: the loop gives class numbers 1, 2 and 3, so ARUN, BINDU and CHANDU
            // keep those positions in the register grids and in the "V - A - n" labels.
            var kids = new[] { ("R101", "ARUN", "M", "9876500001"), ("R102", "BINDU", "F", "9876500002"), ("R103", "CHANDU", "M", "9876500003") };
            for (int i = 0; i < kids.Length; i++)
            {
                // Every student gets the same class, division, birth date and registration date,
                // so only gender, name and number tell them apart.
                Exec("INSERT INTO studentMaster(usrNo,regDate,student,gender,dob,smId,divisionId,semNameId,statusId,statusDate) VALUES('" + kids[i].Item1 +
                    "','2026-06-01','" + kids[i].Item2 + "','" + kids[i].Item3 + "','2016-01-01'," + smId + "," + div + "," + sn + ",2,'2026-06-01')");
                // Reads back the new studId so the admission and parent rows can refer to it.
                string st = AppFixture.Scalar("SELECT studId FROM studentMaster WHERE usrNo='" + kids[i].Item1 + "'").ToString();
                // classNo is i + 1, which gives BINDU class number 2 and the "V - A - 2" the PDF
                // test looks for.
                Exec("INSERT INTO admissionMaster(studId,smId,divisionId,classNo,statusId,statusDate) VALUES(" + st + "," + smId + "," + div + "," + (i + 1) + ",2,'2026-06-01')");
                // The mobile stored here is where class SMS and absence texts are sent.
                Exec("INSERT INTO studentParentSub(studId,father,guardian,mobile) VALUES(" + st + ",'FATHER " + (i + 1) + "','FATHER " + (i + 1) + "','" + kids[i].Item4 + "')");
            }
            // The DATE placeholder in the content is replaced by the event date as dd-MM-yyyy. For
            // example, 25 December 2026 becomes "School remains closed on 25-12-2026".
            Exec("INSERT INTO smservices(sms,content,blocked) VALUES('HOLIDAY ON DATE','School remains closed on DATE','N')");
        }

        /// <summary>
        /// Stops this test's gateway. The exception is swallowed so that a process that has already
        /// exited does not fail the test.
        /// </summary>
        public void Dispose()
        {
            // Kill throws if the process has already exited, and that case is ignored here.
            try { gateway.Kill(); } catch (Exception) { }
        }

        /// <summary>
        /// Opens the reports form with the "NA" argument and narrows it to course PRIMARY, batch
        /// 2026-27 and class STD 5, picked in that order.
        /// </summary>
        Form OpenReports()
        {
            var f = fx.Open("StudentReports", "NA");
            Pick(f, "cmbCourse", "PRIMARY");
            Pick(f, "cmbBatch", "2026-27");
            Pick(f, "cmbSemester", "STD 5");
            return f;
        }

        [Fact]
        public void Search_lists_the_class_with_the_gender_filter_and_the_card_shows_the_student()
        {
            // With status [ALL] and only the male box checked, the search should leave out BINDU.
            var f = OpenReports();
            Pick(f, "cmbStatus", "[ALL]");
            Get<CheckBox>(f, "chkMale").Checked = true;
            Click(f, "btnSearchAll");
            var g1 = Get<DataGridView>(f, "g1");
            // Skips the grid's blank new-row line. Column 4 holds the student name.
            var names = g1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[4].Value.ToString()).ToList();
            Assert.Equal(new[] { "ARUN", "CHANDU" }, names);
            // Column 24 is the class label built from acronym, division and class number: ARUN
            // gives "V - A - 1".
            Assert.Equal("V - A - 1", g1.Rows[0].Cells[24].Value.ToString());

            // Moving the current cell to the second row (CHANDU) and switching to the card tab
            // should show that student on the card.
            g1.CurrentCell = g1.Rows[1].Cells[2];
            Tab(f, "tabPage1");
            Assert.Equal("CHANDU", Get<Label>(f, "lblName1").Text);
            f.Close();
        }

        [Fact]
        public void Pdf_list_is_written_with_the_class_column()
        {
            var f = OpenReports();
            Pick(f, "cmbStatus", "[ALL]");
            Click(f, "btnSearchAll");
            string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
            Directory.CreateDirectory(media);
            // Deleted first so the Exists check proves this click wrote the file. The collected
            // messages become the failure text if it did not.
            File.Delete(media + "StudentReport.pdf");
            fx.Messages.Clear();
            Click(f, "btnPdf");
            Assert.True(File.Exists(media + "StudentReport.pdf"), string.Join("|", fx.Messages));
            var text = PdfText(media + "StudentReport.pdf");
            // BINDU's class label, showing the PDF carries the class column.
            Assert.Contains("V - A - 2", text);
            f.Close();
        }

        [Fact]
        public void Class_sms_goes_to_the_listed_parents_once_and_is_logged()
        {
            // The "sms" argument opens the form for sending SMS, with its own course, batch and
            // class pickers.
            var f = fx.Open("StudentReports", "sms");
            Pick(f, "cmbCourse3", "PRIMARY");
            Pick(f, "cmbBatch3", "2026-27");
            Pick(f, "cmbSemester3", "STD 5");
            Get<DateTimePicker>(f, "dtpEventDate3").Value = new DateTime(2026, 12, 25);
            Pick(f, "cmbSms3", "HOLIDAY ON DATE");
            // The template's DATE is filled from the event date as soon as the template is picked.
            Assert.Equal("School remains closed on 25-12-2026", Get<Label>(f, "lblMsg3").Text);
            // These search-page filters would exclude everyone (no division B exists, and the
            // registration cut-off is before any student registered). Three rows are still
            // expected, because the SMS search ignores them.
            Pick(f, "cmbStatus", "NEW STUDENT");
            // The SMS page's own division and date decide, not the search page's.
            Pick(f, "cmbDivision", "B");
            Get<DateTimePicker>(f, "dtpRegTo").Value = new DateTime(2026, 1, 1);
            // This is the date the sending is logged under, which the smsStudentSub count further
            // down looks up.
            Get<DateTimePicker>(f, "dtpSmsDate3").Value = new DateTime(2026, 12, 20);
            Click(f, "btnSmsSearch");
            Assert.Equal(3, Get<DataGridView>(f, "g3").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

            Click(f, "btnSendSms3");
            string req;
            req = string.Join("\n", requests);
            // All three parents go in one request, their numbers comma-joined with the 91 prefix.
            Assert.Contains("to=919876500001,919876500002,919876500003", req);
            Assert.Contains("msg=School remains closed on 25-12-2026", req);
            Assert.Contains("user=school", req);
            // One log row per student reached, under the SMS date 2026-12-20.
            Assert.Equal("3", S("SELECT COUNT(*) FROM smsStudentSub sb JOIN smsStudentMaster ms ON sb.mmId=ms.mmId WHERE ms.fdate='2026-12-20'"));

            // The same template on the same day goes only to those it did not reach.
            foreach (var p in Directory.GetFiles(smsDir)) File.Delete(p);
            Click(f, "btnSendSms3");
            // Everyone listed was already reached with this template on 2026-12-20, so no request
            // goes out.
            Assert.Empty(requests);
            f.Close();
        }

        [Fact]
        public void Test_sms_goes_to_the_typed_numbers_with_the_country_code()
        {
            var f = fx.Open("StudentReports", "sms");
            Pick(f, "cmbSms3", "HOLIDAY ON DATE");
            // The typed list mixes a valid number with "NA".
            Text(f, "txtTestNos3", "9000000001,NA");
            Click(f, "btnTestSms3");
            // The match requires "to" to end at the number, either before the next pair or at the
            // end of the query, so the "NA" entry was dropped.
            Assert.Contains(requests, r => r.Contains("to=919000000001&") || r.EndsWith("to=919000000001"));
            f.Close();
        }

        /// <summary>
        /// Opens the register for STD 5 on the given July 2026 day and searches. Each test uses its
        /// own day (1, 2, 3, 4, 6, 8), because saved registers remain in the database for the rest
        /// of the run.
        /// </summary>
        Form OpenRegister(int day)
        {
            var f = fx.Open("StudAttendanceRr", "NA");
            Pick(f, "cmbSemester", "STD 5");
            Get<DateTimePicker>(f, "dtpDate").Value = new DateTime(2026, 7, day);
            Click(f, "btnSearch");
            return f;
        }

        [Fact]
        public void Register_is_saved_and_the_absentee_texted_once()
        {
            var f = OpenRegister(1);
            var g1 = Get<DataGridView>(f, "g1");
            // Rows follow class number, so the second row is BINDU.
            Assert.Equal("BINDU", g1.Rows[1].Cells[4].Value);
            // Marks everyone present, then only BINDU is marked absent in the mark column, 5.
            Click(f, "btnPresent");
            g1.Rows[1].Cells[5].Value = "A";
            fx.Messages.Clear();
            Click(f, "btnSaveNsms");
            // The save reports three entries and one SMS, since only absentees are texted.
            Assert.Contains(fx.Messages, m => m.Contains("3 Entries Saved") && m.Contains("1 SMS Sent"));
            // Only BINDU's number is texted, with the register date as dd-MM-yyyy.
            Assert.Contains(requests, r => r.Contains("to=919876500002&") && r.Contains("absent in class on 01-07-2026"));
            var rows = AppFixture.Query("SELECT sm.usrNo, sb.present, sb.smsSent FROM studAttendanceSub sb JOIN studentMaster sm ON sb.studId=sm.studId" +
                " WHERE sb.amId=(SELECT amId FROM studAttendanceMaster WHERE fdate='2026-07-01') ORDER BY sm.usrNo");
            // Ordered by usrNo R101 to R103, the marks are P A P.
            Assert.Equal("P A P", string.Join(" ", rows.Rows.Cast<System.Data.DataRow>().Select(r => r[1].ToString())));
            // smsSent is set only on the student who was texted.
            Assert.Equal("0 1 0", string.Join(" ", rows.Rows.Cast<System.Data.DataRow>().Select(r => r[2].ToString())));
            f.Close();
        }

        [Fact]
        public void A_register_that_fails_to_save_is_not_texted_and_stays_open()
        {
            var f = OpenRegister(8);
            Click(f, "btnPresent");
            // "1P" is neither a letter code nor a number, so the save fails with a conversion
            // error.
            Get<DataGridView>(f, "g1").Rows[1].Cells[5].Value = "1P";
            fx.Messages.Clear();
            Click(f, "btnSaveNsms");
            // The conversion error is reported, and no SMS count follows it.
            Assert.Contains(fx.Messages, m => m.Contains("Error converting"));
            Assert.DoesNotContain(fx.Messages, m => m.Contains("SMS Sent"));
            Assert.DoesNotContain(requests, r => r.Contains("absent in class on 08-07-2026"));
            // The save button stays enabled after the failure, so the register can be corrected
            // and saved again.
            Assert.True(Get<Button>(f, "btnSaveNsms").Enabled);
            f.Close();
        }

        [Fact]
        public void A_saved_register_reopens_from_the_list_and_saves_as_an_edit()
        {
            var f = OpenRegister(2);
            Click(f, "btnAbsent");
            // Saves without texting. Everyone is absent, so R101 is stored as A.
            Click(f, "btnOK");
            Tab(f, "tabPage2");
            Pick(f, "cmbSemester2", "STD 5");
            Get<DateTimePicker>(f, "dtpFrom2").Value = new DateTime(2026, 7, 2);
            Get<DateTimePicker>(f, "dtpTo2").Value = new DateTime(2026, 7, 2);
            Click(f, "btnSearch2");
            // Reopened where dates are written month first, the register keeps its own date.
            MonthFirst(() => CellClick(f, "g2", "g2_CellClick", 0, 0));
            Assert.Equal(new DateTime(2026, 7, 2), Get<DateTimePicker>(f, "dtpDate").Value.Date);
            var g1 = Get<DataGridView>(f, "g1");
            Assert.Equal("A", g1.Rows[0].Cells[5].Value);
            g1.Rows[0].Cells[5].Value = "P";
            fx.Messages.Clear();
            Click(f, "btnOK");
            // The reopened register is saved as an edit, so the day still has exactly one master
            // row and R101's mark becomes P.
            Assert.Contains(fx.Messages, m => m.Contains("Edited"));
            Assert.Equal(1, Convert.ToInt32(AppFixture.Scalar("SELECT COUNT(*) FROM studAttendanceMaster WHERE fdate='2026-07-02'")));
            Assert.Equal("P", AppFixture.Scalar("SELECT present FROM studAttendanceSub sb JOIN studentMaster sm ON sb.studId=sm.studId WHERE sm.usrNo='R101' AND sb.amId=(SELECT amId FROM studAttendanceMaster WHERE fdate='2026-07-02')").ToString());
            // Another day searched after the reopened one is saved as a register of its own.
            Get<DateTimePicker>(f, "dtpDate").Value = new DateTime(2026, 7, 6);
            Click(f, "btnSearch");
            Click(f, "btnPresent");
            fx.Messages.Clear();
            Click(f, "btnOK");
            Assert.Contains(fx.Messages, m => m.Contains("3 Entries Saved"));
            // Each day ends up with exactly one master row.
            Assert.Equal("1 1", S("SELECT CONVERT(varchar, COUNT(*)) FROM studAttendanceMaster WHERE fdate='2026-07-02'") + " " +
                S("SELECT CONVERT(varchar, COUNT(*)) FROM studAttendanceMaster WHERE fdate='2026-07-06'"));
            // After the reopened register, a class picked again fills in its batch.
            Click(f, "btnClear");
            Pick(f, "cmbSemester", "STD 5");
            Assert.Equal("2026-27", Get<ComboBox>(f, "cmbBatch").Text);
            f.Close();
        }

        [Fact]
        public void A_class_of_more_than_a_hundred_is_listed_whole()
        {
            // Builds a second class, STD 6, in the same course and batch, filled with more than a
            // hundred students.
            string course = S("SELECT courseId FROM studentCourses WHERE course='PRIMARY'"), bm = S("SELECT bmId FROM batchMaster WHERE batchName='2026-27'");
            Exec("INSERT INTO semesterNames(semesterName,acronym,displayOrder,relatedCourseId,currentBmId) VALUES('STD 6','VI',6," + course + "," + bm + ")");
            Exec("INSERT INTO semesterMaster(semNameId,bmId,courseId) SELECT semNameId," + bm + "," + course + " FROM semesterNames WHERE semesterName='STD 6'");
            string sm = S("SELECT smId FROM semesterMaster s JOIN semesterNames n ON s.semNameId=n.semNameId WHERE n.semesterName='STD 6'");
            // The T-SQL loop adds 101 students, R61 to R6101, all named SIXTH. @@IDENTITY links
            // each admission to the student inserted just before it, with class numbers 1 to 101
            // and division 0.
            Exec("DECLARE @i int SET @i=1 WHILE @i<=101 BEGIN INSERT INTO studentMaster(usrNo,regDate,student,gender,dob,smId,statusId,statusDate) VALUES('R6'+CONVERT(varchar,@i),'2026-06-01','SIXTH','M','2016-01-01'," + sm +
                ",2,'2026-06-01') INSERT INTO admissionMaster(studId,smId,divisionId,classNo,statusId,statusDate) VALUES(@@IDENTITY," + sm + ",0,@i,2,'2026-06-01') SET @i=@i+1 END");
            try
            {
                var f = fx.Open("StudAttendanceRr", "NA");
                Pick(f, "cmbSemester", "STD 6");
                Get<DateTimePicker>(f, "dtpDate").Value = new DateTime(2026, 7, 9);
                Click(f, "btnSearch");
                // Row index 100 is the 101st student (class number 101, usrNo R6101). Column 3
                // holds usrNo, and the OK button stays enabled.
                Assert.Equal("R6101", Get<DataGridView>(f, "g1").Rows[100].Cells[3].Value);
                Assert.True(Get<Button>(f, "btnOK").Enabled);
                // Saved and reopened from the list, the register is listed whole again.
                Click(f, "btnPresent");
                Click(f, "btnOK");
                Tab(f, "tabPage2");
                Pick(f, "cmbSemester2", "STD 6");
                Get<DateTimePicker>(f, "dtpFrom2").Value = Get<DateTimePicker>(f, "dtpTo2").Value = new DateTime(2026, 7, 9);
                Click(f, "btnSearch2");
                // Reopening the saved register from the list must also bring back all 101 rows.
                CellClick(f, "g2", "g2_CellClick", 0, 0);
                Assert.Equal("R6101", Get<DataGridView>(f, "g1").Rows[100].Cells[3].Value);
                Assert.True(Get<Button>(f, "btnOK").Enabled);
                f.Close();
            }
            finally { Exec("DELETE FROM studAttendanceSub WHERE amId IN (SELECT amId FROM studAttendanceMaster WHERE smId=" + sm + ");DELETE FROM studAttendanceMaster WHERE smId=" + sm + ";" +
                "DELETE FROM admissionMaster WHERE smId=" + sm + ";DELETE FROM studentMaster WHERE smId=" + sm + ";DELETE FROM semesterMaster WHERE smId=" + sm + ";DELETE FROM semesterNames WHERE semesterName='STD 6'"); }
        }

        [Fact]
        public void A_register_is_saved_once_and_a_second_for_the_same_day_is_refused()
        {
            // Saving turns OK off, so a second click adds nothing; the same class and day searched again is refused.
            var f = OpenRegister(4);
            // Saves 4 July with everyone present.
            Click(f, "btnPresent");
            Click(f, "btnOK");
            fx.Messages.Clear();
            Click(f, "btnOK");
            // No messages means the second click did nothing.
            Assert.Empty(fx.Messages);
            // Searching the same class and day again, then saving with everyone absent, must be
            // refused by name.
            Click(f, "btnSearch");
            Click(f, "btnAbsent");
            Click(f, "btnOK");
            Assert.Contains(fx.Messages, m => m.StartsWith("Entry exists for STD 5"));
            // Still one register for 4 July, and its marks are unchanged at P P P.
            Assert.Equal("1", S("SELECT COUNT(*) FROM studAttendanceMaster WHERE fdate='2026-07-04'"));
            Assert.Equal("P P P", string.Join(" ", AppFixture.Query("SELECT present FROM studAttendanceSub WHERE amId=(SELECT amId FROM studAttendanceMaster WHERE fdate='2026-07-04')")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString())));
            f.Close();
        }

        [Fact]
        public void Mistakes_are_told_and_only_P_A_M_N_or_a_number_goes_into_the_register()
        {
            var f = fx.Open("StudAttendanceRr", "NA");
            fx.Messages.Clear();
            // Searching with no class picked is refused.
            Click(f, "btnSearch");
            Assert.Contains(fx.Messages, m => m.StartsWith("Select a Valid"));
            Click(f, "btnClear");
            // Saving an empty register is refused.
            Click(f, "btnOK");
            Assert.Contains(fx.Messages, m => m.StartsWith("Type P/A/M/N against atleast one Entry"));

            Pick(f, "cmbSemester", "STD 5");
            Click(f, "btnSearch");
            var g1 = Get<DataGridView>(f, "g1");
            // Keystrokes are sent to the grid's KeyPress handler with the current cell in the mark
            // column.
            g1.CurrentCell = g1.Rows[0].Cells[5];
            var x = new KeyPressEventArgs('x');
            Call(f, "g1_KeyPress", g1, x);
            var a = new KeyPressEventArgs('a');
            Call(f, "g1_KeyPress", g1, a);
            // 'x' is swallowed (Handled true). 'a' passes through and is turned into 'A'.
            Assert.Equal("True False A", x.Handled + " " + a.Handled + " " + a.KeyChar);
            f.Close();

            var r = fx.Open("StudentReports", "sms");
            // The SMS search is run with nothing picked on the SMS page.
            Click(r, "btnSmsSearch");
            // The expected message starts with "SMS/" and ends with "Missing!!".
            Assert.Contains(fx.Messages, m => m.StartsWith("SMS/") && m.EndsWith("Missing!!"));
            r.Close();
        }

        [Fact]
        public void Excel_holds_the_list_and_reset_clears_the_filters()
        {
            var f = OpenReports();
            Pick(f, "cmbStatus", "[ALL]");
            Click(f, "btnSearchAll");
            string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
            Directory.CreateDirectory(media);
            // Deleted first so the read below proves this click wrote the file.
            File.Delete(media + "Sales_Report.xls");
            Click(f, "btnExcel");
            using (var s = File.OpenRead(media + "Sales_Report.xls"))
            {
                var sh = new NPOI.HSSF.UserModel.HSSFWorkbook(s).GetSheetAt(0);
                // Names are written in title case: BINDU appears as "Bindu" in column 3 of row
                // index 9.
                Assert.Equal("Bindu", sh.GetRow(9).GetCell(3).StringCellValue);
            }
            // A name filter of ARUN alone would list one row. After reset and a new search, all
            // three students come back.
            Text(f, "txtStudent", "ARUN");
            Click(f, "btnReset");
            Click(f, "btnSearchAll");
            Assert.Equal(3, Get<DataGridView>(f, "g1").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            f.Close();
        }

        [Fact]
        public void New_template_and_event_are_added_through_their_popups()
        {
            var f = fx.Open("StudentReports", "sms");
            // The popup handler is registered before the click that opens the popup.
            OnDialog<Master3FieldLocal>(d =>
            {
                Text(d, "txtField1", "EXAM ON DATE");
                Text(d, "txtField2", "Exams begin on DATE");
                Click(d, "btnAdd");
            });
            Click(f, "btnNewSms");
            // The new template shows up in the template picker straight away and is stored with
            // its content.
            Assert.Contains("EXAM ON DATE", Get<ComboBox>(f, "cmbSms3").Items.Cast<object>().Select(o => o.ToString()));
            Assert.Equal("Exams begin on DATE", AppFixture.Scalar("SELECT content FROM smservices WHERE sms='EXAM ON DATE'"));

            OnDialog<Master2FieldLocal>(d =>
            {
                Text(d, "txtMainField", "ANNUAL DAY");
                Text(d, "txtSubField", "Y");
                Click(d, "btnAdd");
            });
            Click(f, "btnSmsEvent");
            // The event popup's second field is saved as the event's fevent value.
            Assert.Equal("Y", AppFixture.Scalar("SELECT fevent FROM smsevents WHERE smsEvent='ANNUAL DAY'"));
            f.Close();
        }

        /// <summary>
        /// Null until SeedEmployee runs, then RR KUMAR's employeeId. Being static, it guards
        /// against seeding twice across test instances.
        /// </summary>
        static string empId;

        /// <summary>Teachers "RR KUMAR" (RR01), with a P, an M and an A this month, and his supervisor "RR SUPER" (RR02).</summary>
        static void SeedEmployee()
        {
            // Seeds only once per run; the employee tests share these rows.
            if (empId != null) return;
            Exec("INSERT INTO designations(designation,ftype,dpNo) VALUES('RR TEACHER','S',90)");
            // Reads the designation id back by name for the two employee rows.
            string d = AppFixture.Scalar("SELECT designationId FROM designations WHERE designation='RR TEACHER'").ToString();
            // An id above 100, as the staff lists show only those; the counter is put back for the others' rows.
            Exec("SET IDENTITY_INSERT employees ON;INSERT INTO employees(employeeId,employeeNo,employee,designationId,statusId,slNo,firmId,payroll,wcompanyId) VALUES(971,'RR01','RR KUMAR'," + d + ",1,1,1,'Y',1);" +
                "INSERT INTO employees(employeeId,employeeNo,employee,designationId,statusId,slNo,firmId,payroll,wcompanyId) VALUES(972,'RR02','RR SUPER'," + d + ",1,2,1,'Y',1);" +
                "UPDATE employees SET supervisorId=972 WHERE employeeId=971;" +
                "SET IDENTITY_INSERT employees OFF;DECLARE @m int; SET @m = (SELECT MAX(employeeId) FROM employees WHERE employeeId < 951); DBCC CHECKIDENT('employees', RESEED, @m);");
            // Looked up by employee number, which gives 971 as inserted above.
            empId = AppFixture.Scalar("SELECT employeeId FROM employees WHERE employeeNo='RR01'").ToString();
            // Dates are taken relative to the current month, so the monthly register always covers
            // them. Days 1, 2 and 3 get P, M and A.
            var m = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            foreach (var (day, p) in new[] { (0, "P"), (1, "M"), (2, "A") })
                Exec("INSERT INTO empAttendance VALUES(" + empId + ",'" + m.AddDays(day).ToString("yyyy-MM-dd") + "','" + p + "')");
            // This branch is the target of the working-company change.
            Exec("INSERT INTO woCompanies(company) VALUES('RR BRANCH')");
        }

        /// <summary>
        /// Returns the display text of every item in the named combo box.
        /// </summary>
        static string[] Listed(Form f, string combo) => Get<ComboBox>(f, combo).Items.Cast<object>().Select(o => o.ToString()).ToArray();

        [Fact]
        public void Monthly_register_shows_the_days_and_the_total()
        {
            // The three seeded marks are expected to total 1.5 on the monthly register.
            SeedEmployee();
            var f = fx.Open("StudAttendanceRr", "NA");
            // Searched where dates are written month first, the register is still this month's.
            MonthFirst(() => Click(f, "btnSearch3"));
            // Finds RR KUMAR's row by its name column. The "" prefix turns a null cell into an
            // empty string.
            var row = Get<DataGridView>(f, "g3").Rows.Cast<DataGridViewRow>().First(r => ("" + r.Cells[2].Value).StartsWith("RR KUMAR"));
            Assert.Equal("1.5", row.Cells[3].Value);
            // Columns 4 to 6 hold the 1st to 3rd of the month.
            Assert.Equal("P M A", row.Cells[4].Value + " " + row.Cells[5].Value + " " + row.Cells[6].Value);
            f.Close();
        }

        [Fact]
        public void Duty_report_lists_the_employee_with_details_and_prints()
        {
            SeedEmployee();
            var f = fx.Open("StudAttendanceRr", "NA");
            Tab(f, "tabPage4");
            Text(f, "txtEmpNo4", "RR01");
            Click(f, "btnSearch4");
            var g4 = Get<DataGridView>(f, "g4");
            // The duty report shows names in title case.
            Assert.Equal("Rr Kumar", g4.Rows[0].Cells[2].Value);
            // The summary grid carries the 1.50 total in a column header.
            Assert.Equal("1.50", Get<DataGridView>(f, "g42").Columns[3].HeaderText);
            // Clicking the employee row fills the detail grid with one day present.
            CellClick(f, "g4", "g4_CellClick", 0, 2);
            var g43 = Get<DataGridView>(f, "g43");
            Assert.Equal("Days Present 1", g43.Rows[0].Cells[1].Value + " " + g43.Rows[0].Cells[2].Value);

            string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
            Directory.CreateDirectory(media);
            // Deleted first so the PDF read afterwards is the one this print wrote.
            File.Delete(media + "PersonalLedger.pdf");
            Click(f, "btnPrintMain4");
            var text = PdfText(media + "PersonalLedger.pdf");
            Assert.Contains("Rr Kumar", text);

            // Without a number, the designation picked from its list gives its employees.
            Text(f, "txtEmpNo4", "");
            Assert.Contains("RR TEACHER", Listed(f, "cmbDesignation4"));
            Pick(f, "cmbDesignation4", "RR TEACHER");
            Click(f, "btnSearch4");
            // Both seeded employees share RR TEACHER and come back in name order.
            Assert.Equal("Rr Kumar Rr Super", string.Join(" ", g4.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[2].Value)));
            f.Close();
        }

        [Fact]
        public void Working_company_change_is_saved()
        {
            SeedEmployee();
            var f = fx.Open("StudAttendanceRr", "NA");
            // The list narrowed by a designation and a supervisor, both picked from their lists.
            Assert.Contains("RR TEACHER", Listed(f, "cmbDesignation5"));
            Assert.Contains("RR SUPER", Listed(f, "cmbSupervisor5"));
            Pick(f, "cmbDesignation5", "RR TEACHER");
            Pick(f, "cmbSupervisor5", "RR SUPER");
            Click(f, "btnSearch5");
            var g5 = Get<DataGridView>(f, "g5");
            // Only RR KUMAR has RR SUPER as supervisor, so the narrowed list holds just him.
            Assert.Equal("RR KUMAR", string.Join(" ", g5.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[3].Value)));
            // Clicking his row selects him for the company change.
            CellClick(f, "g5", "g5_CellClick", 0, 3);
            Pick(f, "cmbWcompany5", "RR BRANCH");
            fx.Messages.Clear();
            Click(f, "btnOk5");
            // The save reports one entry changed.
            Assert.Contains("OK..[1 Entries]", fx.Messages);
            Assert.Equal("RR BRANCH", AppFixture.Scalar("SELECT c.company FROM employees e JOIN woCompanies c ON e.wcompanyId=c.wcompanyId WHERE e.employeeId=" + empId));
            // Puts his working company back to 1, since the seeded employee rows are shared with
            // later tests.
            Exec("UPDATE employees SET wcompanyId=1 WHERE employeeId=" + empId);
            f.Close();
        }

        [Fact]
        public void Clear_empties_the_register_and_close_puts_the_status_back()
        {
            var f = OpenRegister(3);
            var g1 = Get<DataGridView>(f, "g1");
            // A non-zero tag is set to check that clear resets it.
            g1.Tag = "7"; // as a reopened register leaves it
            Click(f, "btnClear");
            // Clear leaves no name in any row.
            Assert.Equal(0, g1.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[4].Value != null));
            // The tag is reset to "0" along with the rows.
            Assert.Equal("0", g1.Tag);
            // The status text is overwritten to check that closing restores it.
            fx.Main.statusStrip.Items[4].Text = "busy";
            Click(f, "btnClose");
            Assert.True(f.IsDisposed);
            // Closing disposes the form and puts CModule.softwareBy back in the main window's
            // status field.
            Assert.Equal(CModule.softwareBy, fx.Main.statusStrip.Items[4].Text);
        }
    }
}
