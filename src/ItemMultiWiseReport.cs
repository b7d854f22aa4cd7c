/*
 * Runs item-wise transaction reports. The user picks a transaction kind, commodity, item group,
 * customer, location and date range, and the search runs one of several stored procedures through
 * cmdR. The result is shown in grid g1 with a red totals row, and either print handler writes g1
 * to a PDF and opens it. Load has to run first: it builds cmdR and cmdT on the shared
 * DbModule.con, reads the quantity format and the medicalStore flag, fills the pickers and, for a
 * drill-down Tag, sets the filters and runs the search itself. Search and both print handlers read
 * g1 by fixed column positions, so they depend on the procedures' column order.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace School
{
    public partial class ItemMultiWiseReport : Form
    {
        /// <summary>
        /// Column indexes of g5 (select_itemsGroup_all_on_itemGroup) and of g7 (the commodity
        /// totals query of tab 7).
        /// </summary>
        private const int sl5 = 0, igh5 = 1, cy5 = 2, ig5 = 3, ic5 = 4, dc5 = 5, dm5 = 6, sw5 = 7, st5 = 8;
        /// <summary>
        /// The numbering carries on from the line above, and each name is a zero-based column
        /// position. Inserting a column before any of them shifts every later index by one.
        /// </summary>
        private const int wf5 = 9, mrs5 = 10, tmr5 = 11, bhm5 = 12, bhe5 = 13;
        /// <summary>
        /// These indexes start again at 0 because they address a different grid from the g5 list.
        /// </summary>
        private const int sl7 = 0, ig7 = 1, ga7 = 2, dc7 = 3, tx7 = 4, na7 = 5;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Runs stored procedures only. It is created in Load, and btnSearch_Click sets its
        /// CommandText to a procedure name each time it runs.
        /// </summary>
        SqlCommand cmdR;
        /// <summary>
        /// Runs plain text queries. Load replaces this instance, and every parameterised query
        /// clears Parameters afterwards so the next query on the same command starts without stale
        /// @-parameters.
        /// </summary>
        SqlCommand cmdT = new SqlCommand();
        /// <summary>
        /// Borrowed from the main window's status strip in Load. Search and print set Maximum to
        /// 200 and step Value through 25, then 100 or 125, then 175, before hiding it.
        /// </summary>
        ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Quantity format; registry setting paisaHas2DigitsOnly = "1" gives two decimals.
        /// </summary>
        string fmtStr = "{0:0.000}";
        /// <summary>
        /// formLoaded is set only as the last step of Load. medicalStore is read from registryTable
        /// and chooses "Purchase" over "Supply" in every label this form builds.
        /// </summary>
        bool formLoaded, medicalStore;

        /// <summary>
        /// Sets up controls only. All database work waits for Load, because
        /// SqlCommand.ExecuteReader needs DbModule.con to be open.
        /// </summary>
        public ItemMultiWiseReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the pickers. Tag is the menu mode ("sales" or "purchase"), or, from the stock
        /// report's drill-down, "code;from;to;location;kind", which fills the first page from the
        /// item's group and runs the search.
        /// </summary>
        private void ItemMultiWiseReport_Load(object sender, EventArgs e)
        {
            // Both commands share one connection, so a reader has to be closed before the other
            // command runs. cmdR is a StoredProcedure command, which means its CommandText is just
            // a procedure name.
            cmdR = new SqlCommand(); cmdR.Connection = DbModule.con; cmdR.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand(); cmdT.Connection = DbModule.con;
            SqlDataReader reader = null;
            // With no Tag, the split yields a single empty element, so the drill-down branch,
            // which needs five or more parts, is skipped. For example, "X1;a;b;c;sales" splits
            // into five parts.
            string tag = this.Tag == null ? "" : this.Tag.ToString();
            string[] drill = tag.Split(';');
            try
            {
                // Item 3 of the main window's status strip is cast to a progress bar. Any failure
                // here, whether the window, the strip or the cast, is swallowed.
                Form mdiMain = Application.OpenForms["MainForm"];
                StatusStrip ssMain = (StatusStrip)mdiMain.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ssMain.Items[3];
            }
            catch (Exception) { }
            try
            {
                // Only two registry keys are read. If either row is missing, fmtStr keeps three
                // decimals and medicalStore stays false.
                cmdT.CommandText = "select * from registryTable where fentry in('medicalStore','paisaHas2DigitsOnly')";
                reader = cmdT.ExecuteReader();
                while (reader.Read())
                {
                    // A value of "1" gives "{0:0.00}", so 2.5 prints as 2.50. Any other value
                    // gives "{0:0.000}", so 2.5 prints as 2.500.
                    if (reader[0].ToString().Equals("paisaHas2DigitsOnly")) { fmtStr = reader[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}"; }
                    else if (reader[0].ToString().Equals("medicalStore")) { medicalStore = reader[1].ToString() == "1"; }
                }
                reader.Close();

                // The purchase entries use the wording chosen by medicalStore. The search and the
                // title handler test for either word with Contains, so both spellings route to the
                // same procedures.
                string pur = medicalStore ? "Purchase" : "Supply";
                cmbType.Items.AddRange(new object[] { "Sales", "Sales Return", pur, pur + " Return", "Transfer", "Receipt",
                    "Issue", "Issue Return", "Consumption", "Finished Products" });
                // Every combo starts with the placeholder. The search maps a placeholder customer
                // to "NA", but commodity and item-group placeholders are passed through as text.
                foreach (ComboBox cb in new ComboBox[] { cmbCommodity, cmbItemGroup, cmbCustomer, cmbCommodity4, cmbItemGroup4, cmbCustomer4,
                    cmbInvFrom4, cmbInvTo4, cmbCommodity7, cmbItemGroup7 })
                { cb.Items.Add("-Select One-"); cb.Text = "-Select One-"; }

                // One UNION query fetches every list at once and tags each row with a two-letter
                // ftype that the switch below dispatches on. UNION also drops duplicate (ftype,
                // fentry) pairs, so no picker gets the same entry twice from this query.
                cmdT.CommandText = "SELECT 'cy' 'ftype',commodity 'fentry' from commodities where inventory in('Y','N') " +
                    "UNION SELECT 'ig' 'ftype',itemGroup 'fentry' from itemsGroup " +
                    "UNION SELECT 'lc' 'ftype',location 'fentry' from locationMaster " +
                    "UNION SELECT 'lg' 'ftype',location 'fentry' from locationMaster where locationId=@locationId " +
                    "UNION SELECT 'cu' 'ftype',customer 'fentry' from customers " +
                    "UNION SELECT 'in' 'ftype',entryNo 'fentry' from salesMaster where cancel=0";
                cmdT.Parameters.Clear();
                // A login location of 0 or less means the user has no fixed location. In that case
                // location 1 supplies the starting text of the location pickers.
                cmdT.Parameters.AddWithValue("@locationId", DbModule.loginLocationId > 0 ? (int)DbModule.loginLocationId : 1);
                reader = cmdT.ExecuteReader();
                while (reader.Read())
                {
                    string f = reader[1].ToString();
                    switch (reader[0].ToString())
                    {
                        case "cy": cmbCommodity.Items.Add(f); cmbCommodity4.Items.Add(f); cmbCommodity7.Items.Add(f); break;
                        // Item groups are added only to the first page's picker. cmbItemGroup4 and
                        // cmbItemGroup7 keep just the placeholder from this method.
                        case "ig": cmbItemGroup.Items.Add(f); break;
                        case "lc": cmbLocation.Items.Add(f); cmbLocation4.Items.Add(f); cmbLocation7.Items.Add(f); break;
                        // An "lg" row sets the text instead of adding an item, which preselects
                        // the login location, or location 1.
                        case "lg": cmbLocation.Text = f; cmbLocation4.Text = f; cmbLocation7.Text = f; break;
                        case "cu": cmbCustomer.Items.Add(f); cmbCustomer4.Items.Add(f); break;
                        // Only entry numbers of uncancelled sales are offered as invoice bounds.
                        case "in": cmbInvFrom4.Items.Add(f); cmbInvTo4.Items.Add(f); break;
                    }
                }
                reader.Close();
                cmdT.Parameters.Clear();
                // A user tied to a location cannot change it. The pickers stay enabled only when
                // the login location is 0 or less.
                cmbLocation.Enabled = cmbLocation4.Enabled = cmbLocation7.Enabled = DbModule.loginLocationId > 0 ? false : true;
            }
            catch (Exception) { if (reader != null) reader.Close(); cmdT.Parameters.Clear(); }

            // dd-MM-yyyy is a display format only. The search reads each picker's Value, not its
            // text.
            foreach (DateTimePicker d in new DateTimePicker[] { dtpFrom, dtpTo, dtpFrom7, dtpTo7 })
            { d.Format = DateTimePickerFormat.Custom; d.CustomFormat = "dd-MM-yyyy"; }
            // The default range runs from CModule.beginFinYear to CModule.systemDate on both date
            // pages.
            dtpFrom.Text = CModule.beginFinYear.ToLongDateString(); dtpTo.Text = CModule.systemDate.ToLongDateString();
            dtpFrom7.Text = CModule.beginFinYear.ToLongDateString(); dtpTo7.Text = CModule.systemDate.ToLongDateString();
            // Users cannot edit the grids, clicks select whole rows, and headers use a bold
            // 8-point font.
            foreach (DataGridView g in new DataGridView[] { g1, g4, g5, g7 })
            {
                g.EditMode = DataGridViewEditMode.EditProgrammatically;
                g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g.BackgroundColor = this.BackColor;
                g.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            }

            // This branch runs after the combos and grids are set up, so the search it triggers
            // sees filled pickers and formatted grids.
            if (drill.Length >= 5)
            {
                // Drill-down: "code;from;to;location;kind".
                string kind = drill[4];
                string pur = medicalStore ? "Purchase" : "Supply";
                // Maps the caller's lower-case kind to a cmbType entry. "purchase" and "supply"
                // both map to the word medicalStore chose, and an unknown kind leaves the type
                // text unchanged.
                cmbType.Text = kind == "sales" ? "Sales" : kind == "salesReturn" ? "Sales Return" : kind == "purchase" || kind == "supply" ? pur :
                    kind == "purchaseReturn" || kind == "supplyReturn" ? pur + " Return" : kind == "receipt" ? "Receipt" : kind == "transfer" ? "Transfer" :
                    kind == "issue" ? "Issue" : kind == "issueReturn" ? "Issue Return" : cmbType.Text;
                // The date and location strings from the Tag are applied as the pickers' text.
                dtpFrom.Text = drill[1]; dtpTo.Text = drill[2]; cmbLocation.Text = drill[3];
                try
                {
                    // The drill-down code is matched against igCode followed by the item id
                    // converted to varchar. For example, igCode "AB" with itemId 12 matches code
                    // "AB12".
                    cmdT.CommandText = "SELECT cm.commodity,ig.itemGroup,im.item FROM itemsMaster im JOIN itemsGroup ig ON im.igId=ig.igId " +
                        "JOIN commodities cm ON ig.cyId=cm.cyId WHERE ig.igCode+convert(varchar,im.itemId)=@code";
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@code", drill[0]);
                    reader = cmdT.ExecuteReader();
                    // If no item matches, the commodity and group pickers keep their placeholders,
                    // and the search below still runs with them.
                    if (reader.Read())
                    {
                        cmbCommodity.Text = reader[0].ToString(); cmbItemGroup.Text = reader[1].ToString();
                        // The label holds the code followed by the item name. btnIssuePrint_Click
                        // prints it under the heading.
                        lblProduct0.Text = drill[0] + " " + reader[2].ToString();
                    }
                    reader.Close();
                    cmdT.Parameters.Clear();
                }
                catch (Exception) { if (reader != null) reader.Close(); cmdT.Parameters.Clear(); }
                // Calls the search handler directly so the drilled-down report appears without a
                // click.
                btnSearch_Click(sender, e);
            }
            else if (tag == "purchase") { cmbType.Text = medicalStore ? "Purchase" : "Supply"; }
            else { cmbType.Text = "Sales"; }
            // Set last, after every picker has its starting value.
            formLoaded = true;
        }

        /// <summary>
        /// Chooses a stored procedure from the cmbType text and runs it with the filter values. It
        /// then binds the first result table to g1, numbers the data rows, and fills a totals row
        /// that was appended to the table before binding.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string errMsg = "";
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            DataSet dataSet = new DataSet();
            // Stays "0" if the location lookup throws. It is later sent as a SmallInt parameter.
            string locationId = "0";
            string nameColumnHeader = "";
            DataGridViewRow dataGridViewRow = null;
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            this.g1.DataSource = null;
            try
            {
                // Single quotes in the location name are doubled because the name is built
                // straight into the WHERE text.
                locationId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + this.cmbLocation.Text.Replace("'", "''") + "'");
            }
            catch (Exception ex)
            {
            }
            try
            {
                // The test order matters. "Issue Return" contains "Issue", so the inner Return
                // test tells the two apart, and the same inner test splits the Purchase/Supply and
                // Sales pairs.
                if (this.cmbType.Text.Contains("Issue"))
                {
                    if (this.cmbType.Text.Contains("Return"))
                    {
                        this.cmdR.CommandText = "get_stock_issueReturn_itemwise_search";
                        this.txtHeading.Text = "Material Issue Return Report";
                    }
                    else
                    {
                        this.cmdR.CommandText = "get_stock_issue_itemwise_search";
                        this.txtHeading.Text = "Material Issue Report";
                    }
                }
                else if (this.cmbType.Text.Contains("Transfer"))
                {
                    this.cmdR.CommandText = "get_stock_transfer_itemwise_search";
                    this.txtHeading.Text = "Itemwise Transfer Report";
                }
                else if (this.cmbType.Text.Contains("Consumption"))
                {
                    this.cmdR.CommandText = "get_consumption_itemwise_search";
                    this.txtHeading.Text = "Itemwise Consumption [To Mfg Unit] Report";
                }
                else if (this.cmbType.Text.Contains("Receipt"))
                {
                    this.cmdR.CommandText = "get_stock_receipt_itemwise_search";
                    this.txtHeading.Text = "Itemwise Receipt Report";
                }
                else if (this.cmbType.Text.Contains("Finished Products"))
                {
                    this.cmdR.CommandText = "get_stock_finished_products_itemwise_search";
                    this.txtHeading.Text = "Itemwise Finished Products [From Mfg Unit] Report";
                }
                else if (this.cmbType.Text.Contains("Purchase") || this.cmbType.Text.Contains("Supply"))
                {
                    // Purchase and Supply run the same procedures; only the heading wording
                    // follows the chosen text.
                    string purchaseWord = this.cmbType.Text.Contains("Purchase") ? "Purchase" : "Supply";
                    if (this.cmbType.Text.Contains("Return"))
                    {
                        this.cmdR.CommandText = "get_stock_purReturn_itemwise_search";
                        this.txtHeading.Text = "Itemwise " + purchaseWord + " Return Report";
                    }
                    else
                    {
                        this.cmdR.CommandText = "get_stock_purchase_multi_itemwise_search";
                        this.txtHeading.Text = "Itemwise " + purchaseWord + "  Report";
                    }
                }
                else if (this.cmbType.Text.Contains("Sales"))
                {
                    if (this.cmbType.Text.Contains("Return"))
                    {
                        this.cmdR.CommandText = "get_stock_salesReturn_itemwise_search";
                        this.txtHeading.Text = "Itemwise Sales Return Report";
                    }
                    else
                    {
                        this.cmdR.CommandText = "get_stock_sales_multi_itemwise_search";
                        this.txtHeading.Text = "Itemwise Sales Report";
                    }
                }
                // The progress bar reaches 100 of 200 once the procedure is chosen.
                this.mainPgbar.Value = 100;
                this.cmdR.Parameters.Clear();
                // Commodity and item group are sent as the picker text, which may be the "-Select
                // One-" placeholder.
                this.cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = this.cmbCommodity.Text;
                this.cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = this.cmbItemGroup.Text;
                // Dates are sent as long date strings for SmallDateTime parameters, so only the
                // date part of each picker value counts.
                this.cmdR.Parameters.Add("@pDateFrom", SqlDbType.SmallDateTime).Value = this.dtpFrom.Value.ToLongDateString();
                this.cmdR.Parameters.Add("@pDateTo", SqlDbType.SmallDateTime).Value = this.dtpTo.Value.ToLongDateString();
                this.cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = locationId;
                // An unselected customer is sent as "NA".
                this.cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = this.cmbCustomer.Text.Equals("-Select One-") ? "NA" : this.cmbCustomer.Text;
                sqlDataAdapter.SelectCommand = this.cmdR;
                sqlDataAdapter.Fill(dataSet);
                // The result needs at least six columns, because indexes 2, 3 and 5 are written
                // into the extra row below.
                int index = 0;
                float qtyTotal = 0.0f;
                float amountTotal = 0.0f;
                string[] items = new string[dataSet.Tables[0].Columns.Count];
                // This row is appended to the result table and becomes the totals row. It shows
                // the label in column 2 and formatted zeros that the code after the loop
                // overwrites.
                items[2] = "T O T A L";
                items[3] = string.Format(this.fmtStr, qtyTotal);
                items[5] = string.Format(this.fmtStr, amountTotal);
                dataSet.Tables[0].Rows.Add(items);
                this.g1.DataSource = dataSet.Tables[0];
                this.mainPgbar.Value = 175;
                // With g1's new-row line at the end, RowCount minus 2 equals the number of data
                // rows, so index finishes on the totals row. For example, 3 data rows give
                // RowCount 5, the loop covers 0 to 2, and index ends at 3.
                for (index = 0; index < this.g1.RowCount - 2; ++index)
                {
                    dataGridViewRow = this.g1.Rows[index];
                    dataGridViewRow.Cells[0].Value = (index + 1).ToString();
                    // The quantity is rewritten with two decimals, then parsed back and added to
                    // qtyTotal. Amounts in column 5 are summed as read, and both columns must
                    // parse as floats in the current culture.
                    dataGridViewRow.Cells[3].Value = string.Format("{0:0.00}", (float.Parse(dataGridViewRow.Cells[3].Value.ToString())));
                    qtyTotal += float.Parse(dataGridViewRow.Cells[3].Value.ToString());
                    amountTotal += float.Parse(dataGridViewRow.Cells[5].Value.ToString());
                }
                // The widths and alignments below assume at least six columns in the procedure
                // result.
                this.g1.Columns[0].Width = 50;
                this.g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g1.Columns[1].Width = 80;
                this.g1.Columns[2].Width = 280;
                this.g1.Columns[2].HeaderText = nameColumnHeader;
                this.g1.Columns[3].Width = 80;
                this.g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g1.Columns[4].Width = 100;
                this.g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g1.Columns[5].Width = 150;
                this.g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // index now addresses the appended totals row, which is drawn taller, in red and
                // in bold.
                this.g1.Rows[index].MinimumHeight = 30;
                this.g1.Rows[index].Cells[3].Value = qtyTotal.ToString();
                // The amount total uses thousands separators, so 12345.5 shows as 12,345.50.
                this.g1.Rows[index].Cells[5].Value = amountTotal.ToString("#,##0.00");
                this.g1.Rows[index].DefaultCellStyle.ForeColor = Color.Red;
                this.g1.Rows[index].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);
                this.mainPgbar.Visible = false;
            }
            catch (Exception ex)
            {
                // The message is chosen by the exception text. A parameter conversion failure gets
                // a specific message, and anything else shows the raw message.
                if (ex.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
                {
                    errMsg = "Incorrect Item Code/Code Selected, but Catalogue/Mic No given..";
                    MessageBox.Show(errMsg, "Code Vs Catalogue/Mic No Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }
        
        /// <summary>
        /// Writes g1 to an A3 PDF with nine columns, heading it with the company lines, location,
        /// report heading and product line, and then opens the file.
        /// </summary>
        private void btnIssuePrint_Click(object sender, EventArgs e)
        {
            int rowIndex = 0;
            int headerIndex = 0;
            int blankRow = 0;
            string printFolder = "";
            string companyName = "";
            string secondLine = "";
            string blankLine = "";
            // The dates come from the pickers' display text, so they appear in dd-MM-yyyy form.
            string heading = this.txtHeading.Text + "[" + this.dtpFrom.Text + " to " + this.dtpTo.Text + "]";
            string productLine = this.lblProduct0.Text;
            string contentBold = "0";
            int contentSize = 0;
            iTextSharp.text.Document document = new Document(iTextSharp.text.PageSize.A3, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font font1 = FontFactory.GetFont(DbModule.pdfFontName, 20f, 1);
            iTextSharp.text.Font font2 = FontFactory.GetFont(DbModule.pdfFontName, 15f, 1);
            iTextSharp.text.Font font3 = FontFactory.GetFont(DbModule.pdfFontName, 12f, 1);
            try
            {
                // Company and registry rows come back in one UNION as key and value pairs. Because
                // registryTable is read with select *, its first two columns must be the key and
                // the value.
                string query = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                this.cmdT.CommandText = query;
                SqlDataReader sqlDataReader = this.cmdT.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    // A non-integer reportContentSize makes int.Parse throw, and the whole print
                    // falls to the catch below. A missing key leaves the size at 0.
                    if (sqlDataReader[0].ToString().Equals("companyName"))
                        companyName = sqlDataReader[1].ToString();
                    else if (sqlDataReader[0].ToString().Equals("secondLine"))
                        secondLine = sqlDataReader[1].ToString();
                    else if (sqlDataReader[0].ToString().Equals("thirdLine"))
                        sqlDataReader[1].ToString();
                    else if (sqlDataReader[0].ToString().Equals("reportContentBold"))
                        contentBold = sqlDataReader[1].ToString();
                    else if (sqlDataReader[0].ToString().Equals("reportContentSize"))
                        contentSize = int.Parse(sqlDataReader[1].ToString());
                    else if (sqlDataReader[0].ToString().Equals("showBorderInLogoPdf"))
                        sqlDataReader[1].ToString();
                }
                sqlDataReader.Close();
                iTextSharp.text.Font font4 = FontFactory.GetFont(DbModule.pdfFontName, 10f, 1);
                iTextSharp.text.Font font5 = FontFactory.GetFont(DbModule.pdfFontName, 9f, 0);
                // The output folder comes from the application config, not from the printingMedia
                // row read above. It is joined to the file name without a separator, so the
                // setting needs a trailing backslash.
                printFolder = ConfigurationManager.AppSettings["printingMedia"];
                string singleFieldT = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='coExperienceLabel'");
                // The body font takes the registry size and weight. In iTextSharp, style 1 is bold
                // and 0 is normal.
                iTextSharp.text.Font font6 = FontFactory.GetFont(DbModule.pdfFontName, (float)contentSize, contentBold.Equals("1") ? 1 : 0);
                // FileMode.Create overwrites any earlier report of the same name. If a viewer
                // still holds the file, the "used by another process" branch below reports it.
                PdfWriter instance = PdfWriter.GetInstance(document, new FileStream(printFolder + "ItemsTransactionReport.pdf", FileMode.Create));
                // Its page events run as each page of the document is written.
                TwoColumnHeaderFooter headerFooter = new TwoColumnHeaderFooter();
                instance.PageEvent = headerFooter;
                document.Open();
                // Each header cell is borderless and spans the table, so every AddCell stacks one
                // line: company, second line, location, blanks, heading, then product.
                PdfPTable pdfPtable1 = new PdfPTable(3);
                pdfPtable1.WidthPercentage = 100f;
                PdfPCell pdfPcell = new PdfPCell();
                PdfPCell cell1 = new PdfPCell(new Phrase(companyName, font1));
                cell1.BorderWidth = 0.0f;
                cell1.Colspan = 11;
                cell1.HorizontalAlignment = 1;
                pdfPtable1.AddCell(cell1);
                PdfPCell cell2 = new PdfPCell(new Phrase(secondLine, font4));
                cell2.BorderWidth = 0.0f;
                cell2.Colspan = 11;
                cell2.HorizontalAlignment = 1;
                pdfPtable1.AddCell(cell2);
                PdfPCell cell3 = new PdfPCell(new Phrase("[" + this.cmbLocation.Text + "]", font2));
                cell3.BorderWidth = 0.0f;
                cell3.Colspan = 11;
                cell3.HorizontalAlignment = 1;
                pdfPtable1.AddCell(cell3);
                PdfPCell cell4 = new PdfPCell(new Phrase(blankLine, font1));
                cell4.BorderWidth = 0.0f;
                cell4.Colspan = 11;
                cell4.HorizontalAlignment = 1;
                pdfPtable1.AddCell(cell4);
                // Empty cells with Rowspan 2 serve only as vertical spacing.
                for (blankRow = 0; blankRow < 2; ++blankRow)
                {
                    PdfPCell cell5 = new PdfPCell(new Phrase("", font4));
                    cell5.BorderWidth = 0.0f;
                    cell5.Colspan = 11;
                    cell5.Rowspan = 2;
                    cell5.HorizontalAlignment = 1;
                    pdfPtable1.AddCell(cell5);
                }
                PdfPCell cell6 = new PdfPCell(new Phrase(heading, font1));
                cell6.BorderWidth = 0.0f;
                cell6.Colspan = 11;
                cell6.HorizontalAlignment = 1;
                pdfPtable1.AddCell(cell6);
                PdfPCell cell7 = new PdfPCell(new Phrase("", font4));
                cell7.BorderWidth = 0.0f;
                cell7.Colspan = 11;
                cell7.Rowspan = 2;
                cell7.HorizontalAlignment = 1;
                pdfPtable1.AddCell(cell7);
                PdfPCell cell8 = new PdfPCell(new Phrase(productLine, font3));
                cell8.BorderWidth = 0.0f;
                cell8.Colspan = 11;
                // Alignment 0 is left and 1 is centre, so the product line is the only
                // left-aligned line in the header.
                cell8.HorizontalAlignment = 0;
                pdfPtable1.AddCell(cell8);
                for (blankRow = 0; blankRow < 1; ++blankRow)
                {
                    PdfPCell cell9 = new PdfPCell(new Phrase("", font4));
                    cell9.BorderWidth = 0.0f;
                    cell9.Colspan = 11;
                    cell9.Rowspan = 2;
                    cell9.HorizontalAlignment = 1;
                    pdfPtable1.AddCell(cell9);
                }
                // The widths are relative and sum to 31.5. They are scaled to the full page width,
                // so the Name of Team column (5) takes about 16 percent of it.
                PdfPTable pdfPtable3 = new PdfPTable(9);
                pdfPtable3.WidthPercentage = 100f;
                pdfPtable3.SetWidths(new float[9]
                {
         1.5f,
         3.5f,
         2f,
         5f,
         2f,
         4f,
         4f,
         4f,
         5.5f
                });
                pdfPtable3.SpacingBefore = 4f;
                string[] headers = new string[9]
                {
         "S#",
         "Ref#",
         "Date",
         "Name of Team",
         "Qty",
         "Project",
         "Work",
         "Cabinet",
         "Remarks"
                };
                // Header cells use the default font on a light grey background, centred.
                for (headerIndex = 0; headerIndex < 9; ++headerIndex)
                {
                    PdfPCell cell5 = new PdfPCell(new Phrase(headers[headerIndex]));
                    cell5.BackgroundColor = new BaseColor(204, 204, 204);
                    cell5.HorizontalAlignment = 1;
                    pdfPtable3.AddCell(cell5);
                }
                blankRow = 1;
                // HeaderRows = 1 repeats the title row at the top of each new page.
                pdfPtable3.HeaderRows = 1;
                // Stops one short of RowCount to leave out g1's trailing new-row line, and stops
                // early at the first row whose column 1 value is null.
                for (rowIndex = 0; rowIndex < this.g1.RowCount - 1; ++rowIndex)
                {
                    DataGridViewRow row = this.g1.Rows[rowIndex];
                    if (row.Cells[1].Value == null)
                        break;
                    // The serial number is the loop position, not the grid's column 0. The
                    // remaining cells follow grid columns 1, 2 and then 4 through 9, so column 3
                    // is not printed.
                    PdfPCell cell5 = new PdfPCell(new Phrase((rowIndex + 1).ToString(), font6));
                    cell5.HorizontalAlignment = 1;
                    pdfPtable3.AddCell(cell5);
                    PdfPCell cell10 = new PdfPCell(new Phrase(row.Cells[1].Value.ToString(), font6));
                    cell10.HorizontalAlignment = 0;
                    pdfPtable3.AddCell(cell10);
                    PdfPCell cell11 = new PdfPCell(new Phrase(row.Cells[2].Value.ToString(), font6));
                    cell11.HorizontalAlignment = 1;
                    pdfPtable3.AddCell(cell11);
                    PdfPCell cell12 = new PdfPCell(new Phrase(row.Cells[4].Value.ToString(), font6));
                    cell12.HorizontalAlignment = 0;
                    pdfPtable3.AddCell(cell12);
                    PdfPCell cell13 = new PdfPCell(new Phrase(row.Cells[5].Value.ToString(), font6));
                    cell13.HorizontalAlignment = 0;
                    pdfPtable3.AddCell(cell13);
                    PdfPCell cell14 = new PdfPCell(new Phrase(row.Cells[6].Value.ToString(), font6));
                    cell14.HorizontalAlignment = 0;
                    pdfPtable3.AddCell(cell14);
                    PdfPCell cell15 = new PdfPCell(new Phrase(row.Cells[7].Value.ToString(), font6));
                    cell15.HorizontalAlignment = 0;
                    pdfPtable3.AddCell(cell15);
                    PdfPCell cell16 = new PdfPCell(new Phrase(row.Cells[8].Value.ToString(), font6));
                    cell16.HorizontalAlignment = 0;
                    pdfPtable3.AddCell(cell16);
                    PdfPCell cell17 = new PdfPCell(new Phrase(row.Cells[9].Value.ToString(), font6));
                    cell17.HorizontalAlignment = 0;
                    pdfPtable3.AddCell(cell17);
                }
                // The header table goes in before the data table. Close finishes the file, and it
                // must run before the file is opened.
                document.Add(pdfPtable1);
                document.Add(pdfPtable3);
                document.Close();
                // Process.Start with a file path opens the PDF in the program registered for that
                // file type.
                new Process()
                {
                    StartInfo = new ProcessStartInfo(printFolder + "ItemsTransactionReport.pdf")
                }.Start();
            }
            catch (Exception ex)
            {
                // A locked file asks the user to close it, an access failure points to the printer
                // settings, and any other error shows its raw message.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Writes g1 to an A4 PDF with the columns S#, Code, Product Name, Qty and Amount. The
        /// amount total is recomputed from the printed rows instead of being read from the grid's
        /// totals row.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            int rowIndex = 0;
            int headerIndex = 0;
            int blankRow = 0;
            string printFolder = "";
            string companyName = "";
            string secondLine = "";
            string shownText = "";
            float amountTotal = 0.0f;
            // Unlike the A3 report, the heading has a space before the date bracket.
            string heading = this.txtHeading.Text + " [" + this.dtpFrom.Text + " to " + this.dtpTo.Text + "]";
            string contentBold = "0";
            int contentSize = 0;
            iTextSharp.text.Document document = new Document(iTextSharp.text.PageSize.A4, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font font1 = FontFactory.GetFont(DbModule.pdfFontName, 20f, 1);
            iTextSharp.text.Font font2 = FontFactory.GetFont(DbModule.pdfFontName, 15f, 1);
            iTextSharp.text.Font font3 = FontFactory.GetFont(DbModule.pdfFontName, 12f, 1);
            try
            {
                string query = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                this.cmdT.CommandText = query;
                SqlDataReader sqlDataReader = this.cmdT.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    if (sqlDataReader[0].ToString().Equals("companyName"))
                        companyName = sqlDataReader[1].ToString();
                    else if (sqlDataReader[0].ToString().Equals("secondLine"))
                        secondLine = sqlDataReader[1].ToString();
                    else if (sqlDataReader[0].ToString().Equals("thirdLine"))
                        sqlDataReader[1].ToString();
                    else if (sqlDataReader[0].ToString().Equals("reportContentBold"))
                        contentBold = sqlDataReader[1].ToString();
                    else if (sqlDataReader[0].ToString().Equals("reportContentSize"))
                        contentSize = int.Parse(sqlDataReader[1].ToString());
                    else if (sqlDataReader[0].ToString().Equals("showBorderInLogoPdf"))
                        sqlDataReader[1].ToString();
                }
                sqlDataReader.Close();
                iTextSharp.text.Font font4 = FontFactory.GetFont(DbModule.pdfFontName, 10f, 1);
                iTextSharp.text.Font font5 = FontFactory.GetFont(DbModule.pdfFontName, 9f, 0);
                iTextSharp.text.Font font6 = FontFactory.GetFont(DbModule.pdfFontName, 8f, 0);
                printFolder = ConfigurationManager.AppSettings["printingMedia"];
                string singleFieldT = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                // The progress bar is at 125 of 200 once the settings are read.
                this.mainPgbar.Value = 125;
                iTextSharp.text.Font font7 = FontFactory.GetFont(DbModule.pdfFontName, (float)contentSize, contentBold.Equals("1") ? 1 : 0);
                PdfWriter instance;
                TwoColumnHeaderFooter headerFooter;
                // Opening the file has its own catch, so a drive problem shows a specific message
                // and returns before any table is built.
                try
                {
                    // Each run overwrites the previous PersonalLedger.pdf in the configured
                    // folder.
                    instance = PdfWriter.GetInstance(document, new FileStream(printFolder + "PersonalLedger.pdf", FileMode.Create));
                    headerFooter = new TwoColumnHeaderFooter();
                    instance.PageEvent = headerFooter;
                    document.Open();
                }
                catch (Exception ex)
                {
                    shownText = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // An exception mentioning "privilege" gets the drive advice. Any other gets
                    // its message with the folder path and a settings hint appended.
                    MessageBox.Show(ex.ToString().Contains("privilege") ? shownText : ex.Message.ToString() + " " + printFolder + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Five columns to match the data table, with every header cell spanning all five.
                PdfPTable pdfPtable1 = new PdfPTable(5);
                pdfPtable1.WidthPercentage = 100f;
                PdfPCell pdfPcell = new PdfPCell();
                PdfPCell cell1 = new PdfPCell(new Phrase(companyName, font1));
                cell1.BorderWidth = 0.0f;
                cell1.Colspan = 5;
                cell1.HorizontalAlignment = 1;
                pdfPtable1.AddCell(cell1);
                PdfPCell cell2 = new PdfPCell(new Phrase(secondLine, font4));
                cell2.BorderWidth = 0.0f;
                cell2.Colspan = 5;
                cell2.HorizontalAlignment = 1;
                pdfPtable1.AddCell(cell2);
                for (blankRow = 0; blankRow < 2; ++blankRow)
                {
                    PdfPCell cell3 = new PdfPCell(new Phrase("", font4));
                    cell3.BorderWidth = 0.0f;
                    cell3.Colspan = 5;
                    cell3.Rowspan = 2;
                    cell3.HorizontalAlignment = 1;
                    pdfPtable1.AddCell(cell3);
                }
                PdfPCell cell4 = new PdfPCell(new Phrase(heading, font2));
                cell4.BorderWidth = 0.0f;
                cell4.Colspan = 5;
                cell4.HorizontalAlignment = 1;
                pdfPtable1.AddCell(cell4);
                for (blankRow = 0; blankRow < 2; ++blankRow)
                {
                    PdfPCell cell3 = new PdfPCell(new Phrase("", font4));
                    cell3.BorderWidth = 0.0f;
                    cell3.Colspan = 5;
                    cell3.Rowspan = 2;
                    cell3.HorizontalAlignment = 1;
                    pdfPtable1.AddCell(cell3);
                }
                PdfPTable pdfPtable2 = new PdfPTable(5);
                pdfPtable2.WidthPercentage = 100f;
                // The widths sum to 15.75, so Product Name (6.75) takes about 43 percent of the
                // width.
                pdfPtable2.SetWidths(new float[5]
                {
         1f,
         2f,
         6.75f,
         3f,
         3f
                });
                pdfPtable2.SpacingBefore = 5f;
                string[] headers = new string[5]
                {
         "S#",
         "Code",
         "Product Name",
         "Qty",
         "Amount"
                };
                for (headerIndex = 0; headerIndex < 5; ++headerIndex)
                {
                    PdfPCell cell3 = new PdfPCell(new Phrase(headers[headerIndex]));
                    cell3.BackgroundColor = new BaseColor(204, 204, 204);
                    cell3.HorizontalAlignment = 1;
                    pdfPtable2.AddCell(cell3);
                }
                // Stops one short of RowCount to leave out g1's trailing new-row line.
                for (rowIndex = 0; rowIndex < this.g1.RowCount - 1; ++rowIndex)
                {
                    DataGridViewRow row = this.g1.Rows[rowIndex];
                    // Rows whose column 0 is empty are skipped. This includes the totals row from
                    // the search, whose serial cell is never filled, so it is neither printed nor
                    // added to amountTotal.
                    if (row.Cells[0].Value != null && !row.Cells[0].Value.ToString().Equals(""))
                    {
                        PdfPCell cell3 = new PdfPCell(new Phrase(row.Cells[0].Value.ToString(), font7));
                        cell3.HorizontalAlignment = 1;
                        pdfPtable2.AddCell(cell3);
                        PdfPCell cell5 = new PdfPCell(new Phrase(row.Cells[1].Value.ToString(), font7));
                        cell5.HorizontalAlignment = 0;
                        pdfPtable2.AddCell(cell5);
                        PdfPCell cell6 = new PdfPCell(new Phrase(row.Cells[2].Value.ToString(), font7));
                        cell6.HorizontalAlignment = 0;
                        pdfPtable2.AddCell(cell6);
                        // The quantity and the column 4 text are joined with a space into one Qty
                        // cell.
                        shownText = row.Cells[3].Value.ToString() + " " + row.Cells[4].Value.ToString();
                        PdfPCell cell7 = new PdfPCell(new Phrase(shownText, font7));
                        cell7.HorizontalAlignment = 0;
                        pdfPtable2.AddCell(cell7);
                        PdfPCell cell8 = new PdfPCell(new Phrase(row.Cells[5].Value.ToString(), font7));
                        cell8.HorizontalAlignment = 2;
                        pdfPtable2.AddCell(cell8);
                        // Column 5 must parse as a float in the current culture. Otherwise the
                        // generic message below is shown and no file is opened.
                        amountTotal += float.Parse(row.Cells[5].Value.ToString());
                    }
                }
                // TOTAL spans the first four columns, so the sum lands under Amount.
                PdfPCell cell9 = new PdfPCell(new Phrase("TOTAL", font4));
                cell9.Colspan = 4;
                cell9.HorizontalAlignment = 1;
                pdfPtable2.AddCell(cell9);
                // Formatted with fmtStr, so the PDF total shows two or three decimals according to
                // the registry, without thousands separators.
                PdfPCell cell10 = new PdfPCell(new Phrase(string.Format(this.fmtStr, amountTotal), font4));
                cell10.HorizontalAlignment = 2;
                pdfPtable2.AddCell(cell10);
                // Four borderless empty cells add space after the table.
                for (blankRow = 0; blankRow < 4; ++blankRow)
                {
                    PdfPCell cell3 = new PdfPCell(new Phrase("", font4));
                    cell3.BorderWidth = 0.0f;
                    cell3.Colspan = 5;
                    cell3.Rowspan = 2;
                    cell3.HorizontalAlignment = 1;
                    pdfPtable2.AddCell(cell3);
                }
                document.Add(pdfPtable1);
                document.Add(pdfPtable2);
                document.Close();
                new Process()
                {
                    StartInfo = new ProcessStartInfo(printFolder + "PersonalLedger.pdf")
                }.Start();
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            // Runs after success or after a caught error, but not after the early return when the
            // file could not be opened.
            this.mainPgbar.Visible = false;
        }

        /// <summary>
        /// Opens the ItemsSearch dialog modally in its tranPage mode. Any exception is swallowed.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string prefix = "";
            string code = "";
            try
            {
                // prefix collects the characters before the first digit. For "AB12", i=0 gives
                // "A", i=1 gives "AB", and i=2 hits the digit "1" and breaks, leaving "AB".
                if (code != "")
                {
                    for (int startIndex = 0; startIndex < code.Length; ++startIndex)
                    {
                        char ch = Convert.ToChar(code.Substring(startIndex, 1));
                        if (char.IsDigit(ch))
                        {
                            code.Substring(startIndex);
                            break;
                        }
                        prefix = code.Substring(0, startIndex + 1);
                    }
                }
                // ItemsSearch reads its mode and any prefix from Tag, in the form "tranPage;"
                // followed by the prefix. Here the prefix is empty when code is empty.
                new ItemsSearch() { Tag = "tranPage;" + prefix }.ShowDialog();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sets the window title from the chosen type. Consumption and Finished Products match no
        /// branch and leave the title unchanged.
        /// </summary>
        private void cmbType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The title uses the medicalStore word rather than the combo text. Both come from the
            // same flag, so they agree.
            string purchaseWord = this.medicalStore ? "Purchase" : "Supply";
            // The branches run in this order, and the inner Return tests split each pair, so
            // "Issue Return" gets its own title.
            if (this.cmbType.Text.Contains("Transfer"))
                this.Text = "Item Wise Report [Transfer]";
            else if (this.cmbType.Text.Contains("Receipt"))
                this.Text = "Item Wise Report [Receipt]";
            else if (this.cmbType.Text.Contains("Issue"))
            {
                if (this.cmbType.Text.Contains("Return"))
                    this.Text = "Item Wise Report [Issue Return]";
                else
                    this.Text = "Item Wise Report [Issue]";
            }
            else if (this.cmbType.Text.Contains("Purchase") || this.cmbType.Text.Contains("Supply"))
            {
                if (this.cmbType.Text.Contains("Return"))
                    this.Text = "Item Wise Report [" + purchaseWord + " Return]";
                else
                    this.Text = "Item Wise Report [" + purchaseWord + "]";
            }
            else if (this.cmbType.Text.Contains("Sales"))
            {
                if (this.cmbType.Text.Contains("Return"))
                    this.Text = "Item Wise Report [Sales Return]";
                else
                    this.Text = "Item Wise Report [Sales]";
            }
            else
            {
                if (!this.cmbType.Text.Contains("Issue"))
                    return;
                if (this.cmbType.Text.Contains("Return"))
                    this.Text = "Item Wise Report [Issue Return]";
                else
                    this.Text = "Item Wise Report [Issue]";
            }
        }
    }
}
