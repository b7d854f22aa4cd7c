/*
 * Event handlers for a school attendance and payroll form, grouped into three jobs. The first job
 * builds an A4 duty-cum-salary PDF from grid g4, using company lines and registry settings read
 * from the database, then opens the file. The second loads payroll employees into g5, lets the
 * user change each row's working company through cmbWcompany5, and saves the changed rows in one
 * transaction. The third loads students into g1 for a chosen semester and division, and cascades a
 * semester choice into the batch, course and division combos. All of them share the commands cmdR
 * and cmdT, and the flags formLoaded and searchActive keep combo events from writing back while
 * the code itself sets a combo's text.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Configuration;
using System.Diagnostics;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Globalization;

namespace School
{
    public partial class StudAttendanceRr : Form
    {
        /// <summary>
        /// Builds the PDF from the rows in g4 and the totals in g42, writes it as
        /// PersonalLedger.pdf in the printing-media folder, and opens it. The progress bar runs on
        /// a 200 scale: 25 at the start, 75 after the company info, 125 after the settings.
        /// </summary>
        private void btnPrintMain4_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            int n = 0;
            int l = 0;
            int z = 0;
            DataGridViewRow r;
            string printingMedia = "";
            string heading = "";
            string company = "";
            string branch = "";
            string city = "";
            string address = "";
            string col1h = "";
            string col2h = "";
            string docMedia = this.Tag.ToString();
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            heading = txtHeading4.Text.Trim();
            // The default title is used when the heading box is blank or still shows its
            // placeholder text "-Heading in Print-".
            string title1 = heading.Equals("") || heading.Equals("-Heading in Print-") ? "[Duty-Cum-Salary Report]" : heading;
            string boldValue = "0";
            int fSizeValue = 0;
            // A4 page with 50pt left, right and top margins and a 35pt bottom margin.
            Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            Font fontH1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
           Font fontH1bct = FontFactory.GetFont(DbModule.pdfFontName, 0);
            Font fontH3 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font fontH4 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            Font fontH = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            Font fontBH = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            Font fontBHbct = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);

            Font fontBT = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL);
            try
            {
                // get_company_info returns key/value rows, and only companyName and secondLine are
                // kept. If a key comes back twice, the last row wins.
                cmdR.CommandText = "get_company_info";
                cmdR.Parameters.Clear();
                SqlDataReader r1 = cmdR.ExecuteReader();
                while (r1.Read())
                {
                    if (r1["fentry"].ToString() == "companyName")
                        company = r1["entryValue"].ToString();
                    else if (r1["fentry"].ToString() == "secondLine")
                        branch = r1["entryValue"].ToString();
                }
                r1.Close();
                mainPgbar.Value += 50;

                // printingMedia is used as a plain prefix to the file name, so it must end with a
                // path separator; for example "E:\Reports\" gives "E:\Reports\PersonalLedger.pdf".
                printingMedia = ConfigurationManager.AppSettings.Get("printingMedia");
                boldValue = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // int.Parse throws when the stored size is not a whole number. The outer catch
                // then shows the message and no PDF is written.
                fSizeValue = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                // city holds the usar field of the logged-in user, and it is printed later after
                // "Taken by:".
                city = DbModule.getSingleFieldT("users", "usar","userId="+DbModule.loginUserId);
                mainPgbar.Value += 50;
                // Body rows are bold only when reportContentBold is exactly "1"; any other value
                // gives normal weight.
                Font fontBody = FontFactory.GetFont(DbModule.pdfFontName, fSizeValue, boldValue.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                PdfWriter writer;
                TwoColumnHeaderFooter eventHandlerClass;

                try
                {
                    // FileMode.Create overwrites an existing file. Any failure to create or open
                    // the file is handled by the catch just below, not by the outer one.
                    writer = PdfWriter.GetInstance(document, new FileStream(printingMedia + "PersonalLedger.pdf", FileMode.Create));
                    
                    eventHandlerClass = new TwoColumnHeaderFooter();
                    writer.PageEvent = eventHandlerClass;
                    document.Open();
                }
                catch (Exception ex)
                {
                    col1h = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // The drive hint is shown when the exception text mentions "privilege";
                    // otherwise the message is shown together with the configured path. The return
                    // stops all further PDF work.
                    MessageBox.Show(ex.ToString().Contains("privilege") ? col1h : ex.Message.ToString() +
                        " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]",
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //---------------
                //header starts
                PdfPTable header = new PdfPTable(5);
                header.WidthPercentage = 100;
                PdfPCell c1h = new PdfPCell();

                c1h = new PdfPCell(new Phrase(company, fontH1));
                c1h.BorderWidth = 0f;
                c1h.Colspan = 5;
                c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                header.AddCell(c1h);
                c1h = new PdfPCell(new Phrase(branch, fontH));
                c1h.BorderWidth = 0f;
                c1h.Colspan = 5;
                c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                header.AddCell(c1h);
                c1h = new PdfPCell(new Phrase(address, fontH1));
                c1h.BorderWidth = 0f;
                c1h.Colspan = 5;
                c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                header.AddCell(c1h);
                // Two borderless empty cells with a rowspan of 2 give vertical space before the
                // title.
                for (l = 0; l < 2; l++)
                {
                    //blank line before report heading
                    c1h = new PdfPCell(new Phrase("", fontH));
                    c1h.BorderWidth = 0;
                    c1h.Colspan = 5;
                    c1h.Rowspan = 2;
                    c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                    header.AddCell(c1h);
                }
                c1h = new PdfPCell(new Phrase(title1, fontH3));
                c1h.BorderWidth = 0f;
                c1h.Colspan = 5;
                c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                header.AddCell(c1h);
                for (l = 0; l < 2; l++)
                {
                    //blank line 
                    c1h = new PdfPCell(new Phrase("", fontH));
                    c1h.BorderWidth = 0;
                    c1h.Colspan = 5;
                    c1h.Rowspan = 2;
                    c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                    header.AddCell(c1h);
                }
                // The dates are printed exactly as the two pickers display them.
                c1h = new PdfPCell(new Phrase("Date From:" + dtpFrom4.Text + "   To:" + dtpTo4.Text, fontH));
                c1h.BorderWidth = 0;
                c1h.Colspan = 5;
                c1h.HorizontalAlignment = Element.ALIGN_LEFT;
                header.AddCell(c1h);
                //header ends
                //---------------
                PdfPTable body = new PdfPTable(7);
                body.WidthPercentage = 100;
                // Relative widths add up to 14.75, so Name gets 4.5/14.75, about 30.5% of the page
                // width, and S# gets about 5%.
                body.SetWidths(new[] { 0.75f, 4.5f, 1.5f, 1.5f, 2f, 2f, 2.5f });
                body.SpacingBefore = 5f;
                // These header phrases use iTextSharp's default font, not fontH.
                var p = new[] { "S#", "Name", "Duty", "Overtime", "Advance", "Salary", "Deductions" };
                for (z = 0; z < 7; z++)
                {
                    c1h = new PdfPCell(new Phrase(p[z]));
                    c1h.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                    body.AddCell(c1h);
                }
                l = 0;
                // With one header row, the gray caption row repeats on every page the table spills
                // onto.
                body.HeaderRows = 1;
                // The last row of g4 is left out. Rows with an empty column 1 are skipped, and l
                // numbers only the printed rows; for example, if rows 0 to 3 have row 2 empty, the
                // serials are 1, 2, 3.
                for (n = 0; n < g4.RowCount - 1; n++)
                {
                    r = g4.Rows[n];
                    if (r.Cells[1].Value != null)
                    {
                        l++;
                        c1h = new PdfPCell(new Phrase(l.ToString(), fontBody));
                        c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                        body.AddCell(c1h);
                        // A null Value in any of these columns throws, and the outer catch then
                        // shows the message and the PDF is not finished.
                        c1h = new PdfPCell(new Phrase(r.Cells[ee4].Value.ToString(), fontBody));
                        c1h.HorizontalAlignment = Element.ALIGN_LEFT;
                        body.AddCell(c1h);
                        c1h = new PdfPCell(new Phrase(r.Cells[dy4].Value.ToString(), fontBody));
                        c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                        body.AddCell(c1h);
                        c1h = new PdfPCell(new Phrase(r.Cells[ot4].Value.ToString(), fontBody));
                        c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                        body.AddCell(c1h);
                        c1h = new PdfPCell(new Phrase(r.Cells[ad4].Value.ToString(), fontBody));
                        c1h.HorizontalAlignment = Element.ALIGN_RIGHT;
                        body.AddCell(c1h);
                        c1h = new PdfPCell(new Phrase(r.Cells[sy4].Value.ToString(), fontBody));
                        c1h.HorizontalAlignment = Element.ALIGN_RIGHT;
                        body.AddCell(c1h);
                        c1h = new PdfPCell(new Phrase(r.Cells[dd4].Value.ToString(), fontBody));
                        c1h.HorizontalAlignment = Element.ALIGN_RIGHT;
                        body.AddCell(c1h);
                    }
                }
                //total
                c1h = new PdfPCell(new Phrase("TOTAL", fontH));
                c1h.Colspan = 2;
                c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                body.AddCell(c1h);

                c1h = new PdfPCell(new Phrase(g42.Columns[dy4].HeaderText, fontH));
                c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                body.AddCell(c1h);

                c1h = new PdfPCell(new Phrase(g42.Columns[ot4].HeaderText, fontH));
                c1h.HorizontalAlignment = Element.ALIGN_CENTER;
                body.AddCell(c1h);

                c1h = new PdfPCell(new Phrase(g42.Columns[ad4].HeaderText, fontH));
                c1h.HorizontalAlignment = Element.ALIGN_RIGHT;
                body.AddCell(c1h);

                c1h = new PdfPCell(new Phrase(g42.Columns[sy4].HeaderText, fontH));
                c1h.HorizontalAlignment = Element.ALIGN_RIGHT;
                body.AddCell(c1h);

                c1h = new PdfPCell(new Phrase(g42.Columns[dd4].HeaderText, fontH));
                c1h.HorizontalAlignment = Element.ALIGN_RIGHT;
                body.AddCell(c1h);
                // The footer spans 4 of the 7 columns and joins the user's usar value,
                // CModule.systemDate and the current clock time.
                c1h = new PdfPCell(new Phrase("Taken by:" + city + ".  " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), fontBT));
                c1h.BorderWidth = 0;
                c1h.Colspan = 4;
                c1h.HorizontalAlignment = Element.ALIGN_LEFT;
                body.AddCell(c1h);
                
                // Header and body are added in this order. Closing the document finishes the file,
                // so the viewer is started only after Close.
                document.Add(header);
                document.Add(body);

                document.Close();
                Process pr = new Process();
                // Starting a process with the file path relies on shell execution, so Windows
                // opens the PDF with its associated viewer.
                ProcessStartInfo ps = new ProcessStartInfo(printingMedia + "PersonalLedger.pdf");
                pr.StartInfo = ps;
                pr.Start();

            }
            catch (Exception ex)
            {
                // Failures are sorted by exception text: a locked file asks the user to close the
                // open document, access problems suggest another drive, and anything else shows
                // the plain message.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..",
                    "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") ||
                    ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]",
                    "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show(ex.Message.ToString());
            }
            mainPgbar.Visible = false;
        }

        
        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            // DayOfWeek gives English day names, so a Monday sets the button to "Search [Mon]".
            btnSearch.Text = "Search [" + dtpDate.Value.DayOfWeek.ToString().Substring(0, 3) + "]"; 
        }

        /// <summary>
        /// Loads the current firm's payroll employees into g5, optionally filtered by designation
        /// and supervisor. wcompanyId is selected twice, so two columns start with the same id.
        /// btnOk5_Click later compares cells wch5 and wch52 to find edited rows.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            SqlDataAdapter dAdapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            string s = "";
            
            try
            {
                // firmId is joined into the text, while the designation and supervisor names go in
                // as parameters. Each filter subquery must match exactly one row; otherwise SQL
                // Server raises an error, the empty catch swallows it, and the grid keeps its old
                // data.
                s = "select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,"+
                        "st.statuse 'Status',c.company 'Working Company',e.wcompanyId,e.wcompanyId 'wcompanyId2' from employees e "+
                        "join empStatus st on e.statusId=st.statusId join designations d on e.designationId=d.designationId JOIN"+
                        " woCompanies c on e.wcompanyId=c.wcompanyId where e.firmId=" + DbModule.firmId + " and e.payroll='Y'";
                // cmdT is shared, so parameters left over from an earlier command are removed
                // before new ones are added.
                cmdT.Parameters.Clear();
                if (!cmbDesignation5.Text.Equals("-Select One-"))
                {
                    s = s + " and e.designationId=(select designationId from designations where designation=@pDesignation)";
                    cmdT.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = cmbDesignation5.Text;
                }
                if (!cmbSupervisor5.Text.Equals("-Select One-"))
                {
                    s = s + " and e.superVisorId=(select employeeId from employees where employee=@pSupervisor)";
                    cmdT.Parameters.Add("@pSupervisor", SqlDbType.VarChar).Value = cmbSupervisor5.Text;
                }
                cmdT.CommandText = s+" ORDER BY d.dpNo,e.slNo";
                dAdapter.SelectCommand = cmdT;
                dAdapter.Fill(ds);
                g5.DataSource = ds.Tables[0];
                // Column widths are percentages of tabMain's width. At 1000px, Name gets 280 and
                // Working Company 250; the visible columns add up to 95%.
                float fWidth = tabMain.Width;
                mainPgbar.Value = 125;
                g5.Columns[sl5].Width = (int)Convert.ToInt16(fWidth * 5 / 100);
                g5.Columns[eih5].Visible = false;
                g5.Columns[en5].Width = (int)Convert.ToInt16(fWidth * 7 / 100);
                g5.Columns[wch5].Visible = false;
                g5.Columns[ee5].Width = (int)Convert.ToInt16(fWidth * 28 / 100);
                g5.Columns[wch52].Visible = false;
                g5.Columns[dn5].Width = (int)Convert.ToInt16(fWidth * 15 / 100);
                g5.Columns[st5].Width = (int)Convert.ToInt16(fWidth * 15 / 100);
                g5.Columns[wc5].Width = (int)Convert.ToInt16(fWidth * 25 / 100);

                g5.Columns[sl5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                
                // The serial column is renumbered 1, 2, 3 down the grid, leaving out the last row
                // and replacing the slNo values that were loaded.
                for (int i = 0; i < g5.RowCount-1; i++)
                {
                    g5.Rows[i].Cells[sl5].Value= (i+1).ToString();
                }
                // Saving becomes possible only after a load succeeds. On any failure the button
                // keeps its earlier state.
                btnOk5.Enabled = true;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Writes the chosen company's idField into cell wch52 and its text into cell wc5 of the
        /// current g5 row. formLoaded is false while g5_CellClick syncs the combo, so that sync is
        /// not written back. A missing current row or an item that is not a DataItem is ignored.
        /// </summary>
        private void cmbCompany5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {

                    DataItem oItem; ;
                    oItem = (DataItem)cmbWcompany5.SelectedItem;
                    g5.CurrentRow.Cells[wch52].Value = (oItem.idField).ToString();
                    g5.CurrentRow.Cells[wc5].Value = cmbWcompany5.Text;
                }
                catch (Exception) { }
            }
        }

        private void btnOk5_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string sqlCmd = "";
            int noOfUpdates = 0;
            int j = 0;
            DataGridViewRow r=null;
            
            try
            {
                cmdT.Parameters.Clear();
                for (j = 0; j < g5.RowCount - 1; j++)
                {
                    r = g5.Rows[j];

                    // A null cell Value here throws into the empty catch below. The scan then
                    // stops, but the updates already collected are still executed.
                    if (!r.Cells[wch5].Value.ToString().Equals(r.Cells[wch52].Value.ToString()))
                    {
                        cmdT.Parameters.AddWithValue("@w" + noOfUpdates, r.Cells[wch52].Value.ToString());
                        cmdT.Parameters.AddWithValue("@e" + noOfUpdates, r.Cells[eih5].Value.ToString());
                        sqlCmd = sqlCmd + "update employees set wcompanyId=@w" + noOfUpdates +
                            " where employeeId=@e" + noOfUpdates + ";";
                        noOfUpdates++;
                    }
                }
                
            }
            catch (Exception) 
            {
                
            }
            // When nothing differs, the method returns before any transaction is started.
            if (noOfUpdates == 0)
            {
                MessageBox.Show("No Changes Made..", "[WORKING COMPANY CHANGE!]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The transaction is taken from DbModule.con, so cmdT must run on that connection. The
            // whole batch is committed or rolled back as one unit.
            SqlTransaction st = DbModule.con.BeginTransaction();
            cmdT.Transaction = st;
            try
            {
                cmdT.CommandText = sqlCmd;
                cmdT.ExecuteNonQuery();
                mainPgbar.Value = 195;
                st.Commit();
                MessageBox.Show("OK..[" + noOfUpdates.ToString() + " Entries]");
                btnOk5.Enabled = false;
            }
            catch (Exception ex)  
            {
                st.Rollback();
                // The error box uses the exception message as its caption and the first 25
                // characters of the full exception text as its body.
                MessageBox.Show(ex.ToString().Substring(0, 25), ex.Message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Clears formLoaded while setting cmbWcompany5.Text, so cmbCompany5_SelectedIndexChanged
        /// does not copy the combo back into the row. Header clicks (row -1) and the last grid row
        /// are ignored.
        /// </summary>
        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            formLoaded = false;
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g5.RowCount-1)
                {
                    cmbWcompany5.Text = g5.CurrentRow.Cells[wc5].Value.ToString();
                }
            }
            catch (Exception) { }
            formLoaded = true;
        }

        /// <summary>
        /// Resolves the smId from course, batch and semester, and then the divisionId if one is
        /// chosen. It then fills g1 with the matching students and enables the two save buttons
        /// only after all of them are read.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string smId = "0";
            string divId = "0";
            string sq = "";
            string ern = "";
            int rowIdx = -1;
            DataGridViewRow r = null;
            SqlDataReader dr = null;
            // The grid is pre-sized to 100 rows for filling by index; it grows while reading when
            // more students match.
            g1.RowCount = 100;
            g1.Tag = "0";
            btnOK.Enabled = false;
            btnSaveNsms.Enabled = false;
            try
            {
                if (!cmbSemester.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                    // When no row matches, ExecuteScalar gives null and ToString throws. The catch
                    // at the end then leaves g1 at 100 empty rows with both buttons still
                    // disabled.
                    smId = cmdR.ExecuteScalar().ToString();
                    cmbSemester.Tag = smId;
                    cmbDivision.Tag = "0";

                    if (!cmbDivision.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_divisionId_on_division";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision.Text;
                        divId = cmdR.ExecuteScalar().ToString();
                        cmbDivision.Tag = divId;
                    }
                }
                // smId stays "0" when the semester combo shows its placeholder, and the user is
                // told to choose again.
                if (!smId.Equals("0"))
                {
                    // smId and divId come from the database lookups above and are joined into the
                    // text.
                    sq = "select am.studId,am.classNo,usrNo,student,pb.mobile from admissionMaster am "+
                        "join studentmaster sm on am.studId=sm.studId left join studentParentSub pb on sm.studId=pb.studId where " +
                        "am.smId=" + smId;
                }
                else
                {
                    ern = "Select a Valid " + lblSemester.Text + " and Course Combination, then Click Search..";
                    MessageBox.Show(ern, "[Invalid Selection!]", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!divId.Equals("0"))
                {
                    sq = sq + " and am.divisionId=" + divId;
                }
                
                // Only students with statusId above 1 are listed, ordered by class number.
                cmdT.CommandText = sq + " and sm.statusId>1 ORDER BY am.classNo";
                dr = cmdT.ExecuteReader();

                while (dr.Read())
                {
                    // rowIdx starts at -1, and the grid keeps one spare row past the last filled
                    // one. With 100 rows, reaching rowIdx 99 raises RowCount to 101.
                    rowIdx++;
                    if (rowIdx >= g1.RowCount - 1)
                        g1.RowCount = rowIdx + 2;
                    r = g1.Rows[rowIdx];
                    r.Cells[sl].Value = (rowIdx + 1).ToString();
                    r.Cells[sth].Value = dr["studId"].ToString();
                    r.Cells[cn].Value = dr["classNo"].ToString();
                    r.Cells[en].Value = dr["usrNo"].ToString();
                    r.Cells[st].Value = dr["student"].ToString();
                    r.Cells[mb].Value = dr["mobile"].ToString();
                }
                dr.Close();
                // RowCount is trimmed to the filled rows plus one; for example, 37 students give
                // rowIdx 36 and 38 rows. With no students the grid keeps one row.
                g1.RowCount = rowIdx + 2;
                btnOK.Enabled = true;
                btnSaveNsms.Enabled = true;
            }
            catch (Exception)
            {
                // The reader is closed on failure, because an open reader blocks further commands
                // on the shared connection.
                if (dr != null && !dr.IsClosed)
                    dr.Close();
            }
        }

        /// <summary>
        /// The handler compares sender, so other controls may raise it too. When cmbSemester2
        /// raised it and oneto1SemesterToCourse is set, one procedure gives the batch, course and
        /// smId for the semester name. Otherwise the smId is looked up only when all three combos
        /// hold real choices. A positive smId then reloads the division list.
        /// </summary>
        private void cmbSemester2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr1 = null;
            int smId = 0;
            string temp1 = "";
            string temp2 = "";
            if (!cmbSemester2.Text.Equals("-Select One-") && !searchActive)
            {
                try
                {
                    if (sender == cmbSemester2 && oneto1SemesterToCourse)
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester2.Text;
                        dr1 = cmdR.ExecuteReader();
                        if (dr1.Read())
                        {
                            temp1 = dr1["batchName"].ToString();
                            temp2 = dr1["course"].ToString();
                            // A DBNull smId becomes 0, so the division list is not reloaded. If no
                            // row is read at all, batch and course are set to empty text.
                            smId = dr1["smId"] != DBNull.Value ? int.Parse(dr1["smId"].ToString()) : 0;
                        }
                        dr1.Close();
                        // searchActive is set while the batch and course texts change, so any
                        // re-entry of this handler during those assignments does nothing.
                        searchActive = true;
                        cmbBatch2.Text = temp1;
                        cmbCourse2.Text = temp2;
                        searchActive = false;
                    }
                    else if (!cmbSemester2.Text.Equals("-Select One-") && !cmbBatch2.Text.Equals("-Select One-")
                        && !cmbCourse2.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse2.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch2.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester2.Text;
                        // A null scalar makes ToString throw, and the empty catch leaves the
                        // division list as it was.
                        smId = int.Parse(cmdR.ExecuteScalar().ToString());
                    }

                    if (smId > 0)
                    {

                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        // The parameter is SmallInt, so smId must fit between -32768 and 32767.
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        dr1 = cmdR.ExecuteReader();
                        cmbDivision2.Items.Clear();
                        while (dr1.Read())
                        {
                            cmbDivision2.Items.Add(dr1["division"].ToString());
                        }
                        dr1.Close();
                        // A single division is selected automatically. Otherwise the placeholder
                        // is appended after the divisions and shown; with no divisions it becomes
                        // the only item.
                        if (cmbDivision2.Items.Count == 1)
                            cmbDivision2.SelectedIndex = 0;
                        else
                        {
                            cmbDivision2.Items.Add("-Select One-");
                            cmbDivision2.Text = "-Select One-";
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
