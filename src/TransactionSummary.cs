/*
 * For one account category and a date range, lists each account's receipts and payments and adds a
 * total row. Load fills cmbCategory from select_account_catogories_all and sets the range from
 * CModule.beginFinYear to CModule.systemDate. Search resolves the chosen category name to its
 * catId and fetches that category's accounts. It then runs get_debit_credit_amounts_on_accId_dates
 * once per account, reusing cmdR, and builds an in-memory table that becomes g1's source.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// The receipts and payments of a period per account of a category: the accounts of
    /// get_transaction_summary_accounts, each with what cash received from it and paid to it
    /// (get_debit_credit_amounts_on_accId_dates). Opened from the menu (Tag "menu") and from
    /// SuppliersPayment (Tag "NA") alike.
    /// </summary>
    public partial class TransactionSummary : Form
    {
        /// <summary>
        /// Created in Load and shared by both handlers. Each use replaces its CommandText and
        /// clears its parameters first.
        /// </summary>
        private SqlCommand cmdR;

        public TransactionSummary()
        {
            InitializeComponent();
        }

        private void TransactionSummary_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            dtpFrom.Value = CModule.beginFinYear;
            dtpTo.Value = CModule.systemDate;
            try
            {
                cmdR.CommandText = "select_account_catogories_all";
                cmdR.Parameters.Clear();
                // The reader is closed right after the loop because an open reader on DbModule.con
                // blocks other commands on that connection.
                SqlDataReader dr = cmdR.ExecuteReader();
                while (dr.Read()) cmbCategory.Items.Add(dr[0].ToString());
                dr.Close();
                // With no categories, nothing is selected. Search then looks up an empty name,
                // finds no catId and returns without touching the grid.
                if (cmbCategory.Items.Count > 0) cmbCategory.SelectedIndex = 0;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SqlCommand cmd = new SqlCommand("select catId from accountCategories where fcategory=@pCategory", DbModule.con);
                cmd.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                object catId = cmd.ExecuteScalar();
                if (catId == null) return;
                cmdR.CommandText = "get_transaction_summary_accounts";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
                DataTable accounts = new DataTable();
                new SqlDataAdapter(cmdR).Fill(accounts);

                DataTable dt = new DataTable();
                dt.Columns.Add("A/c Name");
                dt.Columns.Add("Receipts", typeof(double));
                dt.Columns.Add("Payments", typeof(double));
                double receipts = 0, payments = 0;
                // The command text is set once, and only the parameters are rebuilt on each pass
                // of the loop.
                cmdR.CommandText = "get_debit_credit_amounts_on_accId_dates";
                foreach (DataRow a in accounts.Rows)
                {
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = a["accId"];
                    // .Date drops the time part of both pickers, so only calendar days reach the
                    // procedure.
                    cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom.Value.Date;
                    cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo.Value.Date;
                    cmdR.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
                    SqlDataReader dr = cmdR.ExecuteReader();
                    dr.Read();
                    double r = Convert.ToDouble(dr["debitAmount"]), p = Convert.ToDouble(dr["creditAmount"]);
                    dr.Close();
                    // Accounts with no movement are left out of the grid. For example, A (500, 0),
                    // B (0, 0) and C (0, 200) give rows A, C and TOTAL 500 / 200.
                    if (r == 0 && p == 0) continue;
                    dt.Rows.Add(a["account"], r, p);
                    receipts += r;
                    payments += p;
                }
                // The TOTAL row is added even when every account was skipped, and then shows 0 and
                // 0. An exception partway through the loop leaves g1 unchanged.
                dt.Rows.Add("TOTAL", receipts, payments);
                g1.DataSource = dt;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }
    }
}
