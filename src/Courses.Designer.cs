namespace School
{
    partial class Courses
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSlNo = new System.Windows.Forms.TextBox();
            this.lblCourse = new System.Windows.Forms.Label();
            this.txtCourseName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBatchDuration = new System.Windows.Forms.TextBox();
            this.optSingleSubject = new System.Windows.Forms.RadioButton();
            this.optGroupSubject = new System.Windows.Forms.RadioButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnnClear1 = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSlNo2 = new System.Windows.Forms.TextBox();
            this.lblBatch = new System.Windows.Forms.Label();
            this.txtBatch = new System.Windows.Forms.TextBox();
            this.lblBatchHelp = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpDateFrom2 = new School.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpDateTo2 = new School.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDisplayOrder = new System.Windows.Forms.TextBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbBatch = new System.Windows.Forms.ComboBox();
            this.chkNew2 = new System.Windows.Forms.CheckBox();
            this.chkCreateSemester = new System.Windows.Forms.CheckBox();
            this.chkCreateDivision = new System.Windows.Forms.CheckBox();
            this.chkCurrentBatch2 = new System.Windows.Forms.CheckBox();
            this.btnAddBatch = new System.Windows.Forms.Button();
            this.btnEditBatch = new System.Windows.Forms.Button();
            this.btnRemoveBatch = new System.Windows.Forms.Button();
            this.btnClear2 = new System.Windows.Forms.Button();
            this.btnHelp1 = new System.Windows.Forms.Button();
            this.btnCloseBatch = new System.Windows.Forms.Button();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.lblSemester3 = new System.Windows.Forms.Label();
            this.txtSemester3 = new System.Windows.Forms.TextBox();
            this.lblAcronym3 = new System.Windows.Forms.Label();
            this.txtAcronym3 = new System.Windows.Forms.TextBox();
            this.lblDisplayOrder1 = new System.Windows.Forms.Label();
            this.txtDisplayOrder3 = new System.Windows.Forms.TextBox();
            this.lblNextSemester3 = new System.Windows.Forms.Label();
            this.cmbPrmoSem3 = new System.Windows.Forms.ComboBox();
            this.btnAddStandard = new System.Windows.Forms.Button();
            this.btnEditStandard = new System.Windows.Forms.Button();
            this.btnRemoveStandard = new System.Windows.Forms.Button();
            this.btnClear3 = new System.Windows.Forms.Button();
            this.btnHelpStandard = new System.Windows.Forms.Button();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbCourse4 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbBatch4 = new System.Windows.Forms.ComboBox();
            this.lblSemester4 = new System.Windows.Forms.Label();
            this.cmbSemester4 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpFrom4 = new School.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.dtpTo4 = new School.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSeatAlloted = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSeatFilled = new System.Windows.Forms.TextBox();
            this.chkCurrentBatch4 = new System.Windows.Forms.CheckBox();
            this.btnAddStd = new System.Windows.Forms.Button();
            this.btnEditStd = new System.Windows.Forms.Button();
            this.btnRemoveStd = new System.Windows.Forms.Button();
            this.btnClear4 = new System.Windows.Forms.Button();
            this.btnHelp2 = new System.Windows.Forms.Button();
            this.btnCloseStd = new System.Windows.Forms.Button();
            this.g4 = new System.Windows.Forms.DataGridView();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbSemester5 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbBatch5 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbCourse5 = new System.Windows.Forms.ComboBox();
            this.btnSearchBatch = new System.Windows.Forms.Button();
            this.lblDivision5 = new System.Windows.Forms.Label();
            this.cmbDivision5 = new System.Windows.Forms.ComboBox();
            this.btnNewDivision = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbBlock = new System.Windows.Forms.ComboBox();
            this.linlBlock = new System.Windows.Forms.LinkLabel();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbHallNo = new System.Windows.Forms.ComboBox();
            this.btnNewRoom = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbMedium = new System.Windows.Forms.ComboBox();
            this.btnMedium = new System.Windows.Forms.Button();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cmbEmpNo = new System.Windows.Forms.ComboBox();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label20 = new System.Windows.Forms.Label();
            this.txtStrength = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnAddDiv = new System.Windows.Forms.Button();
            this.btnEditDiv = new System.Windows.Forms.Button();
            this.btnRemoveDiv = new System.Windows.Forms.Button();
            this.btnClear5 = new System.Windows.Forms.Button();
            this.btnHelp3 = new System.Windows.Forms.Button();
            this.btnCloseDiv = new System.Windows.Forms.Button();
            this.g5 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g5)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Course";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Batch/Academic Year";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Standard Names";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tabPage4
            // 
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Standard Activation";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tabPage5
            // 
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Division";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Size = new System.Drawing.Size(130, 18);
            this.label1.Name = "label1";
            this.label1.Text = "S#/Display Order";
            // 
            // txtSlNo
            // 
            this.txtSlNo.Location = new System.Drawing.Point(150, 12);
            this.txtSlNo.Size = new System.Drawing.Size(80, 20);
            this.txtSlNo.Name = "txtSlNo";
            this.txtSlNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlNo_KeyPress);
            // 
            // lblCourse
            // 
            this.lblCourse.Location = new System.Drawing.Point(10, 45);
            this.lblCourse.Size = new System.Drawing.Size(130, 18);
            this.lblCourse.Name = "lblCourse";
            this.lblCourse.Text = "* Course";
            // 
            // txtCourseName
            // 
            this.txtCourseName.Location = new System.Drawing.Point(150, 42);
            this.txtCourseName.Size = new System.Drawing.Size(350, 20);
            this.txtCourseName.Name = "txtCourseName";
            this.txtCourseName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 75);
            this.label2.Size = new System.Drawing.Size(130, 18);
            this.label2.Name = "label2";
            this.label2.Text = "Batch Duration";
            // 
            // txtBatchDuration
            // 
            this.txtBatchDuration.Location = new System.Drawing.Point(150, 72);
            this.txtBatchDuration.Size = new System.Drawing.Size(80, 20);
            this.txtBatchDuration.Name = "txtBatchDuration";
            // 
            // optSingleSubject
            // 
            this.optSingleSubject.Location = new System.Drawing.Point(150, 102);
            this.optSingleSubject.Size = new System.Drawing.Size(160, 22);
            this.optSingleSubject.Name = "optSingleSubject";
            this.optSingleSubject.Text = "Single Subject";
            this.optSingleSubject.UseVisualStyleBackColor = true;
            // 
            // optGroupSubject
            // 
            this.optGroupSubject.Location = new System.Drawing.Point(320, 102);
            this.optGroupSubject.Size = new System.Drawing.Size(180, 22);
            this.optGroupSubject.Name = "optGroupSubject";
            this.optGroupSubject.Text = "Group of Subjects";
            this.optGroupSubject.UseVisualStyleBackColor = true;
            this.optGroupSubject.Checked = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(10, 210);
            this.btnAdd.Size = new System.Drawing.Size(90, 28);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "OK";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(106, 210);
            this.btnEdit.Size = new System.Drawing.Size(90, 28);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(202, 210);
            this.btnRemove.Size = new System.Drawing.Size(90, 28);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnnClear1
            // 
            this.btnnClear1.Location = new System.Drawing.Point(298, 210);
            this.btnnClear1.Size = new System.Drawing.Size(90, 28);
            this.btnnClear1.Name = "btnnClear1";
            this.btnnClear1.Text = "Clear";
            this.btnnClear1.UseVisualStyleBackColor = true;
            this.btnnClear1.Click += new System.EventHandler(this.btnnClear1_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(394, 210);
            this.btnHelp.Size = new System.Drawing.Size(90, 28);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(490, 210);
            this.btnSettings.Size = new System.Drawing.Size(90, 28);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(586, 210);
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // g1
            // 
            this.g1.Location = new System.Drawing.Point(10, 250);
            this.g1.Size = new System.Drawing.Size(960, 300);
            this.g1.Name = "g1";
            this.g1.AllowUserToAddRows = true;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g1.ReadOnly = true;
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 15);
            this.label3.Size = new System.Drawing.Size(130, 18);
            this.label3.Name = "label3";
            this.label3.Text = "S#";
            // 
            // txtSlNo2
            // 
            this.txtSlNo2.Location = new System.Drawing.Point(150, 12);
            this.txtSlNo2.Size = new System.Drawing.Size(80, 20);
            this.txtSlNo2.Name = "txtSlNo2";
            this.txtSlNo2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlNo_KeyPress);
            // 
            // lblBatch
            // 
            this.lblBatch.Location = new System.Drawing.Point(10, 45);
            this.lblBatch.Size = new System.Drawing.Size(130, 18);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Text = "* Batch";
            // 
            // txtBatch
            // 
            this.txtBatch.Location = new System.Drawing.Point(150, 42);
            this.txtBatch.Size = new System.Drawing.Size(120, 20);
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.MouseHover += new System.EventHandler(this.txtBatch_MouseHover);
            this.txtBatch.MouseLeave += new System.EventHandler(this.txtBatch_MouseLeave);
            // 
            // lblBatchHelp
            // 
            this.lblBatchHelp.Location = new System.Drawing.Point(280, 45);
            this.lblBatchHelp.Size = new System.Drawing.Size(420, 18);
            this.lblBatchHelp.Name = "lblBatchHelp";
            this.lblBatchHelp.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 75);
            this.label4.Size = new System.Drawing.Size(130, 18);
            this.label4.Name = "label4";
            this.label4.Text = "From";
            // 
            // dtpDateFrom2
            // 
            this.dtpDateFrom2.Location = new System.Drawing.Point(150, 72);
            this.dtpDateFrom2.Size = new System.Drawing.Size(120, 20);
            this.dtpDateFrom2.Name = "dtpDateFrom2";
            this.dtpDateFrom2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(290, 75);
            this.label5.Size = new System.Drawing.Size(40, 18);
            this.label5.Name = "label5";
            this.label5.Text = "To";
            // 
            // dtpDateTo2
            // 
            this.dtpDateTo2.Location = new System.Drawing.Point(330, 72);
            this.dtpDateTo2.Size = new System.Drawing.Size(120, 20);
            this.dtpDateTo2.Name = "dtpDateTo2";
            this.dtpDateTo2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 105);
            this.label6.Size = new System.Drawing.Size(130, 18);
            this.label6.Name = "label6";
            this.label6.Text = "Display Order";
            // 
            // txtDisplayOrder
            // 
            this.txtDisplayOrder.Location = new System.Drawing.Point(150, 102);
            this.txtDisplayOrder.Size = new System.Drawing.Size(80, 20);
            this.txtDisplayOrder.Name = "txtDisplayOrder";
            this.txtDisplayOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlNo_KeyPress);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(240, 105);
            this.linkLabel2.Size = new System.Drawing.Size(160, 18);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "Save Display Order";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 135);
            this.label7.Size = new System.Drawing.Size(130, 18);
            this.label7.Name = "label7";
            this.label7.Text = "Previous/Model Batch";
            // 
            // cmbBatch
            // 
            this.cmbBatch.Location = new System.Drawing.Point(150, 132);
            this.cmbBatch.Size = new System.Drawing.Size(120, 21);
            this.cmbBatch.Name = "cmbBatch";
            // 
            // chkNew2
            // 
            this.chkNew2.Location = new System.Drawing.Point(290, 132);
            this.chkNew2.Size = new System.Drawing.Size(250, 22);
            this.chkNew2.Name = "chkNew2";
            this.chkNew2.Text = "New [No Previous/Model Batch]";
            this.chkNew2.UseVisualStyleBackColor = true;
            // 
            // chkCreateSemester
            // 
            this.chkCreateSemester.Location = new System.Drawing.Point(10, 165);
            this.chkCreateSemester.Size = new System.Drawing.Size(230, 22);
            this.chkCreateSemester.Name = "chkCreateSemester";
            this.chkCreateSemester.Text = "Create Standards of Model Batch";
            this.chkCreateSemester.UseVisualStyleBackColor = true;
            // 
            // chkCreateDivision
            // 
            this.chkCreateDivision.Location = new System.Drawing.Point(250, 165);
            this.chkCreateDivision.Size = new System.Drawing.Size(200, 22);
            this.chkCreateDivision.Name = "chkCreateDivision";
            this.chkCreateDivision.Text = "Create Divisions also";
            this.chkCreateDivision.UseVisualStyleBackColor = true;
            this.chkCreateDivision.MouseHover += new System.EventHandler(this.chkCreateDivision_MouseHover);
            // 
            // chkCurrentBatch2
            // 
            this.chkCurrentBatch2.Location = new System.Drawing.Point(460, 165);
            this.chkCurrentBatch2.Size = new System.Drawing.Size(200, 22);
            this.chkCurrentBatch2.Name = "chkCurrentBatch2";
            this.chkCurrentBatch2.Text = "Set as Current Batch";
            this.chkCurrentBatch2.UseVisualStyleBackColor = true;
            // 
            // btnAddBatch
            // 
            this.btnAddBatch.Location = new System.Drawing.Point(10, 210);
            this.btnAddBatch.Size = new System.Drawing.Size(90, 28);
            this.btnAddBatch.Name = "btnAddBatch";
            this.btnAddBatch.Text = "OK";
            this.btnAddBatch.UseVisualStyleBackColor = true;
            this.btnAddBatch.Click += new System.EventHandler(this.btnAddBatch_Click);
            // 
            // btnEditBatch
            // 
            this.btnEditBatch.Location = new System.Drawing.Point(106, 210);
            this.btnEditBatch.Size = new System.Drawing.Size(90, 28);
            this.btnEditBatch.Name = "btnEditBatch";
            this.btnEditBatch.Text = "Edit";
            this.btnEditBatch.UseVisualStyleBackColor = true;
            this.btnEditBatch.Click += new System.EventHandler(this.btnAddBatch_Click);
            // 
            // btnRemoveBatch
            // 
            this.btnRemoveBatch.Location = new System.Drawing.Point(202, 210);
            this.btnRemoveBatch.Size = new System.Drawing.Size(90, 28);
            this.btnRemoveBatch.Name = "btnRemoveBatch";
            this.btnRemoveBatch.Text = "Remove";
            this.btnRemoveBatch.UseVisualStyleBackColor = true;
            this.btnRemoveBatch.Click += new System.EventHandler(this.btnRemoveBatch_Click);
            // 
            // btnClear2
            // 
            this.btnClear2.Location = new System.Drawing.Point(298, 210);
            this.btnClear2.Size = new System.Drawing.Size(90, 28);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Text = "Clear";
            this.btnClear2.UseVisualStyleBackColor = true;
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // btnHelp1
            // 
            this.btnHelp1.Location = new System.Drawing.Point(394, 210);
            this.btnHelp1.Size = new System.Drawing.Size(90, 28);
            this.btnHelp1.Name = "btnHelp1";
            this.btnHelp1.Text = "Help";
            this.btnHelp1.UseVisualStyleBackColor = true;
            this.btnHelp1.Click += new System.EventHandler(this.btnHelp1_Click);
            // 
            // btnCloseBatch
            // 
            this.btnCloseBatch.Location = new System.Drawing.Point(490, 210);
            this.btnCloseBatch.Size = new System.Drawing.Size(90, 28);
            this.btnCloseBatch.Name = "btnCloseBatch";
            this.btnCloseBatch.Text = "Close";
            this.btnCloseBatch.UseVisualStyleBackColor = true;
            this.btnCloseBatch.Click += new System.EventHandler(this.btnCloseBatch_Click);
            // 
            // g2
            // 
            this.g2.Location = new System.Drawing.Point(10, 250);
            this.g2.Size = new System.Drawing.Size(960, 300);
            this.g2.Name = "g2";
            this.g2.AllowUserToAddRows = true;
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g2.ReadOnly = true;
            this.g2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            // 
            // lblSemester3
            // 
            this.lblSemester3.Location = new System.Drawing.Point(10, 15);
            this.lblSemester3.Size = new System.Drawing.Size(130, 18);
            this.lblSemester3.Name = "lblSemester3";
            this.lblSemester3.Text = "* Standard";
            // 
            // txtSemester3
            // 
            this.txtSemester3.Location = new System.Drawing.Point(150, 12);
            this.txtSemester3.Size = new System.Drawing.Size(200, 20);
            this.txtSemester3.Name = "txtSemester3";
            this.txtSemester3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSemester_KeyPress);
            // 
            // lblAcronym3
            // 
            this.lblAcronym3.Location = new System.Drawing.Point(10, 45);
            this.lblAcronym3.Size = new System.Drawing.Size(130, 18);
            this.lblAcronym3.Name = "lblAcronym3";
            this.lblAcronym3.Text = "Short Form";
            // 
            // txtAcronym3
            // 
            this.txtAcronym3.Location = new System.Drawing.Point(150, 42);
            this.txtAcronym3.Size = new System.Drawing.Size(80, 20);
            this.txtAcronym3.Name = "txtAcronym3";
            this.txtAcronym3.MaxLength = 6;
            this.txtAcronym3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSemester_KeyPress);
            // 
            // lblDisplayOrder1
            // 
            this.lblDisplayOrder1.Location = new System.Drawing.Point(10, 75);
            this.lblDisplayOrder1.Size = new System.Drawing.Size(130, 18);
            this.lblDisplayOrder1.Name = "lblDisplayOrder1";
            this.lblDisplayOrder1.Text = "Display Order";
            // 
            // txtDisplayOrder3
            // 
            this.txtDisplayOrder3.Location = new System.Drawing.Point(150, 72);
            this.txtDisplayOrder3.Size = new System.Drawing.Size(80, 20);
            this.txtDisplayOrder3.Name = "txtDisplayOrder3";
            this.txtDisplayOrder3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlNo_KeyPress);
            // 
            // lblNextSemester3
            // 
            this.lblNextSemester3.Location = new System.Drawing.Point(10, 105);
            this.lblNextSemester3.Size = new System.Drawing.Size(130, 18);
            this.lblNextSemester3.Name = "lblNextSemester3";
            this.lblNextSemester3.Text = "Promoted To";
            // 
            // cmbPrmoSem3
            // 
            this.cmbPrmoSem3.Location = new System.Drawing.Point(150, 102);
            this.cmbPrmoSem3.Size = new System.Drawing.Size(200, 21);
            this.cmbPrmoSem3.Name = "cmbPrmoSem3";
            // 
            // btnAddStandard
            // 
            this.btnAddStandard.Location = new System.Drawing.Point(10, 210);
            this.btnAddStandard.Size = new System.Drawing.Size(90, 28);
            this.btnAddStandard.Name = "btnAddStandard";
            this.btnAddStandard.Text = "OK";
            this.btnAddStandard.UseVisualStyleBackColor = true;
            this.btnAddStandard.Click += new System.EventHandler(this.btnAddStandard_Click);
            // 
            // btnEditStandard
            // 
            this.btnEditStandard.Location = new System.Drawing.Point(106, 210);
            this.btnEditStandard.Size = new System.Drawing.Size(90, 28);
            this.btnEditStandard.Name = "btnEditStandard";
            this.btnEditStandard.Text = "Edit";
            this.btnEditStandard.UseVisualStyleBackColor = true;
            this.btnEditStandard.Click += new System.EventHandler(this.btnAddStandard_Click);
            // 
            // btnRemoveStandard
            // 
            this.btnRemoveStandard.Location = new System.Drawing.Point(202, 210);
            this.btnRemoveStandard.Size = new System.Drawing.Size(90, 28);
            this.btnRemoveStandard.Name = "btnRemoveStandard";
            this.btnRemoveStandard.Text = "Remove";
            this.btnRemoveStandard.UseVisualStyleBackColor = true;
            this.btnRemoveStandard.Click += new System.EventHandler(this.btnRemoveStandard_Click);
            // 
            // btnClear3
            // 
            this.btnClear3.Location = new System.Drawing.Point(298, 210);
            this.btnClear3.Size = new System.Drawing.Size(90, 28);
            this.btnClear3.Name = "btnClear3";
            this.btnClear3.Text = "Clear";
            this.btnClear3.UseVisualStyleBackColor = true;
            this.btnClear3.Click += new System.EventHandler(this.btnClear3_Click);
            // 
            // btnHelpStandard
            // 
            this.btnHelpStandard.Location = new System.Drawing.Point(394, 210);
            this.btnHelpStandard.Size = new System.Drawing.Size(90, 28);
            this.btnHelpStandard.Name = "btnHelpStandard";
            this.btnHelpStandard.Text = "Help";
            this.btnHelpStandard.UseVisualStyleBackColor = true;
            this.btnHelpStandard.Click += new System.EventHandler(this.btnHelpStandard_Click);
            // 
            // g3
            // 
            this.g3.Location = new System.Drawing.Point(10, 250);
            this.g3.Size = new System.Drawing.Size(960, 300);
            this.g3.Name = "g3";
            this.g3.AllowUserToAddRows = true;
            this.g3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g3.ReadOnly = true;
            this.g3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g3_CellClick_1);
            this.g3.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.g3_DataError);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 15);
            this.label8.Size = new System.Drawing.Size(130, 18);
            this.label8.Name = "label8";
            this.label8.Text = "* Course";
            // 
            // cmbCourse4
            // 
            this.cmbCourse4.Location = new System.Drawing.Point(150, 12);
            this.cmbCourse4.Size = new System.Drawing.Size(200, 21);
            this.cmbCourse4.Name = "cmbCourse4";
            this.cmbCourse4.SelectedIndexChanged += new System.EventHandler(this.cmbCourse4_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 45);
            this.label9.Size = new System.Drawing.Size(130, 18);
            this.label9.Name = "label9";
            this.label9.Text = "* Batch";
            // 
            // cmbBatch4
            // 
            this.cmbBatch4.Location = new System.Drawing.Point(150, 42);
            this.cmbBatch4.Size = new System.Drawing.Size(120, 21);
            this.cmbBatch4.Name = "cmbBatch4";
            this.cmbBatch4.SelectedIndexChanged += new System.EventHandler(this.cmbBatch4_SelectedIndexChanged);
            // 
            // lblSemester4
            // 
            this.lblSemester4.Location = new System.Drawing.Point(10, 75);
            this.lblSemester4.Size = new System.Drawing.Size(130, 18);
            this.lblSemester4.Name = "lblSemester4";
            this.lblSemester4.Text = "* Standard";
            // 
            // cmbSemester4
            // 
            this.cmbSemester4.Location = new System.Drawing.Point(150, 72);
            this.cmbSemester4.Size = new System.Drawing.Size(200, 21);
            this.cmbSemester4.Name = "cmbSemester4";
            this.cmbSemester4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSemester_KeyPress);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 105);
            this.label10.Size = new System.Drawing.Size(130, 18);
            this.label10.Name = "label10";
            this.label10.Text = "From";
            // 
            // dtpFrom4
            // 
            this.dtpFrom4.Location = new System.Drawing.Point(150, 102);
            this.dtpFrom4.Size = new System.Drawing.Size(120, 20);
            this.dtpFrom4.Name = "dtpFrom4";
            this.dtpFrom4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(290, 105);
            this.label11.Size = new System.Drawing.Size(40, 18);
            this.label11.Name = "label11";
            this.label11.Text = "To";
            // 
            // dtpTo4
            // 
            this.dtpTo4.Location = new System.Drawing.Point(330, 102);
            this.dtpTo4.Size = new System.Drawing.Size(120, 20);
            this.dtpTo4.Name = "dtpTo4";
            this.dtpTo4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 135);
            this.label12.Size = new System.Drawing.Size(130, 18);
            this.label12.Name = "label12";
            this.label12.Text = "Seats Allotted";
            // 
            // txtSeatAlloted
            // 
            this.txtSeatAlloted.Location = new System.Drawing.Point(150, 132);
            this.txtSeatAlloted.Size = new System.Drawing.Size(80, 20);
            this.txtSeatAlloted.Name = "txtSeatAlloted";
            this.txtSeatAlloted.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeatAlloted_KeyPress);
            this.txtSeatAlloted.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSeatAlloted_KeyUp);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(250, 135);
            this.label13.Size = new System.Drawing.Size(90, 18);
            this.label13.Name = "label13";
            this.label13.Text = "Seats Filled";
            // 
            // txtSeatFilled
            // 
            this.txtSeatFilled.Location = new System.Drawing.Point(340, 132);
            this.txtSeatFilled.Size = new System.Drawing.Size(80, 20);
            this.txtSeatFilled.Name = "txtSeatFilled";
            this.txtSeatFilled.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeatAlloted_KeyPress);
            this.txtSeatFilled.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSeatAlloted_KeyUp);
            // 
            // chkCurrentBatch4
            // 
            this.chkCurrentBatch4.Location = new System.Drawing.Point(150, 165);
            this.chkCurrentBatch4.Size = new System.Drawing.Size(250, 22);
            this.chkCurrentBatch4.Name = "chkCurrentBatch4";
            this.chkCurrentBatch4.Text = "Set as Current Batch of the Standard";
            this.chkCurrentBatch4.UseVisualStyleBackColor = true;
            // 
            // btnAddStd
            // 
            this.btnAddStd.Location = new System.Drawing.Point(10, 210);
            this.btnAddStd.Size = new System.Drawing.Size(90, 28);
            this.btnAddStd.Name = "btnAddStd";
            this.btnAddStd.Text = "OK";
            this.btnAddStd.UseVisualStyleBackColor = true;
            this.btnAddStd.Click += new System.EventHandler(this.btnAddStd_Click);
            // 
            // btnEditStd
            // 
            this.btnEditStd.Location = new System.Drawing.Point(106, 210);
            this.btnEditStd.Size = new System.Drawing.Size(90, 28);
            this.btnEditStd.Name = "btnEditStd";
            this.btnEditStd.Text = "Edit";
            this.btnEditStd.UseVisualStyleBackColor = true;
            this.btnEditStd.Click += new System.EventHandler(this.btnAddStd_Click);
            // 
            // btnRemoveStd
            // 
            this.btnRemoveStd.Location = new System.Drawing.Point(202, 210);
            this.btnRemoveStd.Size = new System.Drawing.Size(90, 28);
            this.btnRemoveStd.Name = "btnRemoveStd";
            this.btnRemoveStd.Text = "Remove";
            this.btnRemoveStd.UseVisualStyleBackColor = true;
            this.btnRemoveStd.Click += new System.EventHandler(this.btnRemoveStd_Click);
            // 
            // btnClear4
            // 
            this.btnClear4.Location = new System.Drawing.Point(298, 210);
            this.btnClear4.Size = new System.Drawing.Size(90, 28);
            this.btnClear4.Name = "btnClear4";
            this.btnClear4.Text = "Clear";
            this.btnClear4.UseVisualStyleBackColor = true;
            this.btnClear4.Click += new System.EventHandler(this.btnClear4_Click);
            // 
            // btnHelp2
            // 
            this.btnHelp2.Location = new System.Drawing.Point(394, 210);
            this.btnHelp2.Size = new System.Drawing.Size(90, 28);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.Text = "Help";
            this.btnHelp2.UseVisualStyleBackColor = true;
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp2_Click);
            // 
            // btnCloseStd
            // 
            this.btnCloseStd.Location = new System.Drawing.Point(490, 210);
            this.btnCloseStd.Size = new System.Drawing.Size(90, 28);
            this.btnCloseStd.Name = "btnCloseStd";
            this.btnCloseStd.Text = "Close";
            this.btnCloseStd.UseVisualStyleBackColor = true;
            this.btnCloseStd.Click += new System.EventHandler(this.btnCloseStd_Click);
            // 
            // g4
            // 
            this.g4.Location = new System.Drawing.Point(10, 250);
            this.g4.Size = new System.Drawing.Size(960, 300);
            this.g4.Name = "g4";
            this.g4.AllowUserToAddRows = true;
            this.g4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g4.ReadOnly = true;
            this.g4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g4.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g4_CellClick);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 15);
            this.label14.Size = new System.Drawing.Size(130, 18);
            this.label14.Name = "label14";
            this.label14.Text = "* Standard";
            // 
            // cmbSemester5
            // 
            this.cmbSemester5.Location = new System.Drawing.Point(150, 12);
            this.cmbSemester5.Size = new System.Drawing.Size(160, 21);
            this.cmbSemester5.Name = "cmbSemester5";
            this.cmbSemester5.SelectedIndexChanged += new System.EventHandler(this.cmbSemester5_SelectedIndexChanged);
            this.cmbSemester5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSemester_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(330, 15);
            this.label15.Size = new System.Drawing.Size(60, 18);
            this.label15.Name = "label15";
            this.label15.Text = "* Batch";
            // 
            // cmbBatch5
            // 
            this.cmbBatch5.Location = new System.Drawing.Point(390, 12);
            this.cmbBatch5.Size = new System.Drawing.Size(120, 21);
            this.cmbBatch5.Name = "cmbBatch5";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(530, 15);
            this.label16.Size = new System.Drawing.Size(60, 18);
            this.label16.Name = "label16";
            this.label16.Text = "* Course";
            // 
            // cmbCourse5
            // 
            this.cmbCourse5.Location = new System.Drawing.Point(590, 12);
            this.cmbCourse5.Size = new System.Drawing.Size(200, 21);
            this.cmbCourse5.Name = "cmbCourse5";
            // 
            // btnSearchBatch
            // 
            this.btnSearchBatch.Location = new System.Drawing.Point(800, 10);
            this.btnSearchBatch.Size = new System.Drawing.Size(80, 25);
            this.btnSearchBatch.Name = "btnSearchBatch";
            this.btnSearchBatch.Text = "Search";
            this.btnSearchBatch.UseVisualStyleBackColor = true;
            this.btnSearchBatch.Click += new System.EventHandler(this.btnSearchBatch_Click);
            // 
            // lblDivision5
            // 
            this.lblDivision5.Location = new System.Drawing.Point(10, 45);
            this.lblDivision5.Size = new System.Drawing.Size(130, 18);
            this.lblDivision5.Name = "lblDivision5";
            this.lblDivision5.Text = "* Division";
            // 
            // cmbDivision5
            // 
            this.cmbDivision5.Location = new System.Drawing.Point(150, 42);
            this.cmbDivision5.Size = new System.Drawing.Size(120, 21);
            this.cmbDivision5.Name = "cmbDivision5";
            // 
            // btnNewDivision
            // 
            this.btnNewDivision.Location = new System.Drawing.Point(275, 41);
            this.btnNewDivision.Size = new System.Drawing.Size(30, 23);
            this.btnNewDivision.Name = "btnNewDivision";
            this.btnNewDivision.Text = "+";
            this.btnNewDivision.UseVisualStyleBackColor = true;
            this.btnNewDivision.Click += new System.EventHandler(this.btnNewDivision_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(330, 45);
            this.label17.Size = new System.Drawing.Size(60, 18);
            this.label17.Name = "label17";
            this.label17.Text = "* Block";
            // 
            // cmbBlock
            // 
            this.cmbBlock.Location = new System.Drawing.Point(390, 42);
            this.cmbBlock.Size = new System.Drawing.Size(120, 21);
            this.cmbBlock.Name = "cmbBlock";
            this.cmbBlock.SelectedIndexChanged += new System.EventHandler(this.cmbBlock_SelectedIndexChanged);
            // 
            // linlBlock
            // 
            this.linlBlock.Location = new System.Drawing.Point(515, 45);
            this.linlBlock.Size = new System.Drawing.Size(70, 18);
            this.linlBlock.Name = "linlBlock";
            this.linlBlock.Text = "New Block";
            this.linlBlock.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linlBlock_LinkClicked);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(590, 45);
            this.label18.Size = new System.Drawing.Size(60, 18);
            this.label18.Name = "label18";
            this.label18.Text = "* Hall No";
            // 
            // cmbHallNo
            // 
            this.cmbHallNo.Location = new System.Drawing.Point(650, 42);
            this.cmbHallNo.Size = new System.Drawing.Size(100, 21);
            this.cmbHallNo.Name = "cmbHallNo";
            // 
            // btnNewRoom
            // 
            this.btnNewRoom.Location = new System.Drawing.Point(755, 41);
            this.btnNewRoom.Size = new System.Drawing.Size(30, 23);
            this.btnNewRoom.Name = "btnNewRoom";
            this.btnNewRoom.Text = "+";
            this.btnNewRoom.UseVisualStyleBackColor = true;
            this.btnNewRoom.Click += new System.EventHandler(this.btnNewRoom_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 75);
            this.label19.Size = new System.Drawing.Size(130, 18);
            this.label19.Name = "label19";
            this.label19.Text = "* Medium";
            // 
            // cmbMedium
            // 
            this.cmbMedium.Location = new System.Drawing.Point(150, 72);
            this.cmbMedium.Size = new System.Drawing.Size(120, 21);
            this.cmbMedium.Name = "cmbMedium";
            // 
            // btnMedium
            // 
            this.btnMedium.Location = new System.Drawing.Point(275, 71);
            this.btnMedium.Size = new System.Drawing.Size(30, 23);
            this.btnMedium.Name = "btnMedium";
            this.btnMedium.Text = "+";
            this.btnMedium.UseVisualStyleBackColor = true;
            this.btnMedium.Click += new System.EventHandler(this.btnMedium_Click);
            // 
            // lblEmployee
            // 
            this.lblEmployee.Location = new System.Drawing.Point(10, 105);
            this.lblEmployee.Size = new System.Drawing.Size(130, 18);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Text = "* Class Teacher";
            // 
            // cmbEmpNo
            // 
            this.cmbEmpNo.Location = new System.Drawing.Point(150, 102);
            this.cmbEmpNo.Size = new System.Drawing.Size(120, 21);
            this.cmbEmpNo.Name = "cmbEmpNo";
            this.cmbEmpNo.SelectedIndexChanged += new System.EventHandler(this.cmbEmpNo_SelectedIndexChanged);
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.Location = new System.Drawing.Point(280, 105);
            this.lblEmployeeName.Size = new System.Drawing.Size(250, 18);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Text = "";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(540, 105);
            this.linkLabel1.Size = new System.Drawing.Size(110, 18);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "New Employee";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 135);
            this.label20.Size = new System.Drawing.Size(130, 18);
            this.label20.Name = "label20";
            this.label20.Text = "Strength";
            // 
            // txtStrength
            // 
            this.txtStrength.Location = new System.Drawing.Point(150, 132);
            this.txtStrength.Size = new System.Drawing.Size(80, 20);
            this.txtStrength.Name = "txtStrength";
            this.txtStrength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStrength_KeyPress);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 165);
            this.label21.Size = new System.Drawing.Size(130, 18);
            this.label21.Name = "label21";
            this.label21.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(150, 162);
            this.txtRemarks.Size = new System.Drawing.Size(400, 20);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.MaxLength = 200;
            // 
            // btnAddDiv
            // 
            this.btnAddDiv.Location = new System.Drawing.Point(10, 210);
            this.btnAddDiv.Size = new System.Drawing.Size(90, 28);
            this.btnAddDiv.Name = "btnAddDiv";
            this.btnAddDiv.Text = "OK";
            this.btnAddDiv.UseVisualStyleBackColor = true;
            this.btnAddDiv.Click += new System.EventHandler(this.btnAddDiv_Click);
            // 
            // btnEditDiv
            // 
            this.btnEditDiv.Location = new System.Drawing.Point(106, 210);
            this.btnEditDiv.Size = new System.Drawing.Size(90, 28);
            this.btnEditDiv.Name = "btnEditDiv";
            this.btnEditDiv.Text = "Edit";
            this.btnEditDiv.UseVisualStyleBackColor = true;
            this.btnEditDiv.Click += new System.EventHandler(this.btnAddDiv_Click);
            // 
            // btnRemoveDiv
            // 
            this.btnRemoveDiv.Location = new System.Drawing.Point(202, 210);
            this.btnRemoveDiv.Size = new System.Drawing.Size(90, 28);
            this.btnRemoveDiv.Name = "btnRemoveDiv";
            this.btnRemoveDiv.Text = "Remove";
            this.btnRemoveDiv.UseVisualStyleBackColor = true;
            this.btnRemoveDiv.Click += new System.EventHandler(this.btnRemoveDiv_Click);
            // 
            // btnClear5
            // 
            this.btnClear5.Location = new System.Drawing.Point(298, 210);
            this.btnClear5.Size = new System.Drawing.Size(90, 28);
            this.btnClear5.Name = "btnClear5";
            this.btnClear5.Text = "Clear";
            this.btnClear5.UseVisualStyleBackColor = true;
            this.btnClear5.Click += new System.EventHandler(this.btnClear5_Click);
            // 
            // btnHelp3
            // 
            this.btnHelp3.Location = new System.Drawing.Point(394, 210);
            this.btnHelp3.Size = new System.Drawing.Size(90, 28);
            this.btnHelp3.Name = "btnHelp3";
            this.btnHelp3.Text = "Help";
            this.btnHelp3.UseVisualStyleBackColor = true;
            this.btnHelp3.Click += new System.EventHandler(this.btnHelp3_Click);
            // 
            // btnCloseDiv
            // 
            this.btnCloseDiv.Location = new System.Drawing.Point(490, 210);
            this.btnCloseDiv.Size = new System.Drawing.Size(90, 28);
            this.btnCloseDiv.Name = "btnCloseDiv";
            this.btnCloseDiv.Text = "Close";
            this.btnCloseDiv.UseVisualStyleBackColor = true;
            this.btnCloseDiv.Click += new System.EventHandler(this.btnCloseDiv_Click);
            // 
            // g5
            // 
            this.g5.Location = new System.Drawing.Point(10, 250);
            this.g5.Size = new System.Drawing.Size(960, 300);
            this.g5.Name = "g5";
            this.g5.AllowUserToAddRows = true;
            this.g5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g5.ReadOnly = true;
            this.g5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g5.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g5_CellClick);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtSlNo);
            this.tabPage1.Controls.Add(this.lblCourse);
            this.tabPage1.Controls.Add(this.txtCourseName);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtBatchDuration);
            this.tabPage1.Controls.Add(this.optSingleSubject);
            this.tabPage1.Controls.Add(this.optGroupSubject);
            this.tabPage1.Controls.Add(this.btnAdd);
            this.tabPage1.Controls.Add(this.btnEdit);
            this.tabPage1.Controls.Add(this.btnRemove);
            this.tabPage1.Controls.Add(this.btnnClear1);
            this.tabPage1.Controls.Add(this.btnHelp);
            this.tabPage1.Controls.Add(this.btnSettings);
            this.tabPage1.Controls.Add(this.btnClose);
            this.tabPage1.Controls.Add(this.g1);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.txtSlNo2);
            this.tabPage2.Controls.Add(this.lblBatch);
            this.tabPage2.Controls.Add(this.txtBatch);
            this.tabPage2.Controls.Add(this.lblBatchHelp);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.dtpDateFrom2);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.dtpDateTo2);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.txtDisplayOrder);
            this.tabPage2.Controls.Add(this.linkLabel2);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.cmbBatch);
            this.tabPage2.Controls.Add(this.chkNew2);
            this.tabPage2.Controls.Add(this.chkCreateSemester);
            this.tabPage2.Controls.Add(this.chkCreateDivision);
            this.tabPage2.Controls.Add(this.chkCurrentBatch2);
            this.tabPage2.Controls.Add(this.btnAddBatch);
            this.tabPage2.Controls.Add(this.btnEditBatch);
            this.tabPage2.Controls.Add(this.btnRemoveBatch);
            this.tabPage2.Controls.Add(this.btnClear2);
            this.tabPage2.Controls.Add(this.btnHelp1);
            this.tabPage2.Controls.Add(this.btnCloseBatch);
            this.tabPage2.Controls.Add(this.g2);
            this.tabPage3.Controls.Add(this.lblSemester3);
            this.tabPage3.Controls.Add(this.txtSemester3);
            this.tabPage3.Controls.Add(this.lblAcronym3);
            this.tabPage3.Controls.Add(this.txtAcronym3);
            this.tabPage3.Controls.Add(this.lblDisplayOrder1);
            this.tabPage3.Controls.Add(this.txtDisplayOrder3);
            this.tabPage3.Controls.Add(this.lblNextSemester3);
            this.tabPage3.Controls.Add(this.cmbPrmoSem3);
            this.tabPage3.Controls.Add(this.btnAddStandard);
            this.tabPage3.Controls.Add(this.btnEditStandard);
            this.tabPage3.Controls.Add(this.btnRemoveStandard);
            this.tabPage3.Controls.Add(this.btnClear3);
            this.tabPage3.Controls.Add(this.btnHelpStandard);
            this.tabPage3.Controls.Add(this.g3);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.cmbCourse4);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.cmbBatch4);
            this.tabPage4.Controls.Add(this.lblSemester4);
            this.tabPage4.Controls.Add(this.cmbSemester4);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.dtpFrom4);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.dtpTo4);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.txtSeatAlloted);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.txtSeatFilled);
            this.tabPage4.Controls.Add(this.chkCurrentBatch4);
            this.tabPage4.Controls.Add(this.btnAddStd);
            this.tabPage4.Controls.Add(this.btnEditStd);
            this.tabPage4.Controls.Add(this.btnRemoveStd);
            this.tabPage4.Controls.Add(this.btnClear4);
            this.tabPage4.Controls.Add(this.btnHelp2);
            this.tabPage4.Controls.Add(this.btnCloseStd);
            this.tabPage4.Controls.Add(this.g4);
            this.tabPage5.Controls.Add(this.label14);
            this.tabPage5.Controls.Add(this.cmbSemester5);
            this.tabPage5.Controls.Add(this.label15);
            this.tabPage5.Controls.Add(this.cmbBatch5);
            this.tabPage5.Controls.Add(this.label16);
            this.tabPage5.Controls.Add(this.cmbCourse5);
            this.tabPage5.Controls.Add(this.btnSearchBatch);
            this.tabPage5.Controls.Add(this.lblDivision5);
            this.tabPage5.Controls.Add(this.cmbDivision5);
            this.tabPage5.Controls.Add(this.btnNewDivision);
            this.tabPage5.Controls.Add(this.label17);
            this.tabPage5.Controls.Add(this.cmbBlock);
            this.tabPage5.Controls.Add(this.linlBlock);
            this.tabPage5.Controls.Add(this.label18);
            this.tabPage5.Controls.Add(this.cmbHallNo);
            this.tabPage5.Controls.Add(this.btnNewRoom);
            this.tabPage5.Controls.Add(this.label19);
            this.tabPage5.Controls.Add(this.cmbMedium);
            this.tabPage5.Controls.Add(this.btnMedium);
            this.tabPage5.Controls.Add(this.lblEmployee);
            this.tabPage5.Controls.Add(this.cmbEmpNo);
            this.tabPage5.Controls.Add(this.lblEmployeeName);
            this.tabPage5.Controls.Add(this.linkLabel1);
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Controls.Add(this.txtStrength);
            this.tabPage5.Controls.Add(this.label21);
            this.tabPage5.Controls.Add(this.txtRemarks);
            this.tabPage5.Controls.Add(this.btnAddDiv);
            this.tabPage5.Controls.Add(this.btnEditDiv);
            this.tabPage5.Controls.Add(this.btnRemoveDiv);
            this.tabPage5.Controls.Add(this.btnClear5);
            this.tabPage5.Controls.Add(this.btnHelp3);
            this.tabPage5.Controls.Add(this.btnCloseDiv);
            this.tabPage5.Controls.Add(this.g5);
            // 
            // Courses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Text = "Courses, Batches, Standards & Divisions";
            this.Controls.Add(this.tabControl1);
            this.Name = "Courses";
            this.Load += new System.EventHandler(this.Courses_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g5)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSlNo;
        private System.Windows.Forms.Label lblCourse;
        private System.Windows.Forms.TextBox txtCourseName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBatchDuration;
        private System.Windows.Forms.RadioButton optSingleSubject;
        private System.Windows.Forms.RadioButton optGroupSubject;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnnClear1;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSlNo2;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.TextBox txtBatch;
        private System.Windows.Forms.Label lblBatchHelp;
        private System.Windows.Forms.Label label4;
        private School.DateTimePicker dtpDateFrom2;
        private System.Windows.Forms.Label label5;
        private School.DateTimePicker dtpDateTo2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDisplayOrder;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbBatch;
        private System.Windows.Forms.CheckBox chkNew2;
        private System.Windows.Forms.CheckBox chkCreateSemester;
        private System.Windows.Forms.CheckBox chkCreateDivision;
        private System.Windows.Forms.CheckBox chkCurrentBatch2;
        private System.Windows.Forms.Button btnAddBatch;
        private System.Windows.Forms.Button btnEditBatch;
        private System.Windows.Forms.Button btnRemoveBatch;
        private System.Windows.Forms.Button btnClear2;
        private System.Windows.Forms.Button btnHelp1;
        private System.Windows.Forms.Button btnCloseBatch;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Label lblSemester3;
        private System.Windows.Forms.TextBox txtSemester3;
        private System.Windows.Forms.Label lblAcronym3;
        private System.Windows.Forms.TextBox txtAcronym3;
        private System.Windows.Forms.Label lblDisplayOrder1;
        private System.Windows.Forms.TextBox txtDisplayOrder3;
        private System.Windows.Forms.Label lblNextSemester3;
        private System.Windows.Forms.ComboBox cmbPrmoSem3;
        private System.Windows.Forms.Button btnAddStandard;
        private System.Windows.Forms.Button btnEditStandard;
        private System.Windows.Forms.Button btnRemoveStandard;
        private System.Windows.Forms.Button btnClear3;
        private System.Windows.Forms.Button btnHelpStandard;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbCourse4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbBatch4;
        private System.Windows.Forms.Label lblSemester4;
        private System.Windows.Forms.ComboBox cmbSemester4;
        private System.Windows.Forms.Label label10;
        private School.DateTimePicker dtpFrom4;
        private System.Windows.Forms.Label label11;
        private School.DateTimePicker dtpTo4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSeatAlloted;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtSeatFilled;
        private System.Windows.Forms.CheckBox chkCurrentBatch4;
        private System.Windows.Forms.Button btnAddStd;
        private System.Windows.Forms.Button btnEditStd;
        private System.Windows.Forms.Button btnRemoveStd;
        private System.Windows.Forms.Button btnClear4;
        private System.Windows.Forms.Button btnHelp2;
        private System.Windows.Forms.Button btnCloseStd;
        private System.Windows.Forms.DataGridView g4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbSemester5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbBatch5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbCourse5;
        private System.Windows.Forms.Button btnSearchBatch;
        private System.Windows.Forms.Label lblDivision5;
        private System.Windows.Forms.ComboBox cmbDivision5;
        private System.Windows.Forms.Button btnNewDivision;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbBlock;
        private System.Windows.Forms.LinkLabel linlBlock;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbHallNo;
        private System.Windows.Forms.Button btnNewRoom;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbMedium;
        private System.Windows.Forms.Button btnMedium;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.ComboBox cmbEmpNo;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtStrength;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnAddDiv;
        private System.Windows.Forms.Button btnEditDiv;
        private System.Windows.Forms.Button btnRemoveDiv;
        private System.Windows.Forms.Button btnClear5;
        private System.Windows.Forms.Button btnHelp3;
        private System.Windows.Forms.Button btnCloseDiv;
        private System.Windows.Forms.DataGridView g5;
    }
}
