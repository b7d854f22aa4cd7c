/*
 * Drives a school attendance form with several jobs: entering a day's student statuses in g1,
 * saving them as one master row plus sub rows, texting non-present students' numbers, finding and
 * reloading saved registers through g2, building a month register in g3, and showing a duty and
 * payment summary in g4 with totals in g42 and details in g43. The handlers share two commands,
 * cmdT and cmdR. g1.Tag carries the master id between steps: btnClear_Click sets it to "0" for a
 * new register, g2_CellClick sets it to a saved amId, and btnOk_Click inserts or edits based on
 * it. searchActive makes cmbSemester_SelectedIndexChanged skip its lookups while combos are set in
 * code, and btnSearch3_Click runs only while formLoaded is true.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Globalization;
namespace School
{
    public partial class StudAttendanceRr : Form
    {
        /// <summary>
        /// Shared handler for btnOK, btnSaveNsms and btnSendSms, where sender decides the steps. It
        /// first rejects a bad system date and an empty grid. For btnOK or btnSaveNsms it then
        /// writes the master row and all sub rows as one batched command. For btnSaveNsms or
        /// btnSendSms it next sends one SMS to the selected numbers and marks those rows. The id
        /// returned by the save, or g1.Tag when only sending, links the SMS marks to the master
        /// row.
        /// </summary>
        private void btnOk_Click(System.Object sender, System.EventArgs e)
        {
            // OK-+-SAVE & SMS btns
            mainPgbar.Maximum = 200 + g1.Rows.Count;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            
            int recCount = 0;
            DataGridViewRow r;
            string id = g1.Tag.ToString();
            char chr = 'c';
            // ch becomes the lmyDateId written with a new master row; a result of "0" stops the
            // handler before anything is saved.
            string ch = CModule.dateTimeId();
            string msg = "";
            string sql = "";
            int i = 0;

            if (ch.Equals("0"))
            {

                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                i = 0;

                // Stops at Count - 2 to leave out the grid's last row, the new-row line, as the
                // later loops also do. A null pa cell makes ToString throw, which the catch below
                // reports.
                for (i = 0; i < g1.Rows.Count - 1; i++)
                {
                    r = g1.Rows[i];
                    if (!r.Cells[pa].Value.ToString().Equals(""))
                        recCount += 1;
                }
                if (recCount == 0)
                {

                    MessageBox.Show("Type P/A/M/N against atleast one Entry..", "[Attendance Cart is Empty!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception ee)
            {
                // FormatException text starts with "Input string was", so such errors get the row
                // index i as a prefix; other errors show only their own message.
                msg = ee.Message.ToString().Contains("Input string was") ? "Wrong Present/Total Value at S#:" + i + "\n" : msg;

                MessageBox.Show(msg + ee.Message.ToString(), "[Incorrect Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The non-short-circuit | evaluates both comparisons and gives the same result as ||.
            // Only the two save buttons reach the database write; btnSendSms skips straight to the
            // SMS part with id still equal to g1.Tag.
            if (sender.Equals(btnOK) | sender.Equals(btnSaveNsms))
            // save master & sub to database
            {
                try
                {
                    // Remarks go in as a parameter, with "NA" used for an empty box.
                    msg = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = msg;
                    recCount = 0;

                    // g1.Tag "0" means a new register, and the insert's identity goes into @pAmId.
                    // Any other Tag is an existing amId: its remarks are updated and every sub row
                    // is deleted, so the rows inserted below replace the whole previous set rather
                    // than merging with it.
                    if (id.Equals("0"))
                        // Save attendanceMaster....Save attendanceSub
                        sql = "insert into studAttendanceMaster(fdate,smId,divisionId,cyUserId,lmyUserId,lmyDateId,remarks) values('" + CModule.yyyymmdd(dtpDate.Text) + "'," + cmbSemester.Tag.ToString() + "," + cmbDivision.Tag.ToString() + "," + DbModule.loginUserId + "," + DbModule.loginUserId + "," + ch
                            + ",@pRemarks);" + "declare @pAmId int;set @pAmId=SCOPE_IDENTITY();";
                    else
                        // Edit attendanceMaster....Delete attendanceSub.....Save attendanceSub
                        sql = "declare @pAmId int;set @pAmId=" + id + ";" + "update studAttendanceMaster set remarks=@pRemarks where amId=@pAmId;" + "delete from studAttendanceSub where amId=@pAmId;";
                    // Only rows with a status get a sub insert. The loop index i is the parameter
                    // name suffix, so names stay unique even with gaps; for example, rows 0 and 2
                    // give @pStudId0 and @pStudId2.
                    for ((i) = 0; i <= (g1.Rows.Count - 2); i++)
                    {
                        r = g1.Rows[i];
                        mainPgbar.Value = 100 + i;
                        if (!r.Cells[pa].Value.ToString().Equals(""))
                        {
                            // A status starting with a digit is stored as present "X" with the
                            // number in present2; a letter is stored as itself with present2 "0".
                            // Example: "P" gives P/0 and "2" gives X/2. A typed "0" sets msg to
                            // "0", so it is stored as present "0", present2 "0". g2_CellClick
                            // reverses this by reading present2 when present is 'X'.
                            chr = Convert.ToChar(r.Cells[Convert.ToInt32(pa)].Value.ToString().Substring(0, 1));
                            msg = char.IsDigit(chr) ? r.Cells[pa].Value.ToString() : "0";
                            recCount += 1;
                            cmdT.Parameters.Add("@pStudId" + i, SqlDbType.VarChar).Value = r.Cells[sth].Value.ToString();
                            cmdT.Parameters.Add("@pPresent" + i, SqlDbType.VarChar).Value = msg.Equals("0") ? r.Cells[pa].Value.ToString() : "X";
                            cmdT.Parameters.Add("@pPresent2" + i, SqlDbType.VarChar).Value = msg;
                            sql = sql + "insert into studAttendanceSub(amId,studId,present,present2) values(@pAmId,@pStudId" + i + ",@pPresent" + i + ",@pPresent2" + i + ");";
                        }
                    }
                    // Appending select @pAmId makes ExecuteScalar return the master id for both
                    // insert and edit, and the SMS step below reuses that id.
                    cmdT.CommandText = sql + "select @pAmId";
                    id = (cmdT.ExecuteScalar()).ToString();
                    mainPgbar.Value = 150;
                    msg = "OK, Saved..";
                    // The message follows g1.Tag, which this handler does not update. A new
                    // register therefore reports the number of entries saved, and an edit reports
                    // "OK, Edited..".
                    msg = g1.Tag.ToString().Equals("0") ? "OK [" + recCount.ToString() + " Entries Saved]" : "OK, Edited..";
                }
                catch (Exception eex)
                {
                    // An error whose message contains "PK" is shown as a duplicate register for
                    // the semester and date. Every save error returns before any SMS is sent.
                    if (eex.Message.ToString().Contains("PK"))
                    {
                        msg = "Entry exists for " + cmbSemester.Text + " on this Date " + dtpDate.Text;
                        MessageBox.Show(msg, "[Duplicate Entry]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    MessageBox.Show(eex.Message.ToString());
                    return;
                }
            }


            // btnSendSms.Tag must hold at least 13 ';'-separated fields, since indexes 0 to 12 are
            // read; pairs of them become name=value arguments for CModule.apicall. When only
            // btnSendSms was pressed, msg is still "" at this point.
            if (sender.Equals(btnSaveNsms) | sender.Equals(btnSendSms))
            {
                // SEND SMS
                string[] sw = btnSendSms.Tag.ToString().Split(';');
                string post;
                string p = "";
                string ms = "";
                ms = "Your ward was absent in class on " + dtpDate.Text;
                recCount = 0;
                sql = "";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pSmsAmId", SqlDbType.VarChar).Value = id;
                for ((i) = 0; i <= (g1.Rows.Count - 2); i++)
                {
                    r = g1.Rows[i];
                    // A row gets an SMS when its status is anything but "P", an empty status
                    // included, and its yn cell is not "Y". Prefixing "" turns a null yn into an
                    // empty string instead of throwing.
                    if (!r.Cells[pa].Value.ToString().Equals("P") & !("" + r.Cells[yn].Value).Equals("Y"))
                    {
                        // Each mobile is prefixed with sw[12] and followed by a comma, so two rows
                        // give prefix+m1,prefix+m2, and the trailing comma is cut in the call
                        // below.
                        p = p + sw[12] + r.Cells[mb].Value.ToString() + ",";
                        recCount += 1;
                        cmdT.Parameters.Add("@pSmsStudId" + i, SqlDbType.VarChar).Value = r.Cells[sth].Value.ToString();
                        sql = sql + "update studAttendanceSub set smsSent=1 where amId=@pSmsAmId and studId=@pSmsStudId" + i + ";";
                    }
                }

                // With no recipients no call is made and post is "0". This also keeps Substring
                // from running on an empty p, where length -1 would throw.
                post = recCount == 0 ? "0" : CModule.apicall(sw[0], sw[1] + "=" + sw[2], sw[3] + "=" + sw[4], sw[5] + "=" + sw[6], sw[7] + "=" + p.Substring(0, p.Length - 1), sw[8] + "=" + ms, sw[9] + "=" + sw[10], sw[11]);
                // A result other than "0" counts as sent. Only then are the rows marked
                // smsSent=1. Because the update uses the same @pSmsStudId suffixes as the loop
                // above, parameter names and statements stay paired.
                if (!post.Equals("0"))
                {
                    msg = msg + "\n[" + recCount.ToString() + " SMS Sent]";
                    // A failure of the smsSent update is ignored, so the SMS count still appears
                    // in the final message.
                    try
                    {

                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // to remove msg - privilege..not given
                    }

                }
            }
            // After a completed run the four action buttons are disabled. g2_CellClick enables all
            // four again, while btnClear_Click re-enables only btnOK.
            MessageBox.Show(msg, "[Daily/Monthly Attendance]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            btnOK.Enabled = false;
            btnSaveNsms.Enabled = false;
            btnSendSms.Enabled = false;
            btnRemove.Enabled = false;
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Shared by btnPresent, btnAbsent, btnMorning and any other sender, which gets "N". It
        /// overwrites every row's status except the new-row line, replacing whatever was typed.
        /// </summary>
        private void btnPresent_Click(System.Object sender, System.EventArgs e)
        {
            // 1----Present<OR>Absent
            int i = 0;
            DataGridViewRow r;
            string p = "P";

            try
            {
                if (sender.Equals(btnPresent))
                {
                    p = "P";
                }
                else if (sender.Equals(btnAbsent))
                {
                    p = "A";
                }
                else
                {
                    p = sender.Equals(btnMorning) ? "M" : "N";
                }

                for ((i) = 0; i <= (g1.RowCount - 2); i++)
                {
                    r = g1.Rows[i];
                    r.Cells[pa].Value = p;
                }
            }
            catch (Exception e2)
            {

            }
        }
        /// <summary>
        /// Resets the entry tab for a new register. formLoaded is false while the fields change and
        /// true again at the end, and btnSearch3_Click runs only while it is true.
        /// </summary>
        private void btnClear_Click(System.Object sender, System.EventArgs e)
        {

            // ----CLear Screen
            try
            {
                formLoaded = false;
                cmbSemester.Enabled = true;
                cmbBatch.Enabled = true;
                cmbSemester.Text = "-Select One-";
                cmbBatch.Text = "-Select One-";
                dtpDate.Text = (CModule.systemDate).ToLongDateString();
                dtpDate.Enabled = true;
                txtRemarks.Text = "";
                g1.Rows.Clear();
                // Tag "0" makes the next btnOk_Click insert a new master instead of editing one.
                g1.Tag = "0";
                btnOK.Enabled = true;
                btnSaveNsms.Enabled = false;
                btnRemove.Enabled = false;
                btnSearch.Tag = "0";

                formLoaded = true;
            }
            catch (Exception e2)
            {
            }
        }
        /// <summary>
        /// Typed keys are upper-cased first, so lower-case p, a, m and n also pass the status
        /// filter.
        /// </summary>
        private void g1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // 3---1==JUST TO MAKE ALPHABET UPPERCASE OF TYPED PRESENT COLUMN VALUE
            // 4---2==TO ALLOW ONLY +/- AND REJECT OTHER ALPHABATES OR SPL.CHR AND AVOID MORE THAN 1-DIGIT
            try
            {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                if (g1.CurrentCell.ColumnIndex.Equals(pa))
                {
                    // In the pa column, digits, '.', P, A, M, N and backspace (8) pass. Because &&
                    // binds tighter than ||, once the cell's stored value is longer than one
                    // character every key is rejected, backspace included.
                    if (!char.IsDigit(e.KeyChar) && !Convert.ToString(e.KeyChar).Equals(".") && e.KeyChar != 'P' && e.KeyChar != 'A' && e.KeyChar != 'M' && e.KeyChar != 'N' && e.KeyChar != 8 || g1.CurrentCell.Value.ToString().Length > 1)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                    // to skip anyentry in sids,ids and names
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs each time a cell enters edit mode and hooks g1_KeyPress onto the editing control,
        /// because keys typed into a cell editor go to that control rather than to the grid.
        /// </summary>
        private void g1_EditingControlShowing(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {// 1---GETTING THE ENTRY OF EACH ROW
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g1_KeyPress);
            }
            catch (Exception er)
            {
            }
        }

        private void cmbEmployee_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Fills the division list for the chosen semester. It does nothing for the placeholder
        /// text or while searchActive is set. With oneto1SemesterToCourse on and cmbSemester as
        /// sender, the semester name alone gives batch, course and smId; otherwise all three combos
        /// must be chosen to look up smId. Divisions load only when smId is above 0.
        /// </summary>
        private void cmbSemester_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            int smId = 0;
            string batch = "";
            string crs = "";
            if (!cmbSemester.Text.Equals("-Select One-") && !searchActive)
            {
                // sender.Equals(cmbSemester) for oneto1SemesterToCourse
                try
                {
                    // show sem related course&batch
                    if (sender.Equals(cmbSemester) && oneto1SemesterToCourse)
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            batch = dr["batchName"].ToString();
                            crs = dr["course"].ToString();
                            // A null smId becomes 0, so no divisions are loaded.
                            smId = dr["smId"] != System.DBNull.Value ? int.Parse(dr["smId"].ToString()) : 0;
                        }
                        dr.Close();
                        // searchActive stays true while batch and course text change, so if this
                        // handler fires again for those combos it returns at once instead of
                        // looking up again.
                        searchActive = true;
                        cmbBatch.Text = batch;
                        cmbCourse.Text = crs;
                        searchActive = false;
                    }
                    else if (!cmbSemester.Text.Equals("-Select One-") && !cmbBatch.Text.Equals("-Select One-") && !cmbCourse.Text.Equals("-Select One-"))
                    {
                        // show sem smId
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        // When there is no match, ExecuteScalar returns null and ToString throws,
                        // and the catch ends the handler without touching cmbDivision.
                        smId = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    if (smId > 0)
                    {
                        // show divisions on semester----(ok)
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        dr = cmdR.ExecuteReader();
                        cmbDivision.Items.Clear();
                        while (dr.Read())
                        {
                            cmbDivision.Items.Add(dr["division"].ToString());
                        }
                        dr.Close();

                        // A single division is selected directly. Otherwise the placeholder is
                        // added as an item and shown; with no divisions at all, the list holds
                        // only "-Select One-".
                        if (cmbDivision.Items.Count == 1)
                        {
                            cmbDivision.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbDivision.Items.Add("-Select One-");
                            cmbDivision.Text = "-Select One-";
                        }
                    }
                }
                catch (Exception ee)
                {
                }
            }
        }
        /// <summary>
        /// Lists the saved registers for the semester picked on the search tab within the date
        /// range, optionally for one division, in g2. It stores the looked-up smId and division id
        /// in the combos' Tag values and numbers the rows in column 0.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            // 1----get the list of sem & div on course,batchName and sem combination
            // 2----get the list of prev entries table onheader anddivision
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 125;
            mainPgbar.Visible = true;
            string smId = "0";
            string divId = "0";
            string sql = "";
            string msg = "";
            int i = -1;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow r = null;
            // Dates are built as year-month-day without zero padding, so 5 Mar 2024 becomes
            // 2024-3-5. They are placed as quoted literals in a between clause, which includes
            // both end days.
            string fromDate = dtpFrom2.Value.Year + "-" + dtpFrom2.Value.Month + "-" + dtpFrom2.Value.Day;
            string toDate = dtpTo2.Value.Year + "-" + dtpTo2.Value.Month + "-" + dtpTo2.Value.Day;
            try
            {
                if (!cmbSemester2.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse2.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch2.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester2.Text;
                    smId = cmdR.ExecuteScalar().ToString();
                    cmbSemester2.Tag = smId;
                    cmbDivision2.Tag = "0";
                    if (!cmbDivision2.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_divisionId_on_division";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision2.Text;
                        divId = cmdR.ExecuteScalar().ToString();
                        cmbDivision2.Tag = divId;
                    }
                }

                if (!smId.Equals("0"))
                {
                    // Column order matters: g2_CellClick reads amId from index 1, smId from 2,
                    // divisionId from 3, the dd/mm/yyyy date (style 103) from 4 and remarks from
                    // 6. A divisionId of 0 shows "NA", and the left join keeps masters that have
                    // no matching division row.
                    sql = "select 0 'S#',amId,am.smId,am.divisionId,convert(varchar,fdate,103) 'Date',case when am.divisionId=0 then 'NA' else division end 'Division',am.Remarks from studAttendanceMaster am left join divisions d on am.divisionId=d.divisionId where smId=" + smId
                        + " and fdate between '" + fromDate + "' and '" + toDate + "'";
                }
                else
                {
                    msg = "Select a Valid " + lblSemester2.Text + " and Course Combination, then Click Search..";

                    MessageBox.Show(msg, "[Invalid Selection!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // divId stays "0" when no division is chosen, so all divisions are listed.
                if (!divId.Equals("0"))
                {
                    sql = sql + " and am.divisionId=" + divId;
                }

                cmdT.CommandText = sql + " ORDER BY am.fdate,d.division";
                da.SelectCommand = cmdT;
                da.Fill(ds);
                g2.DataSource = ds.Tables[0];
                // The S# column comes back from the query as 0 and is overwritten here with 1, 2,
                // 3 and so on.
                for ((i) = 0; i <= (g2.RowCount - 2); i++)
                {
                    // insert sl#
                    r = g2.Rows[i];
                    r.Cells[0].Value = (i + 1).ToString();
                }

                // The three id columns are hidden, but g2_CellClick can still read them.
                g2.Columns[1].Visible = false;
                g2.Columns[2].Visible = false;
                g2.Columns[3].Visible = false;
                g2.Columns[0].Width = 50;
                g2.Columns[6].Width = 600;
                g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception eee)
            {
            }

            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Loads the clicked register back into the entry tab for editing or for resending SMS.
        /// searchActive and formLoaded are set around the load so that the combo text changes skip
        /// the cmbSemester_SelectedIndexChanged lookups. Both are restored even after an error.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // 1----LOADING PREV ENTRY
            formLoaded = false;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            DateTime cd = CModule.systemDate;
            DateTime cd_on_date = CModule.systemDate;
            searchActive = true;

            string sql = "";
            SqlDataReader dr = null;
            DataGridViewRow r = null;
            int i = -1;
            // 100 rows are made ready before filling; the grid grows while reading when the
            // register has more students. The count is then cut to the rows read plus the new-row
            // line.
            g1.RowCount = 100;

            try
            {
                // A header click gives RowIndex -1 and loads nothing.
                if (e.RowIndex >= 0 & e.RowIndex < g2.RowCount)
                {
                    cmbSemester.Enabled = false;
                    cmbBatch.Enabled = false;
                    cmbDivision.Enabled = false;
                    // g1.Tag takes the amId, so a later btnOk_Click edits this master and the SMS
                    // step marks its sub rows.
                    g1.Tag = g2.CurrentRow.Cells[1].Value.ToString();
                    // The exact dd/MM/yyyy pattern matches the style-103 text built by
                    // btnSearch2_Click, whatever the machine's culture.
                    dtpDate.Value = DateTime.ParseExact(g2.CurrentRow.Cells[4].Value.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    txtRemarks.Text = g2.CurrentRow.Cells[6].Value.ToString();
                    cmbSemester.Tag = g2.CurrentRow.Cells[2].Value.ToString();
                    cmbDivision.Tag = g2.CurrentRow.Cells[3].Value.ToString();
                    // The entry combos copy the search combos' text, not the row's own values,
                    // while their Tags take the row's ids.
                    cmbSemester.Text = cmbSemester2.Text;
                    cmbBatch.Text = cmbBatch2.Text;
                    cmbCourse.Text = cmbCourse2.Text;
                    cmbDivision.Text = cmbDivision2.Text;
                    // present shows present2 when it holds 'X', which undoes the save mapping. The
                    // left join keeps students with no parent row, and their mobile then reads as
                    // an empty string.
                    sql = "select sb.studId,am.classNo,usrNo,student," + "case when sb.present='X' then convert(varchar,sb.present2) else sb.present end 'present'" + ",pb.mobile" + " from studAttendanceSub sb" + " join studAttendanceMaster sam on sb.amId=sam.amId" + " join studentmaster sm on sb.studId=sm.studId" + " join admissionMaster am on sam.smId=am.smId and sb.studId=am.studId" + " left join studentParentSub pb on sm.studId=pb.studId" + " where sb.amId=" + g1.Tag.ToString();
                    cmdT.CommandText = sql + " ORDER BY am.classNo";
                    dr = cmdT.ExecuteReader();

                    while (dr.Read())
                    {
                        i += 1;
                        // Keeps one spare row past i; for example, at i = 99 with 100 rows the
                        // grid grows to 101.
                        if (i >= g1.RowCount - 1)
                            g1.RowCount = i + 2;
                        r = g1.Rows[i];
                        r.Cells[sl].Value = (i + 1).ToString();
                        r.Cells[sth].Value = dr["studId"].ToString();
                        r.Cells[cn].Value = dr["classNo"].ToString();
                        r.Cells[en].Value = dr["usrNo"].ToString();
                        r.Cells[st].Value = dr["student"].ToString();
                        r.Cells[pa].Value = dr["present"].ToString();
                        // yn is cleared for every loaded row, so the SMS step in btnOk_Click
                        // considers all rows that are not "P".
                        r.Cells[yn].Value = "";

                        // mobile number for sms
                        r.Cells[mb].Value = dr["mobile"].ToString();
                    }

                    dr.Close();
                    // With no rows read, i is -1 and the grid keeps a single row.
                    g1.RowCount = i + 2;
                    tabControl1.SelectedIndex = 0;
                    btnOK.Enabled = true;
                    btnSaveNsms.Enabled = true;
                    btnSendSms.Enabled = true;
                    btnRemove.Enabled = true;
                }
            }

            catch (Exception eee)
            {
                // The reader is closed on error so that cmdT's connection is not left with an open
                // reader for the next command.
                if (dr != null && !dr.IsClosed)
                    dr.Close();
                MessageBox.Show(eee.Message.ToString());
            }

            searchActive = false;
            formLoaded = true;
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Builds a month register in g3: day headers and their visibility, the list of people,
        /// each person's recorded day values, and a day total in column tt3. It runs only while
        /// formLoaded is true, and each reader on cmdR is closed before the next one opens.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            DateTime cd = CModule.systemDate;
            int j = 0;
            int i = -1;
            float wd = 0;
            string y = "A";
            string x = "NA";
            DataGridViewRow r = null;
            DataItem dv;
            DateTime fromDate = CModule.systemDate;
            DateTime toDate = CModule.systemDate;

            try
            {
                if (formLoaded)
                {
                    DataItem m = (DataItem)cmbMonth3.SelectedItem;
                    string mth = m.idField.ToString();
                    // Builds the first day of the chosen month. For example, month 3 and year 2024
                    // give 1 Mar 2024, and toDate is then 31 Mar 2024.
                    cd = new DateTime((int)nudYear3.Value, int.Parse(mth), 1);
                    fromDate = cd;
                    toDate = fromDate.AddMonths(1).AddDays(-1);

                    // Setting the count to 1 first drops all old rows, then g3.Tag sets a fixed
                    // row count. The reader loop below indexes rows directly without growing the
                    // grid, so g3.Tag must cover the number of rows returned.
                    g3.RowCount = 1;
                    // to disble 31+ days columns before loading entryResult
                    g3.RowCount = int.Parse(g3.Tag.ToString());
                    dv = (DataItem)cmbDivision3.SelectedItem;


                    // 2--Losding Day and DayOfWeek into headertext
                    for ((j) = 1; j <= 31; j++)
                    {
                        // Headers read as a three-letter weekday, a space and the day number, for
                        // example "Mon 12". The lookup below relies on that day number starting at
                        // character 4.
                        y = (cd.DayOfWeek).ToString().Substring(0, 3);
                        g3.Columns[Convert.ToInt32(tt3 + j)].HeaderText = y + " " + j.ToString();
                        if (y.Contains("Sun"))
                        {
                            g3.Columns[Convert.ToInt32(tt3 + j)].DefaultCellStyle.ForeColor = Color.Red;
                            g3.Columns[Convert.ToInt32(tt3 + j)].DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);
                        }
                        // Columns whose date falls in the next month are hidden; for February
                        // 2024, column 30 is dated 1 March and is hidden.
                        g3.Columns[Convert.ToInt32(tt3 + j)].Visible = cd.Month.Equals(Convert.ToInt32(mth)) ? true : false;
                        cd = cd.AddDays(1);
                    }


                    // 3--Loading Students List on Class in G3
                    // type-CBSE:please select separate course, batch for column and row to show student+++++
                    y = "A";

                    if (!(cmbCourse3.Text.Contains("-Select One-")))
                    {
                        // The type sent to the procedure is the second character of a bracketed
                        // course text, "D" for a plain course, "E" for a batch, or "A" with entry
                        // "NA" when neither is chosen. Course takes priority over batch.
                        y = cmbCourse3.Text.Contains("[") ? cmbCourse3.Text.Substring(1, 1) : "D";
                        x = cmbCourse3.Text;
                    }
                    else if (!(cmbBatch3.Text.Contains("-Select One-")))
                    {
                        y = "E";
                        x = cmbBatch3.Text;
                    }


                    cmdR.CommandText = "get_employees_list_for_attendance";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = y;
                    cmdR.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = x;
                    cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                    cmdR.Parameters.Add("@pWoCyId1", SqlDbType.TinyInt).Value = dv.idField.ToString();
                    cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = fromDate.ToLongDateString();
                    cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = toDate.ToLongDateString();
                    cmdR.Parameters.Add("@pToDay", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                    SqlDataReader dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 175;


                    while (dr.Read())
                    {
                        i += 1;
                        r = g3.Rows[i];
                        r.Cells[sl3].Value = (i + 1).ToString();
                        r.Cells[eih3].Value = dr["employeeId"].ToString();
                        // Column tt3 holds the reader's sixth field only until the totals loop
                        // overwrites it with the counted days.
                        r.Cells[ee3].Value = dr[2].ToString() + "," + dr[3].ToString();
                        r.Cells[tt3].Value = dr[5].ToString();
                    }
                    dr.Close();
                    g3.RowCount = i + 2;

                    mainPgbar.Maximum = g3.RowCount + 200;
                    // 4--reseting present to "" to avoid previous loaded results
                    for ((i) = 0; i <= (g3.RowCount - 2); i++)
                    {
                        r = g3.Rows[i];
                        for ((j) = tt3 + 1; j <= d31; j++)
                        {
                            // Blanking every day cell also gives each one a non-null Value, which
                            // the ToString calls in the totals loop need.
                            r.Cells[j].Value = "";
                        }
                    }

                    // 5---LOADING PREV-entry ON TT,P-----to dayavail & cehckout stage
                    cmdR.CommandText = "get_attendanceSub_on_employeeId_between_dates";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = fromDate.ToLongDateString();
                    cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = toDate.ToLongDateString();
                    // The employee parameter is added without a value and set by position 2 for
                    // each row, so the three Adds must stay in this order.
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt);

                    for ((i) = 0; i <= (g3.RowCount - 2); i++)
                    {
                        r = g3.Rows[i];
                        cmdR.Parameters[2].Value = r.Cells[eih3].Value.ToString();
                        // One query runs per person, and each reader closes before the next row
                        // runs.
                        dr = cmdR.ExecuteReader();
                        mainPgbar.Value = i + 150;
                        while (dr.Read())
                        {
                            for ((j) = tt3 + 1; j <= d31; j++)
                            {
                                // Each result row is matched against every day column by the
                                // header's day number; for example, dy "12" fills the column
                                // headed "Mon 12".
                                y = g3.Columns[j].HeaderText.Substring(4);
                                if (y.Equals(dr["dy"].ToString()))
                                {
                                    r.Cells[j].Value = dr["present"].ToString();
                                }
                            }
                        }
                        dr.Close();
                    }

                    // P counts as a full day and M or N as half a day; A, digits and blanks count
                    // nothing. Example: 20 P, 2 M and 1 N give 21.5.
                    for ((i) = 0; i <= (g3.RowCount - 2); i++)
                    {
                        r = g3.Rows[i];
                        wd = 0;
                        for ((j) = tt3 + 1; j <= d31; j++)
                        {
                            if (r.Cells[j].Value.ToString().Equals("P"))
                            {
                                wd = wd + 1;
                            }
                            else if (r.Cells[j].Value.ToString().Equals("M") || r.Cells[j].Value.ToString().Equals("N"))
                            {
                                wd = wd + 0.5f;
                            }
                        }
                        r.Cells[tt3].Value = wd.ToString();
                    }
                }
            }
            catch (Exception eee)
            {
            }

            mainPgbar.Visible = false;
        }

        private void lnkStaffLabour_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        /// <summary>
        /// Fills the duty and payment summary g4, formats it, and puts the column totals in g42's
        /// header texts. The filter type is E for an employee number, otherwise D for a
        /// designation, otherwise S or L when exactly one of the staff and labour boxes is ticked.
        /// In all other cases it stays N with entry "NA".
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 25;


            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow r = null;

            string t = "N";
            string x = "NA";
            TextInfo myTI = null;
            myTI = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            try
            {
                if (!txtEmpNo4.Text.Trim().Equals(""))
                {
                    t = "E";
                    x = txtEmpNo4.Text.Trim();
                }
                else if (!cmbDesignation4.Text.Equals("-Select One-"))
                {
                    t = "D";
                    x = cmbDesignation4.Text;
                }
                else if (t.Equals("N"))
                {
                    if (chkStaff4.Checked & !chkLabour4.Checked)
                    {
                        t = "S";
                    }
                    else if (!chkStaff4.Checked & chkLabour4.Checked)
                    {
                        t = "L";
                    }
                }

                cmdR.CommandText = "get_employee_duty_cum_payment_report_master";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = t;
                cmdR.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = x;
                cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom4.Value.ToLongDateString();
                cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo4.Value.ToLongDateString();
                // @pDc is 2 when fmtStr is "{0:0.00}" and 3 otherwise; g4_CellClick sends the same
                // value for the detail rows.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;

                da.SelectCommand = cmdR;
                da.Fill(ds);
                g4.DataSource = ds.Tables[0];




                mainPgbar.Value = 125;

                // Widths are integer percentages of the tab width that add up to 96%; for example,
                // tw 1000 gives 50, 350, 100, 100, 120, 120 and 120.
                int tw = tabMain4.Width;
                g4.Columns[eih4].Visible = false;
                g42.Columns[eih4].Visible = false;

                g4.Columns[sl4].Width = tw * 5 / 100;
                g4.Columns[ee4].Width = tw * 35 / 100;
                g4.Columns[dy4].Width = tw * 10 / 100;
                g4.Columns[ot4].Width = tw * 10 / 100;
                g4.Columns[ad4].Width = tw * 12 / 100;
                g4.Columns[sy4].Width = tw * 12 / 100;
                g4.Columns[dd4].Width = tw * 12 / 100;
                g4.Columns[sl4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[ad4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g4.Columns[sy4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g4.Columns[dd4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                float tt4 = 0;
                float tt = 0;
                float tt2 = 0;
                float tt3 = 0;
                float tt5 = 0;

                int i;
                for ((i) = 0; i <= (g4.RowCount - 2); i++)
                {
                    r = g4.Rows[i];
                    r.Cells[sl4].Value = (i + 1).ToString();
                    mainPgbar.Value = 100;
                    // Names are lower-cased before ToTitleCase because that call leaves words
                    // already in capitals unchanged; "ALPHA BETA" becomes "Alpha Beta".
                    r.Cells[ee4].Value = myTI.ToTitleCase(myTI.ToLower(r.Cells[ee4].Value.ToString()));
                    // Each amount cell must parse as a float. One that does not throws, the catch
                    // ends the search, and the g42 totals keep their earlier text.
                    tt4 = tt4 + float.Parse(r.Cells[dy4].Value.ToString());
                    tt = tt + float.Parse(r.Cells[ot4].Value.ToString());
                    tt2 = tt2 + float.Parse(r.Cells[ad4].Value.ToString());
                    tt3 = tt3 + float.Parse(r.Cells[sy4].Value.ToString());
                    tt5 = tt5 + float.Parse(r.Cells[dd4].Value.ToString());
                    mainPgbar.Value = 175;
                }

                int c;
                // g42 copies g4's widths column by column so that its totals line up under g4,
                // which means it needs at least as many columns as g4.
                for ((c) = 0; c <= (g4.ColumnCount - 1); c++)
                {
                    g42.Columns[c].Width = g4.Columns[c].Width;
                }

                // Days and the ot4 column use two decimals. The money columns add group separators
                // from the current culture, so 12345.5 shows as 12,345.50 under en-US.
                g42.Columns[ee4].HeaderText = "GRAND TOTAL";
                g42.Columns[dy4].HeaderText = tt4.ToString("0.00");
                g42.Columns[ot4].HeaderText = tt.ToString("0.00");
                g42.Columns[ad4].HeaderText = tt2.ToString("#,##0.00");
                g42.Columns[sy4].HeaderText = tt3.ToString("#,##0.00");
                g42.Columns[dd4].HeaderText = tt5.ToString("#,##0.00");
            }
            catch (Exception ex)
            {
            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Shows, in g43, the detail lines for the clicked summary row's hidden employee id over
        /// the same date range as the summary.
        /// </summary>
        private void g4_CellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 25;


            // 20 rows are made ready; the grid grows while reading when there are more detail rows.
            g43.RowCount = 20;
            DataGridViewRow r = null;

            try
            {
                if (e.RowIndex >= 0 & e.RowIndex < g4.RowCount)
                {
                    cmdR.CommandText = "get_employee_duty_cum_payment_report_sub";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = g4.CurrentRow.Cells[eih4].Value.ToString();
                    cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom4.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo4.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                    SqlDataReader dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 125;

                    int i = -1;
                    int j = 0;
                    while (dr.Read())
                    {
                        i += 1;
                        if (i >= g43.RowCount - 1)
                            g43.RowCount = i + 2;
                        r = g43.Rows[i];
                        // Rows whose Particulars is null keep their index, so the numbering in
                        // column 0 still follows i; a null at index 1 leaves the next filled row
                        // numbered 3.
                        if (!(dr["Particulars"] is System.DBNull))
                        {
                            j += 1;
                            r.Cells[0].Value = (i + 1).ToString();
                            r.Cells[1].Value = dr["Particulars"].ToString();
                            r.Cells[2].Value = dr[3].ToString();
                        }
                    }
                    dr.Close();
                    // Rows with null Particulars are left blank but still use an index, so the
                    // count is cut to the rows read plus one line.
                    g43.RowCount = i + 2;


                }
            }
            catch (Exception ex)
            {
            }

            mainPgbar.Visible = false;
        }
    }
}
