using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace School
{
    public partial class Purchases : Form
    {
        /// <summary>
        /// Turns on double buffering after the designer setup, so the form paints into an
        /// off-screen buffer first; this cuts flicker while the grids and pop-up lists redraw.
        /// </summary>
        public Purchases()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        /// <summary>
        /// Windows reads these parameters when it creates the window handle. The getter starts from
        /// the base values and ORs one extra bit into the extended style, so every style bit the
        /// base class set stays in place.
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

        private string checkLocation = "";
        private string openingTrays = "";
        private string oldOrderNo = "";
        private string oldCmbSupplier = "";
        /// <summary>
        /// Customer type id taken from the last ':'-separated part of Tag in Sales_Load. The
        /// default "1" stays in effect when Tag is null, and it gives the " [T]" permission suffix.
        /// </summary>
        private string ctId = "1";
        private string ownCharges = "0";
        /// <summary>
        /// Column indices for grid g1: each field is the index used to address one cell. g2 is
        /// sized to fr + 1 = 17 columns in Sales_Load, so it holds indices 0 through 16.
        /// </summary>
        private int cy = 1;
        private int ic = 2;
        private int mf = 3;
        private int qy = 4;
        private int rt = 5;
        private int mp = 6;
        private int bh = 7;
        private int ey = 8;
        private int dr = 9;
        private int dc = 10;
        private int tx = 11;
        private int am = 12;
        private int it = 13;
        private int ut = 14;
        private int mc = 15;
        private int fr = 16;

        /// <summary>
        /// More g1 column indices after fr. bhp is the highest, so Sales_Load sets g1.ColumnCount
        /// to bhp + 1 = 29, which makes indices 0 to 28 valid. Changing any value here moves the
        /// cell that name addresses.
        /// </summary>
        private int igh = 17;
        private int ruh = 18;
        private int skh = 19;
        private int mfp = 20;
        private int ith = 21;
        private int mfh = 22;
        private int bih = 23;
        private int ich = 24;
        private int txh = 25;
        private int bhm = 26;
        private int bnh = 27;
        private int bhp = 28;

        private string fmtStr = "{0:0.000}";
        /// <summary>
        /// Sales_Load clears oldEntryNo. In returns mode it stores the fetched debit note number in
        /// oldReturnEntryNo.
        /// </summary>
        private string oldEntryNo = "";
        private string oldReturnEntryNo = "";
        private string oldItemCode = "";
        /// <summary>
        /// Each command is built once. Sales_Load binds it to DbModule.con, marks it as a stored
        /// procedure and declares its parameters, so later code only sets parameter values before
        /// executing. All of them share one connection.
        /// </summary>
        private SqlCommand cmdW = new SqlCommand();
        private SqlCommand cmdR = new SqlCommand();
        private SqlCommand cmdIc = new SqlCommand();
        private SqlCommand cmdCc = new SqlCommand();
        private SqlCommand cmdMfg = new SqlCommand();
        private SqlCommand cmdBhId = new SqlCommand();
        private SqlCommand cmdBhNos = new SqlCommand();
        private SqlCommand cmdCgc = new SqlCommand();
        private SqlCommand cmdItem = new SqlCommand();

        /// <summary>
        /// Builds the form in three independent try blocks. The first reads settings from the
        /// database and fills the category and employee combos, and it switches the layout between
        /// purchase and returns by Tag. The second sizes the grids, builds the list headers and
        /// prepares the parameterised commands. The third loads the column offsets from the config
        /// file. An exception inside a block skips only the rest of that block.
        /// </summary>
        private void Sales_Load(object sender, EventArgs e)
        {
            Form sc;
            try
            {
                // Looks up the main window's status strip and takes its fourth item as the
                // progress bar. Any failure in this lookup is swallowed, and mainPgbar then keeps
                // whatever value it already had.
                sc = Application.OpenForms["MainForm"];
                StatusStrip sp = (StatusStrip)sc.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)sp.Items[3];
            }
            catch (Exception) { }
            // The bar runs on a 0 to 200 scale. The values set during loading stay at or below
            // 100, so the bar never fills before it is hidden at the end.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            cmdW.Connection = DbModule.con;
            cmdR.Connection = DbModule.con;
            cmdIc.Connection = DbModule.con;
            cmdCc.Connection = DbModule.con;
            cmdBhId.Connection = DbModule.con;
            cmdMfg.Connection = DbModule.con;
            cmdBhNos.Connection = DbModule.con;
            cmdCgc.Connection = DbModule.con;
            cmdItem.Connection = DbModule.con;
            // With the stored procedure type, each CommandText set below is taken as a procedure
            // name, not as SQL text.
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdIc.CommandType = CommandType.StoredProcedure;
            cmdCc.CommandType = CommandType.StoredProcedure;
            cmdBhId.CommandType = CommandType.StoredProcedure;
            cmdMfg.CommandType = CommandType.StoredProcedure;
            cmdBhNos.CommandType = CommandType.StoredProcedure;
            cmdCgc.CommandType = CommandType.StoredProcedure;
            cmdItem.CommandType = CommandType.StoredProcedure;

            SqlDataReader sqlReader = null;
            tabPage3.BackColor = Color.FromArgb(255, 224, 192);
            string showBatchExpiry = "0";
            bool showFreeInPurchase = false;

            try
            {
                // For example, a Tag of "purchase:2" splits into ["purchase", "2"], so ctId
                // becomes "2". A Tag without ':' becomes ctId as a whole.
                if (Tag != null)
                {
                    string[] xTag = Tag.ToString().Split(':');
                    ctId = xTag[xTag.Length - 1];
                }
            }
            catch (Exception) { }

            // A login location id of 0 shows the log-on and close labels and hides help. Any other
            // id hides both labels and leaves help as designed.
            if (DbModule.loginLocationId.Equals((short)0))
            {
                lblLogOn.Visible = true;
                lblClose.Visible = true;
                lblHelp.Visible = false;
            }
            else
            {
                lblLogOn.Visible = false;
                lblClose.Visible = false;
            }
            try
            {
                // askB4SavingIm is true only when the setting is exactly "1".
                string tmpStr = System.Configuration.ConfigurationManager.AppSettings["askB4SavingIM"];
                askB4SavingIm = (tmpStr.Equals("1")) ? true : false;
                /*------Number of Digits [Rate and Discount] ------------*/
                cmdR.CommandText = "select_entryValue";
                // One command reads many settings. The single @pFEntry parameter is declared once,
                // and only its value changes before each ExecuteScalar. Most results are compared
                // as text to "1" to give a flag. An exception in any lookup skips every later step
                // of this block, including the returns layout.
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                fmtStr = (cmdR.ExecuteScalar().ToString() == "1") ? "{0:0.00}" : "{0:0.000}";
                cmdR.Parameters[0].Value = "searchProductListOnCc";
                searchProductListOnCc = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "taxesFirm";
                taxesFirm = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "medicalStore";
                medicalStore = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "purchasesRowCount";
                // The purchase grid's row count comes straight from the setting through int.Parse,
                // so a non-numeric value ends this block here.
                g1.RowCount = int.Parse(cmdR.ExecuteScalar().ToString());
                cmdR.Parameters[0].Value = "showSalesDiscRateInPurchase";
                showSalesDiscRateInPurchase = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showExciseDutyInPurchase";
                showExciseDutyInPurchase = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "saleOnNoStock";
                saleOnNoStock = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "productName";
                lblIt.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showProdTabInPurchase";
                tabPage2.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showCCcodeInInventoryPages";
                showCCcode = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "catalogCodeName";
                lblMic.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "astRate";
                astRate = float.Parse(cmdR.ExecuteScalar().ToString());
                cmdR.Parameters[0].Value = "free2Damage";
                free2Damage = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showFreeInPurchase";
                showFreeInPurchase = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "dfSupplierCatId";
                // The default supplier category id is used below as the catId filter for choosing
                // the initial category text.
                string dfSupId = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showBatchExpiry";
                showBatchExpiry = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "grandTotalFont";
                lblGrandTotal.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "productListOnCNBM";
                optItemCode2Product.Tag = cmdR.ExecuteScalar().ToString();
                // The font family name comes from the grandTotalFont setting, which was stored in
                // the label's Tag; size and style are fixed at 24 point bold.
                lblGrandTotal.Font = new Font(lblGrandTotal.Tag.ToString(), 24, FontStyle.Bold, GraphicsUnit.Point, 0);
                // searchActive stays true while the combos are filled. It is reset at the end of
                // this section, before the supplier type handler is called directly.
                searchActive = true;
                // Maps ctId to a one-letter suffix: "1" gives " [T]", "2" gives " [E]", and any
                // other value gives " [O]". With ctId "2", the permission sent below ends in "
                // [E]".
                string customerTypeVar = " [" + ((ctId == "1") ? "T" : ((ctId == "2") ? "E" : "O")) + "]";  //! Influences query: select_employees_on_permission
                //------PInventory/Customer Category combo box
                cmdR.CommandText = "get_customercategories_all";
                // Categories are added in the order the procedure returns them. The placeholder is
                // appended after them, so it is always the last item.
                cmdR.Parameters.Clear();
                sqlReader = cmdR.ExecuteReader();
                while (sqlReader.Read())
                {
                    cmbCustomerType.Items.Add(sqlReader["category"].ToString());
                }
                // The reader must be closed before cmdR runs again. A SqlConnection allows only
                // one open reader unless multiple active result sets are enabled.
                sqlReader.Close();
                cmbCustomerType.Items.Add("-Select One-");

                // A lookup result of "0" is shown as the placeholder; any other text selects that
                // category name.
                tmpStr = DbModule.getSingleFieldT("customercategories", "category", "catId=" + dfSupId);
                // formLoaded is true only while the default category text is assigned, so a
                // handler that checks it can tell this assignment apart from user changes.
                formLoaded = true;
                cmbCustomerType.Text = (tmpStr == "0") ? "-Select One-" : tmpStr;

                formLoaded = false;

                cmdR.CommandText = "select_employees_on_permission";
                cmdR.Parameters.Clear();
                // The employee list is filtered by the permission text plus the customer type
                // suffix, together with the logged-in user id.
                cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "Material Request To STC - REQUEST GENERATION" + customerTypeVar;
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;

                //----------------------------Employee List-----------------------
                sqlReader = cmdR.ExecuteReader();
                mainPgbar.Value = 100;
                while (sqlReader.Read())
                {
                    cmbEmpNo.Items.Add(sqlReader["employeeNo"].ToString());
                }
                sqlReader.Close();
                cmbEmpNo.Items.Add("-Select One-");
                cmbEmpNo.Text = "-Select One-";

                //-------------------OptionButton-------------------
                tmpStr = optItemCode2Product.Tag.ToString();
                // "C" checks the code option and "N" checks the name option. Any other value
                // leaves both as designed.
                if (tmpStr.Equals("C"))
                {
                    optItemCode2Product.Checked = true;
                }
                else if (tmpStr.Equals("N"))
                {
                    optName2Product.Checked = true;
                }
                lblHover.Visible = true;
                mainPgbar.Value = 100;
                searchActive = false;

                // Calls the supplier type handler directly, so the supplier list matches the
                // initial category without waiting for a user change.
                cmbSuppliertype_SelectedIndexChanged(sender, e);

                // For any Tag without "returns" in any casing, the return-only controls are hidden
                // and taken out of tabTop. The expense labels then move into column 5 of rows 0
                // and 1 to use the freed cells.
                if (!this.Tag.ToString().ToLower().Contains("returns"))
                {
                    lblRetEntryNo.Visible = false;
                    txtRetEntryNo.Visible = false;
                    btnRetSearch.Visible = false;
                    chkAuto2.Visible = false;
                    lblReturnDate.Visible = false;
                    dtpReturnDate.Visible = false;
                    tabTop.Controls.Remove(this.lblRetEntryNo);
                    tabTop.Controls.Remove(this.txtRetEntryNo);
                    tabTop.Controls.Remove(this.btnRetSearch);
                    tabTop.Controls.Remove(this.chkAuto2);
                    tabTop.Controls.Remove(this.lblReturnDate);
                    tabTop.Controls.Remove(this.dtpReturnDate);
                    tabTop.Controls.Add(this.lblExp, 5, 0);
                    tabTop.SetColumnSpan(lblExp, 3);
                    tabTop.Controls.Add(this.lblExp2, 5, 1);
                    tabTop.SetColumnSpan(lblExp2, 4);
                    lblExp.Dock = DockStyle.Fill;
                    lblExp2.Dock = DockStyle.Fill;
                }
                else if (this.Tag.ToString().Contains("Returns"))
                {
                    // Returns mode: fetches the next debit note number and hides auto numbering.
                    // It also locks the purchase date, since a return refers to an existing
                    // purchase.
                    returnz = true;
                    txtRetEntryNo.Text = DbModule.getEntryNo("debitNoteNo", DbModule.loginLocationId);
                    chkAuto.Visible = false;
                    dtpPurDate.Enabled = false;

                    // Puts the return versions of add, edit and remove into the same tabBottom
                    // cells (columns 0, 1 and 2 of row 1) the normal buttons had.
                    tabBottom.Controls.Remove(btnAdd);
                    tabBottom.Controls.Add(btnRetAdd, 0, 1);
                    btnRetAdd.Dock = DockStyle.Fill;
                    tabBottom.Controls.Remove(btnEdit);
                    tabBottom.Controls.Add(btnRetEdit, 1, 1);
                    btnRetEdit.Dock = DockStyle.Fill;
                    tabBottom.Controls.Remove(btnRemove);
                    tabBottom.Controls.Add(btnRetRemove, 2, 1);
                    btnRetRemove.Dock = DockStyle.Fill;
                }
            }
            catch (Exception)
            {
            }
            try
            {
                pageType = 1;
                // The check is case-sensitive, so "ptnrPurchase" does not contain "purchase" and
                // needs its own test. For either tag, edit and remove start disabled.
                if (this.Tag.ToString().Contains("purchase") || this.Tag.ToString().Contains("ptnrPurchase"))
                {
                    btnRemove.Visible = true;
                    btnRetRemove.Visible = false;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                    // Each control's Left is derived from the one before it, so the order of these
                    // lines matters. Moving or resizing an earlier control shifts all later ones.
                    cmbSupplier.Left = cmbCustomerType.Left + cmbCustomerType.Width + 5;
                    txtEntryNo.Left = cmbSupplier.Left + cmbSupplier.Width + 100;
                    btnSearch.Left = txtEntryNo.Left + txtEntryNo.Width + 5;
                    chkInterState.Left = btnSearch.Left + btnSearch.Width + 50;
                    dtpPurDate.Left = chkInterState.Left + chkInterState.Width + 50;
                    if (this.Tag.ToString().Contains("ptnrPurchase"))
                    {
                        // Partner purchase variant: widens the supplier box to 300, relabels it as
                        // the material source and the entry number as a reference number, and
                        // hides the category combo and its label.
                        cmbSupplier.Width = 300;
                        lblSupplier.Text = "* Material from";
                        cmbSupplier.Left = cmbCustomerType.Left + 5;
                        lblSupplier.Left = lblSupplierType.Left + 40;
                        txtEntryNo.Left = cmbSupplier.Left + cmbSupplier.Width + 15;
                        lblEntryNo.Left = txtEntryNo.Left + 10;
                        cmbCustomerType.Top = txtEntryNo.Top;
                        btnSearch.Left = txtEntryNo.Left + txtEntryNo.Width + 2;
                        cmbCustomerType.Visible = false;
                        lblSupplierType.Visible = false;
                        lblEntryNo.Text = "* Ref No";
                        chkAuto.Left = btnSearch.Left + btnSearch.Width + 5;
                    }
                    else
                    {
                        // Plain purchase: aligns the labels with their boxes, then widens the
                        // supplier box by 70 and matches its label to that width.
                        lblSupplier.Left = cmbSupplier.Left;
                        lblEntryNo.Left = txtEntryNo.Left;
                        cmbSupplier.Width = cmbSupplier.Width + 70;
                        lblSupplier.Width = cmbSupplier.Width;
                    }
                }
                else
                {
                    // Pages other than purchase relabel the expense and received fields.
                    lblExpenses.Text = "Exp Rcvd";
                    lblReceived.Text = "Returned By";
                }
                // Sizes both grids from the index fields: 29 columns for g1 and 17 for g2.
                g1.ColumnCount = bhp + 1;
                txtSl.Text = "1";
                g2.ColumnCount = fr + 1;
                /*-----Display or Use MRP Id -----------*/
                string showMfgInPp = System.Configuration.ConfigurationManager.AppSettings["showMfgInPp"];
                string showMrpInPp = System.Configuration.ConfigurationManager.AppSettings["showMrpInPp"].ToString();
                alignControls(showBatchExpiry, showCCcode, showSalesDiscRateInPurchase, showFreeInPurchase, showMrpInPp, showMfgInPp);
                g1.DefaultCellStyle.BackColor = Color.Ivory;
                g1.GridColor = Color.Bisque;
                g1.DefaultCellStyle.ForeColor = Color.Black;
                g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
                g2.EditMode = DataGridViewEditMode.EditProgrammatically;
                string showStockInPp = System.Configuration.ConfigurationManager.AppSettings["showStockInPp"];
                string showPurRateInPp = System.Configuration.ConfigurationManager.AppSettings["showPurRateInPp"];
                string showLCostInPp = System.Configuration.ConfigurationManager.AppSettings["showLCostInPp"];
                string showTaxRateInPp = System.Configuration.ConfigurationManager.AppSettings["showTaxRateInPp"];
                string showBhMustInPp = System.Configuration.ConfigurationManager.AppSettings["showBhMustInPp"];
                string showCatalogueCodeInPp = System.Configuration.ConfigurationManager.AppSettings["showCatalogueCodeInPp"];
                string showRackNoInPp = System.Configuration.ConfigurationManager.AppSettings["showRackNoInPp"];
                //---------ListView Header (lvwDetails)-------------
                lvwDetails.Columns.Add("Code", 60, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Cy Code", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("ItemId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("IgId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add(lblIt.Text, 180, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Pack", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Mfg Co", (showMfgInPp.Equals("1")) ? 70 : 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Rate", 70, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Unit[P]", 90, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add(lblMic.Text, showCatalogueCodeInPp.Equals("1") ? 70 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Stock", showStockInPp.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("BH", showBhMustInPp.Equals("1") ? 40 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Unit", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Rack No", showRackNoInPp.Equals("1") ? 90 : 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("M R P", showMrpInPp.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("P/Rate", showPurRateInPp.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("L/Cost", showLCostInPp.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Tx[%]", showTaxRateInPp.Equals("1") ? 60 : 0, HorizontalAlignment.Center);
                // g2 keeps one row. It is edited only from code, per the EditMode set above.
                g2.RowCount = 1;

                //-------------------------------------- DataGrid View Header for Item Detail ------------
                g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g2.ColumnHeadersHeight = 22;
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                // Parameters are declared once with types. Only @pIgCode and @pItemId need values
                // per call; the location, decimal count and inventory flag are fixed here.
                cmdIc.CommandText = "itemDetails_on_igCode_itemId";
                cmdIc.Parameters.Clear();
                cmdIc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdIc.Parameters.Add("@pItemId", SqlDbType.Int, 0);
                cmdIc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdIc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                cmdIc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                mainPgbar.Value = 90;
                // Item list query by company code (up to 5 characters) and item group code, with
                // the same fixed location, decimal count and inventory flag.
                cmdCc.CommandText = "itemDetails_on_igCode_for_lvw";
                cmdCc.Parameters.Clear();
                cmdCc.Parameters.Add("@pCyCode", SqlDbType.VarChar, 5);
                cmdCc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdCc.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdCc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                cmdCc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                // Batch number query. Item id, group id and the cut-off date are left for later
                // calls to set.
                cmdBhNos.CommandText = "select_batchNos_on_itemId_IgId";
                cmdBhNos.Parameters.Clear();
                cmdBhNos.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdBhNos.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdBhNos.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdBhNos.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime);
                cmdBhNos.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                mainPgbar.Value = 90;
                // Resolves a batch id from item id, group id and batch number at the login
                // location.
                cmdBhId.CommandText = "select_batchId_on_itemId_IgId_batchNo";
                cmdBhId.Parameters.Clear();
                cmdBhId.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdBhId.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdBhId.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdBhId.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                // Item lookup by catalogue code, with the same fixed location, decimal count and
                // inventory flag as the other item queries.
                cmdCgc.CommandText = "itemDetails_on_CatelogCode";
                cmdCgc.Parameters.Clear();
                cmdCgc.Parameters.Add("@pCatelogCode", SqlDbType.VarChar);
                cmdCgc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCgc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                cmdCgc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                /*----------------Load item details on Item-----------*/
                cmdItem.CommandText = "itemDetails_on_item";
                // Item lookup by item text; only @pItem changes per call.
                cmdItem.Parameters.Clear();
                cmdItem.Parameters.Add("@pItem", SqlDbType.VarChar);
                cmdItem.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdItem.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                cmdItem.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                mainPgbar.Value = 90;
                //-------------------BatchNos (lvwBatchNos) Header------------
                lvwBatchNos.Columns.Add("Batch#", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Expiry", 90, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("M R P", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Stock", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Discount[R]", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("batchId", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Mfg Code", 86, HorizontalAlignment.Left);
                // Manufacturer pop-up. MakerId is hidden at zero width but kept as the third
                // column.
                lvwMfg.Columns.Add("Code", 80, HorizontalAlignment.Left);
                lvwMfg.Columns.Add("Mfg Co", 180, HorizontalAlignment.Left);
                lvwMfg.Columns.Add("MakerId", 0, HorizontalAlignment.Left);

                // Manufacturer search by a code pattern; only @pCode is set per call.
                cmdMfg.CommandText = "get_mfg_details_on_code_like";
                cmdMfg.Parameters.Clear();
                cmdMfg.Parameters.Add("@pCode", SqlDbType.VarChar);
                mainPgbar.Value = 100;
                // Manufacturer codes are typed in upper case.
                txtMfg.CharacterCasing = CharacterCasing.Upper;
                // The MRP box reuses the quantity key filter. Every entry box below shares
                // txtIc_KeyUp, so that one handler must work out which box raised the event from
                // its sender.
                txtMrp.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
                txtCy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtQy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtMfg.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtRt.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtBh.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtDc.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtDr.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtTx.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtEy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtFr.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtMrp.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                // Clears oldEntryNo so the first search is not compared against a stale entry
                // number.
                oldEntryNo = "";
                lvwDetails.Left = txtIc.Left - 2;
                lvwMfg.Left = txtMfg.Left - 2;
                try
                {
                    // Numbers the first row "1" and runs the cell click handler for it, as a user
                    // click would. Any failure here is ignored, so the rest of the load still
                    // runs.
                    g1.Rows[0].Cells[sl].Value = "1";
                    txtSl.Text = "1";
                    txtEntryNo.Focus();
                    g1.CurrentCell = g1.Rows[0].Cells[sl];
                    g1_CellClick(sender, new DataGridViewCellEventArgs(sl, 0));
                }
                catch (Exception) { }
                // Returns mode fetches the debit note number again and keeps it in
                // oldReturnEntryNo. Purchase mode enables add and disables the return buttons.
                if (returnz)
                {
                    txtRetEntryNo.Text = DbModule.getEntryNo("debitNoteNo", DbModule.loginLocationId);
                    oldReturnEntryNo = txtRetEntryNo.Text;
                }
                else
                {
                    btnAdd.Enabled = true;
                    btnRetEdit.Enabled = false;
                    btnRetRemove.Enabled = false;
                }
                // Moves both item search option buttons to the top edge of their container.
                optItemCode2Product.Top = 1;
                optName2Product.Top = 1;
                // The product tab is removed only when showProdTabInPurchase returned "0".
                if (tabPage2.Tag.ToString().Equals("0"))
                {
                    tabControl1.TabPages.Remove(tabPage2);
                }

                // Both pickers use a dd-MM-yyyy display and start at CModule.systemDate, not the
                // machine clock.
                dtpPurDate.Format = DateTimePickerFormat.Custom;
                dtpPurDate.CustomFormat = "dd-MM-yyyy";
                dtpPurDate.Text = CModule.systemDate.ToLongDateString();
                dtpReturnDate.Format = DateTimePickerFormat.Custom;
                dtpReturnDate.CustomFormat = "dd-MM-yyyy";
                dtpReturnDate.Text = CModule.systemDate.ToLongDateString();
                // Each pop-up list is placed just below its entry box and starts hidden. It is
                // shown only while that box is being searched.
                lvwDetails.Left = txtIc.Left;
                lvwDetails.Top = txtIc.Top + txtIc.Height;
                lvwDetails.ForeColor = Color.Blue;
                //------Hide Grid on Load-----
                lvwDetails.GridLines = true;
                lvwDetails.Visible = false;
                //---batchNoList--
                lvwBatchNos.Left = txtBh.Left;
                lvwBatchNos.Top = txtBh.Top + txtBh.Height;
                lvwBatchNos.ForeColor = Color.Blue;
                //------Hide Grid on Load-----
                lvwBatchNos.GridLines = true;
                lvwBatchNos.Visible = false;
                lvwMfg.Left = txtMfg.Left;
                lvwMfg.Top = txtMfg.Top + txtMfg.Height;
                lvwMfg.ForeColor = Color.Blue;
                //------Hide Grid on Load-----
                lvwMfg.GridLines = true;
                lvwMfg.Visible = false;
                // The item pop-up is made 10 pixels shorter than g1.
                lvwDetails.Height = g1.Height - 10;

                //--------------BackGround Image-------------
                try
                {
                    // The image file depends on DbModule.rensalin. If loading fails, the
                    // background stays unchanged and lvwDetails keeps its position under the code
                    // box.
                    this.BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                    gpbMain.BackgroundImage = this.BackgroundImage;
                    lvwDetails.Top = g1.Top + 5;
                }
                catch (Exception) { }
            }
            catch (Exception)
            {
            }
            try
            {
                // Column offsets come from the config file. A missing key leaves the text box
                // empty, since assigning null to TextBox.Text gives an empty string.
                txtProductNameOffset.Text = System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurProd"];
                txtRateOffset.Text = System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurRate"];
                txtCodeOffset.Text = System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurCode"];
                txtQtyOffset.Text = System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurQty"];
                txtTaxOffset.Text = System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurTax"];
                txtAmtOffset.Text = System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurAmt"];
            }
            catch (Exception)
            { }
            // Each of the three blocks above catches its own exceptions, so the bar is hidden even
            // when a block stops early.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Reacts only to Enter. With text in the code box, it loads the matching items into the
        /// pop-up and moves focus there.
        /// </summary>
        private void txtIc_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (!txtIc.Text.Equals(""))
                    {
                        fillItemDetails(txtIc.Text, true);
                        // listViewActive is true only while focus moves to the list, so focus
                        // handlers that check it can tell this move apart from a user click.
                        listViewActive = true;
                        lvwDetails.Focus();
                        listViewActive = false;
                    }
                    else if (char.IsLetter(e.KeyChar) || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                    {
                        // With an empty box the key is '\r', which char.IsControl accepts, so
                        // Enter is left unhandled and passes through.
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception) { }
        }
    } //~EOF
}
