/*
 * Drives the salary-heads and HR-settings forms through their controls and checks both what the
 * forms show and the rows they write through AppFixture.Query. The constructor seeds data once per
 * run: a designation, a bank account, three salary heads wired into registryTable, and two
 * employees. Each test opens its own form through the fixture and closes it in a finally block.
 * ClickRow and Amount act as a user picking a grid row and typing an amount. Msg reads the last
 * message the fixture captured, so each assertion checks the form's newest reply.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 20: salary heads and rates, the staff and salary lists (SalaryHeads) and the HR settings (HrUserSettings).</summary>
    [Collection("app")]
    public class HrTests
    {
        /// <summary>
        /// Fixture shared by the whole "app" collection; the tests use it to open forms, read
        /// captured messages and set the dialog answer.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// Static so the seed runs once per run, because xUnit builds a new HrTests for every test.
        /// A second seed would insert the heads and designation again and repeat the fixed employee
        /// ids 951 and 952.
        /// </summary>
        static bool seeded;
        /// <summary>
        /// Read from the app config. It becomes the printingMedia registry value when none exists,
        /// and it is also the folder prefix of the printed PDF path. It must therefore end with a
        /// path separator for that concatenation to name a file inside it.
        /// </summary>
        static readonly string Media = ConfigurationManager.AppSettings["printingMedia"];

        public HrTests(AppFixture fx)
        {
            this.fx = fx;
            // Set on every construction, before the seeded check, because the fixture is shared
            // with other classes in the collection. Each test needs the Yes answer in place
            // whenever its form asks.
            fx.Answer = DialogResult.Yes;
            if (seeded) return;
            // The registry lines are plain UPDATEs, so they only take effect where rows for
            // basicPayId, hraId and gosiId already exist. The CASH AT BANK head is added only when
            // missing, and the bank account hangs on the first head of that name. The final reseed
            // sets the employees counter to the largest id below 951, so identities handed out
            // later continue from the other rows rather than after 952.
            seeded = true;
            // A staff designation, a bank head with one bank account, three heads (basic, HRA, GOSI)
            // named in the settings, and two working employees: HR-E1 (salary from 01/02/2020) and HR-E2.
            AppFixture.Query(
                "INSERT INTO designations (designation, acronym, ftype, dpNo) VALUES ('HR CLERK', 'HRC', 'S', 1);" +
                "IF NOT EXISTS (SELECT 1 FROM heads WHERE head='CASH AT BANK') INSERT INTO heads (headId, head, headType, dualHeadId, slNo) VALUES (951, 'CASH AT BANK', 'U', 0, 1);" +
                "INSERT INTO accounts (account, subHeadId) VALUES ('HR BANK', (SELECT TOP 1 headId FROM heads WHERE head='CASH AT BANK'));" +
                "INSERT INTO salaryHeads (salaryHead, payment, slNo, frequency, minDays, inLeave, inSls, inFull, cutRule, pytType, ddnType, editable) VALUES ('HR BASIC', 'Y', 1, 'MONTHLY', 0, 0, 0, 'Y', 3, 'S', 'NA', 'N');" +
                "INSERT INTO salaryHeads (salaryHead, payment, slNo, frequency, minDays, inLeave, inSls, inFull, cutRule, pytType, ddnType, editable) VALUES ('HR HRA', 'Y', 2, 'MONTHLY', 0, 0, 0, 'Y', 3, 'S', 'NA', 'N');" +
                "INSERT INTO salaryHeads (salaryHead, payment, slNo, frequency, minDays, inLeave, inSls, inFull, cutRule, pytType, ddnType, editable) VALUES ('HR GOSI', 'N', 3, 'MONTHLY', 0, 0, 0, 'Y', 3, 'D', 'OTHERS', 'N');" +
                "UPDATE registryTable SET entryValue=(SELECT CONVERT(varchar, shId) FROM salaryHeads WHERE salaryHead='HR BASIC') WHERE fentry='basicPayId';" +
                "UPDATE registryTable SET entryValue=(SELECT CONVERT(varchar, shId) FROM salaryHeads WHERE salaryHead='HR HRA') WHERE fentry='hraId';" +
                "UPDATE registryTable SET entryValue=(SELECT CONVERT(varchar, shId) FROM salaryHeads WHERE salaryHead='HR GOSI') WHERE fentry='gosiId';" +
                "IF NOT EXISTS (SELECT 1 FROM registryTable WHERE fentry='printingMedia') INSERT INTO registryTable (fentry, entryValue) VALUES ('printingMedia', '" + Media + "');" +
                // Ids above 100, as the staff lists show only those; the counter is put back for the others' rows.
                "SET IDENTITY_INSERT employees ON;" +
                "INSERT INTO employees (employeeId, employeeNo, employee, designationId, statusId, statusDate, joiningDate, salaryWef, swefAm, slNo, firmId, payroll, salaryAcId, bankAcNo, smId) " +
                " VALUES (951, 'HR-E1', 'HR ANNA', (SELECT designationId FROM designations WHERE designation='HR CLERK'), 1, '2020-01-01', '2020-01-01', '2020-02-01', 'Y', 1, 1, 'Y', 1, 'NA', 0);" +
                "INSERT INTO employees (employeeId, employeeNo, employee, designationId, statusId, statusDate, joiningDate, salaryWef, swefAm, slNo, firmId, payroll, salaryAcId, bankAcNo, smId) " +
                " VALUES (952, 'HR-E2', 'HR BEN', (SELECT designationId FROM designations WHERE designation='HR CLERK'), 1, '2020-01-01', '2020-01-01', '2020-01-01', 'Y', 2, 1, 'Y', 1, 'NA', 0);" +
                "SET IDENTITY_INSERT employees OFF;" +
                "DECLARE @m int; SET @m = (SELECT MAX(employeeId) FROM employees WHERE employeeId < 951); DBCC CHECKIDENT('employees', RESEED, @m);");
        }

        /// <summary>Clicks the grid cell of the first row whose column <paramref name="col"/> holds <paramref name="text"/>.</summary>
        static void ClickRow(Form f, string grid, int col, string text, int clickCol = 1)
        {
            var g = Get<DataGridView>(f, grid);
            // First throws if no row's cell in column col matches text. A null cell counts as an
            // empty string, so it never matches a non-empty text.
            var row = g.Rows.Cast<DataGridViewRow>().First(r => (r.Cells[col].Value ?? "").ToString() == text);
            // Takes the first visible column at or after clickCol, because setting CurrentCell to
            // a hidden cell throws. For example, clickCol 2 with column 2 hidden moves on to
            // column 3.
            int c = Enumerable.Range(0, g.ColumnCount).First(i => i >= clickCol && g.Columns[i].Visible);
            g.CurrentCell = row.Cells[c];
            // The grid's CellClick handler is raised by name with the chosen column and row index,
            // as a user click would. CurrentCell is set first so the handler sees the same
            // selection.
            Call(f, grid + "_CellClick", g, new DataGridViewCellEventArgs(c, row.Index));
        }
        /// <summary>Types an amount for a head of the salary matrix: the row clicked, the box filled and left.</summary>
        static void Amount(Form f, string head, string amount)
        {
            var g1 = Get<DataGridView>(f, "g1");
            // A head found in column 2 is a payment head and is typed into txtAm1. Any other head
            // is looked up on the deduction side in column 5, with txtAm2 as its box.
            bool pay = g1.Rows.Cast<DataGridViewRow>().Any(r => (r.Cells[2].Value ?? "").ToString() == head);
            // The search column is also passed as clickCol, so the click lands on the head-name
            // cell or the next visible one after it.
            ClickRow(f, "g1", pay ? 2 : 5, head, pay ? 2 : 5);
            var box = Get<TextBox>(f, pay ? "txtAm1" : "txtAm2");
            box.Text = amount;
            // The same txtAm1_Leave handler is raised for either box, with that box as sender. The
            // tests read lblNetSalary only after this call.
            Call(f, "txtAm1_Leave", box, EventArgs.Empty);
        }
        /// <summary>
        /// Returns the newest captured message, or an empty string when none has been captured.
        /// </summary>
        static string Msg(AppFixture fx) => fx.Messages.Count == 0 ? "" : fx.Messages.Last();

        // Issue 33.5: the HR menu offers no Employee Report (the first commit's form has no code to show).
        [Fact]
        public void MenuOffersNoEmptyEmployeeReport()
        {
            // MainMenuStrip may be unset, so the first MenuStrip among the main form's controls is
            // the fallback.
            var menu = fx.Main.MainMenuStrip ?? fx.Main.Controls.OfType<MenuStrip>().First();
            var items = menu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).ToList();
            // Each item's Tag is a semicolon-separated string whose second part names the form it
            // opens; an item with no Tag would throw here.
            Assert.Contains(items, i => i.Tag.ToString().Split(';')[1] == "SalaryHeads");
            Assert.DoesNotContain(items, i => i.Tag.ToString().Split(';')[1] == "EmployeeReport");
        }

        [Fact]
        public void HeadsAreAddedEditedAndRemoved()
        {
            // Opened in menu mode. The finally block closes it even when an assertion fails, so
            // the next test never finds this form still open.
            var f = fx.Open("SalaryHeads", "menu");
            try
            {
                Assert.Contains(Get<DataGridView>(f, "g2").Rows.Cast<DataGridViewRow>(), r => (r.Cells[2].Value ?? "").ToString() == "HR BASIC");
                Get<TextBox>(f, "txtSalaryHead2").Text = "HR TRAVEL";
                Get<TextBox>(f, "txtSlNo2").Text = "7";
                Get<ComboBox>(f, "cmbHeadType2").Text = "Compensation";
                Click(f, "btnAdd2");
                Assert.Equal("OK..", Msg(fx));
                // Compensation is stored as payment Y with pytType C. Frequency comes back as
                // MONTHLY although no box for it is filled.
                Assert.Equal("Y|7|C|MONTHLY", string.Join("|", AppFixture.Query("SELECT payment, slNo, pytType, frequency FROM salaryHeads WHERE salaryHead='HR TRAVEL'").Rows[0].ItemArray));

                Get<TextBox>(f, "txtSalaryHead2").Text = "HR TRAVEL";
                Click(f, "btnAdd2");
                // Adding the same name a second time is refused with a reply that starts with
                // Duplicate.
                Assert.StartsWith("Duplicate", Msg(fx));

                // Selecting the row loads the head back into the boxes, shown by serial number 7
                // returning, and enables Edit.
                ClickRow(f, "g2", 2, "HR TRAVEL", 2);
                Assert.True(Get<Button>(f, "btnEdit2").Enabled);
                Assert.Equal("7", Get<TextBox>(f, "txtSlNo2").Text);
                Get<TextBox>(f, "txtSalaryHead2").Text = "HR CONVEYANCE";
                Get<ComboBox>(f, "cmbHeadType2").Text = "Deductions";
                Click(f, "btnEdit2");
                // Renaming and switching to Deductions rewrites the same row, which now has
                // payment N and pytType D.
                Assert.Equal("N|D", string.Join("|", AppFixture.Query("SELECT payment, pytType FROM salaryHeads WHERE salaryHead='HR CONVEYANCE'").Rows[0].ItemArray));

                ClickRow(f, "g2", 2, "HR CONVEYANCE", 2);
                // btnRemove3 deletes the head selected in the grid; no salary rate uses this head,
                // unlike the one in HeadInUseIsNotRemoved.
                Click(f, "btnRemove3");
                Assert.Equal(0, AppFixture.Query("SELECT 1 FROM salaryHeads WHERE salaryHead LIKE 'HR CONVEYANCE'").Rows.Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void CutRuleSettingsAreSaved()
        {
            var f = fx.Open("SalaryHeads", "menu");
            try
            {
                Get<RadioButton>(f, "opt30Days").Checked = true;
                Get<TextBox>(f, "txtSalaryCutMin2").Text = "40";
                Click(f, "btnSubOk");
                Assert.Equal("OK..", Msg(fx));
                // The 30-days option is stored as 1 under 30DaysMonth, and the minimum as text
                // under salaryCutMin, both in registryTable.
                Assert.Equal("1", AppFixture.Scalar("SELECT entryValue FROM registryTable WHERE fentry='30DaysMonth'"));
                Assert.Equal("40", AppFixture.Scalar("SELECT entryValue FROM registryTable WHERE fentry='salaryCutMin'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void SalaryRatesAreSavedByRevision()
        {
            var f = fx.Open("SalaryHeads", "menu");
            try
            {
                Get<TextBox>(f, "txtEmpNo").Text = "HR-E1";
                // Searching by employee number fills the name label and enables Add.
                Click(f, "btnSearch");
                Assert.Equal("HR ANNA", Get<Label>(f, "lblEmployee").Text);
                Assert.True(Get<Button>(f, "btnAdd").Enabled);
                // No salary yet: the first rate starts on the employee's salary w.e.f.
                Assert.False(Get<DateTimePicker>(f, "dtpWef").Enabled);
                Amount(f, "HR BASIC", "5000");
                Amount(f, "HR HRA", "1250");
                // 5000 basic plus 1250 HRA, with no deduction entered, gives a net of 6250.00.
                Assert.Equal("6250.00", Get<Label>(f, "lblNetSalary").Text);
                Click(f, "btnAdd");
                Assert.Equal("OK..", Msg(fx));
                // The saved master row takes its wef from the employee's salary w.e.f., because
                // the picker was disabled. The employee's smId is pointed at that row, which is
                // how the current rate is marked.
                var sm = AppFixture.Query("SELECT sm.smId, CONVERT(varchar, wef, 103), e.smId FROM salaryMaster sm JOIN employees e ON sm.employeeId=e.employeeId WHERE e.employeeNo='HR-E1'").Rows[0];
                Assert.Equal("01/02/2020", sm[1]);
                Assert.Equal(sm[0].ToString(), sm[2].ToString());
                // The salarySub rows hold one amount per head and sum to the 6250 typed.
                Assert.Equal(6250.0, Convert.ToDouble(AppFixture.Scalar("SELECT SUM(amount) FROM salarySub WHERE smId=" + sm[0])));

                // A later revision on a date of its own becomes the current rate; the same date again is refused.
                Click(f, "btnClear");
                Get<TextBox>(f, "txtEmpNo").Text = "HR-E1";
                Click(f, "btnSearch");
                // With a rate already saved, the picker is enabled so that a revision can choose
                // its own w.e.f.
                Assert.True(Get<DateTimePicker>(f, "dtpWef").Enabled);
                Get<DateTimePicker>(f, "dtpWef").Value = new DateTime(2021, 4, 1);
                Amount(f, "HR BASIC", "6000");
                Click(f, "btnAdd");
                // Read through employees.smId, so this checks that the later revision is now the
                // current one.
                Assert.Equal("01/04/2021", AppFixture.Scalar("SELECT CONVERT(varchar, wef, 103) FROM salaryMaster sm JOIN employees e ON e.smId=sm.smId WHERE e.employeeNo='HR-E1'"));
                Click(f, "btnClear");
                Get<TextBox>(f, "txtEmpNo").Text = "HR-E1";
                Click(f, "btnSearch");
                Get<DateTimePicker>(f, "dtpWef").Value = new DateTime(2021, 4, 1);
                Amount(f, "HR BASIC", "7000");
                // Saving again on the revision's own date is refused, and the master row count
                // stays at 2.
                Click(f, "btnAdd");
                Assert.StartsWith("Salary Entry exists", Msg(fx));
                Assert.Equal(2, AppFixture.Query("SELECT 1 FROM salaryMaster sm JOIN employees e ON sm.employeeId=e.employeeId WHERE e.employeeNo='HR-E1'").Rows.Count);

                // The first revision loaded back: its amounts, and no longer the current rate.
                ClickRow(f, "g13", 2, "01/02/2020");
                // Column 3 of the head's row shows the first revision's basic of 5000, formatted
                // with two decimals.
                Assert.Equal("5000.00", Get<DataGridView>(f, "g1").Rows.Cast<DataGridViewRow>().First(r => (r.Cells[2].Value ?? "").ToString() == "HR BASIC").Cells[3].Value);
                // chkActive is clear because the employee's smId points at the later revision, not
                // this one.
                Assert.False(Get<CheckBox>(f, "chkActive").Checked);
                Assert.True(Get<Button>(f, "btnEdit").Enabled);
            }
            finally { f.Close(); }
        }

        // The GOSI deduction (first deduction row) is 9% of basic and HRA, the HRA on the row below it.
        [Fact]
        public void GosiTakesHraOfALaterRow()
        {
            var f = fx.Open("SalaryHeads", "menu");
            try
            {
                Get<TextBox>(f, "txtEmpNo").Text = "HR-E2";
                Click(f, "btnSearch");
                // chkGosi is checked before any amount is typed, and the deduction read afterwards
                // covers both amounts.
                Get<CheckBox>(f, "chkGosi").Checked = true;
                Amount(f, "HR BASIC", "5000");
                Amount(f, "HR HRA", "1250");
                // 9% of 5000 + 1250 = 6250 gives 562.50 in column 6 of the GOSI row. The net then
                // is 6250 − 562.50 = 5687.50.
                Assert.Equal("562.50", Get<DataGridView>(f, "g1").Rows.Cast<DataGridViewRow>().First(r => (r.Cells[5].Value ?? "").ToString() == "HR GOSI").Cells[6].Value);
                Assert.Equal("5687.50", Get<Label>(f, "lblNetSalary").Text);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ZeroNetSalaryIsRefused()
        {
            var f = fx.Open("SalaryHeads", "menu");
            try
            {
                Get<TextBox>(f, "txtEmpNo").Text = "HR-E2";
                Click(f, "btnSearch");
                // No amount is typed, so the net is zero and Add is refused.
                Click(f, "btnAdd");
                Assert.StartsWith("Employee Details/Salary Details Missing", Msg(fx));
                // smId 952 is left out because SalaryListShowsTotals inserts that master row for
                // HR-E2, and xUnit does not fix the order of tests in a class.
                Assert.Equal(0, AppFixture.Query("SELECT 1 FROM salaryMaster sm JOIN employees e ON sm.employeeId=e.employeeId WHERE e.employeeNo='HR-E2' AND sm.smId<>952").Rows.Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void HeadInUseIsNotRemoved()
        {
            // The head gets a salarySub row under smId 951 before the form loads, so a salary rate
            // already uses it.
            AppFixture.Query("INSERT INTO salaryHeads (salaryHead, payment, slNo, frequency, minDays, inLeave, inSls, inFull, cutRule, pytType, ddnType, editable) VALUES ('HR USED', 'Y', 5, 'MONTHLY', 0, 0, 0, 'Y', 3, 'S', 'NA', 'N');" +
                "INSERT INTO salarySub (smId, shId, amount) VALUES (951, (SELECT shId FROM salaryHeads WHERE salaryHead='HR USED'), 10);");
            var f = fx.Open("SalaryHeads", "menu");
            try
            {
                ClickRow(f, "g2", 2, "HR USED", 2);
                Click(f, "btnRemove3");
                // Remove is refused with a message about salary rate entries, and the head row
                // survives.
                Assert.StartsWith("One/more Salary Rates entries", Msg(fx));
                Assert.Equal(1, AppFixture.Query("SELECT 1 FROM salaryHeads WHERE salaryHead='HR USED'").Rows.Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void EmployeeListPrintsAndJumpsToTheEmployee()
        {
            var f = fx.Open("SalaryHeads", "menu");
            try
            {
                Get<ComboBox>(f, "cmbDesignation4").Text = "HR CLERK";
                Click(f, "btnSearch4");
                var g4 = Get<DataGridView>(f, "g4");
                // HR-E1 and HR-E2 come back in that order. The grid's last row is dropped as the
                // blank entry row.
                Assert.Equal(new[] { "HR-E1", "HR-E2" }, g4.Rows.Cast<DataGridViewRow>().Take(g4.RowCount - 1).Select(r => r.Cells[2].Value.ToString()));
                // The list shows names in title case: HR ANNA appears as Hr Anna.
                Assert.Equal("Hr Anna", g4.Rows[0].Cells[3].Value);

                string pdf = Media + "PersonalLedger.pdf";
                // Deleting first means the text read below can only come from this print.
                // File.Delete does not throw when the file is absent.
                File.Delete(pdf);
                Click(f, "btnPrint4");
                string text = PdfText(pdf);
                Assert.Contains("Hr Anna", text);
                Assert.Contains("Taken by", text);

                // Clicking a staff row switches to the first tab and loads that employee, HR BEN,
                // there.
                ClickRow(f, "g4", 2, "HR-E2", 2);
                Assert.Equal(0, Get<TabControl>(f, "tabControl1").SelectedIndex);
                Assert.Equal("HR BEN", Get<Label>(f, "lblEmployee").Text);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void SalaryListShowsTotals()
        {
            // IDENTITY_INSERT lets the master row use the fixed id 952, which
            // ZeroNetSalaryIsRefused leaves out of its check. The row carries 300 on the basic
            // head and 300 on the GOSI head.
            AppFixture.Query("SET IDENTITY_INSERT salaryMaster ON;INSERT INTO salaryMaster (smId, wef, employeeId, lmyUserId, lmyDateId, Closed) VALUES (952, '2019-01-01', (SELECT employeeId FROM employees WHERE employeeNo='HR-E2'), 4, 0, 'N');SET IDENTITY_INSERT salaryMaster OFF;" +
                "INSERT INTO salarySub (smId, shId, amount) SELECT 952, shId, 300 FROM salaryHeads WHERE salaryHead IN ('HR BASIC', 'HR GOSI');");
            var f = fx.Open("SalaryHeads", "menu");
            try
            {
                Get<CheckBox>(f, "chkStaff3").Checked = true;
                Click(f, "btnSearch3");
                var g3 = Get<DataGridView>(f, "g3");
                var row = g3.Rows.Cast<DataGridViewRow>().First(r => (r.Cells[3].Value ?? "").ToString() == "HR-E2");
                // Column 4 joins the employee's name and designation in title case.
                Assert.Equal("Hr Ben,Hr Clerk", row.Cells[4].Value);
                // The payment head and the deduction head each hold 300, so the three amount
                // columns read 300.00, 300.00 and 0.00.
                Assert.Equal("300.00|300.00|0.00", row.Cells[5].Value + "|" + row.Cells[6].Value + "|" + row.Cells[7].Value);
                // Sums column 5 over every row but the blank last one. The totals grid g32 shows
                // that sum as column 5's header text, with thousands separators and two decimals;
                // for example, 12345.5 would read 12,345.50.
                double gross = g3.Rows.Cast<DataGridViewRow>().Take(g3.RowCount - 1).Sum(r => double.Parse(r.Cells[5].Value.ToString()));
                Assert.Equal(gross.ToString("#,##0.00"), Get<DataGridView>(f, "g32").Columns[5].HeaderText);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void SalaryAccountAndBankAccountAreSaved()
        {
            var f = fx.Open("SalaryHeads", "menu");
            try
            {
                Click(f, "btnSearch5");
                // Picks HR-E2's row from the list that btnSearch5 loads.
                ClickRow(f, "g5", 2, "HR-E2", 2);
                Get<ComboBox>(f, "cmbSalaryAc5").Text = "HR BANK";
                var box = Get<TextBox>(f, "txtBankAcNo5");
                box.Text = "SB-951";
                // Leave is raised by hand because setting Text from code does not fire it.
                Call(f, "txtBankAcNo5_Leave", box, EventArgs.Empty);
                Click(f, "btnOk5");
                // The reply counts the employees saved, which is one here.
                Assert.Equal("OK..[1 Entries]", Msg(fx));
                Assert.Equal("HR BANK|SB-951", string.Join("|", AppFixture.Query("SELECT a.account, e.bankAcNo FROM employees e JOIN accounts a ON e.salaryAcId=a.accId WHERE e.employeeNo='HR-E2'").Rows[0].ItemArray));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void EmpModeShowsOnlyTheStaffLists()
        {
            var f = fx.Open("SalaryHeads", "emp");
            try
            {
                var tabs = Get<TabControl>(f, "tabControl1");
                // In emp mode only tabPage4 and tabPage5 remain, in that order, and the staff list
                // on tabPage4 still loads.
                Assert.Equal(new[] { "tabPage4", "tabPage5" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.Contains(Get<DataGridView>(f, "g4").Rows.Cast<DataGridViewRow>(), r => (r.Cells[2].Value ?? "").ToString() == "HR-E1");
            }
            finally { f.Close(); }
        }

        [Fact]
        public void HrSettingsAreLoadedAndSaved()
        {
            var f = fx.Open("HrUserSettings", "menu");
            try
            {
                Assert.Equal("SUNDAY", Get<ComboBox>(f, "cmbFirstDow").Text);
                Assert.Equal("1", Get<TextBox>(f, "txtEmployeeDfAge").Text);
                Get<ComboBox>(f, "cmbAbsentCutSalaryHead").Text = "HR BASIC";
                Get<ComboBox>(f, "cmbSalaryBank").Text = "HR BANK";
                Get<TextBox>(f, "txtGovtFeeLabel").Text = "HR FEE";
                Get<CheckBox>(f, "chkShowPassportDetails").Checked = true;
                Click(f, "cmdOk");
                Assert.Equal("OK..", Msg(fx));
                // The four saved entries are read into a name-to-value map. The head and the bank
                // account are stored by id, and the check box is stored as 1.
                var reg = AppFixture.Query("SELECT fentry, entryValue FROM registryTable WHERE fentry IN ('absentCutShId','salaryBankId','govtFeeLabel','showPassportDetails')").Rows.Cast<System.Data.DataRow>().ToDictionary(r => r[0].ToString(), r => r[1].ToString());
                Assert.Equal(AppFixture.Scalar("SELECT shId FROM salaryHeads WHERE salaryHead='HR BASIC'").ToString(), reg["absentCutShId"]);
                Assert.Equal(AppFixture.Scalar("SELECT accId FROM accounts WHERE account='HR BANK'").ToString(), reg["salaryBankId"]);
                Assert.Equal("HR FEE", reg["govtFeeLabel"]);
                Assert.Equal("1", reg["showPassportDetails"]);
            }
            finally { f.Close(); }
            // A fresh form must show the saved head again, so the load path reads back what cmdOk
            // wrote.
            var g = fx.Open("HrUserSettings", "menu");
            Assert.Equal("HR BASIC", Get<ComboBox>(g, "cmbAbsentCutSalaryHead").Text);
            // PerformClick on cmdExit closes the form. DoEvents lets queued window messages run
            // before the disposed check.
            Get<Button>(g, "cmdExit").PerformClick();
            Application.DoEvents();
            Assert.True(g.IsDisposed);
        }
    }
}
