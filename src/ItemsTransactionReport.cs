/*
 * A Windows Forms window for item transaction reports. On load it reads display settings from
 * registryTable, fills the commodity and location lists of the Main Page and Main Page[Special]
 * tabs from one UNION query, styles the three grids and sets each date range to run from the start
 * of the financial year to the system date. Choosing a commodity refills the item group list, and
 * clicking a transaction column of g1 opens ItemMultiWiseReport for that item and column. All
 * handlers share cmdT, clearing its parameters around each query, and depend on Load having run
 * first, because Load creates the commands and turns on the formLoaded flag that lets the
 * commodity handler run.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;

namespace School
{
    public partial class ItemsTransactionReport : Form
    {
        #region Local Fields
        /// <summary>
        /// Column indexes of g1. g1_CellClick compares the clicked column against pb, rb, tb, mb,
        /// sb, sr, pr and mr, so any change to g1's column order must be matched here.
        /// </summary>
        private const int sl = 0, ith = 1, ic = 2, igh = 3, im = 4, ut = 5, cc = 6, os = 7;
        /// <summary>
        /// From os up to rt each index skips one number (7, 9, 11 … 31), and from va to hs they run
        /// on with no gap (32 to 36).
        /// </summary>
        private const int pb = 9, fp = 11, rb = 13, mb = 15, rw = 17, tb = 19, sb = 21, sr = 23;
        private const int pr = 25, mr = 27, cs = 29, rt = 31, va = 32, tx = 33, csh = 34, ruh = 35;
        private const int hs = 36;
        /// <summary>
        /// Column indexes of g3, packed with no gaps.
        /// </summary>
        private const int sl3 = 0, ith3 = 1, ic3 = 2, igh3 = 3, im3 = 4, ut3 = 5, os3 = 6, rt1 = 7, tv1 = 8;
        private const int ps3 = 9, rt2 = 10, tv2 = 11, pr3 = 12, rt3 = 13, tv3 = 14, ss3 = 15, rt4 = 16;
        private const int tv4 = 17, sr3 = 18, rt5 = 19, tv5 = 20, cs3 = 21, rt6 = 22, tv6 = 23, ru3 = 24;
        private const int ig3 = 25, hs3 = 26;

        /// <summary>
        /// Load sets up cmdR and cmdW as stored-procedure commands on DbModule.con, while cmdT runs
        /// plain SQL text on the same connection.
        /// </summary>
        SqlCommand cmdR;
        /// <summary>
        /// Load replaces this instance with one bound to DbModule.con, so cmdT can run queries only
        /// after Load has run.
        /// </summary>
        SqlCommand cmdT = new SqlCommand();
        SqlCommand cmdW;
        ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Numeric format pattern with three decimals by default, for example 12.5 gives "12.500".
        /// Load switches it to two decimals ("12.50") when the paisaHas2DigitsOnly registry value
        /// is "1".
        /// </summary>
        string fmtStr = "{0:0.000}";
        /// <summary>
        /// Holds the raw HideItemControls registry value as read in Load.
        /// </summary>
        string hideItemControls = "";
        /// <summary>
        /// medicalStore is true only when the registry value is exactly "1". It decides which
        /// transaction name the purchase and purchase-return columns of g1 pass on, and which help
        /// texts Load shows.
        /// </summary>
        bool gridLoaded, medicalStore;
        /// <summary>
        /// Gates cmbCommodity_SelectedIndexChanged: while it is false the handler hides the
        /// progress bar and returns without querying. Load switches it on and off so that only some
        /// of its own changes to the commodity text reload the item groups.
        /// </summary>
        bool formLoaded;
        int clickedId = 0;
        float[,] taxRate;
        short sl5 = 0, igh5 = 1, cy5 = 2, ig5 = 3, ic5 = 4, dc5 = 5, dm5 = 6, sw5 = 7, st5 = 8;
        short wf5 = 9, mrs5 = 10, tmr5 = 11, bhm5 = 12, bhe5 = 13;
        LinkLabel[] lnk;
        #endregion

        #region Controls
        private IContainer components;
        private ComboBox cmbCommodity;
        private Label lblCommodity;
        private Label lblCategory;
        private ComboBox cmbItemGroup;
        /// <summary>
        /// g1 is styled in Load, answers column clicks in g1_CellClick, and clearControls unbinds
        /// its DataSource.
        /// </summary>
        private DataGridView g1;
        private ToolTip toolTip1;
        private ComboBox cmbLocation;
        private Label lblLocation;
        private Label lblLogOn;
        private Label lblNote;
        private Button btnExit;
        private Button btnSearch;
        private Label label4;
        private DateTimePicker dtpTo;
        private Label label2;
        private DateTimePicker dtpFrom;
        private Button btnPrint;
        private CheckBox chkShowMic;
        private Label lblClickHelp;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripTextBox toolStripTextBox2;
        private Label lblItemSlNo;
        private Label lblCodeHelp;
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btnHelp;
        private CheckBox chkPieceSeperately;
        private Button btnRepairStock;
        private ToolTip toolTip2;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chkShowHsn;
        private Button btnExcel;
        private TextBox txtCaption;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckBox chkLiveOnly;
        private Label lblPurRate;
        private RadioButton optDfRate;
        private RadioButton optLastRate;
        private RadioButton optLc;
        private Label lblStockValue;
        private Label label1;
        private Label label17;
        private TextBox txtItemGroup;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tabMain5;
        private DataGridView g5;
        private TableLayoutPanel tableLayoutPanel13;
        private Label label18;
        private TextBox txtItemGroup5;
        private Button btnSearch5;
        private RadioButton optStartWith5;
        private Label label19;
        private RadioButton optInMiddle5;
        private Button button4;
        private TabPage tabPage3;
        private TableLayoutPanel tableLayoutPanel5;
        private DataGridView g3;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel7;
        private DateTimePicker dtpTo3;
        private Label label6;
        private Label label7;
        private ComboBox cmbCommodity3;
        private Label label8;
        private ComboBox cmbLocation3;
        private Label label9;
        private Label label10;
        private ComboBox cmbItemGroup3;
        private DateTimePicker dtpFrom3;
        private TableLayoutPanel tableLayoutPanel8;
        private Label lblItemSlNo3;
        private CheckBox chkLiveOnly3;
        private TextBox txtCaption3;
        private Label label12;
        private RadioButton optDfRate3;
        private RadioButton optLastRate3;
        private RadioButton optLc3;
        private Label lblStockValue3;
        private Label label14;
        private Label label15;
        private TextBox txtItemGroup3;
        private TableLayoutPanel tableLayoutPanel9;
        private Button button1;
        private Button button3;
        private Button btnSearch3;
        private Button btnExcel2;
        #endregion

        /// <summary>
        /// DoubleBuffered is set after InitializeComponent, so it applies to the form as the
        /// designer built it.
        /// </summary>
        public ItemsTransactionReport()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// ORs one extended-style bit into the parameters the base class supplies and keeps all of
        /// the other bits. The property is read whenever the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Runs in a fixed order: create the commands, find the progress bar, read the registry
        /// settings, fill the lists, apply the Tag-driven modes, style the grids and date pickers,
        /// and only then set formLoaded to true and refresh the group lists for any default
        /// commodity.
        /// </summary>
        private void Items_ManageMent_Load(object sender, EventArgs e)
        {
            // The three commands share DbModule.con, so at most one reader can be open at a time;
            // each reader below is closed before the next query runs.
            cmdR = new SqlCommand(); cmdR.Connection = DbModule.con; cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand(); cmdW.Connection = DbModule.con; cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand(); cmdT.Connection = DbModule.con;
            SqlDataReader reader = null; string sql = "";
            tabControl1.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            tabPage1.Text = "Main Page";
            tabPage3.Text = "Main Page[Special]";
            tabPage2.Text = "Search Category/Brand Name";

            try
            {
                // Takes the fourth item of the main form's statusStrip as the progress bar. Any
                // failure in this lookup is swallowed by the empty catch.
                Form mdiMain = Application.OpenForms["MainForm"];
                StatusStrip ssMain = (StatusStrip)mdiMain.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ssMain.Items[3];
            }
            catch (Exception) { }
            // Progress runs on a scale of 0 to 200, so a Value of 100 shows the bar half full.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            #region Initial Data Reading
            try
            {
                // Each row holds a key name in column 0 and its value in column 1. Any other key
                // is ignored, and a key that is absent leaves its field at the default: three
                // decimals, medicalStore false, and no Tag on cmbCommodity.
                sql = "select * from registryTable where fentry in('dfCommodityId','medicalStore','HideItemControls','paisaHas2DigitsOnly')";
                cmdT.CommandText = sql; reader = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while (reader.Read())
                {
                    // The key names are matched with case-sensitive Equals, so the stored names
                    // must match this spelling exactly.
                    if (reader[0].ToString().Equals("paisaHas2DigitsOnly"))
                    { fmtStr = reader[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}"; }
                    else if (reader[0].ToString().Equals("medicalStore"))
                    { medicalStore = (reader[1].ToString() == "1") ? true : false; }
                    else if (reader[0].ToString().Equals("dfCommodityId"))
                    { cmbCommodity.Tag = reader[1].ToString(); }
                    else if (reader[0].ToString().Equals("HideItemControls"))
                    { hideItemControls = reader[1].ToString(); }
                }
                reader.Close(); mainPgbar.Value = 50;

                // The placeholder is added as a real item, so setting Text to it selects an entry
                // instead of leaving free text.
                cmbCommodity.Items.Add("-Select One-"); cmbCommodity.Text = "-Select One-";
                cmbItemGroup.Items.Add("-Select One-"); cmbItemGroup.Text = "-Select One-";
                cmbCommodity3.Items.Add("-Select One-"); cmbCommodity3.Text = "-Select One-";
                cmbItemGroup3.Items.Add("-Select One-"); cmbItemGroup3.Text = "-Select One-";

                // sql briefly holds the login location id as text; an id of 0 or less becomes "1".
                // For example, loginLocationId 0 gives "locationId=1".
                sql = DbModule.loginLocationId > 0 ? DbModule.loginLocationId.ToString() : "1";
                // Each row is tagged by its ftype literal: cy rows are commodities whose inventory
                // is Y or N, lc rows are every location, the lg row is the login location, and dc
                // rows are the commodity whose cyId equals the registry default. UNION drops
                // duplicate (ftype, fentry) pairs.
                sql = "SELECT 'cy' 'ftype',commodity 'fentry' from commodities where inventory in('Y','N') " +
                "UNION SELECT 'lc' 'ftype',location 'fentry' from locationMaster " +
                "UNION SELECT 'lg' 'ftype',location 'fentry' from locationMaster where locationId=" + sql +
                " UNION SELECT 'dc' 'ftype',commodity 'fentry' from commodities where cyId=@dfCommodityId";

                cmdT.CommandText = sql;
                cmdT.Parameters.Clear();
                // The default commodity id from the registry is passed as a string parameter
                // rather than joined into the SQL text.
                cmdT.Parameters.AddWithValue("@dfCommodityId", cmbCommodity.Tag.ToString());
                reader = cmdT.ExecuteReader(); mainPgbar.Value = 125;
                // sql now serves as a marker. It stays "0" unless a dc row arrives, and then holds
                // that commodity's name; if several dc rows arrive, the last one wins.
                sql = "0";
                while (reader.Read())
                {
                    if (reader[0].ToString().Equals("cy"))
                    { cmbCommodity.Items.Add(reader[1].ToString()); cmbCommodity3.Items.Add(reader[1].ToString()); }
                    else if (reader[0].ToString().Equals("lc")) { cmbLocation.Items.Add(reader[1].ToString()); cmbLocation3.Items.Add(reader[1].ToString()); }
                    else if (reader[0].ToString().Equals("lg")) { cmbLocation.Text = reader[1].ToString(); cmbLocation3.Text = reader[1].ToString(); }
                    else if (reader[0].ToString().Equals("dc")) { sql = reader[1].ToString(); }
                }
                reader.Close();
                cmdT.Parameters.Clear();
                // A user logged in at a specific location (id greater than 0) cannot change
                // location; with an id of 0 the combos stay editable.
                cmbLocation.Enabled = DbModule.loginLocationId > 0 ? false : true;
                cmbLocation3.Enabled = DbModule.loginLocationId > 0 ? false : true;

                // formLoaded is briefly true so that the default commodity set here can reload
                // cmbItemGroup through the handler. It is set back to false so that later steps of
                // Load do not trigger reloads.
                formLoaded = true;
                cmbCommodity.Text = sql == "0" ? "-Select One-" : sql;
                cmbCommodity3.Text = sql == "0" ? "-Select One-" : sql;
                formLoaded = false;

                // Medical-store mode unchecks and hides chkShowMic and shows DbModule.dfLocation
                // as the location caption.
                if (medicalStore)
                {
                    chkShowMic.Checked = false; chkShowMic.Visible = false;
                    lblClickHelp.Text = "Click on Purchase/Receipt/Transfer etc Column for details of Transactions";
                    lblLogOn.Text = "For Batchwise Transactions See Additional Pages";
                    lblLocation.Text = DbModule.dfLocation;
                }
                else
                {
                    lblClickHelp.Text = "Click on Issue/Receipt/Transfer etc Column for details of Transactions";
                    lblLogOn.Text = "Supply includes both Purchase and Supply from Partners";
                    lblLocation.Text = "HO/Br/Dept/Warehouse";
                }

                // Lays the buttons out in a row to the right of chkShowMic, with gaps of 30, 60
                // and 60 pixels.
                btnSearch.Left = chkShowMic.Right + 30; btnPrint.Left = btnSearch.Right + 60;
                btnExit.Left = btnPrint.Right + 60;

                // For the Tag values manpower and equipment the commodity selector is hidden, and
                // formLoaded is turned on early, ahead of the usual switch near the end of Load.
                if (this.Tag.ToString() == "manpower" || this.Tag.ToString() == "equipment")
                {
                    lblCommodity.Visible = false; cmbCommodity.Visible = false;
                    formLoaded = true;
                }
            }
            catch (Exception) { }

            try
            {
                // A Tag of the form "itemsSearch;<commodity>;<item group>" runs the search at
                // once. For example, "itemsSearch;Drugs;Tablets" selects Drugs, adds and selects
                // Tablets, sets the dates and calls btnSearch_Click. Because formLoaded is false
                // at this point, setting the commodity does not refill cmbItemGroup, so the added
                // group stays selected. A Tag with fewer than three parts throws, and the catch
                // swallows it.
                if (this.Tag.ToString().Contains("itemsSearch"))
                {
                    string[] txt = this.Tag.ToString().Split(new char[] { ';' });
                    cmbCommodity.Text = txt[1];
                    cmbItemGroup.Items.Add(txt[2]);
                    cmbItemGroup.Text = txt[2];
                    dtpFrom.Format = DateTimePickerFormat.Custom; dtpFrom.CustomFormat = "dd-MM-yyyy"; dtpFrom.Text = CModule.beginFinYear.ToLongDateString();
                    dtpTo.Format = DateTimePickerFormat.Custom; dtpTo.CustomFormat = "dd-MM-yyyy"; dtpTo.Text = CModule.systemDate.ToLongDateString();
                    btnSearch_Click(sender, e);
                }
            }
            catch (Exception) { }
            finally { reader.Close(); }

            // Programmatic sort mode means a header click does not sort the column by itself.
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn dc in g1.Columns) { dc.SortMode = DataGridViewColumnSortMode.Programmatic; };
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // g3 gets the same styling as g1.
            g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g3.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn dc in g3.Columns) { dc.SortMode = DataGridViewColumnSortMode.Programmatic; };
            g3.BackgroundColor = this.BackColor;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // g5 also wraps its text, centres its headers and does not let the user resize its
            // columns.
            g5.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn dc in g5.Columns) { dc.SortMode = DataGridViewColumnSortMode.Programmatic; };
            g5.BackgroundColor = this.BackColor;
            g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g5.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g5.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            g5.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g5.EditMode = DataGridViewEditMode.EditProgrammatically;
            g5.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g5.AllowUserToResizeColumns = false;

            // The dates are shown as dd-MM-yyyy. The long date strings assigned to Text are parsed
            // into each picker's value, giving a range from the start of the financial year to the
            // system date.
            dtpFrom.Format = DateTimePickerFormat.Custom; dtpFrom.CustomFormat = "dd-MM-yyyy"; dtpFrom.Text = CModule.beginFinYear.ToLongDateString();
            dtpTo.Format = DateTimePickerFormat.Custom; dtpTo.CustomFormat = "dd-MM-yyyy"; dtpTo.Text = CModule.systemDate.ToLongDateString();

            dtpFrom3.Format = DateTimePickerFormat.Custom; dtpFrom3.CustomFormat = "dd-MM-yyyy"; dtpFrom3.Text = CModule.beginFinYear.ToLongDateString();
            dtpTo3.Format = DateTimePickerFormat.Custom; dtpTo3.CustomFormat = "dd-MM-yyyy"; dtpTo3.Text = CModule.systemDate.ToLongDateString();

            // Anything typed in this box is forced to upper case.
            toolStripTextBox2.CharacterCasing = CharacterCasing.Upper;
            lblNote.Text = "Problem:  One/More Item[s] not Appearing in List, Print Etc.   Solution:  Refer to [Inventory management->Products in Location], put Y against such Item[s]";
            lblCodeHelp.Text = "QTYs Stored in in 10.25(10 Strip && Quarter of Strip), 10.5(10 Strip && Half of Strip) format. See HELP.  [How to Locate a Code/Mic?  R/Click Mouse]";
            toolStripMenuItem1.Text = "Type Code/Mic No \n then Click Here";
            // From here on, user changes to the commodity reload the item groups.
            formLoaded = true;
            #endregion

            mainPgbar.Visible = false;

            // If Load found a default commodity, the group lists of both tabs are refreshed now
            // that formLoaded is true.
            if (!cmbCommodity.Text.Equals("-Select One-"))
            { cmbCommodity_SelectedIndexChanged(sender, e); cmbCommodity3_SelectedIndexChanged(sender, e); }

            #region Graphics & Image in UI
            try
            {
                // The background image depends on DbModule.rensalin. A missing file leaves the
                // default background.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "kaisap2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception) { }
            // The tooltip gives the order of use: fill the list first, then reset the stock.
            toolTip1.SetToolTip(btnRepairStock, "1. Search & Fill List  2. Click [Reset Stock] Button.  See Help for more..");
            #endregion
        }

        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da; DataSet ds = new DataSet();
            if (!formLoaded) { return; }
        }

        /// <summary>
        /// Maps the clicked g1 column to a transaction name and opens ItemMultiWiseReport as a
        /// modal dialog, passing its input through Tag. Clicks on the header row (index -1), on the
        /// last row or on any other column return without doing anything.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string cmp = "";
            try
            {
                if (e.RowIndex < 0 || e.RowIndex >= g1.RowCount - 1) { return; }
                string v = "";

                ItemMultiWiseReport gtr = new ItemMultiWiseReport();
                // The purchase and purchase-return columns pass "purchase" or "purchaseReturn" in
                // medical-store mode, and "supply" or "supplyReturn" otherwise.
                if (e.ColumnIndex == pb) { cmp = medicalStore ? "purchase" : "supply"; }
                else if (e.ColumnIndex == rb)
                { cmp = "receipt"; }
                else if (e.ColumnIndex == tb)
                { cmp = "transfer"; }
                else if (e.ColumnIndex == mb)
                { cmp = "issue"; }
                else if (e.ColumnIndex == sb)
                { cmp = "sales"; }
                else if (e.ColumnIndex == sr)
                { cmp = "salesReturn"; }
                else if (e.ColumnIndex == pr)
                { cmp = medicalStore ? "purchaseReturn" : "supplyReturn"; }
                else if (e.ColumnIndex == mr)
                { cmp = "issueReturn"; }
                else { return; }

                // Builds the Tag as "<column 2 of the current row>;<from>;<to>;<location>;<name>",
                // using the dates as they are shown, for example "A12;<from>;<to>;Main;issue".
                // Column 2 is index ic.
                v = g1.CurrentRow.Cells[2].Value.ToString() + ";" + dtpFrom.Text + ";" + dtpTo.Text + ";" + (cmbLocation.Text) + ";" + cmp;
                gtr.Tag = v;
                gtr.ShowDialog();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reloads cmbItemGroup with the groups of the selected commodity whose names begin with
        /// the text in txtItemGroup. An empty filter becomes '%' and so matches every group.
        /// </summary>
        private void cmbCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataReader reader = null;
            // The progress bar is shown first, so an early return must hide it again.
            if (!formLoaded) { mainPgbar.Visible = false; return; }

            try
            {
                cmbItemGroup.Items.Clear();
                string sql = "SELECT 'ig' 'ftype',itemGroup 'fentry' FROM itemsGroup where cyId=(select cyId from commodities " +
                    "where commodity=@commodity) and itemGroup like @itemGroup + '%'";
                cmdT.CommandText = sql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@commodity", cmbCommodity.Text);
                cmdT.Parameters.AddWithValue("@itemGroup", txtItemGroup.Text.Trim());
                reader = cmdT.ExecuteReader(); mainPgbar.Value = 125;
                while (reader.Read())
                { cmbItemGroup.Items.Add(reader[1].ToString()); }
                reader.Close();
                cmdT.Parameters.Clear();

                // The placeholder is appended last. When Count is 2, exactly one group was found,
                // and index 0 selects it; otherwise the placeholder is shown.
                cmbItemGroup.Items.Add("-Select One-");
                if (cmbItemGroup.Items.Count == 2) { cmbItemGroup.SelectedIndex = 0; }
                else { cmbItemGroup.Text = "-Select One-"; }
            }
            catch (Exception) { }

            mainPgbar.Visible = false;
        }

        private void btClear_Click(object sender, EventArgs e)
        { clearControls(true, true, false); }

        /// <summary>
        /// cleargrid unbinds g1 and clearCommodityCategory resets both combos to the placeholder.
        /// Any error is swallowed.
        /// </summary>
        private void clearControls(bool cleargrid, bool clearCommodityCategory, bool newCode)
        {
            try
            {
                if (clearCommodityCategory) { cmbCommodity.Text = "-Select One-"; cmbItemGroup.Text = "-Select One-"; }
                if (cleargrid) { g1.DataSource = null; }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens UnitManagement as a modal dialog, then runs select_tempMasters on cmdR for the
        /// logged-in user after the dialog closes.
        /// </summary>
        private void btnUnit_Click(object sender, EventArgs e)
        {
            SqlDataReader reader = null;
            try
            { UnitManagement um = new UnitManagement(); um.ShowDialog(); }
            catch (Exception) { }

            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                // The user id is sent as SmallInt, so it must fit in 16 bits.
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                reader = cmdR.ExecuteReader();
                while (reader.Read())
                {
                    reader["tableName"].ToString().ToLower();
                    reader["fdata"].ToString();
                }
                reader.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens Miscellaneous as a modal dialog with its Tag set to "NA".
        /// </summary>
        private void btRefresh_Click(object sender, EventArgs e)
        {
            try
            { new Miscellaneous() { Tag = "NA" }.ShowDialog(); }
            catch (Exception) { }
        }

        private void cmbUnitP_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtDiscountW_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each typed character is turned to upper case before the combo box receives it.
        /// </summary>
        private void cmbCatelogCode_KeyPress(object sender, KeyPressEventArgs e)
        { e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper()); }
    }
}
