namespace School
{
    partial class StudentReports
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblCap1 = new System.Windows.Forms.Label();
            this.lblName1 = new System.Windows.Forms.Label();
            this.lblCap2 = new System.Windows.Forms.Label();
            this.lblUsrNo1 = new System.Windows.Forms.Label();
            this.lblCap3 = new System.Windows.Forms.Label();
            this.lblSSId1 = new System.Windows.Forms.Label();
            this.lblCap4 = new System.Windows.Forms.Label();
            this.lblRegnDate1 = new System.Windows.Forms.Label();
            this.lblCap5 = new System.Windows.Forms.Label();
            this.lblClass1 = new System.Windows.Forms.Label();
            this.lblCap6 = new System.Windows.Forms.Label();
            this.lblRollStatus = new System.Windows.Forms.Label();
            this.lblCap7 = new System.Windows.Forms.Label();
            this.lblDob1 = new System.Windows.Forms.Label();
            this.lblCap8 = new System.Windows.Forms.Label();
            this.lblGender1 = new System.Windows.Forms.Label();
            this.lblCap9 = new System.Windows.Forms.Label();
            this.lblReligion1 = new System.Windows.Forms.Label();
            this.lblCap10 = new System.Windows.Forms.Label();
            this.lblCategory1 = new System.Windows.Forms.Label();
            this.lblCap11 = new System.Windows.Forms.Label();
            this.lblFather1 = new System.Windows.Forms.Label();
            this.lblCap12 = new System.Windows.Forms.Label();
            this.lblOccupation1 = new System.Windows.Forms.Label();
            this.lblCap13 = new System.Windows.Forms.Label();
            this.lblMother1 = new System.Windows.Forms.Label();
            this.lblCap14 = new System.Windows.Forms.Label();
            this.lblOccupation2 = new System.Windows.Forms.Label();
            this.lblCap15 = new System.Windows.Forms.Label();
            this.lblGuardian1 = new System.Windows.Forms.Label();
            this.lblCap16 = new System.Windows.Forms.Label();
            this.lblRelation1 = new System.Windows.Forms.Label();
            this.lblCap17 = new System.Windows.Forms.Label();
            this.lblContactNo = new System.Windows.Forms.Label();
            this.lblCap18 = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblCap19 = new System.Windows.Forms.Label();
            this.lblPlace1 = new System.Windows.Forms.Label();
            this.lblCap20 = new System.Windows.Forms.Label();
            this.lblCity1 = new System.Windows.Forms.Label();
            this.lblCap21 = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblCap22 = new System.Windows.Forms.Label();
            this.lblPlace2 = new System.Windows.Forms.Label();
            this.lblCap23 = new System.Windows.Forms.Label();
            this.lblCity2 = new System.Windows.Forms.Label();
            this.lblCourse = new System.Windows.Forms.Label();
            this.cmbCourse = new System.Windows.Forms.ComboBox();
            this.lblBatch = new System.Windows.Forms.Label();
            this.cmbBatch = new System.Windows.Forms.ComboBox();
            this.lblSemester = new System.Windows.Forms.Label();
            this.cmbSemester = new System.Windows.Forms.ComboBox();
            this.btnBatchSearch = new System.Windows.Forms.Button();
            this.lblDivision = new System.Windows.Forms.Label();
            this.cmbDivision = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblUsrNo = new System.Windows.Forms.Label();
            this.txtUsrNo = new System.Windows.Forms.TextBox();
            this.lblStudent = new System.Windows.Forms.Label();
            this.txtStudent = new System.Windows.Forms.TextBox();
            this.chkIstLetter = new System.Windows.Forms.CheckBox();
            this.chkMale = new System.Windows.Forms.CheckBox();
            this.chkFemale = new System.Windows.Forms.CheckBox();
            this.lblReligion = new System.Windows.Forms.Label();
            this.cmbReligion = new System.Windows.Forms.ComboBox();
            this.lblCaste = new System.Windows.Forms.Label();
            this.cmbCaste = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.lblState = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.chkDob = new System.Windows.Forms.CheckBox();
            this.dtpDobFrom = new School.DateTimePicker();
            this.dtpDobTo = new School.DateTimePicker();
            this.chkRegDate = new System.Windows.Forms.CheckBox();
            this.dtpRegFrom = new School.DateTimePicker();
            this.dtpRegTo = new School.DateTimePicker();
            this.lblCaption = new System.Windows.Forms.Label();
            this.txtCaption = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSearchAll = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.lblCourse3 = new System.Windows.Forms.Label();
            this.cmbCourse3 = new System.Windows.Forms.ComboBox();
            this.lblBatch3 = new System.Windows.Forms.Label();
            this.cmbBatch3 = new System.Windows.Forms.ComboBox();
            this.lblSemester3 = new System.Windows.Forms.Label();
            this.cmbSemester3 = new System.Windows.Forms.ComboBox();
            this.lblDivision3 = new System.Windows.Forms.Label();
            this.cmbDivision3 = new System.Windows.Forms.ComboBox();
            this.lblSms3 = new System.Windows.Forms.Label();
            this.cmbSms3 = new System.Windows.Forms.ComboBox();
            this.btnNewSms = new System.Windows.Forms.Button();
            this.lnkShowSMS3 = new System.Windows.Forms.LinkLabel();
            this.lblMsgSent3 = new System.Windows.Forms.Label();
            this.lblEvent3 = new System.Windows.Forms.Label();
            this.cmbEvent3 = new System.Windows.Forms.ComboBox();
            this.btnSmsEvent = new System.Windows.Forms.Button();
            this.lblEventDate3 = new System.Windows.Forms.Label();
            this.dtpEventDate3 = new School.DateTimePicker();
            this.lblEventDate32 = new System.Windows.Forms.Label();
            this.dtpEventDate32 = new School.DateTimePicker();
            this.txtEventTime3 = new System.Windows.Forms.TextBox();
            this.lblSmsDate3 = new System.Windows.Forms.Label();
            this.dtpSmsDate3 = new School.DateTimePicker();
            this.btnSmsSearch = new System.Windows.Forms.Button();
            this.btnSendSms3 = new System.Windows.Forms.Button();
            this.cmbCadre3 = new System.Windows.Forms.ComboBox();
            this.txtTestNos3 = new System.Windows.Forms.TextBox();
            this.btnTestSms3 = new System.Windows.Forms.Button();
            this.lblMsg3 = new System.Windows.Forms.Label();
            this.g3 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Size = new System.Drawing.Size(1200, 700);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.Controls.Add(this.tabControl1);
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Student Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage1);
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Student List";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage2);
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Send SMS";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage3);
            // lblCap1
            this.lblCap1.Name = "lblCap1";
            this.lblCap1.Location = new System.Drawing.Point(20, 20);
            this.lblCap1.Size = new System.Drawing.Size(130, 24);
            this.lblCap1.Text = "Name";
            this.lblCap1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap1);
            // lblName1
            this.lblName1.Name = "lblName1";
            this.lblName1.Location = new System.Drawing.Point(160, 20);
            this.lblName1.Size = new System.Drawing.Size(400, 24);
            this.lblName1.Text = "";
            this.lblName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblName1);
            // lblCap2
            this.lblCap2.Name = "lblCap2";
            this.lblCap2.Location = new System.Drawing.Point(20, 54);
            this.lblCap2.Size = new System.Drawing.Size(130, 24);
            this.lblCap2.Text = "Regn No";
            this.lblCap2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap2);
            // lblUsrNo1
            this.lblUsrNo1.Name = "lblUsrNo1";
            this.lblUsrNo1.Location = new System.Drawing.Point(160, 54);
            this.lblUsrNo1.Size = new System.Drawing.Size(400, 24);
            this.lblUsrNo1.Text = "";
            this.lblUsrNo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUsrNo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblUsrNo1);
            // lblCap3
            this.lblCap3.Name = "lblCap3";
            this.lblCap3.Location = new System.Drawing.Point(20, 88);
            this.lblCap3.Size = new System.Drawing.Size(130, 24);
            this.lblCap3.Text = "SS Id";
            this.lblCap3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap3);
            // lblSSId1
            this.lblSSId1.Name = "lblSSId1";
            this.lblSSId1.Location = new System.Drawing.Point(160, 88);
            this.lblSSId1.Size = new System.Drawing.Size(400, 24);
            this.lblSSId1.Text = "";
            this.lblSSId1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSSId1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblSSId1);
            // lblCap4
            this.lblCap4.Name = "lblCap4";
            this.lblCap4.Location = new System.Drawing.Point(20, 122);
            this.lblCap4.Size = new System.Drawing.Size(130, 24);
            this.lblCap4.Text = "Regn Date";
            this.lblCap4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap4);
            // lblRegnDate1
            this.lblRegnDate1.Name = "lblRegnDate1";
            this.lblRegnDate1.Location = new System.Drawing.Point(160, 122);
            this.lblRegnDate1.Size = new System.Drawing.Size(400, 24);
            this.lblRegnDate1.Text = "";
            this.lblRegnDate1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRegnDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblRegnDate1);
            // lblCap5
            this.lblCap5.Name = "lblCap5";
            this.lblCap5.Location = new System.Drawing.Point(20, 156);
            this.lblCap5.Size = new System.Drawing.Size(130, 24);
            this.lblCap5.Text = "Class/Status";
            this.lblCap5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap5);
            // lblClass1
            this.lblClass1.Name = "lblClass1";
            this.lblClass1.Location = new System.Drawing.Point(160, 156);
            this.lblClass1.Size = new System.Drawing.Size(400, 24);
            this.lblClass1.Text = "";
            this.lblClass1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClass1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblClass1);
            // lblCap6
            this.lblCap6.Name = "lblCap6";
            this.lblCap6.Location = new System.Drawing.Point(20, 190);
            this.lblCap6.Size = new System.Drawing.Size(130, 24);
            this.lblCap6.Text = "Roll Status";
            this.lblCap6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap6);
            // lblRollStatus
            this.lblRollStatus.Name = "lblRollStatus";
            this.lblRollStatus.Location = new System.Drawing.Point(160, 190);
            this.lblRollStatus.Size = new System.Drawing.Size(400, 24);
            this.lblRollStatus.Text = "";
            this.lblRollStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRollStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblRollStatus);
            // lblCap7
            this.lblCap7.Name = "lblCap7";
            this.lblCap7.Location = new System.Drawing.Point(20, 224);
            this.lblCap7.Size = new System.Drawing.Size(130, 24);
            this.lblCap7.Text = "DOB";
            this.lblCap7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap7);
            // lblDob1
            this.lblDob1.Name = "lblDob1";
            this.lblDob1.Location = new System.Drawing.Point(160, 224);
            this.lblDob1.Size = new System.Drawing.Size(400, 24);
            this.lblDob1.Text = "";
            this.lblDob1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDob1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblDob1);
            // lblCap8
            this.lblCap8.Name = "lblCap8";
            this.lblCap8.Location = new System.Drawing.Point(20, 258);
            this.lblCap8.Size = new System.Drawing.Size(130, 24);
            this.lblCap8.Text = "Gender";
            this.lblCap8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap8);
            // lblGender1
            this.lblGender1.Name = "lblGender1";
            this.lblGender1.Location = new System.Drawing.Point(160, 258);
            this.lblGender1.Size = new System.Drawing.Size(400, 24);
            this.lblGender1.Text = "";
            this.lblGender1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGender1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblGender1);
            // lblCap9
            this.lblCap9.Name = "lblCap9";
            this.lblCap9.Location = new System.Drawing.Point(20, 292);
            this.lblCap9.Size = new System.Drawing.Size(130, 24);
            this.lblCap9.Text = "Religion-Caste";
            this.lblCap9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap9);
            // lblReligion1
            this.lblReligion1.Name = "lblReligion1";
            this.lblReligion1.Location = new System.Drawing.Point(160, 292);
            this.lblReligion1.Size = new System.Drawing.Size(400, 24);
            this.lblReligion1.Text = "";
            this.lblReligion1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReligion1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblReligion1);
            // lblCap10
            this.lblCap10.Name = "lblCap10";
            this.lblCap10.Location = new System.Drawing.Point(20, 326);
            this.lblCap10.Size = new System.Drawing.Size(130, 24);
            this.lblCap10.Text = "Category";
            this.lblCap10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap10);
            // lblCategory1
            this.lblCategory1.Name = "lblCategory1";
            this.lblCategory1.Location = new System.Drawing.Point(160, 326);
            this.lblCategory1.Size = new System.Drawing.Size(400, 24);
            this.lblCategory1.Text = "";
            this.lblCategory1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCategory1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblCategory1);
            // lblCap11
            this.lblCap11.Name = "lblCap11";
            this.lblCap11.Location = new System.Drawing.Point(20, 360);
            this.lblCap11.Size = new System.Drawing.Size(130, 24);
            this.lblCap11.Text = "Father";
            this.lblCap11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap11);
            // lblFather1
            this.lblFather1.Name = "lblFather1";
            this.lblFather1.Location = new System.Drawing.Point(160, 360);
            this.lblFather1.Size = new System.Drawing.Size(400, 24);
            this.lblFather1.Text = "";
            this.lblFather1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFather1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblFather1);
            // lblCap12
            this.lblCap12.Name = "lblCap12";
            this.lblCap12.Location = new System.Drawing.Point(20, 394);
            this.lblCap12.Size = new System.Drawing.Size(130, 24);
            this.lblCap12.Text = "Occupation[F]";
            this.lblCap12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap12);
            // lblOccupation1
            this.lblOccupation1.Name = "lblOccupation1";
            this.lblOccupation1.Location = new System.Drawing.Point(160, 394);
            this.lblOccupation1.Size = new System.Drawing.Size(400, 24);
            this.lblOccupation1.Text = "";
            this.lblOccupation1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOccupation1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblOccupation1);
            // lblCap13
            this.lblCap13.Name = "lblCap13";
            this.lblCap13.Location = new System.Drawing.Point(580, 20);
            this.lblCap13.Size = new System.Drawing.Size(130, 24);
            this.lblCap13.Text = "Mother";
            this.lblCap13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap13);
            // lblMother1
            this.lblMother1.Name = "lblMother1";
            this.lblMother1.Location = new System.Drawing.Point(720, 20);
            this.lblMother1.Size = new System.Drawing.Size(400, 24);
            this.lblMother1.Text = "";
            this.lblMother1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMother1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblMother1);
            // lblCap14
            this.lblCap14.Name = "lblCap14";
            this.lblCap14.Location = new System.Drawing.Point(580, 54);
            this.lblCap14.Size = new System.Drawing.Size(130, 24);
            this.lblCap14.Text = "Occupation[M]";
            this.lblCap14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap14);
            // lblOccupation2
            this.lblOccupation2.Name = "lblOccupation2";
            this.lblOccupation2.Location = new System.Drawing.Point(720, 54);
            this.lblOccupation2.Size = new System.Drawing.Size(400, 24);
            this.lblOccupation2.Text = "";
            this.lblOccupation2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOccupation2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblOccupation2);
            // lblCap15
            this.lblCap15.Name = "lblCap15";
            this.lblCap15.Location = new System.Drawing.Point(580, 88);
            this.lblCap15.Size = new System.Drawing.Size(130, 24);
            this.lblCap15.Text = "Guardian";
            this.lblCap15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap15);
            // lblGuardian1
            this.lblGuardian1.Name = "lblGuardian1";
            this.lblGuardian1.Location = new System.Drawing.Point(720, 88);
            this.lblGuardian1.Size = new System.Drawing.Size(400, 24);
            this.lblGuardian1.Text = "";
            this.lblGuardian1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGuardian1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblGuardian1);
            // lblCap16
            this.lblCap16.Name = "lblCap16";
            this.lblCap16.Location = new System.Drawing.Point(580, 122);
            this.lblCap16.Size = new System.Drawing.Size(130, 24);
            this.lblCap16.Text = "Relation";
            this.lblCap16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap16);
            // lblRelation1
            this.lblRelation1.Name = "lblRelation1";
            this.lblRelation1.Location = new System.Drawing.Point(720, 122);
            this.lblRelation1.Size = new System.Drawing.Size(400, 24);
            this.lblRelation1.Text = "";
            this.lblRelation1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRelation1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblRelation1);
            // lblCap17
            this.lblCap17.Name = "lblCap17";
            this.lblCap17.Location = new System.Drawing.Point(580, 156);
            this.lblCap17.Size = new System.Drawing.Size(130, 24);
            this.lblCap17.Text = "Contact No";
            this.lblCap17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap17);
            // lblContactNo
            this.lblContactNo.Name = "lblContactNo";
            this.lblContactNo.Location = new System.Drawing.Point(720, 156);
            this.lblContactNo.Size = new System.Drawing.Size(400, 24);
            this.lblContactNo.Text = "";
            this.lblContactNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblContactNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblContactNo);
            // lblCap18
            this.lblCap18.Name = "lblCap18";
            this.lblCap18.Location = new System.Drawing.Point(580, 190);
            this.lblCap18.Size = new System.Drawing.Size(130, 24);
            this.lblCap18.Text = "Address [P]";
            this.lblCap18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap18);
            // lblAddress1
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Location = new System.Drawing.Point(720, 190);
            this.lblAddress1.Size = new System.Drawing.Size(400, 24);
            this.lblAddress1.Text = "";
            this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblAddress1);
            // lblCap19
            this.lblCap19.Name = "lblCap19";
            this.lblCap19.Location = new System.Drawing.Point(580, 224);
            this.lblCap19.Size = new System.Drawing.Size(130, 24);
            this.lblCap19.Text = "Place [P]";
            this.lblCap19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap19);
            // lblPlace1
            this.lblPlace1.Name = "lblPlace1";
            this.lblPlace1.Location = new System.Drawing.Point(720, 224);
            this.lblPlace1.Size = new System.Drawing.Size(400, 24);
            this.lblPlace1.Text = "";
            this.lblPlace1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPlace1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblPlace1);
            // lblCap20
            this.lblCap20.Name = "lblCap20";
            this.lblCap20.Location = new System.Drawing.Point(580, 258);
            this.lblCap20.Size = new System.Drawing.Size(130, 24);
            this.lblCap20.Text = "City [P]";
            this.lblCap20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap20);
            // lblCity1
            this.lblCity1.Name = "lblCity1";
            this.lblCity1.Location = new System.Drawing.Point(720, 258);
            this.lblCity1.Size = new System.Drawing.Size(400, 24);
            this.lblCity1.Text = "";
            this.lblCity1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCity1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblCity1);
            // lblCap21
            this.lblCap21.Name = "lblCap21";
            this.lblCap21.Location = new System.Drawing.Point(580, 292);
            this.lblCap21.Size = new System.Drawing.Size(130, 24);
            this.lblCap21.Text = "Address [C]";
            this.lblCap21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap21);
            // lblAddress2
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Location = new System.Drawing.Point(720, 292);
            this.lblAddress2.Size = new System.Drawing.Size(400, 24);
            this.lblAddress2.Text = "";
            this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblAddress2);
            // lblCap22
            this.lblCap22.Name = "lblCap22";
            this.lblCap22.Location = new System.Drawing.Point(580, 326);
            this.lblCap22.Size = new System.Drawing.Size(130, 24);
            this.lblCap22.Text = "Place [C]";
            this.lblCap22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap22);
            // lblPlace2
            this.lblPlace2.Name = "lblPlace2";
            this.lblPlace2.Location = new System.Drawing.Point(720, 326);
            this.lblPlace2.Size = new System.Drawing.Size(400, 24);
            this.lblPlace2.Text = "";
            this.lblPlace2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPlace2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblPlace2);
            // lblCap23
            this.lblCap23.Name = "lblCap23";
            this.lblCap23.Location = new System.Drawing.Point(580, 360);
            this.lblCap23.Size = new System.Drawing.Size(130, 24);
            this.lblCap23.Text = "City [C]";
            this.lblCap23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage1.Controls.Add(this.lblCap23);
            // lblCity2
            this.lblCity2.Name = "lblCity2";
            this.lblCity2.Location = new System.Drawing.Point(720, 360);
            this.lblCity2.Size = new System.Drawing.Size(400, 24);
            this.lblCity2.Text = "";
            this.lblCity2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCity2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabPage1.Controls.Add(this.lblCity2);
            // lblCourse
            this.lblCourse.Name = "lblCourse";
            this.lblCourse.Location = new System.Drawing.Point(8, 8);
            this.lblCourse.Size = new System.Drawing.Size(70, 23);
            this.lblCourse.Text = "Course";
            this.lblCourse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblCourse);
            // cmbCourse
            this.cmbCourse.Name = "cmbCourse";
            this.cmbCourse.Location = new System.Drawing.Point(80, 8);
            this.cmbCourse.Size = new System.Drawing.Size(150, 23);
            this.cmbCourse.FormattingEnabled = true;
            this.tabPage2.Controls.Add(this.cmbCourse);
            // lblBatch
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Location = new System.Drawing.Point(240, 8);
            this.lblBatch.Size = new System.Drawing.Size(70, 23);
            this.lblBatch.Text = "Batch";
            this.lblBatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblBatch);
            // cmbBatch
            this.cmbBatch.Name = "cmbBatch";
            this.cmbBatch.Location = new System.Drawing.Point(312, 8);
            this.cmbBatch.Size = new System.Drawing.Size(150, 23);
            this.cmbBatch.FormattingEnabled = true;
            this.tabPage2.Controls.Add(this.cmbBatch);
            // lblSemester
            this.lblSemester.Name = "lblSemester";
            this.lblSemester.Location = new System.Drawing.Point(472, 8);
            this.lblSemester.Size = new System.Drawing.Size(70, 23);
            this.lblSemester.Text = "Class";
            this.lblSemester.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblSemester);
            // cmbSemester
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.Location = new System.Drawing.Point(544, 8);
            this.cmbSemester.Size = new System.Drawing.Size(150, 23);
            this.cmbSemester.FormattingEnabled = true;
            this.cmbSemester.SelectedIndexChanged += new System.EventHandler(this.cmbSemester_SelectedIndexChanged);
            this.tabPage2.Controls.Add(this.cmbSemester);
            // btnBatchSearch
            this.btnBatchSearch.Name = "btnBatchSearch";
            this.btnBatchSearch.Location = new System.Drawing.Point(696, 7);
            this.btnBatchSearch.Size = new System.Drawing.Size(30, 25);
            this.btnBatchSearch.Text = "...";
            this.btnBatchSearch.Click += new System.EventHandler(this.btnBatchSearch_Click);
            this.tabPage2.Controls.Add(this.btnBatchSearch);
            // lblDivision
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Location = new System.Drawing.Point(734, 8);
            this.lblDivision.Size = new System.Drawing.Size(70, 23);
            this.lblDivision.Text = "Division";
            this.lblDivision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblDivision);
            // cmbDivision
            this.cmbDivision.Name = "cmbDivision";
            this.cmbDivision.Location = new System.Drawing.Point(806, 8);
            this.cmbDivision.Size = new System.Drawing.Size(100, 23);
            this.cmbDivision.FormattingEnabled = true;
            this.tabPage2.Controls.Add(this.cmbDivision);
            // lblStatus
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Location = new System.Drawing.Point(916, 8);
            this.lblStatus.Size = new System.Drawing.Size(70, 23);
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblStatus);
            // cmbStatus
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Location = new System.Drawing.Point(988, 8);
            this.cmbStatus.Size = new System.Drawing.Size(150, 23);
            this.cmbStatus.FormattingEnabled = true;
            this.tabPage2.Controls.Add(this.cmbStatus);
            // lblUsrNo
            this.lblUsrNo.Name = "lblUsrNo";
            this.lblUsrNo.Location = new System.Drawing.Point(8, 38);
            this.lblUsrNo.Size = new System.Drawing.Size(70, 23);
            this.lblUsrNo.Text = "Regn No";
            this.lblUsrNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblUsrNo);
            // txtUsrNo
            this.txtUsrNo.Name = "txtUsrNo";
            this.txtUsrNo.Location = new System.Drawing.Point(80, 38);
            this.txtUsrNo.Size = new System.Drawing.Size(150, 23);
            this.tabPage2.Controls.Add(this.txtUsrNo);
            // lblStudent
            this.lblStudent.Name = "lblStudent";
            this.lblStudent.Location = new System.Drawing.Point(240, 38);
            this.lblStudent.Size = new System.Drawing.Size(70, 23);
            this.lblStudent.Text = "Name";
            this.lblStudent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblStudent);
            // txtStudent
            this.txtStudent.Name = "txtStudent";
            this.txtStudent.Location = new System.Drawing.Point(312, 38);
            this.txtStudent.Size = new System.Drawing.Size(220, 23);
            this.tabPage2.Controls.Add(this.txtStudent);
            // chkIstLetter
            this.chkIstLetter.Name = "chkIstLetter";
            this.chkIstLetter.Location = new System.Drawing.Point(545, 38);
            this.chkIstLetter.Size = new System.Drawing.Size(110, 23);
            this.chkIstLetter.Text = "1st Letters";
            this.tabPage2.Controls.Add(this.chkIstLetter);
            // chkMale
            this.chkMale.Name = "chkMale";
            this.chkMale.Location = new System.Drawing.Point(660, 38);
            this.chkMale.Size = new System.Drawing.Size(70, 23);
            this.chkMale.Text = "Male";
            this.tabPage2.Controls.Add(this.chkMale);
            // chkFemale
            this.chkFemale.Name = "chkFemale";
            this.chkFemale.Location = new System.Drawing.Point(735, 38);
            this.chkFemale.Size = new System.Drawing.Size(80, 23);
            this.chkFemale.Text = "Female";
            this.tabPage2.Controls.Add(this.chkFemale);
            // lblReligion
            this.lblReligion.Name = "lblReligion";
            this.lblReligion.Location = new System.Drawing.Point(8, 68);
            this.lblReligion.Size = new System.Drawing.Size(70, 23);
            this.lblReligion.Text = "Religion";
            this.lblReligion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblReligion);
            // cmbReligion
            this.cmbReligion.Name = "cmbReligion";
            this.cmbReligion.Location = new System.Drawing.Point(80, 68);
            this.cmbReligion.Size = new System.Drawing.Size(150, 23);
            this.cmbReligion.FormattingEnabled = true;
            this.cmbReligion.SelectedIndexChanged += new System.EventHandler(this.cmbReligion_SelectedIndexChanged);
            this.tabPage2.Controls.Add(this.cmbReligion);
            // lblCaste
            this.lblCaste.Name = "lblCaste";
            this.lblCaste.Location = new System.Drawing.Point(240, 68);
            this.lblCaste.Size = new System.Drawing.Size(70, 23);
            this.lblCaste.Text = "Caste";
            this.lblCaste.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblCaste);
            // cmbCaste
            this.cmbCaste.Name = "cmbCaste";
            this.cmbCaste.Location = new System.Drawing.Point(312, 68);
            this.cmbCaste.Size = new System.Drawing.Size(150, 23);
            this.cmbCaste.FormattingEnabled = true;
            this.tabPage2.Controls.Add(this.cmbCaste);
            // lblCategory
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Location = new System.Drawing.Point(472, 68);
            this.lblCategory.Size = new System.Drawing.Size(70, 23);
            this.lblCategory.Text = "Category";
            this.lblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblCategory);
            // cmbCategory
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Location = new System.Drawing.Point(544, 68);
            this.cmbCategory.Size = new System.Drawing.Size(150, 23);
            this.cmbCategory.FormattingEnabled = true;
            this.tabPage2.Controls.Add(this.cmbCategory);
            // lblCountry
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Location = new System.Drawing.Point(8, 98);
            this.lblCountry.Size = new System.Drawing.Size(70, 23);
            this.lblCountry.Text = "Country";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblCountry);
            // cmbCountry
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Location = new System.Drawing.Point(80, 98);
            this.cmbCountry.Size = new System.Drawing.Size(150, 23);
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.SelectedIndexChanged += new System.EventHandler(this.cmbCountry_SelectedIndexChanged);
            this.tabPage2.Controls.Add(this.cmbCountry);
            // lblState
            this.lblState.Name = "lblState";
            this.lblState.Location = new System.Drawing.Point(240, 98);
            this.lblState.Size = new System.Drawing.Size(70, 23);
            this.lblState.Text = "State";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblState);
            // cmbState
            this.cmbState.Name = "cmbState";
            this.cmbState.Location = new System.Drawing.Point(312, 98);
            this.cmbState.Size = new System.Drawing.Size(150, 23);
            this.cmbState.FormattingEnabled = true;
            this.cmbState.SelectedIndexChanged += new System.EventHandler(this.cmbState_SelectedIndexChanged);
            this.tabPage2.Controls.Add(this.cmbState);
            // lblCity
            this.lblCity.Name = "lblCity";
            this.lblCity.Location = new System.Drawing.Point(472, 98);
            this.lblCity.Size = new System.Drawing.Size(70, 23);
            this.lblCity.Text = "City";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblCity);
            // cmbCity
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Location = new System.Drawing.Point(544, 98);
            this.cmbCity.Size = new System.Drawing.Size(150, 23);
            this.cmbCity.FormattingEnabled = true;
            this.tabPage2.Controls.Add(this.cmbCity);
            // chkDob
            this.chkDob.Name = "chkDob";
            this.chkDob.Location = new System.Drawing.Point(8, 128);
            this.chkDob.Size = new System.Drawing.Size(90, 23);
            this.chkDob.Text = "DOB from";
            this.tabPage2.Controls.Add(this.chkDob);
            // dtpDobFrom
            this.dtpDobFrom.Name = "dtpDobFrom";
            this.dtpDobFrom.Location = new System.Drawing.Point(100, 128);
            this.dtpDobFrom.Size = new System.Drawing.Size(110, 23);
            this.tabPage2.Controls.Add(this.dtpDobFrom);
            // dtpDobTo
            this.dtpDobTo.Name = "dtpDobTo";
            this.dtpDobTo.Location = new System.Drawing.Point(215, 128);
            this.dtpDobTo.Size = new System.Drawing.Size(110, 23);
            this.tabPage2.Controls.Add(this.dtpDobTo);
            // chkRegDate
            this.chkRegDate.Name = "chkRegDate";
            this.chkRegDate.Location = new System.Drawing.Point(340, 128);
            this.chkRegDate.Size = new System.Drawing.Size(130, 23);
            this.chkRegDate.Text = "Regn Date from";
            this.tabPage2.Controls.Add(this.chkRegDate);
            // dtpRegFrom
            this.dtpRegFrom.Name = "dtpRegFrom";
            this.dtpRegFrom.Location = new System.Drawing.Point(472, 128);
            this.dtpRegFrom.Size = new System.Drawing.Size(110, 23);
            this.tabPage2.Controls.Add(this.dtpRegFrom);
            // dtpRegTo
            this.dtpRegTo.Name = "dtpRegTo";
            this.dtpRegTo.Location = new System.Drawing.Point(587, 128);
            this.dtpRegTo.Size = new System.Drawing.Size(110, 23);
            this.tabPage2.Controls.Add(this.dtpRegTo);
            // lblCaption
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Location = new System.Drawing.Point(8, 158);
            this.lblCaption.Size = new System.Drawing.Size(70, 23);
            this.lblCaption.Text = "Caption";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage2.Controls.Add(this.lblCaption);
            // txtCaption
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Location = new System.Drawing.Point(80, 158);
            this.txtCaption.Size = new System.Drawing.Size(400, 23);
            this.tabPage2.Controls.Add(this.txtCaption);
            // btnSearch
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Location = new System.Drawing.Point(490, 156);
            this.btnSearch.Size = new System.Drawing.Size(90, 27);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearchAll_Click);
            this.tabPage2.Controls.Add(this.btnSearch);
            // btnSearchAll
            this.btnSearchAll.Name = "btnSearchAll";
            this.btnSearchAll.Location = new System.Drawing.Point(585, 156);
            this.btnSearchAll.Size = new System.Drawing.Size(90, 27);
            this.btnSearchAll.Text = "Search All";
            this.btnSearchAll.Click += new System.EventHandler(this.btnSearchAll_Click);
            this.tabPage2.Controls.Add(this.btnSearchAll);
            // btnPdf
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Location = new System.Drawing.Point(680, 156);
            this.btnPdf.Size = new System.Drawing.Size(70, 27);
            this.btnPdf.Text = "PDF";
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            this.tabPage2.Controls.Add(this.btnPdf);
            // btnExcel
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Location = new System.Drawing.Point(755, 156);
            this.btnExcel.Size = new System.Drawing.Size(70, 27);
            this.btnExcel.Text = "Excel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            this.tabPage2.Controls.Add(this.btnExcel);
            // btnReset
            this.btnReset.Name = "btnReset";
            this.btnReset.Location = new System.Drawing.Point(830, 156);
            this.btnReset.Size = new System.Drawing.Size(70, 27);
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.tabPage2.Controls.Add(this.btnReset);
            // g1
            this.g1.Name = "g1";
            this.g1.Location = new System.Drawing.Point(8, 190);
            this.g1.Size = new System.Drawing.Size(1170, 470);
            this.g1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g1.AllowUserToAddRows = true;
            this.g1.ReadOnly = true;
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tabPage2.Controls.Add(this.g1);
            // lblCourse3
            this.lblCourse3.Name = "lblCourse3";
            this.lblCourse3.Location = new System.Drawing.Point(8, 8);
            this.lblCourse3.Size = new System.Drawing.Size(70, 23);
            this.lblCourse3.Text = "Course";
            this.lblCourse3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage3.Controls.Add(this.lblCourse3);
            // cmbCourse3
            this.cmbCourse3.Name = "cmbCourse3";
            this.cmbCourse3.Location = new System.Drawing.Point(80, 8);
            this.cmbCourse3.Size = new System.Drawing.Size(150, 23);
            this.cmbCourse3.FormattingEnabled = true;
            this.tabPage3.Controls.Add(this.cmbCourse3);
            // lblBatch3
            this.lblBatch3.Name = "lblBatch3";
            this.lblBatch3.Location = new System.Drawing.Point(240, 8);
            this.lblBatch3.Size = new System.Drawing.Size(70, 23);
            this.lblBatch3.Text = "Batch";
            this.lblBatch3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage3.Controls.Add(this.lblBatch3);
            // cmbBatch3
            this.cmbBatch3.Name = "cmbBatch3";
            this.cmbBatch3.Location = new System.Drawing.Point(312, 8);
            this.cmbBatch3.Size = new System.Drawing.Size(150, 23);
            this.cmbBatch3.FormattingEnabled = true;
            this.tabPage3.Controls.Add(this.cmbBatch3);
            // lblSemester3
            this.lblSemester3.Name = "lblSemester3";
            this.lblSemester3.Location = new System.Drawing.Point(472, 8);
            this.lblSemester3.Size = new System.Drawing.Size(70, 23);
            this.lblSemester3.Text = "* Class";
            this.lblSemester3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage3.Controls.Add(this.lblSemester3);
            // cmbSemester3
            this.cmbSemester3.Name = "cmbSemester3";
            this.cmbSemester3.Location = new System.Drawing.Point(544, 8);
            this.cmbSemester3.Size = new System.Drawing.Size(150, 23);
            this.cmbSemester3.FormattingEnabled = true;
            this.cmbSemester3.SelectedIndexChanged += new System.EventHandler(this.cmbSemester3_SelectedIndexChanged);
            this.tabPage3.Controls.Add(this.cmbSemester3);
            // lblDivision3
            this.lblDivision3.Name = "lblDivision3";
            this.lblDivision3.Location = new System.Drawing.Point(704, 8);
            this.lblDivision3.Size = new System.Drawing.Size(70, 23);
            this.lblDivision3.Text = "Division";
            this.lblDivision3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage3.Controls.Add(this.lblDivision3);
            // cmbDivision3
            this.cmbDivision3.Name = "cmbDivision3";
            this.cmbDivision3.Location = new System.Drawing.Point(776, 8);
            this.cmbDivision3.Size = new System.Drawing.Size(100, 23);
            this.cmbDivision3.FormattingEnabled = true;
            this.tabPage3.Controls.Add(this.cmbDivision3);
            // lblSms3
            this.lblSms3.Name = "lblSms3";
            this.lblSms3.Location = new System.Drawing.Point(8, 38);
            this.lblSms3.Size = new System.Drawing.Size(70, 23);
            this.lblSms3.Text = "* SMS";
            this.lblSms3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage3.Controls.Add(this.lblSms3);
            // cmbSms3
            this.cmbSms3.Name = "cmbSms3";
            this.cmbSms3.Location = new System.Drawing.Point(80, 38);
            this.cmbSms3.Size = new System.Drawing.Size(500, 23);
            this.cmbSms3.FormattingEnabled = true;
            this.cmbSms3.SelectedIndexChanged += new System.EventHandler(this.cmbSms_SelectedIndexChanged);
            this.tabPage3.Controls.Add(this.cmbSms3);
            // btnNewSms
            this.btnNewSms.Name = "btnNewSms";
            this.btnNewSms.Location = new System.Drawing.Point(590, 37);
            this.btnNewSms.Size = new System.Drawing.Size(90, 25);
            this.btnNewSms.Text = "New SMS";
            this.btnNewSms.Click += new System.EventHandler(this.btnNewSms_Click);
            this.tabPage3.Controls.Add(this.btnNewSms);
            // lnkShowSMS3
            this.lnkShowSMS3.Name = "lnkShowSMS3";
            this.lnkShowSMS3.Location = new System.Drawing.Point(690, 40);
            this.lnkShowSMS3.Size = new System.Drawing.Size(90, 23);
            this.lnkShowSMS3.Text = "Show SMS";
            this.lnkShowSMS3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkShowSMS_LinkClicked);
            this.tabPage3.Controls.Add(this.lnkShowSMS3);
            // lblMsgSent3
            this.lblMsgSent3.Name = "lblMsgSent3";
            this.lblMsgSent3.Location = new System.Drawing.Point(790, 38);
            this.lblMsgSent3.Size = new System.Drawing.Size(380, 23);
            this.lblMsgSent3.Text = "";
            this.lblMsgSent3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage3.Controls.Add(this.lblMsgSent3);
            // lblEvent3
            this.lblEvent3.Name = "lblEvent3";
            this.lblEvent3.Location = new System.Drawing.Point(8, 68);
            this.lblEvent3.Size = new System.Drawing.Size(90, 23);
            this.lblEvent3.Text = "EVENT NAME";
            this.lblEvent3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage3.Controls.Add(this.lblEvent3);
            // cmbEvent3
            this.cmbEvent3.Name = "cmbEvent3";
            this.cmbEvent3.Location = new System.Drawing.Point(100, 68);
            this.cmbEvent3.Size = new System.Drawing.Size(250, 23);
            this.cmbEvent3.FormattingEnabled = true;
            this.cmbEvent3.SelectedIndexChanged += new System.EventHandler(this.cmbEvent_SelectedIndexChanged);
            this.tabPage3.Controls.Add(this.cmbEvent3);
            // btnSmsEvent
            this.btnSmsEvent.Name = "btnSmsEvent";
            this.btnSmsEvent.Location = new System.Drawing.Point(355, 67);
            this.btnSmsEvent.Size = new System.Drawing.Size(90, 25);
            this.btnSmsEvent.Text = "New Event";
            this.btnSmsEvent.Click += new System.EventHandler(this.btnSmsEvent_Click);
            this.tabPage3.Controls.Add(this.btnSmsEvent);
            // lblEventDate3
            this.lblEventDate3.Name = "lblEventDate3";
            this.lblEventDate3.Location = new System.Drawing.Point(455, 68);
            this.lblEventDate3.Size = new System.Drawing.Size(90, 23);
            this.lblEventDate3.Text = "Event DATE";
            this.lblEventDate3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage3.Controls.Add(this.lblEventDate3);
            // dtpEventDate3
            this.dtpEventDate3.Name = "dtpEventDate3";
            this.dtpEventDate3.Location = new System.Drawing.Point(547, 68);
            this.dtpEventDate3.Size = new System.Drawing.Size(110, 23);
            this.tabPage3.Controls.Add(this.dtpEventDate3);
            // lblEventDate32
            this.lblEventDate32.Name = "lblEventDate32";
            this.lblEventDate32.Location = new System.Drawing.Point(660, 68);
            this.lblEventDate32.Size = new System.Drawing.Size(70, 23);
            this.lblEventDate32.Text = "DATE to";
            this.lblEventDate32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage3.Controls.Add(this.lblEventDate32);
            // dtpEventDate32
            this.dtpEventDate32.Name = "dtpEventDate32";
            this.dtpEventDate32.Location = new System.Drawing.Point(732, 68);
            this.dtpEventDate32.Size = new System.Drawing.Size(110, 23);
            this.tabPage3.Controls.Add(this.dtpEventDate32);
            // txtEventTime3
            this.txtEventTime3.Name = "txtEventTime3";
            this.txtEventTime3.Location = new System.Drawing.Point(845, 68);
            this.txtEventTime3.Size = new System.Drawing.Size(80, 23);
            this.tabPage3.Controls.Add(this.txtEventTime3);
            // lblSmsDate3
            this.lblSmsDate3.Name = "lblSmsDate3";
            this.lblSmsDate3.Location = new System.Drawing.Point(8, 98);
            this.lblSmsDate3.Size = new System.Drawing.Size(70, 23);
            this.lblSmsDate3.Text = "SMS Date";
            this.lblSmsDate3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPage3.Controls.Add(this.lblSmsDate3);
            // dtpSmsDate3
            this.dtpSmsDate3.Name = "dtpSmsDate3";
            this.dtpSmsDate3.Location = new System.Drawing.Point(80, 98);
            this.dtpSmsDate3.Size = new System.Drawing.Size(110, 23);
            this.tabPage3.Controls.Add(this.dtpSmsDate3);
            // btnSmsSearch
            this.btnSmsSearch.Name = "btnSmsSearch";
            this.btnSmsSearch.Location = new System.Drawing.Point(195, 97);
            this.btnSmsSearch.Size = new System.Drawing.Size(90, 25);
            this.btnSmsSearch.Text = "Search";
            this.btnSmsSearch.Click += new System.EventHandler(this.btnSmsSearch_Click);
            this.tabPage3.Controls.Add(this.btnSmsSearch);
            // btnSendSms3
            this.btnSendSms3.Name = "btnSendSms3";
            this.btnSendSms3.Location = new System.Drawing.Point(290, 97);
            this.btnSendSms3.Size = new System.Drawing.Size(90, 25);
            this.btnSendSms3.Text = "Send SMS";
            this.btnSendSms3.Click += new System.EventHandler(this.btnSMS_Click);
            this.tabPage3.Controls.Add(this.btnSendSms3);
            // cmbCadre3
            this.cmbCadre3.Name = "cmbCadre3";
            this.cmbCadre3.Location = new System.Drawing.Point(400, 98);
            this.cmbCadre3.Size = new System.Drawing.Size(150, 23);
            this.cmbCadre3.FormattingEnabled = true;
            this.cmbCadre3.SelectedIndexChanged += new System.EventHandler(this.cmbDesignations_SelectedIndexChanged);
            this.tabPage3.Controls.Add(this.cmbCadre3);
            // txtTestNos3
            this.txtTestNos3.Name = "txtTestNos3";
            this.txtTestNos3.Location = new System.Drawing.Point(555, 98);
            this.txtTestNos3.Size = new System.Drawing.Size(300, 23);
            this.txtTestNos3.Enter += new System.EventHandler(this.txtTestNos_Enter);
            this.tabPage3.Controls.Add(this.txtTestNos3);
            // btnTestSms3
            this.btnTestSms3.Name = "btnTestSms3";
            this.btnTestSms3.Location = new System.Drawing.Point(860, 97);
            this.btnTestSms3.Size = new System.Drawing.Size(90, 25);
            this.btnTestSms3.Text = "Test SMS";
            this.btnTestSms3.Click += new System.EventHandler(this.btnSMS_Click);
            this.tabPage3.Controls.Add(this.btnTestSms3);
            // lblMsg3
            this.lblMsg3.Name = "lblMsg3";
            this.lblMsg3.Location = new System.Drawing.Point(8, 128);
            this.lblMsg3.Size = new System.Drawing.Size(1170, 50);
            this.lblMsg3.Text = "";
            this.lblMsg3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMsg3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.tabPage3.Controls.Add(this.lblMsg3);
            // g3
            this.g3.Name = "g3";
            this.g3.Location = new System.Drawing.Point(8, 185);
            this.g3.Size = new System.Drawing.Size(1170, 475);
            this.g3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g3.ReadOnly = true;
            this.tabPage3.Controls.Add(this.g3);
            // StudentReports
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Name = "StudentReports";
            this.Text = "Student Reports";
            this.Load += new System.EventHandler(this.StudentReports_Load);

            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label lblCap1;
        private System.Windows.Forms.Label lblName1;
        private System.Windows.Forms.Label lblCap2;
        private System.Windows.Forms.Label lblUsrNo1;
        private System.Windows.Forms.Label lblCap3;
        private System.Windows.Forms.Label lblSSId1;
        private System.Windows.Forms.Label lblCap4;
        private System.Windows.Forms.Label lblRegnDate1;
        private System.Windows.Forms.Label lblCap5;
        private System.Windows.Forms.Label lblClass1;
        private System.Windows.Forms.Label lblCap6;
        private System.Windows.Forms.Label lblRollStatus;
        private System.Windows.Forms.Label lblCap7;
        private System.Windows.Forms.Label lblDob1;
        private System.Windows.Forms.Label lblCap8;
        private System.Windows.Forms.Label lblGender1;
        private System.Windows.Forms.Label lblCap9;
        private System.Windows.Forms.Label lblReligion1;
        private System.Windows.Forms.Label lblCap10;
        private System.Windows.Forms.Label lblCategory1;
        private System.Windows.Forms.Label lblCap11;
        private System.Windows.Forms.Label lblFather1;
        private System.Windows.Forms.Label lblCap12;
        private System.Windows.Forms.Label lblOccupation1;
        private System.Windows.Forms.Label lblCap13;
        private System.Windows.Forms.Label lblMother1;
        private System.Windows.Forms.Label lblCap14;
        private System.Windows.Forms.Label lblOccupation2;
        private System.Windows.Forms.Label lblCap15;
        private System.Windows.Forms.Label lblGuardian1;
        private System.Windows.Forms.Label lblCap16;
        private System.Windows.Forms.Label lblRelation1;
        private System.Windows.Forms.Label lblCap17;
        private System.Windows.Forms.Label lblContactNo;
        private System.Windows.Forms.Label lblCap18;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.Label lblCap19;
        private System.Windows.Forms.Label lblPlace1;
        private System.Windows.Forms.Label lblCap20;
        private System.Windows.Forms.Label lblCity1;
        private System.Windows.Forms.Label lblCap21;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.Label lblCap22;
        private System.Windows.Forms.Label lblPlace2;
        private System.Windows.Forms.Label lblCap23;
        private System.Windows.Forms.Label lblCity2;
        private System.Windows.Forms.Label lblCourse;
        private System.Windows.Forms.ComboBox cmbCourse;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.ComboBox cmbBatch;
        private System.Windows.Forms.Label lblSemester;
        private System.Windows.Forms.ComboBox cmbSemester;
        private System.Windows.Forms.Button btnBatchSearch;
        private System.Windows.Forms.Label lblDivision;
        private System.Windows.Forms.ComboBox cmbDivision;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label lblUsrNo;
        private System.Windows.Forms.TextBox txtUsrNo;
        private System.Windows.Forms.Label lblStudent;
        private System.Windows.Forms.TextBox txtStudent;
        private System.Windows.Forms.CheckBox chkIstLetter;
        private System.Windows.Forms.CheckBox chkMale;
        private System.Windows.Forms.CheckBox chkFemale;
        private System.Windows.Forms.Label lblReligion;
        private System.Windows.Forms.ComboBox cmbReligion;
        private System.Windows.Forms.Label lblCaste;
        private System.Windows.Forms.ComboBox cmbCaste;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.ComboBox cmbCountry;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.CheckBox chkDob;
        private School.DateTimePicker dtpDobFrom;
        private School.DateTimePicker dtpDobTo;
        private System.Windows.Forms.CheckBox chkRegDate;
        private School.DateTimePicker dtpRegFrom;
        private School.DateTimePicker dtpRegTo;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.TextBox txtCaption;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSearchAll;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Label lblCourse3;
        private System.Windows.Forms.ComboBox cmbCourse3;
        private System.Windows.Forms.Label lblBatch3;
        private System.Windows.Forms.ComboBox cmbBatch3;
        private System.Windows.Forms.Label lblSemester3;
        private System.Windows.Forms.ComboBox cmbSemester3;
        private System.Windows.Forms.Label lblDivision3;
        private System.Windows.Forms.ComboBox cmbDivision3;
        private System.Windows.Forms.Label lblSms3;
        private System.Windows.Forms.ComboBox cmbSms3;
        private System.Windows.Forms.Button btnNewSms;
        private System.Windows.Forms.LinkLabel lnkShowSMS3;
        private System.Windows.Forms.Label lblMsgSent3;
        private System.Windows.Forms.Label lblEvent3;
        private System.Windows.Forms.ComboBox cmbEvent3;
        private System.Windows.Forms.Button btnSmsEvent;
        private System.Windows.Forms.Label lblEventDate3;
        private School.DateTimePicker dtpEventDate3;
        private System.Windows.Forms.Label lblEventDate32;
        private School.DateTimePicker dtpEventDate32;
        private System.Windows.Forms.TextBox txtEventTime3;
        private System.Windows.Forms.Label lblSmsDate3;
        private School.DateTimePicker dtpSmsDate3;
        private System.Windows.Forms.Button btnSmsSearch;
        private System.Windows.Forms.Button btnSendSms3;
        private System.Windows.Forms.ComboBox cmbCadre3;
        private System.Windows.Forms.TextBox txtTestNos3;
        private System.Windows.Forms.Button btnTestSms3;
        private System.Windows.Forms.Label lblMsg3;
        private System.Windows.Forms.DataGridView g3;
    }
}
