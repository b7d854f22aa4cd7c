namespace School
{
    partial class SchoolSettings
    {
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtDivision = new System.Windows.Forms.TextBox();
            this.txtBatch = new System.Windows.Forms.TextBox();
            this.txtSemester = new System.Windows.Forms.TextBox();
            this.txtCourse = new System.Windows.Forms.TextBox();
            this.lblDueDateSame = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblDefaultAdmissionTo = new System.Windows.Forms.Label();
            this.lblDivision = new System.Windows.Forms.Label();
            this.lblBatch = new System.Windows.Forms.Label();
            this.lblSemester = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCurrency = new System.Windows.Forms.TextBox();
            this.txtDueDateSame = new System.Windows.Forms.TextBox();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.txtPeriod = new System.Windows.Forms.TextBox();
            this.lblRegNo = new System.Windows.Forms.Label();
            this.txtRegNo = new System.Windows.Forms.TextBox();
            this.lblUsRNo = new System.Windows.Forms.Label();
            this.txtUsrNo = new System.Windows.Forms.TextBox();
            this.lblPromoteeAdmnFee1 = new System.Windows.Forms.Label();
            this.cmbPromoteeAdmnFee3 = new System.Windows.Forms.ComboBox();
            this.cmbPromoteeAdmnFee2 = new System.Windows.Forms.ComboBox();
            this.txtSmsMinAmount = new System.Windows.Forms.TextBox();
            this.lblSmsMinAmount = new System.Windows.Forms.Label();
            this.lblPromoteeAdmnFee3 = new System.Windows.Forms.Label();
            this.lblcmbPromoteeAdmnFee2 = new System.Windows.Forms.Label();
            this.cmbPromoteeAdmnFee1 = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.chkRegNoEnabled = new System.Windows.Forms.CheckBox();
            this.cmbDfMedium = new System.Windows.Forms.ComboBox();
            this.lblMedium = new System.Windows.Forms.Label();
            this.chkShowRegnNo = new System.Windows.Forms.CheckBox();
            this.chkStudentDoJ = new System.Windows.Forms.CheckBox();
            this.chkShowAdmnNo = new System.Windows.Forms.CheckBox();
            this.lblCurrentBatch = new System.Windows.Forms.Label();
            this.lblNextBatch = new System.Windows.Forms.Label();
            this.lblPrevBatch = new System.Windows.Forms.Label();
            this.cmbPrevBatch = new System.Windows.Forms.ComboBox();
            this.cmbDfBatch = new System.Windows.Forms.ComboBox();
            this.cmbNextBatch = new System.Windows.Forms.ComboBox();
            this.cmbSession = new System.Windows.Forms.ComboBox();
            this.txtMaxMark = new System.Windows.Forms.TextBox();
            this.lblSession = new System.Windows.Forms.Label();
            this.lblMaxMark = new System.Windows.Forms.Label();
            this.cmbExamType = new System.Windows.Forms.ComboBox();
            this.lblExamType = new System.Windows.Forms.Label();
            this.txtBalance3 = new System.Windows.Forms.TextBox();
            this.lblBalance3 = new System.Windows.Forms.Label();
            this.lblBalance1 = new System.Windows.Forms.Label();
            this.txtSaleMaxBalance = new System.Windows.Forms.TextBox();
            this.txtBalance1 = new System.Windows.Forms.TextBox();
            this.txtBalance2 = new System.Windows.Forms.TextBox();
            this.lblBalance4 = new System.Windows.Forms.Label();
            this.lblBalance2 = new System.Windows.Forms.Label();
            this.txtBalance4 = new System.Windows.Forms.TextBox();
            this.lblSalesMaxBalance = new System.Windows.Forms.Label();
            this.txtClassNo = new System.Windows.Forms.TextBox();
            this.lblClassNo = new System.Windows.Forms.Label();
            this.txtClassTeacher = new System.Windows.Forms.TextBox();
            this.lblClassTeacher = new System.Windows.Forms.Label();
            this.txtRollNo = new System.Windows.Forms.TextBox();
            this.lblRollNo = new System.Windows.Forms.Label();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.btnSubmit2 = new System.Windows.Forms.Button();
            this.btnHelp2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.chkSameDueDate = new System.Windows.Forms.CheckBox();
            this.cmbOldBalanceFee = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkDirect2AdmissionRr = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkAllCompLabUser = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkUsrNoAuto = new System.Windows.Forms.CheckBox();
            this.cmbLabFee = new System.Windows.Forms.ComboBox();
            this.cmbVanFee = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.chkShowHostelFee = new System.Windows.Forms.CheckBox();
            this.cmbHostelFee = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkCashDeptWinPrintBill = new System.Windows.Forms.CheckBox();
            this.chkCashDeptPrintContinously = new System.Windows.Forms.CheckBox();
            this.cmbTaluk = new System.Windows.Forms.ComboBox();
            this.lblGrade = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.cmbPlace = new System.Windows.Forms.ComboBox();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.cmbNationality = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmbLetter3 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbFinYear = new System.Windows.Forms.ComboBox();
            this.cmbEntrySemester = new System.Windows.Forms.ComboBox();
            this.cmbDfSemester = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbFeeViaAc = new System.Windows.Forms.ComboBox();
            this.txtUsrNoPrefix = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.lblBalance5 = new System.Windows.Forms.Label();
            this.txtBalance5 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTuitionFee = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbFeeType = new System.Windows.Forms.ComboBox();
            this.cmbMainMenu3 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.chkPrevYearCollections = new System.Windows.Forms.CheckBox();
            this.chkPunchingAndSms = new System.Windows.Forms.CheckBox();
            this.chkSendInSms = new System.Windows.Forms.CheckBox();
            this.chkSendOutSms = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label31 = new System.Windows.Forms.Label();
            this.txtPunchingDelay = new System.Windows.Forms.TextBox();
            this.txtSmsDelay = new System.Windows.Forms.TextBox();
            this.lblSmsHelp = new System.Windows.Forms.Label();
            this.chkEmpPunchingSms = new System.Windows.Forms.CheckBox();
            this.tabMain6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.dtpFrom6 = new School.DateTimePicker();
            this.dtpTo6 = new School.DateTimePicker();
            this.label44 = new System.Windows.Forms.Label();
            this.btnSearch6 = new System.Windows.Forms.Button();
            this.label121 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.button20 = new System.Windows.Forms.Button();
            this.btnExcel6 = new System.Windows.Forms.Button();
            this.g6 = new System.Windows.Forms.DataGridView();
            this.txtEntryNo6 = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbInstitutionType = new System.Windows.Forms.ComboBox();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkRollNoEnabled = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.g6)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabMain2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabMain3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tabMain6.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDivision
            // 
            this.txtDivision.Name = "txtDivision";
            this.txtDivision.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtBatch
            // 
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtSemester
            // 
            this.txtSemester.Name = "txtSemester";
            this.txtSemester.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtCourse
            // 
            this.txtCourse.Name = "txtCourse";
            this.txtCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblDueDateSame
            // 
            this.lblDueDateSame.Name = "lblDueDateSame";
            this.lblDueDateSame.AutoSize = true;
            this.lblDueDateSame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDueDateSame.Text = "Due Date";
            // 
            // lblCurrency
            // 
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrency.Text = "Currency";
            // 
            // lblDefaultAdmissionTo
            // 
            this.lblDefaultAdmissionTo.Name = "lblDefaultAdmissionTo";
            this.lblDefaultAdmissionTo.AutoSize = true;
            this.lblDefaultAdmissionTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultAdmissionTo.Text = "Default Admission To";
            // 
            // lblDivision
            // 
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.AutoSize = true;
            this.lblDivision.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDivision.Text = "Division Caption";
            // 
            // lblBatch
            // 
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.AutoSize = true;
            this.lblBatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBatch.Text = "Batch Caption";
            // 
            // lblSemester
            // 
            this.lblSemester.Name = "lblSemester";
            this.lblSemester.AutoSize = true;
            this.lblSemester.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSemester.Text = "Semester Caption";
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.Text = "Course Caption";
            // 
            // txtCurrency
            // 
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtDueDateSame
            // 
            this.txtDueDateSame.Name = "txtDueDateSame";
            this.txtDueDateSame.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPeriod.Text = "Periods / Day";
            // 
            // txtPeriod
            // 
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblRegNo
            // 
            this.lblRegNo.Name = "lblRegNo";
            this.lblRegNo.AutoSize = true;
            this.lblRegNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRegNo.Text = "Next Regn#";
            // 
            // txtRegNo
            // 
            this.txtRegNo.Name = "txtRegNo";
            this.txtRegNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblUsRNo
            // 
            this.lblUsRNo.Name = "lblUsRNo";
            this.lblUsRNo.AutoSize = true;
            this.lblUsRNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUsRNo.Text = "Next Admn#";
            // 
            // txtUsrNo
            // 
            this.txtUsrNo.Name = "txtUsrNo";
            this.txtUsrNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblPromoteeAdmnFee1
            // 
            this.lblPromoteeAdmnFee1.Name = "lblPromoteeAdmnFee1";
            this.lblPromoteeAdmnFee1.AutoSize = true;
            this.lblPromoteeAdmnFee1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPromoteeAdmnFee1.Text = "Promotee Admn Fee 1";
            // 
            // cmbPromoteeAdmnFee3
            // 
            this.cmbPromoteeAdmnFee3.Name = "cmbPromoteeAdmnFee3";
            this.cmbPromoteeAdmnFee3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbPromoteeAdmnFee2
            // 
            this.cmbPromoteeAdmnFee2.Name = "cmbPromoteeAdmnFee2";
            this.cmbPromoteeAdmnFee2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtSmsMinAmount
            // 
            this.txtSmsMinAmount.Name = "txtSmsMinAmount";
            this.txtSmsMinAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblSmsMinAmount
            // 
            this.lblSmsMinAmount.Name = "lblSmsMinAmount";
            this.lblSmsMinAmount.AutoSize = true;
            this.lblSmsMinAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSmsMinAmount.Text = "SMS Min. Amount";
            // 
            // lblPromoteeAdmnFee3
            // 
            this.lblPromoteeAdmnFee3.Name = "lblPromoteeAdmnFee3";
            this.lblPromoteeAdmnFee3.AutoSize = true;
            this.lblPromoteeAdmnFee3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPromoteeAdmnFee3.Text = "Promotee Admn Fee 3";
            // 
            // lblcmbPromoteeAdmnFee2
            // 
            this.lblcmbPromoteeAdmnFee2.Name = "lblcmbPromoteeAdmnFee2";
            this.lblcmbPromoteeAdmnFee2.AutoSize = true;
            this.lblcmbPromoteeAdmnFee2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblcmbPromoteeAdmnFee2.Text = "Promotee Admn Fee 2";
            // 
            // cmbPromoteeAdmnFee1
            // 
            this.cmbPromoteeAdmnFee1.Name = "cmbPromoteeAdmnFee1";
            this.cmbPromoteeAdmnFee1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 27);
            this.btnClose.Text = "&Close";
            // 
            // btnHelp
            // 
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 27);
            this.btnHelp.Text = "&Help";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(90, 27);
            this.btnSubmit.Text = "&Submit";
            // 
            // chkRegNoEnabled
            // 
            this.chkRegNoEnabled.Name = "chkRegNoEnabled";
            this.chkRegNoEnabled.AutoSize = true;
            this.chkRegNoEnabled.Text = "Regn# Enabled";
            // 
            // cmbDfMedium
            // 
            this.cmbDfMedium.Name = "cmbDfMedium";
            this.cmbDfMedium.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblMedium
            // 
            this.lblMedium.Name = "lblMedium";
            this.lblMedium.AutoSize = true;
            this.lblMedium.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMedium.Text = "Default Medium";
            // 
            // chkShowRegnNo
            // 
            this.chkShowRegnNo.Name = "chkShowRegnNo";
            this.chkShowRegnNo.AutoSize = true;
            this.chkShowRegnNo.Text = "Show Regn#";
            // 
            // chkStudentDoJ
            // 
            this.chkStudentDoJ.Name = "chkStudentDoJ";
            this.chkStudentDoJ.AutoSize = true;
            this.chkStudentDoJ.Text = "Show Student DoJ";
            // 
            // chkShowAdmnNo
            // 
            this.chkShowAdmnNo.Name = "chkShowAdmnNo";
            this.chkShowAdmnNo.AutoSize = true;
            this.chkShowAdmnNo.Text = "Show Admn#";
            // 
            // lblCurrentBatch
            // 
            this.lblCurrentBatch.Name = "lblCurrentBatch";
            this.lblCurrentBatch.AutoSize = true;
            this.lblCurrentBatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrentBatch.Text = "Current Batch";
            // 
            // lblNextBatch
            // 
            this.lblNextBatch.Name = "lblNextBatch";
            this.lblNextBatch.AutoSize = true;
            this.lblNextBatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNextBatch.Text = "Next Batch";
            // 
            // lblPrevBatch
            // 
            this.lblPrevBatch.Name = "lblPrevBatch";
            this.lblPrevBatch.AutoSize = true;
            this.lblPrevBatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPrevBatch.Text = "Previous Batch";
            // 
            // cmbPrevBatch
            // 
            this.cmbPrevBatch.Name = "cmbPrevBatch";
            this.cmbPrevBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbDfBatch
            // 
            this.cmbDfBatch.Name = "cmbDfBatch";
            this.cmbDfBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbNextBatch
            // 
            this.cmbNextBatch.Name = "cmbNextBatch";
            this.cmbNextBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbSession
            // 
            this.cmbSession.Name = "cmbSession";
            this.cmbSession.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtMaxMark
            // 
            this.txtMaxMark.Name = "txtMaxMark";
            this.txtMaxMark.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblSession
            // 
            this.lblSession.Name = "lblSession";
            this.lblSession.AutoSize = true;
            this.lblSession.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSession.Text = "Default Exam Session";
            // 
            // lblMaxMark
            // 
            this.lblMaxMark.Name = "lblMaxMark";
            this.lblMaxMark.AutoSize = true;
            this.lblMaxMark.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxMark.Text = "Default Max. Mark";
            // 
            // cmbExamType
            // 
            this.cmbExamType.Name = "cmbExamType";
            this.cmbExamType.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblExamType
            // 
            this.lblExamType.Name = "lblExamType";
            this.lblExamType.AutoSize = true;
            this.lblExamType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExamType.Text = "Default Exam Type";
            // 
            // txtBalance3
            // 
            this.txtBalance3.Name = "txtBalance3";
            this.txtBalance3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblBalance3
            // 
            this.lblBalance3.Name = "lblBalance3";
            this.lblBalance3.AutoSize = true;
            this.lblBalance3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBalance3.Text = "Balance 3";
            // 
            // lblBalance1
            // 
            this.lblBalance1.Name = "lblBalance1";
            this.lblBalance1.AutoSize = true;
            this.lblBalance1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBalance1.Text = "Balance 1";
            // 
            // txtSaleMaxBalance
            // 
            this.txtSaleMaxBalance.Name = "txtSaleMaxBalance";
            this.txtSaleMaxBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtBalance1
            // 
            this.txtBalance1.Name = "txtBalance1";
            this.txtBalance1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtBalance2
            // 
            this.txtBalance2.Name = "txtBalance2";
            this.txtBalance2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblBalance4
            // 
            this.lblBalance4.Name = "lblBalance4";
            this.lblBalance4.AutoSize = true;
            this.lblBalance4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBalance4.Text = "Balance 4";
            // 
            // lblBalance2
            // 
            this.lblBalance2.Name = "lblBalance2";
            this.lblBalance2.AutoSize = true;
            this.lblBalance2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBalance2.Text = "Balance 2";
            // 
            // txtBalance4
            // 
            this.txtBalance4.Name = "txtBalance4";
            this.txtBalance4.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblSalesMaxBalance
            // 
            this.lblSalesMaxBalance.Name = "lblSalesMaxBalance";
            this.lblSalesMaxBalance.AutoSize = true;
            this.lblSalesMaxBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSalesMaxBalance.Text = "Sales Max. Balance";
            // 
            // txtClassNo
            // 
            this.txtClassNo.Name = "txtClassNo";
            this.txtClassNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblClassNo
            // 
            this.lblClassNo.Name = "lblClassNo";
            this.lblClassNo.AutoSize = true;
            this.lblClassNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblClassNo.Text = "Class# Caption";
            // 
            // txtClassTeacher
            // 
            this.txtClassTeacher.Name = "txtClassTeacher";
            this.txtClassTeacher.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblClassTeacher
            // 
            this.lblClassTeacher.Name = "lblClassTeacher";
            this.lblClassTeacher.AutoSize = true;
            this.lblClassTeacher.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblClassTeacher.Text = "Class Teacher Caption";
            // 
            // txtRollNo
            // 
            this.txtRollNo.Name = "txtRollNo";
            this.txtRollNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblRollNo
            // 
            this.lblRollNo.Name = "lblRollNo";
            this.lblRollNo.AutoSize = true;
            this.lblRollNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRollNo.Text = "Roll# Caption";
            // 
            // btnClose2
            // 
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new System.Drawing.Size(90, 27);
            this.btnClose2.Text = "&Close";
            // 
            // btnSubmit2
            // 
            this.btnSubmit2.Name = "btnSubmit2";
            this.btnSubmit2.Size = new System.Drawing.Size(90, 27);
            this.btnSubmit2.Text = "&Submit";
            // 
            // btnHelp2
            // 
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.Size = new System.Drawing.Size(90, 27);
            this.btnHelp2.Text = "&Help";
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Text = "Maximum Balance per Fee Type";
            // 
            // chkSameDueDate
            // 
            this.chkSameDueDate.Name = "chkSameDueDate";
            this.chkSameDueDate.AutoSize = true;
            this.chkSameDueDate.Text = "Same Due Date";
            // 
            // cmbOldBalanceFee
            // 
            this.cmbOldBalanceFee.Name = "cmbOldBalanceFee";
            this.cmbOldBalanceFee.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.Text = "Old Balance Fee";
            // 
            // chkDirect2AdmissionRr
            // 
            this.chkDirect2AdmissionRr.Name = "chkDirect2AdmissionRr";
            this.chkDirect2AdmissionRr.AutoSize = true;
            this.chkDirect2AdmissionRr.Text = "Direct to Admission Register";
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label6.Text = "Display";
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label5.Text = "Student Numbering";
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label8.Text = "Batches";
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label7.Text = "Exams";
            // 
            // chkAllCompLabUser
            // 
            this.chkAllCompLabUser.Name = "chkAllCompLabUser";
            this.chkAllCompLabUser.AutoSize = true;
            this.chkAllCompLabUser.Text = "All are Comp. Lab Users";
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.Text = "";
            // 
            // chkUsrNoAuto
            // 
            this.chkUsrNoAuto.Name = "chkUsrNoAuto";
            this.chkUsrNoAuto.AutoSize = true;
            this.chkUsrNoAuto.Text = "Admn# Automatic";
            // 
            // cmbLabFee
            // 
            this.cmbLabFee.Name = "cmbLabFee";
            this.cmbLabFee.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbVanFee
            // 
            this.cmbVanFee.Name = "cmbVanFee";
            this.cmbVanFee.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.Text = "Van Fee";
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.Text = "Comp. Lab Fee";
            // 
            // chkShowHostelFee
            // 
            this.chkShowHostelFee.Name = "chkShowHostelFee";
            this.chkShowHostelFee.AutoSize = true;
            this.chkShowHostelFee.Text = "Show Hostel Fee";
            // 
            // cmbHostelFee
            // 
            this.cmbHostelFee.Name = "cmbHostelFee";
            this.cmbHostelFee.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.Text = "";
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.Text = "Hostel Fee";
            // 
            // chkCashDeptWinPrintBill
            // 
            this.chkCashDeptWinPrintBill.Name = "chkCashDeptWinPrintBill";
            this.chkCashDeptWinPrintBill.AutoSize = true;
            this.chkCashDeptWinPrintBill.Text = "Cash Dept. Windows Print Bill";
            // 
            // chkCashDeptPrintContinously
            // 
            this.chkCashDeptPrintContinously.Name = "chkCashDeptPrintContinously";
            this.chkCashDeptPrintContinously.AutoSize = true;
            this.chkCashDeptPrintContinously.Text = "Cash Dept. Print Continuously";
            // 
            // cmbTaluk
            // 
            this.cmbTaluk.Name = "cmbTaluk";
            this.cmbTaluk.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblGrade
            // 
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.AutoSize = true;
            this.lblGrade.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGrade.Text = "Taluk";
            // 
            // cmbCity
            // 
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbPlace
            // 
            this.cmbPlace.Name = "cmbPlace";
            this.cmbPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbState
            // 
            this.cmbState.Name = "cmbState";
            this.cmbState.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbNationality
            // 
            this.cmbNationality.Name = "cmbNationality";
            this.cmbNationality.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.Text = "Nationality";
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.AutoSize = true;
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.Text = "State";
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.AutoSize = true;
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.Text = "City";
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.AutoSize = true;
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.Text = "Place";
            // 
            // cmdExit
            // 
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(90, 27);
            this.cmdExit.Text = "E&xit";
            // 
            // cmdOk
            // 
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(90, 27);
            this.cmdOk.Text = "&OK";
            // 
            // cmbLetter3
            // 
            this.cmbLetter3.Name = "cmbLetter3";
            this.cmbLetter3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.AutoSize = true;
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.Text = "Customer Letter";
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label19.Text = "Place Defaults";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Text = "Help";
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.AutoSize = true;
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.Text = "Financial Year";
            // 
            // cmbFinYear
            // 
            this.cmbFinYear.Name = "cmbFinYear";
            this.cmbFinYear.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbEntrySemester
            // 
            this.cmbEntrySemester.Name = "cmbEntrySemester";
            this.cmbEntrySemester.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbDfSemester
            // 
            this.cmbDfSemester.Name = "cmbDfSemester";
            this.cmbDfSemester.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.AutoSize = true;
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.Text = "Entry Admission To";
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.AutoSize = true;
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.Text = "Fee via Account";
            // 
            // cmbFeeViaAc
            // 
            this.cmbFeeViaAc.Name = "cmbFeeViaAc";
            this.cmbFeeViaAc.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtUsrNoPrefix
            // 
            this.txtUsrNoPrefix.Name = "txtUsrNoPrefix";
            this.txtUsrNoPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.AutoSize = true;
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.Text = "Admn# Prefix";
            // 
            // lblBalance5
            // 
            this.lblBalance5.Name = "lblBalance5";
            this.lblBalance5.AutoSize = true;
            this.lblBalance5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBalance5.Text = "Balance 5";
            // 
            // txtBalance5
            // 
            this.txtBalance5.Name = "txtBalance5";
            this.txtBalance5.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Text = "Fee Heads";
            // 
            // cmbTuitionFee
            // 
            this.cmbTuitionFee.Name = "cmbTuitionFee";
            this.cmbTuitionFee.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.AutoSize = true;
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label24.Text = "Tuition Fee";
            // 
            // label25
            // 
            this.label25.Name = "label25";
            this.label25.AutoSize = true;
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label25.Text = "Default Fee Type";
            // 
            // cmbFeeType
            // 
            this.cmbFeeType.Name = "cmbFeeType";
            this.cmbFeeType.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbMainMenu3
            // 
            this.cmbMainMenu3.Name = "cmbMainMenu3";
            this.cmbMainMenu3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.AutoSize = true;
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label26.Text = "Main Menu Expanded";
            // 
            // chkPrevYearCollections
            // 
            this.chkPrevYearCollections.Name = "chkPrevYearCollections";
            this.chkPrevYearCollections.AutoSize = true;
            this.chkPrevYearCollections.Text = "Previous Year Collections";
            // 
            // chkPunchingAndSms
            // 
            this.chkPunchingAndSms.Name = "chkPunchingAndSms";
            this.chkPunchingAndSms.AutoSize = true;
            this.chkPunchingAndSms.Text = "Punching && SMS";
            // 
            // chkSendInSms
            // 
            this.chkSendInSms.Name = "chkSendInSms";
            this.chkSendInSms.AutoSize = true;
            this.chkSendInSms.Text = "Send IN SMS";
            // 
            // chkSendOutSms
            // 
            this.chkSendOutSms.Name = "chkSendOutSms";
            this.chkSendOutSms.AutoSize = true;
            this.chkSendOutSms.Text = "Send OUT SMS";
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.AutoSize = true;
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label28.Text = "Punching && SMS";
            // 
            // label30
            // 
            this.label30.Name = "label30";
            this.label30.AutoSize = true;
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label30.Text = "Punching Timer Delay";
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.AutoSize = true;
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label29.Text = "SMS Timer Delay";
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.AutoSize = true;
            this.label31.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label31.Text = "(seconds)";
            // 
            // txtPunchingDelay
            // 
            this.txtPunchingDelay.Name = "txtPunchingDelay";
            this.txtPunchingDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtSmsDelay
            // 
            this.txtSmsDelay.Name = "txtSmsDelay";
            this.txtSmsDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblSmsHelp
            // 
            this.lblSmsHelp.Name = "lblSmsHelp";
            this.lblSmsHelp.AutoSize = true;
            this.lblSmsHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSmsHelp.Text = "";
            // 
            // chkEmpPunchingSms
            // 
            this.chkEmpPunchingSms.Name = "chkEmpPunchingSms";
            this.chkEmpPunchingSms.AutoSize = true;
            this.chkEmpPunchingSms.Text = "Employee Punching SMS";
            // 
            // dtpFrom6
            // 
            this.dtpFrom6.Name = "dtpFrom6";
            this.dtpFrom6.Size = new System.Drawing.Size(110, 20);
            // 
            // dtpTo6
            // 
            this.dtpTo6.Name = "dtpTo6";
            this.dtpTo6.Size = new System.Drawing.Size(110, 20);
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.AutoSize = true;
            this.label44.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label44.Text = "From";
            // 
            // btnSearch6
            // 
            this.btnSearch6.Name = "btnSearch6";
            this.btnSearch6.Size = new System.Drawing.Size(90, 27);
            this.btnSearch6.Text = "&Search";
            // 
            // label121
            // 
            this.label121.Name = "label121";
            this.label121.AutoSize = true;
            this.label121.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label121.Text = "To";
            // 
            // label102
            // 
            this.label102.Name = "label102";
            this.label102.AutoSize = true;
            this.label102.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label102.Text = "";
            // 
            // label103
            // 
            this.label103.Name = "label103";
            this.label103.AutoSize = true;
            this.label103.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label103.Text = "";
            // 
            // button20
            // 
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(90, 27);
            this.button20.Text = "&Close";
            // 
            // btnExcel6
            // 
            this.btnExcel6.Name = "btnExcel6";
            this.btnExcel6.Size = new System.Drawing.Size(90, 27);
            this.btnExcel6.Text = "&Excel";
            // 
            // g6
            // 
            this.g6.Name = "g6";
            this.g6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g6.AllowUserToDeleteRows = false;
            this.g6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g6.Columns.Add("col0", "S#");
            this.g6.Columns[0].Width = 50;
            this.g6.Columns.Add("col1", "Date");
            this.g6.Columns[1].Width = 100;
            this.g6.Columns.Add("col2", "User Id");
            this.g6.Columns[2].Width = 100;
            this.g6.Columns.Add("col3", "Name");
            this.g6.Columns[3].Width = 300;
            this.g6.Columns.Add("col4", "In");
            this.g6.Columns[4].Width = 120;
            this.g6.Columns.Add("col5", "Out");
            this.g6.Columns[5].Width = 120;
            this.g6.Columns.Add("col6", "Id");
            this.g6.Columns[6].Width = 50;
            this.g6.Columns[6].Visible = false;
            // 
            // txtEntryNo6
            // 
            this.txtEntryNo6.Name = "txtEntryNo6";
            this.txtEntryNo6.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label120
            // 
            this.label120.Name = "label120";
            this.label120.AutoSize = true;
            this.label120.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label120.Text = "Entry#";
            // 
            // label27
            // 
            this.label27.Name = "label27";
            this.label27.AutoSize = true;
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label27.Text = "Printing";
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.AutoSize = true;
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label32.Text = "Institution Type";
            // 
            // cmbInstitutionType
            // 
            this.cmbInstitutionType.Name = "cmbInstitutionType";
            this.cmbInstitutionType.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // chkRollNoEnabled
            // 
            this.chkRollNoEnabled.Name = "chkRollNoEnabled";
            this.chkRollNoEnabled.AutoSize = true;
            this.chkRollNoEnabled.Text = "Roll# Enabled";
            // 
            // tabMain
            // 
            this.tabMain.Name = "tabMain";
            this.tabMain.ColumnCount = 4;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tabMain.RowCount = 17;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.label5, 0, 0);
            this.tabMain.SetColumnSpan(this.label5, 4);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.label1, 0, 1);
            this.tabMain.Controls.Add(this.txtCourse, 1, 1);
            this.tabMain.Controls.Add(this.lblSemester, 2, 1);
            this.tabMain.Controls.Add(this.txtSemester, 3, 1);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblBatch, 0, 2);
            this.tabMain.Controls.Add(this.txtBatch, 1, 2);
            this.tabMain.Controls.Add(this.lblDivision, 2, 2);
            this.tabMain.Controls.Add(this.txtDivision, 3, 2);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblCurrency, 0, 3);
            this.tabMain.Controls.Add(this.txtCurrency, 1, 3);
            this.tabMain.Controls.Add(this.lblPeriod, 2, 3);
            this.tabMain.Controls.Add(this.txtPeriod, 3, 3);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblRegNo, 0, 4);
            this.tabMain.Controls.Add(this.txtRegNo, 1, 4);
            this.tabMain.Controls.Add(this.lblUsRNo, 2, 4);
            this.tabMain.Controls.Add(this.txtUsrNo, 3, 4);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.label23, 0, 5);
            this.tabMain.Controls.Add(this.txtUsrNoPrefix, 1, 5);
            this.tabMain.Controls.Add(this.lblRollNo, 2, 5);
            this.tabMain.Controls.Add(this.txtRollNo, 3, 5);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblClassNo, 0, 6);
            this.tabMain.Controls.Add(this.txtClassNo, 1, 6);
            this.tabMain.Controls.Add(this.lblClassTeacher, 2, 6);
            this.tabMain.Controls.Add(this.txtClassTeacher, 3, 6);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblMedium, 0, 7);
            this.tabMain.Controls.Add(this.cmbDfMedium, 1, 7);
            this.tabMain.Controls.Add(this.label20, 2, 7);
            this.tabMain.Controls.Add(this.cmbFinYear, 3, 7);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblDefaultAdmissionTo, 0, 8);
            this.tabMain.Controls.Add(this.cmbDfSemester, 1, 8);
            this.tabMain.Controls.Add(this.label21, 2, 8);
            this.tabMain.Controls.Add(this.cmbEntrySemester, 3, 8);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.label32, 0, 9);
            this.tabMain.Controls.Add(this.cmbInstitutionType, 1, 9);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.label7, 0, 10);
            this.tabMain.SetColumnSpan(this.label7, 4);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblExamType, 0, 11);
            this.tabMain.Controls.Add(this.cmbExamType, 1, 11);
            this.tabMain.Controls.Add(this.lblSession, 2, 11);
            this.tabMain.Controls.Add(this.cmbSession, 3, 11);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblMaxMark, 0, 12);
            this.tabMain.Controls.Add(this.txtMaxMark, 1, 12);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.label6, 0, 13);
            this.tabMain.SetColumnSpan(this.label6, 4);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.chkRegNoEnabled, 0, 14);
            this.tabMain.Controls.Add(this.chkRollNoEnabled, 1, 14);
            this.tabMain.Controls.Add(this.chkShowRegnNo, 2, 14);
            this.tabMain.Controls.Add(this.chkShowAdmnNo, 3, 14);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.chkStudentDoJ, 0, 15);
            this.tabMain.Controls.Add(this.chkUsrNoAuto, 1, 15);
            this.tabMain.Controls.Add(this.chkDirect2AdmissionRr, 2, 15);
            this.tabMain.Controls.Add(this.chkAllCompLabUser, 3, 15);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.tableLayoutPanel2, 0, 16);
            this.tabMain.SetColumnSpan(this.tableLayoutPanel2, 4);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.AutoScroll = true;
            this.tabMain.BackColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.Controls.Add(this.btnSubmit, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnHelp, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 2, 0);
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabMain2
            // 
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.ColumnCount = 4;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tabMain2.RowCount = 16;
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.label8, 0, 0);
            this.tabMain2.SetColumnSpan(this.label8, 4);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.lblPrevBatch, 0, 1);
            this.tabMain2.Controls.Add(this.cmbPrevBatch, 1, 1);
            this.tabMain2.Controls.Add(this.lblCurrentBatch, 2, 1);
            this.tabMain2.Controls.Add(this.cmbDfBatch, 3, 1);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.lblNextBatch, 0, 2);
            this.tabMain2.Controls.Add(this.cmbNextBatch, 1, 2);
            this.tabMain2.Controls.Add(this.lblSmsMinAmount, 2, 2);
            this.tabMain2.Controls.Add(this.txtSmsMinAmount, 3, 2);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.label2, 0, 3);
            this.tabMain2.SetColumnSpan(this.label2, 4);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.lblPromoteeAdmnFee1, 0, 4);
            this.tabMain2.Controls.Add(this.cmbPromoteeAdmnFee1, 1, 4);
            this.tabMain2.Controls.Add(this.lblcmbPromoteeAdmnFee2, 2, 4);
            this.tabMain2.Controls.Add(this.cmbPromoteeAdmnFee2, 3, 4);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.lblPromoteeAdmnFee3, 0, 5);
            this.tabMain2.Controls.Add(this.cmbPromoteeAdmnFee3, 1, 5);
            this.tabMain2.Controls.Add(this.label4, 2, 5);
            this.tabMain2.Controls.Add(this.cmbOldBalanceFee, 3, 5);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.label10, 0, 6);
            this.tabMain2.Controls.Add(this.cmbLabFee, 1, 6);
            this.tabMain2.Controls.Add(this.label11, 2, 6);
            this.tabMain2.Controls.Add(this.cmbVanFee, 3, 6);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.label12, 0, 7);
            this.tabMain2.Controls.Add(this.cmbHostelFee, 1, 7);
            this.tabMain2.Controls.Add(this.label24, 2, 7);
            this.tabMain2.Controls.Add(this.cmbTuitionFee, 3, 7);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.label25, 0, 8);
            this.tabMain2.Controls.Add(this.cmbFeeType, 1, 8);
            this.tabMain2.Controls.Add(this.label22, 2, 8);
            this.tabMain2.Controls.Add(this.cmbFeeViaAc, 3, 8);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.lblDueDateSame, 0, 9);
            this.tabMain2.Controls.Add(this.txtDueDateSame, 1, 9);
            this.tabMain2.Controls.Add(this.lblSalesMaxBalance, 2, 9);
            this.tabMain2.Controls.Add(this.txtSaleMaxBalance, 3, 9);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.label3, 0, 10);
            this.tabMain2.SetColumnSpan(this.label3, 4);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.lblBalance1, 0, 11);
            this.tabMain2.Controls.Add(this.txtBalance1, 1, 11);
            this.tabMain2.Controls.Add(this.lblBalance2, 2, 11);
            this.tabMain2.Controls.Add(this.txtBalance2, 3, 11);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.lblBalance3, 0, 12);
            this.tabMain2.Controls.Add(this.txtBalance3, 1, 12);
            this.tabMain2.Controls.Add(this.lblBalance4, 2, 12);
            this.tabMain2.Controls.Add(this.txtBalance4, 3, 12);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.lblBalance5, 0, 13);
            this.tabMain2.Controls.Add(this.txtBalance5, 1, 13);
            this.tabMain2.Controls.Add(this.label13, 2, 13);
            this.tabMain2.Controls.Add(this.label9, 3, 13);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.chkSameDueDate, 0, 14);
            this.tabMain2.Controls.Add(this.chkShowHostelFee, 1, 14);
            this.tabMain2.Controls.Add(this.chkPrevYearCollections, 2, 14);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.tableLayoutPanel3, 0, 15);
            this.tabMain2.SetColumnSpan(this.tableLayoutPanel3, 4);
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.AutoScroll = true;
            this.tabMain2.BackColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Controls.Add(this.btnSubmit2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnHelp2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnClose2, 2, 0);
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabMain3
            // 
            this.tabMain3.Name = "tabMain3";
            this.tabMain3.ColumnCount = 4;
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tabMain3.RowCount = 13;
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.label19, 0, 0);
            this.tabMain3.SetColumnSpan(this.label19, 4);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.label14, 0, 1);
            this.tabMain3.Controls.Add(this.cmbNationality, 1, 1);
            this.tabMain3.Controls.Add(this.label15, 2, 1);
            this.tabMain3.Controls.Add(this.cmbState, 3, 1);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.label16, 0, 2);
            this.tabMain3.Controls.Add(this.cmbCity, 1, 2);
            this.tabMain3.Controls.Add(this.label17, 2, 2);
            this.tabMain3.Controls.Add(this.cmbPlace, 3, 2);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.lblGrade, 0, 3);
            this.tabMain3.Controls.Add(this.cmbTaluk, 1, 3);
            this.tabMain3.Controls.Add(this.label26, 2, 3);
            this.tabMain3.Controls.Add(this.cmbMainMenu3, 3, 3);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.label18, 0, 4);
            this.tabMain3.Controls.Add(this.cmbLetter3, 1, 4);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.label27, 0, 5);
            this.tabMain3.SetColumnSpan(this.label27, 4);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.chkCashDeptPrintContinously, 0, 6);
            this.tabMain3.Controls.Add(this.chkCashDeptWinPrintBill, 1, 6);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.label28, 0, 7);
            this.tabMain3.SetColumnSpan(this.label28, 4);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.tableLayoutPanel1, 0, 8);
            this.tabMain3.SetColumnSpan(this.tableLayoutPanel1, 4);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.tableLayoutPanel4, 0, 9);
            this.tabMain3.SetColumnSpan(this.tableLayoutPanel4, 4);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.lblSmsHelp, 0, 10);
            this.tabMain3.SetColumnSpan(this.lblSmsHelp, 4);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.linkLabel1, 0, 11);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.tableLayoutPanel5, 0, 12);
            this.tabMain3.SetColumnSpan(this.tableLayoutPanel5, 4);
            this.tabMain3.Location = new System.Drawing.Point(10, 10);
            this.tabMain3.Size = new System.Drawing.Size(900, 520);
            this.tabMain3.AutoScroll = true;
            this.tabMain3.BackColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.chkPunchingAndSms, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkSendInSms, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkSendOutSms, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkEmpPunchingSms, 3, 0);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.Controls.Add(this.label30, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtPunchingDelay, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label29, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtSmsDelay, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label31, 4, 0);
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.Controls.Add(this.cmdOk, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cmdExit, 1, 0);
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabMain6
            // 
            this.tabMain6.Name = "tabMain6";
            this.tabMain6.ColumnCount = 1;
            this.tabMain6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain6.RowCount = 2;
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain6.Controls.Add(this.tableLayoutPanel20, 0, 0);
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain6.Controls.Add(this.g6, 0, 1);
            this.tabMain6.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.ColumnCount = 11;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.RowCount = 1;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.Controls.Add(this.label44, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.dtpFrom6, 1, 0);
            this.tableLayoutPanel20.Controls.Add(this.label121, 2, 0);
            this.tableLayoutPanel20.Controls.Add(this.dtpTo6, 3, 0);
            this.tableLayoutPanel20.Controls.Add(this.label120, 4, 0);
            this.tableLayoutPanel20.Controls.Add(this.txtEntryNo6, 5, 0);
            this.tableLayoutPanel20.Controls.Add(this.btnSearch6, 6, 0);
            this.tableLayoutPanel20.Controls.Add(this.btnExcel6, 7, 0);
            this.tableLayoutPanel20.Controls.Add(this.button20, 8, 0);
            this.tableLayoutPanel20.Controls.Add(this.label102, 9, 0);
            this.tableLayoutPanel20.Controls.Add(this.label103, 10, 0);
            this.tableLayoutPanel20.AutoSize = true;
            this.tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "General";
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Fees && Batches";
            this.tabPage2.Controls.Add(this.tabMain2);
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Defaults && Punching";
            this.tabPage3.Controls.Add(this.tabMain3);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Punchings";
            this.tabPage4.Controls.Add(this.tabMain6);
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            // 
            // SchoolSettings
            // 
            this.ClientSize = new System.Drawing.Size(940, 600);
            this.Controls.Add(this.tabControl1);
            this.Name = "SchoolSettings";
            this.Text = "School Settings";
            this.Load += new System.EventHandler(this.SchoolSettings_Load);
            this.btnExcel6.Click += new System.EventHandler(this.btnExcel6_Click);
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnSubmit2.Click += new System.EventHandler(this.btnSubmit2_Click);
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            this.cmbNationality.SelectedIndexChanged += new System.EventHandler(this.cmbNationality_SelectedIndexChanged);
            ((System.ComponentModel.ISupportInitialize)(this.g6)).EndInit();
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            this.tabMain6.ResumeLayout(false);
            this.tabMain6.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabMain3.ResumeLayout(false);
            this.tabMain3.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabMain2.ResumeLayout(false);
            this.tabMain2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
