/*
 * Builds and prepares the item-maintenance form. Its load handler binds three SQL commands to the
 * shared DbModule.con, reads settings one by one through the select_entryValue procedure, and
 * fills the lookup combo boxes from stored procedures. It then shows, hides or moves controls
 * based on those settings and on the form's Tag. Tag "inventory" loads commodities and units from
 * the database, while "manpower", "equipment" and "civil" hide most price and stock fields and use
 * fixed DAYS/HOURS units and a fixed commodity name. Grid styling and event wiring come after the
 * database block, so they still run when a query fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace School
{
    public partial class ItemsManagement : Form
    {
        /// <summary>
        /// All three commands share DbModule.con. The load handler sets cmdR and cmdW to
        /// stored-procedure mode, while cmdT keeps the default text command type. cmdR is reused
        /// for every lookup by changing CommandText and its parameters.
        /// </summary>
        System.Data.SqlClient.SqlCommand cmdR, cmdW, cmdT;
        bool gridLoaded = false;
        /// <summary>
        /// Defaults to three decimals. The load handler switches it to two when the
        /// paisaHas2DigitsOnly setting is "1", so 12.5 would format as "12.50" instead of "12.500".
        /// </summary>
        string fmtStr = "{0:0.000}";
        /// <summary>
        /// Filled at load with the raw HideItemControls setting string. It is left empty if that
        /// lookup throws first.
        /// </summary>
        string hideItemControls = "";
        /// <summary>
        /// The load handler gives 43 of these the distinct values 0 through 42 (it=0, ic=1 …
        /// urh=42). The ones it does not set (va, os2, cp, cm, sl2, clickedId) keep the default 0,
        /// the same value as it.
        /// </summary>
        int ic, it, ig, im, pr, wr1, wr2, wr3, wr4, rr1, rr2, rr3, rr4, d1, d2, os1, sb, va, os2, ro, ru, ur, pu, sz, cr, cc, ty, mr, cs, bn, cp, cm, sd, rol, ed, md, so, sl, ct, st, cy, co, ec, oc, xn, wy, urh, sl2, clickedId;
        /// <summary>
        /// Unlike the fields above, these are set inline to the fixed sequence 1 through 9 rather
        /// than at load.
        /// </summary>
        int ith2 = 1, igh2 = 2, ic2 = 3, im2 = 4, ig2 = 5, cy2 = 6, yn2 = 7, sk2 = 8, cc2 = 9;
        /// <summary>
        /// Raised only around programmatic changes to selected values during load. It is left true
        /// once load finishes, and in the manpower/equipment/civil branch it is also left true
        /// after the unit and commodity texts are set.
        /// </summary>
        bool formLoaded;
        /// <summary>
        /// Replaced at load by the default unit's name when the units lookup finds one. Otherwise
        /// it is reset to this placeholder, which the unit combos also use as their empty choice.
        /// </summary>
        string dfUnit = "-Select One-";

        private IContainer components;
        private ComboBox cmbCommodity;
        private Label lblCommodity;
        private Label lblCode;
        private TextBox txtCode;
        private Label lblCategory;
        private ComboBox cmbItemGroup;
        private TextBox txtItemName;
        private Label lblPurRate;
        private Label lblProductName;
        private TextBox txtPurRate;
        private Label lblUnitP;
        private Label lblUnitRatio;
        private TextBox txtUnitRatio;
        private Label lblUnitR;
        private Label lblSp2;
        private TextBox txtSp2;
        private Label lblSp1;
        private TextBox txtSp1;
        private Label lblDiscount;
        private TextBox txtDiscount;
        private Label lblMrp;
        private TextBox txtMrp;
        private Label lblReorderLelvel;
        private TextBox txtReorderLevel;
        private Label lblOpStockA;
        private TextBox txtOpStockA;
        private Button btExit;
        private Button btnUnit;
        private Button btnNewEntries;
        private Button btClear;
        private Button btRemove;
        private Button btnEdit;
        private Button btnAdd;
        private ComboBox cmbUnitP;
        private ComboBox cmbUnitR;
        private TextBox txtOpStockSub;
        private Label lblOpStockSub;
        private DataGridView g1;
        private ToolTip toolTip1;
        private Label lblCompulsory;
        private Button btnHelp;
        private Label lblClose;
        private ToolTip toolTip2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel2;
        private TabPage tabPage2;
        private Label lblDiscountW;
        private TextBox txtDiscountW;
        private Label lblMwp;
        private TextBox txtMwp;
        private Label lblSp3W;
        private Label lblSp2W;
        private TextBox txtSp3W;
        private TextBox txtSp2W;
        private Label lblSp1W;
        private TextBox txtSp1W;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chkSetOpStock;
        private Label lblValue;
        private TextBox txtValue;
        private Label lblSp3;
        private TextBox txtSp3;
        private TableLayoutPanel gpbControlPanel1;
        private Label lblStcHelp;
        private Label lblArabic;
        private TextBox txtOpStock;
        private TextBox txtArabic;
        private ComboBox cmbContent;
        private Label label22;
        private GroupBox gpbOptional;
        private Label lblType2;
        private ComboBox cmbEleCode;
        private Label lblEleCode;
        private TextBox txtOldCatelogCode;
        private ComboBox cmbColor;
        private Label lblColour;
        private ComboBox cmbRackNo;
        private ComboBox cmbSize;
        private ComboBox cmbCatelogCode;
        private Label lblSize;
        private ComboBox cmbMaker;
        private ComboBox cmbType;
        private ComboBox cmbWarranty;
        private CheckBox chkStockCorected;
        private CheckBox chkMedical;
        private CheckBox chkExempted;
        private CheckBox chkRol;
        private CheckBox chkDrug;
        private Label lblRackNo;
        private Label lblOldCatelogCode;
        private Label lblMaker;
        private Label lblType;
        private Label lblCatelogCode;
        private Label lblWarranty;
        private TextBox txtCoCommision;
        private Label lblCoCommision;
        private Label label1;
        private TextBox txtCurStock;
        private TabPage tabPage3;
        private TableLayoutPanel tabMain2;
        private DataGridView g2;
        private TableLayoutPanel tabTop2;
        private CheckBox chkUpdateRate3FromRate4c;
        private Label label2;
        private ComboBox cmbCommodity2;
        private ComboBox cmbItemGroup2;
        private Label label3;
        private Label label33;
        private TextBox txtItemName2;
        private RadioButton optStartWith2;
        private RadioButton optInMiddle2;
        private Label label4;
        private ComboBox cmbItemGroup22;
        private Button btnSearch2;
        private CheckBox chkUpdateRate1FromRate2c;
        private TableLayoutPanel tabBottom2;
        private Button btnOK2;
        private Button btnAllY2;
        private Button button3;
        private Button button6;
        private Button button1;
        private Panel panel2;
        private Button button7;
        private Button btnRestItemCode;
        private Label label42;

        /// <summary>
        /// InitializeComponent must run first because it creates every control the rest of the form
        /// touches. Double buffering is then switched on for the form surface.
        /// </summary>
        public ItemsManagement()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Windows reads these parameters when it creates the window handle, so the extra style
        /// applies from the form's first paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base parameters and OR-ing in the flag keeps every style the
                // base Form already sets.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Runs once when the form loads and depends on this.Tag being set beforehand. A null Tag
        /// makes ToString throw, which the catch shows as a message. The database work sits in one
        /// try block, so the first failing query skips all later lookups and layout changes. The
        /// grid, handler and background steps after the catch still run.
        /// </summary>
        private void Items_ManageMent_Load(object sender, EventArgs e)
        {
            btnEdit.Enabled = false;
            btRemove.Enabled = false;
            // Each command is bound to the shared connection, and nothing here opens it. The
            // Execute calls therefore need DbModule.con to be open already, or they throw into the
            // catch below.
            cmdR = new System.Data.SqlClient.SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new System.Data.SqlClient.SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            // Upper casing converts typed letters as they are entered, so item names and old
            // catalog codes are stored in capitals.
            txtItemName.CharacterCasing = CharacterCasing.Upper;
            txtOldCatelogCode.CharacterCasing = CharacterCasing.Upper;
            cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.Connection = DbModule.con;
            // Declared outside the try so the catch can still close a reader that a failing query
            // left open.
            System.Data.SqlClient.SqlDataReader dr = null;
            // These assignments fix the integer fields to consecutive values in a set order.
            // Changing one must keep every value distinct.
            it = 0;
            ic = 1;
            ig = 2;
            im = 3;
            pr = 4;
            wr4 = 5;
            wr1 = 6;
            wr2 = 7;
            wr3 = 8;
            d1 = 9;
            pu = 10;
            ur = 11;
            rr4 = 12;
            rr1 = 13;
            rr2 = 14;
            rr3 = 15;
            d2 = 16;
            os1 = 17;
            sb = 18;
            ro = 19;
            ru = 20;
            sz = 21;
            cc = 22;
            ty = 23;
            mr = 24;
            cr = 25;
            cs = 26;
            sl = 27;
            ct = 28;
            bn = 29;
            sd = 30;
            rol = 31;
            ed = 32;
            md = 33;
            so = 34;
            st = 35;
            cy = 36;
            co = 37;
            ec = 38;
            oc = 39;
            xn = 40;
            wy = 41;
            urh = 42;
            try
            {
                // One VarChar(40) parameter is created once and reused; only its Value changes for
                // each setting name. Each flag counts as true only when the returned text is
                // exactly "1". A setting that returns no row gives null, and ToString then throws
                // into the catch.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "HideItemControls";
                hideItemControls = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                fmtStr = (cmdR.ExecuteScalar().ToString() == "1") ? "{0:0.00}" : "{0:0.000}";
                cmdR.Parameters[0].Value = "medicalStore";
                bool medicalStore = (cmdR.ExecuteScalar().ToString() == "1");
                cmdR.Parameters[0].Value = "dfUnitId";
                string dfUnitId = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showWarrantyDetails";
                bool showWarrantyDetails = cmdR.ExecuteScalar().ToString() == "1";
                cmdR.Parameters[0].Value = "showElecode";
                bool showEleCode = cmdR.ExecuteScalar().ToString() == "1";
                cmdR.Parameters[0].Value = "showInArabic";
                bool showInArabic = cmdR.ExecuteScalar().ToString() == "1";
                cmdR.Parameters[0].Value = "showOldCatalogCode";
                bool showOldCatalogCode = cmdR.ExecuteScalar().ToString() == "1";
                cmdR.Parameters[0].Value = "wholeSalesDealer";
                bool wholeSalesDealer = cmdR.ExecuteScalar().ToString() == "1";
                cmdR.Parameters[0].Value = "dfCommodityId";
                string dfCommodityId = cmdR.ExecuteScalar().ToString();
                // Commodity and unit lists are loaded from the database only for the "inventory"
                // tag. For other tags these combos get only what the code below adds by hand.
                if (this.Tag.ToString().Equals("inventory"))
                {
                    cmdR.CommandText = "select_commodities_all";
                    cmdR.Parameters.Clear();
                    // The commodity list is fetched with @pInventory = "Y", and each row is added
                    // to both the main and the third-tab commodity combos.
                    cmdR.Parameters.Add("@pInventory", SqlDbType.VarChar).Value = "Y";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbCommodity.Items.Add(dr["commodity"].ToString());
                        cmbCommodity2.Items.Add(dr["commodity"].ToString());
                    }
                    dr.Close();
                    // The placeholder is added after the fetched rows, so it is the last item, and
                    // it then becomes the current text of each combo.
                    cmbCommodity.Items.Add("-Select One-");
                    cmbCommodity.Text = "-Select One-";
                    cmbCommodity2.Items.Add("-Select One-");
                    cmbCommodity2.Text = "-Select One-";
                    // The item-group combos get only the placeholder at this point.
                    cmbItemGroup.Items.Add("-Select One-");
                    cmbItemGroup.Text = "-Select One-";
                    cmbItemGroup2.Items.Add("-Select One-");
                    cmbItemGroup2.Text = "-Select One-";
                    cmbItemGroup22.Items.Add("-Select One-");
                    cmbItemGroup22.Text = "-Select One-";

                    cmdR.CommandText = "select_units_all";
                    cmdR.Parameters.Clear();
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbUnitP.Items.Add(dr["unit"].ToString());
                        cmbUnitR.Items.Add(dr["unit"].ToString());
                    }
                    dr.Close();
                    cmbUnitP.Items.Add("-Select One-");
                    cmbUnitP.Text = "-Select One-";
                    cmbUnitR.Items.Add("-Select One-");
                    cmbUnitR.Text = "-Select One-";

                    // If dfUnitId is not a number, TryParse leaves 0 and the lookup becomes
                    // "unitId=0". A result of "0" is treated as "no default unit".
                    int dfUnitIdValue;
                    int.TryParse(dfUnitId, out dfUnitIdValue);
                    dfUnit = DbModule.getSingleFieldT("units", "unit", "unitId=" + dfUnitIdValue);
                    if (!dfUnit.Equals("0"))
                    {
                        cmbUnitP.Text = dfUnit;
                        cmbUnitR.Text = dfUnit;
                        // Both unit combos now show the same default unit, so the ratio between
                        // them is 1.
                        txtUnitRatio.Text = "1";
                    }
                    else
                        dfUnit = "-Select One-";
                }
                // Only shelf locations for the logged-in location (DbModule.loginLocationId) are
                // listed.
                cmdR.CommandText = "select_shelflocation_on_locationid";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value=DbModule.loginLocationId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbRackNo.Items.Add(dr["shelfLocation"].ToString());
                }
                dr.Close();
                cmbRackNo.Items.Add("-Select One-");
                cmbRackNo.Text = "-Select One-";

                // No placeholder is added to this list, so cmbSize starts with no text chosen.
                cmdR.CommandText = "select_sizes_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // Size rows go into the size combo.
                    cmbSize.Items.Add(dr["sise"].ToString());
                }
                dr.Close();

                // Parameters were cleared for the sizes query and are not re-added, so this call
                // and the type, colour and eleCode calls below run without parameters.
                cmdR.CommandText = "select_makers_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbMaker.Items.Add(dr["maker"].ToString());
                }
                cmbMaker.Items.Add("-Select One-");
                cmbMaker.Text = "-Select One-";
                dr.Close();

                cmdR.CommandText = "select_types_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbType.Items.Add(dr["tipe"].ToString());
                }
                dr.Close();
                cmbType.Items.Add("-Select One-");
                cmbType.Text = "-Select One-";

                cmdR.CommandText = "select_colors_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbColor.Items.Add(dr["colour"].ToString());
                }
                dr.Close();
                cmbColor.Items.Add("-Select One-");
                cmbColor.Text = "-Select One-";

                cmdR.CommandText = "select_eleCodes_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbEleCode.Items.Add(dr["eleCode"].ToString());
                }
                dr.Close();
                cmbEleCode.Items.Add("-Select One-");
                cmbEleCode.Text = "-Select One-";

                // The default commodity is resolved the same way as the unit. An unparsable id
                // becomes "cyId=0", and a "0" result falls back to the placeholder.
                int dfCommodityIdValue;
                int.TryParse(dfCommodityId, out dfCommodityIdValue);
                string s = DbModule.getSingleFieldT("commodities", "commodity", "cyId=" + dfCommodityIdValue);
                // formLoaded is raised only for this one assignment and lowered right after.
                formLoaded = true;
                cmbCommodity.Text = (s == "0") ? "-Select One-" : s;
                formLoaded = false;

                // The wholesale price fields are enabled only when the wholeSalesDealer setting is
                // "1". Otherwise they keep their designer state.
                if (wholeSalesDealer)
                {
                    txtSp1W.Enabled = true;
                    txtSp2W.Enabled = true;
                    txtSp3W.Enabled = true;
                    txtMwp.Enabled = true;
                    txtDiscountW.Enabled = true;
                }

                // For these three tags most commodity, price, stock and optional fields are
                // hidden, and the few remaining controls are moved into a single row.
                if (this.Tag.ToString() == "manpower" || this.Tag.ToString() == "equipment" || this.Tag.ToString() == "civil")
                {
                    lblCommodity.Visible = false;
                    cmbCommodity.Visible = false;

                    lblSp1W.Visible = false;
                    txtSp1W.Visible = false;
                    lblSp2W.Visible = false;
                    txtSp2W.Visible = false;
                    lblSp3W.Visible = false;
                    txtSp3W.Visible = false;
                    lblMwp.Visible = false;
                    txtMwp.Visible = false;
                    lblDiscount.Visible = false;
                    txtDiscount.Visible = false;
                    lblUnitRatio.Visible = false;
                    txtUnitRatio.Visible = false;
                    lblUnitR.Visible = false;
                    cmbUnitR.Visible = false;
                    lblSize.Visible = false;
                    cmbSize.Visible = false;
                    lblValue.Visible = false;
                    txtValue.Visible = false;
                    lblOpStockSub.Visible = false;
                    txtOpStockSub.Visible = false;
                    lblOpStockA.Visible = false;
                    txtOpStockA.Visible = false;
                    lblDiscount.Visible = false;
                    txtDiscount.Visible = false;
                    lblMrp.Visible = false;
                    txtMrp.Visible = false;
                    lblSp2.Visible = false;
                    txtSp2.Visible = false;
                    lblSp3.Visible = false;
                    txtSp3.Visible = false;
                    lblColour.Visible = false;
                    cmbColor.Visible = false;
                    lblCatelogCode.Visible = false;
                    cmbCatelogCode.Visible = false;
                    lblType.Visible = false;
                    cmbType.Visible = false;
                    lblType2.Visible = false;
                    lblType2.Text = "";
                    lblCoCommision.Visible = false;
                    txtCoCommision.Visible = false;

                    lblReorderLelvel.Visible = false;
                    txtReorderLevel.Visible = false;
                    lblWarranty.Visible = false;
                    cmbWarranty.Visible = false;
                    lblOldCatelogCode.Visible = false;
                    cmbContent.Visible = false;
                    lblRackNo.Visible = false;
                    cmbRackNo.Visible = false;
                    lblMaker.Visible = false;
                    cmbMaker.Visible = false;
                    lblDiscountW.Visible = false;
                    txtDiscountW.Visible = false;
                    // Positions are derived from one another, so order matters. txtSp1 is placed
                    // once here from txtItemName's current position and placed again below after
                    // txtItemName has moved.
                    lblSp1.Top = lblCode.Top;
                    txtSp1.Top = txtCode.Top;
                    txtSp1.Left = txtItemName.Left + 300;
                    lblSp1.Left = txtItemName.Left + 300;
         
                    // All offsets count from the commodity column. If cmbCommodity.Left is L, then
                    // cmbItemGroup sits at L, txtCode at L+200, txtItemName at L+300, txtSp1 at
                    // L+600 and cmbUnitP at L+695. The labels follow at L, L+200, L+295, L+595 and
                    // L+695.
                    lblCategory.Left = lblCommodity.Left;
                    cmbItemGroup.Left = cmbCommodity.Left;
                    lblCode.Left = lblCategory.Left + 200;
                    txtCode.Left = cmbItemGroup.Left + 200;
                    lblProductName.Left = lblCode.Left + 95;
                    txtItemName.Left = txtCode.Left + 100;

                    lblSp1.Left = lblProductName.Left + 300;
                    txtSp1.Left = txtItemName.Left + 300;

                    lblUnitP.Top = lblSp1.Top;
                    cmbUnitP.Top = txtSp1.Top;
                    lblUnitP.Left = lblSp1.Left + 100;
                    cmbUnitP.Left = txtSp1.Left + 95;
                    lblStcHelp.Visible = false;
                    cmbEleCode.Visible = false;
                    lblEleCode.Visible = false;
                    gpbOptional.Visible = false;
                    lblUnitP.Text = "* Unit[Hour/Day]";
                    lblSp1.Text = "Unit Rate";
                    btnNewEntries.Enabled = false;
                    btnUnit.Enabled = false;
                    // Set before the unit and commodity texts change, and not lowered afterwards
                    // in this branch.
                    formLoaded = true;
                    // No units were loaded from the database for these tags, so DAYS and HOURS are
                    // the only unit choices. The ratio is fixed at 1.
                    cmbUnitP.Items.Add("DAYS");
                    cmbUnitP.Items.Add("HOURS");
                    cmbUnitR.Items.Add("DAYS");
                    cmbUnitR.Items.Add("HOURS");
                    cmbUnitP.Text = "DAYS";
                    txtUnitRatio.Text = "1";
                    chkSetOpStock.Visible = false;
                    // Each tag adds a fixed commodity name and selects it, even though the
                    // commodity combo is hidden, so the form still has a commodity value for that
                    // tag.
                    if (this.Tag.ToString() == "manpower")
                    {
                        lblProductName.Text = "* Man Power [Labour/Supervisor]";
                        cmbCommodity.Items.Add("MAN POWER");
                        cmbCommodity.Text = "MAN POWER";
                    }
                    else if (this.Tag.ToString() == "equipment")
                    {
                        lblProductName.Text = "* Equipment Name/Type";
                        cmbCommodity.Items.Add("EQUIPMENTS");
                        cmbCommodity.Text = "EQUIPMENTS";
                    }
                    else
                        if (this.Tag.ToString() == "civil")
                    {
                        lblProductName.Text = "* Civil Activity";
                        cmbCommodity.Items.Add("CIVIL ACTIVITY");
                        cmbCommodity.Text = "CIVIL ACTIVITY";
                    }
                    // The count check avoids setting SelectedIndex on an empty list, which would
                    // throw.
                    if (cmbItemGroup.Items.Count > 0)
                    {
                        cmbItemGroup.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Any tag other than the three above, including "inventory", keeps the full
                    // field set and only applies the optional-display settings.
                    if (!showWarrantyDetails)
                    {
                        lblWarranty.Visible = false;
                        cmbWarranty.Visible = false;
                    }
                    // When the eleCode combo is hidden, its label is reused to caption the
                    // purchase rate, and txtPurRate is moved into the combo's place and size.
                    if (!showEleCode)
                    {
                        lblEleCode.Text = lblPurRate.Text;
                        cmbEleCode.Visible = false;
                        txtPurRate.Left = cmbEleCode.Left;
                        txtPurRate.Top = cmbEleCode.Top;
                        txtPurRate.Width = cmbEleCode.Width;
                        lblEleCode.ForeColor = lblPurRate.ForeColor;
                    }
                    // When old catalog codes are hidden, that slot becomes a remarks field.
                    // cmbContent is moved into gpbOptional before it takes txtOldCatelogCode's
                    // position and width.
                    if (!showOldCatalogCode)
                    {
                        lblOldCatelogCode.Text = "Remarks [if any]";
                        txtOldCatelogCode.Visible = false;
                        gpbOptional.Controls.Add(cmbContent);
                        cmbContent.Left = txtOldCatelogCode.Left;
                        cmbContent.Top = txtOldCatelogCode.Top;
                        cmbContent.Width = txtOldCatelogCode.Width;
                    }
                    if (!showInArabic)
                    {
                        lblArabic.Visible = false;
                        txtArabic.Visible = false;
                    }
                    // chkSetOpStock moves up to the help label's row, and g1 starts 5 pixels below
                    // that label and grows by 30 pixels.
                    chkSetOpStock.Top = lblStcHelp.Top;
                    g1.Top = lblStcHelp.Top + lblStcHelp.Height + 5;
                    g1.Height = g1.Height + 30;
                }
            }
            catch (Exception ex)
            {
                // The reader is closed so later commands on the shared connection are not blocked
                // by a reader left open. SqlConnection allows only one open reader by default.
                if (dr != null && !dr.IsClosed)
                    dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }
            // This and all the steps below run whether or not the database block succeeded.
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            // Programmatic sort mode means clicking a header does not reorder rows; sorting
            // happens only from code.
            foreach (DataGridViewColumn dc in g2.Columns)
            {
                dc.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            g2.BackgroundColor = this.BackColor;
            // Rows alternate between two background colours, and borders are removed, so each row
            // is told apart by colour alone.
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange; ;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow; ;

            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // Wrapping lets long text grow a row's height instead of being cut off. Column
            // resizing is turned off so the widths stay as set.
            g2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g2.AllowUserToResizeColumns = false;
            
            // Handlers are shared here in code. cmbUnitP uses cmbUnitR's KeyPress handler, both
            // unit combos use the ratio box's Leave handler, and cmbContent and cmbCatelogCode use
            // cmbSupplier_KeyPress. Because load runs once, each is attached once.
            cmbUnitP.KeyPress += new KeyPressEventHandler(cmbUnitR_KeyPress);
            cmbUnitR.Leave += new EventHandler(txtUnitRatio_Leave);
            cmbUnitP.Leave += new EventHandler(txtUnitRatio_Leave);
            cmbContent.KeyPress += new KeyPressEventHandler(cmbSupplier_KeyPress);
            cmbCatelogCode.KeyPress += new KeyPressEventHandler(cmbSupplier_KeyPress);
            // Cells in g1 can be edited only when code calls BeginEdit, never by a click or a
            // keystroke.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn dc in g1.Columns)
            {
                dc.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            toolTip1.SetToolTip(cmbCatelogCode, "Catelog Code, not to be repeated..");
            // The flag stays true after load completes.
            formLoaded = true;
            try
            {
                // The image file depends on DbModule.rensalin; a missing file only shows a
                // message, and the form opens without the background.
                this.BackgroundImage = Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Images\\" + ((!DbModule.rensalin) ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
