namespace School
{
    partial class LibraryBookLending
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
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblAvailable = new System.Windows.Forms.Label();
            this.lblBookTitle0 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblIssuedDate2 = new System.Windows.Forms.Label();
            this.lblIssuedDate = new System.Windows.Forms.Label();
            this.dtpReturnableDate = new DateTimePicker();
            this.lblReturnableDate = new System.Windows.Forms.Label();
            this.lblBookStatus = new System.Windows.Forms.Label();
            this.cmbBookStatus = new System.Windows.Forms.ComboBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAvailableHelp = new System.Windows.Forms.Label();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.dtpReturnDate = new DateTimePicker();
            this.lblReturn = new System.Windows.Forms.Label();
            this.lblIssueDate = new System.Windows.Forms.Label();
            this.dtpIssueDate = new DateTimePicker();
            this.cmbBookNo = new System.Windows.Forms.ComboBox();
            this.lblBookNo = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtBookNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearchUsr = new System.Windows.Forms.Button();
            this.btnSearchIssueNo = new System.Windows.Forms.Button();
            this.txtUsrNo = new System.Windows.Forms.TextBox();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.lblUsrNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grp3 = new System.Windows.Forms.GroupBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnIssueRemove = new System.Windows.Forms.Button();
            this.btnIssueEdit = new System.Windows.Forms.Button();
            this.btnIssueAdd = new System.Windows.Forms.Button();
            this.btnReturnEdit = new System.Windows.Forms.Button();
            this.btnReturnAdd = new System.Windows.Forms.Button();
            this.btnReturnRemove = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.gpbStudent = new System.Windows.Forms.GroupBox();
            this.lblBStatus = new System.Windows.Forms.Label();
            this.lblStudDetails = new System.Windows.Forms.Label();
            this.lblBStatus2 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gpbBookDetails = new System.Windows.Forms.GroupBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblIsbn = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblPages = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblCopies = new System.Windows.Forms.Label();
            this.lblPublisher = new System.Windows.Forms.Label();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblBookSubCat = new System.Windows.Forms.Label();
            this.lblBookCat = new System.Windows.Forms.Label();
            this.lblBookTitle = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grpMain2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.lblOldReturnableDate = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpMain.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grp3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.gpbStudent.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gpbBookDetails.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grpMain2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(922, 603);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.tabPage1.Controls.Add(this.grpMain);
            this.tabPage1.Controls.Add(this.lblMessage);
            this.tabPage1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(914, 574);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Lending Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.groupBox4);
            this.grpMain.Controls.Add(this.groupBox2);
            this.grpMain.Controls.Add(this.grp3);
            this.grpMain.Controls.Add(this.g1);
            this.grpMain.Controls.Add(this.gpbStudent);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Location = new System.Drawing.Point(3, 3);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(908, 568);
            this.grpMain.TabIndex = 6;
            this.grpMain.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.lblAvailable);
            this.groupBox4.Controls.Add(this.lblBookTitle0);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(138, 223);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(330, 120);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Book Details";
            // 
            // lblAvailable
            // 
            this.lblAvailable.AutoSize = true;
            this.lblAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAvailable.Location = new System.Drawing.Point(75, 75);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(259, 20);
            this.lblAvailable.TabIndex = 5;
            this.lblAvailable.Text = "                                                  ";
            // 
            // lblBookTitle0
            // 
            this.lblBookTitle0.AutoSize = true;
            this.lblBookTitle0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookTitle0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBookTitle0.Location = new System.Drawing.Point(59, 22);
            this.lblBookTitle0.Name = "lblBookTitle0";
            this.lblBookTitle0.Size = new System.Drawing.Size(208, 16);
            this.lblBookTitle0.TabIndex = 4;
            this.lblBookTitle0.Text = "                                                  ";
            this.lblBookTitle0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.lblIssuedDate2);
            this.groupBox2.Controls.Add(this.lblIssuedDate);
            this.groupBox2.Controls.Add(this.dtpReturnableDate);
            this.groupBox2.Controls.Add(this.lblReturnableDate);
            this.groupBox2.Controls.Add(this.lblBookStatus);
            this.groupBox2.Controls.Add(this.cmbBookStatus);
            this.groupBox2.Controls.Add(this.txtRemarks);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblAvailableHelp);
            this.groupBox2.Controls.Add(this.chkAuto);
            this.groupBox2.Controls.Add(this.dtpReturnDate);
            this.groupBox2.Controls.Add(this.lblReturn);
            this.groupBox2.Controls.Add(this.lblIssueDate);
            this.groupBox2.Controls.Add(this.dtpIssueDate);
            this.groupBox2.Controls.Add(this.cmbBookNo);
            this.groupBox2.Controls.Add(this.lblBookNo);
            this.groupBox2.Controls.Add(this.btnSearch);
            this.groupBox2.Controls.Add(this.txtBookNo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnSearchUsr);
            this.groupBox2.Controls.Add(this.btnSearchIssueNo);
            this.groupBox2.Controls.Add(this.txtUsrNo);
            this.groupBox2.Controls.Add(this.txtEntryNo);
            this.groupBox2.Controls.Add(this.lblUsrNo);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(25, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(786, 210);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // lblIssuedDate2
            // 
            this.lblIssuedDate2.AutoSize = true;
            this.lblIssuedDate2.Location = new System.Drawing.Point(301, 21);
            this.lblIssuedDate2.Name = "lblIssuedDate2";
            this.lblIssuedDate2.Size = new System.Drawing.Size(78, 16);
            this.lblIssuedDate2.TabIndex = 37;
            this.lblIssuedDate2.Text = "Issue Date: ";
            // 
            // lblIssuedDate
            // 
            this.lblIssuedDate.AutoSize = true;
            this.lblIssuedDate.Location = new System.Drawing.Point(375, 21);
            this.lblIssuedDate.Name = "lblIssuedDate";
            this.lblIssuedDate.Size = new System.Drawing.Size(68, 16);
            this.lblIssuedDate.TabIndex = 36;
            this.lblIssuedDate.Text = "                    ";
            // 
            // dtpReturnableDate
            // 
            this.dtpReturnableDate.Location = new System.Drawing.Point(595, 132);
            this.dtpReturnableDate.Name = "dtpReturnableDate";
            this.dtpReturnableDate.Size = new System.Drawing.Size(121, 22);
            this.dtpReturnableDate.TabIndex = 35;
            this.dtpReturnableDate.Visible = false;
            // 
            // lblReturnableDate
            // 
            this.lblReturnableDate.Location = new System.Drawing.Point(449, 135);
            this.lblReturnableDate.Name = "lblReturnableDate";
            this.lblReturnableDate.Size = new System.Drawing.Size(144, 16);
            this.lblReturnableDate.TabIndex = 34;
            this.lblReturnableDate.Text = "Returnable Date";
            this.lblReturnableDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReturnableDate.Visible = false;
            // 
            // lblBookStatus
            // 
            this.lblBookStatus.AutoSize = true;
            this.lblBookStatus.Location = new System.Drawing.Point(505, 171);
            this.lblBookStatus.Name = "lblBookStatus";
            this.lblBookStatus.Size = new System.Drawing.Size(87, 16);
            this.lblBookStatus.TabIndex = 33;
            this.lblBookStatus.Text = "Return Status";
            // 
            // cmbBookStatus
            // 
            this.cmbBookStatus.FormattingEnabled = true;
            this.cmbBookStatus.Location = new System.Drawing.Point(595, 167);
            this.cmbBookStatus.Name = "cmbBookStatus";
            this.cmbBookStatus.Size = new System.Drawing.Size(121, 24);
            this.cmbBookStatus.TabIndex = 32;
            this.cmbBookStatus.SelectedIndexChanged += new System.EventHandler(this.cmbBookStatus_SelectedIndexChanged);
            // 
            // txtRemarks
            // 
            this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.Location = new System.Drawing.Point(125, 153);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(265, 22);
            this.txtRemarks.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(58, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 16);
            this.label3.TabIndex = 30;
            this.label3.Text = "Remarks";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Magenta;
            this.label7.Location = new System.Drawing.Point(297, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "[Student #]";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.DarkRed;
            this.label6.Location = new System.Drawing.Point(592, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 28;
            this.label6.Text = "[Ex: NVEN12]";
            // 
            // lblAvailableHelp
            // 
            this.lblAvailableHelp.AutoSize = true;
            this.lblAvailableHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailableHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblAvailableHelp.Location = new System.Drawing.Point(232, 125);
            this.lblAvailableHelp.Name = "lblAvailableHelp";
            this.lblAvailableHelp.Size = new System.Drawing.Size(164, 15);
            this.lblAvailableHelp.TabIndex = 26;
            this.lblAvailableHelp.Text = "[List of Available Copies]";
            // 
            // chkAuto
            // 
            this.chkAuto.AutoSize = true;
            this.chkAuto.Checked = true;
            this.chkAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuto.Location = new System.Drawing.Point(298, 19);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(54, 20);
            this.chkAuto.TabIndex = 25;
            this.chkAuto.Text = "Auto";
            this.chkAuto.UseVisualStyleBackColor = true;
            // 
            // dtpReturnDate
            // 
            this.dtpReturnDate.Location = new System.Drawing.Point(595, 95);
            this.dtpReturnDate.Name = "dtpReturnDate";
            this.dtpReturnDate.Size = new System.Drawing.Size(121, 22);
            this.dtpReturnDate.TabIndex = 21;
            this.dtpReturnDate.Visible = false;
            // 
            // lblReturn
            // 
            this.lblReturn.Location = new System.Drawing.Point(457, 98);
            this.lblReturn.Name = "lblReturn";
            this.lblReturn.Size = new System.Drawing.Size(136, 16);
            this.lblReturn.TabIndex = 20;
            this.lblReturn.Text = "Return Date";
            this.lblReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReturn.Visible = false;
            // 
            // lblIssueDate
            // 
            this.lblIssueDate.AutoSize = true;
            this.lblIssueDate.Location = new System.Drawing.Point(512, 65);
            this.lblIssueDate.Name = "lblIssueDate";
            this.lblIssueDate.Size = new System.Drawing.Size(80, 16);
            this.lblIssueDate.TabIndex = 19;
            this.lblIssueDate.Text = "* Issue Date";
            // 
            // dtpIssueDate
            // 
            this.dtpIssueDate.Location = new System.Drawing.Point(595, 62);
            this.dtpIssueDate.Name = "dtpIssueDate";
            this.dtpIssueDate.Size = new System.Drawing.Size(121, 22);
            this.dtpIssueDate.TabIndex = 18;
            // 
            // cmbBookNo
            // 
            this.cmbBookNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBookNo.FormattingEnabled = true;
            this.cmbBookNo.Location = new System.Drawing.Point(125, 119);
            this.cmbBookNo.Name = "cmbBookNo";
            this.cmbBookNo.Size = new System.Drawing.Size(100, 24);
            this.cmbBookNo.TabIndex = 17;
            // 
            // lblBookNo
            // 
            this.lblBookNo.AutoSize = true;
            this.lblBookNo.Location = new System.Drawing.Point(9, 123);
            this.lblBookNo.Name = "lblBookNo";
            this.lblBookNo.Size = new System.Drawing.Size(114, 16);
            this.lblBookNo.TabIndex = 16;
            this.lblBookNo.Text = "* Issuing Book No";
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.Maroon;
            this.btnSearch.Location = new System.Drawing.Point(698, 14);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(67, 25);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtBookNo
            // 
            this.txtBookNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBookNo.Location = new System.Drawing.Point(595, 15);
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.Size = new System.Drawing.Size(100, 22);
            this.txtBookNo.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(523, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "* Book No";
            // 
            // btnSearchUsr
            // 
            this.btnSearchUsr.Location = new System.Drawing.Point(229, 49);
            this.btnSearchUsr.Name = "btnSearchUsr";
            this.btnSearchUsr.Size = new System.Drawing.Size(65, 23);
            this.btnSearchUsr.TabIndex = 11;
            this.btnSearchUsr.Text = "Search";
            this.btnSearchUsr.UseVisualStyleBackColor = true;
            this.btnSearchUsr.Click += new System.EventHandler(this.btnSearchUsr_Click);
            // 
            // btnSearchIssueNo
            // 
            this.btnSearchIssueNo.Location = new System.Drawing.Point(229, 15);
            this.btnSearchIssueNo.Name = "btnSearchIssueNo";
            this.btnSearchIssueNo.Size = new System.Drawing.Size(65, 23);
            this.btnSearchIssueNo.TabIndex = 10;
            this.btnSearchIssueNo.Text = "Search";
            this.btnSearchIssueNo.UseVisualStyleBackColor = true;
            this.btnSearchIssueNo.Click += new System.EventHandler(this.btnSearchIssueNo_Click);
            // 
            // txtUsrNo
            // 
            this.txtUsrNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUsrNo.Location = new System.Drawing.Point(125, 49);
            this.txtUsrNo.Name = "txtUsrNo";
            this.txtUsrNo.Size = new System.Drawing.Size(100, 22);
            this.txtUsrNo.TabIndex = 9;
            // 
            // txtEntryNo
            // 
            this.txtEntryNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntryNo.Location = new System.Drawing.Point(125, 15);
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Size = new System.Drawing.Size(100, 22);
            this.txtEntryNo.TabIndex = 8;
            // 
            // lblUsrNo
            // 
            this.lblUsrNo.AutoSize = true;
            this.lblUsrNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsrNo.ForeColor = System.Drawing.Color.Magenta;
            this.lblUsrNo.Location = new System.Drawing.Point(49, 52);
            this.lblUsrNo.Name = "lblUsrNo";
            this.lblUsrNo.Size = new System.Drawing.Size(74, 16);
            this.lblUsrNo.TabIndex = 7;
            this.lblUsrNo.Text = "* USR No";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "* Issue No";
            // 
            // grp3
            // 
            this.grp3.BackColor = System.Drawing.Color.Transparent;
            this.grp3.Controls.Add(this.lblHelp);
            this.grp3.Controls.Add(this.btnHelp);
            this.grp3.Controls.Add(this.btnClear);
            this.grp3.Controls.Add(this.btnClose);
            this.grp3.Controls.Add(this.btnIssueRemove);
            this.grp3.Controls.Add(this.btnIssueEdit);
            this.grp3.Controls.Add(this.btnIssueAdd);
            this.grp3.Controls.Add(this.btnReturnEdit);
            this.grp3.Controls.Add(this.btnReturnAdd);
            this.grp3.Controls.Add(this.btnReturnRemove);
            this.grp3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp3.Location = new System.Drawing.Point(25, 508);
            this.grp3.Name = "grp3";
            this.grp3.Size = new System.Drawing.Size(786, 54);
            this.grp3.TabIndex = 1;
            this.grp3.TabStop = false;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.ForeColor = System.Drawing.Color.DarkRed;
            this.lblHelp.Location = new System.Drawing.Point(-3, -2);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(325, 16);
            this.lblHelp.TabIndex = 9;
            this.lblHelp.Text = "Returned/Renewed Books cannot be modified";
            this.lblHelp.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(621, 18);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 30);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(483, 18);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 30);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(701, 18);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(31, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnIssueRemove
            // 
            this.btnIssueRemove.Location = new System.Drawing.Point(345, 18);
            this.btnIssueRemove.Name = "btnIssueRemove";
            this.btnIssueRemove.Size = new System.Drawing.Size(75, 30);
            this.btnIssueRemove.TabIndex = 2;
            this.btnIssueRemove.Text = "&Remove";
            this.btnIssueRemove.UseVisualStyleBackColor = true;
            // 
            // btnIssueEdit
            // 
            this.btnIssueEdit.Location = new System.Drawing.Point(207, 19);
            this.btnIssueEdit.Name = "btnIssueEdit";
            this.btnIssueEdit.Size = new System.Drawing.Size(75, 30);
            this.btnIssueEdit.TabIndex = 1;
            this.btnIssueEdit.Text = "&Edit";
            this.btnIssueEdit.UseVisualStyleBackColor = true;
            this.btnIssueEdit.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnIssueAdd
            // 
            this.btnIssueAdd.Location = new System.Drawing.Point(58, 18);
            this.btnIssueAdd.Name = "btnIssueAdd";
            this.btnIssueAdd.Size = new System.Drawing.Size(86, 30);
            this.btnIssueAdd.TabIndex = 0;
            this.btnIssueAdd.Text = "&Issue Book";
            this.btnIssueAdd.UseVisualStyleBackColor = true;
            this.btnIssueAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnReturnEdit
            // 
            this.btnReturnEdit.Location = new System.Drawing.Point(207, 18);
            this.btnReturnEdit.Name = "btnReturnEdit";
            this.btnReturnEdit.Size = new System.Drawing.Size(75, 30);
            this.btnReturnEdit.TabIndex = 7;
            this.btnReturnEdit.Text = "&Edit[R]";
            this.btnReturnEdit.UseVisualStyleBackColor = true;
            this.btnReturnEdit.Click += new System.EventHandler(this.btnReturnOk_Click);
            // 
            // btnReturnAdd
            // 
            this.btnReturnAdd.Location = new System.Drawing.Point(57, 17);
            this.btnReturnAdd.Name = "btnReturnAdd";
            this.btnReturnAdd.Size = new System.Drawing.Size(90, 30);
            this.btnReturnAdd.TabIndex = 4;
            this.btnReturnAdd.Text = "Return Book";
            this.btnReturnAdd.UseVisualStyleBackColor = true;
            this.btnReturnAdd.Click += new System.EventHandler(this.btnReturnOk_Click);
            // 
            // btnReturnRemove
            // 
            this.btnReturnRemove.Location = new System.Drawing.Point(334, 18);
            this.btnReturnRemove.Name = "btnReturnRemove";
            this.btnReturnRemove.Size = new System.Drawing.Size(88, 30);
            this.btnReturnRemove.TabIndex = 8;
            this.btnReturnRemove.Text = "&Remove[R]";
            this.btnReturnRemove.UseVisualStyleBackColor = true;
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(25, 350);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(786, 152);
            this.g1.TabIndex = 3;
            // 
            // gpbStudent
            // 
            this.gpbStudent.BackColor = System.Drawing.Color.Transparent;
            this.gpbStudent.Controls.Add(this.lblOldReturnableDate);
            this.gpbStudent.Controls.Add(this.lblBStatus);
            this.gpbStudent.Controls.Add(this.lblStudDetails);
            this.gpbStudent.Controls.Add(this.lblBStatus2);
            this.gpbStudent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpbStudent.Location = new System.Drawing.Point(481, 223);
            this.gpbStudent.Name = "gpbStudent";
            this.gpbStudent.Size = new System.Drawing.Size(330, 120);
            this.gpbStudent.TabIndex = 27;
            this.gpbStudent.TabStop = false;
            this.gpbStudent.Text = "Student Details";
            // 
            // lblBStatus
            // 
            this.lblBStatus.AutoSize = true;
            this.lblBStatus.ForeColor = System.Drawing.Color.Red;
            this.lblBStatus.Location = new System.Drawing.Point(37, 99);
            this.lblBStatus.Name = "lblBStatus";
            this.lblBStatus.Size = new System.Drawing.Size(32, 16);
            this.lblBStatus.TabIndex = 7;
            this.lblBStatus.Text = "      ";
            this.lblBStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStudDetails
            // 
            this.lblStudDetails.AutoSize = true;
            this.lblStudDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStudDetails.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStudDetails.Location = new System.Drawing.Point(6, 18);
            this.lblStudDetails.Name = "lblStudDetails";
            this.lblStudDetails.Size = new System.Drawing.Size(208, 16);
            this.lblStudDetails.TabIndex = 4;
            this.lblStudDetails.Text = "                                                  ";
            // 
            // lblBStatus2
            // 
            this.lblBStatus2.AutoSize = true;
            this.lblBStatus2.ForeColor = System.Drawing.Color.Crimson;
            this.lblBStatus2.Location = new System.Drawing.Point(137, 99);
            this.lblBStatus2.Name = "lblBStatus2";
            this.lblBStatus2.Size = new System.Drawing.Size(60, 16);
            this.lblBStatus2.TabIndex = 6;
            this.lblBStatus2.Text = "             ";
            this.lblBStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(627, 311);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(264, 16);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "                                                                ";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gpbBookDetails);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(914, 574);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "Book Details";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gpbBookDetails
            // 
            this.gpbBookDetails.BackColor = System.Drawing.Color.Transparent;
            this.gpbBookDetails.Controls.Add(this.lblDescription);
            this.gpbBookDetails.Controls.Add(this.lblIsbn);
            this.gpbBookDetails.Controls.Add(this.lblRemarks);
            this.gpbBookDetails.Controls.Add(this.lblPages);
            this.gpbBookDetails.Controls.Add(this.lblPrice);
            this.gpbBookDetails.Controls.Add(this.lblCopies);
            this.gpbBookDetails.Controls.Add(this.lblPublisher);
            this.gpbBookDetails.Controls.Add(this.lblAuthor);
            this.gpbBookDetails.Controls.Add(this.lblBookSubCat);
            this.gpbBookDetails.Controls.Add(this.lblBookCat);
            this.gpbBookDetails.Controls.Add(this.lblBookTitle);
            this.gpbBookDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpbBookDetails.Location = new System.Drawing.Point(64, 217);
            this.gpbBookDetails.Name = "gpbBookDetails";
            this.gpbBookDetails.Size = new System.Drawing.Size(786, 126);
            this.gpbBookDetails.TabIndex = 6;
            this.gpbBookDetails.TabStop = false;
            this.gpbBookDetails.Text = "Book Details";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDescription.Location = new System.Drawing.Point(29, 113);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(68, 16);
            this.lblDescription.TabIndex = 13;
            this.lblDescription.Text = "               ";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIsbn
            // 
            this.lblIsbn.AutoSize = true;
            this.lblIsbn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIsbn.Location = new System.Drawing.Point(511, 93);
            this.lblIsbn.Name = "lblIsbn";
            this.lblIsbn.Size = new System.Drawing.Size(65, 16);
            this.lblIsbn.TabIndex = 12;
            this.lblIsbn.Text = "Details  ";
            this.lblIsbn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRemarks.Location = new System.Drawing.Point(29, 93);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(68, 16);
            this.lblRemarks.TabIndex = 11;
            this.lblRemarks.Text = "               ";
            this.lblRemarks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPages
            // 
            this.lblPages.AutoSize = true;
            this.lblPages.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPages.Location = new System.Drawing.Point(662, 73);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(68, 16);
            this.lblPages.TabIndex = 10;
            this.lblPages.Text = "               ";
            this.lblPages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrice.Location = new System.Drawing.Point(510, 73);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(65, 16);
            this.lblPrice.TabIndex = 9;
            this.lblPrice.Text = "Details  ";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCopies
            // 
            this.lblCopies.AutoSize = true;
            this.lblCopies.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCopies.Location = new System.Drawing.Point(29, 73);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new System.Drawing.Size(68, 16);
            this.lblCopies.TabIndex = 8;
            this.lblCopies.Text = "               ";
            this.lblCopies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPublisher
            // 
            this.lblPublisher.AutoSize = true;
            this.lblPublisher.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPublisher.Location = new System.Drawing.Point(510, 53);
            this.lblPublisher.Name = "lblPublisher";
            this.lblPublisher.Size = new System.Drawing.Size(65, 16);
            this.lblPublisher.TabIndex = 7;
            this.lblPublisher.Text = "Details  ";
            this.lblPublisher.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAuthor.Location = new System.Drawing.Point(29, 53);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(68, 16);
            this.lblAuthor.TabIndex = 6;
            this.lblAuthor.Text = "               ";
            this.lblAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBookSubCat
            // 
            this.lblBookSubCat.AutoSize = true;
            this.lblBookSubCat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBookSubCat.Location = new System.Drawing.Point(510, 33);
            this.lblBookSubCat.Name = "lblBookSubCat";
            this.lblBookSubCat.Size = new System.Drawing.Size(89, 16);
            this.lblBookSubCat.TabIndex = 5;
            this.lblBookSubCat.Text = "Details        ";
            this.lblBookSubCat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBookCat
            // 
            this.lblBookCat.AutoSize = true;
            this.lblBookCat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBookCat.Location = new System.Drawing.Point(29, 16);
            this.lblBookCat.Name = "lblBookCat";
            this.lblBookCat.Size = new System.Drawing.Size(68, 16);
            this.lblBookCat.TabIndex = 4;
            this.lblBookCat.Text = "               ";
            this.lblBookCat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBookTitle
            // 
            this.lblBookTitle.AutoSize = true;
            this.lblBookTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBookTitle.Location = new System.Drawing.Point(313, 12);
            this.lblBookTitle.Name = "lblBookTitle";
            this.lblBookTitle.Size = new System.Drawing.Size(84, 20);
            this.lblBookTitle.TabIndex = 3;
            this.lblBookTitle.Text = "               ";
            this.lblBookTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.grpMain2);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(914, 574);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Renewal Details";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grpMain2
            // 
            this.grpMain2.Controls.Add(this.groupBox1);
            this.grpMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain2.Location = new System.Drawing.Point(3, 3);
            this.grpMain2.Name = "grpMain2";
            this.grpMain2.Size = new System.Drawing.Size(908, 568);
            this.grpMain2.TabIndex = 0;
            this.grpMain2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.g2);
            this.groupBox1.Location = new System.Drawing.Point(113, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(585, 215);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // g2
            // 
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.Location = new System.Drawing.Point(46, 38);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(490, 135);
            this.g2.TabIndex = 0;
            // 
            // lblOldReturnableDate
            // 
            this.lblOldReturnableDate.AutoSize = true;
            this.lblOldReturnableDate.ForeColor = System.Drawing.Color.Crimson;
            this.lblOldReturnableDate.Location = new System.Drawing.Point(249, 99);
            this.lblOldReturnableDate.Name = "lblOldReturnableDate";
            this.lblOldReturnableDate.Size = new System.Drawing.Size(60, 16);
            this.lblOldReturnableDate.TabIndex = 8;
            this.lblOldReturnableDate.Text = "             ";
            this.lblOldReturnableDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOldReturnableDate.Visible = false;
            // 
            // LibraryBookLending
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 603);
            this.Controls.Add(this.tabControl1);
            this.Name = "LibraryBookLending";
            this.Text = "BookLending";
            this.Load += new System.EventHandler(this.BookLending_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.grpMain.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grp3.ResumeLayout(false);
            this.grp3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.gpbStudent.ResumeLayout(false);
            this.gpbStudent.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.gpbBookDetails.ResumeLayout(false);
            this.gpbBookDetails.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.grpMain2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSearchUsr;
        private System.Windows.Forms.Button btnSearchIssueNo;
        private System.Windows.Forms.TextBox txtUsrNo;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.Label lblUsrNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBookNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblIssueDate;
        private System.Windows.Forms.DateTimePicker dtpIssueDate;
        private System.Windows.Forms.ComboBox cmbBookNo;
        private System.Windows.Forms.Label lblBookNo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox grp3;
        private System.Windows.Forms.Button btnIssueEdit;
        private System.Windows.Forms.Button btnIssueAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnIssueRemove;
        private System.Windows.Forms.Button btnReturnAdd;
        private System.Windows.Forms.DateTimePicker dtpReturnDate;
        private System.Windows.Forms.Label lblReturn;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Label lblStudDetails;
        private System.Windows.Forms.Label lblAvailableHelp;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.GroupBox gpbStudent;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblBookStatus;
        private System.Windows.Forms.ComboBox cmbBookStatus;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox grpMain2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtpReturnableDate;
        private System.Windows.Forms.Label lblReturnableDate;
        private System.Windows.Forms.Label lblIssuedDate;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Button btnReturnEdit;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblBookTitle0;
        private System.Windows.Forms.GroupBox gpbBookDetails;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblIsbn;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblPages;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblCopies;
        private System.Windows.Forms.Label lblPublisher;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.Label lblBookSubCat;
        private System.Windows.Forms.Label lblBookCat;
        private System.Windows.Forms.Label lblBookTitle;
        private System.Windows.Forms.Label lblAvailable;
        private System.Windows.Forms.Label lblIssuedDate2;
        private System.Windows.Forms.Label lblBStatus2;
        private System.Windows.Forms.Label lblBStatus;
        private System.Windows.Forms.Button btnReturnRemove;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblOldReturnableDate;
    }
}
