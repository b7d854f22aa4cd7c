namespace School
{
    partial class StudentRegistration
    {
        /// <summary>Creates the form's controls: one tab page per part of the registration, each a grid of
        /// captions and inputs with its buttons along the bottom.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUsrNo = new System.Windows.Forms.Label();
            this.txtUsrNo = new System.Windows.Forms.TextBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblSSNo = new System.Windows.Forms.Label();
            this.txtSsId = new System.Windows.Forms.TextBox();
            this.btnSearchSsId = new System.Windows.Forms.Button();
            this.lblRegnDate = new System.Windows.Forms.Label();
            this.dtpRegDate = new School.DateTimePicker();
            this.lblStudentName = new System.Windows.Forms.Label();
            this.txtStudentName = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.optMale = new System.Windows.Forms.RadioButton();
            this.optFemale = new System.Windows.Forms.RadioButton();
            this.lblDob = new System.Windows.Forms.Label();
            this.dtpDob = new School.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAge = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.cmbPob = new System.Windows.Forms.ComboBox();
            this.lnlNewPob = new System.Windows.Forms.LinkLabel();
            this.lblReligion = new System.Windows.Forms.Label();
            this.cmbReligion = new System.Windows.Forms.ComboBox();
            this.lblCaste = new System.Windows.Forms.Label();
            this.cmbCaste = new System.Windows.Forms.ComboBox();
            this.lnkNewCaste = new System.Windows.Forms.LinkLabel();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBloodGroup = new System.Windows.Forms.ComboBox();
            this.lnkNewBloodGroup = new System.Windows.Forms.LinkLabel();
            this.lblBatch = new System.Windows.Forms.Label();
            this.cmbBatch = new System.Windows.Forms.ComboBox();
            this.lnkNewBatch = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbAdmnMode = new System.Windows.Forms.ComboBox();
            this.lblStartUp = new System.Windows.Forms.Label();
            this.cmbSemester = new System.Windows.Forms.ComboBox();
            this.lblNowIn = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGuardian = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbRelation = new System.Windows.Forms.ComboBox();
            this.lblIdentificationMarks = new System.Windows.Forms.Label();
            this.txtBirthMark = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtHobbies = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.btnPhoto = new System.Windows.Forms.Button();
            this.chkPhotoRemove = new System.Windows.Forms.CheckBox();
            this.lnkDataEntry = new System.Windows.Forms.LinkLabel();
            this.btnDefaultStateEtc = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFathersName = new System.Windows.Forms.Label();
            this.txtFatherName = new System.Windows.Forms.TextBox();
            this.lblOccupationFather = new System.Windows.Forms.Label();
            this.cmbFoccupation = new System.Windows.Forms.ComboBox();
            this.lblMothersName = new System.Windows.Forms.Label();
            this.txtMotherName = new System.Windows.Forms.TextBox();
            this.lblOccupationMother = new System.Windows.Forms.Label();
            this.cmbMoccupation = new System.Windows.Forms.ComboBox();
            this.lblGaurdiansName = new System.Windows.Forms.Label();
            this.txtGuardian2 = new System.Windows.Forms.TextBox();
            this.lblRelation = new System.Windows.Forms.Label();
            this.cmbRelation2 = new System.Windows.Forms.ComboBox();
            this.lblPhoneNo = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblMobileSms = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.lblHelpMob = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.chkAsAbove = new System.Windows.Forms.CheckBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbCountry2 = new System.Windows.Forms.ComboBox();
            this.lblState3 = new System.Windows.Forms.Label();
            this.cmbState3 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbState32 = new System.Windows.Forms.ComboBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCity2 = new System.Windows.Forms.ComboBox();
            this.lblTaluk = new System.Windows.Forms.Label();
            this.cmbTaluk = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbTaluk2 = new System.Windows.Forms.ComboBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.cmbPlace = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbPlace2 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPin2 = new System.Windows.Forms.TextBox();
            this.btnNewEntry2F = new System.Windows.Forms.Button();
            this.chkDirect2AdmissionRr = new System.Windows.Forms.CheckBox();
            this.chkNewStudent = new System.Windows.Forms.CheckBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblHelp3 = new System.Windows.Forms.Label();
            this.btnAddAddress = new System.Windows.Forms.Button();
            this.btnEditAddress = new System.Windows.Forms.Button();
            this.btnRemoveAddress = new System.Windows.Forms.Button();
            this.btnClear3 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSemester4 = new System.Windows.Forms.Label();
            this.txtSemester4 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbBranch = new System.Windows.Forms.ComboBox();
            this.btnNewSubject = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.cmb2ndLanguage = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbSubject = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbSubject2 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtRemarks4 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtUniUserId = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtUniPwd = new System.Windows.Forms.TextBox();
            this.btnAddCourse = new System.Windows.Forms.Button();
            this.btnEditCourse = new System.Windows.Forms.Button();
            this.btnRemoveCourse = new System.Windows.Forms.Button();
            this.btnClear4 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbInstitution = new System.Windows.Forms.ComboBox();
            this.btnNewInstituion = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbAdmnMode5 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbQlfn = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbSubject5 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtRegnNo = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.btnNewMonth = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.txtTcNo = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.dtpTcDate = new School.DateTimePicker();
            this.label34 = new System.Windows.Forms.Label();
            this.txtRemarks5 = new System.Windows.Forms.TextBox();
            this.btnAddPrev = new System.Windows.Forms.Button();
            this.btnEditPrev = new System.Windows.Forms.Button();
            this.btnRemovePrev = new System.Windows.Forms.Button();
            this.btnClear5 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.grpMain4 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.lblStudent6 = new System.Windows.Forms.Label();
            this.lblNewUsrNo = new System.Windows.Forms.Label();
            this.txtNewUsrNo = new System.Windows.Forms.TextBox();
            this.btnChangeAdmnNo = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.tabMain7 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.txtStudentName7 = new System.Windows.Forms.TextBox();
            this.optIstLetter = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus7 = new System.Windows.Forms.ComboBox();
            this.btnSearchAll7 = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label36 = new System.Windows.Forms.Label();
            this.btnBrowse7 = new System.Windows.Forms.Button();
            this.gpbXL7 = new System.Windows.Forms.Label();
            this.btnReadExcel = new System.Windows.Forms.Button();
            this.g7 = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.opnPhotoFile = new System.Windows.Forms.OpenFileDialog();
            this.opnFile = new System.Windows.Forms.OpenFileDialog();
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
            this.tabPage1.Text = "Student";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // tabPage3
            //
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Parents & Address";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // tabPage4
            //
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Course Details";
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // tabPage5
            //
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Previous Institution/TC";
            this.tabPage5.UseVisualStyleBackColor = true;
            //
            // tabPage6
            //
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Change Regn No";
            this.tabPage6.UseVisualStyleBackColor = true;
            //
            // tabPage7
            //
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Find by Name/Import";
            this.tabPage7.UseVisualStyleBackColor = true;
            //
            // tabMain
            //
            this.tabMain.Name = "tabMain";
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ColumnCount = 6;
            this.tabMain.Padding = new System.Windows.Forms.Padding(6);
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowCount = 13;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // tableLayoutPanel6
            //
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel6.ColumnCount = 9;
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // lblUsrNo
            //
            this.lblUsrNo.Name = "lblUsrNo";
            this.lblUsrNo.Text = "* Admission No";
            this.lblUsrNo.AutoSize = true;
            this.lblUsrNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUsrNo.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtUsrNo
            //
            this.txtUsrNo.Name = "txtUsrNo";
            this.txtUsrNo.Width = 170;
            this.txtUsrNo.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // chkAuto
            //
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Text = "Auto";
            this.chkAuto.AutoSize = true;
            this.chkAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnSearch
            //
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.AutoSize = true;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblSSNo
            //
            this.lblSSNo.Name = "lblSSNo";
            this.lblSSNo.Text = "SS/Aadhaar No";
            this.lblSSNo.AutoSize = true;
            this.lblSSNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSSNo.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtSsId
            //
            this.txtSsId.Name = "txtSsId";
            this.txtSsId.Width = 170;
            this.txtSsId.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnSearchSsId
            //
            this.btnSearchSsId.Name = "btnSearchSsId";
            this.btnSearchSsId.Text = "Search";
            this.btnSearchSsId.UseVisualStyleBackColor = true;
            this.btnSearchSsId.AutoSize = true;
            this.btnSearchSsId.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblRegnDate
            //
            this.lblRegnDate.Name = "lblRegnDate";
            this.lblRegnDate.Text = "Regn Date";
            this.lblRegnDate.AutoSize = true;
            this.lblRegnDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRegnDate.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // dtpRegDate
            //
            this.dtpRegDate.Name = "dtpRegDate";
            this.dtpRegDate.Width = 130;
            this.dtpRegDate.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblStudentName
            //
            this.lblStudentName.Name = "lblStudentName";
            this.lblStudentName.Text = "* Student Name";
            this.lblStudentName.AutoSize = true;
            this.lblStudentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStudentName.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtStudentName
            //
            this.txtStudentName.Name = "txtStudentName";
            this.txtStudentName.Width = 170;
            this.txtStudentName.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label37
            //
            this.label37.Name = "label37";
            this.label37.Text = "Gender";
            this.label37.AutoSize = true;
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label37.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // optMale
            //
            this.optMale.Name = "optMale";
            this.optMale.Text = "Male";
            this.optMale.AutoSize = true;
            this.optMale.Checked = true;
            this.optMale.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // optFemale
            //
            this.optFemale.Name = "optFemale";
            this.optFemale.Text = "Female";
            this.optFemale.AutoSize = true;
            this.optFemale.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblDob
            //
            this.lblDob.Name = "lblDob";
            this.lblDob.Text = "Date of Birth";
            this.lblDob.AutoSize = true;
            this.lblDob.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDob.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // dtpDob
            //
            this.dtpDob.Name = "dtpDob";
            this.dtpDob.Width = 130;
            this.dtpDob.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label2
            //
            this.label2.Name = "label2";
            this.label2.Text = "Age";
            this.label2.AutoSize = true;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtAge
            //
            this.txtAge.Name = "txtAge";
            this.txtAge.ReadOnly = true;
            this.txtAge.Width = 170;
            this.txtAge.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label6
            //
            this.label6.Name = "label6";
            this.label6.Text = "Place of Birth";
            this.label6.AutoSize = true;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbState
            //
            this.cmbState.Name = "cmbState";
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Width = 170;
            this.cmbState.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbPob
            //
            this.cmbPob.Name = "cmbPob";
            this.cmbPob.FormattingEnabled = true;
            this.cmbPob.Width = 170;
            this.cmbPob.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lnlNewPob
            //
            this.lnlNewPob.Name = "lnlNewPob";
            this.lnlNewPob.Text = "New";
            this.lnlNewPob.AutoSize = true;
            this.lnlNewPob.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnlNewPob.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblReligion
            //
            this.lblReligion.Name = "lblReligion";
            this.lblReligion.Text = "Religion";
            this.lblReligion.AutoSize = true;
            this.lblReligion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReligion.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbReligion
            //
            this.cmbReligion.Name = "cmbReligion";
            this.cmbReligion.FormattingEnabled = true;
            this.cmbReligion.Width = 170;
            this.cmbReligion.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblCaste
            //
            this.lblCaste.Name = "lblCaste";
            this.lblCaste.Text = "Caste";
            this.lblCaste.AutoSize = true;
            this.lblCaste.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaste.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbCaste
            //
            this.cmbCaste.Name = "cmbCaste";
            this.cmbCaste.FormattingEnabled = true;
            this.cmbCaste.Width = 170;
            this.cmbCaste.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lnkNewCaste
            //
            this.lnkNewCaste.Name = "lnkNewCaste";
            this.lnkNewCaste.Text = "New";
            this.lnkNewCaste.AutoSize = true;
            this.lnkNewCaste.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkNewCaste.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblCategory
            //
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "Category";
            this.lblCategory.AutoSize = true;
            this.lblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbCategory
            //
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Width = 170;
            this.cmbCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label3
            //
            this.label3.Name = "label3";
            this.label3.Text = "Blood Group";
            this.label3.AutoSize = true;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbBloodGroup
            //
            this.cmbBloodGroup.Name = "cmbBloodGroup";
            this.cmbBloodGroup.FormattingEnabled = true;
            this.cmbBloodGroup.Width = 170;
            this.cmbBloodGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lnkNewBloodGroup
            //
            this.lnkNewBloodGroup.Name = "lnkNewBloodGroup";
            this.lnkNewBloodGroup.Text = "New";
            this.lnkNewBloodGroup.AutoSize = true;
            this.lnkNewBloodGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkNewBloodGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblBatch
            //
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Text = "Year of Study";
            this.lblBatch.AutoSize = true;
            this.lblBatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbBatch
            //
            this.cmbBatch.Name = "cmbBatch";
            this.cmbBatch.FormattingEnabled = true;
            this.cmbBatch.Width = 170;
            this.cmbBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lnkNewBatch
            //
            this.lnkNewBatch.Name = "lnkNewBatch";
            this.lnkNewBatch.Text = "New";
            this.lnkNewBatch.AutoSize = true;
            this.lnkNewBatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkNewBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label5
            //
            this.label5.Name = "label5";
            this.label5.Text = "Admission Mode";
            this.label5.AutoSize = true;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbAdmnMode
            //
            this.cmbAdmnMode.Name = "cmbAdmnMode";
            this.cmbAdmnMode.FormattingEnabled = true;
            this.cmbAdmnMode.Width = 170;
            this.cmbAdmnMode.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblStartUp
            //
            this.lblStartUp.Name = "lblStartUp";
            this.lblStartUp.Text = "* Start Up";
            this.lblStartUp.AutoSize = true;
            this.lblStartUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStartUp.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbSemester
            //
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.FormattingEnabled = true;
            this.cmbSemester.Width = 170;
            this.cmbSemester.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblNowIn
            //
            this.lblNowIn.Name = "lblNowIn";
            this.lblNowIn.Text = "Now in ";
            this.lblNowIn.AutoSize = true;
            this.lblNowIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNowIn.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label1
            //
            this.label1.Name = "label1";
            this.label1.Text = "* Guardian";
            this.label1.AutoSize = true;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtGuardian
            //
            this.txtGuardian.Name = "txtGuardian";
            this.txtGuardian.Width = 170;
            this.txtGuardian.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label40
            //
            this.label40.Name = "label40";
            this.label40.Text = "Relation";
            this.label40.AutoSize = true;
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label40.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbRelation
            //
            this.cmbRelation.Name = "cmbRelation";
            this.cmbRelation.FormattingEnabled = true;
            this.cmbRelation.Width = 170;
            this.cmbRelation.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblIdentificationMarks
            //
            this.lblIdentificationMarks.Name = "lblIdentificationMarks";
            this.lblIdentificationMarks.Text = "Identification Marks";
            this.lblIdentificationMarks.AutoSize = true;
            this.lblIdentificationMarks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIdentificationMarks.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtBirthMark
            //
            this.txtBirthMark.Name = "txtBirthMark";
            this.txtBirthMark.Width = 170;
            this.txtBirthMark.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label29
            //
            this.label29.Name = "label29";
            this.label29.Text = "Hobbies";
            this.label29.AutoSize = true;
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtHobbies
            //
            this.txtHobbies.Name = "txtHobbies";
            this.txtHobbies.Width = 170;
            this.txtHobbies.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblRemarks
            //
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtRemarks
            //
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Width = 170;
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label4
            //
            this.label4.Name = "label4";
            this.label4.Text = "Print Title";
            this.label4.AutoSize = true;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtTitle
            //
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Width = 170;
            this.txtTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // tableLayoutPanel7
            //
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.RowCount = 3;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // picPhoto
            //
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPhoto.Size = new System.Drawing.Size(110, 120);
            //
            // btnPhoto
            //
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Text = "Photo..";
            this.btnPhoto.UseVisualStyleBackColor = true;
            this.btnPhoto.AutoSize = true;
            this.btnPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // chkPhotoRemove
            //
            this.chkPhotoRemove.Name = "chkPhotoRemove";
            this.chkPhotoRemove.Text = "Remove Photo";
            this.chkPhotoRemove.AutoSize = true;
            this.chkPhotoRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lnkDataEntry
            //
            this.lnkDataEntry.Name = "lnkDataEntry";
            this.lnkDataEntry.Text = "General Help";
            this.lnkDataEntry.AutoSize = true;
            this.lnkDataEntry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkDataEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnDefaultStateEtc
            //
            this.btnDefaultStateEtc.Name = "btnDefaultStateEtc";
            this.btnDefaultStateEtc.Text = "D/f Values";
            this.btnDefaultStateEtc.UseVisualStyleBackColor = true;
            this.btnDefaultStateEtc.AutoSize = true;
            this.btnDefaultStateEtc.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnAdd
            //
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.AutoSize = true;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnEdit
            //
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.AutoSize = true;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnRemove
            //
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.AutoSize = true;
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnClear
            //
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.AutoSize = true;
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnPrint
            //
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.AutoSize = true;
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // button9
            //
            this.button9.Name = "button9";
            this.button9.Text = "Reports";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.AutoSize = true;
            this.button9.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnHelp
            //
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.AutoSize = true;
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnClose
            //
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.AutoSize = true;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // tabMain2
            //
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.ColumnCount = 6;
            this.tabMain2.Padding = new System.Windows.Forms.Padding(6);
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowCount = 15;
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // tableLayoutPanel8
            //
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel8.ColumnCount = 8;
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // lblFathersName
            //
            this.lblFathersName.Name = "lblFathersName";
            this.lblFathersName.Text = "Father's Name";
            this.lblFathersName.AutoSize = true;
            this.lblFathersName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFathersName.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtFatherName
            //
            this.txtFatherName.Name = "txtFatherName";
            this.txtFatherName.Width = 170;
            this.txtFatherName.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblOccupationFather
            //
            this.lblOccupationFather.Name = "lblOccupationFather";
            this.lblOccupationFather.Text = "Occupation";
            this.lblOccupationFather.AutoSize = true;
            this.lblOccupationFather.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOccupationFather.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbFoccupation
            //
            this.cmbFoccupation.Name = "cmbFoccupation";
            this.cmbFoccupation.FormattingEnabled = true;
            this.cmbFoccupation.Width = 170;
            this.cmbFoccupation.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblMothersName
            //
            this.lblMothersName.Name = "lblMothersName";
            this.lblMothersName.Text = "Mother's Name";
            this.lblMothersName.AutoSize = true;
            this.lblMothersName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMothersName.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtMotherName
            //
            this.txtMotherName.Name = "txtMotherName";
            this.txtMotherName.Width = 170;
            this.txtMotherName.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblOccupationMother
            //
            this.lblOccupationMother.Name = "lblOccupationMother";
            this.lblOccupationMother.Text = "Occupation";
            this.lblOccupationMother.AutoSize = true;
            this.lblOccupationMother.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOccupationMother.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbMoccupation
            //
            this.cmbMoccupation.Name = "cmbMoccupation";
            this.cmbMoccupation.FormattingEnabled = true;
            this.cmbMoccupation.Width = 170;
            this.cmbMoccupation.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblGaurdiansName
            //
            this.lblGaurdiansName.Name = "lblGaurdiansName";
            this.lblGaurdiansName.Text = "* Guardian's Name";
            this.lblGaurdiansName.AutoSize = true;
            this.lblGaurdiansName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGaurdiansName.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtGuardian2
            //
            this.txtGuardian2.Name = "txtGuardian2";
            this.txtGuardian2.Width = 170;
            this.txtGuardian2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblRelation
            //
            this.lblRelation.Name = "lblRelation";
            this.lblRelation.Text = "Relation";
            this.lblRelation.AutoSize = true;
            this.lblRelation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRelation.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbRelation2
            //
            this.cmbRelation2.Name = "cmbRelation2";
            this.cmbRelation2.FormattingEnabled = true;
            this.cmbRelation2.Width = 170;
            this.cmbRelation2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblPhoneNo
            //
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Text = "Phone";
            this.lblPhoneNo.AutoSize = true;
            this.lblPhoneNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPhoneNo.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtPhone
            //
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Width = 170;
            this.txtPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblMobileSms
            //
            this.lblMobileSms.Name = "lblMobileSms";
            this.lblMobileSms.Text = "Mobile [SMS]";
            this.lblMobileSms.AutoSize = true;
            this.lblMobileSms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMobileSms.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtMobile
            //
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Width = 170;
            this.txtMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMobile.MaxLength = 15;
            //
            // lblHelpMob
            //
            this.lblHelpMob.Name = "lblHelpMob";
            this.lblHelpMob.Text = "10 digits";
            this.lblHelpMob.AutoSize = true;
            this.lblHelpMob.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelpMob.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label41
            //
            this.label41.Name = "label41";
            this.label41.Text = "PERMANENT ADDRESS";
            this.label41.AutoSize = true;
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label41.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label42
            //
            this.label42.Name = "label42";
            this.label42.Text = "COMMUNICATION ADDRESS";
            this.label42.AutoSize = true;
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label42.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // chkAsAbove
            //
            this.chkAsAbove.Name = "chkAsAbove";
            this.chkAsAbove.Text = "As Above";
            this.chkAsAbove.AutoSize = true;
            this.chkAsAbove.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblAddress
            //
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "* Address";
            this.lblAddress.AutoSize = true;
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtAddress
            //
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Multiline = true;
            this.txtAddress.Height = 40;
            this.txtAddress.Width = 170;
            this.txtAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label11
            //
            this.label11.Name = "label11";
            this.label11.Text = "* Address";
            this.label11.AutoSize = true;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtAddress2
            //
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Multiline = true;
            this.txtAddress2.Height = 40;
            this.txtAddress2.Width = 170;
            this.txtAddress2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblCountry
            //
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Text = "Country";
            this.lblCountry.AutoSize = true;
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbCountry
            //
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Width = 170;
            this.cmbCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label14
            //
            this.label14.Name = "label14";
            this.label14.Text = "Country";
            this.label14.AutoSize = true;
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbCountry2
            //
            this.cmbCountry2.Name = "cmbCountry2";
            this.cmbCountry2.FormattingEnabled = true;
            this.cmbCountry2.Width = 170;
            this.cmbCountry2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblState3
            //
            this.lblState3.Name = "lblState3";
            this.lblState3.Text = "State";
            this.lblState3.AutoSize = true;
            this.lblState3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblState3.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbState3
            //
            this.cmbState3.Name = "cmbState3";
            this.cmbState3.FormattingEnabled = true;
            this.cmbState3.Width = 170;
            this.cmbState3.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label15
            //
            this.label15.Name = "label15";
            this.label15.Text = "State";
            this.label15.AutoSize = true;
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbState32
            //
            this.cmbState32.Name = "cmbState32";
            this.cmbState32.FormattingEnabled = true;
            this.cmbState32.Width = 170;
            this.cmbState32.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblCity
            //
            this.lblCity.Name = "lblCity";
            this.lblCity.Text = "District/City";
            this.lblCity.AutoSize = true;
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCity.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbCity
            //
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.FormattingEnabled = true;
            this.cmbCity.Width = 170;
            this.cmbCity.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label13
            //
            this.label13.Name = "label13";
            this.label13.Text = "District/City";
            this.label13.AutoSize = true;
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbCity2
            //
            this.cmbCity2.Name = "cmbCity2";
            this.cmbCity2.FormattingEnabled = true;
            this.cmbCity2.Width = 170;
            this.cmbCity2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblTaluk
            //
            this.lblTaluk.Name = "lblTaluk";
            this.lblTaluk.Text = "Taluk";
            this.lblTaluk.AutoSize = true;
            this.lblTaluk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTaluk.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbTaluk
            //
            this.cmbTaluk.Name = "cmbTaluk";
            this.cmbTaluk.FormattingEnabled = true;
            this.cmbTaluk.Width = 170;
            this.cmbTaluk.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label16
            //
            this.label16.Name = "label16";
            this.label16.Text = "Taluk";
            this.label16.AutoSize = true;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbTaluk2
            //
            this.cmbTaluk2.Name = "cmbTaluk2";
            this.cmbTaluk2.FormattingEnabled = true;
            this.cmbTaluk2.Width = 170;
            this.cmbTaluk2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblPlace
            //
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Text = "Place";
            this.lblPlace.AutoSize = true;
            this.lblPlace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbPlace
            //
            this.cmbPlace.Name = "cmbPlace";
            this.cmbPlace.FormattingEnabled = true;
            this.cmbPlace.Width = 170;
            this.cmbPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label12
            //
            this.label12.Name = "label12";
            this.label12.Text = "Place";
            this.label12.AutoSize = true;
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbPlace2
            //
            this.cmbPlace2.Name = "cmbPlace2";
            this.cmbPlace2.FormattingEnabled = true;
            this.cmbPlace2.Width = 170;
            this.cmbPlace2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label8
            //
            this.label8.Name = "label8";
            this.label8.Text = "PIN";
            this.label8.AutoSize = true;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtPin
            //
            this.txtPin.Name = "txtPin";
            this.txtPin.Width = 170;
            this.txtPin.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label10
            //
            this.label10.Name = "label10";
            this.label10.Text = "PIN";
            this.label10.AutoSize = true;
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtPin2
            //
            this.txtPin2.Name = "txtPin2";
            this.txtPin2.Width = 170;
            this.txtPin2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnNewEntry2F
            //
            this.btnNewEntry2F.Name = "btnNewEntry2F";
            this.btnNewEntry2F.Text = "New State/Place/Taluk/City";
            this.btnNewEntry2F.UseVisualStyleBackColor = true;
            this.btnNewEntry2F.AutoSize = true;
            this.btnNewEntry2F.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // chkDirect2AdmissionRr
            //
            this.chkDirect2AdmissionRr.Name = "chkDirect2AdmissionRr";
            this.chkDirect2AdmissionRr.Text = "Admit into";
            this.chkDirect2AdmissionRr.AutoSize = true;
            this.chkDirect2AdmissionRr.Checked = true;
            this.chkDirect2AdmissionRr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDirect2AdmissionRr.Tag = "0";
            //
            // chkNewStudent
            //
            this.chkNewStudent.Name = "chkNewStudent";
            this.chkNewStudent.Text = "New Student";
            this.chkNewStudent.AutoSize = true;
            this.chkNewStudent.Checked = true;
            this.chkNewStudent.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblHelp
            //
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Text = "Tick ADMIT to admit the student to the class chosen in Start Up";
            this.lblHelp.AutoSize = true;
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblHelp3
            //
            this.lblHelp3.Name = "lblHelp3";
            this.lblHelp3.Text = "";
            this.lblHelp3.AutoSize = true;
            this.lblHelp3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelp3.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnAddAddress
            //
            this.btnAddAddress.Name = "btnAddAddress";
            this.btnAddAddress.Text = "Add";
            this.btnAddAddress.UseVisualStyleBackColor = true;
            this.btnAddAddress.AutoSize = true;
            this.btnAddAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddAddress.Enabled = false;
            //
            // btnEditAddress
            //
            this.btnEditAddress.Name = "btnEditAddress";
            this.btnEditAddress.Text = "Edit";
            this.btnEditAddress.UseVisualStyleBackColor = true;
            this.btnEditAddress.AutoSize = true;
            this.btnEditAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEditAddress.Enabled = false;
            //
            // btnRemoveAddress
            //
            this.btnRemoveAddress.Name = "btnRemoveAddress";
            this.btnRemoveAddress.Text = "Remove";
            this.btnRemoveAddress.UseVisualStyleBackColor = true;
            this.btnRemoveAddress.AutoSize = true;
            this.btnRemoveAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemoveAddress.Enabled = false;
            //
            // btnClear3
            //
            this.btnClear3.Name = "btnClear3";
            this.btnClear3.Text = "Clear";
            this.btnClear3.UseVisualStyleBackColor = true;
            this.btnClear3.AutoSize = true;
            this.btnClear3.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // button5
            //
            this.button5.Name = "button5";
            this.button5.Text = "Help [Parents]";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.AutoSize = true;
            this.button5.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // button10
            //
            this.button10.Name = "button10";
            this.button10.Text = "Help [Address]";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.AutoSize = true;
            this.button10.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // button3
            //
            this.button3.Name = "button3";
            this.button3.Text = "Close";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.AutoSize = true;
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // tableLayoutPanel4
            //
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // lblSemester4
            //
            this.lblSemester4.Name = "lblSemester4";
            this.lblSemester4.Text = "Joining to";
            this.lblSemester4.AutoSize = true;
            this.lblSemester4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSemester4.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtSemester4
            //
            this.txtSemester4.Name = "txtSemester4";
            this.txtSemester4.ReadOnly = true;
            this.txtSemester4.Width = 170;
            this.txtSemester4.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label23
            //
            this.label23.Name = "label23";
            this.label23.Text = "* Branch/Main Subject";
            this.label23.AutoSize = true;
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbBranch
            //
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.Width = 170;
            this.cmbBranch.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnNewSubject
            //
            this.btnNewSubject.Name = "btnNewSubject";
            this.btnNewSubject.Text = "New Subject";
            this.btnNewSubject.UseVisualStyleBackColor = true;
            this.btnNewSubject.AutoSize = true;
            this.btnNewSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label24
            //
            this.label24.Name = "label24";
            this.label24.Text = "Second Language";
            this.label24.AutoSize = true;
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmb2ndLanguage
            //
            this.cmb2ndLanguage.Name = "cmb2ndLanguage";
            this.cmb2ndLanguage.FormattingEnabled = true;
            this.cmb2ndLanguage.Width = 170;
            this.cmb2ndLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label28
            //
            this.label28.Name = "label28";
            this.label28.Text = "Subsidiary Subject 1";
            this.label28.AutoSize = true;
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label28.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbSubject
            //
            this.cmbSubject.Name = "cmbSubject";
            this.cmbSubject.FormattingEnabled = true;
            this.cmbSubject.Width = 170;
            this.cmbSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label26
            //
            this.label26.Name = "label26";
            this.label26.Text = "Subsidiary Subject 2";
            this.label26.AutoSize = true;
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbSubject2
            //
            this.cmbSubject2.Name = "cmbSubject2";
            this.cmbSubject2.FormattingEnabled = true;
            this.cmbSubject2.Width = 170;
            this.cmbSubject2.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label25
            //
            this.label25.Name = "label25";
            this.label25.Text = "Remarks";
            this.label25.AutoSize = true;
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtRemarks4
            //
            this.txtRemarks4.Name = "txtRemarks4";
            this.txtRemarks4.Width = 170;
            this.txtRemarks4.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label32
            //
            this.label32.Name = "label32";
            this.label32.Text = "University User Id";
            this.label32.AutoSize = true;
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtUniUserId
            //
            this.txtUniUserId.Name = "txtUniUserId";
            this.txtUniUserId.Width = 170;
            this.txtUniUserId.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label33
            //
            this.label33.Name = "label33";
            this.label33.Text = "University Password";
            this.label33.AutoSize = true;
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtUniPwd
            //
            this.txtUniPwd.Name = "txtUniPwd";
            this.txtUniPwd.Width = 170;
            this.txtUniPwd.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnAddCourse
            //
            this.btnAddCourse.Name = "btnAddCourse";
            this.btnAddCourse.Text = "Add";
            this.btnAddCourse.UseVisualStyleBackColor = true;
            this.btnAddCourse.AutoSize = true;
            this.btnAddCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddCourse.Enabled = false;
            //
            // btnEditCourse
            //
            this.btnEditCourse.Name = "btnEditCourse";
            this.btnEditCourse.Text = "Edit";
            this.btnEditCourse.UseVisualStyleBackColor = true;
            this.btnEditCourse.AutoSize = true;
            this.btnEditCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEditCourse.Enabled = false;
            //
            // btnRemoveCourse
            //
            this.btnRemoveCourse.Name = "btnRemoveCourse";
            this.btnRemoveCourse.Text = "Remove";
            this.btnRemoveCourse.UseVisualStyleBackColor = true;
            this.btnRemoveCourse.AutoSize = true;
            this.btnRemoveCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemoveCourse.Enabled = false;
            //
            // btnClear4
            //
            this.btnClear4.Name = "btnClear4";
            this.btnClear4.Text = "Clear";
            this.btnClear4.UseVisualStyleBackColor = true;
            this.btnClear4.AutoSize = true;
            this.btnClear4.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // button11
            //
            this.button11.Name = "button11";
            this.button11.Text = "Close";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.AutoSize = true;
            this.button11.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // tableLayoutPanel3
            //
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // label17
            //
            this.label17.Name = "label17";
            this.label17.Text = "* Name of Institution";
            this.label17.AutoSize = true;
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbInstitution
            //
            this.cmbInstitution.Name = "cmbInstitution";
            this.cmbInstitution.FormattingEnabled = true;
            this.cmbInstitution.Width = 170;
            this.cmbInstitution.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnNewInstituion
            //
            this.btnNewInstituion.Name = "btnNewInstituion";
            this.btnNewInstituion.Text = "New Institution";
            this.btnNewInstituion.UseVisualStyleBackColor = true;
            this.btnNewInstituion.AutoSize = true;
            this.btnNewInstituion.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label18
            //
            this.label18.Name = "label18";
            this.label18.Text = "Scheme of Study";
            this.label18.AutoSize = true;
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbAdmnMode5
            //
            this.cmbAdmnMode5.Name = "cmbAdmnMode5";
            this.cmbAdmnMode5.FormattingEnabled = true;
            this.cmbAdmnMode5.Width = 170;
            this.cmbAdmnMode5.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label19
            //
            this.label19.Name = "label19";
            this.label19.Text = "Qualified Exam";
            this.label19.AutoSize = true;
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbQlfn
            //
            this.cmbQlfn.Name = "cmbQlfn";
            this.cmbQlfn.FormattingEnabled = true;
            this.cmbQlfn.Width = 170;
            this.cmbQlfn.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label20
            //
            this.label20.Name = "label20";
            this.label20.Text = "Group/Subject";
            this.label20.AutoSize = true;
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbSubject5
            //
            this.cmbSubject5.Name = "cmbSubject5";
            this.cmbSubject5.FormattingEnabled = true;
            this.cmbSubject5.Width = 170;
            this.cmbSubject5.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label21
            //
            this.label21.Name = "label21";
            this.label21.Text = "Register No";
            this.label21.AutoSize = true;
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtRegnNo
            //
            this.txtRegnNo.Name = "txtRegnNo";
            this.txtRegnNo.Width = 170;
            this.txtRegnNo.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label22
            //
            this.label22.Name = "label22";
            this.label22.Text = "Month & Year of Passing";
            this.label22.AutoSize = true;
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbMonth
            //
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.Width = 170;
            this.cmbMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbYear
            //
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Width = 170;
            this.cmbYear.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnNewMonth
            //
            this.btnNewMonth.Name = "btnNewMonth";
            this.btnNewMonth.Text = "New Month";
            this.btnNewMonth.UseVisualStyleBackColor = true;
            this.btnNewMonth.AutoSize = true;
            this.btnNewMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label35
            //
            this.label35.Name = "label35";
            this.label35.Text = "* TC No";
            this.label35.AutoSize = true;
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label35.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtTcNo
            //
            this.txtTcNo.Name = "txtTcNo";
            this.txtTcNo.Width = 170;
            this.txtTcNo.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label27
            //
            this.label27.Name = "label27";
            this.label27.Text = "TC Date";
            this.label27.AutoSize = true;
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // dtpTcDate
            //
            this.dtpTcDate.Name = "dtpTcDate";
            this.dtpTcDate.Width = 130;
            this.dtpTcDate.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // label34
            //
            this.label34.Name = "label34";
            this.label34.Text = "Remarks";
            this.label34.AutoSize = true;
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label34.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtRemarks5
            //
            this.txtRemarks5.Name = "txtRemarks5";
            this.txtRemarks5.Width = 170;
            this.txtRemarks5.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnAddPrev
            //
            this.btnAddPrev.Name = "btnAddPrev";
            this.btnAddPrev.Text = "Add";
            this.btnAddPrev.UseVisualStyleBackColor = true;
            this.btnAddPrev.AutoSize = true;
            this.btnAddPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddPrev.Enabled = false;
            //
            // btnEditPrev
            //
            this.btnEditPrev.Name = "btnEditPrev";
            this.btnEditPrev.Text = "Edit";
            this.btnEditPrev.UseVisualStyleBackColor = true;
            this.btnEditPrev.AutoSize = true;
            this.btnEditPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEditPrev.Enabled = false;
            //
            // btnRemovePrev
            //
            this.btnRemovePrev.Name = "btnRemovePrev";
            this.btnRemovePrev.Text = "Remove";
            this.btnRemovePrev.UseVisualStyleBackColor = true;
            this.btnRemovePrev.AutoSize = true;
            this.btnRemovePrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemovePrev.Enabled = false;
            //
            // btnClear5
            //
            this.btnClear5.Name = "btnClear5";
            this.btnClear5.Text = "Clear";
            this.btnClear5.UseVisualStyleBackColor = true;
            this.btnClear5.AutoSize = true;
            this.btnClear5.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // button12
            //
            this.button12.Name = "button12";
            this.button12.Text = "Close";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.AutoSize = true;
            this.button12.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // grpMain4
            //
            this.grpMain4.Name = "grpMain4";
            this.grpMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain4.Text = "";
            //
            // groupBox7
            //
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Text = "Change Regn No";
            this.groupBox7.Location = new System.Drawing.Point(20, 20);
            this.groupBox7.Size = new System.Drawing.Size(520, 170);
            //
            // label30
            //
            this.label30.Name = "label30";
            this.label30.Text = "Student";
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 30);
            //
            // lblStudent6
            //
            this.lblStudent6.Name = "lblStudent6";
            this.lblStudent6.Text = "";
            this.lblStudent6.AutoSize = true;
            this.lblStudent6.Location = new System.Drawing.Point(150, 30);
            //
            // lblNewUsrNo
            //
            this.lblNewUsrNo.Name = "lblNewUsrNo";
            this.lblNewUsrNo.Text = "New No";
            this.lblNewUsrNo.AutoSize = true;
            this.lblNewUsrNo.Location = new System.Drawing.Point(15, 65);
            //
            // txtNewUsrNo
            //
            this.txtNewUsrNo.Name = "txtNewUsrNo";
            this.txtNewUsrNo.Location = new System.Drawing.Point(150, 62);
            this.txtNewUsrNo.Size = new System.Drawing.Size(200, 23);
            //
            // btnChangeAdmnNo
            //
            this.btnChangeAdmnNo.Name = "btnChangeAdmnNo";
            this.btnChangeAdmnNo.Text = "Change";
            this.btnChangeAdmnNo.UseVisualStyleBackColor = true;
            this.btnChangeAdmnNo.Enabled = false;
            this.btnChangeAdmnNo.Location = new System.Drawing.Point(150, 100);
            this.btnChangeAdmnNo.Size = new System.Drawing.Size(90, 23);
            //
            // button4
            //
            this.button4.Name = "button4";
            this.button4.Text = "Close";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Location = new System.Drawing.Point(250, 100);
            this.button4.Size = new System.Drawing.Size(90, 23);
            //
            // linkLabel2
            //
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "Help";
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(360, 105);
            //
            // tabMain7
            //
            this.tabMain7.Name = "tabMain7";
            this.tabMain7.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabMain7.ColumnCount = 7;
            this.tabMain7.AutoSize = true;
            this.tabMain7.Padding = new System.Windows.Forms.Padding(6);
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain7.RowCount = 1;
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // label9
            //
            this.label9.Name = "label9";
            this.label9.Text = "Name";
            this.label9.AutoSize = true;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtStudentName7
            //
            this.txtStudentName7.Name = "txtStudentName7";
            this.txtStudentName7.Width = 170;
            this.txtStudentName7.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // optIstLetter
            //
            this.optIstLetter.Name = "optIstLetter";
            this.optIstLetter.Text = "First Letters";
            this.optIstLetter.AutoSize = true;
            this.optIstLetter.Checked = true;
            this.optIstLetter.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // radioButton1
            //
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Text = "Any Part";
            this.radioButton1.AutoSize = true;
            this.radioButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // lblStatus
            //
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Status";
            this.lblStatus.AutoSize = true;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // cmbStatus7
            //
            this.cmbStatus7.Name = "cmbStatus7";
            this.cmbStatus7.FormattingEnabled = true;
            this.cmbStatus7.Width = 170;
            this.cmbStatus7.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnSearchAll7
            //
            this.btnSearchAll7.Name = "btnSearchAll7";
            this.btnSearchAll7.Text = "Search";
            this.btnSearchAll7.UseVisualStyleBackColor = true;
            this.btnSearchAll7.AutoSize = true;
            this.btnSearchAll7.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // tableLayoutPanel5
            //
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            //
            // label36
            //
            this.label36.Name = "label36";
            this.label36.Text = "Import from Excel [sheet1]:";
            this.label36.AutoSize = true;
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label36.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnBrowse7
            //
            this.btnBrowse7.Name = "btnBrowse7";
            this.btnBrowse7.Text = "Browse..";
            this.btnBrowse7.UseVisualStyleBackColor = true;
            this.btnBrowse7.AutoSize = true;
            this.btnBrowse7.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // gpbXL7
            //
            this.gpbXL7.Name = "gpbXL7";
            this.gpbXL7.Text = "";
            this.gpbXL7.AutoSize = true;
            this.gpbXL7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.gpbXL7.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // btnReadExcel
            //
            this.btnReadExcel.Name = "btnReadExcel";
            this.btnReadExcel.Text = "Read Excel";
            this.btnReadExcel.UseVisualStyleBackColor = true;
            this.btnReadExcel.AutoSize = true;
            this.btnReadExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReadExcel.Enabled = false;
            //
            // g7
            //
            this.g7.Name = "g7";
            this.g7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g7.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g7.ReadOnly = true;
            //
            // opnPhotoFile
            //
            this.opnPhotoFile.FileName = "";
            //
            // opnFile
            //
            this.opnFile.FileName = "";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.Controls.Add(this.tableLayoutPanel6);
            this.tabMain.Controls.Add(this.lblUsrNo, 0, 0);
            this.tabMain.Controls.Add(this.txtUsrNo, 1, 0);
            this.tabMain.Controls.Add(this.chkAuto, 2, 0);
            this.tabMain.Controls.Add(this.btnSearch, 3, 0);
            this.tabMain.Controls.Add(this.lblSSNo, 0, 1);
            this.tabMain.Controls.Add(this.txtSsId, 1, 1);
            this.tabMain.Controls.Add(this.btnSearchSsId, 2, 1);
            this.tabMain.Controls.Add(this.lblRegnDate, 3, 1);
            this.tabMain.Controls.Add(this.dtpRegDate, 4, 1);
            this.tabMain.Controls.Add(this.lblStudentName, 0, 2);
            this.tabMain.Controls.Add(this.txtStudentName, 1, 2);
            this.tabMain.SetColumnSpan(this.txtStudentName, 2);
            this.tabMain.Controls.Add(this.label37, 3, 2);
            this.tabMain.Controls.Add(this.optMale, 4, 2);
            this.tabMain.Controls.Add(this.optFemale, 5, 2);
            this.tabMain.Controls.Add(this.lblDob, 0, 3);
            this.tabMain.Controls.Add(this.dtpDob, 1, 3);
            this.tabMain.Controls.Add(this.label2, 3, 3);
            this.tabMain.Controls.Add(this.txtAge, 4, 3);
            this.tabMain.Controls.Add(this.label6, 0, 4);
            this.tabMain.Controls.Add(this.cmbState, 1, 4);
            this.tabMain.Controls.Add(this.cmbPob, 2, 4);
            this.tabMain.SetColumnSpan(this.cmbPob, 2);
            this.tabMain.Controls.Add(this.lnlNewPob, 4, 4);
            this.tabMain.Controls.Add(this.lblReligion, 0, 5);
            this.tabMain.Controls.Add(this.cmbReligion, 1, 5);
            this.tabMain.Controls.Add(this.lblCaste, 3, 5);
            this.tabMain.Controls.Add(this.cmbCaste, 4, 5);
            this.tabMain.Controls.Add(this.lnkNewCaste, 5, 5);
            this.tabMain.Controls.Add(this.lblCategory, 0, 6);
            this.tabMain.Controls.Add(this.cmbCategory, 1, 6);
            this.tabMain.Controls.Add(this.label3, 3, 6);
            this.tabMain.Controls.Add(this.cmbBloodGroup, 4, 6);
            this.tabMain.Controls.Add(this.lnkNewBloodGroup, 5, 6);
            this.tabMain.Controls.Add(this.lblBatch, 0, 7);
            this.tabMain.Controls.Add(this.cmbBatch, 1, 7);
            this.tabMain.Controls.Add(this.lnkNewBatch, 2, 7);
            this.tabMain.Controls.Add(this.label5, 3, 7);
            this.tabMain.Controls.Add(this.cmbAdmnMode, 4, 7);
            this.tabMain.Controls.Add(this.lblStartUp, 0, 8);
            this.tabMain.Controls.Add(this.cmbSemester, 1, 8);
            this.tabMain.Controls.Add(this.lblNowIn, 2, 8);
            this.tabMain.SetColumnSpan(this.lblNowIn, 4);
            this.tabMain.Controls.Add(this.label1, 0, 9);
            this.tabMain.Controls.Add(this.txtGuardian, 1, 9);
            this.tabMain.SetColumnSpan(this.txtGuardian, 2);
            this.tabMain.Controls.Add(this.label40, 3, 9);
            this.tabMain.Controls.Add(this.cmbRelation, 4, 9);
            this.tabMain.Controls.Add(this.lblIdentificationMarks, 0, 10);
            this.tabMain.Controls.Add(this.txtBirthMark, 1, 10);
            this.tabMain.SetColumnSpan(this.txtBirthMark, 2);
            this.tabMain.Controls.Add(this.label29, 3, 10);
            this.tabMain.Controls.Add(this.txtHobbies, 4, 10);
            this.tabMain.SetColumnSpan(this.txtHobbies, 2);
            this.tabMain.Controls.Add(this.lblRemarks, 0, 11);
            this.tabMain.Controls.Add(this.txtRemarks, 1, 11);
            this.tabMain.SetColumnSpan(this.txtRemarks, 2);
            this.tabMain.Controls.Add(this.label4, 3, 11);
            this.tabMain.Controls.Add(this.txtTitle, 4, 11);
            this.tabMain.SetColumnSpan(this.txtTitle, 2);
            this.tabMain.Controls.Add(this.tableLayoutPanel7, 5, 0);
            this.tabMain.SetRowSpan(this.tableLayoutPanel7, 4);
            this.tableLayoutPanel7.Controls.Add(this.picPhoto, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnPhoto, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.chkPhotoRemove, 0, 2);
            this.tabMain.Controls.Add(this.lnkDataEntry, 0, 12);
            this.tabMain.Controls.Add(this.btnDefaultStateEtc, 1, 12);
            this.tableLayoutPanel6.Controls.Add(this.btnAdd, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnEdit, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnRemove, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnClear, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnPrint, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.button9, 5, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnHelp, 6, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnClose, 7, 0);
            this.tabPage3.Controls.Add(this.tabMain2);
            this.tabPage3.Controls.Add(this.tableLayoutPanel8);
            this.tabMain2.Controls.Add(this.lblFathersName, 0, 0);
            this.tabMain2.Controls.Add(this.txtFatherName, 1, 0);
            this.tabMain2.Controls.Add(this.lblOccupationFather, 2, 0);
            this.tabMain2.Controls.Add(this.cmbFoccupation, 3, 0);
            this.tabMain2.Controls.Add(this.lblMothersName, 0, 1);
            this.tabMain2.Controls.Add(this.txtMotherName, 1, 1);
            this.tabMain2.Controls.Add(this.lblOccupationMother, 2, 1);
            this.tabMain2.Controls.Add(this.cmbMoccupation, 3, 1);
            this.tabMain2.Controls.Add(this.lblGaurdiansName, 0, 2);
            this.tabMain2.Controls.Add(this.txtGuardian2, 1, 2);
            this.tabMain2.Controls.Add(this.lblRelation, 2, 2);
            this.tabMain2.Controls.Add(this.cmbRelation2, 3, 2);
            this.tabMain2.Controls.Add(this.lblPhoneNo, 0, 3);
            this.tabMain2.Controls.Add(this.txtPhone, 1, 3);
            this.tabMain2.Controls.Add(this.lblMobileSms, 2, 3);
            this.tabMain2.Controls.Add(this.txtMobile, 3, 3);
            this.tabMain2.Controls.Add(this.lblHelpMob, 4, 3);
            this.tabMain2.SetColumnSpan(this.lblHelpMob, 2);
            this.tabMain2.Controls.Add(this.label41, 0, 4);
            this.tabMain2.SetColumnSpan(this.label41, 2);
            this.tabMain2.Controls.Add(this.label42, 3, 4);
            this.tabMain2.SetColumnSpan(this.label42, 2);
            this.tabMain2.Controls.Add(this.chkAsAbove, 5, 4);
            this.tabMain2.Controls.Add(this.lblAddress, 0, 5);
            this.tabMain2.Controls.Add(this.txtAddress, 1, 5);
            this.tabMain2.SetColumnSpan(this.txtAddress, 2);
            this.tabMain2.Controls.Add(this.label11, 3, 5);
            this.tabMain2.Controls.Add(this.txtAddress2, 4, 5);
            this.tabMain2.SetColumnSpan(this.txtAddress2, 2);
            this.tabMain2.Controls.Add(this.lblCountry, 0, 6);
            this.tabMain2.Controls.Add(this.cmbCountry, 1, 6);
            this.tabMain2.Controls.Add(this.label14, 3, 6);
            this.tabMain2.Controls.Add(this.cmbCountry2, 4, 6);
            this.tabMain2.Controls.Add(this.lblState3, 0, 7);
            this.tabMain2.Controls.Add(this.cmbState3, 1, 7);
            this.tabMain2.Controls.Add(this.label15, 3, 7);
            this.tabMain2.Controls.Add(this.cmbState32, 4, 7);
            this.tabMain2.Controls.Add(this.lblCity, 0, 8);
            this.tabMain2.Controls.Add(this.cmbCity, 1, 8);
            this.tabMain2.Controls.Add(this.label13, 3, 8);
            this.tabMain2.Controls.Add(this.cmbCity2, 4, 8);
            this.tabMain2.Controls.Add(this.lblTaluk, 0, 9);
            this.tabMain2.Controls.Add(this.cmbTaluk, 1, 9);
            this.tabMain2.Controls.Add(this.label16, 3, 9);
            this.tabMain2.Controls.Add(this.cmbTaluk2, 4, 9);
            this.tabMain2.Controls.Add(this.lblPlace, 0, 10);
            this.tabMain2.Controls.Add(this.cmbPlace, 1, 10);
            this.tabMain2.Controls.Add(this.label12, 3, 10);
            this.tabMain2.Controls.Add(this.cmbPlace2, 4, 10);
            this.tabMain2.Controls.Add(this.label8, 0, 11);
            this.tabMain2.Controls.Add(this.txtPin, 1, 11);
            this.tabMain2.Controls.Add(this.label10, 3, 11);
            this.tabMain2.Controls.Add(this.txtPin2, 4, 11);
            this.tabMain2.Controls.Add(this.btnNewEntry2F, 2, 11);
            this.tabMain2.Controls.Add(this.chkDirect2AdmissionRr, 0, 12);
            this.tabMain2.SetColumnSpan(this.chkDirect2AdmissionRr, 3);
            this.tabMain2.Controls.Add(this.chkNewStudent, 3, 12);
            this.tabMain2.Controls.Add(this.lblHelp, 0, 13);
            this.tabMain2.SetColumnSpan(this.lblHelp, 6);
            this.tabMain2.Controls.Add(this.lblHelp3, 0, 14);
            this.tabMain2.SetColumnSpan(this.lblHelp3, 6);
            this.tableLayoutPanel8.Controls.Add(this.btnAddAddress, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnEditAddress, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnRemoveAddress, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnClear3, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.button5, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.button10, 5, 0);
            this.tableLayoutPanel8.Controls.Add(this.button3, 6, 0);
            this.tabPage4.Controls.Add(this.tableLayoutPanel1);
            this.tabPage4.Controls.Add(this.tableLayoutPanel4);
            this.tableLayoutPanel1.Controls.Add(this.lblSemester4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSemester4, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label23, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbBranch, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnNewSubject, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label24, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmb2ndLanguage, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label28, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmbSubject, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label26, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cmbSubject2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label25, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtRemarks4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label32, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtUniUserId, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label33, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtUniPwd, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.btnAddCourse, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnEditCourse, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnRemoveCourse, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnClear4, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.button11, 4, 0);
            this.tabPage5.Controls.Add(this.tableLayoutPanel2);
            this.tabPage5.Controls.Add(this.tableLayoutPanel3);
            this.tableLayoutPanel2.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbInstitution, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnNewInstituion, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label18, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbAdmnMode5, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label19, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cmbQlfn, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label20, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cmbSubject5, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label21, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.txtRegnNo, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.label22, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.cmbMonth, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.cmbYear, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.btnNewMonth, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.label35, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.txtTcNo, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.label27, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.dtpTcDate, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.label34, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.txtRemarks5, 1, 8);
            this.tableLayoutPanel3.Controls.Add(this.btnAddPrev, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnEditPrev, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnRemovePrev, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnClear5, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.button12, 4, 0);
            this.tabPage6.Controls.Add(this.grpMain4);
            this.grpMain4.Controls.Add(this.groupBox7);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.lblStudent6);
            this.groupBox7.Controls.Add(this.lblNewUsrNo);
            this.groupBox7.Controls.Add(this.txtNewUsrNo);
            this.groupBox7.Controls.Add(this.btnChangeAdmnNo);
            this.groupBox7.Controls.Add(this.button4);
            this.groupBox7.Controls.Add(this.linkLabel2);
            this.tabPage7.Controls.Add(this.tabMain7);
            this.tabMain7.Controls.Add(this.label9, 0, 0);
            this.tabMain7.Controls.Add(this.txtStudentName7, 1, 0);
            this.tabMain7.Controls.Add(this.optIstLetter, 2, 0);
            this.tabMain7.Controls.Add(this.radioButton1, 3, 0);
            this.tabMain7.Controls.Add(this.lblStatus, 4, 0);
            this.tabMain7.Controls.Add(this.cmbStatus7, 5, 0);
            this.tabMain7.Controls.Add(this.btnSearchAll7, 6, 0);
            this.tableLayoutPanel5.Controls.Add(this.label36, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnBrowse7, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.gpbXL7, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnReadExcel, 3, 0);
            this.tabPage7.Controls.Add(this.g7);
            this.tabPage7.Controls.Add(this.tableLayoutPanel5);
            this.g7.BringToFront();
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearchSsId.Click += new System.EventHandler(this.btnSearchSsId_Click);
            this.lnlNewPob.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlNewPob_LinkClicked);
            this.lnkNewCaste.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlNewPob_LinkClicked);
            this.lnkNewBloodGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewBloodGroup_LinkClicked);
            this.lnkNewBatch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewBatch_LinkClicked);
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            this.lnkDataEntry.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.btnDefaultStateEtc.Click += new System.EventHandler(this.btnDefaultStateEtc_Click);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.button9.Click += new System.EventHandler(this.button9_Click);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnNewEntry2F.Click += new System.EventHandler(this.btnNewEntry2F_Click);
            this.btnAddAddress.Click += new System.EventHandler(this.btnAddressAdd_Click);
            this.btnEditAddress.Click += new System.EventHandler(this.btnAddressAdd_Click);
            this.btnRemoveAddress.Click += new System.EventHandler(this.btnAddressRemove_Click);
            this.btnClear3.Click += new System.EventHandler(this.btnClear_Click);
            this.button5.Click += new System.EventHandler(this.button2_Click);
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.button3.Click += new System.EventHandler(this.btnClose_Click);
            this.btnNewSubject.Click += new System.EventHandler(this.btnNewSubject_Click);
            this.btnAddCourse.Click += new System.EventHandler(this.btnAddCourse_Click);
            this.btnEditCourse.Click += new System.EventHandler(this.btnAddCourse_Click);
            this.btnClear4.Click += new System.EventHandler(this.btnClear_Click);
            this.button11.Click += new System.EventHandler(this.btnClose_Click);
            this.btnNewInstituion.Click += new System.EventHandler(this.btnNewInstituion_Click);
            this.btnNewMonth.Click += new System.EventHandler(this.btnNewMonth_Click);
            this.btnAddPrev.Click += new System.EventHandler(this.btnInstitutionAdd_Click);
            this.btnEditPrev.Click += new System.EventHandler(this.btnInstitutionAdd_Click);
            this.btnClear5.Click += new System.EventHandler(this.btnClear_Click);
            this.button12.Click += new System.EventHandler(this.btnClose_Click);
            this.btnChangeAdmnNo.Click += new System.EventHandler(this.btnChangeAdmnNo_Click);
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.btnSearchAll7.Click += new System.EventHandler(this.btnSearchAll7_Click);
            this.btnBrowse7.Click += new System.EventHandler(this.btnBrowse7_Click);
            this.btnReadExcel.Click += new System.EventHandler(this.button15_Click);
            this.g7.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.cmbReligion.SelectedIndexChanged += new System.EventHandler(this.cmbReligion_SelectedIndexChanged);
            this.cmbCountry.SelectedIndexChanged += new System.EventHandler(this.cmbCountry_SelectedIndexChanged);
            this.cmbCountry2.SelectedIndexChanged += new System.EventHandler(this.cmbCountry2_SelectedIndexChanged);
            this.cmbState.SelectedIndexChanged += new System.EventHandler(this.cmbState_SelectedIndexChanged);
            this.cmbState3.SelectedIndexChanged += new System.EventHandler(this.cmbState3_SelectedIndexChanged);
            this.cmbState32.SelectedIndexChanged += new System.EventHandler(this.cmbState32_SelectedIndexChanged);
            this.cmbSemester.SelectedIndexChanged += new System.EventHandler(this.cmbSemester_SelectedIndexChanged);
            this.cmbAdmnMode.SelectedIndexChanged += new System.EventHandler(this.cmbAdmnMode_SelectedIndexChanged);
            this.cmbPob.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPob_KeyPress);
            this.chkAsAbove.CheckedChanged += new System.EventHandler(this.chkAsAbove_CheckedChanged);
            this.dtpDob.ValueChanged += new System.EventHandler(this.dtpDob_ValueChanged);
            this.txtGuardian2.Enter += new System.EventHandler(this.txtGuardian_Enter);
            this.txtFatherName.Enter += new System.EventHandler(this.txtGuardian_Enter);
            this.txtGuardian.TextChanged += new System.EventHandler(this.txtGuardian_TextChanged);
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContactNo_KeyPress);
            this.txtMobile.Leave += new System.EventHandler(this.txtContactNo_Leave);
            this.txtMobile.Enter += new System.EventHandler(this.txtContactNo_Enter);
            this.txtUsrNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUsrNo_KeyPress);
            //
            // StudentRegistration
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.tabControl1);
            this.Name = "StudentRegistration";
            this.Text = "Student Registration";
            this.Load += new System.EventHandler(this.StudentRegistration_Load);
            this.ResumeLayout(false);
        }
    }
}
