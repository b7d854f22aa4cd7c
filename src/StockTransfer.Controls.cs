/*
 * Creates all of the form's controls, nests them in group boxes and wires their events; many
 * controls share positions and start hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Designer part of StockTransfer (StockTransfer.Designer.cs holds the Load handler). Every mode's
    /// controls are created here; Load shows, hides and places them for the mode in Tag.
    /// </summary>
    partial class StockTransfer
    {
        /// <summary>
        /// Layout stays suspended until the end so that positions apply in one pass; Add and Edit
        /// buttons share one Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.g1 = new DataGridView();
            this.lvwDetails = new ListView();
            this.gpbMain = new GroupBox();
            this.lblSl = new Label();
            this.txtSl = new TextBox();
            this.lblIc = new Label();
            this.txtIc = new TextBox();
            this.lblCy = new Label();
            this.txtCy = new TextBox();
            this.lblAm = new Label();
            this.lblEy = new Label();
            this.txtAm = new TextBox();
            this.lblRt = new Label();
            this.lblBh = new Label();
            this.txtRt = new TextBox();
            this.lblQy = new Label();
            this.txtQy = new TextBox();
            this.txtIt = new TextBox();
            this.lblIt = new Label();
            this.gpbProductList = new GroupBox();
            this.cmdPlus = new Button();
            this.gpbControlPanel1 = new GroupBox();
            this.txtTotal = new TextBox();
            this.btnRemoveTransfer = new Button();
            this.chkExpired = new CheckBox();
            this.lblFee = new Label();
            this.btnClose = new Button();
            this.btnAddTransfer = new Button();
            this.lblDate = new Label();
            this.dtpDate = new DateTimePicker();
            this.cmbLocationOrTeam = new ComboBox();
            this.lblLocationOrTeam = new Label();
            this.lblRefNo = new Label();
            this.txtEntryNo = new TextBox();
            this.btnSearchReceipt = new Button();
            this.btnSearchTransfer = new Button();
            this.btnAddReceipt = new Button();
            this.btnPrint = new Button();
            this.lblUt = new Label();
            this.txtUt = new TextBox();
            this.cmdPlus2 = new Button();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.btnEditTransfer = new Button();
            this.btnEditReceipt = new Button();
            this.label1 = new Label();
            this.txtRemarks = new TextBox();
            this.btnIssueRemove = new Button();
            this.btnIssueEdit = new Button();
            this.btnIssueAdd = new Button();
            this.chkAuto = new CheckBox();
            this.btnReturnAdd = new Button();
            this.btnSearchReturn = new Button();
            this.btnReturnRemove = new Button();
            this.btnReturnEdit = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.btnClear = new Button();
            this.btnRemoveReceipt = new Button();
            this.txtHeading = new TextBox();
            this.lblNameInPrint = new Label();
            this.btnExcel = new Button();
            this.btnIssueSearch = new Button();
            this.txtEy = new TextBox();
            this.lvwBatchNos = new ListView();
            this.btnRemoveDaily = new Button();
            this.btnEditDaily = new Button();
            this.btnAddDaily = new Button();
            this.gpbConsumption = new GroupBox();
            this.lblDetails = new Label();
            this.cmbSupervisor = new ComboBox();
            this.lblSupervisor = new Label();
            this.label2 = new Label();
            this.txtWoEntryNo = new TextBox();
            this.btnSearch = new Button();
            this.dtpDailyConDate = new DateTimePicker();
            this.txtRemarks1 = new TextBox();
            this.btnDateSearch = new Button();
            this.lvwWorkOrder = new ListView();
            this.lblLogOn = new Label();
            this.lblClose = new Label();
            this.lblTeam = new Label();
            this.cmbTeamName = new ComboBox();
            this.label5 = new Label();
            this.cmbWorkSite = new ComboBox();
            this.cmbWorkGroup = new ComboBox();
            this.cmbEntryNo = new ComboBox();
            this.btnCopy = new Button();
            this.btnHelp = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.btnPrintWithApvl = new Button();
            this.txtLines2 = new TextBox();
            this.txtLines1 = new TextBox();
            this.gpbReceivedBy = new GroupBox();
            this.chkCopper = new CheckBox();
            this.chkFibre = new CheckBox();
            this.chkOther = new CheckBox();
            this.txtRecievedName = new TextBox();
            this.lblIqama = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.txtRep = new TextBox();
            this.txtIquama = new TextBox();
            this.chkMic = new CheckBox();
            this.gpbReceivedBy2 = new GroupBox();
            this.cmbMrEntryNo = new ComboBox();
            this.label7 = new Label();
            this.lblHelp = new Label();
            this.btnPrintPdf2 = new Button();
            this.label8 = new Label();
            this.txtCc = new TextBox();
            this.lblCc = new Label();
            this.lblHover = new Label();
            this.gpbTransfer4Receipt = new GroupBox();
            this.btnTransferSearch4Receipt = new Button();
            this.lblTransferEntryNo4Receipt = new Label();
            this.btnConsumptionSearch = new Button();
            this.btnAddConsumption = new Button();
            this.btnEditConsumption = new Button();
            this.btnRemoveConsumption = new Button();
            this.btnFinishedProductSearch = new Button();
            this.btnRemoveFinishedProduct = new Button();
            this.btnEditFinishedProduct = new Button();
            this.btnAddFinishedProduct = new Button();
            this.g2 = new DataGridView();
            this.optBatchNo2Product = new RadioButton();
            this.optName2Product = new RadioButton();
            this.optMic2Product = new RadioButton();
            this.optItemCode2Product = new RadioButton();
            this.chkAutoReceipt = new CheckBox();
            this.lblAutoReceiptHelp = new Label();
            this.txtLifeYear = new TextBox();
            this.txtLifeMonth = new TextBox();
            this.cmbTransferEntryNo4Receipt = new ComboBox();
            this.btnPrintIssueNormal = new Button();
            this.lblDmg = new Label();
            this.txtDmg = new TextBox();
            this.txtBh = new TextBox();
            this.btnExcelIssueNormal = new Button();
            this.gpbMain.SuspendLayout();
            this.gpbConsumption.SuspendLayout();
            this.gpbProductList.SuspendLayout();
            this.gpbReceivedBy.SuspendLayout();
            this.gpbReceivedBy2.SuspendLayout();
            this.gpbControlPanel1.SuspendLayout();
            this.gpbTransfer4Receipt.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.SuspendLayout();
            // g1
            this.g1.Name = "g1";
            this.g1.Location = new Point(5, 55);
            this.g1.Size = new Size(978, 170);
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.RowHeadersVisible = false;
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g1.ColumnHeadersHeight = 22;
            this.g1.RowTemplate.Height = 22;
            this.g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.g1.ContextMenuStrip = this.contextMenuStrip1;
            // lvwDetails
            this.lvwDetails.Name = "lvwDetails";
            this.lvwDetails.Location = new Point(110, 52);
            this.lvwDetails.Size = new Size(700, 170);
            this.lvwDetails.Visible = false;
            this.lvwDetails.View = View.Details;
            this.lvwDetails.FullRowSelect = true;
            this.lvwDetails.HideSelection = false;
            this.lvwDetails.MultiSelect = false;
            // gpbMain
            this.gpbMain.Name = "gpbMain";
            this.gpbMain.Location = new Point(5, 0);
            this.gpbMain.Size = new Size(990, 98);
            this.gpbMain.Text = "";
            // lblSl
            this.lblSl.Name = "lblSl";
            this.lblSl.Location = new Point(30, 12);
            this.lblSl.Size = new Size(40, 18);
            this.lblSl.Text = "S#";
            this.lblSl.AutoSize = false;
            // txtSl
            this.txtSl.Name = "txtSl";
            this.txtSl.Location = new Point(30, 30);
            this.txtSl.Size = new Size(40, 22);
            // lblIc
            this.lblIc.Name = "lblIc";
            this.lblIc.Location = new Point(110, 12);
            this.lblIc.Size = new Size(80, 18);
            this.lblIc.Text = "Item Code";
            this.lblIc.AutoSize = false;
            // txtIc
            this.txtIc.Name = "txtIc";
            this.txtIc.Location = new Point(110, 30);
            this.txtIc.Size = new Size(80, 22);
            // lblCy
            this.lblCy.Name = "lblCy";
            this.lblCy.Location = new Point(70, 12);
            this.lblCy.Size = new Size(40, 18);
            this.lblCy.Text = "Cc";
            this.lblCy.AutoSize = false;
            // txtCy
            this.txtCy.Name = "txtCy";
            this.txtCy.Location = new Point(70, 30);
            this.txtCy.Size = new Size(40, 22);
            // lblAm
            this.lblAm.Name = "lblAm";
            this.lblAm.Location = new Point(710, 12);
            this.lblAm.Size = new Size(90, 18);
            this.lblAm.Text = "Amount";
            this.lblAm.AutoSize = false;
            // lblEy
            this.lblEy.Name = "lblEy";
            this.lblEy.Location = new Point(250, 12);
            this.lblEy.Size = new Size(80, 18);
            this.lblEy.Text = "Expiry";
            this.lblEy.Visible = false;
            this.lblEy.AutoSize = false;
            // txtAm
            this.txtAm.Name = "txtAm";
            this.txtAm.Location = new Point(710, 30);
            this.txtAm.Size = new Size(90, 22);
            // lblRt
            this.lblRt.Name = "lblRt";
            this.lblRt.Location = new Point(250, 12);
            this.lblRt.Size = new Size(80, 18);
            this.lblRt.Text = "Rate";
            this.lblRt.AutoSize = false;
            // lblBh
            this.lblBh.Name = "lblBh";
            this.lblBh.Location = new Point(250, 12);
            this.lblBh.Size = new Size(80, 18);
            this.lblBh.Text = "Batch#";
            this.lblBh.Visible = false;
            this.lblBh.AutoSize = false;
            // txtRt
            this.txtRt.Name = "txtRt";
            this.txtRt.Location = new Point(250, 30);
            this.txtRt.Size = new Size(80, 22);
            // lblQy
            this.lblQy.Name = "lblQy";
            this.lblQy.Location = new Point(190, 12);
            this.lblQy.Size = new Size(60, 18);
            this.lblQy.Text = "Quantity";
            this.lblQy.AutoSize = false;
            // txtQy
            this.txtQy.Name = "txtQy";
            this.txtQy.Location = new Point(190, 30);
            this.txtQy.Size = new Size(60, 22);
            // txtIt
            this.txtIt.Name = "txtIt";
            this.txtIt.Location = new Point(330, 30);
            this.txtIt.Size = new Size(300, 22);
            // lblIt
            this.lblIt.Name = "lblIt";
            this.lblIt.Location = new Point(330, 12);
            this.lblIt.Size = new Size(300, 18);
            this.lblIt.Text = "Item";
            this.lblIt.AutoSize = false;
            // gpbProductList
            this.gpbProductList.Name = "gpbProductList";
            this.gpbProductList.Location = new Point(5, 100);
            this.gpbProductList.Size = new Size(990, 300);
            this.gpbProductList.Text = "";
            this.gpbProductList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // cmdPlus
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Location = new Point(5, 30);
            this.cmdPlus.Size = new Size(25, 22);
            this.cmdPlus.Text = "+";
            this.cmdPlus.UseVisualStyleBackColor = true;
            // gpbControlPanel1
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.Location = new Point(5, 540);
            this.gpbControlPanel1.Size = new Size(990, 60);
            this.gpbControlPanel1.Text = "";
            // txtTotal
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Location = new Point(805, 21);
            this.txtTotal.Size = new Size(95, 22);
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TextAlign = HorizontalAlignment.Right;
            // btnRemoveTransfer
            this.btnRemoveTransfer.Name = "btnRemoveTransfer";
            this.btnRemoveTransfer.Location = new Point(190, 20);
            this.btnRemoveTransfer.Size = new Size(80, 26);
            this.btnRemoveTransfer.Text = "Remove";
            this.btnRemoveTransfer.Visible = false;
            this.btnRemoveTransfer.UseVisualStyleBackColor = true;
            // chkExpired
            this.chkExpired.Name = "chkExpired";
            this.chkExpired.Location = new Point(550, 232);
            this.chkExpired.Size = new Size(80, 20);
            this.chkExpired.Text = "Expired";
            // lblFee
            this.lblFee.Name = "lblFee";
            this.lblFee.Location = new Point(760, 24);
            this.lblFee.Size = new Size(45, 20);
            this.lblFee.Text = "Total";
            this.lblFee.AutoSize = false;
            // btnClose
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new Point(905, 20);
            this.btnClose.Size = new Size(80, 26);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // btnAddTransfer
            this.btnAddTransfer.Name = "btnAddTransfer";
            this.btnAddTransfer.Location = new Point(10, 20);
            this.btnAddTransfer.Size = new Size(80, 26);
            this.btnAddTransfer.Text = "Add";
            this.btnAddTransfer.Visible = false;
            this.btnAddTransfer.UseVisualStyleBackColor = true;
            // lblDate
            this.lblDate.Name = "lblDate";
            this.lblDate.Location = new Point(360, 18);
            this.lblDate.Size = new Size(70, 20);
            this.lblDate.Text = "* Date";
            this.lblDate.AutoSize = false;
            // dtpDate
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Location = new Point(435, 15);
            this.dtpDate.Size = new Size(120, 22);
            // cmbLocationOrTeam
            this.cmbLocationOrTeam.Name = "cmbLocationOrTeam";
            this.cmbLocationOrTeam.Location = new Point(120, 11);
            this.cmbLocationOrTeam.Size = new Size(200, 22);
            // lblLocationOrTeam
            this.lblLocationOrTeam.Name = "lblLocationOrTeam";
            this.lblLocationOrTeam.Location = new Point(5, 14);
            this.lblLocationOrTeam.Size = new Size(110, 20);
            this.lblLocationOrTeam.Text = "* Transfer To";
            this.lblLocationOrTeam.AutoSize = false;
            // lblRefNo
            this.lblRefNo.Name = "lblRefNo";
            this.lblRefNo.Location = new Point(10, 18);
            this.lblRefNo.Size = new Size(60, 20);
            this.lblRefNo.Text = "Ref#";
            this.lblRefNo.AutoSize = false;
            // txtEntryNo
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Location = new Point(75, 15);
            this.txtEntryNo.Size = new Size(150, 22);
            // btnSearchReceipt
            this.btnSearchReceipt.Name = "btnSearchReceipt";
            this.btnSearchReceipt.Location = new Point(230, 14);
            this.btnSearchReceipt.Size = new Size(60, 24);
            this.btnSearchReceipt.Text = "Search";
            this.btnSearchReceipt.Visible = false;
            this.btnSearchReceipt.UseVisualStyleBackColor = true;
            // btnSearchTransfer
            this.btnSearchTransfer.Name = "btnSearchTransfer";
            this.btnSearchTransfer.Location = new Point(230, 14);
            this.btnSearchTransfer.Size = new Size(60, 24);
            this.btnSearchTransfer.Text = "Search";
            this.btnSearchTransfer.Visible = false;
            this.btnSearchTransfer.UseVisualStyleBackColor = true;
            // btnAddReceipt
            this.btnAddReceipt.Name = "btnAddReceipt";
            this.btnAddReceipt.Location = new Point(10, 20);
            this.btnAddReceipt.Size = new Size(80, 26);
            this.btnAddReceipt.Text = "Add";
            this.btnAddReceipt.Visible = false;
            this.btnAddReceipt.UseVisualStyleBackColor = true;
            // btnPrint
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Location = new Point(380, 20);
            this.btnPrint.Size = new Size(80, 26);
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            // lblUt
            this.lblUt.Name = "lblUt";
            this.lblUt.Location = new Point(630, 12);
            this.lblUt.Size = new Size(80, 18);
            this.lblUt.Text = "Unit";
            this.lblUt.AutoSize = false;
            // txtUt
            this.txtUt.Name = "txtUt";
            this.txtUt.Location = new Point(630, 30);
            this.txtUt.Size = new Size(80, 22);
            // cmdPlus2
            this.cmdPlus2.Name = "cmdPlus2";
            this.cmdPlus2.Location = new Point(800, 30);
            this.cmdPlus2.Size = new Size(25, 22);
            this.cmdPlus2.Text = "+";
            this.cmdPlus2.UseVisualStyleBackColor = true;
            // btnEditTransfer
            this.btnEditTransfer.Name = "btnEditTransfer";
            this.btnEditTransfer.Location = new Point(100, 20);
            this.btnEditTransfer.Size = new Size(80, 26);
            this.btnEditTransfer.Text = "Edit";
            this.btnEditTransfer.Visible = false;
            this.btnEditTransfer.UseVisualStyleBackColor = true;
            // btnEditReceipt
            this.btnEditReceipt.Name = "btnEditReceipt";
            this.btnEditReceipt.Location = new Point(100, 20);
            this.btnEditReceipt.Size = new Size(80, 26);
            this.btnEditReceipt.Text = "Edit";
            this.btnEditReceipt.Visible = false;
            this.btnEditReceipt.UseVisualStyleBackColor = true;
            // label1
            this.label1.Name = "label1";
            this.label1.Location = new Point(10, 45);
            this.label1.Size = new Size(60, 20);
            this.label1.Text = "Remarks";
            this.label1.AutoSize = false;
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new Point(75, 42);
            this.txtRemarks.Size = new Size(280, 22);
            // btnIssueRemove
            this.btnIssueRemove.Name = "btnIssueRemove";
            this.btnIssueRemove.Location = new Point(190, 20);
            this.btnIssueRemove.Size = new Size(80, 26);
            this.btnIssueRemove.Text = "Remove";
            this.btnIssueRemove.Visible = false;
            this.btnIssueRemove.UseVisualStyleBackColor = true;
            // btnIssueEdit
            this.btnIssueEdit.Name = "btnIssueEdit";
            this.btnIssueEdit.Location = new Point(100, 20);
            this.btnIssueEdit.Size = new Size(80, 26);
            this.btnIssueEdit.Text = "Edit";
            this.btnIssueEdit.Visible = false;
            this.btnIssueEdit.UseVisualStyleBackColor = true;
            // btnIssueAdd
            this.btnIssueAdd.Name = "btnIssueAdd";
            this.btnIssueAdd.Location = new Point(10, 20);
            this.btnIssueAdd.Size = new Size(80, 26);
            this.btnIssueAdd.Text = "Add";
            this.btnIssueAdd.Visible = false;
            this.btnIssueAdd.UseVisualStyleBackColor = true;
            // chkAuto
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Location = new Point(295, 16);
            this.chkAuto.Size = new Size(60, 20);
            this.chkAuto.Text = "Auto";
            this.chkAuto.Checked = true;
            // btnReturnAdd
            this.btnReturnAdd.Name = "btnReturnAdd";
            this.btnReturnAdd.Location = new Point(10, 20);
            this.btnReturnAdd.Size = new Size(80, 26);
            this.btnReturnAdd.Text = "Add";
            this.btnReturnAdd.Visible = false;
            this.btnReturnAdd.UseVisualStyleBackColor = true;
            // btnSearchReturn
            this.btnSearchReturn.Name = "btnSearchReturn";
            this.btnSearchReturn.Location = new Point(230, 14);
            this.btnSearchReturn.Size = new Size(60, 24);
            this.btnSearchReturn.Text = "Search";
            this.btnSearchReturn.Visible = false;
            this.btnSearchReturn.UseVisualStyleBackColor = true;
            // btnReturnRemove
            this.btnReturnRemove.Name = "btnReturnRemove";
            this.btnReturnRemove.Location = new Point(190, 20);
            this.btnReturnRemove.Size = new Size(80, 26);
            this.btnReturnRemove.Text = "Remove";
            this.btnReturnRemove.Visible = false;
            this.btnReturnRemove.UseVisualStyleBackColor = true;
            // btnReturnEdit
            this.btnReturnEdit.Name = "btnReturnEdit";
            this.btnReturnEdit.Location = new Point(100, 20);
            this.btnReturnEdit.Size = new Size(80, 26);
            this.btnReturnEdit.Text = "Edit";
            this.btnReturnEdit.Visible = false;
            this.btnReturnEdit.UseVisualStyleBackColor = true;
            // button2
            this.button2.Name = "button2";
            this.button2.Location = new Point(0, 0);
            this.button2.Size = new Size(10, 10);
            this.button2.Text = "";
            this.button2.Visible = false;
            this.button2.UseVisualStyleBackColor = true;
            // button1
            this.button1.Name = "button1";
            this.button1.Location = new Point(0, 0);
            this.button1.Size = new Size(10, 10);
            this.button1.Text = "";
            this.button1.Visible = false;
            this.button1.UseVisualStyleBackColor = true;
            // btnClear
            this.btnClear.Name = "btnClear";
            this.btnClear.Location = new Point(280, 20);
            this.btnClear.Size = new Size(80, 26);
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            // btnRemoveReceipt
            this.btnRemoveReceipt.Name = "btnRemoveReceipt";
            this.btnRemoveReceipt.Location = new Point(190, 20);
            this.btnRemoveReceipt.Size = new Size(80, 26);
            this.btnRemoveReceipt.Text = "Remove";
            this.btnRemoveReceipt.Visible = false;
            this.btnRemoveReceipt.UseVisualStyleBackColor = true;
            // txtHeading
            this.txtHeading.Name = "txtHeading";
            this.txtHeading.Location = new Point(75, 69);
            this.txtHeading.Size = new Size(280, 22);
            // lblNameInPrint
            this.lblNameInPrint.Name = "lblNameInPrint";
            this.lblNameInPrint.Location = new Point(10, 72);
            this.lblNameInPrint.Size = new Size(60, 20);
            this.lblNameInPrint.Text = "Heading";
            this.lblNameInPrint.AutoSize = false;
            // btnExcel
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Location = new Point(470, 20);
            this.btnExcel.Size = new Size(80, 26);
            this.btnExcel.Text = "Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            // btnIssueSearch
            this.btnIssueSearch.Name = "btnIssueSearch";
            this.btnIssueSearch.Location = new Point(230, 14);
            this.btnIssueSearch.Size = new Size(60, 24);
            this.btnIssueSearch.Text = "Search";
            this.btnIssueSearch.Visible = false;
            this.btnIssueSearch.UseVisualStyleBackColor = true;
            // txtEy
            this.txtEy.Name = "txtEy";
            this.txtEy.Location = new Point(250, 30);
            this.txtEy.Size = new Size(80, 22);
            this.txtEy.Visible = false;
            // lvwBatchNos
            this.lvwBatchNos.Name = "lvwBatchNos";
            this.lvwBatchNos.Location = new Point(300, 52);
            this.lvwBatchNos.Size = new Size(420, 150);
            this.lvwBatchNos.Visible = false;
            this.lvwBatchNos.View = View.Details;
            this.lvwBatchNos.FullRowSelect = true;
            this.lvwBatchNos.HideSelection = false;
            this.lvwBatchNos.MultiSelect = false;
            // btnRemoveDaily
            this.btnRemoveDaily.Name = "btnRemoveDaily";
            this.btnRemoveDaily.Location = new Point(190, 20);
            this.btnRemoveDaily.Size = new Size(80, 26);
            this.btnRemoveDaily.Text = "Remove";
            this.btnRemoveDaily.Visible = false;
            this.btnRemoveDaily.UseVisualStyleBackColor = true;
            // btnEditDaily
            this.btnEditDaily.Name = "btnEditDaily";
            this.btnEditDaily.Location = new Point(100, 20);
            this.btnEditDaily.Size = new Size(80, 26);
            this.btnEditDaily.Text = "Edit";
            this.btnEditDaily.Visible = false;
            this.btnEditDaily.UseVisualStyleBackColor = true;
            // btnAddDaily
            this.btnAddDaily.Name = "btnAddDaily";
            this.btnAddDaily.Location = new Point(10, 20);
            this.btnAddDaily.Size = new Size(80, 26);
            this.btnAddDaily.Text = "Add";
            this.btnAddDaily.Visible = false;
            this.btnAddDaily.UseVisualStyleBackColor = true;
            // gpbConsumption
            this.gpbConsumption.Name = "gpbConsumption";
            this.gpbConsumption.Location = new Point(5, 0);
            this.gpbConsumption.Size = new Size(990, 135);
            this.gpbConsumption.Text = "Daily Consumption";
            this.gpbConsumption.Visible = false;
            // lblDetails
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Location = new Point(690, 12);
            this.lblDetails.Size = new Size(290, 80);
            this.lblDetails.Text = "";
            // cmbSupervisor
            this.cmbSupervisor.Name = "cmbSupervisor";
            this.cmbSupervisor.Location = new Point(75, 42);
            this.cmbSupervisor.Size = new Size(200, 22);
            // lblSupervisor
            this.lblSupervisor.Name = "lblSupervisor";
            this.lblSupervisor.Location = new Point(10, 45);
            this.lblSupervisor.Size = new Size(60, 20);
            this.lblSupervisor.Text = "Supervisor";
            this.lblSupervisor.AutoSize = false;
            // label2
            this.label2.Name = "label2";
            this.label2.Location = new Point(10, 18);
            this.label2.Size = new Size(60, 20);
            this.label2.Text = "W/O#";
            this.label2.AutoSize = false;
            // txtWoEntryNo
            this.txtWoEntryNo.Name = "txtWoEntryNo";
            this.txtWoEntryNo.Location = new Point(75, 15);
            this.txtWoEntryNo.Size = new Size(150, 22);
            // btnSearch
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Location = new Point(230, 14);
            this.btnSearch.Size = new Size(60, 24);
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            // dtpDailyConDate
            this.dtpDailyConDate.Name = "dtpDailyConDate";
            this.dtpDailyConDate.Location = new Point(300, 15);
            this.dtpDailyConDate.Size = new Size(110, 22);
            // txtRemarks1
            this.txtRemarks1.Name = "txtRemarks1";
            this.txtRemarks1.Location = new Point(75, 96);
            this.txtRemarks1.Size = new Size(460, 22);
            // btnDateSearch
            this.btnDateSearch.Name = "btnDateSearch";
            this.btnDateSearch.Location = new Point(415, 14);
            this.btnDateSearch.Size = new Size(60, 24);
            this.btnDateSearch.Text = "Date";
            this.btnDateSearch.UseVisualStyleBackColor = true;
            // lvwWorkOrder
            this.lvwWorkOrder.Name = "lvwWorkOrder";
            this.lvwWorkOrder.Location = new Point(80, 25);
            this.lvwWorkOrder.Size = new Size(450, 105);
            this.lvwWorkOrder.Visible = false;
            this.lvwWorkOrder.View = View.Details;
            this.lvwWorkOrder.FullRowSelect = true;
            this.lvwWorkOrder.HideSelection = false;
            this.lvwWorkOrder.MultiSelect = false;
            // lblLogOn
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.Location = new Point(900, 45);
            this.lblLogOn.Size = new Size(85, 20);
            this.lblLogOn.Text = "Log onto HO";
            this.lblLogOn.Visible = false;
            this.lblLogOn.AutoSize = false;
            // lblClose
            this.lblClose.Name = "lblClose";
            this.lblClose.Location = new Point(900, 70);
            this.lblClose.Size = new Size(85, 20);
            this.lblClose.Text = "and Close";
            this.lblClose.Visible = false;
            this.lblClose.AutoSize = false;
            // lblTeam
            this.lblTeam.Name = "lblTeam";
            this.lblTeam.Location = new Point(280, 45);
            this.lblTeam.Size = new Size(50, 20);
            this.lblTeam.Text = "Team";
            this.lblTeam.AutoSize = false;
            // cmbTeamName
            this.cmbTeamName.Name = "cmbTeamName";
            this.cmbTeamName.Location = new Point(335, 42);
            this.cmbTeamName.Size = new Size(200, 22);
            // label5
            this.label5.Name = "label5";
            this.label5.Location = new Point(10, 72);
            this.label5.Size = new Size(60, 20);
            this.label5.Text = "Work Site";
            this.label5.AutoSize = false;
            // cmbWorkSite
            this.cmbWorkSite.Name = "cmbWorkSite";
            this.cmbWorkSite.Location = new Point(75, 69);
            this.cmbWorkSite.Size = new Size(200, 22);
            // cmbWorkGroup
            this.cmbWorkGroup.Name = "cmbWorkGroup";
            this.cmbWorkGroup.Location = new Point(335, 69);
            this.cmbWorkGroup.Size = new Size(200, 22);
            // cmbEntryNo
            this.cmbEntryNo.Name = "cmbEntryNo";
            this.cmbEntryNo.Location = new Point(535, 15);
            this.cmbEntryNo.Size = new Size(150, 22);
            // btnCopy
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Location = new Point(280, 20);
            this.btnCopy.Size = new Size(80, 26);
            this.btnCopy.Text = "Copy";
            this.btnCopy.Visible = false;
            this.btnCopy.UseVisualStyleBackColor = true;
            // btnHelp
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Location = new Point(900, 14);
            this.btnHelp.Size = new Size(80, 24);
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            // btnPrintWithApvl
            this.btnPrintWithApvl.Name = "btnPrintWithApvl";
            this.btnPrintWithApvl.Location = new Point(560, 20);
            this.btnPrintWithApvl.Size = new Size(110, 26);
            this.btnPrintWithApvl.Text = "Print [Apvl]";
            this.btnPrintWithApvl.UseVisualStyleBackColor = true;
            // txtLines2
            this.txtLines2.Name = "txtLines2";
            this.txtLines2.Location = new Point(70, 17);
            this.txtLines2.Size = new Size(60, 22);
            // txtLines1
            this.txtLines1.Name = "txtLines1";
            this.txtLines1.Location = new Point(5, 17);
            this.txtLines1.Size = new Size(60, 22);
            // gpbReceivedBy
            this.gpbReceivedBy.Name = "gpbReceivedBy";
            this.gpbReceivedBy.Location = new Point(5, 430);
            this.gpbReceivedBy.Size = new Size(600, 70);
            this.gpbReceivedBy.Text = "Received By";
            this.gpbReceivedBy.Visible = false;
            // chkCopper
            this.chkCopper.Name = "chkCopper";
            this.chkCopper.Location = new Point(90, 44);
            this.chkCopper.Size = new Size(80, 20);
            this.chkCopper.Text = "Copper";
            // chkFibre
            this.chkFibre.Name = "chkFibre";
            this.chkFibre.Location = new Point(175, 44);
            this.chkFibre.Size = new Size(80, 20);
            this.chkFibre.Text = "Fibre";
            // chkOther
            this.chkOther.Name = "chkOther";
            this.chkOther.Location = new Point(260, 44);
            this.chkOther.Size = new Size(80, 20);
            this.chkOther.Text = "Other";
            // txtRecievedName
            this.txtRecievedName.Name = "txtRecievedName";
            this.txtRecievedName.Location = new Point(90, 17);
            this.txtRecievedName.Size = new Size(150, 22);
            // lblIqama
            this.lblIqama.Name = "lblIqama";
            this.lblIqama.Location = new Point(415, 20);
            this.lblIqama.Size = new Size(45, 20);
            this.lblIqama.Text = "Iqama";
            this.lblIqama.AutoSize = false;
            // label4
            this.label4.Name = "label4";
            this.label4.Location = new Point(245, 20);
            this.label4.Size = new Size(40, 20);
            this.label4.Text = "Rep";
            this.label4.AutoSize = false;
            // label3
            this.label3.Name = "label3";
            this.label3.Location = new Point(5, 20);
            this.label3.Size = new Size(80, 20);
            this.label3.Text = "Received By";
            this.label3.AutoSize = false;
            // txtRep
            this.txtRep.Name = "txtRep";
            this.txtRep.Location = new Point(290, 17);
            this.txtRep.Size = new Size(120, 22);
            // txtIquama
            this.txtIquama.Name = "txtIquama";
            this.txtIquama.Location = new Point(465, 17);
            this.txtIquama.Size = new Size(120, 22);
            // chkMic
            this.chkMic.Name = "chkMic";
            this.chkMic.Location = new Point(345, 44);
            this.chkMic.Size = new Size(80, 20);
            this.chkMic.Text = "Mic";
            // gpbReceivedBy2
            this.gpbReceivedBy2.Name = "gpbReceivedBy2";
            this.gpbReceivedBy2.Location = new Point(610, 430);
            this.gpbReceivedBy2.Size = new Size(385, 70);
            this.gpbReceivedBy2.Text = "PDF Lines";
            this.gpbReceivedBy2.Visible = false;
            // cmbMrEntryNo
            this.cmbMrEntryNo.Name = "cmbMrEntryNo";
            this.cmbMrEntryNo.Location = new Point(75, 15);
            this.cmbMrEntryNo.Size = new Size(150, 22);
            this.cmbMrEntryNo.Visible = false;
            // label7
            this.label7.Name = "label7";
            this.label7.Location = new Point(10, 18);
            this.label7.Size = new Size(60, 20);
            this.label7.Text = "Ref#";
            this.label7.Visible = false;
            this.label7.AutoSize = false;
            // lblHelp
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Location = new Point(10, 280);
            this.lblHelp.Size = new Size(500, 16);
            this.lblHelp.Text = "";
            this.lblHelp.Visible = false;
            this.lblHelp.AutoSize = false;
            // btnPrintPdf2
            this.btnPrintPdf2.Name = "btnPrintPdf2";
            this.btnPrintPdf2.Location = new Point(140, 16);
            this.btnPrintPdf2.Size = new Size(120, 24);
            this.btnPrintPdf2.Text = "Print Only";
            this.btnPrintPdf2.UseVisualStyleBackColor = true;
            // label8
            this.label8.Name = "label8";
            this.label8.Location = new Point(480, 18);
            this.label8.Size = new Size(50, 20);
            this.label8.Text = "Ref#";
            this.label8.AutoSize = false;
            // txtCc
            this.txtCc.Name = "txtCc";
            this.txtCc.Location = new Point(250, 30);
            this.txtCc.Size = new Size(60, 22);
            this.txtCc.Visible = false;
            // lblCc
            this.lblCc.Name = "lblCc";
            this.lblCc.Location = new Point(250, 12);
            this.lblCc.Size = new Size(60, 18);
            this.lblCc.Text = "C.Code";
            this.lblCc.Visible = false;
            this.lblCc.AutoSize = false;
            // lblHover
            this.lblHover.Name = "lblHover";
            this.lblHover.Location = new Point(10, 282);
            this.lblHover.Size = new Size(500, 16);
            this.lblHover.Text = "Click a row to correct it; right-click to insert a row";
            this.lblHover.Visible = false;
            this.lblHover.AutoSize = false;
            // gpbTransfer4Receipt
            this.gpbTransfer4Receipt.Name = "gpbTransfer4Receipt";
            this.gpbTransfer4Receipt.Location = new Point(560, 5);
            this.gpbTransfer4Receipt.Size = new Size(330, 88);
            this.gpbTransfer4Receipt.Text = "";
            // btnTransferSearch4Receipt
            this.btnTransferSearch4Receipt.Name = "btnTransferSearch4Receipt";
            this.btnTransferSearch4Receipt.Location = new Point(265, 36);
            this.btnTransferSearch4Receipt.Size = new Size(60, 24);
            this.btnTransferSearch4Receipt.Text = "Load";
            this.btnTransferSearch4Receipt.Visible = false;
            this.btnTransferSearch4Receipt.UseVisualStyleBackColor = true;
            // lblTransferEntryNo4Receipt
            this.lblTransferEntryNo4Receipt.Name = "lblTransferEntryNo4Receipt";
            this.lblTransferEntryNo4Receipt.Location = new Point(5, 40);
            this.lblTransferEntryNo4Receipt.Size = new Size(110, 20);
            this.lblTransferEntryNo4Receipt.Text = "Transfer Ref#";
            this.lblTransferEntryNo4Receipt.Visible = false;
            this.lblTransferEntryNo4Receipt.AutoSize = false;
            // btnConsumptionSearch
            this.btnConsumptionSearch.Name = "btnConsumptionSearch";
            this.btnConsumptionSearch.Location = new Point(230, 14);
            this.btnConsumptionSearch.Size = new Size(60, 24);
            this.btnConsumptionSearch.Text = "Search";
            this.btnConsumptionSearch.Visible = false;
            this.btnConsumptionSearch.UseVisualStyleBackColor = true;
            // btnAddConsumption
            this.btnAddConsumption.Name = "btnAddConsumption";
            this.btnAddConsumption.Location = new Point(10, 20);
            this.btnAddConsumption.Size = new Size(80, 26);
            this.btnAddConsumption.Text = "Add";
            this.btnAddConsumption.Visible = false;
            this.btnAddConsumption.UseVisualStyleBackColor = true;
            // btnEditConsumption
            this.btnEditConsumption.Name = "btnEditConsumption";
            this.btnEditConsumption.Location = new Point(100, 20);
            this.btnEditConsumption.Size = new Size(80, 26);
            this.btnEditConsumption.Text = "Edit";
            this.btnEditConsumption.Visible = false;
            this.btnEditConsumption.UseVisualStyleBackColor = true;
            // btnRemoveConsumption
            this.btnRemoveConsumption.Name = "btnRemoveConsumption";
            this.btnRemoveConsumption.Location = new Point(190, 20);
            this.btnRemoveConsumption.Size = new Size(80, 26);
            this.btnRemoveConsumption.Text = "Remove";
            this.btnRemoveConsumption.Visible = false;
            this.btnRemoveConsumption.UseVisualStyleBackColor = true;
            // btnFinishedProductSearch
            this.btnFinishedProductSearch.Name = "btnFinishedProductSearch";
            this.btnFinishedProductSearch.Location = new Point(230, 14);
            this.btnFinishedProductSearch.Size = new Size(60, 24);
            this.btnFinishedProductSearch.Text = "Search";
            this.btnFinishedProductSearch.Visible = false;
            this.btnFinishedProductSearch.UseVisualStyleBackColor = true;
            // btnRemoveFinishedProduct
            this.btnRemoveFinishedProduct.Name = "btnRemoveFinishedProduct";
            this.btnRemoveFinishedProduct.Location = new Point(190, 20);
            this.btnRemoveFinishedProduct.Size = new Size(80, 26);
            this.btnRemoveFinishedProduct.Text = "Remove";
            this.btnRemoveFinishedProduct.Visible = false;
            this.btnRemoveFinishedProduct.UseVisualStyleBackColor = true;
            // btnEditFinishedProduct
            this.btnEditFinishedProduct.Name = "btnEditFinishedProduct";
            this.btnEditFinishedProduct.Location = new Point(100, 20);
            this.btnEditFinishedProduct.Size = new Size(80, 26);
            this.btnEditFinishedProduct.Text = "Edit";
            this.btnEditFinishedProduct.Visible = false;
            this.btnEditFinishedProduct.UseVisualStyleBackColor = true;
            // btnAddFinishedProduct
            this.btnAddFinishedProduct.Name = "btnAddFinishedProduct";
            this.btnAddFinishedProduct.Location = new Point(10, 20);
            this.btnAddFinishedProduct.Size = new Size(80, 26);
            this.btnAddFinishedProduct.Text = "Add";
            this.btnAddFinishedProduct.Visible = false;
            this.btnAddFinishedProduct.UseVisualStyleBackColor = true;
            // g2
            this.g2.Name = "g2";
            this.g2.Location = new Point(5, 227);
            this.g2.Size = new Size(978, 45);
            this.g2.AllowUserToAddRows = false;
            this.g2.AllowUserToDeleteRows = false;
            this.g2.RowHeadersVisible = false;
            this.g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.g2.ColumnHeadersHeight = 22;
            this.g2.RowTemplate.Height = 22;
            this.g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.g2.ReadOnly = true;
            this.g2.ScrollBars = ScrollBars.None;
            // optBatchNo2Product
            this.optBatchNo2Product.Name = "optBatchNo2Product";
            this.optBatchNo2Product.Location = new Point(820, 232);
            this.optBatchNo2Product.Size = new Size(70, 20);
            this.optBatchNo2Product.Text = "Batch#";
            this.optBatchNo2Product.Visible = false;
            // optName2Product
            this.optName2Product.Name = "optName2Product";
            this.optName2Product.Location = new Point(760, 232);
            this.optName2Product.Size = new Size(60, 20);
            this.optName2Product.Text = "Name";
            // optMic2Product
            this.optMic2Product.Name = "optMic2Product";
            this.optMic2Product.Location = new Point(700, 232);
            this.optMic2Product.Size = new Size(60, 20);
            this.optMic2Product.Text = "C.Code";
            // optItemCode2Product
            this.optItemCode2Product.Name = "optItemCode2Product";
            this.optItemCode2Product.Location = new Point(640, 232);
            this.optItemCode2Product.Size = new Size(60, 20);
            this.optItemCode2Product.Text = "Code";
            this.optItemCode2Product.Checked = true;
            // chkAutoReceipt
            this.chkAutoReceipt.Name = "chkAutoReceipt";
            this.chkAutoReceipt.Location = new Point(5, 63);
            this.chkAutoReceipt.Size = new Size(250, 20);
            this.chkAutoReceipt.Text = "Auto Receipt";
            this.chkAutoReceipt.Visible = false;
            // lblAutoReceiptHelp
            this.lblAutoReceiptHelp.Name = "lblAutoReceiptHelp";
            this.lblAutoReceiptHelp.Location = new Point(360, 72);
            this.lblAutoReceiptHelp.Size = new Size(520, 20);
            this.lblAutoReceiptHelp.Text = "";
            this.lblAutoReceiptHelp.Visible = false;
            this.lblAutoReceiptHelp.AutoSize = false;
            // txtLifeYear
            this.txtLifeYear.Name = "txtLifeYear";
            this.txtLifeYear.Location = new Point(120, 11);
            this.txtLifeYear.Size = new Size(50, 22);
            this.txtLifeYear.Visible = false;
            // txtLifeMonth
            this.txtLifeMonth.Name = "txtLifeMonth";
            this.txtLifeMonth.Location = new Point(175, 11);
            this.txtLifeMonth.Size = new Size(50, 22);
            this.txtLifeMonth.Visible = false;
            // cmbTransferEntryNo4Receipt
            this.cmbTransferEntryNo4Receipt.Name = "cmbTransferEntryNo4Receipt";
            this.cmbTransferEntryNo4Receipt.Location = new Point(120, 37);
            this.cmbTransferEntryNo4Receipt.Size = new Size(140, 22);
            this.cmbTransferEntryNo4Receipt.Visible = false;
            // btnPrintIssueNormal
            this.btnPrintIssueNormal.Name = "btnPrintIssueNormal";
            this.btnPrintIssueNormal.Location = new Point(675, 20);
            this.btnPrintIssueNormal.Size = new Size(80, 26);
            this.btnPrintIssueNormal.Text = "Print[I]";
            this.btnPrintIssueNormal.Visible = false;
            this.btnPrintIssueNormal.UseVisualStyleBackColor = true;
            // lblDmg
            this.lblDmg.Name = "lblDmg";
            this.lblDmg.Location = new Point(250, 12);
            this.lblDmg.Size = new Size(60, 18);
            this.lblDmg.Text = "Damage";
            this.lblDmg.Visible = false;
            this.lblDmg.AutoSize = false;
            // txtDmg
            this.txtDmg.Name = "txtDmg";
            this.txtDmg.Location = new Point(250, 30);
            this.txtDmg.Size = new Size(60, 22);
            this.txtDmg.Visible = false;
            // txtBh
            this.txtBh.Name = "txtBh";
            this.txtBh.Location = new Point(250, 30);
            this.txtBh.Size = new Size(80, 22);
            this.txtBh.Visible = false;
            // btnExcelIssueNormal
            this.btnExcelIssueNormal.Name = "btnExcelIssueNormal";
            this.btnExcelIssueNormal.Location = new Point(470, 20);
            this.btnExcelIssueNormal.Size = new Size(80, 26);
            this.btnExcelIssueNormal.Text = "Excel";
            this.btnExcelIssueNormal.Visible = false;
            this.btnExcelIssueNormal.UseVisualStyleBackColor = true;
            this.gpbProductList.Controls.Add(this.g1);
            this.gpbProductList.Controls.Add(this.lvwDetails);
            this.gpbProductList.Controls.Add(this.lblSl);
            this.gpbProductList.Controls.Add(this.txtSl);
            this.gpbProductList.Controls.Add(this.lblIc);
            this.gpbProductList.Controls.Add(this.txtIc);
            this.gpbProductList.Controls.Add(this.lblCy);
            this.gpbProductList.Controls.Add(this.txtCy);
            this.gpbProductList.Controls.Add(this.lblAm);
            this.gpbProductList.Controls.Add(this.lblEy);
            this.gpbProductList.Controls.Add(this.txtAm);
            this.gpbProductList.Controls.Add(this.lblRt);
            this.gpbProductList.Controls.Add(this.lblBh);
            this.gpbProductList.Controls.Add(this.txtRt);
            this.gpbProductList.Controls.Add(this.lblQy);
            this.gpbProductList.Controls.Add(this.txtQy);
            this.gpbProductList.Controls.Add(this.txtIt);
            this.gpbProductList.Controls.Add(this.lblIt);
            this.gpbProductList.Controls.Add(this.cmdPlus);
            this.gpbControlPanel1.Controls.Add(this.txtTotal);
            this.gpbControlPanel1.Controls.Add(this.btnRemoveTransfer);
            this.gpbProductList.Controls.Add(this.chkExpired);
            this.gpbControlPanel1.Controls.Add(this.lblFee);
            this.gpbControlPanel1.Controls.Add(this.btnClose);
            this.gpbControlPanel1.Controls.Add(this.btnAddTransfer);
            this.gpbMain.Controls.Add(this.lblDate);
            this.gpbMain.Controls.Add(this.dtpDate);
            this.gpbTransfer4Receipt.Controls.Add(this.cmbLocationOrTeam);
            this.gpbTransfer4Receipt.Controls.Add(this.lblLocationOrTeam);
            this.gpbMain.Controls.Add(this.lblRefNo);
            this.gpbMain.Controls.Add(this.txtEntryNo);
            this.gpbMain.Controls.Add(this.btnSearchReceipt);
            this.gpbMain.Controls.Add(this.btnSearchTransfer);
            this.gpbControlPanel1.Controls.Add(this.btnAddReceipt);
            this.gpbControlPanel1.Controls.Add(this.btnPrint);
            this.gpbProductList.Controls.Add(this.lblUt);
            this.gpbProductList.Controls.Add(this.txtUt);
            this.gpbProductList.Controls.Add(this.cmdPlus2);
            this.gpbControlPanel1.Controls.Add(this.btnEditTransfer);
            this.gpbControlPanel1.Controls.Add(this.btnEditReceipt);
            this.gpbMain.Controls.Add(this.label1);
            this.gpbMain.Controls.Add(this.txtRemarks);
            this.gpbControlPanel1.Controls.Add(this.btnIssueRemove);
            this.gpbControlPanel1.Controls.Add(this.btnIssueEdit);
            this.gpbControlPanel1.Controls.Add(this.btnIssueAdd);
            this.gpbMain.Controls.Add(this.chkAuto);
            this.gpbControlPanel1.Controls.Add(this.btnReturnAdd);
            this.gpbMain.Controls.Add(this.btnSearchReturn);
            this.gpbControlPanel1.Controls.Add(this.btnReturnRemove);
            this.gpbControlPanel1.Controls.Add(this.btnReturnEdit);
            this.gpbControlPanel1.Controls.Add(this.button2);
            this.gpbControlPanel1.Controls.Add(this.button1);
            this.gpbControlPanel1.Controls.Add(this.btnClear);
            this.gpbControlPanel1.Controls.Add(this.btnRemoveReceipt);
            this.gpbMain.Controls.Add(this.txtHeading);
            this.gpbMain.Controls.Add(this.lblNameInPrint);
            this.gpbControlPanel1.Controls.Add(this.btnExcel);
            this.gpbMain.Controls.Add(this.btnIssueSearch);
            this.gpbProductList.Controls.Add(this.txtEy);
            this.gpbProductList.Controls.Add(this.lvwBatchNos);
            this.gpbControlPanel1.Controls.Add(this.btnRemoveDaily);
            this.gpbControlPanel1.Controls.Add(this.btnEditDaily);
            this.gpbControlPanel1.Controls.Add(this.btnAddDaily);
            this.gpbConsumption.Controls.Add(this.lblDetails);
            this.gpbConsumption.Controls.Add(this.cmbSupervisor);
            this.gpbConsumption.Controls.Add(this.lblSupervisor);
            this.gpbConsumption.Controls.Add(this.label2);
            this.gpbConsumption.Controls.Add(this.txtWoEntryNo);
            this.gpbConsumption.Controls.Add(this.btnSearch);
            this.gpbConsumption.Controls.Add(this.dtpDailyConDate);
            this.gpbConsumption.Controls.Add(this.txtRemarks1);
            this.gpbConsumption.Controls.Add(this.btnDateSearch);
            this.gpbMain.Controls.Add(this.lblLogOn);
            this.gpbMain.Controls.Add(this.lblClose);
            this.gpbConsumption.Controls.Add(this.lblTeam);
            this.gpbConsumption.Controls.Add(this.cmbTeamName);
            this.gpbConsumption.Controls.Add(this.label5);
            this.gpbConsumption.Controls.Add(this.cmbWorkSite);
            this.gpbConsumption.Controls.Add(this.cmbWorkGroup);
            this.gpbConsumption.Controls.Add(this.cmbEntryNo);
            this.gpbControlPanel1.Controls.Add(this.btnCopy);
            this.gpbMain.Controls.Add(this.btnHelp);
            this.gpbControlPanel1.Controls.Add(this.btnPrintWithApvl);
            this.gpbReceivedBy2.Controls.Add(this.txtLines2);
            this.gpbReceivedBy2.Controls.Add(this.txtLines1);
            this.gpbReceivedBy.Controls.Add(this.chkCopper);
            this.gpbReceivedBy.Controls.Add(this.chkFibre);
            this.gpbReceivedBy.Controls.Add(this.chkOther);
            this.gpbReceivedBy.Controls.Add(this.txtRecievedName);
            this.gpbReceivedBy.Controls.Add(this.lblIqama);
            this.gpbReceivedBy.Controls.Add(this.label4);
            this.gpbReceivedBy.Controls.Add(this.label3);
            this.gpbReceivedBy.Controls.Add(this.txtRep);
            this.gpbReceivedBy.Controls.Add(this.txtIquama);
            this.gpbReceivedBy.Controls.Add(this.chkMic);
            this.gpbMain.Controls.Add(this.cmbMrEntryNo);
            this.gpbMain.Controls.Add(this.label7);
            this.gpbProductList.Controls.Add(this.lblHelp);
            this.gpbReceivedBy2.Controls.Add(this.btnPrintPdf2);
            this.gpbConsumption.Controls.Add(this.label8);
            this.gpbProductList.Controls.Add(this.txtCc);
            this.gpbProductList.Controls.Add(this.lblCc);
            this.gpbProductList.Controls.Add(this.lblHover);
            this.gpbMain.Controls.Add(this.gpbTransfer4Receipt);
            this.gpbTransfer4Receipt.Controls.Add(this.btnTransferSearch4Receipt);
            this.gpbTransfer4Receipt.Controls.Add(this.lblTransferEntryNo4Receipt);
            this.gpbMain.Controls.Add(this.btnConsumptionSearch);
            this.gpbControlPanel1.Controls.Add(this.btnAddConsumption);
            this.gpbControlPanel1.Controls.Add(this.btnEditConsumption);
            this.gpbControlPanel1.Controls.Add(this.btnRemoveConsumption);
            this.gpbMain.Controls.Add(this.btnFinishedProductSearch);
            this.gpbControlPanel1.Controls.Add(this.btnRemoveFinishedProduct);
            this.gpbControlPanel1.Controls.Add(this.btnEditFinishedProduct);
            this.gpbControlPanel1.Controls.Add(this.btnAddFinishedProduct);
            this.gpbProductList.Controls.Add(this.g2);
            this.gpbProductList.Controls.Add(this.optBatchNo2Product);
            this.gpbProductList.Controls.Add(this.optName2Product);
            this.gpbProductList.Controls.Add(this.optMic2Product);
            this.gpbProductList.Controls.Add(this.optItemCode2Product);
            this.gpbTransfer4Receipt.Controls.Add(this.chkAutoReceipt);
            this.gpbMain.Controls.Add(this.lblAutoReceiptHelp);
            this.gpbTransfer4Receipt.Controls.Add(this.txtLifeYear);
            this.gpbTransfer4Receipt.Controls.Add(this.txtLifeMonth);
            this.gpbTransfer4Receipt.Controls.Add(this.cmbTransferEntryNo4Receipt);
            this.gpbControlPanel1.Controls.Add(this.btnPrintIssueNormal);
            this.gpbProductList.Controls.Add(this.lblDmg);
            this.gpbProductList.Controls.Add(this.txtDmg);
            this.gpbProductList.Controls.Add(this.txtBh);
            this.gpbControlPanel1.Controls.Add(this.btnExcelIssueNormal);
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1 });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Insert a Row";
            this.Load += new EventHandler(this.StockTransfer_Load);
            this.g1.CellClick += new DataGridViewCellEventHandler(this.g1_CellClick);
            this.g1.MouseDown += new MouseEventHandler(this.g1_MouseDown);
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            this.txtIc.KeyPress += new KeyPressEventHandler(this.txtIc_KeyPress);
            this.txtIc.Leave += new EventHandler(this.txtIc_Leave);
            this.txtIc.KeyUp += new KeyEventHandler(this.txtIc_KeyUp);
            this.txtIc.MouseHover += new EventHandler(this.txtIc_MouseHover);
            this.txtIc.Enter += new EventHandler(this.txtIc_Enter);
            this.txtSl.KeyPress += new KeyPressEventHandler(this.txtSl_KeyPress);
            this.txtCy.KeyPress += new KeyPressEventHandler(this.txtCy_KeyPress);
            this.txtQy.KeyPress += new KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtQy.Leave += new EventHandler(this.txtQy_Leave);
            this.txtQy.Enter += new EventHandler(this.txtQy_Enter);
            this.txtRt.KeyPress += new KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtRt.Leave += new EventHandler(this.txtQy_Leave);
            this.txtRt.Enter += new EventHandler(this.txtQy_Enter);
            this.txtDmg.KeyPress += new KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtDmg.Leave += new EventHandler(this.txtQy_Leave);
            this.txtDmg.Enter += new EventHandler(this.txtQy_Enter);
            this.txtEy.Enter += new EventHandler(this.txtQy_Enter);
            this.txtLifeYear.Enter += new EventHandler(this.txtQy_Enter);
            this.txtLifeMonth.Enter += new EventHandler(this.txtQy_Enter);
            this.txtBh.KeyPress += new KeyPressEventHandler(this.txtBh_KeyPress);
            this.txtBh.Leave += new EventHandler(this.txtBh_Leave);
            this.txtEy.KeyPress += new KeyPressEventHandler(this.txtEy_KeyPress);
            this.txtEy.Leave += new EventHandler(this.txtEy_Leave);
            this.txtIt.KeyPress += new KeyPressEventHandler(this.txtIt_KeyPress);
            this.txtAm.KeyPress += new KeyPressEventHandler(this.txtAm_KeyPress);
            this.txtLifeYear.KeyPress += new KeyPressEventHandler(this.txtLifeYear_KeyPress);
            this.txtLifeYear.Leave += new EventHandler(this.txtLifeYear_Leave);
            this.txtLifeMonth.KeyPress += new KeyPressEventHandler(this.txtLifeYear_KeyPress);
            this.txtLifeMonth.Leave += new EventHandler(this.txtLifeYear_Leave);
            this.txtEntryNo.Leave += new EventHandler(this.txtEntryNo_Leave);
            this.txtWoEntryNo.Click += new EventHandler(this.txtWoEntryNo_Click);
            this.txtWoEntryNo.KeyPress += new KeyPressEventHandler(this.txtWoEntryNo_KeyPress);
            this.txtWoEntryNo.Leave += new EventHandler(this.txtWoEntryNo_Leave);
            this.lvwDetails.MouseClick += new MouseEventHandler(this.lvwDetails_MouseClick);
            this.lvwDetails.KeyPress += new KeyPressEventHandler(this.lvwDetails_KeyPress);
            this.lvwDetails.Leave += new EventHandler(this.lvwDetails_Leave);
            this.lvwBatchNos.MouseClick += new MouseEventHandler(this.lvwBatchNos_MouseClick);
            this.lvwBatchNos.KeyPress += new KeyPressEventHandler(this.lvwBatchNos_KeyPress);
            this.lvwBatchNos.Leave += new EventHandler(this.lvwBatchNos_Leave);
            this.lvwWorkOrder.KeyPress += new KeyPressEventHandler(this.lvwWorkOrder_KeyPress);
            this.lvwWorkOrder.Leave += new EventHandler(this.lvwWorkOrder_Leave);
            this.lvwWorkOrder.MouseClick += new MouseEventHandler(this.lvwWorkOrder_MouseClick);
            this.lvwWorkOrder.SelectedIndexChanged += new EventHandler(this.lvwWorkOrder_SelectedIndexChanged);
            this.cmbLocationOrTeam.SelectedIndexChanged += new EventHandler(this.cmbLocationOrTeam_SelectedIndexChanged);
            this.cmbEntryNo.SelectedIndexChanged += new EventHandler(this.cmbEntryNo_SelectedIndexChanged);
            this.cmbEntryNo.MouseHover += new EventHandler(this.cmbEntryNo_MouseHover);
            this.cmbEntryNo.MouseLeave += new EventHandler(this.cmbEntryNo_MouseLeave);
            this.cmbMrEntryNo.KeyPress += new KeyPressEventHandler(this.cmbMrEntryNo_KeyPress);
            this.chkAutoReceipt.MouseHover += new EventHandler(this.chkAutoReceipt_MouseHover);
            this.chkAutoReceipt.MouseLeave += new EventHandler(this.chkAutoReceipt_MouseLeave);
            this.gpbConsumption.Enter += new EventHandler(this.groupBox4_Enter);
            this.btnAddTransfer.Click += new EventHandler(this.btnAddTransfer_Click);
            this.btnEditTransfer.Click += new EventHandler(this.btnAddTransfer_Click);
            this.btnRemoveTransfer.Click += new EventHandler(this.btnRemoveTransfer_Click);
            this.btnSearchTransfer.Click += new EventHandler(this.btnTransferSearch_Click);
            this.btnAddReceipt.Click += new EventHandler(this.btnAddReceipt_Click);
            this.btnEditReceipt.Click += new EventHandler(this.btnAddReceipt_Click);
            this.btnRemoveReceipt.Click += new EventHandler(this.btnRemoveR_Click);
            this.btnSearchReceipt.Click += new EventHandler(this.btnReceiptSearch_Click);
            this.btnIssueAdd.Click += new EventHandler(this.btnIssueAdd_Click);
            this.btnIssueEdit.Click += new EventHandler(this.btnIssueEdit_Click);
            this.btnIssueRemove.Click += new EventHandler(this.btnIssueRemove_Click);
            this.btnIssueSearch.Click += new EventHandler(this.btnIssueSearch_Click);
            this.btnReturnAdd.Click += new EventHandler(this.btnReturnAdd_Click);
            this.btnReturnEdit.Click += new EventHandler(this.btnReturnEdit_Click);
            this.btnReturnRemove.Click += new EventHandler(this.btnReturnRemove_Click);
            this.btnSearchReturn.Click += new EventHandler(this.btnReturnSearch_Click);
            this.btnAddConsumption.Click += new EventHandler(this.btnAddConsumption_Click);
            this.btnEditConsumption.Click += new EventHandler(this.btnAddConsumption_Click);
            this.btnRemoveConsumption.Click += new EventHandler(this.btnRemoveConsumption_Click);
            this.btnConsumptionSearch.Click += new EventHandler(this.btnConsumptionSearch_Click);
            this.btnAddFinishedProduct.Click += new EventHandler(this.btnAddFinishedProduct_Click);
            this.btnEditFinishedProduct.Click += new EventHandler(this.btnAddFinishedProduct_Click);
            this.btnRemoveFinishedProduct.Click += new EventHandler(this.btnRemoveFinishedProduct_Click);
            this.btnFinishedProductSearch.Click += new EventHandler(this.btnFinishedProductSearch_Click);
            this.btnAddDaily.Click += new EventHandler(this.btnAddDaily_Click);
            this.btnEditDaily.Click += new EventHandler(this.btnEditDaily_Click);
            this.btnRemoveDaily.Click += new EventHandler(this.btnRemoveDaily_Click);
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnDateSearch.Click += new EventHandler(this.btnDateSearch_Click);
            this.btnTransferSearch4Receipt.Click += new EventHandler(this.btnTransferSearch4Receipt_Click);
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnPrintWithApvl.Click += new EventHandler(this.btnPrintPdf_Click);
            this.btnPrintPdf2.Click += new EventHandler(this.btnPrintPdf_Click);
            this.btnPrintIssueNormal.Click += new EventHandler(this.btnPrintNormal_Click);
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            this.btnExcelIssueNormal.Click += new EventHandler(this.btnIssueExcel_Click);
            this.cmdPlus.Click += new EventHandler(this.cmdPlus_Click);
            this.cmdPlus2.Click += new EventHandler(this.cmdPlus_Click);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // StockTransfer
            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.lvwWorkOrder);
            this.Controls.Add(this.gpbControlPanel1);
            this.Controls.Add(this.gpbReceivedBy2);
            this.Controls.Add(this.gpbReceivedBy);
            this.Controls.Add(this.gpbProductList);
            this.Controls.Add(this.gpbConsumption);
            this.Controls.Add(this.gpbMain);
            this.Name = "StockTransfer";
            this.Text = "Stock Transfer";
            this.KeyPreview = true;
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.gpbTransfer4Receipt.ResumeLayout(false);
            this.gpbTransfer4Receipt.PerformLayout();
            this.gpbControlPanel1.ResumeLayout(false);
            this.gpbControlPanel1.PerformLayout();
            this.gpbReceivedBy2.ResumeLayout(false);
            this.gpbReceivedBy2.PerformLayout();
            this.gpbReceivedBy.ResumeLayout(false);
            this.gpbReceivedBy.PerformLayout();
            this.gpbProductList.ResumeLayout(false);
            this.gpbProductList.PerformLayout();
            this.gpbConsumption.ResumeLayout(false);
            this.gpbConsumption.PerformLayout();
            this.gpbMain.ResumeLayout(false);
            this.gpbMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
