/*
 * Sets up and runs a Windows Forms screen for defining salary heads and viewing employee salary
 * data from a SQL Server database. On load it reads settings and lookup lists through three
 * commands that share DbModule.con, fills combo boxes, and lays out and styles the grids. The
 * form's Tag chooses the mode: "emp" keeps only the fourth tab and loads it at once, a Tag
 * containing "slip" looks up one employee, and any other Tag loads the full head editor. The
 * integer column-index fields are shared by Load and g2_CellClick to address grid cells. Clicking
 * a head row in g2 copies that row into the editor controls and switches the buttons into edit
 * mode.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;

using System.Drawing.Printing;

namespace School
{
    public partial class SalaryHeads : Form
    {

        #region COLS1&2
        /// <summary>
        /// Column indexes into g1 and its one-row footer g12, with column 0 given by sl; the footer
        /// is sized to dam + 2 = 8 columns, and pah and ddh are hidden in both grids.
        /// </summary>
        int pah = 1; int pa = 2; int pam = 3; int ddh = 4;
        int dn = 5; int dam = 6;

        int smh = 1; int wf = 2; int gs = 3; int td = 4;
        int ns = 5; int dih = 6; int cb = 7; int cd = 8;
        int cmh = 9;

        /// <summary>
        /// Column indexes into g2 read by g2_CellClick; column id2 (0) holds the head's id and
        /// columns 1 to 13 hold the fields copied into the editor controls.
        /// </summary>
        int sl2 = 1; int sh2 = 2; int pm2 = 3; int fq2 = 4; int md2 = 5; int Lv2 = 6;
        int sls2 = 7; int fu2 = 8; int cr2 = 9; int pyh2 = 10; int dyh2 = 11; int dih2 = 12; int ed2 = 13;
        #endregion

        #region COLS3
        int smh3 = 1; int wf3 = 2; int en3 = 3; int ee3 = 4; int gs3 = 5;
        int td3 = 6; int ns3 = 7; int dih3 = 8; int cb3 = 9; int cd3 = 10;
        int cmh3 = 11;

        #endregion

        #region COLS4
        int eih4 = 1; int en4 = 2; int ee4 = 3; int dn4 = 4; int dj4 = 5;
        int st4 = 6;
        #endregion

        #region COLS5
        int eih5 = 1; int en5 = 2; int ee5 = 3; int dn5 = 4; int st5 = 5; int sa5 = 6;
        int sah5 = 7; int sah52 = 8; int an5 = 9; int an52 = 10;
        #endregion

        /// <summary>
        /// cmdR and cmdW are set to run stored procedures, while cmdT keeps the default text type
        /// for inline SQL; all three use DbModule.con, so each reader must be closed before the
        /// next command runs.
        /// </summary>
        SqlCommand cmdR, cmdW, cmdT;
        int clickedRow = 0;
        /// <summary>
        /// Taken from the main form's status strip in Load and used as a stage indicator while Load
        /// runs.
        /// </summary>
        ToolStripProgressBar mainPgbar;

        /// <summary>
        /// Index of the serial-number column in g1 and g12.
        /// </summary>
        int sl = 0;

        int id2 = 0;
        /// <summary>
        /// askB4SavingHr comes from the registryTable row of the same name; formLoaded becomes true
        /// only after every step of Load has run.
        /// </summary>
        bool askB4SavingHr = false, formLoaded = false;

        #region COLS2
        /// <summary>
        /// Filled from registryTable in Load; each stays an empty string when its row is absent,
        /// and fmtStr is a format string for amounts with two or three decimals.
        /// </summary>
        string fmtStr = "", basicPayId = "", hraId = "", gosiId = "";

        int sl3, sl4, sl5 = 0;
        #endregion
        /// <summary>
        /// Filled in Load with twelve month names, so index 0 holds the name for month 1 and index
        /// 11 the name for month 12.
        /// </summary>
        ArrayList monthList = new ArrayList(12);
        /// <summary>
        /// Maps each status id, as text, to its status name from get_empStatus_all.
        /// </summary>
        ExtendedHashTable empStatus = new ExtendedHashTable();

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private DataGridView g2;
        private Button btnExit;
        private Button btnEdit2;
        private Button btnAdd2;
        private Button btnRemove3;
        private Label label8;
        private TextBox txtSalaryHead2;
        private Label label2;
        private TextBox txtSlNo2;
        private TextBox txtMinDays2;
        private Label label1;
        private RadioButton optFull;
        private Label label4;
        private TextBox txtInleave2;
        private Label label3;
        private ComboBox cmbFrequency;
        private RadioButton optPartial;
        private Label lbLHelp;
        private RadioButton optAsInMonth;
        private RadioButton opt30Days;
        private TextBox txtSalaryCutMin2;
        private Label label6;
        private RadioButton optGeneralRule;
        private RadioButton optWhenSufficient;
        private RadioButton optCutSingleRs;
        private Label label7;
        private TextBox txtInSls2;
        private ToolTip toolTip1;
        private Button btnClear2;
        private TabControl tabControl1;
        private TabPage tabPage2;
        private TableLayoutPanel tabMain2;
        private TabPage tabPage1;
        private TableLayoutPanel tabTop2;
        private Label label9;
        private ComboBox cmbHeadType2;
        private Label label10;
        private ComboBox cmbDeductionType2;
        private Label label11;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tabMain;
        private DataGridView g13;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckBox chkGosi;
        private Label label13;
        private Label lblPaidUpto;
        private TextBox txtEmpNo;
        private Button btnSearch;
        private Label label15;
        private DateTimePicker dtpWef;
        private PictureBox picPhoto;
        private Label lblEmployee;
        private TableLayoutPanel tabMiddle;
        private Button cmdPlus;
        private Label lblSl;
        private Label lblCy;
        private Label lblIc;
        private Label lblIt;
        private TextBox txtSalary;
        private TextBox txtAm2;
        private TextBox txtDeduction;
        private TextBox txtSl;
        private TextBox txtAm1;
        private Label lblAm;
        private DataGridView g1;
        private DataGridView g12;
        private Label label16;
        private Label lblNetSalary;
        private Label label17;
        private TableLayoutPanel tableLayoutPanel7;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnEdit;
        private Button cmdExcel;
        private Button btnPrintPdf;
        private Button btnClose;
        private Button btnHelp;
        private Button btnClear;
        private Label lblDoj;
        private Label label18;
        private Label label19;
        private Label lblDsgn;
        private Label Dojssdf;
        private Label label20;
        private Label lblStatus;
        private CheckBox chkClosed;
        private CheckBox chkActive;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label14;
        private TableLayoutPanel tabDdnRule;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel5;
        private Button btnHelp2;
        private Label label21;
        private Label label12;
        private Button button1;
        private TabPage tabPage3;
        private TableLayoutPanel tabMain3;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label22;
        private ComboBox cmbDesignation3;
        private CheckBox chkLabour3;
        private Button btnSearch3;
        private CheckBox chkStaff3;
        private Button button2;
        private DataGridView g3;
        private DataGridView g32;
        private LinkLabel lnkStaffLabour;
        private TabPage tabPage4;
        private TableLayoutPanel tabMain4;
        private DataGridView g4;
        private TableLayoutPanel tableLayoutPanel9;
        private CheckBox chkLabour4;
        private ComboBox cmbDesignation4;
        private Label label23;
        private Button btnSearch4;
        private CheckBox chkStaff4;
        private Button button4;
        private Button btnPrint4;
        private TextBox txtHeading4;
        private Label lblSalaryWef;
        private CheckBox chkEditable2;
        private TabPage tabPage5;
        private TableLayoutPanel tabMain5;
        private DataGridView g5;
        private TableLayoutPanel tableLayoutPanel10;
        private Button button3;
        private Label label24;
        private Button btnOk5;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label25;
        private Label label26;
        private ComboBox cmbSupervisor5;
        private ComboBox cmbDesignation5;
        private Label label27;
        private ComboBox cmbSalaryAc5;
        private Button btnSearch5;
        private Label label28;
        private TextBox txtBankAcNo5;
        #endregion

        /// <summary>
        /// DoubleBuffered is set after InitializeComponent so that it applies to the fully built
        /// form.
        /// </summary>
        public SalaryHeads()
        {
            InitializeComponent();

            this.DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The composited extended style makes Windows paint the form and all its child
                // controls in one double-buffered pass, which cuts flicker when the many grids and
                // panels redraw.
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED       
                return handleParam;
            }
        }

        #region Events

        /// <summary>
        /// Runs the whole setup in a fixed order: settings and lookups (skipped in "emp" mode),
        /// then designations, supervisors and salary accounts, then showItems, then grid layout and
        /// styling, and last the mode-specific tab changes. A database error stops the lookup
        /// loading and shows a message, but the layout steps after it still run.
        /// </summary>
        private void Commodities_Load(object sender, EventArgs e)
        {
            try
            {
                // The main form's status strip is expected to have the progress bar at item index
                // 3; any failure here is ignored.
                Form f = Application.OpenForms["MainForm"];
                StatusStrip ss = (StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)(ss.Items[3]);
            }
            catch (Exception) { }

            // Progress runs on a 0 to 200 scale, and the values set below mark load stages rather
            // than a steady count.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            SqlDataAdapter da2 = new SqlDataAdapter();
            DataSet ds2 = new DataSet();


            SqlDataReader r = null;

            string q = "";

            try
            {
                // Settings, frequencies, statuses, deduction types, months and head types are
                // needed only by the editor tabs, so "emp" mode skips them; Tag must be set before
                // the form loads.
                if (!this.Tag.ToString().Equals("emp"))
                {
                    // Each registryTable row holds a setting name in column 0 and its value in
                    // column 1; only the seven listed names are read.
                    q = "select * from registryTable where fentry in('salaryCutMin','30DaysMonth','paisaHas2DigitsOnly','basicPayId','hraId','gosiId','askB4SavingHr')";
                    cmdT.CommandText = q;
                    r = cmdT.ExecuteReader();

                    mainPgbar.Value = 100;


                    while (r.Read())
                    {
                        // Settings are matched by name on every row, so the order in which the
                        // rows come back does not matter.
                        if (r[0].ToString().Equals("salaryCutMin")) txtSalaryCutMin2.Text = r[1].ToString();

                        // A value of "1" means true for every flag read here; any other value
                        // counts as false.
                        if (r[0].ToString().Equals("30DaysMonth")) opt30Days.Checked = (r[1].ToString() == "1" ? true : false);

                        // This line runs for every row, so once the loop ends optAsInMonth is
                        // always the opposite of opt30Days, even if the 30DaysMonth row is
                        // missing.
                        optAsInMonth.Checked = (opt30Days.Checked == true ? false : true);

                        // For example, an amount of 12.5 is shown as "12.50" when the flag is "1"
                        // and as "12.500" otherwise.
                        if (r[0].ToString().Equals("paisaHas2DigitsOnly")) fmtStr = (r[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}");

                        if (r[0].ToString().Equals("askB4SavingHr")) askB4SavingHr = (r[1].ToString() == "1" ? true : false);

                        if (r[0].ToString().Equals("basicPayId"))
                        {
                            basicPayId = r[1].ToString();
                        }

                        if (r[0].ToString().Equals("hraId"))
                        {
                            hraId = r[1].ToString();
                        }

                        if (r[0].ToString().Equals("gosiId"))
                        {
                            gosiId = r[1].ToString();
                        }
                    }

                    // Closing here is needed because the connection allows only one open reader by
                    // default, and the next ExecuteReader would fail.
                    r.Close();

                    cmdR.CommandText = "select_paymentFrequency_all";
                    cmdR.Parameters.Clear();
                    r = cmdR.ExecuteReader();

                    while (r.Read())
                    {
                        cmbFrequency.Items.Add(r["frequency"].ToString());
                    }
                    r.Close();
                    // Selects the fourth frequency in the order the procedure returns them; with
                    // fewer than four rows this throws, and the catch below reports it.
                    cmbFrequency.SelectedIndex = 3;

                    mainPgbar.Value = 120;

                    cmdR.CommandText = "get_empStatus_all";
                    cmdR.Parameters.Clear();
                    r = cmdR.ExecuteReader();

                    while (r.Read())
                    {
                        // Keyed by status id so later code can turn an id into its status name.
                        empStatus.Add(r["statusId"].ToString(), r["statuse"].ToString());
                    }
                    r.Close();

                    mainPgbar.Value = 150;
                    cmdR.CommandText = "get_deductionTypes_all";
                    cmdR.Parameters.Clear();
                    r = cmdR.ExecuteReader();

                    while (r.Read())
                    {
                        cmbDeductionType2.Items.Add(r["ftype"].ToString());
                    }


                    r.Close();

                    // "-Select One-" is added as a real item after the loaded types so that
                    // setting Text to it selects it as the placeholder.
                    cmbDeductionType2.Items.Add("-Select One-");
                    cmbDeductionType2.Text = "-Select One-";
                    mainPgbar.Value = 170;

                    // Month numbers 1 to 12 are turned into names by CModule.getMonthName and
                    // stored in month order.
                    for (int i = 1; i <= 12; i++)
                    {
                        monthList.Add(CModule.getMonthName(i));
                    }

                    // g2_CellClick sets Text to these exact strings for the codes S, C and D, so
                    // the wording must match.
                    cmbHeadType2.Items.Add("Salary/Benefits");
                    cmbHeadType2.Items.Add("Compensation");
                    cmbHeadType2.Items.Add("Deductions");

                    cmbHeadType2.SelectedIndex = 0;
                }

                // Designations are needed in every mode, and the same list feeds the combos on the
                // third, fourth and fifth tabs.
                cmdR.CommandText = "select_designations_all";
                cmdR.Parameters.Clear();
                r = cmdR.ExecuteReader();

                while (r.Read())
                {
                    cmbDesignation3.Items.Add(r["designation"].ToString());
                    cmbDesignation4.Items.Add(r["designation"].ToString());
                    cmbDesignation5.Items.Add(r["designation"].ToString());
                }

                r.Close();

                cmbDesignation3.Items.Add("-Select One-");
                cmbDesignation3.Text = "-Select One-";

                cmbDesignation4.Items.Add("-Select One-");
                cmbDesignation4.Text = "-Select One-";

                cmbDesignation5.Items.Add("-Select One-");
                cmbDesignation5.Text = "-Select One-";


                mainPgbar.Value = 160;

                // Only employees who have the SUPERVISE STAFF/LABOURER permission, as judged for
                // the logged-in user id, are listed as supervisors.
                cmdR.CommandText = "select_employees_on_permission";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "SUPERVISE STAFF/LABOURER";
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                r = cmdR.ExecuteReader();
                mainPgbar.Value = 100;

                while (r.Read())
                {
                    cmbSupervisor5.Items.Add(r["employee"].ToString());
                }

                r.Close();
                cmbSupervisor5.Items.Add("-Select One-");
                cmbSupervisor5.Text = "-Select One-";

                #region loadSalaryAccount

                // Every row is tagged 'bk', and the account id and name are packed into one string
                // as "id;name"; only accounts under the bank heads of type U are returned, sorted
                // by name.
                q = "select 'bk' 'ftype',convert(varchar,accId)+';'+account 'fentry' FROM accounts WHERE subHeadId in (select headId from heads where head in('CASH AT BANK','BANK WITH OVERDRAFT') AND headType='U') ORDER BY ftype,fentry";

                cmdT.CommandText = q;
                r = cmdT.ExecuteReader();
                mainPgbar.Value = 150;

                string[] ab=null;
                while (r.Read())
                {
                    if (r["ftype"].ToString().Equals("bk"))
                    {
                        // For example, "12;Main Bank" splits into "12" and "Main Bank" and becomes
                        // a DataItem with id 12; int.Parse throws if the id part is not numeric.
                        ab=r[1].ToString().Split(new char[]{';'});
                        cmbSalaryAc5.Items.Add(new DataItem(int.Parse(ab[0]),ab[1]));
                    }
                }

                r.Close();
                // CASH is added after the bank accounts with id 1 and selected as the default
                // account.
                cmbSalaryAc5.Items.Add(new DataItem(1,"CASH"));
                cmbSalaryAc5.Text= "CASH";
                #endregion

                if (!this.Tag.ToString().Equals("emp"))
                {
                    showItems();
                    mainPgbar.Value = 190;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            {
                // Closes a reader left open when an exception cut a loop short, so the shared
                // connection can run later commands.
                if (r != null && !r.IsClosed) r.Close();
            }

            if (!this.Tag.ToString().Equals("emp"))
            {
                // g12 is a one-row footer under g1; with dam = 6 it gets 8 columns, at least as
                // many as the copy loop below reads from g1.
                g12.ColumnCount = dam + 2;
                g12.RowCount = 1;

                g1.ReadOnly = true;
                g1.RowHeadersWidth = cmdPlus.Width;

                #region Configure_Columns

                // g1's visible columns are sized from the entry text boxes above it, so each
                // column lines up under the box whose value it shows.
                g1.Columns[sl].Width = txtSl.Width + 2;
                g1.Columns[pah].Visible = false;
                g1.Columns[ddh].Visible = false;

                g1.Columns[pa].Width = txtSalary.Width + 1;
                g1.Columns[pam].Width = txtAm1.Width + 1;
                // The deduction-name column is one pixel wider than the pay column, and the
                // deduction-amount column matches the pay-amount column.
                g1.Columns[dn].Width = g1.Columns[pa].Width + 1;
                g1.Columns[dam].Width = g1.Columns[pam].Width;

                g2.RowHeadersWidth = g1.RowHeadersWidth;

                g12.Columns[pah].Visible = false; g12.Columns[ddh].Visible = false;
                // Copies every g1 width into the same g12 column so the total cells sit under
                // their columns; g12 must have at least g1.ColumnCount columns.
                for (int i = 0; i < g1.ColumnCount; i++)
                {
                    g12.Columns[i].Width = g1.Columns[i].Width;
                }

                // The footer shows totals in its column headers, so both amount headers start at
                // "0.00".
                g12.Columns[pam].HeaderText = "0.00"; g12.Columns[dam].HeaderText = "0.00";

                #endregion

                #region g1_Formatting

                g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g1.BackgroundColor = this.BackColor;
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;

                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;

                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g1.Columns[pam].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[dam].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g1.AllowUserToResizeColumns = false;

                g12.Columns[pa].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g12.Columns[pam].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g12.Columns[dam].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Sorting is turned off for the total columns so a click on a total header cannot
                // reorder the footer.
                g12.Columns[pam].SortMode = DataGridViewColumnSortMode.NotSortable;
                g12.Columns[dam].SortMode = DataGridViewColumnSortMode.NotSortable;

                g12.Columns[pa].HeaderText = "GRAND TOTAL";
                g12.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                #endregion
            }

            #region g5_Formatting

            g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Cells in g5 can change only from code, never by the user typing in them.
            g5.EditMode = DataGridViewEditMode.EditProgrammatically;
            g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g5.BackgroundColor = this.BackColor;
            g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g5.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            #endregion

            #region g13_Formatting

            g13.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g13.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g13.BackgroundColor = this.BackColor;
            g13.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g13.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g13.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g13.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g13.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g13.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g13.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g13.AllowUserToResizeColumns = false;
            #endregion

            #region g2_Formatting

            g2.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Programmatic sort mode keeps the header sort glyph support but stops a header click
            // from reordering rows by itself.
            foreach (DataGridViewColumn c in g2.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            #endregion

            #region g3_Formatting

            g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g3.BackgroundColor = this.BackColor;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g3.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g3.AllowUserToResizeColumns = false;

            #endregion

            #region g4_Formatting

            g4.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g4.BackgroundColor = this.BackColor;
            g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g4.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g4.AllowUserToResizeColumns = false;
            #endregion

            // The picker shows dates as day-month-year, for example 05-03-2024.
            dtpWef.Format = DateTimePickerFormat.Custom;
            dtpWef.CustomFormat = "dd-MM-yyyy";
            // Starts at the application's system date; assigning ToShortDateString output to Text
            // depends on the current culture to parse it back.
            dtpWef.Text = CModule.systemDate.ToShortDateString();

            // Explains the editor fields: the minimum working days for a head, the percentage paid
            // during annual leave, and the percentage paid in surrender leave salary.
            lbLHelp.Text = "How to Add? Type Salary/Deduction Name, specify it is Salary or Deduction [Head Type] and calculated in [Daily/Monthly etc],  Finally Click OK\n(1) Min Days - Min Required Working Days [Ex., HRA is given, only when atleast 15 days worked in a Month]\n(2) In Leave - Percentage [%] Allowed during Annual Leave\n(3) In SLS   - Percentage [%] Allowed in Surrender Leave Salary..";

            try
            {
                // The image depends on DbModule.rensalin. A missing file only leaves the form
                // without a background.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage2.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception) { }


            // In "emp" mode only the fourth tab stays, and its search runs at once so the grid is
            // filled when the form opens.
            if (this.Tag.ToString().Equals("emp")) 
            {
                tabControl1.TabPages.Remove(tabPage1);
                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(tabPage3);

                btnSearch4_Click(sender, e);
            }
            else if (this.Tag.ToString().Contains("slip")) 
            {
                tabControl1.TabPages.Remove(tabPage4);
                // The Tag is split on ';' and the first part is taken as the employee number; for
                // example, a Tag of "105;slip" searches employee 105.
                string[] tagArray = this.Tag.ToString().Split(new char[] { ';' });
                txtEmpNo.Text = tagArray[0];
                btnSearch_Click(sender, e);
            }

            // The progress bar is hidden only when Load reaches this point.
            mainPgbar.Visible = false;

            // Set last so it is true only after every setup step has finished.
            formLoaded = true;
        }

        /// <summary>
        /// Copies the clicked head row of g2 into the editor controls and sets txtSalaryHead2.Tag
        /// to the head id, so the edit and remove buttons act on that head; any exception is
        /// discarded, leaving the controls filled only up to the failing step.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            int i = 0;
            string s = "";
            try
            {
                // Header clicks (row -1) and the last grid row are ignored, so only rows holding
                // saved heads fill the editor.
                if (row >= 0 && row < g2.RowCount - 1)
                {
                    // Values are read from CurrentRow, which the grid has moved to the clicked row
                    // by the time this handler runs.
                    txtSalaryHead2.Text = g2.CurrentRow.Cells[sh2].Value.ToString();
                    txtSlNo2.Text = g2.CurrentRow.Cells[sl2].Value.ToString();

                    cmbFrequency.Text = g2.CurrentRow.Cells[fq2].Value.ToString();

                    txtMinDays2.Text = g2.CurrentRow.Cells[md2].Value.ToString();
                    txtInleave2.Text = g2.CurrentRow.Cells[Lv2].Value.ToString();
                    txtInSls2.Text = g2.CurrentRow.Cells[sls2].Value.ToString();
                    // "Y" checks optFull and "N" checks optPartial; any other value sets both
                    // Checked properties to false.
                    optFull.Checked = (g2.CurrentRow.Cells[fu2].Value.ToString().Equals("Y") ? true : false);
                    optPartial.Checked = (g2.CurrentRow.Cells[fu2].Value.ToString().Equals("N") ? true : false);

                    // The cut-rule code must be numeric; a non-numeric cell throws here, and the
                    // fields after this line are left unchanged.
                    i = int.Parse(g2.CurrentRow.Cells[cr2].Value.ToString());
                    s = g2.CurrentRow.Cells[pyh2].Value.ToString();
                    // Head type codes map to the combo strings: S to Salary/Benefits, C to
                    // Compensation and D to Deductions; any other code leaves the combo as it was.
                    if (s.Equals("S"))
                    {
                        cmbHeadType2.Text = "Salary/Benefits";
                    }
                    else if (s.Equals("C"))
                    {
                        cmbHeadType2.Text = "Compensation";
                    }
                    else if (s.Equals("D"))
                    {
                        cmbHeadType2.Text = "Deductions";
                    }

                    // The combo is reset to the placeholder before the row's value is applied, so
                    // it starts from a known state for each clicked row.
                    cmbDeductionType2.Text = "-Select One-";
                    cmbDeductionType2.Text = g2.CurrentRow.Cells[dyh2].Value.ToString();

                    chkEditable2.Checked = (g2.CurrentRow.Cells[ed2].Value.ToString().Equals("Y") ? true : false);


                    // Cut-rule codes 1, 2 and 3 select the matching radio button; any other code
                    // leaves the radio buttons as they were.
                    switch (i)
                    {
                        case 1:
                            optWhenSufficient.Checked = true;
                            break;
                        case 2:
                            optGeneralRule.Checked = true;
                            break;
                        case 3:
                            optCutSingleRs.Checked = true;
                            break;
                    }

                    // The head id is kept in the text box's Tag so that later edit or remove
                    // actions know which head is selected.
                    txtSalaryHead2.Tag = g2.CurrentRow.Cells[id2].Value.ToString();

                    // Selecting an existing head puts the editor in edit mode: Add is turned off,
                    // and Edit and Remove are turned on.
                    btnAdd2.Enabled = false;
                    btnEdit2.Enabled = true;
                    btnRemove3.Enabled = true;
                }
            }
            catch (Exception) { }
        }

        #endregion

    }
}
