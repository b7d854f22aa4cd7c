using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Configuration;
using ExcelLibrary;
using Font = System.Drawing.Font;
using PdfFont = iTextSharp.text.Font;

namespace School
{
    /// <summary>
    /// Sales and sales return report with date, class, admission number and user/login filters.
    /// </summary>
    public partial class SalesReport : Form
    {
        private String fmtStr = "{0:0.000}";
        private String oldPatientNo = "";
        private String oldCustNo = "";
        private String oldLetter = "";

        /// <summary>
        /// Column positions in the result set of the sales query in btnSearch_Click, with srh = 0
        /// for srcId: 1 S#, 2 Bill#, 3 Date, 4 Stud No, 5 Name of Student, 6 STD &amp; Dvn, 7
        /// Amount, 8 Received, 9 Balance, 10 Less Rs, 11 Exp Colld, 12 Rounded, 13 Net Amount, 14
        /// employee, 15 User/Login, 16 locationId and 17 Cancel Date. Adding or reordering a SELECT
        /// column shifts every index after it.
        /// </summary>
        int sl = 1, en = 2, dt = 3, an = 4, cu = 5, dv = 6, am = 7, rv = 8, ba = 9, dc = 10, ex = 11, rd = 12, na = 13, emp = 14, tb = 15; int lch = 16; int cd = 17;

        public SalesReport()
        {
            InitializeComponent();
        }

        private void SalesReport_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;


            SqlDataReader dr = null;

            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            // The default range is the three months up to the system date.
            dtpFromDate.Text = CModule.systemDate.AddMonths(-3).ToString("dd-MM-yyyy");
            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";
            dtpToDate.Text = CModule.systemDate.ToLongDateString();

            #region[g1],[g2]-Design
            g1.BackgroundColor = this.BackColor;
            //Default 1st color of Odd Rows...
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            //2nd color of Alternating(Ifs) Rows..
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            //Lines between Cells..
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            //Selected Row Back Colour..
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            //Font Color of Selected Row..
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            //To select full row with one selection
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.AllowUserToResizeColumns = false;
            //For header's alignment..
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            //To Wrap Lines...
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g2.EditMode = DataGridViewEditMode.EditProgrammatically;

