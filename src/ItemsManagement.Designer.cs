namespace School
{
    partial class ItemsManagement
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCommodity = new System.Windows.Forms.Label();
            this.cmbCommodity = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbItemGroup = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnRestItemCode = new System.Windows.Forms.Button();
            this.lblProductName = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblArabic = new System.Windows.Forms.Label();
            this.txtArabic = new System.Windows.Forms.TextBox();
            this.lblPurRate = new System.Windows.Forms.Label();
            this.txtPurRate = new System.Windows.Forms.TextBox();
            this.lblUnitP = new System.Windows.Forms.Label();
            this.cmbUnitP = new System.Windows.Forms.ComboBox();
            this.lblUnitRatio = new System.Windows.Forms.Label();
            this.txtUnitRatio = new System.Windows.Forms.TextBox();
            this.lblUnitR = new System.Windows.Forms.Label();
            this.cmbUnitR = new System.Windows.Forms.ComboBox();
            this.lblMrp = new System.Windows.Forms.Label();
            this.txtMrp = new System.Windows.Forms.TextBox();
            this.lblSp1 = new System.Windows.Forms.Label();
            this.txtSp1 = new System.Windows.Forms.TextBox();
            this.lblSp2 = new System.Windows.Forms.Label();
            this.txtSp2 = new System.Windows.Forms.TextBox();
            this.lblSp3 = new System.Windows.Forms.Label();
            this.txtSp3 = new System.Windows.Forms.TextBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.lblEleCode = new System.Windows.Forms.Label();
            this.cmbEleCode = new System.Windows.Forms.ComboBox();
            this.lblOpStockA = new System.Windows.Forms.Label();
            this.txtOpStockA = new System.Windows.Forms.TextBox();
            this.lblOpStockSub = new System.Windows.Forms.Label();
            this.txtOpStockSub = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtOpStock = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCurStock = new System.Windows.Forms.TextBox();
            this.lblReorderLelvel = new System.Windows.Forms.Label();
            this.txtReorderLevel = new System.Windows.Forms.TextBox();
            this.lblCoCommision = new System.Windows.Forms.Label();
            this.txtCoCommision = new System.Windows.Forms.TextBox();
            this.chkSetOpStock = new System.Windows.Forms.CheckBox();
            this.gpbOptional = new System.Windows.Forms.GroupBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.lblColour = new System.Windows.Forms.Label();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblMaker = new System.Windows.Forms.Label();
            this.cmbMaker = new System.Windows.Forms.ComboBox();
            this.lblRackNo = new System.Windows.Forms.Label();
            this.cmbRackNo = new System.Windows.Forms.ComboBox();
            this.lblCatelogCode = new System.Windows.Forms.Label();
            this.cmbCatelogCode = new System.Windows.Forms.ComboBox();
            this.lblOldCatelogCode = new System.Windows.Forms.Label();
            this.txtOldCatelogCode = new System.Windows.Forms.TextBox();
            this.lblWarranty = new System.Windows.Forms.Label();
            this.cmbWarranty = new System.Windows.Forms.ComboBox();
            this.lblType2 = new System.Windows.Forms.Label();
            this.chkDrug = new System.Windows.Forms.CheckBox();
            this.chkRol = new System.Windows.Forms.CheckBox();
            this.chkExempted = new System.Windows.Forms.CheckBox();
            this.chkMedical = new System.Windows.Forms.CheckBox();
            this.chkStockCorected = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbContent = new System.Windows.Forms.ComboBox();
            this.lblStcHelp = new System.Windows.Forms.Label();
            this.lblCompulsory = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btRemove = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.btnUnit = new System.Windows.Forms.Button();
            this.btnNewEntries = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            this.lblSp1W = new System.Windows.Forms.Label();
            this.txtSp1W = new System.Windows.Forms.TextBox();
            this.lblSp2W = new System.Windows.Forms.Label();
            this.txtSp2W = new System.Windows.Forms.TextBox();
            this.lblSp3W = new System.Windows.Forms.Label();
            this.txtSp3W = new System.Windows.Forms.TextBox();
            this.lblMwp = new System.Windows.Forms.Label();
            this.txtMwp = new System.Windows.Forms.TextBox();
            this.lblDiscountW = new System.Windows.Forms.Label();
            this.txtDiscountW = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCommodity2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbItemGroup2 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtItemName2 = new System.Windows.Forms.TextBox();
            this.optStartWith2 = new System.Windows.Forms.RadioButton();
            this.optInMiddle2 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbItemGroup22 = new System.Windows.Forms.ComboBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.chkUpdateRate1FromRate2c = new System.Windows.Forms.CheckBox();
            this.chkUpdateRate3FromRate4c = new System.Windows.Forms.CheckBox();
            this.btnAllY2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnOK2 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.gpbControlPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabBottom2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.gpbControlPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabMain2.SuspendLayout();
            this.tabTop2.SuspendLayout();
            this.tabBottom2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gpbOptional.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCommodity
            // 
            this.lblCommodity.Name = "lblCommodity";
            this.lblCommodity.Text = "* Group Name";
            this.lblCommodity.Location = new System.Drawing.Point(8, 4);
            this.lblCommodity.Size = new System.Drawing.Size(190, 16);
            this.lblCommodity.AutoSize = false;
            this.panel2.Controls.Add(this.lblCommodity);
            // 
            // cmbCommodity
            // 
            this.cmbCommodity.Name = "cmbCommodity";
            this.cmbCommodity.Location = new System.Drawing.Point(8, 21);
            this.cmbCommodity.Size = new System.Drawing.Size(180, 21);
            this.cmbCommodity.TabIndex = 0;
            this.cmbCommodity.SelectedIndexChanged += new System.EventHandler(this.cmbCommidity_SelectedIndexChanged);
            this.cmbCommodity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCommidity_KeyPress);
            this.panel2.Controls.Add(this.cmbCommodity);
            // 
            // lblCategory
            // 
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "* Category/Brand Name";
            this.lblCategory.Location = new System.Drawing.Point(196, 4);
            this.lblCategory.Size = new System.Drawing.Size(230, 16);
            this.lblCategory.AutoSize = false;
            this.panel2.Controls.Add(this.lblCategory);
            // 
            // cmbItemGroup
            // 
            this.cmbItemGroup.Name = "cmbItemGroup";
            this.cmbItemGroup.Location = new System.Drawing.Point(196, 21);
            this.cmbItemGroup.Size = new System.Drawing.Size(220, 21);
            this.cmbItemGroup.TabIndex = 1;
            this.cmbItemGroup.SelectedIndexChanged += new System.EventHandler(this.cmbItemGroup_SelectedIndexChanged);
            this.cmbItemGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCategory_KeyPress);
            this.panel2.Controls.Add(this.cmbItemGroup);
            // 
            // lblCode
            // 
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "* Code";
            this.lblCode.Location = new System.Drawing.Point(424, 4);
            this.lblCode.Size = new System.Drawing.Size(90, 16);
            this.lblCode.AutoSize = false;
            this.panel2.Controls.Add(this.lblCode);
            // 
            // txtCode
            // 
            this.txtCode.Name = "txtCode";
            this.txtCode.Location = new System.Drawing.Point(424, 21);
            this.txtCode.Size = new System.Drawing.Size(80, 21);
            this.txtCode.TabIndex = 2;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            this.panel2.Controls.Add(this.txtCode);
            // 
            // btnRestItemCode
            // 
            this.btnRestItemCode.Name = "btnRestItemCode";
            this.btnRestItemCode.Text = "...";
            this.btnRestItemCode.Location = new System.Drawing.Point(506, 20);
            this.btnRestItemCode.Size = new System.Drawing.Size(24, 23);
            this.btnRestItemCode.TabIndex = 3;
            this.btnRestItemCode.Visible = false;
            this.panel2.Controls.Add(this.btnRestItemCode);
            // 
            // lblProductName
            // 
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Text = "* Product Name";
            this.lblProductName.Location = new System.Drawing.Point(536, 4);
            this.lblProductName.Size = new System.Drawing.Size(310, 16);
            this.lblProductName.AutoSize = false;
            this.panel2.Controls.Add(this.lblProductName);
            // 
            // txtItemName
            // 
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Location = new System.Drawing.Point(536, 21);
            this.txtItemName.Size = new System.Drawing.Size(300, 21);
            this.txtItemName.TabIndex = 4;
            this.panel2.Controls.Add(this.txtItemName);
            // 
            // lblArabic
            // 
            this.lblArabic.Name = "lblArabic";
            this.lblArabic.Text = "Name in Arabic";
            this.lblArabic.Location = new System.Drawing.Point(844, 4);
            this.lblArabic.Size = new System.Drawing.Size(180, 16);
            this.lblArabic.AutoSize = false;
            this.panel2.Controls.Add(this.lblArabic);
            // 
            // txtArabic
            // 
            this.txtArabic.Name = "txtArabic";
            this.txtArabic.Location = new System.Drawing.Point(844, 21);
            this.txtArabic.Size = new System.Drawing.Size(170, 21);
            this.txtArabic.TabIndex = 5;
            this.txtArabic.Enter += new System.EventHandler(this.txtCatelogCode_Enter);
            this.txtArabic.Leave += new System.EventHandler(this.txtCatelogCode_Leave);
            this.txtArabic.Text = "-In Arabic-";
            this.panel2.Controls.Add(this.txtArabic);
            // 
            // lblPurRate
            // 
            this.lblPurRate.Name = "lblPurRate";
            this.lblPurRate.Text = "Purchase Rate";
            this.lblPurRate.Location = new System.Drawing.Point(8, 48);
            this.lblPurRate.Size = new System.Drawing.Size(100, 16);
            this.lblPurRate.AutoSize = false;
            this.panel2.Controls.Add(this.lblPurRate);
            // 
            // txtPurRate
            // 
            this.txtPurRate.Name = "txtPurRate";
            this.txtPurRate.Location = new System.Drawing.Point(8, 65);
            this.txtPurRate.Size = new System.Drawing.Size(90, 21);
            this.txtPurRate.TabIndex = 6;
            this.txtPurRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtPurRate.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtPurRate.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtPurRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPurRate.TextChanged += new System.EventHandler(this.txtPr_TextChanged);
            this.txtPurRate.Text = "0.00";
            this.panel2.Controls.Add(this.txtPurRate);
            // 
            // lblUnitP
            // 
            this.lblUnitP.Name = "lblUnitP";
            this.lblUnitP.Text = "* Purchase Unit";
            this.lblUnitP.Location = new System.Drawing.Point(106, 48);
            this.lblUnitP.Size = new System.Drawing.Size(110, 16);
            this.lblUnitP.AutoSize = false;
            this.panel2.Controls.Add(this.lblUnitP);
            // 
            // cmbUnitP
            // 
            this.cmbUnitP.Name = "cmbUnitP";
            this.cmbUnitP.Location = new System.Drawing.Point(106, 65);
            this.cmbUnitP.Size = new System.Drawing.Size(100, 21);
            this.cmbUnitP.TabIndex = 7;
            this.cmbUnitP.SelectedIndexChanged += new System.EventHandler(this.cmbUnitP_SelectedIndexChanged);
            this.panel2.Controls.Add(this.cmbUnitP);
            // 
            // lblUnitRatio
            // 
            this.lblUnitRatio.Name = "lblUnitRatio";
            this.lblUnitRatio.Text = "* Pack";
            this.lblUnitRatio.Location = new System.Drawing.Point(214, 48);
            this.lblUnitRatio.Size = new System.Drawing.Size(70, 16);
            this.lblUnitRatio.AutoSize = false;
            this.panel2.Controls.Add(this.lblUnitRatio);
            // 
            // txtUnitRatio
            // 
            this.txtUnitRatio.Name = "txtUnitRatio";
            this.txtUnitRatio.Location = new System.Drawing.Point(214, 65);
            this.txtUnitRatio.Size = new System.Drawing.Size(60, 21);
            this.txtUnitRatio.TabIndex = 8;
            this.txtUnitRatio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnitRatio_KeyPress);
            this.txtUnitRatio.Leave += new System.EventHandler(this.txtUnitRatio_Leave);
            this.txtUnitRatio.Text = "0";
            this.txtUnitRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.panel2.Controls.Add(this.txtUnitRatio);
            // 
            // lblUnitR
            // 
            this.lblUnitR.Name = "lblUnitR";
            this.lblUnitR.Text = "* Retail Unit";
            this.lblUnitR.Location = new System.Drawing.Point(282, 48);
            this.lblUnitR.Size = new System.Drawing.Size(110, 16);
            this.lblUnitR.AutoSize = false;
            this.panel2.Controls.Add(this.lblUnitR);
            // 
            // cmbUnitR
            // 
            this.cmbUnitR.Name = "cmbUnitR";
            this.cmbUnitR.Location = new System.Drawing.Point(282, 65);
            this.cmbUnitR.Size = new System.Drawing.Size(100, 21);
            this.cmbUnitR.TabIndex = 9;
            this.cmbUnitR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbUnitR_KeyPress);
            this.panel2.Controls.Add(this.cmbUnitR);
            // 
            // lblMrp
            // 
            this.lblMrp.Name = "lblMrp";
            this.lblMrp.Text = "M R P";
            this.lblMrp.Location = new System.Drawing.Point(390, 48);
            this.lblMrp.Size = new System.Drawing.Size(90, 16);
            this.lblMrp.AutoSize = false;
            this.panel2.Controls.Add(this.lblMrp);
            // 
            // txtMrp
            // 
            this.txtMrp.Name = "txtMrp";
            this.txtMrp.Location = new System.Drawing.Point(390, 65);
            this.txtMrp.Size = new System.Drawing.Size(80, 21);
            this.txtMrp.TabIndex = 10;
            this.txtMrp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtMrp.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtMrp.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtMrp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMrp.Text = "0.00";
            this.panel2.Controls.Add(this.txtMrp);
            // 
            // lblSp1
            // 
            this.lblSp1.Name = "lblSp1";
            this.lblSp1.Text = "Sales Rate";
            this.lblSp1.Location = new System.Drawing.Point(478, 48);
            this.lblSp1.Size = new System.Drawing.Size(90, 16);
            this.lblSp1.AutoSize = false;
            this.panel2.Controls.Add(this.lblSp1);
            // 
            // txtSp1
            // 
            this.txtSp1.Name = "txtSp1";
            this.txtSp1.Location = new System.Drawing.Point(478, 65);
            this.txtSp1.Size = new System.Drawing.Size(80, 21);
            this.txtSp1.TabIndex = 11;
            this.txtSp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtSp1.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtSp1.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtSp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSp1.Text = "0.00";
            this.panel2.Controls.Add(this.txtSp1);
            // 
            // lblSp2
            // 
            this.lblSp2.Name = "lblSp2";
            this.lblSp2.Text = "R Rate2";
            this.lblSp2.Location = new System.Drawing.Point(566, 48);
            this.lblSp2.Size = new System.Drawing.Size(90, 16);
            this.lblSp2.AutoSize = false;
            this.panel2.Controls.Add(this.lblSp2);
            // 
            // txtSp2
            // 
            this.txtSp2.Name = "txtSp2";
            this.txtSp2.Location = new System.Drawing.Point(566, 65);
            this.txtSp2.Size = new System.Drawing.Size(80, 21);
            this.txtSp2.TabIndex = 12;
            this.txtSp2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtSp2.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtSp2.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtSp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSp2.Text = "0.00";
            this.panel2.Controls.Add(this.txtSp2);
            // 
            // lblSp3
            // 
            this.lblSp3.Name = "lblSp3";
            this.lblSp3.Text = "R Rate3";
            this.lblSp3.Location = new System.Drawing.Point(654, 48);
            this.lblSp3.Size = new System.Drawing.Size(90, 16);
            this.lblSp3.AutoSize = false;
            this.panel2.Controls.Add(this.lblSp3);
            // 
            // txtSp3
            // 
            this.txtSp3.Name = "txtSp3";
            this.txtSp3.Location = new System.Drawing.Point(654, 65);
            this.txtSp3.Size = new System.Drawing.Size(80, 21);
            this.txtSp3.TabIndex = 13;
            this.txtSp3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtSp3.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtSp3.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtSp3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSp3.Text = "0.00";
            this.panel2.Controls.Add(this.txtSp3);
            // 
            // lblDiscount
            // 
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Text = "Discount";
            this.lblDiscount.Location = new System.Drawing.Point(742, 48);
            this.lblDiscount.Size = new System.Drawing.Size(90, 16);
            this.lblDiscount.AutoSize = false;
            this.panel2.Controls.Add(this.lblDiscount);
            // 
            // txtDiscount
            // 
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Location = new System.Drawing.Point(742, 65);
            this.txtDiscount.Size = new System.Drawing.Size(80, 21);
            this.txtDiscount.TabIndex = 14;
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtDiscount.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtDiscount.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.Text = "0.00";
            this.panel2.Controls.Add(this.txtDiscount);
            // 
            // lblEleCode
            // 
            this.lblEleCode.Name = "lblEleCode";
            this.lblEleCode.Text = "Element Code";
            this.lblEleCode.Location = new System.Drawing.Point(830, 48);
            this.lblEleCode.Size = new System.Drawing.Size(140, 16);
            this.lblEleCode.AutoSize = false;
            this.panel2.Controls.Add(this.lblEleCode);
            // 
            // cmbEleCode
            // 
            this.cmbEleCode.Name = "cmbEleCode";
            this.cmbEleCode.Location = new System.Drawing.Point(830, 65);
            this.cmbEleCode.Size = new System.Drawing.Size(130, 21);
            this.cmbEleCode.TabIndex = 15;
            this.panel2.Controls.Add(this.cmbEleCode);
            // 
            // lblOpStockA
            // 
            this.lblOpStockA.Name = "lblOpStockA";
            this.lblOpStockA.Text = "Op Stock [Pack]";
            this.lblOpStockA.Location = new System.Drawing.Point(8, 92);
            this.lblOpStockA.Size = new System.Drawing.Size(100, 16);
            this.lblOpStockA.AutoSize = false;
            this.panel2.Controls.Add(this.lblOpStockA);
            // 
            // txtOpStockA
            // 
            this.txtOpStockA.Name = "txtOpStockA";
            this.txtOpStockA.Location = new System.Drawing.Point(8, 109);
            this.txtOpStockA.Size = new System.Drawing.Size(90, 21);
            this.txtOpStockA.TabIndex = 16;
            this.txtOpStockA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpStockA_KeyPress);
            this.txtOpStockA.Leave += new System.EventHandler(this.txtOpStockA_Leave);
            this.txtOpStockA.Text = "0";
            this.txtOpStockA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.panel2.Controls.Add(this.txtOpStockA);
            // 
            // lblOpStockSub
            // 
            this.lblOpStockSub.Name = "lblOpStockSub";
            this.lblOpStockSub.Text = "Op Stock [Loose]";
            this.lblOpStockSub.Location = new System.Drawing.Point(106, 92);
            this.lblOpStockSub.Size = new System.Drawing.Size(100, 16);
            this.lblOpStockSub.AutoSize = false;
            this.panel2.Controls.Add(this.lblOpStockSub);
            // 
            // txtOpStockSub
            // 
            this.txtOpStockSub.Name = "txtOpStockSub";
            this.txtOpStockSub.Location = new System.Drawing.Point(106, 109);
            this.txtOpStockSub.Size = new System.Drawing.Size(90, 21);
            this.txtOpStockSub.TabIndex = 17;
            this.txtOpStockSub.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpStockSub_KeyPress);
            this.txtOpStockSub.Leave += new System.EventHandler(this.txtOpStockSub_Leave);
            this.txtOpStockSub.Text = "0";
            this.txtOpStockSub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.panel2.Controls.Add(this.txtOpStockSub);
            // 
            // lblValue
            // 
            this.lblValue.Name = "lblValue";
            this.lblValue.Text = "Value";
            this.lblValue.Location = new System.Drawing.Point(204, 92);
            this.lblValue.Size = new System.Drawing.Size(100, 16);
            this.lblValue.AutoSize = false;
            this.panel2.Controls.Add(this.lblValue);
            // 
            // txtValue
            // 
            this.txtValue.Name = "txtValue";
            this.txtValue.Location = new System.Drawing.Point(204, 109);
            this.txtValue.Size = new System.Drawing.Size(90, 21);
            this.txtValue.TabIndex = 18;
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            this.txtValue.Text = "0.00";
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.panel2.Controls.Add(this.txtValue);
            // 
            // label42
            // 
            this.label42.Name = "label42";
            this.label42.Text = "Stock [Pack]";
            this.label42.Location = new System.Drawing.Point(302, 92);
            this.label42.Size = new System.Drawing.Size(100, 16);
            this.label42.AutoSize = false;
            this.panel2.Controls.Add(this.label42);
            // 
            // txtOpStock
            // 
            this.txtOpStock.Name = "txtOpStock";
            this.txtOpStock.Location = new System.Drawing.Point(302, 109);
            this.txtOpStock.Size = new System.Drawing.Size(90, 21);
            this.txtOpStock.TabIndex = 19;
            this.txtOpStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpStock_KeyPress);
            this.txtOpStock.Text = "0";
            this.txtOpStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.panel2.Controls.Add(this.txtOpStock);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Text = "Curr Stock";
            this.label1.Location = new System.Drawing.Point(400, 92);
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.AutoSize = false;
            this.panel2.Controls.Add(this.label1);
            // 
            // txtCurStock
            // 
            this.txtCurStock.Name = "txtCurStock";
            this.txtCurStock.Location = new System.Drawing.Point(400, 109);
            this.txtCurStock.Size = new System.Drawing.Size(90, 21);
            this.txtCurStock.TabIndex = 20;
            this.txtCurStock.ReadOnly = true;
            this.txtCurStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.panel2.Controls.Add(this.txtCurStock);
            // 
            // lblReorderLelvel
            // 
            this.lblReorderLelvel.Name = "lblReorderLelvel";
            this.lblReorderLelvel.Text = "Reorder Level";
            this.lblReorderLelvel.Location = new System.Drawing.Point(498, 92);
            this.lblReorderLelvel.Size = new System.Drawing.Size(100, 16);
            this.lblReorderLelvel.AutoSize = false;
            this.panel2.Controls.Add(this.lblReorderLelvel);
            // 
            // txtReorderLevel
            // 
            this.txtReorderLevel.Name = "txtReorderLevel";
            this.txtReorderLevel.Location = new System.Drawing.Point(498, 109);
            this.txtReorderLevel.Size = new System.Drawing.Size(90, 21);
            this.txtReorderLevel.TabIndex = 21;
            this.txtReorderLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReorderLelvel_KeyPress);
            this.txtReorderLevel.Leave += new System.EventHandler(this.txtReorderLelvel_Leave);
            this.txtReorderLevel.Text = "0";
            this.txtReorderLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.panel2.Controls.Add(this.txtReorderLevel);
            // 
            // lblCoCommision
            // 
            this.lblCoCommision.Name = "lblCoCommision";
            this.lblCoCommision.Text = "Co. Commission";
            this.lblCoCommision.Location = new System.Drawing.Point(596, 92);
            this.lblCoCommision.Size = new System.Drawing.Size(100, 16);
            this.lblCoCommision.AutoSize = false;
            this.panel2.Controls.Add(this.lblCoCommision);
            // 
            // txtCoCommision
            // 
            this.txtCoCommision.Name = "txtCoCommision";
            this.txtCoCommision.Location = new System.Drawing.Point(596, 109);
            this.txtCoCommision.Size = new System.Drawing.Size(90, 21);
            this.txtCoCommision.TabIndex = 22;
            this.txtCoCommision.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommision_KeyPress);
            this.txtCoCommision.Leave += new System.EventHandler(this.txtCoCommision_Leave);
            this.txtCoCommision.Text = "0.00";
            this.txtCoCommision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.panel2.Controls.Add(this.txtCoCommision);
            // 
            // chkSetOpStock
            // 
            this.chkSetOpStock.Name = "chkSetOpStock";
            this.chkSetOpStock.Text = "Set Curr Stock as Op Stock";
            this.chkSetOpStock.Location = new System.Drawing.Point(700, 108);
            this.chkSetOpStock.Size = new System.Drawing.Size(220, 22);
            this.chkSetOpStock.TabIndex = 23;
            this.panel2.Controls.Add(this.chkSetOpStock);
            // 
            // gpbOptional
            // 
            this.gpbOptional.Name = "gpbOptional";
            this.gpbOptional.Text = "Optional";
            this.gpbOptional.Location = new System.Drawing.Point(8, 136);
            this.gpbOptional.Size = new System.Drawing.Size(1010, 104);
            this.panel2.Controls.Add(this.gpbOptional);
            // 
            // lblSize
            // 
            this.lblSize.Name = "lblSize";
            this.lblSize.Text = "Size";
            this.lblSize.Location = new System.Drawing.Point(8, 16);
            this.lblSize.Size = new System.Drawing.Size(120, 16);
            this.lblSize.AutoSize = false;
            this.gpbOptional.Controls.Add(this.lblSize);
            // 
            // cmbSize
            // 
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Location = new System.Drawing.Point(8, 33);
            this.cmbSize.Size = new System.Drawing.Size(110, 21);
            this.cmbSize.TabIndex = 24;
            this.cmbSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbsize_KeyPress);
            this.gpbOptional.Controls.Add(this.cmbSize);
            // 
            // lblColour
            // 
            this.lblColour.Name = "lblColour";
            this.lblColour.Text = "Colour";
            this.lblColour.Location = new System.Drawing.Point(126, 16);
            this.lblColour.Size = new System.Drawing.Size(120, 16);
            this.lblColour.AutoSize = false;
            this.gpbOptional.Controls.Add(this.lblColour);
            // 
            // cmbColor
            // 
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Location = new System.Drawing.Point(126, 33);
            this.cmbColor.Size = new System.Drawing.Size(110, 21);
            this.cmbColor.TabIndex = 25;
            this.cmbColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbColor_KeyPress);
            this.gpbOptional.Controls.Add(this.cmbColor);
            // 
            // lblType
            // 
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type";
            this.lblType.Location = new System.Drawing.Point(244, 16);
            this.lblType.Size = new System.Drawing.Size(120, 16);
            this.lblType.AutoSize = false;
            this.gpbOptional.Controls.Add(this.lblType);
            // 
            // cmbType
            // 
            this.cmbType.Name = "cmbType";
            this.cmbType.Location = new System.Drawing.Point(244, 33);
            this.cmbType.Size = new System.Drawing.Size(110, 21);
            this.cmbType.TabIndex = 26;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            this.cmbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbType_KeyPress);
            this.gpbOptional.Controls.Add(this.cmbType);
            // 
            // lblMaker
            // 
            this.lblMaker.Name = "lblMaker";
            this.lblMaker.Text = "Manufacturer";
            this.lblMaker.Location = new System.Drawing.Point(362, 16);
            this.lblMaker.Size = new System.Drawing.Size(160, 16);
            this.lblMaker.AutoSize = false;
            this.gpbOptional.Controls.Add(this.lblMaker);
            // 
            // cmbMaker
            // 
            this.cmbMaker.Name = "cmbMaker";
            this.cmbMaker.Location = new System.Drawing.Point(362, 33);
            this.cmbMaker.Size = new System.Drawing.Size(150, 21);
            this.cmbMaker.TabIndex = 27;
            this.cmbMaker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbManufactuer_KeyPress);
            this.gpbOptional.Controls.Add(this.cmbMaker);
            // 
            // lblRackNo
            // 
            this.lblRackNo.Name = "lblRackNo";
            this.lblRackNo.Text = "Rack No";
            this.lblRackNo.Location = new System.Drawing.Point(520, 16);
            this.lblRackNo.Size = new System.Drawing.Size(110, 16);
            this.lblRackNo.AutoSize = false;
            this.gpbOptional.Controls.Add(this.lblRackNo);
            // 
            // cmbRackNo
            // 
            this.cmbRackNo.Name = "cmbRackNo";
            this.cmbRackNo.Location = new System.Drawing.Point(520, 33);
            this.cmbRackNo.Size = new System.Drawing.Size(100, 21);
            this.cmbRackNo.TabIndex = 28;
            this.cmbRackNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbRackNo_KeyPress);
            this.gpbOptional.Controls.Add(this.cmbRackNo);
            // 
            // lblCatelogCode
            // 
            this.lblCatelogCode.Name = "lblCatelogCode";
            this.lblCatelogCode.Text = "Catalogue/MIC No";
            this.lblCatelogCode.Location = new System.Drawing.Point(628, 16);
            this.lblCatelogCode.Size = new System.Drawing.Size(140, 16);
            this.lblCatelogCode.AutoSize = false;
            this.gpbOptional.Controls.Add(this.lblCatelogCode);
            // 
            // cmbCatelogCode
            // 
            this.cmbCatelogCode.Name = "cmbCatelogCode";
            this.cmbCatelogCode.Location = new System.Drawing.Point(628, 33);
            this.cmbCatelogCode.Size = new System.Drawing.Size(130, 21);
            this.cmbCatelogCode.TabIndex = 29;
            this.gpbOptional.Controls.Add(this.cmbCatelogCode);
            // 
            // lblOldCatelogCode
            // 
            this.lblOldCatelogCode.Name = "lblOldCatelogCode";
            this.lblOldCatelogCode.Text = "Old Catalogue Code";
            this.lblOldCatelogCode.Location = new System.Drawing.Point(766, 16);
            this.lblOldCatelogCode.Size = new System.Drawing.Size(130, 16);
            this.lblOldCatelogCode.AutoSize = false;
            this.gpbOptional.Controls.Add(this.lblOldCatelogCode);
            // 
            // txtOldCatelogCode
            // 
            this.txtOldCatelogCode.Name = "txtOldCatelogCode";
            this.txtOldCatelogCode.Location = new System.Drawing.Point(766, 33);
            this.txtOldCatelogCode.Size = new System.Drawing.Size(120, 21);
            this.txtOldCatelogCode.TabIndex = 30;
            this.gpbOptional.Controls.Add(this.txtOldCatelogCode);
            // 
            // lblWarranty
            // 
            this.lblWarranty.Name = "lblWarranty";
            this.lblWarranty.Text = "Warranty";
            this.lblWarranty.Location = new System.Drawing.Point(894, 16);
            this.lblWarranty.Size = new System.Drawing.Size(110, 16);
            this.lblWarranty.AutoSize = false;
            this.gpbOptional.Controls.Add(this.lblWarranty);
            // 
            // cmbWarranty
            // 
            this.cmbWarranty.Name = "cmbWarranty";
            this.cmbWarranty.Location = new System.Drawing.Point(894, 33);
            this.cmbWarranty.Size = new System.Drawing.Size(100, 21);
            this.cmbWarranty.TabIndex = 31;
            this.gpbOptional.Controls.Add(this.cmbWarranty);
            // 
            // lblType2
            // 
            this.lblType2.Name = "lblType2";
            this.lblType2.Text = "";
            this.lblType2.Location = new System.Drawing.Point(244, 60);
            this.lblType2.Size = new System.Drawing.Size(110, 16);
            this.lblType2.AutoSize = false;
            this.gpbOptional.Controls.Add(this.lblType2);
            // 
            // chkDrug
            // 
            this.chkDrug.Name = "chkDrug";
            this.chkDrug.Text = "Sch. Drug";
            this.chkDrug.Location = new System.Drawing.Point(8, 70);
            this.chkDrug.Size = new System.Drawing.Size(90, 22);
            this.chkDrug.TabIndex = 32;
            this.gpbOptional.Controls.Add(this.chkDrug);
            // 
            // chkRol
            // 
            this.chkRol.Name = "chkRol";
            this.chkRol.Text = "Excl. ROL";
            this.chkRol.Location = new System.Drawing.Point(104, 70);
            this.chkRol.Size = new System.Drawing.Size(90, 22);
            this.chkRol.TabIndex = 33;
            this.gpbOptional.Controls.Add(this.chkRol);
            // 
            // chkExempted
            // 
            this.chkExempted.Name = "chkExempted";
            this.chkExempted.Text = "Exempted";
            this.chkExempted.Location = new System.Drawing.Point(362, 70);
            this.chkExempted.Size = new System.Drawing.Size(90, 22);
            this.chkExempted.TabIndex = 34;
            this.gpbOptional.Controls.Add(this.chkExempted);
            // 
            // chkMedical
            // 
            this.chkMedical.Name = "chkMedical";
            this.chkMedical.Text = "Medical";
            this.chkMedical.Location = new System.Drawing.Point(458, 70);
            this.chkMedical.Size = new System.Drawing.Size(90, 22);
            this.chkMedical.TabIndex = 35;
            this.gpbOptional.Controls.Add(this.chkMedical);
            // 
            // chkStockCorected
            // 
            this.chkStockCorected.Name = "chkStockCorected";
            this.chkStockCorected.Text = "Stock Ok";
            this.chkStockCorected.Location = new System.Drawing.Point(554, 70);
            this.chkStockCorected.Size = new System.Drawing.Size(90, 22);
            this.chkStockCorected.TabIndex = 36;
            this.gpbOptional.Controls.Add(this.chkStockCorected);
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Text = "Remarks";
            this.label22.Location = new System.Drawing.Point(8, 244);
            this.label22.Size = new System.Drawing.Size(310, 16);
            this.label22.AutoSize = false;
            this.panel2.Controls.Add(this.label22);
            // 
            // cmbContent
            // 
            this.cmbContent.Name = "cmbContent";
            this.cmbContent.Location = new System.Drawing.Point(8, 261);
            this.cmbContent.Size = new System.Drawing.Size(300, 21);
            this.cmbContent.TabIndex = 37;
            this.cmbContent.Enter += new System.EventHandler(this.txtCatelogCode_Enter);
            this.cmbContent.Leave += new System.EventHandler(this.txtCatelogCode_Leave);
            this.cmbContent.Text = "-Remarks-";
            this.panel2.Controls.Add(this.cmbContent);
            // 
            // lblStcHelp
            // 
            this.lblStcHelp.Name = "lblStcHelp";
            this.lblStcHelp.Text = "[Caution:] Stock of Products with Batch compulsory is set under Opening Stock [Batch]";
            this.lblStcHelp.Location = new System.Drawing.Point(320, 264);
            this.lblStcHelp.Size = new System.Drawing.Size(560, 16);
            this.lblStcHelp.AutoSize = false;
            this.panel2.Controls.Add(this.lblStcHelp);
            // 
            // lblCompulsory
            // 
            this.lblCompulsory.Name = "lblCompulsory";
            this.lblCompulsory.Text = "* Compulsory";
            this.lblCompulsory.Location = new System.Drawing.Point(890, 248);
            this.lblCompulsory.Size = new System.Drawing.Size(120, 16);
            this.lblCompulsory.AutoSize = false;
            this.lblCompulsory.ForeColor = System.Drawing.Color.Red;
            this.panel2.Controls.Add(this.lblCompulsory);
            // 
            // lblClose
            // 
            this.lblClose.Name = "lblClose";
            this.lblClose.Text = "Close this page..";
            this.lblClose.Location = new System.Drawing.Point(890, 266);
            this.lblClose.Size = new System.Drawing.Size(120, 16);
            this.lblClose.AutoSize = false;
            this.lblClose.ForeColor = System.Drawing.Color.Red;
            this.lblClose.Visible = false;
            this.panel2.Controls.Add(this.lblClose);
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "OK/&Add";
            this.btnAdd.TabIndex = 38;
            this.btnAdd.Click += new System.EventHandler(this.btAdd_Click);
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbControlPanel1.Controls.Add(this.btnAdd, 0, 0);
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "&Change";
            this.btnEdit.TabIndex = 39;
            this.btnEdit.Click += new System.EventHandler(this.btAdd_Click);
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbControlPanel1.Controls.Add(this.btnEdit, 1, 0);
            // 
            // btRemove
            // 
            this.btRemove.Name = "btRemove";
            this.btRemove.Text = "&Remove";
            this.btRemove.TabIndex = 40;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            this.btRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbControlPanel1.Controls.Add(this.btRemove, 2, 0);
            // 
            // btClear
            // 
            this.btClear.Name = "btClear";
            this.btClear.Text = "C&lear";
            this.btClear.TabIndex = 41;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            this.btClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbControlPanel1.Controls.Add(this.btClear, 3, 0);
            // 
            // btnUnit
            // 
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.Text = "New &Unit";
            this.btnUnit.TabIndex = 42;
            this.btnUnit.Click += new System.EventHandler(this.btnUnit_Click);
            this.btnUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbControlPanel1.Controls.Add(this.btnUnit, 4, 0);
            // 
            // btnNewEntries
            // 
            this.btnNewEntries.Name = "btnNewEntries";
            this.btnNewEntries.Text = "New &Entries";
            this.btnNewEntries.TabIndex = 43;
            this.btnNewEntries.Click += new System.EventHandler(this.btRefresh_Click);
            this.btnNewEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbControlPanel1.Controls.Add(this.btnNewEntries, 5, 0);
            // 
            // btnHelp
            // 
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "&Help";
            this.btnHelp.TabIndex = 44;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbControlPanel1.Controls.Add(this.btnHelp, 6, 0);
            // 
            // btExit
            // 
            this.btExit.Name = "btExit";
            this.btExit.Text = "E&xit";
            this.btExit.TabIndex = 45;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            this.btExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbControlPanel1.Controls.Add(this.btExit, 7, 0);
            // 
            // lblSp1W
            // 
            this.lblSp1W.Name = "lblSp1W";
            this.lblSp1W.Text = "W Rate1";
            this.lblSp1W.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSp1W.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel1.Controls.Add(this.lblSp1W, 0, 0);
            // 
            // txtSp1W
            // 
            this.txtSp1W.Name = "txtSp1W";
            this.txtSp1W.TabIndex = 46;
            this.txtSp1W.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtSp1W.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtSp1W.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtSp1W.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSp1W.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSp1W.Enabled = false;
            this.txtSp1W.Text = "0.00";
            this.tableLayoutPanel1.Controls.Add(this.txtSp1W, 1, 0);
            // 
            // lblSp2W
            // 
            this.lblSp2W.Name = "lblSp2W";
            this.lblSp2W.Text = "W Rate2";
            this.lblSp2W.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSp2W.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel1.Controls.Add(this.lblSp2W, 0, 1);
            // 
            // txtSp2W
            // 
            this.txtSp2W.Name = "txtSp2W";
            this.txtSp2W.TabIndex = 47;
            this.txtSp2W.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtSp2W.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtSp2W.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtSp2W.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSp2W.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSp2W.Enabled = false;
            this.txtSp2W.Text = "0.00";
            this.tableLayoutPanel1.Controls.Add(this.txtSp2W, 1, 1);
            // 
            // lblSp3W
            // 
            this.lblSp3W.Name = "lblSp3W";
            this.lblSp3W.Text = "W Rate3";
            this.lblSp3W.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSp3W.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel1.Controls.Add(this.lblSp3W, 0, 2);
            // 
            // txtSp3W
            // 
            this.txtSp3W.Name = "txtSp3W";
            this.txtSp3W.TabIndex = 48;
            this.txtSp3W.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtSp3W.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtSp3W.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtSp3W.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSp3W.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSp3W.Enabled = false;
            this.txtSp3W.Text = "0.00";
            this.tableLayoutPanel1.Controls.Add(this.txtSp3W, 1, 2);
            // 
            // lblMwp
            // 
            this.lblMwp.Name = "lblMwp";
            this.lblMwp.Text = "MW Rate";
            this.lblMwp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMwp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel1.Controls.Add(this.lblMwp, 0, 3);
            // 
            // txtMwp
            // 
            this.txtMwp.Name = "txtMwp";
            this.txtMwp.TabIndex = 49;
            this.txtMwp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtMwp.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtMwp.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtMwp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMwp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMwp.Enabled = false;
            this.txtMwp.Text = "0.00";
            this.tableLayoutPanel1.Controls.Add(this.txtMwp, 1, 3);
            // 
            // lblDiscountW
            // 
            this.lblDiscountW.Name = "lblDiscountW";
            this.lblDiscountW.Text = "W Discount";
            this.lblDiscountW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDiscountW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel1.Controls.Add(this.lblDiscountW, 0, 4);
            // 
            // txtDiscountW
            // 
            this.txtDiscountW.Name = "txtDiscountW";
            this.txtDiscountW.TabIndex = 50;
            this.txtDiscountW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountW_KeyPress);
            this.txtDiscountW.Leave += new System.EventHandler(this.txtDiscountW_Leave);
            this.txtDiscountW.Enter += new System.EventHandler(this.txtDiscountW_Enter);
            this.txtDiscountW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscountW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDiscountW.Enabled = false;
            this.txtDiscountW.Text = "0.00";
            this.tableLayoutPanel1.Controls.Add(this.txtDiscountW, 1, 4);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Text = "E&xit";
            this.button1.TabIndex = 51;
            this.button1.Click += new System.EventHandler(this.btExit_Click);
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel2.Controls.Add(this.button1, 0, 1);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "Group Name";
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabTop2.Controls.Add(this.label2, 0, 0);
            // 
            // cmbCommodity2
            // 
            this.cmbCommodity2.Name = "cmbCommodity2";
            this.cmbCommodity2.TabIndex = 52;
            this.cmbCommodity2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCommodity2.SelectedIndexChanged += new System.EventHandler(this.cmbCommodity2_SelectedIndexChanged);
            this.tabTop2.Controls.Add(this.cmbCommodity2, 1, 0);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "Category/Brand Name";
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabTop2.Controls.Add(this.label3, 2, 0);
            // 
            // cmbItemGroup2
            // 
            this.cmbItemGroup2.Name = "cmbItemGroup2";
            this.cmbItemGroup2.TabIndex = 53;
            this.cmbItemGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbItemGroup2.SelectedIndexChanged += new System.EventHandler(this.btnSearch2_Click);
            this.tabTop2.Controls.Add(this.cmbItemGroup2, 3, 0);
            // 
            // label33
            // 
            this.label33.Name = "label33";
            this.label33.Text = "Product Name";
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabTop2.Controls.Add(this.label33, 4, 0);
            // 
            // txtItemName2
            // 
            this.txtItemName2.Name = "txtItemName2";
            this.txtItemName2.TabIndex = 54;
            this.txtItemName2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtItemName2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tabTop2.Controls.Add(this.txtItemName2, 5, 0);
            // 
            // optStartWith2
            // 
            this.optStartWith2.Name = "optStartWith2";
            this.optStartWith2.Text = "Start with";
            this.optStartWith2.TabIndex = 55;
            this.optStartWith2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optStartWith2.CheckedChanged += new System.EventHandler(this.btnSearch2_Click);
            this.tabTop2.Controls.Add(this.optStartWith2, 0, 1);
            // 
            // optInMiddle2
            // 
            this.optInMiddle2.Name = "optInMiddle2";
            this.optInMiddle2.Text = "In middle";
            this.optInMiddle2.TabIndex = 56;
            this.optInMiddle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optInMiddle2.Checked = true;
            this.optInMiddle2.CheckedChanged += new System.EventHandler(this.btnSearch2_Click);
            this.tabTop2.Controls.Add(this.optInMiddle2, 1, 1);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Text = "New Category/Brand Name";
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabTop2.Controls.Add(this.label4, 2, 1);
            // 
            // cmbItemGroup22
            // 
            this.cmbItemGroup22.Name = "cmbItemGroup22";
            this.cmbItemGroup22.TabIndex = 57;
            this.cmbItemGroup22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop2.Controls.Add(this.cmbItemGroup22, 3, 1);
            // 
            // btnSearch2
            // 
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Text = "&Search";
            this.btnSearch2.TabIndex = 58;
            this.btnSearch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch2.Tag = "C";
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            this.tabTop2.Controls.Add(this.btnSearch2, 5, 1);
            // 
            // chkUpdateRate1FromRate2c
            // 
            this.chkUpdateRate1FromRate2c.Name = "chkUpdateRate1FromRate2c";
            this.chkUpdateRate1FromRate2c.Text = "Update Rate1 from Rate2";
            this.chkUpdateRate1FromRate2c.TabIndex = 59;
            this.chkUpdateRate1FromRate2c.Visible = false;
            this.tabTop2.Controls.Add(this.chkUpdateRate1FromRate2c, 0, 2);
            // 
            // chkUpdateRate3FromRate4c
            // 
            this.chkUpdateRate3FromRate4c.Name = "chkUpdateRate3FromRate4c";
            this.chkUpdateRate3FromRate4c.Text = "Update Rate3 from Rate4";
            this.chkUpdateRate3FromRate4c.TabIndex = 60;
            this.chkUpdateRate3FromRate4c.Visible = false;
            this.tabTop2.Controls.Add(this.chkUpdateRate3FromRate4c, 1, 2);
            // 
            // btnAllY2
            // 
            this.btnAllY2.Name = "btnAllY2";
            this.btnAllY2.Text = "All [&Y]";
            this.btnAllY2.TabIndex = 61;
            this.btnAllY2.Click += new System.EventHandler(this.btnAllY2_Click);
            this.btnAllY2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom2.Controls.Add(this.btnAllY2, 0, 0);
            // 
            // button3
            // 
            this.button3.Name = "button3";
            this.button3.Text = "All [&N]";
            this.button3.TabIndex = 62;
            this.button3.Click += new System.EventHandler(this.btnAllY2_Click);
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom2.Controls.Add(this.button3, 1, 0);
            // 
            // btnOK2
            // 
            this.btnOK2.Name = "btnOK2";
            this.btnOK2.Text = "&OK - Move";
            this.btnOK2.TabIndex = 63;
            this.btnOK2.Click += new System.EventHandler(this.btnOK2_Click);
            this.btnOK2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK2.Tag = "0";
            this.btnOK2.Enabled = false;
            this.tabBottom2.Controls.Add(this.btnOK2, 2, 0);
            // 
            // button6
            // 
            this.button6.Name = "button6";
            this.button6.Text = "&Help";
            this.button6.TabIndex = 64;
            this.button6.Click += new System.EventHandler(this.btnHelp_Click);
            this.button6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom2.Controls.Add(this.button6, 3, 0);
            // 
            // button7
            // 
            this.button7.Name = "button7";
            this.button7.Text = "E&xit";
            this.button7.TabIndex = 65;
            this.button7.Click += new System.EventHandler(this.btExit_Click);
            this.button7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom2.Controls.Add(this.button7, 4, 0);
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.AutoScroll = true;
            this.tabMain.Controls.Add(this.panel2, 0, 0);
            // 
            // g1
            // 
            this.g1.Name = "g1";
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g1.ReadOnly = false;
            this.g1.RowHeadersWidth = 24;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tabMain.Controls.Add(this.g1, 0, 1);
            // 
            // g2
            // 
            this.g2.Name = "g2";
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g2_EditingControlShowing);
            this.g2.RowHeadersWidth = 24;
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tabMain2.Controls.Add(this.g2, 0, 1);
            // 
            // tabMain
            // 
            this.tabMain.Name = "tabMain";
            this.tabMain.ColumnCount = 1;
            this.tabMain.RowCount = 3;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage1.Controls.Add(this.tabMain);
            // 
            // gpbControlPanel1
            // 
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.ColumnCount = 8;
            this.gpbControlPanel1.RowCount = 1;
            this.gpbControlPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.gpbControlPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.gpbControlPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.gpbControlPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.gpbControlPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.gpbControlPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.gpbControlPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.gpbControlPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.gpbControlPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.gpbControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Controls.Add(this.gpbControlPanel1, 0, 2);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            // 
            // tabMain2
            // 
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.ColumnCount = 1;
            this.tabMain2.RowCount = 3;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage3.Controls.Add(this.tabMain2);
            // 
            // tabTop2
            // 
            this.tabTop2.Name = "tabTop2";
            this.tabTop2.ColumnCount = 6;
            this.tabTop2.RowCount = 3;
            this.tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabTop2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabTop2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabTop2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabTop2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.Controls.Add(this.tabTop2, 0, 0);
            // 
            // tabBottom2
            // 
            this.tabBottom2.Name = "tabBottom2";
            this.tabBottom2.ColumnCount = 5;
            this.tabBottom2.RowCount = 1;
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabBottom2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabBottom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.Controls.Add(this.tabBottom2, 0, 2);
            this.gpbControlPanel1.MouseHover += new System.EventHandler(this.gpbControlPanel1_MouseHover);
            // 
            // tabPage1..3, tabControl1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Product Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Wholesale Rates";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Change Category/Brand";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // ItemsManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 640);
            this.Controls.Add(this.tabControl1);
            this.Name = "ItemsManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Management";
            this.Load += new System.EventHandler(this.Items_ManageMent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.gpbOptional.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabBottom2.ResumeLayout(false);
            this.tabTop2.ResumeLayout(false);
            this.tabMain2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gpbControlPanel1.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
