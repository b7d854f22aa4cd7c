/*
 * Drives the student registration page through its own controls and checks the database rows that
 * each action leaves. The constructor seeds one class once per run, together with its course and
 * batch, the lists the page offers and a location chain. These rows use the fixed id 961 or names
 * that start with ST. Register fills in and saves a student with an automatic number and hands
 * back the open form. Each test then keeps working on that page and student, finding the rows
 * again through the student id looked up by the number the page showed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 16: admitting and keeping students (StudentRegistration).</summary>
    [Collection("app")]
    public class StudentRegistrationTests
    {
        /// <summary>
        /// The collection fixture is one object shared by every test in the "app" collection, so
        /// whatever a test leaves on it is seen by the next.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// xUnit builds a new instance for every test, so this static flag is what stops the seed
        /// rows, with their fixed identity ids, from being inserted a second time.
        /// </summary>
        static bool seeded;

        public StudentRegistrationTests(AppFixture fx)
        {
            this.fx = fx;
            // This is set on every construction, not only the first, so each test starts with this
            // answer whatever an earlier test left on the shared fixture.
            fx.Answer = DialogResult.Yes;
            if (seeded) return;
            // The flag is raised before the query runs, so a seed that throws is not tried again
            // by later tests.
            seeded = true;
            // A class ST STD1 / 2040-2041 / ST COURSE to admit into, the lists the page offers, and a
            // country > state > place/city/taluk chain.
            AppFixture.Query(
                "SET IDENTITY_INSERT studentCourses ON;INSERT INTO studentCourses (courseId, course) VALUES (961, 'ST COURSE');SET IDENTITY_INSERT studentCourses OFF;" +
                "SET IDENTITY_INSERT batchMaster ON;INSERT INTO batchMaster (bmId, batchName, dateFrom) VALUES (961, '2040-2041', '2040-06-01');SET IDENTITY_INSERT batchMaster OFF;" +
                "SET IDENTITY_INSERT semesterNames ON;INSERT INTO semesterNames (semNameId, semesterName, acronym, displayOrder, pSemNameId, relatedCourseId, currentBmId) VALUES (961, 'ST STD1', 'ST1', 1, 961, 961, 961);SET IDENTITY_INSERT semesterNames OFF;" +
                "SET IDENTITY_INSERT semesterMaster ON;INSERT INTO semesterMaster (smId, semNameId, bmId, courseId, dateFrom, dateTo, totalSeats, filledSeats, totalFee) VALUES (961, 961, 961, 961, '2040-06-01', '2041-03-31', 40, 0, 0);SET IDENTITY_INSERT semesterMaster OFF;" +
                "INSERT INTO religions (religion) VALUES ('ST RELIGION');INSERT INTO castes (caste, religionId) VALUES ('ST CASTE', (SELECT religionId FROM religions WHERE religion='ST RELIGION'));" +
                "INSERT INTO categories (category) VALUES ('ST CAT');INSERT INTO occupations (occupation) VALUES ('ST FARMER');" +
                "INSERT INTO countries (country) VALUES ('ST COUNTRY');INSERT INTO states (fstate, countryId) VALUES ('ST STATE', (SELECT countryId FROM countries WHERE country='ST COUNTRY'));" +
                "INSERT INTO places (place, stateId) VALUES ('ST PLACE', (SELECT stateId FROM states WHERE fstate='ST STATE'));" +
                "INSERT INTO cities (city, stateId) VALUES ('ST CITY', (SELECT stateId FROM states WHERE fstate='ST STATE'));" +
                "INSERT INTO taluks (taluk, stateId) VALUES ('ST TALUK', (SELECT stateId FROM states WHERE fstate='ST STATE'));" +
                "INSERT INTO subjects (subjectCode, fSubject, fLanguage, displayOrder) VALUES ('STS', 'ST SCIENCE', 'N', 1);" +
                "INSERT INTO divisions (division) VALUES ('ST SCIENCE');" +
                "INSERT INTO institutions (institution) VALUES ('ST OLD SCHOOL');");
        }


        /// <summary>Opens the page and registers a student with an auto number; gives the form and the number.</summary>
        Form Register(string name, string ssId, out string usrNo, Form f = null)
        {
            // Passing a form reuses it, which lets a test register a second student on a page it
            // has just cleared.
            f = f ?? fx.Open("StudentRegistration", "normal");
            Assert.NotNull(f);
            // With the auto box ticked, the page picks the number itself, and it is read back from
            // txtUsrNo after the save.
            Get<CheckBox>(f, "chkAuto").Checked = true;
            Text(f, "txtStudentName", name);
            Text(f, "txtSsId", ssId);
            // Religion, caste and class are typed as the seeded names, and the caste is the one
            // seeded under that religion.
            Text(f, "cmbReligion", "ST RELIGION");
            Text(f, "cmbCaste", "ST CASTE");
            Text(f, "cmbSemester", "ST STD1");
            Text(f, "txtGuardian", name + " FATHER");
            Click(f, "btnAdd");
            string no = Get<TextBox>(f, "txtUsrNo").Text;
            // The success message must carry the shown number, which ties it to this save and not
            // to an earlier message kept in the shared list.
            Assert.Contains(fx.Messages, m => m != null && m.StartsWith("OK, Registered") && m.Contains(no));
            usrNo = no;
            return f;
        }

        // Job 1: register, edit, find by number, by SS/Aadhaar number and by name.
        [Fact]
        public void RegisterEditFind()
        {
            var f = Register("ST ANN", "SS961", out string usrNo);
            // Every later check goes through studId, so the checks still hold after the test
            // changes the name or the number.
            string id = S("SELECT studId FROM studentMaster WHERE usrNo='" + usrNo + "'");
            Assert.Equal("ST ANN", S("SELECT student FROM studentMaster WHERE studId=" + id));
            Assert.Equal("ST ANN FATHER", S("SELECT guardian FROM studentParentSub WHERE studId=" + id));
            // The save also writes a customers row keyed by the student id and named as the
            // student followed by the number in brackets, for example a number 105 gives "NAME
            // [105]".
            Assert.Equal("ST ANN [" + usrNo + "]", S("SELECT customer FROM customers WHERE accId=" + id));
            // The caste is checked through the join on casteId, which proves that the typed caste
            // name was turned into the right id.
            Assert.Equal("ST CASTE", S("SELECT caste FROM castes c JOIN studentMaster s ON s.casteId=c.casteId WHERE studId=" + id));

            Text(f, "txtStudentName", "ST ANNE");
            // Edit writes the changed name over the same row, because the studId looked up before
            // the edit still finds it.
            Click(f, "btnEdit");
            Assert.Equal("ST ANNE", S("SELECT student FROM studentMaster WHERE studId=" + id));

            // Clear empties the page first, so whatever the search fills in must come from the
            // database and not from what was typed.
            Click(f, "btnClear");
            Text(f, "txtUsrNo", usrNo);
            Click(f, "btnSearch");
            Assert.Equal("ST ANNE", Get<TextBox>(f, "txtStudentName").Text);
            Assert.Equal("ST STD1", Get<ComboBox>(f, "cmbSemester").Text);

            Click(f, "btnClear");
            Text(f, "txtSsId", "SS961");
            Click(f, "btnSearchSsId");
            // A search by SS id fills in the number, which must be the one shown at registration.
            Assert.Equal(usrNo, Get<TextBox>(f, "txtUsrNo").Text);

            // The search tab filters by part of the name and by status, and a student who has only
            // been registered is expected under CREATED.
            Text(f, "txtStudentName7", "ST AN");
            Text(f, "cmbStatus7", "CREATED");
            Click(f, "btnSearchAll7");
            var g = Get<DataGridView>(f, "g7");
            // Any row may match, since other students with similar names can be listed too; the
            // third column holds the number.
            Assert.Contains(Enumerable.Range(0, g.RowCount), r => Convert.ToString(g.Rows[r].Cells[2].Value) == usrNo);
            f.Close();
        }

        // Issue 32.1: a student registered after Clear is saved with the page's default admission mode
        // and relation, and so is found again by number.
        [Fact]
        public void RegisteredAfterClearIsFound()
        {
            // The first student is saved only so that the page has been used once before Clear.
            var f = Register("ST GUS", "SS967", out _);
            Click(f, "btnClear");
            Register("ST HAL", "SS968", out string usrNo, f);
            Click(f, "btnClear");
            Text(f, "txtUsrNo", usrNo);
            Click(f, "btnSearch");
            Assert.Equal("ST HAL", Get<TextBox>(f, "txtStudentName").Text);
            // Register never picks a relation, so this value must be the page's default coming
            // back after Clear and saved with the second student.
            Assert.Equal("FATHER", Get<ComboBox>(f, "cmbRelation").Text);
            f.Close();
        }

        // Job 2: parents and both addresses with admission; parents alone; course; previous school and TC.
        [Fact]
        public void AddressAdmitCourseTc()
        {
            var f = Register("ST BEN", "SS962", out string usrNo);
            string id = S("SELECT studId FROM studentMaster WHERE usrNo='" + usrNo + "'");
            Text(f, "txtFatherName", "ST BEN FATHER");
            Text(f, "cmbFoccupation", "ST FARMER");
            Text(f, "txtAddress", "HOUSE 1");
            Text(f, "cmbCountry", "ST COUNTRY");
            Text(f, "cmbState3", "ST STATE");
            Text(f, "cmbPlace", "ST PLACE");
            Text(f, "cmbCity", "ST CITY");
            Text(f, "txtPin", "123456");
            // Ticking chkAsAbove copies the first address into the second, and DoEvents gives the
            // page's queued messages a turn before the batch is set.
            Get<CheckBox>(f, "chkAsAbove").Checked = true;
            Application.DoEvents();
            Text(f, "cmbBatch", "2040-2041");
            // With direct admission ticked, the address save also admits the student into the
            // class, which the smId and statusId checks below confirm.
            Get<CheckBox>(f, "chkDirect2AdmissionRr").Checked = true;
            Click(f, "btnAddAddress");
            Assert.Equal("961", S("SELECT smId FROM admissionMaster WHERE studId=" + id));
            Assert.Equal("1", S("SELECT statusId FROM studentMaster WHERE studId=" + id));
            Assert.Equal("ST STATE", S("SELECT fstate FROM studentAddresSub a JOIN states s ON a.stateId=s.stateId WHERE addressType='P' AND studId=" + id));
            // HOUSE 1 was typed only into the first address box, so finding it under address type
            // C shows that the copy was saved as the second address.
            Assert.Equal("HOUSE 1", S("SELECT faddress FROM studentAddresSub WHERE addressType='C' AND studId=" + id));
            Assert.Equal("ST FARMER", S("SELECT occupation FROM occupations o JOIN studentParentSub p ON p.fOccupationId=o.occupationId WHERE studId=" + id));

            Text(f, "txtGuardian2", "ST BEN UNCLE");
            Text(f, "txtMobile", "9876543210");
            // The handler is called directly with the form as sender, and it writes over the
            // parent row made at registration, including the guardian.
            Call(f, "btnParentsAdd_Click", f, EventArgs.Empty);
            Assert.Equal("9876543210", S("SELECT mobile FROM studentParentSub WHERE studId=" + id));
            Assert.Equal("ST BEN UNCLE", S("SELECT guardian FROM studentParentSub WHERE studId=" + id));

            Text(f, "cmbBranch", "ST SCIENCE");
            // The branch is saved onto the admission row that the address save made, so this step
            // depends on direct admission having run first.
            Call(f, "btnAddCourse_Click", Get<Button>(f, "btnAddCourse"), EventArgs.Empty);
            Assert.Equal(S("SELECT divisionId FROM divisions WHERE division='ST SCIENCE'"), S("SELECT divisionId FROM admissionMaster WHERE studId=" + id));

            Text(f, "cmbInstitution", "ST OLD SCHOOL");
            Text(f, "cmbAdmnMode5", "Regular");
            Text(f, "txtTcNo", "TC1");
            // One handler serves both add and edit: with the add button as sender it inserts TC1,
            // and with the edit button as sender it overwrites that same row with TC2.
            Call(f, "btnInstitutionAdd_Click", Get<Button>(f, "btnAddPrev"), EventArgs.Empty);
            Assert.Equal("TC1", S("SELECT tcNo FROM studentsTcSub WHERE studId=" + id));
            Text(f, "txtTcNo", "TC2");
            Text(f, "txtRemarks5", "LATE");
            Call(f, "btnInstitutionAdd_Click", Get<Button>(f, "btnEditPrev"), EventArgs.Empty);
            Assert.Equal("TC2", S("SELECT tcNo FROM studentsTcSub WHERE studId=" + id));

            // The search brings the saved address and the TC remarks back to their own boxes.
            Text(f, "txtUsrNo", usrNo);
            // The search runs without a Clear, so the boxes checked below are refilled from the
            // saved rows.
            Click(f, "btnSearch");
            Assert.Equal("ST STATE", Get<ComboBox>(f, "cmbState3").Text);
            // cmbCity2 belongs to the second address, which only holds the city through the
            // earlier copy.
            Assert.Equal("ST CITY", Get<ComboBox>(f, "cmbCity2").Text);
            Assert.Equal("LATE", Get<TextBox>(f, "txtRemarks5").Text);
            f.Close();
        }

        // Job 3: change the number, then remove the student with its opening-balance row.
        [Fact]
        public void ChangeNumberRemove()
        {
            var f = Register("ST CAL", "SS963", out string usrNo);
            string id = S("SELECT studId FROM studentMaster WHERE usrNo='" + usrNo + "'");
            // The search loads the student onto the page before the number can be changed.
            Click(f, "btnSearch");
            Text(f, "txtNewUsrNo", "STX963");
            Click(f, "btnChangeAdmnNo");
            // The change keeps the studId and only rewrites usrNo.
            Assert.Equal("STX963", S("SELECT usrNo FROM studentMaster WHERE studId=" + id));

            Text(f, "txtUsrNo", "STX963");
            // The student is found again by the new number, so the removal acts on the renamed
            // row.
            Click(f, "btnSearch");
            Click(f, "btnRemove");
            Assert.Equal("0", S("SELECT COUNT(*) FROM studentMaster WHERE studId=" + id));
            // The opening-balance row made for the student must go in the same removal.
            Assert.Equal("0", S("SELECT COUNT(*) FROM studentObSub WHERE studId=" + id));
            Assert.Contains("OK, Removed Permanently..", fx.Messages);
            Assert.Equal("", Get<TextBox>(f, "txtStudentName").Text); // the removed student's details are cleared
            f.Close();
        }

        // Job 4: the application form as a PDF in the printing folder.
        [Fact]
        public void PrintApplicationForm()
        {
            // A fresh folder is written into registryTable as the printing place, so the file
            // checked below can only come from this click, and the ending slash lets the file name
            // be added straight on.
            string dir = AppFixture.NewTempDir("st-print") + "/";
            AppFixture.Query("UPDATE registryTable SET entryValue='" + dir + "' WHERE fentry='printingMedia'");
            var f = Register("ST DAN", "SS964", out _);
            Click(f, "btnPrint");
            // More than 1000 bytes rules out an empty or broken file.
            Assert.True(new FileInfo(dir + "Doc1.pdf").Length > 1000);
            f.Close();
        }

        // Job 5: the Excel import reads through OleDb's ACE provider, which Mono lacks: it stops with a
        // message before its wholesale delete, and no student is lost.
        [Fact]
        public void ExcelImportStopsWithoutDeleting()
        {
            var f = Register("ST EVE", "SS965", out _);
            // The count of all students is taken before the import, because a wholesale delete
            // would lower it.
            string before = S("SELECT COUNT(*) FROM studentMaster");
            int shown = fx.Messages.Count;
            // The typed path is only handed to the reader, and the file does not need to exist for
            // the test.
            Text(f, "gpbXL7", Path.Combine(Path.GetTempPath(), "students.xlsx"));
            Call(f, "button15_Click", Get<Button>(f, "btnReadExcel"), EventArgs.Empty);
            Assert.Equal(before, S("SELECT COUNT(*) FROM studentMaster"));
            // At least one new message must have appeared since the import began.
            Assert.True(fx.Messages.Count > shown);
            f.Close();
        }

        // Job 6: the lists cascade from country to state to places, cities and taluks.
        [Fact]
        public void CascadingLists()
        {
            var f = fx.Open("StudentRegistration", "normal");
            var country = Get<ComboBox>(f, "cmbCountry");
            // Setting SelectedItem raises the page's selection handler, and DoEvents lets the
            // filled list settle before it is read.
            country.SelectedItem = "ST COUNTRY";
            Application.DoEvents();
            var state = Get<ComboBox>(f, "cmbState3");
            Assert.Contains("ST STATE", state.Items.Cast<object>().Select(o => o.ToString()));
            // One state fills three lists at once: places, cities and taluks all hang off stateId.
            state.SelectedItem = "ST STATE";
            Application.DoEvents();
            Assert.Contains("ST PLACE", Get<ComboBox>(f, "cmbPlace").Items.Cast<object>().Select(o => o.ToString()));
            Assert.Contains("ST CITY", Get<ComboBox>(f, "cmbCity").Items.Cast<object>().Select(o => o.ToString()));
            Assert.Contains("ST TALUK", Get<ComboBox>(f, "cmbTaluk").Items.Cast<object>().Select(o => o.ToString()));
            f.Close();
        }

        // A failing address save rolls back: the shared connection takes the next command without a transaction.
        [Fact]
        public void FailedAddressSaveRollsBack()
        {
            var f = Register("ST FAY", "SS966", out _);
            Text(f, "txtAddress", "HOUSE 2");
            Text(f, "txtAddress2", "HOUSE 2");
            // Direct admission is off, so the click runs only the address save.
            Get<CheckBox>(f, "chkDirect2AdmissionRr").Checked = false;
            // A Tag that cannot be read as a number makes the save fail partway through.
            Get<TextBox>(f, "txtUsrNo").Tag = "not a number";
            Click(f, "btnAddAddress");
            // SqlClient refuses a command without a transaction while its connection has one
            // pending, so this plain query returning 0 shows that the failed save left none open.
            Assert.Equal("0", new System.Data.SqlClient.SqlCommand("SELECT 0", DbModule.con).ExecuteScalar().ToString());
            f.Close();
        }
    }
}
