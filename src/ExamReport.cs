/*
 * Shows and prints exam time tables and builds a per-student progress report, reading a SQL Server
 * database through stored procedures and a few inline queries. On load it fills the selectors, and
 * it ends each list with a "-Select One-" entry that the handlers treat as no choice; captions and
 * defaults come from entry tables and app settings. The Time Table tab turns either a class
 * (course, batch and semester) or a teacher into an id, fills g1, and its Print button renders g1
 * into a PDF with iTextSharp and opens it. The Progress Report tab needs two steps in order: the
 * UsrNo search builds g4's subject rows and exam columns, then Show Report fills those columns and
 * computes the term and total figures. The handlers share three SqlCommand fields on one
 * connection, and most of them end in an empty catch, so a failure leaves the screen unchanged and
 * shows no message.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Font = iTextSharp.text.Font;
using Image = System.Drawing.Image;

namespace School
{
    /// <summary>
    /// Layout and event wiring come from InitializeComponent. Load binds the shared commands and
    /// fills the lists, and the handlers below then reuse those commands and read the controls
    /// directly.
    /// </summary>
    public class ExamReport : Form
    {
        /// <summary>
        /// Stored-procedure command shared by the lookup and report handlers. Each use sets
        /// CommandText and normally clears Parameters first, because parameters left from the
        /// previous call would be sent along. Show Report relies on this: it keeps the exam code
        /// and smId from its weight lookup for the next call.
        /// </summary>
        private SqlCommand cmdR;
        /// <summary>
        /// Set up in Load as a second stored-procedure command on the same connection as cmdR.
        /// </summary>
        private SqlCommand cmdW;


        /// <summary>
        /// Command for inline SQL. It keeps the default text command type, and the time table
        /// search uses it with query text chosen per mode.
        /// </summary>
        SqlCommand cmdT;
        SqlConnection con;
        /// <summary>
        /// Column indexes into g4. Column 0 holds the serial number, 1 the subject id that Show
        /// Report matches marks against (hidden from view), and 2 the text where the total row puts
        /// its caption.
        /// </summary>
        const int sL4 = 0;

        const int si4 = 1;

        const int sb4 = 2;

        /// <summary>
        /// Column indexes 3 to 11 of g4 hold the exam columns from
        /// show_semesterSub_for_progressCard. The report code treats 3 to 5 and 7 to 9 as the exams
        /// of two terms that feed columns 6 and 10, and it widens 11, the last one, to 75.
        /// </summary>
        const int c3 = 3;

        const int c4 = 4;

        const int c5 = 5;

        const int c6 = 6;

        const int c7 = 7;

        const int c8 = 8;

        const int c9 = 9;

        const int c10 = 10;

        const int c11 = 11;

        /// <summary>
        /// Column indexes into g1. They match the SELECT order of the three time table queries: S#,
        /// Exam Date, Subject, From, To, Exam Type, and a last column that is In-Charge for a class
        /// and Semester for a teacher. The PDF headings and widths use the same indexes, so the
        /// queries must keep this column order.
        /// </summary>
        const int sl = 0;

        const int dt = 1;

        const int sb = 2;

        const int ft = 3;

        const int tt = 4;

        const int et = 5;

        const int ee = 6;

        private System.ComponentModel.IContainer components = null;

        private TabControl tabControl1;

        private TabPage tabPage1;

        private GroupBox groupBox1;

        private TabPage tabPage2;

        private Label label1;

        private Label lblSemester;

        private ComboBox cmbBatch;

        private Label lblBatch;

        private ComboBox cmbSemester;

        private ComboBox cmbSubject;

        private Label label4;

        private DateTimePicker dtpToDate;

        private Label label3;

        private DateTimePicker dtpFromDate;

        private Label label2;

        private ComboBox cmbCourse;

        private Label lblCourse;

        private ComboBox cmbSession;

        private Label label7;

        private ComboBox cmbExamType;

        private Label label6;

        private GroupBox groupBox2;

        private Button btnClose;

        private Button btnPrintTimeTable;

        private Button btnSearchTimeTable;

        private CheckBox chkDate;

        private DataGridView g1;

        private GroupBox groupBox3;

        private ComboBox cmbSemester2;

        private Label lblSemester2;

        private ComboBox cmbDivision2;

        private Label lblDivision2;

        private ComboBox cmbBatch2;

        private Label lblBatch2;

        private ComboBox cmbCourse2;

        private Label lblCourse2;

        private Button btnBatchSearch2;

        private ComboBox cmbExamType2;

        private Label label10;

        private ComboBox cmbSubject2;

        private Label label9;

        private GroupBox groupBox4;

        private Button btnSubmitResult;

        private Button btnSearchResult;

        private DateTimePicker dtpDate;

        private Label label12;

        private ComboBox cmbExamCode2;

        private Label label11;

        private Button btnCloseResult;

        private Button btnPrintResult;

        private Label label13;

        private DataGridView g2;

        private TabPage tabPage3;

        private GroupBox groupBox6;

        private GroupBox groupBox5;

        private Label lblSemester3;

        private Button btnBatchSearch3;

        private ComboBox cmbBatch3;

        private Label lblBatch3;

        private ComboBox cmbSemester3;

        private Button btnSearchReport;

        private ComboBox cmbExam;

        private Label label14;

        private ComboBox cmbDivision3;

        private Label lblDivision;

        private ComboBox cmbCourse3;

        private Label lblCourse3;

        private Button btnCloseReport;

        private Button btnPrintReport;

        private DataGridView g3;

        private TabPage tabPage4;

        private GroupBox groupBox7;

        private Label label15;

        private TextBox txtSession;

        private Label lblBatch4;

        private GroupBox groupBox8;

        private Button btnCloseSession;

        private Button btnRemoveSession;

        private Button btnEditSession;

        private Button btnAddSession;

        private TextBox txtToTime;

        private Label label16;

        private TextBox txtFromTime;

        private DataGridView dataGridView1;

        private ToolStripProgressBar mainPgbar;

        private GroupBox grpMain;

        private GroupBox grpMain2;

        private GroupBox grpMain3;

        private GroupBox grpMain4;

        private ComboBox cmbExamCode;

        private ComboBox cmbEmployeeNo;

        private Label label18;

        private Label lblEmployeeName;

        private ComboBox cmbDivision;

        private Label lblDivision1;

        private Label lblExamName;

        private Label lblWeight;

        private TextBox txtCaption;

        private CheckBox chkHallCharge;

        /// <summary>
        /// Starts true, so SelectedIndexChanged events raised while Load fills and preselects the
        /// boxes don't run the semester lookup. Load clears it only after every list is filled.
        /// cmbSemester_SelectedIndexChanged sets it briefly while it assigns batch and course
        /// itself. If Load throws before its end, the flag stays true and the lookup never runs.
        /// </summary>
        private bool searchActive = true;

        private bool askB4SavingSchool = false;

        /// <summary>
        /// True when the entry 1to1SemesterToCourse is "1". Picking a semester then sets batch and
        /// course from that semester alone.
        /// </summary>
        private bool oneto1SemesterToCourse = false;

        private TabPage tabPage5;

        private GroupBox groupBox11;

        private GroupBox groupBox9;

        private Label label5;

        private GroupBox groupBox10;

        private Label lblStudDetails4;

        private DateTimePicker dtpDate4;

        private Button btnUsrNoSearch4;

        private TextBox txtUsrNo4;

        private Label lblUsrNo;

        private ComboBox cmbTerm4;

        private Label label8;

        private ComboBox cmbExamCode4;

        private Label label17;

        private GroupBox groupBox12;

        private RadioButton optGradePoint;

        private RadioButton optGrade;

        private RadioButton optPercentage;

        private RadioButton optMark;

        private Button button2;

        private Button btnShowReport;

        private DataGridView g4;

        private Button btnClose4;


        private ComboBox cmbCourse5;

        private Label lblCourse4;

        private ComboBox cmbBatch5;

        private Label lblBatch44;

        private ComboBox cmbSemester5;

        private Label lblSemester4;

        private Button btnHelp;

        private Button button1;

        private Label lblExamWeight;

        private Button btnBatchSearch;

        private Button btnSearchBatch5;

        /// <summary>
        /// Disposes the component container only when called with disposing true, then lets Form
        /// release the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Builds five tabs (Time Table, Results, Mark List, Sessions, Progress Report) and wires
        /// their events. cmbCourse and cmbBatch send SelectedIndexChanged to btnBatchSearch_Click,
        /// and cmbCourse5 and cmbBatch5 send it to btnSearchBatch5_Click; both forward to
        /// cmbSemester_SelectedIndexChanged, and cmbSemester5 calls that handler directly. btnClose
        /// and btnClose4 share btnClose_Click. optMark starts checked, so Show Report reads marks
        /// unless the user picks another option.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBatchSearch = new System.Windows.Forms.Button();
            this.chkHallCharge = new System.Windows.Forms.CheckBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtCaption = new System.Windows.Forms.TextBox();
            this.lblExamName = new System.Windows.Forms.Label();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbEmployeeNo = new System.Windows.Forms.ComboBox();
            this.cmbExamCode = new System.Windows.Forms.ComboBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.cmbSession = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbExamType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbSubject = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpToDate = new DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpFromDate = new DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDivision = new System.Windows.Forms.ComboBox();
            this.lblDivision1 = new System.Windows.Forms.Label();
            this.cmbCourse = new System.Windows.Forms.ComboBox();
            this.lblCourse = new System.Windows.Forms.Label();
            this.cmbBatch = new System.Windows.Forms.ComboBox();
            this.lblBatch = new System.Windows.Forms.Label();
            this.cmbSemester = new System.Windows.Forms.ComboBox();
            this.lblSemester = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrintTimeTable = new System.Windows.Forms.Button();
            this.btnSearchTimeTable = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpMain2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dtpDate = new DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbExamCode2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbExamType2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbSubject2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbCourse2 = new System.Windows.Forms.ComboBox();
            this.lblCourse2 = new System.Windows.Forms.Label();
            this.btnBatchSearch2 = new System.Windows.Forms.Button();
            this.cmbBatch2 = new System.Windows.Forms.ComboBox();
            this.lblBatch2 = new System.Windows.Forms.Label();
            this.cmbDivision2 = new System.Windows.Forms.ComboBox();
            this.lblDivision2 = new System.Windows.Forms.Label();
            this.cmbSemester2 = new System.Windows.Forms.ComboBox();
            this.lblSemester2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnCloseResult = new System.Windows.Forms.Button();
            this.btnPrintResult = new System.Windows.Forms.Button();
            this.btnSubmitResult = new System.Windows.Forms.Button();
            this.btnSearchResult = new System.Windows.Forms.Button();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grpMain3 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cmbExam = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbDivision3 = new System.Windows.Forms.ComboBox();
            this.lblDivision = new System.Windows.Forms.Label();
            this.cmbCourse3 = new System.Windows.Forms.ComboBox();
            this.lblCourse3 = new System.Windows.Forms.Label();
            this.btnBatchSearch3 = new System.Windows.Forms.Button();
            this.cmbBatch3 = new System.Windows.Forms.ComboBox();
            this.lblBatch3 = new System.Windows.Forms.Label();
            this.cmbSemester3 = new System.Windows.Forms.ComboBox();
            this.lblSemester3 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnCloseReport = new System.Windows.Forms.Button();
            this.btnPrintReport = new System.Windows.Forms.Button();
            this.btnSearchReport = new System.Windows.Forms.Button();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.grpMain4 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtToTime = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtFromTime = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSession = new System.Windows.Forms.TextBox();
            this.lblBatch4 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btnCloseSession = new System.Windows.Forms.Button();
            this.btnRemoveSession = new System.Windows.Forms.Button();
            this.btnEditSession = new System.Windows.Forms.Button();
            this.btnAddSession = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.g4 = new System.Windows.Forms.DataGridView();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnSearchBatch5 = new System.Windows.Forms.Button();
            this.lblExamWeight = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.cmbCourse5 = new System.Windows.Forms.ComboBox();
            this.lblCourse4 = new System.Windows.Forms.Label();
            this.cmbBatch5 = new System.Windows.Forms.ComboBox();
            this.lblBatch44 = new System.Windows.Forms.Label();
            this.cmbSemester5 = new System.Windows.Forms.ComboBox();
            this.lblSemester4 = new System.Windows.Forms.Label();
            this.btnClose4 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnShowReport = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.optGradePoint = new System.Windows.Forms.RadioButton();
            this.optGrade = new System.Windows.Forms.RadioButton();
            this.optPercentage = new System.Windows.Forms.RadioButton();
            this.optMark = new System.Windows.Forms.RadioButton();
            this.cmbTerm4 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbExamCode4 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lblStudDetails4 = new System.Windows.Forms.Label();
            this.dtpDate4 = new DateTimePicker();
            this.btnUsrNoSearch4 = new System.Windows.Forms.Button();
            this.txtUsrNo4 = new System.Windows.Forms.TextBox();
            this.lblUsrNo = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpMain.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.grpMain2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.grpMain3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.grpMain4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(976, 596);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.tabPage1.Controls.Add(this.grpMain);
            this.tabPage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(968, 567);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Time Table";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grpMain
            // 
            this.grpMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.grpMain.Controls.Add(this.groupBox1);
            this.grpMain.Controls.Add(this.groupBox2);
            this.grpMain.Controls.Add(this.g1);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Location = new System.Drawing.Point(3, 3);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(962, 561);
            this.grpMain.TabIndex = 3;
            this.grpMain.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnBatchSearch);
            this.groupBox1.Controls.Add(this.chkHallCharge);
            this.groupBox1.Controls.Add(this.lblWeight);
            this.groupBox1.Controls.Add(this.txtCaption);
            this.groupBox1.Controls.Add(this.lblExamName);
            this.groupBox1.Controls.Add(this.lblEmployeeName);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.cmbEmployeeNo);
            this.groupBox1.Controls.Add(this.cmbExamCode);
            this.groupBox1.Controls.Add(this.chkDate);
            this.groupBox1.Controls.Add(this.cmbSession);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbExamType);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbSubject);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtpToDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbDivision);
            this.groupBox1.Controls.Add(this.lblDivision1);
            this.groupBox1.Controls.Add(this.cmbCourse);
            this.groupBox1.Controls.Add(this.lblCourse);
            this.groupBox1.Controls.Add(this.cmbBatch);
            this.groupBox1.Controls.Add(this.lblBatch);
            this.groupBox1.Controls.Add(this.cmbSemester);
            this.groupBox1.Controls.Add(this.lblSemester);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(837, 197);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnBatchSearch
            // 
            this.btnBatchSearch.Location = new System.Drawing.Point(528, 52);
            this.btnBatchSearch.Name = "btnBatchSearch";
            this.btnBatchSearch.Size = new System.Drawing.Size(23, 23);
            this.btnBatchSearch.TabIndex = 79;
            this.btnBatchSearch.Text = "..";
            this.btnBatchSearch.UseVisualStyleBackColor = true;
            this.btnBatchSearch.Click += new System.EventHandler(this.btnBatchSearch_Click);
            // 
            // chkHallCharge
            // 
            this.chkHallCharge.AutoSize = true;
            this.chkHallCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkHallCharge.ForeColor = System.Drawing.Color.Navy;
            this.chkHallCharge.Location = new System.Drawing.Point(528, 17);
            this.chkHallCharge.Name = "chkHallCharge";
            this.chkHallCharge.Size = new System.Drawing.Size(98, 20);
            this.chkHallCharge.TabIndex = 78;
            this.chkHallCharge.Text = "Hall Charge";
            this.chkHallCharge.UseVisualStyleBackColor = true;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblWeight.Location = new System.Drawing.Point(303, 168);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(89, 16);
            this.lblWeight.TabIndex = 77;
            this.lblWeight.Text = "Print Heading";
            // 
            // txtCaption
            // 
            this.txtCaption.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtCaption.Location = new System.Drawing.Point(395, 165);
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new System.Drawing.Size(431, 22);
            this.txtCaption.TabIndex = 76;
            // 
            // lblExamName
            // 
            this.lblExamName.AutoSize = true;
            this.lblExamName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblExamName.ForeColor = System.Drawing.Color.Maroon;
            this.lblExamName.Location = new System.Drawing.Point(112, 165);
            this.lblExamName.Name = "lblExamName";
            this.lblExamName.Size = new System.Drawing.Size(91, 13);
            this.lblExamName.TabIndex = 75;
            this.lblExamName.Text = "                     ";
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.AutoSize = true;
            this.lblEmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblEmployeeName.ForeColor = System.Drawing.Color.DarkRed;
            this.lblEmployeeName.Location = new System.Drawing.Point(646, 20);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(175, 13);
            this.lblEmployeeName.TabIndex = 74;
            this.lblEmployeeName.Text = "                                          ";
            this.lblEmployeeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(327, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 16);
            this.label18.TabIndex = 73;
            this.label18.Text = "In Charge";
            // 
            // cmbEmployeeNo
            // 
            this.cmbEmployeeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmployeeNo.FormattingEnabled = true;
            this.cmbEmployeeNo.Location = new System.Drawing.Point(395, 15);
            this.cmbEmployeeNo.Name = "cmbEmployeeNo";
            this.cmbEmployeeNo.Size = new System.Drawing.Size(130, 24);
            this.cmbEmployeeNo.TabIndex = 72;
            this.cmbEmployeeNo.SelectedIndexChanged += new System.EventHandler(this.cmbEmployeeNo_SelectedIndexChanged);
            // 
            // cmbExamCode
            // 
            this.cmbExamCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExamCode.FormattingEnabled = true;
            this.cmbExamCode.Location = new System.Drawing.Point(115, 15);
            this.cmbExamCode.Name = "cmbExamCode";
            this.cmbExamCode.Size = new System.Drawing.Size(130, 24);
            this.cmbExamCode.TabIndex = 71;
            this.cmbExamCode.SelectedIndexChanged += new System.EventHandler(this.cmbExamCode_SelectedIndexChanged);
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkDate.Location = new System.Drawing.Point(305, 93);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(15, 14);
            this.chkDate.TabIndex = 29;
            this.chkDate.UseVisualStyleBackColor = true;
            // 
            // cmbSession
            // 
            this.cmbSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSession.FormattingEnabled = true;
            this.cmbSession.Location = new System.Drawing.Point(395, 127);
            this.cmbSession.Name = "cmbSession";
            this.cmbSession.Size = new System.Drawing.Size(130, 24);
            this.cmbSession.TabIndex = 24;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(298, 131);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 16);
            this.label7.TabIndex = 23;
            this.label7.Text = "Exam Session";
            // 
            // cmbExamType
            // 
            this.cmbExamType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExamType.FormattingEnabled = true;
            this.cmbExamType.Location = new System.Drawing.Point(696, 127);
            this.cmbExamType.Name = "cmbExamType";
            this.cmbExamType.Size = new System.Drawing.Size(130, 24);
            this.cmbExamType.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(616, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 16);
            this.label6.TabIndex = 21;
            this.label6.Text = "Exam Type";
            // 
            // cmbSubject
            // 
            this.cmbSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubject.FormattingEnabled = true;
            this.cmbSubject.Location = new System.Drawing.Point(115, 127);
            this.cmbSubject.Name = "cmbSubject";
            this.cmbSubject.Size = new System.Drawing.Size(130, 24);
            this.cmbSubject.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(59, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 16);
            this.label4.TabIndex = 17;
            this.label4.Text = "Subject";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Location = new System.Drawing.Point(696, 89);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(130, 22);
            this.dtpToDate.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(668, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "To";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Location = new System.Drawing.Point(395, 89);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(130, 22);
            this.dtpFromDate.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(321, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "Date From";
            // 
            // cmbDivision
            // 
            this.cmbDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDivision.FormattingEnabled = true;
            this.cmbDivision.Location = new System.Drawing.Point(115, 89);
            this.cmbDivision.Name = "cmbDivision";
            this.cmbDivision.Size = new System.Drawing.Size(130, 24);
            this.cmbDivision.TabIndex = 12;
            // 
            // lblDivision1
            // 
            this.lblDivision1.Location = new System.Drawing.Point(37, 93);
            this.lblDivision1.Name = "lblDivision1";
            this.lblDivision1.Size = new System.Drawing.Size(76, 16);
            this.lblDivision1.TabIndex = 11;
            this.lblDivision1.Text = "Division";
            this.lblDivision1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCourse
            // 
            this.cmbCourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCourse.FormattingEnabled = true;
            this.cmbCourse.Location = new System.Drawing.Point(696, 51);
            this.cmbCourse.Name = "cmbCourse";
            this.cmbCourse.Size = new System.Drawing.Size(130, 24);
            this.cmbCourse.TabIndex = 10;
            this.cmbCourse.SelectedIndexChanged += new System.EventHandler(this.btnBatchSearch_Click);
            // 
            // lblCourse
            // 
            this.lblCourse.Location = new System.Drawing.Point(626, 55);
            this.lblCourse.Name = "lblCourse";
            this.lblCourse.Size = new System.Drawing.Size(68, 16);
            this.lblCourse.TabIndex = 9;
            this.lblCourse.Text = " Course";
            this.lblCourse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBatch
            // 
            this.cmbBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBatch.FormattingEnabled = true;
            this.cmbBatch.Location = new System.Drawing.Point(395, 51);
            this.cmbBatch.Name = "cmbBatch";
            this.cmbBatch.Size = new System.Drawing.Size(130, 24);
            this.cmbBatch.TabIndex = 7;
            this.cmbBatch.SelectedIndexChanged += new System.EventHandler(this.btnBatchSearch_Click);
            // 
            // lblBatch
            // 
            this.lblBatch.Location = new System.Drawing.Point(293, 55);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(100, 16);
            this.lblBatch.TabIndex = 6;
            this.lblBatch.Text = "Batch Name";
            this.lblBatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSemester
            // 
            this.cmbSemester.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSemester.FormattingEnabled = true;
            this.cmbSemester.Location = new System.Drawing.Point(115, 51);
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.Size = new System.Drawing.Size(130, 24);
            this.cmbSemester.TabIndex = 5;
            this.cmbSemester.SelectedIndexChanged += new System.EventHandler(this.cmbSemester_SelectedIndexChanged);
            // 
            // lblSemester
            // 
            this.lblSemester.Location = new System.Drawing.Point(27, 55);
            this.lblSemester.Name = "lblSemester";
            this.lblSemester.Size = new System.Drawing.Size(86, 16);
            this.lblSemester.TabIndex = 4;
            this.lblSemester.Text = "Semester";
            this.lblSemester.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "* Exam Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.btnHelp);
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.btnPrintTimeTable);
            this.groupBox2.Controls.Add(this.btnSearchTimeTable);
            this.groupBox2.Location = new System.Drawing.Point(7, 511);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(837, 44);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(706, 11);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(47, 30);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(756, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(29, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrintTimeTable
            // 
            this.btnPrintTimeTable.Location = new System.Drawing.Point(367, 11);
            this.btnPrintTimeTable.Name = "btnPrintTimeTable";
            this.btnPrintTimeTable.Size = new System.Drawing.Size(131, 30);
            this.btnPrintTimeTable.TabIndex = 2;
            this.btnPrintTimeTable.Text = "&Print";
            this.btnPrintTimeTable.UseVisualStyleBackColor = true;
            this.btnPrintTimeTable.Click += new System.EventHandler(this.btnPrintTimeTable_Click);
            // 
            // btnSearchTimeTable
            // 
            this.btnSearchTimeTable.Location = new System.Drawing.Point(67, 11);
            this.btnSearchTimeTable.Name = "btnSearchTimeTable";
            this.btnSearchTimeTable.Size = new System.Drawing.Size(131, 30);
            this.btnSearchTimeTable.TabIndex = 0;
            this.btnSearchTimeTable.Text = "Search [T/T]";
            this.btnSearchTimeTable.UseVisualStyleBackColor = true;
            this.btnSearchTimeTable.Click += new System.EventHandler(this.btnTimeTable_Click);
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(7, 207);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(837, 299);
            this.g1.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.tabPage2.Controls.Add(this.grpMain2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(968, 567);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Results";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grpMain2
            // 
            this.grpMain2.Controls.Add(this.groupBox3);
            this.grpMain2.Controls.Add(this.groupBox4);
            this.grpMain2.Controls.Add(this.g2);
            this.grpMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain2.Location = new System.Drawing.Point(3, 3);
            this.grpMain2.Name = "grpMain2";
            this.grpMain2.Size = new System.Drawing.Size(962, 561);
            this.grpMain2.TabIndex = 3;
            this.grpMain2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.dtpDate);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.cmbExamCode2);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.cmbExamType2);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.cmbSubject2);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.cmbCourse2);
            this.groupBox3.Controls.Add(this.lblCourse2);
            this.groupBox3.Controls.Add(this.btnBatchSearch2);
            this.groupBox3.Controls.Add(this.cmbBatch2);
            this.groupBox3.Controls.Add(this.lblBatch2);
            this.groupBox3.Controls.Add(this.cmbDivision2);
            this.groupBox3.Controls.Add(this.lblDivision2);
            this.groupBox3.Controls.Add(this.cmbSemester2);
            this.groupBox3.Controls.Add(this.lblSemester2);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox3.Location = new System.Drawing.Point(16, 9);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(919, 130);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(22, 108);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(140, 16);
            this.label13.TabIndex = 17;
            this.label13.Text = "All fields are Required";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(789, 68);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(121, 22);
            this.dtpDate.TabIndex = 16;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(708, 71);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 16);
            this.label12.TabIndex = 15;
            this.label12.Text = "Result Date";
            // 
            // cmbExamCode2
            // 
            this.cmbExamCode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExamCode2.FormattingEnabled = true;
            this.cmbExamCode2.Location = new System.Drawing.Point(545, 65);
            this.cmbExamCode2.Name = "cmbExamCode2";
            this.cmbExamCode2.Size = new System.Drawing.Size(121, 24);
            this.cmbExamCode2.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(500, 69);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 16);
            this.label11.TabIndex = 13;
            this.label11.Text = "Exam";
            // 
            // cmbExamType2
            // 
            this.cmbExamType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExamType2.FormattingEnabled = true;
            this.cmbExamType2.Location = new System.Drawing.Point(310, 65);
            this.cmbExamType2.Name = "cmbExamType2";
            this.cmbExamType2.Size = new System.Drawing.Size(121, 24);
            this.cmbExamType2.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(227, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 16);
            this.label10.TabIndex = 11;
            this.label10.Text = " Exam Type";
            // 
            // cmbSubject2
            // 
            this.cmbSubject2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubject2.FormattingEnabled = true;
            this.cmbSubject2.Location = new System.Drawing.Point(91, 65);
            this.cmbSubject2.Name = "cmbSubject2";
            this.cmbSubject2.Size = new System.Drawing.Size(121, 24);
            this.cmbSubject2.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(32, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 16);
            this.label9.TabIndex = 9;
            this.label9.Text = " Subject";
            // 
            // cmbCourse2
            // 
            this.cmbCourse2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCourse2.FormattingEnabled = true;
            this.cmbCourse2.Location = new System.Drawing.Point(789, 27);
            this.cmbCourse2.Name = "cmbCourse2";
            this.cmbCourse2.Size = new System.Drawing.Size(121, 24);
            this.cmbCourse2.TabIndex = 8;
            // 
            // lblCourse2
            // 
            this.lblCourse2.Location = new System.Drawing.Point(723, 31);
            this.lblCourse2.Name = "lblCourse2";
            this.lblCourse2.Size = new System.Drawing.Size(64, 16);
            this.lblCourse2.TabIndex = 7;
            this.lblCourse2.Text = "Course";
            this.lblCourse2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnBatchSearch2
            // 
            this.btnBatchSearch2.Location = new System.Drawing.Point(669, 28);
            this.btnBatchSearch2.Name = "btnBatchSearch2";
            this.btnBatchSearch2.Size = new System.Drawing.Size(27, 23);
            this.btnBatchSearch2.TabIndex = 6;
            this.btnBatchSearch2.Text = "..";
            this.btnBatchSearch2.UseVisualStyleBackColor = true;
            // 
            // cmbBatch2
            // 
            this.cmbBatch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBatch2.FormattingEnabled = true;
            this.cmbBatch2.Location = new System.Drawing.Point(545, 27);
            this.cmbBatch2.Name = "cmbBatch2";
            this.cmbBatch2.Size = new System.Drawing.Size(121, 24);
            this.cmbBatch2.TabIndex = 5;
            // 
            // lblBatch2
            // 
            this.lblBatch2.Location = new System.Drawing.Point(451, 31);
            this.lblBatch2.Name = "lblBatch2";
            this.lblBatch2.Size = new System.Drawing.Size(92, 16);
            this.lblBatch2.TabIndex = 4;
            this.lblBatch2.Text = "Batch Name";
            this.lblBatch2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDivision2
            // 
            this.cmbDivision2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDivision2.FormattingEnabled = true;
            this.cmbDivision2.Location = new System.Drawing.Point(311, 27);
            this.cmbDivision2.Name = "cmbDivision2";
            this.cmbDivision2.Size = new System.Drawing.Size(121, 24);
            this.cmbDivision2.TabIndex = 3;
            // 
            // lblDivision2
            // 
            this.lblDivision2.Location = new System.Drawing.Point(243, 31);
            this.lblDivision2.Name = "lblDivision2";
            this.lblDivision2.Size = new System.Drawing.Size(66, 16);
            this.lblDivision2.TabIndex = 2;
            this.lblDivision2.Text = "Division";
            this.lblDivision2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSemester2
            // 
            this.cmbSemester2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSemester2.FormattingEnabled = true;
            this.cmbSemester2.Location = new System.Drawing.Point(91, 27);
            this.cmbSemester2.Name = "cmbSemester2";
            this.cmbSemester2.Size = new System.Drawing.Size(121, 24);
            this.cmbSemester2.TabIndex = 1;
            // 
            // lblSemester2
            // 
            this.lblSemester2.Location = new System.Drawing.Point(11, 30);
            this.lblSemester2.Name = "lblSemester2";
            this.lblSemester2.Size = new System.Drawing.Size(78, 16);
            this.lblSemester2.TabIndex = 0;
            this.lblSemester2.Text = "Semester";
            this.lblSemester2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.btnCloseResult);
            this.groupBox4.Controls.Add(this.btnPrintResult);
            this.groupBox4.Controls.Add(this.btnSubmitResult);
            this.groupBox4.Controls.Add(this.btnSearchResult);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox4.Location = new System.Drawing.Point(16, 470);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(919, 44);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            // 
            // btnCloseResult
            // 
            this.btnCloseResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCloseResult.Location = new System.Drawing.Point(808, 11);
            this.btnCloseResult.Name = "btnCloseResult";
            this.btnCloseResult.Size = new System.Drawing.Size(29, 30);
            this.btnCloseResult.TabIndex = 3;
            this.btnCloseResult.Text = "X";
            this.btnCloseResult.UseVisualStyleBackColor = true;
            this.btnCloseResult.Click += new System.EventHandler(this.btnCloseResult_Click);
            // 
            // btnPrintResult
            // 
            this.btnPrintResult.Location = new System.Drawing.Point(718, 11);
            this.btnPrintResult.Name = "btnPrintResult";
            this.btnPrintResult.Size = new System.Drawing.Size(75, 30);
            this.btnPrintResult.TabIndex = 2;
            this.btnPrintResult.Text = "&Print";
            this.btnPrintResult.UseVisualStyleBackColor = true;
            // 
            // btnSubmitResult
            // 
            this.btnSubmitResult.Location = new System.Drawing.Point(420, 11);
            this.btnSubmitResult.Name = "btnSubmitResult";
            this.btnSubmitResult.Size = new System.Drawing.Size(75, 30);
            this.btnSubmitResult.TabIndex = 1;
            this.btnSubmitResult.Text = "&Add";
            this.btnSubmitResult.UseVisualStyleBackColor = true;
            this.btnSubmitResult.Click += new System.EventHandler(this.btnSubmitResult_Click);
            // 
            // btnSearchResult
            // 
            this.btnSearchResult.Location = new System.Drawing.Point(122, 11);
            this.btnSearchResult.Name = "btnSearchResult";
            this.btnSearchResult.Size = new System.Drawing.Size(75, 30);
            this.btnSearchResult.TabIndex = 0;
            this.btnSearchResult.Text = "&Search";
            this.btnSearchResult.UseVisualStyleBackColor = true;
            // 
            // g2
            // 
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.Location = new System.Drawing.Point(16, 156);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(919, 274);
            this.g2.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.tabPage3.Controls.Add(this.grpMain3);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(968, 567);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Mark List";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grpMain3
            // 
            this.grpMain3.Controls.Add(this.groupBox5);
            this.grpMain3.Controls.Add(this.groupBox6);
            this.grpMain3.Controls.Add(this.g3);
            this.grpMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain3.Location = new System.Drawing.Point(3, 3);
            this.grpMain3.Name = "grpMain3";
            this.grpMain3.Size = new System.Drawing.Size(962, 561);
            this.grpMain3.TabIndex = 3;
            this.grpMain3.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.cmbExam);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.cmbDivision3);
            this.groupBox5.Controls.Add(this.lblDivision);
            this.groupBox5.Controls.Add(this.cmbCourse3);
            this.groupBox5.Controls.Add(this.lblCourse3);
            this.groupBox5.Controls.Add(this.btnBatchSearch3);
            this.groupBox5.Controls.Add(this.cmbBatch3);
            this.groupBox5.Controls.Add(this.lblBatch3);
            this.groupBox5.Controls.Add(this.cmbSemester3);
            this.groupBox5.Controls.Add(this.lblSemester3);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox5.Location = new System.Drawing.Point(16, 21);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(778, 115);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // cmbExam
            // 
            this.cmbExam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExam.FormattingEnabled = true;
            this.cmbExam.Location = new System.Drawing.Point(331, 59);
            this.cmbExam.Name = "cmbExam";
            this.cmbExam.Size = new System.Drawing.Size(147, 24);
            this.cmbExam.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(286, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 16);
            this.label14.TabIndex = 9;
            this.label14.Text = "Exam";
            // 
            // cmbDivision3
            // 
            this.cmbDivision3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDivision3.FormattingEnabled = true;
            this.cmbDivision3.Location = new System.Drawing.Point(80, 60);
            this.cmbDivision3.Name = "cmbDivision3";
            this.cmbDivision3.Size = new System.Drawing.Size(121, 24);
            this.cmbDivision3.TabIndex = 8;
            // 
            // lblDivision
            // 
            this.lblDivision.Location = new System.Drawing.Point(13, 64);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new System.Drawing.Size(65, 16);
            this.lblDivision.TabIndex = 7;
            this.lblDivision.Text = "Division";
            this.lblDivision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCourse3
            // 
            this.cmbCourse3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCourse3.FormattingEnabled = true;
            this.cmbCourse3.Location = new System.Drawing.Point(587, 14);
            this.cmbCourse3.Name = "cmbCourse3";
            this.cmbCourse3.Size = new System.Drawing.Size(151, 24);
            this.cmbCourse3.TabIndex = 6;
            // 
            // lblCourse3
            // 
            this.lblCourse3.Location = new System.Drawing.Point(516, 18);
            this.lblCourse3.Name = "lblCourse3";
            this.lblCourse3.Size = new System.Drawing.Size(69, 16);
            this.lblCourse3.TabIndex = 5;
            this.lblCourse3.Text = "* Course";
            this.lblCourse3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnBatchSearch3
            // 
            this.btnBatchSearch3.Location = new System.Drawing.Point(454, 14);
            this.btnBatchSearch3.Name = "btnBatchSearch3";
            this.btnBatchSearch3.Size = new System.Drawing.Size(24, 23);
            this.btnBatchSearch3.TabIndex = 4;
            this.btnBatchSearch3.Text = "..";
            this.btnBatchSearch3.UseVisualStyleBackColor = true;
            // 
            // cmbBatch3
            // 
            this.cmbBatch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBatch3.FormattingEnabled = true;
            this.cmbBatch3.Location = new System.Drawing.Point(331, 14);
            this.cmbBatch3.Name = "cmbBatch3";
            this.cmbBatch3.Size = new System.Drawing.Size(121, 24);
            this.cmbBatch3.TabIndex = 3;
            // 
            // lblBatch3
            // 
            this.lblBatch3.Location = new System.Drawing.Point(236, 18);
            this.lblBatch3.Name = "lblBatch3";
            this.lblBatch3.Size = new System.Drawing.Size(93, 16);
            this.lblBatch3.TabIndex = 2;
            this.lblBatch3.Text = "Batch Name";
            this.lblBatch3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSemester3
            // 
            this.cmbSemester3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSemester3.FormattingEnabled = true;
            this.cmbSemester3.Location = new System.Drawing.Point(80, 14);
            this.cmbSemester3.Name = "cmbSemester3";
            this.cmbSemester3.Size = new System.Drawing.Size(121, 24);
            this.cmbSemester3.TabIndex = 1;
            // 
            // lblSemester3
            // 
            this.lblSemester3.Location = new System.Drawing.Point(1, 18);
            this.lblSemester3.Name = "lblSemester3";
            this.lblSemester3.Size = new System.Drawing.Size(77, 16);
            this.lblSemester3.TabIndex = 0;
            this.lblSemester3.Text = "Semester";
            this.lblSemester3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.btnCloseReport);
            this.groupBox6.Controls.Add(this.btnPrintReport);
            this.groupBox6.Controls.Add(this.btnSearchReport);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox6.Location = new System.Drawing.Point(16, 448);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(778, 44);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            // 
            // btnCloseReport
            // 
            this.btnCloseReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCloseReport.Location = new System.Drawing.Point(483, 11);
            this.btnCloseReport.Name = "btnCloseReport";
            this.btnCloseReport.Size = new System.Drawing.Size(30, 30);
            this.btnCloseReport.TabIndex = 2;
            this.btnCloseReport.Text = "X";
            this.btnCloseReport.UseVisualStyleBackColor = true;
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.Location = new System.Drawing.Point(368, 11);
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.Size = new System.Drawing.Size(75, 30);
            this.btnPrintReport.TabIndex = 1;
            this.btnPrintReport.Text = "&Print";
            this.btnPrintReport.UseVisualStyleBackColor = true;
            // 
            // btnSearchReport
            // 
            this.btnSearchReport.Location = new System.Drawing.Point(222, 11);
            this.btnSearchReport.Name = "btnSearchReport";
            this.btnSearchReport.Size = new System.Drawing.Size(75, 30);
            this.btnSearchReport.TabIndex = 0;
            this.btnSearchReport.Text = "&Search";
            this.btnSearchReport.UseVisualStyleBackColor = true;
            // 
            // g3
            // 
            this.g3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g3.Location = new System.Drawing.Point(16, 152);
            this.g3.Name = "g3";
            this.g3.Size = new System.Drawing.Size(777, 272);
            this.g3.TabIndex = 2;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.tabPage4.Controls.Add(this.grpMain4);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(968, 567);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Sessions";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // grpMain4
            // 
            this.grpMain4.Controls.Add(this.groupBox7);
            this.grpMain4.Controls.Add(this.groupBox8);
            this.grpMain4.Controls.Add(this.dataGridView1);
            this.grpMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain4.Location = new System.Drawing.Point(3, 3);
            this.grpMain4.Name = "grpMain4";
            this.grpMain4.Size = new System.Drawing.Size(962, 561);
            this.grpMain4.TabIndex = 3;
            this.grpMain4.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.Transparent;
            this.groupBox7.Controls.Add(this.txtToTime);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.txtFromTime);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.txtSession);
            this.groupBox7.Controls.Add(this.lblBatch4);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox7.Location = new System.Drawing.Point(58, 42);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(719, 97);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            // 
            // txtToTime
            // 
            this.txtToTime.Location = new System.Drawing.Point(551, 65);
            this.txtToTime.Name = "txtToTime";
            this.txtToTime.Size = new System.Drawing.Size(100, 22);
            this.txtToTime.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(481, 68);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(67, 16);
            this.label16.TabIndex = 4;
            this.label16.Text = "* To Time";
            // 
            // txtFromTime
            // 
            this.txtFromTime.Location = new System.Drawing.Point(138, 63);
            this.txtFromTime.Name = "txtFromTime";
            this.txtFromTime.Size = new System.Drawing.Size(100, 22);
            this.txtFromTime.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(54, 65);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 16);
            this.label15.TabIndex = 2;
            this.label15.Text = "* From Time";
            // 
            // txtSession
            // 
            this.txtSession.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSession.Location = new System.Drawing.Point(138, 24);
            this.txtSession.Name = "txtSession";
            this.txtSession.Size = new System.Drawing.Size(159, 22);
            this.txtSession.TabIndex = 1;
            // 
            // lblBatch4
            // 
            this.lblBatch4.AutoSize = true;
            this.lblBatch4.Location = new System.Drawing.Point(70, 26);
            this.lblBatch4.Name = "lblBatch4";
            this.lblBatch4.Size = new System.Drawing.Size(65, 16);
            this.lblBatch4.TabIndex = 0;
            this.lblBatch4.Text = "* Session";
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.Transparent;
            this.groupBox8.Controls.Add(this.btnCloseSession);
            this.groupBox8.Controls.Add(this.btnRemoveSession);
            this.groupBox8.Controls.Add(this.btnEditSession);
            this.groupBox8.Controls.Add(this.btnAddSession);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox8.Location = new System.Drawing.Point(58, 469);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(719, 44);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            // 
            // btnCloseSession
            // 
            this.btnCloseSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCloseSession.Location = new System.Drawing.Point(577, 11);
            this.btnCloseSession.Name = "btnCloseSession";
            this.btnCloseSession.Size = new System.Drawing.Size(32, 30);
            this.btnCloseSession.TabIndex = 3;
            this.btnCloseSession.Text = "X";
            this.btnCloseSession.UseVisualStyleBackColor = true;
            // 
            // btnRemoveSession
            // 
            this.btnRemoveSession.Location = new System.Drawing.Point(495, 11);
            this.btnRemoveSession.Name = "btnRemoveSession";
            this.btnRemoveSession.Size = new System.Drawing.Size(80, 30);
            this.btnRemoveSession.TabIndex = 2;
            this.btnRemoveSession.Text = "&Remove";
            this.btnRemoveSession.UseVisualStyleBackColor = true;
            // 
            // btnEditSession
            // 
            this.btnEditSession.Location = new System.Drawing.Point(288, 11);
            this.btnEditSession.Name = "btnEditSession";
            this.btnEditSession.Size = new System.Drawing.Size(80, 30);
            this.btnEditSession.TabIndex = 1;
            this.btnEditSession.Text = "&Edit";
            this.btnEditSession.UseVisualStyleBackColor = true;
            // 
            // btnAddSession
            // 
            this.btnAddSession.Location = new System.Drawing.Point(81, 11);
            this.btnAddSession.Name = "btnAddSession";
            this.btnAddSession.Size = new System.Drawing.Size(80, 30);
            this.btnAddSession.TabIndex = 0;
            this.btnAddSession.Text = "&Add";
            this.btnAddSession.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(58, 184);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(719, 192);
            this.dataGridView1.TabIndex = 2;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox11);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(968, 567);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Progress Report";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.groupBox11.Controls.Add(this.g4);
            this.groupBox11.Controls.Add(this.groupBox9);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox11.Location = new System.Drawing.Point(0, 0);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(968, 567);
            this.groupBox11.TabIndex = 3;
            this.groupBox11.TabStop = false;
            // 
            // g4
            // 
            this.g4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g4.Location = new System.Drawing.Point(20, 270);
            this.g4.Name = "g4";
            this.g4.Size = new System.Drawing.Size(876, 267);
            this.g4.TabIndex = 3;
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.Color.Transparent;
            this.groupBox9.Controls.Add(this.btnSearchBatch5);
            this.groupBox9.Controls.Add(this.lblExamWeight);
            this.groupBox9.Controls.Add(this.button1);
            this.groupBox9.Controls.Add(this.cmbCourse5);
            this.groupBox9.Controls.Add(this.lblCourse4);
            this.groupBox9.Controls.Add(this.cmbBatch5);
            this.groupBox9.Controls.Add(this.lblBatch44);
            this.groupBox9.Controls.Add(this.cmbSemester5);
            this.groupBox9.Controls.Add(this.lblSemester4);
            this.groupBox9.Controls.Add(this.btnClose4);
            this.groupBox9.Controls.Add(this.button2);
            this.groupBox9.Controls.Add(this.btnShowReport);
            this.groupBox9.Controls.Add(this.groupBox12);
            this.groupBox9.Controls.Add(this.cmbTerm4);
            this.groupBox9.Controls.Add(this.label8);
            this.groupBox9.Controls.Add(this.cmbExamCode4);
            this.groupBox9.Controls.Add(this.label17);
            this.groupBox9.Controls.Add(this.label5);
            this.groupBox9.Controls.Add(this.groupBox10);
            this.groupBox9.Controls.Add(this.dtpDate4);
            this.groupBox9.Controls.Add(this.btnUsrNoSearch4);
            this.groupBox9.Controls.Add(this.txtUsrNo4);
            this.groupBox9.Controls.Add(this.lblUsrNo);
            this.groupBox9.Location = new System.Drawing.Point(20, 11);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(876, 246);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            // 
            // btnSearchBatch5
            // 
            this.btnSearchBatch5.Location = new System.Drawing.Point(527, 21);
            this.btnSearchBatch5.Name = "btnSearchBatch5";
            this.btnSearchBatch5.Size = new System.Drawing.Size(23, 23);
            this.btnSearchBatch5.TabIndex = 95;
            this.btnSearchBatch5.Text = "..";
            this.btnSearchBatch5.UseVisualStyleBackColor = true;
            this.btnSearchBatch5.Click += new System.EventHandler(this.btnSearchBatch5_Click);
            // 
            // lblExamWeight
            // 
            this.lblExamWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline);
            this.lblExamWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblExamWeight.Location = new System.Drawing.Point(289, 215);
            this.lblExamWeight.Name = "lblExamWeight";
            this.lblExamWeight.Size = new System.Drawing.Size(101, 16);
            this.lblExamWeight.TabIndex = 94;
            this.lblExamWeight.Text = "Exam Weights?";
            this.lblExamWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExamWeight.Click += new System.EventHandler(this.lblExamWeight_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Lavender;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(765, 212);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(59, 28);
            this.button1.TabIndex = 92;
            this.button1.Text = "&Help";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // cmbCourse5
            // 
            this.cmbCourse5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCourse5.FormattingEnabled = true;
            this.cmbCourse5.Location = new System.Drawing.Point(726, 21);
            this.cmbCourse5.Name = "cmbCourse5";
            this.cmbCourse5.Size = new System.Drawing.Size(132, 24);
            this.cmbCourse5.TabIndex = 91;
            this.cmbCourse5.SelectedIndexChanged += new System.EventHandler(this.btnSearchBatch5_Click);
            // 
            // lblCourse4
            // 
            this.lblCourse4.Location = new System.Drawing.Point(648, 24);
            this.lblCourse4.Name = "lblCourse4";
            this.lblCourse4.Size = new System.Drawing.Size(72, 16);
            this.lblCourse4.TabIndex = 90;
            this.lblCourse4.Text = " Course";
            this.lblCourse4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBatch5
            // 
            this.cmbBatch5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBatch5.FormattingEnabled = true;
            this.cmbBatch5.Location = new System.Drawing.Point(408, 21);
            this.cmbBatch5.Name = "cmbBatch5";
            this.cmbBatch5.Size = new System.Drawing.Size(119, 24);
            this.cmbBatch5.TabIndex = 89;
            this.cmbBatch5.SelectedIndexChanged += new System.EventHandler(this.btnSearchBatch5_Click);
            // 
            // lblBatch44
            // 
            this.lblBatch44.Location = new System.Drawing.Point(308, 25);
            this.lblBatch44.Name = "lblBatch44";
            this.lblBatch44.Size = new System.Drawing.Size(98, 16);
            this.lblBatch44.TabIndex = 88;
            this.lblBatch44.Text = "Batch Name";
            this.lblBatch44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSemester5
            // 
            this.cmbSemester5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSemester5.FormattingEnabled = true;
            this.cmbSemester5.Location = new System.Drawing.Point(114, 21);
            this.cmbSemester5.Name = "cmbSemester5";
            this.cmbSemester5.Size = new System.Drawing.Size(155, 24);
            this.cmbSemester5.TabIndex = 87;
            this.cmbSemester5.SelectedIndexChanged += new System.EventHandler(this.cmbSemester_SelectedIndexChanged);
            // 
            // lblSemester4
            // 
            this.lblSemester4.Location = new System.Drawing.Point(27, 25);
            this.lblSemester4.Name = "lblSemester4";
            this.lblSemester4.Size = new System.Drawing.Size(85, 16);
            this.lblSemester4.TabIndex = 86;
            this.lblSemester4.Text = "Semester";
            this.lblSemester4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClose4
            // 
            this.btnClose4.BackColor = System.Drawing.Color.Lavender;
            this.btnClose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnClose4.Location = new System.Drawing.Point(826, 211);
            this.btnClose4.Name = "btnClose4";
            this.btnClose4.Size = new System.Drawing.Size(32, 28);
            this.btnClose4.TabIndex = 85;
            this.btnClose4.Text = "X";
            this.btnClose4.UseVisualStyleBackColor = false;
            this.btnClose4.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Lavender;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(527, 211);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(87, 28);
            this.button2.TabIndex = 84;
            this.button2.Text = "&Print";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // btnShowReport
            // 
            this.btnShowReport.BackColor = System.Drawing.Color.Lavender;
            this.btnShowReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnShowReport.Location = new System.Drawing.Point(408, 211);
            this.btnShowReport.Name = "btnShowReport";
            this.btnShowReport.Size = new System.Drawing.Size(90, 28);
            this.btnShowReport.TabIndex = 83;
            this.btnShowReport.Text = "Show Report";
            this.btnShowReport.UseVisualStyleBackColor = false;
            this.btnShowReport.Click += new System.EventHandler(this.btnShowReport_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.optGradePoint);
            this.groupBox12.Controls.Add(this.optGrade);
            this.groupBox12.Controls.Add(this.optPercentage);
            this.groupBox12.Controls.Add(this.optMark);
            this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox12.Location = new System.Drawing.Point(408, 155);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(452, 41);
            this.groupBox12.TabIndex = 82;
            this.groupBox12.TabStop = false;
            // 
            // optGradePoint
            // 
            this.optGradePoint.AutoSize = true;
            this.optGradePoint.Location = new System.Drawing.Point(345, 16);
            this.optGradePoint.Name = "optGradePoint";
            this.optGradePoint.Size = new System.Drawing.Size(92, 17);
            this.optGradePoint.TabIndex = 3;
            this.optGradePoint.Text = "Grade Point";
            this.optGradePoint.UseVisualStyleBackColor = true;
            // 
            // optGrade
            // 
            this.optGrade.AutoSize = true;
            this.optGrade.Location = new System.Drawing.Point(246, 16);
            this.optGrade.Name = "optGrade";
            this.optGrade.Size = new System.Drawing.Size(59, 17);
            this.optGrade.TabIndex = 2;
            this.optGrade.Text = "Grade";
            this.optGrade.UseVisualStyleBackColor = true;
            // 
            // optPercentage
            // 
            this.optPercentage.AutoSize = true;
            this.optPercentage.Location = new System.Drawing.Point(99, 16);
            this.optPercentage.Name = "optPercentage";
            this.optPercentage.Size = new System.Drawing.Size(107, 17);
            this.optPercentage.TabIndex = 1;
            this.optPercentage.Text = "Percentage[%]";
            this.optPercentage.UseVisualStyleBackColor = true;
            // 
            // optMark
            // 
            this.optMark.AutoSize = true;
            this.optMark.Checked = true;
            this.optMark.Location = new System.Drawing.Point(6, 16);
            this.optMark.Name = "optMark";
            this.optMark.Size = new System.Drawing.Size(53, 17);
            this.optMark.TabIndex = 0;
            this.optMark.TabStop = true;
            this.optMark.Text = "Mark";
            this.optMark.UseVisualStyleBackColor = true;
            // 
            // cmbTerm4
            // 
            this.cmbTerm4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerm4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cmbTerm4.FormattingEnabled = true;
            this.cmbTerm4.Location = new System.Drawing.Point(119, 211);
            this.cmbTerm4.Name = "cmbTerm4";
            this.cmbTerm4.Size = new System.Drawing.Size(149, 24);
            this.cmbTerm4.TabIndex = 80;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label8.Location = new System.Drawing.Point(76, 215);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 16);
            this.label8.TabIndex = 79;
            this.label8.Text = "Term";
            // 
            // cmbExamCode4
            // 
            this.cmbExamCode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExamCode4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cmbExamCode4.FormattingEnabled = true;
            this.cmbExamCode4.Location = new System.Drawing.Point(119, 166);
            this.cmbExamCode4.Name = "cmbExamCode4";
            this.cmbExamCode4.Size = new System.Drawing.Size(149, 24);
            this.cmbExamCode4.TabIndex = 78;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label17.Location = new System.Drawing.Point(30, 170);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(86, 16);
            this.label17.TabIndex = 77;
            this.label17.Text = "* Exam Code";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.OrangeRed;
            this.label5.Location = new System.Drawing.Point(49, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 19);
            this.label5.TabIndex = 76;
            this.label5.Text = "Date";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lblStudDetails4);
            this.groupBox10.Location = new System.Drawing.Point(408, 58);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(452, 82);
            this.groupBox10.TabIndex = 3;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Student Details";
            // 
            // lblStudDetails4
            // 
            this.lblStudDetails4.AutoSize = true;
            this.lblStudDetails4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblStudDetails4.ForeColor = System.Drawing.Color.BlueViolet;
            this.lblStudDetails4.Location = new System.Drawing.Point(19, 18);
            this.lblStudDetails4.Name = "lblStudDetails4";
            this.lblStudDetails4.Size = new System.Drawing.Size(0, 16);
            this.lblStudDetails4.TabIndex = 0;
            this.lblStudDetails4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDate4
            // 
            this.dtpDate4.CalendarForeColor = System.Drawing.Color.BlueViolet;
            this.dtpDate4.CalendarTitleForeColor = System.Drawing.Color.Yellow;
            this.dtpDate4.CalendarTrailingForeColor = System.Drawing.Color.Red;
            this.dtpDate4.Location = new System.Drawing.Point(119, 121);
            this.dtpDate4.Name = "dtpDate4";
            this.dtpDate4.Size = new System.Drawing.Size(149, 22);
            this.dtpDate4.TabIndex = 4;
            this.dtpDate4.Value = new System.DateTime(2015, 6, 4, 0, 0, 0, 0);
            // 
            // btnUsrNoSearch4
            // 
            this.btnUsrNoSearch4.BackColor = System.Drawing.Color.Lavender;
            this.btnUsrNoSearch4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUsrNoSearch4.Location = new System.Drawing.Point(209, 63);
            this.btnUsrNoSearch4.Name = "btnUsrNoSearch4";
            this.btnUsrNoSearch4.Size = new System.Drawing.Size(59, 28);
            this.btnUsrNoSearch4.TabIndex = 2;
            this.btnUsrNoSearch4.Text = "Search";
            this.btnUsrNoSearch4.UseVisualStyleBackColor = false;
            this.btnUsrNoSearch4.Click += new System.EventHandler(this.btnUsrNoSearch4_Click);
            // 
            // txtUsrNo4
            // 
            this.txtUsrNo4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUsrNo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUsrNo4.ForeColor = System.Drawing.Color.Indigo;
            this.txtUsrNo4.Location = new System.Drawing.Point(119, 66);
            this.txtUsrNo4.Name = "txtUsrNo4";
            this.txtUsrNo4.Size = new System.Drawing.Size(90, 22);
            this.txtUsrNo4.TabIndex = 1;
            this.txtUsrNo4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblUsrNo
            // 
            this.lblUsrNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUsrNo.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblUsrNo.Location = new System.Drawing.Point(32, 68);
            this.lblUsrNo.Name = "lblUsrNo";
            this.lblUsrNo.Size = new System.Drawing.Size(81, 19);
            this.lblUsrNo.TabIndex = 0;
            this.lblUsrNo.Text = "UsrNo";
            this.lblUsrNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ExamReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(976, 596);
            this.Controls.Add(this.tabControl1);
            this.Name = "ExamReport";
            this.Text = "Exam Report";
            this.Load += new System.EventHandler(this.ExamReport_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpMain.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.grpMain2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.grpMain3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.grpMain4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g4)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent must run first, because every later step touches the controls it
        /// creates. Double buffering is switched on for the form afterwards.
        /// </summary>
        public ExamReport()
        {
            this.InitializeComponent();
            base.DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Each time the window handle is created, this takes the base style set as it is
                // and ORs one fixed extended-style bit into it. No other bit changes.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }
        /// <summary>
        /// Prepares the shared commands and fills the selectors. The order matters here.
        /// Entry-table lookups set the flags and captions first. Each list is then read with a data
        /// reader that is closed before the next command runs on the same connection. searchActive
        /// is cleared only at the very end, so the handlers react only to the user's changes.
        /// </summary>
        private void ExamReport_Load(object sender, EventArgs e)
        {
            // All three commands use the shared DbModule.con; this method doesn't open it.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            // cmdR and cmdW call stored procedures by name, while cmdT keeps the text type for
            // inline SQL.
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            // g1 and g4 get the same look: bold unwrapped headers, alternating row colours, no
            // cell borders and an orange selection. g4 also centres its headers.
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold);
            g1.BackgroundColor = BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;

            g4.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g4.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold);
            g4.BackgroundColor = BackColor;
            g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;

            g4.ColumnHeadersDefaultCellStyle.Alignment= DataGridViewContentAlignment.MiddleCenter;
            
            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            // Both pickers show day-month-year. From starts at CModule.systemDate, and To starts
            // 15 days after today.
            dtpFromDate.Text = CModule.systemDate.ToLongDateString();

            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";
            dtpToDate.Text = System.DateTime.Today.AddDays(15).ToString("dd-MM-yyyy");


            string frmId;
            SqlDataReader dr;
            try
            {

                //Enable/Disable Semester/Course/Batch Selections
                cmdR.CommandText = "select_entryValue";
                // select_entryValue returns one entry's value. Its single parameter is added once,
                // and only its value changes for each lookup below. A value of "1" turns a flag
                // on; any other value leaves it off.
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "1to1SemesterToCourse";
                oneto1SemesterToCourse = (cmdR.ExecuteScalar().ToString() == "1");

                cmdR.Parameters[0].Value = "askB4SavingSchool";
                askB4SavingSchool = (cmdR.ExecuteScalar().ToString() == "1");

                cmdR.Parameters[0].Value = "courseName";
                // The course, semester, batch and division captions come from the entry table, and
                // they are copied below onto the matching labels of the other tabs.
                lblCourse.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "semester";
                lblSemester.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "batchName";
                lblBatch.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "division";
                lblDivision.Text = cmdR.ExecuteScalar().ToString();

                lblCourse2.Text = lblCourse.Text;
                lblCourse3.Text = lblCourse.Text;
                lblCourse4.Text = lblCourse.Text;

                lblSemester2.Text = lblSemester.Text;
                lblSemester3.Text = lblSemester.Text;
                lblSemester4.Text = lblSemester.Text;

                lblBatch2.Text = lblBatch.Text;
                lblBatch3.Text = lblBatch.Text;
                // frmId first holds the dfFstId app setting. It is reused for the looked-up fst
                // value and later for the default exam type and session ids.
                frmId = System.Configuration.ConfigurationManager.AppSettings["dfFstId"];
                //Semesters
                cmdR.CommandText = "select_all_semesterNames";
                cmdR.Parameters.Clear();
                // Each semester name goes into all four semester boxes, one on each tab that has
                // one.
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSemester.Items.Add(dr["semesterName"].ToString());
                    cmbSemester2.Items.Add(dr["semesterName"].ToString());
                    cmbSemester3.Items.Add(dr["semesterName"].ToString());
                    cmbSemester5.Items.Add(dr["semesterName"].ToString());
                }
                dr.Close();
                // The placeholder goes last in each list and is selected by setting Text. The
                // handlers compare Text with "-Select One-" to mean that nothing is chosen.
                cmbSemester.Items.Add("-Select One-");
                cmbSemester.Text = "-Select One-";

                cmbSemester2.Items.Add("-Select One-");
                cmbSemester2.Text = "-Select One-";

                cmbSemester3.Items.Add("-Select One-");
                cmbSemester3.Text = "-Select One-";

                cmbSemester5.Items.Add("-Select One-");
                cmbSemester5.Text = "-Select One-";
                //Exam Code
                frmId = DbModule.getSingleFieldT("fstExams", "fst", "fstId=" + frmId);
                // A lookup result of "0" counts as no match, and the exam code procedure then gets
                // "ALL" instead of one fst value. The codes fill the Time Table, Results and
                // Progress Report boxes.
                cmdR.CommandText = "select_examCode_all_on_fst";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFst", SqlDbType.VarChar).Value = (frmId == "0") ? "ALL" : frmId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbExamCode.Items.Add(dr["examCode"].ToString());
                    cmbExamCode2.Items.Add(dr["examCode"].ToString());
                    cmbExamCode4.Items.Add(dr["examCode"].ToString());
                }
                dr.Close();
                cmbExamCode.Items.Add("-Select One-");
                cmbExamCode.Text = "-Select One-";

                cmbExamCode2.Items.Add("-Select One-");
                cmbExamCode2.Text = "-Select One-";

                cmbExamCode4.Items.Add("-Select One-");
                cmbExamCode4.Text = "-Select One-";
                //Subject
                cmdR.CommandText = "select_subjects_all";
                // Full subject lists for a start. cmbSubject is replaced by the chosen semester's
                // subjects once a semester is resolved.
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSubject.Items.Add(dr["subject"].ToString());
                    cmbSubject2.Items.Add(dr["subject"].ToString());
                }
                dr.Close();
                cmbSubject.Items.Add("-Select One-");
                cmbSubject.Text = "-Select One-";

                cmbSubject2.Items.Add("-Select One-");
                cmbSubject2.Text = "-Select One-";
                //Exam Type
                cmdR.CommandText = "select_examTypes_all";
                // The exam type boxes get the placeholder here but no selection. The default
                // chosen near the end of Load selects one.
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbExamType.Items.Add(dr["examType"].ToString());
                    cmbExamType2.Items.Add(dr["examType"].ToString());
                }
                dr.Close();
                cmbExamType.Items.Add("-Select One-");
                cmbExamType2.Items.Add("-Select One-");
                //Course
                cmdR.CommandText = "select_studCourses_all";
                // Courses go to three boxes. cmbCourse3 receives only the placeholder.
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCourse.Items.Add(dr["course"].ToString());
                    cmbCourse2.Items.Add(dr["course"].ToString());
                    cmbCourse5.Items.Add(dr["course"].ToString());
                }
                dr.Close();
                cmbCourse.Items.Add("-Select One-");
                cmbCourse.Text = "-Select One-";

                cmbCourse2.Items.Add("-Select One-");
                cmbCourse2.Text = "-Select One-";

                cmbCourse3.Items.Add("-Select One-");
                cmbCourse3.Text = "-Select One-";

                cmbCourse5.Items.Add("-Select One-");
                cmbCourse5.Text = "-Select One-";
                //Batch
                cmdR.CommandText = "select_batchNames_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbBatch.Items.Add(dr["batchName"].ToString());
                    cmbBatch2.Items.Add(dr["batchName"].ToString());
                    cmbBatch3.Items.Add(dr["batchName"].ToString());
                    cmbBatch5.Items.Add(dr["batchName"].ToString());
                }
                dr.Close();
                cmbBatch.Items.Add("-Select One-");
                cmbBatch.Text = "-Select One-";

                cmbBatch2.Items.Add("-Select One-");
                cmbBatch2.Text = "-Select One-";

                cmbBatch3.Items.Add("-Select One-");
                cmbBatch3.Text = "-Select One-";

                cmbBatch5.Items.Add("-Select One-");
                cmbBatch5.Text = "-Select One-";

                //Exam Session
                cmdR.CommandText = "select_sessions_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSession.Items.Add(dr["fSession"].ToString());
                }
                dr.Close();
                cmbSession.Items.Add("-Select One-");

                // Only employees with designation TEACHER are offered as in-charge.
                cmdR.CommandText = "select_employees_on_designation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "TEACHER";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbEmployeeNo.Items.Add(dr["employeeNo"].ToString());
                }
                dr.Close();
                cmbEmployeeNo.Items.Add("-Select One-");
                cmbEmployeeNo.Text = "-Select One-";
                //Term
                cmdR.CommandText = "terms_All";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbTerm4.Items.Add(dr["term"].ToString());
                }
                dr.Close();
                cmbTerm4.Items.Add("-Select One-");
                cmbTerm4.Text = "-Select One-";

                //dflt Exam Type
                frmId = ConfigurationManager.AppSettings["dfExamType"];
                // The dfExamType setting is an etId. Its examType text is preselected in both exam
                // type boxes, or the placeholder when the lookup gives "0".
                frmId = DbModule.getSingleFieldT("examTypes", "examType", "etId=" + frmId);
                cmbExamType.Text = (frmId.Equals("0")) ? "-Select One-" : frmId;
                cmbExamType2.Text = cmbExamType.Text;
                //dflt Exam Session
                frmId = ConfigurationManager.AppSettings["dfExamSession"];
                // The same default scheme applies to the exam session: the sessionId from
                // dfExamSession is turned into its fSession text.
                frmId = DbModule.getSingleFieldT("fSessions", "fSession", "sessionId=" + frmId);
                cmbSession.Text = (frmId.Equals("0")) ? "-Select One-" : frmId;

                // Reached only when every query above succeeded. An exception jumps to the empty
                // catch and leaves searchActive true.
                searchActive = false;
            }
            catch (Exception) { }
            try
            {
                // A separate try, so a missing image file can't undo the data loaded above. The
                // file name depends on DbModule.rensalin, and one image is shared by the form, the
                // first tab and the four main group boxes.
                BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                tabPage1.BackgroundImage = BackgroundImage;

                grpMain.BackgroundImage = BackgroundImage;
                grpMain2.BackgroundImage = BackgroundImage;
                grpMain3.BackgroundImage = BackgroundImage;
                grpMain4.BackgroundImage = BackgroundImage;
            }
            catch (Exception) { }
        }

        private void btnCloseResult_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSubmitResult_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Fills g1 with a time table in one of three modes. Class mode applies when course, batch
        /// and semester are all chosen. Otherwise supervisory mode applies for a chosen teacher, or
        /// hall-charge mode when Hall Charge is ticked. searchBy receives the semester-master id
        /// and semId the employee id, and whichever of them stays "0" decides the mode.
        /// </summary>
        private void btnTimeTable_Click(object sender, EventArgs e)
        {
            string semQry = "";

            string searchBy = "0";
            string frmId = "0";
            string semId = "0";
            int sno;
            SqlDataAdapter adt = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // Dates go out as year-month-day text without zero padding, so month 3, day 5 ends in
            // "-3-5". The teacher queries compare examDate with these values using BETWEEN.
            string fromDate = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            string toDate = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;

            try
            {
                // Class mode wins when all three are chosen. The teacher is used only when at
                // least one of them is still the placeholder.
                if (!cmbSemester.Text.Equals("-Select One-") && !cmbBatch.Text.Equals("-Select One-") && !cmbCourse.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                    searchBy = cmdR.ExecuteScalar().ToString();
                }
                else if (!cmbEmployeeNo.Text.Equals("-Select One-"))//IncludeHall Charge Duty
                {
                    // Teacher mode: the chosen employee number is resolved to its employee id.
                    cmdR.CommandText = "select_employeeId_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = cmbEmployeeNo.Text;
                    semId = cmdR.ExecuteScalar().ToString();
                }
                // The exam code resolves to its nameId. A missing row or NULL is passed on as "0".
                cmdT.CommandText = "SELECT nameId FROM examNames WHERE examCode=@pExamCode";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pExamCode", SqlDbType.VarChar).Value = cmbExamCode.Text;
                object nameId = cmdT.ExecuteScalar();
                frmId = (nameId == null || nameId == DBNull.Value) ? "0" : nameId.ToString();
            }
            catch (Exception) { }

            try
            {
                // Class mode lists every paper of this class's exams under the chosen exam name,
                // with its in-charge. The date pickers are not applied here. S# is selected as 0
                // and numbered after binding.
                if (!searchBy.Equals("0"))
                {
                    // CONVERT style 3 formats the date as dd/mm/yy. The left join keeps papers
                    // that have no in-charge assigned, and rows come out by exam date, then
                    // session.
                    semQry = @"SELECT 0 'S#',CONVERT(VARCHAR,sb.examDate,3) 'Exam Date',s.fsubject 'Subject',
ss.FromTime 'From',ss.ToTime 'To',et.examType 'Exam Type',e.employee 'In-Charge' 
from examSub1 sb join subjects s on sb.subjectId=s.subjectId 
join fsessions ss on sb.sessionId=ss.sessionId 
join examTypes et on sb.etId=et.etId left join employees e on sb.empId=e.employeeId 
where examId in(select examId from examMaster where smId=@pSmId AND nameId=@pNameId) ORDER BY examDate,ss.sessIonId";
                }
                else if (!semId.Equals("0"))
                {
                    // Supervisory mode matches the teacher on examSub1.empId. Hall-charge mode
                    // instead joins examSub2 per division, matches examSub2.empId and labels each
                    // row with semester and division.
                    if (!chkHallCharge.Checked)
                    {
                        // The derived table em maps each exam under this exam name to its semester
                        // name. Only this exam's papers in the chosen date range appear, and the
                        // last column shows the semester.
                        semQry = @"SELECT 0 'S#',CONVERT(VARCHAR,sb.examDate,3) 'Exam Date',s.fsubject 'Subject',
ss.FromTime 'From',ss.ToTime 'To',et.examType 'Exam Type',em.semesterName 'Semester' 
from examSub1 sb join subjects s on sb.subjectId=s.subjectId 
join fsessions ss on sb.sessionId=ss.sessionId 
join examTypes et on sb.etId=et.etId left join employees e on sb.empId=e.employeeId 
join (select em.examId,sn.semesterName from examMaster em join semesterMaster sm on 
em.smId=sm.smId join semesterNames sn on sm.semNameId=sn.semNameId where nameId=@pNameId) em on sb.examId=em.examId where sb.empId=@pEmpId and examDate between @pFromDate and @pToDate ORDER BY examDate,ss.sessIonId";

                    }
                    else
                    {
                        // Each examSub2 row is one division of a paper. A paper that the teacher
                        // covers in two divisions therefore appears twice, once with each division
                        // in the Semester column.
                        semQry = @"SELECT 0 'S#',CONVERT(VARCHAR,sb.examDate,3) 'Exam Date',s.fsubject 'Subject',
ss.FromTime 'From',ss.ToTime 'To',et.examType 'Exam Type',em.semesterName + ' ' + sb2.division 'Semester' 
from examSub1 sb join subjects s on sb.subjectId=s.subjectId 
join fsessions ss on sb.sessionId=ss.sessionId 
join examTypes et on sb.etId=et.etId 
join (select examSubId,empId,d.division from examSub2 sb2 join divisions d on 
sb2.divisionId=d.divisionId) sb2 on sb.examSubId=sb2.examSubId left join employees e on sb2.empId=e.employeeId 
join (select em.examId,sn.semesterName from examMaster em join semesterMaster sm on 
em.smId=sm.smId join semesterNames sn on sm.semNameId=sn.semNameId where nameId=@pNameId) em on sb.examId=em.examId where sb2.empId=@pEmpId and examDate between @pFromDate and @pToDate ORDER BY examDate,ss.sessIonId";
                    }

                }
                // All five parameters are bound whatever query was chosen, and each query reads
                // only the ones it names. If no mode applied, semQry is empty, the fill throws,
                // and the catch leaves g1 as it was.
                cmdT.CommandText = semQry;
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pSmId", SqlDbType.VarChar).Value = searchBy;
                cmdT.Parameters.Add("@pNameId", SqlDbType.VarChar).Value = frmId;
                cmdT.Parameters.Add("@pEmpId", SqlDbType.VarChar).Value = semId;
                cmdT.Parameters.Add("@pFromDate", SqlDbType.VarChar).Value = fromDate;
                cmdT.Parameters.Add("@pToDate", SqlDbType.VarChar).Value = toDate;
                adt.SelectCommand = cmdT;
                adt.Fill(ds);
                g1.DataSource = ds.Tables[0];
                // RowCount - 1 skips the grid's trailing new-row placeholder. S# becomes 1, 2, 3
                // and so on, in the order the query returned.
                for (sno = 0; sno < g1.RowCount - 1; sno++)
                {
                    g1.Rows[sno].Cells[sl].Value = (sno + 1).ToString();
                }
                g1.Columns[sl].Width = 50;
                // Column widths differ by mode. In teacher mode the last column's header is
                // renamed to the semester caption from the entry table, and the print code later
                // reuses that header.
                if (!searchBy.Equals("0"))
                {
                    g1.Columns[sb].Width = 140;
                    g1.Columns[ee].Width = 300;
                    g1.Columns[ft].Width = 70;
                    g1.Columns[tt].Width = 70;
                }
                else
                {
                    g1.Columns[sb].Width = 255;
                    g1.Columns[ft].Width = 100;
                    g1.Columns[tt].Width = 100;
                    g1.Columns[ee].HeaderText = lblSemester.Text;
                }
                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[dt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception) { }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the name of the chosen exam code in lblExamName, which the printed class caption
        /// uses. Choosing the placeholder leaves the previous name.
        /// </summary>
        private void cmbExamCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!cmbExamCode.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_examName_examCode";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pExamcode", SqlDbType.VarChar).Value = cmbExamCode.Text;
                    lblExamName.Text = cmdR.ExecuteScalar().ToString();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the chosen teacher as "name [designation]" and keeps chkDate ticked and locked
        /// while a teacher is chosen. Picking the placeholder unlocks chkDate but leaves its tick
        /// and the name label as they were.
        /// </summary>
        private void cmbEmployeeNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            chkDate.Enabled = true;

            if (!cmbEmployeeNo.Text.Equals("-Select One-"))
            {
                try
                {
                    cmdR.CommandText = "select_employeeDetails_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = cmbEmployeeNo.Text;
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        lblEmployeeName.Text = dr["employee"].ToString() + " [" + dr["designation"].ToString() + "]";
                    }
                    dr.Close();

                    chkDate.Checked = true;
                    chkDate.Enabled = false;

                }
                catch (Exception) { }


            }
        }

        private void btnSearchAll_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared handler for the semester, batch and course boxes of the Time Table and Progress
        /// Report tabs and for their ".." buttons. Whichever control raised it, it reads
        /// cmbSemester, cmbBatch and cmbCourse and refreshes cmbSubject and cmbDivision on the Time
        /// Table tab.
        /// </summary>
        private void cmbSemester_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            int smId = 0;
            string batch = "";
            string course = "";
            try
            {
                // Does nothing while searchActive is set or while the semester is still the
                // placeholder.
                if (!cmbSemester.Text.Equals("-Select One-") && !searchActive)
                {
                    // Batch and course are derived from the semester only when cmbSemester itself
                    // raised the event and the one-to-one setting is on. Calls forwarded from
                    // other controls go to the exact lookup below.
                    if (sender == cmbSemester && oneto1SemesterToCourse)
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            batch = dr["batchName"].ToString();
                            course = dr["course"].ToString();
                            smId = (dr["smId"] != DBNull.Value) ? int.Parse(dr["smId"].ToString()) : 0;
                        }
                        dr.Close();
                        // searchActive is raised around these two assignments because the batch
                        // and course boxes forward their SelectedIndexChanged back into this
                        // method. Without it, each assignment would run the lookup again in the
                        // middle of this one.
                        searchActive = true;
                        cmbBatch.Text = batch;
                        cmbCourse.Text = course;
                        searchActive = false;
                    }
                    else if (!cmbBatch.Text.Equals("-Select One-") && !cmbCourse.Text.Equals("-Select One-"))
                    {
                        // Needs all three selections. If no row or NULL comes back, ToString or
                        // the int parse throws, and the catch leaves the subject and division
                        // lists unchanged.
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        smId = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    // Subjects and divisions are replaced only when an id was found. An smId of 0
                    // keeps the previous lists.
                    if (smId > 0)
                    {
                        cmbSubject.Items.Clear();
                        //Show Semester Subjects
                        cmdR.CommandText = "show_semesterSub";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbSubject.Items.Add(dr["fSubject"].ToString());
                        }
                        dr.Close();
                        cmbSubject.Items.Add("-Select One-");
                        cmbSubject.Text = "-Select One-";

                        //Division
                        cmbDivision.Items.Clear();
                        cmdR.CommandText = @"select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbDivision.Items.Add(dr["division"].ToString());
                        }
                        dr.Close();
                        // With exactly one division, that division is selected and no placeholder
                        // is added. With none or several, the placeholder is appended and
                        // selected.
                        if (cmbDivision.Items.Count == 1)
                        {
                            cmbDivision.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbDivision.Items.Add("-Select One-");
                            cmbDivision.Text = "-Select One-";
                        }

                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// First step of the progress report. It finds the student by UsrNo, shows name, parent,
        /// class, division, class number and batch, and builds g4 with one row per subject of the
        /// student's semester plus a total row. Show Report depends on the columns and rows set up
        /// here.
        /// </summary>
        private void btnUsrNoSearch4_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            string studDetails = "";
            string smId = "0";
            string sexType;
            SqlDataAdapter adt = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                // The details label is cleared first, so an unknown UsrNo leaves it empty and g4
                // stays as it was.
                lblStudDetails4.Text = "";

                cmdR.CommandText = @"select_admissionmasterDetails_in_usrNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo4.Text;
                dr = cmdR.ExecuteReader();
                if (dr.Read())
                {
                    smId = dr["smId"].ToString();
                    string divisionNo = dr["divisionId"].ToString();
                    string studentId = dr["studId"].ToString();
                    // Gender "M" gives an S/o line; any other value gives D/o.
                    sexType = (dr["gender"].ToString().Equals("M") ? "\nS/o " : "\nD/o ");
                    studDetails = dr["student"].ToString() + sexType;
                    studDetails += dr["father"].ToString();
                    // Class details are added only when amId is present, and division, class
                    // number and batch only when division is present too. A student without an
                    // admission record shows just the name and parent lines.
                    if (dr["amId"] != DBNull.Value)
                    {
                        studDetails += "\nClass : " + dr["semesterName"].ToString();
                        if (dr["division"] != DBNull.Value)
                        {
                            studDetails += ", Divn: " + dr["division"].ToString();
                            studDetails += ", C#: " + dr["classNo"].ToString();
                            studDetails += "\nBatch : " + dr["batchName"].ToString();
                        }
                    }
                }
                dr.Close();
                lblStudDetails4.Text = studDetails;
                // smId stays "0" when no student matched, and then the grid is not rebuilt.
                if (!smId.Equals("0"))
                {
                    cmdR.CommandText = "show_semesterSub_for_progressCard";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                    adt.SelectCommand = cmdR;
                    adt.Fill(ds);

                    // A row with "T O T A L" in column 2 is appended to the table before binding,
                    // so it becomes the last data row. Show Report finds it at Rows.Count - 2,
                    // because the grid's new-row placeholder follows it.
                    string[] row = new string[ds.Tables[0].Columns.Count];
                    row[2] = "T O T A L";
                    ds.Tables[0].Rows.Add(row);

                    g4.DataSource = ds.Tables[0];
                    // totalRow is the index of that appended row. It gets a minimum height of 40
                    // and red bold text.
                    int totalRow = ds.Tables[0].Rows.Count - 1;
                    g4.Columns[c10].HeaderText = "Total";
                    g4.Columns[sL4].Width = 40;
                    g4.Columns[sL4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Column si4 keeps the subject id for matching, but the user doesn't see it.
                    g4.Columns[si4].Visible = false;
                    g4.Rows[totalRow].MinimumHeight = 40;
                    g4.Rows[totalRow].DefaultCellStyle.ForeColor = Color.Red;
                    g4.Rows[totalRow].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
                    // Exam columns 3 to 11 are centred at width 65. Column 11 is then widened to
                    // 75.
                    for (int exm = c3; exm <= c11; exm++)
                    {
                        g4.Columns[exm].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g4.Columns[exm].Width = 65;
                    }
                    g4.Columns[c11].Width = 75;
                }
                dr.Close();
                // Serial numbers run over every bound row, the total row included, since only the
                // new-row placeholder is excluded.
                for (int i = 0; i < g4.RowCount - 1; i++)
                {
                    g4.Rows[i].Cells[sL4].Value = (i + 1).ToString();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Second step of the progress report. It fills g4's exam columns with the chosen measure,
        /// then the total row and the term columns. The semester-master id used for the weight
        /// lookups comes from the Progress Report tab's course, batch and semester boxes.
        /// </summary>
        private void btnShowReport_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            DataGridViewRow dgwSemSubjectRow = null;
            SqlDataAdapter adt = new SqlDataAdapter();
            DataSet ds = new DataSet();

            string examCodeStr = "";
            string subjectId = "0";
            string mark = "0";
            string smId = "0";
            string admId = "0";
            int exm = 0;
            int i = 0;
            float totalMarks = 0;
            float totalWeights = 0;

            string searchFactor = "grade";

            // exmWeights is indexed by grid column, so its 12 slots cover columns 0 to 11. Only
            // FA/SA columns receive a weight, and every other slot stays 0, which keeps the total
            // columns out of the weighted sums below.
            float[] exmWeights = { };
            float[] exmWeights11 = new float[12];
            exmWeights = exmWeights11;
            string divisionId = "0";

            try
            {
                if (!cmbSemester5.Text.Equals("-Select One-") && !cmbBatch5.Text.Equals("-Select One-") && !cmbCourse5.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse5.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch5.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;
                    smId = cmdR.ExecuteScalar().ToString();
                }
                // Without a full course, batch and semester match, the report stops here. The
                // message names the semester caption with its " *" marker removed.
                if (smId.Equals("0"))
                {
                    MessageBox.Show("Incorrect " + lblSemester4.Text.Replace(" *", "") + " Entry", "Invalid Data Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only the student's studId and divisionId are needed. An unknown UsrNo leaves
                // both at "0".
                cmdR.CommandText = "select_admissionmasterDetails_in_usrNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo4.Text;
                dr = cmdR.ExecuteReader();

                if (dr.Read())
                {
                    admId = dr["studId"].ToString();
                    divisionId = dr["divisionId"].ToString();
                }
                dr.Close();
                //Populate Grid 
                if (optMark.Checked)
                {
                    // searchFactor names the result column that is read later. It stays "grade"
                    // when only optGrade is checked.
                    searchFactor = "mark";
                }
                else if (optPercentage.Checked)
                {
                    searchFactor = "percentage";
                }
                else if (optGradePoint.Checked)
                {
                    searchFactor = "gradePoint";
                }

                // The rows are renumbered before filling, as in the UsrNo search.
                for (i = 0; i < g4.RowCount - 1; i++)
                {
                    g4.Rows[i].Cells[sL4].Value = (i + 1).ToString();
                }
            }
            catch (Exception) { }

            try
            {
                // Nothing is filled while the UsrNo box is empty.
                if (!txtUsrNo4.Text.Equals(""))
                {
                    for (exm = c3; exm <= c11; exm++)
                    {
                        examCodeStr = g4.Columns[exm].HeaderText;
                        totalMarks = 0;

                        // Only columns whose header starts with FA or SA are exam columns. Other
                        // columns are skipped here, and the term columns are handled further down.
                        if (examCodeStr.Substring(0, 2).Equals("FA") || examCodeStr.Substring(0, 2).Equals("SA"))
                        {
                            cmdR.CommandText = "select_weight_on_examCode_smId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pExamCode", SqlDbType.VarChar).Value = examCodeStr;
                            cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;

                            // The weight for this exam code and semester is stored under the
                            // column index. A weight of 0 means the exam is not counted, and its
                            // column is left untouched.
                            exmWeights[exm] = float.Parse(cmdR.ExecuteScalar ().ToString ());

                            if (exmWeights[exm] > 0)
                            {
                                // Parameters are kept on purpose: the report procedure receives
                                // the exam code and smId still bound from the weight lookup, plus
                                // the student and division added here.
                                cmdR.CommandText = "show_exam_mark_percentage_grade_for_progress_report";
                                cmdR.Parameters.Add("@pStudId", SqlDbType.Int).Value = admId;
                                cmdR.Parameters.Add("@pDivisionId", SqlDbType.SmallInt).Value = divisionId;
                                dr = cmdR.ExecuteReader();
                                while (dr.Read())
                                {
                                    subjectId = dr["subjectId"].ToString();
                                    mark = dr[searchFactor].ToString();
                                    // Rows.Count - 2 stops before the total row and the new-row
                                    // placeholder. The hidden subject id in column si4 links each
                                    // returned value to its row, and the first match wins.
                                    for (i = 0; i < g4.Rows.Count - 2; i++)
                                    {
                                        dgwSemSubjectRow = g4.Rows[i];

                                        if (dgwSemSubjectRow.Cells[si4].Value.ToString().Equals(subjectId))
                                        {
                                            dgwSemSubjectRow.Cells[exm].Value = mark;
                                            // Grades are text, so they are shown but not added to
                                            // the column total.
                                            if (searchFactor.Equals("grade"))
                                            {
                                                break;
                                            }
                                            totalMarks += float.Parse(mark);
                                            break;
                                        }
                                    }
                                }
                                dr.Close();
                                // Total row for this column. For example, marks 40, 35 and 25 give
                                // a Total Score of 100.
                                i = g4.Rows.Count - 2;
                                dgwSemSubjectRow = g4.Rows[i];//Row Total 
                                // The caption is cleared first. Grade mode matches none of the
                                // branches below and so leaves it empty.
                                dgwSemSubjectRow.Cells[sb4].Value = "";
                                if (optMark.Checked)
                                {
                                    dgwSemSubjectRow.Cells[sb4].Value = "Total Score";
                                    dgwSemSubjectRow.Cells[exm].Value = totalMarks.ToString();
                                }
                                else if (optPercentage.Checked)
                                {
                                    dgwSemSubjectRow.Cells[sb4].Value = "Average";
                                    // Average over the number of subject rows. For example,
                                    // percentages 80, 70 and 90 give 240 / 3 = 80.00. Subjects
                                    // that have no value still count in the divisor.
                                    dgwSemSubjectRow.Cells[exm].Value = string.Format("{0:0.00}", (totalMarks / (g4.Rows.Count - 2)));
                                }
                                else if(optGradePoint.Checked)
                                {
                                    dgwSemSubjectRow.Cells[sb4].Value = "Avg Grade Point";
                                    // Grade points are averaged the same way. For example, 8, 7
                                    // and 9 give 8.00.
                                    dgwSemSubjectRow.Cells[exm].Value = string.Format("{0:0.00}", (totalMarks / (g4.Rows.Count - 2)));

                                }
                            }
                        }

                        int ei = 0;
                        // Columns 6 and 10 are term totals: each subject's marks in columns 3..5
                        // (or 7..9) scaled by their weight percent. For example, marks 40, 30 and
                        // 20 with weights 10, 10 and 20 give 4 + 3 + 4 = 11. An empty cell adds
                        // nothing. Grades are text, so they get no term total.
                        if (examCodeStr.Contains("Total") && !searchFactor.Equals("grade"))
                        {
                            if (exm == c6)
                            {
                                for (i = 0; i < g4.Rows.Count - 2; i++)
                                {
                                    dgwSemSubjectRow = g4.Rows[i];
                                    totalMarks = 0;
                                    for (ei = c3; ei <= c5; ei++)
                                    {
                                        if (!dgwSemSubjectRow.Cells[ei].Value.ToString().Equals(""))
                                        {
                                            totalMarks += (float.Parse(dgwSemSubjectRow.Cells[ei].Value.ToString()) * exmWeights[ei]) / 100;
                                        }
                                    }
                                    dgwSemSubjectRow.Cells[exm].Value = totalMarks.ToString();
                                }
                            }
                            else if (exm == c10)
                            {
                                for (i = 0; i < g4.Rows.Count - 2; i++)
                                {
                                    dgwSemSubjectRow = g4.Rows[i];
                                    totalMarks = 0;
                                    for (ei = c7; ei <= c9; ei++)
                                    {
                                        if (!dgwSemSubjectRow.Cells[ei].Value.ToString().Equals(""))
                                        {
                                            totalMarks += (float.Parse(dgwSemSubjectRow.Cells[ei].Value.ToString()) * exmWeights[ei]) / 100;
                                        }
                                    }
                                    dgwSemSubjectRow.Cells[exm].Value = totalMarks.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

            //Check Average
            if (optPercentage.Checked)
            {
                // In percentage mode, term columns 6 and 10 are recomputed as weighted means, and
                // these replace the weighted sums written above. For example, 80 with weight 10
                // and 60 with weight 30 give (800 + 1800) / 40 = 65.00, where the sum step had
                // given 8 + 18 = 26. An empty cell counts as 0, but its weight still counts.
                for (i = 0; i < g4.Rows.Count - 2; i++)
                {
                    totalMarks = 0;
                    totalWeights = 0;
                    dgwSemSubjectRow = g4.Rows[i];
                    for (exm = c3; exm <= c5; exm++)
                    {
                        mark = dgwSemSubjectRow.Cells[exm].Value.ToString();
                        mark = (mark.Equals("") ? "0" : mark);
                        totalMarks += float.Parse(mark) * exmWeights[exm];
                        totalWeights += exmWeights[exm];
                    }
                    // If every exam in the term has weight 0 (none held yet), this divides 0 by 0,
                    // which gives NaN for float: the cell is then left empty.
                    totalMarks = totalMarks / totalWeights;
                    dgwSemSubjectRow.Cells[c6].Value = totalWeights == 0 ? "" : string.Format("{0:0.00}", totalMarks);

                    totalMarks = 0;
                    totalWeights = 0;
                    // The same weighted mean for the second term: columns 7 to 9 feed column 10.
                    for (exm = c7; exm <= c9; exm++)
                    {
                        mark = dgwSemSubjectRow.Cells[exm].Value.ToString();
                        mark = (mark.Equals("") ? "0" : mark);
                        totalMarks += float.Parse(mark) * exmWeights[exm];
                        totalWeights += exmWeights[exm];
                    }
                    totalMarks = totalMarks / totalWeights;
                    dgwSemSubjectRow.Cells[c10].Value = totalWeights == 0 ? "" : string.Format("{0:0.00}", totalMarks);
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string helpTxt = "";
            // The instructions insert the semester caption from the entry table, so they use the
            // same wording as the labels.
            helpTxt = "1. Time Table of a Student\n"
            + "   (i) Select Exam Code, " + lblSemester.Text + " then Click Search. \n\n"
            + " 2. Time Tabel of Teacher [Supervisory Charge]\n"
            + "   (i) Select Exam Code, In-Charge, Set " + lblSemester.Text + " as\n"
            + "   -Select One-, Remove Tick Against Hall Charge then Click Search \n\n"
            + "3. Time Table of Teacher [Hall Charge]\n"
            + "   (i) Select Exam Code, In-Charge, Set " + lblSemester.Text + " as\n"
            + "   -Select One-, Put Tick Against Hall Charge then Click Search.";
            MessageBox.Show(helpTxt);
        }

        /// <summary>
        /// Writes the time table currently shown in g1 to ExamReport.pdf in the printingMedia
        /// folder, then opens it. The mode lookup of btnTimeTable_Click is repeated here only to
        /// build the captions; the rows come from g1 as shown, so Search must run first for the PDF
        /// to match the selections.
        /// </summary>
        private void btnPrintTimeTable_Click(object sender, EventArgs e)
        {
            // searchBy and semId swap roles compared with btnTimeTable_Click. Here semId receives
            // the semester-master id and searchBy the employee id.
            string searchBy = "0";
            string semId = "0";
            string semesterName = "";
            int colCount = 0;
            // columnCount is used only as the column span of the heading cells.
            int columnCount = 11;
            int r = 0;
            DataGridViewRow row = null;
            string caption2 = "";

            // A4 page with 50-point left, right and top margins and a 35-point bottom margin.
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            Font fontTitle = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            Font fontSubTitle = FontFactory.GetFont("Courier-Bold", 0);
            Font fontSubTitle2 = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
            Font fontNormal = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL);
            Font fontNormalBold = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);
            Font fontNormalUnderline = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
            Font fontSamllBold = FontFactory.GetFont("Courier-Bold", 9, iTextSharp.text.Font.NORMAL);

            try
            {
                if (!cmbSemester.Text.Equals("-Select One-") && !cmbBatch.Text.Equals("-Select One-") && !cmbCourse.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                    semId = cmdR.ExecuteScalar().ToString();
                }
                else if (!cmbEmployeeNo.Text.Equals("-Select One-"))//IncludeHall Charge Duty
                {
                    cmdR.CommandText = "select_employeeId_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = cmbEmployeeNo.Text;
                    searchBy = cmdR.ExecuteScalar().ToString();
                }
                // The first caption line is written into txtCaption, so it also appears on screen.
                // When neither mode applies, the heading the user typed is kept. Class mode also
                // clears lblEmployeeName.
                if (!semId.Equals("0"))
                {
                    txtCaption.Text = "TIME TABLE";
                    caption2 = cmbSemester.Text + " - " + lblExamName.Text + " [" + cmbExamCode.Text + "]";
                    lblEmployeeName.Text = "";
                }
                else if (!searchBy.Equals("0"))
                {
                    // Both teacher captions show the employee number, the name and the date range
                    // as the pickers display it.
                    if (chkHallCharge.Checked)
                    {
                        txtCaption.Text = "EXAM DUTY LIST [CLASS CHARGE]";
                        caption2 = cmbEmployeeNo.Text + ", " + lblEmployeeName.Text + ", [" + dtpFromDate.Text + " - " + dtpToDate.Text + "]";
                    }
                    else
                    {
                        txtCaption.Text = "EXAM DUTY LIST [SUPERVISORY CHARGE]";
                        caption2 = cmbEmployeeNo.Text + ", " + lblEmployeeName.Text + ", [" + dtpFromDate.Text + " - " + dtpToDate.Text + "]";
                    }
                }

                //Common for Print
                string cName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                // Company name, second line, output folder and report font settings are read again
                // on every print. The folder value is put straight in front of the file name, so
                // it needs its own trailing separator.
                string cAddress = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                string media = ConfigurationManager.AppSettings["printingMedia"];
                string bold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // A reportContentSize that isn't a whole number throws here, and the catch shows
                // the error message. A reportContentBold of "1" makes the body text bold.
                int fontSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                fontNormal = FontFactory.GetFont("Courier-Bold", fontSize, (bold.Equals("1")) ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                //Common Printing
                PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(media + "ExamReport.pdf", FileMode.Create));
                // Page events go to TwoColumnHeaderFooter. The writer must be attached before the
                // document is opened, and the document must be open before anything is added.
                TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                writer.PageEvent = PageEventHandler;
                document.Open();

                // Heading block, all cells borderless and centred: company name, address,
                // semesterName, two blank spacers, the caption, the second caption line and two
                // more spacers.
                PdfPTable headerTable = new PdfPTable(3);
                headerTable.WidthPercentage = 100.0f;

                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(cName, fontTitle));
                cell.BorderWidth = 0;
                cell.Colspan = columnCount;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                headerTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(cAddress, fontNormalBold));
                cell.BorderWidth = 0;
                cell.Colspan = columnCount;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                headerTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(semesterName, fontTitle));
                cell.BorderWidth = 0;
                cell.Colspan = columnCount;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                headerTable.AddCell(cell);

                for (colCount = 0; colCount < 2; colCount++)
                {
                    cell = new PdfPCell(new Phrase("", fontNormalBold));
                    cell.BorderWidth = 0f;
                    cell.Colspan = columnCount;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    headerTable.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase(txtCaption.Text, fontNormalBold));
                cell.BorderWidth = 0;
                cell.Colspan = columnCount;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                headerTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(caption2, fontNormal));
                cell.BorderWidth = 0;
                cell.Colspan = columnCount;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                headerTable.AddCell(cell);

                for (colCount = 0; colCount < 2; colCount++)
                {
                    cell = new PdfPCell(new Phrase("", fontNormalBold));
                    cell.BorderWidth = 0f;
                    cell.Colspan = columnCount;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    headerTable.AddCell(cell);
                }

                // Seven headings and relative widths, indexed by the g1 column constants. Class
                // mode gives Subject 4 and In-Charge 6 out of a total of 19; teacher mode gives
                // Subject 6 and the semester column 3 out of 18.
                string[] headList;
                float[] columnWidths;
                headList = new string[7];
                columnWidths = new float[7]; //sno, exmdate, sub, fr, to, type, incharge
                headList[sl] = "S#";
                columnWidths[sl] = 1;
                headList[dt] = "Date";
                columnWidths[dt] = 2;
                if (!semId.Equals("0"))
                {
                    headList[sb] = "Subject";
                    columnWidths[sb] = 4;
                }
                else
                {
                    headList[sb] = "Subject";
                    columnWidths[sb] = 6;
                }
                headList[ft] = "From";
                columnWidths[ft] = 2;
                headList[tt] = "To";
                columnWidths[tt] = 2;
                headList[et] = "Type";
                columnWidths[et] = 2;
                if (!semId.Equals("0"))
                {
                    headList[ee] = "In-Charge";
                    columnWidths[ee] = 6;
                }
                else
                {
                    // In teacher mode the last heading takes g1's header, which the search renamed
                    // to the semester caption.
                    headList[ee] = g1.Columns[ee].HeaderText;
                    columnWidths[ee] = 3;
                }
                PdfPTable pdfPTableHead = new PdfPTable(7);
                pdfPTableHead.WidthPercentage = 100.0f;
                pdfPTableHead.SetWidths(columnWidths);
                for (colCount = 0; colCount < 7; colCount++)
                {
                    cell = new PdfPCell(new Phrase((headList[colCount])));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    pdfPTableHead.AddCell(cell);
                }
                // The grey heading row repeats at the top of each page when the table breaks
                // across pages.
                pdfPTableHead.HeaderRows = 1;

                // Copies g1 row by row. It skips the new-row placeholder and stops at the first
                // row whose date cell is null. S#, date and times are centred; subject, type and
                // the last column are left-aligned.
                for (r = 0; r < g1.RowCount - 1; r++)
                {
                    row = g1.Rows[r];
                    if (row.Cells[1].Value == null)
                    {
                        break;
                    }
                    cell = new PdfPCell(new Phrase(row.Cells[0].Value.ToString(), fontNormal));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    pdfPTableHead.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[1].Value.ToString(), fontNormal));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    pdfPTableHead.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[2].Value.ToString(), fontNormal));
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    pdfPTableHead.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[3].Value.ToString(), fontNormal));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    pdfPTableHead.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[4].Value.ToString(), fontNormal));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    pdfPTableHead.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[5].Value.ToString(), fontNormal));
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    pdfPTableHead.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[6].Value.ToString(), fontNormal));
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    pdfPTableHead.AddCell(cell);
                }

                // The two tables are added only once both are complete. document.Close below
                // finishes the file, and that has to happen before the file is opened.
                document.Add(headerTable);
                document.Add(pdfPTableHead);

                //Common after Print
                document.Close();
                // The finished PDF is opened by starting a process on its path.
                Process p = new Process();
                System.Diagnostics.ProcessStartInfo Info = new System.Diagnostics.ProcessStartInfo(media + "ExamReport.pdf");
                p.StartInfo = Info;
                p.Start();

            }
            catch (Exception exc)
            {
                // Known failures get specific messages. If the PDF is still open elsewhere, the
                // overwrite is blocked; if the folder can't be written, the printing media setting
                // has to change. Any other error shows its own message.
                if (exc.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (exc.ToString().Contains("required privilege") || exc.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(exc.Message.ToString());
                }
            }


        }

        /// <summary>
        /// Shows each FA/SA exam weight for the Progress Report tab's semester, with their total.
        /// The exam codes come from g4's column headers, so the UsrNo search must have built g4
        /// first. For example, weights FA1 10, FA2 10 and SA1 30 show TOTAL: 50.
        /// </summary>
        private void lblExamWeight_Click(object sender, EventArgs e)
        {
            string examCodeStr = "";
            string msg = "";
            string smId = "0";
            float totalMarks = 0;
            string exmWeights = "0";
            try
            {
                if (!cmbSemester5.Text.Equals("-Select One-") && !cmbBatch5.Text.Equals("-Select One-") && !cmbCourse5.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse5.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch5.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;
                    smId = cmdR.ExecuteScalar().ToString();
                }

                cmdR.CommandText = "select_weight_on_examCode_smId";
                cmdR.Parameters.Clear();
                // The exam code parameter is added once without a value and is set for each column
                // inside the loop; smId stays bound throughout.
                cmdR.Parameters.Add("@pExamCode", SqlDbType.VarChar);
                cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                for (int exm = c3; exm <= c11; exm++)
                {
                    examCodeStr = g4.Columns[exm].HeaderText;

                    if (examCodeStr.Substring(0, 2).Equals("FA") || examCodeStr.Substring(0, 2).Equals("SA"))
                    {
                        cmdR.Parameters[0].Value = examCodeStr;
                        exmWeights = cmdR.ExecuteScalar ().ToString ();
                        msg = msg + examCodeStr + ":   " + exmWeights + "\n";
                        totalMarks += float.Parse( exmWeights);
                    }
                }
            }
            catch (Exception) { }
            // If an error occurs part way, the catch ends the loop, and the message still shows
            // the weights collected so far with their partial total.
            msg = msg + "\nTOTAL: " + totalMarks.ToString();

            MessageBox.Show(msg, lblExamWeight.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void btnBatchSearch_Click(object sender, EventArgs e)
        {
            // The same sender is forwarded, so the semester handler never takes its one-to-one
            // branch from this path and uses the course, batch and semester lookup instead.
            cmbSemester_SelectedIndexChanged(sender, e);
        }

        private void btnSearchBatch5_Click(object sender, EventArgs e)
        {
            // Forwards to the shared semester handler. That handler reads the Time Table tab's
            // semester, batch and course boxes, not cmbSemester5, cmbBatch5 or cmbCourse5.
            cmbSemester_SelectedIndexChanged(sender, e);
        }
    }
}
