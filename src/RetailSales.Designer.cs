namespace School
{
    partial class RetailSales
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gpbMain = new System.Windows.Forms.GroupBox();
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblRetEntryNo = new System.Windows.Forms.Label();
            this.txtRetEntryNo = new System.Windows.Forms.TextBox();
            this.btnRetEntryNo = new System.Windows.Forms.Button();
            this.lblCustNo = new System.Windows.Forms.Label();
            this.txtCustNo = new System.Windows.Forms.TextBox();
            this.lblLetter = new System.Windows.Forms.Label();
            this.txtLetter = new System.Windows.Forms.TextBox();
            this.lblSalesTo = new System.Windows.Forms.Label();
            this.cmbSalesTo = new System.Windows.Forms.ComboBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblFeeViaAc = new System.Windows.Forms.Label();
            this.cmbFeeViaAc = new System.Windows.Forms.ComboBox();
            this.lblRateType = new System.Windows.Forms.Label();
            this.cmbRateType = new System.Windows.Forms.ComboBox();
            this.lblUnitType = new System.Windows.Forms.Label();
            this.cmbUnitType = new System.Windows.Forms.ComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpSalesDate = new DateTimePicker();
            this.dtpReturnDate = new DateTimePicker();
            this.lblBundle = new System.Windows.Forms.Label();
            this.cmbBundle = new System.Windows.Forms.ComboBox();
            this.chkShowKit = new System.Windows.Forms.CheckBox();
            this.btnBundleSearch = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.lblHover = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblLogOn = new System.Windows.Forms.Label();
            this.lblBillHelp = new System.Windows.Forms.Label();
            this.optItemCode2Product = new System.Windows.Forms.RadioButton();
            this.optName2Product = new System.Windows.Forms.RadioButton();
            this.tabMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.lblSl = new System.Windows.Forms.Label();
            this.lblCy = new System.Windows.Forms.Label();
            this.lblIc = new System.Windows.Forms.Label();
            this.lblQy = new System.Windows.Forms.Label();
            this.lblRt = new System.Windows.Forms.Label();
            this.lblMrp = new System.Windows.Forms.Label();
            this.lblBh = new System.Windows.Forms.Label();
            this.lblEy = new System.Windows.Forms.Label();
            this.lblMic = new System.Windows.Forms.Label();
            this.lblIt = new System.Windows.Forms.Label();
            this.lblUt = new System.Windows.Forms.Label();
            this.lblDr = new System.Windows.Forms.Label();
            this.lblAm = new System.Windows.Forms.Label();
            this.lblDc = new System.Windows.Forms.Label();
            this.lblTx = new System.Windows.Forms.Label();
            this.lblFr = new System.Windows.Forms.Label();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.txtCy = new System.Windows.Forms.TextBox();
            this.txtIc = new System.Windows.Forms.TextBox();
            this.txtQy = new System.Windows.Forms.TextBox();
            this.txtRt = new System.Windows.Forms.TextBox();
            this.txtMrp = new System.Windows.Forms.TextBox();
            this.txtBh = new System.Windows.Forms.TextBox();
            this.txtEy = new System.Windows.Forms.TextBox();
            this.txtMic = new System.Windows.Forms.TextBox();
            this.txtIt = new System.Windows.Forms.TextBox();
            this.txtUt = new System.Windows.Forms.TextBox();
            this.txtDr = new System.Windows.Forms.TextBox();
            this.txtAm = new System.Windows.Forms.TextBox();
            this.txtDc = new System.Windows.Forms.TextBox();
            this.txtTx = new System.Windows.Forms.TextBox();
            this.txtFr = new System.Windows.Forms.TextBox();
            this.txtBn = new System.Windows.Forms.TextBox();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.lvwDetails = new System.Windows.Forms.ListView();
            this.lvwBatchNos = new System.Windows.Forms.ListView();
            this.tabTotals = new System.Windows.Forms.TableLayoutPanel();
            this.lblExpense = new System.Windows.Forms.Label();
            this.txtExpense = new System.Windows.Forms.TextBox();
            this.lblLessRate = new System.Windows.Forms.Label();
            this.txtLessRate = new System.Windows.Forms.TextBox();
            this.lblLessRs = new System.Windows.Forms.Label();
            this.txtLessRs = new System.Windows.Forms.TextBox();
            this.lblAst = new System.Windows.Forms.Label();
            this.txtAst = new System.Windows.Forms.TextBox();
            this.lblGrandTotalCaption = new System.Windows.Forms.Label();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtCurrency = new System.Windows.Forms.TextBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.tabBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lblEntryNo = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.btnEntryNo = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnReturnAdd = new System.Windows.Forms.Button();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.chkAuto2 = new System.Windows.Forms.CheckBox();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.btnPdfPrint = new System.Windows.Forms.Button();
            this.btnDosPrint = new System.Windows.Forms.Button();
            this.btnWinPrint = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReturnRemove = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.winPrint = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gpbMain.SuspendLayout();
            this.tabTop.SuspendLayout();
            this.pnlHelp.SuspendLayout();
            this.tabMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.tabTotals.SuspendLayout();
            this.tabBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gpbMain);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Sales Bill";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "More";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gpbMain: the docked strips from top to bottom are tabTop, pnlHelp, tabMiddle,
            // g1 (fill), g2, tabTotals, tabBottom; the two lists float above g1.
            // 
            this.gpbMain.Controls.Add(this.lvwDetails);
            this.gpbMain.Controls.Add(this.lvwBatchNos);
            this.gpbMain.Controls.Add(this.g1);
            this.gpbMain.Controls.Add(this.g2);
            this.gpbMain.Controls.Add(this.tabTotals);
            this.gpbMain.Controls.Add(this.tabBottom);
            this.gpbMain.Controls.Add(this.tabMiddle);
            this.gpbMain.Controls.Add(this.pnlHelp);
            this.gpbMain.Controls.Add(this.tabTop);
            this.gpbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbMain.Name = "gpbMain";
            this.gpbMain.TabStop = false;
            // 
            // tabTop: columns 0-1 hold the return number (sales pages set them to width 0)
            // 
            this.tabTop.ColumnCount = 14;
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabTop.RowCount = 2;
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabTop.Controls.Add(this.lblRetEntryNo, 0, 0);
            this.tabTop.Controls.Add(this.txtRetEntryNo, 0, 1);
            this.tabTop.Controls.Add(this.btnRetEntryNo, 1, 1);
            this.tabTop.Controls.Add(this.lblCustNo, 2, 0);
            this.tabTop.Controls.Add(this.txtCustNo, 2, 1);
            this.tabTop.Controls.Add(this.lblLetter, 3, 0);
            this.tabTop.Controls.Add(this.txtLetter, 3, 1);
            this.tabTop.Controls.Add(this.lblSalesTo, 4, 0);
            this.tabTop.Controls.Add(this.cmbSalesTo, 4, 1);
            this.tabTop.Controls.Add(this.lblClass, 5, 0);
            this.tabTop.Controls.Add(this.lblStatus, 5, 1);
            this.tabTop.Controls.Add(this.lblFeeViaAc, 6, 0);
            this.tabTop.Controls.Add(this.cmbFeeViaAc, 6, 1);
            this.tabTop.Controls.Add(this.lblRateType, 7, 0);
            this.tabTop.Controls.Add(this.cmbRateType, 7, 1);
            this.tabTop.Controls.Add(this.lblUnitType, 8, 0);
            this.tabTop.Controls.Add(this.cmbUnitType, 8, 1);
            this.tabTop.Controls.Add(this.lblDate, 9, 0);
            this.tabTop.Controls.Add(this.dtpSalesDate, 9, 1);
            this.tabTop.Controls.Add(this.lblBundle, 11, 0);
            this.tabTop.Controls.Add(this.cmbBundle, 11, 1);
            this.tabTop.Controls.Add(this.chkShowKit, 12, 0);
            this.tabTop.Controls.Add(this.btnBundleSearch, 12, 1);
            this.tabTop.Controls.Add(this.linkLabel1, 13, 0);
            this.tabTop.Controls.Add(this.linkLabel2, 13, 1);
            this.tabTop.SetColumnSpan(this.lblDate, 2);
            this.tabTop.SetColumnSpan(this.dtpSalesDate, 2);
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop.Height = 46;
            this.tabTop.Name = "tabTop";
            // 
            // lblRetEntryNo
            // 
            this.lblRetEntryNo.AutoSize = true;
            this.lblRetEntryNo.Name = "lblRetEntryNo";
            this.lblRetEntryNo.Text = "Return No";
            this.lblRetEntryNo.Visible = false;
            // 
            // txtRetEntryNo
            // 
            this.txtRetEntryNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRetEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRetEntryNo.Name = "txtRetEntryNo";
            this.txtRetEntryNo.Visible = false;
            this.txtRetEntryNo.Leave += new System.EventHandler(this.txtEntryNo_Leave);
            // 
            // btnRetEntryNo
            // 
            this.btnRetEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRetEntryNo.Name = "btnRetEntryNo";
            this.btnRetEntryNo.Text = "Load";
            this.btnRetEntryNo.UseVisualStyleBackColor = true;
            this.btnRetEntryNo.Visible = false;
            this.btnRetEntryNo.Click += new System.EventHandler(this.btnRetEntryNo_Click);
            // 
            // lblCustNo
            // 
            this.lblCustNo.AutoSize = true;
            this.lblCustNo.Name = "lblCustNo";
            this.lblCustNo.Text = "Customer#";
            // 
            // txtCustNo
            // 
            this.txtCustNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCustNo.Name = "txtCustNo";
            this.txtCustNo.TabIndex = 0;
            this.txtCustNo.Leave += new System.EventHandler(this.txtCustNo_Leave);
            // 
            // lblLetter
            // 
            this.lblLetter.AutoSize = true;
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.Text = "Ltr";
            // 
            // txtLetter
            // 
            this.txtLetter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLetter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLetter.MaxLength = 1;
            this.txtLetter.Name = "txtLetter";
            this.txtLetter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLetter_KeyPress);
            this.txtLetter.Leave += new System.EventHandler(this.txtLetter_Leave);
            // 
            // lblSalesTo
            // 
            this.lblSalesTo.AutoSize = true;
            this.lblSalesTo.Name = "lblSalesTo";
            this.lblSalesTo.Text = "*Customer";
            // 
            // cmbSalesTo
            // 
            this.cmbSalesTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSalesTo.Name = "cmbSalesTo";
            this.cmbSalesTo.SelectedIndexChanged += new System.EventHandler(this.cmbSalesTo_SelectedIndexChanged);
            this.cmbSalesTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSalesTo_KeyPress);
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.Name = "lblClass";
            this.lblClass.Text = "Class";
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.ForeColor = System.Drawing.Color.Maroon;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFeeViaAc
            // 
            this.lblFeeViaAc.AutoSize = true;
            this.lblFeeViaAc.Name = "lblFeeViaAc";
            this.lblFeeViaAc.Text = "Paid Into";
            // 
            // cmbFeeViaAc
            // 
            this.cmbFeeViaAc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFeeViaAc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFeeViaAc.Name = "cmbFeeViaAc";
            // 
            // lblRateType
            // 
            this.lblRateType.AutoSize = true;
            this.lblRateType.Name = "lblRateType";
            this.lblRateType.Text = "Rate";
            // 
            // cmbRateType
            // 
            this.cmbRateType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbRateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRateType.Name = "cmbRateType";
            // 
            // lblUnitType
            // 
            this.lblUnitType.AutoSize = true;
            this.lblUnitType.Name = "lblUnitType";
            this.lblUnitType.Text = "Sale Unit";
            // 
            // cmbUnitType
            // 
            this.cmbUnitType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitType.Name = "cmbUnitType";
            this.cmbUnitType.MouseHover += new System.EventHandler(this.cmbUnitType_MouseHover);
            this.cmbUnitType.MouseLeave += new System.EventHandler(this.cmbUnitType_MouseLeave);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Bill Date";
            // 
            // dtpSalesDate
            // 
            this.dtpSalesDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpSalesDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSalesDate.CustomFormat = "dd-MM-yyyy";
            this.dtpSalesDate.Name = "dtpSalesDate";
            this.dtpSalesDate.ValueChanged += new System.EventHandler(this.dtpSalesDate_ValueChanged);
            // 
            // dtpReturnDate: takes dtpSalesDate's cell on returns pages
            // 
            this.dtpReturnDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpReturnDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReturnDate.CustomFormat = "dd-MM-yyyy";
            this.dtpReturnDate.Name = "dtpReturnDate";
            this.dtpReturnDate.Visible = false;
            this.dtpReturnDate.ValueChanged += new System.EventHandler(this.dtpSalesDate_ValueChanged);
            // 
            // lblBundle
            // 
            this.lblBundle.AutoSize = true;
            this.lblBundle.Name = "lblBundle";
            this.lblBundle.Text = "Kit";
            // 
            // cmbBundle
            // 
            this.cmbBundle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbBundle.Name = "cmbBundle";
            this.cmbBundle.SelectedIndexChanged += new System.EventHandler(this.cmbBundle_SelectedIndexChanged);
            // 
            // chkShowKit
            // 
            this.chkShowKit.AutoSize = true;
            this.chkShowKit.Name = "chkShowKit";
            this.chkShowKit.Text = "Auto Kit";
            this.chkShowKit.UseVisualStyleBackColor = true;
            // 
            // btnBundleSearch
            // 
            this.btnBundleSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBundleSearch.Name = "btnBundleSearch";
            this.btnBundleSearch.Text = "Show Kit";
            this.btnBundleSearch.UseVisualStyleBackColor = true;
            this.btnBundleSearch.Click += new System.EventHandler(this.cmbBundle_SelectedIndexChanged);
            // 
            // linkLabel1: item search
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Item Search";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // linkLabel2: store settings
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Store Settings";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pnlHelp
            // 
            this.pnlHelp.Controls.Add(this.lblHover);
            this.pnlHelp.Controls.Add(this.lblHelp);
            this.pnlHelp.Controls.Add(this.lblLogOn);
            this.pnlHelp.Controls.Add(this.lblBillHelp);
            this.pnlHelp.Controls.Add(this.optItemCode2Product);
            this.pnlHelp.Controls.Add(this.optName2Product);
            this.pnlHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHelp.Height = 22;
            this.pnlHelp.Name = "pnlHelp";
            // 
            // lblHover
            // 
            this.lblHover.AutoSize = true;
            this.lblHover.ForeColor = System.Drawing.Color.Navy;
            this.lblHover.Location = new System.Drawing.Point(4, 4);
            this.lblHover.Name = "lblHover";
            this.lblHover.Text = "Type Code, press Enter;  Enter in Batch# lists the batches;  F1 saves the bill";
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.ForeColor = System.Drawing.Color.Navy;
            this.lblHelp.Location = new System.Drawing.Point(4, 4);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Text = "Code: letters then number (Ex., AB12) and Enter;  letters with 0 (Ex., AB0) lists the products";
            this.lblHelp.Visible = false;
            // 
            // lblLogOn
            // 
            this.lblLogOn.AutoSize = true;
            this.lblLogOn.ForeColor = System.Drawing.Color.Red;
            this.lblLogOn.Location = new System.Drawing.Point(4, 4);
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.Text = "Log on to a Location/Branch to Bill..";
            // 
            // lblBillHelp
            // 
            this.lblBillHelp.AutoSize = true;
            this.lblBillHelp.ForeColor = System.Drawing.Color.Maroon;
            this.lblBillHelp.Location = new System.Drawing.Point(520, 4);
            this.lblBillHelp.Name = "lblBillHelp";
            // 
            // optItemCode2Product
            // 
            this.optItemCode2Product.AutoSize = true;
            this.optItemCode2Product.Checked = true;
            this.optItemCode2Product.Location = new System.Drawing.Point(900, 2);
            this.optItemCode2Product.Name = "optItemCode2Product";
            this.optItemCode2Product.TabStop = true;
            this.optItemCode2Product.Text = "Code";
            this.optItemCode2Product.UseVisualStyleBackColor = true;
            // 
            // optName2Product
            // 
            this.optName2Product.AutoSize = true;
            this.optName2Product.Location = new System.Drawing.Point(970, 2);
            this.optName2Product.Name = "optName2Product";
            this.optName2Product.Text = "Name";
            this.optName2Product.UseVisualStyleBackColor = true;
            // 
            // tabMiddle: layout column k+1 holds the caption (row 0) and entry box (row 1) of
            // grid column k; column 0 holds cmdPlus, as wide as g1's row headers. The boxes keep
            // their own widths (the grid columns are sized from them), so a column set to width 0
            // hides its box without shrinking it.
            // 
            this.tabMiddle.ColumnCount = 17;
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tabMiddle.RowCount = 2;
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tabMiddle.Controls.Add(this.lblSl, 1, 0);
            this.tabMiddle.Controls.Add(this.lblCy, 2, 0);
            this.tabMiddle.Controls.Add(this.lblIc, 3, 0);
            this.tabMiddle.Controls.Add(this.lblQy, 4, 0);
            this.tabMiddle.Controls.Add(this.lblRt, 5, 0);
            this.tabMiddle.Controls.Add(this.lblMrp, 6, 0);
            this.tabMiddle.Controls.Add(this.lblBh, 7, 0);
            this.tabMiddle.Controls.Add(this.lblEy, 8, 0);
            this.tabMiddle.Controls.Add(this.lblMic, 9, 0);
            this.tabMiddle.Controls.Add(this.lblIt, 10, 0);
            this.tabMiddle.Controls.Add(this.lblUt, 11, 0);
            this.tabMiddle.Controls.Add(this.lblDr, 12, 0);
            this.tabMiddle.Controls.Add(this.lblAm, 13, 0);
            this.tabMiddle.Controls.Add(this.lblDc, 14, 0);
            this.tabMiddle.Controls.Add(this.lblTx, 15, 0);
            this.tabMiddle.Controls.Add(this.lblFr, 16, 0);
            this.tabMiddle.Controls.Add(this.cmdPlus, 0, 1);
            this.tabMiddle.Controls.Add(this.txtSl, 1, 1);
            this.tabMiddle.Controls.Add(this.txtCy, 2, 1);
            this.tabMiddle.Controls.Add(this.txtIc, 3, 1);
            this.tabMiddle.Controls.Add(this.txtQy, 4, 1);
            this.tabMiddle.Controls.Add(this.txtRt, 5, 1);
            this.tabMiddle.Controls.Add(this.txtMrp, 6, 1);
            this.tabMiddle.Controls.Add(this.txtBh, 7, 1);
            this.tabMiddle.Controls.Add(this.txtEy, 8, 1);
            this.tabMiddle.Controls.Add(this.txtMic, 9, 1);
            this.tabMiddle.Controls.Add(this.txtIt, 10, 1);
            this.tabMiddle.Controls.Add(this.txtUt, 11, 1);
            this.tabMiddle.Controls.Add(this.txtDr, 12, 1);
            this.tabMiddle.Controls.Add(this.txtAm, 13, 1);
            this.tabMiddle.Controls.Add(this.txtDc, 14, 1);
            this.tabMiddle.Controls.Add(this.txtTx, 15, 1);
            this.tabMiddle.Controls.Add(this.txtFr, 16, 1);
            this.tabMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabMiddle.Height = 42;
            this.tabMiddle.Name = "tabMiddle";
            // 
            // captions of the entry boxes
            // 
            this.lblSl.AutoSize = true;
            this.lblSl.Name = "lblSl";
            this.lblSl.Text = "S#";
            this.lblCy.AutoSize = true;
            this.lblCy.Name = "lblCy";
            this.lblCy.Text = "Cy";
            this.lblIc.AutoSize = true;
            this.lblIc.Name = "lblIc";
            this.lblIc.Text = "Code";
            this.lblQy.AutoSize = true;
            this.lblQy.Name = "lblQy";
            this.lblQy.Text = "Qty";
            this.lblRt.AutoSize = true;
            this.lblRt.Name = "lblRt";
            this.lblRt.Text = "Rate";
            this.lblMrp.AutoSize = true;
            this.lblMrp.Name = "lblMrp";
            this.lblMrp.Text = "MRP";
            this.lblBh.AutoSize = true;
            this.lblBh.Name = "lblBh";
            this.lblBh.Text = "Batch#";
            this.lblEy.AutoSize = true;
            this.lblEy.Name = "lblEy";
            this.lblEy.Text = "Expiry";
            this.lblMic.AutoSize = true;
            this.lblMic.Name = "lblMic";
            this.lblMic.Text = "Catalog#";
            this.lblIt.AutoSize = true;
            this.lblIt.Name = "lblIt";
            this.lblIt.Text = "Product";
            this.lblUt.AutoSize = true;
            this.lblUt.Name = "lblUt";
            this.lblUt.Text = "Unit";
            this.lblDr.AutoSize = true;
            this.lblDr.Name = "lblDr";
            this.lblDr.Text = "Disc%";
            this.lblAm.AutoSize = true;
            this.lblAm.Name = "lblAm";
            this.lblAm.Text = "Amount";
            this.lblDc.AutoSize = true;
            this.lblDc.Name = "lblDc";
            this.lblDc.Text = "Disc Rs";
            this.lblTx.AutoSize = true;
            this.lblTx.Name = "lblTx";
            this.lblTx.Text = "Tax Rs";
            this.lblFr.AutoSize = true;
            this.lblFr.Name = "lblFr";
            this.lblFr.Text = "Free";
            // 
            // cmdPlus: deletes the current line
            // 
            this.cmdPlus.Margin = new System.Windows.Forms.Padding(0);
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Text = "X";
            this.cmdPlus.Width = 30;
            this.cmdPlus.UseVisualStyleBackColor = true;
            this.cmdPlus.Click += new System.EventHandler(this.cmdPlus_Click);
            // 
            // line entry boxes
            // 
            this.txtSl.MinimumSize = new System.Drawing.Size(30, 0);
            this.txtSl.Width = 30;
            this.txtSl.Margin = new System.Windows.Forms.Padding(0);
            this.txtSl.Name = "txtSl";
            this.txtSl.ReadOnly = true;
            this.txtSl.TabStop = false;
            this.txtCy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCy.MinimumSize = new System.Drawing.Size(40, 0);
            this.txtCy.Width = 40;
            this.txtCy.Margin = new System.Windows.Forms.Padding(0);
            this.txtCy.Name = "txtCy";
            this.txtCy.Enter += new System.EventHandler(this.txtCy_Enter);
            this.txtCy.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtIc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIc.MinimumSize = new System.Drawing.Size(80, 0);
            this.txtIc.Width = 80;
            this.txtIc.Margin = new System.Windows.Forms.Padding(0);
            this.txtIc.Name = "txtIc";
            this.txtIc.Enter += new System.EventHandler(this.txtIc_Enter);
            this.txtIc.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtIc.Leave += new System.EventHandler(this.txtIc_Leave);
            this.txtIc.MouseHover += new System.EventHandler(this.txtIc_MouseHover);
            this.txtIc.MouseLeave += new System.EventHandler(this.txtIc_MouseLeave);
            this.txtQy.MinimumSize = new System.Drawing.Size(60, 0);
            this.txtQy.Width = 60;
            this.txtQy.Margin = new System.Windows.Forms.Padding(0);
            this.txtQy.Name = "txtQy";
            this.txtQy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQy.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtQy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtQy.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtRt.MinimumSize = new System.Drawing.Size(70, 0);
            this.txtRt.Width = 70;
            this.txtRt.Margin = new System.Windows.Forms.Padding(0);
            this.txtRt.Name = "txtRt";
            this.txtRt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRt.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtRt.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtMrp.MinimumSize = new System.Drawing.Size(60, 0);
            this.txtMrp.Width = 60;
            this.txtMrp.Margin = new System.Windows.Forms.Padding(0);
            this.txtMrp.Name = "txtMrp";
            this.txtMrp.ReadOnly = true;
            this.txtMrp.TabStop = false;
            this.txtBh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBh.MinimumSize = new System.Drawing.Size(80, 0);
            this.txtBh.Width = 80;
            this.txtBh.Margin = new System.Windows.Forms.Padding(0);
            this.txtBh.Name = "txtBh";
            this.txtBh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBh_KeyPress);
            this.txtBh.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtBh.Leave += new System.EventHandler(this.txtBh_Leave);
            this.txtEy.MinimumSize = new System.Drawing.Size(50, 0);
            this.txtEy.Width = 50;
            this.txtEy.Margin = new System.Windows.Forms.Padding(0);
            this.txtEy.Name = "txtEy";
            this.txtEy.Text = "00/00";
            this.txtEy.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtEy.Leave += new System.EventHandler(this.txtEy_Leave);
            this.txtMic.MinimumSize = new System.Drawing.Size(70, 0);
            this.txtMic.Width = 70;
            this.txtMic.Margin = new System.Windows.Forms.Padding(0);
            this.txtMic.Name = "txtMic";
            this.txtMic.ReadOnly = true;
            this.txtMic.TabStop = false;
            this.txtIt.MinimumSize = new System.Drawing.Size(220, 0);
            this.txtIt.Width = 220;
            this.txtIt.Margin = new System.Windows.Forms.Padding(0);
            this.txtIt.Name = "txtIt";
            this.txtIt.TabStop = false;
            this.txtIt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIt_KeyPress);
            this.txtUt.MinimumSize = new System.Drawing.Size(70, 0);
            this.txtUt.Width = 70;
            this.txtUt.Margin = new System.Windows.Forms.Padding(0);
            this.txtUt.Name = "txtUt";
            this.txtUt.ReadOnly = true;
            this.txtUt.TabStop = false;
            this.txtDr.MinimumSize = new System.Drawing.Size(50, 0);
            this.txtDr.Width = 50;
            this.txtDr.Margin = new System.Windows.Forms.Padding(0);
            this.txtDr.Name = "txtDr";
            this.txtAm.MinimumSize = new System.Drawing.Size(80, 0);
            this.txtAm.Width = 80;
            this.txtAm.Margin = new System.Windows.Forms.Padding(0);
            this.txtAm.Name = "txtAm";
            this.txtAm.TabStop = false;
            this.txtAm.Text = "0.00";
            this.txtAm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAm_KeyPress);
            this.txtDc.MinimumSize = new System.Drawing.Size(60, 0);
            this.txtDc.Width = 60;
            this.txtDc.Margin = new System.Windows.Forms.Padding(0);
            this.txtDc.Name = "txtDc";
            this.txtDc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDc.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtDc.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtTx.MinimumSize = new System.Drawing.Size(60, 0);
            this.txtTx.Width = 60;
            this.txtTx.Margin = new System.Windows.Forms.Padding(0);
            this.txtTx.Name = "txtTx";
            this.txtTx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTx.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtTx.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtFr.MinimumSize = new System.Drawing.Size(50, 0);
            this.txtFr.Width = 50;
            this.txtFr.Margin = new System.Windows.Forms.Padding(0);
            this.txtFr.Name = "txtFr";
            this.txtFr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFr.Enter += new System.EventHandler(this.txtQy_Enter);
            // 
            // txtBn: the line's sale bill number, put in txtUt's cell on returns pages
            // 
            this.txtBn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBn.MinimumSize = new System.Drawing.Size(70, 0);
            this.txtBn.Width = 70;
            this.txtBn.Margin = new System.Windows.Forms.Padding(0);
            this.txtBn.Name = "txtBn";
            this.txtBn.Visible = false;
            this.txtBn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            // 
            // g1: the cart; its columns are made in Sales_Load
            // 
            this.g1.AllowUserToDeleteRows = false;
            this.g1.AllowUserToResizeRows = false;
            this.g1.BackgroundColor = System.Drawing.Color.Beige;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.MultiSelect = false;
            this.g1.Name = "g1";
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.g1.TabStop = false;
            // 
            // g2: the one-row totals strip; its column headers carry the totals
            // 
            this.g2.AllowUserToAddRows = false;
            this.g2.AllowUserToDeleteRows = false;
            this.g2.AllowUserToResizeColumns = false;
            this.g2.AllowUserToResizeRows = false;
            this.g2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g2.Height = 26;
            this.g2.Name = "g2";
            this.g2.ReadOnly = true;
            this.g2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g2.TabStop = false;
            // 
            // lvwDetails: products matching the typed code or name
            // 
            this.lvwDetails.FullRowSelect = true;
            this.lvwDetails.HideSelection = false;
            this.lvwDetails.Location = new System.Drawing.Point(100, 120);
            this.lvwDetails.MultiSelect = false;
            this.lvwDetails.Name = "lvwDetails";
            this.lvwDetails.Size = new System.Drawing.Size(760, 220);
            this.lvwDetails.View = System.Windows.Forms.View.Details;
            this.lvwDetails.Visible = false;
            this.lvwDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwDetails_KeyPress);
            this.lvwDetails.Leave += new System.EventHandler(this.lvwDetails_Leave);
            this.lvwDetails.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwDetails_MouseClick);
            // 
            // lvwBatchNos: batches of the line's product
            // 
            this.lvwBatchNos.FullRowSelect = true;
            this.lvwBatchNos.HideSelection = false;
            this.lvwBatchNos.Location = new System.Drawing.Point(350, 120);
            this.lvwBatchNos.MultiSelect = false;
            this.lvwBatchNos.Name = "lvwBatchNos";
            this.lvwBatchNos.Size = new System.Drawing.Size(420, 160);
            this.lvwBatchNos.View = System.Windows.Forms.View.Details;
            this.lvwBatchNos.Visible = false;
            this.lvwBatchNos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwBatchNos_KeyPress);
            this.lvwBatchNos.Leave += new System.EventHandler(this.lvwBatchNos_Leave);
            this.lvwBatchNos.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwBatchNos_MouseClick);
            // 
            // tabTotals: bill-level amounts
            // 
            this.tabTotals.ColumnCount = 8;
            this.tabTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tabTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tabTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tabTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabTotals.RowCount = 2;
            this.tabTotals.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tabTotals.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tabTotals.Controls.Add(this.lblExpense, 0, 0);
            this.tabTotals.Controls.Add(this.txtExpense, 0, 1);
            this.tabTotals.Controls.Add(this.lblLessRate, 1, 0);
            this.tabTotals.Controls.Add(this.txtLessRate, 1, 1);
            this.tabTotals.Controls.Add(this.lblLessRs, 2, 0);
            this.tabTotals.Controls.Add(this.txtLessRs, 2, 1);
            this.tabTotals.Controls.Add(this.lblAst, 3, 0);
            this.tabTotals.Controls.Add(this.txtAst, 3, 1);
            this.tabTotals.Controls.Add(this.lblGrandTotalCaption, 4, 0);
            this.tabTotals.Controls.Add(this.lblGrandTotal, 4, 1);
            this.tabTotals.Controls.Add(this.lblCurrency, 5, 0);
            this.tabTotals.Controls.Add(this.txtCurrency, 5, 1);
            this.tabTotals.Controls.Add(this.lblBalance, 6, 0);
            this.tabTotals.Controls.Add(this.txtBalance, 6, 1);
            this.tabTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabTotals.Height = 54;
            this.tabTotals.Name = "tabTotals";
            this.lblExpense.AutoSize = true;
            this.lblExpense.Name = "lblExpense";
            this.lblExpense.Text = "Expenses";
            this.txtExpense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExpense.Name = "txtExpense";
            this.txtExpense.Text = "0.00";
            this.txtExpense.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpense.Enter += new System.EventHandler(this.txtFee_Enter);
            this.txtExpense.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtExpense.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.lblLessRate.AutoSize = true;
            this.lblLessRate.Name = "lblLessRate";
            this.lblLessRate.Text = "Less %";
            this.txtLessRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLessRate.Name = "txtLessRate";
            this.txtLessRate.Text = "0.00";
            this.txtLessRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLessRate.Enter += new System.EventHandler(this.txtFee_Enter);
            this.txtLessRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtLessRate.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.txtLessRate.TextChanged += new System.EventHandler(this.txtLessRate_TextChanged);
            this.lblLessRs.AutoSize = true;
            this.lblLessRs.Name = "lblLessRs";
            this.lblLessRs.Text = "Less Rs";
            this.txtLessRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLessRs.Name = "txtLessRs";
            this.txtLessRs.Text = "0.00";
            this.txtLessRs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLessRs.Enter += new System.EventHandler(this.txtFee_Enter);
            this.txtLessRs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtLessRs.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.lblAst.AutoSize = true;
            this.lblAst.Name = "lblAst";
            this.lblAst.Text = "Addl Tax";
            this.txtAst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAst.Name = "txtAst";
            this.txtAst.ReadOnly = true;
            this.txtAst.TabStop = false;
            this.txtAst.Text = "0.00";
            this.txtAst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lblGrandTotalCaption.AutoSize = true;
            this.lblGrandTotalCaption.Name = "lblGrandTotalCaption";
            this.lblGrandTotalCaption.Text = "Grand Total";
            this.lblGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.lblGrandTotal.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Text = "0.00";
            this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Text = "Paid";
            this.txtCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Text = "0.00";
            this.txtCurrency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrency.Enter += new System.EventHandler(this.txtFee_Enter);
            this.txtCurrency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtCurrency.Leave += new System.EventHandler(this.txtCoverage_Leave);
            this.lblBalance.AutoSize = true;
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Text = "Balance";
            this.txtBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.TabStop = false;
            this.txtBalance.Text = "0.00";
            this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabBottom: bill number and actions; returns pages swap cells (0,1), (1,0),
            // (1,1) and (2,0) with the return controls, printing uses cell (3,1)
            // 
            this.tabBottom.ColumnCount = 9;
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabBottom.RowCount = 2;
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabBottom.Controls.Add(this.lblEntryNo, 0, 0);
            this.tabBottom.Controls.Add(this.txtEntryNo, 0, 1);
            this.tabBottom.Controls.Add(this.btnEntryNo, 1, 0);
            this.tabBottom.Controls.Add(this.btnAdd, 1, 1);
            this.tabBottom.Controls.Add(this.chkAuto, 2, 0);
            this.tabBottom.Controls.Add(this.chkPrint, 2, 1);
            this.tabBottom.Controls.Add(this.btnPdfPrint, 3, 1);
            this.tabBottom.Controls.Add(this.btnRemove, 4, 1);
            this.tabBottom.Controls.Add(this.btnCancel, 5, 1);
            this.tabBottom.Controls.Add(this.btnReturnRemove, 6, 1);
            this.tabBottom.Controls.Add(this.btnClose, 7, 1);
            this.tabBottom.Controls.Add(this.btnReturnAdd, 8, 0);
            this.tabBottom.Controls.Add(this.chkAuto2, 8, 1);
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabBottom.Height = 56;
            this.tabBottom.Name = "tabBottom";
            // 
            // lblEntryNo
            // 
            this.lblEntryNo.AutoSize = true;
            this.lblEntryNo.Name = "lblEntryNo";
            this.lblEntryNo.Text = "*Bill No";
            // 
            // txtEntryNo
            // 
            this.txtEntryNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEntryNo_KeyPress);
            this.txtEntryNo.Leave += new System.EventHandler(this.txtEntryNo_Leave);
            this.txtEntryNo.MouseHover += new System.EventHandler(this.txtEntryNo_MouseHover);
            this.txtEntryNo.MouseLeave += new System.EventHandler(this.txtEntryNo_MouseLeave);
            // 
            // btnEntryNo
            // 
            this.btnEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEntryNo.Name = "btnEntryNo";
            this.btnEntryNo.Text = "Load";
            this.btnEntryNo.UseVisualStyleBackColor = true;
            this.btnEntryNo.Click += new System.EventHandler(this.btnEntryNo_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "OK";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnReturnAdd
            // 
            this.btnReturnAdd.Name = "btnReturnAdd";
            this.btnReturnAdd.Text = "Return";
            this.btnReturnAdd.UseVisualStyleBackColor = true;
            this.btnReturnAdd.Visible = false;
            this.btnReturnAdd.Click += new System.EventHandler(this.btnReturnAdd_Click);
            // 
            // chkAuto
            // 
            this.chkAuto.AutoSize = true;
            this.chkAuto.Checked = true;
            this.chkAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Text = "Auto";
            this.chkAuto.UseVisualStyleBackColor = true;
            // 
            // chkAuto2
            // 
            this.chkAuto2.AutoSize = true;
            this.chkAuto2.Checked = true;
            this.chkAuto2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuto2.Name = "chkAuto2";
            this.chkAuto2.Text = "Auto";
            this.chkAuto2.UseVisualStyleBackColor = true;
            this.chkAuto2.Visible = false;
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Text = "Print";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // btnPdfPrint
            // 
            this.btnPdfPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfPrint.Name = "btnPdfPrint";
            this.btnPdfPrint.Text = "Print";
            this.btnPdfPrint.UseVisualStyleBackColor = true;
            this.btnPdfPrint.Click += new System.EventHandler(this.btnPrintPdf_Click);
            // 
            // btnDosPrint: takes btnPdfPrint's cell when salesPrintInDwp is D
            // 
            this.btnDosPrint.Name = "btnDosPrint";
            this.btnDosPrint.Text = "Print";
            this.btnDosPrint.UseVisualStyleBackColor = true;
            this.btnDosPrint.Visible = false;
            this.btnDosPrint.Click += new System.EventHandler(this.btnPrintDos_Click);
            // 
            // btnWinPrint: takes btnPdfPrint's cell when salesPrintInDwp is W
            // 
            this.btnWinPrint.Name = "btnWinPrint";
            this.btnWinPrint.Text = "Print";
            this.btnWinPrint.UseVisualStyleBackColor = true;
            this.btnWinPrint.Visible = false;
            this.btnWinPrint.Click += new System.EventHandler(this.btnPrintWin_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove.Enabled = false;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Enabled = false;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel Bill";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnReturnRemove
            // 
            this.btnReturnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReturnRemove.Enabled = false;
            this.btnReturnRemove.Name = "btnReturnRemove";
            this.btnReturnRemove.Text = "Remove Return";
            this.btnReturnRemove.UseVisualStyleBackColor = true;
            this.btnReturnRemove.Click += new System.EventHandler(this.btnReturnRemove_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // winPrint
            // 
            this.winPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.winPrint_PrintPage);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // RetailSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 640);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Name = "RetailSales";
            this.Text = "Sales";
            this.Load += new System.EventHandler(this.Sales_Load);
            this.Shown += new System.EventHandler(this.RetailSales_Shown);
            this.Click += new System.EventHandler(this.RetailSales_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RetailSales_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gpbMain.ResumeLayout(false);
            this.tabTop.ResumeLayout(false);
            this.tabTop.PerformLayout();
            this.pnlHelp.ResumeLayout(false);
            this.pnlHelp.PerformLayout();
            this.tabMiddle.ResumeLayout(false);
            this.tabMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.tabTotals.ResumeLayout(false);
            this.tabTotals.PerformLayout();
            this.tabBottom.ResumeLayout(false);
            this.tabBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox gpbMain;
        private System.Windows.Forms.TableLayoutPanel tabTop;
        private System.Windows.Forms.Label lblRetEntryNo;
        private System.Windows.Forms.TextBox txtRetEntryNo;
        private System.Windows.Forms.Button btnRetEntryNo;
        private System.Windows.Forms.Label lblCustNo;
        private System.Windows.Forms.TextBox txtCustNo;
        private System.Windows.Forms.Label lblLetter;
        private System.Windows.Forms.TextBox txtLetter;
        private System.Windows.Forms.Label lblSalesTo;
        private System.Windows.Forms.ComboBox cmbSalesTo;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblFeeViaAc;
        private System.Windows.Forms.ComboBox cmbFeeViaAc;
        private System.Windows.Forms.Label lblRateType;
        private System.Windows.Forms.ComboBox cmbRateType;
        private System.Windows.Forms.Label lblUnitType;
        private System.Windows.Forms.ComboBox cmbUnitType;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpSalesDate;
        private System.Windows.Forms.DateTimePicker dtpReturnDate;
        private System.Windows.Forms.Label lblBundle;
        private System.Windows.Forms.ComboBox cmbBundle;
        private System.Windows.Forms.CheckBox chkShowKit;
        private System.Windows.Forms.Button btnBundleSearch;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Panel pnlHelp;
        private System.Windows.Forms.Label lblHover;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblLogOn;
        private System.Windows.Forms.Label lblBillHelp;
        private System.Windows.Forms.RadioButton optItemCode2Product;
        private System.Windows.Forms.RadioButton optName2Product;
        private System.Windows.Forms.TableLayoutPanel tabMiddle;
        private System.Windows.Forms.Label lblSl;
        private System.Windows.Forms.Label lblCy;
        private System.Windows.Forms.Label lblIc;
        private System.Windows.Forms.Label lblQy;
        private System.Windows.Forms.Label lblRt;
        private System.Windows.Forms.Label lblMrp;
        private System.Windows.Forms.Label lblBh;
        private System.Windows.Forms.Label lblEy;
        private System.Windows.Forms.Label lblMic;
        private System.Windows.Forms.Label lblIt;
        private System.Windows.Forms.Label lblUt;
        private System.Windows.Forms.Label lblDr;
        private System.Windows.Forms.Label lblAm;
        private System.Windows.Forms.Label lblDc;
        private System.Windows.Forms.Label lblTx;
        private System.Windows.Forms.Label lblFr;
        private System.Windows.Forms.Button cmdPlus;
        private System.Windows.Forms.TextBox txtSl;
        private System.Windows.Forms.TextBox txtCy;
        private System.Windows.Forms.TextBox txtIc;
        private System.Windows.Forms.TextBox txtQy;
        private System.Windows.Forms.TextBox txtRt;
        private System.Windows.Forms.TextBox txtMrp;
        private System.Windows.Forms.TextBox txtBh;
        private System.Windows.Forms.TextBox txtEy;
        private System.Windows.Forms.TextBox txtMic;
        private System.Windows.Forms.TextBox txtIt;
        private System.Windows.Forms.TextBox txtUt;
        private System.Windows.Forms.TextBox txtDr;
        private System.Windows.Forms.TextBox txtAm;
        private System.Windows.Forms.TextBox txtDc;
        private System.Windows.Forms.TextBox txtTx;
        private System.Windows.Forms.TextBox txtFr;
        private System.Windows.Forms.TextBox txtBn;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.ListView lvwDetails;
        private System.Windows.Forms.ListView lvwBatchNos;
        private System.Windows.Forms.TableLayoutPanel tabTotals;
        private System.Windows.Forms.Label lblExpense;
        private System.Windows.Forms.TextBox txtExpense;
        private System.Windows.Forms.Label lblLessRate;
        private System.Windows.Forms.TextBox txtLessRate;
        private System.Windows.Forms.Label lblLessRs;
        private System.Windows.Forms.TextBox txtLessRs;
        private System.Windows.Forms.Label lblAst;
        private System.Windows.Forms.TextBox txtAst;
        private System.Windows.Forms.Label lblGrandTotalCaption;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.TextBox txtCurrency;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.TableLayoutPanel tabBottom;
        private System.Windows.Forms.Label lblEntryNo;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.Button btnEntryNo;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnReturnAdd;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.CheckBox chkAuto2;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.Button btnPdfPrint;
        private System.Windows.Forms.Button btnDosPrint;
        private System.Windows.Forms.Button btnWinPrint;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnReturnRemove;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private System.Drawing.Printing.PrintDocument winPrint;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;

        // Fields the code parts use and never declare.
        private int sl = 0;
        private int g1R = 0;
        private int salePageType = 2;
        private int pageNumber = 0;
        private int patientId = 0;
        private int account = 0;
        private int chequeDDbankId = 0;
        private int showPieceInKg = 0;
        private float astRate = 0f;
        private float cstRate = 0f;
        private float currentBillAmount = 0f;
        private float rounded = 0f;
        private System.Windows.Forms.DataGridViewRow gdr;
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
        private bool askB4SavingIm, changes, formLoaded, fromCustNo, listViewActive, searchActive, external;
        private bool medicalStore, school, taxesFirm, showMicode, showTaxSeperately, showFreeInRetailSales;
        private bool showDiscountRateInSales, showCustomerListOnLetter, cashSalesRounded, saleOnNoStock;
        private bool rSaleWSaleInSameRefNo, billingPrinter, emailServiceEnabled, sendCustomerEmail, sendDealerEmail;
        private bool careOfSales, collectTax, showPriceLessTax, quotaSalesAndDesignation, prepareBill;
        private bool showPieceDozen, showStock, showSize, showColor, showType, showMaker, showPartNo;
        private bool showRetailRate, showRateInRateColumn, vehicleNoInSales, seperateWRBillNo, containersExchanged;
        private bool softwareByInPrinting, estimateInPrinting, ccSalesReturnsRecorded, ccSalesReturnsPrintOnly;
        private bool showLocationInSales, allowCostEstimate, saleSaveSeperate, catelogNo2ItemCode, allowEstimate2Bill;
        private bool batchNo2Product;
    }
}