            foreach (DataGridViewColumn col in g1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            foreach (DataGridViewColumn col in g2.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            g2.BackgroundColor = this.BackColor;
            //Default 1st color of Odd Rows...
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            //2nd color of Alternating(Ifs) Rows..
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            //Lines between Cells..
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            //Selected Row Back Colour..
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            //Font Color of Selected Row..
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            //For header's alignment..
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
            //To Wrap Lines...
            g2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            //To select full row with one selection
            g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g2.AllowUserToResizeColumns = false;
            g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            #endregion

            try
            {
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                // This setting chooses 2 or 3 decimal places. Every later query compares fmtStr
                // with "{0:0.00}" to derive the scale, so the two format strings must stay exactly
                // as written.
                fmtStr = cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}";

                cmdR.Parameters[0].Value = "medicalStore";
                medicalStore = ((cmdR.ExecuteScalar().ToString() == "1") ? true : false);
                cmdR.Parameters[0].Value = "hospital";
                hospital = ((cmdR.ExecuteScalar().ToString() == "1") ? true : false);
                cmdR.Parameters[0].Value = "school";
                school = ((cmdR.ExecuteScalar().ToString() == "1") ? true : false);

                cmdR.Parameters[0].Value = "showCustomerListOnLetter";
                showCustomerListOnLetter = ((cmdR.ExecuteScalar().ToString() == "1") ? true : false);
                cmdR.Parameters[0].Value = "showPatientDetails";
                showPatientDetails = ((cmdR.ExecuteScalar().ToString() == "1") ? true : false);

                cmdR.CommandText = "select_all_users";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbUser.Items.Add(dr["usar"].ToString());
                }
                dr.Close();
                // "-Select One-" is added after the real users and means "no filter". The search
                // methods compare against this exact text, so it must not clash with a real user
                // name.
                cmbUser.Items.Add("-Select One-");
                cmbUser.Text = "-Select One-";

                #region[semesterNames]
                cmdR.CommandText = "select_all_semesterNames";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSemester.Items.Add(dr["semesterName"].ToString());
                }
                dr.Close();
                // Same "no filter" marker for the class list, checked by the sales search.
                cmbSemester.Items.Add("-Select One-");
                cmbSemester.Text = "-Select One-";
                #endregion
            }
            catch (Exception exc)
            {
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
            // The form's Tag chooses the mode. Any Tag containing "returns" uses the returns query
            // and the return detail procedure, and everything else uses sales.
            if (this.Tag.ToString().Contains("returns")) { btnSearchReturn.Visible = true; }
            else { btnSearch.Visible = true; }
            try
            {
                // When the form is opened from somewhere other than the menu, the sales search
                // runs at once so results show without a click.
                if (!this.Tag.ToString().Equals("menu") && !this.Tag.ToString().Contains("returns")) { string[] pagePatDtls = this.Tag.ToString().Split(';'); btnSearch_Click(sender, e); }
            }
            catch (Exception exR) { }

            try
            {
                tabControl1.TabPages.Remove(tabPage2);
                // The background image is chosen by the DbModule.rensalin flag. A missing file is
                // ignored.
                this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception ey) { }

            // Set last, after the lists are filled and any automatic search has run.
            formLoaded = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string strSQL = "";
            g2.DataSource = null;
            DataGridViewRow row = null;
            string decs = fmtStr == "{0:0.00}" ? "2" : "3";
            float nt = 0, amt = 0, bal = 0, cpd = 0, exc = 0, rvd = 0;

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            // Dates are written as year-month-day without zero padding, such as 2024-3-5, and both
            // ends are inclusive in BETWEEN. The time part of the pickers is dropped.
            string from = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            string to = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;

            txtHeading.Text = "SALES REPORT [from " + dtpFromDate.Text + " to " + dtpToDate.Text + "]";

            try
            {
                // @pDc and the DECIMAL scale both come from decs, so amounts arrive as varchar
                // already rounded to 2 or 3 places. Balance is net minus received. For example,
                // amount 100, discount 10, expenses 5 and rounded 0.5 give net 95.5, and with 90
                // received the balance is 5.5.
                strSQL = "declare @pDc tinyint;set @pDc=" + decs + "; " +
                    "SELECT sm.srcId,0 'S#',sm.entryNo 'Bill#',convert(varchar,salesDate,3) 'Date',CASE WHEN sm.accId>1 then st.usrNo ELSE 'Cash' END 'Stud No',CASE WHEN sm.accId>1 then st.student " +
                    "WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'Name of Student',case when sm.accId>1 then replace(s.entryno2,st.student + ' [' + usrNo + ']','') else replace(s.entryno2,cn.fname,'') end 'STD & Dvn'" +
                    ",convert(varchar,CAST(sm.amount AS DECIMAL(9," + decs + "))) 'Amount',convert(varchar,CAST(sm.received AS DECIMAL(9," + decs + "))) 'Received',convert(varchar,CAST((sm.amount-sm.discount+sm.expenses+sm.rounded)-sm.received AS DECIMAL(9," + decs + ")))'Balance',convert(varchar,CAST(sm.discount AS DECIMAL(9," + decs + "))) 'Less Rs',convert(varchar,CAST(sm.expenses AS DECIMAL(9," + decs + "))) 'Exp Colld'" +
                    ",convert(varchar,CAST(sm.rounded AS DECIMAL(9," + decs + "))) 'Rounded',convert(varchar,CAST(sm.amount-sm.discount+sm.expenses+sm.rounded AS DECIMAL(9," + decs + "))) 'Net Amount',e.employee,usar 'User/Login',sm.locationId,convert(varchar,cancelDate,3) 'Cancel Date' " +
                    "FROM salesMaster sm JOIN sources s ON sm.srcId=s.srcId LEFT JOIN employees e ON sm.employeeId=e.employeeId " +
                    "LEFT JOIN users ur ON sm.lmyuserId=ur.userId LEFT JOIN studentMaster st on sm.accId=st.studId" +
                    "  LEFT JOIN cashnames cn ON sm.srcId=cn.srcId " +
                    "WHERE salesDate BETWEEN '" + from + "' AND '" + to + "'";

                // The class filter matches the selected text anywhere after "] " in entryNo2, so
                // it is a substring match and not an exact one.
                if (!cmbSemester.Text.Equals("-Select One-")) { strSQL += " AND s.entryNo2 like '%] ' + @pSemester + '%'"; }
                if (!txtCustNo.Text.Trim().Equals("")) { strSQL += " AND st.usrNo=@pCustNo"; }
                if (!cmbUser.Text.Equals("-Select One-")) { strSQL += " AND ur.usar=@pUser"; }
                // The cancel condition is always added, so the list holds either only cancelled
                // receipts or only uncancelled ones, never both.
                strSQL += " AND sm.cancel=" + (chkCancelledOnly.Checked ? "1" : "0") + "";
                // Sorts by date, then by the numeric tail of the bill number rather than its text,
                // so R2 comes before R12. For "R12", patindex gives 2 and len gives 3, so
                // right(entryNo, 3-1) is "12" and converts to 12. The first digit must start an
                // all-digit tail, or convert(int) fails and the whole search fails.
                cmdT.CommandText = strSQL + " ORDER BY sm.salesDate,convert(int,right(sm.entryNo,len(sm.entryNo)-(patindex('%[0-9]%',sm.entryNo)-1)))"; ;
                cmdT.Parameters.Clear();
                // All three parameters are always supplied. SQL Server ignores the ones the text
                // does not reference, so the filters can be added conditionally without matching
                // the parameter list.
                cmdT.Parameters.Add("@pSemester", SqlDbType.VarChar).Value = cmbSemester.Text;
                cmdT.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = txtCustNo.Text.Trim();
                cmdT.Parameters.Add("@pUser", SqlDbType.VarChar).Value = cmbUser.Text;
                da.SelectCommand = cmdT;
                da.Fill(ds);

                int i = 0;
                for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow rx = ds.Tables[0].Rows[i];
                    // Cell values are varchar strings from the query. float.Parse reads them with
                    // the current culture, so a culture using a comma as the decimal separator
                    // would misread "12.50".
                    amt += float.Parse(rx[am].ToString());
                    nt += float.Parse(rx[rv].ToString());
                    bal += float.Parse(rx[ba].ToString());
                    cpd += float.Parse(rx[dc].ToString());
                    exc += float.Parse(rx[ex].ToString());
                    rvd += float.Parse(rx[rd].ToString());
                }

                // The totals row is a string array sized to the column count. Unset entries stay
                // null, and the total row's Date column therefore shows blank. The PDF summary
                // relies on that blank Date to leave the total row out.
                string[] drTot;
                drTot = new string[ds.Tables[0].Columns.Count];
                drTot[cu] = "T O T A L"; drTot[am] = string.Format(this.fmtStr, amt); drTot[rv] = string.Format(this.fmtStr, nt);
                drTot[ba] = string.Format(this.fmtStr, bal);
                drTot[dc] = string.Format(this.fmtStr, cpd);
                drTot[ex] = string.Format(this.fmtStr, exc);
                drTot[rd] = string.Format(this.fmtStr, rvd);
                // The net total is rebuilt from the summed parts, using the same formula as the
                // SQL Net Amount: amount - discount + expenses + rounded.
                drTot[na] = string.Format(this.fmtStr, (amt - cpd + exc + rvd));
                // The total row is appended last. After the summing loop, i equals the original
                // row count, which is the index of this total row when it is styled below.
                ds.Tables[0].Rows.Add(drTot);
                g1.DataSource = ds.Tables[0];
                g1.Columns[ex].Visible = false;
                g1.Columns[srh].Visible = false;

                g1.Columns[cd].Visible = chkCancelledOnly.Checked ? true : false;
                g1.Columns[sl].Width = 50;
                g1.Columns[en].Width = 60;
                g1.Columns[dt].Width = 75;
                g1.Columns[cu].Width = 275;
                g1.Columns[am].Width = 90; g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[rv].Width = 90; g1.Columns[rv].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[ba].Width = 50; g1.Columns[ba].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[dc].Width = 80; g1.Columns[dc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[rd].Width = 70; g1.Columns[rd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[na].Width = 100; g1.Columns[na].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // i is the index of the appended total row, so only that row gets the taller red
                // bold style.
                g1.Rows[i].MinimumHeight = 30;
                g1.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                g1.Rows[i].DefaultCellStyle.Font = new Font("Arial", 09, FontStyle.Bold);
                // RowCount - 2 skips the total row and the grid's new-row placeholder, so the
                // total row gets no serial number.
                for (int a = 0; a < g1.RowCount - 2; a++)
                {
                    row = g1.Rows[a];
                    row.Cells[sl].Value = (a + 1).ToString();
                }
                g1.CurrentCell = g1.Rows[0].Cells[sl];
                // Selects the first receipt and loads its line items into g2 straight away.
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception exv) { MessageBox.Show(exv.Message.ToString()); }
            try
            {
                string regFrom = dtpFromDate.Text.Replace("/", "-");
                // Stores the chosen range in app settings, with "/" turned into "-". A failure
                // here is ignored and does not affect the displayed report.
                DbModule.UpdateAppSettings("salesReportFrom", regFrom);
                regFrom = dtpToDate.Text.Replace("/", "-");
                DbModule.UpdateAppSettings("salesReportTo", regFrom);
            }
            catch (Exception exU) { }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = System.Drawing.Color.Black;
                ((MainForm)this.ParentForm).Text = DbModule.mainCaption;
            }
            catch (Exception exv) { }

            try
            {
                Close();
            }
            catch (Exception exC) { }
        }

