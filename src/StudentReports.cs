/*
 * Drives a student report screen and bulk SMS sending from combo-box choices, using the shared
 * command objects cmdR, cmdT and cmdW. Each handler sets CommandText, clears the parameters and
 * re-adds them before it executes, so no call depends on parameters left by an earlier one.
 * Semester, country, religion and state choices refill dependent combo boxes from stored
 * procedures, usually ending on the "-Select One-" placeholder. btnPdf_OLD_Click builds a filtered
 * query whose column order the tab handler relies on when it reads g1's current row. btnSMS_Click
 * resolves ids and message text, sends recipients to a gateway in groups and records each accepted
 * group.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace School
{
    public partial class StudentReports : Form
    {
        /// <summary>
        /// Works out the semester-master id sm in one of two ways, reloads cmbDivision for that id
        /// and sets the caption. Nothing runs while cmbSemester shows the placeholder or while
        /// searchActive is true. btnBatchSearch_Click also calls this handler, passing its own
        /// button as sender.
        /// </summary>
        private void cmbSemester_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            // sm stays 0 when no lookup runs or the reader finds no row, and 0 skips the division
            // reload below.
            int sm = 0;
            String batchName = "",course="";

            if (!cmbSemester.Text.Equals("-Select One-") && !searchActive)
            {
                try
                {
                    // The batch and course are derived from the semester name only when
                    // cmbSemester itself raised the event and oneto1SemesterToCourse is set.
                    // Otherwise course, batch and semester must all be chosen already.
                    if (sender == cmbSemester && oneto1SemesterToCourse)
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        dr = cmdR.ExecuteReader();
                        // Only the first row is used. With no row, batchName and course stay empty
                        // and are written to the boxes as empty text.
                        if (dr.Read())
                        {
                            batchName = dr["batchName"].ToString();
                            course = dr["course"].ToString();
                            // A database null smId becomes 0 instead of reaching int.Parse.
                            sm = dr["smId"] != DBNull.Value ? int.Parse(dr["smId"].ToString()) : 0;
                        }
                        // The reader is closed before cmdR runs the division query, which reuses
                        // the same command.
                        dr.Close();
                        // searchActive is raised while the batch and course boxes are written, so
                        // any re-entry into this handler during those writes returns at once. It
                        // is lowered afterwards so that later choices work.
                        searchActive = true;
                        cmbBatch.Text = batchName;
                        cmbCourse.Text = course;
                        searchActive = false;
                    }
                    else if (!cmbSemester.Text.Equals("-Select One-") && !cmbBatch.Text.Equals("-Select One-") && !cmbCourse.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        // ExecuteScalar gives the first column of the first row. If no row
                        // matches, ToString on the null result throws, and the catch skips the
                        // division reload, the button and the caption.
                        sm = int.Parse(cmdR.ExecuteScalar().ToString());
                    }



                    // cmbDivision is only rebuilt for a real id. With sm 0 it keeps its previous
                    // items.
                    if (sm > 0)
                    {
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = sm;
                        dr = cmdR.ExecuteReader();
                        cmbDivision.Items.Clear();
                        while (dr.Read())
                        {
                            cmbDivision.Items.Add(dr["division"].ToString());
                        }
                        dr.Close();
                        // A single division is selected directly. With zero or several divisions,
                        // the placeholder is appended and shown. For example, divisions A and B
                        // give the items A, B, -Select One- with the placeholder displayed.
                        if (cmbDivision.Items.Count == 1)
                            cmbDivision.SelectedIndex = 0;
                        else
                        {
                            cmbDivision.Items.Add("-Select One-");
                            cmbDivision.Text = "-Select One-";
                        }
                    }


                    btnSearchAll.Enabled = true;
                    // For semester "S1" and batch "B1" the caption becomes "Student Report S1
                    // [B1]".
                    txtCaption.Text = "Student Report " + cmbSemester.Text + " [" + cmbBatch.Text + "]";
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Empties the student number and name boxes and sets dtpDobTo to today's date. Any
        /// exception is shown in a message box instead of being ignored.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                txtUsrNo.Text = "";
                cmdR.CommandText = "select_entryValue_fromlocation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFentry", SqlDbType.VarChar).Value = "regnNo";
                txtStudent.Text = "";
                cmdR.Parameters[0].Value = "admnNo";
                // Setting Text on a date picker parses the string with the current culture. If
                // "dd-MM-yyyy" text does not parse there, the catch shows the message.
                dtpDobTo.Text = DateTime.Now.ToString("dd-MM-yyyy");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Reruns the semester handler with this button as sender. Because of that sender, the
        /// one-to-one branch is skipped and sm is looked up from course, batch and semester
        /// together.
        /// </summary>
        private void btnBatchSearch_Click(object sender, EventArgs e)
        {
            cmbSemester_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Rebuilds cmbState from the chosen country. Nothing changes while the country shows the
        /// placeholder.
        /// </summary>
        private void cmbCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                if (!cmbCountry.Text.Equals("-Select One-"))
                {
                    cmbState.Items.Clear();
                    cmdR.CommandText = "select_states_on_country";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbCountry.Text;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbState.Items.Add(dr["fstate"].ToString());
                    }
                    dr.Close();
                    cmbState.Items.Add("-Select One-");
                    // Count - 1 is the index of the placeholder appended on the line before, so
                    // the refilled list always opens on "-Select One-".
                    cmbState.SelectedIndex = cmbState.Items.Count - 1;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// An empty religion text skips the reload. Otherwise cmbCaste is rebuilt, with the
        /// placeholder last and selected.
        /// </summary>
        private void cmbReligion_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            if (cmbReligion.Text != "")
            {
                try
                {
                    cmbCaste.Items.Clear();
                    cmdR.CommandText = "select_castes_on_religion";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pReligion", SqlDbType.VarChar).Value = cmbReligion.Text;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbCaste.Items.Add(dr["caste"].ToString());
                    }
                    dr.Close();
                    cmbCaste.Items.Add("-Select One-");
                    cmbCaste.SelectedIndex = cmbCaste.Items.Count - 1;
                }
                catch (Exception) { }
            }
        }

        private void cmbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                if (cmbReligion.Text != "")
                {
                    // cmbCity is cleared and refilled with the cities returned for cmbState.Text,
                    // then ends on the appended placeholder.
                    cmbCity.Items.Clear();
                    cmdR.CommandText = "select_cities_on_state";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState.Text;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbCity.Items.Add(dr["city"].ToString());
                    }
                    dr.Close();
                    cmbCity.Items.Add("-Select One-");
                    cmbCity.SelectedIndex = cmbCity.Items.Count - 1;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds one SELECT string from a fixed join plus a WHERE clause chosen by which filters
        /// are filled. It runs the query through cmdT, binds table 0 to g1 and writes row numbers
        /// into column 1. A user-number prefix takes priority, then a name prefix, then the
        /// course/batch/semester set with its optional filters. The date-range filters are appended
        /// in every case.
        /// </summary>
        private void btnPdf_OLD_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            string orderBy = "", selectString = "", whereString = "", caption = "";
            DateTime dobFrom, dobTo, regFrom, regTo;
            int i;

            // .Date drops the time of day, so each bound is midnight of the picked day.
            dobFrom = dtpDobFrom.Value.Date;
            dobTo = dtpDobTo.Value.Date;
            regFrom = dtpRegFrom.Value.Date;
            regTo = dtpRegTo.Value.Date;
            try
            {
                cmdT.Parameters.Clear();
                // Column order matters elsewhere. Column 0 is studId and is hidden, column 1 is
                // the constant sl that receives row numbers, and column 2 is usrNo, which the tab
                // handler reads. Style 103 turns regDate and dob into dd/mm/yyyy text. The string
                // ends in WHERE, and every where fragment starts with a space.
                selectString = "SELECT sm.studId,0 'sl',usrNo,CONVERT(VARCHAR,regDate,103) 'regDate', student,gender,CONVERT(VARCHAR,dob,103) 'dob',religion,caste," +
                    "category,guardian, relation,sp.phone 'contactNo',father,foc.occupation 'fOccupation', mother,moc.occupation 'mOccupation',fAddress," +
                    "place,country,fstate,city, sx.phone,mobile,hobbies,sx.remarks,acronym + ' - ' + division + ' - '+ convert(varchar,amr.classno) 'class'" +
                    " FROM studentMaster sm" +
                    " JOIN (SELECT smId,studId,classNo from admissionMaster) amr on sm.smId=amr.smId and sm.studId=amr.studId" +
                    " LEFT JOIN studentParentSub sp ON sm.studId=sp.studId" +
                    " LEFT JOIN studentAddresSub sa ON sm.studId=sa.studId AND sa.addressType='P'" +
                    " LEFT JOIN studentSubExtra sx ON sm.studId=sx.studId LEFT JOIN religions rg ON sm.religionId=rg.religionId" +
                    " LEFT JOIN castes cs ON sm.casteId=cs.casteId LEFT JOIN categories cg ON sm.categoryId=cg.categoryId" +
                    " LEFT JOIN occupations foc ON sp.fOccupationId=foc.occupationId LEFT JOIN occupations moc ON sp.mOccupationId=moc.occupationId" +
                    " LEFT JOIN relations rl ON sp.relationId=rl.relationId LEFT JOIN countries cn ON sa.countryId=cn.countryId" +
                    " LEFT JOIN states st ON sa.stateId=st.stateId LEFT JOIN cities ct ON sa.cityId=ct.cityId" +
                    " LEFT JOIN semesterMaster sr ON sm.smId=sr.smId LEFT JOIN semesterNames sn ON sr.semNameId=sn.semNameId" +
                    " LEFT JOIN divisions dv ON sm.divisionId=dv.divisionId LEFT JOIN batchMaster bm ON sr.bmId=bm.bmId" +
                    " LEFT JOIN places pl ON sa.placeId=pl.placeId LEFT JOIN studentCourses sc ON sr.courseId=sc.courseId" +
                    " WHERE";
                // The user-number and name branches each add a single condition. The date filters
                // below start with " AND", so they attach after that condition.
                if (!txtUsrNo.Text.Trim().Equals(""))
                {
                    whereString += " sm.usrNo LIKE @pUsrNo";
                    // The trailing "%" makes this a prefix match, so "12" matches "123" and "12A".
                    // The text goes in as a parameter value, not into the SQL string.
                    cmdT.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim() + "%";
                    orderBy = "sm.usrNo";
                }
                else if (!txtStudent.Text.Trim().Equals(""))
                {
                    whereString += " sm.student LIKE @pStudent";
                    // Also a prefix match, and it sorts the result by name.
                    cmdT.Parameters.Add("@pStudent", SqlDbType.VarChar).Value = txtStudent.Text + "%";
                    orderBy = "sm.student";
                }
                else
                {
                    // Plain assignment starts the clause. Rows whose statusId is 17 or more are
                    // left out.
                    whereString = " course=@pCourse AND batchName=@pBatchName AND semesterName=@pSemName AND sm.statusId<17";
                    cmdT.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                    cmdT.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    cmdT.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                    if (!cmbDivision.Text.Equals("-Select One-"))
                    {
                        whereString += " AND division=@pDivision";
                        cmdT.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision.Text;
                        // Results are sorted by class number only when a division is chosen. A
                        // course-wide list gets no ORDER BY unless another branch set one.
                        orderBy = "amr.classNo";
                    }
                    // With both boxes checked or both unchecked, no gender condition is added and
                    // both genders are listed.
                    if (!chkMale.Checked && chkFemale.Checked)
                        whereString += " AND  gender='F'";
                    if (chkMale.Checked && !chkFemale.Checked)
                        whereString += " AND  gender='M'";
                    // Each chosen religion, caste or category adds one equality condition and its
                    // parameter. A placeholder adds nothing.
                    if (!cmbReligion.Text.Equals("-Select One-"))
                    {
                        whereString += " AND religion=@pReligion";
                        cmdT.Parameters.Add("@pReligion", SqlDbType.VarChar).Value = cmbReligion.Text;
                    }
                    if (!cmbCaste.Text.Equals("-Select One-"))
                    {
                        whereString += " AND caste=@pCaste";
                        cmdT.Parameters.Add("@pCaste", SqlDbType.VarChar).Value = cmbCaste.Text;
                    }
                    if (!cmbCategory.Text.Equals("-Select One-"))
                    {
                        whereString += " AND category=@pCategory";
                        cmdT.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                    }
                }

                if (chkDob.Checked)
                {
                    // BETWEEN includes both bounds, so students born on either picked day are
                    // listed.
                    whereString += " AND dob BETWEEN @pDobFrom AND @pDobTo";
                    cmdT.Parameters.Add("@pDobFrom", SqlDbType.DateTime).Value = dobFrom;
                    cmdT.Parameters.Add("@pDobTo", SqlDbType.DateTime).Value = dobTo;
                }
                if (chkRegDate.Checked)
                {
                    whereString += " AND regDate BETWEEN @pRegFrom AND @pRegTo";
                    cmdT.Parameters.Add("@pRegFrom", SqlDbType.DateTime).Value = regFrom;
                    cmdT.Parameters.Add("@pRegTo", SqlDbType.DateTime).Value = regTo;
                }
                // If no branch set a sort column, orderBy is empty here and no ORDER BY is
                // added.
                orderBy = orderBy.Equals("") ? "" : " ORDER BY " + orderBy;
                cmdT.CommandText = selectString + whereString + orderBy;
                MessageBox.Show(cmdT.CommandText);
                da.SelectCommand = cmdT;
                da.Fill(ds);
                // Only the first result table is bound. Column 0 (studId) is then hidden.
                g1.DataSource = ds.Tables[0];
                g1.Columns[0].Visible = false;
                // i stops at RowCount - 2, so the last row gets no number. With three rows, rows 0
                // and 1 get 1 and 2.
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[1].Value = (i + 1).ToString();
                }

                caption = "Student List [" + cmbSemester.Text;
                if (!cmbDivision.Text.Equals("-Select One-")) caption += " " + cmbDivision.Text;
                caption += "]";
                caption = "  whereString + orderBy)";
            }
            catch (Exception) { }
            finally
            {
                // The finally block clears cmdT's parameters even after a failure, so the next use
                // of cmdT starts with none.
                cmdT.Parameters.Clear();
            }
        }

        /// <summary>
        /// Fills the detail labels for g1's current row when the first tab is selected and the
        /// form's Tag does not contain "sms". Cells[2] matches the usrNo position in the search
        /// query's column list.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            if (!this.Tag.ToString().Contains("sms"))
                if (tabControl1.SelectedIndex == 0)
                    try
                    {
                        cmdR.CommandText = "select_student_full_Details_on_usrNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = g1.CurrentRow.Cells[2].Value.ToString();
                        dr = cmdR.ExecuteReader();
                        // With several rows, each one overwrites the labels, so the last row is
                        // shown. With none, the labels keep the previous student's values.
                        while (dr.Read())
                        {
                            lblName1.Text = dr["student"].ToString();
                            lblUsrNo1.Text = dr["usrNo"].ToString();
                            lblSSId1.Text = dr["ssId"].ToString();
                            lblRegnDate1.Text = dr["regDate"].ToString();
                            // Shown as class and ClassStatus joined by "/".
                            lblClass1.Text = dr["class"].ToString() + "/" + dr["ClassStatus"].ToString();
                            lblRollStatus.Text = dr["RollStatus"].ToString();

                            lblDob1.Text = dr["dob"].ToString();
                            lblGender1.Text = dr["gender"].ToString();
                            // Religion and caste share one label, joined by "-".
                            lblReligion1.Text = dr["religion"].ToString() + "-" + dr["caste"].ToString();
                            lblCategory1.Text = dr["category"].ToString();

                            lblFather1.Text = dr["father"].ToString();
                            lblOccupation1.Text = dr["foccupation"].ToString();
                            lblMother1.Text = dr["mother"].ToString();
                            lblOccupation2.Text = dr["mOccupation"].ToString();

                            lblGuardian1.Text = dr["guardian"].ToString();
                            lblRelation1.Text = dr["relation"].ToString();
                            lblContactNo.Text = dr["contactNo"].ToString();

                            lblAddress1.Text = dr["pFaddress"].ToString();
                            lblPlace1.Text = dr["pPlace"].ToString();
                            lblCity1.Text = dr["pCity"].ToString();

                            lblAddress2.Text = dr["cFaddress"].ToString();
                            lblPlace2.Text = dr["cPlace"].ToString();
                            lblCity2.Text = dr["cCity"].ToString();
                        }
                        dr.Close();
                    }
                    catch (Exception) { }
        }

        /// <summary>
        /// Sends an SMS template either to the students of a semester, optionally by division, or
        /// to typed test numbers. It first looks up sm, the template id smId, its content, a roll
        /// status id and any existing master id mmId. Recipients are then grouped, and each group
        /// is passed to CModule.apicall. The students of each accepted group are inserted into
        /// smsStudentSub under mmId. mainPgbar values from 25 to 200 mark each stage.
        /// </summary>
        private void btnSMS_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 250;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            DataRow r;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // m counts every student added to a group over the whole send. j counts the numbers in
            // the current group and is reset after each call.
            int sm = 0, smId = 0, mmId = 0, i, j = 0, m = 0;
            string mobiles = "", response = "";
            string queryString = "", content = "";
            bool success = false;

            // && binds tighter than ||. So either the full send condition holds, or the test
            // button was pressed with more than 9 characters of numbers.
            if (!cmbSemester3.Text.Equals("-Select One-") && !cmbSms3.Text.Equals("-Select One-") && g3.RowCount > 0 ||
                sender == btnTestSms3 && txtTestNos3.Text.Length > 9)
            {
                // These checks only show a message. The handler continues afterwards and still
                // sends.
                if (cmbSms3.Text.Contains("FEENAME") && cmbEvent3.Text.Equals("-Select One-"))
                    MessageBox.Show("Select Event Name..", "Check Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (cmbSms3.Text.Contains("at TIME") && txtEventTime3.Text.Equals(""))
                    MessageBox.Show("Time not Given..", "Check Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // btnSendSms3.Tag holds semicolon-separated settings. Entries 0 to 9 and those at
                // cn3, gn3 and rl3 feed each CModule.apicall below.
                var btnTag = btnSendSms3.Tag.ToString().Split(';');

                string rollStatus;
                try
                {
                    // sm is resolved only for the send button. A test send keeps sm at 0.
                    if (sender == btnSendSms3 && !cmbSms3.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse3.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch3.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;
                        sm = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    cmdR.CommandText = "get_smsId_on_sms";
                    cmdR.Parameters.Clear();
                    // With the placeholder chosen, smId stays 0 and content stays empty.
                    if (!cmbSms3.Text.Equals("-Select One-"))
                    {
                        cmdR.Parameters.Add("@pSms", SqlDbType.VarChar).Value = cmbSms3.Text;
                        smId = int.Parse(cmdR.ExecuteScalar().ToString());
                        mainPgbar.Value = 70;
                    }

                    cmdR.CommandText = "get_content_on_sms";
                    cmdR.Parameters.Clear();
                    if (!cmbSms3.Text.Equals("-Select One-"))
                    {
                        cmdR.Parameters.Add("@pSms", SqlDbType.VarChar).Value = cmbSms3.Text;
                        content = cmdR.ExecuteScalar().ToString();
                        mainPgbar.Value = 90;
                    }

                    // The status name is embedded in a condition string with single quotes
                    // doubled, so a name containing an apostrophe stays one SQL literal.
                    rollStatus = DbModule.getSingleFieldT("studentStatus", "statusId", "statuse='" + cmbStatus.Text.Replace("'", "''") +
                        "'");

                    // Fetches the master id already recorded for this template on the chosen date.
                    // An exception anywhere in this try skips every later step in it, including
                    // the recipient query.
                    cmdR.CommandText = "get_mmId_on_smsId_date";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmsId", SqlDbType.SmallInt).Value = smId;
                    cmdR.Parameters.Add("@pfDate", SqlDbType.SmallDateTime).Value = dtpSmsDate3.Value.ToLongDateString();
                    mmId = int.Parse(cmdR.ExecuteScalar().ToString());

                    if (sender == btnSendSms3)
                    {
                        // Without a division the whole semester is queried. Otherwise the division
                        // is added. Both queries pass the same sending flag "Y" and the roll
                        // status.
                        if (cmbDivision3.Text.Equals("-Select One-"))
                        {
                            cmdR.CommandText = "select_smsStudentMaster_send_details_on_smId_smsId_date";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = sm;
                            cmdR.Parameters.Add("@pSmsId", SqlDbType.SmallInt).Value = smId;
                            cmdR.Parameters.Add("@pfDate", SqlDbType.SmallDateTime).Value = dtpSmsDate3.Value.ToLongDateString();
                            cmdR.Parameters.Add("@pSending", SqlDbType.Char).Value = "Y";
                            cmdR.Parameters.Add("@pRollStatusId", SqlDbType.SmallInt).Value = rollStatus;
                        }
                        else
                        {
                            cmdR.CommandText = "select_smsStudentMaster_send_details_on_smId_division_smsId_date";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = sm;
                            cmdR.Parameters.Add("@pSmsId", SqlDbType.SmallInt).Value = smId;
                            cmdR.Parameters.Add("@pfDate", SqlDbType.SmallDateTime).Value = dtpSmsDate3.Value.ToLongDateString();
                            cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision3.Text;
                            cmdR.Parameters.Add("@pSending", SqlDbType.Char).Value = "Y";
                            cmdR.Parameters.Add("@pRollStatusId", SqlDbType.SmallInt).Value = rollStatus;
                        }
                        da.SelectCommand = cmdR;
                        da.Fill(ds);
                        // g1 shows the fetched recipient rows, which are also the rows iterated
                        // below.
                        g1.DataSource = ds.Tables[0];
                    }
                }
                catch (Exception) { }
                mainPgbar.Value = 125;
                try
                {
                    // Placeholders are detected in the template name but replaced in content. The
                    // two-date forms are tested before bare "DATE", which would also match them.
                    // With picker texts D1 and D2, "from DATE to DATE" becomes "from D1 to D2".
                    if (cmbSms3.Text.Contains("DATE and DATE"))
                        content = content.Replace("DATE and DATE", dtpEventDate3.Text + " and " + dtpEventDate32.Text);
                    else if (cmbSms3.Text.Contains("DATE to DATE"))
                        content = content.Replace("DATE to DATE", dtpEventDate3.Text + " to " + dtpEventDate32.Text);
                    else if (cmbSms3.Text.Contains("DATE"))
                        content = content.Replace("DATE", dtpEventDate3.Text);

                    // Only the exact phrase "at TIME" is replaced, keeping "at " before the typed
                    // time.
                    if (cmbSms3.Text.Contains("at TIME"))
                        content = content.Replace("at TIME", "at " + txtEventTime3.Text);

                    // When the name contains both EVENT and FEENAME, only EVENT is replaced, and
                    // cmbEvent3's text fills either one.
                    if (cmbSms3.Text.Contains("EVENT") || cmbSms3.Text.Contains("FEENAME"))
                        if (cmbSms3.Text.Contains("EVENT"))
                            content = content.Replace("EVENT", cmbEvent3.Text);
                        else
                            content = content.Replace("FEENAME", cmbEvent3.Text);
                }
                catch (Exception) { }

                try
                {
                    if (sender == btnSendSms3)
                    {
                        // A master record is created only when recipients exist and none exists
                        // yet for this template and date. Its returned id becomes mmId for the
                        // inserts, and an existing mmId is reused as is.
                        if (ds.Tables[0].Rows.Count > 0 && mmId == 0)
                        {
                            try
                            {
                                cmdW.CommandText = "add_edit_smsStudentMaster";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSmsId", SqlDbType.SmallInt).Value = smId;
                                cmdW.Parameters.Add("@pfDate", SqlDbType.SmallDateTime).Value = dtpSmsDate3.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                                cmdW.Parameters.Add("@pLmyDate", SqlDbType.VarChar).Value = CModule.dateTime();
                                mmId = int.Parse(cmdW.ExecuteScalar().ToString());
                            }
                            catch (Exception) { }
                        }
                        mainPgbar.Value = 150;
                        // Builds the groups. A row is skipped when its dob value is "Y" or its
                        // contactNo length differs from gn3. Each kept row adds btnTag[cn3] plus
                        // the number and a comma to mobiles, adds one INSERT to queryString, and
                        // increments m and j.
                        for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            r = ds.Tables[0].Rows[i];
                            if (!r["dob"].ToString().Equals("Y") && r["contactNo"].ToString().Length == gn3)
                            {
                                r = ds.Tables[0].Rows[i];
                                m++;
                                j++;
                                mobiles += btnTag[cn3] + r["contactNo"].ToString() + ",";
                                // One INSERT per student pairs mmId with studId. The statements
                                // are separated by semicolons and run as one batch.
                                queryString += "INSERT INTO smsStudentSub VALUES(" + mmId + "," + r["studId"].ToString() + ");";
                                if (j == gn3)
                                {
                                    // The trailing comma and semicolon are trimmed before use, so
                                    // "p1,p2," becomes "p1,p2".
                                    mobiles = mobiles.Substring(0, mobiles.Length - 1);
                                    queryString = queryString.Substring(0, queryString.Length - 1);
                                    // Arguments are btnTag[0], then key=value pairs from tag
                                    // entries 1/2, 3/4 and 5/6, then entry 7 with the numbers,
                                    // entry 8 with the content, entry 9 with btnTag[gn3], and
                                    // btnTag[rl3].
                                    response = CModule.apicall(btnTag[0], btnTag[1] + "=" + btnTag[2], btnTag[3] + "=" + btnTag[4],
                                        btnTag[5] + "=" + btnTag[6], btnTag[7] + "=" +
                                        mobiles, btnTag[8] + "=" + content, btnTag[9] + "=" + btnTag[gn3], btnTag[rl3]);
                                    j = 0;
                                    mobiles = "";
                                    // A gateway response of "0" counts as failure. In that case
                                    // queryString is reset, so those inserts are dropped and do
                                    // not carry over into the next batch string.
                                    if (!response.Equals("0"))
                                    {
                                        try
                                        {
                                            // The insert batch runs only after the gateway
                                            // returned something other than "0". success is
                                            // overwritten for each group, so its final value
                                            // reflects the last group sent.
                                            cmdT.CommandText = queryString;
                                            cmdT.ExecuteNonQuery();
                                            queryString = "";
                                            success = true;
                                        }
                                        catch (Exception) { }
                                    }
                                    else
                                    {
                                        queryString = "";
                                        success = false;
                                    }
                                }
                            }
                            // Set on every row, so the bar stays at 175 for the whole loop.
                            mainPgbar.Value = 175;

                        }
                        // Sends the last partial group, whose count j never reached gn3, with the
                        // same call and the same insert-on-acceptance rule.
                        if (j > 0)
                        {
                            mobiles = mobiles.Substring(0, mobiles.Length - 1);
                            queryString = queryString.Substring(0, queryString.Length - 1);
                            response = CModule.apicall(btnTag[0], btnTag[1] + "=" + btnTag[2], btnTag[3] + "=" + btnTag[4],
                                        btnTag[5] + "=" + btnTag[6], btnTag[7] + "=" +
                                        mobiles, btnTag[8] + "=" + content, btnTag[9] + "=" + btnTag[gn3], btnTag[rl3]);
                            j = 0;
                            mobiles = "";
                            if (!response.Equals("0"))
                            {
                                try
                                {
                                    cmdT.CommandText = queryString;
                                    cmdT.ExecuteNonQuery();
                                    queryString = "";
                                    success = true;
                                }
                                catch (Exception) { }
                            }
                            else
                                success = false;
                        }
                    }
                    else
                    {
                        // Removes "NA" entries and spaces from the test numbers. "NA," goes first,
                        // then ",NA", then any remaining "NA", so "p1, NA,p2" becomes "p1,p2".
                        mobiles = txtTestNos3.Text.Replace("NA,", "");
                        mobiles = mobiles.Replace(" ", "");
                        mobiles = mobiles.Replace(",NA", "");
                        mobiles = mobiles.Replace(" ", "");
                        mobiles = mobiles.Replace("NA", "");
                        mobiles = mobiles.Replace(" ", "");

                        // When btnTag[cn3] is non-empty, it is put before every number, exactly as
                        // in the send path.
                        if (btnTag[cn3] != "")
                        {
                            var mobs = mobiles.Split(',');
                            mobiles = "";
                            for (i = 0; i < mobs.Length; i++)
                                mobiles += btnTag[cn3] + mobs[i] + ",";
                            mobiles = mobiles.Substring(0, mobiles.Length - 1);
                        }

                        // Fewer than 10 characters counts as no numbers, and response "0" makes
                        // the result a failure.
                        if (mobiles.Length > 9)
                        {
                            response = CModule.apicall(btnTag[0], btnTag[1] + "=" + btnTag[2], btnTag[3] + "=" + btnTag[4],
                                        btnTag[5] + "=" + btnTag[6], btnTag[7] + "=" +
                                        mobiles.Substring(0, mobiles.Length), btnTag[8] + "=" + content, btnTag[9] + "=" + btnTag[gn3],
                                        btnTag[rl3]);
                            mainPgbar.Value = 200;

                        }
                        else response = "0";
                    }

                    mainPgbar.Visible = false;
                    // The send path reports success from the last group and the student count m.
                    // The test path needs a response other than "0" that does not contain
                    // "Template MissMatch".
                    if (success || (sender == btnTestSms3 && !response.Equals("0") && !response.Contains("Template MissMatch")))
                    {
                        if (sender == btnSendSms3)
                            MessageBox.Show("OK, Message Sent to " + m + " Students.. [To Show List, Click Search]");
                        else
                            MessageBox.Show("OK, Message Sent to " + mobiles);

                    }
                    else if (response.Contains("Template MissMatch"))
                        MessageBox.Show(response + " [Message Sending Failed]..");
                    else
                        MessageBox.Show("Message Sending Failed in Partial/Full", "Check Network Connection/Mobile Nos..",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception) { }
            }
        }


        /// <summary>
        /// Puts the mobile numbers returned for the chosen cadre into txtTestNos3, where the
        /// test-send path strips NA entries and sends to them. The cadre placeholder skips the
        /// lookup.
        /// </summary>
        private void cmbDesignations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cmbCadre3.Text.Equals("-Select Cadre-"))
            {
                try
                {
                    cmdR.CommandText = "get_emp_mobileNos_on_designation";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = cmbCadre3.Text;
                    txtTestNos3.Text = cmdR.ExecuteScalar().ToString();
                }
                catch (Exception) { }
            }
        }
    }
}
