/*
 * Shows the debits, credits and running balance of one account over a date range in a read-only
 * grid. On load the account names fill the combo box, and the semicolon-split Tag presets the
 * account and dates, falling back to the financial-year start and the system date. A tag that
 * names an account runs the query at once. The Show handler runs a parameterized query over
 * journal and sources, then adds a Balance column computed row by row in date order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// The ledger of one account. Callers set Tag to "category;account" (optionally ";from;to"):
    /// SuppliersPayment opens it with "GENERAL;bankName" for a bank ledger. The menu (Tag "menu")
    /// names no account: the user chooses the account and period, then clicks Show.
    /// </summary>
    public partial class LedgerReport : Form
    {
        public LedgerReport()
        {
            InitializeComponent();
        }

        private void LedgerReport_Load(object sender, EventArgs e)
        {
            try
            {
                // A null Tag converts to an empty string, which splits into one element, so no
                // account is preset and nothing runs automatically.
                string[] tag = Convert.ToString(this.Tag).Split(';');
                DateTime d;
                SqlDataReader dr = new SqlCommand("select account from accounts order by account", DbModule.con).ExecuteReader();
                while (dr.Read()) cmbAccount.Items.Add(dr[0].ToString());
                // The reader is closed before btnShow_Click runs another command on the same
                // connection.
                dr.Close();
                cmbAccount.Text = tag.Length > 1 ? tag[1] : "";
                // A date that does not parse falls back to the default instead of failing.
                dtpFrom.Value = tag.Length > 2 && DateTime.TryParse(tag[2], out d) ? d : CModule.beginFinYear;
                dtpTo.Value = tag.Length > 3 && DateTime.TryParse(tag[3], out d) ? d : CModule.systemDate;
                if (tag.Length > 1) btnShow_Click(sender, e);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                string account = cmbAccount.Text;
                DateTime from = dtpFrom.Value, to = dtpTo.Value;
                this.Text = "Ledger: " + account;
                // For each journal line touching the account, a debit shows 'To' plus the credited
                // account, and a credit shows 'By' plus the debited account.
                SqlCommand cmd = new SqlCommand("select convert(varchar,s.fdate,3) 'Date', s.entryNo 'Ref#', " +
                    "case when j.debitAccId=a.accId then 'To '+c.account else 'By '+dd.account end 'Particulars', " +
                    "case when j.debitAccId=a.accId then j.amount else 0 end 'Dr', case when j.creditAccId=a.accId then j.amount else 0 end 'Cr' " +
                    "from journal j join sources s on j.srcId=s.srcId join accounts a on a.account=@pAccount " +
                    "left join accounts dd on j.debitAccId=dd.accId left join accounts c on j.creditAccId=c.accId " +
                    "where (j.debitAccId=a.accId or j.creditAccId=a.accId) and s.fdate between @pFrom and @pTo order by s.fdate, j.srcId, j.slNo", DbModule.con);
                cmd.Parameters.Add("@pAccount", SqlDbType.VarChar).Value = account;
                cmd.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = from.Date;
                // Moves the end to the last minute of that day, so a To of 5 March becomes 5 March
                // 23:59 and that day's entries fall within between.
                cmd.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = to.Date.AddDays(1).AddMinutes(-1);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                dt.Columns.Add("Balance", typeof(double));
                // Starts at zero, so the balance counts only entries inside the period: Dr 100
                // then Cr 40 gives 100, then 60.
                double bal = 0;
                foreach (DataRow r in dt.Rows)
                {
                    bal += Convert.ToDouble(r["Dr"]) - Convert.ToDouble(r["Cr"]);
                    r["Balance"] = bal;
                }
                g1.DataSource = dt;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }
    }
}
