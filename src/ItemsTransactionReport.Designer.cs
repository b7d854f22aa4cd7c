namespace School
{
    partial class ItemsTransactionReport
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCommodity = new System.Windows.Forms.Label();
            this.cmbCommodity = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtItemGroup = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbItemGroup = new System.Windows.Forms.ComboBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFrom = new DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpTo = new DateTimePicker();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkShowMic = new System.Windows.Forms.CheckBox();
            this.chkPieceSeperately = new System.Windows.Forms.CheckBox();
            this.chkShowHsn = new System.Windows.Forms.CheckBox();
            this.chkLiveOnly = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnRepairStock = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblItemSlNo = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCaption = new System.Windows.Forms.TextBox();
            this.lblPurRate = new System.Windows.Forms.Label();
            this.optDfRate = new System.Windows.Forms.RadioButton();
            this.optLastRate = new System.Windows.Forms.RadioButton();
            this.optLc = new System.Windows.Forms.RadioButton();
            this.lblStockValue = new System.Windows.Forms.Label();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblClickHelp = new System.Windows.Forms.Label();
            this.lblCodeHelp = new System.Windows.Forms.Label();
            this.lblLogOn = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCommodity3 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtItemGroup3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbItemGroup3 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbLocation3 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpFrom3 = new DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpTo3 = new DateTimePicker();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.chkLiveOnly3 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCaption3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.optDfRate3 = new System.Windows.Forms.RadioButton();
            this.optLastRate3 = new System.Windows.Forms.RadioButton();
            this.optLc3 = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.lblStockValue3 = new System.Windows.Forms.Label();
            this.lblItemSlNo3 = new System.Windows.Forms.Label();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.btnExcel2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabMain5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.txtItemGroup5 = new System.Windows.Forms.TextBox();
            this.optStartWith5 = new System.Windows.Forms.RadioButton();
            this.optInMiddle5 = new System.Windows.Forms.RadioButton();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.g5 = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g5)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabMain5.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Main Page";
            // 
            // tabMain
            // 
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tabMain.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tabMain.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tabMain.Controls.Add(this.g1, 0, 3);
            this.tabMain.Controls.Add(this.tableLayoutPanel1, 0, 4);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.RowCount = 5;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Name = "tabMain";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 13;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblCommodity, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbCommodity, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label17, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtItemGroup, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCategory, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbItemGroup, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblLocation, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbLocation, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.dtpFrom, 9, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 10, 0);
            this.tableLayoutPanel2.Controls.Add(this.dtpTo, 11, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblCommodity
            // 
            this.lblCommodity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCommodity.AutoSize = true;
            this.lblCommodity.Name = "lblCommodity";
            this.lblCommodity.Text = "Group";
            // 
            // cmbCommodity
            // 
            this.cmbCommodity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCommodity.Size = new System.Drawing.Size(150, 21);
            this.cmbCommodity.Name = "cmbCommodity";
            this.cmbCommodity.SelectedIndexChanged += new System.EventHandler(this.cmbCommodity_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.Text = "Category Starts With";
            // 
            // txtItemGroup
            // 
            this.txtItemGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtItemGroup.Size = new System.Drawing.Size(80, 21);
            this.txtItemGroup.Name = "txtItemGroup";
            this.txtItemGroup.Enter += new System.EventHandler(this.txtItemGroup_Enter);
            this.txtItemGroup.Leave += new System.EventHandler(this.txtItemGroup_Leave);
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCategory.AutoSize = true;
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "Category/Brand";
            // 
            // cmbItemGroup
            // 
            this.cmbItemGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbItemGroup.Size = new System.Drawing.Size(180, 21);
            this.cmbItemGroup.Name = "cmbItemGroup";
            this.cmbItemGroup.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLocation.AutoSize = true;
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Text = "Location";
            // 
            // cmbLocation
            // 
            this.cmbLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbLocation.Size = new System.Drawing.Size(150, 21);
            this.cmbLocation.Name = "cmbLocation";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpFrom.Size = new System.Drawing.Size(110, 21);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpDateFrom_ValueChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpTo.Size = new System.Drawing.Size(110, 21);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ValueChanged += new System.EventHandler(this.dtpDateFrom_ValueChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 12;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.chkShowMic, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkPieceSeperately, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkShowHsn, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkLiveOnly, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSearch, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnPrint, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnExcel, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnRepairStock, 7, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnHelp, 8, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnExit, 9, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblItemSlNo, 10, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // chkShowMic
            // 
            this.chkShowMic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowMic.AutoSize = true;
            this.chkShowMic.Name = "chkShowMic";
            this.chkShowMic.Text = "Show MIC/Part No";
            // 
            // chkPieceSeperately
            // 
            this.chkPieceSeperately.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPieceSeperately.AutoSize = true;
            this.chkPieceSeperately.Name = "chkPieceSeperately";
            this.chkPieceSeperately.Text = "Whole/Loose";
            // 
            // chkShowHsn
            // 
            this.chkShowHsn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowHsn.AutoSize = true;
            this.chkShowHsn.Name = "chkShowHsn";
            this.chkShowHsn.Text = "Show HSN";
            // 
            // chkLiveOnly
            // 
            this.chkLiveOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkLiveOnly.AutoSize = true;
            this.chkLiveOnly.Name = "chkLiveOnly";
            this.chkLiveOnly.Text = "Live Only";
            // 
            // btnSearch
            // 
            this.btnSearch.AutoSize = true;
            this.btnSearch.Size = new System.Drawing.Size(90, 27);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AutoSize = true;
            this.btnPrint.Size = new System.Drawing.Size(90, 27);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.AutoSize = true;
            this.btnExcel.Size = new System.Drawing.Size(90, 27);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Text = "Excel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnRepairStock
            // 
            this.btnRepairStock.AutoSize = true;
            this.btnRepairStock.Size = new System.Drawing.Size(90, 27);
            this.btnRepairStock.Name = "btnRepairStock";
            this.btnRepairStock.Text = "Reset Stock";
            this.btnRepairStock.Enabled = false;
            this.btnRepairStock.Click += new System.EventHandler(this.btnRepairStock_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.AutoSize = true;
            this.btnHelp.Size = new System.Drawing.Size(90, 27);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnExit
            // 
            this.btnExit.AutoSize = true;
            this.btnExit.Size = new System.Drawing.Size(90, 27);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // lblItemSlNo
            // 
            this.lblItemSlNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblItemSlNo.AutoSize = true;
            this.lblItemSlNo.Name = "lblItemSlNo";
            this.lblItemSlNo.Text = "S#";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 8;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtCaption, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblPurRate, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.optDfRate, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.optLastRate, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.optLc, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblStockValue, 6, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Heading";
            // 
            // txtCaption
            // 
            this.txtCaption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCaption.Size = new System.Drawing.Size(300, 21);
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Enter += new System.EventHandler(this.txtHeading_Enter);
            // 
            // lblPurRate
            // 
            this.lblPurRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPurRate.AutoSize = true;
            this.lblPurRate.Name = "lblPurRate";
            this.lblPurRate.Text = "Rate for Value:";
            this.lblPurRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPurRate.AutoSize = true;
            this.lblPurRate.Tag = "Rate for Value:";
            // 
            // optDfRate
            // 
            this.optDfRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optDfRate.AutoSize = true;
            this.optDfRate.Name = "optDfRate";
            this.optDfRate.Text = "Default Rate";
            this.optDfRate.Checked = true;
            this.optDfRate.MouseHover += new System.EventHandler(this.optDfRate_MouseHover);
            this.optDfRate.MouseLeave += new System.EventHandler(this.optDfRate_MouseLeave);
            // 
            // optLastRate
            // 
            this.optLastRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optLastRate.AutoSize = true;
            this.optLastRate.Name = "optLastRate";
            this.optLastRate.Text = "Last Purchase Rate";
            this.optLastRate.MouseHover += new System.EventHandler(this.optDfRate_MouseHover);
            this.optLastRate.MouseLeave += new System.EventHandler(this.optDfRate_MouseLeave);
            // 
            // optLc
            // 
            this.optLc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optLc.AutoSize = true;
            this.optLc.Name = "optLc";
            this.optLc.Text = "Landing Cost";
            this.optLc.MouseHover += new System.EventHandler(this.optDfRate_MouseHover);
            this.optLc.MouseLeave += new System.EventHandler(this.optDfRate_MouseLeave);
            // 
            // lblStockValue
            // 
            this.lblStockValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStockValue.AutoSize = true;
            this.lblStockValue.Name = "lblStockValue";
            this.lblStockValue.Text = "0.000";
            // 
            // g1
            // 
            this.g1.AllowUserToAddRows = true;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Name = "g1";
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g1.MouseHover += new System.EventHandler(this.g1_MouseHover);
            this.g1.MouseLeave += new System.EventHandler(this.g1_MouseLeave);
            this.g1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.g1_MouseDown);
            this.g1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.g1_DataError);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblClickHelp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCodeHelp, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLogOn, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblNote, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblClickHelp
            // 
            this.lblClickHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblClickHelp.AutoSize = true;
            this.lblClickHelp.Name = "lblClickHelp";
            this.lblClickHelp.Text = "";
            // 
            // lblCodeHelp
            // 
            this.lblCodeHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCodeHelp.AutoSize = true;
            this.lblCodeHelp.Name = "lblCodeHelp";
            this.lblCodeHelp.Text = "";
            // 
            // lblLogOn
            // 
            this.lblLogOn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLogOn.AutoSize = true;
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.Text = "";
            // 
            // lblNote
            // 
            this.lblNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNote.AutoSize = true;
            this.lblNote.Name = "lblNote";
            this.lblNote.Text = "";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tableLayoutPanel5);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Main Page[Special]";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel8, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.g3, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel9, 0, 4);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.RowCount = 5;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Text = "Stock Valuation for the Period [Opening, Inwards, Outwards, Current]";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel7.ColumnCount = 13;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.cmbCommodity3, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.txtItemGroup3, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.label7, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.cmbItemGroup3, 5, 0);
            this.tableLayoutPanel7.Controls.Add(this.label8, 6, 0);
            this.tableLayoutPanel7.Controls.Add(this.cmbLocation3, 7, 0);
            this.tableLayoutPanel7.Controls.Add(this.label9, 8, 0);
            this.tableLayoutPanel7.Controls.Add(this.dtpFrom3, 9, 0);
            this.tableLayoutPanel7.Controls.Add(this.label10, 10, 0);
            this.tableLayoutPanel7.Controls.Add(this.dtpTo3, 11, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Text = "Group";
            // 
            // cmbCommodity3
            // 
            this.cmbCommodity3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCommodity3.Size = new System.Drawing.Size(150, 21);
            this.cmbCommodity3.Name = "cmbCommodity3";
            this.cmbCommodity3.SelectedIndexChanged += new System.EventHandler(this.cmbCommodity3_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.Text = "Category Starts With";
            // 
            // txtItemGroup3
            // 
            this.txtItemGroup3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtItemGroup3.Size = new System.Drawing.Size(80, 21);
            this.txtItemGroup3.Name = "txtItemGroup3";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Text = "Category/Brand";
            // 
            // cmbItemGroup3
            // 
            this.cmbItemGroup3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbItemGroup3.Size = new System.Drawing.Size(180, 21);
            this.cmbItemGroup3.Name = "cmbItemGroup3";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Text = "Location";
            // 
            // cmbLocation3
            // 
            this.cmbLocation3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbLocation3.Size = new System.Drawing.Size(150, 21);
            this.cmbLocation3.Name = "cmbLocation3";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Text = "From";
            // 
            // dtpFrom3
            // 
            this.dtpFrom3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpFrom3.Size = new System.Drawing.Size(110, 21);
            this.dtpFrom3.Name = "dtpFrom3";
            this.dtpFrom3.ValueChanged += new System.EventHandler(this.dtpFrom33_ValueChanged);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.Text = "To";
            // 
            // dtpTo3
            // 
            this.dtpTo3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpTo3.Size = new System.Drawing.Size(110, 21);
            this.dtpTo3.Name = "dtpTo3";
            this.dtpTo3.ValueChanged += new System.EventHandler(this.dtpFrom33_ValueChanged);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel8.ColumnCount = 11;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.chkLiveOnly3, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label12, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtCaption3, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.label15, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.optDfRate3, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.optLastRate3, 5, 0);
            this.tableLayoutPanel8.Controls.Add(this.optLc3, 6, 0);
            this.tableLayoutPanel8.Controls.Add(this.label14, 7, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblStockValue3, 8, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblItemSlNo3, 9, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // chkLiveOnly3
            // 
            this.chkLiveOnly3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkLiveOnly3.AutoSize = true;
            this.chkLiveOnly3.Name = "chkLiveOnly3";
            this.chkLiveOnly3.Text = "Live Only";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.Text = "Heading";
            // 
            // txtCaption3
            // 
            this.txtCaption3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCaption3.Size = new System.Drawing.Size(300, 21);
            this.txtCaption3.Name = "txtCaption3";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.Text = "Rate for Value:";
            // 
            // optDfRate3
            // 
            this.optDfRate3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optDfRate3.AutoSize = true;
            this.optDfRate3.Name = "optDfRate3";
            this.optDfRate3.Text = "Default Rate";
            this.optDfRate3.Checked = true;
            // 
            // optLastRate3
            // 
            this.optLastRate3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optLastRate3.AutoSize = true;
            this.optLastRate3.Name = "optLastRate3";
            this.optLastRate3.Text = "Last Purchase Rate";
            // 
            // optLc3
            // 
            this.optLc3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optLc3.AutoSize = true;
            this.optLc3.Name = "optLc3";
            this.optLc3.Text = "Landing Cost";
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Text = "Stock Value";
            // 
            // lblStockValue3
            // 
            this.lblStockValue3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStockValue3.AutoSize = true;
            this.lblStockValue3.Name = "lblStockValue3";
            this.lblStockValue3.Text = "0.000";
            // 
            // lblItemSlNo3
            // 
            this.lblItemSlNo3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblItemSlNo3.AutoSize = true;
            this.lblItemSlNo3.Name = "lblItemSlNo3";
            this.lblItemSlNo3.Text = "";
            // 
            // g3
            // 
            this.g3.AllowUserToAddRows = true;
            this.g3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g3.Name = "g3";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel9.ColumnCount = 5;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.btnSearch3, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.btnExcel2, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.button1, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.button3, 3, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // btnSearch3
            // 
            this.btnSearch3.AutoSize = true;
            this.btnSearch3.Size = new System.Drawing.Size(90, 27);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Text = "Search";
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // btnExcel2
            // 
            this.btnExcel2.AutoSize = true;
            this.btnExcel2.Size = new System.Drawing.Size(90, 27);
            this.btnExcel2.Name = "btnExcel2";
            this.btnExcel2.Text = "Excel";
            this.btnExcel2.Click += new System.EventHandler(this.btnExcel2_Click);
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Size = new System.Drawing.Size(90, 27);
            this.button1.Name = "button1";
            this.button1.Text = "Help";
            this.button1.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // button3
            // 
            this.button3.AutoSize = true;
            this.button3.Size = new System.Drawing.Size(90, 27);
            this.button3.Name = "button3";
            this.button3.Text = "Exit";
            this.button3.Click += new System.EventHandler(this.btExit_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabMain5);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Search Category/Brand Name";
            // 
            // tabMain5
            // 
            this.tabMain5.ColumnCount = 1;
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain5.Controls.Add(this.tableLayoutPanel13, 0, 0);
            this.tabMain5.Controls.Add(this.g5, 0, 1);
            this.tabMain5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain5.RowCount = 2;
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain5.Name = "tabMain5";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel13.ColumnCount = 8;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.label18, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.txtItemGroup5, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.optStartWith5, 2, 0);
            this.tableLayoutPanel13.Controls.Add(this.optInMiddle5, 3, 0);
            this.tableLayoutPanel13.Controls.Add(this.btnSearch5, 4, 0);
            this.tableLayoutPanel13.Controls.Add(this.label19, 5, 0);
            this.tableLayoutPanel13.Controls.Add(this.button4, 6, 0);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.Text = "Category/Brand";
            // 
            // txtItemGroup5
            // 
            this.txtItemGroup5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtItemGroup5.Size = new System.Drawing.Size(200, 21);
            this.txtItemGroup5.Name = "txtItemGroup5";
            // 
            // optStartWith5
            // 
            this.optStartWith5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optStartWith5.AutoSize = true;
            this.optStartWith5.Name = "optStartWith5";
            this.optStartWith5.Text = "Starts With";
            this.optStartWith5.Checked = true;
            // 
            // optInMiddle5
            // 
            this.optInMiddle5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optInMiddle5.AutoSize = true;
            this.optInMiddle5.Name = "optInMiddle5";
            this.optInMiddle5.Text = "In Middle";
            // 
            // btnSearch5
            // 
            this.btnSearch5.AutoSize = true;
            this.btnSearch5.Size = new System.Drawing.Size(90, 27);
            this.btnSearch5.Name = "btnSearch5";
            this.btnSearch5.Text = "Search";
            this.btnSearch5.Tag = "1";
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.Text = "Type part of the name and Search";
            // 
            // button4
            // 
            this.button4.AutoSize = true;
            this.button4.Size = new System.Drawing.Size(90, 27);
            this.button4.Name = "button4";
            this.button4.Text = "Exit";
            this.button4.Click += new System.EventHandler(this.btExit_Click);
            // 
            // g5
            // 
            this.g5.AllowUserToAddRows = true;
            this.g5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g5.Name = "g5";
            // 
            // toolTip1
            // 
            // 
            // toolTip2
            // 
            // 
            // toolStripTextBox2
            // 
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.Size = new System.Drawing.Size(150, 23);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Type Code/Mic No then Click Here";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripTextBox2, this.toolStripMenuItem1 });
            this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            // 
            // ItemsTransactionReport
            // 
            this.ClientSize = new System.Drawing.Size(1100, 650);
            this.Controls.Add(this.tabControl1);
            this.Name = "ItemsTransactionReport";
            this.Text = "Stock Report [Products]";
            this.Load += new System.EventHandler(this.Items_ManageMent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g5)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tabMain5.ResumeLayout(false);
            this.tabMain5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
