/*
 * Backs up and restores the application's SQL Server database from a Windows Forms page, and
 * stores the backup settings in the database. The Load handler must run first: it creates three
 * commands on the shared DbModule.con, takes the progress bar and status text from the open
 * MainForm's status strip, and fills the drive lists and settings from stored key/value entries. A
 * backup runs a BACKUP DATABASE statement into a weekday folder on the chosen drive while a helper
 * thread steps the progress bar. A restore closes the shared connection and runs on a
 * BackgroundWorker over a separate connection to master, with the database in single-user mode;
 * success reaches the completion handler through lblRestore.Tag and ends by closing MainForm. A
 * settings tab shows rows from a stored procedure and can reseed the identity of the sources
 * table.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Resources;

namespace School
{
    /// <summary>
    /// The form works on borrowed state: the main window's status strip and the static DbModule
    /// connection. Opening it while MainForm is not open leaves mainPgbar and mainStatus null.
    /// </summary>
    public class BackupAndRestore : Form
    {
        /// <summary>
        /// Runs plain-text SQL (BACKUP DATABASE and DBCC CHECKIDENT) on DbModule.con; created in
        /// the Load handler.
        /// </summary>
        private SqlCommand cmdT;
        /// <summary>
        /// Reads settings and grid data through stored procedures; its first parameter is reused as
        /// the settings key.
        /// </summary>
        private SqlCommand cmdR;
        /// <summary>
        /// Writes settings through the update_entryValue stored procedure with a key and a value
        /// parameter.
        /// </summary>
        private SqlCommand cmdW;
        /// <summary>
        /// Progress bar taken from item 3 of MainForm's status strip; every handler here sets its
        /// Maximum to 200, so progress values run from 0 to 200.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// MainForm's status strip; item 4 holds the status text that backup and restore set and
        /// then reset to CModule.softwareBy.
        /// </summary>
        private StatusStrip mainStatus;
        private Form mainFom;
        private IContainer components;
        private Button btnclose;
        private ComboBox cmbBackupMedia;
        private Button cmdBackup;
        private Label lblApplication;
        private Label label1;
        private Button button1;
        private Button button2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label label3;
        private NumericUpDown nudTimeOut;
        private Label label4;
        private Button button3;
        private TabPage tabPage3;
        private Button btnDispalyError;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView g3;
        private Button btnCorrect;
        private Label lblValue;
        private TableLayoutPanel tableLayoutPanel2;
        private Button button4;
        private OpenFileDialog opnPassportFile;
        private TableLayoutPanel tableLayoutPanel5;
        private Button button5;
        private Button button6;
        private Button button7;
        private TextBox textBox1;
        private Label label24;
        private Label label25;
        private TextBox textBox2;
        private Label label26;
        private TextBox textBox3;
        private Label label27;
        private TextBox textBox4;
        private Label label28;
        private TextBox textBox5;
        private TextBox textBox6;
        private Label label29;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label30;
        private Label label31;
        private TextBox textBox7;
        private TextBox textBox8;
        private Button button8;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private LinkLabel linkLabel1;
        private RadioButton optAutoBackupN;
        private RadioButton optAutoBackupQ;
        private RadioButton optAutoBackupA;
        private ComboBox cmbBackupMedia2;
        private Label label63;
        private LinkLabel linkLabel2;
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label62;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label64;
        private Label label23;
        private TableLayoutPanel tableLayoutPanel9;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label2;
        private Label label5;
        private Label lblRestore;
        private Button btnOpenFile;
        private Button btnRestore;
        private CheckBox chkEnableRestore;
        private OpenFileDialog opnFile;
        /// <summary>
        /// Switched on while a restore runs and off in the completion handler.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Runs the restore off the UI thread; progress values go to bgWorker2_ProgressChanged and
        /// the result goes to bgWorker2_RunWorkerCompleted.
        /// </summary>
        private BackgroundWorker bgWorker2;
        private AutoCompleteStringCollection nursingInstructions = new AutoCompleteStringCollection();

        public BackupAndRestore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wraps a SQL Server identifier in brackets and doubles any closing bracket, so the name
        /// "a]b" becomes "[a]]b]". Database names are built into SQL text through this, because a
        /// parameter cannot stand in for a database name.
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Load handler. The settings keys read here (printingMedia, backupTimeOut,
        /// autoBackupMedia, autoBackup) are the same keys that linkLabel1_LinkClicked writes. An
        /// exception at any step skips all the reads after it, and the controls keep their designer
        /// defaults.
        /// </summary>
        private void PaymentHelp_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The form is looked up by name, and the progress bar is taken by index 3. If
                    // any lookup fails, the empty catch leaves mainPgbar null, and the next line
                    // throws into the outer catch.
                    mainFom = Application.OpenForms["MainForm"];
                    mainStatus = (StatusStrip)mainFom.Controls["statusStrip"];
                    mainPgbar = (ToolStripProgressBar)mainStatus.Items[3];
                }
                catch (System.Exception)
                {
                }
                mainPgbar.Maximum = 200;
                mainPgbar.Visible = true;
                mainPgbar.Value = 0;

                // All three commands share DbModule.con, which must already be open, because
                // ExecuteScalar below runs on it directly.
                this.cmdT = new SqlCommand();
                this.cmdT.Connection = DbModule.con;

                this.cmdR = new SqlCommand();
                this.cmdR.Connection = DbModule.con;
                this.cmdR.CommandType = CommandType.StoredProcedure;
                this.cmdW = new SqlCommand();
                this.cmdW.Connection = DbModule.con;
                this.cmdW.CommandType = CommandType.StoredProcedure;


                string mc = System.Environment.MachineName;
                string shop = ConfigurationManager.AppSettings["serverName"];




                // Backup and saving settings are enabled only on the machine whose name matches
                // the configured serverName, compared case-insensitively, and only when
                // DbModule.online is false. On any other machine both stay disabled.
                cmdBackup.Enabled = true && mc.ToLower().Equals(shop.ToLower()) && !DbModule.online;
                linkLabel1.Enabled = true && mc.ToLower().Equals(shop.ToLower()) && !DbModule.online;

                DriveInfo[] allDrives = DriveInfo.GetDrives();
                // Each drive is added as a DriveInfo object, so a combo box's Text is the drive
                // root, such as "E:\". The backup path is built from that text.
                for (int i = 0; i < allDrives.Length; i++)
                {
                    cmbBackupMedia.Items.Add(allDrives[i]);
                    cmbBackupMedia2.Items.Add(allDrives[i]);
                }




                // One key parameter is added once and then reassigned before each ExecuteScalar.
                // The order of the reads matters only because a failure stops the rest.
                this.cmdR.CommandText = "select_entryValue";
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                this.cmdR.Parameters[0].Value = "printingMedia";


                cmbBackupMedia.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "backupTimeOut";



                // nudTimeOut accepts 100 to 9999. A stored value outside that range makes the
                // Value setter throw, which skips the autoBackupMedia and autoBackup reads below.
                nudTimeOut.Value = Int32.Parse(cmdR.ExecuteScalar().ToString());


                cmdR.Parameters[0].Value = "autoBackupMedia";

                cmbBackupMedia2.Text = cmdR.ExecuteScalar().ToString();


                cmdR.Parameters[0].Value = "autoBackup";


                string autoBackup = cmdR.ExecuteScalar().ToString();


                // Maps the stored letter to a radio button. Any other value leaves the designer
                // default, optAutoBackupA, checked.
                if (autoBackup.Equals("A"))
                {

                    optAutoBackupA.Checked = true;

                }
                else if (autoBackup.Equals("Q"))
                {
                    optAutoBackupQ.Checked = true;
                }
                else if (autoBackup.Equals("N"))
                {

                    optAutoBackupN.Checked = true;

                }
            }
            catch (System.Exception)
            {
            }

            try
            {
                // The caller sets Tag. When it is "closing", the settings tab is removed. A null
                // Tag throws here, so the catch also skips the background images.
                if (this.Tag.ToString().Equals("closing"))
                {
                    tabControl1.TabPages.Remove(tabPage3);
                }
                // The background image is chosen by the DbModule.rensalin flag from the Images
                // folder next to the executable. A missing file throws and skips the images after
                // it.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage3.BackgroundImage = this.BackgroundImage;
                pictureBox1.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\backup.jpg");
                pictureBox2.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\backup2.jpg");
            }
            catch (System.Exception)
            {
            }
        }





        private void btnHelp_Click(object sender, EventArgs e)
        {

            string msg1 = "[REGULAR BACKUP]\nSTEP 1. Select Backup Media\nSTEP2. Click Start Backup [then Wait for to Finish]\n\n[AUTO BACKUP]\nSTEP 1. Select Backup Media\nSTEP2. Click Save\n\nRestore:  Contact Tech Support for Restore Online Help";
            MessageBox.Show(msg1, "[Help]");
        }

        /// <summary>
        /// Runs the backup synchronously on the UI thread, so the form does not respond until SQL
        /// Server finishes or the command timeout expires.
        /// </summary>
        private void cmdBackup_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 10;
            string msg1 = "";
            try
            {
                string dbName = ConfigurationManager.AppSettings["dbName"];
                // CommandTimeout is in seconds. The control's range of 100 to 9999 fits in Int16,
                // so the conversion cannot overflow.
                cmdT.CommandTimeout = (int)Convert.ToInt16(nudTimeOut.Value);
                string drive = cmbBackupMedia.Text;
                // Builds one folder per weekday, so backups rotate weekly. For example, drive
                // "E:\" on a Monday gives "E:\MondayBAKUP", and the next Monday's backup writes to
                // the same folder after a confirmation.
                string path =  drive + DateTime.Now.DayOfWeek + "BAKUP";
                msg1 = "Warning!: Close all Pages before Proceeding.  Closed all Pages?";
                if (MessageBox.Show(msg1, "Backup Data!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                else
                {

                    if (Directory.Exists(path))
                    {
                        msg1 = "This will Overwrite last " + DateTime.Now.DayOfWeek + "'s Data.";
                        if (MessageBox.Show(msg1 + "  Continue?", "Backup Data!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else
                    {
                        Directory.CreateDirectory(path);
                    }
                    // A background thread steps the progress value from 100 to 199 through Update1
                    // while ExecuteNonQuery below blocks. Update1 posts each value back to the UI
                    // thread.
                    new System.Threading.Thread(LongTask) { IsBackground = true }.Start();

                    cmdBackup.Enabled = btnclose.Enabled = false;
                    mainPgbar.Value = 100;
                    mainStatus.Items[4].Text = "STARTED, PLEASE WAIT....";
                    mainStatus.Items[4].ForeColor = Color.Red;
                    cmdT.Parameters.Clear();
                    // The file path goes in as a parameter, and the database name goes in through
                    // QuoteName. WITH FORMAT writes a new media header, so an existing .bak at
                    // that path is overwritten instead of extended.
                    cmdT.Parameters.AddWithValue("@disk", path + "\\" + dbName + ".bak");
                    cmdT.CommandText = "BACKUP DATABASE " + QuoteName(dbName) + " TO DISK = @disk WITH FORMAT";
                    cmdT.ExecuteNonQuery();
                    mainPgbar.Value = 195;
                    mainStatus.Items[4].Text = "OK, FINISHED..";
                    mainStatus.Items[4].ForeColor = Color.Green;
                    // Removing "BAKUP" from the path shows the folder as, for example,
                    // "E:\Monday".
                    MessageBox.Show("OK, Backup Created Successfully.  [" + path.Replace("BAKUP", "") + "]", "[BACKUP]", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
            catch (System.Exception ex)
            {
                // A timeout and any other failure both show this message, which suggests a longer
                // time.
                MessageBox.Show(ex.Message.ToString() + "\n\n[Solution: Increase Backup Time]", "ERROR! [BACKUP]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after success or after an exception. It hides the progress bar and restores
            // the status text and buttons.
            mainPgbar.Visible = false;
            mainStatus.Items[4].Text = CModule.softwareBy;
            mainStatus.Items[4].ForeColor = Color.Black;

            cmdBackup.Enabled = btnclose.Enabled = true;
        }

        /// <summary>
        /// Fills grid g3 from the stored procedure get_max_srcId_from_trransaction_tables. Column 0
        /// is renumbered from 1, and a value from column 2 is turned into a reseed value, which it
        /// enables btnCorrect to use.
        /// </summary>
        private void btnDispalyError_Click(object sender, EventArgs e)
        {

            try
            {

                SqlDataAdapter da = new SqlDataAdapter();
                DataSet ds = new DataSet();
                string max = "0";

                cmdR.CommandText = "get_max_srcId_from_trransaction_tables";
                cmdR.Parameters.Clear();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g3.DataSource = ds.Tables[0];
                DataGridViewRow r = null;
                // RowCount - 1 leaves out the grid's blank new-row line. Column 0 of each data row
                // is overwritten with its 1-based position.
                for (int i = 0; i < g3.RowCount - 1; i++)
                {
                    r = g3.Rows[i];
                    r.Cells[0].Value = (i + 1).ToString();
                    // The value kept comes from the last row whose column 2 parses above zero, not
                    // from the largest row. Empty and null cells are skipped, and a non-numeric
                    // cell throws into the catch.
                    if (r.Cells[2].Value != null && !r.Cells[2].Value.ToString().Equals("") && Int32.Parse(r.Cells[2].Value.ToString()) > 0)
                    {
                        max = r.Cells[2].Value.ToString();
                    }
                }
                // The recommended value is the kept value plus 2. For example, 120 gives 122. When
                // no row qualifies, max stays "0" and the value is 2.
                lblValue.Text = "Reccommended Value: " + (Int32.Parse(max) + 2).ToString() + " [Type this against Link Table  && under LinkId]";
                // The Tag carries the number to btnCorrect_Click, which builds it into the DBCC
                // command.
                lblValue.Tag = (Int32.Parse(max) + 2).ToString();
                btnCorrect.Enabled = true;
                g3.Columns[0].Width = 55;
                g3.Columns[1].Width = Int32.Parse((g3.Width / 2).ToString());
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// After two Yes answers, it reseeds the identity of the sources table to the value
        /// computed by btnDispalyError_Click. The next inserted row then takes that value plus the
        /// table's identity increment.
        /// </summary>
        private void btnCorrect_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Continue with Correct Error?", "[ERROR RECEVORY!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are You Absoluely Sure?", "[ERROR RECEVORY!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdT.CommandText = "dbcc checkident('sources', reseed," + lblValue.Tag.ToString() + ")";
                        cmdT.ExecuteNonQuery();
                        MessageBox.Show("OK");
                        // The button disables itself after a successful reseed. Showing the grid
                        // again enables it.
                        btnCorrect.Enabled = false;
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
            }
        }

        private void btnClose4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves four settings under the keys that the Load handler reads. When neither A nor Q is
        /// checked, "N" is saved.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string autoBackup = "N";


            if (optAutoBackupA.Checked)
            {
                autoBackup = "A";
            }
            else if (optAutoBackupQ.Checked)
            {
                autoBackup = "Q";
            }

            try
            {
                this.cmdW.CommandText = "update_entryValue";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                this.cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar);
                this.cmdW.Parameters[0].Value = "printingMedia";
                this.cmdW.Parameters[1].Value = cmbBackupMedia.Text;
                // Each ExecuteNonQuery saves one key. A failure stops the remaining saves, the
                // catch shows no message, and the keys already written stay changed.
                this.cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "autoBackupMedia";
                this.cmdW.Parameters[1].Value = cmbBackupMedia2.Text;
                this.cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "backupTimeOut";
                this.cmdW.Parameters[1].Value = nudTimeOut.Value.ToString();
                this.cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "autoBackup";
                this.cmdW.Parameters[1].Value = autoBackup;
                this.cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");



            }
            catch (System.Exception)
            {
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string msg1 = "How can I format a USB Flash Drive to NTFS file system?\n[Since, FAT supports only 4GB file size, NTFS supports bigger file Size]\n\n1.\tRight click My Computer and select Manage.\n2.\tOpen [Device Manager] & find your USB Drive under [Disk Drives].\n3.\tRight click the [Drive] and select Properties.\n4.\tChoose Policies tab & select [Optimize for Performance].\n5.\tClick OK.\n6.\tOpen My Compute, and continue with Formating in NTFS";
            MessageBox.Show(msg1, "[Pen Drive Capacity?]");
        }

        /// <summary>
        /// Runs on the background thread started by cmdBackup_Click. It sends 100 progress values,
        /// from 100 to 199, below the bar's maximum of 200.
        /// </summary>
        private void LongTask()
        {
            try
            {
                for (int iii = 100; iii < 200; iii++)
                {
                    Update1(iii);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Called from the helper thread, it re-posts itself to the UI thread with BeginInvoke and
        /// returns. On the UI thread it sets the bar. Exceptions are ignored.
        /// </summary>
        public void Update1(int i)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action<int>(Update1), new object[] { i });
                    return;
                }
                mainPgbar.Value = i;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Ticking the box enables choosing a backup file. Each click also disables backup and
        /// saving settings, and unticking does not re-enable them.
        /// </summary>
        private void chkEnableRestore_Click(object sender, EventArgs e)
        {
            btnOpenFile.Enabled = chkEnableRestore.Checked;
            cmdBackup.Enabled = linkLabel1.Enabled = false;
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                opnFile.Filter = "SQL Server Backup Files (*.bak)|*.bak";

                DialogResult ret = opnFile.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    lblRestore.Text = opnFile.FileName;
                    // A file choice enables Start Restore only when DbModule.loginUserId is below
                    // 3.
                    btnRestore.Enabled = DbModule.loginUserId < 3;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Starts the restore on bgWorker2. lblRestore.Tag is reset to "0" first, so only a
        /// completed DoWork can mark success with "1".
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string msg1 = "";
            try
            {
                msg1 = "Warning!: Close all Pages before Proceeding.  Closed all Pages?";
                lblRestore.Tag = "0";
                if (MessageBox.Show(msg1, "Restore Data!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    if (Directory.Exists(lblRestore.Text))
                    {
                        msg1 = "This will Overwrite Your Existing Data.";
                        if (MessageBox.Show(msg1 + "  Continue?", "Restore Data!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // Restore and close are disabled until bgWorker2_RunWorkerCompleted re-enables
                    // them, which happens only on failure.
                    btnRestore.Enabled = btnclose.Enabled = false;
                    timer1.Enabled = true;
                    bgWorker2.RunWorkerAsync();
                    mainStatus.Items[4].Text = "RESTORE STARTED, PLEASE WAIT....";
                    mainStatus.Items[4].ForeColor = Color.Red;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Runs on the worker thread. It talks to SQL Server only through its own connection to
        /// master, because a database cannot be restored while this program's session is using it.
        /// </summary>
        private void bgWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();
            string dbname = "";
            string tmpconn = "";
            bool singleUser = false;
            try
            {

                string server = ConfigurationManager.AppSettings["serverName"];
                // The shared commands and connection are released so this program holds no session
                // in the database being restored; a failed restore reopens DbModule.con below.
                cmdT.Dispose();
                cmdR.Dispose();
                cmdW.Dispose();
                DbModule.con.Close();

                // Chooses the master connection by DbModule.sqlmode. "0" uses the SQLEXPRESS
                // instance with a SQL login. "2" and "3" use the instance named by the xtraName
                // setting, with a SQL login for "2" and Windows authentication for "3". When
                // online, or for any other mode, tmpconn stays empty and Open throws.
                if (!DbModule.online)
                {
                    if (DbModule.sqlmode.Equals("0"))
                    {
                        tmpconn = "Server=" + server + "\\SQLEXPRESS;database=master;uid=sa;pwd=YOUR_SA_PASSWORD;Connection Timeout=500";
                    }
                    else if (DbModule.sqlmode.Equals("2") || DbModule.sqlmode.Equals("3"))
                    {
                        dbname = ConfigurationManager.AppSettings["xtraName"];
                        if (DbModule.sqlmode.Equals("2"))
                        {
                            tmpconn = "Server=" + server + "\\" + dbname + ";database=master;uid=sa2;pwd=YOUR_SA_PASSWORD;Connection Timeout=500";
                        }
                        else
                        {
                            tmpconn = "Data Source=" + server + "\\" + dbname + ";database=master;Integrated Security=true;";
                        }
                    }
                }
                conn = new SqlConnection(tmpconn);
                conn.Open();
                cmd.Connection = conn;

                // Progress goes through ReportProgress, so the bar is updated on the UI thread.
                // The values 10, 20 and 199 fit the maximum of 200.
                bgWorker2.ReportProgress(10);
                dbname = ConfigurationManager.AppSettings["dbName"];

                // Single-user mode with ROLLBACK IMMEDIATE ends other sessions and rolls back
                // their open transactions so RESTORE can get exclusive use. This statement runs
                // under the default command timeout, because the user's timeout is set just after
                // it.
                cmd.CommandText = "ALTER DATABASE " + QuoteName(dbname) + " SET Single_User WITH Rollback Immediate";
                cmd.ExecuteNonQuery();
                // The flag tells the catch block whether the database must be put back into
                // multi-user mode.
                singleUser = true;

                cmd.CommandTimeout = (int)Convert.ToInt16(nudTimeOut.Value);
                bgWorker2.ReportProgress(20);
                // The path chosen in btnOpenFile_Click goes in as a parameter, and the database
                // name comes from the dbName setting through QuoteName.
                cmd.Parameters.AddWithValue("@disk", lblRestore.Text);
                cmd.CommandText = "RESTORE DATABASE " + QuoteName(dbname) + " FROM DISK = @disk";
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

                // Returns the database to normal multi-user access. If RESTORE throws, the catch
                // below does this instead.
                cmd.CommandText = "ALTER DATABASE " + QuoteName(dbname) + " SET Multi_User";
                cmd.ExecuteNonQuery();

                bgWorker2.ReportProgress(199);
                // Marks success for bgWorker2_RunWorkerCompleted. It is set only after all three
                // statements succeed.
                lblRestore.Tag = "1";


            }
            catch (System.Exception ex)
            {
                // Puts the database back into multi-user mode only if single-user mode was
                // reached. A failure here is ignored so the original error is still shown.
                if (singleUser)
                {
                    try
                    {
                        cmd.Parameters.Clear();
                        cmd.CommandText = "ALTER DATABASE " + QuoteName(dbname) + " SET Multi_User";
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Reopens the shared connection closed above, so the rest of the program can keep
                // working after a failed restore.
                try { if (DbModule.con.State != ConnectionState.Open) DbModule.con.Open(); } catch (System.Exception) { }
                MessageBox.Show(ex.Message.ToString() + "\n\n[Solution: Increase Backup Time]", "ERROR! [BACKUP]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the UI thread. When the Tag is "1", it tells the user to restart, sets
        /// CModule.updating and closes MainForm. Otherwise it restores the status strip and
        /// re-enables the restore and close buttons.
        /// </summary>
        private void bgWorker2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (lblRestore.Tag.ToString().Equals("1"))
                {
                    timer1.Enabled = false;
                    mainStatus.Items[4].Text = "OK, FINISHED..";
                    mainStatus.Items[4].ForeColor = Color.Green;
                    MessageBox.Show("OK, Data Restored Successfully.  [Restart Program & Continue Your Work]", "[RESTORE]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    MainForm f3 = (MainForm)Application.OpenForms["MainForm"];
                    CModule.updating = true;
                    f3.Close();
                }
                else
                {
                    timer1.Enabled = false;
                    mainPgbar.Visible = false;
                    mainStatus.Items[4].Text = CModule.softwareBy;
                    mainStatus.Items[4].ForeColor = Color.Black;
                    btnRestore.Enabled = btnclose.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Copies the worker's reported value onto the shared progress bar. Values must stay within
        /// 0 to 200.
        /// </summary>
        private void bgWorker2_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            mainPgbar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Disposes the designer's components container, which holds timer1, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers: Load to PaymentHelp_Load, both close buttons
        /// to btnClose4_Click, and bgWorker2 to its three handlers with progress reporting on. It
        /// sets nudTimeOut to a range of 100 to 9999 with 500 as the default, and it leaves
        /// btnOpenFile, btnRestore and btnCorrect disabled until their handlers enable them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnclose = new Button();
            this.cmbBackupMedia = new ComboBox();
            this.cmdBackup = new Button();
            this.nudTimeOut = new NumericUpDown();
            this.label1 = new Label();
            this.label3 = new Label();
            this.lblApplication = new Label();
            this.button3 = new Button();
            this.button1 = new Button();
            this.button2 = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabMain = new TableLayoutPanel();
            this.label23 = new Label();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.label62 = new Label();
            this.tableLayoutPanel11 = new TableLayoutPanel();
            this.linkLabel2 = new LinkLabel();
            this.cmbBackupMedia2 = new ComboBox();
            this.linkLabel1 = new LinkLabel();
            this.optAutoBackupN = new RadioButton();
            this.label63 = new Label();
            this.optAutoBackupQ = new RadioButton();
            this.optAutoBackupA = new RadioButton();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.label64 = new Label();
            this.label4 = new Label();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.label2 = new Label();
            this.label5 = new Label();
            this.lblRestore = new Label();
            this.btnOpenFile = new Button();
            this.btnRestore = new Button();
            this.tabPage3 = new TabPage();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.chkEnableRestore = new CheckBox();
            this.btnDispalyError = new Button();
            this.lblValue = new Label();
            this.g3 = new DataGridView();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btnCorrect = new Button();
            this.button4 = new Button();
            this.opnPassportFile = new OpenFileDialog();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.button5 = new Button();
            this.button6 = new Button();
            this.button7 = new Button();
            this.textBox1 = new TextBox();
            this.label24 = new Label();
            this.label25 = new Label();
            this.textBox2 = new TextBox();
            this.label26 = new Label();
            this.textBox3 = new TextBox();
            this.label27 = new Label();
            this.textBox4 = new TextBox();
            this.label28 = new Label();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.label29 = new Label();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.label30 = new Label();
            this.label31 = new Label();
            this.textBox7 = new TextBox();
            this.textBox8 = new TextBox();
            this.button8 = new Button();
            this.label32 = new Label();
            this.label33 = new Label();
            this.label34 = new Label();
            this.label35 = new Label();
            this.label36 = new Label();
            this.label37 = new Label();
            this.label38 = new Label();
            this.label39 = new Label();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.opnFile = new OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bgWorker2 = new BackgroundWorker();
            ((ISupportInitialize)(this.nudTimeOut)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.g3)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnclose
            // 
            this.btnclose.Dock = DockStyle.Fill;
            this.btnclose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.ForeColor = Color.Green;
            this.btnclose.Location = new Point(245, 3);
            this.btnclose.Margin = new Padding(1);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(26, 44);
            this.btnclose.TabIndex = 1;
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnClose4_Click);
            // 
            // cmbBackupMedia
            // 
            this.cmbBackupMedia.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cmbBackupMedia.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBackupMedia.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbBackupMedia.ForeColor = Color.FromArgb(192, 64, 0);
            this.cmbBackupMedia.FormattingEnabled = true;
            this.cmbBackupMedia.Location = new Point(186, 55);
            this.cmbBackupMedia.Margin = new Padding(1);
            this.cmbBackupMedia.Name = "cmbBackupMedia";
            this.cmbBackupMedia.Size = new Size(89, 24);
            this.cmbBackupMedia.TabIndex = 3;
            // 
            // cmdBackup
            // 
            this.tableLayoutPanel10.SetColumnSpan(this.cmdBackup, 2);
            this.cmdBackup.Dock = DockStyle.Fill;
            this.cmdBackup.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdBackup.ForeColor = Color.Green;
            this.cmdBackup.Location = new Point(3, 159);
            this.cmdBackup.Margin = new Padding(1);
            this.cmdBackup.Name = "cmdBackup";
            this.cmdBackup.Size = new Size(179, 49);
            this.cmdBackup.TabIndex = 4;
            this.cmdBackup.Text = "[Step 4] Start Backup";
            this.cmdBackup.UseVisualStyleBackColor = true;
            this.cmdBackup.Click += new EventHandler(this.cmdBackup_Click);
            // 
            // nudTimeOut
            // 
            this.nudTimeOut.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.nudTimeOut.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nudTimeOut.Location = new Point(186, 159);
            this.nudTimeOut.Margin = new Padding(1);
            this.nudTimeOut.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudTimeOut.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudTimeOut.Name = "nudTimeOut";
            this.nudTimeOut.Size = new Size(89, 22);
            this.nudTimeOut.TabIndex = 7;
            this.nudTimeOut.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.LightCoral;
            this.label1.Location = new Point(280, 213);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(278, 67);
            this.label1.TabIndex = 6;
            this.label1.Text = "Caution!:  Avoid C Drive/CD Drive for Backup  ";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.FromArgb(64, 64, 64);
            this.label3.Location = new Point(188, 143);
            this.label3.Name = "label3";
            this.label3.Size = new Size(85, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Time [Secs]";
            this.label3.TextAlign = ContentAlignment.BottomCenter;
            // 
            // lblApplication
            // 
            this.lblApplication.AutoSize = true;
            this.lblApplication.BackColor = Color.White;
            this.tableLayoutPanel10.SetColumnSpan(this.lblApplication, 2);
            this.lblApplication.Dock = DockStyle.Fill;
            this.lblApplication.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblApplication.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblApplication.Location = new Point(2, 54);
            this.lblApplication.Margin = new Padding(0);
            this.lblApplication.Name = "lblApplication";
            this.lblApplication.Size = new Size(181, 50);
            this.lblApplication.TabIndex = 5;
            this.lblApplication.Text = "3.  Select Regular Backup Media [Better to have Regular Backup to External Drive.  Ex., PEN Drive]";
            // 
            // button3
            // 
            this.button3.Dock = DockStyle.Fill;
            this.button3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = Color.Green;
            this.button3.Location = new Point(94, 107);
            this.button3.Margin = new Padding(1);
            this.button3.Name = "button3";
            this.button3.Size = new Size(88, 48);
            this.button3.TabIndex = 1;
            this.button3.Text = "Help?";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.btnHelp_Click);
            // 
            // button1
            // 
            this.button1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.Green;
            this.button1.Location = new Point(3, 107);
            this.button1.Margin = new Padding(1);
            this.button1.Name = "button1";
            this.button1.Size = new Size(87, 41);
            this.button1.TabIndex = 8;
            this.button1.Text = "Read data [Lab]";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new Point(57, 427);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(715, 563);
            this.tabControl1.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(707, 534);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "BACKUP & RESTORE";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabMain
            // 
            this.tabMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tabMain.ColumnCount = 3;
            this.tabMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tabMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tabMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tabMain.Controls.Add(this.label23, 0, 2);
            this.tabMain.Controls.Add(this.tableLayoutPanel10, 0, 0);
            this.tabMain.Controls.Add(this.tableLayoutPanel11, 1, 0);
            this.tabMain.Controls.Add(this.label4, 0, 1);
            this.tabMain.Controls.Add(this.label1, 1, 1);
            this.tabMain.Controls.Add(this.pictureBox1, 0, 3);
            this.tabMain.Controls.Add(this.pictureBox2, 1, 3);
            this.tabMain.Controls.Add(this.label2, 0, 4);
            this.tabMain.Controls.Add(this.label5, 1, 4);
            this.tabMain.Controls.Add(this.lblRestore, 2, 0);
            this.tabMain.Controls.Add(this.btnOpenFile, 2, 1);
            this.tabMain.Controls.Add(this.btnRestore, 2, 2);
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.ForeColor = Color.Purple;
            this.tabMain.Location = new Point(3, 3);
            this.tabMain.Name = "tabMain";
            this.tabMain.RowCount = 6;
            this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 42.17181F));
            this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 13.39804F));
            this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 13.39804F));
            this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 26.10636F));
            this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 4.925748F));
            this.tabMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tabMain.Size = new Size(701, 528);
            this.tabMain.TabIndex = 14;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.White;
            this.label23.BorderStyle = BorderStyle.FixedSingle;
            this.tabMain.SetColumnSpan(this.label23, 2);
            this.label23.Dock = DockStyle.Fill;
            this.label23.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = Color.Green;
            this.label23.Location = new Point(1, 281);
            this.label23.Margin = new Padding(0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(557, 67);
            this.label23.TabIndex = 5;
            this.label23.Text = "SECURE YOUR DATA BY REGULAR && AUTO BACKUP";
            this.label23.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel10.ColumnCount = 3;
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            this.tableLayoutPanel10.Controls.Add(this.label62, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.cmdBackup, 0, 3);
            this.tableLayoutPanel10.Controls.Add(this.button1, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.lblApplication, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.nudTimeOut, 2, 3);
            this.tableLayoutPanel10.Controls.Add(this.button3, 1, 2);
            this.tableLayoutPanel10.Controls.Add(this.label3, 2, 2);
            this.tableLayoutPanel10.Controls.Add(this.cmbBackupMedia, 2, 1);
            this.tableLayoutPanel10.Dock = DockStyle.Fill;
            this.tableLayoutPanel10.Location = new Point(1, 1);
            this.tableLayoutPanel10.Margin = new Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 4;
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel10.Size = new Size(278, 211);
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = Color.White;
            this.label62.BorderStyle = BorderStyle.FixedSingle;
            this.tableLayoutPanel10.SetColumnSpan(this.label62, 3);
            this.label62.Dock = DockStyle.Fill;
            this.label62.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = Color.FromArgb(192, 0, 192);
            this.label62.Location = new Point(2, 2);
            this.label62.Margin = new Padding(0);
            this.label62.Name = "label62";
            this.label62.Size = new Size(274, 50);
            this.label62.TabIndex = 5;
            this.label62.Text = "Regular Backup [Take Everyday] ";
            this.label62.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel11.ColumnCount = 3;
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel11.Controls.Add(this.linkLabel2, 2, 2);
            this.tableLayoutPanel11.Controls.Add(this.cmbBackupMedia2, 2, 1);
            this.tableLayoutPanel11.Controls.Add(this.linkLabel1, 2, 3);
            this.tableLayoutPanel11.Controls.Add(this.optAutoBackupN, 1, 3);
            this.tableLayoutPanel11.Controls.Add(this.label63, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.optAutoBackupQ, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.optAutoBackupA, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel11.Dock = DockStyle.Fill;
            this.tableLayoutPanel11.Location = new Point(280, 1);
            this.tableLayoutPanel11.Margin = new Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 4;
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel11.Size = new Size(278, 211);
            this.tableLayoutPanel11.TabIndex = 7;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Dock = DockStyle.Fill;
            this.linkLabel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel2.Location = new Point(186, 106);
            this.linkLabel2.Margin = new Padding(0);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(90, 50);
            this.linkLabel2.TabIndex = 7;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Pen Drive Capacity Problem?";
            this.linkLabel2.TextAlign = ContentAlignment.MiddleCenter;
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // cmbBackupMedia2
            // 
            this.cmbBackupMedia2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cmbBackupMedia2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBackupMedia2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbBackupMedia2.ForeColor = Color.FromArgb(192, 64, 0);
            this.cmbBackupMedia2.FormattingEnabled = true;
            this.cmbBackupMedia2.Location = new Point(187, 55);
            this.cmbBackupMedia2.Margin = new Padding(1);
            this.cmbBackupMedia2.Name = "cmbBackupMedia2";
            this.cmbBackupMedia2.Size = new Size(88, 24);
            this.cmbBackupMedia2.TabIndex = 3;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Dock = DockStyle.Fill;
            this.linkLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new Point(186, 158);
            this.linkLabel1.Margin = new Padding(0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(90, 51);
            this.linkLabel1.TabIndex = 7;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Save [Auto Backup Settings]";
            this.linkLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // optAutoBackupN
            // 
            this.optAutoBackupN.AutoSize = true;
            this.optAutoBackupN.Dock = DockStyle.Fill;
            this.optAutoBackupN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optAutoBackupN.ForeColor = Color.Red;
            this.optAutoBackupN.Location = new Point(97, 161);
            this.optAutoBackupN.Name = "optAutoBackupN";
            this.optAutoBackupN.Size = new Size(84, 45);
            this.optAutoBackupN.TabIndex = 6;
            this.optAutoBackupN.Text = "Not Required";
            this.optAutoBackupN.UseVisualStyleBackColor = true;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = Color.White;
            this.tableLayoutPanel11.SetColumnSpan(this.label63, 2);
            this.label63.Dock = DockStyle.Fill;
            this.label63.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = Color.FromArgb(64, 64, 64);
            this.label63.Location = new Point(2, 54);
            this.label63.Margin = new Padding(0);
            this.label63.Name = "label63";
            this.label63.Size = new Size(182, 50);
            this.label63.TabIndex = 5;
            this.label63.Text = "Select Auto Backup Media [Better to have Automatic Backup to Local Drive.   Ex., D/E/F Drive]";
            // 
            // optAutoBackupQ
            // 
            this.optAutoBackupQ.AutoSize = true;
            this.optAutoBackupQ.Dock = DockStyle.Fill;
            this.optAutoBackupQ.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optAutoBackupQ.ForeColor = Color.Maroon;
            this.optAutoBackupQ.Location = new Point(5, 161);
            this.optAutoBackupQ.Name = "optAutoBackupQ";
            this.optAutoBackupQ.Size = new Size(84, 45);
            this.optAutoBackupQ.TabIndex = 6;
            this.optAutoBackupQ.Text = " Ask Me?";
            this.optAutoBackupQ.UseVisualStyleBackColor = true;
            // 
            // optAutoBackupA
            // 
            this.optAutoBackupA.AutoSize = true;
            this.optAutoBackupA.BackColor = Color.White;
            this.optAutoBackupA.Checked = true;
            this.tableLayoutPanel11.SetColumnSpan(this.optAutoBackupA, 2);
            this.optAutoBackupA.Dock = DockStyle.Fill;
            this.optAutoBackupA.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optAutoBackupA.ForeColor = Color.Green;
            this.optAutoBackupA.Location = new Point(4, 106);
            this.optAutoBackupA.Margin = new Padding(2, 0, 0, 0);
            this.optAutoBackupA.Name = "optAutoBackupA";
            this.optAutoBackupA.Size = new Size(180, 50);
            this.optAutoBackupA.TabIndex = 6;
            this.optAutoBackupA.TabStop = true;
            this.optAutoBackupA.Text = "Run Auto Backup when Closing";
            this.optAutoBackupA.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel9.ColumnCount = 3;
            this.tableLayoutPanel11.SetColumnSpan(this.tableLayoutPanel9, 3);
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel9.Controls.Add(this.label64, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.btnclose, 2, 0);
            this.tableLayoutPanel9.Dock = DockStyle.Fill;
            this.tableLayoutPanel9.Location = new Point(2, 2);
            this.tableLayoutPanel9.Margin = new Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLayoutPanel9.Size = new Size(274, 50);
            this.tableLayoutPanel9.TabIndex = 8;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = Color.White;
            this.label64.BorderStyle = BorderStyle.FixedSingle;
            this.tableLayoutPanel9.SetColumnSpan(this.label64, 2);
            this.label64.Dock = DockStyle.Fill;
            this.label64.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = Color.FromArgb(192, 0, 192);
            this.label64.Location = new Point(2, 2);
            this.label64.Margin = new Padding(0);
            this.label64.Name = "label64";
            this.label64.Size = new Size(240, 46);
            this.label64.TabIndex = 5;
            this.label64.Text = "Auto Backup Settings";
            this.label64.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.White;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.LightCoral;
            this.label4.Location = new Point(1, 213);
            this.label4.Margin = new Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(278, 67);
            this.label4.TabIndex = 10;
            this.label4.Text = "Warning: Close all Program Pages, Backup may take 10/more Minutes, Do'nt Close the Page while Running.. ";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(2, 350);
            this.pictureBox1.Margin = new Padding(1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(276, 128);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = DockStyle.Fill;
            this.pictureBox2.Location = new Point(281, 350);
            this.pictureBox2.Margin = new Padding(1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(276, 128);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.ForeColor = Color.Purple;
            this.label2.Location = new Point(1, 480);
            this.label2.Margin = new Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(278, 24);
            this.label2.TabIndex = 13;
            this.label2.Text = "STEP 1";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Location = new Point(280, 480);
            this.label5.Margin = new Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(278, 24);
            this.label5.TabIndex = 14;
            this.label5.Text = "STEP 2";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblRestore
            // 
            this.lblRestore.AutoSize = true;
            this.lblRestore.BackColor = Color.Silver;
            this.lblRestore.BorderStyle = BorderStyle.FixedSingle;
            this.lblRestore.Dock = DockStyle.Fill;
            this.lblRestore.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblRestore.ForeColor = Color.FromArgb(192, 0, 192);
            this.lblRestore.Location = new Point(559, 1);
            this.lblRestore.Margin = new Padding(0);
            this.lblRestore.Name = "lblRestore";
            this.lblRestore.Size = new Size(141, 211);
            this.lblRestore.TabIndex = 17;
            this.lblRestore.Tag = "0";
            this.lblRestore.Text = "Restore";
            this.lblRestore.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Dock = DockStyle.Fill;
            this.btnOpenFile.Enabled = false;
            this.btnOpenFile.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenFile.ForeColor = Color.Red;
            this.btnOpenFile.Location = new Point(560, 214);
            this.btnOpenFile.Margin = new Padding(1);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new Size(139, 65);
            this.btnOpenFile.TabIndex = 16;
            this.btnOpenFile.Text = "[Restore Step 2] Select Backup [.bak] file";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new EventHandler(this.btnOpenFile_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Dock = DockStyle.Fill;
            this.btnRestore.Enabled = false;
            this.btnRestore.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.ForeColor = Color.Red;
            this.btnRestore.Location = new Point(560, 282);
            this.btnRestore.Margin = new Padding(1);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(139, 65);
            this.btnRestore.TabIndex = 15;
            this.btnRestore.Text = "[Restore Step 3] Start Restore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tableLayoutPanel1);
            this.tabPage3.Location = new Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(707, 534);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "[Settings]";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.InsetDouble;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.chkEnableRestore, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnDispalyError, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblValue, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.g3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.tableLayoutPanel1.Location = new Point(169, 25);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 45.45454F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 18.18182F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 18.18182F));
            this.tableLayoutPanel1.Size = new Size(411, 406);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // chkEnableRestore
            // 
            this.chkEnableRestore.AutoSize = true;
            this.chkEnableRestore.BackColor = Color.WhiteSmoke;
            this.chkEnableRestore.Dock = DockStyle.Fill;
            this.chkEnableRestore.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableRestore.ForeColor = Color.Black;
            this.chkEnableRestore.Location = new Point(5, 293);
            this.chkEnableRestore.Margin = new Padding(2, 0, 0, 0);
            this.chkEnableRestore.Name = "chkEnableRestore";
            this.chkEnableRestore.Size = new Size(403, 35);
            this.chkEnableRestore.TabIndex = 5;
            this.chkEnableRestore.Text = "Enable  Restore [Do this Step very carefully. and take a Backup before running]";
            this.chkEnableRestore.UseVisualStyleBackColor = false;
            this.chkEnableRestore.Click += new EventHandler(this.chkEnableRestore_Click);
            // 
            // btnDispalyError
            // 
            this.btnDispalyError.Dock = DockStyle.Fill;
            this.btnDispalyError.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDispalyError.ForeColor = Color.Red;
            this.btnDispalyError.Location = new Point(6, 185);
            this.btnDispalyError.Name = "btnDispalyError";
            this.btnDispalyError.Size = new Size(399, 64);
            this.btnDispalyError.TabIndex = 0;
            this.btnDispalyError.Text = "DISPALY ERROR [Duplicate Internal Linking Id#: SrcId]";
            this.btnDispalyError.UseVisualStyleBackColor = true;
            this.btnDispalyError.Click += new EventHandler(this.btnDispalyError_Click);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Dock = DockStyle.Fill;
            this.lblValue.Location = new Point(6, 255);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new Size(399, 35);
            this.lblValue.TabIndex = 2;
            this.lblValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // g3
            // 
            this.g3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.g3, 2);
            this.g3.Dock = DockStyle.Fill;
            this.g3.Location = new Point(6, 6);
            this.g3.Name = "g3";
            this.g3.Size = new Size(399, 170);
            this.g3.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 83.33334F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.Controls.Add(this.btnCorrect, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button4, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(6, 334);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(399, 66);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btnCorrect
            // 
            this.btnCorrect.Dock = DockStyle.Fill;
            this.btnCorrect.Enabled = false;
            this.btnCorrect.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCorrect.ForeColor = Color.Red;
            this.btnCorrect.Location = new Point(3, 3);
            this.btnCorrect.Name = "btnCorrect";
            this.btnCorrect.Size = new Size(326, 60);
            this.btnCorrect.TabIndex = 0;
            this.btnCorrect.Text = "CORRECT ERROR [Click this Button after Contacting Technical Help]";
            this.btnCorrect.UseVisualStyleBackColor = true;
            this.btnCorrect.Click += new EventHandler(this.btnCorrect_Click);
            // 
            // button4
            // 
            this.button4.Dock = DockStyle.Fill;
            this.button4.Enabled = false;
            this.button4.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = Color.Red;
            this.button4.Location = new Point(335, 3);
            this.button4.Name = "button4";
            this.button4.Size = new Size(61, 60);
            this.button4.TabIndex = 0;
            this.button4.Text = "X";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.btnClose4_Click);
            // 
            // opnPassportFile
            // 
            this.opnPassportFile.FileName = "Sysarex";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel5.ColumnCount = 6;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.8438F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.87504F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.66791F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.21102F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.73433F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.66791F));
            this.tableLayoutPanel5.Controls.Add(this.button5, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.button6, 5, 4);
            this.tableLayoutPanel5.Controls.Add(this.button7, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.textBox1, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.label24, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.label25, 5, 2);
            this.tableLayoutPanel5.Controls.Add(this.textBox2, 5, 3);
            this.tableLayoutPanel5.Controls.Add(this.label26, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.textBox3, 3, 3);
            this.tableLayoutPanel5.Controls.Add(this.label27, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.textBox4, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.label28, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.textBox5, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.textBox6, 4, 3);
            this.tableLayoutPanel5.Controls.Add(this.label29, 4, 2);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.button8, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label32, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.label33, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.label34, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.label35, 2, 5);
            this.tableLayoutPanel5.Controls.Add(this.label36, 3, 5);
            this.tableLayoutPanel5.Controls.Add(this.label37, 4, 5);
            this.tableLayoutPanel5.Controls.Add(this.label38, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.label39, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.label40, 2, 6);
            this.tableLayoutPanel5.Controls.Add(this.label41, 3, 6);
            this.tableLayoutPanel5.Controls.Add(this.label42, 4, 6);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(3, 18);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 7;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel5.Size = new Size(682, 380);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // button5
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.button5, 5);
            this.button5.Dock = DockStyle.Fill;
            this.button5.Enabled = false;
            this.button5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = Color.FromArgb(192, 64, 0);
            this.button5.Location = new Point(5, 79);
            this.button5.Name = "button5";
            this.button5.Size = new Size(537, 66);
            this.button5.TabIndex = 0;
            this.button5.Text = "[Step 2]   Read Customers [Watch Progressbar below carefully]";
            this.button5.TextAlign = ContentAlignment.MiddleLeft;
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button6.ForeColor = Color.Red;
            this.button6.Location = new Point(550, 229);
            this.button6.Name = "button6";
            this.tableLayoutPanel5.SetRowSpan(this.button6, 3);
            this.button6.Size = new Size(126, 139);
            this.button6.TabIndex = 4;
            this.button6.Text = "[Step 4] X";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.button7, 5);
            this.button7.Dock = DockStyle.Fill;
            this.button7.Enabled = false;
            this.button7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button7.ForeColor = Color.FromArgb(192, 64, 0);
            this.button7.Location = new Point(5, 229);
            this.button7.Name = "button7";
            this.button7.Size = new Size(537, 66);
            this.button7.TabIndex = 1;
            this.button7.Text = "[Step 3]   Read Sale Bill [Watch Progressbar below carefully]";
            this.button7.TextAlign = ContentAlignment.MiddleLeft;
            this.button7.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new Point(3, 189);
            this.textBox1.Margin = new Padding(1);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(97, 22);
            this.textBox1.TabIndex = 3;
            this.textBox1.Text = "14410.48";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // label24
            // 
            this.label24.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.Location = new Point(5, 173);
            this.label24.Name = "label24";
            this.label24.Size = new Size(93, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Rate";
            this.label24.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label25.AutoSize = true;
            this.label25.Location = new Point(550, 173);
            this.label25.Name = "label25";
            this.label25.Size = new Size(127, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "Total";
            this.label25.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new Point(548, 189);
            this.textBox2.Margin = new Padding(1);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(131, 22);
            this.textBox2.TabIndex = 3;
            this.textBox2.Text = "0.00";
            this.textBox2.TextAlign = HorizontalAlignment.Center;
            // 
            // label26
            // 
            this.label26.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new Point(320, 170);
            this.label26.Name = "label26";
            this.label26.Size = new Size(115, 16);
            this.label26.TabIndex = 2;
            this.label26.Text = "Tax Rate [%]";
            this.label26.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox3
            // 
            this.textBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox3.Location = new Point(318, 189);
            this.textBox3.Margin = new Padding(1);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(119, 22);
            this.textBox3.TabIndex = 3;
            this.textBox3.Text = "14.5";
            this.textBox3.TextAlign = HorizontalAlignment.Center;
            // 
            // label27
            // 
            this.label27.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label27.AutoSize = true;
            this.label27.Location = new Point(106, 173);
            this.label27.Name = "label27";
            this.label27.Size = new Size(73, 13);
            this.label27.TabIndex = 2;
            this.label27.Text = "Qty";
            this.label27.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox4
            // 
            this.textBox4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox4.Location = new Point(104, 189);
            this.textBox4.Margin = new Padding(1);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(77, 22);
            this.textBox4.TabIndex = 3;
            this.textBox4.Text = "1";
            this.textBox4.TextAlign = HorizontalAlignment.Center;
            // 
            // label28
            // 
            this.label28.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new Point(187, 170);
            this.label28.Name = "label28";
            this.label28.Size = new Size(125, 16);
            this.label28.TabIndex = 2;
            this.label28.Text = "Net Value";
            this.label28.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox5
            // 
            this.textBox5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox5.Location = new Point(185, 189);
            this.textBox5.Margin = new Padding(1);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new Size(129, 22);
            this.textBox5.TabIndex = 3;
            this.textBox5.Text = "0.00";
            this.textBox5.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox6
            // 
            this.textBox6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox6.Location = new Point(441, 189);
            this.textBox6.Margin = new Padding(1);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new Size(103, 22);
            this.textBox6.TabIndex = 3;
            this.textBox6.Text = "0.00";
            this.textBox6.TextAlign = HorizontalAlignment.Center;
            // 
            // label29
            // 
            this.label29.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new Point(443, 170);
            this.label29.Name = "label29";
            this.label29.Size = new Size(99, 16);
            this.label29.TabIndex = 2;
            this.label29.Text = "Taxes";
            this.label29.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.label30, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label31, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.textBox7, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.textBox8, 0, 3);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(550, 5);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 5;
            this.tableLayoutPanel5.SetRowSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 23.80952F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 23.80952F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 23.80952F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 23.80952F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 4.761905F));
            this.tableLayoutPanel6.Size = new Size(127, 140);
            this.tableLayoutPanel6.TabIndex = 5;
            // 
            // label30
            // 
            this.label30.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label30.AutoSize = true;
            this.label30.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = Color.FromArgb(0, 0, 192);
            this.label30.Location = new Point(3, 17);
            this.label30.Name = "label30";
            this.label30.Size = new Size(121, 16);
            this.label30.TabIndex = 2;
            this.label30.Text = "From Bill No[XL]";
            this.label30.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label31.AutoSize = true;
            this.label31.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = Color.FromArgb(0, 0, 192);
            this.label31.Location = new Point(3, 83);
            this.label31.Name = "label31";
            this.label31.Size = new Size(121, 16);
            this.label31.TabIndex = 2;
            this.label31.Text = "To Bill No [XL]";
            this.label31.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox7
            // 
            this.textBox7.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox7.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox7.Location = new Point(1, 34);
            this.textBox7.Margin = new Padding(1);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(125, 22);
            this.textBox7.TabIndex = 3;
            this.textBox7.Text = "1";
            this.textBox7.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox8
            // 
            this.textBox8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox8.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox8.Location = new Point(1, 100);
            this.textBox8.Margin = new Padding(1);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Size(125, 22);
            this.textBox8.TabIndex = 3;
            this.textBox8.Text = "1000";
            this.textBox8.TextAlign = HorizontalAlignment.Center;
            // 
            // button8
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.button8, 2);
            this.button8.Dock = DockStyle.Fill;
            this.button8.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button8.ForeColor = Color.FromArgb(192, 0, 0);
            this.button8.Location = new Point(5, 5);
            this.button8.Name = "button8";
            this.button8.Size = new Size(174, 66);
            this.button8.TabIndex = 12946;
            this.button8.Text = "[Step 1] Open XL file";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = Color.WhiteSmoke;
            this.tableLayoutPanel5.SetColumnSpan(this.label32, 3);
            this.label32.Dock = DockStyle.Fill;
            this.label32.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new Point(187, 2);
            this.label32.Name = "label32";
            this.label32.Size = new Size(355, 72);
            this.label32.TabIndex = 2;
            this.label32.Text = "[1]  File Name must be Sysarex.xlsx    [2] Column Headings must be as given below   [3] Date format dd/mm/yyyy  Ex., 15/10/2015 [4] No Blank Rows/Columns";
            this.label32.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            this.label33.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label33.AutoSize = true;
            this.label33.ForeColor = Color.Olive;
            this.label33.Location = new Point(5, 323);
            this.label33.Name = "label33";
            this.label33.Size = new Size(93, 13);
            this.label33.TabIndex = 2;
            this.label33.Text = "1";
            this.label33.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            this.label34.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label34.AutoSize = true;
            this.label34.ForeColor = Color.Olive;
            this.label34.Location = new Point(106, 323);
            this.label34.Name = "label34";
            this.label34.Size = new Size(73, 13);
            this.label34.TabIndex = 2;
            this.label34.Text = "2";
            this.label34.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            this.label35.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label35.AutoSize = true;
            this.label35.ForeColor = Color.Olive;
            this.label35.Location = new Point(187, 323);
            this.label35.Name = "label35";
            this.label35.Size = new Size(125, 13);
            this.label35.TabIndex = 2;
            this.label35.Text = "3";
            this.label35.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label36.AutoSize = true;
            this.label36.ForeColor = Color.Olive;
            this.label36.Location = new Point(320, 323);
            this.label36.Name = "label36";
            this.label36.Size = new Size(115, 13);
            this.label36.TabIndex = 2;
            this.label36.Text = "4";
            this.label36.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label37.AutoSize = true;
            this.label37.ForeColor = Color.Olive;
            this.label37.Location = new Point(443, 323);
            this.label37.Name = "label37";
            this.label37.Size = new Size(99, 13);
            this.label37.TabIndex = 2;
            this.label37.Text = "5";
            this.label37.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label38.AutoSize = true;
            this.label38.ForeColor = Color.Olive;
            this.label38.Location = new Point(5, 338);
            this.label38.Name = "label38";
            this.label38.Size = new Size(93, 13);
            this.label38.TabIndex = 2;
            this.label38.Text = "BillNo";
            this.label38.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            this.label39.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label39.AutoSize = true;
            this.label39.ForeColor = Color.Olive;
            this.label39.Location = new Point(106, 338);
            this.label39.Name = "label39";
            this.label39.Size = new Size(73, 13);
            this.label39.TabIndex = 2;
            this.label39.Text = "Date";
            this.label39.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label40.AutoSize = true;
            this.label40.ForeColor = Color.Olive;
            this.label40.Location = new Point(187, 338);
            this.label40.Name = "label40";
            this.label40.Size = new Size(125, 13);
            this.label40.TabIndex = 2;
            this.label40.Text = "Tin No";
            this.label40.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label41.AutoSize = true;
            this.label41.ForeColor = Color.Olive;
            this.label41.Location = new Point(320, 338);
            this.label41.Name = "label41";
            this.label41.Size = new Size(115, 13);
            this.label41.TabIndex = 2;
            this.label41.Text = "Party Name";
            this.label41.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label42.AutoSize = true;
            this.label42.ForeColor = Color.Olive;
            this.label42.Location = new Point(443, 338);
            this.label42.Name = "label42";
            this.label42.Size = new Size(99, 13);
            this.label42.TabIndex = 2;
            this.label42.Text = "Qty";
            this.label42.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tag = "50";
            // 
            // bgWorker2
            // 
            this.bgWorker2.WorkerReportsProgress = true;
            this.bgWorker2.WorkerSupportsCancellation = true;
            this.bgWorker2.DoWork += new DoWorkEventHandler(this.bgWorker2_DoWork);
            this.bgWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorker2_RunWorkerCompleted);
            this.bgWorker2.ProgressChanged += new ProgressChangedEventHandler(this.bgWorker2_ProgressChanged);
            // 
            // BackupAndRestore
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(196, 222, 232);
            this.ClientSize = new Size(715, 563);
            this.Controls.Add(this.tabControl1);
            this.ForeColor = Color.Green;
            this.Name = "BackupAndRestore";
            this.Text = "Backup & Restore";
            this.Load += new EventHandler(this.PaymentHelp_Load);
            ((ISupportInitialize)(this.nudTimeOut)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.g3)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
