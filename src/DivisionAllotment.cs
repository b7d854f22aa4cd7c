/*
 * Lets a user assign divisions, class numbers, tuition/term fee rates and van fees to the students
 * listed in g1, and keep per-student installment fee amounts in g22 for the admission selected in
 * g2. Clicking a grid row copies its cells into editor controls, and the KeyUp and
 * SelectedIndexChanged handlers copy edits back into the current row, so the grids hold pending
 * data until a save button is pressed. btnAdd_Click writes g1 rows through a stored procedure on
 * cmdW inside one transaction on DbModule.con. btnSubmit_Click replaces the student-specific
 * installment rows in one batch on cmdT. fillSubEntries2 reads the admission id from g2's current
 * row, so that row must be selected first. g1_CellClick and cmbDivision2_SelectedIndexChanged
 * share the formLoaded flag, which stops loading a row from writing back into it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace School
{
    public partial class DivisionAllotment : Form
    {
        /// <summary>
        /// Handles both btnAdd, which saves every row, and btnAddSingle, which saves only the
        /// current row, as the sender checks below show. Validation and the confirmation come
        /// before any database work, so a failed check leaves nothing to roll back.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string msg = "";
            SqlDataReader dr = null;
            DataGridViewRow row;
            int i = 0;
            int j = 0;
            // smId stays 0 when the semester lookup finds no row or fails, and 0 is then sent as
            // @pSmId.
            int smId = 0;
            // res holds the last stored procedure result; starting at "Y" lets the checks after
            // the loop tell "no row sent" apart from a refused row.
            string res = "Y";

            // All three combos need a real choice; the message names all three labels, with their
            // asterisks stripped, whichever one is missing.
            if (cmbCourse.Text.Equals("-Select One-") ||
                   cmbBatch.Text.Equals("-Select One-") || cmbSemester.Text.Equals("-Select One-"))
            {
                msg = lblSemester.Text.Replace("*", "") + "/" + lblBatch.Text.Replace("*", "") + 
                    "/" + lblCourse.Text.Replace("*", "") + " Missing !!";

                MessageBox.Show(msg, "Check * Compulsory Entries..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The Tag values on txtTfRate and btnNewBus carry the fee ids sent as @pTermFeeId and
            // @pVanFeeId; "0" means no id was set, so saving stops here.
            if (txtTfRate.Tag.ToString().Equals("0") || btnNewBus.Tag.ToString().Equals("0"))
            {
                msg = "[Tuition/Term Fee] OR [Bus/Van Fee] not Correctly Selected in Settings->School Settings Page..";               
                MessageBox.Show(msg, "[Inccorect data Entry!]", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The question is asked only when askB4SavingSchool is set; answering No exits before
            // the transaction opens.
            if (askB4SavingSchool &&
            MessageBox.Show("Continue with Saving?", "[Individual Details]",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            #region smid
            try
            {
                // Reads smId with cmdR from the course, batch and semester names, using only the
                // first row returned. Any exception here is ignored and the save goes on with smId
                // 0.
                cmdR.CommandText = "select_semesterMaster_all_on_course_batchName_semName";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                dr = cmdR.ExecuteReader();
                if (dr.Read())
                {
                    smId = dr["smId"] != DBNull.Value ? int.Parse(dr["smId"].ToString()) : 0;
                }
                dr.Close();
            }
            catch (Exception ex2) { }
            #endregion
            #region save
            // One transaction covers all rows, so a refused row or an exception undoes the rows
            // already written in this click.
            SqlTransaction trn = DbModule.con.BeginTransaction();
            cmdW.Transaction = trn;
            try
            {
                cmdW.CommandText = "edit_admissionMaster_on_division_allotment";
                cmdW.Parameters.Clear();
                // Parameters 0 to 4 are set per row by position in the loop below, so these five
                // Add calls must stay first and keep this order.
                cmdW.Parameters.Add("@pAmId", SqlDbType.SmallInt); //0
                cmdW.Parameters.Add("@pDivision", SqlDbType.VarChar); //1
                cmdW.Parameters.Add("@pClassNo", SqlDbType.SmallInt); //2
                cmdW.Parameters.Add("@pTfRate", SqlDbType.Float); //3
                cmdW.Parameters.Add("@pVanFee", SqlDbType.Float); //4
                cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                // @pNormal is "Y" only when the form's Tag is "normal"; any other Tag, including
                // "vanFee", sends "N".
                cmdW.Parameters.Add("@pNormal", SqlDbType.Char).Value = (this.Tag.ToString().Equals("normal")) ? "Y" : "N";
                cmdW.Parameters.Add("@pTermFeeId", SqlDbType.SmallInt).Value = txtTfRate.Tag.ToString();
                cmdW.Parameters.Add("@pVanFeeId", SqlDbType.SmallInt).Value = btnNewBus.Tag.ToString();
                // The loop stops one short of the row count, so the last row of g1 is never sent.
                for (i = 0; i < g1.Rows.Count - 1; i++)
                {
                    // For any sender other than btnAdd the current row is used on every pass;
                    // btnAddSingle leaves the loop after its first sent row.
                    if (sender == btnAdd)
                    {
                        row = g1.Rows[i];
                    }
                    else
                    {
                        row = g1.CurrentRow;
                    }
                    // A row is sent when the form's Tag is "vanFee"; otherwise it is sent only
                    // when its dv cell has text.
                    if (this.Tag.ToString().Equals("vanFee") || row.Cells[dv].Value.ToString().Length > 0)
                    {
                        // Placeholders are mapped before sending: "-Select One-" becomes "NA", and
                        // blank class number, rate or fee cells become "0".
                        cmdW.Parameters[0].Value = row.Cells[aih].Value.ToString();
                        cmdW.Parameters[1].Value = row.Cells[dv].Value.ToString().Equals("-Select One-") ? "NA" : row.Cells[dv].Value.ToString();
                        cmdW.Parameters[2].Value = row.Cells[cl].Value.ToString().Equals("") ? "0" : row.Cells[cl].Value.ToString();
                        cmdW.Parameters[3].Value = row.Cells[tf].Value.ToString().Equals("") ? "0" : row.Cells[tf].Value.ToString();
                        cmdW.Parameters[4].Value = row.Cells[vf].Value.ToString().Equals("") ? "0" : row.Cells[vf].Value.ToString();
                        // The scalar result is turned into a string. "N" means the row was
                        // refused, and the length of the result is used after the loop to pick the
                        // note shown. A null result throws here and lands in the catch, which
                        // rolls back.
                        res = cmdW.ExecuteScalar().ToString();
                        // j counts the rows sent, including a refused one.
                        j++;
                        // On "N" the transaction is rolled back at once and the loop ends. Both
                        // branches after the loop test for "N", so neither Commit nor a second
                        // Rollback runs.
                        if (res == "N")
                        {
                            msg = "Duplicate Class No: " + row.Cells[cl].Value.ToString() + " [0 as Class# not Valid]";
                            trn.Rollback();
                            MessageBox.Show(msg, "[Duplicate/Invalid Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        if (sender == btnAddSingle)
                        {
                            break;
                        }
                    }
                }
                // Commit needs at least one row sent and no refusal. A one-character result such
                // as "Y" gives the firm note, and a longer result gives the conditional wording.
                if (!res.Equals("N") && j > 0)
                {
                    trn.Commit();
                    msg = (res.Length < 2) ? "Installment-wise Entries Exist, so Rates not Affected" : "If, Installment-wise Entries Exist, then Rates not Affected";
                    MessageBox.Show("OK, Data Recorded Succesfully of " + j + " Student[s]..\nNOTE: " + msg,
                  "[Individual Details]",MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (!res.Equals("N") && j == 0)
                {
                    // With no row sent the transaction is rolled back, and the user is asked to
                    // choose the lblDivision2 value for the student.
                    trn.Rollback();
                    msg = "In Division Allotment Page Select " + lblDivision2.Text.Replace("*", "") + " against the Student";
                    MessageBox.Show("No, Data Recorded..\n" + msg, "[Invalid Data Entry!!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                trn.Rollback();
                msg = ex.Message.ToString();
                // Errors whose text mentions "subquery" are replaced with advice about a fee
                // listed under more than one fee type; other errors are shown as they are.
                if (ex.Message.ToLower().Contains("subquery"))
                {
                    msg = "[Tuition/Term Fee] OR [Bus/Van Fee] appearing in Different Fee Types concurrently\n[Solution: See Fee Heads->Ensure One Fee Appearing under only SINGLE FEE TYPE, except OLD BALANCE]";
                }
                MessageBox.Show(msg, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
        /// <summary>
        /// Selects the g2 row with the same index as the current g1 row, switches to the second tab
        /// and loads installment fees for that row's un value. g2.CurrentCell must be set first,
        /// because fillSubEntries2 reads the admission id from g2's current row. Any exception,
        /// such as having no current row, is ignored.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            try
            {
                string usrNo = g1.CurrentRow.Cells[un].Value.ToString();
                g2.CurrentCell = g2.Rows[g1.CurrentRow.Index].Cells[un];
                tabControl1.SelectedIndex = 1;
                fillSubEntries2(usrNo);
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Fills the editor controls from the clicked g1 row and focuses the editor for the clicked
        /// column.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // formLoaded is cleared while the controls are filled, so setting cmbDivision2.Text
            // does not make cmbDivision2_SelectedIndexChanged write back into the grid. It is set
            // true again after the try, even when an exception is ignored.
            formLoaded = false;
            try
            {
                // Rows whose sl cell is blank are skipped, and the editors keep their contents.
                if (g1.RowCount > 0 && g1.CurrentRow.Cells[sl].Value.ToString() != "")
                {
                    // The division combo is reset first, so a row with a blank dv cell does not
                    // show the previous row's value. The other editors keep their old text when
                    // their cell is blank.
                    cmbDivision2.Text = "-Select One-";
                    if (g1.CurrentRow.Cells[dv].Value.ToString() != "")
                    {
                        cmbDivision2.Text = g1.CurrentRow.Cells[dv].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[sl].Value.ToString() != "")
                    {
                        txtSlNo.Text = g1.CurrentRow.Cells[sl].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[un].Value.ToString() != "")
                    {
                        txtUsrNo.Text = g1.CurrentRow.Cells[un].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[sn].Value.ToString() != "")
                    {
                        txtStudent.Text = g1.CurrentRow.Cells[sn].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[sx].Value.ToString() != "")
                    {
                        txtGender.Text = g1.CurrentRow.Cells[sx].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[db].Value.ToString() != "")
                    {
                        txtDob.Text = g1.CurrentRow.Cells[db].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[cl].Value.ToString() != "")
                    {
                        txtClassNo.Text = g1.CurrentRow.Cells[cl].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[tf].Value.ToString() != "")
                    {
                        txtTfRate.Text = g1.CurrentRow.Cells[tf].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[mb].Value.ToString() != "")
                    {
                        txtMobile.Text = g1.CurrentRow.Cells[mb].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[vf].Value.ToString() != "")
                    {
                        txtVanFee.Text = g1.CurrentRow.Cells[vf].Value.ToString();
                    }
                    // For example, a row with sl 12 labels the button "OK [S# 12]".
                    btnAddSingle.Text = "OK" +" [S# " + txtSlNo.Text + "]";
                    // clickedAmId keeps the aih cell of the clicked row for other members to use.
                    clickedAmId = g1.CurrentRow.Cells[aih].Value.ToString();

                    // The editor for the clicked column gets focus, so the user can type into it
                    // at once.
                    if (e.ColumnIndex == dv)
                    {
                        cmbDivision2.Focus();
                    }
                    else if (e.ColumnIndex == cl)
                    {
                        txtClassNo.Focus();
                    }
                    else if (e.ColumnIndex == tf)
                    {
                        txtTfRate.Focus();
                    }    
                }
            }
            catch (Exception ex) { }
            formLoaded = true;
        }
        /// <summary>
        /// Shared KeyUp handler that writes the editor's text into the matching cell of the current
        /// g1 row on each key release, the reverse of g1_CellClick. Text changed by code, such as
        /// the reformatting in txtClassNo_Leave, raises no KeyUp and so is not copied.
        /// </summary>
        private void txtAdmnNo_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtClassNo)
                {
                    g1.CurrentRow.Cells[cl].Value = txtClassNo.Text;
                }
                else if (sender == txtTfRate)
                {
                    g1.CurrentRow.Cells[tf].Value = txtTfRate.Text;
                }
                else if (sender == txtVanFee)
                {
                    g1.CurrentRow.Cells[vf].Value = txtVanFee.Text;
                }
  
            }
            catch (Exception ex) { }
                 
        }
        /// <summary>
        /// Copies the chosen division into the current g1 row.
        /// </summary>
        private void cmbDivision2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only changes the user makes are copied; while g1_CellClick fills the editors,
            // formLoaded is false and this handler does nothing.
            if (formLoaded)
            {
                try
                {
                    g1.CurrentRow.Cells[dv].Value = cmbDivision2.Text;
                    // The button shows the division that btnAll_Click will apply, for example "All
                    // [B]".
                    btnAll.Text = "All [" + cmbDivision2.Text + "]";
                }
                catch (Exception ex) { }
            }
        }
        /// <summary>
        /// Shared KeyPress filter. The fee and rate boxes listed accept digits, backspace
        /// (character 8) and a single decimal point. txtClassNo accepts only digits and backspace.
        /// Setting Handled drops the key, and a box not listed here gets no filtering from this
        /// handler.
        /// </summary>
        private void txtVanFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtFee5)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtFee5.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        // A point is dropped when the box already holds one; with "12.5" in the
                        // box, typing "." is rejected.
                        e.Handled = true;
                    }

                }
                else if (sender == txtFee2)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtFee2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }

                }     
                else if (sender == txtTfRate)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtTfRate.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtFee)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtFee.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }

                }
                else if (sender == txtFee4)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtFee4.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }

                }
                else if (sender == txtFee6)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtFee6.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }

                }
                else if (sender == txtFee7)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtFee7.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }

                }
                else if (sender == txtVanFee)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                    }
                    else if (txtVanFee.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }

                }  
                else if (sender == txtClassNo)
                {
                    // The class number accepts no decimal point.
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Copies cmbDivision2's text into the dv cell of every g1 row except the last. Nothing is
        /// saved until btnAdd is clicked, and any error is shown in a plain message box.
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            int i = 0;
            DataGridViewRow row;
            try
            {
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    row = g1.Rows[i];
                    row.Cells[dv].Value = cmbDivision2.Text;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Loads g22 with one row per installment for the admission in g2's current row and the fee
        /// type chosen in cmbFeeType. Each fee amount goes into the column whose lblFee label Tag
        /// holds that fee id. Nothing happens for an empty usrNo, and any exception is ignored,
        /// leaving g22 filled as far as it got.
        /// </summary>
        private void fillSubEntries2(string usrNo)
        {
            string q = "";
            int instCounter = 0;
            SqlDataReader r = null;
            DataGridViewRow row = null;
            string res = "0";
            string amId = "0";
            bool dataOnIrp = false;
            try
            {
                if (!usrNo.Equals(""))
                {
                    int i = 0;

                    // Every cell of the existing rows except the last is blanked first, so values
                    // from the previous student do not remain.
                    for (i = 0; i < g22.RowCount - 1; i++)
                    {
                        row = g22.Rows[i];
                        for (int j = 0; j < g22.ColumnCount; j++)
                        {
                            row.Cells[j].Value = "";
                        }
                    }
                    // The usrNo goes into the filter text with each single quote doubled, as SQL
                    // string literals require.
                    res = DbModule.getSingleFieldT("studentMaster", "smId", "usrNo='" + usrNo.Replace("'", "''") + "'");
                    amId = g2.CurrentRow.Cells[aih].Value.ToString();
                    DataItem di2 = (DataItem)cmbFeeType.SelectedItem;
                    string typeId = di2.idField.ToString();
                    // The first half of the UNION returns class-level installment rates tagged
                    // 'sm'. Its CASE tests keep only fees flagged cfns when newadmn is 'Y', or
                    // cfos when it is 'N'; a CASE with no match gives NULL, so the other test
                    // fails. The second half returns student-specific rates tagged 'sb' with their
                    // saved remarks. Sorting by instalment and then irpORsrp puts any 'sb' row of
                    // an installment before its 'sm' rows.
                    q = @"select sm.instalment,'sm' 'irpORsrp',sb.feeId,fee,feeamount,'From Installment Rates Page' 'remarks','R' 'rms' from semFeeMaster sm" +
                    " join semFeeSub sb on sm.sfmId=sb.sfmId join fees f on sb.feeId=f.feeId join admissionMaster am on sm.smId=am.smId" +
                    " where sm.smId=@pSmId and sm.typeId=@pTypeId and am.amId=@pAmId" +
                    " and (f.cfns=case when am.newadmn='Y' then 'Y' end or f.cfos=case when am.newadmn='N' then 'Y' end) UNION " +
                    "select sb.instalment,'sb' 'irpORsrp',sb.feeId,fee,feeamount,sb2.remarks,sb.rms from semFeeStudentSub sb join fees f on sb.feeId=f.feeId" +
                    " left join semFeeStudentSub2 sb2 on sb.amId=sb2.amId and sb.typeId=sb2.typeId where sb.amId=@pAmId and sb.typeId=@pTypeId order by instalment,irpORsrp";
                    cmdT.CommandText = q;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@pSmId", res);
                    cmdT.Parameters.AddWithValue("@pTypeId", typeId);
                    cmdT.Parameters.AddWithValue("@pAmId", amId);
                    r = cmdT.ExecuteReader();
                    // i is the index of the g22 row being filled; it starts at -1 so the first
                    // installment lands in row 0.
                    i = -1;
                    // Fifty rows are made ready before reading, so at most 50 installments can be
                    // shown.
                    g22.RowCount = 50;
                    while (r.Read())
                    {
                        // A new installment starts a new row and moves the counter up by one.
                        // Installments are expected to run 1, 2, 3 without gaps, because fees are
                        // placed only when the counter equals the row's instalment.
                        if (instCounter < int.Parse(r["instalment"].ToString()))
                        {
                            instCounter++;
                            i++;
                            row = g22.Rows[i];
                            row.Cells[im].Value = r["instalment"].ToString();

                            // The source of an installment's first row decides which source fills
                            // it. If a student-specific 'sb' row comes first, the class-level 'sm'
                            // rows for that installment are skipped, so saved student rates
                            // replace class rates installment by installment.
                            dataOnIrp = r["irpORsrp"].ToString().Equals("sb");
                            row.Cells[rm].Value = r["remarks"].ToString();
                        }
                        if ((dataOnIrp && r["irpORsrp"].ToString().Equals("sb")) || (!dataOnIrp && r["irpORsrp"].ToString().Equals("sm")))
                        {
                            if (instCounter == int.Parse(r["instalment"].ToString()))
                            {
                                // A fee id that matches none of the seven label tags is not shown.
                                if (lblFee.Tag.ToString().Equals(r["feeId"].ToString()))
                                {
                                    row.Cells[f1].Value = r["feeamount"].ToString();
                                }
                                else if (lblFee2.Tag.ToString().Equals(r["feeId"].ToString()))
                                {
                                    row.Cells[f2].Value = r["feeamount"].ToString();
                                }
                                else if (lblFee3.Tag.ToString().Equals(r["feeId"].ToString()))
                                {
                                    row.Cells[f3].Value = r["feeamount"].ToString();
                                }
                                else if (lblFee4.Tag.ToString().Equals(r["feeId"].ToString()))
                                {
                                    row.Cells[f4].Value = r["feeamount"].ToString();
                                }
                                else if (lblFee5.Tag.ToString().Equals(r["feeId"].ToString()))
                                {
                                    row.Cells[f5].Value = r["feeamount"].ToString();
                                }
                                else if (lblFee6.Tag.ToString().Equals(r["feeId"].ToString()))
                                {
                                    row.Cells[f6].Value = r["feeamount"].ToString();
                                }
                                else if (lblFee7.Tag.ToString().Equals(r["feeId"].ToString()))
                                {
                                    row.Cells[f7].Value = r["feeamount"].ToString();
                                }
                            }
                        }
                    }
                    r.Close();
                    // RowCount becomes the filled rows plus one trailing row. Installments 1 to 3
                    // leave i at 2 and RowCount at 4; with no data, i stays -1 and one row
                    // remains.
                    g22.RowCount = i + 2;
                }
            }
            catch (Exception ex) { }
        }
        private void button8_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Replaces the saved student-specific fee rows for the admission in g2's current row and
        /// the chosen fee type with the amounts in g22, in one transaction on cmdT. Everything runs
        /// as one batch: the two deletes first, then one insert per installment and fee column,
        /// then one remarks insert.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            DataGridViewRow row;
            string amId = "0";
            string instalment = "0";
            string fee = "0";
            string qt = "";
            string remarks = "";
            string crud = "";
            string typeId = "0";

            #region trn
            SqlTransaction trn = DbModule.con.BeginTransaction();
            cmdT.Transaction = trn;
            try
            {
                DataItem di2 = (DataItem)cmbFeeType.SelectedItem;
                typeId = di2.idField.ToString();
                amId = g2.CurrentRow.Cells[aih].Value.ToString();
                // Parameters are cleared once and then added while the batch text is built.
                // addInstalmentFee adds more, so every name used in the text exists before
                // ExecuteNonQuery.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pAmId", amId);
                cmdT.Parameters.AddWithValue("@pTypeId", typeId);
                // @pFeeId1 to @pFeeId7 take the fee ids from the label Tags and are shared by
                // every insert for that column.
                cmdT.Parameters.AddWithValue("@pFeeId1", lblFee.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pFeeId2", lblFee2.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pFeeId3", lblFee3.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pFeeId4", lblFee4.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pFeeId5", lblFee5.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pFeeId6", lblFee6.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pFeeId7", lblFee7.Tag.ToString());
                crud = "delete from semFeeStudentSub where amId=@pAmId and typeId=@pTypeId" +
                   ";delete from semFeeStudentSub2 where amId=@pAmId and typeId=@pTypeId;";
                // Rows with a blank installment cell are skipped. Every other row gets its own
                // installment parameter named by its index; row 0 gives @pInst0.
                for (int i = 0; i <= g22.Rows.Count - 1; i++)
                {
                    row = g22.Rows[i];
                    if (row.Cells[im].Value != null && !row.Cells[im].Value.ToString().Equals(""))
                    {
                        instalment = row.Cells[im].Value.ToString();
                        cmdT.Parameters.AddWithValue("@pInst" + i, instalment);
                        // A blank cell counts as 0. An insert is added only when the column's
                        // label Tag is not "0" and the amount is above -1, so zero amounts are
                        // saved too. Text that is not a number makes float.Parse throw, and the
                        // whole save rolls back.
                        fee = Convert.ToString(row.Cells[f1].Value).Equals("") ? "0" : row.Cells[f1].Value.ToString();
                        if (!lblFee.Tag.ToString().Equals("0") && float.Parse(fee)>-1)
                        {
                            qt = qt + addInstalmentFee(i, 1, fee);
                        }

                        fee = Convert.ToString(row.Cells[f2].Value).Equals("") ? "0" : row.Cells[f2].Value.ToString();
                        if (!lblFee2.Tag.ToString().Equals("0") && float.Parse(fee) > -1)
                        {
                            qt = qt + addInstalmentFee(i, 2, fee);
                        }

                        fee = Convert.ToString(row.Cells[f3].Value).Equals("") ? "0" : row.Cells[f3].Value.ToString();
                        if (!lblFee3.Tag.ToString().Equals("0") && float.Parse(fee) > -1)
                        {
                            qt = qt + addInstalmentFee(i, 3, fee);
                        }

                        fee = Convert.ToString(row.Cells[f4].Value).Equals("") ? "0" : row.Cells[f4].Value.ToString();
                        if (!lblFee4.Tag.ToString().Equals("0") && float.Parse(fee) > -1)
                        {
                            qt = qt + addInstalmentFee(i, 4, fee);
                        }

                        fee = Convert.ToString(row.Cells[f5].Value).Equals("") ? "0" : row.Cells[f5].Value.ToString();
                        if (!lblFee5.Tag.ToString().Equals("0") && float.Parse(fee) > -1)
                        {
                            qt = qt + addInstalmentFee(i, 5, fee);
                        }

                        fee = Convert.ToString(row.Cells[f6].Value).Equals("") ? "0" : row.Cells[f6].Value.ToString();
                        if (!lblFee6.Tag.ToString().Equals("0") && float.Parse(fee) > -1)
                        {
                            qt = qt + addInstalmentFee(i, 6, fee);
                        }

                        fee = Convert.ToString(row.Cells[f7].Value).Equals("") ? "0" : row.Cells[f7].Value.ToString();
                        if (!lblFee7.Tag.ToString().Equals("0") && float.Parse(fee) > -1)
                        {
                            qt = qt + addInstalmentFee(i, 7, fee);
                        }                                 
                    }
                }
                // qt stays empty only when no row had an installment or every label Tag is "0". In
                // that case nothing runs and the transaction is rolled back.
                if (!qt.Equals(""))
                {
                    // The default "From Main Page" text, or an empty box, is saved as "From Sub
                    // Page"; any other text is saved as typed.
                    remarks = txtRemarks2.Text.Trim().Equals("From Main Page") || txtRemarks2.Text.Trim().Equals("") ? "From Sub Page" : txtRemarks2.Text;
                    qt = qt + "insert into semFeeStudentSub2 values(@pAmId,@pTypeId,@pRemarks);";
                    // The deletes come ahead of the inserts in the same batch, so the old rows for
                    // this admission and fee type are gone before the new ones go in.
                    cmdT.CommandText = crud + qt;
                    cmdT.Parameters.AddWithValue("@pRemarks", remarks);
                    cmdT.ExecuteNonQuery();
                    trn.Commit();
                    MessageBox.Show("OK..");
                }
                else //no data
                {
                    remarks = "No Fee Entries found. Type Amount under atleast one Fee Head";
                    trn.Rollback();
                    MessageBox.Show(remarks, "[Data Entry Error]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                trn.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
            #endregion
        }
        private string addInstalmentFee(int rowNo, int feeNo, string fee)
        {
            string p = "@pFee" + rowNo + "_" + feeNo;
            cmdT.Parameters.AddWithValue(p, fee);
            return "insert into semFeeStudentSub values(@pAmId,@pInst" + rowNo + ",@pTypeId,@pFeeId" + feeNo + "," + p + ",'S');";
        }
        /// <summary>
        /// Loads the clicked g22 row into the installment, fee and remarks editors and focuses the
        /// fee box for the clicked column. The fee boxes are reset to "0.00" first, so a blank cell
        /// shows zero rather than an earlier row's amount. The remarks box is not reset and keeps
        /// its text when the cell is blank.
        /// </summary>
        private void g22_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtFee.Text = "0.00";
            txtFee2.Text = "0.00";
            txtFee3.Text = "0.00";
            txtFee4.Text = "0.00";
            txtFee5.Text = "0.00";
            txtFee6.Text = "0.00";
            txtFee7.Text = "0.00";

            try
            {
                // Convert.ToString turns a null fee cell into an empty string below. The im and rm
                // cells use ToString directly, so a null there throws and the exception is
                // ignored.
                if (g22.RowCount > 0 && g22.CurrentRow.Cells[im].Value.ToString() != "")
                {
                    if (g22.CurrentRow.Cells[im].Value.ToString() != "")
                    {
                        txtInstallment2.Text = g22.CurrentRow.Cells[im].Value.ToString();
                    }

                    if (Convert.ToString(g22.CurrentRow.Cells[f1].Value) != "")
                    {
                        txtFee.Text = g22.CurrentRow.Cells[f1].Value.ToString();
                    }
                    if (Convert.ToString(g22.CurrentRow.Cells[f2].Value) != "")
                    {
                        txtFee2.Text = g22.CurrentRow.Cells[f2].Value.ToString();
                    }
                    if (Convert.ToString(g22.CurrentRow.Cells[f3].Value) != "")
                    {
                        txtFee3.Text = g22.CurrentRow.Cells[f3].Value.ToString();
                    }
                    if (Convert.ToString(g22.CurrentRow.Cells[f4].Value) != "")
                    {
                        txtFee4.Text = g22.CurrentRow.Cells[f4].Value.ToString();
                    }
                    if (Convert.ToString(g22.CurrentRow.Cells[f5].Value) != "")
                    {
                        txtFee5.Text = g22.CurrentRow.Cells[f5].Value.ToString();
                    }
                    if (Convert.ToString(g22.CurrentRow.Cells[f6].Value) != "")
                    {
                        txtFee6.Text = g22.CurrentRow.Cells[f6].Value.ToString();
                    }
                    if (Convert.ToString(g22.CurrentRow.Cells[f7].Value) != "")
                    {
                        txtFee7.Text = g22.CurrentRow.Cells[f7].Value.ToString();
                    }
                    if (g22.CurrentRow.Cells[rm].Value.ToString() != "")
                    {
                        txtRemarks2.Text = g22.CurrentRow.Cells[rm].Value.ToString();
                    }

                    if (e.ColumnIndex == f1)
                    {
                        txtFee.Focus();
                    }
                    else if (e.ColumnIndex == f2)
                    {
                        txtFee2.Focus();
                    }
                    else if (e.ColumnIndex == f3)
                    {
                        txtFee3.Focus();
                    }
                    else if (e.ColumnIndex == f4)
                    {
                        txtFee4.Focus();
                    }
                    else if (e.ColumnIndex == f5)
                    {
                        txtFee5.Focus();
                    }
                    else if (e.ColumnIndex == f6)
                    {
                        txtFee6.Focus();
                    }
                    else if (e.ColumnIndex == f7)
                    {
                        txtFee7.Focus();
                    }
                }
            }
            catch (Exception ex) { }
        }
        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies each fee box's text into its column of the current g22 row on key release, the
        /// reverse of g22_CellClick. btnSubmit_Click reads the grid, not the boxes.
        /// </summary>
        private void txtCLab2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtFee2)
                {
                    g22.CurrentRow.Cells[f2].Value = txtFee2.Text;
                }
                else if (sender == txtFee)
                {
                    g22.CurrentRow.Cells[f1].Value = txtFee.Text;
                }
                else if (sender == txtFee3)
                {
                    g22.CurrentRow.Cells[f3].Value = txtFee3.Text;
                }
                else if (sender == txtFee4)
                {
                    g22.CurrentRow.Cells[f4].Value = txtFee4.Text;
                }
                else if (sender == txtFee6)
                {
                    g22.CurrentRow.Cells[f6].Value = txtFee6.Text;
                }
                else if (sender == txtFee7)
                {
                    g22.CurrentRow.Cells[f7].Value = txtFee7.Text;
                }
                else if (sender == txtFee5)
                {
                    g22.CurrentRow.Cells[f5].Value = txtFee5.Text;
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Blanks a box on entry when its text parses as zero, so "0.00" becomes empty and the user
        /// can type a new value. Text that does not parse throws, the exception is ignored, and the
        /// text stays.
        /// </summary>
        private void txtClassNo_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtClassNo)
                {
                    if (int.Parse(txtClassNo.Text) == 0)
                    {
                        txtClassNo.Text = "";
                    }
                }
                else if (sender == txtFee5)
                {
                    if (float.Parse(txtFee5.Text) == 0)
                    {
                        txtFee5.Text = "";
                    }
                }
                else if (sender == txtFee2)
                {
                    if (float.Parse(txtFee2.Text) == 0)
                    {
                        txtFee2.Text = "";
                    }
                }
                else if (sender == txtVanFee)
                {
                    if (float.Parse(txtVanFee.Text) == 0)
                    {
                        txtVanFee.Text = "";
                    }
                }
                else if (sender == txtTfRate)
                {
                    if (float.Parse(txtTfRate.Text) == 0)
                    {
                        txtTfRate.Text = "";
                    }
                }
                else if (sender == txtFee)
                {
                    if (float.Parse(txtFee.Text) == 0)
                    {
                        txtFee.Text = "";
                    }
                }
                else if (sender == txtFee3)
                {
                    if (float.Parse(txtFee3.Text) == 0)
                    {
                        txtFee3.Text = "";
                    }
                }
                else if (sender == txtFee4)
                {
                    if (float.Parse(txtFee4.Text) == 0)
                    {
                        txtFee4.Text = "";
                    }
                }
                else if (sender == txtFee6)
                {
                    if (float.Parse(txtFee6.Text) == 0)
                    {
                        txtFee6.Text = "";
                    }
                }
                else if (sender == txtFee7)
                {
                    if (float.Parse(txtFee7.Text) == 0)
                    {
                        txtFee7.Text = "";
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// On leaving, an empty class number becomes "0", and the fee and rate boxes are rewritten
        /// with fmtStr, with an empty box formatted from 0. A value that does not parse throws, the
        /// exception is ignored, and the value stays as typed.
        /// </summary>
        private void txtClassNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtClassNo)
                {
                    if (txtClassNo.Text.Equals(""))
                    {
                        txtClassNo.Text = "0";
                    }
                }
                else if (sender == txtFee5)
                {
                    if (!txtFee5.Text.Equals(""))
                    {
                        txtFee5.Text = String.Format(fmtStr, float.Parse(txtFee5.Text));
                    }
                    else
                    {
                        txtFee5.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == txtFee2)
                {
                    if (!txtFee2.Text.Equals(""))
                    {
                        txtFee2.Text = String.Format(fmtStr, float.Parse(txtFee2.Text));
                    }
                    else
                    {
                        txtFee2.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == txtVanFee)
                {
                    if (!txtVanFee.Text.Equals(""))
                    {
                        txtVanFee.Text = String.Format(fmtStr, float.Parse(txtVanFee.Text));
                    }
                    else
                    {
                        txtVanFee.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == txtTfRate)
                {
                    if (!txtTfRate.Text.Equals(""))
                    {
                        txtTfRate.Text = String.Format(fmtStr, float.Parse(txtTfRate.Text));
                    }
                    else
                    {
                        txtTfRate.Text = String.Format(fmtStr, 0);
                    }
                }

                else if (sender == txtFee)
                {
                    if (!txtFee.Text.Equals(""))
                    {
                        txtFee.Text = String.Format(fmtStr, float.Parse(txtFee.Text));
                    }
                    else
                    {
                        txtFee.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == txtFee4)
                {
                    if (!txtFee4.Text.Equals(""))
                    {
                        txtFee4.Text = String.Format(fmtStr, float.Parse(txtFee4.Text));
                    }
                    else
                    {
                        txtFee4.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == txtFee)
                {
                    if (!txtFee.Text.Equals(""))
                    {
                        txtFee.Text = String.Format(fmtStr, float.Parse(txtFee.Text));
                    }
                    else
                    {
                        txtFee.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == txtFee6)
                {
                    if (!txtFee6.Text.Equals(""))
                    {
                        txtFee6.Text = String.Format(fmtStr, float.Parse(txtFee6.Text));
                    }
                    else
                    {
                        txtFee6.Text = String.Format(fmtStr, 0);
                    }
                }
                else if (sender == txtFee7)
                {
                    if (!txtFee7.Text.Equals(""))
                    {
                        txtFee7.Text = String.Format(fmtStr, float.Parse(txtFee7.Text));
                    }
                    else
                    {
                        txtFee7.Text = String.Format(fmtStr, 0);
                    }
                }
            }
            catch (Exception ex) { }
        }
        private void txtUsrNo3_TextChanged(object sender, EventArgs e)
        {

        }
        private void btnSubmitVanFeeOnly_Click(object sender, EventArgs e)
        {

        }
        private void g33_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void txtVanFee3_KeyUp(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Reruns cmbSemester_SelectedIndexChanged with this click's sender and arguments; any
        /// exception it throws is ignored.
        /// </summary>
        private void btnBatchSearch_Click(object sender, EventArgs e)
        {
            try
            {
                cmbSemester_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex) { }
        }
    }
}
