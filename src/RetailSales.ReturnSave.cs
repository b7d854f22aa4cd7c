/*
 * Saves a sales return in two phases. The first phase reads the form, checks each line's bill
 * through check_salesReturn_matches_Sales on cmdR and looks up the account ids; it shows a message
 * and returns on any problem before a transaction exists, so a rejected return writes nothing. The
 * second phase runs every write on cmdW inside one transaction from DbModule.con. The srcId
 * returned by add_edit_sources is passed to every later call, so that call must come first. Any
 * exception rolls the whole return back, and the form's changes flag chooses between rewriting the
 * return named in txtRetEntryNo and adding a new one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace School
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// Saves the sales return shown on a returns page, the mirror of btnAdd_Click: the return
        /// number (a new credit-note number when Auto is ticked), the customer, the lines with the
        /// sale bill each came from (checked against the sale through
        /// check_salesReturn_matches_Sales), then in one transaction the source, the return
        /// master, the lines (which put the stock back) and the journal lines that undo the sale's.
        /// A return loaded with btnRetEntryNo (changes) is rewritten in place.
        /// </summary>
        private void btnReturnAdd_Click(object sender, EventArgs e)
        {
            // j ends as the number of lines to save and bounds both later loops over g1; newslNo
            // numbers the journal lines upward from 0.
            int i = 0, j = 0, salAccId = 0, newslNo = 0;
            string msg = "", srcId = "0", entryNoName = "0", actCode = "1", rc = "0";
            string salesId = "0", cashActId = "0", bankCharges = "0", billNo = "";
            string sysTime = CModule.dateTimeId();
            float quan = 0;
            // A fixed en-us TextInfo makes the title-casing of the customer name independent of
            // the machine's culture, e.g. "CASH PARTY" and "cash party" both become "Cash Party".
            TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
            SqlTransaction thisTransaction = null;
            // A sysTime of "0" stops the save before any check or write; otherwise the same value
            // is stamped as @pLmyDateId on the master and on every journal row.
            if (sysTime.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The placeholder "-Select One-" counts as no customer.
                if (cmbSalesTo.Text.Equals("") || cmbSalesTo.Text.Equals("-Select One-"))
                {
                    MessageBox.Show("Customer/Buyer Details Missing..", "Check * Compulsory  Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A new return may leave the number blank only when Auto is ticked. An edited
                // return must always name itself, because its srcId is looked up by that number.
                if ((!changes && txtRetEntryNo.Text.Trim().Equals("") && !chkAuto2.Checked) || (changes && txtRetEntryNo.Text.Trim().Equals("")))
                {
                    MessageBox.Show("Return Ref# Missing..", "Check * Compulsory Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!txtRetEntryNo.Text.Trim().Equals(""))
                {
                    // Any result other than "Y" is shown as the error text, and the save stops.
                    msg = CModule.checkRefNoFormat(txtRetEntryNo.Text.Trim());
                    if (!msg.Equals("Y"))
                    {
                        MessageBox.Show(msg, "[Reference No " + txtRetEntryNo.Text.Trim() + " is in Invalid FORMAT]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Lines are counted as in btnAdd_Click: an item code and an item text longer than
                // two characters, filled lines first.
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    DataGridViewRow gr = g1.Rows[i];
                    if (!gr.Cells[ic].Value.ToString().Equals("") && gr.Cells[it].Value.ToString().Length > 2)
                        j++;
                }
                if (j == 0)
                {
                    MessageBox.Show("No Item in the Shopping Cart..", "[Empty Shopping Cart!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // One command is prepared once and reused, and only @pBillNo changes per line.
                // @pWsale and @pAccount follow the form's Tag, e.g. a Tag containing both "Ws" and
                // "Estimate" sends "Y" and 0.
                cmdR.CommandText = "check_salesReturn_matches_Sales";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pBillNo", SqlDbType.VarChar, 40);
                cmdR.Parameters.Add("@pWsale", SqlDbType.Char, 1).Value = Tag.ToString().Contains("Ws") ? "Y" : "N";
                cmdR.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = Tag.ToString().Contains("Estimate") ? 0 : 1;
                for (i = 0; i < j; i++)
                {
                    DataGridViewRow gr = g1.Rows[i];
                    // An empty quantity or rate cell is read as 0 and rejected like an explicit 0.
                    // Text that is not a number makes float.Parse throw into the outer catch,
                    // which shows the message and returns.
                    if (float.Parse(gr.Cells[qy].Value.ToString().Equals("") ? "0" : gr.Cells[qy].Value.ToString()) == 0 ||
                        float.Parse(gr.Cells[rt].Value.ToString().Equals("") ? "0" : gr.Cells[rt].Value.ToString()) == 0)
                    {
                        MessageBox.Show("Invalid Quantity/Rate at S#: " + (i + 1).ToString());
                        return;
                    }
                    // A line typed without its sale bill is returned without the check.
                    billNo = gr.Cells[bnh].Value.ToString().Trim();
                    if (!billNo.Equals("") && !billNo.Equals("0"))
                    {
                        // Parameters[0] is @pBillNo, the only parameter added without a value.
                        cmdR.Parameters[0].Value = billNo;
                        // Any result other than "Y" is shown as the reason this line does not
                        // match, and the whole save stops at the first such line.
                        msg = cmdR.ExecuteScalar().ToString();
                        if (!msg.Equals("Y"))
                        {
                            MessageBox.Show(msg, "S#: " + (i + 1).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                // actCode stays "1" for CASH; any other account's accId replaces it, and that
                // difference later decides whether the refund journal line is written.
                if (!cmbFeeViaAc.Text.Equals("CASH"))
                    actCode = DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbFeeViaAc.Text.Replace("'", "''") + "'");
                // These three registry values supply the debit and credit sides of the journal
                // lines written after the return lines.
                salesId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='salesAccId'");
                cashActId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='cashDiscountAllowedId'");
                bankCharges = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='bankChargesCollectedId'");
                // int.Parse throws into the outer catch if the lookup result is not a number. A
                // salAccId of 0 is handled as a name with no account: it is bracketed in the
                // source caption and saved through add_edit_cashNames.
                salAccId = int.Parse(DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbSalesTo.Text.Replace("'", "''") + "'"));
                // An empty currency box is sent as a paid amount of 0.
                rc = txtCurrency.Text.Equals("") ? "0" : txtCurrency.Text;
                // For an edit, srcId is found from the return number so that the stock removal,
                // add_edit_sources and the master call act on the existing rows. For a new return
                // it stays "0".
                if (changes)
                    srcId = DbModule.getSingleFieldT("salesReturnMaster", "srcId", "entryNo='" + txtRetEntryNo.Text.Trim().Replace("'", "''") + "'");
                if (!changes && chkAuto2.Checked)
                {
                    // Estimate pages and other pages draw numbers from separate series.
                    // entryNoName is kept so that the same series is written back inside the
                    // transaction.
                    entryNoName = Tag.ToString().Contains("Estimate") ? "rtnEstimateNo" : "creditNoteNo";
                    txtRetEntryNo.Text = DbModule.getEntryNo(entryNoName, DbModule.loginLocationId);
                    // An empty result means no number was produced, and the user is told to type
                    // one and untick Auto.
                    if (txtRetEntryNo.Text.Equals(""))
                    {
                        MessageBox.Show("Return Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            // The transaction opens only after every check has passed; from here every failure
            // reaches the Rollback in the catch below.
            thisTransaction = DbModule.con.BeginTransaction();
            // cmdW carries this transaction for every call that follows, including the journal and
            // number-series updates.
            cmdW.Transaction = thisTransaction;
            try
            {
                // An edited return first takes back the stock its old lines had put back.
                if (changes)
                {
                    cmdW.CommandText = "update_stock_on_sales_return_remove";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                }
                // msg is reused as the customer caption: bracketed when salAccId is 0, e.g. "[Walk
                // In]", plain otherwise. lblStatus text is appended to it in @pEntryNo2.
                msg = (salAccId == 0) ? "[" + myTI.ToTitleCase(myTI.ToLower(cmbSalesTo.Text)) + "]" : myTI.ToTitleCase(myTI.ToLower(cmbSalesTo.Text));
                cmdW.CommandText = "add_edit_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "S/Return#: " + txtRetEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = msg + " " + lblStatus.Text;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Value.Date;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // The scalar result replaces srcId. For a new return this turns "0" into the id of
                // the new row, which every later call depends on.
                srcId = cmdW.ExecuteScalar().ToString();

                cmdW.CommandText = "add_edit_salesReturnMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtRetEntryNo.Text.Trim();
                // The return total is read from the header text of column am in g2; an empty
                // header is sent as 0.
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = g2.Columns[am].HeaderText.Equals("") ? "0" : g2.Columns[am].HeaderText;
                cmdW.Parameters.Add("@pReturnDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Value.Date;
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = salAccId;
                cmdW.Parameters.Add("@pWSale", SqlDbType.Char, 1).Value = Tag.ToString().Contains("Ws") ? "Y" : "N";
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = txtLessRs.Text.Equals("") ? "0" : txtLessRs.Text;
                cmdW.Parameters.Add("@pExpenses", SqlDbType.Float).Value = txtExpense.Text.Equals("") ? "0" : txtExpense.Text;
                cmdW.Parameters.Add("@pRounded", SqlDbType.Float).Value = rounded;
                cmdW.Parameters.Add("@pAst", SqlDbType.Float).Value = txtAst.Text.Equals("") ? "0" : txtAst.Text;
                cmdW.Parameters.Add("@pPaid", SqlDbType.Float).Value = rc;
                cmdW.Parameters.Add("@pPmId", SqlDbType.SmallInt).Value = actCode;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = Tag.ToString().Contains("Estimate") ? 0 : 1;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = sysTime;
                // @pAdd follows changes: "Y" for a new return, "N" for an edit.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = changes ? "N" : "Y";
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "add_salesReturnSub_itemsBatchStock__itemsStock_stock";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdW.Parameters.Add("@pIgId", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                // Parameters with fixed values (@pSrcId, @pStockA, location, @pbag) are set once.
                // The rest are filled per row, and the same command is executed once for each of
                // the j rows.
                cmdW.Parameters.Add("@pStockA", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pDiscountRs", SqlDbType.Float);
                cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float);
                cmdW.Parameters.Add("@pGift", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                cmdW.Parameters.Add("@pbag", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pUtt", SqlDbType.Char, 1);
                cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float);
                cmdW.Parameters.Add("@pBillNo", SqlDbType.VarChar, 20);
                for (i = 0; i < j; i++)
                {
                    DataGridViewRow gr = g1.Rows[i];
                    // Quantities in the W unit are stored in retail units, as on the sale.
                    quan = float.Parse(gr.Cells[qy].Value.ToString());
                    if (!gr.Cells[utt].Value.ToString().Equals("R"))
                        quan = quan * float.Parse(gr.Cells[ruh].Value.ToString());
                    cmdW.Parameters["@pItemId"].Value = gr.Cells[ith].Value.ToString();
                    cmdW.Parameters["@pIgId"].Value = gr.Cells[igh].Value.ToString();
                    cmdW.Parameters["@pQuantity"].Value = quan;
                    cmdW.Parameters["@pRate"].Value = gr.Cells[rt].Value.ToString();
                    cmdW.Parameters["@pDiscountRs"].Value = gr.Cells[dc].Value.ToString().Equals("") ? "0" : gr.Cells[dc].Value.ToString();
                    cmdW.Parameters["@pTaxRs"].Value = gr.Cells[tx].Value.ToString().Equals("") ? "0" : gr.Cells[tx].Value.ToString();
                    cmdW.Parameters["@pGift"].Value = gr.Cells[fr].Value.ToString().Equals("") ? "0" : gr.Cells[fr].Value.ToString();
                    // Lines are numbered 1 to j in grid order.
                    cmdW.Parameters["@pSlNo"].Value = i + 1;
                    cmdW.Parameters["@pAccId"].Value = gr.Cells[suh].Value.ToString().Equals("") ? "0" : gr.Cells[suh].Value.ToString();
                    cmdW.Parameters["@pBatchId"].Value = gr.Cells[bih].Value.ToString().Equals("") ? "0" : gr.Cells[bih].Value.ToString();
                    // An empty unit cell is sent as "R".
                    cmdW.Parameters["@pUtt"].Value = gr.Cells[utt].Value.ToString().Equals("") ? "R" : gr.Cells[utt].Value.ToString();
                    cmdW.Parameters["@pTaxRate"].Value = gr.Cells[txh].Value.ToString().Equals("") ? "0" : gr.Cells[txh].Value.ToString();
                    // A line with no bill number is saved as "NA". The earlier check skipped both
                    // empty and "0", but "0" is saved as it stands.
                    cmdW.Parameters["@pBillNo"].Value = gr.Cells[bnh].Value.ToString().Trim().Equals("") ? "NA" : gr.Cells[bnh].Value.ToString().Trim();
                    cmdW.ExecuteNonQuery();
                }

                // The journal lines of the sale, the other way round: the goods back into the
                // sales account against cash, the expenses and the cash discount undone, and a
                // refund through a non-cash account moved back to it.
                cmdW.CommandText = "add_edit_journal";
                cmdW.Parameters.Clear();
                // The journal parameters are later set by position: 1 is debit, 2 is credit, 4 is
                // amount and 5 is the line number. Reordering these Adds would send values to the
                // wrong parameters.
                cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int).Value = salAccId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = sysTime;
                cmdW.Parameters[1].Value = salesId;
                cmdW.Parameters[2].Value = 1;
                // The first journal line carries the g2 am header plus txtAst, e.g. 1050 and 50
                // give 1100. Unlike the master call, neither value has an empty check here, so an
                // empty box throws and rolls the save back.
                cmdW.Parameters[4].Value = float.Parse(g2.Columns[am].HeaderText) + float.Parse(txtAst.Text);
                cmdW.Parameters[5].Value = newslNo;
                cmdW.ExecuteNonQuery();
                // txtExpense and txtLessRs are parsed without the empty-to-0 step used for the
                // master, so an empty box raises an exception and undoes everything written so
                // far.
                if (float.Parse(txtExpense.Text) > 0)
                {
                    cmdW.Parameters[1].Value = bankCharges;
                    cmdW.Parameters[2].Value = 1;
                    cmdW.Parameters[4].Value = txtExpense.Text;
                    // newslNo rises only when a line is written, so journal lines are numbered
                    // without gaps, e.g. with no expenses but a discount, the discount line gets
                    // number 1.
                    cmdW.Parameters[5].Value = newslNo = newslNo + 1;
                    cmdW.ExecuteNonQuery();
                }
                if (float.Parse(txtLessRs.Text) > 0)
                {
                    cmdW.Parameters[1].Value = 1;
                    cmdW.Parameters[2].Value = cashActId;
                    cmdW.Parameters[4].Value = txtLessRs.Text;
                    cmdW.Parameters[5].Value = newslNo = newslNo + 1;
                    cmdW.ExecuteNonQuery();
                }
                // Only a non-cash refund account gets this line, carrying the paid amount rc.
                if (!actCode.Equals("1"))
                {
                    cmdW.Parameters[1].Value = 1;
                    cmdW.Parameters[2].Value = actCode;
                    cmdW.Parameters[4].Value = rc;
                    cmdW.Parameters[5].Value = newslNo = newslNo + 1;
                    cmdW.ExecuteNonQuery();
                }
                // The number series is updated inside the same transaction, so a rollback leaves
                // it as it was.
                if (!changes && chkAuto2.Checked)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = entryNoName;
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtRetEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                }
                // A customer with no account has its typed name saved against the source, in the
                // same title case as the caption.
                if (salAccId == 0)
                {
                    cmdW.CommandText = "add_edit_cashNames";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pfName", SqlDbType.VarChar).Value = myTI.ToTitleCase(myTI.ToLower(cmbSalesTo.Text));
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = changes ? "N" : "Y";
                    cmdW.ExecuteNonQuery();
                }
                thisTransaction.Commit();
            }
            catch (Exception ex)
            {
                // An exception text containing "UQ" is reported as a duplicate return number; any
                // other exception text is shown as it is.
                thisTransaction.Rollback();
                if (ex.ToString().Contains("UQ"))
                    MessageBox.Show("Duplicate Return Ref#: " + txtRetEntryNo.Text.Trim(), "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
                return;
            }
            MessageBox.Show("OK..");
            // The form is cleared only after a commit; every failure path returns earlier, leaving
            // the entries on screen for correction.
            clearControls(true, true, true, true, true);
        }
    }
}
