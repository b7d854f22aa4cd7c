/*
 * Holds the state of a Windows Forms window declared as a partial class. It has a block of integer
 * constants, working fields for a grid row and number formatting, and reusable SqlCommand objects.
 * Boolean and string fields hold option flags and earlier values. The remaining fields are the
 * controls it shows, including DataGridViews, ListViews, text boxes, combo boxes and check boxes.
 * Its constructor does nothing but call InitializeComponent.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public partial class PurchasesOrder : Form
    {
        /// <summary>
        /// The constants sl through bhp take the consecutive values 0 to 24 with no gaps or
        /// repeats, so each names a distinct position. Inserting one in the middle means
        /// renumbering every constant after it to keep the values distinct.
        /// </summary>
        const int sl = 0;
        const int cy = 1;
        const int ic = 2;
        const int mf = 3;
        const int qy = 4;
        const int bh = 5;
        const int ey = 6;
        const int rt = 7;
        const int du = 8;
        const int tx = 9;
        const int am = 10;
        const int mp = 11;
        const int cc = 12;
        const int it = 13;
        const int ut = 14;
        const int skh = 15;
        const int ro = 16;
        const int igh = 17;
        const int ith = 18;
        const int ruh = 19;
        const int ich = 20;
        const int bih = 21;
        const int mfh = 22;
        const int mfp = 23;
        const int bhp = 24;

        /// <summary>
        /// gdr and g1R start as null and 0 and carry no value until code assigns them.
        /// </summary>
        DataGridViewRow gdr;
        int g1R;
        /// <summary>
        /// As a composite format string, "{0:0.000}" renders its first argument with exactly three
        /// decimal places. For example, 12.5 becomes "12.500" and 0.1234 rounds to "0.123".
        /// </summary>
        string fmtStr = "{0:0.000}";
        ToolStripProgressBar mainPgbar;

        LinkLabel[] lnk;

        bool formLoaded = false;
        bool medicalStore;
        bool enterKeyPressed;

        TextBox txt;
        /// <summary>
        /// These int and bool fields have no initializers, so they start at 0 and false.
        /// </summary>
        int pOrderEntries, noOfOldItems, pageType;
        bool changes;
        string oldEntryNo = "", oldReturnEntryNo = "", oldItemCode = "", oldApprovalNo = "";
        bool listViewActive, searchProductListOnCc, collectTax, showTaxSeperately, taxesFirm, askB4SavingIm;
        bool searchActive, showCCcodeInInventoryPages, showDurationInPurchaseOrder, showSupplierType;
        bool showApproval, showMrpInPurchaseOrder;
        /// <summary>
        /// ctId is kept as the string "1" rather than an int, so any use of it as a number needs a
        /// conversion.
        /// </summary>
        string ctId = "1";

        /// <summary>
        /// readonly fixes each command object for the life of the form, but its text, parameters
        /// and connection can still change between uses. Settings left over from one use carry into
        /// the next unless they are reset.
        /// </summary>
        readonly SqlCommand cmdW = new SqlCommand();
        readonly SqlCommand cmdR = new SqlCommand();
        readonly SqlCommand cmdIc = new SqlCommand();
        readonly SqlCommand cmdCc = new SqlCommand();
        readonly SqlCommand cmdMfg = new SqlCommand();
        readonly SqlCommand cmdBhId = new SqlCommand();
        readonly SqlCommand cmdBhNos = new SqlCommand();
        readonly SqlCommand cmdCgc = new SqlCommand();
        readonly SqlCommand cmdItem = new SqlCommand();

        /// <summary>
        /// The control fields from here on have no initializers, so they are null until something
        /// assigns them.
        /// </summary>
        IContainer components;
        DataGridView g1;
        ListView lvwDetails;
        Button btnAdd;
        Label lblEntryNo;
        TextBox txtTotal;
        TextBox txtDiscount;
        TextBox txtPaid;
        Label label4;
        Label lblDiscount;
        Label lblExpenses;
        Label label9;
        DateTimePicker dtpDate;
        TextBox txtApprovalNo;
        Button btnClose;
        Button btnEntryNoSearch;
        Label label22;
        CheckBox chkInterState;
        Label lblSupplier;
        ComboBox cmbSupplier;
        GroupBox grpMain;
        Label lblSl;
        TextBox txtSl;
        Label lblIc;
        TextBox txtIc;
        Label lblCy;
        TextBox txtCy;
        Label lblAm;
        Label lblEy;
        TextBox txtAm;
        Label lblDu;
        Label lblRt;
        TextBox txtDu;
        Label lblBh;
        TextBox txtRt;
        TextBox txtBh;
        Label lblQy;
        TextBox txtQy;
        TextBox txtIt;
        Label lblIt;
        GroupBox groupBox2;
        Button cmdPlus;
        Label lblDate;
        CheckBox chkExpired;
        GroupBox gpbControlPanel1;
        Button btnClear;
        Button btnRemove;
        Label lblTx;
        TextBox txtTx;
        TextBox txtExpenses;
        ToolTip toolTip1;
        Label lblGrandTotal;
        Button btnPDF;
        Label lblMrp;
        TextBox txtMrp;
        Label lblUt;
        TextBox txtUt;
        ContextMenuStrip contextMenuStrip1;
        ToolStripMenuItem toolStripMenuItem1;
        Button btnEdit;
        ComboBox cmbEntryNo;
        Label label1;
        CheckBox chkAuto;
        Button btnApprovalNoSearch;
        Label lblRequestDetails;
        Label lblOrderDetails;
        Label label48;
        ComboBox cmbEmpNo;
        Label lblEmployee;
        DateTimePicker dtpDeliveryDate;
        GroupBox grpTaxes;
        Label label8;
        Label label7;
        TextBox txtAstRs;
        TextBox txtTaxRs;
        Label lblGrand;
        Label lbLHelp;
        ComboBox cmbCustomerType;
        Label lblSupplierType;
        GroupBox groupBox4;
        GroupBox groupBox3;
        CheckedListBox chkPayment;
        CheckedListBox chkDelivery;
        CheckBox chkAsap;
        TextBox txtLines2;
        TextBox txtLines1;
        Label lblJobDetails;
        CheckBox checkBox1;
        Button btnMasters2;
        Button btnMasters;
        Label lblWorkOrder;
        Label lblWorkOrder1;
        Label lblApproval1;
        Button btnClose1;
        TextBox txtCc;
        Label lblCc;
        Label lblHover;
        TextBox txtEy;
        TextBox txtMfg;
        Label lblMfg;
        DataGridView g2;
        ListView lvwMfg;
        ListView lvwBatchNos;
        Button btnEmail;
        Label lblEmail;
        Button btnHelp;
        RadioButton optBatchNo2Product;
        RadioButton optName2Product;
        RadioButton optMic2Product;
        RadioButton optItemCode2Product;

        /// <summary>
        /// The constructor runs InitializeComponent and nothing else, so it adds no set-up beyond
        /// the field initializers above.
        /// </summary>
        public PurchasesOrder()
        {
            InitializeComponent();
        }
    }
}
