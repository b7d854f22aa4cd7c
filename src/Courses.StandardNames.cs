/*
 * Runs the Standard tab of the Courses form: it adds and removes standard names, loads a clicked
 * grid row into the edit fields, and refills every combo that lists standard names after each
 * change. The same partial class also holds the clear handlers for the other tabs, launchers for
 * helper dialogs that reload a list once the dialog closes, a batch display-order update and a
 * batch date lookup. State is shared through form fields: clickedSemnameId, clickedBmId,
 * clickedSmId and clickedClassDivnId hold the id of the grid row being edited, with "0" meaning no
 * row. cmdR, cmdW and cmdT are shared command objects; cmdR and cmdW run named database routines,
 * and cmdT runs inline SQL text. A grid click switches a tab into edit mode, and a clear, save or
 * remove switches it back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public partial class Courses : Form
    {
        private void btnAddStandard_Click(object sender, EventArgs e)
        {
            string sPsemNameId = "0", sSemNameId = "0";
            SqlDataAdapter adSbj = new SqlDataAdapter();
            SqlDataReader rsSbj = null;
            DataSet dsSbj = new DataSet();

            // Only the standard name is compulsory, and text made only of spaces counts as empty.
            if (txtSemester3.Text.Trim().Equals(""))
            {
                MessageBox.Show("Check Compulsory Entries", "Error!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {

                cmdR.CommandText = "select_semNameId_semName";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = txtSemester3.Text;
                sSemNameId = cmdR.ExecuteScalar().ToString();

                // The lookup runs only when a real next standard is picked; when the placeholder
                // is shown, sPsemNameId keeps "0".
                if (!cmbPrmoSem3.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_semNameId_semName";
                    cmdR.Parameters.Clear();                    
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbPrmoSem3.Text;
                    sPsemNameId = cmdR.ExecuteScalar().ToString();
                }

                // When askB4SavingIm is set, answering No returns before anything is written.
                if (askB4SavingIm == true)
                {
                    if (MessageBox.Show("Continue With Saving ??", "Standard Details", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }                

                // clickedSemnameId is the id sent with the row; it is "0" after a clear or a save,
                // or the id of the row last clicked in g3.
                cmdW.CommandText = "add_edit_semesterNames";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSemNameId", SqlDbType.SmallInt).Value = clickedSemnameId;
                cmdW.Parameters.Add("@pSemesterName", SqlDbType.VarChar).Value = txtSemester3.Text.Trim();
                // An empty short form defaults to the first three characters of the untrimmed
                // name; Math.Min guards short names, so "Fifth" gives "Fif" and "IX" gives "IX".
                cmdW.Parameters.Add("@pAcronym", SqlDbType.VarChar).Value = (txtAcronym3.Text.Equals("")) ? txtSemester3.Text.Substring(0, Math.Min(3, txtSemester3.Text.Length)) : txtAcronym3.Text;
                // An empty display order is sent as "0". The text is converted to SmallInt only
                // when the command executes, so non-numeric text fails there and ends in the
                // catch.
                cmdW.Parameters.Add("@pDisplayOrder", SqlDbType.SmallInt).Value = (txtDisplayOrder3.Text.Equals("")) ? "0" : txtDisplayOrder3.Text;
                // With no next standard chosen, the standard's own id is sent as its next one. For
                // example, sSemNameId "4" with sPsemNameId "0" sends 4, while sPsemNameId "6"
                // sends 6.
                cmdW.Parameters.Add("@pPsemNameId", SqlDbType.SmallInt).Value = (sPsemNameId == "0") ? sSemNameId : sPsemNameId;                
                cmdW.ExecuteNonQuery();

                MessageBox.Show("OK");

                // Both standard combos are rebuilt from the full list. The reader is closed before
                // showSemesterNames reuses cmdR.
                cmbSemester4.Items.Clear();
                cmbSemester5.Items.Clear();
                cmdR.CommandText = "select_all_semesterNames";
                cmdR.Parameters.Clear();
                rsSbj = cmdR.ExecuteReader();
                while (rsSbj.Read())
                {
                    cmbSemester4.Items.Add(rsSbj["semesterName"].ToString());
                    cmbSemester5.Items.Add(rsSbj["semesterName"].ToString());
                }
                rsSbj.Close();
                cmbSemester4.Items.Add("-Select One-");
                cmbSemester4.Text = "-Select One-";
                cmbSemester5.Items.Add("-Select One-");
                cmbSemester5.Text = "-Select One-";


                // showSemesterNames refills cmbPrmoSem3 and reloads grid g3, so the new row
                // appears.
                showSemesterNames();

                cmbPrmoSem3.Text = "-Select One-";
                txtSemester3.Text = "";
                txtAcronym3.Text = "";
                txtDisplayOrder3.Text = "";
                
                // Resetting the id to "0" and swapping the buttons returns the tab to add mode.
                clickedSemnameId = "0";
                btnAddStandard.Enabled = true;
                btnEditStandard.Enabled = false;
            }
            catch (Exception err)
            {
                // A duplicate is recognised by the text "UNIQUE" anywhere in the exception's full
                // text; any other failure shows only its message.
                if (err.ToString().Contains("UNIQUE"))
                {
                    MessageBox.Show("Entry Name/Short Form [" + txtSemester3.Text + "/" + txtAcronym3.Text + "] Exists [Type Short Form Max 6 Chrs]", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(err.Message.ToString());
                }

            }
        }

        /// <summary>
        /// Loads the clicked g3 row into the standard fields and switches to edit mode. The upper
        /// bound excludes the grid's last row, which showSemesterNames also leaves unnumbered; with
        /// RowCount 5, only rows 0 to 3 respond.
        /// </summary>
        private void g3_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g3.RowCount - 1)
                {
                    // This id becomes the target of a later save or remove.
                    clickedSemnameId = g3.CurrentRow.Cells[sId3].Value.ToString();

                    // An empty cell leaves the field unchanged, so text from a previously clicked
                    // row can stay in that field.
                    if (g3.CurrentRow.Cells[sm3].Value.ToString() != "")
                    {
                        txtSemester3.Text = g3.CurrentRow.Cells[sm3].Value.ToString();
                    }
                    if (g3.CurrentRow.Cells[ac3].Value.ToString() != "")
                    {
                        txtAcronym3.Text = g3.CurrentRow.Cells[ac3].Value.ToString();
                    }
                    if (g3.CurrentRow.Cells[do3].Value.ToString() != "")
                    {
                        txtDisplayOrder3.Text = g3.CurrentRow.Cells[do3].Value.ToString();
                    }
                    if (g3.CurrentRow.Cells[pm3].Value.ToString() != "")
                    {
                        cmbPrmoSem3.Text = g3.CurrentRow.Cells[pm3].Value.ToString();
                    }
                    // Add is disabled while a row is loaded; Clear or a save turns it back on.
                    btnAddStandard.Enabled = false;
                    btnEditStandard.Enabled = true;
                    btnRemoveStandard.Enabled = true;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
            }
        }

        /// <summary>
        /// Removes the selected standard after two confirmations, but only if
        /// DbModule.check4Deletion returns "Y". Otherwise the returned text is shown as the kind of
        /// entries that still depend on it.
        /// </summary>
        private void btnRemoveStandard_Click(object sender, EventArgs e)
        {
            string sTablesWKey = "Y", resp;
            SqlDataReader rsSbj = null;
            try
            {
                if (MessageBox.Show("Delete Standard Details?", txtSemester3.Text, MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you sure?", txtSemester3.Text, MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Failures in the dependency check, the delete or the reload are caught
                        // here and produce no message. The outer catch only sees errors raised by
                        // the confirmation dialogs.
                        try
                        {
                            // clickedSemnameId is the row loaded by g3_CellClick_1; after a clear
                            // it is "0".
                            sTablesWKey = DbModule.check4Deletion("semesterNames", clickedSemnameId);
                            if (sTablesWKey == "Y")
                            {
                                cmdW.CommandText = "delete_semesterNames_semNameId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSemNameId", SqlDbType.Int).Value = clickedSemnameId;
                                cmdW.ExecuteNonQuery();
                                MessageBox.Show("OK, Removed Successfuly");
                                // The grid and cmbPrmoSem3 are reloaded before the fields are
                                // cleared, so the removed name no longer appears in either.
                                showSemesterNames();

                                clickedSemnameId = "0";
                                cmbPrmoSem3.Text = "-Select One-";
                                txtSemester3.Text = "";
                                txtAcronym3.Text = "";
                                txtDisplayOrder3.Text = "";

                                btnEditStandard.Enabled = false;
                                btnRemoveStandard.Enabled = false;

                                // This refills the other two standard combos the same way the add
                                // handler does, with the placeholder appended last.
                                cmbSemester4.Items.Clear();
                                cmbSemester5.Items.Clear();
                                cmdR.CommandText = "select_all_semesterNames";
                                cmdR.Parameters.Clear();
                                rsSbj = cmdR.ExecuteReader();
                                while (rsSbj.Read())
                                {
                                    cmbSemester4.Items.Add(rsSbj["semesterName"].ToString());
                                    cmbSemester5.Items.Add(rsSbj["semesterName"].ToString());
                                }
                                rsSbj.Close();
                                cmbSemester4.Items.Add("-Select One-");
                                cmbSemester4.Text = "-Select One-";
                                cmbSemester5.Items.Add("-Select One-");
                                cmbSemester5.Text = "-Select One-";
                            }
                            else
                            {
                                // A returned text X produces "One/more X entries exist[s], Cannot
                                // be removed..".
                                resp = "One/more " + sTablesWKey + " entries exist[s], Cannot be removed..";
                                MessageBox.Show(resp, txtCourseName.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch (Exception)
                        {
                            
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
            }
        }

        /// <summary>
        /// Refills cmbPrmoSem3 from one database routine and grid g3 from another, then numbers the
        /// grid rows. Any error stops partway and shows no message, leaving the controls partly
        /// filled.
        /// </summary>
        void showSemesterNames()
        {
            SqlDataAdapter adSem = new SqlDataAdapter();
            SqlDataReader rsSem = null;
            DataSet dsSem = new DataSet();
            try
            {
                cmbPrmoSem3.Items.Clear();
                cmdR.CommandText = "select_all_semesterNames";
                cmdR.Parameters.Clear();
                rsSem = cmdR.ExecuteReader();
                while (rsSem.Read())
                {
                    cmbPrmoSem3.Items.Add(rsSem["semesterName"].ToString());
                }
                rsSem.Close();
                cmbPrmoSem3.Items.Add("-Select One-");
                // Selecting the last index selects the placeholder; with 8 names it is index 8.
                cmbPrmoSem3.SelectedIndex = cmbPrmoSem3.Items.Count - 1;

                cmdR.CommandText = "select_semesterNames_all";
                cmdR.Parameters.Clear();
                // The adapter runs cmdR, the same command the reader above used. That reader is
                // already closed at this point.
                adSem.SelectCommand = cmdR;
                adSem.Fill(dsSem);
                g3.DataSource = dsSem.Tables[0];
                // Column 0 is overwritten with the serial numbers 1, 2, 3 and so on, stopping
                // before the last grid row.
                for (int i = 0; i < g3.RowCount - 1; i++)
                {
                    g3.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The help text is built from the current label captions and lblSemester3.Tag, so it
        /// follows whatever those labels show. A null Tag throws here, because no catch is present.
        /// </summary>
        private void btnHelpStandard_Click(object sender, EventArgs e)
        {
            string sMsg = "1. How to Add " + lblSemester3.Tag.ToString() + " ?" +
               "\n\n     i. Select " + lblSemester3.Tag.ToString() + " ,  " + lblAcronym3.Text + ",\n         " + lblNextSemester3.Text + "," + lblDisplayOrder1.Text +

               "\n     ii. Then Click OK" +
               "\n\n2. How to Edit " + lblSemester3.Tag.ToString() + " ? " +
               "\n\n     i. Click S# --> Make Changes --> Click Edit" +
               "\n\n3. How to Remove " + lblSemester3.Tag.ToString() + " ?" +
               "\n\n     i. Click S# --> Click Remove" +
               "\n\n";
            MessageBox.Show(sMsg, "Help?", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
             
        /// <summary>
        /// Resets the course fields and puts the course buttons back in add mode, with clickedId
        /// set to "0".
        /// </summary>
        private void btnnClear1_Click(object sender, EventArgs e)
        {
            txtCourseName.Text = "";
            txtBatchDuration.Text = "";

            clickedId = "0";
            btnAdd.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
        }

        /// <summary>
        /// Resets the batch fields and buttons; clickedBmId set to "0" marks that no batch row is
        /// loaded.
        /// </summary>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            btnAddBatch.Enabled = true;
            btnEditBatch.Enabled = false;
            btnRemoveBatch.Enabled = false;

            txtBatch.Text = "";
            txtDisplayOrder.Text = "";
            clickedBmId = "0";

        }

        /// <summary>
        /// Does the same reset that a successful save or removal does on this tab, and also
        /// disables Remove.
        /// </summary>
        private void btnClear3_Click(object sender, EventArgs e)
        {
            btnAddStandard.Enabled = true;
            btnEditStandard.Enabled = false;
            btnRemoveStandard.Enabled = false;

            clickedSemnameId = "0";
            txtSemester3.Text = "";
            txtAcronym3.Text = "";
            txtDisplayOrder3.Text = "";
            cmbPrmoSem3.Text = "-Select One-";
        }


        /// <summary>
        /// Resets the seat-allocation fields to the placeholders and empty seat counts, and sets
        /// clickedSmId to "0".
        /// </summary>
        private void btnClear4_Click(object sender, EventArgs e)
        {
            btnAddStd.Enabled = true;
            btnEditStd.Enabled = false;
            btnRemoveStd.Enabled = false;

            cmbBatch4.Text = "-Select One-";
            cmbSemester4.Text = "-Select One-";
            txtSeatAlloted.Text = "";
            txtSeatFilled.Text = "";

            clickedSmId = "0";
        }

        /// <summary>
        /// Resets the division buttons and the strength and remarks fields. The division, medium,
        /// block, hall and employee combos keep their text.
        /// </summary>
        private void btnClear5_Click(object sender, EventArgs e)
        {
            btnAddDiv.Enabled = true;
            btnEditDiv.Enabled = false;
            btnRemoveDiv.Enabled = false;

            clickedClassDivnId = "0";
            txtStrength.Text = "";
            txtRemarks.Text = "";
        }

        private void btnMedium_Click(object sender, EventArgs e)
        {
            SqlDataReader rsMed = null;
            try
            {
                SubjectsInStd newStd = new SubjectsInStd();
                newStd.Tag = "subjectOnly";
                newStd.ShowDialog();
                cmbMedium.Items.Clear();
                
                cmdR.CommandText = "select_subjects_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLanguage2", SqlDbType.Char).Value = "Y";
                rsMed = cmdR.ExecuteReader();
                while(rsMed.Read())
                {
                    cmbMedium.Items.Add(rsMed["subject"].ToString());
                }
                rsMed.Close();

                cmbMedium.Items.Add("-Select One-");
                // The visible text is restored from cmbMedium.Tag rather than set to the
                // placeholder; a null Tag throws and is caught silently.
                cmbMedium.Text = cmbMedium.Tag.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the clicked g5 row into the division fields by fixed column positions 0 to 8. The
        /// same row bounds apply as on the g3 grid.
        /// </summary>
        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string[] words = null;
                if (e.RowIndex >= 0 && e.RowIndex < g5.RowCount - 1)
                {
                    // Column 0 holds the id that later division edits and removals target.
                    clickedClassDivnId = g5.CurrentRow.Cells[0].Value.ToString();

                    // The row's division is kept in Tag; Remove checks dependencies against it.
                    cmbDivision5.Tag = g5.CurrentRow.Cells[2].Value.ToString();

                    if (g5.CurrentRow.Cells[2].Value.ToString() != "")
                    {
                        cmbDivision5.Text = g5.CurrentRow.Cells[2].Value.ToString();
                    }
                    if (g5.CurrentRow.Cells[3].Value.ToString() != "")
                    {
                        cmbMedium.Text = g5.CurrentRow.Cells[3].Value.ToString();
                    }
                    if (g5.CurrentRow.Cells[4].Value.ToString() != "")
                    {
                        txtStrength.Text = g5.CurrentRow.Cells[4].Value.ToString();
                    }
                    if (g5.CurrentRow.Cells[5].Value.ToString() != "")
                    {
                        cmbBlock.Text = g5.CurrentRow.Cells[5].Value.ToString();
                    }
                    if (g5.CurrentRow.Cells[6].Value.ToString() != "")
                    {
                        cmbHallNo.Text = g5.CurrentRow.Cells[6].Value.ToString();
                    }
                    if (g5.CurrentRow.Cells[7].Value.ToString() != "")
                    {
                        // Column 7 holds "employee number,name" joined by a comma; "105,Name"
                        // gives cmbEmpNo "105" and the label "Name". Without a comma, words[1]
                        // throws, the catch swallows it, and remarks and the button switch are
                        // skipped.
                        words = g5.CurrentRow.Cells[7].Value.ToString().Split(',');
                        cmbEmpNo.Text = words[0];
                        lblEmployeeName.Text = words[1];
                    }
                    if (g5.CurrentRow.Cells[8].Value.ToString() != "")
                    {
                        txtRemarks.Text = g5.CurrentRow.Cells[8].Value.ToString();
                    }
                    btnAddDiv.Enabled = false;
                    btnEditDiv.Enabled = true;
                    btnRemoveDiv.Enabled = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Opens the Miscellaneous dialog with Tag "divisions", then appends to cmbDivision5 the
        /// temp-master rows for the logged-in user whose tableName is "divisions". The two try
        /// blocks are separate, so a dialog error still lets the reload run.
        /// </summary>
        private void btnNewDivision_Click(object sender, EventArgs e)
        {
            SqlDataReader rsSrch = null;
            string sTbl = "";
            string sFdata = "";
            try
            {
                Miscellaneous newMsc = new Miscellaneous();
                newMsc.Tag = "divisions";
                newMsc.ShowDialog();
            }
            catch (Exception)
            {
            }
            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                rsSrch = cmdR.ExecuteReader();
                while (rsSrch.Read())
                {
                    sTbl = rsSrch["tableName"].ToString();
                    sFdata = rsSrch["fdata"].ToString();
                    // Only rows tagged "divisions" are taken. The combo is not cleared first, so
                    // new entries are added after the existing items.
                    if (sTbl.Equals("divisions"))
                    {
                        cmbDivision5.Items.Add(sFdata);
                    }
                }
                rsSrch.Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Opens RoomManagement modally with Tag "NA"; nothing on this form is reloaded afterwards.
        /// </summary>
        private void btnNewRoom_Click(object sender, EventArgs e)
        {
            try
            {
                RoomManagement newMsc = new RoomManagement();
                newMsc.Tag = "NA";
                newMsc.ShowDialog();

            }
            catch (Exception)
            {         
            }
        }

        /// <summary>
        /// Opens SchoolSettings modally with Tag "NA"; errors are ignored and nothing is reloaded.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            try
            {
                SchoolSettings newMsc = new SchoolSettings();
                newMsc.Tag = "NA";
                newMsc.ShowDialog();               
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Opens EmployeeMaster, then rebuilds cmbEmpNo from employees whose designation is
        /// "TEACHER". Any error leaves the combo as it was at the failure point.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SqlDataReader rsEmp = null;            
            try
            {                
                
                EmployeeMaster newEmp = new EmployeeMaster();
                newEmp.Tag = "normal";
                newEmp.ShowDialog();               
                cmdR.CommandText = "select_employees_on_designation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "TEACHER";
                rsEmp = cmdR.ExecuteReader();
                cmbEmpNo.Items.Clear();
                while (rsEmp.Read())
                {
                    cmbEmpNo.Items.Add(rsEmp["employeeNo"].ToString());
                }
                rsEmp.Close();
                cmbEmpNo.Items.Add("-Select One-");
                // With exactly one teacher (two items counting the placeholder), that teacher is
                // selected; otherwise the placeholder is selected. Three teachers give index 3.
                cmbEmpNo.SelectedIndex = (cmbEmpNo.Items.Count == 2) ? 0 : cmbEmpNo.Items.Count - 1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Does the same as btnNewDivision_Click for blocks: it opens Miscellaneous with Tag
        /// "blocks" and appends the matching temp-master rows to cmbBlock.
        /// </summary>
        private void linlBlock_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {            
            SqlDataReader rsSrch = null;
            string sTbl = "";
            string sFdata = "";
            try
            {
                Miscellaneous newMsc = new Miscellaneous();
                newMsc.Tag = "blocks";
                newMsc.ShowDialog();
            }
            catch (Exception)
            {
            }
            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                rsSrch = cmdR.ExecuteReader();
                while (rsSrch.Read())
                {
                    sTbl = rsSrch["tableName"].ToString();
                    sFdata = rsSrch["fdata"].ToString();
                    if (sTbl.Equals("blocks"))
                    {
                        cmbBlock.Items.Add(sFdata);
                    }
                }
                rsSrch.Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes the batch display order straight to batchMaster for clickedBmId, sending 0 when
        /// the box is empty. After a batch clear the id is "0", so the update targets bmId 0.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string sDo = (txtDisplayOrder.Text.Equals("")) ? "0" : txtDisplayOrder.Text;
                // cmdT carries inline SQL with named parameters instead of a routine name.
                cmdT.CommandText = "update batchMaster set displayOrder=@displayOrder  where bmId=@bmId";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@displayOrder", SqlDbType.Int).Value = sDo;
                cmdT.Parameters.Add("@bmId", SqlDbType.Int).Value = clickedBmId;
                cmdT.ExecuteNonQuery();
                MessageBox.Show("OK..");

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
            }

        }

        /// <summary>
        /// Shows the from and to dates of the batch named in cmbBatch4. SQL Server style 103
        /// formats them as dd/mm/yyyy text for the pickers.
        /// </summary>
        private void cmbBatch4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string sQry = "select convert(varchar,datefrom,103) 'datefrom' " +
                ",convert(varchar,dateto,103) 'dateto' " +
                "from batchMaster where batchname=@batchName";
                cmdT.CommandText = sQry;
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@batchName", SqlDbType.VarChar).Value = cmbBatch4.Text;
                using (SqlDataReader rsRes = cmdT.ExecuteReader())
                {
                // If several batches share the name, the last row read wins; with no row, the
                // pickers keep their dates.
                while (rsRes.Read())
                {
                    dtpFrom4.Text = rsRes["datefrom"].ToString();
                    dtpTo4.Text = rsRes["dateto"].ToString();
                }
                rsRes.Close();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
