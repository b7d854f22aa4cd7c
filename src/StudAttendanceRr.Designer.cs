namespace School
{
    partial class StudAttendanceRr
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCourse = new System.Windows.Forms.Label();
            this.cmbCourse = new System.Windows.Forms.ComboBox();
            this.lblBatch = new System.Windows.Forms.Label();
            this.cmbBatch = new System.Windows.Forms.ComboBox();
            this.lblSemester = new System.Windows.Forms.Label();
            this.cmbSemester = new System.Windows.Forms.ComboBox();
            this.lblDivision = new System.Windows.Forms.Label();
            this.cmbDivision = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpDate = new School.DateTimePicker();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnBatchSearch = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lnkStaffLabour = new System.Windows.Forms.LinkLabel();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPresent = new System.Windows.Forms.Button();
            this.btnAbsent = new System.Windows.Forms.Button();
            this.btnMorning = new System.Windows.Forms.Button();
            this.btnNoon = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSaveNsms = new System.Windows.Forms.Button();
            this.btnSendSms = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCourse2 = new System.Windows.Forms.Label();
            this.cmbCourse2 = new System.Windows.Forms.ComboBox();
            this.lblBatch2 = new System.Windows.Forms.Label();
            this.cmbBatch2 = new System.Windows.Forms.ComboBox();
            this.lblSemester2 = new System.Windows.Forms.Label();
            this.cmbSemester2 = new System.Windows.Forms.ComboBox();
            this.lblDivision2 = new System.Windows.Forms.Label();
            this.cmbDivision2 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dtpFrom2 = new School.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.dtpTo2 = new School.DateTimePicker();
            this.btnBatchSearch2 = new System.Windows.Forms.Button();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbCourse3 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBatch3 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSemester3 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbDivision3 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbMonth3 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nudYear3 = new System.Windows.Forms.NumericUpDown();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.button11 = new System.Windows.Forms.Button();
            this.tabMain4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.dtpFrom4 = new School.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpTo4 = new School.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.txtEmpNo4 = new System.Windows.Forms.TextBox();
            this.chkStaff4 = new System.Windows.Forms.CheckBox();
            this.chkLabour4 = new System.Windows.Forms.CheckBox();
            this.cmbDesignation4 = new System.Windows.Forms.ComboBox();
            this.cmbWcompany4 = new System.Windows.Forms.ComboBox();
            this.txtHeading4 = new System.Windows.Forms.TextBox();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.g4 = new System.Windows.Forms.DataGridView();
            this.g42 = new System.Windows.Forms.DataGridView();
            this.g43 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrintMain4 = new System.Windows.Forms.Button();
            this.btnPrintSub4 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tabMain5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbDesignation5 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbSupervisor5 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbWcompany5 = new System.Windows.Forms.ComboBox();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.g5 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.btnOk5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g5)).BeginInit();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.tabControl1);
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Daily Attendance";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage1);
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Saved Registers";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage2);
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Monthly Register";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage3);
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Duty-cum-Salary";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage4);
            // tabPage5
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Working Company";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage5);
            // tabMain
            this.tabMain.Name = "tabMain";
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ColumnCount = 1;
            this.tabMain.RowCount = 3;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabPage1.Controls.Add(this.tabMain);
            // tableLayoutPanel5
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.ColumnCount = 8;
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain.Controls.Add(this.tableLayoutPanel5, 0, 0);
            // lblCourse
            this.lblCourse.Name = "lblCourse";
            this.lblCourse.Text = "Course";
            this.lblCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCourse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel5.Controls.Add(this.lblCourse, 0, 0);
            // cmbCourse
            this.cmbCourse.Name = "cmbCourse";
            this.cmbCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Controls.Add(this.cmbCourse, 1, 0);
            // lblBatch
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Text = "*Batch";
            this.lblBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel5.Controls.Add(this.lblBatch, 2, 0);
            // cmbBatch
            this.cmbBatch.Name = "cmbBatch";
            this.cmbBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Controls.Add(this.cmbBatch, 3, 0);
            // lblSemester
            this.lblSemester.Name = "lblSemester";
            this.lblSemester.Text = "Class";
            this.lblSemester.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSemester.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel5.Controls.Add(this.lblSemester, 4, 0);
            // cmbSemester
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSemester.SelectedIndexChanged += new System.EventHandler(this.cmbSemester_SelectedIndexChanged);
            this.tableLayoutPanel5.Controls.Add(this.cmbSemester, 5, 0);
            // lblDivision
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Text = "Division";
            this.lblDivision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDivision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel5.Controls.Add(this.lblDivision, 6, 0);
            // cmbDivision
            this.cmbDivision.Name = "cmbDivision";
            this.cmbDivision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Controls.Add(this.cmbDivision, 7, 0);
            // label2
            this.label2.Name = "label2";
            this.label2.Text = "Date";
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel5.Controls.Add(this.label2, 0, 1);
            // dtpDate
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
            this.tableLayoutPanel5.Controls.Add(this.dtpDate, 1, 1);
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            this.lblRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemarks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel5.Controls.Add(this.lblRemarks, 2, 1);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Controls.Add(this.txtRemarks, 3, 1);
            // btnBatchSearch
            this.btnBatchSearch.Name = "btnBatchSearch";
            this.btnBatchSearch.Text = "...";
            this.btnBatchSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Controls.Add(this.btnBatchSearch, 4, 1);
            // btnSearch
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Search";
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.tableLayoutPanel5.Controls.Add(this.btnSearch, 5, 1);
            // comboBox1
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.cmbEmployee_SelectedIndexChanged);
            this.comboBox1.Visible = false;
            this.tableLayoutPanel5.Controls.Add(this.comboBox1, 6, 1);
            // lnkStaffLabour
            this.lnkStaffLabour.Name = "lnkStaffLabour";
            this.lnkStaffLabour.Text = "Staff/Labour";
            this.lnkStaffLabour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkStaffLabour.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkStaffLabour_LinkClicked);
            this.tableLayoutPanel5.Controls.Add(this.lnkStaffLabour, 7, 1);
            // g1
            this.g1.Name = "g1";
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.ColumnCount = 8;
            this.g1.Tag = "0";
            this.g1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g1_EditingControlShowing);
            this.tabMain.Controls.Add(this.g1, 0, 1);
            // tableLayoutPanel6
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.ColumnCount = 10;
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.Controls.Add(this.tableLayoutPanel6, 0, 2);
            // btnPresent
            this.btnPresent.Name = "btnPresent";
            this.btnPresent.Text = "All P";
            this.btnPresent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPresent.Click += new System.EventHandler(this.btnPresent_Click);
            this.tableLayoutPanel6.Controls.Add(this.btnPresent, 0, 0);
            // btnAbsent
            this.btnAbsent.Name = "btnAbsent";
            this.btnAbsent.Text = "All A";
            this.btnAbsent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAbsent.Click += new System.EventHandler(this.btnPresent_Click);
            this.tableLayoutPanel6.Controls.Add(this.btnAbsent, 1, 0);
            // btnMorning
            this.btnMorning.Name = "btnMorning";
            this.btnMorning.Text = "All M";
            this.btnMorning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMorning.Click += new System.EventHandler(this.btnPresent_Click);
            this.tableLayoutPanel6.Controls.Add(this.btnMorning, 2, 0);
            // btnNoon
            this.btnNoon.Name = "btnNoon";
            this.btnNoon.Text = "All N";
            this.btnNoon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNoon.Click += new System.EventHandler(this.btnPresent_Click);
            this.tableLayoutPanel6.Controls.Add(this.btnNoon, 3, 0);
            // btnOK
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "Save";
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            this.tableLayoutPanel6.Controls.Add(this.btnOK, 4, 0);
            // btnSaveNsms
            this.btnSaveNsms.Name = "btnSaveNsms";
            this.btnSaveNsms.Text = "Save && SMS";
            this.btnSaveNsms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveNsms.Click += new System.EventHandler(this.btnOk_Click);
            this.tableLayoutPanel6.Controls.Add(this.btnSaveNsms, 5, 0);
            // btnSendSms
            this.btnSendSms.Name = "btnSendSms";
            this.btnSendSms.Text = "SMS Absentees";
            this.btnSendSms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendSms.Click += new System.EventHandler(this.btnOk_Click);
            this.tableLayoutPanel6.Controls.Add(this.btnSendSms, 6, 0);
            // btnRemove
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "Remove";
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Controls.Add(this.btnRemove, 7, 0);
            // btnClear
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.tableLayoutPanel6.Controls.Add(this.btnClear, 8, 0);
            // btnClose
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.tableLayoutPanel6.Controls.Add(this.btnClose, 9, 0);
            // tabMain2
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.ColumnCount = 1;
            this.tabMain2.RowCount = 3;
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabPage2.Controls.Add(this.tabMain2);
            // tableLayoutPanel4
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ColumnCount = 8;
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain2.Controls.Add(this.tableLayoutPanel4, 0, 0);
            // lblCourse2
            this.lblCourse2.Name = "lblCourse2";
            this.lblCourse2.Text = "Course";
            this.lblCourse2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCourse2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel4.Controls.Add(this.lblCourse2, 0, 0);
            // cmbCourse2
            this.cmbCourse2.Name = "cmbCourse2";
            this.cmbCourse2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Controls.Add(this.cmbCourse2, 1, 0);
            // lblBatch2
            this.lblBatch2.Name = "lblBatch2";
            this.lblBatch2.Text = "Batch";
            this.lblBatch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBatch2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel4.Controls.Add(this.lblBatch2, 2, 0);
            // cmbBatch2
            this.cmbBatch2.Name = "cmbBatch2";
            this.cmbBatch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Controls.Add(this.cmbBatch2, 3, 0);
            // lblSemester2
            this.lblSemester2.Name = "lblSemester2";
            this.lblSemester2.Text = "Class";
            this.lblSemester2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSemester2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel4.Controls.Add(this.lblSemester2, 4, 0);
            // cmbSemester2
            this.cmbSemester2.Name = "cmbSemester2";
            this.cmbSemester2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSemester2.SelectedIndexChanged += new System.EventHandler(this.cmbSemester2_SelectedIndexChanged);
            this.tableLayoutPanel4.Controls.Add(this.cmbSemester2, 5, 0);
            // lblDivision2
            this.lblDivision2.Name = "lblDivision2";
            this.lblDivision2.Text = "Division";
            this.lblDivision2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDivision2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel4.Controls.Add(this.lblDivision2, 6, 0);
            // cmbDivision2
            this.cmbDivision2.Name = "cmbDivision2";
            this.cmbDivision2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Controls.Add(this.cmbDivision2, 7, 0);
            // label13
            this.label13.Name = "label13";
            this.label13.Text = "From";
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel4.Controls.Add(this.label13, 0, 1);
            // dtpFrom2
            this.dtpFrom2.Name = "dtpFrom2";
            this.dtpFrom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Controls.Add(this.dtpFrom2, 1, 1);
            // label14
            this.label14.Name = "label14";
            this.label14.Text = "To";
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel4.Controls.Add(this.label14, 2, 1);
            // dtpTo2
            this.dtpTo2.Name = "dtpTo2";
            this.dtpTo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Controls.Add(this.dtpTo2, 3, 1);
            // btnBatchSearch2
            this.btnBatchSearch2.Name = "btnBatchSearch2";
            this.btnBatchSearch2.Text = "...";
            this.btnBatchSearch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Controls.Add(this.btnBatchSearch2, 4, 1);
            // btnSearch2
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Text = "Search";
            this.btnSearch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            this.tableLayoutPanel4.Controls.Add(this.btnSearch2, 5, 1);
            // g2
            this.g2.Name = "g2";
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.ReadOnly = true;
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            this.tabMain2.Controls.Add(this.g2, 0, 1);
            // tableLayoutPanel3
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.Controls.Add(this.tableLayoutPanel3, 0, 2);
            // label3
            this.label3.Name = "label3";
            this.label3.Text = "Click a Register to open it for Edit/SMS";
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            // button3
            this.button3.Name = "button3";
            this.button3.Text = "Clear";
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.Click += new System.EventHandler(this.btnClear_Click);
            this.tableLayoutPanel3.Controls.Add(this.button3, 1, 0);
            // button6
            this.button6.Name = "button6";
            this.button6.Text = "Close";
            this.button6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button6.Click += new System.EventHandler(this.btnClose_Click);
            this.tableLayoutPanel3.Controls.Add(this.button6, 2, 0);
            // tabMain3
            this.tabMain3.Name = "tabMain3";
            this.tabMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain3.ColumnCount = 1;
            this.tabMain3.RowCount = 3;
            this.tabMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabPage3.Controls.Add(this.tabMain3);
            // tableLayoutPanel8
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.ColumnCount = 8;
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain3.Controls.Add(this.tableLayoutPanel8, 0, 0);
            // label11
            this.label11.Name = "label11";
            this.label11.Text = "Course";
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel8.Controls.Add(this.label11, 0, 0);
            // cmbCourse3
            this.cmbCourse3.Name = "cmbCourse3";
            this.cmbCourse3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Controls.Add(this.cmbCourse3, 1, 0);
            // label1
            this.label1.Name = "label1";
            this.label1.Text = "Batch";
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel8.Controls.Add(this.label1, 2, 0);
            // cmbBatch3
            this.cmbBatch3.Name = "cmbBatch3";
            this.cmbBatch3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Controls.Add(this.cmbBatch3, 3, 0);
            // label4
            this.label4.Name = "label4";
            this.label4.Text = "Class";
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel8.Controls.Add(this.label4, 4, 0);
            // cmbSemester3
            this.cmbSemester3.Name = "cmbSemester3";
            this.cmbSemester3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Controls.Add(this.cmbSemester3, 5, 0);
            // label22
            this.label22.Name = "label22";
            this.label22.Text = "Division";
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel8.Controls.Add(this.label22, 6, 0);
            // cmbDivision3
            this.cmbDivision3.Name = "cmbDivision3";
            this.cmbDivision3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Controls.Add(this.cmbDivision3, 7, 0);
            // label8
            this.label8.Name = "label8";
            this.label8.Text = "Month";
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel8.Controls.Add(this.label8, 0, 1);
            // cmbMonth3
            this.cmbMonth3.Name = "cmbMonth3";
            this.cmbMonth3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMonth3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tableLayoutPanel8.Controls.Add(this.cmbMonth3, 1, 1);
            // label9
            this.label9.Name = "label9";
            this.label9.Text = "Year";
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel8.Controls.Add(this.label9, 2, 1);
            // nudYear3
            this.nudYear3.Name = "nudYear3";
            this.nudYear3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Controls.Add(this.nudYear3, 3, 1);
            // btnSearch3
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Text = "Search";
            this.btnSearch3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            this.tableLayoutPanel8.Controls.Add(this.btnSearch3, 4, 1);
            // g3
            this.g3.Name = "g3";
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g3.ColumnCount = 35;
            this.g3.Tag = "500";
            this.g3.AllowUserToAddRows = true;
            this.tabMain3.Controls.Add(this.g3, 0, 1);
            // tableLayoutPanel2
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain3.Controls.Add(this.tableLayoutPanel2, 0, 2);
            // label7
            this.label7.Name = "label7";
            this.label7.Text = "P = 1, M/N = 0.5";
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 0);
            // button11
            this.button11.Name = "button11";
            this.button11.Text = "Close";
            this.button11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button11.Click += new System.EventHandler(this.btnClose_Click);
            this.tableLayoutPanel2.Controls.Add(this.button11, 1, 0);
            // tabMain4
            this.tabMain4.Name = "tabMain4";
            this.tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain4.ColumnCount = 1;
            this.tabMain4.RowCount = 5;
            this.tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabPage4.Controls.Add(this.tabMain4);
            // tableLayoutPanel9
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.ColumnCount = 8;
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain4.Controls.Add(this.tableLayoutPanel9, 0, 0);
            // label15
            this.label15.Name = "label15";
            this.label15.Text = "From";
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel9.Controls.Add(this.label15, 0, 0);
            // dtpFrom4
            this.dtpFrom4.Name = "dtpFrom4";
            this.dtpFrom4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Controls.Add(this.dtpFrom4, 1, 0);
            // label16
            this.label16.Name = "label16";
            this.label16.Text = "To";
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel9.Controls.Add(this.label16, 2, 0);
            // dtpTo4
            this.dtpTo4.Name = "dtpTo4";
            this.dtpTo4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Controls.Add(this.dtpTo4, 3, 0);
            // label23
            this.label23.Name = "label23";
            this.label23.Text = "Emp#";
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel9.Controls.Add(this.label23, 4, 0);
            // txtEmpNo4
            this.txtEmpNo4.Name = "txtEmpNo4";
            this.txtEmpNo4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Controls.Add(this.txtEmpNo4, 5, 0);
            // chkStaff4
            this.chkStaff4.Name = "chkStaff4";
            this.chkStaff4.Text = "Staff";
            this.chkStaff4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Controls.Add(this.chkStaff4, 6, 0);
            // chkLabour4
            this.chkLabour4.Name = "chkLabour4";
            this.chkLabour4.Text = "Labour";
            this.chkLabour4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Controls.Add(this.chkLabour4, 7, 0);
            // cmbDesignation4
            this.cmbDesignation4.Name = "cmbDesignation4";
            this.cmbDesignation4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Controls.Add(this.cmbDesignation4, 1, 1);
            // cmbWcompany4
            this.cmbWcompany4.Name = "cmbWcompany4";
            this.cmbWcompany4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Controls.Add(this.cmbWcompany4, 3, 1);
            // txtHeading4
            this.txtHeading4.Name = "txtHeading4";
            this.txtHeading4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Controls.Add(this.txtHeading4, 5, 1);
            // btnSearch4
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.Text = "Search";
            this.btnSearch4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            this.tableLayoutPanel9.Controls.Add(this.btnSearch4, 7, 1);
            // g4
            this.g4.Name = "g4";
            this.g4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g4.ReadOnly = true;
            this.g4.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g4_CellClick);
            this.tabMain4.Controls.Add(this.g4, 0, 1);
            // g42
            this.g42.Name = "g42";
            this.g42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g42.ColumnCount = 8;
            this.g42.ReadOnly = true;
            this.g42.AllowUserToAddRows = false;
            this.g42.RowHeadersVisible = true;
            this.tabMain4.Controls.Add(this.g42, 0, 2);
            // g43
            this.g43.Name = "g43";
            this.g43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g43.ColumnCount = 3;
            this.g43.ReadOnly = true;
            this.tabMain4.Controls.Add(this.g43, 0, 3);
            // tableLayoutPanel1
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain4.Controls.Add(this.tableLayoutPanel1, 0, 4);
            // btnPrintMain4
            this.btnPrintMain4.Name = "btnPrintMain4";
            this.btnPrintMain4.Text = "Print";
            this.btnPrintMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintMain4.Click += new System.EventHandler(this.btnPrintMain4_Click);
            this.tableLayoutPanel1.Controls.Add(this.btnPrintMain4, 1, 0);
            // btnPrintSub4
            this.btnPrintSub4.Name = "btnPrintSub4";
            this.btnPrintSub4.Text = "Print Detail";
            this.btnPrintSub4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.btnPrintSub4, 2, 0);
            // button2
            this.button2.Name = "button2";
            this.button2.Text = "Close";
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.Click += new System.EventHandler(this.btnClose_Click);
            this.tableLayoutPanel1.Controls.Add(this.button2, 3, 0);
            // tabMain5
            this.tabMain5.Name = "tabMain5";
            this.tabMain5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain5.ColumnCount = 1;
            this.tabMain5.RowCount = 3;
            this.tabMain5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabPage5.Controls.Add(this.tabMain5);
            // tableLayoutPanel11
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.ColumnCount = 6;
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain5.Controls.Add(this.tableLayoutPanel11, 0, 0);
            // label17
            this.label17.Name = "label17";
            this.label17.Text = "Designation";
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel11.Controls.Add(this.label17, 0, 0);
            // cmbDesignation5
            this.cmbDesignation5.Name = "cmbDesignation5";
            this.cmbDesignation5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Controls.Add(this.cmbDesignation5, 1, 0);
            // label18
            this.label18.Name = "label18";
            this.label18.Text = "Supervisor";
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel11.Controls.Add(this.label18, 2, 0);
            // cmbSupervisor5
            this.cmbSupervisor5.Name = "cmbSupervisor5";
            this.cmbSupervisor5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Controls.Add(this.cmbSupervisor5, 3, 0);
            // label19
            this.label19.Name = "label19";
            this.label19.Text = "Working Company";
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel11.Controls.Add(this.label19, 4, 0);
            // cmbWcompany5
            this.cmbWcompany5.Name = "cmbWcompany5";
            this.cmbWcompany5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbWcompany5.SelectedIndexChanged += new System.EventHandler(this.cmbCompany5_SelectedIndexChanged);
            this.tableLayoutPanel11.Controls.Add(this.cmbWcompany5, 5, 0);
            // btnSearch5
            this.btnSearch5.Name = "btnSearch5";
            this.btnSearch5.Text = "Search";
            this.btnSearch5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            this.tableLayoutPanel11.Controls.Add(this.btnSearch5, 1, 1);
            // g5
            this.g5.Name = "g5";
            this.g5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g5.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g5_CellClick);
            this.tabMain5.Controls.Add(this.g5, 0, 1);
            // tableLayoutPanel10
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.ColumnCount = 3;
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain5.Controls.Add(this.tableLayoutPanel10, 0, 2);
            // label10
            this.label10.Name = "label10";
            this.label10.Text = "Click an Employee, pick the Working Company, then Save";
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel10.Controls.Add(this.label10, 0, 0);
            // btnOk5
            this.btnOk5.Name = "btnOk5";
            this.btnOk5.Text = "Save";
            this.btnOk5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk5.Click += new System.EventHandler(this.btnOk5_Click);
            this.tableLayoutPanel10.Controls.Add(this.btnOk5, 1, 0);
            // button4
            this.button4.Name = "button4";
            this.button4.Text = "Close";
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.Click += new System.EventHandler(this.btnClose_Click);
            this.tableLayoutPanel10.Controls.Add(this.button4, 2, 0);
            // StudAttendanceRr
            this.ClientSize = new System.Drawing.Size(1150, 650);
            this.Name = "StudAttendanceRr";
            this.Text = "Attendance Register";
            this.Load += new System.EventHandler(this.PermissionSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g5)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
