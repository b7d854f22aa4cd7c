/*
 * Supports searching students and preparing SMS messages on the student reports form. On the SMS
 * side, cmbSms_SelectedIndexChanged loads the last send date for the chosen template and switches
 * the date, time and event inputs to match its placeholders. It then calls lnkShowSMS_LinkClicked
 * to render a preview, and btnSmsSearch_Click lists the matching students in g3.
 * btnSearchAll_Click builds an ad hoc SQL query from the filter controls and binds the result to
 * g1. Every stored procedure call shares the form's cmdR command and clears its parameters before
 * adding new ones; the ad hoc query runs through cmdT instead.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;

namespace School
{
    public partial class StudentReports : Form
    {
        /// <summary>
        /// Lists students for the chosen SMS template, course, batch, semester and optional
        /// division, together with their send state, for the date in dtpSmsDate3. Validation
        /// failures and database errors are reported in a message box.
        /// </summary>
        private void btnSmsSearch_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // Stays 0 unless course, batch and semester are all chosen, so the listing procedures
            // receive 0 as @pSmId in that case.
            int courseNo = 0;
            // Semester and SMS template are compulsory. The message takes the semester label's
            // text with its asterisks removed, so a label of "*Semester" is shown as "SMS/Semester
            // Missing!!".
            if (cmbSemester3.Text.Equals("-Select One-") | cmbSms3.Text.Equals("-Select One-"))
            {
                MessageBox.Show("SMS/" + lblSemester3.Text.Replace("*", "") + " Missing!!", "Check * Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!cmbSms3.Text.Equals("-Select One-"))
            {
                try
                {
                    // Converts the selected roll status name to its id, doubling single quotes so
                    // that a name containing an apostrophe stays inside the quoted literal.
                    string statusId = DbModule.getSingleFieldT("studentStatus", "statusId", "statuse='" + cmbStatus.Text.Replace("'", "''") + "'");
                    if (!cmbSemester3.Text.Equals("-Select One-") & !cmbBatch3.Text.Equals("-Select One-") & !cmbCourse3.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse3.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch3.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;
                        // ExecuteScalar returns null when no row matches, and the ToString call
                        // then throws; that exception lands in the catch below and its message is
                        // shown.
                        courseNo = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    cmdR.CommandText = "get_smsId_on_sms";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSms", SqlDbType.VarChar).Value = cmbSms3.Text;
                    string smsNo = cmdR.ExecuteScalar().ToString();

                    // The division combo decides which listing procedure runs; the division
                    // variant takes the same parameters plus @pDivision.
                    if (cmbDivision3.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_smsStudentMaster_send_details_on_smId_smsId_date";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = courseNo;
                        cmdR.Parameters.Add("@pSmsId", SqlDbType.SmallInt).Value = smsNo;
                        cmdR.Parameters.Add("@pfDate", SqlDbType.SmallDateTime).Value = dtpSmsDate3.Value.ToLongDateString();
                        // Both variants pass "N" for @pSending and the status id looked up above.
                        cmdR.Parameters.Add("@pSending", SqlDbType.Char).Value = "N";
                        cmdR.Parameters.Add("@pRollStatusId", SqlDbType.SmallInt).Value = statusId;
                    }
                    else
                    {
                        cmdR.CommandText = "select_smsStudentMaster_send_details_on_smId_division_smsId_date";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = courseNo;
                        cmdR.Parameters.Add("@pSmsId", SqlDbType.SmallInt).Value = smsNo;
                        cmdR.Parameters.Add("@pfDate", SqlDbType.SmallDateTime).Value = dtpSmsDate3.Value.ToLongDateString();
                        cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision3.Text;
                        cmdR.Parameters.Add("@pSending", SqlDbType.Char).Value = "N";
                        cmdR.Parameters.Add("@pRollStatusId", SqlDbType.SmallInt).Value = statusId;
                    }
                    // The adapter reuses cmdR with the procedure name and parameters just set, so
                    // nothing may change cmdR between these lines and the Fill.
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    g3.DataSource = ds.Tables[0];
                    // The column positions follow the procedure's result set: column 0 and columns
                    // 4 and 7 are hidden, and column 1 is relabelled S# and renumbered below.
                    g3.Columns[0].Visible = false;
                    g3.Columns[1].HeaderText = "S#";
                    g3.Columns[1].Width = 50;
                    g3.Columns[2].HeaderText = "Student";
                    g3.Columns[2].Width = 315;
                    // The roll number header copies lblUsrNo's caption so that both grids use the
                    // same wording.
                    g3.Columns[3].HeaderText = lblUsrNo.Text;
                    g3.Columns[3].Width = 100;
                    g3.Columns[5].HeaderText = "Gender";
                    g3.Columns[6].HeaderText = "SMS Sent";
                    g3.Columns[8].HeaderText = "Mobile#";
                    g3.Columns[8].Width = 100;
                    g3.Columns[4].Visible = false;
                    g3.Columns[7].Visible = false;
                    // Writes a 1-based serial into column 1 of each row. The loop stops one short
                    // of RowCount, so the last grid row is left unnumbered.
                    for (int i = 0; i < g3.RowCount - 1; i++)
                    {
                        g3.Rows[i].Cells[1].Value = (i + 1).ToString();
                    }
                    g3.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g3.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g3.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Reacts to a new SMS template selection. It shows when that template was last sent and to
        /// how many students, sets which date, time and event inputs are required, and refreshes
        /// the preview. Each part has its own try block, so a failure while reading the send
        /// history does not stop the input setup.
        /// </summary>
        private void cmbSms_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            if (!cmbSms3.Text.Equals("-Select One-"))
            {
                try
                {
                    // Cleared first so that a template with no send history shows no count from
                    // the previous selection.
                    lblMsgSent3.Text = "";
                    cmdR.CommandText = "get_latest_unblocked_studentmaster_sms_details_on_sms";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSms", SqlDbType.VarChar).Value = cmbSms3.Text;
                    dr = cmdR.ExecuteReader();
                    // Only the first row is used. It sets the SMS date picker to the last send
                    // date and builds a summary of the form "Message Sent to: n Students out of
                    // m".
                    if (dr.Read())
                    {
                        dtpSmsDate3.Text = dr["date"].ToString();
                        lblMsgSent3.Text = "Message Sent to:  " + dr["entries"].ToString()+" Students out of "+ dr["total"].ToString();
                    }
                    dr.Close();
                }
                catch (Exception) { }
                try
                {
                    // Any template text containing DATE enters this branch, the range forms
                    // included. Range templates enable the second date picker; otherwise a
                    // template containing "at TIME" enables the time box and pre-fills it with "3
                    // PM".
                    if( cmbSms3.Text.Contains("DATE and DATE") | cmbSms3.Text.Contains("DATE to DATE") | cmbSms3.Text.Contains("DATE") )
                    {
                        lblEventDate3.Text = "* Event DATE";
                        lblEventDate3.ForeColor = Color.Red;
                        dtpEventDate3.ForeColor = Color.Red;
                        dtpEventDate32.Enabled = false;
                        txtEventTime3.Enabled = false;
                        if (cmbSms3.Text.Contains("DATE and DATE") | cmbSms3.Text.Contains("DATE to DATE"))
                        {
                            lblEventDate3.Text = "*DATE from";
                            lblEventDate32.Text = "*DATE to";
                            dtpEventDate32.Enabled = true;
                            lblEventDate32.ForeColor = Color.Red;
                            dtpEventDate3.ForeColor = Color.Red;
                            lblEventDate3.ForeColor = Color.Red;
                        }
                        else if (cmbSms3.Text.Contains("at TIME"))
                        {
                            txtEventTime3.Enabled = true;
                            lblEventDate32.Text = "* Time";
                            txtEventTime3.Text = "3 PM";
                        }
                    }
                    else
                    {
                        // Templates without a DATE placeholder have both extra date and time
                        // inputs turned off and their colours reset to black.
                        lblEventDate32.ForeColor = Color.Black;
                        dtpEventDate3.ForeColor = Color.Black;
                        dtpEventDate32.Enabled = false;
                        txtEventTime3.Enabled = false;
                    }
                                        
                    // Templates with an event or fee placeholder need a name from cmbEvent3. The
                    // list is reloaded with @pEvent set to "Y" for EVENT templates and "N"
                    // otherwise, so FEENAME templates get the other set of names.
                    if (cmbSms3.Text.Contains("FEENAME") || cmbSms3.Text.Contains("EVENT"))
                    {
                        lblEvent3.Text = "* EVENT NAME";
                        lblEvent3.ForeColor = Color.Red;
                        cmbEvent3.Enabled = true;
                        cmbEvent3.Items.Clear();
                        cmdR.CommandText = "smsEvents_all_on_fevent";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEvent", SqlDbType.VarChar).Value =(cmbSms3.Text.Contains("EVENT") ? "Y": "N");
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbEvent3.Items.Add(dr["smsEvent"].ToString());
                        }
                        dr.Close();
                        // "-Select One-" is added last and then selected, so the combo always
                        // starts on the prompt after a reload.
                        cmbEvent3.Items.Add("-Select One-");
                        cmbEvent3.SelectedIndex = cmbEvent3.Items.Count - 1;
                    }
                    else
                    {
                        lblEvent3.Text = "EVENT NAME";
                        lblEvent3.ForeColor = Color.Black;
                        cmbEvent3.ForeColor = Color.Black;
                        cmbEvent3.Enabled = false;
                    }
                    // Passing the template combo as sender means the preview's event-selection
                    // check, which only fires for lnkShowSMS3, is skipped; the preview is still
                    // built, and it stays blank while the prompt text is part of it.
                    lnkShowSMS_LinkClicked(sender,new LinkLabelLinkClickedEventArgs( new LinkLabel.Link()));
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Fetches the stored text of the chosen template and fills in its placeholders from the
        /// date, time and event inputs, then shows the result in lblMsg3. When the lookup fails,
        /// msgContent stays empty and the preview is blank.
        /// </summary>
        private void lnkShowSMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string msgContent = "";
            if (!cmbSms3.Text.Equals("-Select One-") && !cmbSms3.Text.Equals(""))
            {
                try
                {
                    cmdR.CommandText = "get_content_on_sms";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSms", SqlDbType.VarChar).Value = cmbSms3.Text;
                    msgContent = cmdR.ExecuteScalar().ToString();
                }
                catch (Exception) { }

                if (cmbSms3.Text.Contains("FEENAME") || cmbSms3.Text.Contains("EVENT"))
                {
                    // Only a click on the link itself reports the missing event or fee name; calls
                    // from other handlers go on to build the preview.
                    if (cmbEvent3.Text.Equals("-Select One-") && sender==lnkShowSMS3)
                    {
                        MessageBox.Show("Select Event/Fee Name..", "Check Entries !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                if (cmbSms3.Text.Contains("at TIME") && txtEventTime3.Text.Equals(""))
                {
                    MessageBox.Show("Time not Given..", "Check Entries !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    // Range forms are tested before plain DATE so that "DATE and DATE" is replaced
                    // as one unit. A template reading "between DATE and DATE" with pickers showing
                    // d1 and d2 becomes "between d1 and d2". With plain DATE, every occurrence is
                    // replaced by the first picker's text.
                    if (cmbSms3.Text.Contains("DATE and DATE"))
                    {
                        msgContent = msgContent.Replace("DATE and DATE", dtpEventDate3.Text + " and " + dtpEventDate32.Text);
                    }
                    else if (cmbSms3.Text.Contains("DATE to DATE"))
                    {
                        msgContent = msgContent.Replace("DATE to DATE", dtpEventDate3.Text + " to " + dtpEventDate32.Text);
                    }
                    else if (cmbSms3.Text.Contains("DATE"))
                    {
                        msgContent = msgContent.Replace("DATE", dtpEventDate3.Text);
                    }

                    if (cmbSms3.Text.Contains("at TIME"))
                    {
                        // "at TIME" becomes "at " plus the typed time, so with the default it
                        // reads "at 3 PM".
                        msgContent = msgContent.Replace("at TIME", "at " + txtEventTime3.Text);
                    }

                    if (cmbSms3.Text.Contains("EVENT") || cmbSms3.Text.Contains("FEENAME"))
                    {
                        // When a template holds both markers, only EVENT is replaced, because it
                        // is tested first.
                        if (cmbSms3.Text.Contains("EVENT"))
                        {
                            msgContent = msgContent.Replace("EVENT", cmbEvent3.Text);
                        }
                        else
                        {
                           msgContent = msgContent.Replace("FEENAME", cmbEvent3.Text);
                        }
                    }
                    // If the event combo still shows its prompt, the substituted text contains
                    // "-Select One-" and the preview is left empty rather than showing that
                    // prompt.
                    lblMsg3.Text = (!msgContent.Contains("-Select One-") ? msgContent : "");
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// When the test numbers box gains focus, any text containing a hyphen or an opening
        /// bracket is cleared; other text is kept for editing.
        /// </summary>
        private void txtTestNos_Enter(object sender, EventArgs e)
        {
            if (txtTestNos3.Text.Contains("-") || txtTestNos3.Text.Contains("["))
            {
                txtTestNos3.Text = "";
            }
        }

        /// <summary>
        /// Searches students by roll number, by name, or by course and profile filters, and binds
        /// the result to g1. The SQL is assembled from a fixed select, a WHERE suffix and an ORDER
        /// BY, with user text passed as cmdT parameters. Any error is shown in a message box.
        /// </summary>
        private void btnSearchAll_Click(object sender, EventArgs e)
        {
            // The progress bar is set to 25 and later 190 out of 200, but it stays hidden
            // throughout this method.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = false;
            mainPgbar.Value = 25;
            string sql = "";
            string sqlWhere = "";
            string sortOn = "";
            DataGridViewRow dr = null;
            int i = 0;

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            // Appended to the admissionMaster join, it matches an admission row only when its smId
            // equals the student's current smId. It is emptied when a specific smId is looked up,
            // because the WHERE clause then filters amr.smId directly.
            string courseString=" and amr.smId=sm.smId";
            // "-1" stands for "[ALL]". It is non-zero, so the admission-based query and the course
            // filters are used, and statusString stays empty.
            string status = "-1";
            string totalStud = "0";
            string statusString = "";
            // Date bounds are joined as year-month-day without zero padding, so month 3 gives "3",
            // not "03".
            string dob1 = dtpDobFrom.Value.Year+"-"+dtpDobFrom.Value.Month+"-"+dtpDobFrom.Value.Day;
            string dob2 = dtpDobTo.Value.Year + "-" + dtpDobTo.Value.Month + "-" + dtpDobTo.Value.Day;
            string regd1 = dtpRegFrom.Value.Year + "-" + dtpRegFrom.Value.Month + "-" + dtpRegFrom.Value.Day;
            string regd2 = dtpRegTo.Value.Year + "-" + dtpRegTo.Value.Month + "-" + dtpRegTo.Value.Day;
            SqlDataReader studentDetailsReader = null;
            try
            {

                if (!cmbStatus.Text.Equals("[ALL]"))
                {
                    status = DbModule.getSingleFieldT("studentStatus", "statusId", "statuse='" + cmbStatus.Text.Replace("'", "''") + "'");
                    statusString = " AND sm.statusId=" + status;
                }
                // The smId is looked up only when no roll number or name is typed and course,
                // batch and semester are all chosen. Despite its name, totalStud then holds that
                // smId.
                if (txtUsrNo.Text.Trim().Equals("") & txtStudent.Text.Trim().Equals("") & !cmbCourse.Text.Equals("-Select One-") & !cmbBatch.Text.Equals("-Select One-") & !cmbSemester.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                    totalStud = cmdR.ExecuteScalar().ToString();
                    courseString="";
                }
                // Status 0 uses a query on studentMaster alone, without any admission, class or
                // roll status columns, and filters directly on statusId 0. Any other status uses
                // the admission-based query below.
                if (int.Parse(status) == 0)
                {
                    // The constant 0 'S#' column is a placeholder that the loop after Fill
                    // overwrites with serial numbers. Columns 0 to 23 match the other query in
                    // name and order, so the index-based column hiding later fits either result.
                    sql = "SELECT sm.studId,0 'S#',usrNo,CONVERT(VARCHAR,regDate,3) 'Reg Date',"
                        + "Student,Gender,CONVERT(VARCHAR,dob,103) 'DOB',Religion,Caste,Category,Guardian, "
                        + "Relation,sp.mobile 'Mobile#',Father,foc.occupation 'Occupation[F]',Mother,moc.occupation 'Occupation[M]',"
                        + "fAddress 'Address',Place,Country,fstate 'State',City, "
                        + "sx.Hobby,sm.remarks 'Remarks' "

                        + "FROM studentMaster sm LEFT JOIN studentParentSub sp ON sm.studId=sp.studId "
                        + "LEFT JOIN studentAddresSub sa ON sm.studId=sa.studId AND sa.addressType='P' "
                        + "LEFT JOIN studentSubExtra sx ON sm.studId=sx.studId "
                        + "LEFT JOIN religions rg ON sm.religionId=rg.religionId "
                        + "LEFT JOIN castes cs ON sm.casteId=cs.casteId "
                        + "LEFT JOIN categories cg ON sm.categoryId=cg.categoryId "
                        + "LEFT JOIN occupations foc ON sp.fOccupationId=foc.occupationId "
                        + "LEFT JOIN occupations moc ON sp.mOccupationId=moc.occupationId "
                        + "LEFT JOIN relations rl ON sp.relationId=rl.relationId "
                        + "LEFT JOIN countries cn ON sa.countryId=cn.countryId "
                        + "LEFT JOIN states st ON sa.stateId=st.stateId "
                        + "LEFT JOIN cities ct ON sa.cityId=ct.cityId "
                        + "LEFT JOIN semesterNames sn ON sm.semNameId=sn.semNameId "
                        + "LEFT JOIN places pl ON sa.placeId=pl.placeId "
                        + "WHERE sm.statusId=" + status;
                        // Sorting by roll number here is final, since the only later changes to
                        // sortOn happen in branches that require a non-zero status or a typed roll
                        // number or name.
                        sortOn = "sm.usrNo";
                }
                else 
                {

                    // The numbered trailing comments give each column's index in the result, which
                    // the hiding and width settings below rely on. Columns 24 to 28 exist only in
                    // this query.
                    sql = "SELECT sm.studId,0 'S#'," //1
                        + "sm.usrNo,CONVERT(VARCHAR,sm.regDate,3) 'Reg Date', " //2, 3
                        + "sm.Student,sm.Gender,CONVERT(VARCHAR,sm.dob,103) 'DOB',rg.Religion,cs.Caste,cg.Category,sp.Guardian, "//4,5,6,7,8,9,10
                        + "rl.Relation,sp.mobile 'Mobile#',sp.Father,foc.occupation 'Occupation[F]', "//11,12,13,14
                        + "sp.Mother,moc.occupation 'Occupation[M]',sa.fAddress 'Address',pl.Place,cn.Country,st.fstate 'State',ct.City, " //15,16,17,18,19,20,21
                        + "sx.Hobby,sm.remarks 'Remarks',sn.acronym + ' - ' + dv.division + ' - '+ convert(varchar,amr.classno) 'Class', " //22,23,24
                        + "s.statuse 'Y/w Status',convert(varchar,amr.statusdate,103) 'Date',s2.statuse 'Roll Status',convert(varchar,sm.statusdate,103)'Roll Date' " //25,26,27,28
                        + "FROM admissionMaster amr " 
                        + "JOIN studentMaster sm on amr.studId=sm.studId"+ courseString +" "
                        + "join studentStatus s on amr.statusId=s.statusId "
                        + "join studentStatus s2 on sm.statusId=s2.statusId "
                        + "LEFT JOIN studentParentSub sp ON sm.studId=sp.studId "
                        + "LEFT JOIN studentAddresSub sa ON sm.studId=sa.studId AND sa.addressType='P' "
                        + "LEFT JOIN studentSubExtra sx ON sm.studId=sx.studId "
                        + "LEFT JOIN religions rg ON sm.religionId=rg.religionId "
                        + "LEFT JOIN castes cs ON sm.casteId=cs.casteId "
                        + "LEFT JOIN categories cg ON sm.categoryId=cg.categoryId "
                        + "LEFT JOIN occupations foc ON sp.fOccupationId=foc.occupationId "
                        + "LEFT JOIN occupations moc ON sp.mOccupationId=moc.occupationId "
                        + "LEFT JOIN relations rl ON sp.relationId=rl.relationId "
                        + "LEFT JOIN countries cn ON sa.countryId=cn.countryId "
                        + "LEFT JOIN states st ON sa.stateId=st.stateId "
                        + "LEFT JOIN cities ct ON sa.cityId=ct.cityId "
                        + "LEFT JOIN semesterMaster sr ON amr.smId=sr.smId "
                        + "LEFT JOIN semesterNames sn ON sr.semNameId=sn.semNameId "
                        + "LEFT JOIN divisions dv ON amr.divisionId=dv.divisionId "
                        + "LEFT JOIN batchMaster bm ON sr.bmId=bm.bmId "
                        + "LEFT JOIN places pl ON sa.placeId=pl.placeId "
                        + "LEFT JOIN studentCourses sc ON sr.courseId=sc.courseId "
                        + "WHERE sm.studId>0";
                }
                // Parameters are cleared first and then added next to each clause that names them,
                // so the placeholders in sqlWhere always have matching values.
                cmdT.Parameters.Clear();
                if (!txtUsrNo.Text.Trim().Equals(""))
                {
                    // An exact roll number match ignores the status filter and every combo filter;
                    // only the date range checkboxes still apply.
                    sqlWhere = " AND sm.usrNo=@pUsrNo";
                    cmdT.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                    sortOn = "sm.usrNo";
                }
                else if (!txtStudent.Text.Trim().Equals(""))
                {
                    sqlWhere = " AND sm.student LIKE @pStudent"+statusString;
                    // With chkIstLetter checked, the pattern is "text%" and matches names that
                    // start with the text; otherwise it is "%text%" and matches the text anywhere.
                    cmdT.Parameters.Add("@pStudent", SqlDbType.VarChar).Value = (chkIstLetter.Checked?"":"%") + txtStudent.Text + "%";
                    sortOn="sm.student";
                }
                else
                {
                    if (int.Parse(status) != 0)
                    {
                        // A non-zero smId filters by that single semester record. Otherwise the
                        // course, batch and semester names are compared one by one, each only when
                        // selected.
                        if (!totalStud.Equals("0")) //If 0 get all students of other status
                        {
                            sqlWhere = " AND amr.smId=" + totalStud+statusString;
                        }
                        else
                        {
                            if (!cmbCourse.Text.Equals("-Select One-"))
                            {
                                sqlWhere = sqlWhere + " AND course=@pCourse";
                                cmdT.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                            }

                            if (!cmbBatch.Text.Equals("-Select One-"))
                            {
                                sqlWhere = sqlWhere + " AND batchName=@pBatchName";
                                cmdT.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                            }

                            if (!cmbSemester.Text.Equals("-Select One-"))
                            {
                                sqlWhere = sqlWhere + " AND semesterName=@pSemName";
                                cmdT.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                            }
                        }
                        // Results sort by division and then class number, unless one division is
                        // chosen, in which case they sort by roll number.
                        sortOn = "dv.division,amr.classNo";
                        if (!cmbDivision.Text.Equals("-Select One-"))
                        {
                            sqlWhere = sqlWhere + " AND division=@pDivision";
                            cmdT.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision.Text;
                            sortOn = "sm.usrNo";
                        }
                    }

                    // A gender clause is added only when exactly one of the two boxes is checked;
                    // with both or neither checked, both genders are returned.
                    if (!chkMale.Checked && chkFemale.Checked)
                    {
                        sqlWhere = sqlWhere + " AND  gender='F'";
                    }
                    if (chkMale.Checked && !chkFemale.Checked)
                    {
                        sqlWhere = sqlWhere + " AND  gender='M'";
                    }

                    // Religion, caste, category, country and state filters apply to either status
                    // query, since the lookup tables they name are joined in both.
                    if (!cmbReligion.Text.Equals("-Select One-"))
                    {
                        sqlWhere = sqlWhere + " AND religion=@pReligion";
                        cmdT.Parameters.Add("@pReligion", SqlDbType.VarChar).Value = cmbReligion.Text;
                    }
                    if (!cmbCaste.Text.Equals("-Select One-"))
                    {
                        sqlWhere = sqlWhere + " AND caste=@pCaste";
                        cmdT.Parameters.Add("@pCaste", SqlDbType.VarChar).Value = cmbCaste.Text;
                    }
                    if (!cmbCategory.Text.Equals("-Select One-"))
                    {
                        sqlWhere = sqlWhere + " AND category=@pCategory";
                        cmdT.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                    }

                    if (!cmbCountry.Text.Equals("-Select One-"))
                    {
                        sqlWhere = sqlWhere + " AND country=@pCountry";
                        cmdT.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbCountry.Text;
                    }
                    if (!cmbState.Text.Equals("-Select One-"))
                    {
                        sqlWhere = sqlWhere + " AND fstate=@pState";
                        cmdT.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState.Text;
                    }
                }
                // The date range checks apply in every branch, roll number and name searches
                // included.
                if (chkDob.Checked)
                {
                    sqlWhere = sqlWhere + " AND dob BETWEEN '" + dob1 + "' AND '" + dob2 + "'";
                }
                if (chkRegDate.Checked)
                {
                    sqlWhere = sqlWhere + " AND regDate BETWEEN '" + regd1 + "' AND '" + regd2 + "'";
                }

                // sortOn is never empty at this point: the status 0 query, the roll number and
                // name branches, and the course branch each set it.
                cmdT.CommandText = sql + sqlWhere + " ORDER BY " + sortOn;
                da.SelectCommand = cmdT;
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];
                mainPgbar.Value = 190;
                // Fills the S# placeholder with 1-based positions and, like the SMS grid, leaves
                // the last row unnumbered.
                for (i = 0;  i < g1.RowCount - 1; i++)
                {
                    dr = g1.Rows[i];
                    dr.Cells[1].Value = (i + 1).ToString();
                }
                // Detail columns such as religion, category and address are hidden by fixed index,
                // and others through the form fields gn3, rl3 and the like, so the grid starts
                // with the summary columns.
                g1.Columns[0].Visible = false;
                g1.Columns[3].Visible = false;
                g1.Columns[7].Visible = false;
                g1.Columns[9].Visible = false;
                g1.Columns[gn3].Visible = false;
                g1.Columns[8].Visible = false;
                g1.Columns[rl3].Visible = false;
                g1.Columns[fr3].Visible = false;
                g1.Columns[foc3].Visible = false;
                g1.Columns[mr3].Visible = false;
                g1.Columns[16].Visible = false;
                g1.Columns[ad3].Visible = false;
                g1.Columns[pc3].Visible = false;
                g1.Columns[cr3].Visible = false;
                g1.Columns[se3].Visible = false;
                g1.Columns[cty3].Visible = false;
                g1.Columns[22].Visible = false;
                g1.Columns[1].Width = 50;
                g1.Columns[4].Width = 245;
                g1.Columns[4].HeaderText = "Name of Student";
                // The roll number header takes lblUsrNo's caption, as in the SMS grid.
                g1.Columns[2].HeaderText = lblUsrNo.Text;
                g1.Columns[5].Width = 70;
                g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // When a roll number was searched, that student's admission details are also read.
                // The reader is closed before the method ends so that cmdR is free for later
                // calls.
                if (!txtUsrNo.Text.Trim().Equals(""))
                {
                    cmdR.CommandText = "select_admissionMasterDetails_in_usrNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                    studentDetailsReader = cmdR.ExecuteReader();
                    // The single & means Read runs even when the sender is not btnSearch, so the
                    // reader is advanced in every case before it is closed.
                    if (studentDetailsReader.Read()&sender==btnSearch)
                    {
                        sql = studentDetailsReader["student"].ToString();
                        if (studentDetailsReader["amId"] == System.DBNull.Value)
                        {
                            sql = sql + "\n Admission To: " + studentDetailsReader["admissionSeeking"].ToString();
                        }
                        else
                        {
                            sql = sql + "\n " + studentDetailsReader["semesterName"].ToString();
                            if (studentDetailsReader["division"] != System.DBNull.Value)
                            {
                                sql = sql + ", " + studentDetailsReader["division"].ToString();
                                sql = sql + ", [C#: " + studentDetailsReader["classNo"].ToString() + "]";
                                sql = sql + ", Batch: " + studentDetailsReader["batchname"].ToString() + ", New Student: " + studentDetailsReader["newAdmn"].ToString();
                            }
                        }
                    }
                    studentDetailsReader.Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            // Hidden again here, after either success or a reported error.
            mainPgbar.Visible = false;
        }
    }
}
