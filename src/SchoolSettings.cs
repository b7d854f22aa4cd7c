/*
 * Declares a Windows Forms settings window: many text boxes, combo boxes, check boxes, labels,
 * buttons, tab pages and layout panels, two date pickers, a grid and a progress bar, plus three
 * SqlCommand objects, a format string and a load flag. The constructor runs InitializeComponent
 * and then turns on managed double buffering. The CreateParams override adds the WS_EX_COMPOSITED
 * extended style when the window handle is created. Both measures target flicker: one buffers the
 * form's own painting, and the other has Windows paint the form and all its child controls
 * together off screen. Every field belongs to the instance, so each open form has its own controls
 * and commands.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace School
{
    public partial class SchoolSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this flag is already false by the
        /// time InitializeComponent executes and any events it wires up can fire.
        /// </summary>
        bool formLoaded = false;
        /// <summary>
        /// The three commands are created as field initializers, so each form instance owns three
        /// separate SqlCommand objects from the moment it is constructed. They are built with the
        /// parameterless constructor, so none has a connection or command text until one is
        /// assigned.
        /// </summary>
        SqlCommand cmdR = new SqlCommand();
        SqlCommand cmdW = new SqlCommand();
        SqlCommand cmdT = new SqlCommand();
        /// <summary>
        /// Starts as an empty string rather than null, so string calls or concatenation on it
        /// cannot throw a NullReferenceException before it is first assigned.
        /// </summary>
        private string fmtStr = "";
        /// <summary>
        /// A ToolStripProgressBar only appears when it is hosted in a ToolStrip or StatusStrip, so
        /// this field alone does not place a bar on the form.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Declared without an initializer, so it is null for a new instance until something
        /// assigns a container to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtDivision;
        private System.Windows.Forms.TextBox txtBatch;
        private System.Windows.Forms.TextBox txtSemester;
        private System.Windows.Forms.TextBox txtCourse;
        private System.Windows.Forms.Label lblDueDateSame;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label lblDefaultAdmissionTo;
        private System.Windows.Forms.Label lblDivision;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.Label lblSemester;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCurrency;
        private System.Windows.Forms.TextBox txtDueDateSame;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.TextBox txtPeriod;
        private System.Windows.Forms.Label lblRegNo;
        private System.Windows.Forms.TextBox txtRegNo;
        private System.Windows.Forms.Label lblUsRNo;
        private System.Windows.Forms.TextBox txtUsrNo;
        private System.Windows.Forms.Label lblPromoteeAdmnFee1;
        private System.Windows.Forms.ComboBox cmbPromoteeAdmnFee3;
        private System.Windows.Forms.ComboBox cmbPromoteeAdmnFee2;
        private System.Windows.Forms.TextBox txtSmsMinAmount;
        private System.Windows.Forms.Label lblSmsMinAmount;
        private System.Windows.Forms.Label lblPromoteeAdmnFee3;
        private System.Windows.Forms.Label lblcmbPromoteeAdmnFee2;
        private System.Windows.Forms.ComboBox cmbPromoteeAdmnFee1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.CheckBox chkRegNoEnabled;
        private System.Windows.Forms.ComboBox cmbDfMedium;
        private System.Windows.Forms.Label lblMedium;
        private System.Windows.Forms.CheckBox chkShowRegnNo;
        private System.Windows.Forms.CheckBox chkStudentDoJ;
        private System.Windows.Forms.CheckBox chkShowAdmnNo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblCurrentBatch;
        private System.Windows.Forms.Label lblNextBatch;
        private System.Windows.Forms.Label lblPrevBatch;
        private System.Windows.Forms.ComboBox cmbPrevBatch;
        private System.Windows.Forms.ComboBox cmbDfBatch;
        private System.Windows.Forms.ComboBox cmbNextBatch;
        private System.Windows.Forms.ComboBox cmbSession;
        private System.Windows.Forms.TextBox txtMaxMark;
        private System.Windows.Forms.Label lblSession;
        private System.Windows.Forms.Label lblMaxMark;
        private System.Windows.Forms.ComboBox cmbExamType;
        private System.Windows.Forms.Label lblExamType;
        private System.Windows.Forms.TextBox txtBalance3;
        private System.Windows.Forms.Label lblBalance3;
        private System.Windows.Forms.Label lblBalance1;
        private System.Windows.Forms.TextBox txtSaleMaxBalance;
        private System.Windows.Forms.TextBox txtBalance1;
        private System.Windows.Forms.TextBox txtBalance2;
        private System.Windows.Forms.Label lblBalance4;
        private System.Windows.Forms.Label lblBalance2;
        private System.Windows.Forms.TextBox txtBalance4;
        private System.Windows.Forms.Label lblSalesMaxBalance;
        private System.Windows.Forms.TextBox txtClassNo;
        private System.Windows.Forms.Label lblClassNo;
        private System.Windows.Forms.TextBox txtClassTeacher;
        private System.Windows.Forms.Label lblClassTeacher;
        private System.Windows.Forms.TextBox txtRollNo;
        private System.Windows.Forms.Label lblRollNo;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.Button btnSubmit2;
        private System.Windows.Forms.Button btnHelp2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkSameDueDate;
        private System.Windows.Forms.ComboBox cmbOldBalanceFee;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkDirect2AdmissionRr;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkAllCompLabUser;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkUsrNoAuto;
        private System.Windows.Forms.ComboBox cmbLabFee;
        private System.Windows.Forms.ComboBox cmbVanFee;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkShowHostelFee;
        private System.Windows.Forms.ComboBox cmbHostelFee;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tabMain3;
        private System.Windows.Forms.CheckBox chkCashDeptWinPrintBill;
        private System.Windows.Forms.CheckBox chkCashDeptPrintContinously;
        private System.Windows.Forms.ComboBox cmbTaluk;
        private System.Windows.Forms.Label lblGrade;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.ComboBox cmbPlace;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.ComboBox cmbNationality;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.ComboBox cmbLetter3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbFinYear;
        private System.Windows.Forms.ComboBox cmbEntrySemester;
        private System.Windows.Forms.ComboBox cmbDfSemester;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbFeeViaAc;
        private System.Windows.Forms.TextBox txtUsrNoPrefix;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblBalance5;
        private System.Windows.Forms.TextBox txtBalance5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbTuitionFee;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cmbFeeType;
        private System.Windows.Forms.ComboBox cmbMainMenu3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox chkPrevYearCollections;
        private System.Windows.Forms.CheckBox chkPunchingAndSms;
        private System.Windows.Forms.CheckBox chkSendInSms;
        private System.Windows.Forms.CheckBox chkSendOutSms;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtPunchingDelay;
        private System.Windows.Forms.TextBox txtSmsDelay;
        private System.Windows.Forms.Label lblSmsHelp;
        private System.Windows.Forms.CheckBox chkEmpPunchingSms;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tabMain6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.DateTimePicker dtpFrom6;
        private System.Windows.Forms.DateTimePicker dtpTo6;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button btnSearch6;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button btnExcel6;
        private System.Windows.Forms.DataGridView g6;
        private System.Windows.Forms.TextBox txtEntryNo6;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cmbInstitutionType;
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tabMain2;
        private System.Windows.Forms.CheckBox chkRollNoEnabled;

        /// <summary>
        /// Control setup must happen before the DoubleBuffered change, because that property
        /// affects how the form paints the controls InitializeComponent has already built.
        /// </summary>
        public SchoolSettings()
        {
            InitializeComponent();
            // Setting DoubleBuffered makes the form draw into an off-screen buffer and copy the
            // finished image to the screen. This removes the flicker of partial redraws on the
            // form's own surface, but child controls still paint themselves, which is why the
            // CreateParams override is also present.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Windows Forms reads CreateParams when it creates the window handle, so the style added
        /// here applies from the form's first paint. Changing it after the handle exists would have
        /// no effect until the handle is recreated.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base class's parameters keeps every style the Form class sets
                // for caption, border and the like. Building a fresh CreateParams instead would
                // drop them.
                CreateParams cp = base.CreateParams;
                // The bitwise OR adds this one bit and leaves the others untouched. If ExStyle
                // were 0x00010000 (WS_EX_CONTROLPARENT), it would become 0x02010000, and that flag
                // would still be set. With WS_EX_COMPOSITED, Windows paints the window and all its
                // descendants bottom to top in one double-buffered pass, which covers the child
                // controls that DoubleBuffered does not.
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

    }
}
