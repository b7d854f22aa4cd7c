/*
 * A Windows Forms screen that maintains courses, batches and semester records through stored
 * procedures, showing them in the grids g1, g2 and g4. The fields clickedId, clickedBmId and
 * clickedSmId hold the id of the row last clicked, with "0" meaning a new record. The cell-click
 * handlers set these ids, the save handlers pass them to the add_edit procedures, and the save
 * handlers then reset them to "0". Writes run on cmdW inside a transaction begun on DbModule.con.
 * The lookups and list reloads on cmdR run either before that transaction begins or after it
 * commits. After each successful save, the affected grid and the dependent combo boxes are
 * reloaded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using iTextSharp.text;

namespace School
{
    public partial class Courses : Form
    {
        /// <summary>
        /// Reloads the course grid g1 and clears the course entry fields. Resetting clickedId to
        /// "0" means the next btnAdd_Click adds a new course rather than editing one. Column 4 is
        /// hidden but still read by g1_CellClick to fill txtBatchDuration. Any exception is caught
        /// and ignored, so the grid then keeps whatever it showed before.
        /// </summary>
        private void showItems()
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                // Reset first, so that even a failed reload leaves the form in add mode.
                clickedId = "0";
                cmdR.CommandText = "select_courses_all";
                cmdR.Parameters.Clear();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];
                // Column 0 holds the course id; g1_CellClick copies it into clickedId, so it stays
                // in the grid while hidden.
                g1.Columns[0].Visible = false;
                g1.Columns[1].Width = 60;
                // The course column header reuses the label's text, which keeps the two captions
                // the same.
                g1.Columns[2].HeaderText = lblCourse.Text; 
                g1.Columns[2].Width = 300;
                g1.Columns[3].HeaderText = "S/Subject";
                g1.Columns[3].Width = 135;
                g1.Columns[4].Visible = false;
                g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                txtSlNo.Text = ""; txtCourseName.Text = ""; txtBatchDuration.Text = "";
            }
            catch (Exception mye)
            {

            }
        }

        /// <summary>
        /// Reloads the batch grid g2 the same way showItems reloads g1, resetting clickedBmId to
        /// "0" so the next batch save adds a new batch. Column 1 is overwritten with running serial
        /// numbers. g2_CellClick later copies that renumbered value into txtSlNo2, not the value
        /// the procedure returned.
        /// </summary>
        private void showBatch()
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                clickedBmId = "0";
                cmdR.CommandText = "select_batchmaster_all";
                cmdR.Parameters.Clear();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g2.DataSource = ds.Tables[0];
                // The loop stops at RowCount - 1 and leaves the last grid row untouched. With
                // three data rows, cells get "1", "2" and "3".
                for (int i = 0; i < g2.RowCount - 1; i++)
                {
                    g2.Rows[i].Cells[1].Value = (i + 1).ToString();
                }
                // Column headers are hidden, so the column order fixed here (id, serial, batch
                // name, from date, to date, display order) must match g2_CellClick.
                g2.ColumnHeadersVisible = false;
                g2.Columns[0].Visible = false; g2.Columns[1].Width = 70; g2.Columns[2].Width = 185; g2.Columns[3].Width = 135;
                g2.Columns[4].Width = 135; g2.Columns[5].Width = 90;
                g2.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                txtSlNo2.Text = ""; txtBatch.Text = ""; txtDisplayOrder.Text = "";
            }
            catch (Exception mye)
            {

            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves the course in the entry fields. clickedId "0" adds a course, and a clicked row's
        /// id edits it. On success it reloads g1 and rebuilds the course lists in cmbCourse4 and
        /// cmbCourse5. On failure it rolls back and reports the error.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            SqlDataReader dr1 = null;
            if (txtCourseName.Text.Equals(""))
            {
                MessageBox.Show(lblCourse.Text + " Missing !!", "Check * Compulsory Entries.. ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The extra confirmation is asked only when askB4SavingIm is set.
            if (askB4SavingIm == true)
                if (MessageBox.Show("Continue with Saving?", lblCourse.Text + " Details", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
            SqlTransaction myTrans;
            myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;
            try
            {
                cmdW.CommandText = "add_edit_studentCourse";
                cmdW.Parameters.Clear();
                // The value "0" reaches the procedure as the id for a new course; clickedId holds
                // the row id when editing.
                cmdW.Parameters.Add("@pCourseId", SqlDbType.SmallInt).Value = clickedId;
                cmdW.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = txtCourseName.Text.ToUpper();
                cmdW.Parameters.Add("@pSingleSubject", SqlDbType.Char, 1).Value = optSingleSubject.Checked == true ? "Y" : "N";
                // A blank display order is sent as "0" rather than as an empty string, which could
                // not convert to SmallInt.
                cmdW.Parameters.Add("@pDisplayOrder", SqlDbType.SmallInt).Value = txtSlNo.Text.Equals("") ? "0" : txtSlNo.Text;
                // Same blank-to-"0" rule for the batch duration field.
                cmdW.Parameters.Add("@pBdId", SqlDbType.SmallInt).Value = txtBatchDuration.Text.Equals("") ? "0" : txtBatchDuration.Text;
                // The scalar the procedure returns is kept only briefly, because clickedId is set
                // back to "0" a few lines later.
                clickedId = cmdW.ExecuteScalar().ToString();
                // The commit must come before the cmdR reader below, so that the reader runs
                // outside the transaction.
                myTrans.Commit();
                MessageBox.Show("OK");
                showItems();
                btnAdd.Enabled = true; btnEdit.Enabled = false;
                txtCourseName.Text = ""; txtBatchDuration.Text = "";
                clickedId = "0";

                // Both course combos are rebuilt from scratch, and the "-Select One-" placeholder
                // is appended last and selected. Code elsewhere on this form compares the combo
                // text against that exact placeholder.
                cmbCourse4.Items.Clear(); cmbCourse5.Items.Clear();
                cmdR.CommandText = "select_studCourses_all";
                cmdR.Parameters.Clear();
                dr1 = cmdR.ExecuteReader();
                while (dr1.Read())
                {
                    cmbCourse4.Items.Add(dr1["course"].ToString());
                    cmbCourse5.Items.Add(dr1["course"].ToString());
                }
                dr1.Close();
                cmbCourse4.Items.Add("-Select One-"); cmbCourse5.Items.Add("-Select One-");
                cmbCourse4.SelectedIndex = cmbCourse4.Items.Count - 1;
                cmbCourse5.SelectedIndex = cmbCourse5.Items.Count - 1;

            }
            catch (Exception mye)
            {
                myTrans.Rollback();
                // Any exception whose text contains "PK" is reported as a duplicate. All other
                // exceptions show their own message.
                if (mye.ToString().Contains("PK"))
                {
                    MessageBox.Show("Check Entries..", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(mye.Message.ToString());
                }
            }

        }
        /// <summary>
        /// Deletes the clicked course after two Yes answers. DbModule.check4Deletion must return
        /// "Y" before the delete runs. Any other return value is placed into the refusal message as
        /// the name of the dependent entries. Every exception, at either level, is caught silently,
        /// so a failed delete shows nothing.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            string isDependentPresent = "Y";
            string notDeleteMessage = "";
            SqlDataReader dr = null;
            try
            {
                if (MessageBox.Show("Delete Course Details?", txtCourseName.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    if (MessageBox.Show("Are you sure?", txtCourseName.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            // clickedId is "0" when no row has been clicked since the last reload,
                            // and that "0" is what gets checked and deleted.
                            isDependentPresent = DbModule.check4Deletion("studentCourses", clickedId);
                            if (isDependentPresent == "Y")
                            {

                                // This delete runs as a single command, with no transaction begun
                                // here.
                                cmdW.CommandText = "delete_studentcourses_courseId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pcourseId", SqlDbType.Int).Value = clickedId;
                                cmdW.ExecuteNonQuery();

                                MessageBox.Show("OK, Removed Successfuly");
                                showItems();
                                btnEdit.Enabled = false; btnRemove.Enabled = false;
                                txtCourseName.Text = ""; txtBatchDuration.Text = "";
                                clickedId = "0";

                                // The same combo rebuild as after a save, so the removed course no
                                // longer appears in cmbCourse4 or cmbCourse5.
                                cmbCourse4.Items.Clear(); cmbCourse5.Items.Clear();
                                cmdR.CommandText = "select_studCourses_all";
                                cmdR.Parameters.Clear();
                                dr = cmdR.ExecuteReader();
                                while (dr.Read())
                                {
                                    cmbCourse4.Items.Add(dr["course"].ToString());
                                    cmbCourse5.Items.Add(dr["course"].ToString());
                                }
                                dr.Close();
                                cmbCourse4.Items.Add("-Select One-"); cmbCourse5.Items.Add("-Select One-");
                                cmbCourse4.SelectedIndex = cmbCourse4.Items.Count - 1;
                                cmbCourse5.SelectedIndex = cmbCourse5.Items.Count - 1;

                            }
                            else
                            {
                                // If the check returned, say, "Student", the message reads
                                // "One/more Student entries exist[s], Cannot be removed..".
                                notDeleteMessage = "One/more " + isDependentPresent + " entries exist[s], Cannot be removed..";
                                MessageBox.Show(notDeleteMessage, txtCourseName.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        catch (Exception mye)
                        {
                        }
                    }
            }
            catch (Exception mye)
            {
            }
        }
        /// <summary>
        /// Copies the clicked course row into the entry fields and switches the buttons to
        /// edit/remove mode.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give RowIndex -1 and are ignored. The last grid row is also
                // excluded, matching the RowCount - 1 bound used in showBatch.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    // Empty cells do not overwrite a field, so a blank cell leaves the previous
                    // row's text in place.
                    if (g1.CurrentRow.Cells[1].Value.ToString() != "")
                        txtSlNo.Text = g1.CurrentRow.Cells[1].Value.ToString();
                    if (g1.CurrentRow.Cells[2].Value.ToString() != "")
                        txtCourseName.Text = g1.CurrentRow.Cells[2].Value.ToString();
                    if (g1.CurrentRow.Cells[4].Value.ToString() != "")
                        txtBatchDuration.Text = g1.CurrentRow.Cells[4].Value.ToString();
                    // clickedId is set after the text fields. If reading a cell throws, for
                    // example because its Value is null, the catch leaves clickedId unchanged
                    // while some fields are already updated.
                    clickedId = g1.CurrentRow.Cells[0].Value.ToString();
                    btnAdd.Enabled = false; btnEdit.Enabled = true; btnRemove.Enabled = true;
                }
            }
            catch (Exception mye)
            {
            }
        }

        /// <summary>
        /// Validates a new batch name, optionally loads the semesters of a model batch, and then
        /// saves the batch in one transaction. When asked, it also creates a semester record and
        /// class divisions for each of the model batch's semester rows. Afterwards it reloads g2
        /// and rebuilds the batch combos cmbBatch4 and cmbBatch5.
        /// </summary>
        private void btnAddBatch_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet(); SqlDataReader dr = null; DataRow dr1 = null; string msg = "";
            string[] smIdsInBatch = new string[0]; int batchlen = 0; string prevBatch = "0"; string semNameId = "0";
            string newSemId = "0"; string relatedCourseId = "0"; string newPans = "0"; string newBmId = "0";
            bool semCreated = false; bool divCreated = false;
            string[] arr1;

            try
            {
                // The batch-name format rules apply only when institutionType is "SCHOOL"; other
                // institution types skip straight to the semester step.
                if (institutionType.Equals("SCHOOL"))
                {
                    // The name must be exactly 9 characters and contain a dash, so "1000-1001"
                    // passes this test.
                    if (txtBatch.Text.Equals("") || txtBatch.Text.Length != 9 || !txtBatch.Text.Contains("-"))
                    {
                        MessageBox.Show("Invalid Batch Name " + txtBatch.Text + ", See Example Given..", "Error!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (txtBatch.Text.Length == 9 && txtBatch.Text.Contains("-"))
                    {
                        arr1 = txtBatch.Text.Split('-');
                        // Only the first two dash-separated parts are used. A non-numeric part
                        // makes int.Parse throw, and the catch below reports that as an invalid
                        // name.
                        batchlen = int.Parse(arr1[1]) - int.Parse(arr1[0]);
                        // The end number must be exactly one more than the start. For "1000-1001",
                        // batchlen is 1 and the name is accepted.
                        if (batchlen < 1 || batchlen > 1)
                        {
                            MessageBox.Show("Invalid Batch Name " + txtBatch.Text + ", See Example Given..", "Error!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // The previous batch is each part minus one: "1000-1001" gives "999-1000".
                        // That value is later passed as @pBatchName when divisions are copied.
                        prevBatch = (int.Parse(arr1[0]) - 1).ToString() + "-" + (int.Parse(arr1[1]) - 1).ToString();
                    }
                    // Unless chkNew2 is ticked, the batch chosen in cmbBatch must be exactly that
                    // previous batch.
                    if (chkNew2.Checked == false)
                        if (!cmbBatch.Text.Equals(prevBatch) || cmbBatch.Text.Equals("-Select One-"))
                        {
                            MessageBox.Show("Previous/Model Batch Name " + prevBatch + " && Selected Batch Mismatching, See Example Given..", "Error!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                }
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Batch Name " + txtBatch.Text + ", See Example Given..", "Error!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The model batch's semester rows go into ds, and a ';'-separated id list goes into
            // smIdsInBatch. Both are read before the transaction begins. Any exception here is
            // ignored, which leaves ds without tables and smIdsInBatch empty.
            if (chkCreateSemester.Checked == true)
            {
                try
                {
                    cmdR.CommandText = "get_semDetails_on_batch";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    da.Dispose();
                    cmdR.CommandText = "get_smIds_in_batch_for_semester_creation";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        // A returned text of "a;b;c" gives three entries. These entries are used
                        // only for counting in the messages, while the creation loop walks the
                        // rows of ds.
                        smIdsInBatch = dr[0].ToString().Split(';');
                    }
                    dr.Close();
                }
                catch (Exception e2)
                {
                }

            }

            // Semester creation is offered only when this handler was raised by btnAddBatch; any
            // other sender falls through to the ordinary confirmation.
            if (chkCreateSemester.Checked == true && sender == btnAddBatch)
            {
                // smIdsInBatch stays empty when the read above failed or returned no row, so this
                // length check then takes the "not found" branch.
                if (smIdsInBatch.Length > 0)
                {
                    msg = smIdsInBatch.Length + " " + lblSemester4.Text.Replace("*", "") + "[s]  will also be created for " + txtBatch.Text + ", Continue?";
                    if (MessageBox.Show(msg, " New " + lblBatch.Text.Replace("* ", "") + " Vs " + lblSemester4.Text.Replace("* ", ""), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                else
                {
                    msg = "Old " + lblSemester4.Text.Replace("* ", "") + " not found for " + txtBatch.Text + ", Continue?";
                    if (MessageBox.Show(msg, " New " + lblBatch.Text.Replace("* ", "") + " Vs " + lblSemester4.Text.Replace("* ", ""), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
            }
            else if (askB4SavingIm == true)
                if (MessageBox.Show("Continue with Saving?", "Batch Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

            // Everything from here to the commit runs in one transaction on cmdW, so a failure
            // rolls back the batch together with any semesters and divisions created for it.
            SqlTransaction myTrans;
            myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;
            try
            {
                cmdW.CommandText = "add_edit_batchMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pBmId", SqlDbType.SmallInt).Value = clickedBmId;
                cmdW.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = txtBatch.Text;
                // The long date text from each picker is passed to a SmallDateTime parameter, so
                // only the date part is sent.
                cmdW.Parameters.Add("@pDateFrom", SqlDbType.SmallDateTime).Value = dtpDateFrom2.Value.ToLongDateString();
                cmdW.Parameters.Add("@pDateTo", SqlDbType.SmallDateTime).Value = dtpDateTo2.Value.ToLongDateString();
                cmdW.Parameters.Add("@pDisplayOrder", SqlDbType.SmallInt).Value = txtDisplayOrder.Text.Equals("") ? "0" : txtDisplayOrder.Text;
                // The id the procedure returns identifies the saved batch. Every semester row
                // created below is linked to it.
                newBmId = cmdW.ExecuteScalar().ToString();

                // Rows are created only when the id list was non-empty. The smIdsInBatch.Length
                // check keeps ds.Tables[0] from being read when the earlier fill failed.
                if (chkCreateSemester.Checked == true && sender == btnAddBatch && smIdsInBatch.Length > 0)
                {
                    for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                    {
                        dr1 = ds.Tables[0].Rows[k];
                        semNameId = dr1["semNameId"].ToString();
                        relatedCourseId = dr1["relatedCourseId"].ToString();

                        // With chkCurrentBatch2 ticked, each semester name is first pointed at the
                        // new batch as its current batch.
                        if (chkCurrentBatch2.Checked == true)
                        {
                            cmdW.CommandText = "update_semesterName_currentBatch";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSemNameId", SqlDbType.SmallInt).Value = semNameId;
                            cmdW.Parameters.Add("@pCurrentBmId", SqlDbType.SmallInt).Value = newBmId;
                            cmdW.ExecuteNonQuery();
                        }
                        cmdW.CommandText = "add_edit_semesterMaster";
                        cmdW.Parameters.Clear();
                        // An id of 0 asks add_edit_semesterMaster for a new semester. Its dates
                        // are the batch's own dates, and its course comes from the model row.
                        cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = 0;
                        cmdW.Parameters.Add("@pBmId", SqlDbType.SmallInt).Value = newBmId;
                        cmdW.Parameters.Add("@pSemNameId", SqlDbType.SmallInt).Value = semNameId;
                        cmdW.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpDateFrom2.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpDateTo2.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pCourseId", SqlDbType.SmallInt).Value = relatedCourseId;
                        newSemId = cmdW.ExecuteScalar().ToString();
                        semCreated = true;

                        if (chkCreateDivision.Checked == true)
                        {

                            // Divisions are copied from the previous batch's semester of the same
                            // course and semester name, using prevBatch and not cmbBatch.Text.
                            cmdW.CommandText = "insert_divisions_automaticaly_on_semester_batch_creation";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pNewSmId", SqlDbType.SmallInt).Value = newSemId;
                            cmdW.Parameters.Add("@pCourseId", SqlDbType.SmallInt).Value = relatedCourseId;
                            cmdW.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = prevBatch;
                            cmdW.Parameters.Add("@pSemNameId", SqlDbType.SmallInt).Value = semNameId;
                            cmdW.ExecuteNonQuery();
                            divCreated = true;
                        }
                    }
                }
                // The summary picks one of three texts: semesters and divisions created, semesters
                // only, or neither. semCreated stays false when the loop ran no rows.
                if (chkCreateSemester.Checked == true && sender == btnAddBatch)
                {
                    msg = smIdsInBatch.Length + " " + lblSemester4.Text.Replace("*", "") + "s & Divisions, Created for " + txtBatch.Text;
                    if (semCreated == true && divCreated == false)
                        msg = smIdsInBatch.Length + " " + lblSemester4.Text.Replace("*", "") + " Created for " + txtBatch.Text + ".  But Divisions not Created.  Please See Division Activate TAB";
                    else if (semCreated == false)
                        msg = "For some Technical Error, " + lblSemester4.Text.Replace("*", "") + " & Divisions not Created Please See " + lblSemester4.Text.Replace("*", "") + " Activation TAB & Division Activation TAB";
                }
                // The message box is shown before Commit, so the transaction stays open while the
                // user reads it.
                MessageBox.Show("OK Batch/Academic Year Generated\n" + msg, "[" + txtBatch.Text + "]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                myTrans.Commit();
                showBatch();
                txtBatch.Text = ""; txtDisplayOrder.Text = "";
                clickedBmId = "0";
                btnAddBatch.Enabled = true; btnEditBatch.Enabled = false;

                // Batch combos are rebuilt after the commit, with "-Select One-" appended last and
                // shown as the selection.
                cmbBatch4.Items.Clear(); cmbBatch5.Items.Clear();
                cmdR.CommandText = "select_batches_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbBatch4.Items.Add(dr["batchName"].ToString());
                    cmbBatch5.Items.Add(dr["batchName"].ToString());
                }
                dr.Close();
                cmbBatch4.Items.Add("-Select One-"); cmbBatch4.Text = "-Select One-";
                cmbBatch5.Items.Add("-Select One-"); cmbBatch5.Text = "-Select One-";

            }
            catch (Exception mye)
            {
                myTrans.Rollback();
                // A violation of the constraint named 'UQ__batchMaster' is reported as a duplicate
                // batch name; other errors show their own text.
                if (mye.Message.ToString().Contains("'UQ__batchMaster'"))
                {
                    MessageBox.Show("Duplicate " + lblBatch.Text.Replace("* ", "") + " " + txtBatch.Text, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(mye.Message.ToString(), txtBatch.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

        }
        /// <summary>
        /// Copies the clicked batch row into the batch fields and switches to edit/remove mode.
        /// Unlike g1_CellClick, the id is taken first, so it is already set if a later cell read
        /// throws.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount - 1)
                {

                    clickedBmId = g2.CurrentRow.Cells[0].Value.ToString();
                    if (g2.CurrentRow.Cells[1].Value.ToString() != "")
                        txtSlNo2.Text = g2.CurrentRow.Cells[1].Value.ToString();
                    if (g2.CurrentRow.Cells[2].Value.ToString() != "")
                        txtBatch.Text = g2.CurrentRow.Cells[2].Value.ToString();
                    if (g2.CurrentRow.Cells[3].Value.ToString() != "")
                        dtpDateFrom2.Text = g2.CurrentRow.Cells[3].Value.ToString();
                    if (g2.CurrentRow.Cells[4].Value.ToString() != "")
                        dtpDateTo2.Text = g2.CurrentRow.Cells[4].Value.ToString();
                    if (g2.CurrentRow.Cells[5].Value.ToString() != "")
                        txtDisplayOrder.Text = g2.CurrentRow.Cells[5].Value.ToString();
                    btnAddBatch.Enabled = false; btnEditBatch.Enabled = true; btnRemoveBatch.Enabled = true;
                }
            }
            catch (Exception mye)
            {

            }

        }

        /// <summary>
        /// Each tab's close button closes the whole form, just like btnClose_Click and
        /// btnCloseStd_Click.
        /// </summary>
        private void btnCloseBatch_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloads the semester grid g4 for the chosen course. It is filtered also by batch unless
        /// cmbBatch4 shows "-Select One-". btnAddStd_Click calls it directly after a save to
        /// refresh the grid.
        /// </summary>
        private void cmbCourse4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                // The placeholder text decides which procedure runs; any other text in cmbBatch4
                // is sent as a batch name.
                if (cmbBatch4.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_semesterMaster_all_on_course";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse4.Text;
                }
                else
                {
                    cmdR.CommandText = "select_semesterMaster_all_on_course_batch";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse4.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch4.Text;
                }
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g4.DataSource = ds.Tables[0];                
                // Serial numbers 1..n overwrite the sl4 column, leaving the last grid row out as
                // in showBatch.
                for (int i = 0; i < g4.RowCount - 1; i++)
                {
                    g4.Rows[i].Cells[sl4].Value = (i + 1).ToString();
                }
                g4.Columns[sm4].HeaderText = lblSemester4.Text.Replace("* ", ""); g4.Columns[smh4].Visible = false;
                g4.Columns[sl4].Width = 40;
                g4.Columns[sl4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[bch4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[df4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[dt4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[sa4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[sf4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[fe4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception mye)
            {

            }
        }

        private void btnCloseStd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves a semester (standard) for the chosen course, batch and semester name, then checks
        /// for duplicates inside the same transaction. For btnAddStd it also adds one default class
        /// division. It then refreshes g4 and resets the entry fields.
        /// </summary>
        private void btnAddStd_Click(object sender, EventArgs e)
        {
            string courseId = "0"; string semNameId = "0"; string batchMId = "0"; string msg = ""; string newSmId = "0";
            // All three selections are required; the combos' placeholder or an empty semester name
            // stops the save here.
            if (cmbBatch4.Text.Equals("-Select One-") || cmbCourse4.Text.Equals("-Select One-") || cmbSemester4.Text.Equals(""))
            {
                MessageBox.Show("Check Compulsory Entries", "Error!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The three lookups turn the chosen names into ids before the transaction begins. If
            // one fails, its message is shown, the ids not yet read stay "0", and execution still
            // continues to the save.
            try
            {
                cmdR.CommandText = "select_courseId_on_course";     //Non transaction
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse4.Text;
                // If the procedure returns no value, ExecuteScalar gives null and ToString throws,
                // which lands in the catch below.
                courseId = cmdR.ExecuteScalar().ToString();

                cmdR.CommandText = "select_semNameId_semName";     //Non transaction
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester4.Text;
                semNameId = cmdR.ExecuteScalar().ToString();

                cmdR.CommandText = "select_bmId_on_batchName";     //Non transaction
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch4.Text;
                batchMId = cmdR.ExecuteScalar().ToString();

            }
            catch (Exception me)
            {
                MessageBox.Show(me.Message.ToString());
            }
            if (askB4SavingIm == true)
                if (MessageBox.Show("Continue With Saving ??", "Standard Details", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

            SqlTransaction myTrans;
            myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;
            try
            {
                // With chkCurrentBatch4 ticked, the semester name is marked current for this batch
                // and course before the semester row is written.
                if (chkCurrentBatch4.Checked == true)
                {
                    cmdW.CommandText = "update_semesterNames_set_current_batch_and_course";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSemNameId", SqlDbType.SmallInt).Value = semNameId;
                    cmdW.Parameters.Add("@pRelatedCourseId", SqlDbType.SmallInt).Value = courseId;
                    cmdW.Parameters.Add("@pCurrentBmId", SqlDbType.SmallInt).Value = batchMId;
                    cmdW.ExecuteNonQuery();
                }
                cmdW.CommandText = "add_edit_semesterMaster";
                cmdW.Parameters.Clear();
                // clickedSmId "0" adds a semester; a non-zero id edits that semester.
                cmdW.Parameters.Add("@psmId", SqlDbType.SmallInt).Value = clickedSmId;
                cmdW.Parameters.Add("@pBmId", SqlDbType.SmallInt).Value = batchMId;
                cmdW.Parameters.Add("@pSemNameId", SqlDbType.SmallInt).Value = semNameId;
                cmdW.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFrom4.Value.ToLongDateString();
                cmdW.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpTo4.Value.ToLongDateString();
                // Blank seat counts are sent as "0"; the total fee is always sent as 0.
                cmdW.Parameters.Add("@pTotalSeats", SqlDbType.SmallInt).Value = txtSeatAlloted.Text.Equals("") ? "0" : txtSeatAlloted.Text;
                cmdW.Parameters.Add("@pFilledSeats", SqlDbType.SmallInt).Value = txtSeatFilled.Text.Equals("") ? "0" : txtSeatFilled.Text;
                cmdW.Parameters.Add("@pTotalFee", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pCourseId", SqlDbType.SmallInt).Value = courseId;
                newSmId = cmdW.ExecuteScalar().ToString();

                //For Course, if duplicate exists for same batch,semName, then it will not be saved....
                cmdW.CommandText = "check_duplicate_course_batch_semname";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pBmId", SqlDbType.SmallInt).Value = batchMId;
                cmdW.Parameters.Add("@pSemNameId", SqlDbType.SmallInt).Value = semNameId;
                cmdW.Parameters.Add("@pCourseId", SqlDbType.SmallInt).Value = courseId;
                msg = cmdW.ExecuteScalar().ToString();
                if (msg.Equals("Y"))
                {
                    myTrans.Rollback();
                    MessageBox.Show(cmbSemester4.Text + " Entry Exists", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }


                // Only an add from btnAddStd gets a default division. It uses fixed ids 1, a
                // strength of 50 and the remark "NA", linked to the semester id just returned.
                if (sender == btnAddStd)
                {
                    cmdW.CommandText = "add_edit_classDivisions";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pCdId", SqlDbType.SmallInt).Value = 0;
                    cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = newSmId;
                    cmdW.Parameters.Add("@pDivisionId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pRoomId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pEmpId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pStrength", SqlDbType.VarChar, 200).Value = 50;
                    cmdW.Parameters.Add("@pLanguageId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar, 200).Value = "NA";
                    cmdW.ExecuteNonQuery();
                }
                myTrans.Commit();
                MessageBox.Show("OK");
                // Calling the course handler directly reloads g4 with the current course and batch
                // selections, before the batch combo is reset to the placeholder.
                cmbCourse4_SelectedIndexChanged(sender, e);
                cmbBatch4.Text = "-Select One-";
                cmbSemester4.Text = "-Select One-";
                txtSeatAlloted.Text = "";
                txtSeatFilled.Text = "";
                clickedSmId = "0";
                btnAddStd.Enabled = true;
                btnEditStd.Enabled = false;
            }
            catch (Exception mye)
            {
                myTrans.Rollback();
                // A violation of the primary key named PK__semesterMaster is reported as a
                // duplicate; other errors show their own message.
                if (mye.Message.ToString().Contains("PK__semesterMaster"))
                {
                    MessageBox.Show("Duplicate Entry..");
                }
                else
                {
                    MessageBox.Show(mye.Message.ToString());
                }
            }
        }


    }
}
