using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 22: BackupAndRestore, TrialBalanceReport and hospitalHelp.</summary>
    [Collection("app")]
    public class AdminTests : IDisposable
    {
        readonly AppFixture fx;
        static bool seeded;
        // The trial balance lists every voucher of its year, other classes' too: these tests keep to a
        // financial year of their own.
        readonly DateTime finYear = CModule.beginFinYear;
        static readonly string Dir = AppFixture.NewTempDir("admin-tests") + "/";

        public AdminTests(AppFixture fx)
        {
            this.fx = fx;
            CModule.beginFinYear = new DateTime(2040, 4, 1);
            // Mono's file dialog keeps the names picked before (~/.mono/mwf_config); once they name files of
            // earlier runs, since removed, it no longer takes the typed path and the test would hang.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
            if (seeded) return;
            seeded = true;
            // Heads 11 and 12 (real heads, each the other's dual) and three accounts of ours with one
            // voucher each in May of the financial year: fees 1500 into the cash box, 200 out of the
            // advance account (a debit-type account left with a credit balance).
            Exec(
                "IF NOT EXISTS(SELECT 1 FROM heads WHERE headId=11) INSERT INTO heads(headId,head,headType,dualHeadId,slNo) VALUES(11,'ADMT CURRENT ASSETS','M',12,1);" +
                "IF NOT EXISTS(SELECT 1 FROM heads WHERE headId=12) INSERT INTO heads(headId,head,headType,dualHeadId,slNo) VALUES(12,'ADMT CURRENT LIABILITIES','M',11,2);" +
                "INSERT INTO accounts(account,mainHeadId,subHeadId,balanceType,closingBalance) VALUES('ADMT CASH BOX',11,0,1,0);" +
                "INSERT INTO accounts(account,mainHeadId,subHeadId,balanceType,closingBalance) VALUES('ADMT FEES',12,0,2,0);" +
                "INSERT INTO accounts(account,mainHeadId,subHeadId,balanceType,closingBalance) VALUES('ADMT ADVANCE',11,0,1,0);");
            Voucher("ADMT CASH BOX", "ADMT FEES", 1500, May);
            Voucher("ADMT CASH BOX", "ADMT ADVANCE", 200, May);
        }

        public void Dispose() { CModule.beginFinYear = finYear; }

        static DateTime May => CModule.beginFinYear.AddMonths(1).AddDays(9);
        static void Voucher(string dr, string cr, double amount, DateTime d)
        {
            Exec("INSERT INTO sources(entryNo,fdate,locationId,entryNo2,tt) VALUES('ADMT','" + d.ToString("yyyy-MM-dd") + "',1,'NA','A');" +
                "INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) VALUES(" +
                "(SELECT accId FROM accounts WHERE account='" + dr + "'),(SELECT accId FROM accounts WHERE account='" + cr + "'),(SELECT MAX(srcId) FROM sources)," + amount + ",1,4,1,0,0,1,0)");
        }

        static string Acc(string account) => S("SELECT accId FROM accounts WHERE account='" + account + "'");

        /// <summary>App.config's serverName as the program reads it, set for one test (backup is offered only
        /// on the machine it names). Mono's RefreshSection does nothing and it builds AppSettings anew from
        /// its cached configuration on each read, so the value is set there, in memory only.</summary>
        static string SetServerName(string value)
        {
            var sys = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var cfg = (Configuration)sys.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sys);
            string old = cfg.AppSettings.Settings["serverName"].Value;
            cfg.AppSettings.Settings["serverName"].Value = value;
            return old;
        }

        Form OpenBackup() => fx.Open("BackupAndRestore", "menu");

        /// <summary>Picks Dir as the backup drive (a drive mounted there, as the list would show it).</summary>
        static void PickDrive(ComboBox c) { c.Items.Add(Dir); c.Text = Dir; }

        string Backup(Form f)
        {
            PickDrive(Get<ComboBox>(f, "cmbBackupMedia"));
            Click(f, "cmdBackup");
            return Dir + DateTime.Now.DayOfWeek + "BAKUP/School.bak";
        }

        // BackupAndRestore jobs 1-2: the drives and settings loaded; the backup written to the chosen drive.
        [Fact]
        public void BackupWritesTheDatabaseFile()
        {
            string old = SetServerName(Environment.MachineName);
            try
            {
                var f = OpenBackup();
                Assert.True(Get<ComboBox>(f, "cmbBackupMedia").Items.Count > 0);
                Assert.Equal(S("SELECT entryValue FROM registryTable WHERE fentry='backupTimeOut'"), Get<NumericUpDown>(f, "nudTimeOut").Value.ToString());
                Assert.True(Get<Button>(f, "cmdBackup").Enabled);
                fx.Messages.Clear();
                string file = Backup(f);
                Assert.True(File.Exists(file) && new FileInfo(file).Length > 0);
                Assert.Contains(fx.Messages, m => m.StartsWith("OK, Backup Created Successfully"));
                f.Close();
            }
            finally { SetServerName(old); }
        }

        // Backup is not offered on a machine other than the configured server.
        [Fact]
        public void BackupOffForAnotherMachine()
        {
            string old = SetServerName("another-" + Environment.MachineName);
            try
            {
                var f = OpenBackup();
                Assert.False(Get<Button>(f, "cmdBackup").Enabled);
                Assert.False(Get<LinkLabel>(f, "linkLabel1").Enabled);
                f.Close();
            }
            finally { SetServerName(old); }
        }

        // BackupAndRestore job 3: the settings saved and loaded again; the backup drive is the registry's
        // printingMedia, which the PDFs of FeePendancyList, TrialBalanceReport and StudentRegistration read.
        [Fact]
        public void SaveAutoBackupSettings()
        {
            string before = S("SELECT entryValue FROM registryTable WHERE fentry='printingMedia'");
            string old = SetServerName(Environment.MachineName);
            try
            {
                var f = OpenBackup();
                Assert.True(Get<LinkLabel>(f, "linkLabel1").Enabled);
                // Two of the machine's drives, as the lists show them.
                var drives = Get<ComboBox>(f, "cmbBackupMedia").Items.Cast<object>().Select(d => d.ToString()).ToList();
                string drive = drives[0], auto = drives[drives.Count - 1];
                Pick(f, "cmbBackupMedia", drive);
                Pick(f, "cmbBackupMedia2", auto);
                Get<NumericUpDown>(f, "nudTimeOut").Value = 700;
                Get<RadioButton>(f, "optAutoBackupQ").Checked = true;
                fx.Messages.Clear();
                Call(f, "linkLabel1_LinkClicked", null, null);
                Assert.Equal(new[] { "OK.." }, fx.Messages);
                Assert.Equal(drive, S("SELECT entryValue FROM registryTable WHERE fentry='printingMedia'"));
                Assert.Equal(auto, S("SELECT entryValue FROM registryTable WHERE fentry='autoBackupMedia'"));
                Assert.Equal("700", S("SELECT entryValue FROM registryTable WHERE fentry='backupTimeOut'"));
                Assert.Equal("Q", S("SELECT entryValue FROM registryTable WHERE fentry='autoBackup'"));
                f.Close();
                var g = OpenBackup();
                Assert.True(Get<RadioButton>(g, "optAutoBackupQ").Checked);
                Assert.Equal(700, Get<NumericUpDown>(g, "nudTimeOut").Value);
                Assert.Equal(drive, Get<ComboBox>(g, "cmbBackupMedia").Text);
                Assert.Equal(auto, Get<ComboBox>(g, "cmbBackupMedia2").Text);
                g.Close();
            }
            finally
            {
                SetServerName(old);
                Exec("UPDATE registryTable SET entryValue='" + before + "' WHERE fentry='printingMedia';UPDATE registryTable SET entryValue='500' WHERE fentry='backupTimeOut';UPDATE registryTable SET entryValue='A' WHERE fentry IN('autoBackup','autoBackupMedia')");
            }
        }

        /// <summary>Answers the file dialog that the code opens (Mono's own dialog form): types the path
        /// into its file name box and presses Open.</summary>
        static Timer OnFileDialog(string path)
        {
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                var d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "DialogForm");
                if (d == null) return;
                t.Stop();
                var boxes = d.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Prepend(c));
                boxes.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)d.AcceptButton).PerformClick();
            };
            t.Start();
            return t;
        }

        /// <summary>Switches restore on, picks the file in the file dialog (then runs picked) and starts
        /// the restore, then waits for it to end.</summary>
        Form StartRestore(string file, Action picked = null)
        {
            var f = OpenBackup();
            Tab(f, "tabPage3");
            Get<CheckBox>(f, "chkEnableRestore").Checked = true;
            Call(f, "chkEnableRestore_Click", null, null);
            using (OnFileDialog(file)) Click(f, "btnOpenFile");
            Assert.Equal(file, Get<Label>(f, "lblRestore").Text);
            picked?.Invoke();
            // A failed restore shows its error on the worker's thread. Mono's hover timer, one for all
            // threads, breaks when that box opens under the pointer while this thread handles its own
            // windows' pointer events: the pointer waits in the screen's corner meanwhile.
            var pointer = Cursor.Position;
            Cursor.Position = new System.Drawing.Point(0, 0);
            Click(f, "btnRestore");
            var worker = Get<System.ComponentModel.BackgroundWorker>(f, "bgWorker2");
            for (int i = 0; i < 1500 && (worker.IsBusy || Get<Label>(f, "lblRestore").Tag == null); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Cursor.Position = pointer;
            return f;
        }

        // BackupAndRestore job 4: a restore by a user below 3 brings back the backed-up data (read after
        // the program connects again) and asks for a restart, closing MainForm (kept open here for the
        // other tests). The configured server is this machine, by its name.
        [Fact]
        public void RestoreBringsBackTheBackup()
        {
            string old = SetServerName(Environment.MachineName);
            short user = DbModule.loginUserId;
            bool closing = false;
            FormClosingEventHandler keep = (s, e) => { closing = CModule.updating; e.Cancel = true; };
            fx.Main.FormClosing += keep;
            try
            {
                var b = OpenBackup();
                string file = Backup(b);
                b.Close();
                Exec("INSERT INTO registryTable(fentry,entryValue) VALUES('admtAfterBackup','1')");
                DbModule.loginUserId = 1;
                fx.Messages.Clear();
                var f = StartRestore(file);
                Assert.Contains(fx.Messages, m => m.StartsWith("OK, Data Restored Successfully.  [Restart Program"));
                Assert.True(closing);
                f.Close();
                SqlConnection.ClearAllPools();
                DbModule.con.Open();
                Assert.Equal("0", S("SELECT COUNT(*) FROM registryTable WHERE fentry='admtAfterBackup'"));
                Assert.Equal("1", S("SELECT COUNT(*) FROM accounts WHERE account='ADMT CASH BOX'"));
            }
            finally
            {
                CModule.updating = false;
                fx.Main.FormClosing -= keep;
                DbModule.loginUserId = user;
                SetServerName(old);
                if (DbModule.con.State != System.Data.ConnectionState.Open) { SqlConnection.ClearAllPools(); DbModule.con.Open(); }
            }
        }

        // A restore is not offered to user 3 and above once the file is picked.
        [Fact]
        public void RestoreOffForUsersFromThree()
        {
            short user = DbModule.loginUserId;
            try
            {
                DbModule.loginUserId = 3;
                var f = OpenBackup();
                Tab(f, "tabPage3");
                Get<CheckBox>(f, "chkEnableRestore").Checked = true;
                Call(f, "chkEnableRestore_Click", null, null);
                File.WriteAllText(Dir + "other.bak", "");
                using (OnFileDialog(Dir + "other.bak")) Click(f, "btnOpenFile");
                Assert.Equal(Dir + "other.bak", Get<Label>(f, "lblRestore").Text);
                Assert.False(Get<Button>(f, "btnRestore").Enabled);
                f.Close();
            }
            finally { DbModule.loginUserId = user; }
        }

        // A failed restore (the picked file gone) leaves the program its connection and MainForm, and
        // its buttons on again.
        [Fact]
        public void FailedRestoreKeepsTheConnection()
        {
            short user = DbModule.loginUserId;
            try
            {
                DbModule.loginUserId = 1;
                fx.Messages.Clear();
                File.WriteAllText(Dir + "gone.bak", "");
                var f = StartRestore(Dir + "gone.bak", () => File.Delete(Dir + "gone.bak"));
                Assert.Contains(fx.Messages, m => m.Contains("Cannot open backup device"));
                Assert.True(Get<Button>(f, "btnRestore").Enabled && Get<Button>(f, "btnclose").Enabled);
                Assert.False(CModule.updating);
                Assert.Equal(System.Data.ConnectionState.Open, DbModule.con.State);
                Assert.Equal("1", Convert.ToString(new SqlCommand("SELECT 1", DbModule.con).ExecuteScalar()));
                f.Close();
            }
            finally
            {
                DbModule.loginUserId = user;
                if (DbModule.con.State != System.Data.ConnectionState.Open) DbModule.con.Open();
            }
        }

        // BackupAndRestore job 5: each transaction table's highest srcId listed, the highest of all + 2
        // proposed, and the sources identity reseeded to it after two confirmations.
        [Fact]
        public void SrcIdErrorShownAndCorrected()
        {
            var f = OpenBackup();
            Click(f, "btnDispalyError");
            var g3 = Get<DataGridView>(f, "g3");
            Assert.Equal(7, g3.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            string max = S("SELECT MAX(m) FROM (SELECT MAX(srcId) m FROM sources UNION ALL SELECT MAX(srcId) FROM journal UNION ALL SELECT MAX(srcId) FROM salesMaster UNION ALL SELECT MAX(srcId) FROM salesReturnMaster UNION ALL SELECT MAX(srcId) FROM purchaseMaster UNION ALL SELECT MAX(srcId) FROM purReturnMaster UNION ALL SELECT MAX(srcId) FROM feePaymentMaster) t");
            string value = (int.Parse(max) + 2).ToString();
            Assert.Equal(value, Get<Label>(f, "lblValue").Tag);
            Assert.StartsWith("Reccommended Value: " + value + " ", Get<Label>(f, "lblValue").Text);
            fx.Messages.Clear();
            Click(f, "btnCorrect");
            Assert.Equal(new[] { "Continue with Correct Error?", "Are You Absoluely Sure?", "OK" }, fx.Messages);
            Assert.Equal(value, S("SELECT IDENT_CURRENT('sources')"));
            Assert.False(Get<Button>(f, "btnCorrect").Enabled);
            f.Close();
        }

        Form OpenTrial()
        {
            var f = fx.Open("TrialBalanceReport", "menu");
            Text(f, "dtpFrom", CModule.beginFinYear.ToString("dd-MM-yyyy"));
            Text(f, "dtpTo", CModule.beginFinYear.AddYears(1).AddDays(-1).ToString("dd-MM-yyyy"));
            Click(f, "btnSearch");
            return f;
        }

        static DataGridViewRow Row(Form f, string account) => Get<DataGridView>(f, "g1").Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[1].Value) == account);

        // TrialBalanceReport job 1: the totals and balances of each account, the grand total, the closing
        // balances written, and the debit-type account left in credit moved to its dual head.
        [Fact]
        public void TrialBalanceOfTheYear()
        {
            var f = OpenTrial();
            var cash = Row(f, "ADMT CASH BOX");
            Assert.Equal(new object[] { "1,700.00", "0.00", "1,700.00", "0.00" }, new[] { cash.Cells[2].Value, cash.Cells[3].Value, cash.Cells[4].Value, cash.Cells[5].Value });
            Assert.Equal("1,500.00", Row(f, "ADMT FEES").Cells[5].Value);
            Assert.Equal("GRAND TOTAL", Get<DataGridView>(f, "g1").Rows[Get<DataGridView>(f, "g1").RowCount - 2].Cells[1].Value);
            Assert.Equal("1700", S("SELECT closingBalance FROM accounts WHERE account='ADMT CASH BOX'"));
            Assert.Equal("2;12", S("SELECT CONVERT(varchar,balanceType)+';'+CONVERT(varchar,mainHeadId) FROM accounts WHERE account='ADMT ADVANCE'"));
            // A From date picked where dates are written month first still moves to the 1st of its own month.
            MonthFirst(() => Get<DateTimePicker>(f, "dtpFrom").Value = CModule.beginFinYear.AddMonths(1).AddDays(16));
            Assert.Equal(CModule.beginFinYear.AddMonths(1), Get<DateTimePicker>(f, "dtpFrom").Value);
            f.Close();
        }

        // TrialBalanceReport job 1 with totals past a lakh, in a year of their own: the paise shown and stored.
        [Fact]
        public void TrialBalanceKeepsThePaiseOfLargeTotals()
        {
            CModule.beginFinYear = new DateTime(2042, 4, 1);
            Voucher("ADMT CASH BOX", "ADMT FEES", 1234567.89, May);
            try
            {
                var f = OpenTrial();
                Assert.Equal("1,234,567.89", Row(f, "ADMT CASH BOX").Cells[4].Value);
                Assert.Equal("1,234,567.89", Row(f, "ADMT FEES").Cells[5].Value);
                Assert.Equal("1234567.89", S("SELECT closingBalance FROM accounts WHERE account='ADMT CASH BOX'"));
                f.Close();
            }
            finally { Exec("DELETE FROM journal WHERE srcId IN(SELECT srcId FROM sources WHERE entryNo='ADMT' AND fdate>'2042-04-01');DELETE FROM sources WHERE entryNo='ADMT' AND fdate>'2042-04-01'"); }
        }

        // TrialBalanceReport jobs 2-3: the PDF into the registry's printingMedia, the sheet into App.config's.
        [Fact]
        public void TrialBalancePdfAndExcel()
        {
            string media = S("SELECT entryValue FROM registryTable WHERE fentry='printingMedia'");
            string xlsMedia = ConfigurationManager.AppSettings["printingMedia"];
            Directory.CreateDirectory(xlsMedia);
            Exec("UPDATE registryTable SET entryValue='" + Dir + "' WHERE fentry='printingMedia'");
            try
            {
                var f = OpenTrial();
                Click(f, "btnPdfMain");
                Assert.Contains("ADMT CASH BOX", PdfText(Dir + "TrialBalance.pdf"));
                File.Delete(xlsMedia + "Trial_Balances.xls");
                Click(f, "btnExcel");
                string text = XlsText(xlsMedia + "Trial_Balances.xls");
                Assert.Contains("ADMT CASH BOX|1700.00|0.00|1700.00|0.00", text);
                Assert.Contains("GRAND TOTAL|1700.00|1700.00|1700.00|1700.00", text);
                f.Close();
            }
            finally { Exec("UPDATE registryTable SET entryValue='" + media + "' WHERE fentry='printingMedia'"); }
        }

        // TrialBalanceReport job 4: the year's balances of real heads carried to the next year's opening.
        [Fact]
        public void YearEndCarriesForward()
        {
            var f = OpenTrial();
            Assert.True(Get<Button>(f, "btnUpdateOpBalance").Enabled);
            fx.Messages.Clear();
            Click(f, "btnUpdateOpBalance");
            Assert.Contains(fx.Messages, m => m.StartsWith("OK, Finished"));
            string next = CModule.beginFinYear.AddYears(1).ToString("yyyy-MM-dd");
            Assert.Equal("1700", S("SELECT SUM(j.amount) FROM journal j JOIN sources s ON j.srcId=s.srcId WHERE s.entryNo='Op. Balance' AND s.fdate='" + next + "' AND j.debitAccId=" + Acc("ADMT CASH BOX") + " AND j.creditAccId=0"));
            Assert.Equal("1500", S("SELECT SUM(j.amount) FROM journal j JOIN sources s ON j.srcId=s.srcId WHERE s.entryNo='Op. Balance' AND s.fdate='" + next + "' AND j.creditAccId=" + Acc("ADMT FEES") + " AND j.debitAccId=0"));
            Assert.False(Get<Button>(f, "btnUpdateOpBalance").Enabled);
            f.Close();
            Exec("DELETE FROM journal WHERE srcId IN(SELECT srcId FROM sources WHERE entryNo='Op. Balance' AND fdate='" + next + "');DELETE FROM sources WHERE entryNo='Op. Balance' AND fdate='" + next + "'");
        }

        // TrialBalanceReport job 5: a row opens the ledger of its account over the report's dates.
        [Fact]
        public void RowOpensTheLedger()
        {
            var f = OpenTrial();
            string tag = null; int rows = -1;
            using (OnDialog<LedgerReport>(l => { tag = Convert.ToString(l.Tag); rows = Get<DataGridView>(l, "g1").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow); }))
                CellClick(f, "g1", "g1_CellClick", Row(f, "ADMT FEES").Index, 1);
            Assert.Equal(Get<ComboBox>(f, "cmbCategory").Text + ";ADMT FEES;" + Get<DateTimePicker>(f, "dtpFrom").Text + ";" + Get<DateTimePicker>(f, "dtpTo").Text, tag);
            Assert.Equal(1, rows);
            f.Close();
        }

        // TrialBalanceReport job 6: From before the year goes to its start, To to its end; a later From
        // day goes to the 1st of its month.
        [Fact]
        public void DatesClampedToTheYear()
        {
            var f = fx.Open("TrialBalanceReport", "menu");
            var from = Get<DateTimePicker>(f, "dtpFrom"); var to = Get<DateTimePicker>(f, "dtpTo");
            from.Text = CModule.beginFinYear.AddDays(-5).ToString("dd-MM-yyyy");
            Assert.Equal(CModule.beginFinYear, from.Value.Date);
            Assert.Equal(CModule.beginFinYear.AddYears(1).AddDays(-1), to.Value.Date);
            from.Text = May.ToString("dd-MM-yyyy");
            Assert.Equal(new DateTime(May.Year, May.Month, 1), from.Value.Date);
            to.Text = CModule.beginFinYear.AddDays(3).ToString("dd-MM-yyyy");
            Assert.Equal(CModule.beginFinYear.AddYears(1).AddDays(-1), to.Value.Date);
            f.Close();
        }

        Form OpenHelp() => fx.Open("hospitalHelp", "menu");

        // hospitalHelp jobs 1-2: the help text and its links, the errors list and a row's detail.
        [Fact]
        public void HelpTextLinksAndErrors()
        {
            var f = OpenHelp();
            Assert.Equal(" Get a Doctor to Consultation page:\n\n", Get<Label>(f, "lblHelp").Text);
            var link = Get<LinkLabel>(f, "lnkAccount"); var label = Get<Label>(f, "lblHelp3");
            Assert.Equal("User Management", link.Text);
            Assert.Equal(label.Right, link.Left);
            Assert.Same(Get<GroupBox>(f, "gpb1"), link.Parent);
            Assert.NotNull(Get<LinkLabel>(f, "lnkPharmacy"));
            Assert.Contains(Get<TabControl>(f, "tabControl1").TabPages.Cast<TabPage>(), p => p.Name == "tabPage7");
            Tab(f, "tabPage7");
            var g1 = Get<DataGridView>(f, "g1");
            CellClick(f, "g1", "g1_CellClick", g1.Rows.Cast<DataGridViewRow>().First(r => Cell(g1, r.Index, 2) == "Close Open Document..").Index, 1);
            Assert.Equal("Solution: Close Open Document..\n\nClose the report opened before and print again", Get<Label>(f, "lblSolution").Text);
            Assert.True(Get<Label>(f, "lblError").Visible);
            Click(f, "btnClose1");
            Assert.True(f.IsDisposed);
        }

        // Issue 26 point 6: without the hospital module the help opens on its store page, guide shown.
        [Fact]
        public void HelpOpensOnTheStorePageWithItsGuideShown()
        {
            var f = OpenHelp();
            Assert.Equal("tabPage4", Get<TabControl>(f, "tabControl1").SelectedTab.Name);
            Assert.True(Get<GroupBox>(f, "gpb4").Visible);
            f.Close();
        }

        // hospitalHelp job 3: a permitted user's links open their forms (closed here as the user would);
        // a link whose permission passes but opens nothing is not "not authorised"; a user without the
        // permission is told so.
        [Fact]
        public void LinksOpenFormsForPermittedUsers()
        {
            short user = DbModule.loginUserId;
            var f = OpenHelp();
            try
            {
                // The manager, holding every permission.
                DbModule.loginUserId = 4;
                string users = null, sales = null;
                fx.Messages.Clear();
                using (OnDialog<UserManagement>(u => users = u.Tag + ":" + Get<DataGridView>(u, "g1").Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[1].Value) == "manager")))
                    Call(f, "lnk_Click", Get<LinkLabel>(f, "lnkAccount"), EventArgs.Empty);
                Assert.Equal("fresh:True", users);
                using (OnDialog<RetailSales>(r => sales = Convert.ToString(r.Tag)))
                    Call(f, "lnk_Click", Get<LinkLabel>(f, "lnkPharmacy"), EventArgs.Empty);
                Assert.Equal("External", sales);
                Call(f, "lnk_Click", Get<LinkLabel>(f, "lnkAdmit"), EventArgs.Empty);
                Assert.DoesNotContain("YOU ARE NOT AUTHORISED TO THIS PAGE", fx.Messages);
                // A user with no permissions.
                DbModule.loginUserId = 922;
                Call(f, "lnk_Click", Get<LinkLabel>(f, "lnkPharmacy"), EventArgs.Empty);
                Assert.Equal("YOU ARE NOT AUTHORISED TO THIS PAGE", fx.Messages.Last());
            }
            finally { DbModule.loginUserId = user; }
            f.Close();
        }
    }
}
