/*
 * Records payments made through this form: supplier-side vouchers on the first tab and staff
 * vouchers on the third tab. Each save opens one SqlTransaction on DbModule.con and binds cmdW to
 * it. Inside it, the save writes a sources row through add_edit_sources, checks the entry number
 * for a duplicate, posts journal lines through add_edit_journal, and for a non-cash mode adds a
 * cheque row through add_nonCashSources. txtEntryNo.Tag and txtEntryNo3.Tag hold the source id
 * being edited, and "0" means a new voucher. An account id field still at "0" stops any save that
 * needs that account.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace School
{
    public partial class SuppliersPayment : Form
    {
        public SuppliersPayment()
        {
            InitializeComponent();
        }

        // settings read in Load; "0" is an account id that was never chosen
        private bool askB4SavingIm, formLoaded, paymentswithoutApproval;
        private string bankChargesCollectedId = "0", bankChargesPaidId = "0", discountAllowedId = "0", discountRcvdId = "0",
            interestPaidAccId = "0", interestReceivedAccId = "0", mainIncAccId = "0", processChargedId = "0", processPaidId = "0", salaryAcId = "0";
        // permission counts; "1" (view allowed) unless Load finds otherwise
        private string estimateAlso = "0", viewContractAmt = "1";
        private SqlCommand cmdJ;
        private DataSet dsh = new DataSet();
        // g3 columns, in the order they show: S#, hidden srcId, hidden employeeId, name, last paid, due, payment, Y/N, passed
        private int sl3 = 0, srh3 = 1, ach3 = 2, cu3 = 3, pd3 = 4, du3 = 5, am3 = 6, yn3 = 7, pp3 = 8;
        // g7 columns, in the order btnSearch7's query returns them
        private int sL7 = 0, ach7 = 1, en7 = 2, cd7 = 3, dd7 = 4, py7 = 5, tt7 = 6, pd7 = 7, ba7 = 8, tp7 = 9;

        /// <summary>
        /// Saves a supplier (team, loanout, advout) payment voucher, Add or Edit by the sender:
        /// party Dr / cash Cr, cash Dr / bank Cr for a non-cash mode, the discount or interest line,
        /// and the bank charges; the cheque row for a non-cash mode.
        /// </summary>
        private void btnAddPayment_Click(object sender, EventArgs e)
        {
            // The bar runs to 200 and moves through 25, 100 and 150 as each stage passes. It is
            // hidden again only at the end of the method.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            int i2 = 1, slNo = 0;
            string s2 = "", smytimeId = CModule.dateTimeId(), bankId = "0", srcId = "0", lessId = discountRcvdId;
            // Quotes in the party name are doubled so the name fits inside the quoted SQL literal
            // used to look up its account id.
            string custId = DbModule.getSingleFieldT("customers", "accId", "customer='" + cmbParty.Text.Replace("'", "''") + "'");
            string tag = this.Tag.ToString().ToLower();
            // The Tag is matched in lower case. A Tag containing "loanout" sends the txtLessRs
            // amount to the interest paid account, one containing "advout" sends it to the process
            // charged account, and any other Tag keeps discount received.
            if (tag.Contains("loanout")) lessId = interestPaidAccId; else if (tag.Contains("advout")) lessId = processChargedId;
            // dateTimeId gives "0" when the system date is judged wrong, and then nothing is
            // written.
            if (smytimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // float.Parse throws on text that is not a number, such as an empty amount box. That
            // lands in the catch below, which shows the message and returns before any write.
            try
            {
                if (float.Parse(txtAmount.Text) == 0)
                {
                    MessageBox.Show("Amount Missing [Atleast " + DbModule.gCurrency + " 1 must be Paid as Amount]..", "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Any mode other than CASH needs both a transaction number and a chosen company
                // bank.
                if (!cmbPaymentMode.Text.Equals("CASH") && (txtTransactionNo.Text.Trim().Equals("") || cmbBank.Text.Equals("-Select One-")))
                {
                    MessageBox.Show(lblTransactionNo.Text.Replace("*", "") + "/Company Bank Missing?", "[Check * Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if ((sender == this.btnAddPayment && chkAuto.Checked && txtEntryNo.Text.Trim().Equals("")) || (sender == this.btnEditPayment && txtEntryNo.Text.Trim().Equals("")))
                {
                    MessageBox.Show("Voucher No Missing..", "[Check * Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // approval: only the approved amount may be paid, unless the user may pay without approval
                if (lblApproved.Tag.ToString().Equals("1") && !paymentswithoutApproval && float.Parse(txtAmount.Text) > float.Parse(txtAmount.Tag == null ? "0" : txtAmount.Tag.ToString()))
                {
                    MessageBox.Show("Payment exceeds the Approved Amount [See Voucher Entries->Payment Approval]..", "[Approval Required]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }

            if (askB4SavingIm)
                if (MessageBox.Show("Continue with Saving?", "Payment to Supplier", MessageBoxButtons.YesNo) == DialogResult.No) return;

            // This return is silent: with no party or no voucher number, nothing is saved and no
            // message is shown.
            if (cmbParty.Text == "" || cmbParty.Text.Equals("-Select One-") || txtEntryNo.Text.Trim().Equals("")) return;
            try
            {
                if (!cmbPaymentMode.Text.Equals("CASH"))
                {
                    bankId = DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbBank.Text.Replace("'", "''") + "'");
                }
                // A discount, interest or charge above zero needs its account to be set first, or
                // the journal line would carry account id "0".
                if (float.Parse(txtLessRs.Text) > 0 && lessId.Equals("0"))
                {
                    MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect " + lblLessRs.Text + " A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Both bank charge boxes are added together, so a charge in either box needs the
                // bank charges paid account.
                if (bankChargesPaidId.Equals("0") && (float.Parse(txtBankCharges.Text) + float.Parse(txtBankCharges2.Text) > 0))
                {
                    MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Bank Charges Paid A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                slNo = int.Parse(cmdR.ExecuteScalar().ToString()) + 1;
                mainPgbar.Value = 100;
                // With Auto ticked, the number is fetched again at save time and overwrites what
                // the box showed. An empty result stops the save before the transaction opens.
                if (sender == this.btnAddPayment && chkAuto.Checked)
                {
                    txtEntryNo.Text = DbModule.getEntryNo("voucherNo", DbModule.loginLocationId);
                    if (txtEntryNo.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Edit works only after a search has put a non-zero source id into txtEntryNo.Tag.
                if (sender == this.btnEditPayment && txtEntryNo.Tag.ToString().Equals("0"))
                {
                    MessageBox.Show("The Payment to be edited not found. Type a Valid Ref No & Click Search", "[Invalid Ref No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }

            // Every write from here on runs on cmdW inside this transaction, so the source,
            // journal, cheque and counter rows commit or roll back together. The cmdR reads above
            // run outside it.
            SqlTransaction myTrans = DbModule.con.BeginTransaction();
            this.cmdW.Transaction = myTrans;
            try
            {
                // On Edit, the old cheque row is deleted first. The source is then rewritten under
                // the same id by add_edit_sources, and its lines and cheque row are posted again.
                if (sender == this.btnEditPayment)
                {
                    cmdW.CommandText = "delete_nonCashSources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtEntryNo.Tag.ToString();
                    cmdW.ExecuteNonQuery();
                }
                TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
                // The narration defaults to the party name in title case and gets a mode suffix.
                // For example, party "ABC TRADERS", mode "CHEQUE" and number 445 give "Abc Traders
                // [P/s,Cheque 445]".
                s2 = txtRemarks.Text.Equals("") ? myTI.ToTitleCase(myTI.ToLower(cmbParty.Text)) : txtRemarks.Text;
                s2 = s2 + " [P/s," + myTI.ToTitleCase(myTI.ToLower(cmbPaymentMode.Text)) + " " + txtTransactionNo.Text.Trim() + "]";
                cmdW.CommandText = "add_edit_sources";
                cmdW.Parameters.Clear();
                // A Tag of "0" asks the procedure for a new source. The id it returns is used by
                // every journal and cheque row written next.
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtEntryNo.Tag.ToString();
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr#: " + txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = s2;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pTt", SqlDbType.Char).Value = "S";
                srcId = cmdW.ExecuteScalar().ToString();
                mainPgbar.Value = 150;

                // The duplicate check runs after the source is written but inside the transaction,
                // so a "Y" result rolls back the new source as well.
                cmdW.CommandText = "check_duplicate_entryNo_in_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr#: " + txtEntryNo.Text.Trim();
                if (cmdW.ExecuteScalar().ToString().Equals("Y"))
                {
                    myTrans.Rollback();
                    MessageBox.Show("Duplicate " + lblEntryNo.Text.Replace("*", "") + " " + txtEntryNo.Text.Trim() + " [Solution: Type a Ref#, and Remove Tick against Auto]", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                cmdW.CommandText = "add_edit_journal";
                cmdW.Parameters.Clear();
                // The parameters are built once, and the loop below sets them by position. Index 1
                // is debit, 2 is credit, 4 is amount, 5 is serial and 8 is the other account.
                // Adding these parameters in a different order would post the values to the wrong
                // columns.
                cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = smytimeId;
                cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                // a pending cheque posts nothing until it is edited to Cashed
                if (cmbPaymentMode.Text.Equals("CASH") || cmbChequeStatus.Text.ToUpper().Equals("CASHED"))
                {
                    // the lines: debit, credit, amount, other account
                    var lines = new List<string[]>();
                    // Each array holds debit, credit, amount and other account. For example, a
                    // cheque of 1000 with 50 discount and 10 bank charges gives four lines: party
                    // to account 1 for 1000, account 1 to bank for 1000, party to discount for 50,
                    // and charges to bank for 10.
                    lines.Add(new[] { custId, i2.ToString(), txtAmount.Text, custId });
                    // For a cashed non-cash payment, a second line moves the amount from the bank
                    // account into account 1, which the party line credited.
                    if (!cmbPaymentMode.Text.Equals("CASH")) lines.Add(new[] { i2.ToString(), bankId, txtAmount.Text, i2.ToString() });
                    // For loanout the direction is reversed: the interest paid account is debited
                    // and the party credited. Every other Tag debits the party.
                    if (float.Parse(txtLessRs.Text) > 0)
                        lines.Add(tag.Contains("loanout") ? new[] { lessId, custId, txtLessRs.Text, custId } : new[] { custId, lessId, txtLessRs.Text, custId });
                    if (!cmbPaymentMode.Text.Equals("CASH"))
                    {
                        if (float.Parse(txtBankCharges.Text) > 0) lines.Add(new[] { bankChargesPaidId, bankId, txtBankCharges.Text, bankId });
                        if (float.Parse(txtBankCharges2.Text) > 0) lines.Add(new[] { bankChargesPaidId, bankId, txtBankCharges2.Text, bankId });
                    }
                    foreach (string[] l in lines)
                    {
                        cmdW.Parameters[1].Value = l[0];
                        cmdW.Parameters[2].Value = l[1];
                        cmdW.Parameters[4].Value = l[2];
                        // slNo++ gives each line its own serial within the day, in the order the
                        // lines were added.
                        cmdW.Parameters[5].Value = slNo++;
                        cmdW.Parameters[8].Value = l[3];
                        cmdW.ExecuteNonQuery();
                    }
                }
                // The cheque row is written for any non-cash mode, even a pending one that posted
                // no journal lines, so the instrument and its status are still kept.
                if (!cmbPaymentMode.Text.Equals("CASH"))
                {
                    cmdW.CommandText = "add_nonCashSources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtTransactionNo.Text.Trim();
                    cmdW.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = cmbPaymentMode.Text;
                    cmdW.Parameters.Add("@pInsDate", SqlDbType.SmallDateTime).Value = dtpChequeDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pBank", SqlDbType.VarChar).Value = cmbBank.Text;
                    cmdW.Parameters.Add("@pInsAmount", SqlDbType.Float).Value = txtAmount.Text;
                    // Empty boxes are sent as "0" so the float parameters always receive a number.
                    cmdW.Parameters.Add("@pCashDiscount", SqlDbType.Float).Value = txtLessRs.Text.Equals("") ? "0" : txtLessRs.Text;
                    cmdW.Parameters.Add("@pCharges", SqlDbType.Float).Value = txtBankCharges.Text.Equals("") ? "0" : txtBankCharges.Text;
                    cmdW.Parameters.Add("@pCharges2", SqlDbType.Float).Value = txtBankCharges2.Text.Equals("") ? "0" : txtBankCharges2.Text;
                    cmdW.Parameters.Add("@pDebitCustomer", SqlDbType.Char).Value = "N";
                    cmdW.Parameters.Add("@pParty", SqlDbType.VarChar).Value = cmbParty.Text;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbChequeStatus.Text;
                    cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpStatusDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pTranType", SqlDbType.Char).Value = "SP";
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = smytimeId;
                    cmdW.ExecuteNonQuery();
                }
                // The location's voucher counter moves forward only for auto-numbered adds. It
                // does so inside the transaction, so a rollback leaves the counter unchanged.
                if (sender == this.btnAddPayment && chkAuto.Checked)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "voucherNo";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                }
                myTrans.Commit();
                MessageBox.Show("OK..");
                // Printing happens after the commit, while the boxes still hold the saved values.
                if (chkPrint.Checked) btnPrintVoucher_Click(sender, e);
                // The posted flag is read before clearControls resets the mode to CASH. Read
                // afterwards, it would always be true.
                bool posted = cmbPaymentMode.Text.Equals("CASH") || cmbChequeStatus.Text.ToUpper().Equals("CASHED");
                clearControls(true, true, false);
                if (posted) btnSearch_Click(sender, e);
            }
            catch (Exception x)
            {
                // The whole transaction is rolled back. An exception whose text names the
                // UQ__nonCash constraint is shown as a duplicate transaction number, and any other
                // error shows its own message.
                myTrans.Rollback();
                if (x.ToString().Contains("UQ__nonCash"))
                    MessageBox.Show("Duplicate " + lblTransactionNo.Text.Replace("*", "") + " " + txtTransactionNo.Text, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(x.Message.ToString());
            }
            mainPgbar.Visible = false;
        }

        /// <summary>Removes the payment voucher found by btnVoucherSearch_Click, as btnReceiptRemove_Click does for receipts.</summary>
        private void btnRemovePayment_Click(object sender, EventArgs e)
        {
            // Removal needs a chosen party and a source id that a search has loaded; otherwise it
            // returns with no message.
            if (cmbParty.Text.Equals("-Select One-") || txtEntryNo.Tag.ToString().Equals("0")) return;
            string remarks = "Delete Payment Entry with " + lblEntryNo.Text.Replace("*", "") + ": " + txtEntryNo.Text.Trim();
            // Two confirmations must both be answered Yes before anything is deleted.
            if (MessageBox.Show(remarks, "[Payment Removal!]", MessageBoxButtons.YesNo) == DialogResult.Yes &&
                MessageBox.Show(remarks + " [Continue, Are you sure?]", "[Payment Removal!]", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // The command is detached from any earlier save's transaction so that this
                    // delete runs on its own.
                    cmdW.Transaction = null;
                    cmdW.CommandText = "delete_nonCashSources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtEntryNo.Tag.ToString();
                    // @pSourceAlso "Y" separates this call from the Edit path, which passes only
                    // the source id before rewriting the same source.
                    cmdW.Parameters.Add("@pSourceAlso", SqlDbType.Char).Value = "Y";
                    cmdW.ExecuteNonQuery();
                    MessageBox.Show("OK, Removed");
                    clearControls(true, true, false);
                    btnSearch_Click(sender, e);
                }
                catch (Exception x) { MessageBox.Show(x.Message); }
            }
        }

        /// <summary>
        /// Resets tab 1: the entry boxes (entry), the buttons and a new entry number (buttons), and
        /// the party with its ledger (party).
        /// </summary>
        private void clearControls(bool entry, bool buttons, bool party)
        {
            if (entry)
            {
                txtAmount.Text = "0.00"; txtLessRs.Text = "0.00"; txtBankCharges.Text = "0.00"; txtBankCharges2.Text = "0.00";
                txtTransactionNo.Text = ""; txtRemarks.Text = "";
                cmbPaymentMode.Text = "CASH";
                dtpDate.Value = CModule.systemDate;
            }
            if (buttons)
            {
                // Which counter is fetched depends on btnReceiptAdd.Visible: a visible receipt
                // button fetches the next receipt number, and otherwise the next voucher number is
                // fetched.
                bool receipt = btnReceiptAdd.Visible;
                btnAddPayment.Enabled = true; btnEditPayment.Enabled = false; btnRemovePayment.Enabled = false; btnPrintVoucher.Enabled = false;
                btnReceiptAdd.Enabled = true; btnReceiptEdit.Enabled = false; btnReceiptRemove.Enabled = false; btnPrintReceipt.Enabled = false;
                // A Tag of "0" puts the next save into Add mode, and the Edit and Remove buttons
                // are disabled to match.
                txtEntryNo.Tag = "0";
                txtEntryNo.Enabled = true;
                // If fetching the number fails, the error is ignored and the box keeps its old
                // text. lblEntryNo.Tag keeps the number that was fetched.
                try
                {
                    txtEntryNo.Text = DbModule.getEntryNo(receipt ? "receiptNo" : "voucherNo", DbModule.loginLocationId);
                    lblEntryNo.Tag = txtEntryNo.Text.Trim();
                }
                catch (Exception) { }
            }
            if (party)
            {
                cmbParty.Text = "-Select One-";
                // Clearing the party also cuts g1 down to one row.
                g1.RowCount = 1;
            }
            cmbParty.Enabled = true;
            // The help line is recalculated from the amount boxes reset above.
            findTotals();
        }

        /// <summary>Shows the net paid (amount less discount, plus charges) in the help line.</summary>
        private void findTotals()
        {
            try
            {
                // For example, amount 1000 less 50 plus charges 10 and 5 gives "Net: 965" in
                // fmtStr's format. If any box fails to parse, the help line is left unchanged.
                decimal net = decimal.Parse(txtAmount.Text) - decimal.Parse(txtLessRs.Text) + decimal.Parse(txtBankCharges.Text) + decimal.Parse(txtBankCharges2.Text);
                lblHelp.Text = "Net: " + string.Format(fmtStr, net);
            }
            catch (Exception) { }
        }

        /// <summary>Totals the due, payment and passed columns of g3 into the headers of g32.</summary>
        private void findTotals3()
        {
            decimal due = 0, paid = 0, passed = 0, d;
            for (int i = 0; i < g3.RowCount; i++)
            {
                DataGridViewRow r = g3.Rows[i];
                // Due is counted only for rows marked "Y". Payment and passed amounts count for
                // every row whose cell parses, and blank or non-numeric cells are skipped.
                if (r.Cells[yn3].Value != null && r.Cells[yn3].Value.ToString().Equals("Y") && decimal.TryParse(Convert.ToString(r.Cells[du3].Value), out d)) due += d;
                if (decimal.TryParse(Convert.ToString(r.Cells[am3].Value), out d)) paid += d;
                if (decimal.TryParse(Convert.ToString(r.Cells[pp3].Value), out d)) passed += d;
            }
            // The totals are written into g32 headers at the same column indexes as g3, so g32
            // needs at least as many columns.
            g32.Columns[du3].HeaderText = due.ToString("#,##0.00");
            g32.Columns[am3].HeaderText = paid.ToString("#,##0.00");
            g32.Columns[pp3].HeaderText = passed.ToString("#,##0.00");
        }

        /// <summary>Amount boxes take digits, backspace and one decimal point.</summary>
        private void txtIntDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox t = (TextBox)sender;
            // Character 8 is backspace. A second decimal point is rejected once the box already
            // contains one.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.') e.Handled = true;
            else if (e.KeyChar == '.' && t.Text.Contains(".")) e.Handled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Cheque fields of tab 3 are open only for a non-cash mode.</summary>
        private void cmbPaymentMode3_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool nonCash = !cmbPaymentMode3.Text.Equals("CASH");
            txtTransactionNo3.Enabled = nonCash;
            dtpChequeDate3.Enabled = nonCash;
            cmbBank3.Enabled = nonCash;
            cmbChequeStatus3.Enabled = nonCash;
            dtpStatusDate3.Enabled = nonCash;
            txtBankCharges32.Enabled = nonCash;
            // A cheque starts as "Pending" and any other non-cash mode as "Cashed". Choosing CASH
            // resets the bank charges to zero.
            if (nonCash) cmbChequeStatus3.Text = cmbPaymentMode3.Text.Equals("CHEQUE") ? "Pending" : "Cashed";
            else txtBankCharges32.Text = "0.00";
        }

        /// <summary>
        /// Saves (btnAdd3) or rewrites (btnEdit3) a staff payment voucher: one source "Vr#: n" with a
        /// salary Dr / cash (or bank) Cr line for every row of g3 with a payment, the employee id as
        /// the other account.
        /// </summary>
        private void btnAdd3_Click(object sender, EventArgs e)
        {
            // bankId starts as account "1", the credit account for cash. A non-cash mode replaces
            // it with the chosen bank's id.
            string smytimeId = CModule.dateTimeId(), srcId = "0", bankId = "1";
            decimal total = 0, am;
            for (int i = 0; i < g3.RowCount; i++)
                if (decimal.TryParse(Convert.ToString(g3.Rows[i].Cells[am3].Value), out am) && am > 0 && !Convert.ToString(g3.Rows[i].Cells[ach3].Value).Equals("")) total += am;
            if (total == 0)
            {
                MessageBox.Show("Amount Missing..", "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Every line debits the salary account, so an unset id ("0") stops the save.
            if (salaryAcId.Equals("0"))
            {
                MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Salary A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Edit works only after the voucher was found or saved, which sets txtEntryNo3.Tag to
            // its source id.
            if (sender == btnEdit3 && txtEntryNo3.Tag.ToString().Equals("0"))
            {
                MessageBox.Show("The Payment to be edited not found. Type a Valid Ref No & Click Search", "[Invalid Ref No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!cmbPaymentMode3.Text.Equals("CASH"))
            {
                if (txtTransactionNo3.Text.Trim().Equals("") || cmbBank3.Text.Equals("-Select One-"))
                {
                    MessageBox.Show("Chq/DD/Ref#/Company Bank Missing?", "[Check * Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                bankId = DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbBank3.Text.Replace("'", "''") + "'");
            }
            // The confirmation is asked only when the setting requires it.
            if (askB4SavingIm && MessageBox.Show("Continue with Saving?", "Staff Payment", MessageBoxButtons.YesNo) == DialogResult.No) return;
            int slNo;
            try
            {
                // For an auto-numbered add, the voucher number is fetched fresh just before
                // saving.
                if (sender == btnAdd3 && chkAuto3.Checked) txtEntryNo3.Text = DbModule.getEntryNo("voucherNo", DbModule.loginLocationId);
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                // The first line takes the day's maximum serial plus one, and each later line adds
                // one.
                slNo = int.Parse(cmdR.ExecuteScalar().ToString()) + 1;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }
            SqlTransaction myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;
            try
            {
                // On Edit, the old cheque row is removed before the source and its lines are
                // written again.
                if (sender == btnEdit3)
                {
                    cmdW.CommandText = "delete_nonCashSources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtEntryNo3.Tag.ToString();
                    cmdW.ExecuteNonQuery();
                }
                cmdW.CommandText = "add_edit_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtEntryNo3.Tag.ToString();
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr#: " + txtEntryNo3.Text.Trim();
                // The narration falls back to the payee text when no remarks are typed.
                cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = txtRemarks3.Text.Equals("") ? cmbPaymentTo3.Text : txtRemarks3.Text;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pTt", SqlDbType.Char).Value = "S";
                srcId = cmdW.ExecuteScalar().ToString();
                cmdW.CommandText = "check_duplicate_entryNo_in_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr#: " + txtEntryNo3.Text.Trim();
                // A duplicate voucher number rolls back the source just written and shows a
                // message.
                if (cmdW.ExecuteScalar().ToString().Equals("Y"))
                {
                    myTrans.Rollback();
                    MessageBox.Show("Duplicate Voucher No " + txtEntryNo3.Text.Trim() + " [Solution: Type a Ref#, and Remove Tick against Auto]", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                cmdW.CommandText = "add_edit_journal";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                // Debit, credit, source and user stay fixed for every staff line. Only amount,
                // serial and employee change per row.
                cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int).Value = salaryAcId;
                cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int).Value = bankId;
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = smytimeId;
                cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                for (int i = 0; i < g3.RowCount; i++)
                {
                    DataGridViewRow r = g3.Rows[i];
                    if (!decimal.TryParse(Convert.ToString(r.Cells[am3].Value), out am) || am <= 0 || Convert.ToString(r.Cells[ach3].Value).Equals("")) continue;
                    cmdW.Parameters[4].Value = am;
                    cmdW.Parameters[5].Value = slNo++;
                    // The employee id is stored as the other account. btnSearchVoucher3_Click
                    // joins on it to rebuild the rows.
                    cmdW.Parameters[8].Value = r.Cells[ach3].Value.ToString();
                    cmdW.ExecuteNonQuery();
                }
                if (!cmbPaymentMode3.Text.Equals("CASH"))
                {
                    cmdW.CommandText = "add_nonCashSources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtTransactionNo3.Text.Trim();
                    cmdW.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = cmbPaymentMode3.Text;
                    cmdW.Parameters.Add("@pInsDate", SqlDbType.SmallDateTime).Value = dtpChequeDate3.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pBank", SqlDbType.VarChar).Value = cmbBank3.Text;
                    // The instrument amount is the total of all staff lines, and the party is
                    // recorded as "CASH".
                    cmdW.Parameters.Add("@pInsAmount", SqlDbType.Float).Value = total;
                    cmdW.Parameters.Add("@pCashDiscount", SqlDbType.Float).Value = 0;
                    cmdW.Parameters.Add("@pCharges", SqlDbType.Float).Value = txtBankCharges32.Text.Equals("") ? "0" : txtBankCharges32.Text;
                    cmdW.Parameters.Add("@pDebitCustomer", SqlDbType.Char).Value = "N";
                    cmdW.Parameters.Add("@pParty", SqlDbType.VarChar).Value = "CASH";
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbChequeStatus3.Text;
                    cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpStatusDate3.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pTranType", SqlDbType.Char).Value = "SP";
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks3.Text.Equals("") ? "NA" : txtRemarks3.Text;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = smytimeId;
                    cmdW.ExecuteNonQuery();
                }
                // The counter moves forward only for auto-numbered adds, inside the transaction.
                if (sender == btnAdd3 && chkAuto3.Checked)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "voucherNo";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo3.Text.Trim();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                }
                myTrans.Commit();
                // Keeping the new source id lets a following Edit rewrite this voucher instead of
                // adding another.
                txtEntryNo3.Tag = srcId;
                MessageBox.Show("OK..");
                btnAdd3.Enabled = false; btnEdit3.Enabled = true; btnPrintSalaryVoucher.Enabled = true; txtEntryNo3.Enabled = false;
            }
            catch (Exception x)
            {
                myTrans.Rollback();
                MessageBox.Show(x.Message.ToString());
            }
        }

        /// <summary>Loads the staff payment voucher typed in txtEntryNo3 into g3 for editing or printing.</summary>
        private void btnSearchVoucher3_Click(object sender, EventArgs e)
        {
            try
            {
                // The tab is cleared first, so a failed search leaves empty fields rather than an
                // older voucher.
                btnClear3_Click(sender, e);
                cmdT.Parameters.Clear();
                // The query selects only staff lines: those of the typed source with type 'S'
                // whose debit is the salary account, ordered by serial as they were saved. The
                // employee's number, name and designation are joined with ';', and a missing
                // designation becomes ''.
                cmdT.CommandText = "select j.srcId, e.employeeId, e.employeeNo+';'+e.employee+';'+isnull(d.designation,'') 'employee', j.amount, convert(varchar,s.fdate,3) 'fdate', s.entryNo2 " +
                    "from journal j join sources s on j.srcId=s.srcId join employees e on j.otherAccId=e.employeeId left join designations d on e.designationId=d.designationId " +
                    "where s.entryNo=@pEntryNo and s.tt='S' and j.debitAccId=@pSalaryAcId order by j.slNo";
                cmdT.Parameters.AddWithValue("@pEntryNo", "Vr#: " + txtEntryNo3.Text.Trim());
                cmdT.Parameters.AddWithValue("@pSalaryAcId", salaryAcId);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmdT).Fill(dt);
                // The parameters are cleared after the fill so the next user of cmdT does not
                // inherit them.
                cmdT.Parameters.Clear();
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Type a Valid Voucher/Ref No & Try again..", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TextInfo ti = new CultureInfo("en-us", false).TextInfo;
                // One row more than the results leaves a blank row at the end of g3.
                g3.RowCount = dt.Rows.Count + 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow d = dt.Rows[i];
                    // For example, "E12;ABC;CLERK" shows as "[E12] Abc,Clerk".
                    string[] n = d["employee"].ToString().Split(';');
                    DataGridViewRow r = g3.Rows[i];
                    r.Cells[sl3].Value = (i + 1).ToString();
                    r.Cells[srh3].Value = d["srcId"].ToString();
                    r.Cells[ach3].Value = d["employeeId"].ToString();
                    r.Cells[cu3].Value = "[" + n[0] + "] " + ti.ToTitleCase(ti.ToLower(n[1])) + "," + ti.ToTitleCase(ti.ToLower(n[2]));
                    r.Cells[pd3].Value = d["fdate"].ToString();
                    // Due and passed are shown as zero and Y/N as "N", so findTotals3 adds no due
                    // for loaded rows.
                    r.Cells[du3].Value = string.Format(fmtStr, 0);
                    r.Cells[am3].Value = string.Format(fmtStr, decimal.Parse(d["amount"].ToString()));
                    r.Cells[yn3].Value = "N";
                    r.Cells[pp3].Value = string.Format(fmtStr, 0);
                }
                txtRemarks3.Text = dt.Rows[0]["entryNo2"].ToString();
                // All rows share one source, so the first row's id becomes the id used when
                // editing.
                txtEntryNo3.Tag = dt.Rows[0]["srcId"].ToString();
                findTotals3();
                btnAdd3.Enabled = false; btnEdit3.Enabled = true; btnPrintSalaryVoucher.Enabled = true; txtEntryNo3.Enabled = false;
            }
            catch (Exception x) { MessageBox.Show(x.Message); }
        }

        /// <summary>
        /// Sets the layout of the second tab's controls and the tableLayoutPanel8 group: fonts,
        /// positions, sizes, dock and anchor, and initial text. g72 and dataGridView1 are read-only
        /// and editable only from code. txtEntryNo2 starts with Tag "0", the same convention
        /// txtEntryNo uses for an unsaved voucher. chkAuto2 starts ticked. Several bank, cheque and
        /// charge boxes start disabled. The column styles, spans and positions given here decide
        /// where each control sits in its grid.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // g72
            // 
            g72.Dock = DockStyle.Fill;
            g72.EditMode = DataGridViewEditMode.EditProgrammatically;
            g72.Location = new Point(3, 536);
            g72.Margin = new Padding(1);
            g72.Name = "g72";
            g72.ReadOnly = true;
            g72.RowHeadersWidth = 30;
            g72.ScrollBars = ScrollBars.None;
            g72.Size = new Size(842, 27);
            g72.TabIndex = 194;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label5.Location = new Point(4, 507);
            label5.Name = "label5";
            label5.Size = new Size(36, 15);
            label5.TabIndex = 196;
            label5.Text = "Help:";
            // 
            // tableLayoutPanel15
            // 
            tableLayoutPanel15.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel15.ColumnCount = 11;
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5.730421F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9.508091F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9.550702F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.395182F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.49527F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.49527F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9.988442F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.98498F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9.938188F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9.938188F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.975275F));
            tableLayoutPanel15.Controls.Add(label11, 0, 0);
            tableLayoutPanel15.Controls.Add(btnAdd2, 4, 0);
            tableLayoutPanel15.Controls.Add(btnEdit2, 5, 0);
            tableLayoutPanel15.Controls.Add(button20, 7, 0);
            tableLayoutPanel15.Controls.Add(btnRemove2, 6, 0);
            tableLayoutPanel15.Controls.Add(button24, 10, 0);
            tableLayoutPanel15.Controls.Add(btnClear2, 8, 0);
            tableLayoutPanel15.Controls.Add(button32, 9, 0);
            tableLayoutPanel15.Controls.Add(txtEntryNo2, 1, 0);
            tableLayoutPanel15.Controls.Add(btnEntryNo2, 2, 0);
            tableLayoutPanel15.Controls.Add(chkAuto2, 3, 0);
            tableLayoutPanel15.Dock = DockStyle.Fill;
            tableLayoutPanel15.Location = new Point(1, 554);
            tableLayoutPanel15.Margin = new Padding(0);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            tableLayoutPanel15.RowCount = 1;
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel15.Size = new Size(904, 37);
            tableLayoutPanel15.TabIndex = 197;
            // 
            // label11
            // 
            label11.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label11.AutoSize = true;
            label11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label11.Location = new Point(5, 12);
            label11.Name = "label11";
            label11.Size = new Size(44, 13);
            label11.TabIndex = 1950;
            label11.Text = "Ref#";
            label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnAdd2
            // 
            btnAdd2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnAdd2.Location = new Point(293, 3);
            btnAdd2.Margin = new Padding(1);
            btnAdd2.Name = "btnAdd2";
            btnAdd2.Size = new Size(90, 30);
            btnAdd2.TabIndex = 183;
            btnAdd2.Text = "&OK";
            btnAdd2.UseVisualStyleBackColor = true;
            // 
            // btnEdit2
            // 
            btnEdit2.Dock = DockStyle.Fill;
            btnEdit2.Enabled = false;
            btnEdit2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            btnEdit2.Location = new Point(387, 3);
            btnEdit2.Margin = new Padding(1);
            btnEdit2.Name = "btnEdit2";
            btnEdit2.Size = new Size(90, 31);
            btnEdit2.TabIndex = 215;
            btnEdit2.Text = "&Edit";
            btnEdit2.UseVisualStyleBackColor = true;
            // 
            // button20
            // 
            button20.Dock = DockStyle.Fill;
            button20.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            button20.Location = new Point(570, 3);
            button20.Margin = new Padding(1);
            button20.Name = "button20";
            button20.Size = new Size(112, 31);
            button20.TabIndex = 219;
            button20.Text = "&Show Ledger";
            button20.UseVisualStyleBackColor = true;
            // 
            // btnRemove2
            // 
            btnRemove2.Dock = DockStyle.Fill;
            btnRemove2.Enabled = false;
            btnRemove2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            btnRemove2.Location = new Point(481, 3);
            btnRemove2.Margin = new Padding(1);
            btnRemove2.Name = "btnRemove2";
            btnRemove2.Size = new Size(85, 31);
            btnRemove2.TabIndex = 197;
            btnRemove2.Text = "&Remove";
            btnRemove2.UseVisualStyleBackColor = true;
            // 
            // button24
            // 
            button24.Dock = DockStyle.Fill;
            button24.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            button24.ForeColor = Color.FromArgb(255, 128, 0);
            button24.Location = new Point(864, 3);
            button24.Margin = new Padding(1);
            button24.Name = "button24";
            button24.Size = new Size(37, 31);
            button24.TabIndex = 216;
            button24.Text = "X";
            button24.UseVisualStyleBackColor = true;
            // 
            // btnClear2
            // 
            btnClear2.Dock = DockStyle.Fill;
            btnClear2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            btnClear2.Location = new Point(686, 3);
            btnClear2.Margin = new Padding(1);
            btnClear2.Name = "btnClear2";
            btnClear2.Size = new Size(85, 31);
            btnClear2.TabIndex = 218;
            btnClear2.Text = "&Clear";
            btnClear2.UseVisualStyleBackColor = true;
            // 
            // button32
            // 
            button32.Dock = DockStyle.Fill;
            button32.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            button32.Location = new Point(775, 3);
            button32.Margin = new Padding(1);
            button32.Name = "button32";
            button32.Size = new Size(85, 31);
            button32.TabIndex = 217;
            button32.Text = "Help?";
            button32.UseVisualStyleBackColor = true;
            // 
            // txtEntryNo2
            // 
            txtEntryNo2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtEntryNo2.Location = new Point(55, 8);
            txtEntryNo2.Margin = new Padding(1);
            txtEntryNo2.Name = "txtEntryNo2";
            txtEntryNo2.Size = new Size(81, 20);
            txtEntryNo2.TabIndex = 1948;
            txtEntryNo2.Tag = "0";
            txtEntryNo2.TextAlign = HorizontalAlignment.Center;
            // 
            // btnEntryNo2
            // 
            btnEntryNo2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnEntryNo2.ForeColor = Color.FromArgb(192, 0, 192);
            btnEntryNo2.Location = new Point(140, 3);
            btnEntryNo2.Margin = new Padding(1);
            btnEntryNo2.Name = "btnEntryNo2";
            btnEntryNo2.Size = new Size(81, 30);
            btnEntryNo2.TabIndex = 183;
            btnEntryNo2.Text = "&Search";
            btnEntryNo2.UseVisualStyleBackColor = true;
            // 
            // chkAuto2
            // 
            chkAuto2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            chkAuto2.AutoSize = true;
            chkAuto2.Checked = true;
            chkAuto2.CheckState = CheckState.Checked;
            chkAuto2.Location = new Point(228, 10);
            chkAuto2.Name = "chkAuto2";
            chkAuto2.Size = new Size(59, 17);
            chkAuto2.TabIndex = 1951;
            chkAuto2.Text = "Auto";
            chkAuto2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel16
            // 
            tableLayoutPanel16.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel16.ColumnCount = 7;
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.08348F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.18958F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.22702F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.69433F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.99364F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.08021F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5.731738F));
            tableLayoutPanel16.Controls.Add(label13, 0, 0);
            tableLayoutPanel16.Controls.Add(btnSearchCreditor2, 2, 1);
            tableLayoutPanel16.Controls.Add(cmbAcName2, 1, 1);
            tableLayoutPanel16.Controls.Add(label18, 1, 0);
            tableLayoutPanel16.Controls.Add(txtTime2, 6, 1);
            tableLayoutPanel16.Controls.Add(label22, 6, 0);
            tableLayoutPanel16.Controls.Add(label23, 5, 0);
            tableLayoutPanel16.Controls.Add(dtpDate2, 5, 1);
            tableLayoutPanel16.Controls.Add(cmbEmpNo2, 4, 1);
            tableLayoutPanel16.Controls.Add(label27, 0, 2);
            tableLayoutPanel16.Controls.Add(txtRemarks2, 1, 2);
            tableLayoutPanel16.Controls.Add(label28, 3, 1);
            tableLayoutPanel16.Controls.Add(lblEmployee2, 4, 0);
            tableLayoutPanel16.Dock = DockStyle.Fill;
            tableLayoutPanel16.Location = new Point(1, 1);
            tableLayoutPanel16.Margin = new Padding(0);
            tableLayoutPanel16.Name = "tableLayoutPanel16";
            tableLayoutPanel16.RowCount = 3;
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 36.66667F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 26.66667F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 36.66667F));
            tableLayoutPanel16.Size = new Size(904, 117);
            tableLayoutPanel16.TabIndex = 198;
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label13.AutoSize = true;
            label13.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label13.Location = new Point(4, 27);
            label13.Name = "label13";
            label13.Size = new Size(111, 15);
            label13.TabIndex = 1950;
            label13.Text = "Payment To";
            label13.TextAlign = ContentAlignment.BottomCenter;
            // 
            // btnSearchCreditor2
            // 
            btnSearchCreditor2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnSearchCreditor2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnSearchCreditor2.ForeColor = Color.FromArgb(192, 0, 0);
            btnSearchCreditor2.Location = new Point(355, 44);
            btnSearchCreditor2.Margin = new Padding(1);
            btnSearchCreditor2.Name = "btnSearchCreditor2";
            btnSearchCreditor2.Size = new Size(170, 27);
            btnSearchCreditor2.TabIndex = 1959;
            btnSearchCreditor2.Text = "Search List [STEP 1]";
            btnSearchCreditor2.UseVisualStyleBackColor = true;
            // 
            // cmbAcName2
            // 
            cmbAcName2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbAcName2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAcName2.FormattingEnabled = true;
            cmbAcName2.Location = new Point(120, 44);
            cmbAcName2.Margin = new Padding(1);
            cmbAcName2.Name = "cmbAcName2";
            cmbAcName2.Size = new Size(232, 21);
            cmbAcName2.TabIndex = 1953;
            // 
            // label18
            // 
            label18.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label18.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label18.Location = new Point(122, 29);
            label18.Name = "label18";
            label18.Size = new Size(228, 13);
            label18.TabIndex = 1952;
            label18.Text = "Staff/Labour Name";
            label18.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtTime2
            // 
            txtTime2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtTime2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtTime2.Location = new Point(850, 44);
            txtTime2.Margin = new Padding(1);
            txtTime2.MaxLength = 5;
            txtTime2.Name = "txtTime2";
            txtTime2.Size = new Size(52, 21);
            txtTime2.TabIndex = 1947;
            txtTime2.Text = "08:00";
            txtTime2.TextAlign = HorizontalAlignment.Center;
            // 
            // label22
            // 
            label22.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label22.AutoSize = true;
            label22.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label22.Location = new Point(852, 26);
            label22.Name = "label22";
            label22.Size = new Size(48, 16);
            label22.TabIndex = 1946;
            label22.Text = "Time";
            label22.TextAlign = ContentAlignment.BottomCenter;
            // 
            // label23
            // 
            label23.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label23.AutoSize = true;
            label23.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label23.Location = new Point(752, 26);
            label23.Name = "label23";
            label23.Size = new Size(93, 16);
            label23.TabIndex = 28;
            label23.Text = "Date";
            label23.TextAlign = ContentAlignment.BottomCenter;
            // 
            // dtpDate2
            // 
            dtpDate2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dtpDate2.CustomFormat = "dd-MMM-yyyy";
            dtpDate2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dtpDate2.Format = DateTimePickerFormat.Custom;
            dtpDate2.Location = new Point(750, 44);
            dtpDate2.Margin = new Padding(1);
            dtpDate2.Name = "dtpDate2";
            dtpDate2.Size = new Size(97, 21);
            dtpDate2.TabIndex = 214;
            // 
            // cmbEmpNo2
            // 
            cmbEmpNo2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbEmpNo2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmpNo2.FormattingEnabled = true;
            cmbEmpNo2.Location = new Point(624, 44);
            cmbEmpNo2.Margin = new Padding(1);
            cmbEmpNo2.Name = "cmbEmpNo2";
            cmbEmpNo2.Size = new Size(123, 21);
            cmbEmpNo2.TabIndex = 213;
            // 
            // label27
            // 
            label27.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label27.AutoSize = true;
            label27.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label27.Location = new Point(4, 87);
            label27.Name = "label27";
            label27.Size = new Size(111, 16);
            label27.TabIndex = 1954;
            label27.Text = "Remarks";
            label27.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtRemarks2
            // 
            tableLayoutPanel16.SetColumnSpan(txtRemarks2, 6);
            txtRemarks2.Dock = DockStyle.Fill;
            txtRemarks2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            txtRemarks2.ForeColor = Color.Red;
            txtRemarks2.Location = new Point(120, 75);
            txtRemarks2.Margin = new Padding(1);
            txtRemarks2.Multiline = true;
            txtRemarks2.Name = "txtRemarks2";
            txtRemarks2.Size = new Size(782, 40);
            txtRemarks2.TabIndex = 1955;
            txtRemarks2.TextAlign = HorizontalAlignment.Center;
            // 
            // label28
            // 
            label28.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label28.AutoSize = true;
            label28.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label28.Location = new Point(530, 50);
            label28.Name = "label28";
            label28.Size = new Size(89, 16);
            label28.TabIndex = 25;
            label28.Text = "*Created By";
            label28.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblEmployee2
            // 
            lblEmployee2.AutoSize = true;
            lblEmployee2.Dock = DockStyle.Fill;
            lblEmployee2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblEmployee2.Location = new Point(626, 1);
            lblEmployee2.Name = "lblEmployee2";
            lblEmployee2.Size = new Size(119, 41);
            lblEmployee2.TabIndex = 25;
            lblEmployee2.Text = "Created By";
            lblEmployee2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel17
            // 
            tableLayoutPanel17.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel17.ColumnCount = 8;
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.459821F));
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.799107F));
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30.13393F));
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.82589F));
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.83482F));
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.43073F));
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.700893F));
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.95982F));
            tableLayoutPanel17.Controls.Add(label62, 1, 0);
            tableLayoutPanel17.Controls.Add(label67, 2, 0);
            tableLayoutPanel17.Controls.Add(button35, 0, 0);
            tableLayoutPanel17.Controls.Add(label74, 3, 0);
            tableLayoutPanel17.Controls.Add(txtAmount2, 5, 1);
            tableLayoutPanel17.Controls.Add(label75, 4, 0);
            tableLayoutPanel17.Controls.Add(label76, 5, 0);
            tableLayoutPanel17.Controls.Add(label77, 6, 0);
            tableLayoutPanel17.Controls.Add(txtYn2, 6, 1);
            tableLayoutPanel17.Controls.Add(txtDue2, 4, 1);
            tableLayoutPanel17.Controls.Add(txtLastPaid2, 3, 1);
            tableLayoutPanel17.Controls.Add(txtAcName2, 2, 1);
            tableLayoutPanel17.Controls.Add(txtSl2, 1, 1);
            tableLayoutPanel17.Controls.Add(dataGridView1, 0, 2);
            tableLayoutPanel17.Controls.Add(label78, 7, 0);
            tableLayoutPanel17.Controls.Add(txtStatus2, 7, 1);
            tableLayoutPanel17.Dock = DockStyle.Fill;
            tableLayoutPanel17.Location = new Point(1, 119);
            tableLayoutPanel17.Margin = new Padding(0);
            tableLayoutPanel17.Name = "tableLayoutPanel17";
            tableLayoutPanel17.RowCount = 4;
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 6F));
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 6F));
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 82F));
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 6F));
            tableLayoutPanel17.Size = new Size(904, 387);
            tableLayoutPanel17.TabIndex = 199;
            // 
            // label62
            // 
            label62.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label62.AutoSize = true;
            label62.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label62.Location = new Point(37, 11);
            label62.Name = "label62";
            label62.Size = new Size(36, 13);
            label62.TabIndex = 1950;
            label62.Text = "S#";
            label62.TextAlign = ContentAlignment.BottomCenter;
            // 
            // label67
            // 
            label67.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label67.AutoSize = true;
            label67.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label67.Location = new Point(81, 11);
            label67.Name = "label67";
            label67.Size = new Size(263, 13);
            label67.TabIndex = 1950;
            label67.Text = "Staff/Labour Name";
            label67.TextAlign = ContentAlignment.BottomLeft;
            // 
            // button35
            // 
            button35.Dock = DockStyle.Fill;
            button35.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            button35.ForeColor = Color.Fuchsia;
            button35.Location = new Point(2, 2);
            button35.Margin = new Padding(0);
            button35.Name = "button35";
            tableLayoutPanel17.SetRowSpan(button35, 2);
            button35.Size = new Size(30, 46);
            button35.TabIndex = 1959;
            button35.Text = "+";
            button35.UseVisualStyleBackColor = true;
            // 
            // label74
            // 
            label74.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label74.AutoSize = true;
            label74.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label74.Location = new Point(352, 11);
            label74.Name = "label74";
            label74.Size = new Size(90, 13);
            label74.TabIndex = 1950;
            label74.Text = "Last Paid";
            label74.TextAlign = ContentAlignment.BottomCenter;
            // 
            // txtAmount2
            // 
            txtAmount2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtAmount2.Location = new Point(563, 26);
            txtAmount2.Margin = new Padding(0);
            txtAmount2.Name = "txtAmount2";
            txtAmount2.Size = new Size(120, 20);
            txtAmount2.TabIndex = 1947;
            txtAmount2.Text = "0.00";
            txtAmount2.TextAlign = HorizontalAlignment.Center;
            // 
            // label75
            // 
            label75.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label75.AutoSize = true;
            label75.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label75.Location = new Point(450, 11);
            label75.Name = "label75";
            label75.Size = new Size(108, 13);
            label75.TabIndex = 1950;
            label75.Text = "Due/Excess";
            label75.TextAlign = ContentAlignment.BottomCenter;
            // 
            // label76
            // 
            label76.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label76.AutoSize = true;
            label76.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label76.Location = new Point(566, 11);
            label76.Name = "label76";
            label76.Size = new Size(114, 13);
            label76.TabIndex = 1950;
            label76.Text = "* Payment";
            label76.TextAlign = ContentAlignment.BottomCenter;
            // 
            // label77
            // 
            label77.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label77.AutoSize = true;
            label77.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label77.ForeColor = Color.FromArgb(192, 0, 192);
            label77.Location = new Point(686, 9);
            label77.Margin = new Padding(1, 0, 1, 0);
            label77.Name = "label77";
            label77.Size = new Size(66, 15);
            label77.TabIndex = 1950;
            label77.Text = "Due[Y/N]";
            label77.TextAlign = ContentAlignment.BottomCenter;
            // 
            // txtYn2
            // 
            txtYn2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtYn2.Location = new Point(685, 26);
            txtYn2.Margin = new Padding(0);
            txtYn2.Name = "txtYn2";
            txtYn2.ReadOnly = true;
            txtYn2.Size = new Size(68, 20);
            txtYn2.TabIndex = 1947;
            txtYn2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtDue2
            // 
            txtDue2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDue2.Location = new Point(447, 26);
            txtDue2.Margin = new Padding(0);
            txtDue2.Name = "txtDue2";
            txtDue2.ReadOnly = true;
            txtDue2.Size = new Size(114, 20);
            txtDue2.TabIndex = 1947;
            txtDue2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtLastPaid2
            // 
            txtLastPaid2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtLastPaid2.Location = new Point(349, 26);
            txtLastPaid2.Margin = new Padding(0);
            txtLastPaid2.Name = "txtLastPaid2";
            txtLastPaid2.ReadOnly = true;
            txtLastPaid2.Size = new Size(96, 20);
            txtLastPaid2.TabIndex = 1947;
            txtLastPaid2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtAcName2
            // 
            txtAcName2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtAcName2.Location = new Point(78, 26);
            txtAcName2.Margin = new Padding(0);
            txtAcName2.Name = "txtAcName2";
            txtAcName2.ReadOnly = true;
            txtAcName2.Size = new Size(269, 20);
            txtAcName2.TabIndex = 1947;
            txtAcName2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtSl2
            // 
            txtSl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSl2.Location = new Point(34, 26);
            txtSl2.Margin = new Padding(0);
            txtSl2.Name = "txtSl2";
            txtSl2.ReadOnly = true;
            txtSl2.Size = new Size(42, 20);
            txtSl2.TabIndex = 1947;
            txtSl2.TextAlign = HorizontalAlignment.Center;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.ColumnHeadersVisible = false;
            tableLayoutPanel17.SetColumnSpan(dataGridView1, 8);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridView1.Location = new Point(2, 50);
            dataGridView1.Margin = new Padding(0);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.ScrollBars = ScrollBars.Vertical;
            dataGridView1.Size = new Size(900, 309);
            dataGridView1.TabIndex = 3;
            // 
            // label78
            // 
            label78.AutoSize = true;
            label78.Dock = DockStyle.Fill;
            label78.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label78.Location = new Point(758, 2);
            label78.Name = "label78";
            label78.Size = new Size(141, 22);
            label78.TabIndex = 1950;
            label78.Text = "Status [Prev. Request]";
            label78.TextAlign = ContentAlignment.BottomCenter;
            // 
            // txtStatus2
            // 
            txtStatus2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtStatus2.Location = new Point(755, 26);
            txtStatus2.Margin = new Padding(0);
            txtStatus2.Name = "txtStatus2";
            txtStatus2.ReadOnly = true;
            txtStatus2.Size = new Size(147, 20);
            txtStatus2.TabIndex = 1947;
            txtStatus2.TextAlign = HorizontalAlignment.Center;
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel8.ColumnCount = 8;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel8.Controls.Add(comboBox1, 0, 1);
            tableLayoutPanel8.Controls.Add(label51, 0, 0);
            tableLayoutPanel8.Controls.Add(label54, 6, 2);
            tableLayoutPanel8.Controls.Add(label57, 7, 2);
            tableLayoutPanel8.Controls.Add(textBox1, 3, 1);
            tableLayoutPanel8.Controls.Add(label60, 3, 0);
            tableLayoutPanel8.Controls.Add(textBox2, 4, 1);
            tableLayoutPanel8.Controls.Add(label64, 1, 2);
            tableLayoutPanel8.Controls.Add(label66, 4, 0);
            tableLayoutPanel8.Controls.Add(label68, 0, 2);
            tableLayoutPanel8.Controls.Add(textBox3, 5, 1);
            tableLayoutPanel8.Controls.Add(label69, 5, 0);
            tableLayoutPanel8.Controls.Add(dateTimePicker1, 7, 1);
            tableLayoutPanel8.Controls.Add(label70, 7, 0);
            tableLayoutPanel8.Controls.Add(comboBox2, 0, 3);
            tableLayoutPanel8.Controls.Add(textBox4, 1, 3);
            tableLayoutPanel8.Controls.Add(comboBox3, 6, 3);
            tableLayoutPanel8.Controls.Add(dateTimePicker2, 7, 3);
            tableLayoutPanel8.Controls.Add(comboBox4, 4, 3);
            tableLayoutPanel8.Controls.Add(label71, 4, 2);
            tableLayoutPanel8.Controls.Add(dateTimePicker3, 3, 3);
            tableLayoutPanel8.Controls.Add(label72, 3, 2);
            tableLayoutPanel8.Controls.Add(label73, 0, 4);
            tableLayoutPanel8.Controls.Add(textBox5, 2, 4);
            tableLayoutPanel8.Controls.Add(textBox6, 5, 4);
            tableLayoutPanel8.Controls.Add(label79, 3, 4);
            tableLayoutPanel8.Controls.Add(label80, 7, 4);
            tableLayoutPanel8.Controls.Add(checkBox1, 6, 4);
            tableLayoutPanel8.Controls.Add(textBox7, 2, 5);
            tableLayoutPanel8.Controls.Add(label81, 0, 5);
            tableLayoutPanel8.Controls.Add(label82, 6, 5);
            tableLayoutPanel8.Controls.Add(dateTimePicker4, 7, 5);
            tableLayoutPanel8.Controls.Add(button3, 2, 1);
            tableLayoutPanel8.Controls.Add(label83, 2, 0);
            tableLayoutPanel8.Controls.Add(button6, 6, 1);
            tableLayoutPanel8.Controls.Add(checkBox2, 6, 0);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Location = new Point(2, 2);
            tableLayoutPanel8.Margin = new Padding(0);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 6;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            tableLayoutPanel8.Size = new Size(844, 176);
            tableLayoutPanel8.TabIndex = 0;
            // 
            // comboBox1
            // 
            comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel8.SetColumnSpan(comboBox1, 2);
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new Point(2, 31);
            comboBox1.Margin = new Padding(1);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(207, 23);
            comboBox1.TabIndex = 181;
            comboBox1.Tag = "0";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.BackColor = Color.WhiteSmoke;
            tableLayoutPanel8.SetColumnSpan(label51, 2);
            label51.Dock = DockStyle.Fill;
            label51.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label51.ForeColor = Color.FromArgb(255, 128, 128);
            label51.Location = new Point(2, 2);
            label51.Margin = new Padding(1);
            label51.Name = "label51";
            label51.Size = new Size(207, 26);
            label51.TabIndex = 182;
            label51.Tag = "0";
            label51.Text = "* Supplier Co [STEP 1]";
            label51.TextAlign = ContentAlignment.BottomCenter;
            // 
            // label54
            // 
            label54.Dock = DockStyle.Fill;
            label54.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label54.ForeColor = Color.FromArgb(255, 128, 0);
            label54.Location = new Point(634, 59);
            label54.Name = "label54";
            label54.Size = new Size(98, 28);
            label54.TabIndex = 215;
            label54.Text = "Chq Status";
            label54.TextAlign = ContentAlignment.BottomCenter;
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Dock = DockStyle.Fill;
            label57.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label57.ForeColor = Color.FromArgb(255, 128, 0);
            label57.Location = new Point(739, 59);
            label57.Name = "label57";
            label57.Size = new Size(101, 28);
            label57.TabIndex = 232;
            label57.Text = "Cheque Status Date";
            label57.TextAlign = ContentAlignment.BottomCenter;
            // 
            // textBox1
            // 
            textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBox1.Location = new Point(317, 31);
            textBox1.Margin = new Padding(1);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(102, 22);
            textBox1.TabIndex = 210;
            textBox1.Tag = "0";
            textBox1.Text = "0.00";
            textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // label60
            // 
            label60.Dock = DockStyle.Fill;
            label60.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label60.ForeColor = SystemColors.ActiveCaption;
            label60.Location = new Point(319, 1);
            label60.Name = "label60";
            label60.Size = new Size(98, 28);
            label60.TabIndex = 209;
            label60.Text = "* Amount";
            label60.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox2
            // 
            textBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox2.BackColor = SystemColors.Window;
            textBox2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBox2.Location = new Point(422, 31);
            textBox2.Margin = new Padding(1);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(102, 22);
            textBox2.TabIndex = 224;
            textBox2.Tag = "0";
            textBox2.Text = "0.00";
            textBox2.TextAlign = HorizontalAlignment.Center;
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.BackColor = Color.WhiteSmoke;
            tableLayoutPanel8.SetColumnSpan(label64, 2);
            label64.Dock = DockStyle.Fill;
            label64.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label64.Location = new Point(107, 60);
            label64.Margin = new Padding(1);
            label64.Name = "label64";
            label64.Size = new Size(207, 26);
            label64.TabIndex = 218;
            label64.Text = "Chq/DD/Ref# - Full Details";
            label64.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label66
            // 
            label66.Dock = DockStyle.Fill;
            label66.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label66.Location = new Point(424, 1);
            label66.Name = "label66";
            label66.Size = new Size(98, 28);
            label66.TabIndex = 211;
            label66.Text = "Cash Discount";
            label66.TextAlign = ContentAlignment.BottomCenter;
            // 
            // label68
            // 
            label68.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label68.AutoSize = true;
            label68.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label68.ForeColor = Color.FromArgb(255, 128, 0);
            label68.Location = new Point(4, 72);
            label68.Name = "label68";
            label68.Size = new Size(78, 15);
            label68.TabIndex = 223;
            label68.Text = "Payment In";
            // 
            // textBox3
            // 
            textBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox3.CharacterCasing = CharacterCasing.Upper;
            textBox3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBox3.Location = new Point(527, 31);
            textBox3.Margin = new Padding(1);
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(102, 22);
            textBox3.TabIndex = 169;
            textBox3.Tag = "0";
            textBox3.TextAlign = HorizontalAlignment.Center;
            // 
            // label69
            // 
            label69.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label69.AutoSize = true;
            label69.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label69.Location = new Point(529, 16);
            label69.Name = "label69";
            label69.Size = new Size(98, 13);
            label69.TabIndex = 170;
            label69.Text = "* Voucher No";
            label69.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dateTimePicker1.CustomFormat = "dd-MMM-yyyy";
            dateTimePicker1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dateTimePicker1.Format = DateTimePickerFormat.Short;
            dateTimePicker1.Location = new Point(737, 31);
            dateTimePicker1.Margin = new Padding(1);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(105, 22);
            dateTimePicker1.TabIndex = 160;
            // 
            // label70
            // 
            label70.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label70.AutoSize = true;
            label70.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label70.Location = new Point(739, 16);
            label70.Name = "label70";
            label70.Size = new Size(101, 13);
            label70.TabIndex = 157;
            label70.Text = "Payment Date";
            // 
            // comboBox2
            // 
            comboBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            comboBox2.FormattingEnabled = true;
            comboBox2.Location = new Point(2, 89);
            comboBox2.Margin = new Padding(1);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(102, 23);
            comboBox2.TabIndex = 222;
            // 
            // textBox4
            // 
            textBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox4.CharacterCasing = CharacterCasing.Upper;
            tableLayoutPanel8.SetColumnSpan(textBox4, 2);
            textBox4.Enabled = false;
            textBox4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBox4.Location = new Point(107, 89);
            textBox4.Margin = new Padding(1);
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(207, 22);
            textBox4.TabIndex = 219;
            textBox4.TextAlign = HorizontalAlignment.Center;
            // 
            // comboBox3
            // 
            comboBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.Enabled = false;
            comboBox3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            comboBox3.FormattingEnabled = true;
            comboBox3.Location = new Point(632, 89);
            comboBox3.Margin = new Padding(1);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new Size(102, 24);
            comboBox3.TabIndex = 222;
            // 
            // comboBox4
            // 
            comboBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel8.SetColumnSpan(comboBox4, 2);
            comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox4.Enabled = false;
            comboBox4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            comboBox4.FormattingEnabled = true;
            comboBox4.Location = new Point(422, 89);
            comboBox4.Margin = new Padding(1);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new Size(207, 21);
            comboBox4.TabIndex = 207;
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.BackColor = Color.WhiteSmoke;
            tableLayoutPanel8.SetColumnSpan(label71, 2);
            label71.Dock = DockStyle.Fill;
            label71.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label71.ForeColor = Color.FromArgb(192, 0, 192);
            label71.Location = new Point(422, 60);
            label71.Margin = new Padding(1, 1, 1, 2);
            label71.Name = "label71";
            label71.Size = new Size(207, 25);
            label71.TabIndex = 208;
            label71.Text = "* Company Bank A/c";
            label71.TextAlign = ContentAlignment.BottomLeft;
            // 
            // dateTimePicker3
            // 
            dateTimePicker3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dateTimePicker3.CustomFormat = "dd-MMM-yyyy";
            dateTimePicker3.Enabled = false;
            dateTimePicker3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dateTimePicker3.Format = DateTimePickerFormat.Short;
            dateTimePicker3.Location = new Point(317, 89);
            dateTimePicker3.Margin = new Padding(1);
            dateTimePicker3.Name = "dateTimePicker3";
            dateTimePicker3.Size = new Size(102, 22);
            dateTimePicker3.TabIndex = 234;
            // 
            // label72
            // 
            label72.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label72.AutoSize = true;
            label72.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label72.Location = new Point(317, 72);
            label72.Margin = new Padding(1, 1, 1, 2);
            label72.Name = "label72";
            label72.Size = new Size(102, 13);
            label72.TabIndex = 235;
            label72.Text = "Cheque/DD Date";
            // 
            // label73
            // 
            label73.BackColor = Color.WhiteSmoke;
            tableLayoutPanel8.SetColumnSpan(label73, 2);
            label73.Dock = DockStyle.Fill;
            label73.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label73.ForeColor = Color.FromArgb(128, 128, 255);
            label73.Location = new Point(2, 118);
            label73.Margin = new Padding(1);
            label73.Name = "label73";
            label73.Size = new Size(207, 26);
            label73.TabIndex = 213;
            label73.Text = "Bank Charges Paid to Supplier";
            label73.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBox5
            // 
            textBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox5.Enabled = false;
            textBox5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBox5.Location = new Point(212, 118);
            textBox5.Margin = new Padding(1);
            textBox5.Name = "textBox5";
            textBox5.Size = new Size(102, 22);
            textBox5.TabIndex = 214;
            textBox5.Tag = "0";
            textBox5.Text = "0.00";
            textBox5.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox6
            // 
            textBox6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox6.Enabled = false;
            textBox6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            textBox6.Location = new Point(527, 118);
            textBox6.Margin = new Padding(1);
            textBox6.Name = "textBox6";
            textBox6.Size = new Size(102, 22);
            textBox6.TabIndex = 214;
            textBox6.Tag = "0";
            textBox6.Text = "0.00";
            textBox6.TextAlign = HorizontalAlignment.Center;
            // 
            // label79
            // 
            label79.BackColor = Color.WhiteSmoke;
            tableLayoutPanel8.SetColumnSpan(label79, 2);
            label79.Dock = DockStyle.Fill;
            label79.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label79.ForeColor = Color.FromArgb(128, 128, 255);
            label79.Location = new Point(317, 118);
            label79.Margin = new Padding(1);
            label79.Name = "label79";
            label79.Size = new Size(207, 26);
            label79.TabIndex = 213;
            label79.Text = "Bank Charges Paid to Company Bank";
            label79.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label80
            // 
            label80.Dock = DockStyle.Fill;
        }
    }
}