        /// <summary>
        /// Loads the line items for the selected receipt into g2 from the procedure that matches
        /// the Tag mode.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            int r = 0;
            try
            {
                // The last grid row is the new-row placeholder and is not loaded. The parameters
                // come from CurrentRow, not from e.RowIndex, so the programmatic call with row 0
                // works after CurrentCell has been set.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    if (Tag.ToString().Contains("returns")) { cmdR.CommandText = "select_salesReturnSubDetails_on_SrcId_locationId"; }
                    else { cmdR.CommandText = "select_salesSubDetails_on_SrcId_locationId"; }
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = g1.CurrentRow.Cells[srh].Value;
                    cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = g1.CurrentRow.Cells[lch].Value;
                    // Passes the same 2 or 3 decimal scale used by the main query.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    g2.DataSource = ds.Tables[0];
                    // Only the first eleven detail columns are shown. Later ones stay in the data
                    // because the PDF reads column 13.
                    for (int i = 11; i < g2.ColumnCount; i++)
                    {
                        g2.Columns[i].Visible = false;
                    }
                    r = 0;
                    for (; r < g2.RowCount - 1; r++)
                    {
                        row = g2.Rows[r];
                        // Column 2 gets column 13 appended for display. The detail PDF reads
                        // column 13 directly so it does not print the combined text.
                        row.Cells[2].Value = row.Cells[2].Value.ToString() + ", " + row.Cells[13].Value.ToString();
                    }
                }
                g2.Columns[0].Width = 50;
                g2.Columns[5].Visible = false; //bat
                g2.Columns[6].Visible = false; //exp
                g2.Columns[2].HeaderText = "Product Name";
                g2.Columns[2].Width = 400;
                g2.Columns[3].HeaderText = "Qty";
                g2.Columns[5].HeaderText = "Bat#";
                g2.Columns[6].HeaderText = "Exp";
                g2.Columns[7].HeaderText = "Disc Rs";
                g2.Columns[9].Visible = false;

