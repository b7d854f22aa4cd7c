/*
 * Code-behind for a Windows Forms form. It holds fixed integer position constants, string state
 * fields, a set of reusable SQL command objects, and window setup. That setup turns on double
 * buffering in the constructor and adds an extended style bit when the window handle is created.
 */
using System.Windows.Forms;

namespace School
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// Both start at -1, which no zero-based index can equal.
        /// </summary>
        private int prevg1C = -1;
        private int prevg1R = -1;
        /// <summary>
        /// These constants and the ones declared after them run consecutively from 1 to 41 with no
        /// repeats, so inserting a new one means renumbering those that follow.
        /// </summary>
        private int cy = 1, ic = 2, qy = 3, rt = 4, mp = 5, bh = 6, ey = 7, mc = 8, it = 9, ut = 10;
        private int dr = 11, am = 12, dc = 13, tx = 14, fr = 15, txh = 16, puh = 17, cm = 18, mf = 19;
        private int ls = 20, mm = 21, aL = 22, qt = 23, bt = 24, skh = 25, ed = 26, ruh = 27, ich = 28;
        private int suh = 29, ith = 30, igh = 31, Lsh = 32, cLh = 33, bih = 34, bhp = 35, xh = 36;
        private int xnh = 37, bhm = 38, utt = 39, bnh = 40, uph = 41;

        /// <summary>
        /// Most state strings start as the text "0", not a number, while a few start empty.
        /// </summary>
        private string rateTypeB = "0";
        private string customerCst = "0";
        private string checkLocation = "0";
        private string rateType = "0";
        private string oldEntryNo = "0";
        private string oldSaleTo = "0";
        private string oldSupplier = "0";
        private string oldTxtcode = "0";
        private string entryValue = "0";
        private string astName = "0";
        private string coAgent = "0";
        private string oldLetter = "";
        private string dfExternalDrName = "";
        private string ownCharges = "0";
        private string oldItemCode = "";
        /// <summary>
        /// Formats a value to three decimal places, so 2.5 renders as "2.500".
        /// </summary>
        private string fmtStr = "{0:0.000}";
        private string oldPrnNo = "";
        private string oldCustNo = "";
        private string refreshPatientListPharmaMints = "";

        /// <summary>
        /// Each command is created once per form with no connection or command text, so both must
        /// be assigned before it is executed.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdT = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdW = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdR = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdIc = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdCc = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdBn = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdTx = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdMfg = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdBhId = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdBh2Item = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdBhNos = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdCgc = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand cmdItem = new System.Data.SqlClient.SqlCommand();
        public RetailSales()
        {
            // The designer-built controls are created first, then double buffering is enabled.
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Uses OR so the extended style bits from the base class are kept.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
