/*
 * Manages the division and fee screens of the form. Its handlers open helper dialogs and show help
 * text. One copies the previous year's rates to the current students inside a transaction, and
 * another adds bus entries to a list. The layout code hides grid columns and entry boxes, sizes
 * and aligns them for the mode held in the form's Tag, and shows one entry slot per fee. Two
 * read-only reports fill g4 with year-wise status and g3 with installment-wise fee rates. All
 * database work goes through the shared commands cmdR, cmdT and cmdW. The flags formLoaded and
 * searchActive keep change handlers quiet while code sets combo boxes, and cmbSemester4.Tag passes
 * the resolved semester id on to btnSearch4_Click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Win32;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.SqlClient;
using System.Data;
namespace School
{
    public partial class DivisionAllotment : Form
    {
        private void btnAdmnFee_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is shown modally, so the click handler waits here until it is closed.
                // Any exception while opening it is caught and ignored.
                FeeCollection FC = new FeeCollection();
                FC.ShowDialog();
            }
            catch (Exception then)
            {
            }
        }
        private void lblAddDivision_Click(object sender, EventArgs e)
        {
            try
            {
                Courses CS = new Courses();
                // The tag is set before ShowDialog, so it is already in place when the Courses
                // dialog opens.
                CS.Tag = "dvn";
                CS.ShowDialog();
            }
            catch (Exception then)
            {
            }
        }
        private void button7_Click(object sender, EventArgs e)
        {
            string msg = "";
            // The help is one string, and each "\n" starts a new line in the message box.
            msg = msg + "(I)How to Add  Van Fee of a student?\n[Ex: In 1st Installment full Van Fee is Collected, while from the 2nd Installment only 50% is collected and 3rd installment fees is not collected and so on..]\n\ni. Select Name to see Installments\nii. Enter Van Fee against each Installment & then Click OK";
            MessageBox.Show(msg, "Help?", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void button9_Click(object sender, EventArgs e)
        {
            // The shared installment help from CModule comes first, then this screen's own help.
            string msg = CModule.installemtHelp() + "\n\n(I)How to Add Tution Fee/Van Fee OR any other Fee of a student, which varies in each month?\n[Ex: In 1st Installment full Tution Fee will be collected, while in the 2nd Installment only 50% is collected and 3rd installment fees is not collected so on]\n\ni.  Fill Student List & Fee Type in Main Page\nii. In this Page, Click on S# of the Student\niii. In the Lower List Type Fee Amount against each Installment\niv. Finally Click OK\n\n[NOTE] Tution Fee Rate[%], could be given in main Page. But will take effect only when, Individual installmet Amount not given here.  In other words,Rate given in Main Page may not tally with Individual Installment Amounts.  In Fee Collection Page Tution Fee Rate[%] is shown as information only.";
            MessageBox.Show(msg, "Help?", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void btnSame2PrevYr_Click(object sender, EventArgs e)
        {
            string prevYrBatchName = "";
            string msg = "";
            DataGridViewRow row = null;
            int z = 0;

            try
            {
                // The previous batch id is read from a key/value row of registryTable.
                string prevBatchId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='prevBatchId'");

                // A stored value of "0" is reported to the user as an unset previous year.
                if (prevBatchId.Equals("0"))
                {
                    msg = "[Solution: School Settings->Select Prvious Batch]";
                    MessageBox.Show("Previous Year Not Set Properly.." + msg, "[ERROR]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The batch name is used only in the confirmation text below. If either lookup
                // throws, prevYrBatchName stays empty and the prompt shows "[]".
                prevYrBatchName = DbModule.getSingleFieldT("batchMaster", "batchName", "bmId=" + prevBatchId);
            }
            catch (Exception ex)
            {
            }

            msg = "Set [" + cmbSemester.Text + "'s] this Year Van Fee & Tuition Fee Rate Equal & Similar to Previous Year [" + prevYrBatchName + "]";
            // Two separate Yes answers are needed. Answering No to either prompt leaves the data
            // untouched.
            if (MessageBox.Show(msg, "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show(msg, "Are you absolutely sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Every per-student update runs in one transaction on the shared connection,
                    // so either all rows change or none do.
                    SqlTransaction trans = DbModule.con.BeginTransaction();

                    // cmdW must be enlisted in the transaction. ADO.NET refuses to run a command
                    // on a connection with a pending local transaction unless the command's
                    // Transaction is set.
                    cmdW.Transaction = trans;

                    try
                    {
                        // The stored procedure runs once per student and takes only the admission
                        // id. What it copies is decided inside the procedure.
                        cmdW.CommandText = "edit_admissionMaster_van_feerate_similar_to_prevYear";
                        cmdW.Parameters.Clear();
                        // The parameter is declared once, and only its value changes on each pass
                        // of the loop.
                        cmdW.Parameters.Add("@pAmId", SqlDbType.Int);

                        // The loop stops one short of Rows.Count, so the grid's last row is never
                        // sent.
                        for (int i = 0; i < (g1.Rows.Count - 1); i++)
                        {
                            row = g1.Rows[i];
                            // Only rows with a non-empty dv cell are updated, and z counts them.
                            // For example, 30 rows with 12 blank dv cells give 18 calls and a
                            // message naming 18 students. A null cell value throws here, which
                            // rolls back every update made so far.
                            if (row.Cells[dv].Value.ToString().Length > 0)
                            {
                                // The hidden aih column supplies the value passed as @pAmId.
                                cmdW.Parameters["@pAmId"].Value = row.Cells[aih].Value.ToString();
                                cmdW.ExecuteNonQuery();
                                ++z;
                            }
                        }
                        // The commit is reached only after every row has run without error.
                        trans.Commit();
                        msg = "Installment-wise not Applied.  To Apply Installment-wise Click OK[All] or OK[C#]";
                        MessageBox.Show("OK, Data Recorded Succesfully of " + z + " Student[s]..\n" + msg, "#Same as Prev Year#", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The batch search runs again so the grid reloads the values just saved.
                        btnBatchSearch_Click(sender, e);
                    }

                    catch (Exception ex)
                    {
                        // Any failure in the loop undoes all earlier updates of this run, then
                        // shows the exception text.
                        trans.Rollback();
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
            }
        }
        private void btnNewBus_Click(object sender, EventArgs e)
        {
            // The bar runs from 0 to 200. It is set to 25 before the dialog and to 100 after the
            // list reload, then hidden at the end.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataReader  dr = null;
            string tableName = "";
            string fdata = "";

            try
            {
                // The dialog is modal, so the entries read below are fetched only after it closes.
                Miscellaneous mscl = new Miscellaneous();
                mscl.Tag = "buses";
                mscl.ShowDialog();
            }

            catch (Exception ex)
            {
            }

            try
            {
                // The stored procedure returns rows for the logged-in user, each with a tableName
                // and fdata value. Only rows whose tableName is "buses" are used.
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;

                dr = cmdR.ExecuteReader();

                while (dr.Read())
                {
                    tableName = dr["tableName"].ToString();
                    fdata = dr["fdata"].ToString();

                    if (tableName.Equals("buses"))
                    {
                        // Nothing checks whether the entry is already in the list, so a name
                        // returned twice is added twice.
                        cmbDivision2.Items.Add(fdata);
                    }
                }
                dr.Close();

                mainPgbar.Value = 100;
            }
            catch (Exception ex)
            {
            }

            mainPgbar.Visible = false;
        }
        /// <summary>
        /// The form's Tag picks the mode. "normal" hides the tf and vf columns, the tuition-rate
        /// boxes, tabPage2 and the previous-year button. "vanFee" reuses the class-number slot for
        /// van fee, hides the db and sx columns and relabels several controls. The common part then
        /// hides the id columns, sizes g1's columns to the entry boxes above them and copies those
        /// widths to g2.
        /// </summary>
        private void alignControls(string showHostelFee)
        {
            try
            {
                if (Tag.ToString().Equals("normal"))
                {
                    // The layout column used is always the grid column index plus one. Setting it
                    // to absolute width zero collapses the slot, so the remaining entry boxes stay
                    // above their grid columns.
                    tabMiddle.ColumnStyles[tf + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[tf + 1].Width = 0;
                    g1.Columns[tf].Visible = false;
                    lblTfRate.Visible = false;
                    txtTfRate.Visible = false;

                    // The controls are removed from the layout as well as hidden, so the table
                    // keeps no cell for them.
                    tabMiddle.Controls.Remove(lblTfRate);
                    tabMiddle.Controls.Remove(txtTfRate);

                    g1.Columns[vf].Visible = false;
                    tabControl1.TabPages.Remove(tabPage2);
                    btnSame2PrevYr.Visible = false;
                }
                else if (Tag.ToString().Equals("vanFee"))
                {
                    g1.Columns[cl].Visible = false;
                    txtClassNo.Visible = false;
                    lblClassNo.Text = "Van Fee";
                    tabMiddle.Controls.Remove(txtClassNo);

                    // txtVanFee is placed at layout cell (9, 1), and lblClassNo now reads "Van
                    // Fee".
                    tabMiddle.Controls.Add(txtVanFee, 9, 1);


                    tabMiddle.ColumnStyles[db + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[db + 1].Width = 0;
                    g1.Columns[db].Visible = false;
                    lblDob.Visible = false;
                    txtDob.Visible = false;
                    tabMiddle.Controls.Remove(lblDob);
                    tabMiddle.Controls.Remove(txtDob);

                    tabMiddle.ColumnStyles[sx + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[sx + 1].Width = 0;
                    g1.Columns[sx].Visible = false;
                    lblGender.Visible = false;
                    txtGender.Visible = false;
                    tabMiddle.Controls.Remove(lblGender);
                    tabMiddle.Controls.Remove(txtGender);

                    // g2 hides the same columns as g1, because the width copy below assumes both
                    // grids show the same set.
                    g2.Columns[cl].Visible = false;
                    g2.Columns[db].Visible = false;
                    g2.Columns[sx].Visible = false;

                    btnNewBus.Visible = true;
                    lblDivision2.Text = "Bus No";
                    lblSlNo.Text = "C#";
                    tabPage1.Text = "Main Page";
                    btnAddDivision.Visible = false;
                    btnAll.Visible = false;
                    btnSame2PrevYr.Visible = true;
                    // The freed bottom cell goes to lblDfFeetype, which spans two columns and
                    // fills them.
                    tabBottom.Controls.Remove(btnAddDivision);
                    tabBottom.Controls.Add(lblDfFeetype, 4, 0);
                    tabBottom.SetColumnSpan(lblDfFeetype, 2);
                    lblDfFeetype.Dock = DockStyle.Fill;
                }
                // These columns are hidden in both modes but keep their values. For example, aih
                // is still read when the previous year's rates are copied.
                g1.Columns[sih].Visible = false;
                g1.Columns[dvh].Visible = false;
                g1.Columns[aih].Visible = false;
                g1.Columns[an].Visible = false;
                g1.Columns[rg].Visible = false;

                // The row header is as wide as btnPlus, so the first data column starts under the
                // first entry box.
                g1.RowHeadersWidth = btnPlus.Width;


                g1.Columns[sl].Width = txtSlNo.Width;
                g1.Columns[un].Width = txtUsrNo.Width;
                g1.Columns[sn].Width = txtStudent.Width;
                g1.Columns[sx].Width = txtGender.Width;
                g1.Columns[db].Width = txtDob.Width;
                g1.Columns[mb].Width = txtMobile.Width;
                // In van-fee mode the dv column is 10 pixels wider than its combo box.
                g1.Columns[dv].Width = cmbDivision2.Width + ((Tag.ToString().Equals("vanFee")) ? 10 : 0);

                g1.Columns[tf].Width = txtTfRate.Width;

                g1.Columns[cl].Width = txtClassNo.Width;

                // Every column from sl through ss is centred in both grids.
                for (int j = sl; j <= ss; j++)
                {
                    g1.Columns[j].DefaultCellStyle.Alignment =
                       DataGridViewContentAlignment.MiddleCenter;

                    g2.Columns[j].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleCenter;
                }
                // Each g2 column gets the width of the g1 column at the same index. If g2 has
                // fewer columns this throws, and the catch skips the remaining steps, including
                // the left alignment of sn.
                for (int j = 0; j <= g1.ColumnCount - 1; j++)
                {
                    g2.Columns[j].Width = g1.Columns[j].Width;
                }
                g2.RowHeadersWidth = g1.RowHeadersWidth;
                // This runs after the centring loop, so sn stays left-aligned even when it falls
                // inside sl..ss.
                g1.Columns[sn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g2.Columns[sn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// A click on a g2 row loads that row's installments, keyed by the un cell, and names the
        /// value in the caption. A row with an empty un cell is ignored.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (g2.RowCount > 0)
                {
                    if (!g2.CurrentRow.Cells[un].Value.ToString().Equals(""))
                    {
                        fillSubEntries2(g2.CurrentRow.Cells[un].Value.ToString());
                        lblInstalment.Text = "Installments [of " + g2.CurrentRow.Cells[un].Value.ToString() + "]";
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// The semester id is found in one of two ways. In one-to-one mode a stored procedure maps
        /// the semester to its course and current batch and fills both combos. Otherwise the batch
        /// and course must already be chosen. The division list is then reloaded, and the id ends
        /// up in cmbSemester4.Tag.
        /// </summary>
        private void cmbSemester4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            string batchName = "";
            string course = "";
            string smId = "0";

            // formLoaded is false during the update so other handlers that check it skip their
            // work. It is set back after the catch, so a failure also restores it.
            formLoaded = false;

            try
            {
                if (!cmbSemester4.Text.Equals("-Select One-"))
                {
                    if ((sender == cmbSemester4) && (oneto1SemesterToCourse))
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester4.Text;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            batchName = dr["batchName"].ToString();
                            course = dr["course"].ToString();
                            // A null smId from the database is kept as "0", meaning no semester
                            // was resolved.
                            smId = (dr["smId"] != DBNull.Value) ? dr["smId"].ToString() : "0";
                        }
                        dr.Close();

                        // searchActive is true while the batch and course text is set from code.
                        // Handlers that test the flag, as cmbSemester3_SelectedIndexChanged does,
                        // do nothing meanwhile.
                        searchActive = true;
                        cmbBatch4.Text = batchName;
                        cmbCourse4.Text = course;
                        searchActive = false;
                    }

                    else if ((!cmbBatch4.Text.Equals("-Select One-")) && (!cmbCourse4.Text.Equals("-Select One-")))
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse4.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch4.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester4.Text;

                        // ExecuteScalar returns null when no row matches. Calling ToString on it
                        // throws, so smId stays "0" and the division list is not reloaded.
                        smId = cmdR.ExecuteScalar().ToString();
                    }

                    if (!smId.Equals("0"))
                    {
                        cmbDivision4.Items.Clear();
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        // The parameter is typed SmallInt, so a semester id above 32767 fails
                        // conversion when the procedure runs.
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbDivision4.Items.Add(dr["division"].ToString());
                        }
                        dr.Close();
                        // "-Select One-" is added last and selected, which btnSearch4_Click treats
                        // as all divisions.
                        cmbDivision4.Items.Add("-Select One-");
                        cmbDivision4.Text = "-Select One-";
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // The tag is always overwritten, even with "0", so a failed lookup never leaves an
            // earlier semester's id for the search.
            cmbSemester4.Tag = smId;
            formLoaded = true;
        }
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                // The semester id from the tag is appended as text, and the division is passed as
                // a parameter. studentStatus is joined twice, once for the admission status and
                // once for the student-master status. Style 103 formats dates as dd/mm/yyyy. The
                // left join keeps students with no division, whose Division is null.
                string query = "select am.classNo 'C#',sm.usrNo,sm.student 'Name',d.Division,s.statuse 'Y/w Status', convert(varchar,am.statusdate,103) 'Date', s2.statuse 'Roll Status',convert(varchar,sm.statusdate,103)'Roll Date' from admissionMaster am join studentMaster sm on am.studId=sm.studId join studentStatus s on am.statusId=s.statusId join studentStatus s2 on sm.statusId=s2.statusId left join divisions d on am.divisionId=d.divisionId where am.smId=" + cmbSemester4.Tag.ToString();

                cmdT.Parameters.Clear();
                // Filtering on d.division drops the rows with no division, so a chosen division
                // returns only its own students.
                if (!cmbDivision4.Text.Equals("-Select One-"))
                {
                    query = query + " and d.division=@pDivision";
                    cmdT.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision4.Text;
                }

                // Rows sort by division id, then by class number or student name as the check box
                // selects. In SQL Server's ascending order, rows with a null division come first.
                query = query + " order by d.divisionId," + ((chkByClassNo4.Checked) ? "am.classNo" : "sm.student");

                cmdT.CommandText = query;
                da.SelectCommand = cmdT;
                da.Fill(ds);
                // Fill creates Tables[0] even when no rows match, so an empty result shows an
                // empty grid rather than failing here.
                g4.DataSource = ds.Tables[0];
                // The user-number column takes g2's header text, so both screens use the same
                // caption.
                g4.Columns[1].HeaderText = g2.Columns[un].HeaderText;
                g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Each width is a percentage of tabMain4, and the eight shares add up to 95%. With
                // w = 1000 the widths are 50, 80, 220, 100, 150, 100, 150 and 100. Multiplying
                // before dividing keeps the integer result from rounding down to zero.
                int w = tabMain4.Width;
                g4.Columns[0].Width = w * 5 / 100;
                g4.Columns[1].Width = w * 8 / 100;
                g4.Columns[2].Width = w * 22 / 100;
                g4.Columns[3].Width = w * 10 / 100;
                g4.Columns[4].Width = w * 15 / 100;
                g4.Columns[5].Width = w * 10 / 100;
                g4.Columns[6].Width = w * 15 / 100;
                g4.Columns[7].Width = w * 10 / 100;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// The fees of the chosen type fill up to seven label slots, each with the fee name and its
        /// id in the label's Tag. The slots are then shown or hidden to match the count.
        /// </summary>
        private void cmbFeeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string fee = "";
            System.Globalization.CultureInfo MyCultureInfo = new System.Globalization.CultureInfo("en-us", false);
            System.Globalization.TextInfo txtInfo = MyCultureInfo.TextInfo;

            lblFeeType2.Text = cmbFeeType.Text;

            // Nothing is reloaded while formLoaded is false, for example while the semester
            // handlers reset combos from code.
            if (formLoaded)
            {
                try
                {
                    // All seven tags are reset to "0" first, so slots not filled by this fee type
                    // hold no id from an earlier one.
                    lblFee.Tag = "0";
                    lblFee2.Tag = "0";
                    lblFee3.Tag = "0";
                    lblFee4.Tag = "0";
                    lblFee5.Tag = "0";
                    lblFee6.Tag = "0";
                    lblFee7.Tag = "0";

                    cmdR.CommandText = "select_fees_on_feeType";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFeeType", SqlDbType.VarChar).Value = cmbFeeType.Text;

                    SqlDataReader dr= cmdR.ExecuteReader();
                    int z = 0;

                    while (dr.Read())
                    {
                        // The fee whose id equals cmbFeeType.Tag is skipped and does not take a
                        // slot. btnSearch3_Click leaves out the same id.
                        if (!cmbFeeType.Tag.ToString().Equals(dr["feeId"].ToString()))
                        {
                            z++;

                            // The name is lowered before title-casing because ToTitleCase leaves
                            // all-capital words as they are. For example, "TUITION FEE" becomes
                            // "Tuition Fee".
                            fee = txtInfo.ToTitleCase(txtInfo.ToLower(dr["fee"].ToString()));

                            // An eighth or later fee still raises z but matches no case, so it
                            // gets no slot. The first loop in alignControlsg22 stops at 7.
                            switch (z)
                            {
                                case 1:
                                    lblFee.Text = fee;
                                    lblFee.Tag = dr["feeId"].ToString();
                                    break;
                                case 2:
                                    lblFee2.Text = fee;
                                    lblFee2.Tag = dr["feeId"].ToString();
                                    break;
                                case 3:
                                    lblFee3.Text = fee;
                                    lblFee3.Tag = dr["feeId"].ToString();
                                    break;
                                case 4:
                                    lblFee4.Text = fee;
                                    lblFee4.Tag = dr["feeId"].ToString();
                                    break;
                                case 5:
                                    lblFee5.Text = fee;
                                    lblFee5.Tag = dr["feeId"].ToString();
                                    break;
                                case 6:
                                    lblFee6.Text = fee;
                                    lblFee6.Tag = dr["feeId"].ToString();
                                    break;
                                case 7:
                                    lblFee7.Text = fee;
                                    lblFee7.Tag = dr["feeId"].ToString();
                                    break;

                            }
                        }
                    }
                    dr.Close();

                    // z is the number of fees counted, after the skipped fee is left out.
                    alignControlsg22(z);

                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Slot 1 is never hidden here. Slots 2 up to numOfFtypes are shown again, and slots above
        /// it are hidden and collapsed. The widths of g22's columns then follow the entry boxes so
        /// grid and boxes line up.
        /// </summary>
        private void alignControlsg22(int numOfFtypes)
        {
            try
            {
                // Slots 2..numOfFtypes are first shown again and put back in the table, as an
                // earlier fee type with fewer fees may have hidden and removed them.
                Label[] lbls = { lblFee, lblFee2, lblFee3, lblFee4, lblFee5, lblFee6, lblFee7 };
                TextBox[] txts = { txtFee, txtFee2, txtFee3, txtFee4, txtFee5, txtFee6, txtFee7 };
                int[] cols = { f1, f2, f3, f4, f5, f6, f7 };
                for (int z = 2; z <= numOfFtypes && z <= 7; z++)
                {
                    lbls[z - 1].Visible = true;
                    txts[z - 1].Visible = true;
                    tabMiddle2.Controls.Add(lbls[z - 1], cols[z - 1] + 1, 0);
                    tabMiddle2.Controls.Add(txts[z - 1], cols[z - 1] + 1, 1);
                    // A restored layout column is set back to 9 percent width.
                    tabMiddle2.ColumnStyles[cols[z - 1] + 1].SizeType = SizeType.Percent;
                    tabMiddle2.ColumnStyles[cols[z - 1] + 1].Width = 9;
                    g22.Columns[cols[z - 1]].Visible = true;
                }
                // Each value of z above numOfFtypes that matches a case from 2 to 7 hides that
                // slot's label and box. It also sets the slot's layout column to absolute width
                // zero and hides its g22 column.
                for (int z = f7; z > numOfFtypes; z--)
                {
                    switch (z)
                    {
                        case 2:
                            lblFee2.Visible = false;
                            txtFee2.Visible = false;
                            tabMiddle2.Controls.Remove(lblFee2);
                            tabMiddle2.Controls.Remove(txtFee2);
                            tabMiddle2.ColumnStyles[f2 + 1].SizeType = SizeType.Absolute;
                            tabMiddle2.ColumnStyles[f2 + 1].Width = 0;
                            g22.Columns[f2].Visible = false;
                            break;
                        case 3:
                            lblFee3.Visible = false;
                            txtFee3.Visible = false;
                            tabMiddle2.ColumnStyles[f3 + 1].SizeType = SizeType.Absolute;
                            tabMiddle2.ColumnStyles[f3 + 1].Width = 0;
                            g22.Columns[f3].Visible = false;
                            break;
                        case 4:
                            lblFee4.Visible = false;
                            txtFee4.Visible = false;
                            tabMiddle2.Controls.Remove(lblFee4);
                            tabMiddle2.Controls.Remove(txtFee4);
                            tabMiddle2.ColumnStyles[f4 + 1].SizeType = SizeType.Absolute;
                            tabMiddle2.ColumnStyles[f4 + 1].Width = 0;
                            g22.Columns[f4].Visible = false;
                            break;
                        case 5:
                            lblFee5.Visible = false;
                            txtFee5.Visible = false;
                            tabMiddle2.Controls.Remove(lblFee5);
                            tabMiddle2.Controls.Remove(txtFee5);
                            tabMiddle2.ColumnStyles[f5 + 1].SizeType = SizeType.Absolute;
                            tabMiddle2.ColumnStyles[f5 + 1].Width = 0;
                            g22.Columns[f5].Visible = false;
                            break;
                        case 6:
                            lblFee6.Visible = false;
                            txtFee6.Visible = false;
                            tabMiddle2.Controls.Remove(lblFee6);
                            tabMiddle2.Controls.Remove(txtFee6);
                            tabMiddle2.ColumnStyles[f6 + 1].SizeType = SizeType.Absolute;
                            tabMiddle2.ColumnStyles[f6 + 1].Width = 0;
                            g22.Columns[f6].Visible = false;
                            break;
                        case 7:
                            lblFee7.Visible = false;
                            txtFee7.Visible = false;
                            tabMiddle2.Controls.Remove(lblFee7);
                            tabMiddle2.Controls.Remove(txtFee7);
                            tabMiddle2.ColumnStyles[f7 + 1].SizeType = SizeType.Absolute;
                            tabMiddle2.ColumnStyles[f7 + 1].Width = 0;
                            g22.Columns[f7].Visible = false;
                            break;

                    }

                }
                // The first layout column gets 2 percent, and the row header matches btnPlus2, so
                // the first entry box sits above the first grid column.
                tabMiddle2.ColumnStyles[0].SizeType = SizeType.Percent;
                tabMiddle2.ColumnStyles[0].Width = 2;
                g22.RowHeadersWidth = btnPlus2.Width;
                // Every column is two pixels wider than its entry box. Hidden fee columns are
                // sized too, so they have the right width when their slot is shown again.
                g22.Columns[im].Width = txtInstallment2.Width + 2;
                g22.Columns[f1].Width = txtFee.Width + 2;
                g22.Columns[f2].Width = txtFee2.Width + 2;
                g22.Columns[f3].Width = txtFee3.Width + 2;
                g22.Columns[f4].Width = txtFee4.Width + 2;
                g22.Columns[f5].Width = txtFee5.Width + 2;
                g22.Columns[f6].Width = txtFee6.Width + 2;
                g22.Columns[f7].Width = txtFee7.Width + 2;
                g22.Columns[rm].Width = txtRemarks2.Width + 2;

                // Columns from im through f7 are centred, and rm keeps its default alignment.
                for (int j = im; j <= f7; j++)
                {
                    g22.Columns[j].DefaultCellStyle.Alignment =
                       DataGridViewContentAlignment.MiddleCenter;
                }


            }
            catch (Exception ex)
            {
            }
        }
        private void btnRemove1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The report is a pivot in g3. There is one row per student, then one row per installment
        /// when the fee type has more than one. Each fee of the type gets its own column from
        /// column 2 onward, and a grand-total row comes last.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            int j = 1;
            int col = 0;
            int slno = 0;
            int z = 0;
            DataGridViewRow row23titles = null;
            string curStduId = "";
            string curInstallment = "";
            DataGridViewRow row = null;
            string query = "";
            System.Globalization.CultureInfo MyCultureInfo = new System.Globalization.CultureInfo("en-us", false);
            System.Globalization.TextInfo txtInfo = MyCultureInfo.TextInfo;
            string hd = "";
            string smId = "";
            string divisionId = "";
            string subquery = "";
            float[] total = new float[9];
            int installmentNos = 0;
            string feeTypeId="";
            DataItem di;
            SqlDataReader dr = null;

            // 1001 rows are reserved at first; more are added below as the data rows need them.
            g3.RowCount = 1001;

            try
            {
                txtCaption3.Text = "Installment-wise Rates [" + cmbFeeType3.Text + "] " + cmbSemester3.Text;

                // The semester id is resolved only when semester, batch and course are all chosen.
                // If no row matches, ExecuteScalar returns null and the catch ends the search.
                if ((!cmbSemester3.Text.Equals("-Select One-")) && (!cmbBatch3.Text.Equals("-Select One-")) && (!cmbCourse3.Text.Equals("-Select One-")))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse3.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch3.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;

                    smId = cmdR.ExecuteScalar().ToString();

                }

                // An empty id here means one of the three combos is still "-Select One-". The
                // message lists the three labels without their asterisks.
                if (smId.Equals(""))
                {
                    hd = lblSemester.Text.Replace("*", "") + "/" + lblBatch.Text.Replace("*", "") + "/" + lblCourse.Text.Replace("*", "") + " Missing !!";
                    MessageBox.Show(hd, "Check * Compulsory Entries..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // All fee columns are shown first, and the ones beyond the fee count are hidden
                // again below.
                for (j = 2; j < g3.ColumnCount; j++)
                {
                    g3.Columns[j].Visible = true;
                }

                    // The selected item's idField is the fee type id. With nothing selected, the
                    // cast gives null and the catch ends the search.
                    di = (DataItem)cmbFeeType3.SelectedItem;
                    feeTypeId = di.idField.ToString();

                    // Rows 0 to 999 are blanked, and the last row is left alone. Blanking them
                    // lets the ToString checks below run without hitting null values.
                    for (int i = 0; i < g3.RowCount - 1; i++)
                    {
                        row = g3.Rows[i];
                        for (j = 0; j < g3.ColumnCount; j++)
                        {
                            row.Cells[j].Value = "";
                        }
                    }
                    // The same fee id held in cmbFeeType.Tag is left out here as on the main page.
                    // Display order decides which column each fee gets.
                    query = "select * from fees where feeId in(select feeId from feesVsfeeTYPE where feeTypeId=" + feeTypeId + ")" + "" + " and feeId<>" + cmbFeeType.Tag.ToString() +
                    " order by displayorder";

                    cmdT.CommandText = query;
                   dr = cmdT.ExecuteReader();

                    // The last row (1000 at first) is a hidden scratch row. Its cells hold the
                    // feeId for each fee column, and the matching loop below reads them to place
                    // amounts. They are cleared again before the grid is trimmed.
                    row23titles = g3.Rows[1000];
                    // j starts at 1, so the first fee lands in column 2. For example, three fees
                    // fill columns 2 to 4, col becomes 4 and columns from 5 on are hidden.
                    j = 1;
                    while (dr.Read())
                    {
                        ++j;
                        hd = txtInfo.ToTitleCase(txtInfo.ToLower(dr["fee"].ToString()));
                        g3.Columns[j].HeaderText = hd;
                        row23titles.Cells[j].Value = dr["feeId"].ToString();
                    }
                    dr.Close();


                    col = j;
                    btnSearch3.Tag = j;
                    hd = "";
                    j = col + 1;

                    for (; j < g3.ColumnCount; j++)
                    {
                        g3.Columns[j].Visible = false;
                    }

                    // A chosen division adds the same where clause to both derived tables in the
                    // UNION below.
                    if (!cmbDivision3.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_divisionId_on_division";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision3.Text;

                        divisionId = cmdR.ExecuteScalar().ToString();

                        subquery = " where sm.divisionId=" + divisionId;
                        txtCaption3.Text = txtCaption3.Text + " " + cmbDivision3.Text;
                    }
                    // This is the highest installment number stored for the semester's fee type,
                    // or 0 when none exists. A value of 1 or less means no installment rows are
                    // drawn.
                    query = "select case when max(instalment) is null then 0 else  max(instalment) end from semFeeMaster sm join semFeeSub sb on sm.sfmId=sb.sfmId where sm.smid=" + smId + " and typeId=" + feeTypeId;
                     cmdT.CommandText = query;
                    installmentNos = int.Parse(cmdT.ExecuteScalar().ToString());

                    // The first half gives the semester-wide amounts for every student of the
                    // semester, tagged 'sm'. The second gives amounts stored for single
                    // admissions, tagged 'sb'. Sorting on ftype puts 'sb' before 'sm' for the same
                    // student and installment. Because only empty cells are filled below, a
                    // student's own amount wins over the semester one.
                    query = @"select am.studId,am.fname,sm.instalment,'sm' 'ftype',sb.feeId,fee,feeamount,am.student 'student',f.displayorder from semFeeMaster sm 
                                  join semFeeSub sb on sm.sfmId=sb.sfmId
                                  join fees f on sb.feeId=f.feeId 
                                  join (select studId,student 'fname',smId,usrNo+','+student 'student' from studentmaster sm" + subquery + @")am on sm.smId=am.smId
                                  where sm.smId=" + smId + " and sm.typeId=" + feeTypeId + @"
                                  UNION
                                  select am.studId,am.fname,sb.instalment,'sb' 'ftype',sb.feeId,fee,feeamount,am.student 'student',f.displayorder from semFeeStudentSub sb
                                   join fees f on sb.feeId=f.feeId 
                                   left join semFeeStudentSub2 sb2 on sb.amId=sb2.amId and sb.typeId=sb2.typeId
                                   join (select sm.studId,student 'fname',amId,usrNo+','+student 'student' from admissionmaster am join studentmaster sm on am.studId=sm.studId" + subquery + @")am on sb.amId=am.amId
                                   where sb.amId in(select amId from admissionmaster where smId=" + smId + ") and sb.typeId=" + feeTypeId + @"
                                   order by am.fname,am.studId,instalment,ftype,f.displayorder";

                    cmdT.CommandText = query;
                    dr = cmdT.ExecuteReader();

                    // z is the index of the row being filled, and -1 means no row has been started
                    // yet.
                    z = -1;
                    while (dr.Read())
                    {
                        // Blank rows are added before the scratch row while a student, an
                        // installment row and the total row could reach it.
                        if (z + 3 >= row23titles.Index)
                        {
                            // Inserting at the scratch row's index pushes that row down by 1000
                            // and keeps its feeId cells with it. The new rows get empty strings,
                            // so the checks below never meet a null.
                            g3.Rows.Insert(row23titles.Index, 1000);
                            for (int n = z + 1; n < row23titles.Index; n++) foreach (DataGridViewCell c in g3.Rows[n].Cells) c.Value = "";
                        }
                        // A new student id starts a row holding a running serial number and the
                        // usrNo,name text.
                        if (!curStduId.Equals(dr["studId"].ToString()))
                        {
                            z++;
                            row = g3.Rows[z];
                            slno++;
                            row.Cells[0].Value = slno.ToString();
                            row.Cells[1].Value = dr["student"].ToString();
                        }
                        // A change of installment number starts a sub-row that shows the number in
                        // column 1. With one installment or fewer, every amount goes on the
                        // student's own row.
                        if ((installmentNos > 1) && (!curInstallment.Equals(dr["instalment"].ToString())))
                        {
                            z++;
                            row = g3.Rows[z];
                            row.Cells[1].Value = dr["instalment"].ToString();
                        }

                        // An amount goes into every still-empty column whose scratch cell holds
                        // this row's feeId, and the column total grows by it. For example, if a
                        // student has 500 for a fee in installment 2, that value comes first. The
                        // semester's 800 for the same cell is then skipped, so the total grows by
                        // 500 only.
                        for (j = 2; j <= col; j++)
                        {
                            if ((row.Cells[j].Value.ToString().Equals("")) && (row23titles.Cells[j].Value.ToString().Equals(dr["feeId"].ToString())))
                            {
                                row.Cells[j].Value = string.Format(fmtStr, float.Parse(dr["feeamount"].ToString()));
                                total[j] = total[j] + float.Parse(dr["feeamount"].ToString());
                            }
                        }
                        curStduId = dr["studId"].ToString();
                        curInstallment = dr["instalment"].ToString();
                    }
                    dr.Close();
                    // The row after the last data row becomes the grand-total row. With no data at
                    // all, z becomes 0 and the total sits in row 0.
                    z++;
                    g3.Rows[z].MinimumHeight = 30;
                    g3.Rows[z].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    g3.Rows[z].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
                    g3.Rows[z].Cells[1].Value = "GRAND TOTAL";
                    for (j = 2; j <= col; j++)
                    {
                        // Totals are formatted with thousands separators, so 12500 shows as
                        // "12,500.00".
                        g3.Rows[z].Cells[j].Value = total[j].ToString("#,##0.00");
                    }
                    // The scratch row is emptied so the feeIds never show if that row stays on
                    // screen.
                    for (j = 0; j < g3.ColumnCount; j++)
                    {
                        row23titles.Cells[j].Value = "";
                    }
                    // RowCount is set to z + 2, which keeps the data rows, the total row and one
                    // row after it. For example, two students with three installments each use
                    // rows 0 to 7, the total is at row 8, and RowCount becomes 10.
                    g3.RowCount = z + 2;
            }
            catch (Exception ex)
            {
                // The open reader is closed so the shared commands can run again later. Rows
                // already filled are left in the grid.
                if ((dr != null) && (!dr.IsClosed))
                {
                    dr.Close();
                }
            }
        }
        /// <summary>
        /// This works like the Tab 4 semester handler. It also does nothing while searchActive is
        /// set, and it keeps the division list when the sender is btnSearch3. The semester id is
        /// parsed as an int, so a null scalar or a non-numeric value ends in the catch with smId at
        /// 0.
        /// </summary>
        private void cmbSemester3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da3 = new SqlDataAdapter();
            DataSet ds3 = new DataSet();
            SqlDataReader dr = null;
            int smId = 0;
            string batchName = "";
            string course = "";

            formLoaded = false;

            try
            {
                if ((!cmbSemester3.Text.Equals("-Select One-")) && (!searchActive))
                {
                    if ((sender == cmbSemester3) && (oneto1SemesterToCourse))
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            batchName = dr["batchName"].ToString();
                            course = dr["course"].ToString();
                            smId = (dr["smId"] != DBNull.Value) ? int.Parse(dr["smId"].ToString()) : 0;
                        }
                        dr.Close();

                        searchActive = true;
                        cmbBatch3.Text = batchName;
                        cmbCourse3.Text = course;
                        searchActive = false;
                    }

                    else if ((!cmbBatch3.Text.Equals("-Select One-")) && (!cmbCourse3.Text.Equals("-Select One-")))
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse3.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch3.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;

                        smId = int.Parse(cmdR.ExecuteScalar().ToString());

                    }

                    // The division list is rebuilt only for a resolved id and a sender other than
                    // btnSearch3, and it resets to "-Select One-".
                    if ((sender != btnSearch3) && (smId > 0))
                    {
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        dr = cmdR.ExecuteReader();
                        cmbDivision3.Items.Clear();
                        while (dr.Read())
                        {
                            cmbDivision3.Items.Add(dr["division"].ToString());
                        }
                        dr.Close();
                        cmbDivision3.Items.Add("-Select One-");
                        cmbDivision3.Text = "-Select One-";
                    }
                }
            }
            catch (Exception ex)
            {
            }

            formLoaded = true;
        }
        /// <summary>
        /// The button reuses the semester handler with itself as sender. The one-to-one branch is
        /// therefore skipped, and the id always comes from the chosen course, batch and semester
        /// before the divisions reload.
        /// </summary>
        private void btnBatchSearch3_Click(object sender, EventArgs e)
        {
            try
            {
                cmbSemester3_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
