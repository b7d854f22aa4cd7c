/*
 * Collects one receipt for a student and fee type. Load prepares two stored-procedure commands on
 * the shared connection, reads the amount format and fee types, and proposes the next receipt
 * number. Show finds the student, the last instalment paid and the carried balance, then asks for
 * the due of each applicable fee head in every later instalment, filling the grid, the 'up to'
 * list and the dues list. Choosing an instalment sums those dues and fetches the fine, and
 * calcBalance derives total and balance from the boxes. Save writes the source, master and fee
 * lines in one transaction and advances the receipt number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Fee collection: a student's fee of one fee type. Opened from the menu (Tag "menu"), with no
    /// Tag (DivisionAllotment), Tag "usrNo;feeType;pending" (FeePendancyList, the student shown at
    /// once) or "inner" (help page). It lists the instalments the student has not paid with their
    /// due, and saves a receipt for the instalments paid up to the one chosen (fee due, fine, old
    /// balance, less and paid) in feePaymentMaster, its fee lines in feePaymentSub.
    /// </summary>
    public partial class FeeCollection : Form
    {
        /// <summary>
        /// Reads go through cmdR and writes through cmdW; only cmdW is given the save transaction.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        /// <summary>
        /// Format for every amount shown: two decimals, or three when the registry entry read at
        /// load is not '1'.
        /// </summary>
        private string fmtStr = "{0:0.00}";
        /// <summary>
        /// Set by btnShow_Click from the student found; studId empty means no student is loaded,
        /// and btnSave_Click then refuses to save.
        /// </summary>
        private string studId = "", amId = "0", smId = "0", divisionId = "0";
        /// <summary>
        /// The last instalment already paid for this fee type; the receipt covers paidUpto + 1 up
        /// to the instalment chosen.
        /// </summary>
        private int paidUpto = 0;
        /// <summary>
        /// The fine computed for the chosen range; it is saved as the fine due while the fine box
        /// holds the fine actually charged.
        /// </summary>
        private float fineDue = 0;
        // The fee lines of the unpaid instalments: [0] instalment, [1] feeId, [2] amount.
        private List<string[]> dues = new List<string[]>();

        public FeeCollection()
        {
            InitializeComponent();
        }

        private void FeeCollection_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            SqlDataReader rd = null;
            try
            {
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "paisaHas2DigitsOnly";
                // A value of "1" gives two decimals, anything else three.
                fmtStr = cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                cmdR.CommandText = "select_feeType_all";
                cmdR.Parameters.Clear();
                rd = cmdR.ExecuteReader();
                while (rd.Read()) cmbFeeType.Items.Add(new DataItem(Int32.Parse(rd["feeTypeId"].ToString()), rd["feeType"].ToString()));
                rd.Close();
                // The proposed number comes from the location's receipt counter, which only moves
                // when a receipt is saved.
                txtEntryNo.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                // For a Tag ending ";pending", the first part goes in the number box and the fee
                // type is matched by dataField against the second part; the student is shown only
                // if a type matched.
                if (Tag != null && Tag.ToString().EndsWith(";pending"))
                {
                    txtUsrNo.Text = Tag.ToString().Split(';')[0];
                    foreach (DataItem d in cmbFeeType.Items)
                        if (d.dataField.Equals(Tag.ToString().Split(';')[1])) cmbFeeType.SelectedItem = d;
                    if (cmbFeeType.SelectedItem != null) btnShow_Click(sender, e);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { if (rd != null) rd.Close(); }
        }

        /// <summary>
        /// The student of the number typed, and for the fee type: the instalments after the last one
        /// paid with their due (per fee head, the student's own rate or else the class's), the one due
        /// by the date picked as the default to pay up to, and the balance the student's last receipt
        /// of this class left.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            SqlDataReader rd = null;
            List<string> feeIds = new List<string>();
            int paying = 0;
            float amount, total, oldBalance = 0;
            // Results of an earlier show are cleared first, so a failed or refused lookup leaves
            // no student loaded and Save refuses to run.
            g1.Rows.Clear(); cmbUpto.Items.Clear(); dues.Clear();
            studId = ""; lblStudent.Text = "";
            txtPrincipal.Text = ""; txtFine.Text = ""; txtOldBalance.Text = ""; txtTotal.Text = ""; txtLess.Text = ""; txtPaid.Text = ""; txtBalance.Text = "";
            if (txtUsrNo.Text.Trim().Equals("") || cmbFeeType.SelectedItem == null)
            {
                MessageBox.Show("Check * Compulsory Entries..", "[Compulsory Entries Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int typeId = ((DataItem)cmbFeeType.SelectedItem).idField;
            try
            {
                cmdR.CommandText = "select_admissionMasterDetails_in_usrNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                rd = cmdR.ExecuteReader();
                // No row, or a row without amId, means no admission for that number.
                if (!rd.Read() || rd["amId"] == DBNull.Value)
                {
                    rd.Close();
                    MessageBox.Show(lblUsrNo.Text.Replace("*", "") + " " + txtUsrNo.Text + " Not Found..", "[Check * Compulsory Entries..]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                studId = rd["studId"].ToString(); amId = rd["amId"].ToString(); smId = rd["smId"].ToString(); divisionId = rd["divisionId"].ToString();
                // newAdmn "Y" selects the cfns flag when the fee heads are filtered below,
                // anything else the cfos flag.
                bool newAdm = rd["newAdmn"].ToString().Equals("Y");
                lblStudent.Text = rd["student"].ToString() + ", " + rd["semestername"].ToString() + " " + rd["division"].ToString();
                rd.Close();

                cmdR.CommandText = "get_fee_due_details_on_feeType";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pStudId", SqlDbType.Int).Value = studId;
                cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = typeId;
                rd = cmdR.ExecuteReader();
                // Only the first row is read: paidUpto is the last instalment paid and paying the
                // one due by the picked date.
                rd.Read();
                paidUpto = int.Parse(rd["paidUpto"].ToString());
                paying = int.Parse(rd["paying"].ToString());
                rd.Close();

                cmdR.CommandText = "get_last_suspense_on_studId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pStudId", SqlDbType.Int).Value = studId;
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = typeId;
                rd = cmdR.ExecuteReader();
                // The carried balance is used only when that last receipt was for the student's
                // current smId; otherwise it stays 0.
                if (rd.Read() && rd["smId"].ToString().Equals(smId)) oldBalance = float.Parse(rd["suspense"].ToString());
                rd.Close();

                // The fee heads of the type that apply to the student, as the pending list counts
                // them (cfns for a new admission, cfos for others; the old balance fee left out).
                string oldBalanceFeeId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='oldBalanceFeeId'");
                cmdR.CommandText = "select_fees_on_feeType";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFeeType", SqlDbType.VarChar).Value = cmbFeeType.Text;
                rd = cmdR.ExecuteReader();
                while (rd.Read())
                    if (!rd["feeId"].ToString().Equals(oldBalanceFeeId) && rd[newAdm ? "cfns" : "cfos"].ToString().Equals("Y")) feeIds.Add(rd["feeId"].ToString());
                rd.Close();

                cmdR.CommandText = "select_installmentChart_details";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                cmdR.Parameters.Add("@pDc", SqlDbType.SmallInt).Value = 2;
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = typeId;
                DataTable chart = new DataTable();
                new SqlDataAdapter(cmdR).Fill(chart);

                cmdR.CommandText = "fee_due_on_amId_instalment_feeType_feeId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pAmId", SqlDbType.Int).Value = amId;
                cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = typeId;
                // Instalment and fee id are added without values and filled by position (3 and 4)
                // for each call in the loop.
                cmdR.Parameters.Add("@pInstalment", SqlDbType.SmallInt);
                cmdR.Parameters.Add("@pFeeId", SqlDbType.SmallInt);
                foreach (DataRow c in chart.Rows)
                {
                    // Instalments already paid are skipped, so the grid and the 'up to' list start
                    // after paidUpto.
                    if (int.Parse(c["instalment"].ToString()) <= paidUpto) continue;
                    total = 0;
                    cmdR.Parameters[3].Value = c["instalment"];
                    foreach (string feeId in feeIds)
                    {
                        cmdR.Parameters[4].Value = feeId;
                        // The procedure answers "caption;amount".
                        amount = float.Parse(cmdR.ExecuteScalar().ToString().Split(';')[1]);
                        // Heads with no positive due get no entry in dues and so no fee line on
                        // save; an instalment whose heads are all zero still gets a grid row with
                        // total 0.
                        if (amount <= 0) continue;
                        // Amounts are kept as text and parsed back when summed and when saved.
                        dues.Add(new string[] { c["instalment"].ToString(), feeId, amount.ToString() });
                        total += amount;
                    }
                    g1.Rows.Add(c["instalment"].ToString(), c["duedate"].ToString(), string.Format(fmtStr, total));
                    cmbUpto.Items.Add(c["instalment"].ToString());
                }
                txtOldBalance.Text = string.Format(fmtStr, oldBalance);
                if (cmbUpto.Items.Count > 0)
                    cmbUpto.SelectedIndex = Math.Min(Math.Max(paying - paidUpto, 1), cmbUpto.Items.Count) - 1;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { if (rd != null) rd.Close(); }
        }

        /// <summary>The fee due and the fine for the instalments after the last paid up to the one chosen.</summary>
        private void cmbUpto_SelectedIndexChanged(object sender, EventArgs e)
        {
            float principal = 0;
            try
            {
                foreach (string[] d in dues)
                    if (int.Parse(d[0]) <= int.Parse(cmbUpto.Text)) principal += float.Parse(d[2]);
                cmdR.CommandText = "fine_due_on_smId_instalment";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                // The fine range is the same span of instalments whose dues were just summed.
                cmdR.Parameters.Add("@pFromInstalment", SqlDbType.SmallInt).Value = paidUpto + 1;
                cmdR.Parameters.Add("@pToInstalment", SqlDbType.SmallInt).Value = cmbUpto.Text;
                cmdR.Parameters.Add("@pStudId", SqlDbType.Int).Value = studId;
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = ((DataItem)cmbFeeType.SelectedItem).idField;
                fineDue = float.Parse(cmdR.ExecuteScalar().ToString());
                txtPrincipal.Text = string.Format(fmtStr, principal);
                txtFine.Text = string.Format(fmtStr, fineDue);
                // Choosing an instalment again resets less to 0 and paid to the new total,
                // replacing any earlier edit of those boxes.
                txtLess.Text = string.Format(fmtStr, 0);
                calcBalance(sender, e);
                txtPaid.Text = txtTotal.Text;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>Total = fee due + fine + old balance; balance = total - less - paid.</summary>
        private void calcBalance(object sender, EventArgs e)
        {
            float principal, fine, oldBalance, less, paid;
            // A box that does not parse counts as 0, so empty or partly typed entries never throw
            // here. Example: fee due 1200, fine 50, old balance 100, less 20, paid 1000 give total
            // 1350 and balance 330.
            float.TryParse(txtPrincipal.Text, out principal); float.TryParse(txtFine.Text, out fine);
            float.TryParse(txtOldBalance.Text, out oldBalance); float.TryParse(txtLess.Text, out less); float.TryParse(txtPaid.Text, out paid);
            txtTotal.Text = string.Format(fmtStr, principal + fine + oldBalance);
            txtBalance.Text = string.Format(fmtStr, principal + fine + oldBalance - less - paid);
        }

        /// <summary>
        /// Saves the receipt: its sources row, feePaymentMaster for the instalments after the last paid
        /// up to the one chosen, and their fee lines in feePaymentSub; the receipt number is kept.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            float fine, less, paid, principal, oldBalance;
            // Paid, fine and less must parse; fee due and old balance are taken from their boxes
            // below and count as 0 if empty.
            if (studId.Equals("") || cmbUpto.SelectedItem == null || txtEntryNo.Text.Trim().Equals("") || !float.TryParse(txtPaid.Text, out paid)
                || !float.TryParse(txtFine.Text, out fine) || !float.TryParse(txtLess.Text, out less))
            {
                MessageBox.Show("Check * Compulsory Entries..", "[Compulsory Entries Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            float.TryParse(txtPrincipal.Text, out principal); float.TryParse(txtOldBalance.Text, out oldBalance);
            int upto = int.Parse(cmbUpto.Text);
            // Read before the transaction begins and passed to the master as @pPmId.
            string pmId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='feeViaAccId'");
            // SqlClient requires every command run on a connection with an open transaction to
            // carry that transaction, so cmdR must not run until commit or rollback.
            SqlTransaction myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;
            try
            {
                cmdW.CommandText = "add_edit_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Rcpt No:" + txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // Source id 0 asks for a new row; the id it returns links the master and its fee
                // lines.
                string srcId = cmdW.ExecuteScalar().ToString();

                cmdW.CommandText = "add_edit_feePaymentMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = studId;
                cmdW.Parameters.Add("@pPaymentDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                cmdW.Parameters.Add("@pFineDue", SqlDbType.Float).Value = fineDue;
                cmdW.Parameters.Add("@pFinePaid", SqlDbType.Float).Value = fine;
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = less;
                cmdW.Parameters.Add("@pTotalPaid", SqlDbType.Float).Value = paid;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                // Suspense is recomputed from the parsed values rather than taken from the balance
                // box, with the same formula as calcBalance.
                cmdW.Parameters.Add("@pSuspense", SqlDbType.Float).Value = principal + fine + oldBalance - less - paid;
                cmdW.Parameters.Add("@pPrincipalDue", SqlDbType.Float).Value = principal;
                cmdW.Parameters.Add("@pSmId", SqlDbType.Int).Value = smId;
                cmdW.Parameters.Add("@pInstalmentFrom", SqlDbType.SmallInt).Value = paidUpto + 1;
                cmdW.Parameters.Add("@pInstalmentTo", SqlDbType.SmallInt).Value = upto;
                cmdW.Parameters.Add("@pDivisionId", SqlDbType.SmallInt).Value = divisionId;
                cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = ((DataItem)cmbFeeType.SelectedItem).idField;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "NA";
                cmdW.Parameters.Add("@pOldBalance", SqlDbType.Float).Value = oldBalance;
                cmdW.Parameters.Add("@pPmId", SqlDbType.SmallInt).Value = pmId;
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "Y";
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "add_feePaymentSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pInstalment", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pFeeId", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pFeeAmount", SqlDbType.Float);
                foreach (string[] d in dues)
                {
                    // Only lines of instalments up to the chosen one are written, matching the fee
                    // due that was summed.
                    if (int.Parse(d[0]) > upto) continue;
                    cmdW.Parameters[1].Value = d[0];
                    cmdW.Parameters[2].Value = d[1];
                    cmdW.Parameters[3].Value = float.Parse(d[2]);
                    cmdW.ExecuteNonQuery();
                }

                cmdW.CommandText = "update_entryNo_on_locationId";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "receiptNo";
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // The receipt number is stored inside the same transaction, so a rollback leaves
                // the counter unchanged and the same number is offered again.
                cmdW.ExecuteNonQuery();
                myTrans.Commit();
                MessageBox.Show("OK..");
                // After commit the next number is fetched and the student is reloaded from the
                // database for the next receipt.
                txtEntryNo.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                btnShow_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Any failure undoes every write of this receipt, including the source row and the
                // counter.
                myTrans.Rollback();
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
