/*
 * Exports two fee-pending reports to Excel from on-screen grids, carries outstanding balances into
 * each student's opening-balance row in studentObSub, and lets users list and edit those balances
 * for a course, batch, semester and optional division. Both export handlers build the same sheet:
 * company lines and the caption in rows 1 to 5, column headers in row 7, data from row 8, with the
 * last written row restyled. The sheet is saved to the printingMedia folder and opened there. The
 * search handler fills g5 from studentObSub with an appended total row. Clicking a row loads it
 * into the edit boxes, and btnOK5 writes the edited details and amount back to the database and to
 * that grid row. The shared commands cmdR and cmdT are reused throughout, with their parameters
 * cleared before each new query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ExcelLibrary;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Globalization;

namespace School
{
    public partial class FeePendancyList : Form
    {
        /// <summary>
        /// Writes one sheet row per source row, with nine fixed cells taken from the column indexes
        /// cn2, st2, yd2, tp2, td2, dc2, fp2, ap2 and df2. Any failure before the save is reported
        /// by the outer catch, and no file is written.
        /// </summary>
        private void btnExcel2_Click(object sender, EventArgs e)
        {
            // u is the number of source rows to write and w is the number of columns styled in the
            // heading rows; j walks source rows and k walks sheet rows.
            int j = 0, i = 0, k = 0, u = 0, w = 0;
            string r = "", path = "", cn = "", l2 = "", l3 = "", txt = "";
            ExcelDocument workbook = new ExcelDocument();
            DataGridViewRow currentRow;
            Font f1 = new Font("Verdana", 14, FontStyle.Bold);
            Font f2 = new Font("Arial", 12, FontStyle.Bold);
            Font f3 = new Font("Arial", 10, FontStyle.Bold);
            try
            {
                txt = txtCaption2.Text;
                cn = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                l2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                l3 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                path = ConfigurationManager.AppSettings["printingMedia"];
                // With a semester chosen, the rows come from g2 and the last grid row is left out.
                // Without one, they come from g23.
                if (!cmbSemester2.Text.Equals("-Select One-"))
                {
                    u = g2.RowCount - 1;
                    w = g2.ColumnCount - 3;
                }
                else
                {
                    // The row count is read from the Tag of btnSearchAll2 plus one; a missing or
                    // non-numeric Tag throws and ends in the outer catch.
                    u = int.Parse(btnSearchAll2.Tag.ToString()) + 1;
                    w = g23.ColumnCount - 3;
                }
                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                // Sheet columns 0 to 9 get fixed widths: a narrow first column, a wide second one,
                // and 120 for the seven numeric columns.
                workbook.ColumnWidth(0, 40);
                workbook.ColumnWidth(1, 300);
                workbook.ColumnWidth(2, 120);
                workbook.ColumnWidth(3, 120);
                workbook.ColumnWidth(4, 120);
                workbook.ColumnWidth(5, 120);
                workbook.ColumnWidth(6, 120);
                workbook.ColumnWidth(7, 120);
                workbook.ColumnWidth(8, 120);
                workbook.ColumnWidth(9, 120);
                // Heading rows 1 to 5 are centred in dark red across columns 0 to w-1, where w is
                // the column count minus three; for example, 12 columns gives columns 0 to 8. Rows
                // 1 and 5 use the larger Verdana font.
                for (j = 1; j <= 5; j++)
                {
                    for (i = 0; i < w; i++)
                    {
                        if (j == 1 || j == 5)
                        {
                            workbook[j, i].Font = f1;
                        }
                        else
                        {
                            workbook[j, i].Font = f2;
                        }
                        workbook[j, i].ForeColor = ExcelColor.DarkRed;
                        workbook[j, i].Alignment = ExcelLibrary.Alignment.Center;
                    }
                }
                // The company name and its two extra lines, read from companyTable, all go into
                // column 2 of rows 1 to 3.
                workbook[1, 2].Value = cn;
                workbook[2, 2].Value = l2;
                workbook[3, 2].Value = l3;
                // Row 4 is left blank as a spacer, and row 5 carries the caption typed by the
                // user.
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = f2;
                workbook.WriteCell(5, 2, txt);
                // Header row 7 takes the header texts of g2 from index cn2 to df2, each shifted
                // one sheet column left; grid column 3, for example, lands in sheet column 2.
                for (i = cn2; i <= df2; i++)
                {
                    workbook[7, i - 1].Value = g2.Columns[i].HeaderText;
                    workbook[7, i - 1].Font = f3;
                }
                // Data starts at sheet row 8, one row below the headers.
                j = 0; k = 8;
                while (j < u)
                {
                    // The same semester test that set u picks the source for each row, so the
                    // count and the rows come from the same place.
                    if (!cmbSemester2.Text.Equals("-Select One-"))
                    {
                        currentRow = (DataGridViewRow)g2.Rows[j];
                    }
                    else
                    {
                        currentRow = (DataGridViewRow)g23.Rows[j];
                    }
                    // Every cell is copied as text first, and a cell with a null Value throws
                    // here.
                    workbook[k, 0].Value = currentRow.Cells[cn2].Value.ToString();
                    workbook[k, 1].Value = currentRow.Cells[st2].Value.ToString();
                    workbook[k, 2].Value = currentRow.Cells[yd2].Value.ToString();
                    workbook[k, 3].Value = currentRow.Cells[tp2].Value.ToString();
                    workbook[k, 4].Value = currentRow.Cells[td2].Value.ToString();
                    workbook[k, 5].Value = currentRow.Cells[dc2].Value.ToString();
                    workbook[k, 6].Value = currentRow.Cells[fp2].Value.ToString();
                    workbook[k, 7].Value = currentRow.Cells[ap2].Value.ToString();
                    workbook[k, 8].Value = currentRow.Cells[df2].Value.ToString();
                    // Columns 2 to 8 are parsed back to float so Excel stores numbers rather than
                    // text; "1250" becomes 1250, shown as 1250.00. Text that does not parse throws
                    // and stops the export.
                    for (i = 2; i <= 8; i++)
                    {
                        workbook[k, i].Alignment = ExcelLibrary.Alignment.Right;
                        workbook[k, i].Value = float.Parse(workbook[k, i].Value.ToString());
                        workbook[k, i].Format = "0.00";
                    }
                    j++; k++;
                }
                // After the loop, k is one past the last written row, so k-1 is the final data
                // row, and its columns 1 to w get the heading font and colour. If u is 0, k-1 is 7
                // and the header row is restyled instead.
                for (i = 1; i <= w; i++)
                {
                    workbook[k - 1, i].Font = f2;
                    workbook[k - 1, i].ForeColor = ExcelColor.DarkRed;
                }
                // File errors get their own catch, so drive problems show a dedicated message
                // rather than the generic one.
                try
                {
                    // FileMode.Create overwrites any earlier report of this name. The path setting
                    // is joined with no separator, so it must end with one for the file to go
                    // inside that folder.
                    FileStream f = new FileStream(path + "feePending_Report.xls", FileMode.Create);
                    workbook.Save(f);
                    f.Close();
                    // Starting a process on the file path relies on the shell opening the .xls
                    // file with its associated program.
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo info = new ProcessStartInfo(path + "feePending_Report.xls");
                    p.StartInfo = info;
                    p.Start();
                }
                catch (Exception ee)
                {
                    r = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // If the exception text mentions "privilege", only the drive hint is shown;
                    // otherwise the message is shown together with the configured path.
                    MessageBox.Show(ee.ToString().Contains("privilege") ? r : ee.Message.ToString() + " " + path + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception err)
            {
                // The generic error shows the exception's Message and Source.
                string err1 = "Error: ";
                err1 += err.Message;
                err1 += " Line: ";
                err1 += err.Source;
                MessageBox.Show(err1, "Error");
            }
        }

        /// <summary>
        /// Builds the same sheet as btnExcel2_Click from g3 or g33, but copies every column from
        /// yd3 to df3 in a loop instead of a fixed nine.
        /// </summary>
        private void btnExcel3_Click(object sender, EventArgs e)
        {
            int j = 0, i = 0, k = 0, u = 0, w = 0;
            string r = "", path = "", cn = "", l2 = "", l3 = "", txt = "";
            ExcelDocument workbook = new ExcelDocument();
            DataGridViewRow currentRow;
            Font f1 = new Font("Verdana", 14, FontStyle.Bold);
            Font f2 = new Font("Arial", 12, FontStyle.Bold);
            Font f3 = new Font("Arial", 10, FontStyle.Bold);

            try
            {
                txt = txtCaption3.Text;
                cn = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                l2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                l3 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                path = ConfigurationManager.AppSettings["printingMedia"];
                if (!cmbSemester3.Text.Equals("-Select One-"))
                {
                    u = g3.RowCount - 1;
                    w = g3.ColumnCount - 3;
                }
                else
                {
                    // As in the other export, a Tag that is not a number makes int.Parse throw
                    // before anything is written.
                    u = int.Parse(btnSearchAll3.Tag.ToString()) + 1;
                    w = g33.ColumnCount - 3;
                }
                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook.ColumnWidth(0, 40);
                workbook.ColumnWidth(1, 300);
                // Numeric columns from yd3 to df3 land one sheet column left. Those whose grid
                // index falls between m4 and m3 inclusive get width 90, and the rest get 120.
                for (i = yd3; i <= df3; i++)
                {
                    if (i >= m4 && i <= m3)
                    {
                        workbook.ColumnWidth(i - 1, 90);
                    }
                    else
                    {
                        workbook.ColumnWidth(i - 1, 120);
                    }
                }
                for (j = 1; j <= 5; j++)
                {
                    for (i = 0; i < w; i++)
                    {
                        if (j == 1 || j == 5)
                        {
                            workbook[j, i].Font = f1;
                        }
                        else
                        {
                            workbook[j, i].Font = f2;
                        }
                        workbook[j, i].ForeColor = ExcelColor.DarkRed;
                        workbook[j, i].Alignment = ExcelLibrary.Alignment.Center;
                    }
                }
                workbook[1, 2].Value = cn;
                workbook[2, 2].Value = l2;
                workbook[3, 2].Value = l3;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = f2;
                workbook.WriteCell(5, 2, txt);
                // Header texts always come from g3, even when the data rows come from g33.
                for (i = cn3; i <= df3; i++)
                {
                    workbook[7, i - 1].Value = g3.Columns[i].HeaderText;
                    workbook[7, i - 1].Font = f3;
                }
                j = 0; k = 8;
                while (j < u)
                {
                    if (!cmbSemester3.Text.Equals("-Select One-"))
                    {
                        currentRow = (DataGridViewRow)g3.Rows[j];
                    }
                    else
                    {
                        currentRow = (DataGridViewRow)g33.Rows[j];
                    }
                    // Only the first two cells are copied as text; every column from yd3 on is
                    // parsed to float and formatted to two decimals.
                    workbook[k, 0].Value = currentRow.Cells[cn3].Value.ToString();
                    workbook[k, 1].Value = currentRow.Cells[st3].Value.ToString();
                    for (i = yd3; i <= df3; i++)
                    {
                        workbook[k, i - 1].Alignment = ExcelLibrary.Alignment.Right;
                        // A blank or non-numeric amount cell makes float.Parse throw, which the
                        // outer catch reports, and no file is saved.
                        workbook[k, i - 1].Value = float.Parse(currentRow.Cells[i].Value.ToString());
                        workbook[k, i - 1].Format = "0.00";
                    }
                    j++; k++;
                }
                for (i = 1; i <= w; i++)
                {
                    workbook[k - 1, i].Font = f2;
                    workbook[k - 1, i].ForeColor = ExcelColor.DarkRed;
                }
                try
                {
                    FileStream f = new FileStream(path + "feePending_Report.xls", FileMode.Create);
                    workbook.Save(f);
                    f.Close();
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo info = new ProcessStartInfo(path + "feePending_Report.xls");
                    p.StartInfo = info;
                    p.Start();
                }
                catch (Exception ee)
                {
                    r = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ee.ToString().Contains("privilege") ? r : ee.Message.ToString() + " " + path + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception err)
            {
                string err1 = "Error: ";
                err1 += err.Message;
                err1 += " Line: ";
                err1 += err.Source;
                MessageBox.Show(err1, "Error");
            }
        }

        /// <summary>
        /// Keeps the heading label in step with the picked date.
        /// </summary>
        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            lblDate.Text = "Fee Pending List as on: " + dtpDate.Text;
        }

        /// <summary>
        /// Copies every positive balance in g1 into the matching student's studentObSub row, after
        /// two confirmation prompts.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            string d = "", amt = "0", s1 = "Year End Processing Only";
            int i = 0, t = 0;
            DataGridViewRow currentRow = null;
            List<DataGridViewRow> rows = new List<DataGridViewRow>();

            // The timestamp id is taken once, so every row updated in this run shares the same
            // lmyDateId.
            string cm = CModule.dateTimeId();
            if (MessageBox.Show(s1 + "\nAre you Absolutely Sure to Save?", "[Transfer O/s Balance to Next Academeic Year!!!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                && MessageBox.Show(s1 + "\nAre you Firm & Absolutely Sure to Save?", "[Transfer O/s Balance to Next Academeic Year!!!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // The last row of g1 is skipped. A blank balance cell counts as 0, so it is
                    // never carried forward.
                    for (i = 0; i < g1.RowCount - 1; i++)
                    {
                        currentRow = (DataGridViewRow)g1.Rows[i];
                        amt = currentRow.Cells[bc].Value.ToString().Equals("") ? "0" : currentRow.Cells[bc].Value.ToString();
                        // Rows are collected before any update runs, so a non-numeric balance
                        // throws here before any database change.
                        if (float.Parse(amt) > 0) 
                        {
                            rows.Add(currentRow);
                            t++;
                        }
                    }
                    if (rows.Count > 0)
                    {
                        // Each update sets both the original and the edited particulars and amount
                        // to the same values and resets paid to 'N'. A student with no
                        // studentObSub row is still counted in t, but nothing is changed for them.
                        foreach (DataGridViewRow row in rows)
                        {
                            // The new particulars take the text of column de with "In Previous
                            // Year " in front.
                            d = "In Previous Year " + row.Cells[de].Value.ToString();
                            cmdT.CommandText = "update studentObSub set particulars=@pDetails,amount=@pAmount,particulars2=@pDetails,amount2=@pAmount,paid='N',lmyUserId=@pUserId,lmyDateId=@pDateId where studId=@pStudId";
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.AddWithValue("@pDetails", d);
                            cmdT.Parameters.AddWithValue("@pAmount", row.Cells[bc].Value.ToString());
                            cmdT.Parameters.AddWithValue("@pUserId", DbModule.loginUserId);
                            cmdT.Parameters.AddWithValue("@pDateId", cm);
                            cmdT.Parameters.AddWithValue("@pStudId", row.Cells[si].Value.ToString());
                            // No transaction is shown, so if one update fails, the rows already
                            // updated stay updated and the catch reports the error.
                            cmdT.ExecuteNonQuery();
                        }
                        // Clears the parameters so the next user of cmdT starts empty.
                        cmdT.Parameters.Clear();
                        MessageBox.Show("OK.. \n[" + t.ToString() + " O/s Balance Entries Transferred to Next Year]");
                    }
                    else
                    {
                        MessageBox.Show("No O/s Balance Entries Found..");
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Refills the division list for the chosen semester. It does nothing while the placeholder
        /// is shown or while searchActive is set.
        /// </summary>
        private void cmbSemester5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader rsti;
            int smi = 0;
            string course = "", batchName = "";
            if (!cmbSemester5.Text.Equals("-Select One-") && !searchActive)
            {
                try
                {
                    // When the semester combo itself fires and oneto1SemesterToCourse is set, the
                    // semester name alone gives the batch, the course and the smId. Every other
                    // caller takes the three-field lookup.
                    if (sender == cmbSemester5 && oneto1SemesterToCourse)
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;
                        rsti = cmdR.ExecuteReader();
                        if (rsti.Read())
                        {
                            batchName = rsti["batchName"].ToString();
                            course = rsti["course"].ToString();
                            // A null smId, or no returned row, leaves smi at 0, and the division
                            // list is then left untouched.
                            smi = rsti["smId"] != System.DBNull.Value ? int.Parse(rsti["smId"].ToString()) : 0;
                        }
                        rsti.Close();
                        // Setting the batch and course texts can raise their change events, which
                        // call back into this method. The flag makes those calls return at once
                        // instead of looking up the semester again.
                        searchActive = true;
                        cmbBatch5.Text = batchName;
                        cmbCourse5.Text = course;
                        searchActive = false;
                    }
                    else
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse5.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch5.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;
                        // If no semester matches, ExecuteScalar returns null and ToString throws,
                        // and the catch shows the error.
                        smi = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    if (smi > 0)
                    {
                        cmbDivision5.Items.Clear();
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smi;
                        rsti = cmdR.ExecuteReader();
                        while (rsti.Read())
                        {
                            cmbDivision5.Items.Add(rsti["division"].ToString());
                        }
                        rsti.Close();
                        // A single division is selected automatically. Otherwise the placeholder
                        // is added and shown, so searching does not filter by division.
                        if (cmbDivision5.Items.Count == 1)
                        {
                            cmbDivision5.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbDivision5.Items.Add("-Select One-");
                            cmbDivision5.Text = "-Select One-";
                        }
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message.ToString());
                }
            }
        }

        private void cmbBatch5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sends the batch change through the semester handler; because the sender is not
            // cmbSemester5, it uses the three-field lookup.
            cmbSemester5_SelectedIndexChanged(sender, e);
        }

        private void btnBatchSearch5_Click(object sender, EventArgs e)
        {
            // The search button reuses the semester handler in the same way, with the three-field
            // lookup.
            cmbSemester5_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Loads the opening-balance rows for one semester, and optionally one division, into g5,
        /// then adds a styled total row.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            string smi = "", divi = "", divId = "", whrey = "";
            // The SQL cast keeps 2 decimals when fmtStr is "{0:0.00}" and 3 for any other format,
            // so query values match what is displayed.
            string fdg = fmtStr == "{0:0.00}" ? "2" : "3";
            SqlDataAdapter cmd1 = new SqlDataAdapter();
            DataSet ds1 = new DataSet();
            DataRow currentRow;
            int i = 0;
            float t1 = 0, t2 = 0;

            try
            {
                cmdR.CommandText = "select_smId_on_course_batchName_semName";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse5.Text;
                cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch5.Text;
                cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester5.Text;
                smi = cmdR.ExecuteScalar().ToString();
                // A division id is looked up, and its filter added, only when a real division is
                // selected.
                if (!cmbDivision5.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_divisionId_on_division";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision5.Text;
                    divId = cmdR.ExecuteScalar().ToString();
                    divi = " and am.divisionId=@pDivisionId";
                }
                // Only the decimal count and the optional division clause are joined into the
                // text; every value is sent as a parameter. The inner joins keep only students
                // that have a studentObSub row.
                whrey = "select am.studId,am.classNo 'C#',usrNo+', '+student 'Name',d.Division,particulars 'Original Details',CAST(amount AS DECIMAL(9," + fdg + ")) 'Original Amount',particulars2 'Edited Details',CAST(amount2 AS DECIMAL(9," + fdg + "))  'Edited Amount',paid 'Settled' from admissionMaster am join studentmaster sm on am.studId=sm.studId join divisions d on am.divisionId=d.divisionId join studentObSub ob on am.studId=ob.studId where am.smId=@pSmId" + divi + " ORDER BY am.classNo";
                cmdT.CommandText = whrey;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pSmId", smi);
                if (!divi.Equals(""))
                {
                    cmdT.Parameters.AddWithValue("@pDivisionId", divId);
                }
                cmd1.SelectCommand = cmdT;
                cmd1.Fill(ds1);
                cmdT.Parameters.Clear();
                // Sums the original amount (oa5) and edited amount (ea5) columns. A null amount
                // becomes an empty string, and float.Parse then throws.
                for (i = 0; i < ds1.Tables[0].Rows.Count; i++)
                {
                    currentRow = (DataRow)ds1.Tables[0].Rows[i];
                    t1 += float.Parse(currentRow[oa5].ToString());
                    t2 += float.Parse(currentRow[ea5].ToString());
                }
                // The total row is a string array as wide as the table, filled only at the name
                // and the two amount columns.
                string[] SelVars = new string[ds1.Tables[0].Columns.Count];
                SelVars[st5] = "T O T A L";
                // Totals use the shared format; for example, 1500.5 with "{0:0.00}" becomes
                // "1500.50".
                SelVars[oa5] = string.Format(fmtStr, t1);
                SelVars[ea5] = string.Format(fmtStr, t2);
                ds1.Tables[0].Rows.Add((object[])SelVars);
                g5.DataSource = ds1.Tables[0];
                // The hidden column sd5 still holds studId, which btnOK5 reads when saving.
                g5.Columns[sd5].Visible = false;
                // Widths are whole-number percentages of the tab width; a width of 1000 gives the
                // name column 150 and each details column 200.
                int w = tabMain5.Width;
                g5.Columns[st5].Width = w * 15 / 100;
                g5.Columns[od5].Width = w * 20 / 100;
                g5.Columns[ed5].Width = w * 20 / 100;
                g5.Columns[cn5].Width = w * 5 / 100; g5.Columns[cn5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[oa5].Width = w * 9 / 100; g5.Columns[oa5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g5.Columns[ea5].Width = w * 9 / 100; g5.Columns[ea5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g5.Columns[pd5].Width = w * 6 / 100; g5.Columns[pd5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // After the summing loop, i equals the number of data rows, which is the index of
                // the appended total row; with 3 students, i is 3. Only that row is made taller,
                // red and bold.
                g5.Rows[i].MinimumHeight = 30;
                g5.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                g5.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
            }
        }

        /// <summary>
        /// Loads the current row into the edit boxes and stores the row in lblStudent5.Tag for
        /// btnOK5. The last grid row and rows already settled ("Y") are not loaded.
        /// </summary>
        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g5.RowCount - 1 && !g5.CurrentRow.Cells[pd5].Value.ToString().Equals("Y"))
                {
                    lblStudent5.Text = g5.CurrentRow.Cells[st5].Value.ToString();
                    lblStudent5.Tag = g5.CurrentRow;
                    txtDetails5.Text = g5.CurrentRow.Cells[od5].Value.ToString();
                    txtDetails52.Text = g5.CurrentRow.Cells[ed5].Value.ToString();
                    txtAmount5.Text = g5.CurrentRow.Cells[oa5].Value.ToString();
                    txtAmount52.Text = g5.CurrentRow.Cells[ea5].Value.ToString();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
            }
        }

        /// <summary>
        /// A zero amount is cleared on entry so typing starts empty. Text that does not parse shows
        /// an error instead.
        /// </summary>
        private void txtAmount52_Enter(object sender, EventArgs e)
        {
            try
            {
                if (float.Parse(txtAmount52.Text) == 0)
                {
                    txtAmount52.Text = "";
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
            }
        }

        /// <summary>
        /// Allows digits, backspace (code 8) and a single decimal point; once "12.5" is in the box,
        /// a second "." is rejected.
        /// </summary>
        private void txtAmount52_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((!(char.IsDigit(e.KeyChar))) && (Convert.ToInt32(e.KeyChar) != 8) && Convert.ToString(e.KeyChar) != ".")
                {
                    e.Handled = true;
                }
                else if (txtAmount52.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                {
                    e.Handled = true;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
            }
        }

        /// <summary>
        /// Reformats the amount with the shared format when the box loses focus, so an empty box
        /// becomes 0 in that format, for example "0.00".
        /// </summary>
        private void txtAmount52_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtAmount52.Text.Equals(""))
                {
                    txtAmount52.Text = string.Format(fmtStr, 0);
                }
                else
                {
                    txtAmount52.Text = string.Format(fmtStr, float.Parse(txtAmount52.Text));
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
            }
        }

        private void btnOK5_Click(object sender, EventArgs e)
        {
            string d = "";
            string cm = CModule.dateTimeId();
            // Uses the row stored by the last load. Before any load, the Tag is null and the
            // selected row is used.
            DataGridViewRow row = (DataGridViewRow)lblStudent5.Tag ?? g5.CurrentRow;
            try
            {
                // Only the edited columns change; the original particulars and amount stay as they
                // were carried forward.
                d = "update studentObSub set particulars2=@pDetails,amount2=@pAmount,lmyUserId=@pUserId,lmyDateId=@pDateId where studId=@pStudId;";
                cmdT.CommandText = d;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pDetails", txtDetails52.Text);
                // The amount is sent as the formatted text from the box.
                cmdT.Parameters.AddWithValue("@pAmount", txtAmount52.Text);
                cmdT.Parameters.AddWithValue("@pUserId", DbModule.loginUserId);
                cmdT.Parameters.AddWithValue("@pDateId", cm);
                // The student id comes from the hidden first column of the row last loaded into
                // the fields (the selected row until one is loaded); clicking a settled or the
                // total row loads nothing, so the fields' student is still the one saved.
                cmdT.Parameters.AddWithValue("@pStudId", row.Cells[sd5].Value.ToString());
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                // The grid row is updated in place so no reload is needed; the total row is not
                // recalculated here.
                row.Cells[ed5].Value = txtDetails52.Text;
                row.Cells[ea5].Value = txtAmount52.Text;
                MessageBox.Show("OK..");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
            }
        }
    }
}
