using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Commodities (the groups of item groups) as its callers use the page: the help page opens it modally,
    /// with no Tag (Inventory --> Group Names); it lists the commodities.
    /// </summary>
    public partial class Commodities : Form
    {
        public Commodities()
        {
            InitializeComponent();
        }

        private void Commodities_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable t = new DataTable();
                new SqlDataAdapter(new SqlCommand("select cyId 'Id',commodity 'Commodity',code 'Code',profit 'Profit %' from commodities order by commodity", DbModule.con)).Fill(t);
                g1.DataSource = t;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
