/*
 * Exports a grid to an Excel sheet, keeps the course, batch, semester and division boxes in step,
 * and builds the pending-fee list. Choosing a semester resolves its semester id (smId) through
 * stored procedures on cmdR and refills the divisions. btnSearchAll2_Click reads those box texts
 * and queries each student's payments per fee type through cmdT. It then asks cmdR for every fee's
 * instalment dues and adds year total, due, paid, discount, fine, advance and pending into g2.
 * With only a year chosen, per-class subtotals go into g23, which replaces g2 in the tab layout
 * until a class search swaps g2 back; the handlers clear cmdR's parameters before each use and
 * close each reader before the next command.
 */
using System;
using System.IO;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;

namespace School
{
    public partial class FeePendancyList : System.Windows.Forms.Form
    {
        private void cmbFeeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bus number box is enabled only while the fee type text contains "Van" or "Bus";
            // the match is case-sensitive.
            cmbBusNo.Enabled = (cmbFeeType.Text.Contains("Van") || cmbFeeType.Text.Contains("Bus")) ? true : false;
        }

        /// <summary>
        /// Maps a date's month to the van instalment number due: May and June both give 1, then one
        /// more per month up to 10 in March. April is the one month not listed, so it keeps the
        /// starting value 10. Example: a date in October gives 5. btnSearchAll2_Click uses this for
        /// fee type 4 with a 10-instalment year.
        /// </summary>
        private int getVanCurrentInstalment(DateTime d)
        {
            int retInstalment = 10;
            try
            {
                switch (d.Month)
                {
                    case 5: retInstalment = 1; break;
                    case 6: retInstalment = 1; break;
                    case 7: retInstalment = 2; break;
                    case 8: retInstalment = 3; break;
                    case 9: retInstalment = 4; break;
                    case 10: retInstalment = 5; break;
                    case 11: retInstalment = 6; break;
                    case 12: retInstalment = 7; break;
                    case 1: retInstalment = 8; break;
                    case 2: retInstalment = 9; break;
                    case 3: retInstalment = 10; break;
                }
            }
            catch (Exception) { }
            return (retInstalment);
        }

