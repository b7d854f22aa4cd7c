namespace School
{
    partial class ItemsSearch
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
            this.cmbCommodity = new System.Windows.Forms.ComboBox();
            this.lblCommodity = new System.Windows.Forms.Label();
            this.ItemDetails = new System.Windows.Forms.GroupBox();
            this.lblIgcode = new System.Windows.Forms.Label();
            this.cmbIgCode = new System.Windows.Forms.ComboBox();
            this.chkOldMicNo = new System.Windows.Forms.CheckBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.txtCaption = new System.Windows.Forms.TextBox();
            this.txtCatelog = new System.Windows.Forms.TextBox();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtCurStkT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCurStkF = new System.Windows.Forms.TextBox();
            this.txtROLvlT = new System.Windows.Forms.TextBox();
            this.txtPrTo = new System.Windows.Forms.TextBox();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.cmbRackNo = new System.Windows.Forms.ComboBox();
            this.cmbMaker = new System.Windows.Forms.ComboBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.cmbUnitP = new System.Windows.Forms.ComboBox();
            this.cmbUnitR = new System.Windows.Forms.ComboBox();
            this.lblRackNo = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.lblMaker = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblCatelog = new System.Windows.Forms.Label();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblROLvlF = new System.Windows.Forms.Label();
            this.txtROLvlF = new System.Windows.Forms.TextBox();
            this.txtMrpT = new System.Windows.Forms.TextBox();
            this.lblMrpF = new System.Windows.Forms.Label();
            this.txtMrpF = new System.Windows.Forms.TextBox();
            this.txtSp2 = new System.Windows.Forms.TextBox();
            this.lblSp1 = new System.Windows.Forms.Label();
            this.txtSp1 = new System.Windows.Forms.TextBox();
            this.lblUnitP = new System.Windows.Forms.Label();
            this.lblUnitR = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
            this.txtPrFrom = new System.Windows.Forms.TextBox();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblItemGroup = new System.Windows.Forms.Label();
            this.cmbItemGroup = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.gpbControlPanel1 = new System.Windows.Forms.GroupBox();
            this.chkShowMICOldMic = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.cmdEmail = new System.Windows.Forms.Button();
            this.cmdExcel = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkMail6 = new System.Windows.Forms.CheckBox();
            this.chkMail5 = new System.Windows.Forms.CheckBox();
            this.chkMail4 = new System.Windows.Forms.CheckBox();
            this.chkMail3 = new System.Windows.Forms.CheckBox();
            this.chkMail2 = new System.Windows.Forms.CheckBox();
            this.chkMail1 = new System.Windows.Forms.CheckBox();
            this.btnDeleteMailId = new System.Windows.Forms.Button();
            this.btnAddMailId = new System.Windows.Forms.Button();
            this.cmbEmail = new System.Windows.Forms.ComboBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.ItemDetails.SuspendLayout();
            this.gpbControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbCommodity
            // 
            this.cmbCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommodity.FormattingEnabled = true;
            this.cmbCommodity.Location = new System.Drawing.Point(7, 36);
            this.cmbCommodity.Name = "cmbCommodity";
            this.cmbCommodity.Size = new System.Drawing.Size(158, 21);
            this.cmbCommodity.TabIndex = 0;
            this.cmbCommodity.SelectedIndexChanged += new System.EventHandler(this.cmbCommidity_SelectedIndexChanged);
            // 
            // lblCommodity
            // 
            this.lblCommodity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommodity.Location = new System.Drawing.Point(7, 20);
            this.lblCommodity.Name = "lblCommodity";
            this.lblCommodity.Size = new System.Drawing.Size(158, 16);
            this.lblCommodity.TabIndex = 1;
            this.lblCommodity.Text = "Group Name";
            this.lblCommodity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemDetails
            // 
            this.ItemDetails.BackColor = System.Drawing.Color.Transparent;
            this.ItemDetails.Controls.Add(this.lblIgcode);
            this.ItemDetails.Controls.Add(this.cmbIgCode);
            this.ItemDetails.Controls.Add(this.chkOldMicNo);
            this.ItemDetails.Controls.Add(this.lblCaption);
            this.ItemDetails.Controls.Add(this.txtContent);
            this.ItemDetails.Controls.Add(this.txtCaption);
            this.ItemDetails.Controls.Add(this.txtCatelog);
            this.ItemDetails.Controls.Add(this.cmbLocation);
            this.ItemDetails.Controls.Add(this.lblLocation);
            this.ItemDetails.Controls.Add(this.txtCurStkT);
            this.ItemDetails.Controls.Add(this.label9);
            this.ItemDetails.Controls.Add(this.txtCurStkF);
            this.ItemDetails.Controls.Add(this.txtROLvlT);
            this.ItemDetails.Controls.Add(this.txtPrTo);
            this.ItemDetails.Controls.Add(this.cmbColor);
            this.ItemDetails.Controls.Add(this.lblColor);
            this.ItemDetails.Controls.Add(this.cmbRackNo);
            this.ItemDetails.Controls.Add(this.cmbMaker);
            this.ItemDetails.Controls.Add(this.cmbType);
            this.ItemDetails.Controls.Add(this.cmbSupplier);
            this.ItemDetails.Controls.Add(this.cmbSize);
            this.ItemDetails.Controls.Add(this.cmbUnitP);
            this.ItemDetails.Controls.Add(this.cmbUnitR);
            this.ItemDetails.Controls.Add(this.lblRackNo);
            this.ItemDetails.Controls.Add(this.lblContent);
            this.ItemDetails.Controls.Add(this.lblMaker);
            this.ItemDetails.Controls.Add(this.lblType);
            this.ItemDetails.Controls.Add(this.lblCatelog);
            this.ItemDetails.Controls.Add(this.lblSupplier);
            this.ItemDetails.Controls.Add(this.lblSize);
            this.ItemDetails.Controls.Add(this.lblROLvlF);
            this.ItemDetails.Controls.Add(this.txtROLvlF);
            this.ItemDetails.Controls.Add(this.txtMrpT);
            this.ItemDetails.Controls.Add(this.lblMrpF);
            this.ItemDetails.Controls.Add(this.txtMrpF);
            this.ItemDetails.Controls.Add(this.txtSp2);
            this.ItemDetails.Controls.Add(this.lblSp1);
            this.ItemDetails.Controls.Add(this.txtSp1);
            this.ItemDetails.Controls.Add(this.lblUnitP);
            this.ItemDetails.Controls.Add(this.lblUnitR);
            this.ItemDetails.Controls.Add(this.label5);
            this.ItemDetails.Controls.Add(this.lblProductName);
            this.ItemDetails.Controls.Add(this.txtPrFrom);
            this.ItemDetails.Controls.Add(this.txtItemName);
            this.ItemDetails.Controls.Add(this.lblItemGroup);
            this.ItemDetails.Controls.Add(this.cmbItemGroup);
            this.ItemDetails.Controls.Add(this.lblCommodity);
            this.ItemDetails.Controls.Add(this.cmbCommodity);
            this.ItemDetails.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ItemDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ItemDetails.Location = new System.Drawing.Point(13, 5);
            this.ItemDetails.Name = "ItemDetails";
            this.ItemDetails.Size = new System.Drawing.Size(845, 238);
            this.ItemDetails.TabIndex = 2;
            this.ItemDetails.TabStop = false;
            // 
            // lblIgcode
            // 
            this.lblIgcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgcode.Location = new System.Drawing.Point(24, 182);
            this.lblIgcode.Name = "lblIgcode";
            this.lblIgcode.Size = new System.Drawing.Size(41, 16);
            this.lblIgcode.TabIndex = 136;
            this.lblIgcode.Text = "Code";
            // 
            // cmbIgCode
            // 
            this.cmbIgCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIgCode.FormattingEnabled = true;
            this.cmbIgCode.Location = new System.Drawing.Point(7, 202);
            this.cmbIgCode.Name = "cmbIgCode";
            this.cmbIgCode.Size = new System.Drawing.Size(81, 21);
            this.cmbIgCode.TabIndex = 135;
            // 
            // chkOldMicNo
            // 
            this.chkOldMicNo.AutoSize = true;
            this.chkOldMicNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOldMicNo.Location = new System.Drawing.Point(465, 124);
            this.chkOldMicNo.Name = "chkOldMicNo";
            this.chkOldMicNo.Size = new System.Drawing.Size(55, 19);
            this.chkOldMicNo.TabIndex = 134;
            this.chkOldMicNo.Text = "Old #";
            this.chkOldMicNo.UseVisualStyleBackColor = true;
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.Red;
            this.lblCaption.Location = new System.Drawing.Point(114, 181);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(195, 19);
            this.lblCaption.TabIndex = 81;
            this.lblCaption.Text = "Print Heading";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(689, 203);
            this.txtContent.MaxLength = 49;
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(144, 20);
            this.txtContent.TabIndex = 93;
            this.txtContent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCaption
            // 
            this.txtCaption.Location = new System.Drawing.Point(89, 203);
            this.txtCaption.MaxLength = 49;
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new System.Drawing.Size(256, 20);
            this.txtCaption.TabIndex = 80;
            this.txtCaption.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCatelog
            // 
            this.txtCatelog.Location = new System.Drawing.Point(349, 147);
            this.txtCatelog.Name = "txtCatelog";
            this.txtCatelog.Size = new System.Drawing.Size(174, 20);
            this.txtCatelog.TabIndex = 92;
            // 
            // cmbLocation
            // 
            this.cmbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new System.Drawing.Point(349, 203);
            this.cmbLocation.MaxLength = 15;
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(173, 21);
            this.cmbLocation.TabIndex = 91;
            // 
            // lblLocation
            // 
            this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.ForeColor = System.Drawing.Color.Red;
            this.lblLocation.Location = new System.Drawing.Point(349, 182);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(173, 16);
            this.lblLocation.TabIndex = 90;
            this.lblLocation.Text = "* HO/WH/Br/Dept";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCurStkT
            // 
            this.txtCurStkT.Location = new System.Drawing.Point(761, 36);
            this.txtCurStkT.MaxLength = 5;
            this.txtCurStkT.Name = "txtCurStkT";
            this.txtCurStkT.Size = new System.Drawing.Size(72, 20);
            this.txtCurStkT.TabIndex = 89;
            this.txtCurStkT.Text = "0.00";
            this.txtCurStkT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurStkT.Leave += new System.EventHandler(this.txtPrFrom_Leave);
            this.txtCurStkT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrFrom_KeyPress);
            this.txtCurStkT.Enter += new System.EventHandler(this.txtPrFrom_Enter);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(692, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 16);
            this.label9.TabIndex = 88;
            this.label9.Text = "Current Stock [F/T]";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCurStkF
            // 
            this.txtCurStkF.Location = new System.Drawing.Point(689, 36);
            this.txtCurStkF.MaxLength = 5;
            this.txtCurStkF.Name = "txtCurStkF";
            this.txtCurStkF.Size = new System.Drawing.Size(72, 20);
            this.txtCurStkF.TabIndex = 87;
            this.txtCurStkF.Text = "0.00";
            this.txtCurStkF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurStkF.Leave += new System.EventHandler(this.txtPrFrom_Leave);
            this.txtCurStkF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrFrom_KeyPress);
            this.txtCurStkF.Enter += new System.EventHandler(this.txtPrFrom_Enter);
            // 
            // txtROLvlT
            // 
            this.txtROLvlT.Location = new System.Drawing.Point(761, 90);
            this.txtROLvlT.MaxLength = 5;
            this.txtROLvlT.Name = "txtROLvlT";
            this.txtROLvlT.Size = new System.Drawing.Size(72, 20);
            this.txtROLvlT.TabIndex = 85;
            this.txtROLvlT.Text = "0.00";
            this.txtROLvlT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtROLvlT.Leave += new System.EventHandler(this.txtPrFrom_Leave);
            this.txtROLvlT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrFrom_KeyPress);
            this.txtROLvlT.Enter += new System.EventHandler(this.txtPrFrom_Enter);
            // 
            // txtPrTo
            // 
            this.txtPrTo.Location = new System.Drawing.Point(603, 36);
            this.txtPrTo.MaxLength = 8;
            this.txtPrTo.Name = "txtPrTo";
            this.txtPrTo.Size = new System.Drawing.Size(69, 20);
            this.txtPrTo.TabIndex = 83;
            this.txtPrTo.Text = "0.00";
            this.txtPrTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrTo.Leave += new System.EventHandler(this.txtPrFrom_Leave);
            this.txtPrTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrFrom_KeyPress);
            this.txtPrTo.Enter += new System.EventHandler(this.txtPrFrom_Enter);
            // 
            // cmbColor
            // 
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.Location = new System.Drawing.Point(89, 147);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(76, 21);
            this.cmbColor.TabIndex = 76;
            // 
            // lblColor
            // 
            this.lblColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColor.Location = new System.Drawing.Point(93, 131);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(66, 16);
            this.lblColor.TabIndex = 75;
            this.lblColor.Text = "Color";
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbRackNo
            // 
            this.cmbRackNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRackNo.FormattingEnabled = true;
            this.cmbRackNo.Location = new System.Drawing.Point(531, 147);
            this.cmbRackNo.MaxLength = 15;
            this.cmbRackNo.Name = "cmbRackNo";
            this.cmbRackNo.Size = new System.Drawing.Size(144, 21);
            this.cmbRackNo.TabIndex = 74;
            // 
            // cmbMaker
            // 
            this.cmbMaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaker.FormattingEnabled = true;
            this.cmbMaker.Location = new System.Drawing.Point(689, 147);
            this.cmbMaker.MaxLength = 49;
            this.cmbMaker.Name = "cmbMaker";
            this.cmbMaker.Size = new System.Drawing.Size(144, 21);
            this.cmbMaker.TabIndex = 72;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(531, 90);
            this.cmbType.MaxLength = 49;
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(144, 21);
            this.cmbType.TabIndex = 71;
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupplier.FormattingEnabled = true;
            this.cmbSupplier.Location = new System.Drawing.Point(169, 147);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new System.Drawing.Size(176, 21);
            this.cmbSupplier.TabIndex = 70;
            // 
            // cmbSize
            // 
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.Location = new System.Drawing.Point(7, 147);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(81, 21);
            this.cmbSize.TabIndex = 69;
            // 
            // cmbUnitP
            // 
            this.cmbUnitP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitP.FormattingEnabled = true;
            this.cmbUnitP.Location = new System.Drawing.Point(430, 90);
            this.cmbUnitP.Name = "cmbUnitP";
            this.cmbUnitP.Size = new System.Drawing.Size(93, 21);
            this.cmbUnitP.TabIndex = 68;
            // 
            // cmbUnitR
            // 
            this.cmbUnitR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitR.FormattingEnabled = true;
            this.cmbUnitR.Location = new System.Drawing.Point(348, 90);
            this.cmbUnitR.Name = "cmbUnitR";
            this.cmbUnitR.Size = new System.Drawing.Size(79, 21);
            this.cmbUnitR.TabIndex = 67;
            // 
            // lblRackNo
            // 
            this.lblRackNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRackNo.Location = new System.Drawing.Point(549, 130);
            this.lblRackNo.Name = "lblRackNo";
            this.lblRackNo.Size = new System.Drawing.Size(106, 16);
            this.lblRackNo.TabIndex = 57;
            this.lblRackNo.Text = "Rack No";
            this.lblRackNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent
            // 
            this.lblContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContent.Location = new System.Drawing.Point(689, 185);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(142, 16);
            this.lblContent.TabIndex = 55;
            this.lblContent.Text = "Contents";
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaker
            // 
            this.lblMaker.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaker.Location = new System.Drawing.Point(698, 129);
            this.lblMaker.Name = "lblMaker";
            this.lblMaker.Size = new System.Drawing.Size(133, 16);
            this.lblMaker.TabIndex = 53;
            this.lblMaker.Text = "Manufacturer && Co";
            this.lblMaker.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(535, 74);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(139, 16);
            this.lblType.TabIndex = 51;
            this.lblType.Text = "Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCatelog
            // 
            this.lblCatelog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCatelog.Location = new System.Drawing.Point(352, 131);
            this.lblCatelog.Name = "lblCatelog";
            this.lblCatelog.Size = new System.Drawing.Size(104, 16);
            this.lblCatelog.TabIndex = 49;
            this.lblCatelog.Text = "MIC/Catalogue#";
            this.lblCatelog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplier
            // 
            this.lblSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupplier.Location = new System.Drawing.Point(174, 131);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(166, 16);
            this.lblSupplier.TabIndex = 47;
            this.lblSupplier.Text = "Supplier && Co";
            this.lblSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSize
            // 
            this.lblSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize.Location = new System.Drawing.Point(7, 131);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(76, 16);
            this.lblSize.TabIndex = 43;
            this.lblSize.Text = "Generic";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblROLvlF
            // 
            this.lblROLvlF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblROLvlF.Location = new System.Drawing.Point(686, 72);
            this.lblROLvlF.Name = "lblROLvlF";
            this.lblROLvlF.Size = new System.Drawing.Size(139, 16);
            this.lblROLvlF.TabIndex = 41;
            this.lblROLvlF.Text = "Re-Order Level  [F/T]";
            this.lblROLvlF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtROLvlF
            // 
            this.txtROLvlF.Location = new System.Drawing.Point(689, 90);
            this.txtROLvlF.MaxLength = 5;
            this.txtROLvlF.Name = "txtROLvlF";
            this.txtROLvlF.Size = new System.Drawing.Size(72, 20);
            this.txtROLvlF.TabIndex = 40;
            this.txtROLvlF.Text = "0.00";
            this.txtROLvlF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtROLvlF.Leave += new System.EventHandler(this.txtPrFrom_Leave);
            this.txtROLvlF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrFrom_KeyPress);
            this.txtROLvlF.Enter += new System.EventHandler(this.txtPrFrom_Enter);
            // 
            // txtMrpT
            // 
            this.txtMrpT.Location = new System.Drawing.Point(250, 90);
            this.txtMrpT.MaxLength = 8;
            this.txtMrpT.Name = "txtMrpT";
            this.txtMrpT.Size = new System.Drawing.Size(95, 20);
            this.txtMrpT.TabIndex = 32;
            this.txtMrpT.Text = "0.00";
            this.txtMrpT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMrpT.Leave += new System.EventHandler(this.txtPrFrom_Leave);
            this.txtMrpT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrFrom_KeyPress);
            this.txtMrpT.Enter += new System.EventHandler(this.txtPrFrom_Enter);
            // 
            // lblMrpF
            // 
            this.lblMrpF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMrpF.Location = new System.Drawing.Point(173, 72);
            this.lblMrpF.Name = "lblMrpF";
            this.lblMrpF.Size = new System.Drawing.Size(167, 13);
            this.lblMrpF.TabIndex = 31;
            this.lblMrpF.Text = "MRP [From  ..  To]";
            this.lblMrpF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMrpF
            // 
            this.txtMrpF.Location = new System.Drawing.Point(169, 90);
            this.txtMrpF.MaxLength = 8;
            this.txtMrpF.Name = "txtMrpF";
            this.txtMrpF.Size = new System.Drawing.Size(84, 20);
            this.txtMrpF.TabIndex = 30;
            this.txtMrpF.Text = "0.00";
            this.txtMrpF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMrpF.Leave += new System.EventHandler(this.txtPrFrom_Leave);
            this.txtMrpF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrFrom_KeyPress);
            this.txtMrpF.Enter += new System.EventHandler(this.txtPrFrom_Enter);
            // 
            // txtSp2
            // 
            this.txtSp2.Location = new System.Drawing.Point(89, 90);
            this.txtSp2.MaxLength = 8;
            this.txtSp2.Name = "txtSp2";
            this.txtSp2.Size = new System.Drawing.Size(76, 20);
            this.txtSp2.TabIndex = 28;
            this.txtSp2.Text = "0.00";
            this.txtSp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSp2.Leave += new System.EventHandler(this.txtPrFrom_Leave);
            this.txtSp2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrFrom_KeyPress);
            this.txtSp2.Enter += new System.EventHandler(this.txtPrFrom_Enter);
            // 
            // lblSp1
            // 
            this.lblSp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSp1.Location = new System.Drawing.Point(9, 72);
            this.lblSp1.Name = "lblSp1";
            this.lblSp1.Size = new System.Drawing.Size(153, 16);
            this.lblSp1.TabIndex = 27;
            this.lblSp1.Text = "Sales Rate  [F/T]";
            this.lblSp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSp1
            // 
            this.txtSp1.Location = new System.Drawing.Point(7, 90);
            this.txtSp1.MaxLength = 8;
            this.txtSp1.Name = "txtSp1";
            this.txtSp1.Size = new System.Drawing.Size(79, 20);
            this.txtSp1.TabIndex = 26;
            this.txtSp1.Text = "0.00";
            this.txtSp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSp1.Leave += new System.EventHandler(this.txtPrFrom_Leave);
            this.txtSp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrFrom_KeyPress);
            this.txtSp1.Enter += new System.EventHandler(this.txtPrFrom_Enter);
            // 
            // lblUnitP
            // 
            this.lblUnitP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitP.Location = new System.Drawing.Point(430, 75);
            this.lblUnitP.Name = "lblUnitP";
            this.lblUnitP.Size = new System.Drawing.Size(89, 13);
            this.lblUnitP.TabIndex = 25;
            this.lblUnitP.Text = "Purchase Unit";
            this.lblUnitP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnitR
            // 
            this.lblUnitR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitR.Location = new System.Drawing.Point(348, 72);
            this.lblUnitR.Name = "lblUnitR";
            this.lblUnitR.Size = new System.Drawing.Size(79, 16);
            this.lblUnitR.TabIndex = 21;
            this.lblUnitR.Text = "Sales Unit";
            this.lblUnitR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(530, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "Purchase Rate [F/T]";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProductName
            // 
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(348, 20);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(177, 16);
            this.lblProductName.TabIndex = 8;
            this.lblProductName.Text = "Product Name";
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPrFrom
            // 
            this.txtPrFrom.Location = new System.Drawing.Point(529, 36);
            this.txtPrFrom.MaxLength = 8;
            this.txtPrFrom.Name = "txtPrFrom";
            this.txtPrFrom.Size = new System.Drawing.Size(72, 20);
            this.txtPrFrom.TabIndex = 7;
            this.txtPrFrom.Text = "0.00";
            this.txtPrFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrFrom.Leave += new System.EventHandler(this.txtPrFrom_Leave);
            this.txtPrFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrFrom_KeyPress);
            this.txtPrFrom.Enter += new System.EventHandler(this.txtPrFrom_Enter);
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(348, 36);
            this.txtItemName.MaxLength = 49;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(174, 20);
            this.txtItemName.TabIndex = 6;
            this.txtItemName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblItemGroup
            // 
            this.lblItemGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemGroup.Location = new System.Drawing.Point(169, 20);
            this.lblItemGroup.Name = "lblItemGroup";
            this.lblItemGroup.Size = new System.Drawing.Size(176, 16);
            this.lblItemGroup.TabIndex = 3;
            this.lblItemGroup.Text = " Category/Brand  Name";
            this.lblItemGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbItemGroup
            // 
            this.cmbItemGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemGroup.FormattingEnabled = true;
            this.cmbItemGroup.Location = new System.Drawing.Point(169, 36);
            this.cmbItemGroup.Name = "cmbItemGroup";
            this.cmbItemGroup.Size = new System.Drawing.Size(176, 21);
            this.cmbItemGroup.TabIndex = 2;
            this.cmbItemGroup.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(741, 565);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(62, 16);
            this.label22.TabIndex = 79;
            this.label22.Text = "OP stock";
            // 
            // gpbControlPanel1
            // 
            this.gpbControlPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gpbControlPanel1.Controls.Add(this.chkShowMICOldMic);
            this.gpbControlPanel1.Controls.Add(this.button2);
            this.gpbControlPanel1.Controls.Add(this.btnPdf);
            this.gpbControlPanel1.Controls.Add(this.btClear);
            this.gpbControlPanel1.Controls.Add(this.cmdEmail);
            this.gpbControlPanel1.Controls.Add(this.cmdExcel);
            this.gpbControlPanel1.Controls.Add(this.btExit);
            this.gpbControlPanel1.Controls.Add(this.button1);
            this.gpbControlPanel1.Controls.Add(this.btnSearch);
            this.gpbControlPanel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gpbControlPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gpbControlPanel1.Location = new System.Drawing.Point(11, 547);
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.Size = new System.Drawing.Size(847, 47);
            this.gpbControlPanel1.TabIndex = 4;
            this.gpbControlPanel1.TabStop = false;
            this.gpbControlPanel1.Enter += new System.EventHandler(this.gpbControlPanel1_Enter);
            // 
            // chkShowMICOldMic
            // 
            this.chkShowMICOldMic.AutoSize = true;
            this.chkShowMICOldMic.Checked = true;
            this.chkShowMICOldMic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowMICOldMic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowMICOldMic.Location = new System.Drawing.Point(372, 18);
            this.chkShowMICOldMic.Name = "chkShowMICOldMic";
            this.chkShowMICOldMic.Size = new System.Drawing.Size(136, 19);
            this.chkShowMICOldMic.TabIndex = 133;
            this.chkShowMICOldMic.Text = "Show MIC/Old MIC#";
            this.chkShowMICOldMic.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(765, 13);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(46, 28);
            this.button2.TabIndex = 40;
            this.button2.Text = "Help";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btnPdf
            // 
            this.btnPdf.Enabled = false;
            this.btnPdf.Location = new System.Drawing.Point(535, 12);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(106, 28);
            this.btnPdf.TabIndex = 39;
            this.btnPdf.Text = "Print PDF";
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(650, 12);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(106, 28);
            this.btClear.TabIndex = 38;
            this.btClear.Text = "Clear";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // cmdEmail
            // 
            this.cmdEmail.Location = new System.Drawing.Point(124, 13);
            this.cmdEmail.Name = "cmdEmail";
            this.cmdEmail.Size = new System.Drawing.Size(106, 28);
            this.cmdEmail.TabIndex = 37;
            this.cmdEmail.Text = "&E Mail";
            this.cmdEmail.UseVisualStyleBackColor = true;
            this.cmdEmail.Click += new System.EventHandler(this.cmdEmail_Click);
            // 
            // cmdExcel
            // 
            this.cmdExcel.Location = new System.Drawing.Point(239, 13);
            this.cmdExcel.Name = "cmdExcel";
            this.cmdExcel.Size = new System.Drawing.Size(106, 28);
            this.cmdExcel.TabIndex = 36;
            this.cmdExcel.Text = "&To Excel";
            this.cmdExcel.UseVisualStyleBackColor = true;
            this.cmdExcel.Click += new System.EventHandler(this.cmdExcel_Click);
            // 
            // btExit
            // 
            this.btExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExit.Location = new System.Drawing.Point(811, 13);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(29, 28);
            this.btExit.TabIndex = 6;
            this.btExit.Text = "X";
            this.btExit.UseVisualStyleBackColor = true;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(9, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(106, 28);
            this.button1.TabIndex = 4;
            this.button1.Text = "Search";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(9, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(106, 28);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(12, 307);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(846, 239);
            this.g1.TabIndex = 3;
            this.g1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.g1_Scroll);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.chkMail6);
            this.groupBox4.Controls.Add(this.chkMail5);
            this.groupBox4.Controls.Add(this.chkMail4);
            this.groupBox4.Controls.Add(this.chkMail3);
            this.groupBox4.Controls.Add(this.chkMail2);
            this.groupBox4.Controls.Add(this.chkMail1);
            this.groupBox4.Controls.Add(this.btnDeleteMailId);
            this.groupBox4.Controls.Add(this.btnAddMailId);
            this.groupBox4.Controls.Add(this.cmbEmail);
            this.groupBox4.Location = new System.Drawing.Point(11, 244);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(847, 59);
            this.groupBox4.TabIndex = 188;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Email [Type Email Id here, and Click +]";
            // 
            // chkMail6
            // 
            this.chkMail6.AutoSize = true;
            this.chkMail6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMail6.Location = new System.Drawing.Point(658, 37);
            this.chkMail6.Name = "chkMail6";
            this.chkMail6.Size = new System.Drawing.Size(55, 19);
            this.chkMail6.TabIndex = 138;
            this.chkMail6.Text = "Send";
            this.chkMail6.UseVisualStyleBackColor = true;
            // 
            // chkMail5
            // 
            this.chkMail5.AutoSize = true;
            this.chkMail5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMail5.Location = new System.Drawing.Point(472, 37);
            this.chkMail5.Name = "chkMail5";
            this.chkMail5.Size = new System.Drawing.Size(55, 19);
            this.chkMail5.TabIndex = 137;
            this.chkMail5.Text = "Send";
            this.chkMail5.UseVisualStyleBackColor = true;
            // 
            // chkMail4
            // 
            this.chkMail4.AutoSize = true;
            this.chkMail4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMail4.Location = new System.Drawing.Point(286, 37);
            this.chkMail4.Name = "chkMail4";
            this.chkMail4.Size = new System.Drawing.Size(55, 19);
            this.chkMail4.TabIndex = 136;
            this.chkMail4.Text = "Send";
            this.chkMail4.UseVisualStyleBackColor = true;
            // 
            // chkMail3
            // 
            this.chkMail3.AutoSize = true;
            this.chkMail3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMail3.Location = new System.Drawing.Point(658, 14);
            this.chkMail3.Name = "chkMail3";
            this.chkMail3.Size = new System.Drawing.Size(55, 19);
            this.chkMail3.TabIndex = 135;
            this.chkMail3.Text = "Send";
            this.chkMail3.UseVisualStyleBackColor = true;
            // 
            // chkMail2
            // 
            this.chkMail2.AutoSize = true;
            this.chkMail2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMail2.Location = new System.Drawing.Point(472, 14);
            this.chkMail2.Name = "chkMail2";
            this.chkMail2.Size = new System.Drawing.Size(55, 19);
            this.chkMail2.TabIndex = 133;
            this.chkMail2.Text = "Send";
            this.chkMail2.UseVisualStyleBackColor = true;
            // 
            // chkMail1
            // 
            this.chkMail1.AutoSize = true;
            this.chkMail1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMail1.Location = new System.Drawing.Point(286, 14);
            this.chkMail1.Name = "chkMail1";
            this.chkMail1.Size = new System.Drawing.Size(55, 19);
            this.chkMail1.TabIndex = 132;
            this.chkMail1.Text = "Send";
            this.chkMail1.UseVisualStyleBackColor = true;
            // 
            // btnDeleteMailId
            // 
            this.btnDeleteMailId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteMailId.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnDeleteMailId.Location = new System.Drawing.Point(247, 22);
            this.btnDeleteMailId.Name = "btnDeleteMailId";
            this.btnDeleteMailId.Size = new System.Drawing.Size(30, 24);
            this.btnDeleteMailId.TabIndex = 131;
            this.btnDeleteMailId.Text = "-";
            this.btnDeleteMailId.UseVisualStyleBackColor = true;
            this.btnDeleteMailId.Click += new System.EventHandler(this.btnDeleteMailId_Click);
            // 
            // btnAddMailId
            // 
            this.btnAddMailId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddMailId.ForeColor = System.Drawing.Color.Green;
            this.btnAddMailId.Location = new System.Drawing.Point(216, 22);
            this.btnAddMailId.Name = "btnAddMailId";
            this.btnAddMailId.Size = new System.Drawing.Size(30, 24);
            this.btnAddMailId.TabIndex = 130;
            this.btnAddMailId.Text = "+";
            this.btnAddMailId.UseVisualStyleBackColor = true;
            this.btnAddMailId.Click += new System.EventHandler(this.btnAddMailId_Click);
            // 
            // cmbEmail
            // 
            this.cmbEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEmail.FormattingEnabled = true;
            this.cmbEmail.Location = new System.Drawing.Point(8, 22);
            this.cmbEmail.Name = "cmbEmail";
            this.cmbEmail.Size = new System.Drawing.Size(202, 23);
            this.cmbEmail.TabIndex = 128;
            this.cmbEmail.Leave += new System.EventHandler(this.cmbEmail_Leave);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.BackColor = System.Drawing.Color.Transparent;
            this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblNote.Location = new System.Drawing.Point(12, 600);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(282, 13);
            this.lblNote.TabIndex = 241;
            this.lblNote.Text = "Problem:  One/More Item[s] not Appearing in List, Print Etc";
            // 
            // ItemsSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(935, 629);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.gpbControlPanel1);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.ItemDetails);
            this.Name = "ItemsSearch";
            this.Text = "Items Management";
            this.Load += new System.EventHandler(this.Items_ManageMent_Load);
            this.ItemDetails.ResumeLayout(false);
            this.ItemDetails.PerformLayout();
            this.gpbControlPanel1.ResumeLayout(false);
            this.gpbControlPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cmbCommodity;
        private System.Windows.Forms.Label lblCommodity;
        private System.Windows.Forms.GroupBox ItemDetails;
        private System.Windows.Forms.Label lblItemGroup;
        private System.Windows.Forms.ComboBox cmbItemGroup;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.TextBox txtPrFrom;
        private System.Windows.Forms.Label lblUnitP;
        private System.Windows.Forms.Label lblUnitR;
        private System.Windows.Forms.Label lblMrpF;
        private System.Windows.Forms.TextBox txtMrpF;
        private System.Windows.Forms.TextBox txtSp2;
        private System.Windows.Forms.Label lblSp1;
        private System.Windows.Forms.TextBox txtSp1;
        private System.Windows.Forms.TextBox txtMrpT;
        private System.Windows.Forms.Label lblCatelog;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblROLvlF;
        private System.Windows.Forms.TextBox txtROLvlF;
        private System.Windows.Forms.Label lblRackNo;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.Label lblMaker;
        private System.Windows.Forms.Label lblType;
        public System.Windows.Forms.GroupBox gpbControlPanel1;
        private System.Windows.Forms.Button btExit;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cmbUnitP;
        private System.Windows.Forms.ComboBox cmbUnitR;
        private System.Windows.Forms.ComboBox cmbMaker;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.ComboBox cmbSupplier;
        private System.Windows.Forms.ComboBox cmbSize;
        private System.Windows.Forms.ComboBox cmbRackNo;
        private System.Windows.Forms.ComboBox cmbColor;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtPrTo;
        private System.Windows.Forms.TextBox txtROLvlT;
        private System.Windows.Forms.TextBox txtCurStkT;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCurStkF;
        private System.Windows.Forms.Button cmdEmail;
        private System.Windows.Forms.Button cmdExcel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.TextBox txtCaption;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.TextBox txtCatelog;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkMail6;
        private System.Windows.Forms.CheckBox chkMail5;
        private System.Windows.Forms.CheckBox chkMail4;
        private System.Windows.Forms.CheckBox chkMail3;
        private System.Windows.Forms.CheckBox chkMail2;
        private System.Windows.Forms.CheckBox chkMail1;
        private System.Windows.Forms.Button btnDeleteMailId;
        private System.Windows.Forms.Button btnAddMailId;
        private System.Windows.Forms.ComboBox cmbEmail;
        private System.Windows.Forms.CheckBox chkOldMicNo;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.CheckBox chkShowMICOldMic;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblIgcode;
        private System.Windows.Forms.ComboBox cmbIgCode;
    }
}
