/*
 * Drives a school form that sets up assessments for a semester: choosing a semester loads that
 * semester's exams and subjects into grids, and the save handlers write exams, subject maximum
 * marks and subject aspects through stored procedures. All reads go through the shared command
 * cmdR and all writes through cmdW, so each step clears and rebuilds the parameters before it
 * runs. The searchActive flag is raised while code sets combo text itself, and the handlers return
 * at once while it is up. Many steps first turn the course, batch and semester names into a
 * semester id (smId), and "0" or 0 stands for none found. After a save, the handlers call the
 * matching selection handler again to reload the grids.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace School
{
    public partial class FaSubjects : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the exam list into g1 and the subject list with maximum marks into g11 for the
        /// chosen semester. When oneto1SemesterToCourse is set and the semester combo raised the
        /// event, the semester name alone gives its batch, course and id. Otherwise all three
        /// combos must be chosen first.
        /// </summary>
        protected void cmbSemester_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader rR = null;
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // "0" means no semester was found, and the load at the end is skipped while it stays
            // so.
            string semId = "0";
            int n = 0, m = 0;
            DataGridViewRow row = null;
            string batchName = "", course = "";
            try
            {
                // Returns on the placeholder item and while searchActive shows that another
                // handler is setting combo text.
                if (cmbSemester.Text.Equals("-Select One-") || searchActive)
                    return;
                if ((sender == cmbSemester) && (oneto1SemesterToCourse))
                {
                    cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                    rR = cmdR.ExecuteReader();
                    // Only the first row is read; if there is none, batchName and course stay
                    // empty and semId stays "0".
                    if (rR.Read())
                    {
                        batchName = rR["batchName"].ToString();
                        course = rR["course"].ToString();
                        semId = rR["smId"].ToString();
                    }
                    // The reader is closed before any further use of cmdR, because a connection
                    // with an open SqlDataReader can't run other commands unless multiple active
                    // result sets are enabled.
                    rR.Close();
                    // Raising the flag makes handlers that test searchActive, as this one does at
                    // its start, return at once while the batch and course combos are filled in
                    // here.
                    searchActive = true;
                    cmbBatch.Text = batchName;
                    cmbCourse.Text = course;
                    searchActive = false;
                }
                else
                {
                    if (cmbBatch.Text.Equals("-Select One-") || cmbCourse.Text.Equals("-Select One-"))
                        return;
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                    // ExecuteScalar gives the first column of the first row, and it is turned to a
                    // string so it can be compared against "0" below.
                    semId = cmdR.ExecuteScalar().ToString();
                }

                if (!semId.Equals("0"))
                {
                    cmdR.CommandText = "Select_examMasterAll_in_smId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = semId;
                    adapter.SelectCommand = cmdR;
                    adapter.Fill(ds);
                    g1.DataSource = ds.Tables[0];
                    // Writes a serial number into column 0 of every row but the last; with 4 rows,
                    // rows 0 to 2 get "1" to "3".
                    for (n = 0; n < (g1.RowCount - 1); n++)
                        g1.Rows[n].Cells[0].Value = (n + 1).ToString();
                    g1.Columns[1].Visible = false;   //HIDE CODE
                    g1.Columns[0].Width = 50; //S#
                    g1.Columns[2].Width = 80; //EXAM CODE
                    g1.Columns[3].Width = 250;  //EXAMANATION
                    g1.Columns[4].Width = 70; //WEIGHT
                    g1.Columns[5].Width = 100;//FROM
                    g1.Columns[6].Width = 90;//TO
                    g1.Columns[7].Width = 90;  //MARKS
                    g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Sets g11 to a fixed 50 rows, then blanks every cell of all but the last row.
                    // This removes subjects left from an earlier semester and leaves non-null
                    // strings that later ToString calls on these cells rely on.
                    g11.RowCount = 50;
                    for (n = 0; n < (g11.RowCount - 1); n++)
                    {
                        row = g11.Rows[n];
                        for (m = 0; m < g11.ColumnCount; m++)
                            row.Cells[m].Value = "";
                    }
                    cmdR.CommandText = "show_semesterSubjects_with_faSub1_on_examId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = semId;
                    rR = cmdR.ExecuteReader();
                    // Starting at -1 leaves n as the index of the last filled row after the loop,
                    // or -1 when no subject came back.
                    n = -1;
                    while (rR.Read())
                    {
                        // Each subject goes into the next row of the 50 that were prepared.
                        n++; row = g11.Rows[n];
                        row.Cells[1].Value = (n + 1).ToString();
                        row.Cells[0].Value = rR["subjectId"].ToString();
                        row.Cells[2].Value = rR["subjectCode"].ToString();
                        row.Cells[3].Value = rR["fsubject"].ToString();
                        row.Cells[4].Value = rR["main"].ToString();
                        row.Cells[5].Value = rR["maxMark"].ToString();
                    }
                    rR.Close();
                    // Keeps the filled rows plus one blank row; with 3 subjects n ends at 2 and
                    // RowCount becomes 4.
                    g11.RowCount = n + 2;
                    gpControlPanel.Enabled = true;
                    // The label's Tag holds its default help text, which is restored before the
                    // check for an empty subject list.
                    lblHelp.Text = lblHelp.Tag.ToString();
                    // With no subjects, the help label says where to add them and the control
                    // panel is disabled, so nothing can be saved.
                    if (n == -1)
                    {
                        lblHelp.Text = "Subjects not Given for " + cmbSemester.Text + " [" + cmbBatch.Text + "]   Solution: Academic->Subjects in";
                        gpControlPanel.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An error can occur while a reader is still open, so it is closed here to free
                // cmdR's connection for later commands.
                if (rR != null && !rR.IsClosed)
                    rR.Close();
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Shows the exam name for the chosen exam code. This handler has no try block, so a
        /// failing query raises its exception to the caller.
        /// </summary>
        protected void cmbExamCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((searchActive) || (cmbExamCode.Text.Equals("-Select One-")))
                return;
            cmdR.CommandText = "select_examName_examCode";
            cmdR.Parameters.Clear();
            cmdR.Parameters.Add("@pExamcode", SqlDbType.VarChar).Value = cmbExamCode.Text;
            lblExamName.Text = cmdR.ExecuteScalar().ToString();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the subject combo on the second tab for the chosen semester and enables or
        /// disables that tab's controls. It finds the semester the same way as
        /// cmbSemester_SelectedIndexChanged, but when batch or course is still the placeholder it
        /// goes on with semId "0" instead of returning.
        /// </summary>
        private void cmbSemester2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader rR = null;
            string semId = "0";
            string course = "";
            string batchName = "";
            try
            {
                if (cmbSemester2.Text.Equals("-Select One-") || searchActive)
                    return;
                if ((sender == cmbSemester2) && (oneto1SemesterToCourse))
                {
                    cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester2.Text;
                    rR = cmdR.ExecuteReader();
                    if (rR.Read())
                    {
                        batchName = rR["batchName"].ToString();
                        course = rR["course"].ToString();
                        semId = rR["smId"].ToString();
                    }
                    rR.Close();
                    searchActive = true;
                    cmbBatch2.Text = batchName;
                    cmbCourse2.Text = course;
                    searchActive = false;
                }
                else if (!cmbBatch2.Text.Equals("-Select One-") && !cmbCourse2.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse2.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch2.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester2.Text;
                    semId = cmdR.ExecuteScalar().ToString();
                }

                if (!semId.Equals("0"))
                {
                    // The subject list is cleared and reloaded only when a semester id was found;
                    // otherwise it keeps its earlier items.
                    cmbSubjects2.Items.Clear();
                    cmdR.CommandText = "show_semesterSub";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = semId;
                    rR = cmdR.ExecuteReader();
                    while (rR.Read())
                        cmbSubjects2.Items.Add(rR["fsubject"].ToString());
                    rR.Close();
                    // The placeholder is added after the subjects and selected, so the list always
                    // ends with it.
                    cmbSubjects2.Items.Add("-Select One-");
                    cmbSubjects2.Text = "-Select One-";
                }
                // The panel, help text and add button are turned on first and then turned off
                // again below if the list is empty.
                gpbControlPanel2.Enabled = true;
                lblHelp2.Text = lblHelp2.Tag.ToString();
                btnAdd2.Enabled = true;
                // A count of 1 means the placeholder is the only item, so no subject exists for
                // this semester. When semId stayed "0", this checks the items left from the last
                // load.
                if (cmbSubjects2.Items.Count == 1)
                {
                    lblHelp2.Text = "Subjects not Given for " + cmbSemester2.Text + " [" + cmbBatch2.Text + "]   Solution: Academic->Subjects in";
                    gpbControlPanel2.Enabled = false;
                    btnAdd2.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Loads the exam list for the chosen semester into g3 on the third tab. It finds the
        /// semester the same way as cmbSemester_SelectedIndexChanged and then enables that tab's
        /// control panel.
        /// </summary>
        private void cmbSemester3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader rR = null;
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            string semId = "0";
            int n = 0;
            string course = "", batchName = "";
            try
            {
                if (cmbSemester3.Text.Equals("-Select One-") || searchActive)
                    return;                
                if ((sender == cmbSemester3) && (oneto1SemesterToCourse))
                {
                    cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;
                    rR = cmdR.ExecuteReader();
                    if (rR.Read())
                    {
                        batchName = rR["batchName"].ToString();
                        course = rR["course"].ToString();
                        semId = rR["smId"].ToString();
                    }
                    rR.Close();
                    searchActive = true;
                    cmbBatch3.Text = batchName;
                    cmbCourse3.Text = course;
                    searchActive = false;
                }
                else
                {
                    if (cmbBatch3.Text.Equals("-Select One-") || cmbCourse3.Text.Equals("-Select One-"))
                        return;
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse3.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch3.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;
                    semId = cmdR.ExecuteScalar().ToString();
                }

                if (!semId.Equals("0"))
                {
                    cmdR.CommandText = "Select_examMasterAll_in_smId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = semId;
                    adapter.SelectCommand = cmdR;
                    adapter.Fill(ds);
                    g3.DataSource = ds.Tables[0];
                    // Numbers every row but the last in column 0, as in the g1 grid.
                    for (n = 0; n < (g3.RowCount - 1); n++)
                        g3.Rows[n].Cells[0].Value = (n + 1).ToString();
                    g3.Columns[1].Visible = false;   //HIDE CODE                    
                    g3.Columns[8].Visible = false;   //HIDE CODE                    
                    g3.Columns[0].Width = 50; //S#
                    g3.Columns[2].Width = 80; //EXAM CODE
                    g3.Columns[3].Width = 250;  //EXAMANATION
                    g3.Columns[4].Width = 70; //WEIGHT
                    g3.Columns[5].Width = 70;//R-Y
                    g3.Columns[6].Width = 100;//DATE FROM
                    g3.Columns[7].Width = 100;  //DATE TO
                    g3.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g3.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;                    
                    g3.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g3.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gpbControlPanel3.Enabled = true;
                    lblHelp3.Text = lblHelp3.Tag.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Saves one exam for the semester chosen on the first tab, in one transaction. First it
        /// checks the inputs, looks up the ids for exam code, term, months and semester, and works
        /// out the date range. Then it writes the exam row and, for each g11 subject row with a
        /// mark, its maximum mark. When btnAdd1 is the sender it also writes one mark row for each
        /// division. After a commit it reloads the grids and stores the current choices as
        /// defaults.
        /// </summary>
        private void btnAdd1_Click(object sender, System.EventArgs e)
        {

            DataGridViewRow row = null;
            int termId = 0, nameId = 0, smId = 0, n = 0;
            string entryId = "0", sad = "";
            DateTime dateFrom = CModule.systemDate, dateTo = CModule.systemDate;
            float totMark = 0;
            // Splitting an empty string gives a one-element array; the real division ids replace
            // it before any write.
            string[] arrDivisionId = "".Split(';');
            string subjectId = "";
            string[] arrSubjectId = new string[15];
            for (int err = 0; err < 15; err++)
                arrSubjectId[err] = "0";
            string dateTimeId = CModule.dateTimeId();
            string termIdS = "";
            string nameIdS = "";
            string monthIdS = "";
            string monthIdE = "";
            string yearFId = "";
            // CModule.dateTimeId returns "0" when it rejects the system date, and nothing is saved
            // in that case.
            if (dateTimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // A weight that is empty, not a number or zero counts as missing, just like an unselected combo box.
            if ((cmbSemester.Text.Equals("-Select One-")) || (cmbMonthFrom.Text.Equals("-Select One-")) || (cmbMonthTo.Text.Equals("-Select One-")) || (cmbExamCode.Text.Equals("-Select One-")) ||  (cmbTerm.Text.Equals("-Select One-")) || !float.TryParse(txtWeight.Text, out float weight) || (weight == 0))
            {
                sad = lblSemester.Text.Replace("* ", "") + "/Assessment/Term/From-To/Weight Missing..";
                MessageBox.Show(sad, "Check * Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Adds up column 5 of every g11 row. Empty or non-numeric cells count as 0, so marks
            // "40", "", "x" and "60" give 100.
            for (n = 0; n < g11.Rows.Count; n++)
            {
                sad = Convert.ToString(g11.Rows[n].Cells[5].Value);
                sad = (sad == "") ? "0" : sad;
                totMark += float.TryParse(sad, out float mark) ? mark : 0;
            }
            // A zero total only shows a notice, such as "Total Individual Mark: 0 ?", and the save
            // goes on.
            if (totMark == 0)
            {

                MessageBox.Show("Total Individual Mark: " + string.Format("{0:0.00}", totMark.ToString() + " ?"));
            }
            try
            {
                cmdR.CommandText = "select_nameId_on_examCode";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pExamCode", SqlDbType.VarChar).Value = cmbExamCode.Text;
                nameId = int.Parse(cmdR.ExecuteScalar().ToString());
                cmdR.CommandText = "select_etId_on_examType";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pExamType", SqlDbType.VarChar).Value = "WRITTEN";
                cmdR.ExecuteScalar().ToString();
                cmdR.CommandText = "select_termId_in_term";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pTerm", SqlDbType.VarChar).Value = cmbTerm.Text;
                termId = int.Parse(cmdR.ExecuteScalar().ToString());
                cmdR.CommandText = "select_monthId_on_month";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pMonth", SqlDbType.VarChar).Value = cmbMonthFrom.Text;
                sad = cmdR.ExecuteScalar().ToString();
                // Builds the first day of the start month from the year spinner and the month id,
                // e.g. year 2024 and month id "4" give 2024-4-01.
                dateFrom = DateTime.Parse(nudYearFrom.Value.ToString() + "-" + sad + "-01");
                // The command text stays the month lookup, so only the value of the one @pMonth
                // parameter is swapped for the end month.
                cmdR.Parameters[0].Value = cmbMonthTo.Text;
                sad = cmdR.ExecuteScalar().ToString();
                // The end date starts on day 28, which exists in every month, and the switch below
                // moves it to the month's last day.
                dateTo = DateTime.Parse(nudYearTo.Value.ToString() + "-" + sad + "-28");
                switch (dateTo.Month)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 8:
                    case 10:
                    case 12:
                        // Months with 31 days: 28 plus 3 gives 31, e.g. 2024-01-28 becomes
                        // 2024-01-31.
                        dateTo = dateTo.AddDays(3);
                        break;
                    case 2:
                        // February gets one more day when the year is divisible by 4, so
                        // 2024-02-28 becomes 2024-02-29 and 2023 stays at the 28th.
                        dateTo = dateTo.AddDays((dateTo.Year % 4) == 0 ? 1 : 0);
                        break;
                    case 4:
                    case 6:
                    case 9:
                    case 11:
                        // Months with 30 days: 28 plus 2 gives 30, e.g. April ends on the 30th.
                        dateTo = dateTo.AddDays(2);
                        break;
                }

                // The semester was already checked above, so this branch depends on batch and
                // course; if either is the placeholder, smId stays 0.
                if ((!cmbSemester.Text.Equals("-Select One-")) && (!cmbBatch.Text.Equals("-Select One-")) && (!cmbCourse.Text.Equals("-Select One-")))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                    smId = int.Parse(cmdR.ExecuteScalar().ToString());
                }

                cmdR.CommandText = "select_divisionId_all_on_smId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                // The procedure returns all division ids as one semicolon-separated value, e.g.
                // "3;5" splits into "3" and "5".
                arrDivisionId = cmdR.ExecuteScalar().ToString().Split(';');
                // With no semester id the save stops here, before any transaction is opened.
                if (smId == 0)
                {
                    MessageBox.Show(cmbSemester.Text + " not activated for " + cmbBatch.Text + "   {Solution: Go Academic->" + lblSemester.Text.Replace("*", ""), "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            // When askB4SavingSchool is set, the user can cancel here, and nothing is written.
            if (askB4SavingSchool && MessageBox.Show("Continue with Saving?", tabPage1.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            // All exam, mark and maximum-mark writes use this transaction through cmdW, so they
            // are committed or rolled back together.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                cmdW.CommandText = "add_edit_examMaster";
                cmdW.Parameters.Clear();
                // Passes the form's clickedExamId together with the semester, term, weight, exam
                // name and dates to the add-or-edit procedure.
                cmdW.Parameters.Add("@pExamId", SqlDbType.Int).Value = clickedExamId;
                cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                cmdW.Parameters.Add("@TermId", SqlDbType.SmallInt).Value = termId;
                cmdW.Parameters.Add("@pWeight", SqlDbType.Float).Value = (txtWeight.Text.Equals(""))?("0"):(txtWeight.Text);
                cmdW.Parameters.Add("@pNameId", SqlDbType.SmallInt).Value = nameId;
                cmdW.Parameters.Add("@pDateFrom", SqlDbType.SmallDateTime).Value = dateFrom.ToLongDateString();
                cmdW.Parameters.Add("@pDateTo", SqlDbType.SmallDateTime).Value = dateTo.ToLongDateString();
                // The value returned for the exam row becomes the exam id for every row written
                // below.
                entryId = cmdW.ExecuteScalar().ToString();
                // Skips the last row of g11, which the load leaves blank.
                for (int sl = 0; sl < g11.Rows.Count - 1; sl++)
                {
                    row = g11.Rows[sl];
                    // A row is saved when it has a serial number and its mark isn't "0". An empty
                    // mark still passes and is stored as 0 below.
                    if (!(row.Cells[1].Value.ToString().Equals("")) && (!row.Cells[5].Value.ToString().Equals("0")))
                    {
                        subjectId = row.Cells[0].Value.ToString();
                        if (sl < arrSubjectId.Length)
                            arrSubjectId[sl] = subjectId;
                        // Mark rows are written only when btnAdd1 raised the event; with any other
                        // sender, only the maximum marks are saved.
                        if (sender == btnAdd1)
                        {
                            cmdW.CommandText = "add_edit_markMaster";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pExamId", SqlDbType.SmallInt).Value = entryId;
                            cmdW.Parameters.Add("@pSubjectId", SqlDbType.SmallInt).Value = subjectId;
                            // The third argument is the parameter size, so no value is set here;
                            // the loop below fills in each division id before it runs.
                            cmdW.Parameters.Add("@pDivisionId", SqlDbType.SmallInt, 0);
                            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pResultDate", SqlDbType.SmallDateTime).Value = dateTo.ToLongDateString();
                            // Runs the mark procedure once for each division, e.g. twice for
                            // "3;5", each time with the same exam, subject and result date.
                            for (int pre = 0; pre < arrDivisionId.Length; pre++)
                            {
                                cmdW.Parameters[2].Value = arrDivisionId[pre];
                                cmdW.ExecuteNonQuery();
                            }
                        }
                        cmdW.CommandText = "add_fasub1";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pExamId", SqlDbType.SmallInt).Value = entryId;
                        cmdW.Parameters.Add("@pSubjectId", SqlDbType.SmallInt).Value = subjectId;
                        // The maximum mark comes from column 5, and an empty cell is sent as "0".
                        cmdW.Parameters.Add("@pMaxmark", SqlDbType.SmallInt).Value = (row.Cells[5].Value.ToString().Equals("")) ? "0" : row.Cells[5].Value.ToString();
                        cmdW.ExecuteNonQuery();
                        n++;
                    }
                }

                trans.Commit();
                if (sender != btnAdd1)
                    MessageBox.Show("OK, Edited");                
                else
                    MessageBox.Show("OK");
                // Reloads the grids after saving. With the button as sender, the handler finds the
                // semester through course, batch and semester, not through the one-to-one lookup.
                cmbSemester_SelectedIndexChanged(sender, e);                
                // Each lookup doubles single quotes because the combo text is placed inside a
                // quoted SQL literal in the condition; the ids found are stored as the saved
                // default choices.
                termIdS = DbModule.getSingleFieldT("semesterNames", "semNameId", "semesterName='" + cmbSemester.Text.Replace("'", "''") + "'");
                DbModule.UpdateAppSettings("dfSemNameId", termIdS);
                nameIdS = DbModule.getSingleFieldT("terms", "termId", "term='" + cmbTerm.Text.Replace("'", "''") + "'");
                DbModule.UpdateAppSettings("dfTermId", nameIdS);
                monthIdS = DbModule.getSingleFieldT("examNames", "nameId", "examCode='" + cmbExamCode.Text.Replace("'", "''") + "'");
                DbModule.UpdateAppSettings("dfNameId", monthIdS);
                monthIdE = DbModule.getSingleFieldT("months", "monthId", "fMonth='" + cmbMonthFrom.Text.Replace("'", "''") + "'");               
                DbModule.UpdateAppSettings("dfMonthFromId", monthIdE);
                yearFId = DbModule.getSingleFieldT("months", "monthId", "fMonth='" + cmbMonthTo.Text.Replace("'", "''") + "'");               
                DbModule.UpdateAppSettings("dfMonthToId", yearFId);

            }
            catch (Exception ex)
            {
                // Any failure inside the try undoes the transaction's writes, and a primary key
                // violation is reported as a duplicate entry.
                trans.Rollback();
                MessageBox.Show((ex.ToString().Contains("PRIMARY KEY")) ? ("Duplicate Entry ..") : ex.ToString());
            }
        }

        /// <summary>
        /// Copies the clicked g11 row into the edit boxes, skipping empty cells so they keep their
        /// earlier text. It returns when the row's cell at column sl is empty, and it moves focus
        /// to the mark box when the clicked column is mk.
        /// </summary>
        private void g11_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if ((g11.RowCount <= 0) || (g11.CurrentRow.Cells[sl].Value.ToString().Equals("")))
                    return;
                if (!g11.CurrentRow.Cells[1].Value.ToString().Equals(""))
                    txtSlNo.Text = g11.CurrentRow.Cells[1].Value.ToString();
                if (!g11.CurrentRow.Cells[2].Value.ToString().Equals(""))
                    txtSubjectCode.Text = g11.CurrentRow.Cells[2].Value.ToString();
                if (!g11.CurrentRow.Cells[3].Value.ToString().Equals(""))
                    txtSubject.Text = g11.CurrentRow.Cells[3].Value.ToString();
                if (!g11.CurrentRow.Cells[4].Value.ToString().Equals(""))
                    txtMain.Text = g11.CurrentRow.Cells[4].Value.ToString();
                if (!g11.CurrentRow.Cells[5].Value.ToString().Equals(""))
                    txtMark.Text = g11.CurrentRow.Cells[5].Value.ToString();
                if(e.ColumnIndex == mk)
                    txtMark.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Writes the mark box into column mk of the current g11 row on every key release, so the
        /// grid always holds what is typed, and btnAdd1 sums and saves that value. Errors, such as
        /// having no current row, are ignored.
        /// </summary>
        private void txtMark_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (sender == txtMark)
                    g11.CurrentRow.Cells[mk].Value = txtMark.Text;               
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the aspects of the chosen subject for the semester on the second tab in g2. The
        /// display order box is cleared first.
        /// </summary>
        private void cmbSubjects2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            int semId = 0;
            int subjectId = 0;
            txtDisplayOrder.Text = "";
            try
            {
                if ((!cmbSemester2.Text.Equals("-Select One-")) && (!cmbBatch2.Text.Equals("-Select One-")) && (!cmbCourse2.Text.Equals("-Select One-")))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse2.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch2.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester2.Text;
                    semId = int.Parse(cmdR.ExecuteScalar().ToString());
                }
                // Without a semester id, g2 keeps its earlier contents.
                if (semId <= 0)
                    return;
                cmdR.CommandText = "Select_subjectId_on_subject";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSubject", SqlDbType.VarChar).Value = cmbSubjects2.Text;
                // The subject id is looked up by name, so the placeholder item or an unknown name
                // makes the lookup fail. That exception, like every other one in this handler, is
                // ignored.
                subjectId = int.Parse(cmdR.ExecuteScalar().ToString());
                cmdR.CommandText = "show_code_aspect_Aspect";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = semId;
                cmdR.Parameters.Add("@pSubjectId", SqlDbType.SmallInt).Value = subjectId;
                adapter.SelectCommand = cmdR;
                adapter.Fill(ds);
                g2.DataSource = ds.Tables[0];
                // Columns 0, 4, 5 and 6 are hidden, and the rest get fixed widths and headers.
                g2.Columns[0].Visible = false;
                g2.Columns[4].Visible = false;
                g2.Columns[5].Visible = false;
                g2.Columns[6].Visible = false;
                g2.Columns[1].Width = 50; g2.Columns[1].HeaderText = "S#";
                g2.Columns[2].Width = 80;                
                g2.Columns[2].HeaderText = "Code";
                g2.Columns[3].Width = 270;
                g2.Columns[3].HeaderText = "Aspect";
                g2.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the aspect that matches the typed aspect code, which is converted to upper case
        /// before the lookup. The label is cleared first, so it stays empty when no row matches or
        /// the aspect is NULL.
        /// </summary>
        private void cmbCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader rR = null;
            if (cmbAspectCode.Text != "")
            {
                try
                {
                    lblAspect.Text = "";
                    cmdR.CommandText = "select_aspects_in_code";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pcode", SqlDbType.VarChar).Value = cmbAspectCode.Text.ToUpper();
                    rR = cmdR.ExecuteReader();
                    if ((rR.Read()) && (rR["aspect"] != DBNull.Value))
                        lblAspect.Text = rR["aspect"].ToString();
                    rR.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }

        }

        /// <summary>
        /// Adds or edits one subject aspect for the semester chosen on the second tab. It runs only
        /// with a correct system date, an aspect code and a chosen subject, and it reloads the
        /// aspect grid when done.
        /// </summary>
        private void btnAdd2_Click(object sender, System.EventArgs e)
        {
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            int semId = 0;
            string dateTimeId = CModule.dateTimeId();
            if (dateTimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if ((cmbAspectCode.Text.Equals("")) || (cmbSubjects2.Text.Equals("-Select One-")))
            {
                MessageBox.Show("Invalid Aspect/Subject Details..", "Check * Compulsory Entreis!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            } 
            try
            {                
                if ((!cmbSemester2.Text.Equals("-Select One-")) && (!cmbBatch2.Text.Equals("-Select One-")) && (!cmbCourse2.Text.Equals("-Select One-")))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse2.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch2.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester2.Text;
                    semId = int.Parse(cmdR.ExecuteScalar().ToString());
                }
                // A semester id of 0 also covers the case where batch or course is still the
                // placeholder, and the write is skipped.
                if (semId == 0)
                {
                    MessageBox.Show(cmbSemester.Text + " not activated for " + cmbBatch2.Text + "   [Solution: Go Academic->" + lblSemester.Text.Replace("*", "") + "]", "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                cmdW.CommandText = "add_edit_subjectAspectSub";
                cmdW.Parameters.Clear();
                // The id is "0" when btnAdd2 raised the event; for any other sender, the form's
                // clickedId is sent.
                cmdW.Parameters.Add("@pSasId", SqlDbType.SmallInt).Value = (sender == btnAdd2) ? ("0") : (clickedId);                
                cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = semId;
                cmdW.Parameters.Add("@pSubject", SqlDbType.VarChar).Value = cmbSubjects2.Text;
                // The aspect text is taken from lblAspect, which cmbCode_SelectedIndexChanged
                // filled from the code.
                cmdW.Parameters.Add("@pAspect", SqlDbType.VarChar).Value = lblAspect.Text;
                // An empty display order is sent as "0".
                cmdW.Parameters.Add("@pDisplayOrder", SqlDbType.SmallInt).Value = (txtDisplayOrder.Text.Equals("")) ? "0" : txtDisplayOrder.Text;
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                // Reloads g2 so the saved aspect shows in the list.
                cmbSubjects2_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                // An error text containing "PK" is treated as a duplicate aspect for this subject;
                // any other error is shown with the tab's title.
                if (ex.ToString().Contains("PK"))
                    MessageBox.Show("Duplicate Aspect " + lblAspect.Text, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                else
                    MessageBox.Show(ex.Message.ToString(), tabPage2.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);                    
            }
            
        }
    }
}
