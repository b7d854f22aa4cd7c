using System.Windows.Forms;

namespace School
{
    partial class PurchasesOrder
    {
        // Buttons for the handlers that had no control: the dot-matrix print, a new item and a new unit.
        Button btnPrint;
        Button btnNewItem;
        Button button2;

        /// <summary>The grid the PDF's product table reads its lines from: the order lines of g1.</summary>
        DataGridView dgv1 => g1;

        /// <summary>g1's columns by what the PDF reads from them.</summary>
        enum FieldsOfGrid { AnyQty = qy, Supplement = it, ePricePerUnit = rt, Unit = ut }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.lblEntryNo = new System.Windows.Forms.Label();
            this.txtApprovalNo = new System.Windows.Forms.TextBox();
            this.btnApprovalNoSearch = new System.Windows.Forms.Button();
            this.lblSupplierType = new System.Windows.Forms.Label();
            this.cmbCustomerType = new System.Windows.Forms.ComboBox();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.chkInterState = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEntryNo = new System.Windows.Forms.ComboBox();
            this.btnEntryNoSearch = new System.Windows.Forms.Button();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.dtpDeliveryDate = new DateTimePicker();
            this.chkAsap = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cmbEmpNo = new System.Windows.Forms.ComboBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.lblWorkOrder = new System.Windows.Forms.Label();
            this.lblWorkOrder1 = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblRequestDetails = new System.Windows.Forms.Label();
            this.lblOrderDetails = new System.Windows.Forms.Label();
            this.lblApproval1 = new System.Windows.Forms.Label();
            this.lbLHelp = new System.Windows.Forms.Label();
            this.lblSl = new System.Windows.Forms.Label();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.lblCy = new System.Windows.Forms.Label();
            this.txtCy = new System.Windows.Forms.TextBox();
            this.lblIc = new System.Windows.Forms.Label();
            this.txtIc = new System.Windows.Forms.TextBox();
            this.lblMfg = new System.Windows.Forms.Label();
            this.txtMfg = new System.Windows.Forms.TextBox();
            this.lblQy = new System.Windows.Forms.Label();
            this.txtQy = new System.Windows.Forms.TextBox();
            this.lblBh = new System.Windows.Forms.Label();
            this.txtBh = new System.Windows.Forms.TextBox();
            this.lblEy = new System.Windows.Forms.Label();
            this.txtEy = new System.Windows.Forms.TextBox();
            this.lblRt = new System.Windows.Forms.Label();
            this.txtRt = new System.Windows.Forms.TextBox();
            this.lblDu = new System.Windows.Forms.Label();
            this.txtDu = new System.Windows.Forms.TextBox();
            this.lblTx = new System.Windows.Forms.Label();
            this.txtTx = new System.Windows.Forms.TextBox();
            this.lblAm = new System.Windows.Forms.Label();
            this.txtAm = new System.Windows.Forms.TextBox();
            this.lblMrp = new System.Windows.Forms.Label();
            this.txtMrp = new System.Windows.Forms.TextBox();
            this.lblCc = new System.Windows.Forms.Label();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.lblIt = new System.Windows.Forms.Label();
            this.txtIt = new System.Windows.Forms.TextBox();
            this.lblUt = new System.Windows.Forms.Label();
            this.txtUt = new System.Windows.Forms.TextBox();
            this.lvwDetails = new System.Windows.Forms.ListView();
            this.lvwMfg = new System.Windows.Forms.ListView();
            this.lvwBatchNos = new System.Windows.Forms.ListView();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.chkExpired = new System.Windows.Forms.CheckBox();
            this.optItemCode2Product = new System.Windows.Forms.RadioButton();
            this.optMic2Product = new System.Windows.Forms.RadioButton();
            this.optName2Product = new System.Windows.Forms.RadioButton();
            this.optBatchNo2Product = new System.Windows.Forms.RadioButton();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.lblHover = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkDelivery = new System.Windows.Forms.CheckedListBox();
            this.btnMasters = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkPayment = new System.Windows.Forms.CheckedListBox();
            this.btnMasters2 = new System.Windows.Forms.Button();
            this.txtLines1 = new System.Windows.Forms.TextBox();
            this.txtLines2 = new System.Windows.Forms.TextBox();
            this.lblJobDetails = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.lblExpenses = new System.Windows.Forms.Label();
            this.txtExpenses = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPaid = new System.Windows.Forms.TextBox();
            this.grpTaxes = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTaxRs = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAstRs = new System.Windows.Forms.TextBox();
            this.lblGrand = new System.Windows.Forms.Label();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.gpbControlPanel1 = new System.Windows.Forms.GroupBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPDF = new System.Windows.Forms.Button();
            this.btnEmail = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnNewItem = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClose1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.grpMain.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpTaxes.SuspendLayout();
            this.gpbControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            this.grpMain.Location = new System.Drawing.Point(5, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(1170, 150);
            this.grpMain.TabIndex = 0;
            this.grpMain.Text = "";
            this.grpMain.Controls.Add(this.lblEntryNo);
            this.grpMain.Controls.Add(this.txtApprovalNo);
            this.grpMain.Controls.Add(this.btnApprovalNoSearch);
            this.grpMain.Controls.Add(this.lblSupplierType);
            this.grpMain.Controls.Add(this.cmbCustomerType);
            this.grpMain.Controls.Add(this.lblSupplier);
            this.grpMain.Controls.Add(this.cmbSupplier);
            this.grpMain.Controls.Add(this.chkInterState);
            this.grpMain.Controls.Add(this.label1);
            this.grpMain.Controls.Add(this.cmbEntryNo);
            this.grpMain.Controls.Add(this.btnEntryNoSearch);
            this.grpMain.Controls.Add(this.chkAuto);
            this.grpMain.Controls.Add(this.lblDate);
            this.grpMain.Controls.Add(this.dtpDate);
            this.grpMain.Controls.Add(this.label22);
            this.grpMain.Controls.Add(this.dtpDeliveryDate);
            this.grpMain.Controls.Add(this.chkAsap);
            this.grpMain.Controls.Add(this.label48);
            this.grpMain.Controls.Add(this.cmbEmpNo);
            this.grpMain.Controls.Add(this.lblEmployee);
            this.grpMain.Controls.Add(this.lblWorkOrder);
            this.grpMain.Controls.Add(this.lblWorkOrder1);
            this.grpMain.Controls.Add(this.lblEmail);
            this.grpMain.Controls.Add(this.lblRequestDetails);
            this.grpMain.Controls.Add(this.lblOrderDetails);
            this.grpMain.Controls.Add(this.lblApproval1);
            this.grpMain.Controls.Add(this.lbLHelp);
            // 
            // lblEntryNo
            // 
            this.lblEntryNo.Location = new System.Drawing.Point(8, 18);
            this.lblEntryNo.Name = "lblEntryNo";
            this.lblEntryNo.Size = new System.Drawing.Size(75, 15);
            this.lblEntryNo.TabIndex = 1;
            this.lblEntryNo.Text = "Approval#*";
            // 
            // txtApprovalNo
            // 
            this.txtApprovalNo.Location = new System.Drawing.Point(85, 15);
            this.txtApprovalNo.Name = "txtApprovalNo";
            this.txtApprovalNo.Size = new System.Drawing.Size(110, 20);
            this.txtApprovalNo.TabIndex = 2;
            this.txtApprovalNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtApprovalNo.Leave += new System.EventHandler(this.txtApprovalNo_Leave);
            this.txtApprovalNo.MouseHover += new System.EventHandler(this.txtApprovalNo_MouseHover);
            this.txtApprovalNo.MouseLeave += new System.EventHandler(this.txtApprovalNo_MouseLeave);
            this.txtApprovalNo.TextChanged += new System.EventHandler(this.txtApprovalNo_TextChanged);
            // 
            // btnApprovalNoSearch
            // 
            this.btnApprovalNoSearch.Location = new System.Drawing.Point(198, 13);
            this.btnApprovalNoSearch.Name = "btnApprovalNoSearch";
            this.btnApprovalNoSearch.Size = new System.Drawing.Size(60, 24);
            this.btnApprovalNoSearch.TabIndex = 3;
            this.btnApprovalNoSearch.Text = "Search";
            this.btnApprovalNoSearch.UseVisualStyleBackColor = true;
            this.btnApprovalNoSearch.Click += new System.EventHandler(this.btnApprovalNoSearch_Click);
            // 
            // lblSupplierType
            // 
            this.lblSupplierType.Location = new System.Drawing.Point(266, 18);
            this.lblSupplierType.Name = "lblSupplierType";
            this.lblSupplierType.Size = new System.Drawing.Size(80, 15);
            this.lblSupplierType.TabIndex = 4;
            this.lblSupplierType.Text = "Supplier Type";
            // 
            // cmbCustomerType
            // 
            this.cmbCustomerType.Location = new System.Drawing.Point(346, 15);
            this.cmbCustomerType.Name = "cmbCustomerType";
            this.cmbCustomerType.Size = new System.Drawing.Size(150, 21);
            this.cmbCustomerType.TabIndex = 5;
            this.cmbCustomerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomerType.SelectedIndexChanged += new System.EventHandler(this.cmbCustomerType_SelectedIndexChanged);
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(506, 18);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(60, 15);
            this.lblSupplier.TabIndex = 6;
            this.lblSupplier.Text = "Supplier*";
            this.lblSupplier.Click += new System.EventHandler(this.lblSupplier_Click);
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.Location = new System.Drawing.Point(566, 15);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new System.Drawing.Size(270, 21);
            this.cmbSupplier.TabIndex = 7;
            this.cmbSupplier.SelectedIndexChanged += new System.EventHandler(this.cmbSupplier_SelectedIndexChanged);
            this.cmbSupplier.MouseHover += new System.EventHandler(this.cmbSupplier_MouseHover);
            this.cmbSupplier.MouseLeave += new System.EventHandler(this.cmbSupplier_MouseLeave);
            // 
            // chkInterState
            // 
            this.chkInterState.Location = new System.Drawing.Point(850, 16);
            this.chkInterState.Name = "chkInterState";
            this.chkInterState.Size = new System.Drawing.Size(100, 20);
            this.chkInterState.TabIndex = 8;
            this.chkInterState.Text = "Inter State";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Order No*";
            // 
            // cmbEntryNo
            // 
            this.cmbEntryNo.Location = new System.Drawing.Point(85, 45);
            this.cmbEntryNo.Name = "cmbEntryNo";
            this.cmbEntryNo.Size = new System.Drawing.Size(110, 21);
            this.cmbEntryNo.TabIndex = 10;
            this.cmbEntryNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEntryNo_KeyPress);
            // 
            // btnEntryNoSearch
            // 
            this.btnEntryNoSearch.Location = new System.Drawing.Point(198, 43);
            this.btnEntryNoSearch.Name = "btnEntryNoSearch";
            this.btnEntryNoSearch.Size = new System.Drawing.Size(60, 24);
            this.btnEntryNoSearch.TabIndex = 11;
            this.btnEntryNoSearch.Text = "Search";
            this.btnEntryNoSearch.UseVisualStyleBackColor = true;
            this.btnEntryNoSearch.Click += new System.EventHandler(this.btnEntryNoSearch_Click);
            // 
            // chkAuto
            // 
            this.chkAuto.Location = new System.Drawing.Point(266, 46);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(55, 20);
            this.chkAuto.TabIndex = 12;
            this.chkAuto.Text = "Auto";
            this.chkAuto.Checked = true;
            this.chkAuto.MouseHover += new System.EventHandler(this.chkAuto_MouseHover);
            this.chkAuto.MouseLeave += new System.EventHandler(this.chkAuto_MouseLeave);
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(330, 48);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(40, 15);
            this.lblDate.TabIndex = 13;
            this.lblDate.Text = "Date";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(372, 45);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 20);
            this.dtpDate.TabIndex = 14;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(492, 48);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 15);
            this.label22.TabIndex = 15;
            this.label22.Text = "Delivery Date";
            // 
            // dtpDeliveryDate
            // 
            this.dtpDeliveryDate.Location = new System.Drawing.Point(574, 45);
            this.dtpDeliveryDate.Name = "dtpDeliveryDate";
            this.dtpDeliveryDate.Size = new System.Drawing.Size(110, 20);
            this.dtpDeliveryDate.TabIndex = 16;
            // 
            // chkAsap
            // 
            this.chkAsap.Location = new System.Drawing.Point(692, 46);
            this.chkAsap.Name = "chkAsap";
            this.chkAsap.Size = new System.Drawing.Size(60, 20);
            this.chkAsap.TabIndex = 17;
            this.chkAsap.Text = "ASAP";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(8, 78);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(75, 15);
            this.label48.TabIndex = 18;
            this.label48.Text = "Employee";
            // 
            // cmbEmpNo
            // 
            this.cmbEmpNo.Location = new System.Drawing.Point(85, 75);
            this.cmbEmpNo.Name = "cmbEmpNo";
            this.cmbEmpNo.Size = new System.Drawing.Size(110, 21);
            this.cmbEmpNo.TabIndex = 19;
            this.cmbEmpNo.SelectedIndexChanged += new System.EventHandler(this.cmbEmpNo_SelectedIndexChanged);
            // 
            // lblEmployee
            // 
            this.lblEmployee.Location = new System.Drawing.Point(200, 78);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(200, 15);
            this.lblEmployee.TabIndex = 20;
            this.lblEmployee.Text = "";
            // 
            // lblWorkOrder
            // 
            this.lblWorkOrder.Location = new System.Drawing.Point(410, 78);
            this.lblWorkOrder.Name = "lblWorkOrder";
            this.lblWorkOrder.Size = new System.Drawing.Size(80, 15);
            this.lblWorkOrder.TabIndex = 21;
            this.lblWorkOrder.Text = "Work Order#";
            // 
            // lblWorkOrder1
            // 
            this.lblWorkOrder1.Location = new System.Drawing.Point(492, 78);
            this.lblWorkOrder1.Name = "lblWorkOrder1";
            this.lblWorkOrder1.Size = new System.Drawing.Size(110, 15);
            this.lblWorkOrder1.TabIndex = 22;
            this.lblWorkOrder1.Text = "";
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(616, 78);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(330, 15);
            this.lblEmail.TabIndex = 23;
            this.lblEmail.Text = "";
            this.lblEmail.ForeColor = System.Drawing.Color.Blue;
            // 
            // lblRequestDetails
            // 
            this.lblRequestDetails.Location = new System.Drawing.Point(8, 102);
            this.lblRequestDetails.Name = "lblRequestDetails";
            this.lblRequestDetails.Size = new System.Drawing.Size(500, 15);
            this.lblRequestDetails.TabIndex = 24;
            this.lblRequestDetails.Text = "";
            // 
            // lblOrderDetails
            // 
            this.lblOrderDetails.Location = new System.Drawing.Point(516, 102);
            this.lblOrderDetails.Name = "lblOrderDetails";
            this.lblOrderDetails.Size = new System.Drawing.Size(430, 15);
            this.lblOrderDetails.TabIndex = 25;
            this.lblOrderDetails.Text = "";
            this.lblOrderDetails.ForeColor = System.Drawing.Color.Maroon;
            // 
            // lblApproval1
            // 
            this.lblApproval1.Location = new System.Drawing.Point(8, 124);
            this.lblApproval1.Name = "lblApproval1";
            this.lblApproval1.Size = new System.Drawing.Size(900, 15);
            this.lblApproval1.TabIndex = 26;
            this.lblApproval1.Text = "";
            this.lblApproval1.BackColor = System.Drawing.Color.LightYellow;
            this.lblApproval1.Visible = false;
            // 
            // lbLHelp
            // 
            this.lbLHelp.Location = new System.Drawing.Point(8, 124);
            this.lbLHelp.Name = "lbLHelp";
            this.lbLHelp.Size = new System.Drawing.Size(1150, 15);
            this.lbLHelp.TabIndex = 27;
            this.lbLHelp.Text = "";
            this.lbLHelp.BackColor = System.Drawing.Color.LightYellow;
            this.lbLHelp.Visible = false;
            // 
            // lblSl
            // 
            this.lblSl.Location = new System.Drawing.Point(25, 153);
            this.lblSl.Name = "lblSl";
            this.lblSl.Size = new System.Drawing.Size(30, 15);
            this.lblSl.TabIndex = 28;
            this.lblSl.Text = "S#";
            this.lblSl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSl
            // 
            this.txtSl.Location = new System.Drawing.Point(25, 169);
            this.txtSl.Name = "txtSl";
            this.txtSl.Size = new System.Drawing.Size(30, 20);
            this.txtSl.TabIndex = 29;
            this.txtSl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSl_KeyPress);
            // 
            // lblCy
            // 
            this.lblCy.Location = new System.Drawing.Point(55, 153);
            this.lblCy.Name = "lblCy";
            this.lblCy.Size = new System.Drawing.Size(40, 15);
            this.lblCy.TabIndex = 30;
            this.lblCy.Text = "Cy";
            this.lblCy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCy
            // 
            this.txtCy.Location = new System.Drawing.Point(55, 169);
            this.txtCy.Name = "txtCy";
            this.txtCy.Size = new System.Drawing.Size(40, 20);
            this.txtCy.TabIndex = 31;
            this.txtCy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCy_KeyPress);
            // 
            // lblIc
            // 
            this.lblIc.Location = new System.Drawing.Point(95, 153);
            this.lblIc.Name = "lblIc";
            this.lblIc.Size = new System.Drawing.Size(80, 15);
            this.lblIc.TabIndex = 32;
            this.lblIc.Text = "Code";
            this.lblIc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIc
            // 
            this.txtIc.Location = new System.Drawing.Point(95, 169);
            this.txtIc.Name = "txtIc";
            this.txtIc.Size = new System.Drawing.Size(80, 20);
            this.txtIc.TabIndex = 33;
            this.txtIc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIc_KeyPress);
            this.txtIc.Leave += new System.EventHandler(this.txtIc_Leave);
            this.txtIc.MouseHover += new System.EventHandler(this.txtIc_MouseHover);
            this.txtIc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            // 
            // lblMfg
            // 
            this.lblMfg.Location = new System.Drawing.Point(175, 153);
            this.lblMfg.Name = "lblMfg";
            this.lblMfg.Size = new System.Drawing.Size(60, 15);
            this.lblMfg.TabIndex = 34;
            this.lblMfg.Text = "Mfg";
            this.lblMfg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMfg
            // 
            this.txtMfg.Location = new System.Drawing.Point(175, 169);
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.Size = new System.Drawing.Size(60, 20);
            this.txtMfg.TabIndex = 35;
            this.txtMfg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMfg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMfg_KeyPress);
            this.txtMfg.Leave += new System.EventHandler(this.txtMfg_Leave);
            // 
            // lblQy
            // 
            this.lblQy.Location = new System.Drawing.Point(235, 153);
            this.lblQy.Name = "lblQy";
            this.lblQy.Size = new System.Drawing.Size(60, 15);
            this.lblQy.TabIndex = 36;
            this.lblQy.Text = "Qty";
            this.lblQy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtQy
            // 
            this.txtQy.Location = new System.Drawing.Point(235, 169);
            this.txtQy.Name = "txtQy";
            this.txtQy.Size = new System.Drawing.Size(60, 20);
            this.txtQy.TabIndex = 37;
            this.txtQy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtQy.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtQy.Leave += new System.EventHandler(this.txtQy_Leave);
            // 
            // lblBh
            // 
            this.lblBh.Location = new System.Drawing.Point(295, 153);
            this.lblBh.Name = "lblBh";
            this.lblBh.Size = new System.Drawing.Size(70, 15);
            this.lblBh.TabIndex = 38;
            this.lblBh.Text = "Batch#";
            this.lblBh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBh
            // 
            this.txtBh.Location = new System.Drawing.Point(295, 169);
            this.txtBh.Name = "txtBh";
            this.txtBh.Size = new System.Drawing.Size(70, 20);
            this.txtBh.TabIndex = 39;
            this.txtBh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBh_KeyPress);
            this.txtBh.Leave += new System.EventHandler(this.txtBh_Leave);
            // 
            // lblEy
            // 
            this.lblEy.Location = new System.Drawing.Point(365, 153);
            this.lblEy.Name = "lblEy";
            this.lblEy.Size = new System.Drawing.Size(55, 15);
            this.lblEy.TabIndex = 40;
            this.lblEy.Text = "Expiry";
            this.lblEy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEy
            // 
            this.txtEy.Location = new System.Drawing.Point(365, 169);
            this.txtEy.Name = "txtEy";
            this.txtEy.Size = new System.Drawing.Size(55, 20);
            this.txtEy.TabIndex = 41;
            this.txtEy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEy.Leave += new System.EventHandler(this.txtEy_Leave);
            // 
            // lblRt
            // 
            this.lblRt.Location = new System.Drawing.Point(420, 153);
            this.lblRt.Name = "lblRt";
            this.lblRt.Size = new System.Drawing.Size(70, 15);
            this.lblRt.TabIndex = 42;
            this.lblRt.Text = "Rate";
            this.lblRt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRt
            // 
            this.txtRt.Location = new System.Drawing.Point(420, 169);
            this.txtRt.Name = "txtRt";
            this.txtRt.Size = new System.Drawing.Size(70, 20);
            this.txtRt.TabIndex = 43;
            this.txtRt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRt.Enter += new System.EventHandler(this.txtQy_Enter);
            // 
            // lblDu
            // 
            this.lblDu.Location = new System.Drawing.Point(490, 153);
            this.lblDu.Name = "lblDu";
            this.lblDu.Size = new System.Drawing.Size(55, 15);
            this.lblDu.TabIndex = 44;
            this.lblDu.Text = "Du";
            this.lblDu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDu
            // 
            this.txtDu.Location = new System.Drawing.Point(490, 169);
            this.txtDu.Name = "txtDu";
            this.txtDu.Size = new System.Drawing.Size(55, 20);
            this.txtDu.TabIndex = 45;
            this.txtDu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDu.Enter += new System.EventHandler(this.txtQy_Enter);
            // 
            // lblTx
            // 
            this.lblTx.Location = new System.Drawing.Point(545, 153);
            this.lblTx.Name = "lblTx";
            this.lblTx.Size = new System.Drawing.Size(55, 15);
            this.lblTx.TabIndex = 46;
            this.lblTx.Text = "Tax";
            this.lblTx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTx.Visible = false;
            // 
            // txtTx
            // 
            this.txtTx.Location = new System.Drawing.Point(545, 169);
            this.txtTx.Name = "txtTx";
            this.txtTx.Size = new System.Drawing.Size(55, 20);
            this.txtTx.TabIndex = 47;
            this.txtTx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTx.Visible = false;
            this.txtTx.Enter += new System.EventHandler(this.txtQy_Enter);
            // 
            // lblAm
            // 
            this.lblAm.Location = new System.Drawing.Point(600, 153);
            this.lblAm.Name = "lblAm";
            this.lblAm.Size = new System.Drawing.Size(80, 15);
            this.lblAm.TabIndex = 48;
            this.lblAm.Text = "Amount";
            this.lblAm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAm
            // 
            this.txtAm.Location = new System.Drawing.Point(600, 169);
            this.txtAm.Name = "txtAm";
            this.txtAm.Size = new System.Drawing.Size(80, 20);
            this.txtAm.TabIndex = 49;
            this.txtAm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAm.ReadOnly = true;
            this.txtAm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAm_KeyPress);
            // 
            // lblMrp
            // 
            this.lblMrp.Location = new System.Drawing.Point(680, 153);
            this.lblMrp.Name = "lblMrp";
            this.lblMrp.Size = new System.Drawing.Size(60, 15);
            this.lblMrp.TabIndex = 50;
            this.lblMrp.Text = "MRP";
            this.lblMrp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMrp
            // 
            this.txtMrp.Location = new System.Drawing.Point(680, 169);
            this.txtMrp.Name = "txtMrp";
            this.txtMrp.Size = new System.Drawing.Size(60, 20);
            this.txtMrp.TabIndex = 51;
            this.txtMrp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMrp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMrp.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtMrp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtMrp.Leave += new System.EventHandler(this.txtQy_Leave);
            // 
            // lblCc
            // 
            this.lblCc.Location = new System.Drawing.Point(740, 153);
            this.lblCc.Name = "lblCc";
            this.lblCc.Size = new System.Drawing.Size(70, 15);
            this.lblCc.TabIndex = 52;
            this.lblCc.Text = "Cat#";
            this.lblCc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCc.Visible = false;
            // 
            // txtCc
            // 
            this.txtCc.Location = new System.Drawing.Point(740, 169);
            this.txtCc.Name = "txtCc";
            this.txtCc.Size = new System.Drawing.Size(70, 20);
            this.txtCc.TabIndex = 53;
            this.txtCc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCc.Visible = false;
            // 
            // lblIt
            // 
            this.lblIt.Location = new System.Drawing.Point(810, 153);
            this.lblIt.Name = "lblIt";
            this.lblIt.Size = new System.Drawing.Size(200, 15);
            this.lblIt.TabIndex = 54;
            this.lblIt.Text = "Product";
            this.lblIt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIt
            // 
            this.txtIt.Location = new System.Drawing.Point(810, 169);
            this.txtIt.Name = "txtIt";
            this.txtIt.Size = new System.Drawing.Size(200, 20);
            this.txtIt.TabIndex = 55;
            this.txtIt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lblUt
            // 
            this.lblUt.Location = new System.Drawing.Point(1010, 153);
            this.lblUt.Name = "lblUt";
            this.lblUt.Size = new System.Drawing.Size(80, 15);
            this.lblUt.TabIndex = 56;
            this.lblUt.Text = "Unit";
            this.lblUt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtUt
            // 
            this.txtUt.Location = new System.Drawing.Point(1010, 169);
            this.txtUt.Name = "txtUt";
            this.txtUt.Size = new System.Drawing.Size(80, 20);
            this.txtUt.TabIndex = 57;
            this.txtUt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lvwDetails
            // 
            this.lvwDetails.Location = new System.Drawing.Point(60, 189);
            this.lvwDetails.Name = "lvwDetails";
            this.lvwDetails.Size = new System.Drawing.Size(760, 260);
            this.lvwDetails.TabIndex = 58;
            this.lvwDetails.View = System.Windows.Forms.View.Details;
            this.lvwDetails.FullRowSelect = true;
            this.lvwDetails.HideSelection = false;
            this.lvwDetails.MultiSelect = false;
            this.lvwDetails.Visible = false;
            this.lvwDetails.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwDetails_MouseClick);
            this.lvwDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwDetails_KeyPress);
            this.lvwDetails.Leave += new System.EventHandler(this.lvwDetails_Leave);
            // 
            // lvwMfg
            // 
            this.lvwMfg.Location = new System.Drawing.Point(200, 189);
            this.lvwMfg.Name = "lvwMfg";
            this.lvwMfg.Size = new System.Drawing.Size(300, 160);
            this.lvwMfg.TabIndex = 59;
            this.lvwMfg.View = System.Windows.Forms.View.Details;
            this.lvwMfg.FullRowSelect = true;
            this.lvwMfg.HideSelection = false;
            this.lvwMfg.MultiSelect = false;
            this.lvwMfg.Visible = false;
            this.lvwMfg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwMfg_MouseClick);
            this.lvwMfg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwMfg_KeyPress);
            this.lvwMfg.Leave += new System.EventHandler(this.lvwMfg_Leave);
            // 
            // lvwBatchNos
            // 
            this.lvwBatchNos.Location = new System.Drawing.Point(300, 189);
            this.lvwBatchNos.Name = "lvwBatchNos";
            this.lvwBatchNos.Size = new System.Drawing.Size(500, 160);
            this.lvwBatchNos.TabIndex = 60;
            this.lvwBatchNos.View = System.Windows.Forms.View.Details;
            this.lvwBatchNos.FullRowSelect = true;
            this.lvwBatchNos.HideSelection = false;
            this.lvwBatchNos.MultiSelect = false;
            this.lvwBatchNos.Visible = false;
            this.lvwBatchNos.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwBatchNos_MouseClick);
            this.lvwBatchNos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwBatchNos_KeyPress);
            this.lvwBatchNos.Leave += new System.EventHandler(this.lvwBatchNos_Leave);
            // 
            // g1
            // 
            this.g1.Location = new System.Drawing.Point(5, 189);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(1170, 320);
            this.g1.TabIndex = 61;
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.AllowUserToResizeRows = false;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g1.ColumnHeadersHeight = 22;
            this.g1.RowHeadersWidth = 20;
            this.g1.RowTemplate.Height = 22;
            this.g1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.g1.MultiSelect = false;
            this.g1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g1.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.g1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "sl", HeaderText = "S#", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "cy", HeaderText = "Cy", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "ic", HeaderText = "Code", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "mf", HeaderText = "Mfg", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "qy", HeaderText = "Qty", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "bh", HeaderText = "Batch#", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "ey", HeaderText = "Expiry", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "rt", HeaderText = "Rate", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "du", HeaderText = "Du", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "tx", HeaderText = "Tax", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "am", HeaderText = "Amount", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "mp", HeaderText = "MRP", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "cc", HeaderText = "Cat#", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "it", HeaderText = "Product", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "ut", HeaderText = "Unit", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "skh", HeaderText = "Stock", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "ro", HeaderText = "ReOrder", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "igh", HeaderText = "igId", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, Visible = false }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "ith", HeaderText = "itemId", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, Visible = false }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "ruh", HeaderText = "ruRatio", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, Visible = false }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "ich", HeaderText = "itemCode", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, Visible = false }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "bih", HeaderText = "batchId", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, Visible = false }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "mfh", HeaderText = "makerId", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, Visible = false }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "mfp", HeaderText = "makerCode", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, Visible = false }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "bhp", HeaderText = "batchNo", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, Visible = false }});
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.g1_MouseDown);
            // 
            // chkExpired
            // 
            this.chkExpired.Location = new System.Drawing.Point(330, 517);
            this.chkExpired.Name = "chkExpired";
            this.chkExpired.Size = new System.Drawing.Size(70, 20);
            this.chkExpired.TabIndex = 62;
            this.chkExpired.Text = "Expired";
            // 
            // optItemCode2Product
            // 
            this.optItemCode2Product.Location = new System.Drawing.Point(10, 517);
            this.optItemCode2Product.Name = "optItemCode2Product";
            this.optItemCode2Product.Size = new System.Drawing.Size(75, 20);
            this.optItemCode2Product.TabIndex = 63;
            this.optItemCode2Product.Text = "Code";
            this.optItemCode2Product.Checked = true;
            // 
            // optMic2Product
            // 
            this.optMic2Product.Location = new System.Drawing.Point(90, 517);
            this.optMic2Product.Name = "optMic2Product";
            this.optMic2Product.Size = new System.Drawing.Size(75, 20);
            this.optMic2Product.TabIndex = 64;
            this.optMic2Product.Text = "Cat#";
            // 
            // optName2Product
            // 
            this.optName2Product.Location = new System.Drawing.Point(170, 517);
            this.optName2Product.Name = "optName2Product";
            this.optName2Product.Size = new System.Drawing.Size(75, 20);
            this.optName2Product.TabIndex = 65;
            this.optName2Product.Text = "Name";
            // 
            // optBatchNo2Product
            // 
            this.optBatchNo2Product.Location = new System.Drawing.Point(250, 517);
            this.optBatchNo2Product.Name = "optBatchNo2Product";
            this.optBatchNo2Product.Size = new System.Drawing.Size(75, 20);
            this.optBatchNo2Product.TabIndex = 66;
            this.optBatchNo2Product.Text = "Batch#";
            // 
            // cmdPlus
            // 
            this.cmdPlus.Location = new System.Drawing.Point(405, 514);
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Size = new System.Drawing.Size(30, 24);
            this.cmdPlus.TabIndex = 67;
            this.cmdPlus.Text = "+";
            this.cmdPlus.UseVisualStyleBackColor = true;
            this.cmdPlus.Click += new System.EventHandler(this.cmdPlus_Click);
            // 
            // g2
            // 
            this.g2.Location = new System.Drawing.Point(440, 512);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(735, 48);
            this.g2.TabIndex = 68;
            this.g2.AllowUserToAddRows = false;
            this.g2.AllowUserToDeleteRows = false;
            this.g2.AllowUserToResizeRows = false;
            this.g2.RowHeadersVisible = false;
            this.g2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g2.RowTemplate.Height = 22;
            this.g2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellEnter);
            // 
            // lblHover
            // 
            this.lblHover.Location = new System.Drawing.Point(5, 563);
            this.lblHover.Name = "lblHover";
            this.lblHover.Size = new System.Drawing.Size(900, 15);
            this.lblHover.TabIndex = 69;
            this.lblHover.Text = "";
            this.lblHover.ForeColor = System.Drawing.Color.Maroon;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(5, 580);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(290, 115);
            this.groupBox3.TabIndex = 70;
            this.groupBox3.Text = "Delivery Terms";
            this.groupBox3.Controls.Add(this.chkDelivery);
            this.groupBox3.Controls.Add(this.btnMasters);
            // 
            // chkDelivery
            // 
            this.chkDelivery.Location = new System.Drawing.Point(6, 16);
            this.chkDelivery.Name = "chkDelivery";
            this.chkDelivery.Size = new System.Drawing.Size(240, 92);
            this.chkDelivery.TabIndex = 71;
            this.chkDelivery.SelectedIndexChanged += new System.EventHandler(this.chkDelivery_SelectedIndexChanged);
            // 
            // btnMasters
            // 
            this.btnMasters.Location = new System.Drawing.Point(250, 16);
            this.btnMasters.Name = "btnMasters";
            this.btnMasters.Size = new System.Drawing.Size(34, 24);
            this.btnMasters.TabIndex = 72;
            this.btnMasters.Text = "+";
            this.btnMasters.UseVisualStyleBackColor = true;
            this.btnMasters.Click += new System.EventHandler(this.btnMasters_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(300, 580);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(290, 115);
            this.groupBox4.TabIndex = 73;
            this.groupBox4.Text = "Payment Terms";
            this.groupBox4.Controls.Add(this.chkPayment);
            this.groupBox4.Controls.Add(this.btnMasters2);
            // 
            // chkPayment
            // 
            this.chkPayment.Location = new System.Drawing.Point(6, 16);
            this.chkPayment.Name = "chkPayment";
            this.chkPayment.Size = new System.Drawing.Size(240, 92);
            this.chkPayment.TabIndex = 74;
            // 
            // btnMasters2
            // 
            this.btnMasters2.Location = new System.Drawing.Point(250, 16);
            this.btnMasters2.Name = "btnMasters2";
            this.btnMasters2.Size = new System.Drawing.Size(34, 24);
            this.btnMasters2.TabIndex = 75;
            this.btnMasters2.Text = "+";
            this.btnMasters2.UseVisualStyleBackColor = true;
            this.btnMasters2.Click += new System.EventHandler(this.btnMasters_Click);
            // 
            // txtLines1
            // 
            this.txtLines1.Location = new System.Drawing.Point(600, 590);
            this.txtLines1.Name = "txtLines1";
            this.txtLines1.Size = new System.Drawing.Size(40, 20);
            this.txtLines1.TabIndex = 76;
            this.txtLines1.Text = "0";
            this.txtLines1.Tag = "Blank lines between the product list and the delivery details [PDF]";
            this.txtLines1.Enter += new System.EventHandler(this.txtLines1_Enter);
            this.txtLines1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLines1_KeyPress);
            this.txtLines1.Leave += new System.EventHandler(this.txtLines1_Leave);
            // 
            // txtLines2
            // 
            this.txtLines2.Location = new System.Drawing.Point(600, 618);
            this.txtLines2.Name = "txtLines2";
            this.txtLines2.Size = new System.Drawing.Size(40, 20);
            this.txtLines2.TabIndex = 77;
            this.txtLines2.Text = "0";
            this.txtLines2.Tag = "Blank lines between the approvals and the instructions [PDF]";
            this.txtLines2.Enter += new System.EventHandler(this.txtLines1_Enter);
            this.txtLines2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLines1_KeyPress);
            this.txtLines2.Leave += new System.EventHandler(this.txtLines1_Leave);
            // 
            // lblJobDetails
            // 
            this.lblJobDetails.Location = new System.Drawing.Point(600, 645);
            this.lblJobDetails.Name = "lblJobDetails";
            this.lblJobDetails.Size = new System.Drawing.Size(310, 45);
            this.lblJobDetails.TabIndex = 78;
            this.lblJobDetails.Text = "";
            this.lblJobDetails.ForeColor = System.Drawing.Color.Blue;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(650, 580);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 115);
            this.groupBox2.TabIndex = 79;
            this.groupBox2.Text = "";
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtTotal);
            this.groupBox2.Controls.Add(this.lblDiscount);
            this.groupBox2.Controls.Add(this.txtDiscount);
            this.groupBox2.Controls.Add(this.lblExpenses);
            this.groupBox2.Controls.Add(this.txtExpenses);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtPaid);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 15);
            this.label4.TabIndex = 80;
            this.label4.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(100, 11);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(150, 20);
            this.txtTotal.TabIndex = 81;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(8, 39);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(90, 15);
            this.lblDiscount.TabIndex = 82;
            this.lblDiscount.Text = "Discount";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(100, 36);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(150, 20);
            this.txtDiscount.TabIndex = 83;
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.Enter += new System.EventHandler(this.txtExpenses_Enter);
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExpenses_KeyPress);
            this.txtDiscount.Leave += new System.EventHandler(this.txtExpenses_Leave);
            // 
            // lblExpenses
            // 
            this.lblExpenses.Location = new System.Drawing.Point(8, 64);
            this.lblExpenses.Name = "lblExpenses";
            this.lblExpenses.Size = new System.Drawing.Size(90, 15);
            this.lblExpenses.TabIndex = 84;
            this.lblExpenses.Text = "Expenses";
            // 
            // txtExpenses
            // 
            this.txtExpenses.Location = new System.Drawing.Point(100, 61);
            this.txtExpenses.Name = "txtExpenses";
            this.txtExpenses.Size = new System.Drawing.Size(150, 20);
            this.txtExpenses.TabIndex = 85;
            this.txtExpenses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpenses.Enter += new System.EventHandler(this.txtExpenses_Enter);
            this.txtExpenses.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExpenses_KeyPress);
            this.txtExpenses.Leave += new System.EventHandler(this.txtExpenses_Leave);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 15);
            this.label9.TabIndex = 86;
            this.label9.Text = "Advance";
            // 
            // txtPaid
            // 
            this.txtPaid.Location = new System.Drawing.Point(100, 86);
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.Size = new System.Drawing.Size(150, 20);
            this.txtPaid.TabIndex = 87;
            this.txtPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPaid.Enter += new System.EventHandler(this.txtExpenses_Enter);
            this.txtPaid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExpenses_KeyPress);
            this.txtPaid.Leave += new System.EventHandler(this.txtExpenses_Leave);
            this.txtPaid.Leave += new System.EventHandler(this.txtPaid_Leave);
            // 
            // grpTaxes
            // 
            this.grpTaxes.Location = new System.Drawing.Point(915, 580);
            this.grpTaxes.Name = "grpTaxes";
            this.grpTaxes.Size = new System.Drawing.Size(260, 62);
            this.grpTaxes.TabIndex = 88;
            this.grpTaxes.Text = "";
            this.grpTaxes.Visible = false;
            this.grpTaxes.Controls.Add(this.label7);
            this.grpTaxes.Controls.Add(this.txtTaxRs);
            this.grpTaxes.Controls.Add(this.label8);
            this.grpTaxes.Controls.Add(this.txtAstRs);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 15);
            this.label7.TabIndex = 89;
            this.label7.Text = "Tax";
            // 
            // txtTaxRs
            // 
            this.txtTaxRs.Location = new System.Drawing.Point(100, 11);
            this.txtTaxRs.Name = "txtTaxRs";
            this.txtTaxRs.Size = new System.Drawing.Size(150, 20);
            this.txtTaxRs.TabIndex = 90;
            this.txtTaxRs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxRs.Leave += new System.EventHandler(this.txtTaxRs_Leave);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 15);
            this.label8.TabIndex = 91;
            this.label8.Text = "Addl. Amount";
            // 
            // txtAstRs
            // 
            this.txtAstRs.Location = new System.Drawing.Point(100, 35);
            this.txtAstRs.Name = "txtAstRs";
            this.txtAstRs.Size = new System.Drawing.Size(150, 20);
            this.txtAstRs.TabIndex = 92;
            this.txtAstRs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAstRs.Leave += new System.EventHandler(this.txtAstRs_Leave);
            // 
            // lblGrand
            // 
            this.lblGrand.Location = new System.Drawing.Point(915, 645);
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.Size = new System.Drawing.Size(120, 15);
            this.lblGrand.TabIndex = 93;
            this.lblGrand.Text = "Grand Total";
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.Location = new System.Drawing.Point(915, 662);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Size = new System.Drawing.Size(200, 26);
            this.lblGrandTotal.TabIndex = 94;
            this.lblGrandTotal.Text = "0";
            this.lblGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblGrandTotal.ForeColor = System.Drawing.Color.DarkRed;
            // 
            // gpbControlPanel1
            // 
            this.gpbControlPanel1.Location = new System.Drawing.Point(5, 698);
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.Size = new System.Drawing.Size(1000, 52);
            this.gpbControlPanel1.TabIndex = 95;
            this.gpbControlPanel1.Text = "Control Panel";
            this.gpbControlPanel1.Controls.Add(this.btnAdd);
            this.gpbControlPanel1.Controls.Add(this.btnEdit);
            this.gpbControlPanel1.Controls.Add(this.btnRemove);
            this.gpbControlPanel1.Controls.Add(this.btnClear);
            this.gpbControlPanel1.Controls.Add(this.btnPDF);
            this.gpbControlPanel1.Controls.Add(this.btnEmail);
            this.gpbControlPanel1.Controls.Add(this.btnPrint);
            this.gpbControlPanel1.Controls.Add(this.btnNewItem);
            this.gpbControlPanel1.Controls.Add(this.button2);
            this.gpbControlPanel1.Controls.Add(this.btnHelp);
            this.gpbControlPanel1.Controls.Add(this.btnClose);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 17);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 28);
            this.btnAdd.TabIndex = 96;
            this.btnAdd.Text = "&Save";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(98, 17);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(85, 28);
            this.btnEdit.TabIndex = 97;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(188, 17);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(85, 28);
            this.btnRemove.TabIndex = 98;
            this.btnRemove.Text = "&Delete";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(278, 17);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 28);
            this.btnClear.TabIndex = 99;
            this.btnClear.Text = "C&lear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnPDF
            // 
            this.btnPDF.Location = new System.Drawing.Point(368, 17);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(85, 28);
            this.btnPDF.TabIndex = 100;
            this.btnPDF.Text = "&PDF";
            this.btnPDF.UseVisualStyleBackColor = true;
            this.btnPDF.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Location = new System.Drawing.Point(458, 17);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(85, 28);
            this.btnEmail.TabIndex = 101;
            this.btnEmail.Text = "E-&mail";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(548, 17);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(85, 28);
            this.btnPrint.TabIndex = 102;
            this.btnPrint.Text = "P&rint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnNewItem
            // 
            this.btnNewItem.Location = new System.Drawing.Point(638, 17);
            this.btnNewItem.Name = "btnNewItem";
            this.btnNewItem.Size = new System.Drawing.Size(85, 28);
            this.btnNewItem.TabIndex = 103;
            this.btnNewItem.Text = "New &Item";
            this.btnNewItem.UseVisualStyleBackColor = true;
            this.btnNewItem.Click += new System.EventHandler(this.btnNewItem_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(728, 17);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 28);
            this.button2.TabIndex = 104;
            this.button2.Text = "&Unit";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(818, 17);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(85, 28);
            this.btnHelp.TabIndex = 105;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(908, 17);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 28);
            this.btnClose.TabIndex = 106;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnClose1
            // 
            this.btnClose1.Location = new System.Drawing.Point(1080, 715);
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.Size = new System.Drawing.Size(90, 28);
            this.btnClose1.TabIndex = 107;
            this.btnClose1.Text = "&Close";
            this.btnClose1.UseVisualStyleBackColor = true;
            this.btnClose1.Visible = false;
            this.btnClose1.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem1 });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 26);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.toolStripMenuItem1.Text = "Insert Row";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // PurchasesOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 755);
            this.Controls.Add(this.lvwDetails);
            this.Controls.Add(this.lvwMfg);
            this.Controls.Add(this.lvwBatchNos);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.lblSl);
            this.Controls.Add(this.txtSl);
            this.Controls.Add(this.lblCy);
            this.Controls.Add(this.txtCy);
            this.Controls.Add(this.lblIc);
            this.Controls.Add(this.txtIc);
            this.Controls.Add(this.lblMfg);
            this.Controls.Add(this.txtMfg);
            this.Controls.Add(this.lblQy);
            this.Controls.Add(this.txtQy);
            this.Controls.Add(this.lblBh);
            this.Controls.Add(this.txtBh);
            this.Controls.Add(this.lblEy);
            this.Controls.Add(this.txtEy);
            this.Controls.Add(this.lblRt);
            this.Controls.Add(this.txtRt);
            this.Controls.Add(this.lblDu);
            this.Controls.Add(this.txtDu);
            this.Controls.Add(this.lblTx);
            this.Controls.Add(this.txtTx);
            this.Controls.Add(this.lblAm);
            this.Controls.Add(this.txtAm);
            this.Controls.Add(this.lblMrp);
            this.Controls.Add(this.txtMrp);
            this.Controls.Add(this.lblCc);
            this.Controls.Add(this.txtCc);
            this.Controls.Add(this.lblIt);
            this.Controls.Add(this.txtIt);
            this.Controls.Add(this.lblUt);
            this.Controls.Add(this.txtUt);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.chkExpired);
            this.Controls.Add(this.optItemCode2Product);
            this.Controls.Add(this.optMic2Product);
            this.Controls.Add(this.optName2Product);
            this.Controls.Add(this.optBatchNo2Product);
            this.Controls.Add(this.cmdPlus);
            this.Controls.Add(this.g2);
            this.Controls.Add(this.lblHover);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.txtLines1);
            this.Controls.Add(this.txtLines2);
            this.Controls.Add(this.lblJobDetails);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpTaxes);
            this.Controls.Add(this.lblGrand);
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.gpbControlPanel1);
            this.Controls.Add(this.btnClose1);
            this.Name = "PurchasesOrder";
            this.Text = "Purchase Order";
            this.Load += new System.EventHandler(this.Sales_Load);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpTaxes.ResumeLayout(false);
            this.grpTaxes.PerformLayout();
            this.gpbControlPanel1.ResumeLayout(false);
            this.gpbControlPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
