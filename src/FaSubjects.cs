/*
 * Holds the state of a Windows Forms form: text identifiers that start at "0" or empty, several
 * runs of sequential integer positions (a few mutable, most compile-time constants), three SQL
 * command references, a progress bar reference, counters and flags, and control fields spread over
 * six tab pages. The constructor only calls InitializeComponent, and C# runs field initializers
 * before a constructor body, so every default below is in place when that call begins. Nothing
 * here opens a connection or reads data, and the command, counter and flag fields keep their
 * language defaults until something assigns them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace School
{
    public partial class FaSubjects : Form
    {
        /// <summary>
        /// Identifiers are kept as strings, so "0" is text: comparing against it means comparing
        /// strings, and numeric use needs parsing first.
        /// </summary>
        private string clickedExamId = "0";
        /// <summary>
        /// Empty rather than null, so string methods can be called on it before anything is
        /// assigned.
        /// </summary>
        private string usrNo = "";
        string fmtStr = "";
        string hfExamId = "0";
        private string hdfSasId = "0";
        /// <summary>
        /// Starts empty while the field below starts at "0", so int.Parse on this one before
        /// assignment throws FormatException, and int.TryParse returns false.
        /// </summary>
        private string hfNoOfAspects = "";

        string hfNoOfSubjects = "0";
        /// <summary>
        /// Mutable instance fields numbered 1 to 5, unlike most const runs below, which start at 0;
        /// reassigning one affects only this form instance.
        /// </summary>
        int si = 1;
        int sc = 2;
        int sb = 3;
        int mn = 4;
        int mk = 5;

        string clickedId = "0";
        /// <summary>
        /// A run numbered 1 to 7; the run starting at cd3 repeats exactly these seven values, so
        /// the two runs are numerically interchangeable though they are separate fields.
        /// </summary>
        int cd = 1;
        int at1 = 2;
        int dsp1 = 3;
        int ai1 = 4;
        int mm1 = 5;
        int fi1 = 6;
        int st1 = 7;

        int cd3 = 1;
        int at2 = 2;
        int dsp2 = 3;
        int ai3 = 4;
        int mm2 = 5;
        int fi3 = 6;
        int st2 = 7;

        /// <summary>
        /// Twelve consecutive values from 1 to 12, with c1 through c10 taking 3 to 12.
        /// </summary>
        int st4 = 1;
        int cn4 = 2;
        int c1 = 3;
        int c2 = 4;
        int c3 = 5;
        int c4 = 6;
        int c5 = 7;
        int c6 = 8;
        int c7 = 9;
        int c8 = 10;
        int c9 = 11;
        int c10 = 12;

        /// <summary>
        /// Constants are compile-time values copied into every place they are used, so they cannot
        /// be reassigned and a change needs recompiling. This run covers 0 to 8.
        /// </summary>
        const int sL1 = 0;
        const int ei1 = 1;
        const int ec1 = 2;
        const int en1 = 3;
        const int wt1 = 4;
        const int tm1 = 5;
        const int df1 = 6;
        const int dt1 = 7;
        const int sm1 = 8;
        /// <summary>
        /// Restarts at 0 and runs to 5, so one number appears under several names, e.g. 1 is both
        /// ei1 and sL11.
        /// </summary>
        const int si11 = 0;
        const int sL11 = 1;
        const int sc11 = 2;
        const int sb11 = 3;
        const int mn11 = 4;
        const int mx11 = 5;

        /// <summary>
        /// Seven values, 0 to 6; sL2 is 1 while sL1 is 0, so similar names in different runs do not
        /// share values.
        /// </summary>
        const int si2 = 0;
        const int sL2 = 1;
        const int cd2 = 2;
        const int ap2 = 3;
        const int ai2 = 4;
        const int mx2 = 5;
        const int fi2 = 6;

        /// <summary>
        /// Repeats the nine-value layout of the sL1 run exactly, with the same suffixes taking 0 to
        /// 8 in the same order.
        /// </summary>
        const int sL3 = 0;
        const int ei3 = 1;
        const int ec3 = 2;
        const int en3 = 3;
        const int wt3 = 4;
        const int tm3 = 5;
        const int df3 = 6;
        const int dt3 = 7;
        const int sm3 = 8;
        /// <summary>
        /// Matches the six values of the si11 run and extends them with fi31 = 6 and do31 = 7.
        /// </summary>
        const int si31 = 0;
        const int sL31 = 1;
        const int sc31 = 2;
        const int sb31 = 3;
        const int mn31 = 4;
        const int mx31 = 5;
        const int fi31 = 6;
        const int do31 = 7;

        /// <summary>
        /// Five values, 0 to 4, in a different order from the si2 run: ai32 is 1 here while ai2 is
        /// 4.
        /// </summary>
        const int sL32 = 0;
        const int ai32 = 1;
        const int cd32 = 2;
        const int ap32 = 3;
        const int mx32 = 4;

        /// <summary>
        /// Third copy of the nine-value 0 to 8 layout.
        /// </summary>
        const int sL4 = 0;
        const int ei4 = 1;
        const int ec4 = 2;
        const int en4 = 3;
        const int wt4 = 4;
        const int tm4 = 5;
        const int df4 = 6;
        const int dt4 = 7;
        const int sm4 = 8;
        /// <summary>
        /// Twelve values, 0 to 11: the eight of the si31 run followed by ei41 = 8, mm41 = 9, rd41 =
        /// 10 and cd41 = 11.
        /// </summary>
        const int si41 = 0;
        const int sL41 = 1;
        const int sc41 = 2;
        const int sb41 = 3;
        const int mn41 = 4;
        const int mx41 = 5;
        const int fi41 = 6;
        const int do41 = 7;
        const int ei41 = 8;
        const int mm41 = 9;
        const int rd41 = 10;
        const int cd41 = 11;
        /// <summary>
        /// Ten values, 0 to 9; mk1 to mk6 occupy the consecutive positions 3 to 8, with tm42 after
        /// them at 9.
        /// </summary>
        const int sd42 = 0;
        const int cn42 = 1;
        const int st42 = 2;
        const int mk1 = 3;
        const int mk2 = 4;
        const int mk3 = 5;
        const int mk4 = 6;
        const int mk5 = 7;
        const int mk6 = 8;
        const int tm42 = 9;

        /// <summary>
        /// Fourth copy of the nine-value 0 to 8 layout.
        /// </summary>
        const int sL5 = 0;
        const int ei5 = 1;
        const int ec5 = 2;
        const int en5 = 3;
        const int wt5 = 4;
        const int tm5 = 5;
        const int df5 = 6;
        const int dt5 = 7;
        const int sm5 = 8;
        /// <summary>
        /// Same twelve values, 0 to 11, as the si41 run.
        /// </summary>
        const int si51 = 0;
        const int sL51 = 1;
        const int sc51 = 2;
        const int sb51 = 3;
        const int mn51 = 4;
        const int mx51 = 5;
        const int fi51 = 6;
        const int do51 = 7;
        const int ei51 = 8;
        const int mm51 = 9;
        const int rd51 = 10;
        const int cd51 = 11;
        /// <summary>
        /// Only four values; mk52 = 3 matches mk1 in the sd42 run.
        /// </summary>
        const int sd52 = 0;
        const int cn52 = 1;
        const int st52 = 2;
        const int mk52 = 3;

        /// <summary>
        /// Declared without initializers, so each command and the progress bar reference are null
        /// until assigned, and member access before then throws NullReferenceException.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdT;
        SqlCommand cmdW;
        ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Integer fields without initializers start at 0, including g42R and g52R.
        /// </summary>
        int sl;
        int g42R;
        int g52R;
        int si1;
        int si3;
        int si4;
        /// <summary>
        /// Flags start false by language default, so each reads as off until set.
        /// </summary>
        bool askB4SavingSchool;
        bool searchActive;
        bool oneto1SemesterToCourse;

        bool CBSESchool;

        /// <summary>
        /// These control fields are declared only, so each is null until assigned.
        /// </summary>
        private IContainer components;
        private Label lblWeight;
        private TextBox txtWeight;
        private Label lblFrom;
        private Label lblTo;
        private ComboBox cmbCourse;
        private Label lblSemester;
        private ComboBox cmbSemester;
        private Label lblBatch;
        private Label lblCourse;
        private ComboBox cmbBatch;
        private Label lblTerm;
        private ComboBox cmbTerm;
        private GroupBox gpb;
        private GroupBox gpControlPanel;
        private DataGridView g11;
        private Button btnAdd1;
        private Button btnRemove;
        private Button btnEdit;
        private Button btnClose;
        private ComboBox cmbExamCode;
        private Label lblAssName;
        private ComboBox cmbMonthTo;
        private ComboBox cmbMonthFrom;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox groupBox3;
        private ComboBox cmbSubjects2;
        private Label lblSubjects;
        private ComboBox cmbAspectCode;
        private Label lblDisplayOrder;
        private ComboBox cmbCourse2;
        private Label lblSemester2;
        private ComboBox cmbSemester2;
        private Label lblBatch2;
        private Label lblCourse2;
        private ComboBox cmbBatch2;
        private GroupBox gpbControlPanel2;
        private Button btnClose2;
        private Button btnItemRemove;
        private Button btnItemEdit;
        private Button btnAdd2;
        private DataGridView g2;
        private TextBox txtDisplayOrder;
        private TabPage tabPage3;
        private GroupBox groupBox5;
        private ComboBox cmbCourse3;
        private Label lblSemester3;
        private ComboBox cmbSemester3;
        private Label lblBatch3;
        private Label lblCourse3;
        private ComboBox cmbBatch3;
        private GroupBox gpbControlPanel3;
        private Button btnClose3;
        private Button btnAdd3;
        private DataGridView g32;
        private Label lblWeight2;
        private TabPage tabPage4;
        private GroupBox groupBox7;
        private Label lblDate;
        private Label lblDivision;
        private ComboBox cmbDivision4;
        private ComboBox cmbCourse4;
        private Label lblSemester4;
        private ComboBox cmbSemester4;
        private Label lblBatch4;
        private Label lblCourse4;
        private ComboBox cmbBatch4;
        private Button btnAdd4;
        private DateTimePicker dtpDate4;
        private Label lblMark;
        private TextBox txtMark;
        private Label lblSubject;
        private TextBox txtSubject;
        private Label lblSubjectCode;
        private Button button5;
        private Label lblSerialNo;
        private TextBox txtSubjectCode;
        private TextBox txtSlNo;
        private Label lblAspect;
        private Label label1;
        private TextBox txtMaxMark32;
        private Label label2;
        private TextBox txtAspect;
        private Button button7;
        private Button btnBatchSearch3;
        private GroupBox gpbMain;
        private GroupBox gpbMain1;
        private GroupBox gpbMain2;
        private GroupBox gpbMain3;
        private TabPage tabPage5;
        private GroupBox gpbMain4;
        private GroupBox groupBox9;
        private DateTimePicker dtpDate5;
        private Label label4;
        private Label lblDivision1;
        private ComboBox cmbDivision5;
        private ComboBox cmbCourse5;
        private Label lblSemester5;
        private ComboBox cmbSemester5;
        private Label lblBatch5;
        private Label lblCourse5;
        private ComboBox cmbBatch5;
        private GroupBox groupBox10;
        private DataGridView g52;
        private Button btnBatchSearch5;
        private Label label6;
        private TextBox txtClassNo;
        private TextBox txtMark52;
        private Label lblStudent;
        private Label label11;
        private TextBox txtStudent;
        private Button button1;
        private Button button2;
        private GroupBox groupBox11;
        private Label lblExamName;
        private NumericUpDown nudYearTo;
        private NumericUpDown nudYearFrom;
        private Label label7;
        private Label label8;
        private DataGridView g1;
        private Label label9;
        private TextBox txtMain;
        private Label lblHelp;
        private Label lblHelp2;
        private DataGridView g3;
        private Label lblHelp3;
        private DataGridView g31;
        private Label label12;
        private TextBox txtCode32;
        private Label label10;
        private TextBox txtSl32;
        private GroupBox groupBox1;
        private Button button3;
        private GroupBox groupBox2;
        private DataGridView g41;
        private DataGridView g4;
        private GroupBox groupBox4;
        private TextBox txtAspect2;
        private TextBox txtAspect1;
        private Button button4;
        private Label lblClassNo;
        private TextBox txtClassNo42;
        private Label lblAspect1;
        private DataGridView g42;
        private TextBox txtAspect3;
        private Button button9;
        private Label lblStudentName;
        private TextBox txtStudent42;
        private TextBox txtAspectTotal;
        private Label lblTotal;
        private Label lblAspect3;
        private Label lblAspect2;
        private CheckBox chkClosed4;
        private TextBox txtAspect5;
        private TextBox txtAspect4;
        private TextBox txtAspect6;
        private Label lblClose;
        private Label lblClose5;
        private CheckBox chkClosed5;
        private Button btnAdd5;
        private DataGridView g5;
        private Label lblAspect6;
        private Label lblAspect5;
        private Label lblAspect4;
        private GroupBox groupBox6;
        private GroupBox groupBox8;
        private CheckBox chkAspectTotal2Subject;
        private Button btnNewAspect;
        private TabPage tabPage6;
        private GroupBox grpMain5;
        private Label lblMainHelp6;
        private Label lblMainHelp5;
        private Label lblMainHelp4;
        private Label lblMainHelp3;
        private Label lblMainHelp2;
        private Label lblMainHelp9;
        private Label lblMainHelp;
        private DataGridView g51;
        private Label lblSAHelp;
        private Label lblFASHelp;
        private Label lblAspectSum;
        private Label lblMainHelp7;
        private Label lblMainHelp8;
        private Label lblHelpClose;
        private Button btnClear;
        private Label lblMainHelp1;
        private Label lblAspectHelp;
        private Button btnBatchSearch;
        private Button btnBatchSearch2;
        private Button btnBatchSearch4;

        /// <summary>
        /// Field initializers have already run when this body starts, so InitializeComponent sees
        /// defaults such as the "0" identifiers; the constructor does nothing else.
        /// </summary>
        public FaSubjects()
        {
            InitializeComponent();
        }
    }
}
