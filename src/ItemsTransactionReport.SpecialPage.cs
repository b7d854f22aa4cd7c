/*
 * Builds a stock movement report for one location and date range in the grid g3, exports that grid
 * to an .xls workbook, and keeps two pairs of date pickers inside the financial year.
 * btnSearch3_Click queries tax schedules, registry settings and per-item quantities, then computes
 * closing stock, rates, values and a grand-total row directly in the grid cells. btnExcel2_Click
 * reads those same cells by fixed column positions, so it depends on the search having run and on
 * the column layout its query produces. The date handlers clear the shared formLoaded flag so that
 * the ValueChanged events raised by their own corrections are ignored. The shared commands cmdT
 * and cmdR carry the SQL text and parameters from one call to the next.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.Globalization;
using System.Diagnostics;
using System.Data.OleDb;
using System.Management;

namespace School
{
    public partial class ItemsTransactionReport : Form
    {
        /// <summary>
        /// Fills g3 with one row per inventory item at the chosen location. Each row has an opening
        /// quantity dated before From, then in-range inwards, purchase returns, outwards and sales
        /// returns, and a computed closing quantity, each with a rate and a value. A final row
        /// carries the per-column value totals, and the closing value total is shown in
        /// lblStockValue3.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            // The progress values below are set in a fixed sequence against a maximum of 200, not
            // in increasing order.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            string searchQuery = "";
            DataRow dr = null;
            DataTable dt = null;
            SqlDataAdapter dsItemDetail = new SqlDataAdapter();
            DataSet sdItemDetail = new DataSet();

            SqlDataAdapter dsReport = new SqlDataAdapter();
            DataSet sdReport = new DataSet();
            string tLocation = "0";
            string productDescription = "";
            int i;
            int x = 0;
            float totalPerSection = 0;
            DataGridViewRow dgvw;
            string dtFrom = "";
            string dtTo = "";
            // Six running value totals, one for each quantity/rate/value triple starting at grid
            // columns 6, 9, 12, 15, 18 and 21. Index 5 is the closing-stock triple.
            float[] grandValue = new float[6];
            string rateFld = "pr";
            string tempRate;
            int slNo, controlNo;
            // Selects the itemsMaster rate column the query reads: pr when optDfRate3 is checked,
            // otherwise prA when optLastRate3 is checked, and prLc in every other case.
            if (!optDfRate3.Checked)
            {
                rateFld = optLastRate3.Checked ? "prA" : "prLc";
            }
            try
            {
                // Dates are built as year-month-day without zero padding, so month 3 and day 5
                // give Y-3-5. They are spliced into the SQL text as literals.
                dtFrom = dtpFrom3.Value.Year + "-" + dtpFrom3.Value.Month + "-" + dtpFrom3.Value.Day;
                dtTo = dtpTo3.Value.Year + "-" + dtpTo3.Value.Month + "-" + dtpTo3.Value.Day;
                lblStockValue3.Text = string.Format(fmtStr, 0);

                // For each igId, finds the schedulesWef row with the latest wef not after the To
                // date and returns its schedule's salesTax. Rows are matched on an igId-plus-date
                // string, and convert style 3 reduces wef to day/month/two-digit-year text.
                searchQuery = "select sw.igId,s.salesTax from schedulesWef sw JOIN schedules s ON sw.scheduleId=s.scheduleId where convert(varchar,igId)+'-'+convert(varchar,wef,3) in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<='" + dtTo + "' group by igId) order by sw.igId";
                cmdT.CommandText = searchQuery;
                dsItemDetail.SelectCommand = cmdT;
                dsItemDetail.Fill(sdItemDetail);
                mainPgbar.Value = 125;

                // taxRate gets one row more than the result has, and ru3 - 1 columns. Only column
                // 0 (igId) and column 1 (salesTax) are filled here, so ru3 must be at least 3.
                taxRate = new float[sdItemDetail.Tables[0].Rows.Count + 1, ru3 - 1];
                dt = sdItemDetail.Tables[0];
                slNo = 0;
                while (slNo < sdItemDetail.Tables[0].Rows.Count)
                {
                    dr = dt.Rows[slNo];
                    // A non-numeric or null value makes float.Parse throw, and the empty outer
                    // catch then ends the search.
                    taxRate[slNo, 0] = float.Parse(dr[0].ToString());
                    taxRate[slNo, 1] = float.Parse(dr[1].ToString());
                    slNo = slNo + 1;
                }
                // Clears parameters left on the shared cmdT before binding @location, which the
                // second UNION branch uses to look up the selected location's id.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@location", cmbLocation.Text);
                // The UNION adds a synthetic row with fentry 'locationId', so a single reader pass
                // collects both the registry settings and the location id. If no location matches,
                // tLocation stays "0".
                searchQuery = "select * from registryTable where fentry in('showSalesInStockReport','showMfgInStockReport','showTransferInStockReport','showIssueInStockReport','productName') UNION select 'locationId' 'fentry',convert(varchar,locationId) 'entryvalue' from locationMaster where location=@location";
                cmdT.CommandText = searchQuery;
                SqlDataReader drR = cmdT.ExecuteReader();
                mainPgbar.Value = 199;
                while (drR.Read())
                {
                    if (drR[0].ToString().Equals("showMfgInStockReport"))
                    {
                        tempRate = drR[1].ToString();
                    }
                    else if (drR[0].ToString().Equals("showSalesInStockReport"))
                    {
                        tempRate = drR[1].ToString();
                    }
                    else if (drR[0].ToString().Equals("showTransferInStockReport"))
                    {
                        tempRate = drR[1].ToString();
                    }
                    else if (drR[0].ToString().Equals("showIssueInStockReport"))
                    {
                        tempRate = drR[1].ToString();
                    }
                    else if (drR[0].ToString().Equals("productName"))
                    {
                        // The productName value is spliced into the report query as the header
                        // text of the item column.
                        productDescription = drR[1].ToString();
                    }
                    else if (drR[0].ToString().Equals("locationId"))
                    {
                        // tLocation is placed unquoted in the report SQL, so it has to be a
                        // numeric id.
                        tLocation = drR[1].ToString();
                    }
                }
                // Closing the reader frees cmdT's connection for the adapter fill that follows.
                drR.Close();
                mainPgbar.Value = 50;


                txtCaption3.Text = "STOCK REPORT between " + dtpFrom3.Text + " and " + dtpTo3.Text + "";
                // Column positions: 0 serial placeholder, 1 itemId, 2 code, 3 igId, 4 item name, 5
                // unit, then six quantity/rate/value triples (6-8 opening, 9-11 inwards, 12-14
                // purchase returns, 15-17 outwards, 18-20 sales returns, 21-23 current stock),
                // then ruRatio, itemGroup and hsnCode. Opening = opstocka + purchases + sales
                // returns - sales - purchase returns dated before From. Every sum is quantity plus
                // gift, and cancelled sales are excluded. Outwards and sales returns are rated at
                // ib.sp1, the others at rateFld.
                searchQuery = "SELECT  0 'S#',im.itemId,igCode+ CONVERT(varchar,im.itemId) 'Code',im.igId,item '" + productDescription + "',pu.unit 'Unit', "
    + " ik.opstocka + CASE WHEN pb.osPurchase IS NULL THEN 0 ELSE pb.osPurchase END+ CASE WHEN sr.osSalesReturn IS NULL THEN 0 ELSE sr.osSalesReturn END- CASE WHEN sb.osSales IS NULL THEN 0 ELSE sb.osSales END- CASE WHEN pr.osReturn IS NULL THEN 0 ELSE pr.osReturn END 'OP/Stock'"
    + ",convert(varchar,im." + rateFld + ") 'Rate','0.00' 'Value', CASE WHEN pb2.csPurchase IS NULL THEN 0 ELSE pb2.csPurchase END 'Inwards',convert(varchar,im." + rateFld + ") 'Rate','0.00' 'Value', CASE WHEN pr2.csReturn IS NULL THEN 0 ELSE pr2.csReturn END 'P/Returns'"
    + ", convert(varchar,im." + rateFld + ") 'Rate',CASE WHEN pr2.csReturn IS NULL THEN 0 ELSE pr2.csReturn END*im." + rateFld + " 'Value', CASE WHEN sb2.csSales IS NULL THEN 0 ELSE sb2.csSales END 'Outwards',convert(varchar,ib.sp1) 'Rate','0.00' 'Value', "
    + " CASE WHEN sr2.csSalesReturn IS NULL THEN 0 ELSE sr2.csSalesReturn END 'S/Returns',convert(varchar,ib.sp1) 'Rate','0.00' 'Value', 0 'Cur/Stock',convert(varchar,im." + rateFld + ") 'Rate','0.00' 'Value', im.ruRatio"
    + ",ig.itemGroup,CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode' "
    + " FROM itemsMaster im JOIN itemsSub ib ON im.igId=ib.igId AND im.itemId=ib.itemId "
    + "  INNER JOIN itemsGroup ig ON im.igId=ig.igId INNER JOIN units pu ON im.unitId=pu.unitId INNER JOIN commodities cm ON cm.cyId=ig.cyId "
    + "  LEFT JOIN itemsCatelogCode ic ON im.igId=ic.igId AND im.itemId=ic.itemId LEFT JOIN itemsStock ik ON im.igId=ik.igId AND im.itemId=ik.itemId "
    + " LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId "
    + "  left JOIN (SELECT itemId,igId, sum(quantity+gift)'osPurchase' from purchasesub "
    + " where srcId     in(select srcId from purchaseMaster where  locationId=" + tLocation + " and purchaseDate<'" + dtFrom + "') group by itemId,igId)pb on im.igId=pb.igId AND im.itemId=pb.itemId  "
    + "  left JOIN (SELECT itemId,igId, sum(quantity+gift)'osSales' from salessub "
    + " where srcId     in(select srcId from salesmaster where cancel=0 and  locationId=" + tLocation + " and salesDate<'" + dtFrom + "') group by itemId,igId)sb on im.igId=sb.igId AND im.itemId=sb.itemId   "
    + "  left JOIN (SELECT itemId,igId,  sum(quantity+gift)'osSalesReturn' from salesreturnsub "
    + " where srcId     in(select srcId from salesReturnMaster where  locationId=" + tLocation + " and returnDate<'" + dtFrom + "') group by itemId,igId)sr on im.igId=sr.igId AND im.itemId=sr.itemId  "
    + "  left JOIN (SELECT itemId,igId,  sum(quantity+gift)'osReturn' from purreturnsub "
    + " where srcId    in(select srcId from purreturnmaster where  locationId=" + tLocation + " and returnDate<'" + dtFrom + "') group by itemId,igId)pr on im.igId=pr.igId AND im.itemId=pr.itemId   "
    + "  left JOIN (SELECT itemId,igId,  sum(quantity+gift)'csPurchase' from purchasesub "
    + " where srcId in(select srcId from purchasemaster where  locationId=" + tLocation + " and purchaseDate between '" + dtFrom + "' and '" + dtTo + "') group by itemId,igId)pb2 on im.igId=pb2.igId AND im.itemId=pb2.itemId  "
    + "  left JOIN (SELECT itemId,igId,  sum(quantity+gift)'csSales' from salessub "
    + " where srcId   in(select srcId from salesmaster where cancel=0 and  locationId=" + tLocation + " and salesDate between '" + dtFrom + "' and '" + dtTo + "') group by itemId,igId)sb2 on im.igId=sb2.igId AND im.itemId=sb2.itemId "
    + " left JOIN (SELECT itemId,igId,  sum(quantity+gift)'csSalesReturn' from salesreturnsub "
    + " where srcId    in(select srcId from salesReturnMaster where  locationId=" + tLocation + " and returnDate between '" + dtFrom + "' and '" + dtTo + "') group by itemId,igId)sr2 on im.igId=sr2.igId AND im.itemId=sr2.itemId "
    + " left JOIN (SELECT itemId,igId, sum(quantity+gift)'csReturn' from purreturnsub "
    + " where srcId    in(select srcId from purreturnmaster where  locationId=" + tLocation + " and returnDate between '" + dtFrom + "' and '" + dtTo + "') group by itemId,igId)pr2 on im.igId=pr2.igId AND im.itemId=pr2.itemId    "
    + " where cm.inventory='Y' and ik. locationId=" + tLocation + "";

                // Each optional filter is bound as a parameter only when its combo shows something
                // other than "-Select One-". They are appended before ORDER BY, so they extend the
                // WHERE clause.
                if (!cmbCommodity3.Text.Equals("-Select One-"))
                {
                    searchQuery += " AND cm.commodity=@commodity";
                    cmdT.Parameters.AddWithValue("@commodity", cmbCommodity3.Text);
                }
                ;
                if (!cmbItemGroup3.Text.Equals("-Select One-"))
                {
                    searchQuery += " AND ig.itemGroup =@itemGroup";
                    cmdT.Parameters.AddWithValue("@itemGroup", cmbItemGroup3.Text);
                }
                ;
                // Limits the result to items linked to this location in itemsVsLocation, matched
                // through an itemId:igId string key.
                searchQuery += " AND convert(varchar,im.itemId)+':'+convert(varchar,im.igId) in(select convert(varchar,itemId)+':'+convert(varchar,igId) from itemsVsLocation iv where iv.locationid=" + tLocation + ")";
                // Live-only keeps items that have a positive opening stock, or any sales or
                // purchase line at this location regardless of date.
                if (chkLiveOnly3.Checked)
                {
                    searchQuery += " AND (ik.opstocka>0 OR convert(varchar,im.itemId)+':'+convert(varchar,im.igId) in(select convert(varchar,itemId)+':'+convert(varchar,igId) from salesSub sb where sb.locationid=" + tLocation + ") OR convert(varchar,im.itemId)+':'+convert(varchar,im.igId) in(select convert(varchar,itemId)+':'+convert(varchar,igId) from purchaseSub pb where pb.locationid=" + tLocation + "))";
                }
                ;
                cmdT.CommandText = searchQuery + " ORDER BY cm.commodity,ig.itemGroup,im.itemId";
                dsReport.SelectCommand = cmdT;
                dsReport.Fill(sdReport);
                // Clears the parameters after the fill so the shared cmdT starts clean for the
                // next query.
                cmdT.Parameters.Clear();
                // Appends a row of nulls after the results, giving the grid a row past the items
                // that receives the totals written after the loop.
                string[] blankRow = new string[sdReport.Tables[0].Columns.Count];
                sdReport.Tables[0].Rows.Add(blankRow);
                g3.DataSource = sdReport.Tables[0];
                mainPgbar.Value = 190;
                // Freezing column 4 keeps the columns up to the item name in view while scrolling
                // sideways. The next lines hide itemId, igId, the ru3 column and the hs3 column.
                g3.Columns[4].Frozen = true;
                g3.Columns[1].Visible = false;
                g3.Columns[3].Visible = false;
                g3.Columns[ru3].Visible = false;
                g3.Columns[hs3].Visible = false;
                g3.Columns[0].Width = 40;
                g3.Columns[2].Width = 50;
                g3.Columns[4].Width = 200;
                g3.Columns[5].Width = 70; 

                tempRate = "";
                i = 0;
                controlNo = 0;

                float tValue = 0;
                // Stops two rows short of RowCount. On exit, i indexes the row that gets the grand
                // totals.
                while (i < g3.RowCount - 2)
                {
                    dgvw = g3.Rows[i];
                    // Serial numbers start at 1 and replace the query's 0 placeholder.
                    dgvw.Cells[0].Value = (i + 1).ToString();
                    mainPgbar.Value = 100;
                    // The row's ruRatio, read from column ru3, later divides every quantity when
                    // it is greater than 1.
                    totalPerSection = float.Parse(dgvw.Cells[ru3].Value.ToString());
                    controlNo = -1;
                    tValue = 0;
                    // Walks the six quantity columns while keeping a running stock in tValue.
                    // Columns 6, 9 and sr3 add to it, 15 and pr3 subtract from it, and any other
                    // stepped column is overwritten with the total so far. For example, opening
                    // 10, inwards 5 and outwards 3 contribute 12, plus or minus the sr3 and pr3
                    // quantities.
                    for (x = 6; x <= 21; x = x + 3)
                    {
                        if (x == 6 || x == 9 || x == sr3)
                        {
                            tValue = tValue + float.Parse(dgvw.Cells[x].Value.ToString());
                        }
                        else
                        {
                            if (x == 15 || x == pr3)
                            {
                                tValue = tValue - float.Parse(dgvw.Cells[x].Value.ToString());
                            }
                            else
                            {
                                dgvw.Cells[x].Value = tValue;
                            }
                        }
                        // A zero quantity forces its rate to 0; otherwise the rate text from the
                        // query is kept. The value is quantity times rate, so 4 at 12.5 gives 50,
                        // and both are written through fmtStr.
                        tempRate = float.Parse(dgvw.Cells[x].Value.ToString()) == 0 ? "0" : dgvw.Cells[x + 1].Value.ToString();
                        dgvw.Cells[x + 1].Value = string.Format(fmtStr, float.Parse(tempRate));
                        dgvw.Cells[x + 2].Value = string.Format(fmtStr, (float.Parse(dgvw.Cells[x].Value.ToString()) * float.Parse(tempRate)));
                    }
                    // When ruRatio is above 1, each quantity is divided by it and its value is
                    // recomputed from the formatted rate: ratio 12, quantity 24 and rate 5 give 2
                    // and 10. A ratio of 1 or less, including 0, leaves the row unchanged.
                    if (totalPerSection > 1)
                    {
                        x = 6;
                        for (; x <= 21; x = x + 3)
                        {
                            dgvw.Cells[x].Value = string.Format(fmtStr, float.Parse(dgvw.Cells[x].Value.ToString()) / totalPerSection);
                            dgvw.Cells[x + 2].Value = string.Format(fmtStr, float.Parse(dgvw.Cells[x].Value.ToString()) * float.Parse(dgvw.Cells[x + 1].Value.ToString()));
                        }
                    }
                    // Adds each triple's value cell to grandValue. The values are parsed back from
                    // fmtStr text, so the totals add up the figures as displayed.
                    x = 6;
                    for (; x <= 21; x = x + 3)
                    {
                        controlNo = controlNo + 1;
                        grandValue[controlNo] = grandValue[controlNo] + float.Parse(dgvw.Cells[x + 2].Value.ToString());
                    }

                    i = i + 1;
                }
                // The row where the loop stopped becomes the total row: red, bold, taller, and
                // labelled in the item-name column.
                g3.Rows[i].MinimumHeight = 30;
                g3.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                mainPgbar.Value = 190;
                g3.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);
                g3.Rows[i].Cells[4].Value = "GRAND TOTAL";
                controlNo = -1;
                x = 6;
                for (; x <= 21; x = x + 3)
                {
                    controlNo = controlNo + 1;
                    g3.Rows[i].Cells[x + 2].Value = string.Format(fmtStr, grandValue[controlNo]);
                    // A fill gives duplicate aliases such as Rate and Value numbered column names,
                    // so the headers are reset to the plain words here.
                    g3.Columns[x + 1].HeaderText = "Rate";
                    g3.Columns[x + 2].HeaderText = "Value";
                }
                x = 6;
                // Columns 6 up to ru3 - 1 hold the numeric triples and get a common width and
                // right alignment.
                for (; x <= ru3 - 1; x++)
                {
                    g3.Columns[x].Width = 70;
                    g3.Columns[x].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                g3.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // grandValue[5] is the total value of closing stock.
                lblStockValue3.Text = string.Format(fmtStr, grandValue[5]);
                // The bar is hidden only here. Any exception above is discarded by the empty catch
                // and leaves the bar visible.
                mainPgbar.Visible = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes g3 to printingMedia + StockReport.xls. The sheet has a company header, two
        /// heading rows, and item rows grouped by itemGroup, with each group closed by a total row.
        /// The file is then opened through a started process. It needs the grid layout that
        /// btnSearch3_Click produces.
        /// </summary>
        private void btnExcel2_Click(object sender, EventArgs e)
        {
            int r = 0, c, x, toRow = 0, i, sl, rowGap, controlNo;
            string mssg, temp2, data, companyName = "", secondLine = "", thirdLine = "", footerDetails, dirToSave;
            ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();
            DataGridViewRow dgvw;
            Font bigBold = new Font("Verdana", 14, FontStyle.Bold);
            Font bold = new Font("Arial", 12, FontStyle.Bold);
            Font normalBold = new Font("Arial", 10, FontStyle.Bold);
            SqlDataReader reader;
            float[] grandValue = new float[6];
            string printingMedia;
            try
            {
                footerDetails = txtCaption3.Text;
                // Reads company header lines as fentry/entryValue pairs. Other names are ignored,
                // and any missing line stays an empty string.
                cmdR.CommandText = "get_company_info";
                cmdR.Parameters.Clear();
                reader = cmdR.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["fentry"].ToString() == "companyName")
                    {
                        companyName = reader["entryValue"].ToString();
                    }
                    else if (reader["fentry"].ToString() == "secondLine")
                    {
                        secondLine = reader["entryValue"].ToString();
                    }
                    else if (reader["fentry"].ToString() == "thirdLine")
                    {
                        thirdLine = reader["entryValue"].ToString();
                    }
                }
                reader.Close();
                mainPgbar.Value = 75;
                // printingMedia is used as a raw path prefix, so it needs its own trailing
                // separator. A missing setting yields just StockReport.xls.
                printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                CultureInfo myCI = new CultureInfo("en-us", false);
                TextInfo myTI = myCI.TextInfo;
                // RowCount - 2 leaves out the grid's last two rows, including the search's total
                // row, so the group totals are recomputed below.
                rowGap = g3.RowCount - 2;
                // rt6 sets how many columns the header, heading and total rows are styled across.
                toRow = rt6;

                // The workbook's user name comes from the first status-strip item of the parent
                // MainForm. If the parent is missing or of another type, the outer catch reports
                // the error.
                workbook.UserName = ((MainForm)ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook.ColumnWidth(0, 40);
                workbook.ColumnWidth(1, 280);
                workbook.ColumnWidth(2, 70);
                // Column widths for the triples: 70 for quantity and rate, 90 for value.
                x = 6;
                for (; x <= 21; x = x + 3)
                {
                    workbook.ColumnWidth(x, 70);
                    workbook.ColumnWidth(x + 1, 70);
                    workbook.ColumnWidth(x + 2, 90);
                }
                // Rows 1 to 5 form the company block, with the larger font on rows 1 and 5. Its
                // text goes in column 2.
                r = 1;
                for (; r <= 5; r++)
                {
                    c = 0;
                    for (; c < toRow; c++)
                    {
                        if (r == 1 || r == 5)
                        {
                            workbook[r, c].Font = bigBold;
                        }
                        else
                        {
                            workbook[r, c].Font = bold;
                        }
                        workbook[r, c].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook[r, c].Alignment = ExcelLibrary.Alignment.LeftJustified;
                    }
                }
                workbook[1, 2].Value = companyName;
                workbook[2, 2].Value = secondLine;

                workbook[3, 2].Value = thirdLine;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = bold;
                workbook.WriteCell(5, 2, footerDetails);

                // Rows 7 and 8 form a two-level heading: section names every three columns from
                // column 3, and Qty/Rate/Value beneath each.
                r = 0;
                for (; r < toRow; r++)
                {
                    workbook[7, r].Font = normalBold;
                    workbook[7, r].ForeColor = ExcelLibrary.ExcelColor.DarkBlue;
                    workbook[8, r].Font = normalBold;
                    workbook[8, r].ForeColor = ExcelLibrary.ExcelColor.Blue;
                }
                r = 0;
                workbook[7, r].Value = "S#";
                r = 1;
                workbook[7, r].Value = "Particulars";
                r = 2;
                workbook[7, r].Value = "Unit";
                r = r + 1;
                workbook[7, r].Value = "Opening Balance";
                r = r + 3;
                workbook[7, r].Value = "Inwards";
                r = r + 3;
                workbook[7, r].Value = "P/Returns";
                r = r + 3;
                workbook[7, r].Value = "Outwards";
                r = r + 3;
                workbook[7, r].Value = "S/Returns";
                r = r + 3;
                workbook[7, r].Value = "Closing Balance";
                // The sub-headings repeat for six triples at sheet columns 3, 6, 9, 12, 15 and 18.
                r = 3;
                workbook[8, r].Value = "Qty";
                workbook[8, r + 1].Value = "Rate";
                workbook[8, r + 2].Value = "Value";
                r = r + 3;
                workbook[8, r].Value = "Qty";
                workbook[8, r + 1].Value = "Rate";
                workbook[8, r + 2].Value = "Value";
                r = r + 3;
                workbook[8, r].Value = "Qty";
                workbook[8, r + 1].Value = "Rate";
                workbook[8, r + 2].Value = "Value";
                r = r + 3;
                workbook[8, r].Value = "Qty";
                workbook[8, r + 1].Value = "Rate";
                workbook[8, r + 2].Value = "Value";
                r = r + 3;
                workbook[8, r].Value = "Qty";
                workbook[8, r + 1].Value = "Rate";
                workbook[8, r + 2].Value = "Value";
                r = r + 3;
                workbook[8, r].Value = "Qty";
                workbook[8, r + 1].Value = "Rate";
                workbook[8, r + 2].Value = "Value";
                // data holds the previous row's itemGroup (grid column 25) so group changes can be
                // detected. sl is the last sheet row written and starts at 8, after the headings.
                data = "";
                sl = 8;
                i = 0;
                mainPgbar.Value = 100;
                for (; i < rowGap; i++)
                {
                    dgvw = g3.Rows[i];
                    // When the group changes after the first row, the previous group's sums go to
                    // a "Grand Total" row at value columns 5, 8, 11, 14, 17 and 20, followed by
                    // one blank row.
                    if (!data.Equals(dgvw.Cells[25].Value.ToString()) && !data.Equals(""))
                    {
                        c = 1;
                        sl = sl + 1;
                        workbook[sl, c].Value = "Grand Total";
                        controlNo = -1;
                        c = 2;
                        x = 6;
                        for (; x <= 21; x = x + 3)
                        {
                            controlNo = controlNo + 1;
                            c = c + 3;
                            workbook[sl, c].Value = grandValue[controlNo];
                            workbook[sl, c].Alignment = ExcelLibrary.Alignment.RightJustified;
                            workbook[sl, c].Format = "0.00";
                        }
                        c = 0;
                        for (; c < toRow; c++)
                        {
                            workbook[sl, c].Font = normalBold;
                            workbook[sl, c].ForeColor = ExcelLibrary.ExcelColor.DarkGreen;
                        }
                        sl = sl + 1;
                    }
                    // Each new group gets a heading row with its name in column 1, and its six
                    // sums restart at zero, so each "Grand Total" row covers one group only. The
                    // first heading lands on row 9 and its first item on row 10.
                    if (!data.Equals(dgvw.Cells[25].Value.ToString()))
                    {
                        c = 1;
                        sl = sl + 1;
                        workbook[sl, c].Value = dgvw.Cells[25].Value.ToString();
                        workbook[sl, c].Font = normalBold;
                        workbook[sl, c].ForeColor = ExcelLibrary.ExcelColor.DarkGreen;
                        controlNo = 0;
                        for (; controlNo < 6; controlNo = controlNo + 1)
                        {
                            grandValue[controlNo] = 0;
                        }
                    }
                    c = 0;
                    sl = sl + 1;
                    workbook[sl, c].Value = dgvw.Cells[0].Value.ToString();
                    c = c + 1;
                    // Names and units are lowered and then title-cased, so an all-caps name keeps
                    // only its initial capitals.
                    workbook[sl, c].Value = myTI.ToTitleCase(myTI.ToLower(dgvw.Cells[4].Value.ToString()));
                    c = c + 1;
                    workbook[sl, c].Value = myTI.ToTitleCase(myTI.ToLower(dgvw.Cells[5].Value.ToString()));
                    // Grid columns 6 to ru3 - 1 land three sheet columns to the left, so grid 6
                    // goes to sheet 3. Sheet columns divisible by 3 hold quantities and use format
                    // 0; rates and values use 0.00.
                    r = 6;
                    for (; r <= ru3 - 1; r++)
                    {
                        c = c + 1;
                        workbook[sl, c].Value = float.Parse(dgvw.Cells[r].Value.ToString());
                        if (c % 3 == 0)
                        {
                            workbook[sl, c].Alignment = ExcelLibrary.Alignment.LeftJustified;
                            workbook[sl, c].Format = "0";
                        }
                        else
                        {
                            workbook[sl, c].Alignment = ExcelLibrary.Alignment.RightJustified;
                            workbook[sl, c].Format = "0.00";
                        }
                    }

                    // Adds the grid's value cells (columns 8, 11, and so on up to 23) to the
                    // current group's sums.
                    controlNo = -1;
                    x = 6;
                    for (; x <= 21; x = x + 3)
                    {
                        controlNo = controlNo + 1;
                        grandValue[controlNo] = grandValue[controlNo] + float.Parse(dgvw.Cells[x + 2].Value.ToString());
                    }

                    data = dgvw.Cells[25].Value.ToString();
                }
                // Closes the last group with its total row. With no item rows, this still writes a
                // row of zeros under the headings.
                c = 1;
                sl = sl + 1;
                workbook[sl, c].Value = "Grand Total";
                controlNo = -1;
                c = 2;
                x = 6;
                for (; x <= 21; x = x + 3)
                {
                    controlNo = controlNo + 1;
                    c = c + 3;
                    workbook[sl, c].Value = grandValue[controlNo];
                    workbook[sl, c].Alignment = ExcelLibrary.Alignment.RightJustified;
                    workbook[sl, c].Format = "0.00";
                }
                c = 0;
                for (; c < toRow; c++)
                {
                    workbook[sl, c].Font = normalBold;
                    workbook[sl, c].ForeColor = ExcelLibrary.ExcelColor.DarkGreen;
                }

                try
                {
                    // FileMode.Create replaces any earlier StockReport.xls. The stream is closed
                    // before the process opens the file.
                    dirToSave = "StockReport";
                    FileStream fs = new FileStream(printingMedia + dirToSave + ".xls", FileMode.Create);
                    workbook.Save(fs);
                    fs.Close();
                    Process myPrc;
                    myPrc = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo procInfo;
                    procInfo = new System.Diagnostics.ProcessStartInfo(printingMedia + dirToSave + ".xls");
                    myPrc.StartInfo = procInfo;
                    myPrc.Start();
                }
                catch (Exception em)
                {
                    // An exception whose text mentions privilege gets the C-drive hint. Any other
                    // shows its message together with the configured path.
                    mssg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((em.ToString().Contains("privilege") == true ? mssg : (em.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]")), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any earlier failure, such as in the company query or the export loop, is
                // reported with its message and ex.Source.
                temp2 = "Error: ";
                temp2 += ex.Message;
                temp2 += " Line: ";
                temp2 += ex.Source;
                MessageBox.Show(temp2, "Error");
            }
        }

        /// <summary>
        /// Keeps dtpFrom and dtpTo inside the financial year that starts at CModule.beginFinYear
        /// and ends one year later less one day. formLoaded is cleared while the handler sets
        /// dates, so the ValueChanged events those changes raise return at once.
        /// </summary>
        private void dtpDateFrom_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    if (sender == dtpFrom)
                    {
                        formLoaded = false;
                        // A From date before the year start moves to the start. One past the year
                        // end moves to the end. Otherwise it moves to the first of its month.
                        if (CModule.beginFinYear.CompareTo(dtpFrom.Value) > 0)
                        {
                            dtpFrom.Text = CModule.beginFinYear.ToShortDateString();
                        }
                        else
                        {
                            // The year end is beginFinYear plus one year minus one day, which is
                            // the day before the next year's start.
                            if (CModule.beginFinYear.AddYears(1).AddDays(-1).CompareTo(dtpFrom.Value) < 0)
                            {
                                dtpFrom.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                            }
                            else
                            {
                                if (dtpFrom.Value.Day > 1)
                                {
                                    // Moves the From date to the first of its month.
                                    dtpFrom.Value = new DateTime(dtpFrom.Value.Year, dtpFrom.Value.Month, 1);
                                }
                            }
                        }

                        // Any change to From resets To to the year end, whatever To held before.
                        dtpTo.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        formLoaded = true;

                    }
                    else if (sender == dtpTo)
                    {
                        formLoaded = false;
                        // A To date before From, or past the year end, is reset to the year end.
                        // No other lower limit is applied.
                        if (dtpFrom.Value.CompareTo(dtpTo.Value) > 0)
                        {
                            dtpTo.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        }
                        else
                        {
                            if (CModule.beginFinYear.AddYears(1).AddDays(-1).CompareTo(dtpTo.Value) < 0)
                            {
                                dtpTo.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                            }
                        }
                        formLoaded = true;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Applies the same financial-year rules to dtpFrom3 and dtpTo3, the range that
        /// btnSearch3_Click reads.
        /// </summary>
        private void dtpFrom33_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    if (sender == dtpFrom3)
                    {
                        formLoaded = false;
                        // From is clamped as for dtpFrom: to the year start, to the year end, or
                        // else to the first of its month.
                        if (CModule.beginFinYear.CompareTo(dtpFrom3.Value) > 0)
                        {
                            dtpFrom3.Text = CModule.beginFinYear.ToShortDateString();
                        }
                        else
                        {
                            if (CModule.beginFinYear.AddYears(1).AddDays(-1).CompareTo(dtpFrom3.Value) < 0)
                            {
                                dtpFrom3.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                            }
                            else
                            {
                                if (dtpFrom3.Value.Day > 1)
                                {
                                    // Moves the From date to the first of its month.
                                    dtpFrom3.Value = new DateTime(dtpFrom3.Value.Year, dtpFrom3.Value.Month, 1);
                                }
                            }
                        }

                        // As in the first handler, any From change resets To to the year end.
                        dtpTo3.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        formLoaded = true;

                    }
                    else if (sender == dtpTo3)
                    {
                        formLoaded = false;
                        // To goes back to the year end when it precedes From or passes the year
                        // end.
                        if (dtpFrom3.Value.CompareTo(dtpTo3.Value) > 0)
                        {
                            dtpTo3.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        }
                        else
                        {
                            if (CModule.beginFinYear.AddYears(1).AddDays(-1).CompareTo(dtpTo3.Value) < 0)
                            {
                                dtpTo3.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                            }
                        }
                        formLoaded = true;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
