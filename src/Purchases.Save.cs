/*
 * Saves a purchase invoice from the item grid into the database, either as a new entry or, when
 * the edit button raised the click, as a replacement for the stored one. The handler first checks
 * the bill date, the header fields and each filled grid row. It then reads account ids, the
 * starting journal serial and any missing batch ids, outside any transaction. All writes then run
 * on cmdW inside one SqlTransaction, which is rolled back on any error: stock removal on edit, the
 * source record, the purchase master, one stock line per row and the journal entries. The close
 * handler restores the main window's caption and status text before closing the form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Drawing;

namespace School
{
    public partial class Purchases : Form
    {
        /// <summary>
        /// Bill date picker. Its value is compared with CModule.systemDate and is sent as the date
        /// of the source, the purchase master and the journal serial lookup.
        /// </summary>
        private DateTimePicker dtpPurDate;

        /// <summary>
        /// Handles both btnAdd and btnEdit, and the sender decides between a new entry and
        /// replacing a stored one. Every check returns before any write, and all writes share one
        /// transaction.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

            int k = 0, itemid = 0, igId = 0;
            float imAmount = 0, prl = 0, giftQuantity = 0, discRs = 0, baseQuantity = 0, taxV = 0, netCharges = 0;
            int supplierAccId = 0, itemSlNo = 0, journalSlNo = 0, srcId = 0, rowCount = 0;
            // cashAccId "1" is the credit side for local unloading and for payments. The account
            // ids stay strings because they are read back as text and compared with "0".
            string purchaseAccId = "0", loadUnloadAccId = "0", discountRcvdAccId = "0", qty = "0", prate = "0", tim = "",
                batchNo = "0", makerId = "0",
                freightAccId = "", cashAccId = "1", dateId = CModule.dateTimeId(),
                ruRatio = "0", batchId = "0";
            string[] expiryParts = null;
            DateTime expiryDate = System.DateTime.Now;
            float mrp = 0, exciseDuty = 0, discountPercent = 0, rate = 0;
            DataGridViewRow r;

            string imTaxAmount = "0";
            float avgPamt = 0, share = 0;

            // Used to title-case the supplier name before it is stored as the source's second
            // entry text. The fixed culture gives the same casing whatever the machine's settings.
            TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
            bool dateConfirmed = true;

            // A "0" from dateTimeId means no date id could be built. The same dateId is later stored
            // as @pLmyDateId, so saving stops here.
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }

            // TimeSpan.Days counts only whole days, so a gap under 24 hours counts as the same
            // day. A real difference needs two Yes answers. Two Yes answers also turn off the
            // later "Continue with Saving?" prompt.
            if ((dtpPurDate.Value - CModule.systemDate).Days != 0)
            {
                tim = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpPurDate.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                dateConfirmed = false;
                if (MessageBox.Show(tim + "\nAre You Sure to Save?", "[Different Computer Date & Bill/Transaction Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show(tim + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill/Transaction Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        dateConfirmed = true; askB4SavingIm = false;
                    }
                }
            }
            if (!dateConfirmed)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Settings->School Settings", "[Different Computer Date & Bill/Transaction Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The tx column's header text holds a numeric tax total for the rows. Tax may be
            // entered per item or as one total in txtTaxRs, but not both, or it would be counted
            // twice in imAmount.
            if ((float.Parse(g2.Columns[tx].HeaderText) > 0) && float.Parse(txtTaxRs.Text) > 0)
            {
                MessageBox.Show("Tax Amount of Indvidual Items && Total Tax not Required..[\nSolution: Remove Total Tax]", "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // With Auto ticked, the entry number is generated later, so only a manual entry needs
            // a typed number. The placeholder text "-Select One-" counts as no supplier.
            if ((!chkAuto.Checked && txtEntryNo.Text.Equals("")) || cmbSupplier.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Inv#/Ref#/Supplier Name is Missing..", "Check * Compulsory Entries..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            k = 0;
            // rowCount counts rows from the top and stops at the first row whose item code is null
            // or empty, or whose item text is three characters or shorter. Rows below that row are
            // ignored by every later loop.
            for (; k < g1.Rows.Count; ++k)
            {
                r = g1.Rows[k];
                if ((r.Cells[ic].Value == null) || (r.Cells[ic].Value.ToString().Equals("")) || (r.Cells[it].Value.ToString().Length <= 3)) { break; }
                rowCount++;
            }

            k = 0;
            for (; k < rowCount; ++k)
            {
                r = g1.Rows[k];               
                if (!r.Cells[ic].Value.ToString().Equals(""))
                {
                    qty = r.Cells[qy].Value.ToString().Equals("") ? "0" : r.Cells[qy].Value.ToString();
                    prate = r.Cells[rt].Value.ToString().Equals("") ? "0" : r.Cells[rt].Value.ToString();

                    // A zero rate is refused only when the form's Tag is "purchase" (before the
                    // ":ctId" of the menu's "purchase:1"). Other uses of this form accept free
                    // items, but never a zero quantity.
                    if ((float.Parse(qty) == 0) || ((float.Parse(prate) == 0) && (this.Tag.ToString().Split(':')[0].Equals("purchase"))))
                    {
                        MessageBox.Show("Invalid Quantity/Rate at S#" + (k + 1).ToString()); return;
                    }
                    // An empty batch cell becomes "NA". A bhm cell of "Y" marks an item that must
                    // have a real batch number.
                    batchNo = r.Cells[bh].Value.ToString().Equals("") ? "NA" : r.Cells[bh].Value.ToString();

                    if (r.Cells[bhm].Value.ToString().Equals("Y") && batchNo.Equals("NA"))
                    {
                        //compulsory accept batch no for the selected item
                        MessageBox.Show("Batch# Compulsory for the Item at S#:" + (k + 1).ToString()); return;
                    }
                    // "00/00" is the empty expiry value, and any row with a batch number must
                    // carry a real month/year.
                    if ((!batchNo.Equals("NA")) && r.Cells[ey].Value.ToString().Equals("00/00"))
                    {
                        MessageBox.Show("Invalid Expiry Date at S#" + (k + 1).ToString()); return;
                    }
                }
            }

            // For the CASH supplier, the paid amount must cover the grand total, so no balance is
            // left owing to that account.
            if (cmbSupplier.Text.Equals("CASH") && float.Parse(txtPaid.Text) < float.Parse(lblGrandTotal.Text))
            {
                MessageBox.Show("For Cash Purchases Inv Amount must be typed under [Amount Paid]", "Cash Purchase!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (rowCount == 0)
            {
                tim = "No Item in the Purchase Cart..";
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = tim;
                MessageBox.Show(tim, "Empty Cart!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (askB4SavingIm)
            {
                if (MessageBox.Show("Continue with Saving?", "Purchases", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
            }
            // The bar's maximum grows with the row count, because the loops below set values such
            // as k * 2 + 10.
            mainPgbar.Maximum = rowCount * 5 + 200; mainPgbar.Visible = true;

            // Lookups run before the transaction. On failure the handler hides the bar, shows the
            // message and returns before any database write, though batch ids already fetched stay
            // in the grid cells.
            try
            {
                // The supplier account is found by its exact name, with single quotes doubled for
                // the SQL literal.
                supplierAccId = int.Parse(DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbSupplier.Text.Replace("'", "''") + "'"));

                // On edit, srcId is the existing source id of this entry number. It is used to
                // remove the old stock and to reuse the old journal serial.
                if (sender == btnEdit) { srcId = int.Parse(DbModule.getSingleFieldT("purchaseMaster", "srcId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'")); }

                //Generate Inv No
                if (sender == btnAdd && chkAuto.Checked)
                {
                    // The number is only read here. The stored counter is advanced inside the
                    // transaction near the end, so a save that fails does not advance it.
                    txtEntryNo.Text = DbModule.getEntryNo("purInvoiceNO", DbModule.loginLocationId);
                    if (txtEntryNo.Text.Equals(""))
                    {
                        MessageBox.Show("Inv Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                //GET Ids
                purchaseAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='purchaseAccId'");
                loadUnloadAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='loadUnloadPaidId'");
                discountRcvdAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='discountRcvdId'");
                freightAccId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='freightPaidAcId'");

                if (sender == btnAdd)
                {
                    //Get Server Date for computing SNo
                    cmdR.CommandText = "max_slNo_on_tranDate";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpPurDate.Value.ToLongDateString();
                    // Each journal entry below increments journalSlNo before use. With a stored
                    // maximum of 40, this sets 41 and the first entry gets 42.
                    journalSlNo = int.Parse(cmdR.ExecuteScalar().ToString()) + 1;
                    mainPgbar.Value = 90;
                }
                else { journalSlNo = int.Parse(DbModule.getSingleFieldT("journal", "min(slNo)", "srcid=" + srcId)); }

                // The purchases account is always required. The discount, freight and unloading
                // accounts are required only when their amount is above zero.
                if (purchaseAccId.Equals("0")) { MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Purchases A/c", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                if (discountRcvdAccId.Equals("0") && float.Parse(txtLessRs.Text) > 0) { MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Discount Received A/c", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                if (freightAccId.Equals("0") && float.Parse(txtExp2Party.Text) > 0) { MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Freight Paid A/c", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                if (loadUnloadAccId.Equals("0") && float.Parse(txtExp2LocaL.Text) > 0) { MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Load/Unload A/c", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                //Get BatchIds FOR: BatchNos
                cmdR.CommandText = "get_batchId_on_batchNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdR.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdR.Parameters.Add("@pBatchNo", SqlDbType.VarChar, 20);
                k = 0;
                for (; k < rowCount; ++k)
                {
                    r = g1.Rows[k];
                    mainPgbar.Value = k * 2 + 2;
                    // A row with no batch id (empty or "0") gets one from get_batchId_on_batchNo,
                    // keyed by item, item group, login location and batch number ("NA" when
                    // blank). The result is written back into the bih cell so the stock loop can
                    // read it.
                    if (r.Cells[bih].Value.ToString().Equals("") || r.Cells[bih].Value.ToString().Equals("0"))
                    {
                        cmdR.Parameters[0].Value = r.Cells[ith].Value.ToString().Equals("") ? "0" : r.Cells[ith].Value.ToString();
                        cmdR.Parameters[1].Value = r.Cells[igh].Value.ToString().Equals("") ? "0" : r.Cells[igh].Value.ToString();
                        cmdR.Parameters[3].Value = r.Cells[bh].Value.ToString().Equals("") ? "NA" : r.Cells[bh].Value.ToString().Trim();
                        r.Cells[bih].Value = cmdR.ExecuteScalar().ToString(); //OUT Batch Id                    
                    }
                }
                mainPgbar.Value = 100;
            }
            catch (Exception ex0) { mainPgbar.Visible = false; MessageBox.Show(ex0.Message); return; }
            // The transaction runs on the shared connection and only cmdW is enlisted. From here
            // on, every write goes through cmdW, so the writes commit or roll back together.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                if (sender == btnEdit)
                {
                    // On edit, the stock that the old entry added under its srcId is removed
                    // first, and then the rows are written again as new.
                    cmdW.CommandText = "update_stock_on_purchase_remove";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 100;
                }
                //Add SourceMaster
                cmdW.CommandText = "add_edit_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Pur Inv#:" + txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = myTI.ToTitleCase(cmbSupplier.Text.ToLower());
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpPurDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                // add_edit_sources returns the source id. On add it goes in as 0 and the new id
                // comes back, and every later write uses this value.
                srcId = int.Parse(cmdW.ExecuteScalar().ToString());
                mainPgbar.Value = 100;
                // Invoice amount = amount column header total + total tax + txtAst. Example: 1000
                // + 50 + 10 = 1060. It is stored in the master, is the base for each row's share
                // of charges, and is the main journal amount.
                imAmount = float.Parse(g2.Columns[am].HeaderText) + float.Parse(txtTaxRs.Text) + float.Parse(txtAst.Text);
                cmdW.CommandText = "add_edit_purchaseMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = imAmount;
                cmdW.Parameters.Add("@pPurchaseDate", SqlDbType.SmallDateTime).Value = dtpPurDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = supplierAccId;
                cmdW.Parameters.Add("@pInterState", SqlDbType.Char, 1).Value = chkInterState.Checked ? "Y" : "N";
                // Empty text boxes are sent as "0", and SqlClient converts the text to the Float
                // parameter.
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = txtLessRs.Text.Equals("") ? "0" : txtLessRs.Text;
                cmdW.Parameters.Add("@pExpenses", SqlDbType.Float).Value = txtExp2Party.Text.Equals("") ? "0" : txtExp2Party.Text;
                cmdW.Parameters.Add("@pPaid", SqlDbType.Float).Value = txtPaid.Text.Equals("") ? "0" : txtPaid.Text;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                // The payment mode is always sent as "CASH", whatever the supplier.
                cmdW.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = "CASH";
                cmdW.Parameters.Add("@pAst", SqlDbType.Float).Value = txtAst.Text.Equals("") ? "0" : txtAst.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                cmdW.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;
                cmdW.Parameters.Add("@pTaxesAsSum", SqlDbType.Float).Value = txtTaxRs.Text.Equals("") ? "0" : txtTaxRs.Text;
                cmdW.Parameters.Add("@pReceivedByEmpNo", SqlDbType.VarChar).Value = cmbEmpNo.Text;
                cmdW.Parameters.Add("@pExpenses2", SqlDbType.Float).Value = txtExp2LocaL.Text.Equals("") ? "0" : txtExp2LocaL.Text;
                // "Y" only when btnAdd raised the click, "N" for an edit.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAdd ? "Y" : "N";
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100;
                //Add Purchase Items
                netCharges = float.Parse(txtExp2Party.Text) + float.Parse(txtExp2LocaL.Text) - float.Parse(txtLessRs.Text);
                // The parameters are added once, and the loop sets them by position (0 item, 1
                // group, 3 quantity, 4 batch id, and so on). Any change to the Add order must
                // change those index numbers too.
                cmdW.CommandText = "add_purchasesub_add_edit_itemsBatchStock_edit_itemstock";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pExpiryDate", SqlDbType.SmallDateTime);
                // Index 7 (@pMrp), 9 (@pDiscountR) and 22 (@pSpw1) keep the zero set here. The
                // other zero defaults are overwritten in the loop.
                cmdW.Parameters.Add("@pMrp", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pMakerId", SqlDbType.Int);
                cmdW.Parameters.Add("@pDiscountR", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pDiscountW", SqlDbType.Float);
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                cmdW.Parameters.Add("@pDiscountRs", SqlDbType.Float);
                cmdW.Parameters.Add("@pGift", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float);
                cmdW.Parameters.Add("@pExciseDutyRs", SqlDbType.Float);
                cmdW.Parameters.Add("@pRuRatio", SqlDbType.Int);
                cmdW.Parameters.Add("@pSp1", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float);
                cmdW.Parameters.Add("@pMwp", SqlDbType.Float);
                cmdW.Parameters.Add("@pSpw1", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pPrA", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pPrLc", SqlDbType.Float).Value = 0;
                k = 0;
                for (; k < rowCount; ++k)
                {
                    r = g1.Rows[k];
                    mainPgbar.Value = k * 2 + 10;
                    // Line numbers run from 1 in grid order.
                    itemSlNo++;
                    giftQuantity = float.Parse(r.Cells[fr].Value.ToString().Equals("") ? "0" : r.Cells[fr].Value.ToString());
                    discRs = float.Parse(r.Cells[dc].Value.ToString().Equals("") ? "0" : r.Cells[dc].Value.ToString());
                    taxV = float.Parse(r.Cells[tx].Value.ToString().Equals("") ? "0" : r.Cells[tx].Value.ToString());
                    mrp = float.Parse(r.Cells[mp].Value.ToString().Equals("") ? "0" : r.Cells[mp].Value.ToString());

                    discountPercent = float.Parse(r.Cells[dr].Value.ToString().Equals("") ? "0" : r.Cells[dr].Value.ToString());
                    rate = float.Parse(r.Cells[rt].Value.ToString().Equals("") ? "0" : r.Cells[rt].Value.ToString());

                    // Item and group ids have no default, so an empty cell throws here and the
                    // whole save rolls back.
                    itemid = int.Parse(r.Cells[ith].Value.ToString());
                    igId = int.Parse(r.Cells[igh].Value.ToString());

                    ruRatio = r.Cells[ruh].Value.ToString().Equals("") ? "1" : r.Cells[ruh].Value.ToString();
                    qty = r.Cells[qy].Value.ToString().Equals("") ? "0" : r.Cells[qy].Value.ToString();
                    // Quantity is converted to base units with the row's unit ratio, which
                    // defaults to 1. Example: 3 boxes × 12 = 36. The gift quantity (giftQuantity) is
                    // scaled the same way.
                    baseQuantity = float.Parse(r.Cells[qy].Value.ToString()) * float.Parse(ruRatio);
                    imTaxAmount = r.Cells[am].Value.ToString().Equals("") ? "0" : r.Cells[am].Value.ToString();
                    giftQuantity *= float.Parse(ruRatio);
                    // Per-unit cost = row amount / entered quantity, plus the row's share of the
                    // net charges. Example: a row of 200 out of 1060 has share ≈ 18.87, so 40 ×
                    // 18.87 / 100 ≈ 7.55 spread over quantity 4 gives 50 + 1.89 ≈ 51.89. The share
                    // is added only when the net charges are positive.
                    avgPamt = float.Parse(imTaxAmount) / float.Parse(qty);
                    if (netCharges > 0)
                    {
                        share = float.Parse(imTaxAmount) * 100 / imAmount;
                        avgPamt += netCharges * share / 100 / float.Parse(qty);
                    }

                    // Batch id as filled in by the lookup before the transaction.
                    batchId = r.Cells[bih].Value.ToString().Equals("") ? "0" : r.Cells[bih].Value.ToString(); //Batch Id

                    // A missing maker id defaults to "1".
                    makerId = r.Cells[mfh].Value.ToString().Equals("") ? "1" : r.Cells[mfh].Value.ToString();

                    batchNo = r.Cells[bh].Value.ToString().Equals("") ? "NA" : r.Cells[bh].Value.ToString();
                    // Expiry is stored as "MM/YY". "00/00", or a row with no batch, uses "01/31".
                    // The date text is built as "28/MM/20YY" and parsed with the current culture,
                    // so a day-first short date format is needed.
                    tim = r.Cells[ey].Value.ToString().Equals("00/00") || batchNo.Equals("NA") ? "01/31" : r.Cells[ey].Value.ToString();
                    expiryParts = tim.Split('/');
                    tim = "28/" + expiryParts[0] + "/20" + expiryParts[1];
                    expiryDate = System.DateTime.Parse(tim);
                    // Moves day 28 to the month's last day: +3 for 31-day months, +2 for 30-day
                    // months, and +1 in a leap February. Example: "04/26" gives 28 Apr 2026, then
                    // 30 Apr 2026. "01/31" gives 31 Jan 2031.
                    switch (expiryDate.Month)
                    {
                        case 1:
                        case 3:
                        case 5:
                        case 7:
                        case 8:
                        case 10:
                        case 12:
                            expiryDate = expiryDate.AddDays(3); break;
                        case 2:
                            expiryDate = expiryDate.AddDays(DateTime.IsLeapYear(expiryDate.Year) ? 1 : 0); break;
                        case 4:
                        case 6:
                        case 9:
                        case 11:
                            expiryDate = expiryDate.AddDays(2); break;
                    }
                    cmdW.Parameters[0].Value = itemid;
                    cmdW.Parameters[1].Value = igId;
                    // Quantity and gift quantity go in base units, while @pRuRatio keeps the ratio
                    // used for the conversion.
                    cmdW.Parameters[3].Value = baseQuantity;
                    cmdW.Parameters[4].Value = batchId;
                    cmdW.Parameters[5].Value = batchNo;
                    cmdW.Parameters[6].Value = expiryDate.ToLongDateString();
                    cmdW.Parameters[8].Value = makerId;
                    cmdW.Parameters[10].Value = discountPercent;
                    cmdW.Parameters[12].Value = rate;
                    cmdW.Parameters[13].Value = discRs;
                    cmdW.Parameters[14].Value = giftQuantity;
                    cmdW.Parameters[15].Value = itemSlNo;
                    cmdW.Parameters[16].Value = taxV;
                    // exciseDuty and prl keep their starting value of zero.
                    cmdW.Parameters[17].Value = exciseDuty;
                    cmdW.Parameters[18].Value = ruRatio;
                    cmdW.Parameters[19].Value = prl;
                    // The tax rate comes from the txh cell, with "0" when it is blank.
                    cmdW.Parameters[20].Value = r.Cells[txh].Value.ToString().Equals("") ? "0" : r.Cells[txh].Value.ToString();
                    // The row's mrp goes to @pMwp. @pPrA receives the rate and @pPrLc the per-unit
                    // cost including charges.
                    cmdW.Parameters[21].Value = mrp;
                    cmdW.Parameters[23].Value = rate;
                    cmdW.Parameters[24].Value = avgPamt;
                    
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 120;
                }
                // Journal parameters by index: 1 debit, 2 credit, 4 amount, 5 serial, 8 other
                // account. The same set is reused for each entry below, and index 8 is set once to
                // the supplier, so it stays the supplier for every entry.
                cmdW.CommandText = "add_edit_journal";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = ctId;
                cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                // Recomputed with the same formula as the master amount, from the same header and
                // text box values.
                imAmount = float.Parse(g2.Columns[am].HeaderText) + float.Parse(txtTaxRs.Text) + float.Parse(txtAst.Text);                
                // Main entry: debit purchases and credit the supplier with the invoice amount.
                cmdW.Parameters[1].Value = purchaseAccId;
                cmdW.Parameters[2].Value = supplierAccId;
                cmdW.Parameters[4].Value = imAmount;
                journalSlNo++;
                cmdW.Parameters[5].Value = journalSlNo;
                cmdW.Parameters[8].Value = supplierAccId;
                cmdW.ExecuteNonQuery();
                // Freight debits the freight account and credits the supplier, adding to what the
                // supplier is owed.
                if (float.Parse(txtExp2Party.Text) > 0)
                {
                    //atomFreight
                    cmdW.Parameters[1].Value = freightAccId;	        //chargeAcc Taxes/duties/Frieghts paid
                    cmdW.Parameters[2].Value = supplierAccId;	        //supplier
                    cmdW.Parameters[4].Value = txtExp2Party.Text;
                    journalSlNo++;
                    cmdW.Parameters[5].Value = journalSlNo;
                    cmdW.ExecuteNonQuery();
                }
                // Unloading is credited to account cashAccId ("1") rather than the supplier, because it
                // is paid locally.
                if (float.Parse(txtExp2LocaL.Text) > 0)
                {
                    // Unloading debits the load/unload account and credits cashAccId, the same
                    // credit account as a payment.
                    cmdW.Parameters[1].Value = loadUnloadAccId;  //HEAD:loadUnloadAccId (Unload Paid)
                    cmdW.Parameters[2].Value = cashAccId;
                    cmdW.Parameters[4].Value = txtExp2LocaL.Text;
                    journalSlNo++;
                    cmdW.Parameters[5].Value = journalSlNo;
                    cmdW.ExecuteNonQuery();
                }
                //atomDisc
                if (float.Parse(txtLessRs.Text) > 0)
                {	//Supplier
                    cmdW.Parameters[1].Value = supplierAccId;
                    cmdW.Parameters[2].Value = discountRcvdAccId;	//HEAD:discountRcvdAccId (Disc Rcvd)
                    cmdW.Parameters[4].Value = txtLessRs.Text;
                    journalSlNo++;
                    cmdW.Parameters[5].Value = journalSlNo;
                    cmdW.ExecuteNonQuery();
                }
                //atomPaid
                if (supplierAccId > 1)
                {
                    if (float.Parse(txtPaid.Text) > 0)
                    {
                        cmdW.Parameters[1].Value = supplierAccId;
                        cmdW.Parameters[2].Value = cashAccId;
                        journalSlNo++;
                        cmdW.Parameters[4].Value = txtPaid.Text;
                        cmdW.Parameters[5].Value = journalSlNo;
                        cmdW.ExecuteNonQuery();
                    }
                }
                // The generated number is stored as the counter's new value in the same
                // transaction. This update passes location id 1.
                if (sender == btnAdd && chkAuto.Checked)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "purInvoiceNO";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
                    cmdW.ExecuteNonQuery();
                }
                // Clearing the controls and turning off both buttons happen only after a commit.
                trans.Commit(); mainPgbar.Visible = false;
                MessageBox.Show("OK");
                clearControls(true, true);
                btnAdd.Enabled = false; btnEdit.Enabled = false;
            }
            catch (Exception ex1)
            {
                // Rollback undoes every write here, including the stock removal on edit. The
                // exception text is then searched: "no_duplicate" means a repeated invoice number,
                // and "SmallDateTime" means a date conversion failed, shown with the last expiry
                // date built.
                trans.Rollback(); mainPgbar.Visible = false;
                if (ex1.ToString().Contains("no_duplicate"))
                {
                    MessageBox.Show("Duplicate Invoice No", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex1.ToString().Contains("SmallDateTime"))
                {
                    MessageBox.Show("Invalid date format:ensure ShortDateFormat in Control Panel(dd/mm/yyyy)", expiryDate.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex1.Message.ToString());
                }
            }
            // Reached after a commit or a rollback, so the bar is hidden either way.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Restores the main window's status text, colour and caption. Errors are ignored, for
        /// example when the parent is not a MainForm, so Close still runs.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
                ((MainForm)this.ParentForm).Text = DbModule.mainCaption;
            }
            catch (Exception) { }
            try { Close(); }
            catch (Exception) { }
        }
    }
}
