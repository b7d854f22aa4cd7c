/*
 * Declares the controls and state fields of a Windows Forms attendance window, and disposes of its
 * component container when the form is disposed. The window is a tab control with five tab pages.
 * Each page has its own grids, filter combo boxes, date pickers and buttons, and the field names
 * for a page's controls end in that page's digit. This part of the class only declares the fields
 * and runs the dispose step, so the fields are filled and used elsewhere in the class.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Management;


using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Security.Cryptography;

using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;



namespace School
{
    public partial class StudAttendanceRr : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container for designer-created components such as toolTip1. It is released only through
        /// the Dispose override below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Data.SqlClient.SqlCommand cmdW;
        private System.Data.SqlClient.SqlCommand cmdT;
        private DataGridView g1;
        private Button btnPresent;
        private Button btnAbsent;
        private Button btnClear;
        private Label lblRemarks;
        private ToolTip toolTip1;
        private int sl;
        private ToolStripProgressBar mainPgbar;
        private TabControl tabControl1;
        private TableLayoutPanel tableLayoutPanel2;
        private ComboBox comboBox1;
        private Label label2;
        private TabPage tabPage1;
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblSemester;
        private ComboBox cmbSemester;
        private Label lblBatch;
        private DateTimePicker dtpDate;
        private TextBox txtRemarks;
        private TabPage tabPage2;
        private TableLayoutPanel tabMain2;
        private DataGridView g2;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel3;
        private Button button6;
        private Button btnSearch2;
        private TableLayoutPanel tableLayoutPanel4;
        private ComboBox cmbSemester2;
        private ComboBox cmbBatch2;
        private Label lblCourse2;
        private DateTimePicker dtpTo2;
        /// <summary>
        /// Array of check boxes that has no initializer here, so it stays null until something
        /// assigns it. Indexing it before then throws a NullReferenceException.
        /// </summary>
        private CheckBox[] cb;
        private int sl2;
        private TabPage tabPage3;
        private TableLayoutPanel tabMain3;
        private DataGridView g3;
        private Label label7;
        private Button button11;
        private Button btnSearch3;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label8;
        private Label label9;
        private NumericUpDown nudYear3;
        private ComboBox cmbMonth3;
        private ComboBox cmbCourse3;
        private ComboBox cmbBatch;
        private Label label11;
        /// <summary>
        /// Starts as false, the default for a bool field, and stays false until code in the class
        /// sets it.
        /// </summary>
        private bool formLoaded;
        private DateTimePicker dtpFrom2;
        private Label label13;
        private Label label14;
        private Button btnSaveNsms;
        private Button btnRemove;
        private int sl3;
        private Label label1;
        private ComboBox cmbBatch3;
        private Button btnMorning;
        private Button btnNoon;
        private LinkLabel lnkStaffLabour;
        private TabPage tabPage4;
        private int sl4;
        private TableLayoutPanel tabMain4;
        private int sl5;
        private DataGridView g4;
        private TableLayoutPanel tableLayoutPanel9;
        private CheckBox chkLabour4;
        private ComboBox cmbDesignation4;
        private Label label23;
        private Button btnSearch4;
        private CheckBox chkStaff4;
        private Button btnPrintMain4;
        private TextBox txtHeading4;
        private TableLayoutPanel tableLayoutPanel1;
        private Button button2;
        private Button btnPrintSub4;
        private DateTimePicker dtpTo4;
        private DateTimePicker dtpFrom4;
        private Label label15;
        private TextBox txtEmpNo4;
        private Label label16;
        private DataGridView g42;
        private DataGridView g43;
        private TabPage tabPage5;
        private TableLayoutPanel tabMain5;
        private DataGridView g5;
        private TableLayoutPanel tableLayoutPanel10;
        private Button button4;
        private Label label10;
        private Button btnOk5;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label17;
        private Label label18;
        private ComboBox cmbSupervisor5;
        private ComboBox cmbDesignation5;
        private Label label19;
        private ComboBox cmbWcompany5;
        private Button btnSearch5;
        private ComboBox cmbCourse;
        private Label lblCourse;
        private Label label22;
        private ComboBox cmbDivision3;
        private ComboBox cmbWcompany4;
        private Button btnSearch;
        private Label lblSemester2;
        private Label lblDivision;
        private ComboBox cmbDivision;
        private Label label4;
        private ComboBox cmbSemester3;
        private Button btnBatchSearch;
        private ComboBox cmbDivision2;
        private ComboBox cmbCourse2;
        private Label lblDivision2;
        private Label lblBatch2;
        private Button btnBatchSearch2;
        /// <summary>
        /// Flag that also starts as false by default, so no search counts as active until it is
        /// set.
        /// </summary>
        private bool searchActive;
        private Button button3;
        /// <summary>
        /// Another bool flag left at its default of false. Nothing in this part of the class sets
        /// or reads it.
        /// </summary>
        private bool oneto1SemesterToCourse;
        private Button btnSendSms;

        /// <summary>
        /// Standard dispose pattern. The disposing argument is true when Dispose() is called
        /// directly and false when the call comes from the finalizer. Managed components are
        /// released only in the direct case, because during finalization they may already have been
        /// collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers forms for which no component container was ever created.
            // Without it, disposing such a form would throw.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whatever the value of disposing, after the components are released. It lets the
            // base Form free its window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
