/*
 * Event handlers for a course setup form covering three areas: semester activation rows shown in
 * grid g4, batches, and class divisions shown in grid g5. Reads go through the shared command cmdR
 * and writes through cmdW. Both call stored procedures by name, and ids are looked up from the
 * text shown in the combo boxes and passed on as strings. Grid clicks store the selected record's
 * id in form fields (clickedSmId, clickedBmId, clickedClassDivnId), and the Add, Edit and Remove
 * handlers read and reset those fields. The text "-Select One-" is treated as no selection, and
 * many handlers end in empty catch blocks, so failures there leave the form unchanged.
 */
using System ;
using System.Data ;
using System.Windows.Forms ;
using System.Data.SqlClient ;

namespace School
{
    public partial class Courses : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the clicked g4 row into the activation editor and switches the buttons to edit
        /// mode. The index test rejects header clicks (RowIndex -1) and the grid's last row. For
        /// example, with RowCount 5, only rows 0 to 3 are taken.
        /// </summary>
        private void g4_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if ( e.RowIndex >= 0 && e.RowIndex < g4.RowCount - 1 )
                {
                    // Stored before any cell is checked, because btnRemoveStd_Click later deletes
                    // by this id.
                    clickedSmId = g4.CurrentRow.Cells[smh4].Value.ToString();
                    // A database null converts to an empty string through ToString, so empty cells
                    // leave the control's current text in place instead of blanking it. This guard
                    // is repeated for each cell below.
                    if ( g4.CurrentRow.Cells[sm4].Value.ToString() != "" )
                    {
                        cmbSemester4.Text = g4.CurrentRow.Cells[sm4].Value.ToString();
                    }
                    if ( g4.CurrentRow.Cells[bch4].Value.ToString() != "" )
                    {
                        cmbBatch4.Text = g4.CurrentRow.Cells[bch4].Value.ToString();
                    }
                    if ( g4.CurrentRow.Cells[df4].Value.ToString() != "" )
                    {
                        dtpFrom4.Text = g4.CurrentRow.Cells[df4].Value.ToString();
                    }
                    if ( g4.CurrentRow.Cells[dt4].Value.ToString() != "" )
                    {
                        dtpTo4.Text = g4.CurrentRow.Cells[dt4].Value.ToString();
                    }
                    if ( g4.CurrentRow.Cells[sa4].Value.ToString() != "" )
                    {
                        txtSeatAlloted.Text = g4.CurrentRow.Cells[sa4].Value.ToString();
                    }
                    if ( g4.CurrentRow.Cells[sf4].Value.ToString() != "" )
                    {
                        txtSeatFilled.Text = g4.CurrentRow.Cells[sf4].Value.ToString();
                    }
                    // After a row is picked, Add is disabled so the editor can only update or
                    // remove that row, until a reset elsewhere re-enables it.
                    btnAddStd.Enabled = false;
                    btnEditStd.Enabled = true;
                    btnRemoveStd.Enabled = true;
                }
            }
            catch ( System.Exception error )
            {
                // Any failure, such as a cell whose Value is a null reference, is shown as a
                // message and the rest of the copy is skipped.
                MessageBox.Show(error.Message.ToString());
            }
        }

        /// <summary>
        /// Shared KeyPress handler for the two seat boxes, told apart by sender. 'c' or 'C' first
        /// copies the matching cell of the current g4 row into the box. The digit filter then marks
        /// that key as handled, so the copied text stays and the letter itself is not typed.
        /// </summary>
        private void txtSeatAlloted_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ( sender == txtSeatAlloted )
                {
                    if ( e.KeyChar == 'c' || e.KeyChar == 'C' )
                    {
                        // Cell sa4 holds seats allotted in the current g4 row. If there is no
                        // current row, the exception is swallowed and nothing changes.
                        txtSeatAlloted.Text = g4.CurrentRow.Cells[sa4].Value.ToString();
                    }
                    if ( !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 )
                    {         // since backspace ==8
                        e.Handled = true;
                    }
                }
                else if ( sender == txtSeatFilled )
                {
                    // Same copy and filter as above, taking cell sf4 for the filled-seats box.
                    if ( e.KeyChar == 'c' || e.KeyChar == 'C' )
                    {
                        txtSeatFilled.Text = g4.CurrentRow.Cells[sf4].Value.ToString();
                    }
                    if ( !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 )
                    {         // since backspace ==8
                        e.Handled = true;
                    }
                }
            }
            catch ( System.Exception )
            {
            }
        }

        /// <summary>
        /// Writes the box text back into the current g4 row after every key release, so the grid
        /// shows the edit live before it is saved. With no current row, the exception is swallowed.
        /// </summary>
        private void txtSeatAlloted_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ( sender == txtSeatAlloted )
                {
                    g4.CurrentRow.Cells[sa4].Value = txtSeatAlloted.Text;
                }
                else if ( sender == txtSeatFilled )
                {
                    g4.CurrentRow.Cells[sf4].Value = txtSeatFilled.Text;
                }
            }
            catch ( System.Exception )
            {
            }
        }

        /// <summary>
        /// Refills the hall list with the rooms of the chosen block, taking column 2 of each result
        /// row as the hall number.
        /// </summary>
        private void cmbBlock_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                // Cleared first so halls from a previously chosen block do not remain in the list.
                cmbHallNo.Items.Clear();
                cmdR.CommandText = "select_room_on_block";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
                dr = cmdR.ExecuteReader();
                while ( dr.Read() )
                {
                    cmbHallNo.Items.Add(dr[2].ToString());
                }
                // The reader is closed before anything else uses the shared connection. SqlClient
                // allows only one open reader per connection unless multiple active result sets
                // are enabled.
                dr.Close();
                // The placeholder is appended after the rooms, so it is always the last item.
                // Example: one room gives Count 2 and index 0 (that room) is selected; three rooms
                // give Count 4 and index 3 (the placeholder) is selected.
                cmbHallNo.Items.Add("-Select One-");
                // select the last one only if you find the orginal one else select "-seletc One-"
                cmbHallNo.SelectedIndex = cmbHallNo.Items.Count == 2 ? 0 : cmbHallNo.Items.Count - 1;
            }
            catch ( System.Exception )
            {
            }

        }

        /// <summary>
        /// Reloads grid g5 with the class divisions of the selected course, batch and semester. It
        /// is also called after a division is saved or removed and by the Search button. Each call
        /// resets clickedClassDivnId to "0", so any division picked earlier is forgotten.
        /// </summary>
        private void cmbSemester5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            string sm_id = "0";
            string course = "", batchName = "";
            clickedClassDivnId = "0";
            cmbDivision5.Enabled = true;
            // While searchActive is true this method does nothing. This stops re-entry when the
            // batch and course combos are set below, and a placeholder semester also skips the
            // reload.
            if ( !cmbSemester5.Text.Equals("-Select One-") && !this.searchActive )
            {
                try
                {
                    // The course and batch are taken from the semester name only when the semester
                    // combo itself raised the event and oneto1SemesterToCourse is set. Calls made
                    // from buttons pass the button as sender and keep whatever course and batch
                    // are selected.
                    if ( sender == cmbSemester5 && oneto1SemesterToCourse )
                    {
                        //search and set CURRENT COURSE  Details In/And  Batch details
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;
                        dr = cmdR.ExecuteReader();
                        // Only the first result row is used. With no row, both combos are set to
                        // empty strings.
                        if ( dr.Read() )
                        {
                            batchName = dr["batchName"].ToString();
                            course = dr["course"].ToString();
                        }
                        dr.Close();
                        // Raised around the two assignments so that any re-entry they cause is
                        // ignored by the guard above. It is lowered again right after.
                        this.searchActive = true;
                        cmbBatch5.Text = batchName;
                        cmbCourse5.Text = course;
                        this.searchActive = false;
                    }
                    //get smId
                    if ( !cmbBatch5.Text.Equals("-Select One-") && !cmbCourse5.Text.Equals("-Select One-") )
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse5.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch5.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;
                        // If the procedure returns no row, ExecuteScalar yields null and ToString
                        // throws. The empty catch then leaves the grid as it was.
                        sm_id = cmdR.ExecuteScalar().ToString();
                    }
                    if ( !sm_id.Equals("0") )
                    {
                        //grid5
                        cmdR.CommandText = "select_classDivision_detail_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = sm_id;
                        da.SelectCommand = cmdR;
                        // A new DataSet is made on every call, so Tables[0] is always this query's
                        // result and not an earlier one.
                        da.Fill(ds);
                        g5.DataSource = ds.Tables[0];
                        //sl.no
                        for ( int i = 0 ; i < g5.RowCount - 1 ; i++ )
                        {
                            g5.Rows[i].Cells[1].Value = (i + 1).ToString();
                        }
                        // This layout expects at least nine columns. If the procedure returns
                        // fewer, the index throws and the remaining width and alignment settings
                        // are skipped by the catch.
                        g5.Columns[0].Visible = false;
                        g5.Columns[1].Width = 40;
                        g5.Columns[2].Width = 80;
                        g5.Columns[3].Width = 90;
                        g5.Columns[4].Width = 70;
                        g5.Columns[6].Width = 70;
                        g5.Columns[8].Width = 180;
                        g5.Columns[7].Width = 200;
                        // The header takes the employee label's caption with its "* " compulsory
                        // marker removed.
                        g5.Columns[7].HeaderText = this.lblEmployee.Text.Replace("* ", "");
                        //format
                        g5.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
                catch ( System.Exception )
                {
                }
            }
        }

        private void btnCloseDiv_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves one class division through add_edit_classDivisions. It is used for both adding and
        /// editing, depending on clickedClassDivnId. Every selected display text is first turned
        /// into an id with a lookup on cmdR, and only then is the write run on cmdW inside a
        /// transaction.
        /// </summary>
        private void btnAddDiv_Click(object sender, System.EventArgs e)
        {
            // Every id starts as "0" and is replaced by its lookup below.
            string sm_id = "0", div_id = "0", rm_id = "0", lang_id = "0", sem_id = "0", bm_id = "0";
            string emp_id = "0";
            // The employee combo is not in this list; it is checked through its looked-up id
            // instead.
            if ( cmbCourse5.Text.Equals("-Select One-") || cmbBatch5.Text.Equals("-Select One-") || cmbBlock.Text.Equals("-Select One-")
                 || cmbDivision5.Text.Equals("-Select One-") || cmbHallNo.Text.Equals("-Select One-") || cmbMedium.Text.Equals("-Select One-")
                 || cmbSemester5.Text.Equals("-Select One-") )
            {
                MessageBox.Show("Check * Compulsory Entries", "[Compulsory Entries Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                //get div id
                cmdR.CommandText = "select_divisionId_on_division";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision5.Text;
                // A lookup that finds no row gives null from ExecuteScalar. ToString then throws,
                // and the catch below shows the message and aborts before anything is written.
                div_id = cmdR.ExecuteScalar().ToString();
                //get emp_id
                cmdR.CommandText = "select_employeeId_on_employeeNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = cmbEmpNo.Text;
                emp_id = cmdR.ExecuteScalar().ToString();
                // A "0" result is treated as an unknown employee number, and the save stops here.
                if ( emp_id == "0" )
                {
                    MessageBox.Show("Invalid Employee No");
                    return;
                }
                //get room id
                cmdR.CommandText = "select_roomId_in_roomNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = cmbHallNo.Text;
                rm_id = cmdR.ExecuteScalar().ToString();
                //get sem id
                cmdR.CommandText = "select_semesterId_on_semester";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSemester", SqlDbType.VarChar).Value = cmbSemester5.Text;
                sem_id = cmdR.ExecuteScalar().ToString();
                //get batch id
                cmdR.CommandText = "select_bmId_on_batchName";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch5.Text;
                bm_id = cmdR.ExecuteScalar().ToString();
                //get lang id
                cmdR.CommandText = "Select_subjectId_on_subject";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSubject", SqlDbType.VarChar).Value = cmbMedium.Text;
                lang_id = cmdR.ExecuteScalar().ToString();
                //get sm id
                cmdR.CommandText = "select_smId_on_course_batchName_semName";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse5.Text;
                cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch5.Text;
                cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;
                sm_id = cmdR.ExecuteScalar().ToString();
            }
            catch ( System.Exception error )
            {
                MessageBox.Show(error.Message.ToString());
                return;
            }
            // When askB4SavingIm is false the save goes ahead without asking. Otherwise any answer
            // except No continues.
            if ( !askB4SavingIm || MessageBox.Show("Continue with Saving", "Division Details", MessageBoxButtons.YesNo) != DialogResult.No )
            {
                string cd = "";
                // This value is sent as @pCdId. Within this file it is "0" after every reset, and
                // an empty value would be sent as an empty string.
                if ( clickedClassDivnId != "" )
                {
                    cd = clickedClassDivnId;
                }
                //add or edit
                SqlTransaction trans = DbModule.con.BeginTransaction();
                cmdW.Transaction = trans;
                try
                {
                    cmdW.CommandText = "add_edit_classDivisions";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pCdId", SqlDbType.SmallInt).Value = cd;
                    cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = sm_id;
                    cmdW.Parameters.Add("@pDivisionId", SqlDbType.SmallInt).Value = div_id; ;
                    cmdW.Parameters.Add("@pRoomId", SqlDbType.SmallInt).Value = rm_id;
                    cmdW.Parameters.Add("@pEmpId", SqlDbType.SmallInt).Value = emp_id;
                    // An empty strength is sent as "0" and empty remarks as "NA".
                    cmdW.Parameters.Add("@pStrength", SqlDbType.VarChar).Value = txtStrength.Text.Equals("") ? "0" : txtStrength.Text;
                    cmdW.Parameters.Add("@pLanguageId", SqlDbType.SmallInt).Value = lang_id;
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar, 200).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                    cmdW.ExecuteNonQuery();
                    // The commit happens before the UI refresh, so a failure while refreshing
                    // cannot undo the saved row.
                    trans.Commit();
                    MessageBox.Show("OK");
                    // The grid is reloaded before the editor is cleared and again after it. Both
                    // calls pass the button as sender, so the course and batch lookup in that
                    // method is skipped.
                    this.cmbSemester5_SelectedIndexChanged(sender, e);
                    clickedClassDivnId="0";
                    txtStrength.Text="";
                    txtRemarks.Text="";
                    this.cmbSemester5_SelectedIndexChanged(sender,e);
                    btnAddDiv.Enabled=true;
                    btnEditDiv.Enabled=false;
                    btnRemoveDiv.Enabled=false;
                }
                catch ( System.Exception error )
                {
                    // Any failure rolls back the write. A server message containing "PRIMARY KEY"
                    // is reported as a duplicate entry, and any other message is shown as it is.
                    trans.Rollback();
                    if ( error.Message.ToString().Contains("PRIMARY KEY") )
                    {
                        MessageBox.Show("Duplicate Entry");
                        return;
                    }
                    MessageBox.Show(error.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Strength accepts digits and backspace only. 'c' or 'C' copies the strength (cell 4) of
        /// the current g5 row into it.
        /// </summary>
        private void txtStrength_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ( sender == txtStrength )
                {
                    if ( e.KeyChar == 'c' || e.KeyChar == 'C' )
                    {
                        txtStrength.Text = g5.CurrentRow.Cells[4].Value.ToString();
                    }
                    if ( !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 )
                    {         // since backspace ==8
                        e.Handled = true;
                    }
                }
            }
            catch ( System.Exception )
            {
            }
        }

        /// <summary>
        /// Suppresses the grid's default error dialog when g3 cannot format or parse a cell value.
        /// The bad cell is left as it is.
        /// </summary>
        private void g3_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void chkCreateDivision_MouseHover(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Shared KeyPress handler for four boxes. txtSlNo copies column 1 of the current g1 row,
        /// txtSlNo2 copies column 1 of g2, and txtDisplayOrder copies column 5 of g2.
        /// txtDisplayOrder3 only gets the digit filter and has no copy key.
        /// </summary>
        private void txtSlNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if ( sender == txtSlNo )
                {
                    if ( e.KeyChar == 'c' || e.KeyChar == 'C' )
                    {
                        txtSlNo.Text = g1.CurrentRow.Cells[1].Value.ToString();
                    }
                    // Typing 'c' copies the value and then this filter drops the letter itself,
                    // the same as in the seat and strength boxes.
                    if ( !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 )
                    {         // since backspace ==8
                        e.Handled = true;
                    }
                }
                else if ( sender == this.txtSlNo2 )
                {
                    if ( e.KeyChar == 'c' || e.KeyChar == 'C' )
                    {
                        this.txtSlNo2.Text = g2.CurrentRow.Cells[1].Value.ToString();
                    }
                    if ( !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 )
                    {         // since backspace ==8
                        e.Handled = true;
                    }
                }
                else if ( sender == this.txtDisplayOrder )
                {
                    if ( e.KeyChar == 'c' || e.KeyChar == 'C' )
                    {
                        this.txtDisplayOrder.Text = g2.CurrentRow.Cells[5].Value.ToString();
                    }
                    if ( !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 )
                    {         // since backspace ==8
                        e.Handled = true;
                    }
                }
                else if ( sender == this.txtDisplayOrder3 )
                {
                    if ( !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 )
                    {         // since backspace ==8
                        e.Handled = true;
                    }
                }
            }
            catch ( System.Exception )
            {
            }
        }

        /// <summary>
        /// Shows an example of the batch name format while the mouse is over the batch box.
        /// txtBatch_MouseLeave clears it again.
        /// </summary>
        private void txtBatch_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                if ( sender == this.txtBatch )
                {
                    this.lblBatchHelp.Text = "Ex: 2011-2012 [Upto High School]  2011-2013 [Higher Secondary]";
                }
            }
            catch ( System.Exception )
            {
            }
        }

        private void txtBatch_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                if ( sender == this.txtBatch )
                {
                    this.lblBatchHelp.Text = "";
                }
            }
            catch ( System.Exception )
            {
            }
        }

        /// <summary>
        /// Shows the employee name for the chosen employee number. If several rows come back, the
        /// loop keeps the last name. If none come back, the label keeps its previous text.
        /// </summary>
        private void cmbEmpNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                if ( !cmbEmpNo.Text.Equals("-Select One-") )
                {
                    cmdR.CommandText = "select_employeeDetails_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = cmbEmpNo.Text;
                    dr = cmdR.ExecuteReader();
                    while ( dr.Read() )
                    {
                        lblEmployeeName.Text = dr["employee"].ToString();
                    }
                    dr.Close();
                }
            }
            catch ( System.Exception error )
            {
                MessageBox.Show(error.Message.ToString());
            }
        }

        /// <summary>
        /// Replaces the typed character with its upper-case form before the combo receives it, so
        /// typing 'a' enters 'A'.
        /// </summary>
        private void cmbSemester_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
        }

        /// <summary>
        /// Removes the semester activation picked in g4, after two confirmations. The delete runs
        /// only if check4Deletion answers "Y" for clickedSmId. Any other answer is put into the
        /// refusal message as the name of the entries that still depend on it.
        /// </summary>
        private void btnRemoveStd_Click(object sender, System.EventArgs e)
        {
            string canBeDeleted = "Y", msg = "";
            try
            {
                if ( MessageBox.Show("Delete Standard Activation Details?", cmbSemester4.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                {
                    if ( MessageBox.Show("Are you sure?", cmbSemester4.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                    {
                        try
                        {
                            // If no row was clicked, clickedSmId still holds whatever it was last
                            // set to, for example "0" after an earlier removal. The check and the
                            // delete then use that value.
                            canBeDeleted = DbModule.check4Deletion("semesterMaster", clickedSmId);
                            if ( canBeDeleted == "Y" )
                            {
                                cmdW.CommandText = "delete_semesterMaster_smId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSmId", SqlDbType.Int).Value = clickedSmId;
                                // This delete runs on cmdW without a transaction.
                                cmdW.ExecuteNonQuery();
                                MessageBox.Show("OK, Removed Successfuly");
                                cmbBatch4.Text = "-Select One-";
                                cmbSemester4.Text = "-Select One-";
                                txtSeatAlloted.Text = "";
                                txtSeatFilled.Text = "";
                                clickedSmId = "0";
                                btnEditStd.Enabled = false;
                                btnRemoveStd.Enabled = false;
                                // The editor is reset and the course handler is rerun so that the
                                // activation grid is reloaded without the deleted row.
                                cmbCourse4_SelectedIndexChanged(sender, e);
                            }
                            else
                            {
                                msg = "One/more " + canBeDeleted + " entries exist[s], Cannot be removed..";
                                MessageBox.Show(msg, cmbSemester4.Text + " Activation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        catch ( System.Exception )
                        {
                        }
                    }
                }
            }
            catch ( System.Exception )
            {
            }
        }

        /// <summary>
        /// Search just reruns the division reload. The button is passed as sender, so the course
        /// and batch selected now are kept.
        /// </summary>
        private void btnSearchBatch_Click(object sender, System.EventArgs e)
        {
            cmbSemester5_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Removes the batch held in clickedBmId after two confirmations and the same
        /// check4Deletion rule. It then rebuilds both batch combos so the removed batch is no
        /// longer offered.
        /// </summary>
        private void btnRemoveBatch_Click(object sender, System.EventArgs e)
        {
            string canBeDeleted = "Y", msg = "";
            SqlDataReader dr = null;
            try
            {
                if ( MessageBox.Show("Delete Batch Details?", txtBatch.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                {
                    if ( MessageBox.Show("Are you sure?", txtBatch.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                    {
                        try
                        {
                            canBeDeleted = DbModule.check4Deletion("batchMaster", clickedBmId);
                            if ( canBeDeleted == "Y" )
                            {
                                cmdW.CommandText = "delete_batchName_bmId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pBmId", SqlDbType.Int).Value = clickedBmId;
                                cmdW.ExecuteNonQuery();
                                MessageBox.Show("OK, Removed Successfuly");
                                // The batch list is reloaded before the editor fields and
                                // clickedBmId are reset.
                                showBatch();
                                txtBatch.Text = "";
                                txtDisplayOrder.Text = "";
                                clickedBmId = "0";
                                btnAddBatch.Enabled = true;
                                btnRemoveBatch.Enabled = false;
                                /* REFRESH COMBO BATCHES */
                                cmbBatch4.Items.Clear();
                                cmbBatch5.Items.Clear();
                                cmdR.CommandText = "select_batches_all";
                                cmdR.Parameters.Clear();
                                dr = cmdR.ExecuteReader();
                                while ( dr.Read() )
                                {
                                    cmbBatch4.Items.Add(dr["batchName"].ToString());
                                    this.cmbBatch5.Items.Add(dr["batchName"].ToString());
                                }
                                dr.Close();
                                cmbBatch4.Items.Add("-Select One-");
                                cmbBatch4.Text = "-Select One-";
                                this.cmbBatch5.Items.Add("-Select One-");
                                this.cmbBatch5.Text = "-Select One-";
                            }
                            else
                            {
                                msg = "One/more " + canBeDeleted + " entries exist[s], Cannot be removed..";
                                MessageBox.Show(msg, txtCourseName.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        catch ( System.Exception )
                        {
                        }
                    }
                }
            }
            catch ( System.Exception error )
            {
                MessageBox.Show(error.Message.ToString());
            }
        }

        /// <summary>
        /// Removes the class division picked in g5 after two confirmations. The division id and the
        /// semester activation id are worked out only to run the dependency check; the delete
        /// itself uses clickedClassDivnId.
        /// </summary>
        private void btnRemoveDiv_Click(object sender, System.EventArgs e)
        {
            string canBeDeleted = "Y", msg = "";
            string sm_id = "0",div_id="0";
            try
            {
                if ( MessageBox.Show("Delete Class Division Details?", cmbDivision5.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                {
                    if ( MessageBox.Show("Are you sure?", cmbDivision5.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                    {
                        try
                        {
                            // The division is found by the combo's Tag, not its Text. Single
                            // quotes are doubled so the tag value stays inside the quoted literal
                            // of the condition string.
                            div_id=DbModule.getSingleFieldT("divisions","divisionId","division='"+cmbDivision5.Tag.ToString().Replace("'", "''")+"'");
                            cmdR.CommandText = "select_smId_on_course_batchName_semName";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse5.Text;
                            cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch5.Text;
                            cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;
                            sm_id = cmdR.ExecuteScalar().ToString();
                            // Here check4Deletion gets a third argument, a condition fragment that
                            // limits the check to this division within the semester activation.
                            canBeDeleted = DbModule.check4Deletion("classDivisions",sm_id ," divisionId="+div_id);
                            if ( canBeDeleted == "Y" )
                            {
                                cmdW.CommandText = "delete_divisions_cdId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pCdId", SqlDbType.Int).Value = clickedClassDivnId;
                                cmdW.ExecuteNonQuery();
                                MessageBox.Show("OK, Removed Successfuly");
                                btnAddDiv.Enabled=true;
                                btnEditDiv.Enabled=false;
                                btnRemoveDiv.Enabled=false;
                                clickedClassDivnId="0";
                                txtStrength.Text="";
                                txtRemarks.Text="";
                                // After the reset, the grid is reloaded for the same course, batch
                                // and semester, now without the removed division.
                                this.cmbSemester5_SelectedIndexChanged(sender,e);
                            }
                            else
                            {
                                msg = "One/more " + canBeDeleted + " entries exist[s], Cannot be removed..";
                                MessageBox.Show(msg, txtCourseName.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        catch ( System.Exception )
                        {
                        }
                    }
                }
            }
            catch ( System.Exception error )
            {
                MessageBox.Show(error.Message.ToString());
            }
        }

        /// <summary>
        /// Builds the help text from label Tags, so the wording follows the terms those labels
        /// carry. The same pattern is used in btnHelp2 and btnHelp3.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            string txt = "(II)How to Add  " + this.lblCourse.Tag.ToString() + " in a Course?\n\ni. Type " + this.lblCourse.Tag.ToString() + "-> specify whether it is a Single Subject / Group of Subject\nii. Click Add\n\n(II)How to Edit a " + this.lblCourse.Tag.ToString() + "?\n\ni. Select Scheme -> make Changes -> Click Edit\n\n\n";
            MessageBox.Show(txt, "Help?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Fixed help text about entering batch names and academic years.
        /// </summary>
        private void btnHelp1_Click(object sender, System.EventArgs e)
        {
            string txt = "Simply type in Batch Name/Academic Year as 2012-2013, 2013-2014, 2014-2015 for all Courses/Schemes/Class such as School Level, Higher Secondary, Degree/PG etc.  Student is Admitted & Managed in Yearwise and promoted to the Next Year of Study, if necessary.  Period/Year of Study given in [Student Regn] Page denotes the Whole Period of a Scheme/Course]Ex., 2 Years for Higher Secondary, 3 Years for Degree, 2 Years for PG etc.\n\n[Current Batch is Set is School Settings Page, Student is automatically admitted to this Batch/Academic Year]\n\n(III)How to Add Batch Name/Academic Year \ni. Type Year as given in Help, type From & To Date, Display Order in LOV Listing\nii. Click OK\n\n(II)How to Edit-> Click S# of the entry to Change,  make Changes -> Click Edit";
            MessageBox.Show(txt, "Help?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Help for semester activation, built from the course, semester and batch label Tags.
        /// </summary>
        private void btnHelp2_Click(object sender, System.EventArgs e)
        {
            string txt = this.lblSemester3.Tag.ToString() + " ACTIVATION [In simple terms, during an Academic Year, Batch  specifies whether a particular STD/Class/Course in existence for that Academic Year.    As an Example, Take the case of Higher Secondary->when the School Starts,  the School has only a single Class namely +1.   This means +2 not in existence/need not to be activated.    As an another Example: In the case of LP School->when the School Starts 1st STD is to be activated. No need to specify other STDs(2,3,4) at that time.  Next Year want to specify Both 1st & 2nd Standard,  no need to specify other STDs(3,4). In the 3rd Academic year 1st, 2nd & 3rd is to be Activated, no need to specify 4th STD & so on]\n\n In other words: Activation Specifies whether this " + lblCourse.Tag.ToString() + " & " + lblSemester3.Tag.ToString() + " is current/valid in a batch or " + lblBatch.Tag.ToString() + "\n\n[To Activate]\n *  Select " + lblCourse.Tag.ToString() + ", " + lblSemester3.Tag.ToString() + " &  " + lblBatch.Tag.ToString() + "\n *  Type Seats ->Click OK\n\n[To Change/Remove, Select " + lblCourse.Tag.ToString() + ", Click the S# of the entry to Change/Remove, make Changes, finally Click Edit/Remove]";
            MessageBox.Show(txt, "Help?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Help for adding, editing and removing class divisions, built from the division, semester
        /// and batch label Tags.
        /// </summary>
        private void btnHelp3_Click(object sender, System.EventArgs e)
        {
            string txt = "(I) How to Add " + this.lblDivision5.Tag.ToString() + " ?\n\ni. Select "+lblSemester3.Tag.ToString()+" &  " + lblDivision5.Tag.ToString() + "\nii. Select  Block & Hall No where the class is arraged\niii.Select "+lblBatch.Tag.ToString()+"& Medium\nIV. Select Class Teacher\nii. Then Click OK\n\n(II)How to Edit " + lblDivision5.Tag.ToString() + " ? \ni. Type S# -> Click Search -> make Changes -> Click Edit\n\n(III) How to Remove " + lblDivision5.Tag.ToString() + " ?\n\ni. Type S# -> Click Search -> Click Remove\n\n";
            MessageBox.Show(txt, "Help?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
