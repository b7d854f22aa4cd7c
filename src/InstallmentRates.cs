using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Fee rates of a class. Tag "showChart;&lt;semester name&gt;" (FeePendancyList) lists, for the
    /// semester's current batch, each instalment's due date and the amount of every fee in it. Any
    /// other Tag (the menu's "menu") enters a class's instalments of a fee type, each with its due
    /// date, fine and the amount of every fee head of the type, over the class's instalment chart.
    /// </summary>
    public partial class InstallmentRates : Form
    {
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        private string smId = "0";

        public InstallmentRates()
        {
            InitializeComponent();
        }

        private void InstallmentRates_Load(object sender, EventArgs e)
        {
            try
            {
                string[] tag = (Tag == null ? "" : Tag.ToString()).Split(';');
                if (!tag[0].Equals("showChart") || tag.Length < 2) { loadEntry(); return; }
                pnlEntry.Visible = false;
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

        /// <summary>Fills the class and fee type lists of the entry.</summary>
        private void loadEntry()
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            lblTitle.Text = "Fee Rates";
            SqlDataReader rd = null;
            try
            {
                cmdR.CommandText = "select_studCourses_all";
                rd = cmdR.ExecuteReader();
                while (rd.Read()) cmbCourse.Items.Add(rd["course"].ToString());
                rd.Close();
                cmdR.CommandText = "select_batchNames_all";
                rd = cmdR.ExecuteReader();
                while (rd.Read()) cmbBatch.Items.Add(rd["batchName"].ToString());
                rd.Close();
                cmdR.CommandText = "select_all_semesterNames";
                rd = cmdR.ExecuteReader();
                while (rd.Read()) cmbSemester.Items.Add(rd["semesterName"].ToString());
                rd.Close();
                cmdR.CommandText = "select_feeType_all";
                rd = cmdR.ExecuteReader();
                while (rd.Read()) cmbFeeType.Items.Add(new DataItem(Int32.Parse(rd["feeTypeId"].ToString()), rd["feeType"].ToString()));
                rd.Close();
                cmbCourse.Items.Add("-Select One-"); cmbCourse.Text = "-Select One-";
                cmbBatch.Items.Add("-Select One-"); cmbBatch.Text = "-Select One-";
                cmbSemester.Items.Add("-Select One-"); cmbSemester.Text = "-Select One-";
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { if (rd != null) rd.Close(); }
        }

        /// <summary>
        /// With a class and a fee type chosen: the fee heads of the type to enter amounts for, and
        /// the class's instalment chart of the type (instalment, due date, total fee, fine, sfmId).
        /// </summary>
        private void showRates(object sender, EventArgs e)
        {
            SqlDataReader rd = null;
            try
            {
                g1.DataSource = null;
                g2.Rows.Clear();
                smId = "0";
                if (cmbCourse.Text.Equals("-Select One-") || cmbBatch.Text.Equals("-Select One-") ||
                    cmbSemester.Text.Equals("-Select One-") || cmbFeeType.SelectedItem == null) return;
                cmdR.CommandText = "select_smId_on_course_batchName_semName";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                smId = cmdR.ExecuteScalar().ToString();
                if (smId.Equals("0")) return;

                cmdR.CommandText = "select_fees_on_feeType";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFeeType", SqlDbType.VarChar).Value = cmbFeeType.Text;
                rd = cmdR.ExecuteReader();
                while (rd.Read()) g2.Rows.Add(rd["feeId"].ToString(), rd["fee"].ToString(), "0");
                rd.Close();

                cmdR.CommandText = "select_installmentChart_details";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                cmdR.Parameters.Add("@pDc", SqlDbType.SmallInt).Value = 2;
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = ((DataItem)cmbFeeType.SelectedItem).idField;
                DataTable t = new DataTable();
                new SqlDataAdapter(cmdR).Fill(t);
                g1.DataSource = t;
                // The second and super due dates and fines are saved equal to the first ones.
                for (int i = 4; i < g1.Columns.Count; i++) g1.Columns[i].Visible = false;
                txtInstalment_TextChanged(sender, e);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { if (rd != null) rd.Close(); }
        }

        /// <summary>
        /// An instalment the class already has is shown (due date, fine, amounts) and its sfmId kept in
        /// txtInstalment.Tag; a new one keeps what is typed, with Tag "0".
        /// </summary>
        private void txtInstalment_TextChanged(object sender, EventArgs e)
        {
            SqlDataReader rd = null;
            int instalment;
            txtInstalment.Tag = "0";
            try
            {
                if (smId.Equals("0") || !int.TryParse(txtInstalment.Text, out instalment)) return;
                cmdR.CommandText = "select_semFeeMaster_on_smId_instalment";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                cmdR.Parameters.Add("@pInstalment", SqlDbType.SmallInt).Value = instalment;
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = ((DataItem)cmbFeeType.SelectedItem).idField;
                rd = cmdR.ExecuteReader();
                if (!rd.Read()) return;
                txtInstalment.Tag = rd["sfmId"].ToString();
                dtpDueDate.Value = DateTime.ParseExact(rd["dueDate1"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                txtFine.Text = rd["fine1"].ToString();
                rd.Close();

                foreach (DataGridViewRow r in g2.Rows) r.Cells[2].Value = "0";
                cmdR.CommandText = "select_semFeeSub_on_sfmId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSfmId", SqlDbType.Int).Value = txtInstalment.Tag;
                rd = cmdR.ExecuteReader();
                while (rd.Read())
                {
                    foreach (DataGridViewRow r in g2.Rows)
                        if (r.Cells[0].Value.ToString().Equals(rd["feeId"].ToString())) r.Cells[2].Value = rd["feeAmount"].ToString();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { if (rd != null) rd.Close(); }
        }

        /// <summary>A row of the chart clicked: its instalment is shown for editing.</summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || smId.Equals("0")) return;
            txtInstalment.Text = g1.Rows[e.RowIndex].Cells["instalment"].Value.ToString();
        }

        /// <summary>
        /// Saves the instalment (add_edit_semFeeMaster adds it, or edits it and drops its fee lines)
        /// and then its fee lines, the amounts above 0.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int instalment;
            float fine, amount;
            if (smId.Equals("0") || !int.TryParse(txtInstalment.Text, out instalment) || instalment < 1 || !float.TryParse(txtFine.Text, out fine))
            {
                MessageBox.Show("Check * Compulsory Entries..", "[Compulsory Entries Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            SqlTransaction myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;
            try
            {
                cmdW.CommandText = "add_edit_semFeeMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSfmId", SqlDbType.SmallInt).Value = txtInstalment.Tag;
                cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                cmdW.Parameters.Add("@pInstalment", SqlDbType.SmallInt).Value = instalment;
                cmdW.Parameters.Add("@pDueDate1", SqlDbType.SmallDateTime).Value = dtpDueDate.Value.Date;
                cmdW.Parameters.Add("@pFine1", SqlDbType.Float).Value = fine;
                cmdW.Parameters.Add("@pDueDate2", SqlDbType.SmallDateTime).Value = dtpDueDate.Value.Date;
                cmdW.Parameters.Add("@pFine2", SqlDbType.Float).Value = fine;
                cmdW.Parameters.Add("@pSuperDate", SqlDbType.SmallDateTime).Value = dtpDueDate.Value.Date;
                cmdW.Parameters.Add("@pSuperFine", SqlDbType.Float).Value = fine;
                cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = ((DataItem)cmbFeeType.SelectedItem).idField;
                string sfmId = cmdW.ExecuteScalar().ToString();

                cmdW.CommandText = "add_semFeeSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSfmId", SqlDbType.Int).Value = sfmId;
                cmdW.Parameters.Add("@pFeeId", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pFeeAmount", SqlDbType.Float);
                foreach (DataGridViewRow r in g2.Rows)
                {
                    if (!float.TryParse(Convert.ToString(r.Cells[2].Value), out amount) || amount <= 0) continue;
                    cmdW.Parameters[1].Value = r.Cells[0].Value;
                    cmdW.Parameters[2].Value = amount;
                    cmdW.ExecuteNonQuery();
                }
                myTrans.Commit();
                MessageBox.Show("OK..");
                showRates(sender, e);
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Deletes the instalment shown, with its fee lines and the students' own rates of it.</summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtInstalment.Tag.ToString().Equals("0"))
            {
                MessageBox.Show("Check * Compulsory Entries..", "[Compulsory Entries Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show("Are you sure?", lblInstalment.Text.Replace("*", "") + " " + txtInstalment.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                cmdW.Transaction = null;
                cmdW.CommandText = "delete_semFeeMaster_on_sfmId";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSfmId", SqlDbType.Int).Value = txtInstalment.Tag;
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK, Removed Successfuly");
                showRates(sender, e);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
