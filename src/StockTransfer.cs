/*
 * Declares the state behind a Windows Forms window: many control references, boolean and numeric
 * setting flags, integer positions named by short codes, and eleven reusable SQL Server command
 * objects. The constructor calls InitializeComponent, the standard Windows Forms designer method
 * that creates the controls. Any field that nothing assigns keeps its C# default: bools start
 * false, ints and the float start at zero, and object references start null. Field initializers,
 * including the SqlCommand objects, run before the constructor body, so those commands exist
 * before any control is built.
 */
using System.Windows.Forms;

namespace School
{
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// Starts null, so any code that reads it before a row is assigned must expect null.
        /// </summary>
        private DataGridViewRow gdr;
        /// <summary>
        /// Both start at 0, which looks the same as a real first row and first column index.
        /// </summary>
        private int g1R, g1C;
        /// <summary>
        /// The array itself is null until it is allocated with a length, so assigning an element
        /// before then throws NullReferenceException.
        /// </summary>
        private LinkLabel[] lnk;
        private bool formLoaded, askB4SavingIm, medicalStore, enterKeyPressed,
            receipt;
        /// <summary>
        /// This field has no access modifier, so C# makes it private like the fields around it.
        /// </summary>
        ToolStripProgressBar mainPgbar;
        private bool listViewActive, searchActive;
        /// <summary>
        /// Starts at 0 until something sets it.
        /// </summary>
        private int noOfOldItems;
        private bool changes, collectTax, showTaxSeperately,
            saleOnNoStock, searchProductListOnCc, copyClicked,
            showCCcodeInInventoryPages, materialIssueOnRequestOnly,
            materialReceivedByEmployee;
        /// <summary>
        /// A single-precision float holds about seven significant digits, so rates with more digits
        /// are rounded.
        /// </summary>
        private float astRate;
        private System.ComponentModel.IContainer components;
        private DataGridView g1;
        private ListView lvwDetails;
        private GroupBox gpbMain;
        private Label lblSl;
        private TextBox txtSl;
        private Label lblIc;
        private TextBox txtIc;
        private Label lblCy;
        private TextBox txtCy;
        private Label lblAm;
        private Label lblEy;
        private TextBox txtAm;
        private Label lblRt;
        private Label lblBh;
        private TextBox txtRt;
        private Label lblQy;
        private TextBox txtQy;
        private TextBox txtIt;
        private Label lblIt;
        private GroupBox gpbProductList;
        private Button cmdPlus;
        private GroupBox gpbControlPanel1;
        private TextBox txtTotal;
        private Button btnRemoveTransfer;
        private CheckBox chkExpired;
        private Label lblFee;
        private Button btnClose;
        private Button btnAddTransfer;
        private Label lblDate;
        private DateTimePicker dtpDate;
        private ComboBox cmbLocationOrTeam;
        private Label lblLocationOrTeam;
        private Label lblRefNo;
        private TextBox txtEntryNo;
        private Button btnSearchReceipt;
        private Button btnSearchTransfer;
        private Button btnAddReceipt;
        private Button btnPrint;
        private Label lblUt;
        private TextBox txtUt;
        private Button cmdPlus2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private Button btnEditTransfer;
        private Button btnEditReceipt;
        private Label label1;
        private TextBox txtRemarks;
        private Button btnIssueRemove;
        private Button btnIssueEdit;
        private Button btnIssueAdd;
        private CheckBox chkAuto;
        private Button btnReturnAdd;
        private Button btnSearchReturn;
        private Button btnReturnRemove;
        private Button btnReturnEdit;
        private Button button2;
        private Button button1;
        private Button btnClear;
        private Button btnRemoveReceipt;
        private TextBox txtHeading;
        private Label lblNameInPrint;
        private Button btnExcel;
        private Button btnIssueSearch;
        private TextBox txtEy;
        private ListView lvwBatchNos;
        private Button btnRemoveDaily;
        private Button btnEditDaily;
        private Button btnAddDaily;
        private GroupBox gpbConsumption;
        private Label lblDetails;
        private ComboBox cmbSupervisor;
        private Label lblSupervisor;
        private Label label2;
        private TextBox txtWoEntryNo;
        private Button btnSearch;
        private DateTimePicker dtpDailyConDate;
        private TextBox txtRemarks1;
        private Button btnDateSearch;
        private ListView lvwWorkOrder;
        private Label lblLogOn;
        private Label lblClose;
        private Label lblTeam;
        private ComboBox cmbTeamName;
        private Label label5;
        private ComboBox cmbWorkSite;
        private ComboBox cmbWorkGroup;
        private ComboBox cmbEntryNo;
        private Button btnCopy;
        private Button btnHelp;
        private ToolTip toolTip1;
        private Button btnPrintWithApvl;
        private TextBox txtLines2;
        private TextBox txtLines1;
        private GroupBox gpbReceivedBy;
        private CheckBox chkCopper;
        private CheckBox chkFibre;
        private CheckBox chkOther;
        private TextBox txtRecievedName;
        private Label lblIqama;
        private Label label4;
        private Label label3;
        private TextBox txtRep;
        private TextBox txtIquama;
        private CheckBox chkMic;
        private GroupBox gpbReceivedBy2;
        private ComboBox cmbMrEntryNo;
        private Label label7;
        private Label lblHelp;
        private Button btnPrintPdf2;
        private Label label8;
        private TextBox txtCc;
        private Label lblCc;
        private Label lblHover;
        private GroupBox gpbTransfer4Receipt;
        private Button btnTransferSearch4Receipt;
        private Label lblTransferEntryNo4Receipt;
        private Button btnConsumptionSearch;
        private Button btnAddConsumption;
        private Button btnEditConsumption;
        private Button btnRemoveConsumption;
        private Button btnFinishedProductSearch;
        private Button btnRemoveFinishedProduct;
        private Button btnEditFinishedProduct;
        private Button btnAddFinishedProduct;
        private DataGridView g2;
        private RadioButton optBatchNo2Product;
        private RadioButton optName2Product;
        private RadioButton optMic2Product;
        private RadioButton optItemCode2Product;
        private CheckBox chkAutoReceipt;
        private Label lblAutoReceiptHelp;
        private TextBox txtLifeYear;
        private TextBox txtLifeMonth;
        private ComboBox cmbTransferEntryNo4Receipt;
        private Button btnPrintIssueNormal;
        private Label lblDmg;
        private TextBox txtDmg;
        private TextBox txtBh;
        private Button btnExcelIssueNormal;
        /// <summary>
        /// Kept as a string, so comparisons against it are text comparisons: "01" does not equal
        /// "1".
        /// </summary>
        private string ctId = "1";
        /// <summary>
        /// As a composite format, fmtStr rounds to exactly three decimal places. For example,
        /// string.Format(fmtStr, 2.5f) gives "2.500" and string.Format(fmtStr, 1.23456) gives
        /// "1.235".
        /// </summary>
        private string oldItemCode = "", fmtStr = "{0:0.000}",
            oldEntryNo = "", employee = "";
        /// <summary>
        /// The names map to the consecutive integers 0 through 24, one each, so each name has a
        /// fixed position, for example qy = 3 and am = 11. Inserting a new name in the middle means
        /// shifting every value after it.
        /// </summary>
        const int sl = 0, cy = 1, ic = 2, qy = 3, dmg = 4, cc = 5, bh = 6,
                  ey = 7, rt = 8, it = 9, ut = 10, am = 11, skh = 12,
                  ich = 13, igh = 14, bih = 15, bhp = 16, ith = 17, ruh = 18,
                  upn = 19, mrp = 20, rth = 21, duh = 22, bhm = 23, xth = 24;
        /// <summary>
        /// These eleven commands are created with no command text and no connection. Each one needs
        /// CommandText and Connection set before it runs, and each can be reused by changing those
        /// properties and clearing its parameters.
        /// </summary>
        private System.Data.SqlClient.SqlCommand
            cmdW = new System.Data.SqlClient.SqlCommand(),
            cmdR = new System.Data.SqlClient.SqlCommand(),
            cmdIc = new System.Data.SqlClient.SqlCommand(),
            cmdCc = new System.Data.SqlClient.SqlCommand(),
            cmdBn = new System.Data.SqlClient.SqlCommand(),
            cmdTx = new System.Data.SqlClient.SqlCommand(),
            cmdBhNos = new System.Data.SqlClient.SqlCommand(),
            cmdBhId = new System.Data.SqlClient.SqlCommand(),
            cmdCgc = new System.Data.SqlClient.SqlCommand(),
            cmdBh2Item = new System.Data.SqlClient.SqlCommand(),
            cmdItem = new System.Data.SqlClient.SqlCommand();

        /// <summary>
        /// Any code added here that uses a control field must come after InitializeComponent,
        /// because before that call the control fields are still null.
        /// </summary>
        public StockTransfer()
        {
            InitializeComponent();
        }
    }
}
