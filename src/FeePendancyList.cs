/*
 * Declares the field half of a Windows Forms form: labels, combo boxes, grids, buttons and layout
 * panels for a tab control with several pages, three SqlCommand objects, a few integer and boolean
 * state fields, and the Dispose override. The controls come in parallel sets whose names differ by
 * a numeric suffix such as 2, 3 or 5, matching the suffixes on tabMain2, tabMain3 and tabMain5.
 * Nothing in this part of the partial class assigns any field, so each starts as null, zero or
 * false until set elsewhere in the class.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace School
{
    public partial class FeePendancyList : Form
    {
        #region VAR
        /// <summary>
        /// Container whose contents Dispose releases; it may stay null, which is why Dispose checks
        /// it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDivision;
        private System.Windows.Forms.ComboBox cmbDivision;
        private System.Windows.Forms.ComboBox cmbCourse;
        private System.Windows.Forms.Label lblSemester;
        private System.Windows.Forms.ComboBox cmbSemester;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.Label lblCourse;
        private System.Windows.Forms.ComboBox cmbBatch;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView g1;
        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSearchAll;
        private System.Windows.Forms.ComboBox cmbFeeType;
        private System.Windows.Forms.Label lblFeeType;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Button btnShowChart;
        private System.Windows.Forms.Button btnSMS;
        private System.Windows.Forms.Button btnBatchSearch;
        private System.Data.SqlClient.SqlCommand cmdW;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtCaption;
        private System.Windows.Forms.LinkLabel lnkSms;

        private System.Windows.Forms.CheckBox chkSend;
        private System.Windows.Forms.Label lblSmsSendOn ;
        private LinkLabel lnkAllY;
        private DataGridView g12;
        private ComboBox cmbRollStatus;
        private Label label4;
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Declared as an array reference only, so it holds null until an array is assigned;
        /// indexing it before then throws a NullReferenceException.
        /// </summary>
        private LinkLabel[] lnk;
        private Button btnHelp;
        private CheckBox chkShowMobile;
        private CheckBox chkShowClassNo;
        private ComboBox cmbBusNo;
        private Button btnExecel;

        #endregion VAR


        /// <summary>
        /// The disposing flag is true for an explicit Dispose call and false when the finalizer
        /// runs, so the components container is released only in the first case, when touching
        /// managed objects is still valid. The base call sits outside the if so the Form releases
        /// its own resources in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Fields declared without an access modifier, like these four and tabMain below, are
        /// private by default in C#; all four integers start at 0.
        /// </summary>
        int si = 0,si2=0,si3=0,sd5=0;
        /// <summary>
        /// Starts as false, the default for a bool field, until something assigns it.
        /// </summary>
        bool oneto1SemesterToCourse;

        /// <summary>
        /// Also private by default; it is the first-tab counterpart of tabMain2, tabMain3 and
        /// tabMain5.
        /// </summary>
        TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tabMain2;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label1;
        private ComboBox cmbRollStatus2;

        #region TabS
        /// <summary>
        /// Controls here repeat the first tab's filter set, with suffix 2 on the names: roll
        /// status, semester, batch, course, fee type and division combo boxes, a caption box and
        /// two grids.
        /// </summary>
        private ComboBox cmbSemester2;
        private Label label3;
        private Label label5;
        private ComboBox cmbBatch2;
        private Button btnBatchSearch2;
        private ComboBox cmbCourse2;
        private ComboBox cmbFeeType2;
        private Label label6;
        private Label label7;
        private ComboBox cmbDivision2;
        private Label label8;
        private TextBox txtCaption2;
        private DataGridView g22;
        private DataGridView g2;
        private Button btnSearchAll2;
        private Button btnExcel2;
        private Button button5;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private DataGridView g23;
        private TableLayoutPanel tabMain3;

        /// <summary>
        /// The suffix-3 set mirrors the suffix-2 set and adds extra buttons and a third grid, g33.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel8;
        private Label label11;
        private ComboBox cmbRollStatus3;
        private ComboBox cmbSemester3;
        private Label label13;
        private Label label14;
        private ComboBox cmbBatch3;
        private Button btnBatchSearch3;
        private ComboBox cmbCourse3;
        private ComboBox cmbFeeType3;
        private Label label15;
        private Label label16;
        private ComboBox cmbDivision3;
        private Label label17;
        private TextBox txtCaption3;
        private DataGridView g32;
        private DataGridView g3;
        private TableLayoutPanel tableLayoutPanel10;
        private Button btnSearchAll3;
        private Button button7;
        private Button btnExcel3;
        private CheckBox checkBox5;
        private Button button10;
        private Button button11;
        private Button btnShowChart3;
        private Button button13;
        private TableLayoutPanel tableLayoutPanel4;
        private DataGridView g33;
        private Label label2;
        private Button btnTransfer;
        private Label label9;
        /// <summary>
        /// The suffix-5 set differs from the others: it has no fee type combo box, and adds amount
        /// and details text boxes in pairs plus a student label.
        /// </summary>
        private TabPage tabPage5;
        private TableLayoutPanel tabMain5;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label10;
        private ComboBox cmbRollStatus5;
        private ComboBox cmbSemester5;
        private Label label12;
        private Label label18;
        private ComboBox cmbBatch5;
        private Button btnBatchSearch5;
        private ComboBox cmbCourse5;
        private Label label20;
        private ComboBox cmbDivision5;
        private Label label21;
        private TextBox txtDetails5;
        private DataGridView g5;
        private TableLayoutPanel tableLayoutPanel9;
        private Button btnOK5;
        private Button button6;
        private Button btnSearch5;
        private Label label19;
        private Label label22;
        private TextBox txtAmount5;
        private Label label23;
        private TextBox txtDetails52;
        private TextBox txtAmount52;
        private Label label24;
        private Label lblStudent5;
        /// <summary>
        /// Same SqlCommand type as cmdR and cmdW, written by its short name through the using
        /// directive at the top.
        /// </summary>
        private SqlCommand cmdT;
        
        #endregion TabS
        
    }
}