                g2.Columns[3].Width = 50;
                g2.Columns[4].Width = 80;
                g2.Columns[7].Width = 80;
                g2.Columns[9].Width = 50;
                g2.Columns[1].Visible = false;
                g2.Columns[8].Visible = false;


                g2.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                for (int i = 4; i < g2.ColumnCount; i++)
                {
                    g2.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            catch (Exception exc)
            {
            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the grid to an .xls file with title rows 1 to 5, headers in row 7 and data from
        /// row 8, then opens it.
        /// </summary>
        private void btnExporttoExcel_Click(object sender, EventArgs e)
        {
            int c = 0, d = 0;
            int row = 0, col = 0;
            int rCt = 0, cCt = 0;
            String companyName = "", printMedia = "", msg = "", ttlName = "", secondLine = "", thirdLine = "";
            //One file name ExcelSheet. File name will be included in inside..
            ExcelDocument excel = new ExcelDocument();
            DataGridViewRow rows;
            Font fontSpace = new Font("Verdana", 14, FontStyle.Bold);
            Font fontMild = new Font("Arial", 12, FontStyle.Bold);
            Font fontStrong = new Font("Arial", 10, FontStyle.Bold);

            try
            {
                if (Tag.ToString().Contains("returns")) { ttlName="SALES RETURNS REPORTS"; }
                else{ttlName="SALES REPORTS";}
                
                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                thirdLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                printMedia = ConfigurationManager.AppSettings["printingMedia"];
                // Leaves out the new-row placeholder but keeps the total row.
                rCt = g1.RowCount-1;
                cCt = g1.ColumnCount;
                excel.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                excel.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                excel.ColumnWidth(0, 120); excel.ColumnWidth(1, 150); excel.ColumnWidth(2, 150); excel.ColumnWidth(3, 120); excel.ColumnWidth(4, 150);
                excel.ColumnWidth(5, 180); excel.ColumnWidth(6, 180); excel.ColumnWidth(7, 180);
                excel.ColumnWidth(8, 80); excel.ColumnWidth(9, 80); excel.ColumnWidth(10, 80); excel.ColumnWidth(11, 80); excel.ColumnWidth(12, 80); excel.ColumnWidth(13, 60);

                for (row = 1; row <= 5; row++)
                {
                    for (col = 0; col < cCt; col++)
                    {
                        if (row == 1 || row == 5) { excel[row, col].Font = fontSpace; }
                        else { excel[row, col].Font = fontMild; }
                        excel[row, col].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        excel[row, col].Alignment = Alignment.MiddleCenter;
                    }
                }

                excel[1, 2].Value = companyName;
                excel[2, 2].Value = secondLine;
                excel[3, 2].Value = thirdLine;
                excel.WriteCell(4, 2, "");
                excel[5, 2].Font = fontMild;
                excel.WriteCell(5, 2, ttlName + msg + "[" + dtpFromDate.Text + " - " + dtpToDate.Text + "]");

                // Grid column 0 (srcId) is not exported, so each grid column d lands in sheet
                // column d-1.
                for (d = 1; d < cCt; d++)
                {
                    excel[7, d-1].Font = fontStrong;
                    excel[7, d-1].Value = g1.Columns[d].HeaderText.ToString();
                }

                for (c = 0, row = 8; c < rCt; c++)
                {
                    rows = g1.Rows[c];

                    for (d = 1; d < cCt; d++)
                    {
                        // Null cells become empty strings so every cell gets a value.
                        excel[row, d-1].Value = rows.Cells[d].Value != null ? rows.Cells[d].Value.ToString() : "";
                    }
                    row++;
                }

                // After this loop c equals row, one past the last written row, and the next loop
                // uses c-1 to style the total row.
                for (c = 0; c < row; c++)
                {
                    for (d = 6; d <= 9; d++)
                    {
                        excel[c, d].Alignment = Alignment.MiddleRight;
                    }
                }

                for (d = 0; d <= cCt; d++)
                {
                    excel[c-1, d].Font = fontMild;
                    excel[c-1, d].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                }

                try
                {
                    // FileMode.Create overwrites the previous export under the same name in the
                    // printingMedia folder. printingMedia is joined without a separator, so it
                    // must end with one.
                    System.IO.FileStream fs2 = new System.IO.FileStream(printMedia + "Sales_Report.xls", System.IO.FileMode.Create);
                    excel.Save(fs2);
                    fs2.Close();
                    System.Diagnostics.Process _Process = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo _Info = new System.Diagnostics.ProcessStartInfo(printMedia + "Sales_Report.xls");
                    _Process.StartInfo = _Info;
                    // Opens the file with the program Windows associates with .xls.
                    _Process.Start();
                }
                catch (Exception exPrint)
                {
                    msg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // Only a message containing "privilege" gets the drive advice. Other errors
                    // show their own message together with the folder.
                    MessageBox.Show(exPrint.ToString().Contains("privilege") ? msg : exPrint.Message.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception exp)
            {
                string msg2 = "Error: ";
                msg2 += exp.Message;
                msg2 += " Line: ";
                msg2 += exp.Source;
                MessageBox.Show(msg2, "Error");

            }
        }

        private void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, letters, backspace (char 8) and '/', and blocks everything else.
            if (!(Char.IsDigit(e.KeyChar)) && !(Char.IsLetter(e.KeyChar)) && e.KeyChar != 8 && e.KeyChar != '/')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Prints the receipt list as a PDF summary with six columns and a grand total of Amount.
        /// </summary>
        private void btnPdfMain_Click(object sender, EventArgs e)
        {
            int r = 0; DataGridViewRow rows; string boldFlag = "0", h3 = "", h2 = "", printMedia = "", msg = "", locationName = ""; int currRow = 0; float amt = 0;
            locationName = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
            Document doc = new Document(PageSize.A4, 50, 50, 50, 35);
            PdfFont f1 = FontFactory.GetFont("Courier-Bold", 20, PdfFont.BOLD); PdfFont f2 = FontFactory.GetFont("Courier-Bold", 0); PdfFont f3 = FontFactory.GetFont("Courier-Bold", 15, PdfFont.BOLD); PdfFont f4 = FontFactory.GetFont("Courier-Bold", 10, PdfFont.NORMAL); PdfFont f5 = FontFactory.GetFont("Courier-Bold", 10, PdfFont.BOLD); PdfFont fm = FontFactory.GetFont("Courier-Bold", 12, PdfFont.BOLD); PdfFont fn = FontFactory.GetFont("Courier-Bold", 09, PdfFont.BOLD);
            try
            {
                h2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                h3 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                printMedia = ConfigurationManager.AppSettings["printingMedia"];
                boldFlag = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // reportContentSize must be an integer setting, or int.Parse throws and the outer
                // handler shows the error.
                int contSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                PdfFont fb = FontFactory.GetFont("Courier-Bold", contSize, boldFlag.Equals("1") ? PdfFont.BOLD : PdfFont.NORMAL);

                PdfWriter writer;
                TwoColumnHeaderFooter twoColumnHeaderFooter;
                try
                {
                    // The file is created before doc.Open. If it cannot be created, for example
                    // because a viewer still has it open, a message is shown and nothing is
                    // written.
                    writer = PdfWriter.GetInstance(doc, new FileStream(printMedia + "SalesReport.pdf", FileMode.Create));
                    twoColumnHeaderFooter = new TwoColumnHeaderFooter();
                    writer.PageEvent = twoColumnHeaderFooter;
                    doc.Open();
                }
                catch (Exception exPrint)
                {
                    msg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exPrint.ToString().Contains("privilege") ? msg : exPrint.Message.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                PdfPTable table = new PdfPTable(6);
                table.WidthPercentage = 100;

                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(h2, f1)); cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new PdfPCell(new Phrase(h3, f5)); cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new PdfPCell(new Phrase("\n", f5)); cell.BorderWidth = 0; cell.Colspan = 6; table.AddCell(cell);
                cell = new PdfPCell(new Phrase(txtHeading.Text, f3)); cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new PdfPCell(new Phrase("From: " + dtpFromDate.Text + " To: " + dtpToDate.Text, fb)); cell.BorderWidth = 0; cell.Colspan = 6; table.AddCell(cell);


                System.Globalization.TextInfo textInfo = null;
                textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                // ToTitleCase of an empty string leaves h3 empty. It is not used after this.
                h3 = textInfo.ToTitleCase(textInfo.ToLower(""));

                int iPdfSize = 6;
                PdfPTable pdfTable = new PdfPTable(iPdfSize);
                pdfTable.WidthPercentage = 100;
                pdfTable.SetWidths(new Single[] { 0.75f, 2.5f, 1.5f, 7f, 1.5f, 2.5f });
                pdfTable.SpacingBefore = 4;
                string[] headers = { "S#", "Ref#, Date", "Stud No", "Name of Student", "Class", "Amount" };
                for (currRow = 0; currRow < iPdfSize; currRow++)
                {
                    cell = new PdfPCell(new Phrase(headers[currRow]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    pdfTable.AddCell(cell);
                }
                pdfTable.HeaderRows = 1;
                for (r = 0; r < g1.RowCount - 1; r++)
                {
                    rows = g1.Rows[r];
                    // Rows with a blank Date are skipped, which drops the total row because its
                    // Date cell was never set. The serial is r + 1, so it still counts skipped
                    // rows.
                    if (!rows.Cells[3].Value.ToString().Equals(""))
                    {
                        cell = new PdfPCell(new Phrase((r + 1).ToString(), fb)); cell.HorizontalAlignment = 1; pdfTable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(rows.Cells[en].Value.ToString() + ", " + rows.Cells[dt].Value.ToString(), fb)); pdfTable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(rows.Cells[an].Value.ToString(), fb)); pdfTable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(rows.Cells[cu].Value.ToString(), fb)); pdfTable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(rows.Cells[dv].Value.ToString(), fb)); pdfTable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(rows.Cells[am].Value.ToString(), fb)); cell.HorizontalAlignment = 2; pdfTable.AddCell(cell);
                        // The amount is summed again here rather than taken from the grid's total
                        // row.
                        amt += float.Parse(rows.Cells[am].Value.ToString());
                    }
                }
                cell = new PdfPCell(new Phrase("GRAND TOTAL", f5)); cell.Colspan = 5; cell.HorizontalAlignment = 1; pdfTable.AddCell(cell);
                // Always formatted with two decimals and thousands separators, whatever the 2 or 3
                // decimal setting is.
                cell = new PdfPCell(new Phrase(amt.ToString("#,##0.00"), f5)); cell.HorizontalAlignment = 2; pdfTable.AddCell(cell);

                doc.Add(table);
                doc.Add(pdfTable);
                doc.Close();
                System.Diagnostics.Process _Process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo _Info = new System.Diagnostics.ProcessStartInfo(printMedia + "SalesReport.pdf");
                _Process.StartInfo = _Info;
                _Process.Start();
            }
            catch (Exception exp)
            {
                // Errors are classified by matching their text. A file still open elsewhere and a
                // folder without write rights get specific hints.
                if (exp.ToString().Contains("used by another process")) { MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
                else if (exp.ToString().Contains("required privilege") || exp.ToString().Contains("UnauthorizedAccess")) { MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
                else { MessageBox.Show(exp.Message.ToString()); }

            }
        }

        /// <summary>
        /// Returns search. It reads salesReturnMaster with only the date and user filters, and its
        /// columns come back in their own order.
        /// </summary>
        private void btnSearchReturn_Click(object sender, EventArgs e)
        {
            string decs = fmtStr == "{0:0.00}" ? "2" : "3";
            float amt = 0, cpd = 0, exc = 0, rvd = 0;
            // Column positions of the returns query below.
            cu = 4; am = 5; dc = 6; ex = 7; rd = 8; na = 9; emp = 10; tb = 12; lch = 13;
            string strSQL = "";

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            g2.DataSource = null;
            DataGridViewRow row = null;
            string from = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            string to = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;

            try
            {
                // The CASE on @pDc picks the 2 or 3 decimal cast at query time.
                strSQL = "declare @pDc tinyint;set @pDc=" + decs + "; SELECT sm.srcId,0 'S#',entryNo 'Bill#',convert(varchar,returnDate,3) 'Date',CASE WHEN sm.accId>1 then c.custNo + ', ' + c.customer " +
                    "WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'Sale To'" +
                    ",case when @pDc=2 then convert(varchar,CAST(sm.amount AS DECIMAL(9,2))) else convert(varchar,CAST(sm.amount AS DECIMAL(9,3))) end 'Amount'" +
                    ",case when @pDc=2 then convert(varchar,CAST(sm.discount AS DECIMAL(9,2))) else convert(varchar,CAST(sm.discount AS DECIMAL(9,3))) end 'Less Rs'" +
                    ",case when @pDc=2 then convert(varchar,CAST(sm.expenses AS DECIMAL(9,2))) else convert(varchar,CAST(sm.expenses AS DECIMAL(9,3))) end 'Exp Colld'" +
                    ",case when @pDc=2 then convert(varchar,CAST(sm.rounded AS DECIMAL(9,2))) else convert(varchar,CAST(sm.rounded AS DECIMAL(9,3))) end 'Rounded'" +
                    ",case when @pDc=2 then convert(varchar,CAST(sm.amount-sm.discount+sm.expenses+sm.rounded AS DECIMAL(9,2))) else convert(varchar,CAST(sm.amount-sm.discount+sm.expenses+sm.rounded AS DECIMAL(9,3))) end 'Net Amount'" +
                    ",e.employee,co.careOf,usar 'User/Login',sm.locationId " +

                    " FROM salesReturnMaster sm " +
                    " LEFT JOIN employees e ON sm.employeeId=e.employeeId " +
                    " LEFT JOIN careOfs co ON sm.careOfId=co.careOfId " +
                    " LEFT JOIN users ur ON sm.lmyuserId=ur.userId " +
                    " LEFT JOIN patients p ON sm.semNameId=p.semNameId " +
                    " LEFT JOIN customers  c ON sm.accId=c.accId " +
                    " LEFT JOIN cashnames cn ON sm.srcId=cn.srcId " +
                    " WHERE sm.srcId>0 and sm.account=1";

                strSQL += " AND returnDate BETWEEN '" + from + "' AND '" + to + "'";

                if (!cmbUser.Text.Equals("-Select One-")) { strSQL += " AND ur.usar=@pUser"; }

                // Sorted by return date, then by srcId.
                cmdT.CommandText = strSQL + " ORDER BY sm.returnDate,sm.srcId";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pUser", SqlDbType.VarChar).Value = cmbUser.Text;
                da.SelectCommand = cmdT;
                da.Fill(ds);

                #region[total]
                int i = 0;
                for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow rx = ds.Tables[0].Rows[i];
                    amt += float.Parse(rx[am].ToString());
                    cpd += float.Parse(rx[dc].ToString());
                    exc += float.Parse(rx[ex].ToString());
                    rvd += float.Parse(rx[rd].ToString());
                }

                string[] drTot;
                drTot = new string[ds.Tables[0].Columns.Count];
                drTot[cu] = "T O T A L"; drTot[am] = string.Format(this.fmtStr, amt);
                drTot[dc] = string.Format(this.fmtStr, cpd);
                drTot[ex] = string.Format(this.fmtStr, exc);
                drTot[rd] = string.Format(this.fmtStr, rvd);
                drTot[na] = string.Format(this.fmtStr, (amt - cpd + exc + rvd));
                // The total row is appended last, as in the sales search, and i then indexes it
                // for styling.
                ds.Tables[0].Rows.Add(drTot);
                #endregion

                g1.DataSource = ds.Tables[0];

                g1.Columns[srh].Visible = false;

                g1.Columns[sl].Width = 50;
                g1.Columns[en].Width = 80;
                g1.Columns[dt].Width = 80;
                g1.Columns[cu].Width = 200;
                g1.Columns[am].Width = 90; g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[dc].Width = 80; g1.Columns[dc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[ex].Width = 90; g1.Columns[ex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[rd].Width = 70; g1.Columns[rd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[na].Width = 100; g1.Columns[na].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                g1.Rows[i].MinimumHeight = 30;
                g1.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                g1.Rows[i].DefaultCellStyle.Font = new Font("Arial", 09, FontStyle.Bold);
                // RowCount - 2 again skips the total row and the placeholder.
                for (int a = 0; a < g1.RowCount - 2; a++)
                {
                    row = g1.Rows[a];
                    row.Cells[sl].Value = (a + 1).ToString();
                }
                g1.CurrentCell = g1.Rows[0].Cells[sl];
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception exr) { MessageBox.Show(exr.Message.ToString()); }
            try
            {
                string regFrom = dtpFromDate.Text.Replace("/", "-");
                DbModule.UpdateAppSettings("salesReportFrom", regFrom);
                regFrom = dtpToDate.Text.Replace("/", "-");
                DbModule.UpdateAppSettings("salesReportTo", regFrom);
            }
            catch (Exception exU) { }
        }

        /// <summary>
        /// Prints the line items of the receipt currently selected in g1 as a PDF.
        /// </summary>
        private void btnPdfSub_Click(object sender, EventArgs e)
        {
            int r = 0, j = 0; DataGridViewRow rows; string col1 = "", col2 = "", col3 = "", col4 = "", negRow = "0", printMedia = "", locationName = ""; int currRow = 0;
            Document doc = new Document(PageSize.A4, 50, 50, 50, 35);
            PdfFont f1 = FontFactory.GetFont("Courier-Bold", 20, PdfFont.BOLD); PdfFont f2 = FontFactory.GetFont("Courier-Bold", 0); PdfFont f3 = FontFactory.GetFont("Courier-Bold", 15, PdfFont.BOLD); PdfFont f4 = FontFactory.GetFont("Courier-Bold", 10, PdfFont.NORMAL); PdfFont f5 = FontFactory.GetFont("Courier-Bold", 10, PdfFont.BOLD); PdfFont fm = FontFactory.GetFont("Courier-Bold", 12, PdfFont.BOLD); PdfFont fn = FontFactory.GetFont("Courier-Bold", 09, PdfFont.BOLD);
            try
            {
                col1 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                col2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                printMedia = ConfigurationManager.AppSettings["printingMedia"];
                // The same bold flag as the summary PDF, held in negRow.
                negRow = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                int contSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                locationName = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
                PdfFont fb = FontFactory.GetFont("Courier-Bold", contSize, negRow.Equals("1") ? PdfFont.BOLD : PdfFont.NORMAL);

                PdfWriter writer;
                TwoColumnHeaderFooter twoColumnHeaderFooter;
                try
                {
                    writer = PdfWriter.GetInstance(doc, new FileStream(printMedia + "SalesSubDetails.pdf", FileMode.Create));
                    twoColumnHeaderFooter = new TwoColumnHeaderFooter();
                    writer.PageEvent = twoColumnHeaderFooter;
                    doc.Open();
                }
                catch (Exception exPrint)
                {
                    col3 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exPrint.ToString().Contains("privilege") ? col3 : exPrint.Message.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // col3 is empty here unless the file-open step failed, and in that case the method
                // has already returned.
                if (Tag.ToString().Contains("returns")) { col4 = "SALES RETURNS DETAILS" + col3; }
                else { col4 = "SALES REPORT DETAILS" + col3; }

                PdfPTable table = new PdfPTable(6);
                table.WidthPercentage = 100;

                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(col1, f1)); cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new PdfPCell(new Phrase(col2, f5)); cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 1; table.AddCell(cell);
                // Empty full-width cells are used only as vertical spacing between header lines.
                for (j = 0; j < 2; j++)
                {
                    cell = new PdfPCell(new Phrase("", f5)); cell.BorderWidth = 0; cell.Colspan = 6; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(locationName, f5)); cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 1; table.AddCell(cell);
                for (j = 0; j < 1; j++)
                {
                    cell = new PdfPCell(new Phrase("", f5)); cell.BorderWidth = 0; cell.Colspan = 6; cell.Rowspan = 1; cell.HorizontalAlignment = 1; table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(col4, f3)); cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 1; table.AddCell(cell);
                for (j = 0; j < 2; j++)
                {
                    cell = new PdfPCell(new Phrase("", f5)); cell.BorderWidth = 0; cell.Colspan = 6; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);
                }

                // Uses g1.CurrentRow, so the header always describes the receipt whose items are
                // in g2.
                col3 = "   Sales to: " + g1.CurrentRow.Cells[cu].Value.ToString();
                cell = new PdfPCell(new Phrase("Ref#: " + g1.CurrentRow.Cells[en].Value.ToString() + ",  Date: " + g1.CurrentRow.Cells[dt].Value.ToString() + col3, fb)); cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 0; table.AddCell(cell);

                System.Globalization.TextInfo textInfo = null;
                textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                col3 = textInfo.ToTitleCase(textInfo.ToLower(""));

                for (j = 0; j < 1; j++)
                {
                    cell = new PdfPCell(new Phrase("", f5)); cell.BorderWidth = 0; cell.Colspan = 6; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);
                }

                int iPdfSize = 6;
                PdfPTable pdfTable = new PdfPTable(iPdfSize);
                pdfTable.WidthPercentage = 100;
                pdfTable.SetWidths(new Single[] { 0.75f, 2.5f, 8f, 2.5f, 2f, 2f });
                pdfTable.SpacingBefore = 4;

                string[] headers = { "S#", "Code", "Product Name", "Quantity", "Rate", "Amount" };
                for (currRow = 0; currRow < 6; currRow++)
                {
                    cell = new PdfPCell(new Phrase(headers[currRow]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    pdfTable.AddCell(cell);
                }
                pdfTable.HeaderRows = 1;
                for (r = 0; r < g2.RowCount - 1; r++)
                {
                    rows = g2.Rows[r];
                    // Stops at the first row with a blank Qty. Rows after it are not printed.
                    if (rows.Cells[3].Value.ToString().Equals("")) { break; }
                    cell = new PdfPCell(new Phrase(rows.Cells[0].Value.ToString(), fb)); cell.HorizontalAlignment = 1; pdfTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase(rows.Cells[1].Value.ToString(), fb)); cell.HorizontalAlignment = 1; pdfTable.AddCell(cell);
                    // Column 13 is printed as the product name because column 2 was changed for
                    // display.
                    cell = new PdfPCell(new Phrase(rows.Cells[13].Value.ToString(), fb)); cell.HorizontalAlignment = 0; pdfTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase(rows.Cells[3].Value.ToString(), fb)); cell.HorizontalAlignment = 1; pdfTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase(rows.Cells[4].Value.ToString(), fb)); cell.HorizontalAlignment = 1; pdfTable.AddCell(cell);
                    // Amount is taken from detail column 10.
                    cell = new PdfPCell(new Phrase(rows.Cells[10].Value.ToString(), fb)); cell.HorizontalAlignment = 1; pdfTable.AddCell(cell);
                }
                doc.Add(table);
                doc.Add(pdfTable);
                doc.Close();
                System.Diagnostics.Process _Process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo _Info = new System.Diagnostics.ProcessStartInfo(printMedia + "SalesSubDetails.pdf");
                _Process.StartInfo = _Info;
                _Process.Start();
            }
            catch (Exception exp)
            {
                if (exp.ToString().Contains("used by another process")) { MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
                else if (exp.ToString().Contains("required privilege") || exp.ToString().Contains("UnauthorizedAccess")) { MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
                else { MessageBox.Show(exp.Message.ToString()); }
            }
        }

        private SqlCommand cmdR;
        private SqlCommand cmdW;
        private SqlCommand cmdT;
        /// <summary>
        /// Index of srcId, the hidden first column in both search queries.
        /// </summary>
        int srh = 0;

        bool hospital = false;
        bool medicalStore = false;

        private bool fromCustNo = false;

        bool formLoaded = false;
        bool searchActive = false;
               
        bool showCustomerListOnLetter = false;
        bool school = false;
        bool showPatientDetails = false;
    }
}
