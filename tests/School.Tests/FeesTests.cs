using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 19: the school's settings (SchoolSettings) and the fee pending lists (FeePendancyList).</summary>
    [Collection("app")]
    public class FeesTests
    {
        readonly AppFixture fx;
        static bool seeded;
        static readonly string Media = ConfigurationManager.AppSettings["printingMedia"];

        public FeesTests(AppFixture fx)
        {
            this.fx = fx;
            fx.Answer = DialogResult.Yes;
            Directory.CreateDirectory(Media);
            if (seeded) return;
            seeded = true;
            // A country with two states, the first (the default state, id 961) with a city, a place
            // and a taluk; the default nationality and state point at them. Another country has one state.
            AppFixture.Query(
                "SET IDENTITY_INSERT countries ON;INSERT INTO countries (countryId, country) VALUES (961, 'FP LAND');INSERT INTO countries (countryId, country) VALUES (962, 'FP FARLAND');SET IDENTITY_INSERT countries OFF;" +
                "SET IDENTITY_INSERT states ON;INSERT INTO states (stateId, fstate, countryId) VALUES (961, 'FP STATE', 961);INSERT INTO states (stateId, fstate, countryId) VALUES (962, 'FP OTHER', 961);INSERT INTO states (stateId, fstate, countryId) VALUES (963, 'FP FAR STATE', 962);SET IDENTITY_INSERT states OFF;" +
                "INSERT INTO cities (city, stateId) VALUES ('FP CITY', 961);INSERT INTO places (place, stateId) VALUES ('FP PLACE', 961);INSERT INTO taluks (taluk, stateId) VALUES ('FP TALUK', 961);" +
                "UPDATE registryTable SET entryValue='961' WHERE fentry IN ('dfNationalityId','dfStateId');" +
                "UPDATE registryTable SET entryValue=(SELECT cityId FROM cities WHERE city='FP CITY') WHERE fentry='dfCityId';" +
                "UPDATE registryTable SET entryValue=(SELECT placeId FROM places WHERE place='FP PLACE') WHERE fentry='dfPlaceId';" +
                "UPDATE registryTable SET entryValue=(SELECT talukId FROM taluks WHERE taluk='FP TALUK') WHERE fentry='dfTalukId';");
        }

        // SchoolSettings job 1: the settings shown, down to the last lists of the load, and the
        // place lists of the saved nationality and state, refilled when another nationality is picked.
        [Fact]
        public void SettingsLoadWithPlaceLists()
        {
            var f = fx.Open("SchoolSettings", "menu");
            Assert.Equal(S("SELECT entryValue FROM registryTable WHERE fentry='courseName'"), Get<TextBox>(f, "txtCourse").Text);
            Assert.Equal("Rs.", Get<TextBox>(f, "txtCurrency").Text);
            Assert.Contains("CASH", Get<ComboBox>(f, "cmbFeeViaAc").Items.Cast<object>().Select(o => o.ToString()));
            Assert.Equal("FP LAND", Get<ComboBox>(f, "cmbNationality").Text);
            Assert.Equal("FP STATE", Get<ComboBox>(f, "cmbState").Text);
            Assert.Equal("FP CITY", Get<ComboBox>(f, "cmbCity").Text);
            Assert.Equal("FP PLACE", Get<ComboBox>(f, "cmbPlace").Text);
            Assert.Equal("FP TALUK", Get<ComboBox>(f, "cmbTaluk").Text);
            Assert.Equal(new[] { "FP OTHER", "FP STATE", "-Select One-" }, Get<ComboBox>(f, "cmbState").Items.Cast<object>().Select(o => o.ToString()));
            Pick(f, "cmbNationality", "FP FARLAND");
            Assert.Equal(new[] { "FP FAR STATE", "-Select One-" }, Get<ComboBox>(f, "cmbState").Items.Cast<object>().Select(o => o.ToString()));
            Assert.Equal("-Select One-", Get<ComboBox>(f, "cmbState").Text);
            Assert.Equal(new[] { "-Select One-" }, Get<ComboBox>(f, "cmbCity").Items.Cast<object>().Select(o => o.ToString()));
            f.Close();
        }

        // SchoolSettings: opened with Tag "place" (from StudentRegistration) it shows the place tab only.
        [Fact]
        public void SettingsPlaceModeShowsPlaceTab()
        {
            var f = fx.Open("SchoolSettings", "place");
            var tabs = Get<TabControl>(f, "tabControl1");
            Assert.DoesNotContain(Get<TabPage>(f, "tabPage1"), tabs.TabPages.Cast<TabPage>());
            Assert.Contains(Get<TabPage>(f, "tabPage3"), tabs.TabPages.Cast<TabPage>());
            f.Close();
        }

        // SchoolSettings job 2: the punchings grid exported to Punchings.xls.
        [Fact]
        public void SettingsPunchingsToExcel()
        {
            // The punchings tab is shown only while enablePunchingSms is not "0" (the upgrade steps store "0").
            string flag = S("SELECT entryValue FROM registryTable WHERE fentry='enablePunchingSms'");
            AppFixture.Query("UPDATE registryTable SET entryValue='1' WHERE fentry='enablePunchingSms'");
            try
            {
                var f = fx.Open("SchoolSettings", "menu");
                var g = Get<DataGridView>(f, "g6");
                g.Rows.Add("1", "01-06-2030", "7", "FP PUNCHER", "09:00", "16:00", "1");
                string xls = Media + "Punchings.xls";
                File.Delete(xls);
                fx.Messages.Clear();
                Click(f, "btnExcel6");
                Assert.True(File.Exists(xls), string.Join("\n", fx.Messages));
                Assert.Contains("FP PUNCHER", XlsText(xls));
                f.Close();
            }
            finally { AppFixture.Query("UPDATE registryTable SET entryValue='" + flag + "' WHERE fentry='enablePunchingSms'"); }
        }

        static bool feeSeeded;

        // The class FP STD1 / FP-2031 / FP COURSE with division FPA, the seeded fee type 6 (Others)
        // whose fee FP TUITION is due 500 in instalment 1 (already due), and a student on roll with
        // a phone number and nothing paid.
        static void SeedFees()
        {
            if (feeSeeded) return;
            feeSeeded = true;
            AppFixture.Query(
                "IF NOT EXISTS (SELECT 1 FROM studentStatus WHERE statusId=1) BEGIN SET IDENTITY_INSERT studentStatus ON;INSERT INTO studentStatus (statusId, statuse) VALUES (1, 'ON ROLL');SET IDENTITY_INSERT studentStatus OFF; END;" +
                "SET IDENTITY_INSERT studentCourses ON;INSERT INTO studentCourses (courseId, course, displayOrder) VALUES (9701, 'FP COURSE', 9);SET IDENTITY_INSERT studentCourses OFF;" +
                "SET IDENTITY_INSERT batchMaster ON;INSERT INTO batchMaster (bmId, batchName, dateFrom, dateTo, displayOrder) VALUES (9701, 'FP-2031', '2030-06-01', '2031-03-31', 9);SET IDENTITY_INSERT batchMaster OFF;" +
                "SET IDENTITY_INSERT semesterNames ON;INSERT INTO semesterNames (semNameId, semesterName, acronym, displayOrder, pSemNameId, relatedCourseId, currentBmId) VALUES (9701, 'FP STD1', 'FP1', 9, 9701, 9701, 9701);SET IDENTITY_INSERT semesterNames OFF;" +
                "SET IDENTITY_INSERT semesterMaster ON;INSERT INTO semesterMaster (smId, semNameId, bmId, courseId, dateFrom, dateTo, totalSeats, filledSeats, totalFee) VALUES (9701, 9701, 9701, 9701, '2030-06-01', '2031-03-31', 40, 1, 0);SET IDENTITY_INSERT semesterMaster OFF;" +
                "SET IDENTITY_INSERT divisions ON;INSERT INTO divisions (divisionId, division) VALUES (9701, 'FPA');SET IDENTITY_INSERT divisions OFF;" +
                "INSERT INTO classdivisions (smId, divisionId, roomId, languageId, empId, strength, remarks) VALUES (9701, 9701, 0, 0, 0, 40, 'NA');" +
                "SET IDENTITY_INSERT fees ON;INSERT INTO fees (feeId, fee, amount, displayOrder, cfns, cfos) VALUES (9701, 'FP TUITION', 500, 9, 'Y', 'Y');SET IDENTITY_INSERT fees OFF;" +
                "INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (9701, 6);" +
                "SET IDENTITY_INSERT semFeeMaster ON;INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (9701, 9701, 1, 6, '2020-01-01');SET IDENTITY_INSERT semFeeMaster OFF;" +
                "INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9701, 9701, 500);" +
                "SET IDENTITY_INSERT studentMaster ON;INSERT INTO studentMaster (studId, usrNo, student, gender, smId, divisionId, semNameId, statusId) VALUES (9701, 'FP961', 'FP ANN', 'F', 9701, 9701, 9701, 1);SET IDENTITY_INSERT studentMaster OFF;" +
                "INSERT INTO studentParentSub (studId, father, phone) VALUES (9701, 'FP FATHER', '9000000961');" +
                "IF OBJECT_ID('studentObSub') IS NOT NULL INSERT INTO studentObSub (studId) VALUES (9701);" +
                "SET IDENTITY_INSERT admissionMaster ON;INSERT INTO admissionMaster (amId, studId, smId, divisionId, classNo, statusId, newAdmn, vanFee, tfRate) VALUES (9701, 9701, 9701, 9701, 1, 2, 'Y', 0, 100);SET IDENTITY_INSERT admissionMaster OFF;" +
                "UPDATE registryTable SET entryValue='" + Media + "' WHERE fentry='printingMedia';" +
                "IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry='printingMedia') INSERT INTO registryTable (fentry, entryValue) VALUES ('printingMedia', '" + Media + "');");
        }

        /// <summary>FeePendancyList opened on the FP class and fee type Others, its pending list searched.</summary>
        Form PendingList()
        {
            var f = ClassOnTab1();
            var ft = Get<ComboBox>(f, "cmbFeeType");
            ft.SelectedItem = ft.Items.Cast<DataItem>().First(d => d.dataField == "Others");
            Click(f, "btnSearchAll");
            return f;
        }

        /// <summary>FeePendancyList opened with the FP class picked on the main tab.</summary>
        Form ClassOnTab1()
        {
            SeedFees();
            var f = fx.Open("FeePendancyList", "menu");
            Assert.Contains("FP COURSE", Get<ComboBox>(f, "cmbCourse").Items.Cast<object>());
            Pick(f, "cmbCourse", "FP COURSE");
            Pick(f, "cmbBatch", "FP-2031");
            Pick(f, "cmbSemester", "FP STD1");
            return f;
        }

        // FeePendancyList jobs 1-3: the filters, the class's division, and the pending fee of the student.
        [Fact]
        public void PendingFeesOfAClass()
        {
            var f = PendingList();
            Assert.Equal("FPA", Get<ComboBox>(f, "cmbDivision").Text);
            var g = Get<DataGridView>(f, "g1");
            Assert.Equal("FP ANN", Cell(g, 0, 4));
            Assert.Equal("500.00", Cell(g, 0, 5));
            Assert.Equal("500.00", Cell(g, 0, 8));
            Assert.Equal("Others:500.00/-", Cell(g, 0, 16));
            f.Close();
        }

        // FeePendancyList job 3, its check: a search with neither a class nor a bus is told, not run.
        [Fact]
        public void PendingSearchWithoutClassIsTold()
        {
            var f = fx.Open("FeePendancyList", "menu");
            fx.Messages.Clear();
            Click(f, "btnSearchAll");
            Assert.Contains(fx.Messages, m => m.EndsWith(" Missing.."));
            Assert.Equal(0, Get<DataGridView>(f, "g1").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            f.Close();
        }

        // FeePendancyList job 8: the student number clicked opens fee collection for that student
        // and fee type; the Details column shows its text instead.
        [Fact]
        public void FeeCollectionOpensForTheStudent()
        {
            var f = PendingList();
            string shown = null;
            using (OnDialog<FeeCollection>(d => shown = Get<TextBox>(d, "txtUsrNo").Text + "|" + Get<ComboBox>(d, "cmbFeeType").Text + "|" + Get<Label>(d, "lblStudent").Text + "|" + Cell(Get<DataGridView>(d, "g1"), 0, 2)))
                CellClick(f, "g1", "g1_CellClick", 0, 3);
            Assert.Equal("FP961|Others|FP ANN, FP STD1 FPA|500.00", shown);
            fx.Messages.Clear();
            CellClick(f, "g1", "g1_CellClick", 0, 16);
            Assert.Contains("Others:500.00/-", fx.Messages);
            f.Close();
        }

        // FeePendancyList job 10: with all fee types listed, the manager moves each positive balance
        // to the student's carried-over balance for the next year, after two confirmations.
        [Fact]
        public void PendingBalancesMovedToNextYear()
        {
            // Only user 1 may move balances; the tests log in as another user.
            var user = DbModule.loginUserId;
            DbModule.loginUserId = 1;
            try
            {
                var f = ClassOnTab1();
                AppFixture.Query("UPDATE studentObSub SET particulars='', amount=0, particulars2='', amount2=0, paid='Y' WHERE studId=9701");
                Assert.Equal("[ALL]", Get<ComboBox>(f, "cmbFeeType").Text);
                Click(f, "btnSearchAll");
                Assert.Equal("500.00", Cell(Get<DataGridView>(f, "g1"), 0, 8));
                Assert.True(Get<Button>(f, "btnTransfer").Enabled);
                fx.Messages.Clear();
                Click(f, "btnTransfer");
                Assert.Contains(fx.Messages, m => m.Contains("[1 O/s Balance Entries Transferred to Next Year]"));
                Assert.Equal("In Previous Year Others:500.00/-|500.00|N", S("SELECT particulars2 + '|' + CONVERT(varchar, CAST(amount2 AS DECIMAL(9,2))) + '|' + paid FROM studentObSub WHERE studId=9701"));
                f.Close();
            }
            finally { DbModule.loginUserId = user; }
        }

        // FeePendancyList job 4: the pending list as PDF in the printing folder.
        [Fact]
        public void PendingListPdf()
        {
            var f = PendingList();
            File.Delete(Media + "Doc1.pdf");
            Click(f, "btnPrint");
            string text = PdfText(Media + "Doc1.pdf");
            Assert.Contains("(FP ANN)", text);
            Assert.Contains("(500.00)", text);
            f.Close();
        }

        // FeePendancyList jobs 6-7: a marked student gets the balance through the SMS gateway; the
        // mark goes to the Send SMS column, not over the phone number, and the sending is recorded.
        // The All link marks and unmarks every row.
        [Fact]
        public void FeeSmsToMarkedStudent()
        {
            string smsDir = AppFixture.NewTempDir("sms-tests");
            var gateway = AppFixture.StartSms(18961, smsDir);
            AppFixture.Query("DELETE FROM companytablesms WHERE fentry='SMSGateway';INSERT INTO companytablesms (fentry, entryValue, n) VALUES ('SMSGateway', 'http://127.0.0.1:18961/sms/', 14)");
            try
            {
                var f = PendingList();
                var g = Get<DataGridView>(f, "g1");
                g.CurrentCell = g.Rows[0].Cells[4];
                Get<CheckBox>(f, "chkSend").Checked = true;
                Assert.Equal("9000000961", Cell(g, 0, 12));
                Assert.Equal("Y", Cell(g, 0, 13));
                fx.Messages.Clear();
                Click(f, "btnSMS");
                Assert.Contains("9000000961", string.Concat(Directory.GetFiles(smsDir, "sms-*.txt").Select(File.ReadAllText)));
                Assert.Contains("Sent to 1 Students", string.Join("|", fx.Messages));
                Assert.Equal("1", S("SELECT COUNT(*) FROM smsFeePendingSub WHERE amId=9701"));
                // The All link marks every row, then unmarks them all, leaving the phone numbers.
                Call(f, "btnAll_Click", Get<LinkLabel>(f, "lnkAllY"), EventArgs.Empty);
                Assert.Equal("Y", Cell(g, 0, 13));
                Call(f, "btnAll_Click", Get<LinkLabel>(f, "lnkAllY"), EventArgs.Empty);
                Assert.Equal("N", Cell(g, 0, 13));
                Assert.Equal("9000000961", Cell(g, 0, 12));
                // Issue 43.42: with no row marked nothing is sent, and the page says so.
                fx.Messages.Clear();
                Click(f, "btnSMS");
                Assert.StartsWith("Message Sending Failed", fx.Messages.Single());
                f.Close();
            }
            finally { try { gateway.Kill(); } catch { } }
        }

        // FeePendancyList jobs 11-12: the collectable amount of the class (tab 2) reads the amount part
        // of the procedure's "caption;amount" answer; its Excel holds the row.
        [Fact]
        public void CollectableAmountsOfAClassAndExcel()
        {
            var f = ClassOnTab("2");
            Click(f, "btnSearchAll2");
            var g = Get<DataGridView>(f, "g2");
            Assert.Equal("FP961, FP ANN", Cell(g, 0, 2));
            Assert.Equal("500.00", Cell(g, 0, 3));
            File.Delete(Media + "feePending_Report.xls");
            Click(f, "btnExcel2");
            var text = XlsText(Media + "feePending_Report.xls");
            Assert.True(text.Contains("FP961, FP ANN|500"), text);
            f.Close();
        }

        // FeePendancyList job 11 by year: with the year alone, tab 2 shows a row per class in place of
        // the students; a class searched after it shows the students again.
        [Fact]
        public void CollectableAmountsOfAYearThenAClass()
        {
            var f = ClassOnTab("2");
            Pick(f, "cmbSemester2", "-Select One-");
            Click(f, "btnSearchAll2");
            var g23 = Get<DataGridView>(f, "g23");
            Assert.True(g23.Visible);
            Assert.Equal("FP STD1", Cell(g23, 0, 2));
            Assert.Equal("500.00", Cell(g23, 0, 9));
            Pick(f, "cmbSemester2", "FP STD1");
            Click(f, "btnSearchAll2");
            Assert.True(Get<DataGridView>(f, "g2").Visible);
            Assert.Equal("FP961, FP ANN", Cell(Get<DataGridView>(f, "g2"), 0, 2));
            f.Close();
        }

        // FeePendancyList job 13 by year: the monthly break-up per class in place of the students,
        // and the students again for a class searched after it.
        [Fact]
        public void MonthlyBreakupOfAYearThenAClass()
        {
            var f = ClassOnTab("3");
            Pick(f, "cmbSemester3", "-Select One-");
            Click(f, "btnSearchAll3");
            var g33 = Get<DataGridView>(f, "g33");
            Assert.True(g33.Visible);
            Assert.Equal("FP STD1", Cell(g33, 0, 2));
            Pick(f, "cmbSemester3", "FP STD1");
            Click(f, "btnSearchAll3");
            Assert.True(Get<DataGridView>(f, "g3").Visible);
            Assert.Equal("FP961, FP ANN", Cell(Get<DataGridView>(f, "g3"), 0, 2));
            f.Close();
        }

        /// <summary>Opens FeePendancyList and sets the class (FP unless another is named) on the tab of the given
        /// suffix ("2", "3", "5"), with the fee type Others unless another is named.</summary>
        Form ClassOnTab(string n, string cls = "FP", string feeType = "Others")
        {
            SeedFees();
            // The year's instalments are counted up to a year after beginFinYear: a year that holds today.
            var fy = new DateTime(DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1, 4, 1);
            if (CModule.beginFinYear > DateTime.Today || CModule.beginFinYear.AddYears(1) <= DateTime.Today) CModule.beginFinYear = fy;
            var f = fx.Open("FeePendancyList", "menu");
            Tab(f, "tabPage" + n);
            Pick(f, "cmbCourse" + n, cls + " COURSE");
            Pick(f, "cmbBatch" + n, cls + "-2031");
            Pick(f, "cmbSemester" + n, cls + " STD1");
            if (n != "5") { var c = Get<ComboBox>(f, "cmbFeeType" + n); c.SelectedItem = c.Items.Cast<DataItem>().First(d => d.dataField == feeType); }
            return f;
        }

        // FeePendancyList job 5: the pending list of tab 1 in feePending_Report.xls.
        [Fact]
        public void PendingListToExcel()
        {
            var f = PendingList();
            File.Delete(Media + "feePending_Report.xls");
            Click(f, "btnExecel");
            var text = XlsText(Media + "feePending_Report.xls");
            Assert.Contains("FP ANN|500.00|", text);
            Assert.Contains("GRAND TOTAL", text);
            f.Close();
        }

        // FeePendancyList job 9: the instalment chart of the class, shown as a dialog.
        [Fact]
        public void InstalmentChartOfTheClass()
        {
            var f = PendingList();
            string rows = null;
            using (OnDialog<InstallmentRates>(d => rows = string.Join("|", Get<DataGridView>(d, "g1").Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.Value)))))
                Click(f, "btnShowChart");
            Assert.Contains("1|Others|FP TUITION|01-01-2020|500", rows);
            f.Close();
        }

        // FeePendancyList jobs 13-14: the monthly break-up of the class (tab 3) and its Excel, headed to the last column.
        [Fact]
        public void MonthlyBreakupAndExcel()
        {
            var f = ClassOnTab("3");
            fx.Messages.Clear();
            Click(f, "btnSearchAll3");
            var g = Get<DataGridView>(f, "g3");
            Assert.Equal("FP961, FP ANN", Cell(g, 0, 2));
            Assert.True("500.00" == Cell(g, 0, 3), string.Join("\n", fx.Messages));
            Assert.Equal("500.00", Cell(g, 0, 21));
            File.Delete(Media + "feePending_Report.xls");
            Click(f, "btnExcel3");
            var text = XlsText(Media + "feePending_Report.xls");
            Assert.True(text.Contains("FP961, FP ANN|500"), text);
            Assert.Contains("Pending Collection", text);
            f.Close();
        }

        // FeePendancyList jobs 15-16: the balance carried over from last year (tab 5) with its total,
        // then its edited details and amount saved.
        [Fact]
        public void PreviousYearBalanceListedAndEdited()
        {
            SeedFees();
            AppFixture.Query("UPDATE studentObSub SET particulars='FP OLD DUES', amount=120, particulars2='FP OLD DUES', amount2=120, paid='N' WHERE studId=9701");
            var f = ClassOnTab("5");
            Click(f, "btnSearch5");
            var g = Get<DataGridView>(f, "g5");
            Assert.Equal("FP OLD DUES", Cell(g, 0, 4));
            Assert.Equal("T O T A L", Cell(g, 1, 2));
            Assert.Equal("120.00", Cell(g, 1, 5));
            CellClick(f, "g5", "g5_CellClick", 0, 2);
            Text(f, "txtDetails52", "FP OLD DUES LESS");
            Text(f, "txtAmount52", "80.00");
            Click(f, "btnOK5");
            Assert.Equal("FP OLD DUES LESS|80.00", S("SELECT particulars2 + '|' + CONVERT(varchar, CAST(amount2 AS DECIMAL(9,2))) FROM studentObSub WHERE studId=9701"));
            f.Close();
        }

        // FeePendancyList job 13 by year: a year with no classes yet is told, not left an empty list.
        [Fact]
        public void MonthlyBreakupOfAYearWithoutClassesIsTold()
        {
            SeedFees();
            AppFixture.Query("IF NOT EXISTS (SELECT 1 FROM batchMaster WHERE batchName='FP-2032') INSERT INTO batchMaster (batchName, dateFrom, dateTo, displayOrder) VALUES ('FP-2032', '2031-06-01', '2032-03-31', 9)");
            var f = ClassOnTab("3");
            Pick(f, "cmbSemester3", "-Select One-");
            Pick(f, "cmbBatch3", "FP-2032");
            fx.Messages.Clear();
            Click(f, "btnSearchAll3");
            Assert.Contains(fx.Messages, m => m.StartsWith("Error: "));
            f.Close();
        }

        static bool examFeesSeeded;

        // The class FX STD1 (FX COURSE, FX-2031, division FPA) whose Tuition instalments 1 and 2 (100
        // each) are both due and whose Exam instalments 1 (70) and 2 (30, not due till 2099) follow,
        // with the student FX961 who has paid nothing.
        static void SeedExamFees()
        {
            SeedFees();
            if (examFeesSeeded) return;
            examFeesSeeded = true;
            AppFixture.Query(
                "SET IDENTITY_INSERT studentCourses ON;INSERT INTO studentCourses (courseId, course, displayOrder) VALUES (9771, 'FX COURSE', 9);SET IDENTITY_INSERT studentCourses OFF;" +
                "SET IDENTITY_INSERT batchMaster ON;INSERT INTO batchMaster (bmId, batchName, dateFrom, dateTo, displayOrder) VALUES (9771, 'FX-2031', '2030-06-01', '2031-03-31', 9);SET IDENTITY_INSERT batchMaster OFF;" +
                "SET IDENTITY_INSERT semesterNames ON;INSERT INTO semesterNames (semNameId, semesterName, acronym, displayOrder, pSemNameId, relatedCourseId, currentBmId) VALUES (9771, 'FX STD1', 'FX1', 9, 9771, 9771, 9771);SET IDENTITY_INSERT semesterNames OFF;" +
                "SET IDENTITY_INSERT semesterMaster ON;INSERT INTO semesterMaster (smId, semNameId, bmId, courseId, dateFrom, dateTo, totalSeats, filledSeats, totalFee) VALUES (9771, 9771, 9771, 9771, '2030-06-01', '2031-03-31', 40, 1, 0);SET IDENTITY_INSERT semesterMaster OFF;" +
                "INSERT INTO classdivisions (smId, divisionId, roomId, languageId, empId, strength, remarks) VALUES (9771, 9701, 0, 0, 0, 40, 'NA');" +
                "SET IDENTITY_INSERT semFeeMaster ON;INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (9771, 9771, 1, 2, '2020-01-01');" +
                "INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (9772, 9771, 2, 2, '2020-02-01');" +
                "INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (9773, 9771, 1, 3, '2020-01-01');" +
                "INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (9774, 9771, 2, 3, '2099-01-01');SET IDENTITY_INSERT semFeeMaster OFF;" +
                "INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9771, 3, 100);INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9772, 3, 100);" +
                "INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9773, 5, 70);INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9774, 5, 30);" +
                "SET IDENTITY_INSERT studentMaster ON;INSERT INTO studentMaster (studId, usrNo, student, gender, smId, divisionId, semNameId, statusId) VALUES (9771, 'FX961', 'FX EVE', 'F', 9771, 9701, 9771, 1);SET IDENTITY_INSERT studentMaster OFF;" +
                "INSERT INTO studentObSub (studId) VALUES (9771);" +
                "SET IDENTITY_INSERT admissionMaster ON;INSERT INTO admissionMaster (amId, studId, smId, divisionId, classNo, statusId, newAdmn, vanFee, tfRate) VALUES (9771, 9771, 9771, 9701, 1, 2, 'Y', 0, 100);SET IDENTITY_INSERT admissionMaster OFF;");
        }

        // Issue 45.62: with all fee types, the Exam fee counts its own instalments due (the first of
        // two), not the Tuition fee's two before it, in the pending list, the collectable amounts and
        // the monthly break-up.
        [Fact]
        public void AllFeeTypesCountExamInstalmentsOfTheirOwn()
        {
            SeedExamFees();
            var p = fx.Open("FeePendancyList", "menu");
            Pick(p, "cmbCourse", "FX COURSE");
            Pick(p, "cmbBatch", "FX-2031");
            Pick(p, "cmbSemester", "FX STD1");
            Click(p, "btnSearchAll");
            var g1 = Get<DataGridView>(p, "g1");
            Assert.Equal("270.00|Tuition:200.00/- Exam:70.00/-", Cell(g1, 0, 5) + "|" + Cell(g1, 0, 16));
            p.Close();
            foreach (var n in new[] { "2", "3" })
            {
                var f = ClassOnTab(n, "FX", "[ALL]");
                Click(f, "btnSearchAll" + n);
                Assert.Equal("FX961, FX EVE|270.00", Cell(Get<DataGridView>(f, "g" + n), 0, 2) + "|" + Cell(Get<DataGridView>(f, "g" + n), 0, 3));
                f.Close();
            }
        }

        // Issue 45.60: a fee type with more than twenty fee heads stops each tab's search with its
        // message and leaves the connection free, so the search runs again once the heads are fewer.
        [Fact]
        public void TooManyFeeHeadsAreToldAndTheNextSearchRuns()
        {
            SeedExamFees();
            foreach (var n in new[] { "", "2", "3" })
            {
                Form f;
                if (n == "") { f = fx.Open("FeePendancyList", "menu"); Pick(f, "cmbCourse", "FX COURSE"); Pick(f, "cmbBatch", "FX-2031"); Pick(f, "cmbSemester", "FX STD1"); }
                else f = ClassOnTab(n, "FX", "[ALL]");
                AppFixture.Query("SET IDENTITY_INSERT fees ON;" + string.Concat(Enumerable.Range(9781, 20).Select(i => "INSERT INTO fees (feeId, fee, amount, displayOrder, cfns, cfos) VALUES (" + i + ", 'FX HEAD " + i + "', 0, 9, 'Y', 'Y');INSERT INTO feesVsfeeType (feeId, feeTypeId) VALUES (" + i + ", 3);")) + "SET IDENTITY_INSERT fees OFF;");
                try
                {
                    fx.Messages.Clear();
                    Click(f, "btnSearchAll" + n);
                    Assert.Contains("Index was outside the bounds of the array", fx.Messages.Single());
                }
                finally { AppFixture.Query("DELETE FROM feesVsfeeType WHERE feeId BETWEEN 9781 AND 9800;DELETE FROM fees WHERE feeId BETWEEN 9781 AND 9800"); }
                fx.Messages.Clear();
                Click(f, "btnSearchAll" + n);
                Assert.Empty(fx.Messages);
                Assert.Equal("270.00", Cell(Get<DataGridView>(f, "g" + (n == "" ? "1" : n)), 0, n == "" ? 5 : 3));
                f.Close();
            }
        }

        static bool busSeeded;

        // The class FB STD1 (IR COURSE, IR-2031) whose Others instalments 1 and 2 (200, 100) are both
        // due; its student FA CAT shares the bus FP BUS 1 with FP ANN (one instalment due in FP STD1)
        // and has 40 carried over, and FA DAN's carried-over balance is settled.
        static void SeedBus()
        {
            SeedRates();
            if (busSeeded) return;
            busSeeded = true;
            AppFixture.Query(
                "SET IDENTITY_INSERT buses ON;INSERT INTO buses (busId, busNo) VALUES (961, 'FP BUS 1');SET IDENTITY_INSERT buses OFF;" +
                "SET IDENTITY_INSERT semesterNames ON;INSERT INTO semesterNames (semNameId, semesterName, acronym, displayOrder, pSemNameId, relatedCourseId, currentBmId) VALUES (9751, 'FB STD1', 'FB1', 9, 9751, 9731, 9731);SET IDENTITY_INSERT semesterNames OFF;" +
                "SET IDENTITY_INSERT semesterMaster ON;INSERT INTO semesterMaster (smId, semNameId, bmId, courseId, dateFrom, dateTo, totalSeats, filledSeats, totalFee) VALUES (9751, 9751, 9731, 9731, '2030-06-01', '2031-03-31', 40, 2, 0);SET IDENTITY_INSERT semesterMaster OFF;" +
                "SET IDENTITY_INSERT semFeeMaster ON;INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (9751, 9751, 1, 6, '2020-01-01');" +
                "INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1) VALUES (9752, 9751, 2, 6, '2020-02-01');SET IDENTITY_INSERT semFeeMaster OFF;" +
                "INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9751, 9701, 200);INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9752, 9701, 100);" +
                "SET IDENTITY_INSERT studentMaster ON;INSERT INTO studentMaster (studId, usrNo, student, gender, smId, divisionId, semNameId, statusId, busId) VALUES (9751, 'FB961', 'FA CAT', 'F', 9751, 9741, 9751, 1, 961);" +
                "INSERT INTO studentMaster (studId, usrNo, student, gender, smId, divisionId, semNameId, statusId) VALUES (9752, 'FB962', 'FA DAN', 'M', 9751, 9741, 9751, 1);SET IDENTITY_INSERT studentMaster OFF;" +
                "UPDATE studentMaster SET busId=961 WHERE studId=9701;" +
                "INSERT INTO studentObSub (studId, particulars, amount, particulars2, amount2, paid) VALUES (9751, 'FB DUES', 40, 'FB DUES', 40, 'N');" +
                "INSERT INTO studentObSub (studId, particulars, amount, particulars2, amount2, paid) VALUES (9752, 'FB PAID', 25, 'FB PAID', 25, 'Y');" +
                "SET IDENTITY_INSERT admissionMaster ON;INSERT INTO admissionMaster (amId, studId, smId, divisionId, classNo, statusId, newAdmn, vanFee, tfRate) VALUES (9751, 9751, 9751, 9741, 1, 2, 'Y', 0, 100);" +
                "INSERT INTO admissionMaster (amId, studId, smId, divisionId, classNo, statusId, newAdmn, vanFee, tfRate) VALUES (9752, 9752, 9751, 9741, 2, 2, 'Y', 0, 100);SET IDENTITY_INSERT admissionMaster OFF;");
        }

        // FeePendancyList job 3 by bus: the bus picked with the Van fee, then all fee types listed. Every
        // pass takes the instalments due from the list's class (none for a bus alone), so FA CAT gets
        // no Others instalments counted by FP ANN's class, the last student of the pass before.
        [Fact]
        public void BusListOfAllFeeTypes()
        {
            SeedBus();
            var f = fx.Open("FeePendancyList", "menu");
            var ft = Get<ComboBox>(f, "cmbFeeType");
            ft.SelectedItem = ft.Items.Cast<DataItem>().First(d => d.dataField == "Van");
            Pick(f, "cmbBusNo", "FP BUS 1");
            ft.SelectedItem = ft.Items.Cast<DataItem>().First(d => d.dataField == "[ALL]");
            Click(f, "btnSearchAll");
            var g = Get<DataGridView>(f, "g1");
            Assert.Equal("FA CAT [FB STD1]|FP ANN [FP STD1]", Cell(g, 0, 4) + "|" + Cell(g, 1, 4));
            Assert.Equal("0.00|", Cell(g, 0, 8) + "|" + Cell(g, 0, 16));
            f.Close();
        }

        // FeePendancyList job 16: a settled row clicked after a student is loaded loads nothing, so OK
        // saves the loaded student's edited balance, not onto the settled student.
        [Fact]
        public void PreviousYearBalanceSavedForTheLoadedStudent()
        {
            SeedBus();
            var f = fx.Open("FeePendancyList", "menu");
            Tab(f, "tabPage5");
            Pick(f, "cmbCourse5", "IR COURSE");
            Pick(f, "cmbBatch5", "IR-2031");
            Pick(f, "cmbSemester5", "FB STD1");
            Click(f, "btnSearch5");
            CellClick(f, "g5", "g5_CellClick", 0, 2);
            Text(f, "txtDetails52", "FB DUES LESS");
            Text(f, "txtAmount52", "30.00");
            CellClick(f, "g5", "g5_CellClick", 1, 2);
            Click(f, "btnOK5");
            string Saved(int id) => S("SELECT particulars2 + '|' + CONVERT(varchar, CAST(amount2 AS DECIMAL(9,2))) FROM studentObSub WHERE studId=" + id);
            Assert.Equal("FB DUES LESS|30.00", Saved(9751));
            Assert.Equal("FB PAID|25.00", Saved(9752));
            Assert.Equal("FB PAID", Cell(Get<DataGridView>(f, "g5"), 1, 6));
            f.Close();
        }

        // Issue 33: fee rates entered (InstallmentRates) and fees collected (FeeCollection).
        static bool ratesSeeded;

        // With the fee type Others and its fee FP TUITION: the class IR STD1 (IR COURSE, IR-2031) with an
        // instalment 5 of 50 put in, and the class FC STD1 of the same year whose instalments 1-3
        // (300 with fine 10, 200, 100; the last not due till 2099) the student FC961 has not paid.
        static void SeedRates()
        {
            SeedFees();
            if (ratesSeeded) return;
            ratesSeeded = true;
            AppFixture.Query(
                "SET IDENTITY_INSERT studentCourses ON;INSERT INTO studentCourses (courseId, course, displayOrder) VALUES (9731, 'IR COURSE', 9);SET IDENTITY_INSERT studentCourses OFF;" +
                "SET IDENTITY_INSERT batchMaster ON;INSERT INTO batchMaster (bmId, batchName, dateFrom, dateTo, displayOrder) VALUES (9731, 'IR-2031', '2030-06-01', '2031-03-31', 9);SET IDENTITY_INSERT batchMaster OFF;" +
                "SET IDENTITY_INSERT semesterNames ON;INSERT INTO semesterNames (semNameId, semesterName, acronym, displayOrder, pSemNameId, relatedCourseId, currentBmId) VALUES (9731, 'IR STD1', 'IR1', 9, 9731, 9731, 9731);" +
                "INSERT INTO semesterNames (semNameId, semesterName, acronym, displayOrder, pSemNameId, relatedCourseId, currentBmId) VALUES (9741, 'FC STD1', 'FC1', 9, 9741, 9731, 9731);SET IDENTITY_INSERT semesterNames OFF;" +
                "SET IDENTITY_INSERT semesterMaster ON;INSERT INTO semesterMaster (smId, semNameId, bmId, courseId, dateFrom, dateTo, totalSeats, filledSeats, totalFee) VALUES (9731, 9731, 9731, 9731, '2030-06-01', '2031-03-31', 40, 0, 0);" +
                "INSERT INTO semesterMaster (smId, semNameId, bmId, courseId, dateFrom, dateTo, totalSeats, filledSeats, totalFee) VALUES (9741, 9741, 9731, 9731, '2030-06-01', '2031-03-31', 40, 1, 0);SET IDENTITY_INSERT semesterMaster OFF;" +
                "SET IDENTITY_INSERT divisions ON;INSERT INTO divisions (divisionId, division) VALUES (9741, 'FCA');SET IDENTITY_INSERT divisions OFF;" +
                "INSERT INTO classdivisions (smId, divisionId, roomId, languageId, empId, strength, remarks) VALUES (9741, 9741, 0, 0, 0, 40, 'NA');" +
                "SET IDENTITY_INSERT semFeeMaster ON;INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1, fine1) VALUES (9735, 9731, 5, 6, '2030-11-01', 5);" +
                "INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1, fine1) VALUES (9741, 9741, 1, 6, '2020-01-01', 10);" +
                "INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1, fine1) VALUES (9742, 9741, 2, 6, '2020-02-01', 0);" +
                "INSERT INTO semFeeMaster (sfmId, smId, instalment, typeId, dueDate1, fine1) VALUES (9743, 9741, 3, 6, '2099-01-01', 0);SET IDENTITY_INSERT semFeeMaster OFF;" +
                "INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9735, 9701, 50);INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9741, 9701, 300);" +
                "INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9742, 9701, 200);INSERT INTO semFeeSub (sfmId, feeId, feeAmount) VALUES (9743, 9701, 100);" +
                "SET IDENTITY_INSERT studentMaster ON;INSERT INTO studentMaster (studId, usrNo, student, gender, smId, divisionId, semNameId, statusId) VALUES (9741, 'FC961', 'FC BEN', 'M', 9741, 9741, 9741, 1);SET IDENTITY_INSERT studentMaster OFF;" +
                "INSERT INTO studentObSub (studId) VALUES (9741);" +
                "SET IDENTITY_INSERT admissionMaster ON;INSERT INTO admissionMaster (amId, studId, smId, divisionId, classNo, statusId, newAdmn, vanFee, tfRate) VALUES (9741, 9741, 9741, 9741, 1, 2, 'Y', 0, 100);SET IDENTITY_INSERT admissionMaster OFF;");
        }

        /// <summary>InstallmentRates from the menu with the class IR STD1 and the fee type Others picked.</summary>
        Form RatesOfIrClass()
        {
            SeedRates();
            var f = fx.Open("InstallmentRates", "menu");
            Pick(f, "cmbCourse", "IR COURSE");
            Pick(f, "cmbBatch", "IR-2031");
            Pick(f, "cmbSemester", "IR STD1");
            var ft = Get<ComboBox>(f, "cmbFeeType");
            ft.SelectedItem = ft.Items.Cast<DataItem>().First(d => d.dataField == "Others");
            Application.DoEvents();
            return f;
        }

        // Issue 33 point 2: Fee Rates enters a class's instalment (due date, fine) with the amount of
        // each fee head, and lists it in the class's chart.
        [Fact]
        public void FeeRatesEnteredForAClass()
        {
            var f = RatesOfIrClass();
            var g2 = Get<DataGridView>(f, "g2");
            Text(f, "txtInstalment", "1");
            Get<DateTimePicker>(f, "dtpDueDate").Value = new DateTime(2030, 7, 10);
            Text(f, "txtFine", "25");
            g2.Rows[RowOf(g2, 1, "FP TUITION")].Cells[2].Value = "700";
            fx.Messages.Clear();
            Click(f, "btnSave");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal("10-07-2030|25|700", S("SELECT CONVERT(varchar, dueDate1, 105) + '|' + CONVERT(varchar, fine1) + '|' + CONVERT(varchar, feeAmount) FROM semFeeMaster sm JOIN semFeeSub sb ON sm.sfmId=sb.sfmId WHERE smId=9731 AND instalment=1 AND typeId=6 AND feeId=9701"));
            var g1 = Get<DataGridView>(f, "g1");
            Assert.Equal("700.00", Cell(g1, RowOf(g1, 0, "1"), 2));
            f.Close();
        }

        // InstallmentRates: an instalment of the chart clicked is shown; saved again it keeps one fee
        // line (the procedure drops the old lines), and it is deleted after the confirmation.
        [Fact]
        public void FeeRatesEditedAndDeleted()
        {
            var f = RatesOfIrClass();
            var g1 = Get<DataGridView>(f, "g1");
            CellClick(f, "g1", "g1_CellClick", RowOf(g1, 0, "5"), 0);
            var g2 = Get<DataGridView>(f, "g2");
            Assert.Equal("5|50", Get<TextBox>(f, "txtFine").Text + "|" + Cell(g2, RowOf(g2, 1, "FP TUITION"), 2));
            g2.Rows[RowOf(g2, 1, "FP TUITION")].Cells[2].Value = "60";
            Click(f, "btnSave");
            Assert.Equal("60", S("SELECT CONVERT(varchar, SUM(feeAmount)) FROM semFeeSub WHERE sfmId=9735"));
            Click(f, "btnDelete");
            Assert.Equal("0", S("SELECT COUNT(*) FROM semFeeMaster WHERE sfmId=9735"));
            Assert.Equal("0", S("SELECT COUNT(*) FROM semFeeSub WHERE sfmId=9735"));
            f.Close();
        }

        // A new database's fee types (the first five) each offer their seeded fee head on Fee Rates.
        [Fact]
        public void SeededFeeTypesOfferTheirHeads()
        {
            var f = RatesOfIrClass();
            var ft = Get<ComboBox>(f, "cmbFeeType");
            var heads = ft.Items.Cast<DataItem>().Take(5).ToList().Select(d => { ft.SelectedItem = d; return d.dataField + ":" + Cell(Get<DataGridView>(f, "g2"), 0, 1); });
            Assert.Equal("Admission:Admission Fee|Tuition:Tuition Fee|Exam:Exam Fee|Van:Van Fee|Others:Other Fee", string.Join("|", heads));
            f.Close();
        }

        // Issue 33 point 3: Fee Collection shows the student's unpaid instalments, takes the fee due up
        // to the one due today with its fine, less the discount, and saves the receipt; the pending
        // list then counts it in its paid and balance columns.
        [Fact]
        public void FeeCollectedShowsInPendingList()
        {
            SeedRates();
            var f = fx.Open("FeeCollection", "menu");
            Text(f, "txtUsrNo", "FC961");
            var ft = Get<ComboBox>(f, "cmbFeeType");
            ft.SelectedItem = ft.Items.Cast<DataItem>().First(d => d.dataField == "Others");
            Click(f, "btnShow");
            var g = Get<DataGridView>(f, "g1");
            Assert.Equal("300.00|200.00|100.00", string.Join("|", Enumerable.Range(0, g.RowCount).Select(r => Cell(g, r, 2))));
            Assert.Equal("2", Get<ComboBox>(f, "cmbUpto").Text);
            Assert.Equal("500.00|10.00|510.00", Get<TextBox>(f, "txtPrincipal").Text + "|" + Get<TextBox>(f, "txtFine").Text + "|" + Get<TextBox>(f, "txtTotal").Text);
            Text(f, "txtLess", "10");
            Text(f, "txtPaid", "450");
            Assert.Equal("50.00", Get<TextBox>(f, "txtBalance").Text);
            fx.Messages.Clear();
            Click(f, "btnSave");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal("1-2|500|10|10|450|50", S("SELECT CONVERT(varchar, instalmentFrom) + '-' + CONVERT(varchar, instalmentTo) + '|' + CONVERT(varchar, principalDue) + '|' + CONVERT(varchar, finePaid) + '|' + CONVERT(varchar, discount) + '|' + CONVERT(varchar, totalPaid) + '|' + CONVERT(varchar, suspense) FROM feePaymentMaster WHERE studId=9741"));
            Assert.Equal("2|500", S("SELECT CONVERT(varchar, COUNT(*)) + '|' + CONVERT(varchar, SUM(feeAmount)) FROM feePaymentSub WHERE srcId=(SELECT srcId FROM feePaymentMaster WHERE studId=9741)"));
            // Shown again: instalment 3 is left, with the 50 not paid as old balance.
            Assert.Equal("1|50.00", g.RowCount + "|" + Get<TextBox>(f, "txtOldBalance").Text);
            f.Close();

            var p = fx.Open("FeePendancyList", "menu");
            Pick(p, "cmbCourse", "IR COURSE");
            Pick(p, "cmbBatch", "IR-2031");
            Pick(p, "cmbSemester", "FC STD1");
            var pt = Get<ComboBox>(p, "cmbFeeType");
            pt.SelectedItem = pt.Items.Cast<DataItem>().First(d => d.dataField == "Others");
            Click(p, "btnSearchAll");
            var g1 = Get<DataGridView>(p, "g1");
            Assert.Equal("FC BEN|510.00|450.00|10.00|50.00", string.Join("|", new[] { 4, 5, 6, 7, 8 }.Select(c => Cell(g1, 0, c))));
            p.Close();
        }

        // Issue 33.1: each tab's settings saved to the entries Load reads them from, and a saved
        // financial year taking effect at once where the code keeps it from the start. Issue 43: the
        // default fee type shown and saved by its id (the seeded ids skip 5), a failed load told.
        [Fact]
        public void SettingsSavedAndFinancialYearTakesEffect()
        {
            var before = AppFixture.Query("SELECT fentry, entryValue FROM registryTable").Rows.Cast<System.Data.DataRow>().ToLookup(r => r[0].ToString(), r => r[1].ToString());
            string Entry(string e) => S("SELECT entryValue FROM registryTable WHERE fentry='" + e + "'");
            try
            {
                Exec("UPDATE registryTable SET entryValue='6' WHERE fentry='dfFeeTypeId'");
                fx.Messages.Clear();
                var f = fx.Open("SchoolSettings", "menu");
                Assert.Equal("Others", Get<ComboBox>(f, "cmbFeeType").Text);
                Pick(f, "cmbFinYear", "2027-2028");
                Text(f, "txtClassTeacher", "FP TUTOR");
                Click(f, "btnSubmit");
                Assert.Equal(new[] { "2027-2028", "FP TUTOR" }, new[] { Entry("finYear"), Entry("classTeacher") });
                Assert.Equal(new DateTime(2027, 4, 1), CModule.beginFinYear);
                Text(f, "txtSmsMinAmount", "250");
                Click(f, "btnSubmit2");
                Assert.Equal(new[] { "250", "6" }, new[] { Entry("smsMinAmount"), Entry("dfFeeTypeId") });
                Pick(f, "cmbCity", "-Select One-");
                Click(f, "cmdOk");
                Assert.Equal("0", Entry("dfCityId"));
                Assert.Equal(new[] { "OK..", "OK..", "OK.." }, fx.Messages);
                f.Close();
                // A saved main menu position past the menus (one taken away since) stops the load with its message.
                Exec("UPDATE registryTable SET entryValue='99' WHERE fentry='menuExpansionNdx'");
                fx.Messages.Clear();
                fx.Open("SchoolSettings", "menu").Close();
                Assert.Single(fx.Messages);
            }
            finally
            {
                foreach (System.Data.DataRow r in AppFixture.Query("SELECT fentry, entryValue FROM registryTable").Rows)
                    if (!before.Contains(r[0].ToString()))
                        Exec("DELETE FROM registryTable WHERE fentry='" + r[0] + "'");
                    else if (!before[r[0].ToString()].Contains(r[1].ToString()))
                        Exec("UPDATE registryTable SET entryValue='" + before[r[0].ToString()].First().Replace("'", "''") + "' WHERE fentry='" + r[0] + "'");
                DbModule.setCompanyInfo();
            }
        }
    }
}
