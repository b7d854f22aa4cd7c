using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// The instalment chart of a class, as FeePendancyList opens it: Tag "showChart;&lt;semester
    /// name&gt;" lists, for the semester's current batch, each instalment's due date and the amount of
    /// every fee in it. Only what that caller uses.
    /// </summary>
    public partial class InstallmentRates : Form
    {
        public InstallmentRates()
        {
            InitializeComponent();
        }

        private void InstallmentRates_Load(object sender, EventArgs e)
        {
            try
            {
                string[] tag = (Tag == null ? "" : Tag.ToString()).Split(';');
                if (!tag[0].Equals("showChart") || tag.Length < 2) return;
                lblTitle.Text = "Instalment Chart: " + tag[1];
                SqlCommand cmd = new SqlCommand("select sm.instalment 'Instalment',ft.feeType 'Fee Type',f.fee 'Fee'," +
                    "convert(varchar,sm.dueDate1,105) 'Due Date',sb.feeAmount 'Amount' from semFeeMaster sm " +
                    "join semFeeSub sb on sm.sfmId=sb.sfmId join fees f on sb.feeId=f.feeId " +
                    "left join feeTypes ft on sm.typeId=ft.feeTypeId join semesterMaster s on sm.smId=s.smId " +
                    "join semesterNames sn on s.semNameId=sn.semNameId " +
                    "where sn.semesterName=@pSemName and s.bmId=sn.currentBmId order by sm.typeId,sm.instalment,f.displayOrder", DbModule.con);
                cmd.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = tag[1];
                DataTable t = new DataTable();
                new SqlDataAdapter(cmd).Fill(t);
                g1.DataSource = t;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
