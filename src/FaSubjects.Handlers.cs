/*
 * Event handlers for a subject and exam form: they validate aspect scores and a weight typed into
 * text boxes, delete an exam record, open a field master dialog, and toggle buttons and a help
 * label. The aspect check compares a text box against a maximum held in a grid row and writes any
 * reset value back into the grid's current row. The delete handler makes two lookups through cmdR
 * and then runs a delete through cmdW. The search buttons rerun the semester selection handlers,
 * and Dispose releases the form's components.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System;

namespace School
{
    public partial class FaSubjects : Form
    {
        #region UI Events

        /// <summary>
        /// One handler serves txtAspect1 to txtAspect6, picking the grid column c1 to c6 by sender.
        /// The value in that column of row rowId is the maximum, and a score strictly above it is
        /// reset. With a maximum of 10, an entry of 10 is kept and 10.5 becomes "0".
        /// </summary>
        private void txtAspect1_Leave(object sender, EventArgs e)
        {
            try
            {
                int rowId = 0;
                // RowCount-2 is the second-to-last index. With a RowCount of 5 the maximum is read
                // from row 3.
                rowId = g42.RowCount-2; //zero based.

                if (sender == txtAspect1)
                {
                    // The check is skipped if either the maximum or the entry is empty.
                    // Non-numeric text makes float.Parse throw, and the catch below reports it.
                    if (!g42.Rows[rowId].Cells[c1].Value.ToString().Equals("") &&
                        !txtAspect1.Text.Equals("") &&
                        float.Parse(g42.Rows[rowId].Cells[c1].Value.ToString()) < float.Parse(txtAspect1.Text))
                    {
                        MessageBox.Show("Score Exceeds Aspect Maximum: " + g42.Rows[rowId].Cells[c1].Value.ToString());
                        txtAspect1.Text = "0";
                        // The reset "0" goes into the grid's current row, not into rowId, so the
                        // grid and the text box agree.
                        g42.CurrentRow.Cells[c1].Value = txtAspect1.Text;
                    }
                }

                if (sender == txtAspect2)
                {
                    if (!g42.Rows[rowId].Cells[c2].Value.ToString().Equals("") &&
                        !txtAspect2.Text.Equals("") &&
                        float.Parse(g42.Rows[rowId].Cells[c2].Value.ToString()) < float.Parse(txtAspect2.Text))
                    {
                        MessageBox.Show("Score Exceeds Aspect Maximum: " + g42.Rows[rowId].Cells[c2].Value.ToString());
                        txtAspect2.Text = "0";
                        g42.CurrentRow.Cells[c2].Value = txtAspect2.Text;

                    }
                }

                if (sender == txtAspect3)
                {
                    if (!g42.Rows[rowId].Cells[c3].Value.ToString().Equals("") &&
                        !txtAspect3.Text.Equals("") &&
                        float.Parse(g42.Rows[rowId].Cells[c3].Value.ToString()) < float.Parse(txtAspect3.Text))
                    {
                        MessageBox.Show("Score Exceeds Aspect Maximum: " + g42.Rows[rowId].Cells[c3].Value.ToString());
                        txtAspect3.Text = "0";
                        g42.CurrentRow.Cells[c3].Value = txtAspect3.Text;
                    }
                }

                if (sender == txtAspect4)
                {
                    if (!g42.Rows[rowId].Cells[c4].Value.ToString().Equals("") &&
                        !txtAspect4.Text.Equals("") &&
                        float.Parse(g42.Rows[rowId].Cells[c4].Value.ToString()) < float.Parse(txtAspect4.Text))
                    {
                        MessageBox.Show("Score Exceeds Aspect Maximum: " + g42.Rows[rowId].Cells[c4].Value.ToString());
                        txtAspect4.Text = "0";
                        g42.CurrentRow.Cells[c4].Value = txtAspect4.Text;
                    }
                }

                if (sender == txtAspect5)
                {
                    if (!g42.Rows[rowId].Cells[c5].Value.ToString().Equals("") &&
                        !txtAspect5.Text.Equals("") &&
                        float.Parse(g42.Rows[rowId].Cells[c5].Value.ToString()) < float.Parse(txtAspect5.Text))
                    {
                        MessageBox.Show("Score Exceeds Aspect Maximum: " + g42.Rows[rowId].Cells[c5].Value.ToString());
                        txtAspect5.Text = "0";
                        g42.CurrentRow.Cells[c5].Value = txtAspect5.Text;
                    }
                }

                if (sender == txtAspect6)
                {
                    if (!g42.Rows[rowId].Cells[c6].Value.ToString().Equals("") &&
                        !txtAspect6.Text.Equals("") &&
                        float.Parse(g42.Rows[rowId].Cells[c6].Value.ToString()) < float.Parse(txtAspect6.Text))
                    {
                        MessageBox.Show("Score Exceeds Aspect Maximum: " + g42.Rows[rowId].Cells[c6].Value.ToString());
                        txtAspect6.Text = "0";
                        g42.CurrentRow.Cells[c6].Value = txtAspect6.Text;
                    }
                }

            }
            catch (Exception ex)
            {
                // A null cell value or unparseable text both end here as a message box. Any aspect
                // already checked in this call keeps its result.
                MessageBox.Show(ex.Message.ToString());
            }

        }

        private void lblClickHere_Click(object sender, EventArgs e)
        {
            #region LOCAL - FIELD MASTER
            // The bar runs to 200 but stays at 25 while the modal dialog is open. It is hidden
            // once the dialog closes, even after an exception, because the catch does not rethrow.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            try
            {
                Master2FieldLocal f3 = new Master2FieldLocal();
                // The Tag passes the dialog a semicolon-separated string of instructions.
                f3.Tag = "examNames;refresh";

                f3.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            mainPgbar.Visible = false;
            #endregion
        }

        /// <summary>
        /// Deletion runs in steps that depend on each other: course, batch and semester give smId,
        /// smId with the exam code gives examId, and examId drives the delete.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                String examId = "";
                int smId = 0;

                // All three combos must hold a real choice. Otherwise smId stays 0 and nothing is
                // deleted.
                if (!cmbSemester.Text.Equals("-Select One-") &&
                    !cmbBatch.Text.Equals("-Select One-") &&
                    !cmbCourse.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    // cmdR is reused for each lookup, so its parameters are cleared before each
                    // new procedure.
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                    smId = int.Parse(cmdR.ExecuteScalar().ToString());
                }


                if (smId > 0)
                {
                    cmdR.CommandText = "select_examId_on_examCode_smId";
                    cmdR.Parameters.Clear();
                    // The exam code is read from column 2 of g1's current row, so the row to
                    // delete is the one selected there.
                    cmdR.Parameters.Add("@pExamCode", SqlDbType.VarChar).Value = g1.CurrentRow.Cells[2].Value.ToString();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;

                    // If the lookup returns no row, ExecuteScalar yields null and ToString throws.
                    // The delete is then skipped and the catch shows the error.
                    examId = cmdR.ExecuteScalar().ToString();

                    cmdW.CommandText = "delete_examMaster_on_examId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pExamId", SqlDbType.SmallInt).Value = examId;
                    cmdW.ExecuteNonQuery();

                    MessageBox.Show("DELETED SUCCESSFULLY");

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }


        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the button states are reset. No fields or grids are cleared here.
            btnAdd1.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;

        }

        private void g42_MouseHover(object sender, EventArgs e)
        {
            // The label's Tag acts as a flag. "Y" lets a hover show the help, and a click on the
            // label sets it to "N" for good.
            if (lblAspectHelp.Tag.ToString().Equals("Y"))
            {
                lblAspectHelp.Visible = true;
            }
        }

        private void lblAspectHelp_Click(object sender, EventArgs e)
        {
            lblAspectHelp.Visible = false;
            lblAspectHelp.Tag = "N";
        }

        private void txtWeight_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty weight and a weight above 100 both become "0.00". For example, 150
                // becomes "0.00" and 100 is kept. Text that will not parse makes the empty catch
                // leave the box unchanged.
                if (txtWeight.Text.Equals(""))
                {
                    txtWeight.Text = "0.00";
                }

                if (float.Parse(txtWeight.Text) > 100)
                {
                    txtWeight.Text = "0.00";
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtWeight_Enter(object sender, EventArgs e)
        {
            float weight;
            // A zero weight is cleared on entry so the user types over a blank box. If the box is
            // left empty, the Leave handler restores "0.00".
            if (float.TryParse(txtWeight.Text, out weight) && weight == 0)
            {
                txtWeight.Text = "";
            }
        }

        private void btnBatchSearch_Click(object sender, EventArgs e)
        {
            // Searching reruns the semester change handler so the lists reload for the current
            // selections.
            cmbSemester_SelectedIndexChanged(sender, e);
        }

        private void btnBatchSearch2_Click(object sender, EventArgs e)
        {
            cmbSemester2_SelectedIndexChanged(sender, e);
        }

        private void btnBatchSearch4_Click(object sender, EventArgs e)
        {
            cmbSemester4_SelectedIndexChanged(sender, e);
        }



        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose. Base cleanup always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
