/*
 * Builds a fee-pending list for a class, division or bus number and lets the user act on it. The
 * search handler fills grid g1 from one student list per fee type, then adds to each row, pass
 * after pass, the fee types' due, paid, less, balance and a remark that breaks the pending amount
 * into labelled parts. It then writes the grand totals into the column headers of the second grid
 * g12. The SMS, marking, print and dialog handlers all read the rows and cells of g1, so a search
 * has to run before them. The shared commands cmdR and cmdW are reused for each stored procedure
 * by clearing their parameters and setting them again, and grid cells are reached through
 * column-index fields such as td, tp, dc, bc and de.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace School
{
    public partial class FeePendancyList : Form
    {
        /// <summary>
        /// Runs one pass per fee type: the first pass binds g1, and later passes add their amounts
        /// on top of what the earlier passes wrote into the same rows. After the passes it formats
        /// the columns, computes the grand totals and any unexplained "Old Balance", and sets the
        /// caption.
        /// </summary>
        private void btnSearchAll_Click(object sender, EventArgs e)
        {
            // One student list per fee-type pass. A single type fills slot 0 and "[ALL]" fills
            // slots 0 to 4, so the last slot stays unused.
            DataTable[] dt = new DataTable[6];
            int[] typeId = new int[6]; string[] typeText = new string[6];
            SqlDataAdapter daR = new SqlDataAdapter();
           
            SqlDataReader Dr = null;
            DataGridViewRow r;
            string[] vInstalment2nd, students;

            string studId = "", smId = "0", studSmId = "0", paidUpto = "0", am_Id = "0";
            float totalDue = 0, totalPaid = 0, totalLess = 0, inst_totalDue = 0, balance = 0;
            float prevTotalDue = 0, prevTotalPaid = 0, prevTotalLess = 0;
            float finalTotalClass, finalTotalPaid, finalTotalLess, finalBalance;
            float fee, paid, less, detailTotal;
            bool newAdm;
            DataItem selFt;
            string feeId = (selFt = (DataItem)cmbFeeType.SelectedItem)
                .idField.ToString();
            string remark = "", dueLabel = "", breakup_fee_less = "0";
            int divisionId = 0, toInstalment = 0;
            // distinctFeeType is the number of passes, and distinctFeeTotal is how many fees the
            // current type has.
            int distinctFeeType = 1,
                distinctFeeTotal = 0; // how many distinct fee are there.
            // Each row holds a fee id, its new-admission flag (cfns) and its old-student flag
            // (cfos), with room for 20 fees per type. Every cell starts as "0".
            string[,] feeTyleId = new string[20, 3];
            typeId[0] = Int32.Parse(feeId);typeText[0] = cmbFeeType.Text;
            try
            {
                for (int k = 0; k < 20; k++)
                {
                    for (int l = 0; l < 3; l++)
                    {
                        feeTyleId[k, l] = "0";
                    }
                }
                // "[ALL]" replaces the single selected type with the first five combo items, taken
                // in list order.
                if (cmbFeeType.Text.ToUpper().Equals("[ALL]"))
                {
                    distinctFeeType = 5;
                    for (int i = 0; i < distinctFeeType; i++)
                    {
                        selFt = (DataItem)cmbFeeType.Items[i];
                        typeId[i] = selFt.idField;
                        typeText[i] = selFt.dataField;
                    }
                }
            }
            catch (Exception ex) { }
            // The search continues when either a semester or a bus number is chosen. Only when
            // both are left at their placeholders does it stop.
            if (cmbSemester.Text.Equals("-Select One-") && cmbBusNo.Text.Equals("-Bus No-"))
            {MessageBox.Show(lblSemester.Text + " Missing..", "[Check *Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error);return;}
            try
            {
                string usrNo = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='usrNo'");
                string rollStatusId_toSupply_toGetList =  DbModule.getSingleFieldT("studentStatus", "statusId", "statuse='" + cmbRollStatus.Text.Replace("'", "''") + "'");
                
                // The fee id stored under oldBalanceFeeId is skipped when instalment dues are
                // summed below.
                breakup_fee_less = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='oldBalanceFeeId'");                
                DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showUsrNoPendingList'");

                // With no semester chosen, smId stays "0" and divisionId stays 0. The list
                // procedure then gets only the bus number to narrow the students.
                if (!cmbSemester.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;

                    smId = cmdR.ExecuteScalar().ToString();
                 }

                if (!cmbDivision.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_divisionId_on_division";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision.Text;
                    divisionId = int.Parse(cmdR.ExecuteScalar().ToString());
                }
               
                    // The rows of later passes are matched to the grid rows of the first pass by
                    // position, not by student id.
                    for (int i = 0; i < distinctFeeType; i++)
                    {
                        cmdR.CommandText = "select_StudentsList_for_fee_pending_details_smId_divisionId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.Int).Value = smId;                        
                        cmdR.Parameters.Add("@pDivisionId", SqlDbType.SmallInt).Value = divisionId;
                        cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = typeId[i];
                        cmdR.Parameters.Add("@pRollStatusId", SqlDbType.SmallInt).Value = rollStatusId_toSupply_toGetList;
                        // "NA" stands for no bus filter.
                        cmdR.Parameters.Add("@pBusNo", SqlDbType.VarChar).Value = 
                            (cmbBusNo.Text.Equals("-Bus No-")) ? "NA": cmbBusNo.Text;

                        daR.SelectCommand = cmdR;
                        dt[i] = new DataTable();
                        daR.Fill(dt[i]); 
                        
                    // Only the first type's list becomes the grid's data source. Every later pass
                    // writes its figures into those same rows.
                    if (i == 0)
                        {
                            g1.DataSource = dt[0];
                        }

                        // current instalment
                        if (typeId[i] == 2 ||
                            typeId[i] == 6 ||
                            typeId[i] == 1 ||
                            typeId[i] == 3)
                        {
                            cmdR.CommandText = "get_currentInstalemt_on_smId_date";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                            cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value =
                                dtpDate.Value.ToLongDateString();
                            cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = typeId[i];

                            // Instalment number that is due as of the chosen date.
                            toInstalment = Int32.Parse(cmdR.ExecuteScalar().ToString());
                        }
                    else if (typeId[i] == 4)
                    {
                        // Type 4 gets its instalment number from the chosen date. Any type id not
                        // handled here keeps the toInstalment value of the previous pass, which is
                        // 0 on the first pass.
                        toInstalment = getVanCurrentInstalment(dtpDate.Value);
                    }
                    // When no instalment is due yet, the whole pass is skipped. The grid rows then
                    // keep whatever the earlier passes wrote.
                    if (toInstalment > 0)
                    {
                        cmdR.CommandText = "select_fees_on_feeType";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pFeeType",
                            SqlDbType.VarChar).Value = typeText[i];
                        Dr = cmdR.ExecuteReader();

                        // Stays -1 when the type has no fees, so distinctFeeTotal becomes 0 and
                        // the inner fee loop does nothing.
                        int feeIndex = -1;

                        while (Dr.Read())
                        {
                            feeIndex++;
                            feeTyleId[feeIndex, 0] = Dr["feeId"].ToString();
                            feeTyleId[feeIndex, 1] = Dr["cfns"].ToString();
                            feeTyleId[feeIndex, 2] = Dr["cfos"].ToString();
                        }
                        Dr.Close();

                        distinctFeeTotal = feeIndex + 1;

                        // Stops one short of Rows.Count, which leaves out the grid's last row, as
                        // the other row loops in this file also do.
                        for (int j1 = 0; j1 < g1.Rows.Count-1; j1++)
                        {
                            r = g1.Rows[j1];
                            inst_totalDue = 0;

                            // Reads row j1 of this pass's list for the student shown in grid row
                            // j1.
                            studId = dt[i].Rows[j1]["studId"].ToString();
                            studSmId = dt[i].Rows[j1]["smId"].ToString();
                            paidUpto = dt[i].Rows[j1]["paidUpto"].ToString();
                            am_Id = dt[i].Rows[j1]["amId"].ToString();
                            newAdm = (dt[i].Rows[j1]["newAdmn"].ToString().Equals("Y")) ? true : false;
                            remark = "";
                            // From the second pass on, the running totals and remark come back
                            // from the formatted cell text of earlier passes. That text must parse
                            // back as a float.
                            if (i > 0)
                            {
                                prevTotalDue = float.Parse(r.Cells[td].Value.ToString());
                                prevTotalPaid = float.Parse(r.Cells[tp].Value.ToString());
                                prevTotalLess = float.Parse(r.Cells[dc].Value.ToString());
                                remark = r.Cells[de].Value.ToString();
                            }

                            // These are the type's recorded totals before any carried balance or
                            // instalment dues are added.
                            totalDue = float.Parse(dt[i].Rows[j1]["totalDue"].ToString());
                            totalPaid = float.Parse(dt[i].Rows[j1]["totalPaid"].ToString());
                            totalLess = float.Parse(dt[i].Rows[j1]["totalLess"].ToString());

                                cmdR.CommandText = "get_prev_year_transfered_balance";
                                cmdR.Parameters.Clear();
                                cmdR.Parameters.Add("@pStudId", SqlDbType.Int).Value = studId;
                                cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = studSmId;
                                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = typeId[i];

                                // Returns at most one row used here. A non-zero carried balance
                                // adds to the due amount and to the remark.
                                Dr = cmdR.ExecuteReader();
                                
                                balance = 0;
                                if (Dr.Read())
                                {
                                    balance = float.Parse(Dr["oldbalance"].ToString());
                                    if (balance != 0) 
                                        remark += " Previous Year Balance:" + string.Format(fmtStr, balance) + "/-";  // remark transfered amount                                    
                                }
                                Dr.Close();

                                totalDue += balance;

                            // Pending FEES
                            cmdR.CommandText = "fee_due_on_amId_instalment_feeType_feeId";
                            // Parameters 3 (instalment) and 4 (fee id) are added without values
                            // and are set by index in the loops below. The order of the Add calls
                            // therefore fixes those indexes.
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pAmId", SqlDbType.Int).Value = am_Id;
                            cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = studSmId;
                            cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = typeId[i];
                            cmdR.Parameters.Add("@pInstalment", SqlDbType.SmallInt);
                            cmdR.Parameters.Add("@pFeeId", SqlDbType.SmallInt);

                            for (int j2 = 0; j2 < distinctFeeTotal; j2++)
                            {
                                // The old-balance fee from the registry is left out of the
                                // instalment sums.
                                if (!feeTyleId[j2, 0].Equals(breakup_fee_less))
                                {

                                    // A fee counts for a new admission when its cfns flag is "Y",
                                    // and for an existing student when its cfos flag is "Y".
                                    if (
                                        (newAdm &&
                                        feeTyleId[j2, 1].Equals("Y"))
                                        || (!newAdm &&
                                        feeTyleId[j2, 2].Equals("Y"))
                                        )
                                    {
                                        cmdR.Parameters[4].Value = feeTyleId[j2, 0];
                                        // Sums every instalment after the last one paid, up to the
                                        // one due now. For example, paidUpto 1 and toInstalment 3
                                        // query instalments 2 and 3 for each applicable fee. If
                                        // paidUpto is already at or past toInstalment, nothing is
                                        // queried.
                                        for (int j5 = int.Parse(paidUpto) + 1; j5 <= toInstalment; j5++)
                                        {
                                            cmdR.Parameters[3].Value = j5;
                                            // The scalar is a "label;amount" string. A result such
                                            // as "X;500" adds 500 to the sum and makes X the
                                            // label.
                                            vInstalment2nd = cmdR.ExecuteScalar().ToString().Split(';');
                                            inst_totalDue += float.Parse(vInstalment2nd[1]);
                                            // The label of the last instalment with a positive
                                            // amount names the pending part in the remark.
                                            dueLabel = (float.Parse(vInstalment2nd[1]) > 0) ? vInstalment2nd[0] : dueLabel;
                                        }
                                    }
                                }
                            }
                            if (inst_totalDue > 0)
                            {
                                remark += " " + dueLabel + ":" + string.Format(fmtStr, inst_totalDue) + "/-";
                            }

                            totalDue += (inst_totalDue);
                            // Less is added across passes here, so finalBalance below subtracts
                            // prevTotalLess only through totalLess.
                            totalLess = prevTotalLess + totalLess;
                            // Worked example: earlier passes have due 1000, paid 600 and less 100.
                            // This pass has due 500 plus 200 pending, paid 300 and less 0. The
                            // result is 1000 + 700 - (600 + 300 + 100) = 700.
                            finalBalance = prevTotalDue + totalDue -
                                (prevTotalPaid + totalPaid + totalLess); 

                            // Each cell stores the running total of all passes so far, formatted
                            // with fmtStr.
                            r.Cells[td].Value = string.Format(fmtStr, prevTotalDue + totalDue);
                            r.Cells[tp].Value = string.Format(fmtStr, prevTotalPaid + totalPaid);
                            r.Cells[dc].Value = string.Format(fmtStr, totalLess);
                            r.Cells[bc].Value = string.Format(fmtStr, finalBalance);
                            r.Cells[de].Value = remark.Trim();
                        }
                    }
                }

                // Columm Header
                g1.Columns[si].Visible = false;
                g1.Columns[dte].Visible = false;
                g1.Columns[ai].Visible = false;
                g1.Columns[ph].Visible = false;
                g1.Columns[pt].Visible = false;
                g1.Columns[smh].Visible = false;
                // With class numbers shown, the cn column keeps its bound values. Otherwise it is
                // renumbered 1, 2, 3… in the totals loop below.
                g1.Columns[cn].HeaderText = (chkShowClassNo.Checked) ? "C#" : "S#";
                g1.Columns[cn].Width = 40;
                // The header of the user-number column comes from the registry entry usrNo.
                g1.Columns[un].HeaderText = usrNo;
                g1.Columns[un].Width = 150;
                g1.Columns[st].HeaderText = "Name of Student";
                g1.Columns[st].Width = 200;
                g1.Columns[td].HeaderText = "Total Due";
                g1.Columns[td].Width = 100;
                g1.Columns[tp].HeaderText = "Total Paid";
                g1.Columns[tp].Width = 100;
                g1.Columns[dc].HeaderText = "Total Less";
                g1.Columns[dc].Width = 100;
                g1.Columns[bc].HeaderText = "Balance";
                g1.Columns[bc].Width = 90;
                g1.Columns[ss].HeaderText = "SMS Sent on";
                g1.Columns[ss].Width = 120;
                g1.Columns[sms].HeaderText = "Send SMS";
                g1.Columns[sms].Width = 100;
                g1.Columns[na].HeaderText = "New Admn";
                g1.Columns[na].Width = 110;
                g1.Columns[de].HeaderText = "Details";
                g1.Columns[de].Width = 200;
                // Data Alignment
                g1.Columns[cn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[un].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[dte].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g1.Columns[td].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[tp].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[bc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                g1.Columns[ss].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[sms].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[na].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[dc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


                // 2ND PAGE :
                g12.ColumnCount = g1.ColumnCount;
                // g12 copies g1's column count and hides the same columns. Its headers are then
                // used as a one-line grand-total strip under g1.
                g12.Columns[si].Visible = false;
                g12.Columns[dte].Visible = false;
                g12.Columns[ai].Visible = false;
                g12.Columns[ph].Visible = false;
                g12.Columns[pt].Visible = false;

                // Copies the widths of every column except the last one.
                for (int i = 0; i < g1.ColumnCount - 1; i++)
                {
                    g12.Columns[i].Width = g1.Columns[i].Width;
                }

                finalTotalClass = finalTotalPaid = finalTotalLess = 0;
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    detailTotal = 0;
                    r = g1.Rows[i];
                    // The serial number follows the row order on screen.
                    if (!chkShowClassNo.Checked) r.Cells[cn].Value = (i + 1).ToString();
                    finalTotalClass += float.Parse(r.Cells[td].Value.ToString());
                    fee = float.Parse(r.Cells[td].Value.ToString());
                    finalTotalPaid += float.Parse(r.Cells[tp].Value.ToString());
                    paid = float.Parse(r.Cells[tp].Value.ToString());
                    finalTotalLess += float.Parse(r.Cells[dc].Value.ToString());
                    less = float.Parse(r.Cells[dc].Value.ToString());
                    // Detail of Remains : {Tot Due}-{Tot paid+Tot Less}
                    vInstalment2nd = r.Cells[de].Value.ToString().Replace("/-", "#").Split('#');
                    remark = r.Cells[de].Value.ToString();
                    // Splits the remark into "label:amount" pieces ended by "/-" and adds up their
                    // amounts. For " Previous Year Balance:200/- X:300/-" the total is 500, and
                    // the empty piece after the last "/-" is skipped.
                    for (int j = 0; j < vInstalment2nd.Length; j++)
                    {
                        if (!vInstalment2nd[j].Equals(""))
                        {
                            students = vInstalment2nd[j].Split(':');
                            detailTotal += float.Parse(students[1].Trim());
                        }
                    }
                    // Worked example: due 1700, paid 900 and less 100 leave 700 to pay. The remark
                    // explains only 500, so " Old Balance:200/-" is added to it. When the remark
                    // explains at least the remaining amount, nothing is added.
                    if (fee - (paid + less) > detailTotal)
                    {
                        r.Cells[de].Value = remark + " Old Balance:" +
                                                string.Format(fmtStr, (fee - (paid + less) - detailTotal)) + "/-";
                    }
                }

                g12.Columns[st].HeaderText = "Grand Total";
                // The grand totals are stored as header text formatted "#,##0.00". The print
                // handler copies these strings directly.
                g12.Columns[td].HeaderText = finalTotalClass.ToString("#,##0.00");
                g12.Columns[dc].HeaderText = finalTotalLess.ToString("#,##0.00");
                g12.Columns[tp].HeaderText = finalTotalPaid.ToString("#,##0.00");
                // The grand balance is total due minus total paid and less, the same formula as
                // each row's balance.
                g12.Columns[bc].HeaderText = (finalTotalClass - (finalTotalPaid + finalTotalLess)).ToString("#,##0.00");

                // When semester and division are both set, the caption names the class. Otherwise
                // the list is captioned as a van list for the chosen bus number.
                if (!cmbSemester.Text.Equals("-Select One-") && !cmbDivision.Text.Equals("-Select One-"))
                {
                    txtCaption.Text = cmbSemester.Text + " [" + cmbDivision.Text + "] " + cmbBatch.Text + ", " + cmbCourse.Text;
                }
                else
                {
                    txtCaption.Text = "Van Fee Pending List [Bus No# " + cmbBusNo.Text + "]";
                }
                // Transfer is enabled only for an "[ALL]" listing and only for login user id 1.
                btnTransfer.Enabled = (cmbFeeType.Text.Equals("[ALL]") && DbModule.loginUserId == 1) ? true : false;
      }
            catch (Exception ex) { if (Dr != null && !Dr.IsClosed) Dr.Close(); MessageBox.Show(ex.Message.ToString()); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnSMS_Click(object sender, EventArgs e)
        {
            // SMS sending needs a semester and a division chosen and a grid with rows. Without
            // these it does nothing.
            if (!cmbSemester.Text.Equals("-Select One-") && !cmbDivision.Text.Equals("-Select One-")
                && g1.Rows.Count > 0)
            {
                int i = 0;
                bool mobileNo = false; string resp = "0";
                string dateTime = CModule.dateTime();
                try
                {
                    // Reads the gateway URL, user id, password, sender id and the address text for
                    // the message by changing the single parameter's value between calls.
                    cmdR.CommandText = "select_entryValue_companyTable";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar); cmdR.Parameters[0].Value = "SMSGateway";
                    String SMSGateway = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "SMSUserId";
                    String SMSUserId = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "SMSPwd";
                    String SMSPwd = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "senderId";
                    String senderId = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "SMSAddress";
                    String companyAddress = cmdR.ExecuteScalar().ToString();

                    // Parameter 0 (amId) and parameter 3 (add flag) are set by index for each sent
                    // message. The user id and date stay the same for the whole run.
                    cmdW.CommandText = "add_edit_smsFeePendingSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pAmId", SqlDbType.SmallInt);
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDate", SqlDbType.VarChar).Value = dateTime;
                    cmdW.Parameters.Add("@pAdd", SqlDbType.VarChar);

                    // Unlike the other loops, this one reaches the last row and skips it through
                    // IsNewRow.
                    for (int j = 0; j <= g1.Rows.Count - 1; j++)
                    {
                        DataGridViewRow r = g1.Rows[j];
                        // A marked student with a phone number and a balance of at least the
                        // smsMinAmount setting gets the balance by SMS through the gateway; a
                        // sent message is recorded (shown as "SMS Sent on").
                        if (r.IsNewRow || !Convert.ToString(r.Cells[sms].Value).Equals("Y")) continue;
                        string phone = Convert.ToString(r.Cells[ph].Value).Trim();
                        float due;
                        if (phone.Equals("") || phone.Equals("NA") || !float.TryParse(Convert.ToString(r.Cells[bc].Value), out due)
                            || due <= 0 || (hdfSmsMinAmount != "" && due < float.Parse(hdfSmsMinAmount))) continue;
                        string msg = "Dear Parent, Fee Balance of " + r.Cells[st].Value + " is " + DbModule.gCurrency + string.Format(fmtStr, due) +
                            "/- as on " + dtpDate.Text + ". " + companyAddress;
                        // The gateway's reply is kept in resp, so after the loop resp holds the
                        // reply to the last message sent.
                        resp = CModule.apicall(SMSGateway, "user=" + SMSUserId, "password=" + SMSPwd, "sender=" + senderId,
                            "to=" + phone, "message=" + msg, "", "");
                        // A reply of "0" counts as not sent. Such a student is neither counted nor
                        // recorded.
                        if (!resp.Equals("0"))
                        {
                            mobileNo = true;
                            i++;
                            cmdW.Parameters[0].Value = r.Cells[ai].Value;
                            // "Y" is passed when the row has no earlier SMS date, and "N" when one
                            // is already shown.
                            cmdW.Parameters[3].Value = Convert.ToString(r.Cells[ss].Value).Equals("") ? "Y" : "N";
                            cmdW.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex) { }
                // An exception in the loop ends it silently. Messages sent before the exception
                // are still counted in the report.
                if (mobileNo || !resp.Equals("0"))
                {
                    MessageBox.Show("OK, Message Sent to " + i + " Students.. [To Show List, Click Search]");
                }
                else
                {
                    // The hint to search again is shown only when the SMS button itself raised the
                    // event.
                    MessageBox.Show("Message Sending Failed in Partial/Full, Check Network Connection/Mobile Nos.." +
                        ((sender.Equals(btnSMS)) ? " [To Show List, Click Search]" : ""));
                }
            }
        }
        private void chkSend_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The sms column holds the per-student "Y"/"N" send-SMS mark.
                g1.CurrentRow.Cells[sms].Value = (chkSend.Checked) ? "Y" : "N";
            }
            catch (Exception ex) { }
        }
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Keeps the check box in step with the clicked row's mark, so checking or
                // unchecking it edits that row.
                chkSend.Checked = (g1.CurrentRow.Cells[sms].Value.ToString().Equals("Y")) ? true : false;
                // A click in column index 3 opens fee collection for that row's value. The form's
                // Tag carries the value, the fee type and "pending", separated by ';'.
                if (e.ColumnIndex== 3)
                {
                    FeeCollection f = new FeeCollection();
                    f.Tag = g1.CurrentRow.Cells[3].Value.ToString() + ";" + cmbFeeType.Text + ";pending"; 
                    f.ShowDialog();
                    return;
                }

                // A click on a non-empty Details cell shows the whole remark, titled with the
                // user-number label and the row's value.
                if (e.ColumnIndex == de && !g1.CurrentRow.Cells[de].Value.ToString().Equals(""))
                {MessageBox.Show(g1.CurrentRow.Cells[de].Value.ToString(), g1.Columns[un].HeaderText + ": " + g1.CurrentRow.Cells[un].Value.ToString());}
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }
        private void btnAll_Click(object sender, EventArgs e)
        {
            DataGridViewRow r = null;
            try
            {
                // Sets every row's mark to "Y" or "N" depending on whether the link text contains
                // "Y".
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];
                    r.Cells[sms].Value = (lnkAllY.Text.Contains("Y")) ? "Y" : "N";
                }
                // Flips the link text after each click, so the clicks alternate between marking
                // all rows "Y" and all rows "N".
                lnkAllY.Text = (lnkAllY.Text.Contains("N")) ? "ALL [Y]" : "ALL [N]";
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }
        private void btnShowChart_Click(object sender, EventArgs e)
        {
            try
            {
                InstallmentRates f = new InstallmentRates();
                // The dialog gets its mode and the semester name as one ';'-separated Tag.
                f.Tag = "showChart;" + cmbSemester.Text;
                f.ShowDialog();
            }
            catch (Exception ex) { }
        }
        private void btnBatchSearch_Click(object sender, EventArgs e)
        {
            // Batch search runs the same refresh as choosing a semester.
            cmbSemester_SelectedIndexChanged(sender, e);
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string companyName = "", add2 = "", add3 = "";
                // printingMedia is used as a path prefix, and the PDF is always written as
                // Doc1.pdf under it. Each print overwrites the previous file.
                string printingMedia = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='printingMedia'");
                string usrNo = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='usrNo'");

                cmdR.CommandText = "select_company_entryValue";
                // Reuses one parameter to read several company entries in turn.
                cmdR.Parameters.Clear(); cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "companyName";
                companyName = cmdR.ExecuteScalar().ToString(); cmdR.Parameters[0].Value = "secondLine";
                add2 = cmdR.ExecuteScalar().ToString(); cmdR.Parameters[0].Value = "thirdLine";
                add3 = cmdR.ExecuteScalar().ToString(); cmdR.Parameters[0].Value = "thirdLine";
                bool printAllLines = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;

                // Letter page size with margins of 50 on the left, right and bottom, and 80 on the
                // top.
                Document pdfDoc = new Document(PageSize.LETTER, 50f, 50f, 80f, 50f);
                PdfWriter writer = PdfWriter.GetInstance(pdfDoc, new FileStream(printingMedia + "Doc1.pdf", FileMode.Create));
                writer.ViewerPreferences = PdfWriter.PageModeUseOutlines;

                // The page event object is attached before the document is opened, so it applies
                // from the first page.
                TwoColumnHeaderFooter t = new TwoColumnHeaderFooter();
                writer.PageEvent = t;

                pdfDoc.Open();
                iTextSharp.text.Font _standardFontTitle = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
                iTextSharp.text.Font _standardFontSubTitle = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.NORMAL);
                iTextSharp.text.Font _standardFontSubTitle2 = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
                iTextSharp.text.Font _standardFontHeading = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
                iTextSharp.text.Font _standardFontContent = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL);

                // An eight-column title table holds the company name, second line, report title
                // and caption, each spanning the full width and centred.
                PdfPTable PdfTable = new PdfPTable(8);
                PdfTable.WidthPercentage = 100;


                PdfPCell PdfPCell = new PdfPCell();
                PdfPCell = new PdfPCell(new Phrase(companyName, _standardFontTitle));
                PdfPCell.BorderWidth = 0;
                PdfPCell.Colspan = 8;
                PdfPCell.HorizontalAlignment = 1;
                PdfTable.AddCell(PdfPCell);

                PdfPCell = new PdfPCell(new Phrase(add2, _standardFontContent));
                PdfPCell.BorderWidth = 0;
                PdfPCell.Colspan = 8;
                PdfPCell.HorizontalAlignment = 1;
                PdfTable.AddCell(PdfPCell);

                PdfPCell = new PdfPCell(new Phrase("FEE REMITTANCE-CUM-PENDING LIST", _standardFontTitle));
                PdfPCell.BorderWidth = 0;
                PdfPCell.Colspan = 8;
                PdfPCell.HorizontalAlignment = 1;
                PdfTable.AddCell(PdfPCell);

                PdfPCell = new PdfPCell(new Phrase(txtCaption.Text, _standardFontHeading));
                PdfPCell.BorderWidth = 0;
                PdfPCell.Colspan = 8;
                PdfPCell.HorizontalAlignment = 1;
                PdfTable.AddCell(PdfPCell);

                // This cell has no colspan, so it takes a single column of the eight.
                PdfPCell = new PdfPCell(new Phrase("\n", _standardFontContent));
                PdfPCell.BorderWidth = 0;

                PdfTable.AddCell(PdfPCell);
                pdfDoc.Add(PdfTable);
                //FONT====================
                PdfTable = new PdfPTable(7);
                PdfTable.WidthPercentage = 100;
                // The first row, the grey headings, repeats on every page of the list.
                PdfTable.HeaderRows = 1;

                // The widths are relative. The name column is the widest unless mobile numbers are
                // printed.
                float[] widths = new float[] { .75f, 2.00f, 5.75f, 2.25f, 2.25f, 2.25f, 2.25f };
                string[] heading = new string[] { "S#", usrNo, "Name of Student", "Total Due", "Paid", "Less", "Balance" };
                // With mobile numbers shown, column 1 becomes the wide name column and column 2
                // the mobile number, and the user-number column is dropped. Each row then fills
                // its cells to match.
                if (chkShowMobile.Checked)
                {
                    widths[1] = 6;
                    heading[1] = "Name of Student";
                    widths[2] = 2;
                    heading[2] = "Mobile#";
                }


                PdfTable.SetWidths(widths);
                PdfTable.SpacingBefore = 4;
                for (int j = 0; j < 7; j++)
                {
                    PdfPCell = new PdfPCell(new Phrase(heading[j]));
                    PdfPCell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    PdfPCell.HorizontalAlignment = 1;
                    PdfTable.AddCell(PdfPCell);
                }
                DataGridViewRow r;
                // Prints every grid row except the last, in the order shown, using the already
                // formatted cell text.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];

                    PdfPCell = new PdfPCell(new Phrase(r.Cells[cn].Value.ToString(), _standardFontContent));
                    PdfPCell.HorizontalAlignment = 1;
                    PdfTable.AddCell(PdfPCell);
                    if (!chkShowMobile.Checked)
                    {
                        PdfPCell = new PdfPCell(new Phrase(r.Cells[un].Value.ToString(), _standardFontContent));
                        PdfPCell.HorizontalAlignment = 1;
                        PdfTable.AddCell(PdfPCell);

                        PdfPCell = new PdfPCell(new Phrase(r.Cells[st].Value.ToString(), _standardFontContent));
                        PdfPCell.HorizontalAlignment = 0;
                        PdfTable.AddCell(PdfPCell);
                    }
                    else
                    {
                        PdfPCell = new PdfPCell(new Phrase(r.Cells[st].Value.ToString(), _standardFontContent));
                        PdfPCell.HorizontalAlignment = 0;
                        PdfTable.AddCell(PdfPCell);

                        PdfPCell = new PdfPCell(new Phrase(r.Cells[ph].Value.ToString(), _standardFontContent));
                        PdfPCell.HorizontalAlignment = 1;
                        PdfTable.AddCell(PdfPCell);
                    }

                    PdfPCell = new PdfPCell(new Phrase(r.Cells[td].Value.ToString(), _standardFontContent));
                    PdfPCell.HorizontalAlignment = 2;
                    PdfTable.AddCell(PdfPCell);
                    PdfPCell = new PdfPCell(new Phrase(r.Cells[tp].Value.ToString(), _standardFontContent));
                    PdfPCell.HorizontalAlignment = 2;
                    PdfTable.AddCell(PdfPCell);
                    PdfPCell = new PdfPCell(new Phrase(r.Cells[dc].Value.ToString(), _standardFontContent));
                    PdfPCell.HorizontalAlignment = 2;
                    PdfTable.AddCell(PdfPCell);
                    PdfPCell = new PdfPCell(new Phrase(r.Cells[bc].Value.ToString(), _standardFontContent));
                    PdfPCell.HorizontalAlignment = 2;
                    PdfTable.AddCell(PdfPCell);
                }

                // The label spans the first three columns, so the four totals line up under due,
                // paid, less and balance.
                PdfPCell = new PdfPCell(new Phrase("GRAND TOTAL", _standardFontContent));
                PdfPCell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                PdfPCell.Colspan = 3;
                PdfPCell.HorizontalAlignment = 1;
                PdfTable.AddCell(PdfPCell);


                // The totals come from the g12 header strings that the search wrote.
                PdfPCell = new PdfPCell(new Phrase(g12.Columns[td].HeaderText, _standardFontContent));
                PdfPCell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                PdfPCell.HorizontalAlignment = 2;
                PdfTable.AddCell(PdfPCell);

                PdfPCell = new PdfPCell(new Phrase(g12.Columns[tp].HeaderText, _standardFontContent));
                PdfPCell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                PdfPCell.HorizontalAlignment = 2;
                PdfTable.AddCell(PdfPCell);

                PdfPCell = new PdfPCell(new Phrase(g12.Columns[dc].HeaderText, _standardFontContent));
                PdfPCell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                PdfPCell.HorizontalAlignment = 2;
                PdfTable.AddCell(PdfPCell);

                PdfPCell = new PdfPCell(new Phrase(g12.Columns[bc].HeaderText, _standardFontContent));
                PdfPCell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                PdfPCell.HorizontalAlignment = 2;
                PdfTable.AddCell(PdfPCell);

                pdfDoc.Add(PdfTable);
                pdfDoc.Add(new Paragraph("\r\n"));
                pdfDoc.Close();
                // Opens the finished PDF with whatever program the system uses for that file type.
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(printingMedia + "Doc1.pdf");
                p.StartInfo = info;
                p.Start();
            }
            catch (Exception ex)
            {
                // The error is matched by its text. A locked Doc1.pdf asks the user to close it,
                // and an access error asks for a different printing-media drive.
                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            try
            {
                DivisionAllotment f = new DivisionAllotment();
                // Passes the semester, batch, course and the first row's user number. With an
                // empty grid this throws, and the exception is discarded.
                f.Tag = "feePendingList;" + cmbSemester.Text + ";" + cmbBatch.Text + ";" + cmbCourse.Text + ";" + g1.Rows[0].Cells[un].Value.ToString();
                f.ShowDialog();
            }
            catch (Exception ex) { }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help text reuses the form's own label captions with their '*' markers removed.
            string help = "(I)How to get Fee Pending list of a " + lblDivision.Text.Replace("*", "") + " ?" +
                          "\n\ni. Select " + lblSemester.Text.Replace("*", "") + " ," +
                lblDivision.Text.Replace("*", "") + "  ->> Click Search";
            MessageBox.Show(help, "Help?", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
