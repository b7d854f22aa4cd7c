/*
 * Builds a purchase or purchase-return report from the database and shows it in two grids: g1
 * lists one row per invoice plus a totals row, and g2 lists the item lines of the invoice that is
 * current in g1. The form's Tag decides the mode: when it contains "returns", the return search
 * button, the return detail procedure and the return titles are used. PurchaseReport_Load must run
 * first, because it creates the three shared SqlCommand objects, picks the decimal format and
 * fills the supplier lists. Each search refills g1, then loads g2 for the first row. The Excel and
 * PDF exports read whatever the grids hold at the time.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Printing;
using System.IO;
using ExcelLibrary;
using System.Diagnostics;
using System.Data;
using System.Configuration;

namespace School {
    public partial class PurchaseReport2 : Form {
        /// <summary>
        /// fmtStr is the display format for money totals: three decimals by default, and two when
        /// the "paisaHas2DigitsOnly" entry reads "1". Both search methods and g1_CellClick compare
        /// it against "{0:0.00}" to get the matching SQL decimal scale, so these two literals must
        /// stay in step.
        /// </summary>
        string fmtStr = "{0:0.000}", oldPatientNo = "", temp = "";
        /// <summary>
        /// All three share DbModule.con; cmdR and cmdW run stored procedures, while cmdT runs the
        /// ad hoc SELECT text built by the searches.
        /// </summary>
        SqlCommand cmdR, cmdW, cmdT;
        /// <summary>
        /// Set to true while PurchaseReport_Load fills the category combo, so that
        /// cmbCustomerType_SelectedIndexChanged does nothing until the list and its starting text
        /// are in place.
        /// </summary>
        bool searchActive;

        /// <summary>
        /// Column positions in g1, in the order of the SELECT list of both searches: 0 S#, 1 srcId,
        /// 2 entry number, 3 date, 4 supplier, 5 total, 6 discount, 7 paid or received, 8
        /// locationId. Reordering the SELECT columns would require changing these numbers.
        /// </summary>
        int srh = 1, en = 2, dt = 3, cu = 4, tt = 5, dc = 6, pd = 7, lch = 8, sl = 0;

        public PurchaseReport2() {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the commands, pickers and grid styles, reads the format and default category
        /// settings, fills the category combo, shows the search button that fits Tag, and then
        /// fills the supplier combo by calling the category handler directly.
        /// </summary>
        private void PurchaseReport_Load(object sender, EventArgs e) {
            SqlDataReader rs = null;
            String customerCat;

            // The commands are created here rather than in the constructor, so no handler that
            // uses them can run before the form has loaded.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdT.CommandType = CommandType.Text;

            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            // This overrides the designer's dd-MMM-yyyy pattern. btnSearch_Click saves the picker
            // text in this pattern and the next two lines read it back, so both sides must use the
            // same format.
            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";

            // The last used range comes from the purReportFrom and purReportTo app settings, which
            // each search writes back after it runs.
            dtpFromDate.Text = ConfigurationManager.AppSettings["purReportFrom"];
            dtpToDate.Text = ConfigurationManager.AppSettings["purReportTo"];

            // The two grids share one style scheme: bisque and beige alternating rows, no cell
            // borders, and an orange selection with yellow text.
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g1.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.AllowUserToResizeColumns = false;
            // g1 is read-only for the user. The sort mode is also set to Programmatic, so a header
            // click does not reorder the rows; the totals row therefore stays last, where the
            // exports expect it.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn c in g1.Columns) {
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            
            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g2.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;

            g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g2.AllowUserToResizeColumns = false;

            try {
                // select_entryValue returns a single setting value for the key passed in @pFEntry.
                // Every call to it below reuses the same parameter object and changes only its
                // value.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                // A value of "1" means money is shown with two decimals; any other value keeps
                // three.
                fmtStr = (cmdR.ExecuteScalar().ToString() == "1") ? "{0:0.00}" : "{0:0.000}"; ;

                cmdR.Parameters[0].Value = "medicalStore";
                cmdR.ExecuteScalar().ToString();

                // The default supplier category id, which is used below to pick the category shown
                // at start-up.
                cmdR.Parameters[0].Value = "dfCustomerCatId";
                customerCat = cmdR.ExecuteScalar().ToString();

                // This stops the SelectedIndexChanged handler from running while items are added
                // and the starting text is set.
                searchActive = true;

                cmdR.CommandText = "get_customercategories_all";
                cmdR.Parameters.Clear();

                rs = cmdR.ExecuteReader();
                while (rs.Read()) {
                    cmbCustomerType.Items.Add(rs["category"].ToString());
                }
                rs.Close();
                // The placeholder is added after the real categories, so it is the last item in
                // the list.
                cmbCustomerType.Items.Add("-Select One-");
                // The id is put straight into the filter text. When the lookup returns "0", the
                // placeholder is selected instead of a category.
                String s = DbModule.getSingleFieldT("customercategories", "category", "catId=" + customerCat);
                cmbCustomerType.Text = (s.Equals("0")) ? "-Select One-" : s;
                
                // A Tag containing "returns" shows the return search button; any other Tag shows
                // the purchase search button. The two buttons sit in the same place, so only one
                // is visible. Tag must be set by the code that opens this form.
                if(this.Tag.ToString().Contains("returns")) {
                    btnPurReturnSearch.Visible = true;
                }
                else {
                    btnSearch.Visible = true;
                }
                // The guard is cleared before the explicit call below. That call is needed because
                // setting Text above ran the handler while it was still blocked.
                searchActive = false;

                cmbCustomerType_SelectedIndexChanged(sender, e);
            }
            catch (Exception) { }
            finally {
                // Closes the reader if an exception left it open, so that the shared connection
                // can run later commands.
                if (rs != null) rs.Close();
            }

            try {
                // The background image file depends on the DbModule.rensalin flag. If the file is
                // missing, the form keeps its plain back colour.
                this.BackgroundImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
            }
            catch (Exception) { }

            // Upper-case input makes the invoice number text match the entry numbers exactly when
            // it is compared in SQL.
            txtEntryNo.CharacterCasing = CharacterCasing.Upper;
        }

        /// <summary>
        /// Runs the purchase search. It builds a SELECT on purchaseMaster, fills g1, appends a
        /// totals row, numbers the rows, loads g2 for the first row, and then saves the date range.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            float total = 0, paid = 0, discount = 0;
            String srcData = "";

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            // This is the SQL DECIMAL scale that matches fmtStr: "2" for "{0:0.00}" and "3"
            // otherwise. Amounts therefore show with the same decimals as the totals row.
            string dcp = fmtStr == "{0:0.00}" ? "2" : "3";

            // Clears the old item lines, so that a failed search does not leave lines from an
            // invoice that is no longer listed.
            g2.DataSource = null;

            DataGridViewRow dgr = null;

            // The date parts are joined without zero padding. For example, month 7 and day 9 give
            // the year followed by "-7-9".
            String df = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            String dtTo = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;
            try {
                // "0 'S#'" reserves column 0 for the serial numbers written later. srcId and
                // locationId are selected only to feed g1_CellClick, and they are hidden in the
                // grid.
                srcData = "SELECT 0 'S#', srcId,entryNo 'Inv#',convert(varchar,purchaseDate,3) 'Date',sp.customer 'Supplier Co',"+
                    "CAST(amount AS DECIMAL(9,"+dcp+")) 'Total',CAST(discount AS DECIMAL(9,"+dcp+")) 'Discount',CAST(paid AS DECIMAL(9,"+dcp+")) 'Paid',pm.locationId "+
                    "FROM purchaseMaster pm LEFT JOIN customers sp ON pm.accId=sp.accId LEFT JOIN users ur ON pm.usarId=ur.userId WHERE";
                cmdT.Parameters.Clear();
                
                // A non-empty invoice number takes priority: the date range, supplier and
                // inter-state filters are all ignored. The invoice number is passed as a
                // parameter.
                if (!txtEntryNo.Text.Equals("")) {
                    srcData += " pm.entryNo=@pEntryNo";
                    cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                }
                else {
                    // The dates are built from the picker values rather than typed text, so they
                    // are put straight into the SQL string. BETWEEN includes both ends.
                    srcData += " purchaseDate BETWEEN '" + df + "' AND '" + dtTo + "'";
                    // The placeholder means all suppliers. Any real supplier name is matched
                    // exactly through a parameter.
                    if (!cmbCustomer.Text.Equals("-Select One-")) {
                        srcData += " AND sp.customer=@pCustomer";
                        cmdT.Parameters.AddWithValue("@pCustomer", cmbCustomer.Text);
                    }
                    if (chkInterState.Checked) {
                        srcData += " AND interstate='Y'";
                    }
                }

                // Rows are ordered by date and then entry number, so the serial numbers follow
                // date order.
                cmdT.CommandText = srcData + " ORDER BY purchaseDate,entryNo";
                da.SelectCommand = cmdT;
                da.Fill(ds);
                
                // i is declared outside the loop because its final value, the data row count, is
                // the index of the totals row appended below. For example, three invoices leave i
                // at 3, and the totals row becomes row 3.
                int i = 0;
                for (i = 0; i < ds.Tables[0].Rows.Count; ++i) {
                    DataRow dr = ds.Tables[0].Rows[i];
                    // The sums are parsed back from the decimal strings, which assumes the current
                    // culture's decimal separator reads them.
                    total += float.Parse(dr["Total"].ToString());
                    discount += float.Parse(dr["Discount"].ToString());
                    paid += float.Parse(dr["Paid"].ToString());
                }

                // The totals row is a string array as wide as the result, and only the supplier,
                // total, discount and paid positions are filled. The other cells stay empty, which
                // is how the PDF export tells this row apart.
                string[] items = new String[ds.Tables[0].Columns.Count];
                items[cu] = "T O T A L";
                items[tt] = String.Format(fmtStr, total);
                items[dc] = String.Format(fmtStr, discount);
                items[pd] = String.Format(fmtStr, paid);
                ds.Tables[0].Rows.Add(items);

                // The grid binds to the table that now includes the totals row.
                g1.DataSource = ds.Tables[0];

                // Row i is the totals row, as traced above. It is drawn taller, in bold red.
                g1.Rows[i].MinimumHeight = 30;
                g1.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                g1.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);

                // srcId and locationId are hidden, but they stay in the grid because g1_CellClick
                // reads them from the current row.
                g1.Columns[srh].Visible = false;
                g1.Columns[lch].Visible = false;

                g1.Columns[en].Width = 80;
                g1.Columns[cu].Width = 320;
                g1.Columns[sl].Width = 50;
                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[dt].Width = 90;
                g1.Columns[dt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[tt].Width = 90;
                g1.Columns[tt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[dc].Width = 70;
                g1.Columns[dc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[pd].Width = 90;
                g1.Columns[pd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // RowCount includes the data rows, the totals row and the grid's empty new-row
                // line. Subtracting 2 therefore numbers only the data rows; for example, three
                // invoices give RowCount 5 and serials 1 to 3.
                for (i = 0; i < g1.RowCount - 2; ++i) {
                    dgr = g1.Rows[i];
                    dgr.Cells[sl].Value = (i + 1).ToString();
                }
                // g1_CellClick reads CurrentRow, not the row index passed to it. So the item lines
                // loaded next are those of the row made current here, the first row.
                g1.CurrentCell = g1.Rows[0].Cells[sl];
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception) { }

            // Saves the range shown in the pickers to app settings, with any slash turned into a
            // hyphen, for PurchaseReport_Load to restore. This step runs even when the search
            // failed.
            try {
                String s = dtpFromDate.Text.Replace("/", "-");
                DbModule.UpdateAppSettings("purReportFrom", s);

                s = dtpToDate.Text.Replace("/", "-");
                DbModule.UpdateAppSettings("purReportTo", s);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Restores the host MainForm's status strip item 4 and caption before closing. If the form
        /// is not hosted by a MainForm, the cast fails and the close still runs.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            try {
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = System.Drawing.Color.Black;
                ((MainForm)this.ParentForm).Text = DbModule.mainCaption;
            }
            catch (Exception) { }
            try {
                this.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Loads the item lines of g1's current row into g2. The row is chosen by CurrentRow, not
        /// by e.RowIndex; the index is used only as a range check.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e) {
            DataGridViewRow dr;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try {
                // The range check excludes the new-row line at the end. It still lets the totals
                // row through, whose hidden srcId and locationId cells are empty.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1) {
                    // The same Tag test as in PurchaseReport_Load chooses between the purchase and
                    // purchase-return detail procedures.
                    if(this.Tag.ToString().Contains("returns")) {
                        cmdR.CommandText = "select_purReturnSubDetails_on_SrcId_locationId";
                    }
                    else {
                        cmdR.CommandText = "select_purchaseSubDetails_on_SrcId_locationId";
                    }
                    cmdR.Parameters.Clear();
                    // The hidden srcId and locationId cells identify the invoice. Their text is
                    // converted to the declared Int and SmallInt types when the command runs.
                    cmdR.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int).Value = g1.CurrentRow.Cells[srh].Value.ToString();
                    cmdR.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = g1.CurrentRow.Cells[lch].Value.ToString();
                    // The procedure gets the same decimal scale the searches use: 2 or 3.
                    cmdR.Parameters.Add("@pDc", System.Data.SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;

                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    // Column layout below is set by position, so it depends on the column order
                    // the procedure returns.
                    g2.DataSource = ds.Tables[0];

                    // Only columns 0 to 10 stay visible. Column 13 is hidden but still read, both
                    // below and by btnPdfSub_Click.
                    for (int i = 11; i < g2.ColumnCount; ++i) {
                        g2.Columns[i].Visible = false;
                    }

                    // Appends column 13 to column 2 in each real row and writes the result back
                    // into the bound table. The new-row line is skipped because it has no values.
                    for (int i = 0; i < g2.RowCount - 1; ++i) {
                        dr = g2.Rows[i];
                        dr.Cells[2].Value = dr.Cells[2].Value.ToString() + ", " + dr.Cells[13].Value.ToString();
                    }

                    // Headers are assigned by position as well; column 2, now holding the combined
                    // text, is labelled "Code".
                    g2.Columns[0].Width = 50;
                    g2.Columns[2].HeaderText = "Code";
                    g2.Columns[2].Width = 210;
                    g2.Columns[3].HeaderText = "Qty";
                    g2.Columns[5].HeaderText = "Bat#";
                    g2.Columns[6].HeaderText = "Exp";
                    g2.Columns[7].HeaderText = "Disc Rs";
                    g2.Columns[9].Visible = false;
                    g2.Columns[3].Width = 50;
                    g2.Columns[4].Width = 80;//80
                    g2.Columns[5].Width = 80;//80
                    g2.Columns[6].Width = 80;//80
                    g2.Columns[7].Width = 80;//80
                    g2.Columns[8].Width = 80;//80
                    g2.Columns[9].Width = 80;//80
                    g2.Columns[1].Visible = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The designer wires this handler to the Close button.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Writes g1 to an .xls file in the configured printing folder and opens it. Rows 1 to 5
        /// hold the company header and the report title, row 7 holds the column headers, and data
        /// starts at row 8.
        /// </summary>
        private void btnExporttoExcel_Click(object sender, EventArgs e) {
            int i = 0, j = 0, k = 0, endRow = 0, totCols = 0;
            string exportTo = "", cName = "", Ad1 = "", Ad2 = "";
            ExcelDocument xls = new ExcelDocument();
            DataGridViewRow dr;
            System.Drawing.Font fnt18 = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fnt14 = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fnt12 = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            try {
                // Company name and two address lines come from companyTable, and each appears on a
                // header row in sheet column 2.
                cName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                Ad1 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                Ad2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                // printingMedia is a folder path used as a direct prefix of the file name, so it
                // must end with a separator.
                exportTo = ConfigurationManager.AppSettings["printingMedia"];
                // The count excludes only the new-row line, so the export includes the totals row
                // as its last line.
                endRow = g1.RowCount - 1;
                totCols = g1.ColumnCount;
                // The workbook user name is taken from the host MainForm's first status strip
                // item. Without a MainForm host, the cast fails and the outer catch shows the
                // error.
                xls.UserName = ((MainForm)((Form)this.ParentForm)).statusStrip.Items[0].Text;
                xls.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                xls.ColumnWidth(0, 120);
                xls.ColumnWidth(1, 150);
                xls.ColumnWidth(2, 150);
                xls.ColumnWidth(3, 120);
                xls.ColumnWidth(4, 150);
                xls.ColumnWidth(5, 180);
                xls.ColumnWidth(6, 180);
                xls.ColumnWidth(7, 180);
                xls.ColumnWidth(8, 80);
                xls.ColumnWidth(9, 80);
                xls.ColumnWidth(10, 80);
                xls.ColumnWidth(11, 80);
                xls.ColumnWidth(12, 80);
                xls.ColumnWidth(13, 60);
                // Header rows 1 to 5 get dark red text, using the larger font on rows 1 and 5.
                for (i = 1; i <= 5; ++i) {
                    for (j = 0; j < totCols; ++j) {
                        if (i == 1 || i == 5) xls[i, j].Font = fnt18; else xls[i, j].Font = fnt14;
                        xls[i, j].ForeColor = ExcelColor.DarkRed;
                        xls[i, j].Alignment = ExcelLibrary.Alignment.VeryTop;
                    }
                }

                xls[1, 2].Value = cName;
                xls[2, 2].Value = Ad1;
                xls[3, 2].Value = Ad2;
                xls.WriteCell(4, 2, "");
                xls[5, 2].Font = fnt14;
                xls.WriteCell(5, 2, "Purchase Report [" + dtpFromDate.Text + " - " + dtpToDate.Text + "]");
                // Grid column 0 (S#) is skipped, and every later column moves one place left on
                // the sheet. The hidden srcId and locationId columns are still exported, because
                // the loop goes by index and ignores visibility.
                for (j = 1; j < totCols; ++j) {
                    xls[7, j - 1].Font = fnt12;
                    xls[7, j - 1].Value = g1.Columns[j].HeaderText.ToString();
                }
                // k tracks the sheet row while i walks the grid rows. For example, three invoices
                // plus the totals row give endRow 4, fill rows 8 to 11, and leave k at 12.
                for (i = 0, k = 8; i < endRow; ++i, ++k) {
                    dr = g1.Rows[i];
                    for (j = 1; j < totCols; ++j) {
                        xls[k, j - 1].Value = dr.Cells[j].Value != null ? dr.Cells[j].Value.ToString() : "";
                    }
                }

                // When this loop ends, i equals k, so i - 1 below is the last written row: the
                // totals row, which is then styled like the header.
                for (i = 0; i < k; ++i) {
                    for (j = 3; j <= 5; ++j) xls[i, j].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                }
                for (j = 0; j <= totCols; ++j) { xls[i - 1, j].Font = fnt14; xls[i - 1, j].ForeColor = ExcelColor.DarkRed; }
                try {
                    // The file name is fixed, so each export overwrites the previous one. The file
                    // cannot be written while another program holds it open.
                    FileStream fs = new FileStream(exportTo + "Purchase_Report.xls", FileMode.Create);
                    xls.Save(fs);

                    fs.Close();
                    // Opening the file path as a process lets the system start whichever program
                    // is associated with .xls files.
                    Process myProcess = new Process();
                    ProcessStartInfo f = new ProcessStartInfo(exportTo + "Purchase_Report.xls");
                    myProcess.StartInfo = f;
                    myProcess.Start();
                }
                catch (Exception er) {
                    // An error text mentioning "privilege" gets the drive advice message. Any
                    // other error shows its own message with the folder path.
                    temp = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(er.ToString().Contains("privilege") ? temp : er.Message.ToString() + " " + exportTo + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception er) {
                String error = "Error: ";
                error += er.Message;
                error += " Line: ";
                error += er.Source;
                MessageBox.Show(error, "Error");
            }
        }

        /// <summary>
        /// Refills the supplier list for the selected category and chooses a starting supplier.
        /// While searchActive is true, it does nothing.
        /// </summary>
        private void cmbCustomerType_SelectedIndexChanged(object sender, EventArgs e) {
            if (!searchActive) {
                SqlDataReader rs = null;
                cmbCustomer.Items.Clear();
                try {
                    cmdR.CommandText = "get_customer_list_on_category_specific";
                    cmdR.Parameters.Clear();
                    // The category name is sent in upper case. @pCsb "S" is passed as a fixed
                    // one-character flag.
                    cmdR.Parameters.Add("@pCategory", System.Data.SqlDbType.VarChar).Value = cmbCustomerType.Text.ToUpper();
                    cmdR.Parameters.Add("@pCsb", System.Data.SqlDbType.Char).Value = "S";
                    rs = cmdR.ExecuteReader();
                    while (rs.Read()) {
                        cmbCustomer.Items.Add(rs["customer"].ToString());
                    }
                    rs.Close();
                    // The placeholder goes last and is selected first, so the report covers all
                    // suppliers by default.
                    cmbCustomer.Items.Add("-Select One-");
                    cmbCustomer.Text = "-Select One-";
                    // Two items means one supplier plus the placeholder, so that single supplier
                    // at index 0 is selected. Any other count keeps the placeholder.
                    if (cmbCustomer.Items.Count == 2)
                        cmbCustomer.SelectedIndex = 0;
                    else
                        cmbCustomer.Text = "-Select One-";
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Writes the invoice list in g1 to PurchaseReport.pdf in the printing folder: a centred
        /// header block, then a five-column table with a recomputed total. The file is then opened.
        /// </summary>
        private void btnPdfMain_Click(object sender, EventArgs e) {
            int cnt=0, j = 0, si=0;
            DataGridViewRow gr;
            string exportTo="", cName = "", Ad1 = "", Ad2 = "", locationName="";
            string header = "0", printSize = "0";

            float amt = 0;

            // This lookup runs before the try block, so an error from it is not caught by the
            // handler below.
            locationName = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);

            // The page is A4 with 50-point left, right and top margins and a 35-point bottom
            // margin.
            Document doc = new Document(PageSize.A4, 50.0f, 50.0f, 50.0f, 35.0f);
            Font fntHead = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            Font fntH = FontFactory.GetFont("Courier-Bold", 0);

            Font fntHx = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
            Font fntH0 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL);
            Font fntH2 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);
            Font fntH3 = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
            Font fntH1 = FontFactory.GetFont("Courier-Bold", 9, iTextSharp.text.Font.BOLD);

            try {
                cName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                Ad1 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                exportTo = ConfigurationManager.AppSettings["printingMedia"];
                // Two registry entries control the body text: reportContentSize gives the point
                // size, and reportContentBold set to "1" makes it bold. A size that is not an
                // integer makes int.Parse throw, and the outer catch shows the message.
                header = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                printSize = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'");
                Font fntH1C = FontFactory.GetFont("Courier-Bold", int.Parse(printSize), header.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                
                PdfWriter wri;
                try {
                    // The writer opens the file with FileMode.Create, so an earlier report is
                    // replaced. TwoColumnHeaderFooter is attached as the page event handler before
                    // the document is opened.
                    wri = PdfWriter.GetInstance(doc, new FileStream(exportTo + "PurchaseReport.pdf", FileMode.Create));
                    TwoColumnHeaderFooter aa = new TwoColumnHeaderFooter();
                    wri.PageEvent = aa;
                    doc.Open();
                }
                catch (Exception er) {
                    Ad2 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(er.ToString().Contains("privilege") ? Ad2 : er.Message.ToString() + " " + exportTo + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The title follows the same Tag test used for the search buttons.
                String chTitle = this.Tag.ToString().Contains("returns") ? "PURCHASE RETURNS REPORT" : "PURCHASE REPORT";

                // The header table is six columns wide, but every cell spans all six, so each cell
                // fills one centred line.
                PdfPTable tab = new PdfPTable(6);
                tab.WidthPercentage = 100;
                PdfPCell cel2 = new PdfPCell();

                cel2 = new PdfPCell(new Phrase(cName, fntHead)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.HorizontalAlignment = 1; tab.AddCell(cel2);
                cel2 = new PdfPCell(new Phrase(Ad1, fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.HorizontalAlignment = 1; tab.AddCell(cel2);
                // Empty cells spanning two rows act as vertical spacing between the header lines.
                for (j = 0; j < 2; ++j) { cel2 = new PdfPCell(new Phrase("", fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.Rowspan = 2; cel2.HorizontalAlignment = 1; tab.AddCell(cel2); }
                cel2 = new PdfPCell(new Phrase(locationName, fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.HorizontalAlignment = 1; tab.AddCell(cel2);
                for (j = 0; j < 2; ++j) { cel2 = new PdfPCell(new Phrase("", fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.Rowspan = 2; cel2.HorizontalAlignment = 1; tab.AddCell(cel2); }
                cel2 = new PdfPCell(new Phrase(chTitle, fntHx)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.HorizontalAlignment = 1; tab.AddCell(cel2);
                for (j = 0; j < 1; ++j) { cel2 = new PdfPCell(new Phrase("", fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.Rowspan = 2; cel2.HorizontalAlignment = 1; tab.AddCell(cel2); }
                
                cel2 = new PdfPCell(new Phrase("From: " + dtpFromDate.Text + " To: " + dtpToDate.Text, fntH1C)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.HorizontalAlignment = 0; tab.AddCell(cel2);
                TextInfo textInfo = null;
                textInfo = new CultureInfo("en-us", false).TextInfo;
                Ad1 = textInfo.ToTitleCase(textInfo.ToLower(""));
                for (j = 0; j < 1; ++j) { cel2 = new PdfPCell(new Phrase("", fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.Rowspan = 2; cel2.HorizontalAlignment = 1; tab.AddCell(cel2); }

                // The relative widths 0.75 : 2.5 : 2 : 7.5 : 3 give the supplier column half of
                // the 15.75 total.
                int colF = 5;
                PdfPTable t1 = new PdfPTable(colF);
                t1.WidthPercentage = 100;
                t1.SetWidths(new float[] { 0.75f, 2.5f, 2, 7.5f, 3 });
                t1.SpacingBefore = 4f;
                Ad1 = this.Tag.ToString().Contains("returns") ? "Ref/D.N#" : "Inv#";
                // The second header reads "Ref/D.N#" in return mode and "Inv#" otherwise, matching
                // the alias used by the return search.
                String[] hdr = new String[] { "S#", Ad1, "Date", "Supplier Co", "Amount" };

                for (j = 0; j < colF; ++j) {
                    cel2 = new PdfPCell(new Phrase(hdr[j]));
                    cel2.BackgroundColor=new iTextSharp.text.BaseColor(204,204,204);
                    cel2.HorizontalAlignment = 1;
                    t1.AddCell(cel2);
                }

                si = 1;
                // One header row makes the column titles repeat on every page.
                t1.HeaderRows = 1;
                // Subtracting 2 leaves out the totals row and the new-row line. The total is
                // rebuilt from the printed rows rather than read from g1's totals row.
                for (cnt = 0; cnt < g1.RowCount - 2; cnt++) {
                    gr = g1.Rows[cnt];
                    // Rows with an empty date cell are skipped, and si counts only the rows
                    // actually printed.
                    if (!gr.Cells[3].Value.ToString().Equals("")) {
                        cel2 = new PdfPCell(new Phrase(si.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 1;
                        t1.AddCell(cel2);

                        cel2 = new PdfPCell(new Phrase(gr.Cells[en].Value.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 1;
                        t1.AddCell(cel2);

                        cel2 = new PdfPCell(new Phrase(gr.Cells[dt].Value.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 1;
                        t1.AddCell(cel2);

                        cel2 = new PdfPCell(new Phrase(gr.Cells[cu].Value.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 0;
                        t1.AddCell(cel2);

                        cel2 = new PdfPCell(new Phrase(gr.Cells[tt].Value.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 2;
                        t1.AddCell(cel2);
                        // The total is summed from the Total text of each printed row, the same
                        // way the searches do.
                        amt += float.Parse(gr.Cells[tt].Value.ToString());

                        si++;
                    }
                }
                cel2 = new PdfPCell(new Phrase("TOTAL", fntH2)); cel2.Colspan = 4; cel2.HorizontalAlignment = 1; t1.AddCell(cel2);
                // The total always shows two decimals with thousands separators, whatever fmtStr
                // says. For example, 1234.5 prints as "1,234.50".
                cel2 = new PdfPCell(new Phrase(amt.ToString("#,##0.00"), fntH2)); cel2.HorizontalAlignment = 2; t1.AddCell(cel2);

                // The header table goes first and the data table second. Closing the document
                // writes the file, and only then is it opened.
                doc.Add(tab);
                doc.Add(t1);

                doc.Close();

                Process myProcess = new Process();
                ProcessStartInfo ss = new ProcessStartInfo(exportTo + "PurchaseReport.pdf");
                myProcess.StartInfo = ss;
                myProcess.Start();
            }
            catch (Exception er) {
                // Error kinds are told apart by their text: a locked file asks the user to close
                // the open document, and access errors point to the printer settings.
                if (er.ToString().Contains("used by another process")) {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (er.ToString().Contains("required privilege") || er.ToString().Contains("UnauthorizedAccess")) {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else {
                    MessageBox.Show(er.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Writes the item lines shown in g2 to PurchaseReportSub.pdf. The header block names the
        /// current g1 invoice, and a six-column table lists its lines.
        /// </summary>
        private void btnPdfSub_Click(object sender, EventArgs e) {
            int cnt = 0, j = 0, si = 0;
            DataGridViewRow gr;
            string exportTo="", cName="", Ad1="", Ad2="", locationName = "";
            string header = "0", printSize = "0";

            Document doc = new Document(PageSize.A4, 50.0f, 50.0f, 50.0f, 35.0f);
            Font fntHead = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            Font fntH = FontFactory.GetFont("Courier-Bold", 0);

            Font fntHx = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
            Font fntH0 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL);
            Font fntH2 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);
            Font fntH3 = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
            Font fntH1 = FontFactory.GetFont("Courier-Bold", 9, iTextSharp.text.Font.BOLD);

            try {
                cName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                Ad1 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                exportTo = ConfigurationManager.AppSettings["printingMedia"];
                header = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                printSize = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'");
                locationName = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
                // Body font size and weight come from the same two registry entries used by
                // btnPdfMain_Click.
                Font fntH1C = FontFactory.GetFont("Courier-Bold", int.Parse(printSize), header.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);

                PdfWriter wri;
                try {
                    // The file name differs from the main report's, so both PDFs can be open at
                    // the same time.
                    wri = PdfWriter.GetInstance(doc, new FileStream(exportTo + "PurchaseReportSub.pdf", FileMode.Create));
                    TwoColumnHeaderFooter aa = new TwoColumnHeaderFooter();
                    wri.PageEvent = aa;
                    doc.Open();
                }
                catch (Exception er) {
                    Ad2 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(er.ToString().Contains("privilege") ? Ad2 : er.Message.ToString() + " " + exportTo + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The title follows the Tag mode, as in btnPdfMain_Click.
                String chTitle = this.Tag.ToString().Contains("returns") ? "PURCHASE RETURNS DETAILS" : "PURCHASE REPORT DETAILS";

                PdfPTable tab = new PdfPTable(6);
                tab.WidthPercentage = 100;
                PdfPCell cel2 = new PdfPCell();

                cel2 = new PdfPCell(new Phrase(cName, fntHead)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.HorizontalAlignment = 1; tab.AddCell(cel2);
                cel2 = new PdfPCell(new Phrase(Ad1, fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.HorizontalAlignment = 1; tab.AddCell(cel2);
                for (j = 0; j < 2; ++j) { cel2 = new PdfPCell(new Phrase("", fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.Rowspan = 2; cel2.HorizontalAlignment = 1; tab.AddCell(cel2); }
                cel2 = new PdfPCell(new Phrase(locationName, fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.HorizontalAlignment = 1; tab.AddCell(cel2);
                for (j = 0; j < 1; ++j) { cel2 = new PdfPCell(new Phrase("", fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.Rowspan = 1; cel2.HorizontalAlignment = 1; tab.AddCell(cel2); }
                cel2 = new PdfPCell(new Phrase(chTitle, fntHx)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.HorizontalAlignment = 1; tab.AddCell(cel2);
                for (j = 0; j < 2; ++j) { cel2 = new PdfPCell(new Phrase("", fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.Rowspan = 2; cel2.HorizontalAlignment = 1; tab.AddCell(cel2); }

                Ad1 = this.Tag.ToString().Contains("returns") ? "Ref/D.N#: " : "Inv#: ";
                // The invoice line is built from g1's current row: entry number, date and
                // supplier. These are the same columns btnSearch_Click loaded g2 from.
                cel2 = new PdfPCell(new Phrase(Ad1 + g1.CurrentRow.Cells[en].Value.ToString() + "   Date: " + g1.CurrentRow.Cells[dt].Value.ToString() + "  " + g1.CurrentRow.Cells[cu].Value.ToString(), fntH1C));
                cel2.BorderWidth = 0; cel2.Colspan = 3; cel2.HorizontalAlignment = 0; tab.AddCell(cel2);
                for (j = 0; j < 1; ++j) { cel2 = new PdfPCell(new Phrase("", fntH2)); cel2.BorderWidth = 0; cel2.Colspan = 6; cel2.Rowspan = 2; cel2.HorizontalAlignment = 1; tab.AddCell(cel2); }
                TextInfo textInfo = null;
                textInfo = new CultureInfo("en-us", false).TextInfo;
                Ad1 = textInfo.ToTitleCase(textInfo.ToLower(""));

                PdfPTable t1 = new PdfPTable(6);
                t1.WidthPercentage = 100;
                // The relative widths 0.75 : 2.5 : 8 : 2.5 : 2 : 2 give the product name about 45%
                // of the line.
                t1.SetWidths(new float[] { 0.75f, 2.5f, 8, 2.5f,2,2 });
                t1.SpacingBefore = 4f;

                // The cells are read by g2 column position: 0 for S#, 1 for code, 13 for product
                // name, 3 for quantity, 4 for rate and 10 for amount. These positions depend on
                // the column order the detail procedure returns.
                String[] hdr = new String[] { "S#", "Code", "Product Name", "Quantity","Rate","Amount" };

                for (j = 0; j < 6; ++j) {
                    cel2 = new PdfPCell(new Phrase(hdr[j]));
                    cel2.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cel2.HorizontalAlignment = 1;
                    t1.AddCell(cel2);
                }

                si = 1;
                t1.HeaderRows = 1;
                // Only the new-row line is excluded. Lines with an empty quantity are skipped, and
                // no total row is added.
                for (cnt = 0; cnt < g2.RowCount - 1; cnt++) {
                    gr = g2.Rows[cnt];
                    if (!gr.Cells[3].Value.ToString().Equals("")) {
                        cel2 = new PdfPCell(new Phrase(gr.Cells[0].Value.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 1;
                        t1.AddCell(cel2);

                        cel2 = new PdfPCell(new Phrase(gr.Cells[1].Value.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 1;
                        t1.AddCell(cel2);

                        // Column 13 is read directly. It holds the value g1_CellClick also
                        // appended to column 2.
                        cel2 = new PdfPCell(new Phrase(gr.Cells[13].Value.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 0;
                        t1.AddCell(cel2);

                        cel2 = new PdfPCell(new Phrase(gr.Cells[3].Value.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 1;
                        t1.AddCell(cel2);

                        cel2 = new PdfPCell(new Phrase(gr.Cells[4].Value.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 1;
                        t1.AddCell(cel2);

                        cel2 = new PdfPCell(new Phrase(gr.Cells[10].Value.ToString(), fntH1C));
                        cel2.HorizontalAlignment = 1;
                        t1.AddCell(cel2);
                    }
                }

                // The header table comes before the line table. The file is written on Close and
                // then opened with its associated program.
                doc.Add(tab);
                doc.Add(t1);

                doc.Close();

                Process myProcess = new Process();
                ProcessStartInfo ss = new ProcessStartInfo(exportTo + "PurchaseReportSub.pdf");
                myProcess.StartInfo = ss;
                myProcess.Start();
            }
            catch (Exception er) {
                // The error messages follow the same text tests as btnPdfMain_Click.
                if (er.ToString().Contains("used by another process")) {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (er.ToString().Contains("required privilege") || er.ToString().Contains("UnauthorizedAccess")) {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else {
                    MessageBox.Show(er.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Runs the return search. It mirrors btnSearch_Click but reads purReturnMaster and
        /// returnDate, and puts received in the column that holds paid for purchases. The column
        /// positions stay the same, so the shared index fields and both exports keep working.
        /// </summary>
        private void btnPurReturnSearch_Click(object sender, EventArgs e) {
            float total = 0, paid = 0, discount = 0;
            String srcData = "";

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            string dcp = fmtStr == "{0:0.00}" ? "2" : "3";
            DataGridViewRow dgr = null;

            g2.DataSource = null;

            String df = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            String dtTo = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;
            try {
                // The column order here must match the purchase SELECT, because the index fields
                // and the PDF export read g1 by position.
                srcData = "SELECT 0 'S#',srcId,entryNo 'Ref/D.N#',convert(varchar,returnDate,3) 'Date',sp.customer 'Supplier Co',"+
                    "CAST(amount AS DECIMAL(9,"+dcp+")) 'Total',CAST(discount AS DECIMAL(9,"+dcp+")) 'Discount',CAST(received AS DECIMAL(9,"+dcp+")) 'Received',pm.locationId "+
                    "FROM purReturnMaster pm LEFT JOIN customers sp ON pm.accId=sp.accId LEFT JOIN users ur ON pm.usarId=ur.userId WHERE";
                cmdT.Parameters.Clear();
                
                // As in the purchase search, a typed invoice number takes priority over the date
                // range, supplier and inter-state filters.
                if (!txtEntryNo.Text.Equals("")) {
                    srcData += " pm.entryNo=@pEntryNo";
                    cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                }
                else {
                    srcData += " returnDate BETWEEN '" + df + "' AND '" + dtTo + "'";
                    if (!cmbCustomer.Text.Equals("-Select One-")) {
                        srcData += " AND sp.customer=@pCustomer";
                        cmdT.Parameters.AddWithValue("@pCustomer", cmbCustomer.Text);
                    }
                    if (chkInterState.Checked) {
                        srcData += " AND interstate='Y'";
                    }
                }

                cmdT.CommandText = srcData + " ORDER BY returnDate,entryNo";
                da.SelectCommand = cmdT;
                da.Fill(ds);

                int i = 0;
                for (i = 0; i < ds.Tables[0].Rows.Count; ++i) {
                    DataRow dr = ds.Tables[0].Rows[i];
                    total += float.Parse(dr["Total"].ToString());
                    discount += float.Parse(dr["Discount"].ToString());
                    // The received sum goes into pd, the same slot the purchase search uses for
                    // paid.
                    paid += float.Parse(dr["Received"].ToString());//Received
                }

                // The totals row is built the same way as in btnSearch_Click, and it lands at
                // index i, the row count.
                string[] items = new String[ds.Tables[0].Columns.Count];
                items[cu] = "T O T A L";
                items[tt] = String.Format(fmtStr, total);
                items[dc] = String.Format(fmtStr, discount);
                items[pd] = String.Format(fmtStr, paid);
                ds.Tables[0].Rows.Add(items);

                g1.DataSource = ds.Tables[0];

                // Row i is the totals row, styled like the purchase totals.
                g1.Rows[i].MinimumHeight = 30;
                g1.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                g1.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);

                g1.Columns[srh].Visible = false;
                g1.Columns[lch].Visible = false;

                g1.Columns[en].Width = 80;
                g1.Columns[cu].Width = 320;
                g1.Columns[sl].Width = 50;
                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[dt].Width = 90;
                g1.Columns[dt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[tt].Width = 90;
                g1.Columns[tt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[dc].Width = 70;
                g1.Columns[dc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[pd].Width = 90;
                g1.Columns[pd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // RowCount minus 2 leaves out the totals row and the new-row line, so only data
                // rows are numbered.
                for (i = 0; i < g1.RowCount - 2; ++i) {
                    dgr = g1.Rows[i];
                    dgr.Cells[sl].Value = (i + 1).ToString();
                }
                g1.CurrentCell = g1.Rows[0].Cells[sl];
                // Row 0 is made current first, so g1_CellClick loads the lines of the first
                // return. With Tag containing "returns", it uses the return detail procedure.
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception) { }

            // The date range is saved to app settings as in the purchase search, so both modes
            // share one stored range.
            try {
                String s = dtpFromDate.Text.Replace("/", "-");
                DbModule.UpdateAppSettings("purReportFrom", s);

                s = dtpToDate.Text.Replace("/", "-");
                DbModule.UpdateAppSettings("purReportTo", s);
            }
            catch (Exception) { }
        }
    }
}
