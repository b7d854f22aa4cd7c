/*
 * Builds a stock movement report for one location and date range, shows it in g1, and can export
 * the grid to an A3 PDF. btnSearch_Click runs four queries in order on the shared command cmdT:
 * tax rates as of the To date, registry flags plus the location id, then one large stock query
 * whose rows feed g1. It then sets which g1 columns are visible, converts quantities by each
 * item's ratio, and sums stock value into lblStockValue. btnPrint_Click reads that grid as it
 * stands, so a search must run first: the visibility of row 0's cells in columns 7 to 30 decides
 * which columns the PDF gets.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.Globalization;

using System.Diagnostics;
using System.IO;


using iTextSharp.text.pdf;
using iTextSharp.text;


namespace School
{
    public partial class ItemsTransactionReport : Form
    {
        /// <summary>
        /// Steps run in a fixed order because later steps use earlier results: the registry pass
        /// supplies sLocationId and the product-name alias that are spliced into the stock query,
        /// and the grid steps rely on that query's column order.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The progress bar is shown at the start and hidden again at the end of the try block;
            // its values mark stages rather than a steady fraction of the work.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            string sqlText = "";

            DataRow r = null;
            DataTable dtable = null;
            
            SqlDataAdapter adapr = new SqlDataAdapter();
            DataSet dset = new DataSet();

            SqlDataAdapter adap = new SqlDataAdapter();
            DataSet dsetItem = new DataSet();

            // Picks the itemsMaster column used for 'Rate': "mwp" when the toolbar text reads mwp
            // in any case, else "pr". When the default-rate option is off, the last-rate option
            // switches it to "prA" and otherwise to "prLc".
            string srate = toolStripTextBox2.Text.ToLower().Equals("mwp") ? "mwp" : "pr";
            if (!optDfRate.Checked) srate = optLastRate.Checked ? "prA" : "prLc";

            // Each flag defaults to "0", so a registry entry that is absent hides its movement
            // columns exactly as an entry of "0" does.
            string svalue = "0", spvalue = "0", strvalue = "0", sissr = "0";
            string sProductName = "";
            // Stays "0" when no locationMaster row matches the chosen location; the stock query
            // then filters on locationId=0.
            string sLocationId = "0";
            int i = 0, j=0, k=0;
            // fratio holds each item's unit ratio; fwhole and fpiece split a quantity into whole
            // units and loose pieces when pieces are shown separately.
            float fratio = 0, fqty = 0, ftotal = 0, fwhole = 0, fpiece = 0;
            DataGridViewRow row = null;
            string spdate = "", slpdate = "";
            string[] SArray = null;
            string os = "";

            try
            {
                SqlDataReader ctable;

                // Dates are built as year-month-day with no zero padding and spliced straight into
                // the SQL text below; spdate bounds the opening balance and slpdate ends the
                // period.
                spdate = dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day;
                slpdate = dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day;
               
                // Clears the stock value label first, so an earlier total does not stay on screen
                // while this search runs.
                lblStockValue.Text = String.Format(fmtStr, 0);

                // For each igId this picks the schedulesWef row whose wef is the latest one on or
                // before the To date. Matching uses the string igId + '-' + the date in SQL Server
                // style 3 (dd/mm/yy), then joins schedules to get salesTax.
                sqlText = "select sw.igId,s.salesTax from schedulesWef sw JOIN schedules s ON" +
                    " sw.scheduleId=s.scheduleId where convert(varchar,igId)+'-'+" +
                    "convert(varchar,wef,3) in (select convert(varchar,igId)+'-'" +
                    "+convert(varchar,max(wef),3) from schedulesWef where wef<='" + slpdate + "' group by igId)" +
                    " order by sw.igId";

                // cmdT is shared by every query in this file, so its CommandText and parameters
                // are reset before each use.
                cmdT.CommandText = sqlText;
                adapr.SelectCommand = cmdT;
                adapr.Fill(dset);
                mainPgbar.Value = 125;

                // One row per igId plus one spare row; column 0 holds the igId and column 1 its
                // sales tax, and the spare row stays zero.
                taxRate = new float[dset.Tables[0].Rows.Count + 1, 2];

                dtable = dset.Tables[0];
                i = 0;
                while (i < dset.Tables[0].Rows.Count)
                {
                    r = dtable.Rows[i];
                    // Both values pass through float.Parse, so a null or non-numeric igId or
                    // salesTax throws and ends the search in the catch block.
                    taxRate[i, 0] = float.Parse(r[0].ToString());
                    taxRate[i, 1] = float.Parse(r[1].ToString());

                    i = i + 1;

                }

                // Reads the four show-in-stock-report flags and the product-name caption from
                // registryTable; the UNION adds a 'locationId' row so the location id arrives in
                // the same reader pass.
                sqlText = "select * from registryTable where fentry in" +
                    "('showSalesInStockReport','showMfgInStockReport','showTransferInStockReport','showIssueInStockReport','productName') " +
                    "UNION " +
                    "select 'locationId' 'fentry',convert(varchar,locationId) 'entryvalue' from locationMaster where location=@location";

                cmdT.CommandText = sqlText;
                // Parameters left over from an earlier query on cmdT would clash with @location,
                // so they are cleared first.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@location", cmbLocation.Text);
                ctable = cmdT.ExecuteReader();
                mainPgbar.Value = 199;
                while (ctable.Read())
                {
                    // Rows are matched by their fentry text; any other fentry is ignored, and a
                    // duplicated fentry keeps the last value read.
                    if (ctable[0].ToString().Equals("showMfgInStockReport"))
                        spvalue = ctable[1].ToString();
                    else if (ctable[0].ToString().Equals("showSalesInStockReport"))
                        svalue = ctable[1].ToString();
                    else if (ctable[0].ToString().Equals("showTransferInStockReport"))
                        strvalue = ctable[1].ToString();
                    else if (ctable[0].ToString().Equals("showIssueInStockReport"))
                        sissr = ctable[1].ToString();
                    else if (ctable[0].ToString().Equals("productName"))
                        sProductName = ctable[1].ToString();
                    else if (ctable[0].ToString().Equals("locationId"))
                        sLocationId = ctable[1].ToString();
                }

                // The reader must be closed before cmdT runs another command on the same
                // connection, since an open SqlDataReader blocks further commands on that
                // connection unless MARS is enabled.
                ctable.Close();
                cmdT.Parameters.Clear();

                // From here the main stock query is built; sLocationId and the two date strings
                // are concatenated into it directly.
                mainPgbar.Value = 50;

                txtCaption.Text = "STOCK REPORT AS as on " + dtpTo.Text;

                // Movements before the From date (the os* joins below) carry the opening stock
                // forward to that date.
                string osNet = "CASE WHEN pb.osPurchase IS NULL THEN 0 ELSE pb.osPurchase END+CASE WHEN fp.osFinished IS NULL THEN 0 ELSE fp.osFinished END+" +
                    "CASE WHEN rb.osReceipt IS NULL THEN 0 ELSE rb.osReceipt END+CASE WHEN sr.osSalesReturn IS NULL THEN 0 ELSE sr.osSalesReturn END+" +
                    "CASE WHEN mr.osIssueReturn IS NULL THEN 0 ELSE mr.osIssueReturn END-(CASE WHEN mb.osIssue IS NULL THEN 0 ELSE mb.osIssue END+" +
                    "CASE WHEN pr.osReturn IS NULL THEN 0 ELSE pr.osReturn END+CASE WHEN rw.osConsumption IS NULL THEN 0 ELSE rw.osConsumption END+" +
                    "CASE WHEN tb.osTransfer IS NULL THEN 0 ELSE tb.osTransfer END+CASE WHEN sb.osSales IS NULL THEN 0 ELSE sb.osSales END) ";

                // Result columns by position: 0 S#, 1 itemId, 2 Code, 3 igId, 4 item name
                // (captioned with the registry productName), 5 Unit, 6 Part/Catalog No, then
                // twelve quantity columns at odd positions 7 to 29 (OP/Stock through I/Return,
                // then Cur/Stock), each followed by a blank text column at 8 to 30. After these
                // come 31 Rate, 32 Value, 33 Tx[%], 34 csh, 35 ruRatio and 36 hsnCode. Later code
                // addresses columns by these numbers, so the select list order must not change.
                sqlText = "SELECT " +
                        " 0 'S#',im.itemId,igCode+ CONVERT(varchar,im.itemId) 'Code',im.igId," +
                        "item '" + sProductName + "',pu.unit 'Unit'," +
                        "ic.catelogCode 'Part/Catalog No', ik.opstocka+" + osNet +
                        "'OP/Stock','' 'c1', " +
                        "CASE WHEN pb2.csPurchase IS NULL THEN 0 ELSE pb2.csPurchase END 'Purchase','' 'c2', " +
                        "CASE WHEN fp2.csFinished IS NULL THEN 0 ELSE fp2.csFinished END 'F/Product','' 'c3', " +
                        "CASE WHEN rb2.csReceipt IS NULL THEN 0 ELSE rb2.csReceipt END 'Receipt','' 'c3', " +
                        "CASE WHEN mb2.csIssue IS NULL THEN 0 ELSE mb2.csIssue END 'Issue','' 'c4', " +
                        "CASE WHEN rw2.csConsumption IS NULL THEN 0 ELSE rw2.csConsumption END 'To/Mfg','' 'c5', " +
                        "CASE WHEN tb2.csTransfer IS NULL THEN 0 ELSE tb2.csTransfer END 'Transfer','' 'c6', " +
                        "CASE WHEN sb2.csSales IS NULL THEN 0 ELSE sb2.csSales END " +
                        "'Sales','' 'c7', " +
                        "CASE WHEN sr2.csSalesReturn IS NULL THEN 0 ELSE sr2.csSalesReturn END " +
                        "'S/Return','' 'c8', " +
                        "CASE WHEN pr2.csReturn IS NULL THEN 0 ELSE pr2.csReturn END 'P/Return','' 'c9', " +
                        "CASE WHEN mr2.csIssueReturn IS NULL THEN 0 ELSE mr2.csIssueReturn END 'I/Return','' 'c10', " +

                        "CASE WHEN ik.opstocka IS NULL THEN 0 ELSE ik.opstocka END + " + osNet + "+ " +
                        "CASE WHEN pb2.csPurchase IS NULL THEN 0 ELSE pb2.csPurchase END+ " +
                        "CASE WHEN fp2.csFinished IS NULL THEN 0 ELSE fp2.csFinished END+ " +
                        "CASE WHEN rb2.csReceipt IS NULL THEN 0 ELSE rb2.csReceipt END+ " +
                        "CASE WHEN sr2.csSalesReturn IS NULL THEN 0 ELSE sr2.csSalesReturn END+ " +
                        "CASE WHEN mr2.csIssueReturn IS NULL THEN 0 ELSE mr2.csIssueReturn END- " +
                        "(CASE WHEN mb2.csIssue IS NULL THEN 0 ELSE mb2.csIssue END+ " +
                        "CASE WHEN pr2.csReturn IS NULL THEN 0 ELSE pr2.csReturn END+ " +
                        "CASE WHEN rw2.csConsumption IS NULL THEN 0 ELSE rw2.csConsumption END+ " +
                        "CASE WHEN tb2.csTransfer IS NULL THEN 0 ELSE tb2.csTransfer END+ " +
                        "CASE WHEN sb2.csSales IS NULL THEN 0 ELSE sb2.csSales END " +
                       ")" +
                        "'Cur/Stock','' 'c11',convert(varchar,im." + srate + ") 'Rate','0.00' 'Value'," +
                        "'0.00' 'Tx[%]',0 'csh',im.ruRatio, " +
                        "CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is " +
                         "null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode' " +
                        "FROM itemsMaster im JOIN itemsSub ib ON im.igId=ib.igId AND " +
                        "im.itemId=ib.itemId and im.instock='Y' " +
                        "INNER JOIN itemsGroup ig ON im.igId=ig.igId " +
                        "INNER JOIN units pu ON im.unitId=pu.unitId " +
                        "INNER JOIN commodities cm ON cm.cyId=ig.cyId " +
                        "LEFT JOIN itemsCatelogCode ic ON im.igId=ic.igId AND im.itemId=ic.itemId   " +
                        "LEFT JOIN itemsStock ik ON im.igId=ik.igId AND im.itemId=ik.itemId " +
                        "LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId " +
                        "left JOIN (SELECT itemId,igId,sum(quantity+gift)'osPurchase' from purchasesub " +
                        "       where srcId in(select srcId from purchaseMaster where locationId= "
                        + sLocationId + "and " +
                        "     purchaseDate<'" + spdate + "' ) group by itemId,igId)pb " +
                        "on im.igId=pb.igId AND im.itemId=pb.itemId " +
                        
                        "left JOIN (SELECT itemId,igId,sum(quantity)'osFinished' from finishedProductsSub " +
                        "     where srcId in(select srcId from finishedProductsMaster where locationId=" +
                        sLocationId + " and " +
                        "     fdate<'" + spdate + "') group by itemId,igId)fp on im.igId=fp.igId AND im.itemId=fp.itemId " +
                        
                        " left JOIN (SELECT itemId,igId,sum(quantity)'osReceipt' from receiptsub " +
                        "     where srcId in(select srcId from receiptmaster where locationId=" +
                        sLocationId + " and " +
                        "     fdate<'" + spdate + "') group by itemId,igId)rb on im.igId=rb.igId AND im.itemId=rb.itemId " +
                        
                        " left JOIN (SELECT itemId,igId,sum(quantity)'osConsumption' from consumptionsub " +
                        " where srcId in(select srcId from ConsumptionMaster where locationId=" +
                        sLocationId + " and " +
                        " fdate<'" + spdate + "' ) group by itemId,igId)rw on im.igId=rw.igId AND im.itemId=rw.itemId " +
                        
                        "  left JOIN (SELECT itemId,igId,sum(quantity)'osTransfer' from transfersub " +
                        " where srcId in(select srcId from transfermaster where locationId=" +
                        sLocationId + " and " +
                        " fdate<'" + spdate + "' ) group by itemId,igId)tb on im.igId=tb.igId AND im.itemId=tb.itemId " +
                        
                        "  left JOIN (SELECT itemId,igId,sum(quantity+gift)'osSales' from salessub " +
                        " where srcId in(select srcId from salesmaster where cancel=0 and locationId=" +
                        sLocationId + " and salesDate<'" + spdate + "' ) group by itemId,igId)sb " +
                        "on im.igId=sb.igId AND im.itemId=sb.itemId " +
                        
                        " left JOIN (SELECT itemId,igId,sum(quantity+gift)'osSalesReturn' from salesreturnsub" +
                        " where srcId in(select srcId from salesReturnMaster where locationId=" +
                        sLocationId + " and " +
                        "     returnDate<'" + spdate + "' ) group by itemId,igId)sr " +
                        "on im.igId=sr.igId AND im.itemId=sr.itemId " +
                    
                        "  left JOIN (SELECT itemId,igId,sum(quantity+gift)'osReturn' from purreturnsub" +
                        " where srcId in(select srcId from purreturnmaster where locationId=" +
                        sLocationId + " and returnDate<'" + spdate + "' ) group by itemId,igId)pr " +
                        "on im.igId=pr.igId AND im.itemId=pr.itemId " +
                        
                        "  left JOIN (SELECT itemId,igId,sum(quantity)'osIssue' from materialissuesub" +
                        " where srcId in(select srcId from materialissuemaster where locationId=" +
                        sLocationId + " and fdate<'" + spdate + "') group by itemId,igId)mb on im.igId=mb.igId AND im.itemId=mb.itemId" +
                        
                        "  left JOIN (SELECT itemId,igId,sum(quantity)'osIssueReturn' from materialreturnsub" +
                        " where srcId in(select srcId from materialreturnmaster where locationId=" +
                        sLocationId + " and fdate<'" + spdate + "') group by itemId,igId)mr on im.igId=mr.igId AND im.itemId=mr.itemId " +
                        
                        "   left JOIN (SELECT itemId,igId,sum(quantity+gift)'csPurchase' from purchasesub " +
                        "where srcId in(select srcId from purchasemaster where locationId=" +
                        sLocationId + " and purchaseDate between '" + spdate + "' and '" + slpdate + "') " +
                        "group by itemId,igId)pb2 on im.igId=pb2.igId AND im.itemId=pb2.itemId " +
                        
                        "  left JOIN (SELECT itemId,igId,sum(quantity)'csFinished' from finishedProductsSub" +
                        "  where srcId in(select srcId from finishedProductsMaster where locationId=" +
                        sLocationId + " and fdate between '" + spdate + "' " +
                        "and '" + slpdate + "') group by itemId,igId)fp2 on im.igId=fp2.igId AND im.itemId=fp2.itemId " +
                        
                        "  left JOIN (SELECT itemId,igId,sum(quantity)'csReceipt' from receiptsub" +
                        "  where srcId in(select srcId from receiptmaster where locationId=" +
                        sLocationId + " and fdate " +
                        " between '" + spdate + "'and '" + slpdate + "') group by itemId,igId)" +
                        "rb2 on im.igId=rb2.igId AND im.itemId=rb2.itemId " +
                        
                        " left JOIN (SELECT itemId,igId,sum(quantity)'csConsumption' from ConsumptionSub" +
                        "  where srcId in(select srcId from ConsumptionMaster where locationId=" +
                        sLocationId + " and fdate between '" + spdate + "' " +
                        "and '" + slpdate + "') group by itemId,igId)rw2 on im.igId=rw2.igId AND im.itemId=rw2.itemId " +
                        
                        " left JOIN (SELECT itemId,igId,sum(quantity)'csTransfer' from transfersub" +
                        "  where srcId in(select srcId from transfermaster where locationId=" +
                        sLocationId + " and fdate " +
                        " between '" + spdate + "'and '" + slpdate + "') group by itemId,igId)" +
                        "tb2 on im.igId=tb2.igId AND im.itemId=tb2.itemId " +
                        " left JOIN (SELECT itemId,igId,sum(quantity+gift)'csSales' from salessub " +
                        "          where srcId in(select srcId from salesmaster where cancel=0 " +
                        "and locationId=" +
                        sLocationId + " and salesDate between '" + spdate + "' and '" + slpdate + "') " +
                        "group by itemId,igId)sb2 on im.igId=sb2.igId " +
                        "AND im.itemId=sb2.itemId " +
                        " left JOIN (SELECT itemId,igId,sum(quantity+gift)'csSalesReturn' from salesreturnsub" +
                        "          where srcId in(select srcId from salesReturnMaster where locationId=" +
                        sLocationId + " and returnDate between" +
                        " '" + spdate + "' and '" + slpdate + "') group by itemId,igId)" +
                        "sr2 on im.igId=sr2.igId AND im.itemId=sr2.itemId " +
                        " left JOIN (SELECT itemId,igId,sum(quantity+gift)'csReturn' from purreturnsub" +
                        "          where srcId in(select srcId from purreturnmaster where locationId=" +
                        sLocationId + " and returnDate between '" + spdate + "' and " +
                        "'" + slpdate + "') group by itemId,igId)pr2 on im.igId=pr2.igId AND im.itemId=pr2.itemId " +
                       
                        "  left JOIN (SELECT itemId,igId,sum(quantity)'csIssue' from materialissuesub" +
                        "          where srcId in(select srcId from materialissuemaster where locationId=" +
                        sLocationId + " and fdate between '" + spdate + "' and '" + slpdate + "') " +
                        "group by itemId,igId)mb2 on im.igId=mb2.igId AND im.itemId=mb2.itemId " +
                        " left JOIN (SELECT itemId,igId,sum(quantity)'csIssueReturn' from materialreturnsub" +
                        "  where srcId in(select srcId from materialreturnmaster where locationId=" +
                        sLocationId + " and " +
                        " fdate between '" + spdate + "' and '" + slpdate + "') group by itemId,igId)mr2 on im.igId=mr2.igId AND im.itemId=mr2.itemId " +
                        
                        "   where cm.inventory='Y' and ik.locationId=" + sLocationId;

                // The commodity and item-group filters are applied only when a real choice is
                // made; "-Select One-" means no filter, and both values go in as parameters.
                if (!cmbCommodity.Text.Equals("-Select One-"))
                {
                    sqlText = sqlText + " AND cm.commodity=@commodity";
                    cmdT.Parameters.AddWithValue("@commodity", cmbCommodity.Text);
                }

                if (!cmbItemGroup.Text.Equals("-Select One-"))
                {
                    sqlText = sqlText + " AND ig.itemGroup =@itemGroup";
                    cmdT.Parameters.AddWithValue("@itemGroup", cmbItemGroup.Text);
                }

                // Keeps only items linked to this location in itemsVsLocation, matched on the
                // string "itemId:igId".
                sqlText = sqlText +
                    " AND convert(varchar,im.itemId)+':'+convert(varchar,im.igId) in" +
                   "(select convert(varchar,itemId)+':'+convert(varchar,igId) from itemsVsLocation iv where iv.locationId=" + sLocationId + ")";

                // Live-only keeps items with positive opening stock or with any salesSub or
                // purchaseSub line at this location, at any date.
                if (chkLiveOnly.Checked)
                    sqlText = sqlText + " AND (ik.opstocka>0 OR " +
                    "convert(varchar,im.itemId)+':'+convert(varchar,im.igId) " +
                    "in(select convert(varchar,itemId)+':'+convert(varchar,igId) " +
                    "from salesSub sb where sb.locationId=" + sLocationId + ") " +
                    "OR convert(varchar,im.itemId)+':'+convert(varchar,im.igId) " +
                    "in(select convert(varchar,itemId)+':'+convert(varchar,igId) " +
                    "from purchaseSub pb where pb.locationId=" + sLocationId + "))";


                // Ordering by commodity, group and item id gives the row order that both the grid
                // serial numbers and the PDF follow.
                cmdT.CommandText = sqlText + " ORDER BY cm.commodity,ig.itemGroup,im.itemId";
                
                adap.SelectCommand = cmdT;
                adap.Fill(dsetItem);
                // Cleared after Fill so the commodity and item-group parameters are not carried
                // into later commands on cmdT.
                cmdT.Parameters.Clear();
                g1.DataSource = dsetItem.Tables[0];

                mainPgbar.Value = 190;
                // With 37 result columns, k = 37 - 2 = 35, which is ruRatio; the row loop below
                // reads each item's unit ratio from it.
                k = g1.ColumnCount-2;
                // Hides the key columns itemId (1) and igId (3), the ratio column, and
                // Part/Catalog No (6), plus the columns at csh and hs; the cells stay readable for
                // the calculations and for printing.
                g1.Columns[1].Visible = false;
                g1.Columns[3].Visible = false;
                g1.Columns[k].Visible = false;
                g1.Columns[6].Visible = false;
                g1.Columns[csh].Visible = false;
                g1.Columns[hs].Visible = false;
                // Column 5 is frozen only when medicalStore is true; column 4 is frozen below in
                // every case.
                g1.Columns[5].Frozen = medicalStore == true ? true : false;
              

                // Makes all quantity and text columns 7 to 30 visible again before the checkbox
                // and registry rules below hide some of them, so a new search does not inherit an
                // earlier layout.
                i = 7;
                while (i <= 30)
                {
                    g1.Columns[i].Visible = true;
                    i = i + 1;
                }

                // With pieces shown separately, each numeric column j from 7 in steps of two up to
                // cs is hidden and its header moves to text column j + 1, which will show
                // "whole/pieces". Otherwise every text column 8 to 30 is hidden and the numeric
                // columns stay on view.
                if (chkPieceSeperately.Checked)
                {
                    i = 7;
                    while (i <= cs)
                    {
                        g1.Columns[i].Visible = false;
                        g1.Columns[i + 1].HeaderText = g1.Columns[i].HeaderText;
                        i = i + 2;
                    }
                }
                else
                {
                    i = 8;
                    while (i <= 30)
                    {
                        g1.Columns[i].Visible = false;
                        i = i + 2;
                    }
                }
                // Fixed widths for S#, Code, item name and Unit.
                g1.Columns[0].Width = 50;
                g1.Columns[2].Width = 70;
                g1.Columns[4].Width = 180;
                g1.Columns[5].Width = 80;
                g1.Columns[4].Frozen = true;

                // A sales flag of "0" hides Sales (21) and S/Return (23) along with the columns at
                // rt6 and ru3.
                if (svalue.Equals("0"))
                {
                    g1.Columns[21].Visible = false;
                    g1.Columns[23].Visible = false;
                    g1.Columns[rt6].Visible = false;
                    g1.Columns[ru3].Visible = false;

                }
                // A manufacturing flag of "0" hides F/Product (11) and To/Mfg (17) along with the
                // columns at pr3 and sr3.
                if (spvalue.Equals("0"))
                {
                    g1.Columns[11].Visible = false;
                    g1.Columns[17].Visible = false;
                    g1.Columns[pr3].Visible = false;
                    g1.Columns[sr3].Visible = false;
                }


                // A transfer flag of "0" hides Receipt (13) and Transfer (19) along with the
                // columns at tv3 and tv5.
                if (strvalue.Equals("0"))
                {
                    g1.Columns[13].Visible = false;
                    g1.Columns[19].Visible = false;
                    g1.Columns[tv3].Visible = false;
                    g1.Columns[tv5].Visible = false;
                }
                // An issue flag of "0" hides Issue (15), its text column 16 and text column 28,
                // along with the column at mr.
                if (sissr.Equals("0"))
                {
                    g1.Columns[15].Visible = false;
                    g1.Columns[mr].Visible = false;
                    g1.Columns[16].Visible = false;
                    g1.Columns[28].Visible = false;
                }

                // Every column from 7 up to va gets width 70 and centred text; the column at va is
                // then right-aligned.
                i = 7;
                while (i <= va)
                {
                    g1.Columns[i].Width = 70;
                    g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    i = i + 1;
                }
                g1.Columns[rt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[va].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[tx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Goes through every grid row except the last one, which is styled separately
                // after the loop.
                i = 0;
                while (i < g1.RowCount - 1)
                {
                    row = g1.Rows[i];
                    // Serial numbers are 1-based and follow the query's sort order.
                    row.Cells[0].Value = (i + 1).ToString();
                    mainPgbar.Value = 100;

                    // The ratio is read from column k, which is ruRatio; a null value gives an
                    // empty string, which float.Parse rejects.
                    fratio = float.Parse(row.Cells[k].Value.ToString());
                    j = 7;
                    // Walks the numeric columns 7, 9, 11 and so on up to cs, writing the converted
                    // value into the column itself and the display text into the column after it.
                    while (j <= cs)
                    {
                        // fqty keeps the raw quantity from the query, before any division by the
                        // ratio.
                        fqty = float.Parse(row.Cells[j].Value.ToString());
                        // At column cs the raw, undivided quantity is copied into csh, so the
                        // Value below is priced per raw quantity whatever the ratio is.
                        if ( j == cs ) { row.Cells[csh].Value = fqty; }
                        // With a ratio above 1, the quantity is shown in larger units to two
                        // decimals; for example 24 with ratio 12 becomes "2.00". A ratio of 1 or
                        // less leaves the value as it is.
                        if (fratio > 1)
                        {
                            row.Cells[j].Value = String.Format("{0:0.00}",(float.Parse(row.Cells[j].Value.ToString()) / fratio));
                        }
                        // The text column first gets the same value as its numeric column; the
                        // piece split below may overwrite it.
                        row.Cells[j + 1].Value = row.Cells[j].Value.ToString();

                        // Splits the raw quantity into whole units and pieces. With fqty 25 and
                        // fratio 12, 25/12 prints as "2.083333", the part before '.' gives fwhole
                        // 2, fpiece = 25 - 24 = 1, and the cell shows "2/1". With no pieces left
                        // over, only the whole count is shown.
                        if (fratio > 1 && chkPieceSeperately.Checked)
                        {
                            os = (fqty / fratio).ToString();
                            SArray = os.Split('.');
                            fwhole = int.Parse(SArray[0]);
                            fpiece = fqty - (fwhole * fratio);
                            os = fpiece>0?"/"+fpiece.ToString():"";
                            row.Cells[j + 1].Value = fwhole.ToString()+os;
                        }

                        j = j + 2;
                    }

                    // The rate is formatted with fmtStr and then read back with float.Parse on the
                    // next line, so fmtStr must produce text that float.Parse accepts.
                    row.Cells[rt].Value = String.Format(fmtStr, float.Parse(row.Cells[rt].Value.ToString()));
                    // Value = quantity from csh × rate; for example csh 25 and rate 3 gives 75
                    // formatted with fmtStr.
                    row.Cells[va].Value = String.Format(fmtStr, (float.Parse(row.Cells[csh].Value.ToString()) * float.Parse(row.Cells[rt].Value.ToString())));

                    // ftotal adds up the formatted row values, so the total carries whatever
                    // rounding fmtStr applies.
                    ftotal = ftotal + float.Parse(row.Cells[va].Value.ToString());
                    // The tax column takes getTaxRate for the row's igId (column 3).
                    row.Cells[tx].Value = String.Format(fmtStr, getTaxRate(float.Parse(row.Cells[3].Value.ToString())));
                    i = i + 1;


                }
                // After the loop, i points at the last grid row, which is drawn taller in bold red
                // Arial.
                g1.Rows[i].MinimumHeight = 30;
                g1.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                g1.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
               
                    mainPgbar.Value = 190;
                    // Shows the summed stock value of every processed row.
                    lblStockValue.Text = String.Format(fmtStr, (ftotal));

                mainPgbar.Visible = false;
                // Stock repair is enabled only after a search gets this far without an exception.
                btnRepairStock.Enabled = true;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Writes the grid as it currently stands to ItemsTransactionReport.pdf under the
        /// printing-media folder, then opens the file. Only rows with an itemId are printed, and
        /// the PDF gets the same visible columns as the grid.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            int i=0, j = 0, k = 0;
            DataGridViewRow row;

            string companyName = "", secondline="", mediaprint="";

            string colname;
            string caption = txtCaption.Text;
            // Defaults used when the registry has no entries: normal weight and font size 0.
            string contentBold = "0";
            int nonPopPrefixFontSize = 0;


            // A3 page with 50-point left, right and top margins and a 35-point bottom margin.
            Document doc = new Document(PageSize.A3, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font boldnormal = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font heading = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font heading1 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            try
            {
                // One query returns both company header lines and the report registry settings as
                // fentry/entryvalue pairs; this loop reads only companyName, secondLine,
                // reportContentBold and reportContentSize.
                string sqlText = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION " +
                       "select * from registryTable where fentry in" +
                       "('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";

                cmdT.CommandText = sqlText;
                SqlDataReader ctable = cmdT.ExecuteReader();
                while (ctable.Read())
                {
                    if (ctable[0].ToString().Equals("companyName"))
                        companyName = ctable[1].ToString();
                    else if (ctable[0].ToString().Equals("secondLine"))
                        secondline = ctable[1].ToString();
                    else if (ctable[0].ToString().Equals("reportContentBold"))
                        contentBold = ctable[1].ToString();
                    else if (ctable[0].ToString().Equals("reportContentSize"))
                        nonPopPrefixFontSize = int.Parse(ctable[1].ToString());
                   
                }
                ctable.Close();


                // The path is formed by plain concatenation with the file name, so the setting
                // must end with a directory separator.
                mediaprint = ConfigurationManager.AppSettings["printingMedia"];

                // Every body cell uses this font; a registry value of "1" makes it bold.
                iTextSharp.text.Font colorPrefixFont = FontFactory.GetFont(DbModule.pdfFontName, nonPopPrefixFontSize,
                    contentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                // FileMode.Create replaces an existing report. If a viewer still holds the file
                // open, the "used by another process" branch of the catch block reports it.
                PdfWriter pdfw = PdfWriter.GetInstance(doc, new FileStream(mediaprint + "ItemsTransactionReport.pdf", FileMode.Create));



                TwoColumnHeaderFooter twoColFooter = new TwoColumnHeaderFooter();
                // The page event must be attached before doc.Open so that it is in place for the
                // first page.
                pdfw.PageEvent = twoColFooter;
                doc.Open();

                // Holds the heading block: company name, second line, location in brackets, blank
                // spacer cells and the caption, each as a borderless centred cell.
                PdfPTable viewTable = new PdfPTable(3);
                viewTable.WidthPercentage = 100;

                PdfPCell ctxt = new PdfPCell();

                ctxt = new PdfPCell(new Phrase(companyName, boldnormal));
                ctxt.BorderWidth = 0;
                ctxt.Colspan = 11;
                ctxt.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                viewTable.AddCell(ctxt);

                ctxt = new PdfPCell(new Phrase(secondline, heading1));
                ctxt.BorderWidth = 0;
                ctxt.Colspan = 11;
                ctxt.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                viewTable.AddCell(ctxt);

                ctxt = new PdfPCell(new Phrase("["+cmbLocation.Text+"]", heading));
                ctxt.BorderWidth = 0;
                ctxt.Colspan = 11;
                ctxt.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                viewTable.AddCell(ctxt);


                ctxt = new PdfPCell(new Phrase("", boldnormal));
                ctxt.BorderWidth = 0;
                ctxt.Colspan = 11;
                ctxt.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                viewTable.AddCell(ctxt);

                // Two blank cells add spacing between the location line and the caption.
                for (i = 0; i < 2; i++)
                {
                    ctxt = new PdfPCell(new Phrase("", heading1));
                    ctxt.BorderWidth = 0;
                    ctxt.Colspan = 11;
                    ctxt.Rowspan = 2;
                    ctxt.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    viewTable.AddCell(ctxt);
                }

                ctxt = new PdfPCell(new Phrase(caption, heading));
                ctxt.BorderWidth = 0;
                ctxt.Colspan = 11;
                ctxt.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                viewTable.AddCell(ctxt);


                for (i = 0; i < 1; i++)
                {
                    ctxt = new PdfPCell(new Phrase("", heading1));
                    ctxt.BorderWidth = 0;
                    ctxt.Colspan = 11;
                    ctxt.Rowspan = 2;
                    ctxt.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    viewTable.AddCell(ctxt);
                }

                // The second PDF column prints Part/Catalog No (grid column 6) when MIC is chosen,
                // and Code (column 2) otherwise.
                colname = chkShowMic.Checked ? "MIC/Part No" : "Code";

                // Counts the PDF columns: S#, code, name and unit, plus HSN when shown, plus each
                // visible column from 7 to 30 (checked on row 0), plus Rate and Value. For
                // example, HSN off with six visible columns gives 4 + 6 + 2 = 12.
                k = chkShowHsn.Checked ? 5 : 4;
                i = 7;
                while (i <= 30)
                {
                    // Visibility is read from row 0's cells, so the grid must already hold at
                    // least one row from a search.
                    if (g1.Rows[0].Cells[i].Visible) { k++; }
                    i=i+1;
                }

                k = k + 2;
                string[] arrayColname = new string[k];
                float[] widths = new float[k];
                //Define an array that will store the Width of the column accordingly
               
                arrayColname[0] = "S#";
                // Widths are relative weights that SetWidths scales to the full page width; the
                // item name gets the widest share at 6.
                widths[0] = 1.5f;
                j = 1;
                arrayColname[j] = colname;
                widths[j] = 2.5f;
                j = j + 1;
                if (chkShowHsn.Checked)
                {
                    arrayColname[j] = "HSN Code";
                    widths[j] = 2.5f;
                    j = j + 1;
                }
                // The name column's heading comes from grid column 4, so it carries the
                // productName caption from the registry.
                arrayColname[j] = g1.Columns[4].HeaderText;
                widths[j] = 6f;
                j += 1;
                arrayColname[j] = "Unit";
                widths[j] = 2.5f;
                j += 1;

                // Adds headings for the visible columns in the same order and with the same
                // visibility test used for k, so the arrays fill exactly. The last index written,
                // for Value, is k - 1.
                i=7;
                while (i <= 30)
                {
                    if (g1.Rows[0].Cells[i].Visible) { arrayColname[j]= (string)g1.Columns[i].HeaderText;
                        widths[j] = 2.2f;
                        j=j+1;}
                    i = i + 1;
                }

                arrayColname[j] = g1.Columns[rt].HeaderText;
                widths[j] = 2.2f;
                j = j + 1;
                arrayColname[j] = g1.Columns[va].HeaderText;
                widths[j] = 2.2f;

           
                PdfPTable table = new PdfPTable(k);

                table.WidthPercentage = 100;
                // SetWidths needs one width per table column, which holds because widths was sized
                // to k.
                table.SetWidths(widths);

                // Grey header cells, one for each column heading.
                j = 0;
                while (j < k)
                {
                    ctxt = new PdfPCell(new Phrase(arrayColname[j]));
                    ctxt.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    ctxt.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(ctxt);
                    j = j + 1;
                }

                // Marks the first row as a header so it is repeated at the top of every page.
                table.HeaderRows = 1;

                // Names and units are lowercased first because ToTitleCase leaves words that are
                // entirely upper case unchanged.
                TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;

                i = 0;
                // Stops before the last grid row, matching the search loop, and prints only rows
                // that have an itemId in column 1.
                while (i < g1.RowCount - 1)
                {
                    row = g1.Rows[i];

                    if (row.Cells[1].Value != null)
                    {
                        string cvalue;
                        ctxt = new PdfPCell(new Phrase((i + 1).ToString(), colorPrefixFont));
                        ctxt.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(ctxt);

                        // Column 6 or 2, following the same MIC choice used for the header.
                        ctxt = new PdfPCell(new Phrase(row.Cells[chkShowMic.Checked == true ? 6 : 2].Value.ToString(), colorPrefixFont));
                        ctxt.HorizontalAlignment = 0;
                        table.AddCell(ctxt);


                        if (chkShowHsn.Checked)
                        {
                            ctxt = new PdfPCell(new Phrase(row.Cells[hs].Value.ToString(), colorPrefixFont));
                            ctxt.HorizontalAlignment = 0;
                            table.AddCell(ctxt);
                        }

                        cvalue = textInfo.ToTitleCase(textInfo.ToLower(row.Cells[4].Value.ToString()));
                        ctxt = new PdfPCell(new Phrase(cvalue, colorPrefixFont));
                        ctxt.HorizontalAlignment = 0;
                        table.AddCell(ctxt);

                        cvalue = textInfo.ToTitleCase(textInfo.ToLower(row.Cells[5].Value.ToString()));
                        ctxt = new PdfPCell(new Phrase(cvalue, colorPrefixFont));
                        ctxt.HorizontalAlignment = 0;
                        table.AddCell(ctxt);

                        // Cells are added in the same order and under the same row-0 visibility
                        // test as the headings, so each value lands under its own heading.
                        j = 7;
                        while (j <= 30)
                        {
                            if (g1.Rows[0].Cells[j].Visible)
                            {
                                ctxt = new PdfPCell(new Phrase(row.Cells[j].Value.ToString(), colorPrefixFont));
                                ctxt.HorizontalAlignment = 2;
                                table.AddCell(ctxt);
                            }

                            j = j + 1;
                        }

                        // Rate and Value are copied as already formatted by the search.
                        ctxt = new PdfPCell(new Phrase(row.Cells[rt].Value.ToString(), colorPrefixFont));
                        ctxt.HorizontalAlignment = 2;
                        table.AddCell(ctxt);

                        ctxt = new PdfPCell(new Phrase(row.Cells[va].Value.ToString(), colorPrefixFont));
                        ctxt.HorizontalAlignment = 2;
                        table.AddCell(ctxt);

                    }

                    i = i + 1;
                }

                // The heading table goes in before the data table; closing the document finishes
                // writing and releases the file.
                doc.Add(viewTable);
                doc.Add(table);
                doc.Close();

                // Starts a process on the path of the new PDF to open it.
                Process p = new Process();
                ProcessStartInfo psi = new ProcessStartInfo(mediaprint + "ItemsTransactionReport.pdf");
                p.StartInfo = psi;
                p.Start();
            }
            catch (Exception exc)
            {
                // Known file errors are matched on the exception text: a file still open elsewhere
                // asks the user to close it, and a missing privilege or UnauthorizedAccess points
                // to changing the printing media drive. Any other error shows its message.
                if (exc.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (exc.ToString().Contains("required privilege") || exc.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(exc.Message.ToString());
            }


        }

        /// <summary>
        /// Hovering over the grid shows the click help label and hides the code help label.
        /// </summary>
        private void g1_MouseHover(object sender, EventArgs e)
        {
            lblClickHelp.Visible = true;
            lblCodeHelp.Visible = false;
        }
    }
}
