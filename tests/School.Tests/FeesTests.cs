using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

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
            // and a taluk; the default nationality and state point at them.
            AppFixture.Query(
                "SET IDENTITY_INSERT countries ON;INSERT INTO countries (countryId, country) VALUES (961, 'FP LAND');SET IDENTITY_INSERT countries OFF;" +
                "SET IDENTITY_INSERT states ON;INSERT INTO states (stateId, fstate, countryId) VALUES (961, 'FP STATE', 961);INSERT INTO states (stateId, fstate, countryId) VALUES (962, 'FP OTHER', 961);SET IDENTITY_INSERT states OFF;" +
                "INSERT INTO cities (city, stateId) VALUES ('FP CITY', 961);INSERT INTO places (place, stateId) VALUES ('FP PLACE', 961);INSERT INTO taluks (taluk, stateId) VALUES ('FP TALUK', 961);" +
                "UPDATE registryTable SET entryValue='961' WHERE fentry IN ('dfNationalityId','dfStateId');" +
                "UPDATE registryTable SET entryValue=(SELECT cityId FROM cities WHERE city='FP CITY') WHERE fentry='dfCityId';" +
                "UPDATE registryTable SET entryValue=(SELECT placeId FROM places WHERE place='FP PLACE') WHERE fentry='dfPlaceId';" +
                "UPDATE registryTable SET entryValue=(SELECT talukId FROM taluks WHERE taluk='FP TALUK') WHERE fentry='dfTalukId';");
        }

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        static string S(string sql) => Convert.ToString(AppFixture.Scalar(sql));
        /// <summary>Clicks a button as a user does: its tab page shown first (Mono clicks only a selectable button).</summary>
        static void Click(Form f, string button)
        {
            var b = Get<Button>(f, button);
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage page && page.Parent is TabControl tabs) tabs.SelectedTab = page;
            Application.DoEvents();
            b.PerformClick();
            Application.DoEvents();
        }

        // SchoolSettings job 1: the settings shown, down to the last lists of the load, and the
        // place lists of the saved nationality and state.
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
                Assert.Contains("FP PUNCHER", ReadXls(xls));
                f.Close();
            }
            finally { AppFixture.Query("UPDATE registryTable SET entryValue='" + flag + "' WHERE fentry='enablePunchingSms'"); }
        }

