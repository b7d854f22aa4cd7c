using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Batch-wise stock page opened from the stock report with Tag "itemsTransactionSearch;prefix".
    /// Its opener uses only the constructor, Tag and ShowDialog: the page lists the batch stock of
    /// the items whose code starts with the prefix.
    /// </summary>
    public partial class ItemsTransactionReportBatch : Form
    {
        //COLUMN INDECES (select_itemsBatchStock_on_codePrefix)
        const int sl = 0, ic = 1, im = 2, bn = 3, ed = 4, mr = 5, lc = 6, st = 7;

        SqlCommand cmdR;

        public ItemsTransactionReportBatch()
        {
            InitializeComponent();
        }

        private void ItemsTransactionReportBatch_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand(); cmdR.Connection = DbModule.con; cmdR.CommandType = CommandType.StoredProcedure;
            string[] tag = (this.Tag == null ? "" : this.Tag.ToString()).Split(';');
            string prefix = tag.Length > 1 ? tag[1] : "";
            DataSet ds = new DataSet();
            try
            {
                cmdR.CommandText = "select_itemsBatchStock_on_codePrefix"; cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPrefix", SqlDbType.VarChar).Value = prefix;
                new SqlDataAdapter(cmdR).Fill(ds);
                g1.DataSource = ds.Tables[0];
                for (int i = 0; i < g1.RowCount; i++) g1.Rows[i].Cells[sl].Value = (i + 1).ToString();
                g1.Columns[sl].Width = 50;
                g1.Columns[im].Width = 250;
                g1.Columns[st].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                lblHeading.Text = "Batch Wise Stock [" + prefix + "]";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