        /// <summary>
        /// Writes the rows of g1 to an .xls file in the configured printing-media folder and opens
        /// it with the program the shell associates with .xls files.
        /// </summary>
        private void btnExecel_Click(object sender, EventArgs e)
        {
            int m = 0, k = 0, row = 0, n = 0, j = 0;
            string q = "", pm = "", syou = "", syc1 = "", syc2 = "", syc3 = "";
            ExcelLibrary.ExcelDocument excelDoc = new ExcelLibrary.ExcelDocument();
            DataGridViewRow er;
            System.Drawing.Font Verdana = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            System.Drawing.Font Arial = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font ArialS = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
            System.IO.FileStream fs;
            Process process;
            System.Diagnostics.ProcessStartInfo pi;

            try
            {
                syc3 = txtCaption.Text;
                // The three heading lines come from companyTable rows picked by fentry; txtCaption
                // supplies the title written on sheet row 5.
                syou = School.DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                syc1 = School.DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                syc2 = School.DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                
                // printingMedia is joined straight onto the file name, so the setting must end
                // with a path separator.
                pm = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                // n stops one short of RowCount, so the grid's final row is not exported as
                // student data.
                n = this.g1.RowCount - 1;
                j = this.g1.ColumnCount;
                // The form must sit in a MainForm parent, whose first status strip item becomes
                // the workbook's user name; otherwise the cast fails and the outer handler shows
                // the error.
                excelDoc.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                excelDoc.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                // Widths for the seven exported columns, from index 0 (serial number) to 6 (SMS
                // date).
                excelDoc.ColumnWidth(0, 40);
                excelDoc.ColumnWidth(1, 80);
                excelDoc.ColumnWidth(2, 250);
                excelDoc.ColumnWidth(3, 120);
                excelDoc.ColumnWidth(4, 120);
                excelDoc.ColumnWidth(5, 120);
                excelDoc.ColumnWidth(6, 150);
                // Sheet rows 1 to 5 get dark-red centred heading style across as many columns as
                // the grid has, rows 1 and 5 in the larger Verdana font.
                for (int x = 1; x <= 5; x++)
                {
                    for (m = 0; m < j; m++)
                    {
                        if (x == 1 || x == 5) { excelDoc[x, m].Font = Verdana; } else { excelDoc[x, m].Font = Arial; }
                        excelDoc[x, m].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        excelDoc[x, m].Alignment = ExcelLibrary.Alignment.MiddelCenter;
                    }
                }
                excelDoc[1, 2].Value = syou;
                excelDoc[2, 2].Value = syc1;
                excelDoc[3, 2].Value = syc2;
                // Row 4 stays blank as a spacer between the address lines and the report title.
                excelDoc.WriteCell(4, 2, "");
                excelDoc[5, 2].Font = Arial;
                excelDoc.WriteCell(5, 2, syc3);
                // Row 7 holds the column titles and data starts at row 8, so grid row k lands on
                // sheet row k + 8.
                excelDoc[7, 0].Value = "S#";
                excelDoc[7, 1].Value = "Admn No";
                excelDoc[7, 2].Value = "Name of Student";
                excelDoc[7, 3].Value = "Total Due";
                excelDoc[7, 4].Value = "Total Paid";
                excelDoc[7, 5].Value = "Balance";
                excelDoc[7, 6].Value = "SMS Sent On";
                for (m = 1; m <= 7; m++) { excelDoc[7, m - 1].Font = ArialS; }
                // Each exported row gets a 1-based serial number; every exported cell must hold a
                // non-null value, since each one is converted with ToString.
                for (k = 0; k < n; k++)
                {
                    er = g1.Rows[k];
                    excelDoc[k + 8, 0].Value = (k + 1).ToString();
                    excelDoc[k + 8, 1].Value = er.Cells[un].Value.ToString();
                    excelDoc[k + 8, 2].Value = er.Cells[st].Value.ToString();
                    excelDoc[k + 8, 3].Value = er.Cells[td].Value.ToString();
                    excelDoc[k + 8, 4].Value = er.Cells[tp].Value.ToString();
                    excelDoc[k + 8, 5].Value = er.Cells[bc].Value.ToString();
                    excelDoc[k + 8, 6].Value = er.Cells[ss].Value.ToString();
                }
                // After the loop k equals n, so the grand total goes on the row just below the
                // last student; its amounts are the header texts of g12's matching columns.
                excelDoc[k + 8, 2].Value = "GRAND TOTAL";
                excelDoc[k + 8, 3].Value = g12.Columns[td].HeaderText;
                excelDoc[k + 8, 4].Value = g12.Columns[tp].HeaderText;
                excelDoc[k + 8, 5].Value = g12.Columns[bc].HeaderText;
                for (int x = 2; x <= 5; x++)
                {
                    excelDoc[k + 8, x].Font = Arial;
                    excelDoc[k + 8, x].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                }

                // Right alignment covers the three amount columns from sheet row 0 through the
                // total row. Example: with 20 students the total sits on row 28, so rows 0 to 28
                // are aligned.
                int lastRow = k + 8;
                for (k = 0; k <= lastRow; k++)
                {
                    for (m = 3; m <= 5; m++)
                    { excelDoc[k, m].Alignment = ExcelLibrary.Alignment.TopRight; }
                }
                try
                {
                    // FileMode.Create overwrites an earlier report of the same name; the stream is
                    // closed before launching so the whole sheet is on disk when the file is
                    // opened.
                    fs = new System.IO.FileStream(pm + @"feePending_Report.xls", FileMode.Create);
                    excelDoc.Save(fs);
                    fs.Close();
                    process = new System.Diagnostics.Process();
                    pi = new ProcessStartInfo(pm + @"feePending_Report.xls");
                    process.StartInfo = pi;
                    process.Start();
                }
                catch (Exception err)
                {
                    // An error whose text mentions "privilege" is taken as a write-permission
                    // failure on the folder and answered with advice to pick another drive; other
                    // errors show their message together with the folder used.
                    q = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    System.Windows.Forms.MessageBox.Show(err.ToString().Contains("privilege") ? q : err.Message.ToString() + " "+pm+" [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (System.Exception n1)
            {
                // Failures outside the save step, such as a company lookup or a cell conversion,
                // end here with the message and the exception source.
                q = "Error: ";
                q += n1.Message;
                q += " Line: ";
                q += n1.Source;
                System.Windows.Forms.MessageBox.Show(q, "Error");
            }
        }

        /// <summary>
        /// Refills the division list for the chosen semester, doing nothing for the placeholder
        /// text or while searchActive is set.
        /// </summary>
        private void cmbSemester2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader e213 = null;
            int smId = 0;
            string course = "", batch = "";
            if (!(cmbSemester2.Text.Equals("-Select One-") || searchActive))
            {
                try
                {
                    // Only a real semester selection, with semesters mapped one-to-one to courses,
                    // looks up the course and current batch from the semester name; a call from
                    // btnBatchSearch2 always takes the other branch.
                    if (sender == cmbSemester2 && oneto1SemesterToCourse)
                    {
                        this.cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        this.cmdR.Parameters.Clear(); this.cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester2.Text;
                        e213 = cmdR.ExecuteReader();
                        if (e213.Read())
                        {
                            batch = e213["batchName"].ToString();
                            course = e213["course"].ToString();
                            // A null smId leaves 0, which skips the division refill below.
                            smId = e213["smId"] != System.DBNull.Value ? int.Parse(e213["smId"].ToString()) : 0;
                        }
                        e213.Close();
                        // searchActive is raised while the batch and course texts are set, so
                        // change handlers that check it, this one included, return at once; it is
                        // cleared again right after.
                        searchActive = true; cmbBatch2.Text = batch; cmbCourse2.Text = course; searchActive = false;
                    }
                    else
                    {
                        // Otherwise the semester id is resolved from course, batch and semester
                        // together; when no row matches, the exception is swallowed below and the
                        // division list keeps its old items.
                        this.cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        this.cmdR.Parameters.Clear();
                        this.cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse2.Text;
                        this.cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch2.Text;
                        this.cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester2.Text;
                        smId = int.Parse(this.cmdR.ExecuteScalar().ToString());
                    }
                    if (smId > 0)
                    {
                        // A single division is selected at once; otherwise the placeholder is
                        // appended and shown so the user must pick one.
                        cmbDivision2.Items.Clear();
                        this.cmdR.CommandText = "select_divisions_all_on_smId";
                        this.cmdR.Parameters.Clear();
                        this.cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        e213 = cmdR.ExecuteReader();
                        while (e213.Read())
                        {
                            cmbDivision2.Items.Add(e213["division"].ToString());
                        }
                        e213.Close();
                        if (cmbDivision2.Items.Count == 1)
                        { cmbDivision2.SelectedIndex = 0; }
                        else { cmbDivision2.Items.Add("-Select One-"); cmbDivision2.Text = "-Select One-"; }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Re-runs the semester handler with the button as sender, which forces the lookup by
        /// course, batch and semester together.
        /// </summary>
        private void btnBatchSearch2_Click(object sender, EventArgs e)
        {
            cmbSemester2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Builds the pending-fee list in g2 for a class, optionally one division, or for every
        /// class of a year with per-class subtotals in g23.
        /// </summary>
        private void btnSearchAll2_Click(object sender, EventArgs e)
        {
            SqlDataAdapter s = new SqlDataAdapter();
            // Six slots per fee type, of which one is used for a single fee type and five for
            // [ALL].
            DataTable[] feeTable = new DataTable[6];
            SqlDataReader r2 = null;
            DataGridViewRow r;
            int[] ft = new int[6];
            DataItem dx = (DataItem)cmbFeeType2.SelectedItem;
            string ft2 = dx.idField.ToString();
            string[] ft3 = new string[6];
            ft[0] = int.Parse(ft2);
            ft3[0] = cmbFeeType2.Text;
            string cx0 = "", oldAdmissionFee = "0", d = dtpDate.Text;
            System.Single ptot = 0, feeDue, due = 0; bool newAdmUsr = false;
            int cc = 0, c = 0, cy1 = 0, cy2 = 0, totalFeesReturn = 1, cc51 = 0;
            int instalmentsYear = 0, instalmentsDue = 0;
            string dsmId = "0", admId = "0";
            // Holds one row per fee of the current type: fee id, then the flags for new and old
            // students; at most 20 fees fit.
            string[,] fee = new string[20, 3];
            System.Single possibleDue1 = 0, possibleDue2 = 0; string datStr = "", lastClass = "";
            System.Single prevTotalDue = 0, prevPaid = 0, prevDiscount = 0, prevFinePaid = 0;
            System.Single yearDue = 0, dueTillDate = 0, discount = 0, feePaidFine = 0;
            string smIds = "";
            System.Single totalYearDue = 0, totalDue = 0, totalFeePaid = 0, totalDiscount = 0, totalFinePaid = 0, totalExcessPaid = 0, totalPending = 0;

            // At least a semester or a year must be chosen before anything is queried.
            if (cmbSemester2.Text.Equals("-Select One-") && cmbBatch2.Text.Equals("-Select One-")) { MessageBox.Show(lblSemester.Text + "/" + lblBatch.Text + " missing..", "[Check *Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            try
            {
                // Every slot starts as "0"; later only the first cc51 rows of the current fee type
                // are read.
                cy1 = 0; for (; cy1 < 20; cy1++) { cy2 = 0; for (; cy2 < 3; cy2++) { fee[cy1, cy2] = "0"; } }
                // For [ALL] the first five fee type items are processed in turn, each adding its
                // amounts onto the same grid rows, so the box must list at least five items.
                if (cmbFeeType2.Text.ToUpper().Equals("[ALL]")) {
                    totalFeesReturn = 5;
                    for (c = 0; c < totalFeesReturn; c++) { dx = (DataItem)cmbFeeType2.Items[c]; ft[c] = dx.idField; ft3[c] = dx.dataField; }
                }
            }
            catch (Exception) { }
            try
            {
                string a1 = School.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='usrNo'");
                // The roll status text has its quotes doubled because it is placed inside a SQL
                // filter; status0 is then spliced into the student queries.
                string status0 = School.DbModule.getSingleFieldT("studentStatus", "statusId", "statuse='" + cmbRollStatus2.Text.Replace("'", "''") + "'");
                // Fees whose id equals this registry value are left out of every due sum below.
                oldAdmissionFee = School.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='oldBalanceFeeId'");
                a1 = School.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showUsrNoPendingList'");
                if (!cmbSemester2.Text.Equals("-Select One-"))
                {
                    // A class after a year search: the students' grid goes back in place of the class summary.
                    if (!g2.Visible) { this.tabMain2.Controls.Remove(g23); this.tabMain2.Controls.Add(g2, 0, 1); g2.Visible = true; }
                    // In class mode dsmId is the single semester id, and cx0 narrows the query to
                    // one division id when a division is chosen.
                    this.cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    this.cmdR.Parameters.Clear();
                    this.cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse2.Text;
                    this.cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch2.Text;
                    this.cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester2.Text;
                    dsmId = this.cmdR.ExecuteScalar().ToString();
                    txtCaption2.Text = tabPage2.Text.Replace("&&", "&") + " [" + cmbSemester2.Text + "]";
                    if (!cmbDivision2.Text.Equals("-Select One-"))
                    {
                        this.cmdR.CommandText = "select_divisionId_on_division";
                        this.cmdR.Parameters.Clear(); this.cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision2.Text;
                        cc = int.Parse(this.cmdR.ExecuteScalar().ToString());
                        cx0 = " and am.divisionId=" + cc;
                        txtCaption2.Text = tabPage2.Text.Replace("&&", "&") + " [" + cmbSemester2.Text + " " + cmbDivision2.Text + "]";
                    }
                }
                else if (!cmbBatch2.Text.Equals("-Select One-"))
                {
                    // In year mode the procedure returns smIds as one string that goes inside
                    // in(...), so it must be a comma-separated list of ids.
                    this.cmdR.CommandText = "get_smIds_in_batch_for_pendingList";
                    this.cmdR.Parameters.Clear();
                    this.cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch2.Text;
                    smIds = this.cmdR.ExecuteScalar().ToString();
                    txtCaption2.Text = tabPage2.Text + " [Year " + cmbBatch2.Text + "]";
                }
                // One pass per fee type. Each query returns one row per admission in the
                // selection, with paid, discount and fine summed for that fee type and zero
                // placeholders for the computed columns. The LEFT join keeps students with no
                // payments, so every pass returns the same set of students, and the code reads row
                // cc of each table as the same student as grid row cc.
                for (cy1 = 0; cy1 < totalFeesReturn; cy1++)
                {
                    // Year mode puts 0 in the S# column, shows the semester name as the class and
                    // sorts by display order, so each class's students are adjacent for the
                    // subtotals later.
                    if (!cmbSemester2.Text.Equals("-Select One-")) { cmdT.CommandText = "select am.studId,am.classNo 'C#',usrNo+', '+student 'Name', '0.00' 'yearDue',CASE WHEN fm.totalPaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalPaid AS DECIMAL(9,2))) END 'totalPaid','0.00' 'totalDue',CASE WHEN fm.discount IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.discount AS DECIMAL(9,2))) END 'discount',CASE WHEN fm.finePaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.finePaid AS DECIMAL(9,2))) END 'finePaid','0.00' 'advPaid','0.00' 'Pending',am.amId,am.smId,am.newAdmn from admissionMaster am join studentmaster sm on am.studId=sm.studId LEFT join (select smId,studId,SUM(finePaid) 'finePaid',SUM(discount) 'discount',sum(totalPaid) 'totalPaid' \tFROM feePaymentMaster where typeId=" + ft[cy1] + " group by smId,studId) fm ON fm.smId=am.smId and fm.studId=am.studId where am.smId=" + dsmId + cx0 + " and sm.statusId=" + status0 + " ORDER BY am.classNo"; }
                    else if (!cmbBatch2.Text.Equals("-Select One-")) { cmdT.CommandText = "select am.studId,0 'S#',sn.semesterName 'Class', '0.00' 'yearDue',CASE WHEN fm.totalPaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalPaid AS DECIMAL(9,2))) END 'totalPaid','0.00' 'totalDue',CASE WHEN fm.discount IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.discount AS DECIMAL(9,2))) END 'discount',CASE WHEN fm.finePaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.finePaid AS DECIMAL(9,2))) END 'finePaid','0.00' 'advPaid','0.00' 'Pending',am.amId,am.smId,am.newAdmn from admissionMaster am join studentmaster sm on am.studId=sm.studId JOIN semesterMaster smr on am.smId=smr.smId join semesterNames sn on smr.semNameId=sn.semNameId LEFT join (select smId,studId,SUM(finePaid) 'finePaid',SUM(discount) 'discount',sum(totalPaid) 'totalPaid' \t FROM feePaymentMaster where typeId=" + ft[cy1] + " group by smId,studId) fm ON fm.smId=am.smId and fm.studId=am.studId where am.smId in(" + smIds + ") and sm.statusId=" + status0 + " order by sn.displayorder"; }
                    s.SelectCommand = this.cmdT;
                    feeTable[cy1] = new DataTable();
                    s.Fill(feeTable[cy1]);
                    // Only the first table is bound to g2, with one blank row appended to carry
                    // the grand total; later tables are read only for their paid, discount and
                    // fine figures.
                    if (cy1 == 0)
                    {
                        string[] rows = new string[feeTable[0].Columns.Count];
                        feeTable[0].Rows.Add(rows); g2.DataSource = feeTable[0];
                    }
                    this.cmdR.CommandText = "select_fees_on_feeType";
                    this.cmdR.Parameters.Clear();
                    this.cmdR.Parameters.Add("@pFeeType", SqlDbType.VarChar).Value = ft3[cy1];
                    r2 = cmdR.ExecuteReader();
                    cc = -1;
                    // cc51 counts the fees found for this type; rows left over from an earlier
                    // type beyond cc51 are not read.
                    while (r2.Read()) { cc += 1; fee[cc, 0] = r2["feeId"].ToString(); fee[cc, 1] = r2["cfns"].ToString(); fee[cc, 2] = r2["cfos"].ToString(); }
                    r2.Close(); cc51 = cc + 1;
                    // The loop stops before index Rows.Count - 2, the row that receives the grand
                    // total after all passes.
                    for (cc = 0; cc < g2.Rows.Count - 2; cc++)
                    {
                        r = g2.Rows[cc]; totalDue = 0; totalFeePaid = 0; possibleDue2 = 0; due = 0;
                        dsmId = feeTable[cy1].Rows[cc]["smId"].ToString();
                        admId = feeTable[cy1].Rows[cc]["amId"].ToString();
                        newAdmUsr = feeTable[cy1].Rows[cc]["newAdmn"].ToString().Equals("Y") ? true : false;
                        if (!datStr.Equals(dsmId))
                        {
                            // Fee types 1, 2, 3 and 6 ask the database: first with a date one year
                            // after the financial-year start for the full-year count, then with
                            // Parameters[1] switched to the chosen date for the count due so far.
                            // Other types keep the counts already held.
                            if (ft[cy1] == 2 || ft[cy1] == 6 || ft[cy1] == 1 || ft[cy1] == 3)
                            {
                                this.cmdR.CommandText = "get_currentInstalemt_on_smId_date";
                                this.cmdR.Parameters.Clear();
                                this.cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = dsmId;
                                this.cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.beginFinYear.AddYears(1).ToLongDateString();
                                this.cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = ft[cy1];
                                instalmentsYear = int.Parse(this.cmdR.ExecuteScalar().ToString());
                                this.cmdR.Parameters[1].Value = dtpDate.Value.ToLongDateString();
                                instalmentsDue = int.Parse(this.cmdR.ExecuteScalar().ToString());
                            }
                            else if (ft[cy1] == 4) { instalmentsYear = 10; instalmentsDue = getVanCurrentInstalment(dtpDate.Value); }
                        }
                        // From the second fee type on, the figures already in the grid row are
                        // carried forward and this type's amounts are added to them.
                        if (cy1 > 0)
                        {
                            possibleDue1 = float.Parse(r.Cells[yd2].Value.ToString());
                            prevTotalDue = float.Parse(r.Cells[td2].Value.ToString());
                            prevPaid = float.Parse(r.Cells[tp2].Value.ToString());
                            prevDiscount = float.Parse(r.Cells[dc2].Value.ToString());
                            prevFinePaid = float.Parse(r.Cells[fp2].Value.ToString());
                        }
                        ptot = float.Parse(feeTable[cy1].Rows[cc]["totalPaid"].ToString());
                        discount = float.Parse(feeTable[cy1].Rows[cc]["discount"].ToString());
                        feePaidFine = float.Parse(feeTable[cy1].Rows[cc]["finePaid"].ToString());
                        // One command serves every fee and instalment: parameters 3 (instalment)
                        // and 4 (fee id) are set inside the loops while the other three stay
                        // fixed.
                        this.cmdR.CommandText = "fee_due_on_amId_instalment_feeType_feeId";
                        this.cmdR.Parameters.Clear();
                        this.cmdR.Parameters.Add("@pAmId", SqlDbType.Int).Value = admId;
                        this.cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = dsmId;
                        this.cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = ft[cy1];
                        this.cmdR.Parameters.Add("@pInstalment", SqlDbType.SmallInt);
                        this.cmdR.Parameters.Add("@pFeeId", SqlDbType.SmallInt);
                        for (c = 0; c < cc51; c++)
                        {
                            // A fee counts when it is not the old balance fee and its flag for the
                            // student's kind is "Y": cfns for new admissions, cfos otherwise.
                            // Instalments 1 to instalmentsYear each add the second ';'-separated
                            // field of the result; a result of "x;250" adds 250.
                            if (!fee[c, 0].Equals(oldAdmissionFee))
                            {
                                if ((newAdmUsr && fee[c, 1].Equals("Y")) || (!newAdmUsr && fee[c, 2].Equals("Y")))
                                {
                                    this.cmdR.Parameters[4].Value = fee[c, 0];
                                    for (cy2 = 1; cy2 <= instalmentsYear; cy2++)
                                    {
                                        this.cmdR.Parameters[3].Value = cy2;
                                        feeDue = float.Parse(this.cmdR.ExecuteScalar().ToString().Split(';')[1]);
                                        due += feeDue;
                                    }
                                }
                            }
                        }
                        yearDue = due; due = 0;
                        // The same fees are summed again only up to instalmentsDue, giving the
                        // amount due by the chosen date. Example: 10 instalments of 500 with 4 due
                        // give yearDue 5000 and dueTillDate 2000.
                        for (c = 0; c < cc51; c++)
                        {
                            if (!fee[c, 0].Equals(oldAdmissionFee))
                            {
                                if ((newAdmUsr && fee[c, 1].Equals("Y")) || (!newAdmUsr && fee[c, 2].Equals("Y")))
                                {
                                    this.cmdR.Parameters[4].Value = fee[c, 0];
                                    for (cy2 = 1; cy2 <= instalmentsDue; cy2++)
                                    {
                                        this.cmdR.Parameters[3].Value = cy2;
                                        feeDue = float.Parse(this.cmdR.ExecuteScalar().ToString().Split(';')[1]);
                                        due += feeDue;
                                    }
                                }
                            }
                        }
                        dueTillDate = due;
                        // The balance is taken against the full-year total, not the amount due to
                        // date, and fines are left out. Because the figures are cumulative across
                        // fee types, an overpayment on one type offsets dues on another. Example:
                        // year total 12000, paid 8000, discount 1000 gives 3000 pending; paid
                        // 13000 instead gives -2000, shown as 2000 advance and 0 pending.
                        possibleDue2 = possibleDue1 + yearDue - (prevPaid + ptot + prevDiscount + discount);
                        r.Cells[yd2].Value = String.Format(fmtStr, possibleDue1 + yearDue);
                        r.Cells[td2].Value = String.Format(fmtStr, prevTotalDue + dueTillDate);
                        r.Cells[tp2].Value = String.Format(fmtStr, prevPaid + ptot);
                        r.Cells[dc2].Value = String.Format(fmtStr, prevDiscount + discount);
                        r.Cells[fp2].Value = String.Format(fmtStr, prevFinePaid + feePaidFine);
                        if (possibleDue2 >= 0)
                        {
                            r.Cells[ap2].Value = String.Format(fmtStr, 0);
                            r.Cells[df2].Value = String.Format(fmtStr, possibleDue2);
                        }
                        else
                        {
                            r.Cells[ap2].Value = String.Format(fmtStr, System.Math.Abs(possibleDue2));
                            r.Cells[df2].Value = String.Format(fmtStr, 0);
                        }
                    }
                }
                // Four columns are hidden and the rest get their headers and widths.
                g2.Columns[si2].Visible = false; g2.Columns[ai2].Visible = false; g2.Columns[smh2].Visible = false; g2.Columns[na2].Visible = false;
                g2.Columns[cn2].HeaderText = chkShowClassNo.Checked ? "C#" : "S#";
                g2.Columns[cn2].Width = 40; g2.Columns[st2].Width = 182; g2.Columns[yd2].HeaderText = "Total for the Year"; g2.Columns[yd2].Width = 114; g2.Columns[tp2].HeaderText = "Paid Till Date"; g2.Columns[tp2].Width = 114; g2.Columns[td2].HeaderText = "Total Due as on Today"; g2.Columns[td2].Width = 112;
                g2.Columns[dc2].HeaderText = "Discount"; g2.Columns[dc2].Width = 100; g2.Columns[fp2].HeaderText = "Fine Paid"; g2.Columns[fp2].Width = 100; g2.Columns[ap2].HeaderText = "Advance Paid"; g2.Columns[ap2].Width = 100; g2.Columns[df2].HeaderText = "Pending Collection"; g2.Columns[df2].Width = 112;
                g2.Columns[cn2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                for (cy2 = yd2; cy2 < g2.ColumnCount - 1; cy2++) { g2.Columns[cy2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }
                // g22 and g23 copy g2's widths for every column but the last, and g23 also its
                // headers, so the grids line up; columns hidden in g2 are hidden there too.
                for (cy2 = 0; cy2 < g2.ColumnCount - 1; cy2++)
                {
                    g22.Columns[cy2].Width = g2.Columns[cy2].Width; g23.Columns[cy2].Width = g2.Columns[cy2].Width; g23.Columns[cy2].HeaderText = g2.Columns[cy2].HeaderText;
                    if (!g2.Columns[cy2].Visible)
                    {
                        g22.Columns[cy2].Visible = false; g23.Columns[cy2].Visible = false;
                    }
                }
                // Totals cover the same student rows, parsing the formatted cell text back into
                // numbers; in year mode the rows are also numbered 1, 2, 3 in place of the zero S#
                // values.
                totalDue = 0; totalFeePaid = 0; g22.Columns[ai2].Visible = true;
                for (cc = 0; cc < g2.RowCount - 2; cc++)
                {
                    r = g2.Rows[cc];
                    if (cmbSemester2.Text.Equals("-Select One-")) { r.Cells[cn2].Value = (cc + 1).ToString(); }
                    totalYearDue += float.Parse(r.Cells[yd2].Value.ToString());
                    totalDue += float.Parse(r.Cells[td2].Value.ToString());
                    totalFeePaid += float.Parse(r.Cells[tp2].Value.ToString());
                    totalDiscount += float.Parse(r.Cells[dc2].Value.ToString());
                    totalFinePaid += float.Parse(r.Cells[fp2].Value.ToString());
                    totalExcessPaid += float.Parse(r.Cells[ap2].Value.ToString());
                    totalPending += float.Parse(r.Cells[df2].Value.ToString());
                }
                // cc now indexes the blank row appended before binding; it becomes the styled
                // grand total row, and tc1 keeps its index for copying into g23.
                g2.Rows[cc].MinimumHeight = 30; g2.Rows[cc].DefaultCellStyle.ForeColor = Color.Red; g2.Rows[cc].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold); g2.Rows[cc].Cells[st2].Value = "GRAND TOTAL"; int tc1 = cc;
                g2.Rows[cc].Cells[yd2].Value = totalYearDue.ToString("#,##0.00");
                g2.Rows[cc].Cells[td2].Value = totalDue.ToString("#,##0.00");
                g2.Rows[cc].Cells[tp2].Value = totalFeePaid.ToString("#,##0.00");
                g2.Rows[cc].Cells[dc2].Value = totalDiscount.ToString("#,##0.00");
                g2.Rows[cc].Cells[fp2].Value = totalFinePaid.ToString("#,##0.00");
                g2.Rows[cc].Cells[ap2].Value = totalExcessPaid.ToString("#,##0.00");
                g2.Rows[cc].Cells[df2].Value = totalPending.ToString("#,##0.00");
                int summaryRow = -1;
                System.Windows.Forms.DataGridViewRow r23 = null;
                // g23 gets 25 fixed rows, so a year can show at most 24 class subtotals plus the
                // grand total.
                g23.RowCount = 25;
                totalDiscount = 0; totalYearDue = 0; totalDue = 0; totalFeePaid = 0; totalExcessPaid = 0; totalPending = 0; totalFinePaid = 0;
                // Year mode only: students arrive grouped by class, so a change in the class text
                // closes the previous class's subtotal row. Example: classes A, A, B write A's row
                // when the first B is met, and B is written after the loop.
                if (cmbSemester2.Text.Equals("-Select One-"))
                {
                    for (cc = 0; cc < g2.RowCount - 2; cc++)
                    {
                        r = g2.Rows[cc];
                        if (!lastClass.Equals(r.Cells[st2].Value.ToString()) && !lastClass.Equals(""))
                        {
                            summaryRow++;
                            r23 = g23.Rows[summaryRow];
                            r23.Cells[cn2].Value = (summaryRow + 1).ToString();
                            r23.Cells[st2].Value = lastClass;
                            r23.Cells[yd2].Value = totalYearDue.ToString("#,##0.00");
                            r23.Cells[td2].Value = totalDue.ToString("#,##0.00");
                            r23.Cells[dc2].Value = totalDiscount.ToString("#,##0.00");
                            r23.Cells[fp2].Value = totalFinePaid.ToString("#,##0.00");
                            r23.Cells[tp2].Value = totalFeePaid.ToString("#,##0.00");
                            r23.Cells[ap2].Value = totalExcessPaid.ToString("#,##0.00");
                            r23.Cells[df2].Value = totalPending.ToString("#,##0.00");
                            totalYearDue = 0; totalDue = 0; totalFeePaid = 0; totalExcessPaid = 0; totalPending = 0; totalDiscount = 0; totalFinePaid = 0;
                        }
                        totalYearDue += float.Parse(r.Cells[yd2].Value.ToString());
                        totalDue += float.Parse(r.Cells[td2].Value.ToString());
                        totalFeePaid += float.Parse(r.Cells[tp2].Value.ToString());
                        totalDiscount += float.Parse(r.Cells[dc2].Value.ToString());
                        totalFinePaid += float.Parse(r.Cells[fp2].Value.ToString());
                        totalExcessPaid += float.Parse(r.Cells[ap2].Value.ToString());
                        totalPending += float.Parse(r.Cells[df2].Value.ToString());
                        lastClass = r.Cells[st2].Value.ToString();
                    }
                    // The last class is written here; with no students the loop never runs and a
                    // single row with an empty class name and zero totals appears.
                    summaryRow++;
                    r23 = g23.Rows[summaryRow];
                    r23.Cells[cn2].Value = (summaryRow + 1).ToString();
                    r23.Cells[st2].Value = lastClass;
                    r23.Cells[yd2].Value = totalYearDue.ToString("#,##0.00");
                    r23.Cells[td2].Value = totalDue.ToString("#,##0.00");
                    r23.Cells[dc2].Value = totalDiscount.ToString("#,##0.00");
                    r23.Cells[fp2].Value = totalFinePaid.ToString("#,##0.00");
                    r23.Cells[tp2].Value = totalFeePaid.ToString("#,##0.00");
                    r23.Cells[ap2].Value = totalExcessPaid.ToString("#,##0.00");
                    r23.Cells[df2].Value = totalPending.ToString("#,##0.00");
                    // The next row becomes the grand total, copied cell by cell from g2's total
                    // row except the last column; the button's Tag keeps its row index.
                    summaryRow++;
                    g23.Rows[summaryRow].MinimumHeight = 30; g23.Rows[summaryRow].DefaultCellStyle.ForeColor = Color.Red; g23.Rows[summaryRow].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold); g23.Rows[summaryRow].Cells[st2].Value = "GRAND TOTAL";
                    btnSearchAll2.Tag = summaryRow;
                    for (cy2 = 0; cy2 < g2.ColumnCount - 1; cy2++)
                    {
                        r = g2.Rows[tc1];
                        g23.Rows[summaryRow].Cells[cy2].Value = r.Cells[cy2].Value.ToString();
                    }
                    // g23 then takes g2's place at column 0, row 1 of tabMain2.
                    g2.Visible = false; this.tabMain2.Controls.Remove(g2); this.tabMain2.Controls.Add(g23, 0, 1);
                }
            }
            catch (Exception ex) { if (r2 != null && !r2.IsClosed) r2.Close(); MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
    }
}
