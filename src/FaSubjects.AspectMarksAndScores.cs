/*
 * Handles the form's subject-aspect and aspect-mark tabs: it picks a semester, loads divisions and
 * exams, then subjects, then aspects, and saves aspect max marks and per-student aspect marks.
 * Choosing a semester in cmbSemester4/cmbSemester5 resolves a semester id and fills the division
 * combo and the exam grid (g4/g5). Clicking an exam row in g3 or g4 loads its subjects into g31 or
 * g41, and clicking a subject in g31 loads its aspects into g32. Rows are edited through text
 * boxes and written back on each key release. All reads go through the shared cmdR, and all saves
 * go through cmdW inside a transaction on DbModule.con. The searchActive flag is set while combo
 * text is changed from code, so the semester handlers skip their lookups during those changes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;


using iTextSharp.text;
using iTextSharp.text.pdf;



namespace School
{
    public partial class FaSubjects : Form
    {
        //Subject aspect----------------------------------------------------------------------

        //Item remove
        private void btnItemRemove_Click(object sender, EventArgs e)
        {
            // clickedId is set by g2_CellClick; the value "0" is treated as no row picked, and in
            // that case nothing is sent to the database.
            try
            {
                if (clickedId == "0")
                {
                    MessageBox.Show("Select Rooms");
                    return;
                }

                // The delete runs on cmdR with no transaction, so it takes effect at once. Nothing
                // here reloads g2 or resets clickedId, so the removed row stays visible and a
                // second click sends the same id again.
                cmdR.CommandText = "delete_subjectAspectSub_SasId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSasId", SqlDbType.SmallInt).Value = clickedId;

                cmdR.ExecuteNonQuery();

                MessageBox.Show("Removed Successfully");
             }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }

        /// <summary>
        /// Column 0 of the clicked g2 row is the id used by the remove button. Columns 1 and 2 are
        /// copied only when non-empty, so a blank cell leaves the box with its previous text. A
        /// null cell value throws, and the message is shown.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                    clickedId = g2.CurrentRow.Cells[0].Value.ToString();

                    if (!g2.CurrentRow.Cells[1].Value.ToString().Equals(""))
                        txtDisplayOrder.Text = g2.CurrentRow.Cells[1].Value.ToString();
                    if (!g2.CurrentRow.Cells[2].Value.ToString().Equals(""))
                        cmbAspectCode.Text = g2.CurrentRow.Cells[2].Value.ToString();
             }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }

        //subject aspect--------------------------------------------------------

        private void cmbSubjects3_SelectedIndexChanged(object sender, EventArgs e)
        {
       
        }

        //Add
        private void btnAdd3_Click(object sender, EventArgs e)
        {
            DataGridViewRow row;
            SqlTransaction transactionA;

            // A result of "0" from CModule.dateTimeId is taken as a bad system date, and the save
            // stops before any database work. The id is not used further in this method.
            string dateId = CModule.dateTimeId();
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The confirmation prompt appears only when askB4SavingSchool is set; answering No
            // leaves the database untouched.
            if (askB4SavingSchool)
                if (MessageBox.Show("Continue with Saving?", tabPage3.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

            // cmdW is bound to this transaction, so the delete and every insert below succeed or
            // fail together.
            transactionA = DbModule.con.BeginTransaction();

            cmdW.Transaction = transactionA;

            try
            {
                // Saving replaces rather than merges: all aspect rows for the subject's id are
                // deleted first, then re-inserted from g32. An aspect left out of the grid is
                // therefore removed from the database. The id comes from hidden column 6 of the
                // selected g31 row.
                cmdW.CommandText = "delete_faSub2_on_fasId";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pfasId", SqlDbType.SmallInt).Value = g31.CurrentRow.Cells[6].Value.ToString();
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "add_faSub2";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pfasId", SqlDbType.SmallInt).Value = g31.CurrentRow.Cells[6].Value.ToString();
                // The two value parameters are added once and then refilled by index for each row:
                // index 1 is the aspect id and index 2 is the max mark.
                cmdW.Parameters.Add("@pAspectId", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pMaxmark", SqlDbType.SmallInt);

                // The last g32 row is skipped. g31_CellClick sets RowCount to data rows + 1; for
                // example, 3 aspects give RowCount 4, and this loop visits rows 0 to 2.
                for (int jj = 0; jj < g32.RowCount - 1; jj++)
                {
                    row = g32.Rows[jj];
                    // A row is saved only when both its serial (column 0) and its max mark (column
                    // 4) are non-empty, so blank padding rows and rows with a cleared max mark are
                    // ignored.
                    if (!row.Cells[0].Value.ToString().Equals("") && !row.Cells[4].Value.ToString().Equals(""))
                    {
                        // Both values go in as text from the grid; column 1 holds the aspect id
                        // read by g31_CellClick, and the SmallInt parameters convert the text when
                        // the command runs.
                        cmdW.Parameters[1].Value = row.Cells[1].Value.ToString().Equals("0") ? "0" : row.Cells[1].Value.ToString();
                        cmdW.Parameters[2].Value = row.Cells[4].Value.ToString().Equals("0") ? "0" : row.Cells[4].Value.ToString();
                        cmdW.ExecuteNonQuery();
                    }
                }

                MessageBox.Show("OK..");
                transactionA.Commit();

            }
            catch (Exception exc)
            {
                // The rollback also undoes the initial delete, so the previously saved aspect set
                // stays as it was.
                transactionA.Rollback();
                MessageBox.Show(exc.Message.ToString());
            }
 
        }

        /// <summary>
        /// Copies the current g32 row into the four edit boxes, which txtWeight1_KeyUp then writes
        /// back to the row. Clicking the max-mark column (4) also moves focus to txtMaxMark32.
        /// </summary>
        private void g33_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                    // The guard skips grids with no rows and rows without a serial, so clicking a
                    // blank padding row does not overwrite the boxes.
                    if (g32.RowCount > 0 && !g32.CurrentRow.Cells[0].Value.ToString().Equals(""))
                    {
                        if (!g32.CurrentRow.Cells[0].Value.ToString().Equals(""))
                            txtSl32.Text = g32.CurrentRow.Cells[0].Value.ToString();
                        if (!g32.CurrentRow.Cells[2].Value.ToString().Equals(""))
                            txtCode32.Text = g32.CurrentRow.Cells[2].Value.ToString();
                        if (!g32.CurrentRow.Cells[3].Value.ToString().Equals(""))
                            txtAspect.Text = g32.CurrentRow.Cells[3].Value.ToString();
                        if (!g32.CurrentRow.Cells[4].Value.ToString().Equals(""))
                            txtMaxMark32.Text = g32.CurrentRow.Cells[4].Value.ToString();

                        if (e.ColumnIndex == 4)
                            txtMaxMark32.Focus();

                    }
                }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }

        /// <summary>
        /// This handler is how edits reach g32: each key release in a box writes the whole box text
        /// into the matching cell of the current row. btnAdd3_Click later reads these cells.
        /// Errors, such as having no current row, are ignored.
        /// </summary>
        private void txtWeight1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtMaxMark32)
                    g32.CurrentRow.Cells[4].Value = txtMaxMark32.Text;
                if (sender == txtSl32)
                    g32.CurrentRow.Cells[0].Value = txtSl32.Text;
                if (sender == txtAspect)
                    g32.CurrentRow.Cells[3].Value = txtAspect.Text;
                if (sender == txtCode32)
                    g32.CurrentRow.Cells[2].Value = txtCode32.Text;
              }
            catch (Exception)
            {
            }
        }

        //subject3----------
        private void cmbDivision_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        //Add
        private void btnAdd4_Click(object sender, EventArgs e)
        {
            // j and jj walk rows and mark columns. k counts students who had at least one non-zero
            // aspect mark saved. ifAnyMark is the per-student flag that feeds k.
            DataGridViewRow row;
            int j = 0, jj = 0, k = 0;
            Boolean ifAnyMark = false;
            string markId = "0";
            string divisionId = "0";
            string aspectId = "0";
            string afterMessage = "";

            // The same date check as btnAdd3_Click; here dateId is also stored on the mark master
            // row.
            string dateId = CModule.dateTimeId();
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //fetch div id//
            try
            {
                // The division name is turned into its id; if this fails, the error is shown and
                // nothing is saved.
                cmdR.CommandText = "select_divisionId_on_division";
                cmdR.Parameters.Clear();
                // The division name in cmbDivision4 must match a stored division. If the lookup
                // returns no row, ExecuteScalar yields null, ToString throws, and the catch below
                // stops the save.
                cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision4.Text;

                divisionId = cmdR.ExecuteScalar().ToString();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
                return;
            }

            if (askB4SavingSchool)
                if (MessageBox.Show("Continue with Saving?", tabPage4.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

            // Everything from here on (mark master, aspect marks and optional subject totals)
            // shares one transaction.
            SqlTransaction transactionA = DbModule.con.BeginTransaction();
            cmdW.Transaction = transactionA;

            try
            {
                // The mark master row is keyed by the selected g41 row: hidden column 9 is the
                // mark master id, column 8 the exam id and column 0 the subject id. The scalar the
                // procedure returns is used as the mark master id for every insert that follows.
                cmdW.CommandText = "add_edit_markMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pMmId", SqlDbType.Int).Value = g41.CurrentRow.Cells[9].Value.ToString();
                cmdW.Parameters.Add("@pExamId", SqlDbType.SmallInt).Value = g41.CurrentRow.Cells[8].Value.ToString();
                cmdW.Parameters.Add("@pSubjectId", SqlDbType.SmallInt).Value = g41.CurrentRow.Cells[0].Value.ToString();
                cmdW.Parameters.Add("@pDivisionId", SqlDbType.SmallInt).Value = divisionId;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                // The date picker value is sent as a long date string and converted to
                // SmallDateTime when the command runs.
                cmdW.Parameters.Add("@pResultDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                // chkClosed4 maps to a single character: "Y" when checked, "N" otherwise.
                cmdW.Parameters.Add("@pClosed", SqlDbType.Char).Value = (chkClosed4.Checked ? "Y" : "N");

                markId = cmdW.ExecuteScalar().ToString();

                cmdW.CommandText = "add_aspectMarkSub";
                cmdW.Parameters.Clear();
                // markId comes back from an Int parameter and is sent here as Int as well.
                cmdW.Parameters.Add("@pMmId", SqlDbType.Int).Value = markId;
                // Student, aspect and mark are filled by index (1, 2, 3) for each saved cell,
                // while index 0 keeps the mark master id.
                cmdW.Parameters.Add("@pStudId", SqlDbType.Int);
                cmdW.Parameters.Add("@pAspectId", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pMark", SqlDbType.Float);

                // Rows 0 to RowCount-3 are processed, so the last two rows of g42 are never saved.
                // For example, RowCount 32 saves rows 0 to 29.
                for (j = 0; j < g42.RowCount - 2; j++)
                {
                    row = g42.Rows[j];
                    // Reset for each student so that k counts students, not individual marks.
                    ifAnyMark = false;
                    cmdW.Parameters[1].Value = row.Cells[0].Value.ToString(); //student

                    // Columns 3 to 8 are six aspect-mark columns. Each one maps to the aspect id
                    // kept in the Tag of txtAspect1 to txtAspect6, in that order.
                    for (jj = 3; jj <= 8; jj++)
                    {
                        // Empty cells and marks equal to 0 are not written. Text that float.Parse
                        // rejects throws and rolls back the whole save, mark master included.
                        if (!row.Cells[jj].Value.ToString().Equals(""))
                        {
                            if (float.Parse(row.Cells[jj].Value.ToString()) != 0)
                            {
                                // For example, a mark in column 5 is stored against
                                // txtAspect3.Tag. A null Tag on the matching box throws and rolls
                                // back the save.
                                switch (jj)
                                {
                                    case 3:
                                        aspectId = txtAspect1.Tag.ToString();
                                        break;
                                    case 4:
                                        aspectId = txtAspect2.Tag.ToString();
                                        break;
                                    case 5:
                                        aspectId = txtAspect3.Tag.ToString();
                                        break;
                                    case 6:
                                        aspectId = txtAspect4.Tag.ToString();
                                        break;
                                    case 7:
                                        aspectId = txtAspect5.Tag.ToString();
                                        break;
                                    case 8:
                                        aspectId = txtAspect6.Tag.ToString();
                                        break;
                                }

                                cmdW.Parameters[2].Value = aspectId;
                                // The cell text is sent as is; the Float parameter converts it
                                // when the command runs.
                                cmdW.Parameters[3].Value = row.Cells[jj].Value.ToString();
                                cmdW.ExecuteNonQuery();

                                ifAnyMark = true;
                            }
                        }
                    } //for
                    // A student counts once no matter how many aspects were saved. For example,
                    // marks in columns 3 and 5 add 1 to k.
                    k += ifAnyMark == true ? 1 : 0;
                } //for

                // When chkAspectTotal2Subject is ticked, column 9 of each row is also saved as the
                // subject mark under the same mark master id, in the same transaction. The row
                // range is the same as the aspect loop, and zero or empty totals are skipped as
                // before.
                if (chkAspectTotal2Subject.Checked)
                {
                    cmdW.CommandText = "add_markSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMmId", SqlDbType.Int).Value = markId;
                    cmdW.Parameters.Add("@pStudId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pMark", SqlDbType.Float);

                    for (j = 0; j < g42.RowCount - 2; j++)
                    {
                        row = g42.Rows[j];
                        if (!row.Cells[9].Value.ToString().Equals(""))
                        {
                            if (float.Parse(row.Cells[9].Value.ToString()) != 0)
                            {
                                cmdW.Parameters[1].Value = row.Cells[0].Value.ToString(); //student
                                cmdW.Parameters[2].Value = row.Cells[9].Value.ToString();
                                cmdW.ExecuteNonQuery();
                            }
                        }
                    }

                    // afterMessage only adds a note to the final message.
                    afterMessage = " [Subject Mark also afftected]";
                }

                // The commit runs before the success message, so "OK" is shown only after the data
                // is stored.
                transactionA.Commit();

                MessageBox.Show("OK, " + k.ToString() + " Student[s].." + afterMessage);

            }
            catch (Exception exc)
            {
                // The rollback also removes the mark master row written at the start of this save.
                transactionA.Rollback();
                MessageBox.Show(exc.Message.ToString());
            }

        }

        /// <summary>
        /// Runs the subject-selection handler again with the button as sender. That handler's body
        /// here is empty.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            cmbSubjects3_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Reloads by calling the semester handler directly with the button as sender, not the
        /// combo.
        /// </summary>
        private void btnBatchSearch3_Click(object sender, EventArgs e)
        {
            cmbSemester3_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Runs the division-selection handler again with the button as sender. That handler's body
        /// here is empty.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            cmbDivision_SelectedIndexChanged(sender, e);
        }

        //subject4-------
        private void cmbSemester5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resolves the semester id (smId) from the combos, then loads divisions into
            // cmbDivision5 and exams into g5. smId stays "0" when no id is resolved, and then
            // nothing is loaded.
            SqlDataReader r = null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            string smId = "0";
            int j = 0;
            string course = "";
            string batchName = "";

            try
            {
                // "-Select One-" is the placeholder text. searchActive being true means combo text
                // is being set from code, so the handler returns without any lookup.
                if (!cmbSemester5.Text.Equals("-Select One-") && !searchActive)
                {
                    // The single-lookup path runs only when the semester combo itself raised the
                    // event and oneto1SemesterToCourse is set. A call from btnBatchSearch5 passes
                    // the button as sender, so it takes the course-and-batch path below.
                    if (sender == cmbSemester5 && oneto1SemesterToCourse)
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;
                        r = cmdR.ExecuteReader();

                        // If no row comes back, smId stays "0" and nothing else loads, but the
                        // batch and course combos are still set to empty text.
                        if (r.Read())
                        {
                            batchName = r["batchName"].ToString();
                            course = r["course"].ToString();
                            smId = r["smId"].ToString();
                        }
                        r.Close();

                        // searchActive is raised while the batch and course combos are set, so any
                        // handler that checks the flag skips its work during this change.
                        searchActive = true;
                        cmbBatch5.Text = batchName;
                        cmbCourse5.Text = course;
                        searchActive = false;
                    }
                    else if (!cmbBatch5.Text.Equals("-Select One-") && !cmbCourse5.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse5.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch5.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;

                        // A null result from ExecuteScalar (no matching semester) throws here, and
                        // the message is shown by the catch.
                        smId = cmdR.ExecuteScalar().ToString();
                    }

                    if (!smId.Equals("0"))
                    {
                        cmbDivision5.Items.Clear();

                        //divisions--//
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.VarChar).Value = smId;
                        r = cmdR.ExecuteReader();

                        while (r.Read())
                            cmbDivision5.Items.Add(r["division"].ToString());
                        r.Close();

                        // A single division is selected automatically. With zero or several
                        // divisions, the placeholder is added and shown, so the user must pick
                        // one.
                        if (cmbDivision5.Items.Count == 1) //update single available division
                            cmbDivision5.SelectedIndex = 0;
                        else
                        {
                            cmbDivision5.Items.Add("-Select One-");
                            cmbDivision5.Text = "-Select One-";
                        }

                        //exams---//
                        cmdR.CommandText = "Select_examMasterAll_in_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        da.SelectCommand = cmdR;
                        // A new DataSet is created on each call, so Fill does not add to rows from
                        // an earlier load.
                        da.Fill(ds);
                        g5.DataSource = ds.Tables[0];
                        // Serial numbers overwrite column 0 for display on every row except the
                        // last.
                        for (j = 0; j < g5.RowCount - 1; j++)
                            g5.Rows[j].Cells[0].Value = (j + 1).ToString();

                        // Columns 1 and 8 stay in the data but are hidden. The exam-row click
                        // handlers read these positions from the same procedure's result as exam
                        // id and semester id.
                        g5.Columns[1].Visible = false;
                        g5.Columns[8].Visible = false;

                       
                        g5.Columns[0].Width = 50;
                        g5.Columns[2].Width = 80;
                        g5.Columns[3].Width = 260;
                        g5.Columns[4].Width = 70;
                        g5.Columns[5].Width = 90;
                        g5.Columns[6].Width = 100;
                        g5.Columns[7].Width = 100;

                        g5.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   
                    }
                  }//cmbNotEmpty

                }
            
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }

        private void btnBatchSearch5_Click(object sender, EventArgs e)
        {
            cmbSemester5_SelectedIndexChanged(sender, e);
        }

        //------------------------------
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only digits and backspace (character 8) pass, so a decimal point or minus sign
                // cannot be typed.
                if (!(char.IsDigit(e.KeyChar)) && e.KeyChar != 8)
                    e.Handled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Switches the tab to edit mode for the clicked exam (Add off, Edit and Remove on) and
        /// fills g11 with the semester's subjects for that exam.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader r = null;
            DataGridViewRow row = null;
            int i = -1, j = 0;

            try
            {
                    if (g1.RowCount > 0 && !g1.CurrentRow.Cells[0].Value.ToString().Equals(""))
                    {
                        btnAdd1.Enabled = false;
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                        searchActive = true;
                        // searchActive is held around setting cmbExamCode so that handlers
                        // checking the flag skip their work for this change.
                        cmbExamCode.Text = g1.CurrentRow.Cells[2].Value.ToString();
                        searchActive = false;

                        lblExamName.Text = g1.CurrentRow.Cells[3].Value.ToString();
                        txtWeight.Text = g1.CurrentRow.Cells[4].Value.ToString();

                        // g11 is grown to 50 rows and every row but the last is blanked, which
                        // removes leftovers from an earlier exam. With more than 50 subjects,
                        // Rows[i] throws and the catch shows the error.
                        g11.RowCount = 50;
                        for (i = 0; i < g11.RowCount - 1; i++)
                        {
                            row = g11.Rows[i];

                            for (j = 0; j < g11.ColumnCount; j++)
                                row.Cells[j].Value = "";
                        }

                        cmdR.CommandText = "show_semesterSubjects_with_faSub1_on_examId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = g1.CurrentRow.Cells[8].Value.ToString();
                        cmdR.Parameters.Add("@pExamId", SqlDbType.SmallInt).Value = g1.CurrentRow.Cells[1].Value.ToString();
                        r = cmdR.ExecuteReader();

                        // Starting at -1 makes the first record land in row 0 and leaves i as the
                        // last filled index.
                        i = -1;
                        while (r.Read())
                        {
                            i++;
                            row = g11.Rows[i];

                            // Column 1 gets the serial and column 0 the subject id.
                            row.Cells[1].Value = (i + 1).ToString();
                            row.Cells[0].Value = r["subjectId"].ToString();
                            row.Cells[2].Value = r["subjectCode"].ToString();
                            row.Cells[3].Value = r["fsubject"].ToString();
                            row.Cells[4].Value = r["main"].ToString();
                            row.Cells[5].Value = r["maxMark"].ToString();
                            
                        }
                        r.Close();

                        // Trims the grid to the data plus one blank row. For example, 5 subjects
                        // give i = 4 and RowCount 6; no subjects give RowCount 1.
                        g11.RowCount = i + 2;

                        // clickedExamId is updated only after the subjects have loaded; an
                        // exception earlier in this method leaves the previous value.
                        clickedExamId = g1.CurrentRow.Cells[1].Value.ToString();
              }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }
        
        /// <summary>
        /// A "0" is cleared when the box gets focus, so typing does not append to it.
        /// </summary>
        private void txtMark_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtWeight)
                {
                    if (txtWeight.Text.Equals("0"))
                        txtWeight.Text = "";
                }
                else if (sender == txtMark)
                {
                    if (txtMark.Text.Equals("0"))
                        txtMark.Text = "";
                }
                else if (sender == txtMaxMark32)
                {
                    if (txtMaxMark32.Text.Equals("0"))
                        txtMaxMark32.Text = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The to-month follows the from-month only while it still shows the placeholder, so a
        /// to-month the user chose is kept.
        /// </summary>
        private void cmbMonthFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbMonthTo.Text.Equals("-Select One-"))
                cmbMonthTo.Text = cmbMonthFrom.Text;
        }

        /// <summary>
        /// Only txtWeight and txtMark get "0" back when left empty. txtMaxMark32 stays empty, and
        /// btnAdd3_Click skips a g32 row whose max-mark cell is empty.
        /// </summary>
        private void txtMark_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtWeight)
                {
                    if (txtWeight.Text.Equals(""))
                        txtWeight.Text = "0";
                }
                else if (sender == txtMark)
                {
                    if (txtMark.Text.Equals(""))
                        txtMark.Text = "0";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the subjects for the clicked g3 exam into g31 through an adapter. Any error is
        /// swallowed, which leaves g31 as it was.
        /// </summary>
        private void g3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int j = -1;

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                if (g3.RowCount > 0 && !g3.CurrentRow.Cells[0].Value.ToString().Equals(""))
                {
                    //subjects
                    cmdR.CommandText = "show_semesterSubjects_with_faSub1_on_examId";
                    cmdR.Parameters.Clear();
                    // As in the other exam grids, column 8 of the clicked row is the semester id
                    // and column 1 the exam id.
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = g3.CurrentRow.Cells[8].Value.ToString();
                    cmdR.Parameters.Add("@pExamId", SqlDbType.SmallInt).Value = g3.CurrentRow.Cells[1].Value.ToString();
                            
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    g31.DataSource = ds.Tables[0];
                    //SRL
                    for (j = 0; j < g31.RowCount-1; j++)
                        g31.Rows[j].Cells[1].Value = (j + 1).ToString();

                    // Column 0 (subject id) is read by g31_CellClick, and column 6 is read by
                    // btnAdd3_Click as the id whose aspects are replaced. Both are hidden but must
                    // stay at these positions.
                    g31.Columns[0].Visible = false;
                    g31.Columns[1].Width = 50;
                    g31.Columns[2].Width = 80;
                    g31.Columns[2].HeaderText = "Code";
                    g31.Columns[3].Width = 250;
                    g31.Columns[3].HeaderText = "Subject";
                    g31.Columns[4].Width = 70;
                    g31.Columns[5].Width = 70;
                    g31.Columns[5].HeaderText = "Mark";
                    g31.Columns[6].Visible = false;
                    g31.Columns[7].Visible = false;

                    g31.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g31.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g31.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the clicked subject's aspects into g32, using the semester and exam from the
        /// current g3 row and the subject id from g31 column 0. The guard checks column 1 (serial)
        /// because column 0 is hidden.
        /// </summary>
        private void g31_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader r = null;
            DataGridViewRow row = null;
            int j = -1, jj = 0;
            try
            {
                    if (g31.RowCount > 0 && !g31.CurrentRow.Cells[1].Value.ToString().Equals(""))
                    {
                        // Same pattern as g1_CellClick: 50 blanked rows, then fill from the
                        // reader. More than 50 aspects throw, and the catch ignores the error. The
                        // aspect-sum label is reset to zero but is not recalculated here.
                        g32.RowCount = 50;
                        lblAspectSum.Text = "Aspect Sum: 0.00";
                        for (j = 0; j < g32.RowCount - 1; j++)
                        {
                            row = g32.Rows[j];

                            for (jj = 0; jj < g32.ColumnCount; jj++)
                                row.Cells[jj].Value = "";
                        }

                        cmdR.CommandText = "show_subject_aspects_with_faSub2";
                        cmdR.Parameters.Clear();

                        cmdR.Parameters.Add("@pSmId", SqlDbType.Int).Value = g3.CurrentRow.Cells[8].Value.ToString();
                        cmdR.Parameters.Add("@pSubjectId", SqlDbType.SmallInt).Value = g31.CurrentRow.Cells[0].Value.ToString();
                        cmdR.Parameters.Add("@pExamId", SqlDbType.Int).Value = g3.CurrentRow.Cells[1].Value.ToString();
                        r = cmdR.ExecuteReader();

                        j = -1;
                        while (r.Read())
                        {
                            j++;
                            row = g32.Rows[j];

                            row.Cells[0].Value = (j + 1).ToString();
                            row.Cells[1].Value = r["aspectId"].ToString();
                            row.Cells[2].Value = r["code"].ToString();
                            row.Cells[3].Value = r["aspect"].ToString();
                            row.Cells[4].Value = r["maxMark"].ToString();
                        }
                        r.Close();

                        // Leaves one blank row after the data. For example, 4 aspects give j = 3
                        // and RowCount 5, which matches btnAdd3_Click's RowCount - 1 loop.
                        g32.RowCount = j + 2;


                        g32.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g32.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like cmbSemester5_SelectedIndexChanged but fills cmbDivision4 and g4.
        /// btnAdd4_Click resolves the division chosen here to an id, and g4_CellClick passes it by
        /// name.
        /// </summary>
        private void cmbSemester4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader r = null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            string smId = "0";
            int j = 0;
            string course = "";
            string batchName = "";

            try
            {
                if (!cmbSemester4.Text.Equals("-Select One-") && !searchActive)
                {
                    if (sender == cmbSemester4 && oneto1SemesterToCourse)
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester4.Text;
                        r = cmdR.ExecuteReader();

                        if (r.Read())
                        {
                            batchName = r["batchName"].ToString();
                            course = r["course"].ToString();
                            smId = r["smId"].ToString();
                        }
                        r.Close();

                        searchActive = true;
                        cmbBatch4.Text = batchName;
                        cmbCourse4.Text = course;
                        searchActive = false;
                    }
                    else if (!cmbBatch4.Text.Equals("-Select One-") && !cmbCourse4.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse4.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch4.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester4.Text;

                        smId = cmdR.ExecuteScalar().ToString();
                    }

                    if (!smId.Equals("0"))
                    {
                        cmbDivision4.Items.Clear();

                        //divisions--//
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.VarChar).Value = smId;
                        r = cmdR.ExecuteReader();

                        while (r.Read())
                            cmbDivision4.Items.Add(r["division"].ToString());
                        r.Close();

                        // One division is selected automatically; otherwise the placeholder is
                        // shown. g4_CellClick does nothing while the placeholder is selected.
                        if (cmbDivision4.Items.Count == 1)//single division
                            cmbDivision4.SelectedIndex = 0;
                        else
                        {
                            cmbDivision4.Items.Add("-Select One-");
                            cmbDivision4.Text = "-Select One-";
                        }

                        //exams---//
                        cmdR.CommandText = "Select_examMasterAll_in_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        da.SelectCommand = cmdR;
                        da.Fill(ds);
                        g4.DataSource = ds.Tables[0];
                        for (j = 0; j < g4.RowCount - 1; j++)
                            g4.Rows[j].Cells[0].Value = (j + 1).ToString();

                        
                        // Hidden column 1 (exam id) and column 8 (semester id) are read by
                        // g4_CellClick, so their positions must not change.
                        g4.Columns[1].Visible = false;
                        g4.Columns[8].Visible = false;



                        g4.Columns[0].Width = 50;
                        g4.Columns[2].Width = 80;
                        g4.Columns[3].Width = 270;
                        g4.Columns[4].Width = 70;
                        g4.Columns[5].Width = 90;
                        g4.Columns[6].Width = 100;
                        g4.Columns[7].Width = 100;

                        g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g4.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g4.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g4.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }
       
        /// <summary>
        /// Loads g41 with the exam's subjects for the chosen division. Nothing happens until a real
        /// division is selected, and errors are ignored silently.
        /// </summary>
        private void g4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int j = -1;

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                if (!cmbDivision4.Text.Equals("-Select One-") && g4.RowCount > 0 && !g4.CurrentRow.Cells[0].Value.ToString().Equals(""))
                {
                    //subjects
                    cmdR.CommandText = "show_semesterSubjects_with_faSub1_on_examId_division";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = g4.CurrentRow.Cells[8].Value.ToString();
                    cmdR.Parameters.Add("@pExamId", SqlDbType.SmallInt).Value = g4.CurrentRow.Cells[1].Value.ToString();
                    cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision4.Text;
                    
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    g41.DataSource = ds.Tables[0];
                    //SRL
                    for (j = 0; j < g41.RowCount - 1; j++)
                        g41.Rows[j].Cells[1].Value = (j + 1).ToString();

                    // btnAdd4_Click reads hidden column 0 (subject id), column 8 (exam id) and
                    // column 9 (mark master id) from the current g41 row, so these columns must
                    // keep their positions even while hidden.
                    g41.Columns[0].Visible = false;
                    g41.Columns[1].Width = 50;
                    g41.Columns[2].Width = 80;
                    g41.Columns[2].HeaderText = "Code";
                    g41.Columns[3].Width = 260;
                    g41.Columns[3].HeaderText = "Subject";
                    g41.Columns[4].Width = 80;
                    g41.Columns[5].Width = 80;
                    g41.Columns[5].HeaderText = "Mark";
                    g41.Columns[6].Visible = false;
                    g41.Columns[7].Visible = false;
                    g41.Columns[9].Visible = false;
                    g41.Columns[8].Visible = false;

                    g41.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g41.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g41.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g41.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g41.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
