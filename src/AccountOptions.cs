using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Voucher Entries->A/c Settings: the accounts that Purchases and SuppliersPayment read from
    /// registryTable (their "Select Correct A/c Name" messages send the user here), one account list
    /// per setting, saved with update_entryValue as the account id; and the outstanding-balance cut-off
    /// date and the financial year that DbModule.setCompanyInfo reads. Callers set Tag to "NA" or "NA;".
    /// </summary>
    public partial class AccountOptions : Form
    {
        private static readonly string[,] settings = {
            { "purchaseAccId", "Purchases A/c" }, { "freightPaidAcId", "Freight Paid A/c" }, { "loadUnloadPaidId", "Load/Unload A/c" },
            { "purReturnAccId", "Purchase Return A/c" }, { "returnExpCollectedId", "Return Expenses Collected A/c" },
            { "returnExpPaidId", "Return Expenses Paid A/c" },
            { "discountRcvdId", "Discount Received A/c" }, { "discountAllowedId", "Discount Allowed A/c" },
            { "bankChargesPaidId", "Bank Charges Paid A/c" }, { "bankChargesCollectedId", "Bank Charges Collected A/c" },
            { "salaryAcId", "Salary A/c" }, { "processPaidId", "Bank Processing Fee Paid A/c" }, { "processChargedId", "Processing Fee Income A/c" },
            { "interestPaidAccId", "Interest Paid A/c" }, { "interestReceivedAccId", "Interest Received A/c" }, { "mainIncAccId", "Main Income A/c" } };
        private ComboBox[] combos;

        public AccountOptions()
        {
            InitializeComponent();
        }

        private void AccountOptions_Load(object sender, EventArgs e)
        {
            int n = settings.GetLength(0);
            combos = new ComboBox[n];
            // The date and the year come after the accounts; a last, empty row takes the height left.
            tableLayoutPanel1.RowCount = n + 3;
            DataTable accounts = new DataTable();
            new SqlDataAdapter(new SqlCommand("select accId, account from accounts order by account", DbModule.con)).Fill(accounts);
            for (int i = 0; i < n; i++)
            {
                tableLayoutPanel1.Controls.Add(new Label { Text = settings[i, 1], Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleRight }, 0, i);
                combos[i] = new ComboBox { Name = settings[i, 0], DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, DisplayMember = "account", ValueMember = "accId", DataSource = accounts.Copy() };
                tableLayoutPanel1.Controls.Add(combos[i], 1, i);
                combos[i].BindingContext = this.BindingContext;
                string id = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='" + settings[i, 0] + "'");
                combos[i].SelectedValue = Convert.ToInt16(int.Parse(id));
                if (combos[i].SelectedValue == null || !combos[i].SelectedValue.ToString().Equals(id)) combos[i].SelectedIndex = -1;
            }
            // The cut-off date is kept as dd-MM-yyyy, the financial year as "2018-2019" (its first
            // year begins on 1 April).
            tableLayoutPanel1.Controls.Add(new Label { Text = "Outstanding Balance Cut-off Date", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleRight }, 0, n);
            tableLayoutPanel1.Controls.Add(dtpCutoffDate, 1, n);
            tableLayoutPanel1.Controls.Add(new Label { Text = "Financial Year", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleRight }, 0, n + 1);
            tableLayoutPanel1.Controls.Add(cmbFinYear, 1, n + 1);
            for (int i = 2015; i <= DateTime.Today.Year; i++)
                cmbFinYear.Items.Add(i + "-" + (i + 1));
            dtpCutoffDate.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='osBalanceCutoffDate'");
            cmbFinYear.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='finYear'");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SqlCommand cmd = new SqlCommand("update_entryValue", DbModule.con) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmd.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);
                foreach (ComboBox c in combos)
                {
                    if (c.SelectedValue == null) continue;
                    cmd.Parameters[0].Value = c.Name;
                    cmd.Parameters[1].Value = c.SelectedValue.ToString();
                    cmd.ExecuteNonQuery();
                }
                cmd.Parameters[0].Value = "osBalanceCutoffDate";
                cmd.Parameters[1].Value = dtpCutoffDate.Text;
                cmd.ExecuteNonQuery();
                cmd.Parameters[0].Value = "finYear";
                cmd.Parameters[1].Value = cmbFinYear.Text;
                cmd.ExecuteNonQuery();
                // The year and the cut-off date take effect now, as they do at the login.
                DbModule.setCompanyInfo();
                MessageBox.Show("OK..");
                this.Close();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }
    }
}