const string NotInBuild = null;
        static bool feeSeeded;

        // The class FP STD1 / FP-2031 / FP COURSE with division FPA, a fee type (6, caption FP Fee)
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
                "IF NOT EXISTS (SELECT 1 FROM feeTypes WHERE feeTypeId=6) INSERT INTO feeTypes (feeTypeId, feeType, caption) VALUES (6, 'FP FEE', 'FP Fee');" +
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

        /// <summary>FeePendancyList opened on the FP class and fee type FP FEE, its pending list searched.</summary>
        Form PendingList()
        {
            SeedFees();
            var f = fx.Open("FeePendancyList", "menu");
            Get<ComboBox>(f, "cmbCourse").Text = "FP COURSE";
            Get<ComboBox>(f, "cmbBatch").Text = "FP-2031";
            Get<ComboBox>(f, "cmbSemester").Text = "FP STD1";
            Application.DoEvents();
            var ft = Get<ComboBox>(f, "cmbFeeType");
            ft.SelectedItem = ft.Items.Cast<DataItem>().First(d => d.dataField == "FP FEE");
            Click(f, "btnSearchAll");
            return f;
        }

        // FeePendancyList jobs 1-3: the filters, the class's division, and the pending fee of the student.
        [Fact(Skip = NotInBuild)]
        public void PendingFeesOfAClass()
        {
            var f = PendingList();
            Assert.Equal("FPA", Get<ComboBox>(f, "cmbDivision").Text);
            var g = Get<DataGridView>(f, "g1");
            Assert.Equal("FP ANN", g.Rows[0].Cells[4].Value);
            Assert.Equal("500.00", g.Rows[0].Cells[5].Value);
            Assert.Equal("500.00", g.Rows[0].Cells[8].Value);
            Assert.Equal("FP Fee:500.00/-", g.Rows[0].Cells[16].Value);
            f.Close();
        }

        // FeePendancyList job 4: the pending list as PDF in the printing folder.
        [Fact(Skip = NotInBuild)]
        public void PendingListPdf()
        {
            var f = PendingList();
            File.Delete(Media + "Doc1.pdf");
            Click(f, "btnPrint");
            Assert.StartsWith("%PDF", File.ReadAllText(Media + "Doc1.pdf"));
            f.Close();
        }

        // FeePendancyList jobs 6-7: a marked student gets the balance through the SMS gateway; the
        // mark goes to the Send SMS column, not over the phone number, and the sending is recorded.
        [Fact(Skip = NotInBuild)]
        public void FeeSmsToMarkedStudent()
        {
            var l = new System.Net.HttpListener();
            l.Prefixes.Add("http://127.0.0.1:18961/sms/");
            l.Start();
            string got = null;
            l.BeginGetContext(ar => { var c = l.EndGetContext(ar); got = c.Request.Url.Query; c.Response.Close(); }, null);
            AppFixture.Query("DELETE FROM companytablesms WHERE fentry='SMSGateway';INSERT INTO companytablesms (fentry, entryValue, n) VALUES ('SMSGateway', 'http://127.0.0.1:18961/sms/', 14)");
            try
            {
                var f = PendingList();
                var g = Get<DataGridView>(f, "g1");
                g.CurrentCell = g.Rows[0].Cells[4];
                Get<CheckBox>(f, "chkSend").Checked = true;
                Assert.Equal("9000000961", g.Rows[0].Cells[12].Value);
                Assert.Equal("Y", g.Rows[0].Cells[13].Value);
                fx.Messages.Clear();
                Click(f, "btnSMS");
                Assert.Contains("9000000961", Uri.UnescapeDataString(got ?? ""));
                Assert.Contains("Sent to 1 Students", string.Join("|", fx.Messages));
                Assert.Equal("1", S("SELECT COUNT(*) FROM smsFeePendingSub WHERE amId=9701"));
                f.Close();
            }
            finally { l.Close(); }
        }

        // FeePendancyList job 11: the collectable amount of the class (tab 2) reads the amount part of
        // the procedure's "caption;amount" answer.
        [Fact]
        public void CollectableAmountsOfAClass()
        {
            var f = ClassOnTab("2");
            Click(f, "btnSearchAll2");
            var g = Get<DataGridView>(f, "g2");
            Assert.Equal("FP961, FP ANN", Convert.ToString(g.Rows[0].Cells[2].Value));
            Assert.Equal("500.00", Convert.ToString(g.Rows[0].Cells[3].Value));
            f.Close();
        }

        /// <summary>Opens FeePendancyList and sets the FP class on the tab of the given suffix ("2", "3", "5").</summary>
        Form ClassOnTab(string n)
        {
            SeedFees();
            // The year's instalments are counted up to a year after beginFinYear: a year that holds today.
            var fy = new DateTime(DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1, 4, 1);
            if (CModule.beginFinYear > DateTime.Today || CModule.beginFinYear.AddYears(1) <= DateTime.Today) CModule.beginFinYear = fy;
            var f = fx.Open("FeePendancyList", "menu");
            Get<TabControl>(f, "tabControl1").SelectedTab = Get<TabPage>(f, "tabPage" + n);
            Get<ComboBox>(f, "cmbCourse" + n).Text = "FP COURSE";
            Get<ComboBox>(f, "cmbBatch" + n).Text = "FP-2031";
            Get<ComboBox>(f, "cmbSemester" + n).Text = "FP STD1";
            Application.DoEvents();
            var ft = f.GetType().GetField("cmbFeeType" + n, BindingFlags.NonPublic | BindingFlags.Instance);
            if (ft != null) { var c = (ComboBox)ft.GetValue(f); c.SelectedItem = c.Items.Cast<DataItem>().First(d => d.dataField == "FP FEE"); }
            return f;
        }

        // FeePendancyList job 5: the pending list of tab 1 in feePending_Report.xls.
        [Fact]
        public void PendingListToExcel()
        {
            var f = PendingList();
            File.Delete(Media + "feePending_Report.xls");
            Click(f, "btnExecel");
            var text = ReadXls(Media + "feePending_Report.xls");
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
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                var d = Application.OpenForms.OfType<InstallmentRates>().FirstOrDefault(x => x.Visible);
                if (d == null) return;
                t.Stop();
                rows = string.Join("|", Get<DataGridView>(d, "g1").Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.Value)));
                d.Close();
            };
            t.Start();
            Click(f, "btnShowChart");
            t.Dispose();
            Assert.Contains("1|FP FEE|FP TUITION|01-01-2020|500", rows);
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
            Assert.Equal("FP961, FP ANN", Convert.ToString(g.Rows[0].Cells[2].Value));
            Assert.True("500.00" == Convert.ToString(g.Rows[0].Cells[3].Value), string.Join("\n", fx.Messages));
            Assert.Equal("500.00", Convert.ToString(g.Rows[0].Cells[21].Value));
            File.Delete(Media + "feePending_Report.xls");
            Click(f, "btnExcel3");
            var text = ReadXls(Media + "feePending_Report.xls");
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
            Assert.Equal("FP OLD DUES", Convert.ToString(g.Rows[0].Cells[4].Value));
            Assert.Equal("T O T A L", Convert.ToString(g.Rows[1].Cells[2].Value));
            Assert.Equal("120.00", Convert.ToString(g.Rows[1].Cells[5].Value));
            g.CurrentCell = g.Rows[0].Cells[2];
            f.GetType().GetMethod("g5_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { g, new DataGridViewCellEventArgs(2, 0) });
            Get<TextBox>(f, "txtDetails52").Text = "FP OLD DUES LESS";
            Get<TextBox>(f, "txtAmount52").Text = "80.00";
            Click(f, "btnOK5");
            Assert.Equal("FP OLD DUES LESS|80.00", S("SELECT particulars2 + '|' + CONVERT(varchar, CAST(amount2 AS DECIMAL(9,2))) FROM studentObSub WHERE studId=9701"));
            f.Close();
        }

        static string ReadXls(string path)
        {
            using (var s = File.OpenRead(path))
            {
                var wb = new NPOI.HSSF.UserModel.HSSFWorkbook(s);
                var sh = wb.GetSheetAt(0);
                var text = "";
                for (int r = 0; r <= sh.LastRowNum; r++)
                {
                    var row = sh.GetRow(r);
                    if (row == null) continue;
                    foreach (var c in row.Cells) text += c.ToString() + "|";
                }
                return text;
            }
        }
    }
}
