/*
 * Holds the state of a partial Windows Forms class: three SQL command references, a fixed array of
 * eleven check boxes, a progress bar reference, and the controls that make up the form. None of
 * these fields is given an instance here except the check box array, so the commands, progress bar
 * and controls stay null until other code assigns them. The Dispose override frees the shared
 * components container before handing off to the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

using System.IO.Compression;




namespace School
{
	public partial class EmployeeReport : System.Windows.Forms.Form
	{
        /// <summary>
        /// These three command fields start out null and are declared without a connection or text,
        /// so each must be built and given a connection before it is executed.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdT;
        SqlCommand cmdW;
        /// <summary>
        /// The array is created with each form instance, but all eleven slots start null. Valid
        /// indexes run from 0 to 10, and any code that reads a slot must first store a CheckBox in
        /// it.
        /// </summary>
        System.Windows.Forms.CheckBox[] cb = new CheckBox[11];

        /// <summary>
        /// Only the reference is declared here, so it is null until assigned; code that reports
        /// progress through it must check for null or run after assignment.
        /// </summary>
        ToolStripProgressBar mainPgbar;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// The controls below are only declared here; none is created or added to the form in this
        /// part of the class.
        /// </summary>
        private Label lbl;
        private TextBox txtEmpNo;
        private ToolTip toolTip1;
        private Button btnSearch;
        private Button btnClose;
        private DateTimePicker dtpDojFrom;
        private Label lblDesignation;
        private Label lblQualification;
        private Label lblSpecialisation;
        private ComboBox cmbDesignation;
        private ComboBox cmbSpecialisation;
        private ComboBox cmbQlfn;
        private DataGridView g1;
        private DateTimePicker dtpDojTo;
        private CheckBox chkJoinDate;
        private Button cmdExcel;
        private ComboBox cmbReligion;
        private Label lblReligion;
        private Label label10;
        private TextBox txtAgeTo;
        private TextBox txtAgeFrom;
        private CheckBox chkFemale;
        private CheckBox chkMale;
        private TextBox txtEmployee;
        private Label label2;
        private RadioButton optVisa;
        private RadioButton optInsurance;
        private RadioButton optIqama;
        private RadioButton optPassport;
        private TextBox txtdays;
        private Label label11;
        private DateTimePicker dtpExpiry;
        private Label label16;
        private ComboBox cmbStatus;
        private CheckBox chkDol;
        private DateTimePicker dtpDolTo;
        private DateTimePicker dtpDolFrom;
        private RadioButton optNone;
        private PictureBox picPhoto;
        private CheckBox chkMail6;
        private CheckBox chkMail5;
        private CheckBox chkMail4;
        private CheckBox chkMail3;
        private CheckBox chkMail2;
        private CheckBox chkMail1;
        private Button btnDeleteMailId;
        private Button btnAddMailId;
        private ComboBox cmbEmail;
        private Button cmdEmail;
        private ComboBox cmbCitizen;
        private Label lblCitizen;
        private ComboBox cmbCivilStatus;
        private Label lblCivilStatus;
        private ComboBox cmbDepartment;
        private Label lblDepartment;
        private ComboBox cmbExperience;
        private Label lblExperience;
        private RadioButton optContract;
        private RadioButton optProbation;
        private ComboBox cmbDivision;
        private Label lblDivision;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripTextBox toolStripTextBox2;
        private CheckBox chkInPayroll;
        private Button btnHelp;
        private Button cmdClear;
        private ToolTip toolTip2;
        private ToolTip toolTip3;
        private Button btnPrint;
        private ToolTip toolTip4;
        private Button btnPrintPdf;
        private TableLayoutPanel tabTop;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox gpb1;
        private Label lblIqamaNo;
        private TextBox txtParentEmpNo;
        private Button btnParentEmpNoSearch;
        private TextBox txtIqamaNo;
        private Label lblPassportNo;
        private TextBox txtPassportNo;
        private NumericUpDown nudYear;
        private Label lblSalaryFor;
        private ComboBox cmbMonth;
        private Label lblEmpSlNo;
        private Label label14;
        private Label label12;
        private Label label6;
        private Label label8;
        private Label label4;
        private Label label3;
        private Button btnEmpNoSearch;
        private ComboBox cmbCountry;
        private Label lblCountry;
        private Label label5;
        private ComboBox comboBox1;
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tabDocExpiry;
        private Label label7;
        private TableLayoutPanel tabNation;
        private GroupBox groupBox5;
        private RadioButton optSl;
        private RadioButton optEmpName;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label1;
        private Label label9;
        private Label label13;
        private Button btnOK2;
        private Button button2;
        private TextBox txtEmpNo22;
        private TextBox txtEmpNo2;
        private Button btnSearch2;
        private Label lblEmpName2;
        /// <summary>
        /// Follows the standard Dispose(bool) pattern: disposing is true when the form is disposed
        /// explicitly and false during finalization.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Managed objects such as the components container are released only on the explicit
			// path, because during finalization they may already have been collected.
			if( disposing )
			{
				// The container is never assigned in this part of the class, so the null check
				// avoids a NullReferenceException when nothing has been placed in it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base form always releases its own
			// resources after the container has been dealt with.
			base.Dispose( disposing );
		}
	}
}
