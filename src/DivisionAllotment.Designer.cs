namespace School
{
    partial class DivisionAllotment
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.tabMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblHelp = new System.Windows.Forms.Label();
            this.tabBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lblSemester = new System.Windows.Forms.Label();
            this.cmbSemester = new System.Windows.Forms.ComboBox();
            this.lblBatch = new System.Windows.Forms.Label();
            this.cmbBatch = new System.Windows.Forms.ComboBox();
            this.lblCourse = new System.Windows.Forms.Label();
            this.cmbCourse = new System.Windows.Forms.ComboBox();
            this.btnBatchSearch = new System.Windows.Forms.Button();
            this.lblDivision = new System.Windows.Forms.Label();
            this.cmbDivision = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.optAll = new System.Windows.Forms.RadioButton();
            this.optAllotted = new System.Windows.Forms.RadioButton();
            this.optNotAlloted = new System.Windows.Forms.RadioButton();
            this.chkByClassNo = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lnkStudentReports = new System.Windows.Forms.LinkLabel();
            this.lblAddDivision = new System.Windows.Forms.Label();
            this.btnNewBus = new System.Windows.Forms.Button();
            this.lblFeeType = new System.Windows.Forms.Label();
            this.cmbFeeType = new System.Windows.Forms.ComboBox();
            this.lblDfFeetype = new System.Windows.Forms.Label();
            this.btnPlus = new System.Windows.Forms.Button();
            this.lblSlNo = new System.Windows.Forms.Label();
            this.lblUsrNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblGender = new System.Windows.Forms.Label();
            this.lblDob = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDivision2 = new System.Windows.Forms.Label();
            this.lblTfRate = new System.Windows.Forms.Label();
            this.lblClassNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSlNo = new System.Windows.Forms.TextBox();
            this.txtUsrNo = new System.Windows.Forms.TextBox();
            this.txtStudent = new System.Windows.Forms.TextBox();
            this.txtGender = new System.Windows.Forms.TextBox();
            this.txtDob = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.cmbDivision2 = new System.Windows.Forms.ComboBox();
            this.txtTfRate = new System.Windows.Forms.TextBox();
            this.txtClassNo = new System.Windows.Forms.TextBox();
            this.txtVanFee = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAddSingle = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnAddDivision = new System.Windows.Forms.Button();
            this.btnSame2PrevYr = new System.Windows.Forms.Button();
            this.btnAdmnFee = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.g22 = new System.Windows.Forms.DataGridView();
            this.tabMiddle2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblInstalment = new System.Windows.Forms.Label();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.lblFeeType2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPlus2 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblFee = new System.Windows.Forms.Label();
            this.lblFee2 = new System.Windows.Forms.Label();
            this.lblFee3 = new System.Windows.Forms.Label();
            this.lblFee4 = new System.Windows.Forms.Label();
            this.lblFee5 = new System.Windows.Forms.Label();
            this.lblFee6 = new System.Windows.Forms.Label();
            this.lblFee7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtInstallment2 = new System.Windows.Forms.TextBox();
            this.txtFee = new System.Windows.Forms.TextBox();
            this.txtFee2 = new System.Windows.Forms.TextBox();
            this.txtFee3 = new System.Windows.Forms.TextBox();
            this.txtFee4 = new System.Windows.Forms.TextBox();
            this.txtFee5 = new System.Windows.Forms.TextBox();
            this.txtFee6 = new System.Windows.Forms.TextBox();
            this.txtFee7 = new System.Windows.Forms.TextBox();
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblSemester3 = new System.Windows.Forms.Label();
            this.cmbSemester3 = new System.Windows.Forms.ComboBox();
            this.lblBatch3 = new System.Windows.Forms.Label();
            this.cmbBatch3 = new System.Windows.Forms.ComboBox();
            this.lblCourse3 = new System.Windows.Forms.Label();
            this.cmbCourse3 = new System.Windows.Forms.ComboBox();
            this.btnBatchSearch3 = new System.Windows.Forms.Button();
            this.lblDivision3 = new System.Windows.Forms.Label();
            this.cmbDivision3 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbFeeType3 = new System.Windows.Forms.ComboBox();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.btnToExcel3 = new System.Windows.Forms.Button();
            this.txtCaption3 = new System.Windows.Forms.TextBox();
            this.tabMain4 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbSemester4 = new System.Windows.Forms.ComboBox();
            this.cmbBatch4 = new System.Windows.Forms.ComboBox();
            this.cmbCourse4 = new System.Windows.Forms.ComboBox();
            this.cmbDivision4 = new System.Windows.Forms.ComboBox();
            this.chkByClassNo4 = new System.Windows.Forms.CheckBox();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.g4 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabMiddle.SuspendLayout();
            this.tabTop.SuspendLayout();
            this.tabBottom.SuspendLayout();
            this.tabMiddle2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabMain4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Size = new System.Drawing.Size(1100, 640);
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Division Allotment";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Student Installments";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Installment-wise Rates";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tabPage4
            // 
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Reports";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tabPage5
            // 
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Van Fee";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            // 
            // g1
            // 
            this.g1.Name = "g1";
            this.g1.AllowUserToAddRows = true;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.AllowUserToAddRows = false;
            this.g1.RowHeadersWidth = 30;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // tabMiddle
            // 
            this.tabMiddle.Name = "tabMiddle";
            this.tabMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabMiddle.Height = 50;
            this.tabMiddle.ColumnCount = 11;
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle.RowCount = 2;
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // 
            // tabTop
            // 
            this.tabTop.Name = "tabTop";
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop.Height = 64;
            this.tabTop.ColumnCount = 10;
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabTop.RowCount = 2;
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            // 
            // lblHelp
            // 
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Text = "";
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHelp.Height = 34;
            // 
            // tabBottom
            // 
            this.tabBottom.Name = "tabBottom";
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabBottom.Height = 38;
            this.tabBottom.ColumnCount = 10;
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabBottom.RowCount = 1;
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // lblSemester
            // 
            this.lblSemester.Name = "lblSemester";
            this.lblSemester.Text = "*Semester";
            this.lblSemester.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSemester.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSemester
            // 
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSemester.SelectedIndexChanged += new System.EventHandler(this.cmbSemester_SelectedIndexChanged);
            // 
            // lblBatch
            // 
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Text = "*Batch";
            this.lblBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBatch
            // 
            this.cmbBatch.Name = "cmbBatch";
            this.cmbBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblCourse
            // 
            this.lblCourse.Name = "lblCourse";
            this.lblCourse.Text = "*Course";
            this.lblCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCourse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCourse
            // 
            this.cmbCourse.Name = "cmbCourse";
            this.cmbCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btnBatchSearch
            // 
            this.btnBatchSearch.Name = "btnBatchSearch";
            this.btnBatchSearch.Text = "Refresh";
            this.btnBatchSearch.UseVisualStyleBackColor = true;
            this.btnBatchSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBatchSearch.Click += new System.EventHandler(this.btnBatchSearch_Click);
            // 
            // lblDivision
            // 
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Text = "Division";
            this.lblDivision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDivision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDivision
            // 
            this.cmbDivision.Name = "cmbDivision";
            this.cmbDivision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbDivision.SelectedIndexChanged += new System.EventHandler(this.cmbDivision_SelectedIndexChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Click += new System.EventHandler(this.cmbSemester_SelectedIndexChanged);
            // 
            // optAll
            // 
            this.optAll.Name = "optAll";
            this.optAll.Text = "All";
            this.optAll.UseVisualStyleBackColor = true;
            this.optAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optAll.Checked = true;
            // 
            // optAllotted
            // 
            this.optAllotted.Name = "optAllotted";
            this.optAllotted.Text = "Allotted";
            this.optAllotted.UseVisualStyleBackColor = true;
            this.optAllotted.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // optNotAlloted
            // 
            this.optNotAlloted.Name = "optNotAlloted";
            this.optNotAlloted.Text = "Not Allotted";
            this.optNotAlloted.UseVisualStyleBackColor = true;
            this.optNotAlloted.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // chkByClassNo
            // 
            this.chkByClassNo.Name = "chkByClassNo";
            this.chkByClassNo.Text = "By Class No";
            this.chkByClassNo.UseVisualStyleBackColor = true;
            this.chkByClassNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "Installments";
            this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // lnkStudentReports
            // 
            this.lnkStudentReports.Name = "lnkStudentReports";
            this.lnkStudentReports.Text = "Student Reports";
            this.lnkStudentReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkStudentReports.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblAddDivision
            // 
            this.lblAddDivision.Name = "lblAddDivision";
            this.lblAddDivision.Text = "Add Division";
            this.lblAddDivision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddDivision.ForeColor = System.Drawing.Color.Blue;
            this.lblAddDivision.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddDivision.Click += new System.EventHandler(this.lblAddDivision_Click);
            // 
            // btnNewBus
            // 
            this.btnNewBus.Name = "btnNewBus";
            this.btnNewBus.Text = "New Bus";
            this.btnNewBus.UseVisualStyleBackColor = true;
            this.btnNewBus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewBus.Visible = false;
            this.btnNewBus.Click += new System.EventHandler(this.btnNewBus_Click);
            // 
            // lblFeeType
            // 
            this.lblFeeType.Name = "lblFeeType";
            this.lblFeeType.Text = "Fee Type";
            this.lblFeeType.Visible = true;
            // 
            // cmbFeeType
            // 
            this.cmbFeeType.Name = "cmbFeeType";
            this.cmbFeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFeeType.SelectedIndexChanged += new System.EventHandler(this.cmbFeeType_SelectedIndexChanged);
            // 
            // lblDfFeetype
            // 
            this.lblDfFeetype.Name = "lblDfFeetype";
            this.lblDfFeetype.Text = "Rates of the Default Fee Type";
            // 
            // btnPlus
            // 
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Text = "+";
            this.btnPlus.UseVisualStyleBackColor = true;
            this.btnPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblSlNo
            // 
            this.lblSlNo.Name = "lblSlNo";
            this.lblSlNo.Text = "S#";
            this.lblSlNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblUsrNo
            // 
            this.lblUsrNo.Name = "lblUsrNo";
            this.lblUsrNo.Text = "Usr No";
            this.lblUsrNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Text = "Name";
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblGender
            // 
            this.lblGender.Name = "lblGender";
            this.lblGender.Text = "Gender";
            this.lblGender.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblDob
            // 
            this.lblDob.Name = "lblDob";
            this.lblDob.Text = "DoB";
            this.lblDob.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "Mobile";
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblDivision2
            // 
            this.lblDivision2.Name = "lblDivision2";
            this.lblDivision2.Text = "*Division";
            this.lblDivision2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblTfRate
            // 
            this.lblTfRate.Name = "lblTfRate";
            this.lblTfRate.Text = "T/Fee[%]";
            this.lblTfRate.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblClassNo
            // 
            this.lblClassNo.Name = "lblClassNo";
            this.lblClassNo.Text = "Class No";
            this.lblClassNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "Van Fee";
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtSlNo
            // 
            this.txtSlNo.Name = "txtSlNo";
            this.txtSlNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtUsrNo
            // 
            this.txtUsrNo.Name = "txtUsrNo";
            this.txtUsrNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtStudent
            // 
            this.txtStudent.Name = "txtStudent";
            this.txtStudent.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtGender
            // 
            this.txtGender.Name = "txtGender";
            this.txtGender.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtDob
            // 
            this.txtDob.Name = "txtDob";
            this.txtDob.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtMobile
            // 
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbDivision2
            // 
            this.cmbDivision2.Name = "cmbDivision2";
            this.cmbDivision2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbDivision2.SelectedIndexChanged += new System.EventHandler(this.cmbDivision2_SelectedIndexChanged);
            // 
            // txtTfRate
            // 
            this.txtTfRate.Name = "txtTfRate";
            this.txtTfRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTfRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAdmnNo_KeyUp);
            this.txtTfRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVanFee_KeyPress);
            this.txtTfRate.Enter += new System.EventHandler(this.txtClassNo_Enter);
            this.txtTfRate.Leave += new System.EventHandler(this.txtClassNo_Leave);
            // 
            // txtClassNo
            // 
            this.txtClassNo.Name = "txtClassNo";
            this.txtClassNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtClassNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAdmnNo_KeyUp);
            this.txtClassNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVanFee_KeyPress);
            this.txtClassNo.Enter += new System.EventHandler(this.txtClassNo_Enter);
            this.txtClassNo.Leave += new System.EventHandler(this.txtClassNo_Leave);
            // 
            // txtVanFee
            // 
            this.txtVanFee.Name = "txtVanFee";
            this.txtVanFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVanFee.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAdmnNo_KeyUp);
            this.txtVanFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVanFee_KeyPress);
            this.txtVanFee.Enter += new System.EventHandler(this.txtClassNo_Enter);
            this.txtVanFee.Leave += new System.EventHandler(this.txtClassNo_Leave);
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "OK [All]";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddSingle
            // 
            this.btnAddSingle.Name = "btnAddSingle";
            this.btnAddSingle.Text = "OK";
            this.btnAddSingle.UseVisualStyleBackColor = true;
            this.btnAddSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddSingle.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAll
            // 
            this.btnAll.Name = "btnAll";
            this.btnAll.Text = "All";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnAddDivision
            // 
            this.btnAddDivision.Name = "btnAddDivision";
            this.btnAddDivision.Text = "Add Division";
            this.btnAddDivision.UseVisualStyleBackColor = true;
            this.btnAddDivision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddDivision.Click += new System.EventHandler(this.lblAddDivision_Click);
            // 
            // btnSame2PrevYr
            // 
            this.btnSame2PrevYr.Name = "btnSame2PrevYr";
            this.btnSame2PrevYr.Text = "Same as Prev Year";
            this.btnSame2PrevYr.UseVisualStyleBackColor = true;
            this.btnSame2PrevYr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSame2PrevYr.Click += new System.EventHandler(this.btnSame2PrevYr_Click);
            // 
            // btnAdmnFee
            // 
            this.btnAdmnFee.Name = "btnAdmnFee";
            this.btnAdmnFee.Text = "Fee Collection";
            this.btnAdmnFee.UseVisualStyleBackColor = true;
            this.btnAdmnFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdmnFee.Click += new System.EventHandler(this.btnAdmnFee_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // g22
            // 
            this.g22.Name = "g22";
            this.g22.AllowUserToAddRows = true;
            this.g22.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g22.AllowUserToAddRows = false;
            this.g22.RowHeadersWidth = 30;
            this.g22.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g22_CellClick);
            // 
            // tabMiddle2
            // 
            this.tabMiddle2.Name = "tabMiddle2";
            this.tabMiddle2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabMiddle2.Height = 50;
            this.tabMiddle2.ColumnCount = 10;
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabMiddle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabMiddle2.RowCount = 2;
            this.tabMiddle2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMiddle2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // 
            // lblInstalment
            // 
            this.lblInstalment.Name = "lblInstalment";
            this.lblInstalment.Text = "Installments";
            this.lblInstalment.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInstalment.Height = 22;
            // 
            // g2
            // 
            this.g2.Name = "g2";
            this.g2.AllowUserToAddRows = true;
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.Dock = System.Windows.Forms.DockStyle.Top;
            this.g2.Height = 250;
            this.g2.AllowUserToAddRows = false;
            this.g2.ReadOnly = true;
            this.g2.RowHeadersWidth = 30;
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            // 
            // lblFeeType2
            // 
            this.lblFeeType2.Name = "lblFeeType2";
            this.lblFeeType2.Text = "";
            this.lblFeeType2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFeeType2.Height = 22;
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Height = 38;
            // 
            // btnPlus2
            // 
            this.btnPlus2.Name = "btnPlus2";
            this.btnPlus2.Text = "+";
            this.btnPlus2.UseVisualStyleBackColor = true;
            this.btnPlus2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Text = "Installment";
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblFee
            // 
            this.lblFee.Name = "lblFee";
            this.lblFee.Text = "Fee 1";
            this.lblFee.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblFee2
            // 
            this.lblFee2.Name = "lblFee2";
            this.lblFee2.Text = "Fee 2";
            this.lblFee2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblFee3
            // 
            this.lblFee3.Name = "lblFee3";
            this.lblFee3.Text = "Fee 3";
            this.lblFee3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblFee4
            // 
            this.lblFee4.Name = "lblFee4";
            this.lblFee4.Text = "Fee 4";
            this.lblFee4.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblFee5
            // 
            this.lblFee5.Name = "lblFee5";
            this.lblFee5.Text = "Fee 5";
            this.lblFee5.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblFee6
            // 
            this.lblFee6.Name = "lblFee6";
            this.lblFee6.Text = "Fee 6";
            this.lblFee6.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lblFee7
            // 
            this.lblFee7.Name = "lblFee7";
            this.lblFee7.Text = "Fee 7";
            this.lblFee7.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Text = "Remarks";
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtInstallment2
            // 
            this.txtInstallment2.Name = "txtInstallment2";
            this.txtInstallment2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInstallment2.ReadOnly = true;
            // 
            // txtFee
            // 
            this.txtFee.Name = "txtFee";
            this.txtFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFee.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCLab2_KeyUp);
            this.txtFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVanFee_KeyPress);
            this.txtFee.Enter += new System.EventHandler(this.txtClassNo_Enter);
            this.txtFee.Leave += new System.EventHandler(this.txtClassNo_Leave);
            // 
            // txtFee2
            // 
            this.txtFee2.Name = "txtFee2";
            this.txtFee2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFee2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCLab2_KeyUp);
            this.txtFee2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVanFee_KeyPress);
            this.txtFee2.Enter += new System.EventHandler(this.txtClassNo_Enter);
            this.txtFee2.Leave += new System.EventHandler(this.txtClassNo_Leave);
            // 
            // txtFee3
            // 
            this.txtFee3.Name = "txtFee3";
            this.txtFee3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFee3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCLab2_KeyUp);
            this.txtFee3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVanFee_KeyPress);
            this.txtFee3.Enter += new System.EventHandler(this.txtClassNo_Enter);
            this.txtFee3.Leave += new System.EventHandler(this.txtClassNo_Leave);
            // 
            // txtFee4
            // 
            this.txtFee4.Name = "txtFee4";
            this.txtFee4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFee4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCLab2_KeyUp);
            this.txtFee4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVanFee_KeyPress);
            this.txtFee4.Enter += new System.EventHandler(this.txtClassNo_Enter);
            this.txtFee4.Leave += new System.EventHandler(this.txtClassNo_Leave);
            // 
            // txtFee5
            // 
            this.txtFee5.Name = "txtFee5";
            this.txtFee5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFee5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCLab2_KeyUp);
            this.txtFee5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVanFee_KeyPress);
            this.txtFee5.Enter += new System.EventHandler(this.txtClassNo_Enter);
            this.txtFee5.Leave += new System.EventHandler(this.txtClassNo_Leave);
            // 
            // txtFee6
            // 
            this.txtFee6.Name = "txtFee6";
            this.txtFee6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFee6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCLab2_KeyUp);
            this.txtFee6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVanFee_KeyPress);
            this.txtFee6.Enter += new System.EventHandler(this.txtClassNo_Enter);
            this.txtFee6.Leave += new System.EventHandler(this.txtClassNo_Leave);
            // 
            // txtFee7
            // 
            this.txtFee7.Name = "txtFee7";
            this.txtFee7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFee7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCLab2_KeyUp);
            this.txtFee7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVanFee_KeyPress);
            this.txtFee7.Enter += new System.EventHandler(this.txtClassNo_Enter);
            this.txtFee7.Leave += new System.EventHandler(this.txtClassNo_Leave);
            // 
            // txtRemarks2
            // 
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks2.MaxLength = 200;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(6, 5);
            this.btnSubmit.Size = new System.Drawing.Size(110, 28);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Text = "OK";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(122, 5);
            this.button7.Size = new System.Drawing.Size(110, 28);
            this.button7.Name = "button7";
            this.button7.Text = "Help [Van Fee]";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(238, 5);
            this.button9.Size = new System.Drawing.Size(110, 28);
            this.button9.Name = "button9";
            this.button9.Text = "Help";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(354, 5);
            this.button8.Size = new System.Drawing.Size(110, 28);
            this.button8.Name = "button8";
            this.button8.Text = "Close";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // g3
            // 
            this.g3.Name = "g3";
            this.g3.AllowUserToAddRows = true;
            this.g3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g3.AllowUserToAddRows = false;
            this.g3.ReadOnly = true;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Height = 100;
            // 
            // lblSemester3
            // 
            this.lblSemester3.Location = new System.Drawing.Point(6, 8);
            this.lblSemester3.Size = new System.Drawing.Size(70, 18);
            this.lblSemester3.Name = "lblSemester3";
            this.lblSemester3.Text = "*Semester";
            this.lblSemester3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSemester3
            // 
            this.cmbSemester3.Location = new System.Drawing.Point(82, 8);
            this.cmbSemester3.Size = new System.Drawing.Size(130, 23);
            this.cmbSemester3.Name = "cmbSemester3";
            this.cmbSemester3.SelectedIndexChanged += new System.EventHandler(this.cmbSemester3_SelectedIndexChanged);
            // 
            // lblBatch3
            // 
            this.lblBatch3.Location = new System.Drawing.Point(218, 8);
            this.lblBatch3.Size = new System.Drawing.Size(70, 18);
            this.lblBatch3.Name = "lblBatch3";
            this.lblBatch3.Text = "*Batch";
            this.lblBatch3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBatch3
            // 
            this.cmbBatch3.Location = new System.Drawing.Point(294, 8);
            this.cmbBatch3.Size = new System.Drawing.Size(130, 23);
            this.cmbBatch3.Name = "cmbBatch3";
            // 
            // lblCourse3
            // 
            this.lblCourse3.Location = new System.Drawing.Point(430, 8);
            this.lblCourse3.Size = new System.Drawing.Size(70, 18);
            this.lblCourse3.Name = "lblCourse3";
            this.lblCourse3.Text = "*Course";
            this.lblCourse3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCourse3
            // 
            this.cmbCourse3.Location = new System.Drawing.Point(506, 8);
            this.cmbCourse3.Size = new System.Drawing.Size(130, 23);
            this.cmbCourse3.Name = "cmbCourse3";
            // 
            // btnBatchSearch3
            // 
            this.btnBatchSearch3.Location = new System.Drawing.Point(642, 8);
            this.btnBatchSearch3.Size = new System.Drawing.Size(90, 23);
            this.btnBatchSearch3.Name = "btnBatchSearch3";
            this.btnBatchSearch3.Text = "Refresh";
            this.btnBatchSearch3.UseVisualStyleBackColor = true;
            this.btnBatchSearch3.Click += new System.EventHandler(this.btnBatchSearch3_Click);
            // 
            // lblDivision3
            // 
            this.lblDivision3.Location = new System.Drawing.Point(6, 40);
            this.lblDivision3.Size = new System.Drawing.Size(70, 18);
            this.lblDivision3.Name = "lblDivision3";
            this.lblDivision3.Text = "Division";
            this.lblDivision3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDivision3
            // 
            this.cmbDivision3.Location = new System.Drawing.Point(82, 40);
            this.cmbDivision3.Size = new System.Drawing.Size(130, 23);
            this.cmbDivision3.Name = "cmbDivision3";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(218, 40);
            this.label6.Size = new System.Drawing.Size(70, 18);
            this.label6.Name = "label6";
            this.label6.Text = "Fee Type";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbFeeType3
            // 
            this.cmbFeeType3.Location = new System.Drawing.Point(294, 40);
            this.cmbFeeType3.Size = new System.Drawing.Size(130, 23);
            this.cmbFeeType3.Name = "cmbFeeType3";
            this.cmbFeeType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnSearch3
            // 
            this.btnSearch3.Location = new System.Drawing.Point(430, 40);
            this.btnSearch3.Size = new System.Drawing.Size(90, 23);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Text = "Search";
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // btnToExcel3
            // 
            this.btnToExcel3.Location = new System.Drawing.Point(526, 40);
            this.btnToExcel3.Size = new System.Drawing.Size(90, 23);
            this.btnToExcel3.Name = "btnToExcel3";
            this.btnToExcel3.Text = "To Excel";
            this.btnToExcel3.UseVisualStyleBackColor = true;
            this.btnToExcel3.Click += new System.EventHandler(this.btnToExcel3_Click);
            // 
            // txtCaption3
            // 
            this.txtCaption3.Location = new System.Drawing.Point(6, 70);
            this.txtCaption3.Size = new System.Drawing.Size(700, 20);
            this.txtCaption3.Name = "txtCaption3";
            this.txtCaption3.ReadOnly = true;
            // 
            // tabMain4
            // 
            this.tabMain4.Name = "tabMain4";
            this.tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain4.ColumnCount = 10;
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tabMain4.RowCount = 2;
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // cmbSemester4
            // 
            this.cmbSemester4.Name = "cmbSemester4";
            this.cmbSemester4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSemester4.SelectedIndexChanged += new System.EventHandler(this.cmbSemester4_SelectedIndexChanged);
            // 
            // cmbBatch4
            // 
            this.cmbBatch4.Name = "cmbBatch4";
            this.cmbBatch4.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbCourse4
            // 
            this.cmbCourse4.Name = "cmbCourse4";
            this.cmbCourse4.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // cmbDivision4
            // 
            this.cmbDivision4.Name = "cmbDivision4";
            this.cmbDivision4.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // chkByClassNo4
            // 
            this.chkByClassNo4.Name = "chkByClassNo4";
            this.chkByClassNo4.Text = "By Class No";
            this.chkByClassNo4.UseVisualStyleBackColor = true;
            this.chkByClassNo4.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btnSearch4
            // 
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.Text = "Search";
            this.btnSearch4.UseVisualStyleBackColor = true;
            this.btnSearch4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            // 
            // g4
            // 
            this.g4.Name = "g4";
            this.g4.AllowUserToAddRows = true;
            this.g4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g4.AllowUserToAddRows = false;
            this.g4.ReadOnly = true;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabPage1.Controls.Add(this.g1);
            this.tabPage1.Controls.Add(this.tabMiddle);
            this.tabPage1.Controls.Add(this.tabTop);
            this.tabPage1.Controls.Add(this.lblHelp);
            this.tabPage1.Controls.Add(this.tabBottom);
            this.tabTop.Controls.Add(this.lblSemester, 0, 0);
            this.tabTop.Controls.Add(this.cmbSemester, 1, 0);
            this.tabTop.Controls.Add(this.lblBatch, 2, 0);
            this.tabTop.Controls.Add(this.cmbBatch, 3, 0);
            this.tabTop.Controls.Add(this.lblCourse, 4, 0);
            this.tabTop.Controls.Add(this.cmbCourse, 5, 0);
            this.tabTop.Controls.Add(this.btnBatchSearch, 6, 0);
            this.tabTop.Controls.Add(this.lblDivision, 7, 0);
            this.tabTop.Controls.Add(this.cmbDivision, 8, 0);
            this.tabTop.Controls.Add(this.btnSearch, 9, 0);
            this.tabTop.Controls.Add(this.optAll, 0, 1);
            this.tabTop.Controls.Add(this.optAllotted, 1, 1);
            this.tabTop.Controls.Add(this.optNotAlloted, 2, 1);
            this.tabTop.Controls.Add(this.chkByClassNo, 3, 1);
            this.tabTop.Controls.Add(this.linkLabel1, 4, 1);
            this.tabTop.Controls.Add(this.lnkStudentReports, 5, 1);
            this.tabTop.Controls.Add(this.lblAddDivision, 6, 1);
            this.tabTop.Controls.Add(this.btnNewBus, 9, 1);
            this.tabMiddle.Controls.Add(this.btnPlus, 0, 1);
            this.tabMiddle.Controls.Add(this.lblSlNo, 1, 0);
            this.tabMiddle.Controls.Add(this.lblUsrNo, 2, 0);
            this.tabMiddle.Controls.Add(this.label1, 3, 0);
            this.tabMiddle.Controls.Add(this.lblGender, 4, 0);
            this.tabMiddle.Controls.Add(this.lblDob, 5, 0);
            this.tabMiddle.Controls.Add(this.label2, 6, 0);
            this.tabMiddle.Controls.Add(this.lblDivision2, 7, 0);
            this.tabMiddle.Controls.Add(this.lblTfRate, 8, 0);
            this.tabMiddle.Controls.Add(this.lblClassNo, 9, 0);
            this.tabMiddle.Controls.Add(this.label3, 10, 0);
            this.tabMiddle.Controls.Add(this.txtSlNo, 1, 1);
            this.tabMiddle.Controls.Add(this.txtUsrNo, 2, 1);
            this.tabMiddle.Controls.Add(this.txtStudent, 3, 1);
            this.tabMiddle.Controls.Add(this.txtGender, 4, 1);
            this.tabMiddle.Controls.Add(this.txtDob, 5, 1);
            this.tabMiddle.Controls.Add(this.txtMobile, 6, 1);
            this.tabMiddle.Controls.Add(this.cmbDivision2, 7, 1);
            this.tabMiddle.Controls.Add(this.txtTfRate, 8, 1);
            this.tabMiddle.Controls.Add(this.txtClassNo, 9, 1);
            this.tabMiddle.Controls.Add(this.txtVanFee, 10, 1);
            this.tabBottom.Controls.Add(this.btnAdd, 0, 0);
            this.tabBottom.Controls.Add(this.btnAddSingle, 1, 0);
            this.tabBottom.Controls.Add(this.btnAll, 2, 0);
            this.tabBottom.Controls.Add(this.btnAddDivision, 3, 0);
            this.tabBottom.Controls.Add(this.btnSame2PrevYr, 6, 0);
            this.tabBottom.Controls.Add(this.btnAdmnFee, 7, 0);
            this.tabBottom.Controls.Add(this.btnHelp, 8, 0);
            this.tabBottom.Controls.Add(this.button1, 9, 0);
            this.tabPage2.Controls.Add(this.g22);
            this.tabPage2.Controls.Add(this.tabMiddle2);
            this.tabPage2.Controls.Add(this.lblInstalment);
            this.tabPage2.Controls.Add(this.g2);
            this.tabPage2.Controls.Add(this.lblFeeType2);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabMiddle2.Controls.Add(this.btnPlus2, 0, 1);
            this.tabMiddle2.Controls.Add(this.label4, 1, 0);
            this.tabMiddle2.Controls.Add(this.lblFee, 2, 0);
            this.tabMiddle2.Controls.Add(this.lblFee2, 3, 0);
            this.tabMiddle2.Controls.Add(this.lblFee3, 4, 0);
            this.tabMiddle2.Controls.Add(this.lblFee4, 5, 0);
            this.tabMiddle2.Controls.Add(this.lblFee5, 6, 0);
            this.tabMiddle2.Controls.Add(this.lblFee6, 7, 0);
            this.tabMiddle2.Controls.Add(this.lblFee7, 8, 0);
            this.tabMiddle2.Controls.Add(this.label5, 9, 0);
            this.tabMiddle2.Controls.Add(this.txtInstallment2, 1, 1);
            this.tabMiddle2.Controls.Add(this.txtFee, 2, 1);
            this.tabMiddle2.Controls.Add(this.txtFee2, 3, 1);
            this.tabMiddle2.Controls.Add(this.txtFee3, 4, 1);
            this.tabMiddle2.Controls.Add(this.txtFee4, 5, 1);
            this.tabMiddle2.Controls.Add(this.txtFee5, 6, 1);
            this.tabMiddle2.Controls.Add(this.txtFee6, 7, 1);
            this.tabMiddle2.Controls.Add(this.txtFee7, 8, 1);
            this.tabMiddle2.Controls.Add(this.txtRemarks2, 9, 1);
            this.panel2.Controls.Add(this.btnSubmit);
            this.panel2.Controls.Add(this.button7);
            this.panel2.Controls.Add(this.button9);
            this.panel2.Controls.Add(this.button8);
            this.tabPage3.Controls.Add(this.g3);
            this.tabPage3.Controls.Add(this.panel3);
            this.panel3.Controls.Add(this.lblSemester3);
            this.panel3.Controls.Add(this.cmbSemester3);
            this.panel3.Controls.Add(this.lblBatch3);
            this.panel3.Controls.Add(this.cmbBatch3);
            this.panel3.Controls.Add(this.lblCourse3);
            this.panel3.Controls.Add(this.cmbCourse3);
            this.panel3.Controls.Add(this.btnBatchSearch3);
            this.panel3.Controls.Add(this.lblDivision3);
            this.panel3.Controls.Add(this.cmbDivision3);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.cmbFeeType3);
            this.panel3.Controls.Add(this.btnSearch3);
            this.panel3.Controls.Add(this.btnToExcel3);
            this.panel3.Controls.Add(this.txtCaption3);
            this.tabPage4.Controls.Add(this.tabMain4);
            this.tabMain4.Controls.Add(this.cmbSemester4, 0, 0);
            this.tabMain4.Controls.Add(this.cmbBatch4, 1, 0);
            this.tabMain4.Controls.Add(this.cmbCourse4, 2, 0);
            this.tabMain4.Controls.Add(this.cmbDivision4, 3, 0);
            this.tabMain4.Controls.Add(this.chkByClassNo4, 4, 0);
            this.tabMain4.Controls.Add(this.btnSearch4, 5, 0);
            this.tabMain4.Controls.Add(this.g4, 0, 1);
            this.tabMain4.SetColumnSpan(this.g4, 10);
            // 
            // DivisionAllotment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 640);
            this.Text = "Division Allotment";
            this.Controls.Add(this.tabControl1);
            this.Name = "DivisionAllotment";
            this.Load += new System.EventHandler(this.AdmissionMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabMiddle.ResumeLayout(false);
            this.tabTop.ResumeLayout(false);
            this.tabBottom.ResumeLayout(false);
            this.tabMiddle2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabMain4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.TableLayoutPanel tabMiddle;
        private System.Windows.Forms.TableLayoutPanel tabTop;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.TableLayoutPanel tabBottom;
        private System.Windows.Forms.Label lblSemester;
        private System.Windows.Forms.ComboBox cmbSemester;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.ComboBox cmbBatch;
        private System.Windows.Forms.Label lblCourse;
        private System.Windows.Forms.ComboBox cmbCourse;
        private System.Windows.Forms.Button btnBatchSearch;
        private System.Windows.Forms.Label lblDivision;
        private System.Windows.Forms.ComboBox cmbDivision;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.RadioButton optAll;
        private System.Windows.Forms.RadioButton optAllotted;
        private System.Windows.Forms.RadioButton optNotAlloted;
        private System.Windows.Forms.CheckBox chkByClassNo;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel lnkStudentReports;
        private System.Windows.Forms.Label lblAddDivision;
        private System.Windows.Forms.Button btnNewBus;
        private System.Windows.Forms.Label lblFeeType;
        private System.Windows.Forms.ComboBox cmbFeeType;
        private System.Windows.Forms.Label lblDfFeetype;
        private System.Windows.Forms.Button btnPlus;
        private System.Windows.Forms.Label lblSlNo;
        private System.Windows.Forms.Label lblUsrNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.Label lblDob;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblDivision2;
        private System.Windows.Forms.Label lblTfRate;
        private System.Windows.Forms.Label lblClassNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSlNo;
        private System.Windows.Forms.TextBox txtUsrNo;
        private System.Windows.Forms.TextBox txtStudent;
        private System.Windows.Forms.TextBox txtGender;
        private System.Windows.Forms.TextBox txtDob;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.ComboBox cmbDivision2;
        private System.Windows.Forms.TextBox txtTfRate;
        private System.Windows.Forms.TextBox txtClassNo;
        private System.Windows.Forms.TextBox txtVanFee;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAddSingle;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnAddDivision;
        private System.Windows.Forms.Button btnSame2PrevYr;
        private System.Windows.Forms.Button btnAdmnFee;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView g22;
        private System.Windows.Forms.TableLayoutPanel tabMiddle2;
        private System.Windows.Forms.Label lblInstalment;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Label lblFeeType2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnPlus2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblFee;
        private System.Windows.Forms.Label lblFee2;
        private System.Windows.Forms.Label lblFee3;
        private System.Windows.Forms.Label lblFee4;
        private System.Windows.Forms.Label lblFee5;
        private System.Windows.Forms.Label lblFee6;
        private System.Windows.Forms.Label lblFee7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtInstallment2;
        private System.Windows.Forms.TextBox txtFee;
        private System.Windows.Forms.TextBox txtFee2;
        private System.Windows.Forms.TextBox txtFee3;
        private System.Windows.Forms.TextBox txtFee4;
        private System.Windows.Forms.TextBox txtFee5;
        private System.Windows.Forms.TextBox txtFee6;
        private System.Windows.Forms.TextBox txtFee7;
        private System.Windows.Forms.TextBox txtRemarks2;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblSemester3;
        private System.Windows.Forms.ComboBox cmbSemester3;
        private System.Windows.Forms.Label lblBatch3;
        private System.Windows.Forms.ComboBox cmbBatch3;
        private System.Windows.Forms.Label lblCourse3;
        private System.Windows.Forms.ComboBox cmbCourse3;
        private System.Windows.Forms.Button btnBatchSearch3;
        private System.Windows.Forms.Label lblDivision3;
        private System.Windows.Forms.ComboBox cmbDivision3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbFeeType3;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.Button btnToExcel3;
        private System.Windows.Forms.TextBox txtCaption3;
        private System.Windows.Forms.TableLayoutPanel tabMain4;
        private System.Windows.Forms.ComboBox cmbSemester4;
        private System.Windows.Forms.ComboBox cmbBatch4;
        private System.Windows.Forms.ComboBox cmbCourse4;
        private System.Windows.Forms.ComboBox cmbDivision4;
        private System.Windows.Forms.CheckBox chkByClassNo4;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.DataGridView g4;
        System.Data.SqlClient.SqlCommand cmdR, cmdW, cmdT;
        bool formLoaded = false, askB4SavingSchool = false, oneto1SemesterToCourse = false;
        System.Windows.Forms.ToolStripProgressBar mainPgbar = new System.Windows.Forms.ToolStripProgressBar();
        // First column of g1 (S#) and of g22 (instalment).
        int sl = 0;
        int im = 0;
    }
}
