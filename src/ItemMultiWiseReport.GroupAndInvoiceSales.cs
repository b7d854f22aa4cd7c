/*
 * Builds the form's item-group listing, its date-range sales summary by commodity with a
 * spreadsheet export, and its item-wise sales summary over an invoice-number range. Each search
 * handler reads filter values from its controls and runs SQL through the shared cmdR or cmdT
 * command. It fills a DataSet and binds the first table to a grid. Where totals are shown, a "T O
 * T A L" row is appended and styled. The export reads whatever g7 currently shows, so
 * btnSearch7_Click has to run first. The invoice search splits numbers such as A101 into a letter
 * prefix and a numeric part with charPartFromInv and numericPartFromInv.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using ExcelLibrary;


namespace School
{
    public partial class ItemMultiWiseReport : Form
    {
        #region Tab5_ItemGrp
        /// <summary>
        /// Lists the item groups matching the typed group text and lays out g5 by percentages of
        /// the tab width. It hides the stock columns when btnSearch5's Tag is "0". Every exception
        /// is swallowed, so a failed search leaves g5 as far as it got and only hides the progress
        /// bar.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            // The progress bar runs on a 0–200 scale. It shows 25 before the query and 125 once
            // the data is bound.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                // Parameters are cleared first because cmdR is shared with other handlers and may
                // still carry their parameters.
                cmdR.CommandText = "select_itemsGroup_all_on_itemGroup"; cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = txtItemGroup5.Text.Trim();
                da.SelectCommand = cmdR; da.Fill(ds);
                g5.DataSource = ds.Tables[0];
                mainPgbar.Value = 125;
                // Numbering stops one short of RowCount, so the grid's last row gets no serial
                // number. The others get "1", "2", and so on.
                for (int i = 0; i < g5.RowCount - 1; i++)
                {
                    g5.Rows[i].Cells[sl5].Value = (i + 1).ToString();
                }
                g5.Columns[igh5].Visible = false;
                g5.Columns[cy5].Visible = true; g5.Columns[cy5].HeaderText = "Group Name";
                g5.Columns[ig5].HeaderText = "Category/Brand Name";
                g5.Columns[bhm5].HeaderText = "Batch"; g5.Columns[bhe5].HeaderText = "Bh Entry";
                g5.Columns[dm5].HeaderText = "Less[%]";
                // Column widths are integer percentages of tabMain5's width and truncate. For a
                // width of 990, S# gets 990*4/100 = 39 and Category/Brand gets 990*24/100 = 237.
                int w = tabMain5.Width;
                g5.Columns[sl5].Width = w * 4 / 100; ;
                g5.Columns[cy5].Width = w * 15 / 100; g5.Columns[ig5].Width = w * 24 / 100; g5.Columns[ic5].Width = w * 7 / 100; g5.Columns[dc5].Width = w * 7 / 100; g5.Columns[dm5].Width = w * 7 / 100;
                g5.Columns[sw5].Width = w * 6 / 100;
                g5.Columns[st5].Width = w * 6 / 100;
                g5.Columns[wf5].Width = w * 7 / 100;
                g5.Columns[bhm5].Width = w * 6 / 100; g5.Columns[bhe5].Width = w * 6 / 100;
                // Both columns are given zero width and hidden, so they take no space even though
                // the query returns them.
                g5.Columns[tmr5].Width = 0; g5.Columns[tmr5].Visible = false;
                g5.Columns[mrs5].Width = 0; g5.Columns[mrs5].Visible = false;
                g5.Columns[sl5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//S#
                g5.Columns[st5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//Stk av
                g5.Columns[wf5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//Wf
                g5.Columns[mrs5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//MRS/Login
                g5.Columns[bhm5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//BH
                g5.Columns[bhe5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//BhEn
                // A Tag of "0" hides the three stock-related columns. A null Tag throws here and
                // the empty catch ends the layout at this point.
                if (btnSearch5.Tag.ToString().Equals("0"))
                {
                    g5.Columns[st5].Width = 0; g5.Columns[st5].Visible = false;
                    g5.Columns[wf5].Width = 0; g5.Columns[wf5].Visible = false;
                    g5.Columns[sw5].Width = 0; g5.Columns[sw5].Visible = false;
                }
            }
            catch (Exception) { }
            // Reached after success or a swallowed error, so the bar is always hidden.
            mainPgbar.Visible = false;
        }
        #endregion

        #region Tab7_ItemWise
        /// <summary>
        /// Picks a report heading from cmbType and, when chkCommodity7 is ticked, sums sales
        /// between the two dates per commodity into g7. It then appends a red bold total row. An
        /// Int32 conversion failure gets its own message; any other error shows the exception text.
        /// </summary>
        private void btnSearch7_Click(object sender, EventArgs e)
        {
            string sc = "";
            string scref = "";
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // numth is the decimal scale put into the SQL CASTs: 2 when fmtStr is "{0:0.00}",
            // otherwise 3.
            string numth = (fmtStr == "{0:0.00}") ? "2" : "3";
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25; g7.DataSource = null;
            DataRow dr = null; int j = 0;
            float grossTot = 0f; float discTot = 0; float taxTot = 0f; string locationId = "";
            // locationId starts empty, so a failed lookup below leaves it empty.
            try
            {
                // Looks up the location id by name, doubling single quotes inside the literal. Any
                // failure leaves locationId empty and the search goes on.
                locationId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocation7.Text.Replace("'", "''") + "'");
            }
            catch (Exception) { }
            try
            {
                // The first keyword found wins. "Issue Return" is caught by the Issue branch, and
                // "Return" is tested only inside the Issue, Purchase/Supply and Sales branches.
                // These branches set only cmdR's text and txtHeading. The query actually run below
                // is sc on cmdT.
                if (cmbType.Text.Contains("Issue"))
                {
                    if (cmbType.Text.Contains("Return"))
                    {
                        cmdR.CommandText = "get_stock_issueReturn_itemwise_search"; txtHeading.Text = "Material Issue Return Report";
                    }
                    else
                    {
                        cmdR.CommandText = "get_stock_issue_itemwise_search"; txtHeading.Text = "Material Issue Report";
                    }
                }
                else if (cmbType.Text.Contains("Transfer"))
                {
                    cmdR.CommandText = "get_stock_transfer_itemwise_search"; txtHeading.Text = "Itemwise Transfer Report";
                }
                else if (cmbType.Text.Contains("Consumption"))
                {
                    cmdR.CommandText = "get_consumption_itemwise_search"; txtHeading.Text = "Itemwise Consumption [To Mfg Unit] Report";
                }
                else if (cmbType.Text.Contains("Receipt"))
                {
                    cmdR.CommandText = "get_stock_receipt_itemwise_search"; txtHeading.Text = "Itemwise Receipt Report";
                }
                else if (cmbType.Text.Contains("Finished Products"))
                {
                    cmdR.CommandText = "get_stock_finished_products_itemwise_search"; txtHeading.Text = "Itemwise Finished Products [From Mfg Unit] Report";
                }
                else if (cmbType.Text.Contains("Purchase") || cmbType.Text.Contains("Supply"))
                {
                    // The heading says "Purchase" whenever that word is present, even if "Supply"
                    // also is.
                    string trans = (cmbType.Text.Contains("Purchase")) ? "Purchase" : "Supply";
                    if (cmbType.Text.Contains("Return"))
                    {
                        cmdR.CommandText = "get_stock_purReturn_itemwise_search"; txtHeading.Text = "Itemwise " + trans + " Return Report";
                    }
                    else
                    {
                        cmdR.CommandText = "get_stock_purchase_multi_itemwise_search"; txtHeading.Text = "Itemwise " + trans + "  Report";
                    }
                }
                else if (cmbType.Text.Contains("Sales"))
                {
                    if (cmbType.Text.Contains("Return"))
                    {
                        cmdR.CommandText = "get_stock_salesReturn_itemwise_search"; txtHeading.Text = "Itemwise Sales Return Report";
                    }
                    else
                    {
                        cmdR.CommandText = "get_stock_sales_multi_itemwise_search"; txtHeading.Text = "Itemwise Sales Report";
                    }
                }
                // Time parts are dropped and the parameters are typed Date, so BETWEEN covers both
                // end days in full.
                DateTime fromDate = dtpFrom7.Value.Date;
                DateTime toDate = dtpTo7.Value.Date;
                #region CommodityOnly
                // Gross is the sum of quantity × rate, and Net is gross − discount + tax, per
                // commodity. Each is cast to DECIMAL(12, numth) and then to varchar. The result is
                // plain text without thousands separators, which float.Parse reads back below.
                if (chkCommodity7.Checked)
                {
                    sc = "select 0 'S#',cy.commodity 'Group Name',convert(varchar,CAST(sum(sb.quantity*sb.rate) AS DECIMAL(12," + numth + "))) 'Gross Amt',convert(varchar,CAST(sum(sb.discountRs) AS DECIMAL(12," + numth + "))) 'Discount',convert(varchar,CAST(sum(sb.taxrs) AS DECIMAL(12," + numth + "))) 'Taxes', convert(varchar,CAST(sum(sb.quantity*sb.rate -sb.discountRs +sb.taxrs) AS DECIMAL(12," + numth + "))) 'Net Amt' from salesSub sb join itemsmaster  im on sb.itemId=im.itemId and sb.igId=im.igId join itemsGroup ig on sb.igId=ig.igId join commodities cy on ig.cyId=cy.cyId join salesMaster sm on sb.srcId=sm.srcId where sm.salesdate between @pFromDate and @pToDate group by cy.commodity";
                }
                #endregion CommodityOnly

                // The date parameters are re-added after clearing because cmdT is shared and may
                // hold parameters from another query.
                cmdT.CommandText = sc;
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pFromDate", SqlDbType.Date).Value = fromDate;
                cmdT.Parameters.Add("@pToDate", SqlDbType.Date).Value = toDate;
                da.SelectCommand = cmdT; da.Fill(ds);
                g7.DataSource = ds.Tables[0];
                mainPgbar.Value = 150;
                j = 0;
                // Sums gross, discount and tax over the fetched rows. On exit j equals the row
                // count, which is the index the total row gets when it is added below.
                for (; j < ds.Tables[0].Rows.Count; j++)
                {
                    dr = ds.Tables[0].Rows[j];
                    grossTot = grossTot + float.Parse(dr[ga7].ToString());
                    discTot = discTot + float.Parse(dr[dc7].ToString());
                    taxTot = taxTot + float.Parse(dr[tx7].ToString());
                }
                // Cells not set here stay empty in the total row. The label goes in the ig7
                // column.
                string[] row0 = new string[ds.Tables[0].Columns.Count];
                row0[ig7] = "T O T A L";
                row0[ga7] = grossTot.ToString("#,##0.00");
                row0[dc7] = discTot.ToString("#,##0.00");
                row0[tx7] = taxTot.ToString("#,##0.00");
                // Net is derived from the summed parts. For gross 1000, discount 50 and tax 90 it
                // is 1000 − 50 + 90 = 1040, shown as "1,040.00".
                row0[na7] = (grossTot - discTot + taxTot).ToString("#,##0.00");
                ds.Tables[0].Rows.Add(row0);
                // Re-binding shows the added row. g7.Rows[j] is that total row, which gets the
                // larger height, red colour and bold font.
                g7.DataSource = ds.Tables[0]; g7.Rows[j].MinimumHeight = 40;
                g7.Rows[j].DefaultCellStyle.ForeColor = System.Drawing.Color.Red; g7.Rows[j].DefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold);
                g7.Columns[sl7].Width = 50; g7.Columns[sl7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[ig7].Width = 220;
                g7.Columns[ga7].Width = 145; g7.Columns[ga7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g7.Columns[dc7].Width = 120; g7.Columns[dc7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g7.Columns[tx7].Width = 120; g7.Columns[tx7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g7.Columns[na7].Width = 145; g7.Columns[na7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                mainPgbar.Visible = false;
            }
            catch (Exception ex)
            {
                // The full exception text is searched, so this message appears whenever that
                // conversion error occurs anywhere in the search.
                if (ex.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
                {
                    scref = "Incorrect Item Code/Code Selected, but Catalogue/Mic No given..";
                    MessageBox.Show(scref, "Code Vs Catalogue/Mic No Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }
        /// <summary>
        /// Writes the rows of g7 to Sales_Report.xls under the printingMedia folder and starts a
        /// process on it. Rows 1–5 hold the company lines and the heading with the date range, row
        /// 7 the column headers, and row 8 onward the data. Column 0 of the grid is left out. File
        /// errors get their own message; anything else shows the message and the exception source.
        /// </summary>
        private void btnExcel7_Click(object sender, EventArgs e)
        {
            int i = 0; int j = 0; int rowIdx = 0; int rowCount = 0; int colCount = 0;
            string errMsg = ""; string drFrom = ""; string basicTitle = ""; string companyName = ""; string secondLine = ""; string thirdLine = ""; string zSqlHead = ""; string reportHeading = "";
            ExcelDocument workbook = new ExcelDocument();
            DataGridViewRow dr;
            Font fontV14B = new Font("Verdana", 14, FontStyle.Bold); Font fontA12B = new Font("Arial", 12, FontStyle.Bold); Font fontA10B = new Font("Arial", 10, FontStyle.Bold);
            try
            {
                reportHeading = txtHeading7.Text;
                //get companyName,/secondLine,thirdLine
                zSqlHead = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = zSqlHead;
                SqlDataReader zdr = cmdT.ExecuteReader();
                // Keys other than the three heading names are ignored. A missing key leaves its
                // line empty.
                while (zdr.Read())
                {
                    if (zdr[0].ToString().Equals("companyName"))
                    {
                        companyName = zdr[1].ToString();
                    }
                    else if (zdr[0].ToString().Equals("secondLine"))
                    {
                        secondLine = zdr[1].ToString();
                    }
                    else if (zdr[0].ToString().Equals("thirdLine"))
                    {
                        thirdLine = zdr[1].ToString();
                    }
                }
                zdr.Close();
                // The setting is joined straight to the file name. A folder value therefore needs
                // its trailing separator for the file to land inside it.
                drFrom = ConfigurationManager.AppSettings["printingMedia"];
                // RowCount − 1 leaves out the grid's last row from the export.
                rowCount = g7.RowCount - 1; colCount = g7.ColumnCount;
                // Assumes the parent form is a MainForm. Any other parent throws here and falls to
                // the outer catch.
                workbook.UserName = ((MainForm)ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook.ColumnWidth(0, 60);
                workbook.ColumnWidth(1, 250);
                workbook.ColumnWidth(2, 150);
                workbook.ColumnWidth(3, 120);
                workbook.ColumnWidth(4, 120);
                workbook.ColumnWidth(5, 150);
                // Rows 1–5 get dark-red centred title styling across every column. Rows 1 and 5
                // use Verdana 14 bold and rows 2–4 Arial 12 bold.
                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < colCount; j++)
                    {
                        if (i == 1 || i == 5)
                        {
                            workbook[i, j].Font = fontV14B;
                        }
                        else
                        {
                            workbook[i, j].Font = fontA12B;
                        }
                        workbook[i, j].ForeColor = ExcelColor.DarkRed;
                        workbook[i, j].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }
                }
                // Title text goes in column 2. Row 5's font is switched to Arial 12 bold just
                // before the heading is written, for example "Itemwise Sales Report[01-04 -
                // 30-04]" built from the two date pickers' texts.
                workbook[1, 2].Value = companyName; workbook[2, 2].Value = secondLine; workbook[3, 2].Value = thirdLine; workbook.WriteCell(4, 2, ""); workbook[5, 2].Font = fontA12B; workbook.WriteCell(5, 2, reportHeading + "[" + dtpFrom7.Text + " - " + dtpTo7.Text + "]");
                // Starting at grid column 1 and writing to j − 1 shifts every column left by one,
                // dropping the S# column.
                for (j = 1; j < colCount; j++)
                {
                    workbook[7, j - 1].Font = fontA10B;
                    workbook[7, j - 1].Value = g7.Columns[j].HeaderText;
                }
                // Data starts at row 8, leaving row 6 blank between the titles and the headers.
                i = 0; rowIdx = 8;
                while (i < rowCount)
                {
                    dr = g7.Rows[i];
                    for (j = 1; j < colCount; j++)
                    {
                        // Null cells are written as empty strings rather than skipped.
                        workbook[rowIdx, j - 1].Value = (dr.Cells[j].Value != null) ? dr.Cells[j].Value.ToString() : "";
                    }
                    i++; rowIdx++;
                }
                for (i = 0; i < rowIdx; i++)
                {
                    for (j = 6; j <= 9; j++)
                    {
                        workbook[i, j].Alignment = ExcelLibrary.Alignment.MiddleRight;
                    }
                }
                // After the previous loop i equals rowIdx, so i − 1 is the last data row written.
                // With three grid rows exported to rows 8–10, row 10 gets the bold dark-red
                // styling.
                for (j = 0; j <= colCount; j++)
                {
                    workbook[i - 1, j].Font = fontA12B;
                    workbook[i - 1, j].ForeColor = ExcelColor.DarkRed;
                }
                try
                {
                    // FileMode.Create replaces any earlier Sales_Report.xls in that folder.
                    System.IO.FileStream fs = new System.IO.FileStream(drFrom + "Sales_Report.xls",
                        System.IO.FileMode.Create);
                    workbook.Save(fs);
                    fs.Close();
                    System.Diagnostics.Process prc = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo startInfo =
            new System.Diagnostics.ProcessStartInfo(drFrom + "Sales_Report.xls");
                    prc.StartInfo = startInfo;
                    prc.Start();
                }
                catch (Exception ex)
                {
                    errMsg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // Exception text mentioning "privilege" gets the drive hint. Other failures
                    // show the message with the folder used. The return skips the outer handler.
                    MessageBox.Show((ex.ToString().Contains("privilege")) ? errMsg : ex.Message.ToString() + " " + drFrom + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception ex)
            {
                string errorMessages = "Error: ";
                errorMessages = errorMessages + ex.Message;
                errorMessages = errorMessages + " Line: ";
                errorMessages = errorMessages + ex.Source;
                System.Windows.Forms.MessageBox.Show(errorMessages, "Error");
            }
        }
        #endregion

        #region Tab4_Inv
        /// <summary>
        /// Totals item-wise sales quantities and amounts over an invoice range sharing one letter
        /// prefix. Filters can narrow the result to a commodity, an item group, a customer and the
        /// chosen location. Both invoice boxes must hold a real selection with matching prefixes,
        /// or the method warns and returns before any query.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25; g4.DataSource = null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // lNo starts as "0" so it has a value if the location lookup fails.
            string lNo = "0"; string sc = ""; string numth = (fmtStr == "{0:0.00}") ? "2" : "3";
            DataGridViewRow dr; string invChar = charPartFromInv(cmbInvFrom4.Text);
            txtHeading4.Text = "Itemwise Report [From Inv No:" + cmbInvFrom4.Text + " to " + cmbInvTo4.Text + "]";
            #region InvNo
            if (cmbInvFrom4.Text.Equals("-Select One-") || cmbInvTo4.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Select Valid Invoice No under Inv No Boxes..", "Check * Compulsory  Entries!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                // Compares the letter prefixes. "A101" and "A125" both give "A" and pass, while
                // "A101" and "B125" stop here.
                if (!invChar.Equals(charPartFromInv(cmbInvTo4.Text)))
                {
                    MessageBox.Show("Select Same Invoice No Sequence under both Inv No Boxes [Ex., A101 to A125]..", "Mismatching Invoice No Sequence!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            #endregion InvNo
            try
            {
                lNo = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocation4.Text.Replace("'", "''") + "'");
            }
            catch (Exception) { }
            try
            {
                // The batch sets @pDc to numth, then resolves the group and commodity names to
                // ids, with 0 when not found. A customer of 'NA' searches account ids 1–32000; any
                // other name narrows to that one account. It then runs the branch for both ids
                // set, commodity only, or neither. Amount is rate × quantity (quantity taken as is
                // when utt is 'R', otherwise divided by ruRatio) plus tax minus discount, summed
                // and cast to 2 or 3 decimals. Invoices match when not cancelled, their letters
                // before the first digit equal @invChar, and the rest falls in the numeric range.
                // For "A105" patindex gives 2, so the prefix is "A" and 105 lies between 101 and
                // 125.
                sc = "declare @pDc tinyint;set @pDc=" + numth + ";declare @pCommodity varchar(50),@pItemGroup varchar(60),@pLocationId smallint,@pCustomer varchar(100);set @pCommodity=@commodity;set @pItemGroup=@itemGroup;set @pLocationId=@locationId;set @pCustomer=@customer; " +
                     "Declare @pIgId int;set @pIgId=(select igId from itemsGroup where itemGroup=@pItemGroup); " +
                     "Declare @pCyId smallint;set @pCyId=(select cyId from commodities where commodity=@pCommodity); " +
                     "Declare @pAccId1 smallint,@pAccId2 smallint; set @pAccId1=1; set @pAccId2=32000;  if @pCustomer <>'NA' begin set @pAccId1=(select accId from customers where customer=@pCustomer); set @pAccId2=@pAccId1;end " +
                     "if @pIgId is null set @pIgId=0;if @pCyId is null set @pCyId=0 " +

                     "if @pCyId>0 and @pIgId>0 " +
                     "BEGIN select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity)/im.ruRatio 'Qty',u.unit 'Unit',    " +
                     "case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,2))) " +
                     "else convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' " +
                     "from salesSub ss jOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join SalesMaster sm on sm.srcId=ss.srcId " +
                     "where ss.igId=@pIgId and sm.cancel=0 and left(entryNo,(patindex('%[0-9]%',entryNo))-1)=@invChar and right(sm.entryNo,len(sm.entryNo)-(patindex('%[0-9]%',sm.entryNo)-1)) between convert(int,@invFrom) and convert(int,@invTo) and sm.locationId=@pLocationId and sm.accId between @pAccId1 and @pAccId2 GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END " +

                     "else if @pCyId>0 and @pIgId=0 " +
                     "BEGIN select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity)/im.ruRatio 'Qty',u.unit 'Unit',    " +
                     "case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,2))) " +
                     "else convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' " +
                     "from salesSub ss JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join SalesMaster sm on sm.srcId=ss.srcId	" +
                     " where ss.igId in(select igId from itemsgroup where cyId=@pCyId) and sm.accId between @pAccId1 and @pAccId2  and sm.cancel=0 and left(entryNo,(patindex('%[0-9]%',entryNo))-1)=@invChar and right(sm.entryNo,len(sm.entryNo)-(patindex('%[0-9]%',sm.entryNo)-1))  between convert(int,@invFrom) and convert(int,@invTo) and sm.locationId=@pLocationId GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END " +

                     "else if @pCyId=0 and @pIgId=0 " +
                     "BEGIN select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity)/im.ruRatio 'Qty',u.unit 'Unit',    " +
                     "case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,2)))  " +
                     "else convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(9,3))) end 'Amount' " +
                     "from salesSub ss JOIN itemsMaster im on ss.itemId=im.itemId and ss.igId=im.igId join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join SalesMaster sm on sm.srcId=ss.srcId	" +
                     " where sm.cancel=0 and left(entryNo,(patindex('%[0-9]%',entryNo))-1)=@invChar and right(sm.entryNo,len(sm.entryNo)-(patindex('%[0-9]%',sm.entryNo)-1))  between convert(int,@invFrom) and convert(int,@invTo) and sm.locationId=@pLocationId and sm.accId between @pAccId1 and @pAccId2 GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END";
                cmdT.CommandText = sc;
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@commodity", SqlDbType.VarChar).Value = cmbCommodity4.Text;
                cmdT.Parameters.Add("@itemGroup", SqlDbType.VarChar).Value = cmbItemGroup4.Text;
                // A null location id is sent as DBNull instead of a null value.
                cmdT.Parameters.Add("@locationId", SqlDbType.VarChar).Value = (object)lNo ?? DBNull.Value;
                // "-Select One-" is turned into 'NA', which the SQL treats as all customers.
                cmdT.Parameters.Add("@customer", SqlDbType.VarChar).Value = (cmbCustomer4.Text.Equals("-Select One-")) ? "NA" : cmbCustomer4.Text;
                cmdT.Parameters.Add("@invChar", SqlDbType.VarChar).Value = invChar;
                cmdT.Parameters.Add("@invFrom", SqlDbType.VarChar).Value = numericPartFromInv(cmbInvFrom4.Text);
                cmdT.Parameters.Add("@invTo", SqlDbType.VarChar).Value = numericPartFromInv(cmbInvTo4.Text);
                da.SelectCommand = cmdT; da.Fill(ds);
                int j = 0;
                float tot = 0; float atot = 0;
                // The total row is added before binding with zero totals. The real sums are
                // written into it after the loop.
                string[] row0 = new string[ds.Tables[0].Columns.Count];
                row0[2] = "T O T A L";
                row0[3] = String.Format(fmtStr, tot);
                row0[5] = String.Format(fmtStr, atot);
                ds.Tables[0].Rows.Add(row0);
                g4.DataSource = ds.Tables[0];
                mainPgbar.Value = 175;
                // The loop stops two rows short of RowCount, which skips the total row and the
                // grid's last row. On exit j is the index then treated as the total row.
                for (j = 0; j < g4.RowCount - 2; j++)
                {
                    dr = g4.Rows[j];
                    dr.Cells[0].Value = (j + 1).ToString();
                    // Quantity is reformatted to two decimals and then parsed back, so the running
                    // total uses the rounded value.
                    dr.Cells[3].Value = String.Format("{0:0.00}", float.Parse(dr.Cells[3].Value.ToString()));
                    tot = tot + float.Parse(dr.Cells[3].Value.ToString()); atot = atot + float.Parse(dr.Cells[5].Value.ToString());
                }
                g4.Columns[0].Width = 50; g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[1].Width = 80; g4.Columns[2].Width = 330; g4.Columns[2].HeaderText = "Product Name";
                g4.Columns[3].Width = 80; g4.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[4].Width = 100; g4.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[5].Width = 150; g4.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Quantity total uses the default ToString, so 2.5 + 1.5 shows as "4". The amount
                // total gets thousands separators and two decimals.
                g4.Rows[j].MinimumHeight = 30; g4.Rows[j].Cells[3].Value = tot.ToString(); g4.Rows[j].Cells[5].Value = atot.ToString("#,##0.00");
                g4.Rows[j].DefaultCellStyle.ForeColor = System.Drawing.Color.Red; g4.Rows[j].DefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Bold);
                mainPgbar.Visible = false;
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
                {
                    sc = "Incorrect Item Code/Code Selected, but Catalogue/Mic No given..";
                    MessageBox.Show(sc, "Code Vs Catalogue/Mic No Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }
        /// <summary>
        /// Returns the characters before the first digit: "A101" gives "A". If the string starts
        /// with a digit or has no digit, pt stays 0 and the result is "". Only a thrown exception,
        /// such as from a null input, leaves the "Y" default.
        /// </summary>
        private string charPartFromInv(string entryNo)
        {
            string str = "Y";
            int i = 0; char c; int pt = 0;
            try
            {
                for (i = 0; i < entryNo.Length; i++)
                {
                    c = Convert.ToChar(entryNo.Substring(i, 1)); if (char.IsDigit(c)) { pt = i; break; }
                }
                str = entryNo.Substring(0, pt);
            }
            catch (Exception) { }
            return str;
        }
        /// <summary>
        /// Returns everything from the first digit on: "A101" gives "101". With no digit, pt stays
        /// 0 and the whole string comes back unchanged. A thrown exception leaves "Y".
        /// </summary>
        private string numericPartFromInv(string entryNo)
        {
            string str = "Y";
            int i = 0; char c; int pt = 0;
            try
            {
                for (i = 0; i < entryNo.Length; i++)
                {
                    c = Convert.ToChar(entryNo.Substring(i, 1)); if (char.IsDigit(c)) { pt = i; break; }
                }
                str = entryNo.Substring(pt);
            }
            catch (Exception) { }
            return str;
        }
        #endregion

        #region CommodityChanged
        /// <summary>
        /// Once formLoaded is set, refills cmbItemGroup4's own list with the groups in the
        /// commodity shown in cmbCommodity4. Only names starting with txtItemGroup4's trimmed text
        /// are listed. "-Select One-" is added last and selected. Errors are swallowed, leaving
        /// whatever items were added before the failure.
        /// </summary>
        private void cmbItemGroup4_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataReader dr = null;
            if (formLoaded)
            {
                try
                {
                    cmbItemGroup4.Items.Clear();
                    // LIKE with a trailing '%' matches names that begin with the typed text. An
                    // empty box lists every group of the commodity.
                    string sc = "SELECT 'ig' 'ftype',itemGroup 'fentry' FROM itemsGroup where cyId=(select cyId from commodities where commodity=@commodity) and itemGroup like @itemGroup + '%'";
                    cmdT.CommandText = sc;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@commodity", SqlDbType.VarChar).Value = cmbCommodity4.Text;
                    cmdT.Parameters.Add("@itemGroup", SqlDbType.VarChar).Value = txtItemGroup4.Text.Trim();
                    dr = cmdT.ExecuteReader(); mainPgbar.Value = 125;
                    while (dr.Read())
                    {
                        cmbItemGroup4.Items.Add(dr[1].ToString());
                    }
                    dr.Close();
                    // The placeholder is appended after the query results, so it sits at the end
                    // of the list rather than the top.
                    cmbItemGroup4.Items.Add("-Select One-"); cmbItemGroup4.Text = "-Select One-";
                }
                catch (Exception) { }
                mainPgbar.Visible = false;
            }
        }
        #endregion CommodityChanged
    }
}
