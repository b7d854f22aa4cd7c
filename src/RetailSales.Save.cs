/*
 * Saves a sale, wholesale sale or estimate entered on the form, then prints the bill or confirms
 * the save. The save first checks the bill date, reference format, customer, payment and each grid
 * row, and stops with a message on the first problem. It then reads settings and account ids
 * through cmdR outside any transaction. Finally, inside one transaction on cmdW, it writes the
 * source record, sales master, item lines, journal entries and counters. The source id returned by
 * add_edit_sources keys every later write, so that call must come first. btnPrintWin_Click sends
 * the bill to the Windows printer, either straight away or after an optional preview.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Management;

namespace School
{
    public partial class RetailSales : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs for the save button, and also when sender is another control. That choice changes
        /// only how newslNo is read before the transaction. Any early return leaves the database
        /// untouched, because the transaction only begins inside the retry loop.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            int i = 0, j = 0, bankCharges = 0, newslNo = 0, salAccId = 0;
            // sysTime holds the id returned by CModule.dateTimeId, and "0" there means the date
            // check failed. encBy carries the source id as text; it starts at "0" and is replaced
            // by the id that add_edit_sources returns. actCode stays "1" when payment is CASH, so
            // account 1 is the one used for cash throughout this method.
            string rqy = "0", rr = "0", igName = "", sysTime = CModule.dateTimeId(), encBy = "0", careOf = "0", autoPrint = "0", actCode = "1", cashActId = "0", salesId = "0", entryNoName = "0";
            string rc = "0";
            float quan = 0, amtinclos = 0, taxAmt = 0, discAmt = 0, rv = 0, curStock = 0;
            string[] stock; int itStock, finalAmt, tokenDevice = 0, accId = 0, batchId = 0;
            bool im = true;
            // The timer stays off while the save runs. It is turned back on only after a failed
            // attempt, and only when refreshPatientListPharmaMints is not "0".
            timer1.Enabled = false;
            TextInfo myTI = new CultureInfo("en-us", false).TextInfo; 
           if (sysTime.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
           // TimeSpan.Days counts whole days only, so a bill date on the same day as the system
           // date passes, whatever the time of day.
           if ((dtpSalesDate.Value - CModule.systemDate).Days != 0)
           {
               igName = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpSalesDate.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
               im = false;
               // Saving on a different date needs two Yes answers in a row. A No to either prompt
               // leaves im false, and the save stops below.
               if (MessageBox.Show(igName + "\nAre You Sure to Save?", "[Different Computer Date & Bill/Transaction Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
               {
                   if (MessageBox.Show(igName + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill/Transaction Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                   {
                       im = true;
                       // After both confirmations the final "Continue with Saving?" prompt is
                       // skipped, so the user is not asked a third time.
                       askB4SavingIm = false;
                   }
               }
           }
           if (!im)
           {
               MessageBox.Show("Not Saved.  If Financial Year Change Required, See Settings->School Settings", "[Different Computer Date & Bill/Transaction Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
           }
         
                try                                                // SAVING ENTRIES TO TABLE.
                {
                    // checkRefNoFormat returns "Y" when the reference is valid. Any other value is
                    // the error text shown to the user.
                    igName = CModule.checkRefNoFormat(txtEntryNo.Text.Trim());
                    if (!igName.Equals("Y"))
                    {
                        MessageBox.Show(igName, "[Reference No " + txtEntryNo.Text.Trim() + " is in Invalid FORMAT]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (cmbSalesTo.Text.Equals("") || cmbSalesTo.Text.Equals("-Select One-"))
                    {
                        MessageBox.Show("Customer/Buyer Details Missing..", "Check * Compulsory  Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // A new sale needs a typed number unless auto numbering is ticked. An edited
                    // sale always needs a number, because it is looked up by that number.
                    if ((!changes && (txtEntryNo.Text.Equals("")) && !chkAuto.Checked) || (changes && (txtEntryNo.Text.Equals(""))))
                    {
                        MessageBox.Show("Bill#/Invoice# Missing..", "Check * Compulsory Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Underpayment is allowed once confirmed. For example, a total of 500 with 300
                    // paid shows both amounts and continues on Yes. askB4SavingIm is cleared so
                    // the general confirmation is not asked again.
                    if (float.Parse(lblGrandTotal.Text) > float.Parse(txtCurrency.Text))
                    {                        
                        askB4SavingIm = false;
                        igName = "\n" + "Anyway Payable Amount is accounted into " + cmbFeeViaAc.Text + " A/c." + "  Continue??";
                        if (MessageBox.Show("Payable Amount: " + DbModule.gCurrency + " " + lblGrandTotal.Text + ",  Amount Paid: " + DbModule.gCurrency + " " + txtCurrency.Text + igName, "[No Full Payment!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }                       
                        
                    }
                    // Counts the filled rows: a row counts when its ic cell is non-empty and its
                    // it cell is longer than two characters. The last grid row is never examined.
                    // The later loops only visit rows 0 to j-1, so filled rows are assumed to sit
                    // together at the top of the grid.
                    for (i = 0; i < g1.RowCount - 1; i++)
                    {
                        DataGridViewRow gr = g1.Rows[i];
                        if (!(gr.Cells[ic].Value.ToString()).Equals("") && gr.Cells[it].Value.ToString().Length > 2)
                            j++;
                    }
                    mainPgbar.Value = 50;
                    for (i = 0; i < j; i++)
                    {
                        DataGridViewRow gr = g1.Rows[i];
           
                        if (!(gr.Cells[ic].Value.ToString()).Equals(""))
                        {
                            rqy = gr.Cells[qy].Value.ToString().Equals("") ? "0" : gr.Cells[qy].Value.ToString();
                            // Quantities in unit "W" are turned into retail units by the ruh
                            // factor. For example, 2 with a factor of 12 gives 24.
                            if (gr.Cells[utt].Value.ToString().Equals("W")) rqy = (float.Parse(rqy) * float.Parse(gr.Cells[ruh].Value.ToString())).ToString();
                            rr = gr.Cells[rt].Value.ToString().Equals("") ? "0" : gr.Cells[rt].Value.ToString();
                            // The stock cell holds "whole:loose" text. For example, "5:3" with a
                            // factor of 12 gives 5*12+3 = 63 retail units, and that total is
                            // compared with the requested quantity.
                            stock = gr.Cells[skh].Value.ToString().Split(':');
                            curStock = float.Parse(stock[0]) * float.Parse(gr.Cells[ruh].Value.ToString());    // STOCK AT RETAIL UNITS*CF
                            if (stock.Length > 1) curStock += float.Parse(stock[1]);
                            // A row fails if its quantity or rate is zero. It also fails if stock
                            // is below the quantity and saleOnNoStock is off. The message numbers
                            // rows from 1.
                            if (float.Parse(rqy) == 0 || float.Parse(rr) == 0 || (curStock < float.Parse(rqy) && !saleOnNoStock))
                            {
                                igName = " [Stock: " + gr.Cells[skh].Value.ToString() + " " + gr.Cells[puh].Value.ToString() + "]";
                                MessageBox.Show("Invalid Quantity/Rate/Stock at S#: " + ((int)i + 1).ToString() + igName);
                                return;
                            }
                            rc = gr.Cells[bh].Value.ToString().Equals("") ? "NA" : gr.Cells[bh].Value.ToString();
                            // Rows whose bhm cell is "Y" must carry a batch text in bh and a batch
                            // id in bih that is neither empty nor "0".
                            if (gr.Cells[bhm].Value.Equals("Y") && rc.Equals("NA"))
                            {
                                MessageBox.Show("Batch# Compulsory for the Item at S#:" + ((int)i + 1).ToString());
                                return;
                            }
                            if (gr.Cells[bhm].Value.Equals("Y"))
                            {
                                if (gr.Cells[bih].Value.Equals("") || gr.Cells[bih].Value.Equals("0"))
                                {
                                    MessageBox.Show("Invalid Batch# at S#:" + ((int)i + 1).ToString());
                                    return;
                                }
                            }
                        }
                    }
                    mainPgbar.Value = 100;

                    // j is zero when no row passed the filled-row test. The empty-cart message
                    // also goes to the main form's status strip.
                    if (j == 0)
                    {
                        MessageBox.Show("No Item in the Shopping Cart..", "[Empty Shopping Cart!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ((MainForm)ParentForm).statusStrip.Items[4].Text = "No Item in the Shopping Cart..";
                        return;
                    }
                    // Still true here only when neither the date check nor the partial-payment
                    // prompt has already asked the user to confirm.
                    if (askB4SavingIm)
                    {
                        igName = "Sales Amount accounted into " + cmbFeeViaAc.Text + " A/c";
                        if (MessageBox.Show("Continue with Saving?",igName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }                       
                    }
                    try
                    {
                        // For CASH, actCode stays "1". Any other payment account is looked up by
                        // name, with single quotes doubled so the name fits inside the SQL text.
                        if (!cmbFeeViaAc.Text.Equals("CASH"))
                            actCode = DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbFeeViaAc.Text.Replace("'", "''") + "'");
                        
                        // The parsed result is discarded, so this line only fails when the setting
                        // is not numeric. Any failure in this block is shown and stops the save.
                        int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='printContinously'"));
                        // Reads, in order, the discount account, the sales account and the
                        // bank-charges account ids. The journal entries below use them as credit
                        // or debit accounts. bankCharges must parse as an integer, or the save
                        // stops here.
                        cashActId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='cashDiscountAllowedId'");
                        salesId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='salesAccId'");
                        bankCharges = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='bankChargesCollectedId'"));
                 
                        if (sender == btnAdd)
                        {
                            // The stored procedure returns the highest serial for the bill date,
                            // and one more than that becomes newslNo.
                            cmdR.CommandText = "max_slNo_on_tranDate"; cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                            newslNo = int.Parse(cmdR.ExecuteScalar().ToString()) + 1; mainPgbar.Value = 100;
                        }
                        else newslNo = int.Parse(DbModule.getSingleFieldT("journal", "min(slNo)", "srcid=" + encBy));

                        // The customer text is looked up as an account. A salAccId of 0 is handled
                        // below as a cash customer, whose name is stored separately.
                        salAccId = int.Parse(DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbSalesTo.Text.Replace("'", "''") + "'"));
                        rc = txtCurrency.Text;
                        // float.Parse throws on empty or non-numeric text. That is shown and ends
                        // the save with nothing written.
                        if (salAccId < 2 && float.Parse(txtCurrency.Text) > float.Parse(lblGrandTotal.Text))
                        {
                            rc = lblGrandTotal.Text;
                        }
                        // On an edit, encBy is set to the existing source id, so the stock removal
                        // and the add_edit calls below work on the same record. Page type 3 looks
                        // the source up by the return entry number, and only when school is false.
                        if (changes)
                        {
                            if (salePageType != 3)
                            {
                                encBy = DbModule.getSingleFieldT("salesMaster", "srcId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'");
                                if (Tag.ToString().Contains("hosIntSales"))
                                {
                                    cmdR.CommandText = "get_crId_on_demand_typeId_refId"; cmdR.Parameters.Clear();
                                    cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = 8; cmdR.Parameters.Add("@pRefId", SqlDbType.Int).Value = encBy;
                                    cmdR.ExecuteScalar().ToString();
                                }
                            }
                            else if (!school)
                            {
                                encBy = DbModule.getSingleFieldT("salesMaster", "srcId", "entryNo='" + txtRetEntryNo.Text.Replace("'", "''") + "'");
                            }
                        }
                        // Before the transaction, each item row gets its extra name from the
                        // server, stored in the row's xnh cell. Rows are read until the first one
                        // that fails the filled-row test.
                        for (i = 0; i < g1.RowCount - 1; i++)
                        {
                            DataGridViewRow gr = g1.Rows[i];
                            if (gr.Cells[ic].Value.ToString().Equals("") || gr.Cells[it].Value.ToString().Length <= 3) break;
                            cmdR.CommandText = "get_XtraName_on_IgId_ItemId"; cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pIgId", SqlDbType.Int).Value = gr.Cells[igh].Value.ToString();
                            cmdR.Parameters.Add("@pItemId", SqlDbType.Int).Value = gr.Cells[ith].Value.ToString();
                            gr.Cells[xnh].Value = cmdR.ExecuteScalar(); mainPgbar.Value = 120;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        return;
                    }

                    // The item loop sets the bar to i*2+100. For example, 60 rows reach 218, which
                    // would exceed the first maximum of 200. The new maximum j*2+200 covers every
                    // row.
                    mainPgbar.Maximum = j * 2 + 200; mainPgbar.Visible = true;
                     // k counts attempts. The loop allows up to three tries, and each failed try
                     // is rolled back before the next.
                     int k = 1;
                     bool done = false;
                     // Journal serials for this save start at 0. Each extra journal entry below
                     // takes the next number.
                     newslNo = 0;

                    while (k <= 3 && !done)
                    {

                        // For a new auto-numbered bill, the counter name depends on Tag. Estimates
                        // use EstimateNo, tags without "Ws" use billNo, and wholesale uses
                        // BillNoWs unless rSaleWSaleInSameRefNo shares the retail counter. The
                        // number is fetched again on every attempt.
                        if (!changes && chkAuto.Checked)
                        {
                            if (Tag.ToString().Contains("Estimate"))
                                 entryNoName = "EstimateNo";
                             else if (!Tag.ToString().Contains("Ws"))
                                 entryNoName = "billNo";
                             else
                                 entryNoName = rSaleWSaleInSameRefNo ? "billNo" : "BillNoWs";

                             txtEntryNo.Text = DbModule.getEntryNo(entryNoName, DbModule.loginLocationId);

                             // An empty result stops the save before any transaction is opened, so
                             // there is nothing to roll back.
                             if (txtEntryNo.Text.Equals(""))
                             {
                                 MessageBox.Show("Bill Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                 return;
                             }
                   
                        }
                        // Every write below goes through cmdW in this transaction. Reads done
                        // earlier through cmdR are not part of it.
                        SqlTransaction thisTransaction = DbModule.con.BeginTransaction();
                        cmdW.Transaction = thisTransaction;
                        try
                        {
                            if (changes)
                            {
                                // On an edit, the stock effect of the old lines for this source is
                                // removed first. The lines re-added below then count only once.
                                cmdW.CommandText = "update_stock_on_sales_remove";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = encBy;
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.ExecuteNonQuery(); mainPgbar.Value = 25;
                            }
                            // A cash customer's name is shown in square brackets. Both forms are
                            // title-cased, so "WALK IN" becomes "[Walk In]".
                            igName = (salAccId == 0) ? "[" + myTI.ToTitleCase(myTI.ToLower(cmbSalesTo.Text)) + "]" : myTI.ToTitleCase(myTI.ToLower(cmbSalesTo.Text));
                            
                            cmdW.CommandText = "add_edit_sources";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = encBy;
                            cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "S/Bill#: " + txtEntryNo.Text.Trim();
                            cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = igName + " " + lblStatus.Text;
                            cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            // ExecuteScalar returns the source id. For a new sale this replaces
                            // "0", and every later write in this attempt uses it.
                            encBy = cmdW.ExecuteScalar().ToString(); mainPgbar.Value = 125;
                          
                            cmdW.CommandText = "add_edit_salesMaster";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = encBy;
                            cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            // The bill amount is read from the header text of column am in g2. An
                            // empty header sends 0.
                            cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = g2.Columns[am].HeaderText.Equals("") ? "0" : g2.Columns[am].HeaderText;
                            cmdW.Parameters.Add("@pSalesDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pEmployee", SqlDbType.VarChar).Value = ("-Select One-");
                            cmdW.Parameters.Add("@pWSale", SqlDbType.Char).Value = Tag.ToString().Contains("Ws") ? "Y" : "N";
                            cmdW.Parameters.Add("@pCustomerId", SqlDbType.SmallInt).Value = salAccId;
                            cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = txtLessRs.Text.Equals("") ? "0" : txtLessRs.Text;
                            cmdW.Parameters.Add("@pExpenses", SqlDbType.Float).Value = txtExpense.Text.Equals("") ? "0" : txtExpense.Text;
                            cmdW.Parameters.Add("@pRounded", SqlDbType.Float).Value = rounded;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pPmId", SqlDbType.SmallInt).Value = actCode;
                            cmdW.Parameters.Add("@pCarrierCo", SqlDbType.VarChar).Value = ("-Select One-");
                            // Estimates are saved with @pAccount 0 and every other sale with 1.
                            // @pWSale marks wholesale by the "Ws" text in Tag.
                            cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = Tag.ToString().Contains("Estimate") ? 0 : 1;
                            cmdW.Parameters.Add("@pcareOfId", SqlDbType.SmallInt).Value = careOf;
                            cmdW.Parameters.Add("@pCoCommissionRs", SqlDbType.Float).Value = 0;
                            cmdW.Parameters.Add("@pAst", SqlDbType.Float).Value = txtAst.Text.Equals("") ? "0" : txtAst.Text;
                            cmdW.Parameters.Add("@pSalesTime", SqlDbType.VarChar).Value = CModule.getNow(true);
                            cmdW.Parameters.Add("@pFittings", SqlDbType.Float).Value = ("0");
                            cmdW.Parameters.Add("@pEmailStatus", SqlDbType.Int).Value = tokenDevice;
                            cmdW.Parameters.Add("@pVehicleNo", SqlDbType.VarChar).Value = ("NA");
                            cmdW.Parameters.Add("@pEstimateNo", SqlDbType.VarChar).Value = (autoPrint);
                            cmdW.Parameters.Add("@pSemnameId", SqlDbType.SmallInt).Value = ("0");
                            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = sysTime;
                            cmdW.Parameters.Add("@pOrderNo", SqlDbType.VarChar).Value = txtRetEntryNo.Text.Equals("") ? "NA" : txtRetEntryNo.Text.Trim();
                            cmdW.Parameters.Add("@pDeliveryNo", SqlDbType.VarChar).Value = ("NA");
                            cmdW.Parameters.Add("@pReceived", SqlDbType.Float).Value = rc;
                            cmdW.Parameters.Add("@pDivisionId", SqlDbType.SmallInt).Value = ("0");
                       
                            cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = changes ? "N" : "Y";
                            cmdW.ExecuteNonQuery();
                          
                            mainPgbar.Value = 150;
                            // The parameters are added once and then filled by index for each row,
                            // so their order must match the indexes used in the loop. Index 9
                            // (location) and indexes 12 and 13 keep fixed values.
                            cmdW.CommandText = "add_salesSub_itemsBatchStock__itemsStock_stock";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = encBy;
                            cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                            cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                            cmdW.Parameters.Add("@pDiscountRs", SqlDbType.Float);
                            cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float);
                            cmdW.Parameters.Add("@pGift", SqlDbType.Float);
                            cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pbag", SqlDbType.Float).Value = 0;
                            cmdW.Parameters.Add("@pStockA", SqlDbType.Int).Value = 0;
                            cmdW.Parameters.Add("@pUtt", SqlDbType.Char, 1);
                            cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float);
                            
                            for (i = 0; i < j; i++)
                            {
                                DataGridViewRow gr = g1.Rows[i];
                                mainPgbar.Value = i * 2 + 100;
                                // The fr column feeds @pGift, dc feeds @pDiscountRs and tx feeds
                                // @pTaxRs. Empty cells become 0 before parsing.
                                igName = gr.Cells[fr].Value.ToString().Equals("") ? "0" : gr.Cells[fr].Value.ToString();
                                taxAmt = float.Parse(igName); igName = gr.Cells[dc].Value.ToString().Equals("") ? "0" : gr.Cells[dc].Value.ToString();
                                discAmt = float.Parse(igName);
                                igName = gr.Cells[tx].Value.ToString().Equals("") ? "0" : gr.Cells[tx].Value.ToString();
                                rv = float.Parse(igName);
                                igName = gr.Cells[suh].Value.ToString().Equals("") ? "0" : gr.Cells[suh].Value.ToString();
                                accId = int.Parse(igName);
                                igName = gr.Cells[bih].Value.ToString().Equals("") ? "0" : gr.Cells[bih].Value.ToString();
                                batchId = int.Parse(igName);
                                itStock = int.Parse(gr.Cells[ith].Value.ToString());  //itemId
                                finalAmt = int.Parse(gr.Cells[igh].Value.ToString()); // igId
                                amtinclos = float.Parse(gr.Cells[rt].Value.ToString()); //rate
                                // Rows in unit "R" send the quantity as typed. Any other unit
                                // multiplies it by the ruh factor, so the line records retail
                                // units; for example, 3 with a factor of 10 sends 30.
                                if (gr.Cells[utt].Value.ToString().Equals("R"))
                                    quan = float.Parse(gr.Cells[qy].Value.ToString()); // quantity
                                else quan = float.Parse(gr.Cells[qy].Value.ToString()) * float.Parse(gr.Cells[ruh].Value.ToString());
                                
                                cmdW.Parameters[1].Value = itStock;
                                cmdW.Parameters[2].Value = finalAmt;
                                cmdW.Parameters[3].Value = quan;
                                cmdW.Parameters[4].Value = amtinclos;
                                cmdW.Parameters[5].Value = discAmt;
                                cmdW.Parameters[6].Value = rv;
                                cmdW.Parameters[7].Value = taxAmt;
                                // Line numbers start at 1 and follow grid order.
                                cmdW.Parameters[8].Value = (i + 1).ToString();
                                cmdW.Parameters[10].Value = accId;
                                cmdW.Parameters[11].Value = batchId;
                                cmdW.Parameters[14].Value = gr.Cells[utt].Value.ToString();
                                cmdW.Parameters[15].Value = gr.Cells[txh].Value.ToString().Equals("") ? "0" : gr.Cells[txh].Value.ToString();
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 180;
                            }
                            // Each journal entry reuses these parameters by index: 1 is the debit
                            // account, 2 the credit account, 4 the amount and 5 the serial.
                            cmdW.CommandText = "add_edit_journal";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                            cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = encBy;
                            cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                            cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                            cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int).Value = salAccId;
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = sysTime;
                            // The sales entry debits account 1 (cash) and credits the sales
                            // account. Its amount is the g2 header amount plus txtAst. For
                            // example, 1000 plus 50 posts 1050. Empty or non-numeric text throws
                            // here, and the attempt is rolled back.
                            cmdW.Parameters[4].Value = float.Parse(g2.Columns[am].HeaderText) + float.Parse(txtAst.Text);
                            cmdW.Parameters[1].Value = 1;
                            cmdW.Parameters[2].Value = salesId; // SALES A/c
                           
                            cmdW.Parameters[5].Value = newslNo;
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 120;

                            // Expenses debit account 1 and credit the bank-charges account. Each
                            // extra entry advances newslNo, so the serials run 0, 1, 2 and so on.
                            if (float.Parse(txtExpense.Text) > 0)                 //   if there are EXPENSES
                            {
                                cmdW.Parameters[4].Value = txtExpense.Text;
                                cmdW.Parameters[1].Value = 1;
                                cmdW.Parameters[2].Value = bankCharges;
                              
                                cmdW.Parameters[5].Value = newslNo = newslNo + 1;
                                cmdW.ExecuteNonQuery();
                            }

                            // A discount reverses the direction: it debits the discount account
                            // and credits account 1.
                            if (float.Parse(txtLessRs.Text) > 0)                 //   if there is DISCOUNT rs
                            {
                                cmdW.Parameters[1].Value = cashActId;
                                cmdW.Parameters[2].Value = 1;
                                cmdW.Parameters[4].Value = txtLessRs.Text;
                                cmdW.Parameters[5].Value = newslNo = newslNo + 1;
                                cmdW.ExecuteNonQuery();
                            }
                            // For non-cash payment, the amount paid moves from account 1 to the
                            // chosen payment account.
                            if (!actCode.Equals("1"))       
                            {
                                cmdW.Parameters[1].Value = actCode;
                                cmdW.Parameters[2].Value = 1; 
                                cmdW.Parameters[4].Value = txtCurrency.Text;
                                cmdW.Parameters[5].Value = newslNo = newslNo + 1;
                                cmdW.ExecuteNonQuery();
                            }
                           
                            // Only a new sale advances the stored counter, and it stores the
                            // number the bill was saved with. An edit keeps its old number.
                            if (!changes)
                            {
                                cmdW.CommandText = "update_entryNo_on_locationId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = entryNoName;
                                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                           
                                cmdW.ExecuteNonQuery();
                            }
                            // Customers with no account (salAccId 0) have their name saved against
                            // the source, with @pAdd following the same new-or-edit rule as the
                            // sales master.
                            if (salAccId == 0)
                            {
                                cmdW.CommandText = "add_edit_cashNames";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = encBy;
                                cmdW.Parameters.Add("@pfName", SqlDbType.VarChar).Value =myTI.ToTitleCase(myTI.ToLower(cmbSalesTo.Text));
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = changes ? "N" : "Y"; 
                                cmdW.ExecuteNonQuery();
                            }
                            
                            // The show-kit checkbox state is stored as "1" or "0" under the
                            // shotKitAuto entry each time a sale is saved.
                            cmdW.CommandText = "update_entryValue";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "shotKitAuto";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = (chkShowKit.Checked ? "1" : "0");
                            cmdW.ExecuteNonQuery();
                      
                            btnAdd.Text = "OK"; btnRemove.Enabled = false; btnCancel.Enabled = false;
                            // done is set only after every write has run, so any exception above
                            // leaves it false and the attempt rolls back.
                            done = true;
                          
                        }
                        catch (Exception ex)
                        {
                            done = false;
                            // The exception text decides the message. "duplicate_BillNo" and "UQ"
                            // are both reported as a duplicate bill number, and anything else
                            // shows the raw message.
                            if (ex.ToString().Contains("duplicate_BillNo"))
                            {
                                MessageBox.Show("Duplicate Bill No","Bill#: "+txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (ex.ToString().Contains("UQ")) 
                            {
                                igName = "Duplicate Bill#: " + txtEntryNo.Text.Trim() + "\n [To Change this Sequence, Refer to Help->Training 1]";
                                MessageBox.Show(igName, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else MessageBox.Show(ex.Message.ToString());
                        }
                        if (done)
                        {
                            // The commit comes before printing, so a printing problem cannot undo
                            // the saved sale.
                            thisTransaction.Commit();
                            mainPgbar.Visible = false;
                            if (chkPrint.Checked)
                            {
                                // With auto-print ticked, the first visible print button wins:
                                // DOS, then Windows, then PDF. Each handler gets this method's
                                // sender.
                                if (btnDosPrint.Visible)
                                    btnPrintDos_Click(sender, e);
                                else if (btnWinPrint.Visible)
                                    btnPrintWin_Click(sender, e);
                                else
                                    btnPrintPdf_Click(sender, e);
                            }
                            else
                            {
                                MessageBox.Show("OK..");
                                
                            }
                       
                            // Clears the form for the next bill and leaves the retry loop.
                            clearControls(true, true, true, true, true); break;
                        }
                        else
                        {
                            // The failed attempt is rolled back and k is increased. The loop then
                            // tries again until k passes 3.
                            thisTransaction.Rollback(); k++; 
                            mainPgbar.Visible = false;
                            if (k == 3) MessageBox.Show("Error occured, Try again Later", "Bill#: " + txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (!refreshPatientListPharmaMints.Equals("0"))
                                timer1.Enabled = true;
                        }
                    }
                                                    
                }
                catch (Exception) { }
            
            // Reached after the retry loop ends or an exception is swallowed. Early returns above
            // skip this line.
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Prints only when a billing printer is set in the registry table; "-Select One-" means
        /// none and nothing happens. Preview is offered only when the user clicks this button with
        /// auto-print unticked. Calls from the save path print straight away. Exceptions whose text
        /// contains "printer" get a setup message, and any other exception shows its own message.
        /// </summary>
        private void btnPrintWin_Click(object sender, EventArgs e)
        {
            try
            {
                string atp = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='billingPrinter'");
                if (!atp.Equals("-Select One-"))
                {
                    if (sender == btnWinPrint && !chkPrint.Checked)
                    {
                        if (MessageBox.Show("Print Preview?", "Bill#: " + txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            printPreviewDialog.Document = winPrint;
                            printPreviewDialog.ShowDialog(); 
                        }
                        else
                        {

                            winPrint.Print();
                        }
                    }
                    else
                    {

                        winPrint.Print();
                    }
                   
                }
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("printer"))
                    MessageBox.Show("Printer not Installed/Printer Name not Correctly Selected in Printer Settings Page..", "[Printer Error]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
