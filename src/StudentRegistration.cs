/*
 * Declares the fields of a Windows Forms student registration form and its disposal logic. The
 * fields are the tabs, table layouts, labels, text boxes, combo boxes, date pickers, radio
 * buttons, check boxes, buttons, picture box, data grid view, file dialogs and tooltip the form is
 * built from. Alongside them sit a run of integer constants, three SQL command fields, a progress
 * bar reference and three boolean flags. All of these start at their default values, null or
 * false, except the constants and the components container, which is set to null explicitly.
 * Dispose releases the components container before handing off to the base Form.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
  public partial class StudentRegistration : Form
  {
    /// <summary>
    /// These private constants are compile-time values, so the compiler copies each number into
    /// every place it is used and no field storage exists at run time. Their values climb by one
    /// from 0 through 23 in declaration order, so adding or reordering entries means renumbering
    /// every one that follows.
    /// </summary>
    private const int si3 = 0;
    private const int sl3 = 1;
    private const int un3 = 2;
    private const int rd3 = 3;
    private const int st3 = 4;
    private const int gd3 = 5;
    private const int db3 = 6;
    private const int rn3 = 7;
    private const int ct3 = 8;
    private const int cy3 = 9;
    private const int gn3 = 10;
    private const int rl3 = 11;
    private const int cn3 = 12;
    private const int fr3 = 13;
    private const int foc3 = 14;
    private const int mr3 = 15;
    private const int moc3 = 16;
    private const int ad3 = 17;
    private const int pc3 = 18;
    private const int cr3 = 19;
    private const int se3 = 20;
    private const int cty3 = 21;
    private const int hb3 = 22;
    private const int rm3 = 22;
    private const int cl3 = 23;
    /// <summary>
    /// Holds the container for non-control components such as the ToolTip. It starts as null, and
    /// Dispose below only disposes it when something has assigned it by then.
    /// </summary>
    private IContainer components = null;
    /// <summary>
    /// The tab control holds the form's tab pages, one field each, and each page carries its own
    /// table layout panels and controls.
    /// </summary>
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage3;
    private CheckBox chkPhotoRemove;
    private Button btnPhoto;
    private PictureBox picPhoto;
    private ComboBox cmbCategory;
    private Label lblCategory;
    private RadioButton optMale;
    private RadioButton optFemale;
    private Button btnSearchSsId;
    private TextBox txtSsId;
    private Label lblSSNo;
    private DateTimePicker dtpRegDate;
    private Label lblRegnDate;
    private DateTimePicker dtpDob;
    private ComboBox cmbReligion;
    private ComboBox cmbCaste;
    private Label lblReligion;
    private ComboBox cmbSemester;
    private Label lblDob;
    private TextBox txtStudentName;
    private Label lblStudentName;
    private CheckBox chkAuto;
    private Button btnSearch;
    private TextBox txtUsrNo;
    private Label lblUsrNo;
    private Label lblStartUp;
    private Label lblCaste;
    private Button btnHelp;
    private Button btnRemove;
    private Button btnEdit;
    private Button btnAdd;
    private Label lblAddress;
    private TextBox txtAddress;
    private Label lblState3;
    private Label lblPlace;
    private ComboBox cmbPlace;
    private Label lblCity;
    private ComboBox cmbCity;
    private Label lblCountry;
    private ComboBox cmbCountry;
    private Button btnAddAddress;
    private Button button10;
    private Button btnEditAddress;
    private Button btnRemoveAddress;
    private Button button5;
    private Button button6;
    private Button button7;
    private Button button8;
    private ComboBox cmbState3;
    private Button btnClose;
    private Button btnClear;
    private Button btnClear3;
    private CheckBox chkDirect2AdmissionRr;
    /// <summary>
    /// Two separate OpenFileDialog fields exist, this one beside the photo controls and opnFile
    /// further down beside the Excel controls. Each can keep its own filter and last folder.
    /// </summary>
    private OpenFileDialog opnPhotoFile;
    private Label lblHelp;
    private Label lblNowIn;
    private Button button3;
    private TabPage tabPage6;
    private GroupBox grpMain4;
    private GroupBox groupBox7;
    private Label lblNewUsrNo;
    private Button btnChangeAdmnNo;
    private TextBox txtNewUsrNo;
    private Button button4;
    private Label lblStudent6;
    private TextBox txtGuardian;
    private Label label1;
    private ComboBox cmbRelation;
    private LinkLabel lnkDataEntry;
    private LinkLabel linkLabel2;
    private ToolTip toolTip1;
    private ComboBox cmbBloodGroup;
    private Label label3;
    private ComboBox cmbBatch;
    private Label lblBatch;
    private TextBox txtAge;
    private Label label2;
    private ComboBox cmbAdmnMode;
    private Label label5;
    private ComboBox cmbPob;
    private Label label6;
    private ComboBox cmbState;
    private ComboBox cmbTaluk;
    private Label lblTaluk;
    private TextBox txtPin;
    private Label label8;
    private TextBox txtPin2;
    private Label label10;
    private TextBox txtAddress2;
    private Label label11;
    private ComboBox cmbPlace2;
    private Label label12;
    private Label label13;
    private Label label14;
    private ComboBox cmbCountry2;
    private ComboBox cmbCity2;
    private ComboBox cmbTaluk2;
    private Label label15;
    private ComboBox cmbState32;
    private Label label16;
    private CheckBox chkAsAbove;
    private TabPage tabPage4;
    private TabPage tabPage5;
    private TableLayoutPanel tableLayoutPanel2;
    private Label label17;
    private ComboBox cmbMonth;
    private Label label18;
    private ComboBox cmbInstitution;
    private Label label19;
    private ComboBox cmbQlfn;
    private Label label20;
    private TextBox txtRegnNo;
    private Label label21;
    private ComboBox cmbYear;
    private ComboBox cmbAdmnMode5;
    private Label label22;
    private TextBox txtTcNo;
    private DateTimePicker dtpTcDate;
    private TableLayoutPanel tableLayoutPanel3;
    private Button btnAddPrev;
    private Button button12;
    private Button btnEditPrev;
    private Button btnRemovePrev;
    private Button btnClear5;
    private TableLayoutPanel tableLayoutPanel1;
    private TableLayoutPanel tableLayoutPanel4;
    private Button btnAddCourse;
    private Button button11;
    private Button btnEditCourse;
    private Button btnRemoveCourse;
    private Button btnClear4;
    private Label label7;
    private Label lblSemester4;
    private ComboBox cmbBranch;
    private Label label23;
    private ComboBox cmbSubject;
    private Label label24;
    private ComboBox cmb2ndLanguage;
    private TextBox txtSemester4;
    private Label label28;
    private Label label30;
    private Label label31;
    private ComboBox cmbSubject2;
    private Label label26;
    private ComboBox cmbSubject5;
    private Label label25;
    private TextBox txtRemarks4;
    private TextBox txtRemarks5;
    private Label label27;
    private Label lblRemarks;
    private TextBox txtRemarks;
    private Label lblIdentificationMarks;
    private TextBox txtHobbies;
    private Label label29;
    private TextBox txtBirthMark;
    private Button btnPrint;
    private Label label32;
    private Label label33;
    private TextBox txtUniPwd;
    private TextBox txtUniUserId;
    private Button btnNewEntry2F;
    private Button btnNewSubject;
    private Button button13;
    private Label label34;
    private Button btnNewInstituion;
    private Button btnNewMonth;
    private Label label35;
    private LinkLabel lnlNewPob;
    private LinkLabel lnkNewBloodGroup;
    private LinkLabel lnkNewBatch;
    private Label label4;
    private TextBox txtTitle;
    private Button btnDefaultStateEtc;
    private Label lblHelp3;
    private LinkLabel lnkNewCaste;
    private TabPage tabPage7;
    private TableLayoutPanel tabMain7;
    private TextBox txtStudentName7;
    private Label label9;
    private Label lblStatus;
    private ComboBox cmbStatus7;
    private Button btnSearchAll7;
    private DataGridView g7;
    private Label label36;
    private RadioButton optIstLetter;
    private RadioButton radioButton1;
    private Button button9;
    private Button button14;
    private CheckBox chkNewStudent;
    private Button btnBrowse7;
    private TableLayoutPanel tableLayoutPanel5;
    private Button btnReadExcel;
    private Label gpbXL7;
    /// <summary>
    /// Second file dialog, declared next to btnReadExcel and btnBrowse7 on the tab 7 layout.
    /// </summary>
    private OpenFileDialog opnFile;
    private TableLayoutPanel tabMain;
    private TableLayoutPanel tableLayoutPanel6;
    private Label label37;
    private TableLayoutPanel tabMain2;
    private TableLayoutPanel tableLayoutPanel8;
    private TextBox txtPhone;
    private Label lblPhoneNo;
    private Label lblHelpMob;
    private Label lblFathersName;
    private TextBox txtMobile;
    private Label lblMobileSms;
    private Label lblRelation;
    private ComboBox cmbRelation2;
    private TextBox txtGuardian2;
    private Label lblGaurdiansName;
    private Label lblOccupationMother;
    private ComboBox cmbMoccupation;
    private Label lblOccupationFather;
    private ComboBox cmbFoccupation;
    private TextBox txtMotherName;
    private Label lblMothersName;
    private TextBox txtFatherName;
    private Label label40;
    private Label label41;
    private Label label42;
    private TableLayoutPanel tableLayoutPanel7;
    /// <summary>
    /// Three distinct SqlCommand fields are declared, so reading, writing and a third command can
    /// each be held separately. They are null until assigned.
    /// </summary>
    private SqlCommand cmdR;
    private SqlCommand cmdW;
    private SqlCommand cmdT;
    /// <summary>
    /// Holds only a reference to a ToolStripProgressBar. Nothing here creates it or adds it to this
    /// form, so it stays null until assigned.
    /// </summary>
    private ToolStripProgressBar mainPgbar;
    /// <summary>
    /// These flags default to false because nothing here initialises them. Code that reads
    /// formLoaded before it is set sees false.
    /// </summary>
    private bool askB4SavingSchool;
    private bool oneto1SemesterToCourse;
    private bool formLoaded;

    /// <summary>
    /// Standard Form disposal pattern. disposing is true when Dispose() is called directly, and
    /// then the components container is disposed along with everything registered in it. It is
    /// false when called from the finalizer, and then only the base class runs, because other
    /// managed objects may already be finalized.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The null check covers the case where components was never assigned, which is its initial
      // state here. Without it, disposing such a form would throw a NullReferenceException.
      if (disposing && this.components != null)
        this.components.Dispose();
      // Always called, whatever the value of disposing. It runs after the components container so
      // that the base Form can release its child controls and window handle.
      base.Dispose(disposing);
    }
  }
}
