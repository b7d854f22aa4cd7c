namespace School
{
    partial class Purchases
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The header (tabTop), the entry row (tabMiddle, whose layout column is the g1 column + 1),
        /// the item grid g1 with the totals strip g2 under it, and the totals and buttons (tabBottom)
        /// on the first tab; the product tab; the material list and the column offsets on the third.
        /// The return buttons have no place until return mode puts them where Save/Edit/Remove sit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gpbMain = new System.Windows.Forms.GroupBox();
            this.flpStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.lvwDetails = new System.Windows.Forms.ListView();
            this.lvwBatchNos = new System.Windows.Forms.ListView();
            this.lvwMfg = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.opnDesignFile2 = new System.Windows.Forms.OpenFileDialog();
            this.dtpPurDate = new DateTimePicker();
            this.dtpReturnDate = new DateTimePicker();
            this.pnlOpt = new System.Windows.Forms.Panel();
            this.optItemCode2Product = new System.Windows.Forms.RadioButton();
            this.optName2Product = new System.Windows.Forms.RadioButton();
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblSupplierType = new System.Windows.Forms.Label();
            this.cmbCustomerType = new System.Windows.Forms.ComboBox();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.lblEntryNo = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.chkInterState = new System.Windows.Forms.CheckBox();
            this.lblRetEntryNo = new System.Windows.Forms.Label();
            this.txtRetEntryNo = new System.Windows.Forms.TextBox();
            this.chkAuto2 = new System.Windows.Forms.CheckBox();
            this.btnRetSearch = new System.Windows.Forms.Button();
            this.lblReturnDate = new System.Windows.Forms.Label();
            this.btnDeleteRet = new System.Windows.Forms.Button();
            this.lblReceived = new System.Windows.Forms.Label();
            this.cmbEmpNo = new System.Windows.Forms.ComboBox();
            this.btnNewSupplier = new System.Windows.Forms.Button();
            this.btnNewItem = new System.Windows.Forms.Button();
            this.btnMfgCo = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tabMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.labelSl = new System.Windows.Forms.Label();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.labelCy = new System.Windows.Forms.Label();
            this.txtCy = new System.Windows.Forms.TextBox();
            this.labelIc = new System.Windows.Forms.Label();
            this.txtIc = new System.Windows.Forms.TextBox();
            this.lblMfg = new System.Windows.Forms.Label();
            this.txtMfg = new System.Windows.Forms.TextBox();
            this.labelQy = new System.Windows.Forms.Label();
            this.txtQy = new System.Windows.Forms.TextBox();
            this.labelRt = new System.Windows.Forms.Label();
            this.txtRt = new System.Windows.Forms.TextBox();
            this.lblMrp = new System.Windows.Forms.Label();
            this.txtMrp = new System.Windows.Forms.TextBox();
            this.lblBh = new System.Windows.Forms.Label();
            this.txtBh = new System.Windows.Forms.TextBox();
            this.lblEy = new System.Windows.Forms.Label();
            this.txtEy = new System.Windows.Forms.TextBox();
            this.lblDr = new System.Windows.Forms.Label();
            this.txtDr = new System.Windows.Forms.TextBox();
            this.labelDc = new System.Windows.Forms.Label();
            this.txtDc = new System.Windows.Forms.TextBox();
            this.labelTx = new System.Windows.Forms.Label();
            this.txtTx = new System.Windows.Forms.TextBox();
            this.labelAm = new System.Windows.Forms.Label();
            this.txtAm = new System.Windows.Forms.TextBox();
            this.lblIt = new System.Windows.Forms.Label();
            this.txtIt = new System.Windows.Forms.TextBox();
            this.lblUt = new System.Windows.Forms.Label();
            this.txtUt = new System.Windows.Forms.TextBox();
            this.lblMic = new System.Windows.Forms.Label();
            this.txtMic = new System.Windows.Forms.TextBox();
            this.lblFr = new System.Windows.Forms.Label();
            this.txtFr = new System.Windows.Forms.TextBox();
            this.txtBn = new System.Windows.Forms.TextBox();
            this.tabBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lblDetails = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnRetAdd = new System.Windows.Forms.Button();
            this.btnRetEdit = new System.Windows.Forms.Button();
            this.btnRetRemove = new System.Windows.Forms.Button();
            this.lblExpenses = new System.Windows.Forms.Label();
            this.txtExp2Party = new System.Windows.Forms.TextBox();
            this.labelExp2LocaL = new System.Windows.Forms.Label();
            this.txtExp2LocaL = new System.Windows.Forms.TextBox();
            this.labelExpFrmParty = new System.Windows.Forms.Label();
            this.txtExpFrmParty = new System.Windows.Forms.TextBox();
            this.labelLessRs = new System.Windows.Forms.Label();
            this.txtLessRs = new System.Windows.Forms.TextBox();
            this.labelTaxRs = new System.Windows.Forms.Label();
            this.txtTaxRs = new System.Windows.Forms.TextBox();
            this.labelAst = new System.Windows.Forms.Label();
            this.txtAst = new System.Windows.Forms.TextBox();
            this.labelPaid = new System.Windows.Forms.Label();
            this.txtPaid = new System.Windows.Forms.TextBox();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblLogOn = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblInvoiceHelp = new System.Windows.Forms.Label();
            this.lblHover = new System.Windows.Forms.Label();
            this.lblExp = new System.Windows.Forms.Label();
            this.lblExp2 = new System.Windows.Forms.Label();
            this.cmdSearch2 = new System.Windows.Forms.Button();
            this.lblDesignFile = new System.Windows.Forms.Label();
            this.txtDesignFile = new System.Windows.Forms.TextBox();
            this.btnDesign = new System.Windows.Forms.Button();
            this.btnDesignSubmit = new System.Windows.Forms.Button();
            this.btnShowList = new System.Windows.Forms.Button();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.grpOffsets = new System.Windows.Forms.GroupBox();
            this.lblProductNameOffset = new System.Windows.Forms.Label();
            this.txtProductNameOffset = new System.Windows.Forms.TextBox();
            this.lblRateOffset = new System.Windows.Forms.Label();
            this.txtRateOffset = new System.Windows.Forms.TextBox();
            this.lblCodeOffset = new System.Windows.Forms.Label();
            this.txtCodeOffset = new System.Windows.Forms.TextBox();
            this.lblQtyOffset = new System.Windows.Forms.Label();
            this.txtQtyOffset = new System.Windows.Forms.TextBox();
            this.lblTaxOffset = new System.Windows.Forms.Label();
            this.txtTaxOffset = new System.Windows.Forms.TextBox();
            this.lblAmtOffset = new System.Windows.Forms.Label();
            this.txtAmtOffset = new System.Windows.Forms.TextBox();
            this.btnOKLocal = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.gpbMain.SuspendLayout();
            this.tabTop.SuspendLayout();
            this.tabMiddle.SuspendLayout();
            this.tabBottom.SuspendLayout();
            this.flpStatus.SuspendLayout();
            this.pnlOpt.SuspendLayout();
            this.grpOffsets.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabTop
            // 
            this.tabTop.ColumnCount = 13;
            this.tabTop.RowCount = 2;
            this.tabTop.Name = "tabTop";
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.00F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.00F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            // 
            // lblSupplierType
            // 
            this.lblSupplierType.AutoSize = false;
            this.lblSupplierType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupplierType.Name = "lblSupplierType";
            this.lblSupplierType.Text = "Supplier Type";
            this.lblSupplierType.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cmbCustomerType
            // 
            this.cmbCustomerType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCustomerType.Name = "cmbCustomerType";
            this.cmbCustomerType.SelectedIndexChanged += new System.EventHandler(this.cmbSuppliertype_SelectedIndexChanged);
            // 
            // lblSupplier
            // 
            this.lblSupplier.AutoSize = false;
            this.lblSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Text = "* Supplier";
            this.lblSupplier.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblSupplier.Click += new System.EventHandler(this.lblSupplier_Click);
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Tag = "0";
            this.cmbSupplier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSupplier_KeyPress);
            this.cmbSupplier.Leave += new System.EventHandler(this.cmbSupplier_Leave);
            // 
            // lblEntryNo
            // 
            this.lblEntryNo.AutoSize = false;
            this.lblEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEntryNo.Name = "lblEntryNo";
            this.lblEntryNo.Text = "* Inv No";
            this.lblEntryNo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblEntryNo.MouseHover += new System.EventHandler(this.lblEntryNo_MouseHover);
            // 
            // txtEntryNo
            // 
            this.txtEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Tag = "0";
            this.txtEntryNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEntryNo_KeyPress);
            this.txtEntryNo.MouseHover += new System.EventHandler(this.txtEntryNo_MouseHover);
            this.txtEntryNo.MouseLeave += new System.EventHandler(this.txtEntryNo_MouseLeave);
            // 
            // chkAuto
            // 
            this.chkAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Text = "Auto";
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // chkInterState
            // 
            this.chkInterState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkInterState.Name = "chkInterState";
            this.chkInterState.Text = "Inter State";
            // 
            // dtpPurDate
            // 
            this.dtpPurDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpPurDate.Name = "dtpPurDate";
            this.dtpPurDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
            // 
            // lblRetEntryNo
            // 
            this.lblRetEntryNo.AutoSize = false;
            this.lblRetEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRetEntryNo.Name = "lblRetEntryNo";
            this.lblRetEntryNo.Text = "* Return Ref#";
            this.lblRetEntryNo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtRetEntryNo
            // 
            this.txtRetEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRetEntryNo.Name = "txtRetEntryNo";
            this.txtRetEntryNo.Tag = "0";
            // 
            // chkAuto2
            // 
            this.chkAuto2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto2.Name = "chkAuto2";
            this.chkAuto2.Text = "Auto";
            this.chkAuto2.Checked = true;
            // 
            // btnRetSearch
            // 
            this.btnRetSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetSearch.Name = "btnRetSearch";
            this.btnRetSearch.Text = "Search";
            this.btnRetSearch.UseVisualStyleBackColor = true;
            this.btnRetSearch.Click += new System.EventHandler(this.btnReturnSearch_Click);
            // 
            // lblReturnDate
            // 
            this.lblReturnDate.AutoSize = false;
            this.lblReturnDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReturnDate.Name = "lblReturnDate";
            this.lblReturnDate.Text = "Return Date";
            this.lblReturnDate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // dtpReturnDate
            // 
            this.dtpReturnDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpReturnDate.Name = "dtpReturnDate";
            this.dtpReturnDate.ValueChanged += new System.EventHandler(this.dtpReturnDate_ValueChanged);
            // 
            // btnDeleteRet
            // 
            this.btnDeleteRet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteRet.Name = "btnDeleteRet";
            this.btnDeleteRet.Text = "Delete Ret";
            this.btnDeleteRet.UseVisualStyleBackColor = true;
            this.btnDeleteRet.Click += new System.EventHandler(this.btnDeleteRet_Click);
            // 
            // lblReceived
            // 
            this.lblReceived.AutoSize = false;
            this.lblReceived.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Text = "Received By";
            this.lblReceived.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cmbEmpNo
            // 
            this.cmbEmpNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEmpNo.Name = "cmbEmpNo";
            // 
            // optItemCode2Product
            // 
            this.optItemCode2Product.Location = new System.Drawing.Point(2, 1);
            this.optItemCode2Product.Size = new System.Drawing.Size(55, 20);
            this.optItemCode2Product.Name = "optItemCode2Product";
            this.optItemCode2Product.Text = "Code";
            this.optItemCode2Product.Checked = true;
            this.optItemCode2Product.Tag = "C";
            // 
            // optName2Product
            // 
            this.optName2Product.Location = new System.Drawing.Point(58, 1);
            this.optName2Product.Size = new System.Drawing.Size(60, 20);
            this.optName2Product.Name = "optName2Product";
            this.optName2Product.Text = "Name";
            // 
            // pnlOpt
            // 
            this.pnlOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOpt.Name = "pnlOpt";
            this.pnlOpt.Controls.Add(this.optItemCode2Product);
            this.pnlOpt.Controls.Add(this.optName2Product);
            // 
            // btnNewSupplier
            // 
            this.btnNewSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewSupplier.Name = "btnNewSupplier";
            this.btnNewSupplier.Text = "New Supplier";
            this.btnNewSupplier.UseVisualStyleBackColor = true;
            this.btnNewSupplier.Click += new System.EventHandler(this.btnNewSupplier_Click);
            // 
            // btnNewItem
            // 
            this.btnNewItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewItem.Name = "btnNewItem";
            this.btnNewItem.Text = "New Item";
            this.btnNewItem.UseVisualStyleBackColor = true;
            this.btnNewItem.Click += new System.EventHandler(this.btnNewItem_Click);
            // 
            // btnMfgCo
            // 
            this.btnMfgCo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMfgCo.Name = "btnMfgCo";
            this.btnMfgCo.Text = "Mfg Co";
            this.btnMfgCo.UseVisualStyleBackColor = true;
            this.btnMfgCo.Click += new System.EventHandler(this.btnMfgCo_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "Search Items";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            this.tabTop.Controls.Add(this.lblSupplierType, 0, 0);
            this.tabTop.Controls.Add(this.cmbCustomerType, 0, 1);
            this.tabTop.Controls.Add(this.lblSupplier, 1, 0);
            this.tabTop.Controls.Add(this.cmbSupplier, 1, 1);
            this.tabTop.Controls.Add(this.lblEntryNo, 2, 0);
            this.tabTop.Controls.Add(this.txtEntryNo, 2, 1);
            this.tabTop.Controls.Add(this.chkAuto, 3, 0);
            this.tabTop.Controls.Add(this.btnSearch, 3, 1);
            this.tabTop.Controls.Add(this.chkInterState, 4, 0);
            this.tabTop.Controls.Add(this.dtpPurDate, 4, 1);
            this.tabTop.Controls.Add(this.lblRetEntryNo, 5, 0);
            this.tabTop.Controls.Add(this.txtRetEntryNo, 5, 1);
            this.tabTop.Controls.Add(this.chkAuto2, 6, 0);
            this.tabTop.Controls.Add(this.btnRetSearch, 6, 1);
            this.tabTop.Controls.Add(this.lblReturnDate, 7, 0);
            this.tabTop.Controls.Add(this.dtpReturnDate, 7, 1);
            this.tabTop.Controls.Add(this.btnDeleteRet, 8, 0);
            this.tabTop.Controls.Add(this.lblReceived, 9, 0);
            this.tabTop.Controls.Add(this.cmbEmpNo, 9, 1);
            this.tabTop.Controls.Add(this.pnlOpt, 10, 0);
            this.tabTop.Controls.Add(this.linkLabel1, 10, 1);
            this.tabTop.Controls.Add(this.btnNewSupplier, 11, 0);
            this.tabTop.Controls.Add(this.btnNewItem, 11, 1);
            this.tabTop.Controls.Add(this.btnMfgCo, 12, 1);
            // 
            // tabTop
            // 
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop.Height = 50;
            // 
            // tabMiddle
            // 
            this.tabMiddle.ColumnCount = 18;
            this.tabMiddle.RowCount = 2;
            this.tabMiddle.Name = "tabMiddle";
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60.00F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46.00F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            // 
            // cmdPlus
            // 
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Text = "X";
            this.cmdPlus.UseVisualStyleBackColor = true;
            this.cmdPlus.Click += new System.EventHandler(this.cmdPlus_Click);
            this.cmdPlus.Size = new System.Drawing.Size(24, 20);
            this.cmdPlus.Margin = new System.Windows.Forms.Padding(2);
            this.tabMiddle.Controls.Add(this.cmdPlus, 0, 1);
            // 
            // labelSl
            // 
            this.labelSl.AutoSize = false;
            this.labelSl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSl.Name = "labelSl";
            this.labelSl.Text = "S#";
            this.labelSl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtSl
            // 
            this.txtSl.Name = "txtSl";
            this.txtSl.Text = "1";
            this.txtSl.MinimumSize = new System.Drawing.Size(24, 20);
            this.txtSl.Size = new System.Drawing.Size(24, 20);
            this.tabMiddle.Controls.Add(this.labelSl, 1, 0);
            this.tabMiddle.Controls.Add(this.txtSl, 1, 1);
            // 
            // labelCy
            // 
            this.labelCy.AutoSize = false;
            this.labelCy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCy.Name = "labelCy";
            this.labelCy.Text = "Cy";
            this.labelCy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtCy
            // 
            this.txtCy.Name = "txtCy";
            this.txtCy.MinimumSize = new System.Drawing.Size(30, 20);
            this.txtCy.Size = new System.Drawing.Size(30, 20);
            this.tabMiddle.Controls.Add(this.labelCy, 2, 0);
            this.tabMiddle.Controls.Add(this.txtCy, 2, 1);
            // 
            // labelIc
            // 
            this.labelIc.AutoSize = false;
            this.labelIc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelIc.Name = "labelIc";
            this.labelIc.Text = "Code";
            this.labelIc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtIc
            // 
            this.txtIc.Name = "txtIc";
            this.txtIc.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtIc.Size = new System.Drawing.Size(58, 20);
            this.tabMiddle.Controls.Add(this.labelIc, 3, 0);
            this.tabMiddle.Controls.Add(this.txtIc, 3, 1);
            // 
            // lblMfg
            // 
            this.lblMfg.AutoSize = false;
            this.lblMfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMfg.Name = "lblMfg";
            this.lblMfg.Text = "Mfg";
            this.lblMfg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtMfg
            // 
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtMfg.Size = new System.Drawing.Size(44, 20);
            this.tabMiddle.Controls.Add(this.lblMfg, 4, 0);
            this.tabMiddle.Controls.Add(this.txtMfg, 4, 1);
            // 
            // labelQy
            // 
            this.labelQy.AutoSize = false;
            this.labelQy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelQy.Name = "labelQy";
            this.labelQy.Text = "Qty";
            this.labelQy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtQy
            // 
            this.txtQy.Name = "txtQy";
            this.txtQy.Text = "0";
            this.txtQy.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtQy.Size = new System.Drawing.Size(44, 20);
            this.tabMiddle.Controls.Add(this.labelQy, 5, 0);
            this.tabMiddle.Controls.Add(this.txtQy, 5, 1);
            // 
            // labelRt
            // 
            this.labelRt.AutoSize = false;
            this.labelRt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRt.Name = "labelRt";
            this.labelRt.Text = "Rate";
            this.labelRt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtRt
            // 
            this.txtRt.Name = "txtRt";
            this.txtRt.Text = "0.00";
            this.txtRt.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtRt.Size = new System.Drawing.Size(54, 20);
            this.tabMiddle.Controls.Add(this.labelRt, 6, 0);
            this.tabMiddle.Controls.Add(this.txtRt, 6, 1);
            // 
            // lblMrp
            // 
            this.lblMrp.AutoSize = false;
            this.lblMrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMrp.Name = "lblMrp";
            this.lblMrp.Text = "M R P";
            this.lblMrp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtMrp
            // 
            this.txtMrp.Name = "txtMrp";
            this.txtMrp.Text = "0.00";
            this.txtMrp.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtMrp.Size = new System.Drawing.Size(54, 20);
            this.tabMiddle.Controls.Add(this.lblMrp, 7, 0);
            this.tabMiddle.Controls.Add(this.txtMrp, 7, 1);
            // 
            // lblBh
            // 
            this.lblBh.AutoSize = false;
            this.lblBh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBh.Name = "lblBh";
            this.lblBh.Text = "Batch#";
            this.lblBh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtBh
            // 
            this.txtBh.Name = "txtBh";
            this.txtBh.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtBh.Size = new System.Drawing.Size(64, 20);
            this.tabMiddle.Controls.Add(this.lblBh, 8, 0);
            this.tabMiddle.Controls.Add(this.txtBh, 8, 1);
            // 
            // lblEy
            // 
            this.lblEy.AutoSize = false;
            this.lblEy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEy.Name = "lblEy";
            this.lblEy.Text = "MM/YY";
            this.lblEy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtEy
            // 
            this.txtEy.Name = "txtEy";
            this.txtEy.Text = "00/00";
            this.txtEy.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtEy.Size = new System.Drawing.Size(44, 20);
            this.tabMiddle.Controls.Add(this.lblEy, 9, 0);
            this.tabMiddle.Controls.Add(this.txtEy, 9, 1);
            // 
            // lblDr
            // 
            this.lblDr.AutoSize = false;
            this.lblDr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDr.Name = "lblDr";
            this.lblDr.Text = "Disc%";
            this.lblDr.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtDr
            // 
            this.txtDr.Name = "txtDr";
            this.txtDr.Text = "0.00";
            this.txtDr.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtDr.Size = new System.Drawing.Size(44, 20);
            this.tabMiddle.Controls.Add(this.lblDr, 10, 0);
            this.tabMiddle.Controls.Add(this.txtDr, 10, 1);
            // 
            // labelDc
            // 
            this.labelDc.AutoSize = false;
            this.labelDc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDc.Name = "labelDc";
            this.labelDc.Text = "Disc Rs";
            this.labelDc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtDc
            // 
            this.txtDc.Name = "txtDc";
            this.txtDc.Text = "0.00";
            this.txtDc.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtDc.Size = new System.Drawing.Size(50, 20);
            this.tabMiddle.Controls.Add(this.labelDc, 11, 0);
            this.tabMiddle.Controls.Add(this.txtDc, 11, 1);
            // 
            // labelTx
            // 
            this.labelTx.AutoSize = false;
            this.labelTx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTx.Name = "labelTx";
            this.labelTx.Text = "Tax Rs";
            this.labelTx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtTx
            // 
            this.txtTx.Name = "txtTx";
            this.txtTx.Text = "0.00";
            this.txtTx.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtTx.Size = new System.Drawing.Size(50, 20);
            this.tabMiddle.Controls.Add(this.labelTx, 12, 0);
            this.tabMiddle.Controls.Add(this.txtTx, 12, 1);
            // 
            // labelAm
            // 
            this.labelAm.AutoSize = false;
            this.labelAm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAm.Name = "labelAm";
            this.labelAm.Text = "Amount";
            this.labelAm.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtAm
            // 
            this.txtAm.Name = "txtAm";
            this.txtAm.Text = "0.00";
            this.txtAm.ReadOnly = true;
            this.txtAm.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtAm.Size = new System.Drawing.Size(64, 20);
            this.tabMiddle.Controls.Add(this.labelAm, 13, 0);
            this.tabMiddle.Controls.Add(this.txtAm, 13, 1);
            // 
            // lblIt
            // 
            this.lblIt.AutoSize = false;
            this.lblIt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIt.Name = "lblIt";
            this.lblIt.Text = "Product";
            this.lblIt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtIt
            // 
            this.txtIt.Name = "txtIt";
            this.txtIt.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtIt.Size = new System.Drawing.Size(194, 20);
            this.tabMiddle.Controls.Add(this.lblIt, 14, 0);
            this.tabMiddle.Controls.Add(this.txtIt, 14, 1);
            // 
            // lblUt
            // 
            this.lblUt.AutoSize = false;
            this.lblUt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUt.Name = "lblUt";
            this.lblUt.Text = "Unit";
            this.lblUt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtUt
            // 
            this.txtUt.Name = "txtUt";
            this.txtUt.ReadOnly = true;
            this.txtUt.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtUt.Size = new System.Drawing.Size(50, 20);
            this.tabMiddle.Controls.Add(this.lblUt, 15, 0);
            this.tabMiddle.Controls.Add(this.txtUt, 15, 1);
            // 
            // lblMic
            // 
            this.lblMic.AutoSize = false;
            this.lblMic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMic.Name = "lblMic";
            this.lblMic.Text = "Catalog#";
            this.lblMic.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtMic
            // 
            this.txtMic.Name = "txtMic";
            this.txtMic.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtMic.Size = new System.Drawing.Size(54, 20);
            this.tabMiddle.Controls.Add(this.lblMic, 16, 0);
            this.tabMiddle.Controls.Add(this.txtMic, 16, 1);
            // 
            // lblFr
            // 
            this.lblFr.AutoSize = false;
            this.lblFr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFr.Name = "lblFr";
            this.lblFr.Text = "Free";
            this.lblFr.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtFr
            // 
            this.txtFr.Name = "txtFr";
            this.txtFr.Text = "0.00";
            this.txtFr.MinimumSize = new System.Drawing.Size(40, 20);
            this.txtFr.Size = new System.Drawing.Size(40, 20);
            this.tabMiddle.Controls.Add(this.lblFr, 17, 0);
            this.tabMiddle.Controls.Add(this.txtFr, 17, 1);
            // 
            // txtBn
            // 
            this.txtBn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBn.Name = "txtBn";
            this.txtBn.Visible = false;
            this.txtBn.Dock = System.Windows.Forms.DockStyle.None;
            this.txtBn.Size = new System.Drawing.Size(50, 20);
            // 
            // tabMiddle
            // 
            this.tabMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabMiddle.Height = 44;
            this.txtSl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSl_KeyPress);
            this.txtCy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCy_KeyPress);
            this.txtCy.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtIc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIc_KeyPress);
            this.txtIc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtIc.Leave += new System.EventHandler(this.txtIc_Leave);
            this.txtIc.Enter += new System.EventHandler(this.txtIc_Enter);
            this.txtIc.MouseHover += new System.EventHandler(this.txtIc_MouseHover);
            this.txtMfg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMfg_KeyPress);
            this.txtMfg.Leave += new System.EventHandler(this.txtMfg_Leave);
            this.txtBh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBh_KeyPress);
            this.txtBh.Leave += new System.EventHandler(this.txtBh_Leave);
            this.txtEy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEy_KeyPress);
            this.txtEy.Leave += new System.EventHandler(this.txtEy_Leave);
            this.txtEy.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtQy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtQy.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtQy.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtRt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtRt.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtRt.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtDr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtDr.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtDr.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtDc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtDc.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtDc.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtTx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtTx.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtTx.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtFr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtFr.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtFr.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtMrp.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtMrp.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtIt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIt_KeyPress);
            this.txtIc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // g1
            // 
            this.g1.AllowUserToDeleteRows = false;
            this.g1.AllowUserToResizeRows = false;
            this.g1.ReadOnly = true;
            this.g1.ColumnHeadersVisible = false;
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.g1.ColumnCount = 29;
            this.g1.Columns[0].HeaderText = "S#";
            this.g1.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[0].Frozen = true;
            this.g1.Columns[1].HeaderText = "Cy";
            this.g1.Columns[1].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[1].Frozen = true;
            this.g1.Columns[2].HeaderText = "Code";
            this.g1.Columns[2].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[2].Frozen = true;
            this.g1.Columns[3].HeaderText = "Mfg";
            this.g1.Columns[3].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[3].Frozen = true;
            this.g1.Columns[4].HeaderText = "Qty";
            this.g1.Columns[4].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[4].Frozen = true;
            this.g1.Columns[5].HeaderText = "Rate";
            this.g1.Columns[5].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[5].Frozen = true;
            this.g1.Columns[6].HeaderText = "M R P";
            this.g1.Columns[6].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[7].HeaderText = "Batch#";
            this.g1.Columns[7].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[8].HeaderText = "MM/YY";
            this.g1.Columns[8].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[9].HeaderText = "Disc%";
            this.g1.Columns[9].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[10].HeaderText = "Disc Rs";
            this.g1.Columns[10].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[11].HeaderText = "Tax Rs";
            this.g1.Columns[11].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[12].HeaderText = "Amount";
            this.g1.Columns[12].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[13].HeaderText = "Product";
            this.g1.Columns[13].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[14].HeaderText = "Unit";
            this.g1.Columns[14].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[15].HeaderText = "Catalog#";
            this.g1.Columns[15].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[16].HeaderText = "Free";
            this.g1.Columns[16].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[17].HeaderText = "igId";
            this.g1.Columns[17].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[17].Visible = false;
            this.g1.Columns[18].HeaderText = "ruRatio";
            this.g1.Columns[18].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[18].Visible = false;
            this.g1.Columns[19].HeaderText = "Stock";
            this.g1.Columns[19].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[19].Visible = false;
            this.g1.Columns[20].HeaderText = "mfgPrev";
            this.g1.Columns[20].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[20].Visible = false;
            this.g1.Columns[21].HeaderText = "itemId";
            this.g1.Columns[21].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[21].Visible = false;
            this.g1.Columns[22].HeaderText = "makerId";
            this.g1.Columns[22].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[22].Visible = false;
            this.g1.Columns[23].HeaderText = "batchId";
            this.g1.Columns[23].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[23].Visible = false;
            this.g1.Columns[24].HeaderText = "codePrev";
            this.g1.Columns[24].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[24].Visible = false;
            this.g1.Columns[25].HeaderText = "taxRate";
            this.g1.Columns[25].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[25].Visible = false;
            this.g1.Columns[26].HeaderText = "bhMust";
            this.g1.Columns[26].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[26].Visible = false;
            this.g1.Columns[27].HeaderText = "Inv No";
            this.g1.Columns[27].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[27].Visible = false;
            this.g1.Columns[28].HeaderText = "batchPrev";
            this.g1.Columns[28].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g1.Columns[28].Visible = false;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Name = "g1";
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.g1_MouseDown);
            // 
            // g2
            // 
            this.g2.AllowUserToAddRows = false;
            this.g2.AllowUserToDeleteRows = false;
            this.g2.ReadOnly = true;
            this.g2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g2.ColumnCount = 17;
            this.g2.Columns[0].HeaderText = "";
            this.g2.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[1].HeaderText = "";
            this.g2.Columns[1].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[2].HeaderText = "";
            this.g2.Columns[2].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[3].HeaderText = "";
            this.g2.Columns[3].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[4].HeaderText = "0";
            this.g2.Columns[4].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[5].HeaderText = "";
            this.g2.Columns[5].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[6].HeaderText = "";
            this.g2.Columns[6].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[7].HeaderText = "";
            this.g2.Columns[7].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[8].HeaderText = "";
            this.g2.Columns[8].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[9].HeaderText = "";
            this.g2.Columns[9].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[10].HeaderText = "0";
            this.g2.Columns[10].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[11].HeaderText = "0";
            this.g2.Columns[11].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[12].HeaderText = "0";
            this.g2.Columns[12].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[13].HeaderText = "";
            this.g2.Columns[13].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[14].HeaderText = "";
            this.g2.Columns[14].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[15].HeaderText = "";
            this.g2.Columns[15].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Columns[16].HeaderText = "0";
            this.g2.Columns[16].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.g2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g2.Height = 46;
            this.g2.Name = "g2";
            this.g2.Tag = "0";
            this.g2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellEnter);
            // 
            // lvwDetails
            // 
            this.lvwDetails.FullRowSelect = true;
            this.lvwDetails.HideSelection = false;
            this.lvwDetails.MultiSelect = false;
            this.lvwDetails.View = System.Windows.Forms.View.Details;
            this.lvwDetails.Name = "lvwDetails";
            this.lvwDetails.Size = new System.Drawing.Size(900, 200);
            this.lvwDetails.Visible = false;
            this.lvwDetails.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwDetails_MouseClick);
            this.lvwDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwDetails_KeyPress);
            this.lvwDetails.Leave += new System.EventHandler(this.lvwDetails_Leave);
            // 
            // lvwBatchNos
            // 
            this.lvwBatchNos.FullRowSelect = true;
            this.lvwBatchNos.HideSelection = false;
            this.lvwBatchNos.MultiSelect = false;
            this.lvwBatchNos.View = System.Windows.Forms.View.Details;
            this.lvwBatchNos.Name = "lvwBatchNos";
            this.lvwBatchNos.Size = new System.Drawing.Size(520, 200);
            this.lvwBatchNos.Visible = false;
            this.lvwBatchNos.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwBatchNos_MouseClick);
            this.lvwBatchNos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwBatchNos_KeyPress);
            this.lvwBatchNos.Leave += new System.EventHandler(this.lvwBatchNos_Leave);
            // 
            // lvwMfg
            // 
            this.lvwMfg.FullRowSelect = true;
            this.lvwMfg.HideSelection = false;
            this.lvwMfg.MultiSelect = false;
            this.lvwMfg.View = System.Windows.Forms.View.Details;
            this.lvwMfg.Name = "lvwMfg";
            this.lvwMfg.Size = new System.Drawing.Size(520, 200);
            this.lvwMfg.Visible = false;
            this.lvwMfg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwMfg_MouseClick);
            this.lvwMfg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwMfg_KeyPress);
            this.lvwMfg.Leave += new System.EventHandler(this.lvwMfg_Leave);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem1 });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Insert a Row";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // tabBottom
            // 
            this.tabBottom.ColumnCount = 13;
            this.tabBottom.RowCount = 2;
            this.tabBottom.Name = "tabBottom";
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.00F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.00F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = false;
            this.lblDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Text = "";
            this.lblDetails.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Save";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRetAdd
            // 
            this.btnRetAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetAdd.Name = "btnRetAdd";
            this.btnRetAdd.Text = "Save Return";
            this.btnRetAdd.UseVisualStyleBackColor = true;
            this.btnRetAdd.Click += new System.EventHandler(this.btnRetAdd_Click);
            // 
            // btnRetEdit
            // 
            this.btnRetEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetEdit.Name = "btnRetEdit";
            this.btnRetEdit.Text = "Edit Return";
            this.btnRetEdit.UseVisualStyleBackColor = true;
            this.btnRetEdit.Click += new System.EventHandler(this.btnRetAdd_Click);
            // 
            // btnRetRemove
            // 
            this.btnRetRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetRemove.Name = "btnRetRemove";
            this.btnRetRemove.Text = "Remove Return";
            this.btnRetRemove.UseVisualStyleBackColor = true;
            this.btnRetRemove.Click += new System.EventHandler(this.btnRetRemove_Click);
            // 
            // lblExpenses
            // 
            this.lblExpenses.AutoSize = false;
            this.lblExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExpenses.Name = "lblExpenses";
            this.lblExpenses.Text = "Freight";
            this.lblExpenses.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtExp2Party
            // 
            this.txtExp2Party.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExp2Party.Name = "txtExp2Party";
            this.txtExp2Party.Text = "0.00";
            this.txtExp2Party.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExp2Party.Tag = "0";
            this.tabBottom.Controls.Add(this.lblExpenses, 3, 0);
            this.tabBottom.Controls.Add(this.txtExp2Party, 3, 1);
            // 
            // labelExp2LocaL
            // 
            this.labelExp2LocaL.AutoSize = false;
            this.labelExp2LocaL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExp2LocaL.Name = "labelExp2LocaL";
            this.labelExp2LocaL.Text = "Load/Unload";
            this.labelExp2LocaL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtExp2LocaL
            // 
            this.txtExp2LocaL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExp2LocaL.Name = "txtExp2LocaL";
            this.txtExp2LocaL.Text = "0.00";
            this.txtExp2LocaL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExp2LocaL.Tag = "0";
            this.tabBottom.Controls.Add(this.labelExp2LocaL, 4, 0);
            this.tabBottom.Controls.Add(this.txtExp2LocaL, 4, 1);
            // 
            // labelExpFrmParty
            // 
            this.labelExpFrmParty.AutoSize = false;
            this.labelExpFrmParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExpFrmParty.Name = "labelExpFrmParty";
            this.labelExpFrmParty.Text = "Exp from Party";
            this.labelExpFrmParty.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtExpFrmParty
            // 
            this.txtExpFrmParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExpFrmParty.Name = "txtExpFrmParty";
            this.txtExpFrmParty.Text = "0.00";
            this.txtExpFrmParty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpFrmParty.Tag = "0";
            this.tabBottom.Controls.Add(this.labelExpFrmParty, 5, 0);
            this.tabBottom.Controls.Add(this.txtExpFrmParty, 5, 1);
            // 
            // labelLessRs
            // 
            this.labelLessRs.AutoSize = false;
            this.labelLessRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLessRs.Name = "labelLessRs";
            this.labelLessRs.Text = "Discount";
            this.labelLessRs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtLessRs
            // 
            this.txtLessRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLessRs.Name = "txtLessRs";
            this.txtLessRs.Text = "0.00";
            this.txtLessRs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLessRs.Tag = "0";
            this.tabBottom.Controls.Add(this.labelLessRs, 6, 0);
            this.tabBottom.Controls.Add(this.txtLessRs, 6, 1);
            // 
            // labelTaxRs
            // 
            this.labelTaxRs.AutoSize = false;
            this.labelTaxRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTaxRs.Name = "labelTaxRs";
            this.labelTaxRs.Text = "Tax Rs";
            this.labelTaxRs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtTaxRs
            // 
            this.txtTaxRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTaxRs.Name = "txtTaxRs";
            this.txtTaxRs.Text = "0.00";
            this.txtTaxRs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxRs.Tag = "0";
            this.tabBottom.Controls.Add(this.labelTaxRs, 7, 0);
            this.tabBottom.Controls.Add(this.txtTaxRs, 7, 1);
            // 
            // labelAst
            // 
            this.labelAst.AutoSize = false;
            this.labelAst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAst.Name = "labelAst";
            this.labelAst.Text = "Addl Tax";
            this.labelAst.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtAst
            // 
            this.txtAst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAst.Name = "txtAst";
            this.txtAst.Text = "0.00";
            this.txtAst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAst.Tag = "0";
            this.tabBottom.Controls.Add(this.labelAst, 8, 0);
            this.tabBottom.Controls.Add(this.txtAst, 8, 1);
            // 
            // labelPaid
            // 
            this.labelPaid.AutoSize = false;
            this.labelPaid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPaid.Name = "labelPaid";
            this.labelPaid.Text = "Paid";
            this.labelPaid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtPaid
            // 
            this.txtPaid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.Text = "0.00";
            this.txtPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPaid.Tag = "0";
            this.tabBottom.Controls.Add(this.labelPaid, 9, 0);
            this.tabBottom.Controls.Add(this.txtPaid, 9, 1);
            this.txtExp2Party.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            this.txtExp2Party.Enter += new System.EventHandler(this.txtTotal_Enter);
            this.txtExp2Party.Leave += new System.EventHandler(this.txtTotal_Leave);
            this.txtLessRs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            this.txtLessRs.Enter += new System.EventHandler(this.txtTotal_Enter);
            this.txtLessRs.Leave += new System.EventHandler(this.txtTotal_Leave);
            this.txtPaid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            this.txtPaid.Enter += new System.EventHandler(this.txtTotal_Enter);
            this.txtPaid.Leave += new System.EventHandler(this.txtTotal_Leave);
            this.txtExp2LocaL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            this.txtExp2LocaL.Enter += new System.EventHandler(this.txtTotal_Enter);
            this.txtExp2LocaL.Leave += new System.EventHandler(this.txtTotal_Leave);
            this.txtPaid.Leave += new System.EventHandler(this.txtPaid_Leave);
            this.txtExpFrmParty.Leave += new System.EventHandler(this.txtTotal_Leave);
            this.txtAst.Leave += new System.EventHandler(this.txtAstRs_Leave);
            this.txtTaxRs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtTaxRs.Leave += new System.EventHandler(this.txtTaxRs_Leave);
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.AutoSize = false;
            this.lblGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Text = "0.00";
            this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGrandTotal.ForeColor = System.Drawing.Color.DarkRed;
            this.lblGrandTotal.Tag = "Microsoft Sans Serif";
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.tabBottom.Controls.Add(this.lblDetails, 0, 0);
            this.tabBottom.SetColumnSpan(this.lblDetails, 3);
            this.tabBottom.Controls.Add(this.btnAdd, 0, 1);
            this.tabBottom.Controls.Add(this.btnEdit, 1, 1);
            this.tabBottom.Controls.Add(this.btnRemove, 2, 1);
            this.tabBottom.Controls.Add(this.lblGrandTotal, 10, 0);
            this.tabBottom.SetRowSpan(this.lblGrandTotal, 2);
            this.tabBottom.Controls.Add(this.btnClear, 11, 0);
            this.tabBottom.Controls.Add(this.btnClose, 11, 1);
            this.tabBottom.Controls.Add(this.btnHelp, 12, 0);
            this.tabBottom.Controls.Add(this.btnPrint, 12, 1);
            // 
            // tabBottom
            // 
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabBottom.Height = 54;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Text = "Enter: next box. Click S# of a row to change it; right-click the grid to insert a row.";
            this.lblHelp.ForeColor = System.Drawing.Color.Maroon;
            this.flpStatus.Controls.Add(this.lblHelp);
            // 
            // lblLogOn
            // 
            this.lblLogOn.AutoSize = true;
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.Text = "Not logged on to a location.";
            this.lblLogOn.ForeColor = System.Drawing.Color.Maroon;
            this.flpStatus.Controls.Add(this.lblLogOn);
            // 
            // lblClose
            // 
            this.lblClose.AutoSize = true;
            this.lblClose.Name = "lblClose";
            this.lblClose.Text = "Close this page and log on to a location.";
            this.lblClose.ForeColor = System.Drawing.Color.Maroon;
            this.flpStatus.Controls.Add(this.lblClose);
            // 
            // lblInvoiceHelp
            // 
            this.lblInvoiceHelp.AutoSize = true;
            this.lblInvoiceHelp.Name = "lblInvoiceHelp";
            this.lblInvoiceHelp.Text = "Type the Purchase Inv No and click Search to list its items for return. [Click to hide]";
            this.lblInvoiceHelp.ForeColor = System.Drawing.Color.Maroon;
            this.lblInvoiceHelp.Visible = false;
            this.flpStatus.Controls.Add(this.lblInvoiceHelp);
            // 
            // lblHover
            // 
            this.lblHover.AutoSize = true;
            this.lblHover.Name = "lblHover";
            this.lblHover.Text = "Type a Code (eg. A) and press Enter to list the products.";
            this.lblHover.ForeColor = System.Drawing.Color.Maroon;
            this.flpStatus.Controls.Add(this.lblHover);
            // 
            // lblExp
            // 
            this.lblExp.AutoSize = true;
            this.lblExp.Name = "lblExp";
            this.lblExp.Text = "Freight: paid by the supplier, in the bill.";
            this.lblExp.ForeColor = System.Drawing.Color.Maroon;
            this.flpStatus.Controls.Add(this.lblExp);
            // 
            // lblExp2
            // 
            this.lblExp2.AutoSize = true;
            this.lblExp2.Name = "lblExp2";
            this.lblExp2.Text = "Load/Unload: paid here in cash.";
            this.lblExp2.ForeColor = System.Drawing.Color.Maroon;
            this.flpStatus.Controls.Add(this.lblExp2);
            this.lblInvoiceHelp.Click += new System.EventHandler(this.lblInvoiceHelp_Click);
            // 
            // flpStatus
            // 
            this.flpStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpStatus.Height = 22;
            this.flpStatus.Name = "flpStatus";
            // 
            // gpbMain
            // 
            this.gpbMain.Controls.Add(this.lvwDetails);
            this.gpbMain.Controls.Add(this.lvwBatchNos);
            this.gpbMain.Controls.Add(this.lvwMfg);
            this.gpbMain.Controls.Add(this.g1);
            this.gpbMain.Controls.Add(this.g2);
            this.gpbMain.Controls.Add(this.tabBottom);
            this.gpbMain.Controls.Add(this.flpStatus);
            this.gpbMain.Controls.Add(this.tabMiddle);
            this.gpbMain.Controls.Add(this.tabTop);
            this.gpbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbMain.Name = "gpbMain";
            this.gpbMain.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gpbMain);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Purchase";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmdSearch2
            // 
            this.cmdSearch2.Name = "cmdSearch2";
            this.cmdSearch2.Text = "Search";
            this.cmdSearch2.UseVisualStyleBackColor = true;
            this.cmdSearch2.Click += new System.EventHandler(this.cmdSearch2_Click);
            this.cmdSearch2.Location = new System.Drawing.Point(10, 10);
            this.cmdSearch2.Size = new System.Drawing.Size(90, 26);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmdSearch2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // lblDesignFile
            // 
            this.lblDesignFile.Location = new System.Drawing.Point(10, 14);
            this.lblDesignFile.Size = new System.Drawing.Size(90, 20);
            this.lblDesignFile.Name = "lblDesignFile";
            this.lblDesignFile.Text = "Material List";
            // 
            // txtDesignFile
            // 
            this.txtDesignFile.Location = new System.Drawing.Point(100, 12);
            this.txtDesignFile.Size = new System.Drawing.Size(420, 20);
            this.txtDesignFile.Name = "txtDesignFile";
            // 
            // btnDesign
            // 
            this.btnDesign.Name = "btnDesign";
            this.btnDesign.Text = "Browse..";
            this.btnDesign.UseVisualStyleBackColor = true;
            this.btnDesign.Click += new System.EventHandler(this.btnDesign_Click);
            this.btnDesign.Location = new System.Drawing.Point(530, 10);
            this.btnDesign.Size = new System.Drawing.Size(90, 24);
            // 
            // btnDesignSubmit
            // 
            this.btnDesignSubmit.Name = "btnDesignSubmit";
            this.btnDesignSubmit.Text = "Attach";
            this.btnDesignSubmit.UseVisualStyleBackColor = true;
            this.btnDesignSubmit.Click += new System.EventHandler(this.btnDesignSubmit_Click);
            this.btnDesignSubmit.Location = new System.Drawing.Point(625, 10);
            this.btnDesignSubmit.Size = new System.Drawing.Size(90, 24);
            // 
            // btnShowList
            // 
            this.btnShowList.Name = "btnShowList";
            this.btnShowList.Text = "Show";
            this.btnShowList.UseVisualStyleBackColor = true;
            this.btnShowList.Click += new System.EventHandler(this.btnSowDesign_Click);
            this.btnShowList.Location = new System.Drawing.Point(720, 10);
            this.btnShowList.Size = new System.Drawing.Size(90, 24);
            // 
            // btnClose2
            // 
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Text = "Close";
            this.btnClose2.UseVisualStyleBackColor = true;
            this.btnClose2.Click += new System.EventHandler(this.btnClose2_Click);
            this.btnClose2.Location = new System.Drawing.Point(815, 10);
            this.btnClose2.Size = new System.Drawing.Size(90, 24);
            this.btnShowList.Enabled = false;
            // 
            // grpOffsets
            // 
            this.grpOffsets.Location = new System.Drawing.Point(10, 50);
            this.grpOffsets.Size = new System.Drawing.Size(620, 80);
            this.grpOffsets.Name = "grpOffsets";
            this.grpOffsets.Text = "Column Width Offsets (pixels)";
            // 
            // lblProductNameOffset
            // 
            this.lblProductNameOffset.Location = new System.Drawing.Point(10, 20);
            this.lblProductNameOffset.Size = new System.Drawing.Size(80, 16);
            this.lblProductNameOffset.Name = "lblProductNameOffset";
            this.lblProductNameOffset.Text = "Product";
            // 
            // txtProductNameOffset
            // 
            this.txtProductNameOffset.Location = new System.Drawing.Point(10, 40);
            this.txtProductNameOffset.Size = new System.Drawing.Size(80, 20);
            this.txtProductNameOffset.Name = "txtProductNameOffset";
            this.grpOffsets.Controls.Add(this.lblProductNameOffset);
            this.grpOffsets.Controls.Add(this.txtProductNameOffset);
            // 
            // lblRateOffset
            // 
            this.lblRateOffset.Location = new System.Drawing.Point(95, 20);
            this.lblRateOffset.Size = new System.Drawing.Size(80, 16);
            this.lblRateOffset.Name = "lblRateOffset";
            this.lblRateOffset.Text = "Rate";
            // 
            // txtRateOffset
            // 
            this.txtRateOffset.Location = new System.Drawing.Point(95, 40);
            this.txtRateOffset.Size = new System.Drawing.Size(80, 20);
            this.txtRateOffset.Name = "txtRateOffset";
            this.grpOffsets.Controls.Add(this.lblRateOffset);
            this.grpOffsets.Controls.Add(this.txtRateOffset);
            // 
            // lblCodeOffset
            // 
            this.lblCodeOffset.Location = new System.Drawing.Point(180, 20);
            this.lblCodeOffset.Size = new System.Drawing.Size(80, 16);
            this.lblCodeOffset.Name = "lblCodeOffset";
            this.lblCodeOffset.Text = "Code";
            // 
            // txtCodeOffset
            // 
            this.txtCodeOffset.Location = new System.Drawing.Point(180, 40);
            this.txtCodeOffset.Size = new System.Drawing.Size(80, 20);
            this.txtCodeOffset.Name = "txtCodeOffset";
            this.grpOffsets.Controls.Add(this.lblCodeOffset);
            this.grpOffsets.Controls.Add(this.txtCodeOffset);
            // 
            // lblQtyOffset
            // 
            this.lblQtyOffset.Location = new System.Drawing.Point(265, 20);
            this.lblQtyOffset.Size = new System.Drawing.Size(80, 16);
            this.lblQtyOffset.Name = "lblQtyOffset";
            this.lblQtyOffset.Text = "Qty";
            // 
            // txtQtyOffset
            // 
            this.txtQtyOffset.Location = new System.Drawing.Point(265, 40);
            this.txtQtyOffset.Size = new System.Drawing.Size(80, 20);
            this.txtQtyOffset.Name = "txtQtyOffset";
            this.grpOffsets.Controls.Add(this.lblQtyOffset);
            this.grpOffsets.Controls.Add(this.txtQtyOffset);
            // 
            // lblTaxOffset
            // 
            this.lblTaxOffset.Location = new System.Drawing.Point(350, 20);
            this.lblTaxOffset.Size = new System.Drawing.Size(80, 16);
            this.lblTaxOffset.Name = "lblTaxOffset";
            this.lblTaxOffset.Text = "Tax";
            // 
            // txtTaxOffset
            // 
            this.txtTaxOffset.Location = new System.Drawing.Point(350, 40);
            this.txtTaxOffset.Size = new System.Drawing.Size(80, 20);
            this.txtTaxOffset.Name = "txtTaxOffset";
            this.grpOffsets.Controls.Add(this.lblTaxOffset);
            this.grpOffsets.Controls.Add(this.txtTaxOffset);
            // 
            // lblAmtOffset
            // 
            this.lblAmtOffset.Location = new System.Drawing.Point(435, 20);
            this.lblAmtOffset.Size = new System.Drawing.Size(80, 16);
            this.lblAmtOffset.Name = "lblAmtOffset";
            this.lblAmtOffset.Text = "Amount";
            // 
            // txtAmtOffset
            // 
            this.txtAmtOffset.Location = new System.Drawing.Point(435, 40);
            this.txtAmtOffset.Size = new System.Drawing.Size(80, 20);
            this.txtAmtOffset.Name = "txtAmtOffset";
            this.grpOffsets.Controls.Add(this.lblAmtOffset);
            this.grpOffsets.Controls.Add(this.txtAmtOffset);
            // 
            // btnOKLocal
            // 
            this.btnOKLocal.Name = "btnOKLocal";
            this.btnOKLocal.Text = "OK";
            this.btnOKLocal.UseVisualStyleBackColor = true;
            this.btnOKLocal.Click += new System.EventHandler(this.btnOKLocal_Click);
            this.btnOKLocal.Location = new System.Drawing.Point(530, 36);
            this.btnOKLocal.Size = new System.Drawing.Size(80, 26);
            this.grpOffsets.Controls.Add(this.btnOKLocal);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblDesignFile);
            this.tabPage3.Controls.Add(this.txtDesignFile);
            this.tabPage3.Controls.Add(this.btnDesign);
            this.tabPage3.Controls.Add(this.btnDesignSubmit);
            this.tabPage3.Controls.Add(this.btnShowList);
            this.tabPage3.Controls.Add(this.btnClose2);
            this.tabPage3.Controls.Add(this.grpOffsets);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Material List";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // opnDesignFile2
            // 
            this.opnDesignFile2.Filter = "[PDF]|*.pdf";
            // 
            // Purchases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(1180, 640);
            this.Controls.Add(this.tabControl1);
            this.Name = "Purchases";
            this.Text = "Purchases";
            this.Load += new System.EventHandler(this.Sales_Load);
            this.Click += new System.EventHandler(this.PurchasesForm_Click);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.grpOffsets.ResumeLayout(false);
            this.pnlOpt.ResumeLayout(false);
            this.flpStatus.ResumeLayout(false);
            this.tabBottom.ResumeLayout(false);
            this.tabMiddle.ResumeLayout(false);
            this.tabTop.ResumeLayout(false);
            this.gpbMain.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox gpbMain;
        private System.Windows.Forms.FlowLayoutPanel flpStatus;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.ListView lvwDetails;
        private System.Windows.Forms.ListView lvwBatchNos;
        private System.Windows.Forms.ListView lvwMfg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog opnDesignFile2;
        private System.Windows.Forms.DateTimePicker dtpReturnDate;
        private System.Windows.Forms.Panel pnlOpt;
        private System.Windows.Forms.RadioButton optItemCode2Product;
        private System.Windows.Forms.RadioButton optName2Product;
        private System.Windows.Forms.TableLayoutPanel tabTop;
        private System.Windows.Forms.Label lblSupplierType;
        private System.Windows.Forms.ComboBox cmbCustomerType;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.ComboBox cmbSupplier;
        private System.Windows.Forms.Label lblEntryNo;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.CheckBox chkInterState;
        private System.Windows.Forms.Label lblRetEntryNo;
        private System.Windows.Forms.TextBox txtRetEntryNo;
        private System.Windows.Forms.CheckBox chkAuto2;
        private System.Windows.Forms.Button btnRetSearch;
        private System.Windows.Forms.Label lblReturnDate;
        private System.Windows.Forms.Button btnDeleteRet;
        private System.Windows.Forms.Label lblReceived;
        private System.Windows.Forms.ComboBox cmbEmpNo;
        private System.Windows.Forms.Button btnNewSupplier;
        private System.Windows.Forms.Button btnNewItem;
        private System.Windows.Forms.Button btnMfgCo;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TableLayoutPanel tabMiddle;
        private System.Windows.Forms.Button cmdPlus;
        private System.Windows.Forms.Label labelSl;
        private System.Windows.Forms.TextBox txtSl;
        private System.Windows.Forms.Label labelCy;
        private System.Windows.Forms.TextBox txtCy;
        private System.Windows.Forms.Label labelIc;
        private System.Windows.Forms.TextBox txtIc;
        private System.Windows.Forms.Label lblMfg;
        private System.Windows.Forms.TextBox txtMfg;
        private System.Windows.Forms.Label labelQy;
        private System.Windows.Forms.TextBox txtQy;
        private System.Windows.Forms.Label labelRt;
        private System.Windows.Forms.TextBox txtRt;
        private System.Windows.Forms.Label lblMrp;
        private System.Windows.Forms.TextBox txtMrp;
        private System.Windows.Forms.Label lblBh;
        private System.Windows.Forms.TextBox txtBh;
        private System.Windows.Forms.Label lblEy;
        private System.Windows.Forms.TextBox txtEy;
        private System.Windows.Forms.Label lblDr;
        private System.Windows.Forms.TextBox txtDr;
        private System.Windows.Forms.Label labelDc;
        private System.Windows.Forms.TextBox txtDc;
        private System.Windows.Forms.Label labelTx;
        private System.Windows.Forms.TextBox txtTx;
        private System.Windows.Forms.Label labelAm;
        private System.Windows.Forms.TextBox txtAm;
        private System.Windows.Forms.Label lblIt;
        private System.Windows.Forms.TextBox txtIt;
        private System.Windows.Forms.Label lblUt;
        private System.Windows.Forms.TextBox txtUt;
        private System.Windows.Forms.Label lblMic;
        private System.Windows.Forms.TextBox txtMic;
        private System.Windows.Forms.Label lblFr;
        private System.Windows.Forms.TextBox txtFr;
        private System.Windows.Forms.TextBox txtBn;
        private System.Windows.Forms.TableLayoutPanel tabBottom;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnRetAdd;
        private System.Windows.Forms.Button btnRetEdit;
        private System.Windows.Forms.Button btnRetRemove;
        private System.Windows.Forms.Label lblExpenses;
        private System.Windows.Forms.TextBox txtExp2Party;
        private System.Windows.Forms.Label labelExp2LocaL;
        private System.Windows.Forms.TextBox txtExp2LocaL;
        private System.Windows.Forms.Label labelExpFrmParty;
        private System.Windows.Forms.TextBox txtExpFrmParty;
        private System.Windows.Forms.Label labelLessRs;
        private System.Windows.Forms.TextBox txtLessRs;
        private System.Windows.Forms.Label labelTaxRs;
        private System.Windows.Forms.TextBox txtTaxRs;
        private System.Windows.Forms.Label labelAst;
        private System.Windows.Forms.TextBox txtAst;
        private System.Windows.Forms.Label labelPaid;
        private System.Windows.Forms.TextBox txtPaid;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblLogOn;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblInvoiceHelp;
        private System.Windows.Forms.Label lblHover;
        private System.Windows.Forms.Label lblExp;
        private System.Windows.Forms.Label lblExp2;
        private System.Windows.Forms.Button cmdSearch2;
        private System.Windows.Forms.Label lblDesignFile;
        private System.Windows.Forms.TextBox txtDesignFile;
        private System.Windows.Forms.Button btnDesign;
        private System.Windows.Forms.Button btnDesignSubmit;
        private System.Windows.Forms.Button btnShowList;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.GroupBox grpOffsets;
        private System.Windows.Forms.Label lblProductNameOffset;
        private System.Windows.Forms.TextBox txtProductNameOffset;
        private System.Windows.Forms.Label lblRateOffset;
        private System.Windows.Forms.TextBox txtRateOffset;
        private System.Windows.Forms.Label lblCodeOffset;
        private System.Windows.Forms.TextBox txtCodeOffset;
        private System.Windows.Forms.Label lblQtyOffset;
        private System.Windows.Forms.TextBox txtQtyOffset;
        private System.Windows.Forms.Label lblTaxOffset;
        private System.Windows.Forms.TextBox txtTaxOffset;
        private System.Windows.Forms.Label lblAmtOffset;
        private System.Windows.Forms.TextBox txtAmtOffset;
        private System.Windows.Forms.Button btnOKLocal;

        // Fields the code uses and no part declares.
        private bool askB4SavingIm, changes, formLoaded, free2Damage, listViewActive, medicalStore, returnz,
            saleOnNoStock, searchActive, searchProductListOnCc, showCCcode, showExciseDutyInPurchase,
            showSalesDiscRateInPurchase, taxesFirm;
        private float astRate, currentBillAmount, rounded;
        private int g1R, gOldItemsCount, pageType;
        /// <summary>g1 column of the serial number (S#).</summary>
        private int sl = 0;
        private System.Windows.Forms.DataGridViewRow gdr;
        private System.Windows.Forms.ToolStripProgressBar mainPgbar = new System.Windows.Forms.ToolStripProgressBar();
    }
}
