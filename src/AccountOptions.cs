using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// The account settings that SuppliersPayment reads from registryTable (discount, bank charge,
    /// salary, processing fee, interest and main income accounts): one account list per setting,
    /// saved with update_entryValue as the account id. Callers set Tag to "NA" or "NA;".
    /// </summary>
    public partial class AccountOptions : Form
    {
        private static readonly string[,] settings = {
            { "discountRcvdId", "Cash Discount Received" }, { "discountAllowedId", "Cash Discount Allowed" },
            { "bankChargesPaidId", "Bank Charges Paid" }, { "bankChargesCollectedId", "Bank Charges Collected" },
            { "salaryAcId", "Salary A/c" }, { "processPaidId", "Processing Fee Paid" }, { "processChargedId", "Processing Fee Income" },
            { "interestPaidAccId", "Interest Expense" }, { "interestReceivedAccId", "Interest Income" }, { "mainIncAccId", "Main Income A/c" } };
        private ComboBox[] combos;

        public AccountOptions()
        {
            InitializeComponent();
        }

        private void AccountOptions_Load(object sender, EventArgs e)
        {
            int n = settings.GetLength(0);
            combos = new ComboBox[n];
            tableLayoutPanel1.RowCount = n;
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
