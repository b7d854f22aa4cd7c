/*
 * Handlers for a stock report form built around grid g1. Right-clicking the grid opens a code
 * lookup that shows a row's serial number. A reset action writes every listed row's stock back to
 * the database in one transaction. An export writes the grid, under a company header, to an .xls
 * file and opens it. Other handlers fill grid g5 and combo cmbItemGroup3 from the database. The
 * handlers share the commands cmdR, cmdW and cmdT, the progress bar mainPgbar, and int fields such
 * as cs, csh, rt, va, tx and hs, which are used as g1 column indices.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Configuration;
using System.Diagnostics;
using ExcelLibrary;

namespace School
{
    public partial class ItemsTransactionReport : Form
    {
        /// <summary>
        /// Swaps the help labels back when the pointer leaves the grid, so the code-lookup hint
        /// shows again.
        /// </summary>
        private void g1_MouseLeave(object sender, EventArgs e)
        {
            lblClickHelp.Visible = false;
            lblCodeHelp.Visible = true;
        }
        private void g1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button opens the lookup menu. The serial label is hidden until a
                // search finishes, and the text box gets focus so a code can be typed at once.
                if (e.Button == MouseButtons.Right)
                {
                    lblItemSlNo.Visible = false;
                    contextMenuStrip1.Show(g1, new Point(e.X, e.Y));
                    toolStripTextBox2.Focus();
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Closing the menu in any way runs the lookup, so a typed code is searched even if the
        /// menu item is never clicked.
        /// </summary>
        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            toolStripMenuItem1_Click(sender, e);
        }
        /// <summary>
        /// Resets the label to "S#" first, so the bare text also marks "nothing found yet". The
        /// loops stop at RowCount - 1 and skip the grid's last row. Errors end the search silently.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = null;
            lblItemSlNo.Visible = true;
            lblItemSlNo.Text = "S#";
            try
            {
                // First pass: exact, case-sensitive match of the typed text against column 2. A
                // row whose column 0 holds 7 yields "S# 7".
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    dr = g1.Rows[i];
                    if (dr.Cells[2].Value.ToString().Equals(toolStripTextBox2.Text))
                    {
                        lblItemSlNo.Text = "S# " + dr.Cells[0].Value.ToString();
                        break;
                    }
                }
                // The label is still "S#" only when column 2 had no match, so the second pass
                // tries column 6. Null cells are skipped in that column.
                if (lblItemSlNo.Text.Equals("S#"))
                {
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        dr = g1.Rows[i];
                        if (dr.Cells[6].Value!=null && dr.Cells[6].Value.ToString().Equals(toolStripTextBox2.Text))
                        {
                            lblItemSlNo.Text = "S# " + dr.Cells[0].Value.ToString();
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Takes the letters before the first digit of the current row's column 2 code and opens
        /// the batch form with that prefix in its Tag.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string cv = "", icode="";
            try
            {
                icode = g1.CurrentRow.Cells[2].Value.ToString();
                if (icode != "")
                {
                    // Trace for "ABC123": i=0 gives cv "A", i=1 "AB", i=2 "ABC", and at i=3 '1' is
                    // a digit, so the loop breaks with cv "ABC". A code that starts with a digit
                    // leaves cv empty. A code with no digits makes cv the whole code.
                    for (int i = 0; i < icode.Length; i++)
                    {
                        char k = Convert.ToChar(icode.Substring(i, 1));
                        if (Char.IsDigit(k))
                        {
                            icode.Substring(i);
                            break;
                        }
                        cv = icode.Substring(0, i + 1);
                    }
                }
                ItemsTransactionReportBatch stb = new ItemsTransactionReportBatch();
                // The batch form receives the tag as "itemsTransactionSearch;" followed by the
                // prefix. The form is shown modally, so this handler waits until it closes.
                stb.Tag = "itemsTransactionSearch;" + cv;
                stb.ShowDialog();
            }
            catch (System.Exception ex)
            {
            }
        }
        private void btExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Shows fixed help text about fractional strip quantities and the reset-stock steps.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string nv = "QTYs Stored in in 10.25 (10 Strip & Quarter of Strip), 10.5 (10 Strip & Half of Strip) format.\nBut, in .35/.65 etc cases, where 4No from 6No Strip is Sold, slight Rounding Errors expected.";
            nv += "\n\n[Solution: Sale only in Exact Quarter/Half/Half+Quarter of a Strip, where Divisions are Complete.\nEx., only 3 out of a 6No Strip, only 5 out of a 10No Strip, 3/6/9 out of 12No Strip]";
            nv += "\n\n\n[Avoid Unwanted Columns? Refer to Settings 1, see Show Mfg in Stock Report etc]";
            nv += "\n\n\n[RESET STOCK] 1. Search & Fill List  2. Click [Reset Stock] Button.";
            nv += "  [Caution:] What you see under Current Stock will set as Current Stock for the Product in Sales/Purchases Page..";
            MessageBox.Show(nv, "[Help?]");
        }
        private void g1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Stops the grid from raising exceptions for cell values it cannot format or parse.
            e.ThrowException = false;
        }
        /// <summary>
        /// Needs two Yes answers before writing. Each grid row's stock column (index csh) becomes
        /// the stored current stock for that item at the chosen location.
        /// </summary>
        private void btnRepairStock_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = null;
            int i = 0;
            string locId = "0";
            if (MessageBox.Show("Set Current Stock Shown here as Stock in Sales/Purchases Pages, are you sure?", "[Ensure TODATE is TODAY'S Date] Reset Stock Position!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you absoluely sure?", "[Ensure TODATE is TODAY'S Date] Reset Stock Position!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // Looks up the location id by name, with single quotes doubled inside the
                        // literal. If the lookup throws, locId stays "0".
                        locId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='"+ cmbLocation.Text.Replace("'", "''") + "'");
                    }
                    catch (System.Exception ex)
                    {
                    }
                    // The maximum is RowCount + 50, so setting Value to a row index inside the
                    // loop never goes past it.
                    mainPgbar.Maximum = g1.RowCount + 50;
                    mainPgbar.Visible = true;
                    mainPgbar.Value = 5;
                    // Every update runs in one transaction on the shared connection, so all rows
                    // are written or, after any failure, none.
                    SqlTransaction trans = DbModule.con.BeginTransaction();
                    cmdW.Transaction = trans;
                    try
                    {
                        cmdW.CommandText = "update_current_stock_itemsStock";
                        // The parameters are built once and only their values change per row.
                        // Index 2, the location, is fixed for the whole run. Indexes 0, 1 and 3
                        // are refilled from columns 1 and 3 and the csh column.
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = locId;
                        cmdW.Parameters.Add("@pStock", SqlDbType.Float);
                        for (i = 0; i < g1.RowCount - 1; i++)
                        {
                            dr = g1.Rows[i];
                            cmdW.Parameters[0].Value = dr.Cells[1].Value.ToString();
                            cmdW.Parameters[1].Value = dr.Cells[3].Value.ToString();
                            cmdW.Parameters[3].Value = dr.Cells[csh].Value.ToString();
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = i;
                        }
                        trans.Commit();
                        // When medicalStore is set, the success message also asks for the same
                        // reset on the batch stock page.
                        if (medicalStore)
                        { MessageBox.Show("OK..\n[Run this Action in Stock Position Batch Page also [if any],\n for the Same Category/Brand. Otherwise Batchwise Stock may not tally with..]", "[RESET STOCK]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                        else
                        { MessageBox.Show("OK..", "[RESET STOCK]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                    }
                    catch (System.Exception ex)
                    {
                        // Rolls back every row already updated in this run, then shows the error
                        // text.
                        trans.Rollback();
                        MessageBox.Show(ex.Message.ToString());
                    }
                    mainPgbar.Visible = false;
                }
            }
        }
        private void txtHeading_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder caption when the field gets focus, so the user types into an
            // empty box. Any other text is kept.
            txtCaption.Text = txtCaption.Text.Equals("-Heading in Print-") ? "" : txtCaption.Text;
        }
        /// <summary>
        /// Builds the .xls workbook: rows 1–5 hold the header, row 7 the column titles, data starts
        /// at row 8, and a total row follows the data.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, k = 0, rIndex = 0, dispRows = 0, m = 0, tvCol=0;
            string fn = "", ExcelDrive = "", cName = "", s1 = "", s2 = "", s3 = "", xlCaption="";
            ExcelDocument wbook = new ExcelDocument();
            DataGridViewRow dr;
            Font font4 = new Font("Verdana", 14, FontStyle.Bold);
            Font font3 = new Font("Arial", 12, FontStyle.Bold);
            Font font1 = new Font("Arial", 10, FontStyle.Bold);
            try
            {
                xlCaption = txtCaption.Text;
                this.cmdR.CommandText = "get_company_info";
                this.cmdR.Parameters.Clear();
                // Company info comes back as key/value rows. Only the keys companyName, secondLine
                // and thirdLine are used, and any missing key leaves its line empty.
                SqlDataReader dR5 = this.cmdR.ExecuteReader();
                while (dR5.Read())
                {
                    if (dR5["fentry"].ToString() == "companyName") { cName = dR5["entryValue"].ToString(); }
                    else if (dR5["fentry"].ToString() == "secondLine") { s2 = dR5["entryValue"].ToString(); }
                    else if (dR5["fentry"].ToString() == "thirdLine") { s3 = dR5["entryValue"].ToString(); }
                }
                dR5.Close();
                mainPgbar.Value = 75;
                // The printingMedia setting is joined directly to the file name, so it must end
                // with a path separator for the file to land inside that folder.
                ExcelDrive = ConfigurationManager.AppSettings["printingMedia"];
                dispRows = g1.RowCount - 1;     //CurrentlyDisplayed.
                // k is the number of output columns. Without HSN it is 6 + 2 = 8 (S#, Code,
                // Description, Tx, Unit, Stock, Rate, Value). With HSN it is 9.
                k = chkShowHsn.Checked ? 7 : 6;
                k += 2;
                // Casts the parent to MainForm to read the status strip text. Hosted under any
                // other parent, the cast throws and the outer catch reports it.
                wbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                wbook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                wbook.ColumnWidth(0, 120);  //Row HeaderCol.
                wbook.ColumnWidth(1, 150);
                wbook.ColumnWidth(2, 150);
                wbook.ColumnWidth(3, 120);
                wbook.ColumnWidth(4, 150);
                wbook.ColumnWidth(5, 180);
                wbook.ColumnWidth(6, 180);
                wbook.ColumnWidth(7, 180);
                wbook.ColumnWidth(8, 80);
                wbook.ColumnWidth(9, 80);
                wbook.ColumnWidth(rt2, 80);
                wbook.ColumnWidth(11, 80);
                wbook.ColumnWidth(pr3, 80);
                wbook.ColumnWidth(13, 60);
                // Styles the five header rows across the k output columns. Rows 1 and 5 get the
                // larger font.
                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < k; j++)
                    {
                        if (i == 1 || i == 5) { wbook[i, j].Font = font4; }
                        else { wbook[i, j].Font = font3; }
                        wbook[i, j].ForeColor = ExcelColor.DarkRed;
                        wbook[i, j].Alignment = Alignment.CenterAlign;
                    }
                }
                wbook[1, 2].Value = cName;
                wbook[2, 2].Value = s2;
                wbook[3, 2].Value = s3;
                wbook.WriteCell(4, 2, "");
                wbook[5, 2].Font = font3;
                wbook.WriteCell(5, 2, xlCaption);
                for (j = 1; j < k; j++) { wbook[7, j - 1].Font = font1; }
                j = 0;
                wbook[7, j].Value = "S#";
                j = 1;
                wbook[7, j].Value = chkShowMic.Checked ? "MIC/Part No" : "Code";
                if (chkShowHsn.Checked)
                {
                    j++;
                    wbook[7, j].Value = "HSN Code";
                }
                // The column positions move when HSN is shown. Without HSN, m becomes 2
                // (Description) and tvCol becomes 7 (Value). With HSN they are 3 and 8.
                j++;
                wbook[7, j].Value = g1.Columns[4].HeaderText;   //Description
                m = j;
                j++;
                wbook[7, j].Value = "Tx[%]";
                j++;
                wbook[7, j].Value = "Unit";
                j++;
                wbook[7, j].Value = "Stock"; j++;
                wbook[7, j].Value = "Rate"; j++;
                wbook[7, j].Value = "Value";
                tvCol = j;
                i = 0;
                rIndex = 8;     //Start Row [0-6 DocHeader, 7-ColumnHeader]
                // dispRows leaves out the grid's last row. Each data row repeats the header's
                // column order, with column 1 taking column 6 or column 2 depending on chkShowMic.
                while (i < dispRows)
                {
                    dr = g1.Rows[i];
                    j = 0;
                    wbook[rIndex, j].Value = dr.Cells[0].Value.ToString();
                    j = 1;
                    wbook[rIndex, j].Value = chkShowMic.Checked ? dr.Cells[6].Value.ToString() : dr.Cells[2].Value.ToString();
                    if (chkShowHsn.Checked)
                    {
                        j++;
                        wbook[rIndex, j].Value = dr.Cells[hs].Value.ToString();
                    }
                    j++;
                    wbook[rIndex, j].Value = dr.Cells[4].Value.ToString();
                    j++;
                    wbook[rIndex, j].Value = dr.Cells[tx].Value.ToString();
                    j++;
                    wbook[rIndex, j].Value = dr.Cells[5].Value.ToString();
                    j++;
                    wbook[rIndex, j].Value = dr.Cells[cs].Value.ToString();
                    j++;
                    wbook[rIndex, j].Value = dr.Cells[rt].Value.ToString();
                    j++;
                    wbook[rIndex, j].Value = dr.Cells[va].Value.ToString();
                    i++;
                    rIndex++;
                }
                // The total row goes right after the last data row. Its label sits under
                // Description and its amount, taken from lblStockValue, sits under Value.
                wbook[rIndex, m].Value = "TOTAL STOCK VALUE";
                wbook[rIndex, tvCol].Value = lblStockValue.Text;
                wbook[rIndex, m].Font = font3;
                wbook[rIndex, m].ForeColor = ExcelColor.DarkRed;
                wbook[rIndex, tvCol].Font = font3;
                wbook[rIndex, tvCol].ForeColor = ExcelColor.DarkRed;
                try
                {
                    fn = "StockReport";
                    // FileMode.Create overwrites any earlier StockReport.xls. The saved file is
                    // then opened with the program registered for .xls files.
                    System.IO.FileStream stream = new System.IO.FileStream(ExcelDrive + fn + ".xls", System.IO.FileMode.Create);
                    wbook.Save(stream);
                    stream.Close();
                    Process P = new Process();
                    ProcessStartInfo PS = new ProcessStartInfo(ExcelDrive + fn + ".xls");
                    P.StartInfo = PS;
                    P.Start();
                }
                catch (System.Exception ex)
                {
                    s1 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // An exception text containing "privilege" gets advice to choose another
                    // printing drive. Other errors show their message plus the configured path.
                    MessageBox.Show(ex.ToString().Contains("privilege") ? s1 : ex.Message.ToString() + " " + ExcelDrive + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                fn = "Error: ";
                fn += ex.Message;
                fn += " Line: ";
                fn += ex.Source;
                MessageBox.Show(fn, "Error");
            }
        }
        /// <summary>
        /// One handler serves the three rate options. The sender decides which explanation is
        /// shown.
        /// </summary>
        private void optDfRate_MouseHover(object sender, EventArgs e)
        {
            if (sender == optDfRate)
            {
                lblPurRate.Text = "Purchase Rate given in [Product Names] Page";
            }
            else if (sender == optLastRate)
            {
                lblPurRate.Text = "Latest Purchase Rate given in [Purchases] Page";
            }
            else if (sender == optLc)
            {
                lblPurRate.Text = "Landing Cost of a Product [Latest Purchase Rate+Load/Unloading/Transporting Charges Etc]";
            }
        }
        private void optDfRate_MouseLeave(object sender, EventArgs e)
        {
            // The label's Tag holds its resting text. Leaving an option restores it.
            lblPurRate.Text = lblPurRate.Tag.ToString();
        }
        /// <summary>
        /// Linear search of taxRate, taking column 0 as the id and column 1 as the rate. It returns
        /// the first match, compared as exact float equality. When no row matches, or any exception
        /// is swallowed, the result is 0.
        /// </summary>
        private float getTaxRate(float igId)     //ig alwys float
        {
            float tR1 = 0;
            try
            {
                for (int i = 0; i < taxRate.Length; i++)
                {
                    if (taxRate[i, 0] == igId)
                    {
                        tR1 = taxRate[i, 1];
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            return (tR1);
        }
        private void txtItemGroup_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtItemGroup)
                {
                    txtItemGroup.BackColor = Color.LightYellow;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Restores the normal colour and then runs cmbCommodity_SelectedIndexChanged, so leaving
        /// the field reapplies the group filter.
        /// </summary>
        private void txtItemGroup_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtItemGroup)
                {
                    txtItemGroup.BackColor = Color.White;
                    cmbCommodity_SelectedIndexChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Fills g5 with the item groups returned for the trimmed text in txtItemGroup5 and lays
        /// out the columns. Errors are swallowed and the progress bar is hidden either way.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int i = 0;
            SqlDataAdapter dA5 = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                this.cmdR.CommandText = "select_itemsGroup_all_on_itemGroup";
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = txtItemGroup5.Text.Trim();
                dA5.SelectCommand = this.cmdR;
                dA5.Fill(ds);
                g5.DataSource = ds.Tables[0];
                mainPgbar.Value = 125;
                // Writes serial numbers 1..n into the sl5 column, skipping the grid's last row.
                for (i = 0; i < g5.RowCount - 1; i++) { g5.Rows[i].Cells[(int)sl5].Value = (i + 1).ToString(); }
                g5.Columns[(int)igh5].Visible = false;  //igh
                g5.Columns[(int)cy5].Visible = true;
                g5.Columns[(int)cy5].HeaderText = "Group Name";     //Commodity
                g5.Columns[(int)ig5].HeaderText = "Category/Brand Name";    //igName
                g5.Columns[(int)bhm5].HeaderText = "Batch";    //bhMonth
                g5.Columns[(int)bhe5].HeaderText = "Bh Entry";
                g5.Columns[(int)dm5].HeaderText = "Less[%]";
                // Widths are integer percentages of the tab width. With a width of 1000, sl5 gets
                // 40, cy5 gets 150 and ig5 gets 240, and fractions are dropped.
                int wd = tabMain5.Width;
                g5.Columns[(int)sl5].Width = wd * 4 / 100;
                g5.Columns[(int)cy5].Width = wd * 15 / 100;
                g5.Columns[(int)ig5].Width = wd * 24 / 100;
                g5.Columns[(int)ic5].Width = wd * 7 / 100;
                g5.Columns[(int)dc5].Width = wd * 7 / 100;
                g5.Columns[(int)dm5].Width = wd * 7 / 100;
                g5.Columns[(int)sw5].Width = wd * 6 / 100;
                g5.Columns[(int)st5].Width = wd * 6 / 100;
                g5.Columns[(int)wf5].Width = wd * 7 / 100;
                g5.Columns[(int)bhm5].Width = wd * 6 / 100;
                g5.Columns[(int)bhe5].Width = wd * 6 / 100;
                g5.Columns[(int)tmr5].Width = 0; g5.Columns[(int)tmr5].Visible = false;
                g5.Columns[(int)mrs5].Width = 0; g5.Columns[(int)mrs5].Visible = false;
                g5.Columns[(int)sl5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[(int)st5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[(int)wf5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[(int)mrs5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[(int)bhm5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[(int)bhe5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // When btnSearch5's Tag is "0", the st5, wf5 and sw5 columns are hidden and given
                // zero width.
                if (btnSearch5.Tag.ToString().Equals("0"))
                { g5.Columns[(int)st5].Width = 0; g5.Columns[(int)st5].Visible = false; g5.Columns[(int)wf5].Width = 0; g5.Columns[(int)wf5].Visible = false; g5.Columns[(int)sw5].Width = 0; g5.Columns[(int)sw5].Visible = false; }
            }
            catch (System.Exception ex)
            {
            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Refills cmbItemGroup3 with groups under the chosen commodity whose names start with the
        /// typed prefix. Both values are passed as parameters. Nothing runs before formLoaded is
        /// set.
        /// </summary>
        private void cmbCommodity3_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string sqlC = "";
            SqlDataReader dR3 = null;
            if (formLoaded)
            {
                try
                {
                    this.cmbItemGroup3.Items.Clear();
                    sqlC = "SELECT 'ig' 'ftype',itemGroup 'fentry' FROM itemsGroup where cyId=(select cyId from commodities where commodity=@pCommodity) and itemGroup like @pItemGroup + '%'";
                    cmdT.CommandText = sqlC;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity3.Text;
                    cmdT.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = txtItemGroup3.Text.Trim();
                    dR3 = cmdT.ExecuteReader();
                    mainPgbar.Value = 125;
                    while (dR3.Read())
                    {
                        this.cmbItemGroup3.Items.Add(dR3[1].ToString());
                    }
                    dR3.Close();
                    // "-Select One-" is always added last. A count of 2 therefore means exactly
                    // one group matched, and that group is selected. Otherwise the placeholder
                    // text is shown.
                    this.cmbItemGroup3.Items.Add("-Select One-");
                    if (cmbItemGroup3.Items.Count == 2) { cmbItemGroup3.SelectedIndex = 0; } else { this.cmbItemGroup3.Text = "-Select One-"; }
                }
                catch (System.Exception ex)
                {
                }
            }
            // Runs whether or not the refill happened or failed, so the progress bar never stays
            // visible.
            mainPgbar.Visible = false;
        }
    }
}
