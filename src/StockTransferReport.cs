/*
 * A Windows Forms screen that lists stock-movement headers for the logged-in location and shows
 * the detail lines of the selected one. The form's Tag picks the kind: transfers, receipts,
 * material issues, returns, consumption or finished products. StockTransferReport_Load must run
 * first, because it creates the three shared commands on DbModule.con, fills the filter combos and
 * reads the decimal precision into fmtStr. Each search handler builds a text query on cmdT, binds
 * the result to g1, numbers the rows, puts the total into the one-line g2 strip, then calls
 * g1_CellClick, which loads the row's detail lines into g3 through a stored procedure on cmdR. The
 * PDF and Excel exports read back from g1 and g3 and write files under the printingMedia folder
 * before opening them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Configuration;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ExcelLibrary;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;

namespace School
{
    /// <summary>
    /// Report form whose mode comes from substrings of Tag. Every handler reads Tag through
    /// ToString, so Tag must be set before the form loads. A search handler discards any exception
    /// it hits, so a failed search can leave g1 partly refreshed and g3 cleared.
    /// </summary>
    public class StockTransferReport : Form
    {
        /// <summary>
        /// cmdR runs stored procedures for lookups and for the detail grid, cmdW is another
        /// stored-procedure command, and cmdT runs the text queries that the search handlers build.
        /// All three share DbModule.con and are reused for every call, so each use clears the
        /// parameters before adding its own.
        /// </summary>
        SqlCommand cmdR; SqlCommand cmdW, cmdT;
        /// <summary>
        /// Progress bar borrowed from the main window's status strip; this form only changes its
        /// Maximum, Value and Visible.
        /// </summary>
        ToolStripProgressBar mainPgbar;
        private IContainer components;
        string fmtStr = "{0:0.000}"; string oldPatientNo = ""; string ctId = "1";
        public StockTransferReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets up the form once per opening: it hooks the progress bar, creates the commands, sets
        /// the date range, configures the screen for the Tag mode with its search button, caption
        /// and counterpart combo, styles the grids, reads the precision flag and loads the user
        /// list. The readers are run straight on DbModule.con without opening it, so that
        /// connection must already be open.
        /// </summary>
        private void StockTransferReport_Load(object sender, EventArgs e)
        {
            // -------------------- progress bar ----------------------------------------------
            try
            {
                // The lookup expects an open form named MainForm with a control named statusStrip
                // whose item at index 3 is a ToolStripProgressBar; any failure here is caught and
                // ignored.
                System.Windows.Forms.Form aForm1 = Application.OpenForms["MainForm"];
                StatusStrip statusStrip = (StatusStrip)aForm1.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)statusStrip.Items[3];
            }
            catch (Exception ex) { }
            // Progress moves in stages out of 200: 25 here, 100 once the combos are filled, then
            // the bar is hidden after the user list loads.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataReader dr = null;
            // The three commands are created here and not in the constructor, so no search or
            // click handler can run before Load without meeting null commands.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdT.CommandType = CommandType.Text;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            // The designer sets the Short format with a "dd-MMM-yyyy" pattern, and this replaces
            // it with the custom day-month-year pattern. The pickers' Text in that form also
            // appears in the PDF and Excel headings.
            dtpFrom.Format = DateTimePickerFormat.Custom;
            dtpFrom.CustomFormat = "dd-MM-yyyy";
            // Sets the From date to the first day of the current system month.
            dtpFrom.Value = new DateTime(CModule.systemDate.Year, CModule.systemDate.Month, 1);
            dtpTo.Format = DateTimePickerFormat.Custom;
            dtpTo.CustomFormat = "dd-MM-yyyy";
            // The To date is set by text, from the system date's long form, which the picker
            // parses back with the current culture.
            dtpTo.Text = CModule.systemDate.ToLongDateString();
            // The branches test with Contains and the first match wins, so their order decides the
            // mode when a Tag holds more than one keyword. Each mode shows only its own search
            // button; the designer leaves every search button hidden.
            if (this.Tag.ToString().Contains("transfer"))
            {
                btnSearchTransfer.Visible = true;
                txtCaption.Text = "STOCK TRANSFER REPORT";
                // Lists every location except the login one, and fills the combo from the
                // "location" column. The transfer search later matches the chosen text against the
                // destination location's name.
                cmdR.CommandText = "select_locationMaster_all_except_currentLocation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbTransferTo.Items.Add(dr["location"].ToString());
                }
                dr.Close();
            }
            else if (this.Tag.ToString().Contains("receipt"))
            {
                btnSearchReceipt.Visible = true;
                lblTransferTo.Text = "Receipt From";
                txtCaption.Text = "STOCK RECEIPT REPORT";
                cmdR.CommandText = "select_locationMaster_all_except_currentLocation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbTransferTo.Items.Add(dr["location"].ToString());
                }
                dr.Close();
                // Only one search button is visible in any mode, so it is moved onto the transfer
                // button's position to keep the layout the same.
                btnSearchReceipt.Left = btnSearchTransfer.Left;
                btnSearchReceipt.Top = btnSearchTransfer.Top;
            }
            else if (this.Tag.ToString().Contains("issue"))
            {
                btnSearchIssue.Visible = true;
                lblTransferTo.Text = "Issued To";
                txtCaption.Text = "MATERIAL ISSUE REPORT";
                // Issue and return modes filter by team, so the combo is filled from the teamName
                // column and not from locations.
                cmdR.CommandText = "teamNo_name_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbTransferTo.Items.Add(dr["teamName"].ToString());
                }
                dr.Close();
                btnSearchIssue.Left = btnSearchTransfer.Left;
                btnSearchIssue.Top = btnSearchTransfer.Top;
            }
            else if (this.Tag.ToString().Contains("return"))
            {
                btnSearchReturn.Visible = true;
                lblTransferTo.Text = "Returns From";
                txtCaption.Text = "MATERIAL RETURN REPORT";
                cmdR.CommandText = "teamNo_name_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbTransferTo.Items.Add(dr["teamName"].ToString());
                }
                dr.Close();
                btnSearchReturn.Left = btnSearchTransfer.Left;
                btnSearchReturn.Top = btnSearchTransfer.Top;
            }
            else if (this.Tag.ToString().Contains("consumption"))
            {
                btnSearchConsumption.Visible = true;
                // Consumption and finished-products queries have no counterpart column, so the
                // counterpart combo and its label are hidden in these modes.
                lblTransferTo.Text = "";
                cmbTransferTo.Visible = false;
                txtCaption.Text = "RAW MATERIAL CONSUMPTION REPORT";
                btnSearchConsumption.Left = btnSearchTransfer.Left;
            }
            else if (this.Tag.ToString().Contains("finished"))
            {
                btnSearchFinished.Visible = true;
                lblTransferTo.Text = "";
                cmbTransferTo.Visible = false;
                txtCaption.Text = "FINISHED PRODUCTS REPORT";
                btnSearchFinished.Left = btnSearchTransfer.Left;
            }
            // The placeholder is added after the loaded names, so it sits last in the list. The
            // search handlers compare the combo text with this exact literal to decide whether to
            // add the counterpart filter. The combo is a DropDownList, so setting Text selects the
            // matching item.
            cmbTransferTo.Items.Add("-Select One-");
            cmbTransferTo.Text = "-Select One-";
            // ------------------------------- main grid ---------------------------------
            mainPgbar.Value = 100;
            // Both grids are styled alike. EditProgrammatically keeps users from editing cells
            // while still letting the search handlers write the S# numbers into g1.
            g1.BackgroundColor = BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.AllowUserToResizeColumns = false;
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            // ------------------------------- sub grid ---------------------------------
            g3.BackgroundColor = BackColor;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            g3.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g3.AllowUserToResizeColumns = false;
            g3.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g3.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            // ------
            try
            {
                // A registry value of "1" for paisaHas2DigitsOnly gives two-decimal amounts; any
                // other value, or none, gives three.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='paisaHas2DigitsOnly'") == "1")
                {
                    fmtStr = "{0:0.00}";
                }
                else
                {
                    fmtStr = "{0:0.000}";
                }
                // Fills the Entered By filter from the "usar" column, the same column the search
                // queries match through @pUser, and ends with the same placeholder rule as the
                // counterpart combo.
                cmdR.CommandText = "select_all_users";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbUser.Items.Add(dr["usar"].ToString());
                }
                dr.Close();
                cmbUser.Items.Add("-Select One-");
                cmbUser.Text = "-Select One-";
            }
            catch (Exception e1) { }
            finally { dr.Close(); }
            // -----------
            mainPgbar.Visible = false;
            // Typed entry numbers are upper-cased before they are sent as @pEntryNo.
            txtEntryNo.CharacterCasing = CharacterCasing.Upper;
            // The background picture is loaded from the Images folder under the startup path, and
            // the file is picked by DbModule.rensalin. A missing file leaves the plain background
            // colour.
            try { BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg")); }
            catch (Exception e2) { }
        }
        /// <summary>
        /// Searches transfer headers from the login location. The result columns are, by index: 0
        /// srcId (hidden, later used to load details), 1 S#, 2 Ref #, 3 Date as text in SQL style
        /// 103, 4 Transfer To, 5 Total, 6 Remarks and 7 Taken By. The PDF export, the column widths
        /// and the totals strip all read these positions.
        /// </summary>
        private void btnSearchTransfer_Click(object sender, EventArgs e)
        {
            string query = "";
            SqlDataAdapter myCommand = new SqlDataAdapter();
            DataSet dtst = new DataSet();
            // The scale goes straight into the SQL text, so two-decimal mode yields CAST(amount AS
            // DECIMAL(9,2)).
            string decimalPlaces = (fmtStr == "{0:0.00}") ? "2" : "3";
            // Detail rows from an earlier search are cleared first, so g3 never shows lines that
            // belong to a header no longer listed.
            g3.DataSource = null;
            decimal totalAmt = 0;
            // Dates are built as year-month-day with no zero padding, so month 3 and day 5 give
            // "-3-5" at the end. BETWEEN includes both ends of the range.
            string frmDtStr = dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day;
            string toDtStr = dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day;
            // ----- delete old pdf
            try
            {
                // When the deleteOldPdf setting is "Y", the last TransferReport.pdf in the
                // printingMedia folder is removed before searching. The folder value is joined
                // directly to the file name, so it must end with a path separator. Any failure,
                // such as a missing setting or a missing file, is ignored.
                if ((ConfigurationManager.AppSettings["deleteOldPdf"]).Equals("Y"))
                {
                    string tmpPdf = ConfigurationManager.AppSettings["printingMedia"];
                    System.IO.File.Delete(tmpPdf + "TransferReport.pdf");
                }
            }
            catch (Exception) { }
            // -----------
            try
            {
                //---------------------------------
                query = "SELECT srcId,0 'S#',entryNo 'Ref #',convert(varchar,fdate,103) ' Date', " +
                        "tl.location 'Transfer To'," +
                        "CAST(amount AS DECIMAL(9," + decimalPlaces + "))  'Total'," +
                        "remarks 'Remarks',usar 'Taken By' " +
                        "FROM transferMaster tm " +
                        "LEFT JOIN locationMaster fl ON tm.locationId=fl.locationId " +
                        "LEFT JOIN locationMaster tl ON tm.toLocationId=tl.locationId " +
                        "LEFT JOIN users ur ON tm.lmyUserId=ur.userId " +
                        "WHERE tm.locationId=" + DbModule.loginLocationId;
                // cmdT is shared by every search handler, so parameters left from the previous
                // search must go before new ones are added.
                cmdT.Parameters.Clear();
                // An entry number, when typed, replaces all other filters: the date range, the
                // counterpart and the user are ignored.
                if (!txtEntryNo.Text.Equals(""))
                {
                    query += " and tm.entryNo=@pEntryNo";
                    cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                }
                else
                {
                    // The dates are placed in the SQL as literals, while the counterpart and user
                    // values go in as parameters.
                    query += " and fdate BETWEEN '" + frmDtStr + "' AND '" + toDtStr + "'";
                    if ((!cmbTransferTo.Text.Equals("-Select One-")))
                    {
                        query += " AND tl.location=@pLocation";
                        cmdT.Parameters.AddWithValue("@pLocation", cmbTransferTo.Text);
                    }
                    if ((!cmbUser.Text.Equals("-Select One-")))
                    {
                        query += " AND ur.usar=@pUser";
                        cmdT.Parameters.AddWithValue("@pUser", cmbUser.Text);
                    }
                }
                // Rows come back ordered by date and then entry number, and the S# numbers below
                // follow that order.
                cmdT.CommandText = query + " ORDER BY fdate,entryNo";
                myCommand.SelectCommand = cmdT;
                myCommand.Fill(dtst);
                g1.DataSource = dtst.Tables[0];
                DataGridViewRow dgvr;
                // RowCount minus one leaves out the grid's empty new-row line at the bottom. With
                // 3 result rows RowCount is 4, so rc runs 0 to 2 and writes S# values 1, 2 and 3.
                for (int rc = 0; rc < (g1.RowCount - 1); rc++)
                {
                    dgvr = g1.Rows[rc];
                    // The query returns a constant 0 in the S# column, and it is overwritten here
                    // with the 1-based position.
                    dgvr.Cells[1].Value = (rc + 1).ToString();
                    // Column 5 is the cast Total column, summed in decimal so that large sums
                    // keep their cents. A null amount yields an empty string, decimal.Parse
                    // throws on it, and the rest of the search is skipped.
                    totalAmt += decimal.Parse(dgvr.Cells[5].Value.ToString());
                }
                // srcId is hidden but still held in Cells[0], where g1_CellClick reads it.
                g1.Columns[0].Visible = false;
                g1.Columns[1].Width = 50;
                g1.Columns[2].Width = 100;
                g1.Columns[5].Width = 120; //amt
                g1.Columns[6].Width = 240;
                g1.Columns[7].Width = 80;
                g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // sub grid-----------------------------------------------------------------------
                g2.ColumnCount = g1.ColumnCount;
                g2.RowHeadersWidth = g1.RowHeadersWidth;
                for (int i = 0; i < (g1.ColumnCount - 1); i++)
                {
                    g2.Columns[i].Width = g1.Columns[i].Width;
                }
                g2.Columns[0].Visible = false;
                // The word TOTAL sits under the counterpart column and the sum under the Total
                // column. It always has two decimals and group separators, whatever fmtStr is: a
                // sum of 1234.5 shows as "1,234.50".
                g2.Columns[4].HeaderText = "TOTAL";
                g2.Columns[5].HeaderText = totalAmt.ToString("#,##0.00");
                // highlight first grid                
                g1.CurrentCell = g1.Rows[0].Cells[1];
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception e1)
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the detail lines of the clicked header row into g3. The stored procedure is chosen
        /// by mode, and each one takes the hidden srcId, the login location and the decimal count.
        /// After binding, the columns are renamed and hidden by position, so every detail procedure
        /// must return at least 19 columns in the same order. Errors from either level are
        /// discarded.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dc;
            SqlDataAdapter myCommand = new SqlDataAdapter();
            DataSet dtst = new DataSet();
            try
            {
                // The guard rejects the header row (index -1) and the empty new-row line, so only
                // real result rows load details.
                if (e.RowIndex >= 0 && e.RowIndex < (g1.RowCount - 1))
                {
                    try
                    {
                        // The mode tests follow the same order as in Load, so a Tag matches the
                        // same mode in both places.
                        if (this.Tag.ToString().Contains("transfer"))
                        {
                            dc = g1.Rows[e.RowIndex];
                            cmdR.CommandText = "select_transferSubDetails_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            // The srcId goes in from the hidden first cell, typed as an int.
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dc.Cells[0].Value;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            // @pDc is 2 or 3, the same precision the header query used.
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
                            myCommand.SelectCommand = cmdR;
                            myCommand.Fill(dtst);
                            g3.DataSource = dtst.Tables[0];
                        }
                        else if (this.Tag.ToString().Contains("receipt"))
                        {
                            dc = g1.Rows[e.RowIndex];
                            cmdR.CommandText = "select_receiptSubDetails_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dc.Cells[0].Value;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
                            myCommand.SelectCommand = cmdR;
                            myCommand.Fill(dtst);
                            g3.DataSource = dtst.Tables[0];
                        }
                        else if (this.Tag.ToString().Contains("issue"))
                        {
                            dc = g1.Rows[e.RowIndex];
                            cmdR.CommandText = "select_materialIssueSubDetails_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dc.Cells[0].Value;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
                            myCommand.SelectCommand = cmdR;
                            myCommand.Fill(dtst);
                            g3.DataSource = dtst.Tables[0];
                        }
                        else if (this.Tag.ToString().Contains("return"))
                        {
                            dc = g1.Rows[e.RowIndex];
                            cmdR.CommandText = "select_materialReturnSubDetails_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dc.Cells[0].Value;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
                            myCommand.SelectCommand = cmdR;
                            myCommand.Fill(dtst);
                            g3.DataSource = dtst.Tables[0];
                        }
                        else if (this.Tag.ToString().Contains("consumption"))
                        {
                            dc = g1.Rows[e.RowIndex];
                            cmdR.CommandText = "select_consumptionSubDetails_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dc.Cells[0].Value;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
                            myCommand.SelectCommand = cmdR;
                            myCommand.Fill(dtst);
                            g3.DataSource = dtst.Tables[0];
                        }
                        else if (this.Tag.ToString().Contains("finished"))
                        {
                            dc = g1.Rows[e.RowIndex];
                            cmdR.CommandText = "select_finishedProductsSubDetails_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dc.Cells[0].Value;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
                            myCommand.SelectCommand = cmdR;
                            myCommand.Fill(dtst);
                            g3.DataSource = dtst.Tables[0];
                        }
                        // Detail column positions: 0 is the serial number, 2 the code, 3 the
                        // quantity and 8 the product name. Columns 1, 7 and 11 to 18 are hidden.
                        // btnPrintSUb_Click reads the same positions.
                        g3.Columns[0].Width = 50; g3.Columns[0].HeaderText = "S#";
                        g3.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g3.Columns[8].Width = 200; g3.Columns[8].HeaderText = "Product Name";
                        g3.Columns[2].HeaderText = "Code";
                        g3.Columns[3].HeaderText = "Quantity";
                        g3.Columns[1].Visible = false;
                        g3.Columns[7].Visible = false;
                        g3.Columns[11].Visible = false;
                        g3.Columns[12].Visible = false;
                        g3.Columns[13].Visible = false;
                        g3.Columns[14].Visible = false;
                        g3.Columns[15].Visible = false;
                        g3.Columns[16].Visible = false;
                        g3.Columns[17].Visible = false;
                        g3.Columns[18].Visible = false;
                    }
                    catch (Exception e1) { }
                }
            }
            catch (Exception e2) { }
        }
        /// <summary>
        /// Closes this form; the designer wires the X button to this handler.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Exports g1 to StockTransfer_Report.xls in the printingMedia folder. Rows 1 to 5 hold the
        /// company lines and a title, row 7 the column headings and row 8 onward the data. Every
        /// grid column from index 1 moves one place left, so the hidden srcId is dropped and S#
        /// lands in sheet column 0. The file is then opened.
        /// </summary>
        private void btnExporttoExcel_Click(object sender, EventArgs e)
        {
            new ExcelLibrary.ExcelDocument();
            int r = 0, c = 0, er = 0, gridRowCount = 0, gridColCount = 0;
            string fileName = ""; string companyName = ""; string line2 = ""; string line3 = "";
            ExcelDocument workbook = new ExcelDocument();
            DataGridViewRow dc1;
            Font mFont14 = new Font("Verdana", 14, FontStyle.Bold);
            Font mFont12 = new Font("Arial", 12, FontStyle.Bold);
            Font mFont10 = new Font("Arial", 10, FontStyle.Bold);
            try
            {
                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                line2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                line3 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                fileName = ConfigurationManager.AppSettings["printingMedia"];
                // The grid's empty new-row line is not counted.
                gridRowCount = g1.RowCount - 1;
                gridColCount = g1.ColumnCount;
                // The workbook user name comes from item 0 of the parent MainForm's status strip,
                // so the form must be hosted by MainForm. If it is not, the cast throws and the
                // outer catch shows the error.
                workbook.UserName = ((MainForm)(this.ParentForm)).statusStrip.Items[0].Text;
                // The code page is taken from the current culture's ANSI code page, so the text is
                // encoded as that machine's locale expects.
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook.ColumnWidth(0, 120); workbook.ColumnWidth(10, 15); workbook.ColumnWidth(20, 15);
                workbook.ColumnWidth(3, 120); workbook.ColumnWidth(40, 15); workbook.ColumnWidth(5, 180);
                workbook.ColumnWidth(6, 180); workbook.ColumnWidth(7, 180); workbook.ColumnWidth(8, 80);
                workbook.ColumnWidth(9, 80); workbook.ColumnWidth(10, 80); workbook.ColumnWidth(11, 80);
                workbook.ColumnWidth(12, 80); workbook.ColumnWidth(13, 60);
                // Rows 1 to 5 get the header style across as many columns as g1 has, with the
                // larger font on rows 1 and 5.
                for (r = 1; r <= 5; r++)
                {
                    for (c = 0; c < gridColCount; c++)
                    {
                        if (r == 1 || r == 5) workbook[r, c].Font = mFont14;
                        else workbook[r, c].Font = mFont12;
                        workbook[r, c].ForeColor = ExcelColor.DarkRed;
                        workbook[r, c].Alignment = ExcelLibrary.Alignment.HorizontalCenter;
                    }
                }
                // The company name and address lines are written into sheet column 2 of rows 1 to
                // 3.
                workbook[1, 2].Value = companyName;
                workbook[2, 2].Value = line2;
                workbook[3, 2].Value = line3;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = mFont12;
                workbook.WriteCell(5, 2, "Stock Transfer Report [" + dtpFrom.Text + " - " + dtpTo.Text + "]");
                // The loop starts at grid column 1 to skip srcId and writes into column c-1, so
                // the S# heading goes in column 0.
                for (c = 1; c < gridColCount; c++)
                {
                    workbook[7, c - 1].Font = mFont10;
                    workbook[7, c - 1].Value = g1.Columns[c].HeaderText.ToString();
                }
                c = 0; er = 8;
                // c is reused here as the grid row index, and er is the sheet row, starting just
                // below the headings. With 2 grid rows, rows 8 and 9 are written and er ends at
                // 10.
                while ((c < gridRowCount))
                {
                    dc1 = g1.Rows[c];
                    for (r = 1; r < gridColCount; r++)
                    {
                        // A null cell is written as an empty string.
                        workbook[er, (r - 1)].Value = (dc1.Cells[r].Value != null) ? dc1.Cells[r].Value.ToString() : "";
                    }
                    ++c; ++er;
                }
                // Sheet column 4 is right-aligned on every row up to the last one written. In the
                // five-counterpart layouts that column holds the grid's Total column after the
                // one-place shift.
                for (r = 0; r < er; r++)
                {
                    for (c = 4; c <= 4; c++)
                    {
                        workbook[r, c].Alignment = ExcelLibrary.Alignment.HorizontalRight;
                    }
                }
                // Row er-1, the last data row written, gets the bold red header style. With er at
                // 10, that is sheet row 9.
                for (c = 0; c <= gridColCount; c++)
                {
                    workbook[(er - 1), c].Font = mFont12;
                    workbook[(er - 1), c].ForeColor = ExcelColor.DarkRed;
                }
                System.IO.FileStream stream; string errH1;
                try
                {
                    // FileMode.Create replaces any earlier export of the same name.
                    stream = new System.IO.FileStream(fileName + "StockTransfer_Report.xls", System.IO.FileMode.Create);
                    workbook.Save(stream);
                    stream.Close();
                }
                catch (Exception ex)
                {
                    // An exception whose text contains "privilege" gets the drive hint. Any other
                    // error shows its message along with the folder in use, and the export stops
                    // without opening a file.
                    errH1 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? errH1 : ex.Message.ToString() + " " + fileName + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The saved workbook is opened by passing its path to a new process.
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(fileName + "StockTransfer_Report.xls");
                process.StartInfo = startInfo;
                process.Start();
            }

            catch (Exception ex)
            {
                // The message joins the exception's Message and its Source.
                string msg = "Error: ";
                msg += ex.Message;
                msg += " Line: ";
                msg += ex.Source;
                MessageBox.Show(msg, "Error");
            }
        }
        /// <summary>
        /// Receipt search, built the same way as the transfer search but on receiptMaster. The
        /// counterpart is the source location through the second locationMaster join, and the combo
        /// filter matches lm2.location. The columns keep the same positions, so the formatting, the
        /// totals strip and the PDF layout are shared with transfers. This handler does not delete
        /// an old PDF.
        /// </summary>
        private void btnSearchReceipt_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;
            string query = "";
            SqlDataAdapter myCommand = new SqlDataAdapter();
            DataSet dtst = new DataSet();
            string decimalPlaces = (fmtStr == "{0:0.00}") ? "2" : "3";
            g3.DataSource = null;
            decimal totalAmt = 0;
            string frmDtStr = dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day;
            string toDtStr = dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day;
            try
            {
                //---------------------------------
                query = "SELECT srcId,0 'S#',entryNo 'Ref#',convert(varchar,fdate,103) ' Date',  lm2.location 'Receipt From', " +
                        "CAST(amount AS DECIMAL(9," + decimalPlaces + "))  'Total'," +
                        "remarks 'Remarks', usar 'Taken By' " +
                        " FROM receiptMaster rm " +
                        " left join locationMaster lm on rm.locationId=lm.locationId " +
                        " left join locationMaster lm2 on rm.fromLocationId=lm2.locationId " +
                        " LEFT JOIN users ur ON rm.lmyUserId=ur.userId " +
                        " WHERE rm.locationId=" + DbModule.loginLocationId;
                // Parameters are cleared because cmdT still holds those of the last search.
                cmdT.Parameters.Clear();
                if (!txtEntryNo.Text.Equals(""))
                {
                    query += " and rm.entryNo=@pEntryNo";
                    cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                }
                else
                {
                    query += " and fdate BETWEEN '" + frmDtStr + "' AND '" + toDtStr + "'";
                    if ((!cmbTransferTo.Text.Equals("-Select One-")))
                    {
                        query += " AND lm2.location=@pLocation";
                        cmdT.Parameters.AddWithValue("@pLocation", cmbTransferTo.Text);
                    }
                    if ((!cmbUser.Text.Equals("-Select One-")))
                    {
                        query += " AND ur.usar=@pUser";
                        cmdT.Parameters.AddWithValue("@pUser", cmbUser.Text);
                    }
                }
                cmdT.CommandText = query + " ORDER BY fdate,entryNo";
                // The progress bar is hidden as soon as the SQL text is ready, before the query
                // itself runs.
                mainPgbar.Visible = false;

                myCommand.SelectCommand = cmdT;
                myCommand.Fill(dtst);
                g1.DataSource = dtst.Tables[0];
                DataGridViewRow dgvr = null;
                for (int rc = 0; rc < (g1.RowCount - 1); rc++)
                {
                    dgvr = g1.Rows[rc];
                    dgvr.Cells[1].Value = (rc + 1).ToString();
                    // Index 5 is the cast Total column, as in the transfer layout.
                    totalAmt += decimal.Parse(dgvr.Cells[5].Value.ToString());
                }
                g1.Columns[0].Visible = false;
                g1.Columns[1].Width = 50;
                g1.Columns[2].Width = 100;
                g1.Columns[5].Width = 120; //amt
                g1.Columns[6].Width = 240;
                g1.Columns[7].Width = 80;
                g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // sub grid-----------------------------------------------------------------------
                g2.ColumnCount = g1.ColumnCount;
                g2.RowHeadersWidth = g1.RowHeadersWidth;
                for (int i = 0; i < (g1.ColumnCount - 1); i++)
                {
                    g2.Columns[i].Width = g1.Columns[i].Width;
                }
                g2.Columns[0].Visible = false;
                g2.Columns[4].HeaderText = "TOTAL";
                g2.Columns[5].HeaderText = totalAmt.ToString("#,##0.00");
                // highlight first grid                
                g1.CurrentCell = g1.Rows[0].Cells[1];
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception e1)
            {
            }
        }
        /// <summary>
        /// Return search on materialreturnmaster. The counterpart is the team, joined through
        /// Teams.accId to the master's teamId, and the combo filter matches t.teamName. The columns
        /// keep the same positions as the transfer search.
        /// </summary>
        private void btnSearchReturn_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;
            string query = "";
            SqlDataAdapter myCommand = new SqlDataAdapter();
            DataSet dtst = new DataSet();
            string decimalPlaces = (fmtStr == "{0:0.00}") ? "2" : "3";
            g3.DataSource = null;
            decimal totalAmt = 0;
            string frmDtStr = dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day;
            string toDtStr = dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day;
            try
            {
                //---------------------------------
                query = "SELECT srcId,0 'S#',entryNo 'Ref#',convert(varchar,fdate,103) ' Date', t.teamName 'Return From', " +
                        "CAST(amount AS DECIMAL(9," + decimalPlaces + " ))  'Total'," +
                        "remarks 'Remarks',usar 'Taken By' " +
                        " FROM materialreturnmaster mm " +
                        " left join locationMaster lm on mm.locationId=lm.locationId " +
                        " left join Teams t on mm.teamId=t.accId " +
                        " LEFT JOIN users ur ON mm.lmyUserId=ur.userId " +
                        " WHERE mm.locationId=" + DbModule.loginLocationId;
                cmdT.Parameters.Clear();
                if (!txtEntryNo.Text.Equals(""))
                {
                    query += " and  mm.entryNo=@pEntryNo";
                    cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                }
                else
                {
                    query += " and  fdate BETWEEN '" + frmDtStr + "' AND '" + toDtStr + "'";
                    if ((!cmbTransferTo.Text.Equals("-Select One-")))
                    {
                        // In this mode the combo holds team names loaded from teamNo_name_all, so
                        // the filter compares against the team name.
                        query += " AND t.teamName=@pTeam";
                        cmdT.Parameters.AddWithValue("@pTeam", cmbTransferTo.Text);
                    }
                    if ((!cmbUser.Text.Equals("-Select One-")))
                    {
                        query += " AND ur.usar=@pUser";
                        cmdT.Parameters.AddWithValue("@pUser", cmbUser.Text);
                    }
                }
                cmdT.CommandText = query + " ORDER BY fdate,entryNo";
                mainPgbar.Visible = false;
                myCommand.SelectCommand = cmdT;
                myCommand.Fill(dtst);
                g1.DataSource = dtst.Tables[0];
                DataGridViewRow dgvr = null;
                for (int rc = 0; rc < (g1.RowCount - 1); rc++)
                {
                    dgvr = g1.Rows[rc];
                    dgvr.Cells[1].Value = (rc + 1).ToString();
                    totalAmt += decimal.Parse(dgvr.Cells[5].Value.ToString());
                }
                g1.Columns[0].Visible = false;
                g1.Columns[1].Width = 50;
                g1.Columns[2].Width = 100;
                g1.Columns[5].Width = 120; //amt
                g1.Columns[6].Width = 240;
                g1.Columns[7].Width = 80;
                g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // sub grid-----------------------------------------------------------------------
                g2.ColumnCount = g1.ColumnCount;
                g2.RowHeadersWidth = g1.RowHeadersWidth;
                for (int i = 0; i < (g1.ColumnCount - 1); i++)
                {
                    g2.Columns[i].Width = g1.Columns[i].Width;
                }
                g2.Columns[0].Visible = false;
                g2.Columns[4].HeaderText = "TOTAL";
                g2.Columns[5].HeaderText = totalAmt.ToString("#,##0.00");
                // highlight first grid                
                g1.CurrentCell = g1.Rows[0].Cells[1];
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception e1)
            {
            }
        }
        /// <summary>
        /// Issue search on materialissuemaster, with the team as counterpart, shaped like the
        /// return search. Remarks is qualified with mm here. Column positions match the transfer
        /// layout, so the shared formatting still applies.
        /// </summary>
        private void btnSearchIssue_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;
            string query = "";
            SqlDataAdapter myCommand = new SqlDataAdapter();
            DataSet dtst = new DataSet();
            string decimalPlaces = (fmtStr == "{0:0.00}") ? "2" : "3";
            g3.DataSource = null;
            decimal totalAmt = 0;
            string frmDtStr = dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day;
            string toDtStr = dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day;
            try
            {
                //---------------------------------
                query = "SELECT srcId,0 'S#',entryNo 'Ref #',convert(varchar,fdate,103) ' Date', t.teamName 'Issued To', " +
                        "CAST(amount AS DECIMAL(9, " + decimalPlaces + "))  'Total'," +
                        "mm.remarks 'Remarks', usar 'Taken By' " +
                        " FROM materialissuemaster mm " +
                        " left join locationMaster lm on mm.locationId=lm.locationId " +
                        " left join Teams t on mm.teamId=t.accId " +
                        " LEFT JOIN users ur ON mm.lmyUserId=ur.userId " +
                        " WHERE mm.locationId=" + DbModule.loginLocationId;
                // Parameters are reset so an entry number or user from an earlier search does not
                // carry over.
                cmdT.Parameters.Clear();
                if (!txtEntryNo.Text.Equals(""))
                {
                    query += " and  mm.entryNo=@pEntryNo";
                    cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                }
                else
                {
                    query += " and fdate BETWEEN '" + frmDtStr + "' AND '" + toDtStr + "'";
                    if ((!cmbTransferTo.Text.Equals("-Select One-")))
                    {
                        query += " AND t.teamName=@pTeam";
                        cmdT.Parameters.AddWithValue("@pTeam", cmbTransferTo.Text);
                    }
                    if ((!cmbUser.Text.Equals("-Select One-")))
                    {
                        query += " AND ur.usar=@pUser";
                        cmdT.Parameters.AddWithValue("@pUser", cmbUser.Text);
                    }
                }
                cmdT.CommandText = query + " ORDER BY fdate,entryNo";
                mainPgbar.Visible = false;
                myCommand.SelectCommand = cmdT;
                myCommand.Fill(dtst);
                g1.DataSource = dtst.Tables[0];
                DataGridViewRow dgvr = null;
                for (int rc = 0; rc < (g1.RowCount - 1); rc++)
                {
                    dgvr = g1.Rows[rc];
                    dgvr.Cells[1].Value = (rc + 1).ToString();
                    totalAmt += decimal.Parse(dgvr.Cells[5].Value.ToString());
                }
                g1.Columns[0].Visible = false;
                g1.Columns[1].Width = 50;
                g1.Columns[2].Width = 100;
                g1.Columns[5].Width = 120; //amt
                g1.Columns[6].Width = 240;
                g1.Columns[7].Width = 80;
                g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // sub grid-----------------------------------------------------------------------
                g2.ColumnCount = g1.ColumnCount;
                g2.RowHeadersWidth = g1.RowHeadersWidth;
                for (int i = 0; i < (g1.ColumnCount - 1); i++)
                {
                    g2.Columns[i].Width = g1.Columns[i].Width;
                }
                g2.Columns[0].Visible = false;
                g2.Columns[4].HeaderText = "TOTAL";
                g2.Columns[5].HeaderText = totalAmt.ToString("#,##0.00");
                // highlight first grid                
                g1.CurrentCell = g1.Rows[0].Cells[1];
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception e1)
            {
            }
        }
        /// <summary>
        /// Writes TransferReport.pdf from the rows in g1 and opens it. A six-column table of
        /// full-width lines holds the heading: company name, second line, location, caption and
        /// date range. A second table then lists S#, Ref#, Date, the counterpart where the mode has
        /// one, and Total, followed by a TOTAL row. Consumption and finished modes drop the
        /// counterpart column, so their table is four columns wide.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            int r = 0, i = 0, c = 0; DataGridViewRow dc;
            String fileName = "";
            String companyName = ""; String line2 = ""; String line3 = "";
            String locationName = ""; String repTitle = txtCaption.Text; String contentBold = "0";
            decimal totalAmt = 0;
            // The location's display name is looked up by the login location id.
            locationName = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
            // ----
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            // The third argument is the font style, and 1 makes the font bold.
            iTextSharp.text.Font largeBold = FontFactory.GetFont(FontFactory.COURIER_BOLD, 20, 1);
            iTextSharp.text.Font MidBold = FontFactory.GetFont(FontFactory.COURIER_BOLD, 0);
            iTextSharp.text.Font MedBold = FontFactory.GetFont(FontFactory.COURIER_BOLD, 15, 1);
            iTextSharp.text.Font MedBold1 = FontFactory.GetFont(FontFactory.COURIER_BOLD, 10, 0);
            iTextSharp.text.Font MedBoldQt = FontFactory.GetFont(FontFactory.COURIER_BOLD, 10, 1);
            iTextSharp.text.Font mediumBold1 = FontFactory.GetFont(FontFactory.COURIER_BOLD, 12, 1);
            iTextSharp.text.Font smallBold = FontFactory.GetFont(FontFactory.COURIER_BOLD, 9, 1);
            try
            {
                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                line2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                fileName = ConfigurationManager.AppSettings["printingMedia"];
                // ---- fonts
                contentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                int reportContentSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                iTextSharp.text.Font contentFont = FontFactory.GetFont(FontFactory.COURIER_BOLD, reportContentSize, (contentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));
                try
                {
                    // The page-event handler is attached before doc.Open so it receives events
                    // from the first page. A failure to create the file stops the export after the
                    // drive message.
                    PdfWriter writer = PdfWriter.GetInstance(doc, new System.IO.FileStream(fileName + "TransferReport.pdf", System.IO.FileMode.Create)); ;
                    TwoColumnHeaderFooter event1 = new TwoColumnHeaderFooter();
                    writer.PageEvent = event1;
                    doc.Open();
                }
                catch (Exception ex)
                {
                    string errH1 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? errH1 : ex.Message.ToString() + " " + fileName + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // --------------------------
                PdfPTable table = new PdfPTable(6);
                table.WidthPercentage = 100;
                PdfPCell cell1 = new PdfPCell();
                //  ------ table header
                cell1 = new PdfPCell(new Phrase(companyName, largeBold));
                cell1.BorderWidth = 0;
                cell1.Colspan = 6;
                cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell1);
                cell1 = new PdfPCell(new Phrase(line2, MedBoldQt));
                cell1.BorderWidth = 0;
                cell1.Colspan = 6;
                cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell1);
                for (i = 0; i < 2; i++)
                {
                    cell1 = new PdfPCell(new Phrase("", MedBoldQt));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 6; cell1.Rowspan = 2;
                    cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell1);
                }
                cell1 = new PdfPCell(new Phrase(locationName, MedBoldQt));
                cell1.BorderWidth = 0;
                cell1.Colspan = 6;
                cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell1);
                for (i = 0; i < 2; i++)
                {
                    cell1 = new PdfPCell(new Phrase("", MedBoldQt));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 6; cell1.Rowspan = 2;
                    cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell1);
                }
                // The caption comes from txtCaption, which Load fills for the mode and the user
                // may edit before printing.
                cell1 = new PdfPCell(new Phrase(txtCaption.Text, MedBold));
                cell1.BorderWidth = 0;
                cell1.Colspan = 6;
                cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell1);
                for (i = 0; i < 1; i++)
                {
                    cell1 = new PdfPCell(new Phrase("", MedBoldQt));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 6; cell1.Rowspan = 2;
                    cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell1);
                }
                cell1 = new PdfPCell(new Phrase("From: " + dtpFrom.Text + " To: " + dtpTo.Text, contentFont));
                cell1.BorderWidth = 0;
                cell1.Colspan = 6;
                cell1.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell1);
                //
                TextInfo ci = null;
                ci = new CultureInfo("en-us", false).TextInfo;
                line3 = ci.ToTitleCase(ci.ToLower(""));
                for (i = 0; i < 1; i++)
                {
                    cell1 = new PdfPCell(new Phrase("", MedBoldQt));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 6; cell1.Rowspan = 2;
                    cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell1);
                }
                // cs is the data table's column count: 4 for consumption and finished, which have
                // no counterpart, and 5 otherwise.
                int cs = (this.Tag.ToString().Contains("consumption") || (this.Tag.ToString().Contains("finished"))) ? 4 : 5;
                // sub table ---------------
                PdfPTable table1 = new PdfPTable(cs);
                table1.WidthPercentage = 100;
                if (this.Tag.ToString().Contains("consumption") || (this.Tag.ToString().Contains("finished")))
                {
                    // The widths are relative. In the five-column case they sum to 15.75, so the
                    // counterpart column gets 8/15.75, about 51% of the page width.
                    table1.SetWidths(new float[] { 0.75f, 2.5f, 2.5f, 2f });
                }
                else
                {
                    table1.SetWidths(new float[] { 0.75f, 2.5f, 2.5f, 8, 2f });
                }
                table1.SpacingBefore = 4;
                // Each header array holds exactly cs entries for its mode, so the loop reads every
                // heading and no more.
                if (this.Tag.ToString().Contains("transfer"))
                {
                    string[] stocktransferheaders = { "S#", "Ref#", "Date", "Transfer To", "Total" };
                    for (c = 0; c < cs; c++)
                    {
                        cell1 = new PdfPCell(new Phrase(stocktransferheaders[c]));
                        cell1.BackgroundColor = new BaseColor(204, 204, 204);
                        cell1.HorizontalAlignment = 1;
                        table1.AddCell(cell1);
                    }
                }
                else if (this.Tag.ToString().Contains("receipt"))
                {
                    string[] stockreceiptheaders = { "S#", "Ref#", "Date", "Receipt From", "Total" };
                    for (c = 0; c < cs; c++)
                    {
                        cell1 = new PdfPCell(new Phrase(stockreceiptheaders[c]));
                        cell1.BackgroundColor = new BaseColor(204, 204, 204);
                        cell1.HorizontalAlignment = 1;
                        table1.AddCell(cell1);
                    }
                }
                else if (this.Tag.ToString().Contains("issue"))
                {
                    string[] stockissueheaders = { "S#", "Ref#", "Date", "Issued To", "Total" };
                    for (c = 0; c < cs; c++)
                    {
                        cell1 = new PdfPCell(new Phrase(stockissueheaders[c]));
                        cell1.BackgroundColor = new BaseColor(204, 204, 204);
                        cell1.HorizontalAlignment = 1;
                        table1.AddCell(cell1);
                    }
                }
                else if (this.Tag.ToString().Contains("return"))
                {
                    string[] stockreturnheaders = { "S#", "Ref#", "Date", "Return From", "Total" };
                    for (c = 0; c < cs; c++)
                    {
                        cell1 = new PdfPCell(new Phrase(stockreturnheaders[c]));
                        cell1.BackgroundColor = new BaseColor(204, 204, 204);
                        cell1.HorizontalAlignment = 1;
                        table1.AddCell(cell1);
                    }
                }
                else if (this.Tag.ToString().Contains("consumption"))
                {
                    string[] stockconsumptionheaders = { "S#", "Ref#", "Date", "Total" };
                    for (c = 0; c < cs; c++)
                    {
                        cell1 = new PdfPCell(new Phrase(stockconsumptionheaders[c]));
                        cell1.BackgroundColor = new BaseColor(204, 204, 204);
                        cell1.HorizontalAlignment = 1;
                        table1.AddCell(cell1);
                    }
                }
                else if (this.Tag.ToString().Contains("finished"))
                {
                    string[] stockfinishedheaders = { "S#", "Ref#", "Date", "Total" };
                    for (c = 0; c < cs; c++)
                    {
                        cell1 = new PdfPCell(new Phrase(stockfinishedheaders[c]));
                        cell1.BackgroundColor = new BaseColor(204, 204, 204);
                        cell1.HorizontalAlignment = 1;
                        table1.AddCell(cell1);
                    }
                }
                // One header row repeats at the top of each new page.
                table1.HeaderRows = 1;
                // The loop skips the new-row line and stops at the first row whose Date cell is
                // empty. Grid cells 1 to 3 give S#, Ref# and Date.
                for (r = 0; r < (g1.RowCount - 1); r++)
                {
                    dc = g1.Rows[r];
                    if (dc.Cells[3].Value.ToString().Equals(""))
                    {
                        break;
                    }
                    cell1 = new PdfPCell(new Phrase(dc.Cells[1].Value.ToString(), contentFont));
                    cell1.HorizontalAlignment = 1;
                    table1.AddCell(cell1);
                    cell1 = new PdfPCell(new Phrase(dc.Cells[2].Value.ToString(), contentFont));
                    cell1.HorizontalAlignment = 1;
                    table1.AddCell(cell1);
                    cell1 = new PdfPCell(new Phrase(dc.Cells[3].Value.ToString(), contentFont));
                    cell1.HorizontalAlignment = 1;
                    table1.AddCell(cell1);
                    // Cell 4 is the counterpart, left-aligned, in the five-column modes. In
                    // consumption and finished modes it is the Total, because their query has no
                    // counterpart column, so it is right-aligned.
                    cell1 = new PdfPCell(new Phrase(dc.Cells[4].Value.ToString(), contentFont));
                    if (!this.Tag.ToString().Contains("consumption") && !this.Tag.ToString().Contains("finished"))
                    {
                        cell1.HorizontalAlignment = 0;
                    }
                    else
                    {
                        cell1.HorizontalAlignment = 2;
                    }
                    table1.AddCell(cell1);
                    if (!this.Tag.ToString().Contains("consumption") && !this.Tag.ToString().Contains("finished"))
                    {
                        // Only the five-column modes have a Total at index 5.
                        cell1 = new PdfPCell(new Phrase(dc.Cells[5].Value.ToString(), contentFont));
                        cell1.HorizontalAlignment = 2;
                        table1.AddCell(cell1);
                    }
                }
                // The total is summed again from g1 over every data row, independent of the break
                // above. ccst is the colspan of the TOTAL label, 4 or 3, so that label plus the
                // amount cell fill one row of a five- or four-column table.
                int ccst = 4;
                for (r = 0; r < (g1.RowCount - 1); r++)
                {
                    dc = g1.Rows[r];
                    if (this.Tag.ToString().Contains("consumption") || (this.Tag.ToString().Contains("finished")))
                    {
                        totalAmt += decimal.Parse(g1.Rows[r].Cells[4].Value.ToString());
                        ccst = 3;
                    }
                    else
                    {
                        totalAmt += decimal.Parse(g1.Rows[r].Cells[5].Value.ToString());
                    }
                }
                // The TOTAL row prints the sum with two decimals and group separators.
                cell1 = new PdfPCell(new Phrase("TOTAL", MedBoldQt));
                cell1.Colspan = ccst;
                cell1.HorizontalAlignment = 1;
                table1.AddCell(cell1);
                cell1 = new PdfPCell(new Phrase(totalAmt.ToString("#,##0.00"), contentFont));
                cell1.HorizontalAlignment = 2;
                table1.AddCell(cell1);
                // Both tables are added only after they are complete. doc.Close finishes the file
                // before it is opened below.
                doc.Add(table);
                doc.Add(table1);
                doc.Close();
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(fileName + "TransferReport.pdf");
                process.StartInfo = startInfo;
                process.Start();
            }
            catch (Exception ex)
            {
                // Errors are sorted by their text. A file already open in a viewer shows "Close
                // Open Document", and a privilege or UnauthorizedAccess failure points the user to
                // another drive.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }
        /// <summary>
        /// Writes the detail lines of the selected g1 row from g3 into TransferReportSub.pdf and
        /// opens it. The heading repeats the company, location and caption lines, then the
        /// reference and date of the current g1 row. The detail table has five fixed columns read
        /// by g3 position.
        /// </summary>
        private void btnPrintSUb_Click(object sender, EventArgs e)
        {
            int r = 0, i = 0, c = 0; DataGridViewRow dc;
            String fileName = "";
            String companyName = ""; String line2 = ""; String line3 = ""; String caption = ""; String transferTo = "";
            String locationName = ""; String contentBold = "0";
            int contntSze = 0;
            // ----
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font largeBold = FontFactory.GetFont(FontFactory.COURIER_BOLD, 20, 1);
            iTextSharp.text.Font MidBold = FontFactory.GetFont(FontFactory.COURIER_BOLD, 0);
            iTextSharp.text.Font MedBold = FontFactory.GetFont(FontFactory.COURIER_BOLD, 15, 1);
            iTextSharp.text.Font MedBold1 = FontFactory.GetFont(FontFactory.COURIER_BOLD, 10, 0);
            iTextSharp.text.Font MedBoldQt = FontFactory.GetFont(FontFactory.COURIER_BOLD, 10, 1);
            iTextSharp.text.Font mediumBold1 = FontFactory.GetFont(FontFactory.COURIER_BOLD, 12, 1);
            iTextSharp.text.Font smallBold = FontFactory.GetFont(FontFactory.COURIER_BOLD, 9, 1);
            try
            {
                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                line2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                fileName = ConfigurationManager.AppSettings["printingMedia"];
                // ---- fonts
                contentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                contntSze = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                locationName = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
                // The caption and counterpart label are chosen by exact equality with the Tag, not
                // Contains. They are set for transfer, receipt, consumption and finished; any
                // other Tag leaves both empty.
                iTextSharp.text.Font contentFont = FontFactory.GetFont(FontFactory.COURIER_BOLD, contntSze, (contentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));
                //---------------
                if (this.Tag.ToString().Equals("transfer")) { caption = "STOCK TRANSFER DETAILS"; transferTo = "Transfer To"; }
                else if (this.Tag.ToString().Equals("receipt")) { caption = "STOCK RECEIPT DETAILS"; transferTo = "Receipt From"; }
                else if (this.Tag.ToString().Equals("consumption")) { caption = "RAW MATERIAL CONSUMPTION DETAILS"; }
                else if (this.Tag.ToString().Equals("finished")) { caption = "FINISHED PRODUCTS DETAILS"; }
                try
                {
                    PdfWriter writer = PdfWriter.GetInstance(doc, new System.IO.FileStream(fileName + "TransferReportSub.pdf", System.IO.FileMode.Create));   ;
                    TwoColumnHeaderFooter event1 = new TwoColumnHeaderFooter();
                    writer.PageEvent = event1;
                    doc.Open();
                }
                catch (Exception ex)
                {
                    string errH1 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? errH1 : ex.Message.ToString() + " " + fileName + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // --------------------------
                PdfPTable table = new PdfPTable(6);
                table.WidthPercentage = 100;
                PdfPCell cell1 = new PdfPCell();
                //  ------ table header
                cell1 = new PdfPCell(new Phrase(companyName, largeBold));
                cell1.BorderWidth = 0;
                cell1.Colspan = 6;
                cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell1);
                cell1 = new PdfPCell(new Phrase(line2, MedBoldQt));
                cell1.BorderWidth = 0;
                cell1.Colspan = 6;
                cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell1);
                for (i = 0; i < 2; i++)
                {
                    cell1 = new PdfPCell(new Phrase("", MedBoldQt));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 6; cell1.Rowspan = 2;
                    cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell1);
                }
                cell1 = new PdfPCell(new Phrase(locationName, MedBoldQt));
                cell1.BorderWidth = 0;
                cell1.Colspan = 6;
                cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell1);
                for (i = 0; i < 1; i++)
                {
                    cell1 = new PdfPCell(new Phrase("", MedBoldQt));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 6; cell1.Rowspan = 1;
                    cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell1);
                }
                cell1 = new PdfPCell(new Phrase(caption, MedBold));
                cell1.BorderWidth = 0;
                cell1.Colspan = 6;
                cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell1);
                for (i = 0; i < 2; i++)
                {
                    cell1 = new PdfPCell(new Phrase("", MedBoldQt));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 6; cell1.Rowspan = 2;
                    cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell1);
                }
                // The reference and date are read from g1.CurrentRow, cells 2 and 3. With no
                // current row this throws, and the outer catch shows the message.
                cell1 = new PdfPCell(new Phrase("Ref#: " + g1.CurrentRow.Cells[2].Value.ToString() + ", Date: " + g1.CurrentRow.Cells[3].Value.ToString(),
                        contentFont));
                cell1.BorderWidth = 0;
                cell1.Colspan = 3;
                cell1.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell1);
                // A counterpart line is added only in modes that have one and only when a specific
                // combo value is chosen. It prints the combo text, not the row's own counterpart
                // cell.
                if (!this.Tag.ToString().Contains("consumption") && !this.Tag.ToString().Contains("finished") && (!cmbTransferTo.Text.Equals("-Select One-")))
                {
                    cell1 = new PdfPCell(new Phrase(transferTo + ": " + cmbTransferTo.Text, contentFont));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 4;
                    cell1.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell1);
                }
                //
                TextInfo ci = null;
                ci = new CultureInfo("en-us", false).TextInfo;
                line3 = ci.ToTitleCase(ci.ToLower(""));
                for (i = 0; i < 1; i++)
                {
                    cell1 = new PdfPCell(new Phrase("", MedBoldQt));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 6; cell1.Rowspan = 2;
                    cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell1);
                }
                // sub table ---------------
                PdfPTable table1 = new PdfPTable(5);
                table1.WidthPercentage = 100;
                int cs = 5;
                table1.SetWidths(new float[] { 0.75f, 2.5f, 8, 2.5f, 2f });
                table1.SpacingBefore = 4;
                string[] stocktransferheaders = { "S#", "Code", "Product Name", "Quantity", "Batch No" };
                for (c = 0; c < cs; c++)
                {
                    cell1 = new PdfPCell(new Phrase(stocktransferheaders[c]));
                    cell1.BackgroundColor = new BaseColor(204, 204, 204);
                    cell1.HorizontalAlignment = 1;
                    table1.AddCell(cell1);
                }
                table1.HeaderRows = 1;
                // The loop skips the new-row line and stops at the first detail row whose quantity
                // cell is empty.
                for (r = 0; r < (g3.RowCount - 1); r++)
                {
                    dc = g3.Rows[r];
                    if (dc.Cells[3].Value.ToString().Equals(""))
                    {
                        break;
                    }
                    cell1 = new PdfPCell(new Phrase(dc.Cells[0].Value.ToString(), contentFont)); //s#
                    cell1.HorizontalAlignment = 1;
                    table1.AddCell(cell1);
                    // After the detail formatting, column 0 is S#, 2 is the code, 8 is the product
                    // name, 3 is the quantity and 5 goes under Batch No. The positions are fixed
                    // to the procedures' column order.
                    cell1 = new PdfPCell(new Phrase(dc.Cells[2].Value.ToString(), contentFont));
                    cell1.HorizontalAlignment = 1;
                    table1.AddCell(cell1);
                    cell1 = new PdfPCell(new Phrase(dc.Cells[8].Value.ToString(), contentFont));
                    cell1.HorizontalAlignment = 0;
                    table1.AddCell(cell1);
                    cell1 = new PdfPCell(new Phrase(dc.Cells[3].Value.ToString(), contentFont));
                    cell1.HorizontalAlignment = 1;
                    table1.AddCell(cell1);
                    cell1 = new PdfPCell(new Phrase(dc.Cells[5].Value.ToString(), contentFont));
                    cell1.HorizontalAlignment = 1;
                    table1.AddCell(cell1);
                }
                doc.Add(table);
                doc.Add(table1);
                doc.Close();
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(fileName + "TransferReportSub.pdf");
                process.StartInfo = startInfo;
                process.Start();
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }
        /// <summary>
        /// Consumption search on consumptionMaster. There is no counterpart column, so the
        /// positions shift: 0 srcId, 1 S#, 2 Ref#, 3 Date, 4 Total, 5 Remarks and 6 Taken By. Only
        /// the entry number, the dates and the user filter the rows. When deleteOldPdf is "Y", the
        /// old Consumption.pdf is removed first.
        /// </summary>
        private void btnSearchConsumption_Click(object sender, EventArgs e)
        {
            string query = "";
            SqlDataAdapter myCommand = new SqlDataAdapter();
            DataSet dtst = new DataSet();
            string decimalPlaces = (fmtStr == "{0:0.00}") ? "2" : "3";
            g3.DataSource = null;
            decimal totalAmt = 0;
            string frmDtStr = dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day;
            string toDtStr = dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day;
            // ----- delete old pdf
            try
            {
                if ((ConfigurationManager.AppSettings["deleteOldPdf"]).Equals("Y"))
                {
                    string tmpPdf = ConfigurationManager.AppSettings["printingMedia"];
                    System.IO.File.Delete(tmpPdf + "Consumption.pdf");
                }
            }
            catch (Exception) { }
            // -----------
            try
            {
                //---------------------------------
                query = "SELECT srcId,0 'S#',entryNo 'Ref#',convert(varchar,fdate,103) ' Date'," +
                        "CAST(amount AS DECIMAL(9," + decimalPlaces + "))  'Total'," +
                        "remarks 'Remarks',usar 'Taken By' " +
                        "FROM consumptionMaster tm " +
                        "LEFT JOIN locationMaster fl ON tm.locationId=fl.locationId " +
                        "LEFT JOIN users ur ON tm.lmyUserId=ur.userId " +
                        "WHERE tm.locationId=" + DbModule.loginLocationId;
                // The shared command's parameters are reset before this search adds its own.
                cmdT.Parameters.Clear();
                if (!txtEntryNo.Text.Equals(""))
                {
                    query += " and tm.entryNo=@pEntryNo";
                    cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                }
                else
                {
                    query += " and fdate BETWEEN '" + frmDtStr + "' AND '" + toDtStr + "'";
                    if ((!cmbUser.Text.Equals("-Select One-")))
                    {
                        query += " AND ur.usar=@pUser";
                        cmdT.Parameters.AddWithValue("@pUser", cmbUser.Text);
                    }
                }
                cmdT.CommandText = query + " ORDER BY fdate,entryNo";
                myCommand.SelectCommand = cmdT;
                myCommand.Fill(dtst);
                g1.DataSource = dtst.Tables[0];
                DataGridViewRow dgvr;
                for (int rc = 0; rc < (g1.RowCount - 1); rc++)
                {
                    dgvr = g1.Rows[rc];
                    dgvr.Cells[1].Value = (rc + 1).ToString();
                    // The Total is at index 4 here, one place earlier than in the five-counterpart
                    // layouts.
                    totalAmt += decimal.Parse(dgvr.Cells[4].Value.ToString());
                }
                g1.Columns[0].Visible = false;
                g1.Columns[1].Width = 50;
                g1.Columns[2].Width = 100;
                // Remarks is widened to 320 to take the space the counterpart column would use.
                g1.Columns[4].Width = 120; //amt
                g1.Columns[5].Width = 320;
                g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // sub grid-----------------------------------------------------------------------
                g2.ColumnCount = g1.ColumnCount;
                g2.RowHeadersWidth = g1.RowHeadersWidth;
                for (int i = 0; i < (g1.ColumnCount - 1); i++)
                {
                    g2.Columns[i].Width = g1.Columns[i].Width;
                }
                g2.Columns[0].Visible = false;
                // The totals strip follows the shifted positions: TOTAL goes under the Date column
                // and the sum under Total.
                g2.Columns[3].HeaderText = "TOTAL";
                g2.Columns[4].HeaderText = totalAmt.ToString("#,##0.00");
                // highlight first grid                
                g1.CurrentCell = g1.Rows[0].Cells[1];
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception e1)
            {
            }
        }
        /// <summary>
        /// Finished-products search on finishedProductsMaster, with the same column positions as
        /// the consumption search. The progress bar is shown at the start and hidden only after the
        /// first row's details have loaded.
        /// </summary>
        private void btnSearchFinished_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;
            string query = "";
            SqlDataAdapter myCommand = new SqlDataAdapter();
            DataSet dtst = new DataSet();
            string decimalPlaces = (fmtStr == "{0:0.00}") ? "2" : "3";
            g3.DataSource = null;
            // This search totals in decimal, as the others do, so its total does not lose
            // precision.
            decimal totalAmt = 0;
            string frmDtStr = dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day;
            string toDtStr = dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day;
            try
            {
                //---------------------------------
                query = "SELECT srcId,0 'S#',entryNo 'Ref#',convert(varchar,fdate,103) 'Date', " +
                        "CAST(amount AS DECIMAL(9," + decimalPlaces + "))  'Total'," +
                        "remarks 'Remarks', usar 'Taken By' " +
                        " FROM finishedProductsMaster rm " +
                        " left join locationMaster lm on rm.locationId=lm.locationId " +
                        " LEFT JOIN users ur ON rm.lmyUserId=ur.userId " +
                        " WHERE rm.locationId=" + DbModule.loginLocationId;
                cmdT.Parameters.Clear();
                if (!txtEntryNo.Text.Equals(""))
                {
                    query += " and rm.entryNo=@pEntryNo";
                    cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                }
                else
                {
                    query += " and fdate BETWEEN '" + frmDtStr + "' AND '" + toDtStr + "'";
                    if ((!cmbUser.Text.Equals("-Select One-")))
                    {
                        query += " AND ur.usar=@pUser";
                        cmdT.Parameters.AddWithValue("@pUser", cmbUser.Text);
                    }
                }
                cmdT.CommandText = query + " ORDER BY fdate,entryNo";

                myCommand.SelectCommand = cmdT;
                myCommand.Fill(dtst);
                g1.DataSource = dtst.Tables[0];
                DataGridViewRow dgvr = null;
                for (int rc = 0; rc < (g1.RowCount - 1); rc++)
                {
                    dgvr = g1.Rows[rc];
                    dgvr.Cells[1].Value = (rc + 1).ToString();
                    // Index 4 is the Total column in this layout.
                    totalAmt += decimal.Parse(dgvr.Cells[4].Value.ToString());
                }
                g1.Columns[0].Visible = false;
                g1.Columns[1].Width = 50;
                g1.Columns[2].Width = 100;
                g1.Columns[4].Width = 120; //amt
                g1.Columns[5].Width = 320;
                g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // sub grid-----------------------------------------------------------------------
                g2.ColumnCount = g1.ColumnCount;
                g2.RowHeadersWidth = g1.RowHeadersWidth;
                for (int i = 0; i < (g1.ColumnCount - 1); i++)
                {
                    g2.Columns[i].Width = g1.Columns[i].Width;
                }
                g2.Columns[0].Visible = false;
                g2.Columns[3].HeaderText = "TOTAL";
                g2.Columns[4].HeaderText = totalAmt.ToString("#,##0.00");
                // highlight first grid                
                g1.CurrentCell = g1.Rows[0].Cells[1];
                // The first row's details are loaded before the progress bar is hidden.
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                // ----------------
                mainPgbar.Visible = false;
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// InitializeComponent never creates the components container, so it stays null and only
        /// the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, from top to bottom: the filter group, g1 for the headers, g2 as the
        /// 24-pixel totals strip with no scroll bars, g3 for the details and the button panel.
        /// Every search button starts hidden, and Load shows the one for the current mode. The only
        /// grid event wired is g1's CellClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.gpbControlPanel1 = new System.Windows.Forms.GroupBox();
            this.btnPrintSUb = new System.Windows.Forms.Button();
            this.btnSearchTransfer = new System.Windows.Forms.Button();
            this.btnSearchFinished = new System.Windows.Forms.Button();
            this.btnSearchConsumption = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExporttoExcel = new System.Windows.Forms.Button();
            this.btnSearchIssue = new System.Windows.Forms.Button();
            this.btnSearchReceipt = new System.Windows.Forms.Button();
            this.btnSearchReturn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCaption = new System.Windows.Forms.TextBox();
            this.cmbTransferTo = new System.Windows.Forms.ComboBox();
            this.lblTransferTo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTo = new DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.dtpFrom = new DateTimePicker();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.btnHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.gpbControlPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.SuspendLayout();
            // 
            // g3
            // 
            this.g3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.g3.DefaultCellStyle = dataGridViewCellStyle1;
            this.g3.Location = new System.Drawing.Point(12, 344);
            this.g3.Name = "g3";
            this.g3.Size = new System.Drawing.Size(835, 167);
            this.g3.TabIndex = 166;
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.g1.DefaultCellStyle = dataGridViewCellStyle2;
            this.g1.Location = new System.Drawing.Point(12, 88);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(835, 204);
            this.g1.TabIndex = 207;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // gpbControlPanel1
            // 
            this.gpbControlPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gpbControlPanel1.Controls.Add(this.btnHelp);
            this.gpbControlPanel1.Controls.Add(this.btnPrintSUb);
            this.gpbControlPanel1.Controls.Add(this.btnSearchTransfer);
            this.gpbControlPanel1.Controls.Add(this.btnSearchFinished);
            this.gpbControlPanel1.Controls.Add(this.btnSearchConsumption);
            this.gpbControlPanel1.Controls.Add(this.btnPdf);
            this.gpbControlPanel1.Controls.Add(this.btnClose);
            this.gpbControlPanel1.Controls.Add(this.btnExporttoExcel);
            this.gpbControlPanel1.Controls.Add(this.btnSearchIssue);
            this.gpbControlPanel1.Controls.Add(this.btnSearchReceipt);
            this.gpbControlPanel1.Controls.Add(this.btnSearchReturn);
            this.gpbControlPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpbControlPanel1.Location = new System.Drawing.Point(12, 521);
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.Size = new System.Drawing.Size(835, 73);
            this.gpbControlPanel1.TabIndex = 208;
            this.gpbControlPanel1.TabStop = false;
            // 
            // btnPrintSUb
            // 
            this.btnPrintSUb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintSUb.Location = new System.Drawing.Point(521, 30);
            this.btnPrintSUb.Name = "btnPrintSUb";
            this.btnPrintSUb.Size = new System.Drawing.Size(103, 31);
            this.btnPrintSUb.TabIndex = 218;
            this.btnPrintSUb.Text = "Print [Sub]";
            this.btnPrintSUb.UseVisualStyleBackColor = true;
            this.btnPrintSUb.Click += new System.EventHandler(this.btnPrintSUb_Click);
            // 
            // btnSearchTransfer
            // 
            this.btnSearchTransfer.Location = new System.Drawing.Point(101, 30);
            this.btnSearchTransfer.Name = "btnSearchTransfer";
            this.btnSearchTransfer.Size = new System.Drawing.Size(103, 31);
            this.btnSearchTransfer.TabIndex = 209;
            this.btnSearchTransfer.Text = "&Search[T]";
            this.btnSearchTransfer.UseVisualStyleBackColor = true;
            this.btnSearchTransfer.Visible = false;
            this.btnSearchTransfer.Click += new System.EventHandler(this.btnSearchTransfer_Click);
            // 
            // btnSearchFinished
            // 
            this.btnSearchFinished.Location = new System.Drawing.Point(139, 30);
            this.btnSearchFinished.Name = "btnSearchFinished";
            this.btnSearchFinished.Size = new System.Drawing.Size(103, 31);
            this.btnSearchFinished.TabIndex = 217;
            this.btnSearchFinished.Text = "&Search [F]";
            this.btnSearchFinished.UseVisualStyleBackColor = true;
            this.btnSearchFinished.Visible = false;
            this.btnSearchFinished.Click += new System.EventHandler(this.btnSearchFinished_Click);
            // 
            // btnSearchConsumption
            // 
            this.btnSearchConsumption.Location = new System.Drawing.Point(0, 30);
            this.btnSearchConsumption.Name = "btnSearchConsumption";
            this.btnSearchConsumption.Size = new System.Drawing.Size(103, 31);
            this.btnSearchConsumption.TabIndex = 216;
            this.btnSearchConsumption.Text = "&Search [C]";
            this.btnSearchConsumption.UseVisualStyleBackColor = true;
            this.btnSearchConsumption.Visible = false;
            this.btnSearchConsumption.Click += new System.EventHandler(this.btnSearchConsumption_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPdf.Location = new System.Drawing.Point(381, 30);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(103, 31);
            this.btnPdf.TabIndex = 215;
            this.btnPdf.Text = "Print [Main]";
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(798, 30);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(27, 31);
            this.btnClose.TabIndex = 210;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // btnExporttoExcel
            // 
            this.btnExporttoExcel.Location = new System.Drawing.Point(241, 30);
            this.btnExporttoExcel.Name = "btnExporttoExcel";
            this.btnExporttoExcel.Size = new System.Drawing.Size(103, 31);
            this.btnExporttoExcel.TabIndex = 208;
            this.btnExporttoExcel.Text = "&To Excel";
            this.btnExporttoExcel.UseVisualStyleBackColor = true;
            this.btnExporttoExcel.Click += new System.EventHandler(this.btnExporttoExcel_Click);
            // 
            // btnSearchIssue
            // 
            this.btnSearchIssue.Location = new System.Drawing.Point(0, 10);
            this.btnSearchIssue.Name = "btnSearchIssue";
            this.btnSearchIssue.Size = new System.Drawing.Size(103, 31);
            this.btnSearchIssue.TabIndex = 213;
            this.btnSearchIssue.Text = "&Search [I]";
            this.btnSearchIssue.UseVisualStyleBackColor = true;
            this.btnSearchIssue.Visible = false;
            this.btnSearchIssue.Click += new System.EventHandler(this.btnSearchIssue_Click);
            // 
            // btnSearchReceipt
            // 
            this.btnSearchReceipt.Location = new System.Drawing.Point(75, 10);
            this.btnSearchReceipt.Name = "btnSearchReceipt";
            this.btnSearchReceipt.Size = new System.Drawing.Size(103, 31);
            this.btnSearchReceipt.TabIndex = 212;
            this.btnSearchReceipt.Text = "&Search [R]";
            this.btnSearchReceipt.UseVisualStyleBackColor = true;
            this.btnSearchReceipt.Visible = false;
            this.btnSearchReceipt.Click += new System.EventHandler(this.btnSearchReceipt_Click);
            // 
            // btnSearchReturn
            // 
            this.btnSearchReturn.Location = new System.Drawing.Point(140, 10);
            this.btnSearchReturn.Name = "btnSearchReturn";
            this.btnSearchReturn.Size = new System.Drawing.Size(103, 31);
            this.btnSearchReturn.TabIndex = 214;
            this.btnSearchReturn.Text = "&Search [U]";
            this.btnSearchReturn.UseVisualStyleBackColor = true;
            this.btnSearchReturn.Visible = false;
            this.btnSearchReturn.Click += new System.EventHandler(this.btnSearchReturn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCaption);
            this.groupBox1.Controls.Add(this.cmbTransferTo);
            this.groupBox1.Controls.Add(this.lblTransferTo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtEntryNo);
            this.groupBox1.Controls.Add(this.cmbUser);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpTo);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.dtpFrom);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(835, 68);
            this.groupBox1.TabIndex = 209;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(698, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 16);
            this.label4.TabIndex = 225;
            this.label4.Text = "Caption[Pdf]";
            // 
            // txtCaption
            // 
            this.txtCaption.Location = new System.Drawing.Point(641, 31);
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new System.Drawing.Size(188, 20);
            this.txtCaption.TabIndex = 224;
            this.txtCaption.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbTransferTo
            // 
            this.cmbTransferTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransferTo.FormattingEnabled = true;
            this.cmbTransferTo.Location = new System.Drawing.Point(473, 31);
            this.cmbTransferTo.Name = "cmbTransferTo";
            this.cmbTransferTo.Size = new System.Drawing.Size(157, 21);
            this.cmbTransferTo.TabIndex = 222;
            // 
            // lblTransferTo
            // 
            this.lblTransferTo.AutoSize = true;
            this.lblTransferTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransferTo.Location = new System.Drawing.Point(508, 14);
            this.lblTransferTo.Name = "lblTransferTo";
            this.lblTransferTo.Size = new System.Drawing.Size(78, 16);
            this.lblTransferTo.TabIndex = 223;
            this.lblTransferTo.Text = "Transfer To";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(258, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 16);
            this.label5.TabIndex = 218;
            this.label5.Text = "Date";
            // 
            // txtEntryNo
            // 
            this.txtEntryNo.Location = new System.Drawing.Point(36, 31);
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Size = new System.Drawing.Size(84, 20);
            this.txtEntryNo.TabIndex = 216;
            this.txtEntryNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Location = new System.Drawing.Point(128, 31);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(111, 21);
            this.cmbUser.TabIndex = 214;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(152, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 15);
            this.label7.TabIndex = 213;
            this.label7.Text = "Entered By";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(45, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 16);
            this.label2.TabIndex = 211;
            this.label2.Text = "Ref No:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(410, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 16);
            this.label1.TabIndex = 163;
            this.label1.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd-MMM-yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(378, 31);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(77, 20);
            this.dtpTo.TabIndex = 162;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(320, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(39, 16);
            this.label15.TabIndex = 161;
            this.label15.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd-MMM-yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(296, 31);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(77, 20);
            this.dtpFrom.TabIndex = 160;
            // 
            // g2
            // 
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.g2.DefaultCellStyle = dataGridViewCellStyle3;
            this.g2.Location = new System.Drawing.Point(12, 295);
            this.g2.Name = "g2";
            this.g2.RowHeadersWidth = 50;
            this.g2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g2.Size = new System.Drawing.Size(835, 24);
            this.g2.TabIndex = 210;
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(732, 30);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(66, 31);
            this.btnHelp.TabIndex = 219;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // StockTransferReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(869, 606);
            this.Controls.Add(this.g2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gpbControlPanel1);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.g3);
            this.Name = "StockTransferReport";
            this.Text = "Stock Transfer Report";
            this.Load += new System.EventHandler(this.StockTransferReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.gpbControlPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// g3 holds the detail lines of the selected header row, filled by g1_CellClick and read by
        /// btnPrintSUb_Click.
        /// </summary>
        private System.Windows.Forms.DataGridView g3;
        /// <summary>
        /// g1 holds the header rows from the last search. Its hidden first column keeps the srcId
        /// for each row.
        /// </summary>
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.GroupBox gpbControlPanel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSearchTransfer;
        private System.Windows.Forms.Button btnExporttoExcel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEntryNo;
        /// <summary>
        /// User filter; its placeholder text "-Select One-" means no user filter is applied.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        /// <summary>
        /// Counterpart filter, holding locations or teams by mode. Its placeholder text means no
        /// counterpart filter is applied.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTransferTo;
        private System.Windows.Forms.Label lblTransferTo;
        private System.Windows.Forms.Button btnSearchIssue;
        private System.Windows.Forms.Button btnSearchReceipt;
        private System.Windows.Forms.Button btnSearchReturn;
        /// <summary>
        /// Caption printed on the main PDF; Load fills it for the mode.
        /// </summary>
        private System.Windows.Forms.TextBox txtCaption;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.Button btnSearchFinished;
        private System.Windows.Forms.Button btnSearchConsumption;
        /// <summary>
        /// g2 is the totals strip under g1. Each search sets its column count and widths from g1
        /// and writes the sum into a column header.
        /// </summary>
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Button btnPrintSUb;
        private System.Windows.Forms.Button btnHelp;
    }
}
