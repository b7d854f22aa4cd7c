/*
 * Sets up a Windows Forms screen for student attendance and related staff reports, and restores
 * the main window's status bar and caption when it is closed. Loading shows progress on the main
 * form's status-strip bar. It reads stored settings and SMS gateway details with one query,
 * decrypts the SMS credentials and packs them into btnSendSms.Tag. It then fills the filter combo
 * boxes on each tab from stored procedures and lays out the grids using the integer
 * column-position fields declared at the top. Every database read goes through the shared
 * DbModule.con connection, and each reader is closed before the next one is opened.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace School
{
    public partial class StudAttendanceRr : Form
    {
        /// <summary>
        /// Column positions in g1. The grid is created with mb + 1 = 8 columns, so indexes 1 to 7
        /// are the hidden sth column followed by Class#, Reg No, Name of Student, Present [P/A],
        /// Send SMS [Y/N] and Mobile, as set in the load handler.
        /// </summary>
        private int sth = 1;
        private int cn = 2;
        private int en = 3;
        private int st = 4;
        private int pa = 5;
        private int yn = 6;
        private int mb = 7;
        /// <summary>
        /// A second run of positions, numbered 1 to 10 in declaration order; neither method here
        /// reads them.
        /// </summary>
        private int amh2 = 1;
        private int dt2 = 2;
        private int cs2 = 3;
        private int pr2 = 4;
        private int ab2 = 5;
        private int mg2 = 6;
        private int an2 = 7;
        private int ot2 = 8;
        private int rm2 = 9;
        private int tph2 = 10;
        private CheckBox cbMain = new CheckBox();
        /// <summary>
        /// Numeric format chosen from the paisaHas2DigitsOnly setting. It stays an empty string if
        /// that setting row is absent, and String.Format with an empty format returns an empty
        /// string whatever the value.
        /// </summary>
        private string fmtStr = "";
        /// <summary>
        /// Column positions in g3. ColumnCount is d31 + 1 = 35, so d1 to d31 are columns 4 to 34,
        /// one for each day of a month, after the hidden eih3 column, Name (ee3) and Total (tt3).
        /// </summary>
        private int eih3 = 1;
        private int ee3 = 2;
        private int tt3 = 3;
        private int d1 = 4;
        private int d2 = 5;
        private int d3 = 6;
        private int d4 = 7;
        private int d5 = 8;
        private int d6 = 9;
        private int d7 = 10;
        private int d8 = 11;
        private int d9 = 12;
        private int d10 = 13;
        private int d11 = 14;
        private int d12 = 15;
        private int d13 = 16;
        private int d14 = 17;
        private int d15 = 18;
        private int d16 = 19;
        private int d17 = 20;
        private int d18 = 21;
        private int d19 = 22;
        private int d20 = 23;
        private int d21 = 24;
        private int d22 = 25;
        private int d23 = 26;
        private int d24 = 27;
        private int d25 = 28;
        private int d26 = 29;
        private int d27 = 30;
        private int d28 = 31;
        private int d29 = 32;
        private int d30 = 33;
        private int d31 = 34;
        /// <summary>
        /// Column positions in g42, which is created with dd4 + 1 = 8 columns; ee4 carries the
        /// GRAND TOTAL header and ot4 to dd4 (4 to 7) are made unsortable.
        /// </summary>
        private int eih4 = 1;
        private int ee4 = 2;
        private int dy4 = 3;
        private int ot4 = 4;
        private int ad4 = 5;
        private int sy4 = 6;
        private int dd4 = 7;
        /// <summary>
        /// A further run of positions, numbered 1 to 8 in declaration order.
        /// </summary>
        private int eih5 = 1;
        private int en5 = 2;
        private int ee5 = 3;
        private int dn5 = 4;
        private int st5 = 5;
        private int wc5 = 6;
        private int wch5 = 7;
        private int wch52 = 8;

        public StudAttendanceRr()
        {
            InitializeComponent();
            // Double buffering paints the form off screen first, which cuts flicker while the many
            // grids and combo boxes redraw.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Adds one extended window style bit to whatever base.CreateParams already holds. Windows
        /// reads these values only when the handle is created, so changing them later has no effect
        /// on an existing window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // The bit is ORed in, so every extended style the base class set is kept.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        /// <summary>
        /// Runs setup in guarded stages. Each try block swallows its own exceptions, so a failure
        /// skips only the rest of that block and later stages still run. The progress bar moves
        /// from 25 to 100 to 190 out of 200 and is hidden at the end.
        /// </summary>
        private void PermissionSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // Finds the open form named MainForm, takes its statusStrip control and uses item
                // 3 as the progress bar. If any step fails, the exception is swallowed and
                // mainPgbar keeps its earlier value.
                Form openForm = Application.OpenForms["MainForm"];
                StatusStrip statusStrip = (StatusStrip)openForm.Controls["statusStrip"];
                this.mainPgbar = (ToolStripProgressBar)statusStrip.Items[3];
            }
            catch (Exception ex)
            {
            }

            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            // cmdR and cmdW call stored procedures, while cmdT runs plain SQL text. All three
            // share DbModule.con, which must already be open for ExecuteReader to work.
            this.cmdR = new SqlCommand();
            this.cmdR.Connection = DbModule.con;
            this.cmdR.CommandType = CommandType.StoredProcedure;
            this.cmdW = new SqlCommand();
            this.cmdW.Connection = DbModule.con;
            this.cmdW.CommandType = CommandType.StoredProcedure;
            this.cmdT = new SqlCommand();
            this.cmdT.Connection = DbModule.con;
            // rs is reused for every query below. Each reader is closed before the next
            // ExecuteReader, because a SqlConnection normally allows only one open reader at a
            // time.
            SqlDataReader rs = null;
            // bmId stays "0" when no dfBatchId row is read, and that value goes straight into the
            // batch lookup filter further down.
            string bmId = "0";
            string scratchText = "";
            string SmsUserId = "";
            string SmsPassword = "";
            string smsGateway = "";
            string smsAddress = "";
            string countryCode = "";
            string smsUserIdCap = "";
            string smsPwdCap = "";
            string senderIdCap = "";
            string smsToCap = "";
            string smsMsgCap = "";
            string route = "";
            string smsRouteCap = "";
            string SmsSender = "";
            string defaultBatchName;

            try
            {
                // One UNION query returns name/value pairs from both settings tables. UNION drops
                // duplicate rows, so countryCode appearing twice in the list does no harm. Names
                // requested but not matched in the loop below, such as phoneNoInSms or msgType,
                // fall through every branch and are ignored.
                scratchText = "select fentry,entryvalue from registryTable where fentry in('paisaHas2DigitsOnly','defaultAdmissionTo'," +
                                "'batchName','courseName','semester','division','dfBatchId','1to1SemesterToCourse') UNION " +
                                "select fentry,entryValue from companyTableSms where fentry in('SMSAddress','SMSGateway','SMSUserId','SMSPwd','senderId'," +
                                "'phoneNoInSms','emailSenderId','emailSenderPwd','emailServer','emailPort','SMSUserIdCap'," +
                                "'SMSPwdCap','senderIdCap','toCap','msgCap','countryCode','route','routeCap','msgType','msgTypeCap','countryCode')";

                this.cmdT.CommandText = scratchText;
                rs = this.cmdT.ExecuteReader();
                this.mainPgbar.Value = 100;

                // Each row is matched by exact, case-sensitive name. Any setting missing from the
                // tables leaves its local variable at the empty-string default set above.
                while (rs.Read())
                {
                    if (rs[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        // Only the value "1" selects two decimals. Any other value, including an
                        // empty one, selects three; for example 12.5 shows as 12.500.
                        this.fmtStr = rs[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                    }
                    else if (rs[0].ToString().Equals("defaultAdmissionTo"))
                    {
                        scratchText = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("batchName"))
                    {
                        // The batch label gets a leading asterisk. The other labels get the value
                        // as is, and the "" + prefix turns a DBNull into an empty string.
                        this.lblBatch.Text = "*" + rs[1];
                    }
                    else if (rs[0].ToString().Equals("courseName"))
                    {
                        this.lblCourse.Text = "" + rs[1];
                    }
                    else if (rs[0].ToString().Equals("semester"))
                    {
                        this.lblSemester.Text = "" + rs[1];
                    }
                    else if (rs[0].ToString().Equals("division"))
                    {
                        this.lblDivision.Text = "" + rs[1];
                    }
                    else if (rs[0].ToString().Equals("dfBatchId"))
                    {
                        bmId = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("1to1SemesterToCourse"))
                    {
                        // The flag is true only for an empty value here. It is then set to true
                        // unconditionally once the loop ends.
                        oneto1SemesterToCourse = rs[1].ToString().Equals("") ? true : false;
                    }
                    else if (rs[0].ToString().Equals("SMSGateway"))
                    {
                        smsGateway = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("SMSUserId"))
                    {
                        SmsUserId = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("SMSPwd"))
                    {
                        SmsPassword = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("senderId"))
                    {
                        SmsSender = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("SMSAddress"))
                    {
                        smsAddress = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("countryCode"))
                    {
                        countryCode = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("SMSUserIdCap"))
                    {
                        smsUserIdCap = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("SMSPwdCap"))
                    {
                        smsPwdCap = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("senderIdCap"))
                    {
                        senderIdCap = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("toCap"))
                    {
                        smsToCap = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("msgCap"))
                    {
                        smsMsgCap = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("routeCap"))
                    {
                        smsRouteCap = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("route"))
                    {
                        route = rs[1].ToString();
                    }
                }

                rs.Close();
                this.oneto1SemesterToCourse = true;
                // The second-tab labels copy the first-tab labels, so they show the same
                // asterisk-prefixed batch name.
                this.lblBatch2.Text = this.lblBatch.Text;
                this.lblCourse2.Text = this.lblCourse.Text;
                this.lblSemester2.Text = this.lblSemester.Text;
                this.lblDivision2.Text = this.lblDivision.Text;
                // The user id, password and sender id are stored encrypted and are decrypted with
                // DbModule.key before being packed into the Tag. scratchText is reused
                // here only as a temporary holder for each encrypted value.
                scratchText = SmsUserId;
                SmsUserId = DbModule.Decryption(scratchText, DbModule.key);
                scratchText = SmsPassword;
                SmsPassword = DbModule.Decryption(scratchText, DbModule.key);
                scratchText = SmsSender;
                SmsSender = DbModule.Decryption(scratchText, DbModule.key);
                // The Tag holds 13 fields joined by semicolons in this order: gateway, user id
                // caption, user id, password caption, password, sender caption, sender, to
                // caption, message caption, route caption, route, address, country code. Code that
                // splits the Tag relies on this order, and a value that itself contains ';' would
                // shift every later field. A country code of "NA" becomes an empty last field.
                this.btnSendSms.Tag = smsGateway + ";" + smsUserIdCap + ";" + SmsUserId + ";" + smsPwdCap + ";" + SmsPassword + ";"
                    + senderIdCap + ";" + SmsSender + ";" + smsToCap + ";" + smsMsgCap + ";" + smsRouteCap + ";" + route + ";" + smsAddress + ";"
                    + (countryCode.Equals("NA") ? "" : countryCode);
                this.cmdR.CommandText = "select_studCourses_all";
                this.cmdR.Parameters.Clear();
                rs = this.cmdR.ExecuteReader();

                while (rs.Read())
                {
                    // The same course names go into all three course combos, so their indexes line
                    // up.
                    this.cmbCourse.Items.Add("" + rs["course"]);
                    this.cmbCourse2.Items.Add("" + rs["course"]);
                    this.cmbCourse3.Items.Add("" + rs["course"]);
                }

                rs.Close();
                // The placeholder is added after the data rows, so Items.Count - 1 selects it.
                // Copying that index to combos 2 and 3 works only because all three lists are
                // identical; with 5 courses, index 5 is the placeholder in each.
                this.cmbCourse.Items.Add("-Select One-");
                this.cmbCourse2.Items.Add("-Select One-");
                this.cmbCourse3.Items.Add("-Select One-");
                this.cmbCourse.SelectedIndex = this.cmbCourse.Items.Count - 1;
                this.cmbCourse2.SelectedIndex = this.cmbCourse.SelectedIndex;
                this.cmbCourse3.SelectedIndex = this.cmbCourse.SelectedIndex;
                this.cmdR.CommandText = "select_batchNames_all";
                this.cmdR.Parameters.Clear();
                rs = this.cmdR.ExecuteReader();

                while (rs.Read())
                {
                    this.cmbBatch.Items.Add("" + rs["batchName"]);
                    this.cmbBatch2.Items.Add("" + rs["batchName"]);
                    this.cmbBatch3.Items.Add("" + rs["batchName"]);
                }

                rs.Close();
                this.cmbBatch.Items.Add("-Select One-");
                this.cmbBatch2.Items.Add("-Select One-");
                this.cmbBatch3.Items.Add("-Select One-");
                // The default batch name is looked up by bmId. A result of "0" is treated as no
                // batch, and the placeholder is shown instead.
                defaultBatchName = DbModule.getSingleFieldT("batchMaster", "batchName", "bmId=" + bmId);
                this.cmbBatch.Text = defaultBatchName.Equals("0") ? "-Select One-" : defaultBatchName;
                // Combos 2 and 3 copy the text of the first batch combo, not its index.
                this.cmbBatch2.Text = this.cmbBatch.Text;
                this.cmbBatch3.Text = this.cmbBatch.Text;
                this.cmdR.CommandText = "select_all_semesterNames";
                this.cmdR.Parameters.Clear();
                rs = this.cmdR.ExecuteReader();

                while (rs.Read())
                {
                    this.cmbSemester.Items.Add("" + rs["semesterName"]);
                    this.cmbSemester2.Items.Add("" + rs["semesterName"]);
                    this.cmbSemester3.Items.Add("" + rs["semesterName"]);
                }

                rs.Close();
                this.cmbSemester.Items.Add("-Select One-");
                this.cmbSemester2.Items.Add("-Select One-");
                this.cmbSemester3.Items.Add("-Select One-");
                this.cmbSemester.SelectedIndex = this.cmbSemester.Items.Count - 1;
                this.cmbSemester2.Text = this.cmbSemester.Text;
                this.cmbSemester3.Text = this.cmbSemester.Text;
                // The division combos start with only the placeholder; nothing here fills them
                // with divisions.
                this.cmbDivision.Items.Add("-Select One-");
                this.cmbDivision.Text = "-Select One-";
                this.cmbDivision2.Items.Add("-Select One-");
                this.cmbDivision2.Text = "-Select One-";
                this.cmbDivision3.Items.Add("-Select One-");
                this.cmbDivision3.Text = "-Select One-";

                for (int count = 1; count <= 12; ++count)
                {
                    // Months 1 to 12 go in as DataItem values, so index 0 is January and the
                    // placeholder string lands at index 12.
                    this.cmbMonth3.Items.Add(new DataItem(count, CModule.getMonthName(count)));
                }

                this.cmbMonth3.Items.Add("-Select One-");
                this.cmbMonth3.Text = "-Select One-";
                this.mainPgbar.Value = 190;
                // This second placeholder, a DataItem with value 0, is added after the course
                // selection was made, so cmbCourse still shows the earlier string placeholder.
                this.cmbCourse.Items.Add(new DataItem(0, "-Select One-"));
                // Items.Add returns the new item's index, so cmbDivision3 ends up holding two
                // placeholder entries and selects the second one, the DataItem with value 0.
                this.cmbDivision3.SelectedIndex = this.cmbDivision3.Items.Add(new DataItem(0, "-Select One-"));
                // Tabs 4 and 5 filter on the designations and supervisors ("-Select One-" is no filter), and take the working companies as DataItems.
                this.cmdR.CommandText = "select_designations_all";
                this.cmdR.Parameters.Clear();
                rs = this.cmdR.ExecuteReader();
                while (rs.Read())
                {
                    this.cmbDesignation4.Items.Add("" + rs["designation"]);
                    this.cmbDesignation5.Items.Add("" + rs["designation"]);
                }
                rs.Close();
                this.cmdR.CommandText = "select_employees_on_permission";
                // These two parameters stay on cmdR after this call. Any later use of cmdR must
                // call Parameters.Clear() first, as the earlier calls here do.
                this.cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "SUPERVISE STAFF/LABOURER";
                this.cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                rs = this.cmdR.ExecuteReader();
                while (rs.Read()) this.cmbSupervisor5.Items.Add("" + rs["employee"]);
                rs.Close();
                // The placeholder is appended after the data rows of each of these three combos
                // and then selected by its text.
                foreach (var c in new[] { cmbDesignation4, cmbDesignation5, cmbSupervisor5 }) { c.Items.Add("-Select One-"); c.Text = "-Select One-"; }
                this.cmdT.CommandText = "select wcompanyId,company from woCompanies order by company";
                rs = this.cmdT.ExecuteReader();
                while (rs.Read()) this.cmbWcompany5.Items.Add(new DataItem(Convert.ToInt32(rs[0]), rs[1].ToString()));
                rs.Close();
            }
            catch (Exception ex)
            {
            }

            // Present and Absent share one hint: select a row in the grid first, then click.
            this.toolTip1.SetToolTip(this.btnPresent, "Click on any Row under UserId  & Cick here..");
            this.toolTip1.SetToolTip(this.btnAbsent, "Click on any Row under UserId  & Cick here..");

            try
            {
                this.g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                this.g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                this.g1.BackgroundColor = this.BackColor;
                this.g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                this.g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                this.g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                this.g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                this.g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g1.DefaultCellStyle.ForeColor = Color.Black;
                // g1 gets a fixed 100 rows and mb + 1 = 8 columns.
                this.g1.RowCount = 100;
                this.g1.ColumnCount = this.mb + 1;
                this.g1.Columns[this.sth].Visible = false;
                // Column widths are percentages of the tab width and total 98%
                // (5+8+10+30+15+15+15). For a 1000-pixel tab they come to 50, 80, 100, 300, 150,
                // 150 and 150 pixels. Convert.ToInt16 on a float rounds to the nearest whole
                // number, with ties going to the even one, and does not truncate.
                float workingWidth = (float)this.tabMain.Width;
                this.g1.Columns[this.sl].Width = (int)System.Convert.ToInt16((float)(workingWidth * 5.0 / 100.0));
                this.g1.Columns[this.sl].HeaderText = "S#";
                this.g1.Columns[this.cn].Width = (int)System.Convert.ToInt16((float)(workingWidth * 8.0 / 100.0));
                this.g1.Columns[this.cn].HeaderText = "Class#";
                this.g1.Columns[this.en].Width = (int)System.Convert.ToInt16((float)(workingWidth * 10.0 / 100.0));
                this.g1.Columns[this.en].HeaderText = "Reg No";
                this.g1.Columns[this.st].Width = (int)System.Convert.ToInt16((float)(workingWidth * 30.0 / 100.0));
                this.g1.Columns[this.st].HeaderText = "Name of Student";
                this.g1.Columns[this.pa].Width = (int)System.Convert.ToInt16((float)(workingWidth * 15.0 / 100.0));
                this.g1.Columns[this.pa].HeaderText = "Present [P/A]";
                this.g1.Columns[this.yn].Width = (int)System.Convert.ToInt16((float)(workingWidth * 15.0 / 100.0));
                this.g1.Columns[this.yn].HeaderText = "Send SMS [Y/N]";
                this.g1.Columns[this.mb].Width = (int)System.Convert.ToInt16((float)(workingWidth * 15.0 / 100.0));
                this.g1.Columns[this.mb].HeaderText = "Mobile";
                this.g1.Columns[this.sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g1.Columns[this.cn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g1.Columns[this.pa].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g1.Columns[this.yn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g2.BackgroundColor = this.BackColor;
                this.g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
                this.g2.RowsDefaultCellStyle.ForeColor = Color.Green;
                this.g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                this.g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
                this.g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                // Clicking any cell in g2 selects its whole row.
                this.g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.g2.DefaultCellStyle.ForeColor = Color.Black;
                // g3 gets 5 rows and 35 columns. The frozen S#, Name and Total columns stay in
                // view when the grid scrolls sideways.
                this.g3.RowCount = 5;
                this.g3.ColumnCount = this.d31 + 1;
                this.g3.Columns[this.sl3].Frozen = true;
                this.g3.Columns[this.ee3].Frozen = true;
                this.g3.Columns[this.tt3].Frozen = true;
                this.g3.Columns[this.eih3].Visible = false;
                workingWidth = (float)this.tabMain3.Width;
                this.g3.Columns[this.sl3].Width = (int)System.Convert.ToInt16((float)(workingWidth * 5.0 / 100.0));
                this.g3.Columns[this.sl3].HeaderText = "S#";
                this.g3.Columns[this.ee3].Width = (int)System.Convert.ToInt16((float)(workingWidth * 25.0 / 100.0));
                this.g3.Columns[this.ee3].HeaderText = "Name";
                this.g3.Columns[this.tt3].Width = (int)System.Convert.ToInt16((float)(workingWidth * 8.0 / 100.0));
                this.g3.Columns[this.tt3].HeaderText = "Total";
                this.g3.Columns[this.sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g3.Columns[this.tt3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Each of the 31 day columns, positions 4 to 34, takes 4% of the tab width.
                // Together with 5% + 25% + 8% for the first columns, that is 162% of
                // tabMain3.Width, so g3 always scrolls horizontally.
                for (int column = this.tt3 + 1; column < this.g3.ColumnCount; ++column)
                {
                    this.g3.Columns[column].Width = (int)System.Convert.ToInt16((float)(workingWidth * 4.0 / 100.0));
                    this.g3.Columns[column].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                this.g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                this.g3.BackgroundColor = this.BackColor;
                this.g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
                this.g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                this.g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
                this.g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                this.g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g3.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                this.g4.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                this.g4.BackgroundColor = this.BackColor;
                this.g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
                this.g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                this.g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
                this.g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                this.g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g4.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                this.g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // Users cannot start an edit in g5 by typing or clicking; cells change only when
                // code calls BeginEdit or sets their values.
                this.g5.EditMode = DataGridViewEditMode.EditProgrammatically;
                this.g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                this.g5.BackgroundColor = this.BackColor;
                this.g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
                this.g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                this.g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.g5.DefaultCellStyle.SelectionBackColor = Color.Orange;
                this.g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                this.g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g5.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                // g42 is a single row with 8 columns. The header alignment for columns 5 to 7 is
                // right, to match numeric totals.
                this.g42.RowCount = 1;
                this.g42.ColumnCount = this.dd4 + 1;
                this.g42.Columns[this.ee4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g42.Columns[this.dy4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g42.Columns[this.ot4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g42.Columns[this.ad4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.g42.Columns[this.sy4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.g42.Columns[this.dd4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int column = this.ot4; column <= this.dd4; ++column)
                {
                    this.g42.Columns[column].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                this.g42.Columns[this.ee4].HeaderText = "GRAND TOTAL";
                this.g42.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                // Widths here use integer arithmetic, so results are truncated. For a 1017-pixel
                // tab the columns are 50, 813 and 101 pixels.
                int width4 = this.tabMain4.Width;
                this.g43.RowCount = 1;
                this.g43.ColumnCount = 3;
                this.g43.Columns[0].Width = width4 * 5 / 100;
                this.g43.Columns[1].Width = width4 * 80 / 100;
                this.g43.Columns[2].Width = width4 * 10 / 100;
                this.g43.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g43.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.g43.Columns[0].HeaderText = "S#";
                this.g43.Columns[1].HeaderText = "Particulars";
                this.g43.Columns[2].HeaderText = "Value/Amount";
                this.g43.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.g43.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                this.g43.BackgroundColor = this.BackColor;
                this.g43.RowsDefaultCellStyle.BackColor = Color.Bisque;
                this.g43.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                this.g43.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.g43.DefaultCellStyle.SelectionBackColor = Color.Orange;
                this.g43.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                this.g43.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g43.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            }
            catch (Exception ex)
            {
            }

            // Every picker uses a day-month-year format and is set from CModule.systemDate. Tab 1
            // gets that date, tab 2 the range from one month earlier, and tab 4 the range from
            // three months earlier.
            this.dtpDate.Format = DateTimePickerFormat.Custom;
            this.dtpDate.CustomFormat = "dd-MM-yyyy";
            this.dtpDate.Text = CModule.systemDate.ToLongDateString();
            this.dtpFrom2.Format = DateTimePickerFormat.Custom;
            this.dtpFrom2.CustomFormat = "dd-MM-yyyy";
            this.dtpFrom2.Text = CModule.systemDate.AddMonths(-1).ToLongDateString();
            this.dtpTo2.Format = DateTimePickerFormat.Custom;
            this.dtpTo2.CustomFormat = "dd-MM-yyyy";
            this.dtpTo2.Text = CModule.systemDate.ToLongDateString();
            this.dtpFrom4.Format = DateTimePickerFormat.Custom;
            this.dtpFrom4.CustomFormat = "dd-MM-yyyy";
            this.dtpFrom4.Text = CModule.systemDate.AddMonths(-3).ToLongDateString();
            this.dtpTo4.Format = DateTimePickerFormat.Custom;
            this.dtpTo4.CustomFormat = "dd-MM-yyyy";
            this.dtpTo4.Text = CModule.systemDate.ToLongDateString();

            try
            {
                // repBehaviour is fixed at "1", so the current month and year are always chosen.
                // The else branch would pick the previous month and wrap January back to December
                // (index 11) of last year.
                string repBehaviour = "1";
                // The year selector allows only last year, this year and next year. Value is set
                // after Minimum and Maximum, so the current year is inside the range.
                this.nudYear3.Minimum = DateTime.Now.Year - 1;
                this.nudYear3.Maximum = DateTime.Now.Year + 1;

                if (repBehaviour.Equals("1"))
                {
                    // Month m maps to index m - 1, so March selects index 2, the DataItem whose
                    // value is 3.
                    this.cmbMonth3.SelectedIndex = DateTime.Now.Month - 1;
                    this.nudYear3.Value = DateTime.Now.Year;
                }
                else
                {
                    DateTime dt = DateTime.Now;
                    if (dt.Month > 1)
                    {
                        this.cmbMonth3.SelectedIndex = DateTime.Now.Month - 2;
                        this.nudYear3.Value = DateTime.Now.Year;
                    }
                    else
                    {
                        this.cmbMonth3.SelectedIndex = 11;
                        this.nudYear3.Value = DateTime.Now.Year - 1;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                // The background image file is chosen by DbModule.rensalin. If the file is
                // missing, the catch leaves the form without an image.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "kaisap2.jpg"));
            }
            catch (Exception ex)
            {
            }

            // The flag is set after every stage, including ones whose exceptions were swallowed.
            // It shows that loading reached its end, not that each step succeeded.
            this.formLoaded = true;
            this.mainPgbar.Visible = false;
            this.tabMain3.Top = 10;
            // Centres tabMain3 horizontally in the form. With a 1200-pixel form and an 800-pixel
            // tab, Left becomes 200.
            this.tabMain3.Left = (this.Width - this.tabMain3.Width) / 2;
        }

        /// <summary>
        /// Resets status-strip item 4 on the parent MainForm to CModule.softwareBy in black and
        /// restores the parent's caption, then closes. The two steps are in separate try blocks, so
        /// the form still closes even when ParentForm is null or is not a MainForm.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
                this.ParentForm.Text = DbModule.mainCaption;
            }
            catch (Exception ex)
            {
            }

            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
