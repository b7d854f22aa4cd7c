/*
 * Records receipts and payments against a party's ledger, and lists cheque, draft and transfer
 * instruments already on file. Saving runs through one handler for both add and edit. It checks
 * the inputs and the account settings, then reads the next serial number for the date, then writes
 * the source row, the journal lines, the non-cash record and the auto-number counter inside one
 * SQL transaction on DbModule.con. The form's Tag decides the mode throughout: "cust" selects
 * customer wording and the CR transaction type, and "loanin" and "advin" pick which account takes
 * the discount amount. The commands cmdR, cmdW and cmdT and the account-id fields are shared with
 * the rest of the form. The grid handlers fill g2 from the non-cash tables and send a clicked row
 * back to the entry tab for reloading.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections.Generic;
    
namespace School
{
    public partial class SuppliersPayment : Form
    {
        /// <summary>
        /// Picks the help text by a case-insensitive "cust" test on Tag, so every other Tag value,
        /// including loan and advance modes, gets the supplier wording; a null Tag throws at
        /// ToString, which nothing here catches.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string nn = "";
            if (!this.Tag.ToString().ToLower().Contains("cust"))
            {
                nn = "[CAUTION: ONLY CASHED CHEQUES SHOWN IN THIS PAGE]";
                nn += "\n\n(1) How to make Payment In Cash to a Supplier/Creditor?\n i.  Select Supplier      ii. Type Amount, Cash Discount Received, if any\n iii. Finally Click OK";
                nn += "\n\n(2) How to Edit a Payment?\n i.  Select Supplier     ii. Type Voucher No, and Click Search & make Changes\niii. Finally Click Edit";
                nn += "\n\n(3) How to Remove a Payment ?\n i. Follow Steps 2(i) & (ii)\n ii. Finally Click Remove";
                nn += "\n\n(4) How to make Payment in CHEQUE?\n i. Follow Steps 1(i) & (ii)      ii. Select CHEQUE under [Payment In]";
                nn += "\n iii. Type Cheque No Etc & Select Company Bank (of Cheque is given)\n iv. Type any other expenses incurred, if any, towards this CHEQUE\n  v. Finally Click OK";
                nn += "\n\n(5) How to make Payment to a Supplier via Bank Transfer?\n i. Follow Steps 1(i) & (ii)    ii. Select BANK TRANSFER under [Payment In]";
                nn += "\n iii. Type Transaction Ref No under Ref No , Select Company Bank (from  where amount transferred)\n iv. Type any other expenses incurred, if any    v. Finally Click OK";
                nn += "\n\n(6)  How to get Duplicate Payment Voucher?\n.     a. Follow Steps 2(i) & (ii) Then, Click Print[Voucher]";
                nn += "\n\n(7) How to make a Cheque with PENDING Status to CASHED\n      a. Follow Steps 2(i) & (ii) Then, select CASHED under Status, type Date\n under [Status Date].   [Get Voucher No from the Pending Cheques Tab]\n      b. Finally Click Edit. [Here the amount is shown in the Ledger of Supplier, with Balance changed.]";
            }
            else
            {
                nn = "[CAUTION: ONLY CASHED CHEQUES SHOWN IN THIS PAGE]";
                nn += "\n\n(1) How to receive Payment In Cash from a Customer/Debtor?\n i.  Select Customer      ii. Type Amount, Cash Discount Allowed, if any\n iii. Finally Click OK";
                nn += "\n\n(2) How to Edit a Payment?\n i.  Select Customer     ii. Type Receipt No, and Click Search & make Changes\niii. Finally Click Edit";
                nn += "\n\n(3) How to Remove a Payment ?\n i. Follow Steps 2(i) & (ii)\n ii. Finally Click Remove";
                nn += "\n\n(4) How to receive Payment in CHEQUE?\n i. Follow Steps 1(i) & (ii)      ii. Select CHEQUE under [Payment In]";
                nn += "\n iii. Type Cheque No Etc & Select Company Bank (to where Cheque is presented for Encashment)\n iv. Type any other expenses incurred, if any, towards this CHEQUE\n  v. Finally Click OK";
                nn += "\n\n(5) How to Receive Payment from a Customer via Bank Transfer?\n i. Follow Steps 1(i) & (ii)    ii. Select BANK TRANSFER under [Payment In]";
                nn += "\n iii. Type Transaction Ref No under Ref No , Select Company Bank (to where amount transferred)\n iv. Finally Click OK";
                nn += "\n\n(6)  How to get Duplicate Receipt Voucher?\n.     a. Follow Steps 2(i) & (ii) Then, Click Print[Receipt]";
                nn += "\n\n(7) How to make a Cheque with PENDING Status to CASHED\n      a. Follow Steps 2(i) & (ii) Then, select CASHED under Status, type Date\n under [Status Date].   [Get Receipt No from the Pending Cheques Tab]\n      b. Finally Click Edit. [Here the amount is shown in the Ledger of Customer, with Balance changed.]";
                // This closing caution is appended only in the customer variant.
                nn += "\n\n[CAUTION: Contract/Customer Amount view Permission Required to List Customer Ledger/Balance in Full. Otherwise Amount could be Typed.  -Entries From- Automatically get Changed ]";
            }
            MessageBox.Show(nn, "[Help?]");
        }

        /// <summary>
        /// Serves both Add and Edit, because the sender is compared against btnReceiptAdd and
        /// btnReceiptEdit to choose auto-numbering, the edit lookup and the delete-before-rewrite
        /// step; any early return before the transaction leaves nothing written.
        /// </summary>
        private void btnReceiptAdd_Click(object sender, EventArgs e)
        {
            // The bar's maximum is 200, and the values set below only mark which stage was
            // reached.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            int i2 = 1, slNo = 0;
            // A dateTimeId of "0" is treated as a bad system clock; any other value is stored with
            // each journal and non-cash row as @pLmyDateId.
            string s2 = "", smytimeId=CModule.dateTimeId();
            // Single quotes in the party name are doubled because the name is embedded in a SQL
            // literal; bankId and partyId stay "0" until they are looked up or returned later.
            string custId = DbModule.getSingleFieldT("customers", "accId", "customer='" + cmbParty.Text.Replace("'", "''") + "'"), bankId = "0", partyId="0";
            if (smytimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // float.Parse throws on empty or non-numeric text, and the catch below shows that
                // message and stops; only an exact zero is rejected here, so a negative amount
                // passes and later fails the "> 0" test that guards the first journal line.
                if (float.Parse(txtAmount.Text) == 0)
                {
                    s2 = "Amount Missing [Atleast "+DbModule.gCurrency+" 1 must have Collected as Amount]..";
                    MessageBox.Show(s2, "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Any mode other than CASH needs both a reference number and a real bank choice,
                // not the "-Select One-" placeholder.
                if (!cmbPaymentMode.Text.Equals("CASH"))
                {
                    if (txtTransactionNo.Text.Trim().Equals("") || cmbBank.Text.Equals("-Select One-"))
                    {
                        MessageBox.Show(lblTransactionNo.Text.Replace("*", "") + "/Company Bank Missing?", "[Check * Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // An entry number is demanded for Add with Auto ticked and for every Edit; with
                // Auto ticked the typed number is still replaced by a generated one further down.
                if ((sender == this.btnReceiptAdd && chkAuto.Checked && txtEntryNo.Text.Trim().Equals("")) || (sender == this.btnReceiptEdit && txtEntryNo.Text.Trim().Equals("")))
                {
                    MessageBox.Show("Receipt No Missing..", "[Check * Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }

            // askB4SavingIm is a form-level switch that puts a Yes/No confirmation before any
            // database work.
            if (askB4SavingIm)
                if (MessageBox.Show("Continue with Saving?", "Payment from Customer", MessageBoxButtons.YesNo) == DialogResult.No) return;


        
            // An empty party name (or the placeholder) or an empty entry number ends the method
            // silently, with no message.
            if (cmbParty.Text != "" && !cmbParty.Text.Equals("-Select One-") && !((txtEntryNo.Text.Trim()).Equals("")))
            {
                try
                {
                    if (!cmbPaymentMode.Text.Equals("CASH"))
                    {
                        // The bank's account id is looked up by its displayed name, and quotes are
                        // doubled as for the party lookup.
                        bankId = DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbBank.Text.Replace("'", "''") + "'");
                    }
                    // A discount above zero needs the account that will receive it; "0" means the
                    // setting is missing, and each Tag mode checks its own field; a Tag matching
                    // none of the three skips the check.
                    if (float.Parse(txtLessRs.Text) > 0)
                    {
                        if (this.Tag.ToString().ToLower().Contains("cust"))
                        {
                            if (discountAllowedId.Equals("0"))
                            {
                                MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Discount Allowed A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else if (this.Tag.ToString().ToLower().Contains("loanin"))
                        {
                            if (processPaidId.Equals("0"))
                            {
                                MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Bank Processing Fee Paid A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else if (this.Tag.ToString().ToLower().Contains("advin"))
                        {
                            if (interestReceivedAccId.Equals("0"))
                            {
                                MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect [Interest Received A/c]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }

                    }
                    // The two charge boxes are summed only for this check, so a charge in either
                    // box requires the Bank Charges Paid account to be configured.
                    if (bankChargesPaidId.Equals("0") && (float.Parse(txtBankCharges.Text) + float.Parse(txtBankCharges2.Text) > 0))
                    {
                        MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Bank Charges Paid A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The Collected account is only required when the charge is to be recovered
                    // from the party by ticking chkDebitCustomer.
                    if (bankChargesCollectedId.Equals("0") && (float.Parse(txtBankCharges.Text) + float.Parse(txtBankCharges2.Text) > 0) && chkDebitCustomer.Checked)
                    {
                        MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Bank Charges Collected A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Runs on cmdR outside the coming transaction; the returned maximum serial for
                    // the date plus one starts this entry's numbering, e.g. 7 gives 8, and each
                    // further journal line adds one.
                    cmdR.CommandText = "max_slNo_on_tranDate";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    // A null result from ExecuteScalar throws on ToString, and the catch below
                    // reports it and aborts before any write.
                    slNo = int.Parse(cmdR.ExecuteScalar().ToString()) + 1;
                    mainPgbar.Value = 100;

                    if ((sender == this.btnReceiptAdd && chkAuto.Checked))
                    {
                        // The next number comes from the "receiptNo" counter for the login
                        // location; the counter itself is only advanced after the journal is
                        // written, inside the transaction.
                        txtEntryNo.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                        if (txtEntryNo.Text.Trim().Equals(""))
                        {
                            MessageBox.Show("Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // txtEntryNo.Tag holds the source id that is sent as @pSrcId below; "0" means
                    // no existing receipt was loaded by a search, so there is nothing to edit.
                    if ((sender == this.btnReceiptEdit && txtEntryNo.Tag.ToString().Equals("0")))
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

                // Only cmdW is enlisted in this transaction, so every write from here to Commit
                // goes through cmdW, and a rollback undoes all of them together.
                SqlTransaction myTrans = DbModule.con.BeginTransaction();
                this.cmdW.Transaction = myTrans;
                try
                {
                    // On edit, the old non-cash rows for this source are removed first so that the
                    // insert further down can write the current values again.
                    if (sender == this.btnReceiptEdit)
                    {
                        this.cmdW.CommandText = "delete_nonCashSources";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = this.txtEntryNo.Tag.ToString();
                        this.cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 125;
                    }
                    // Narration is the remarks, or else the party name in title case; e.g. party
                    // "ABC TRADERS", mode CHEQUE and reference 123 give "Abc Traders [P/s,Cheque
                    // 123]".
                    TextInfo myTI = new CultureInfo("en-us", false).TextInfo; s2 = txtRemarks.Text.Equals("") ? myTI.ToTitleCase(myTI.ToLower(cmbParty.Text)) : txtRemarks.Text;
                    s2 = s2 + " [P/s," + myTI.ToTitleCase(myTI.ToLower(cmbPaymentMode.Text)) + " " + txtTransactionNo.Text.Trim() + "]";
                    cmdW.CommandText = "add_edit_sources";
                    cmdW.Parameters.Clear();
                    // On Add, Tag is whatever the loaded state left, and the id returned by the
                    // procedure is kept in partyId and used as @pSrcId for every journal and
                    // non-cash row below.
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = this.txtEntryNo.Tag.ToString();
                    // Entry numbers are stored with the "Rt#: " prefix; the grid click handler
                    // splits on ':' to get the bare number back.
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Rt#: " + this.txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = s2;
                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = this.dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pTt", SqlDbType.Char).Value = "C";

                    partyId = cmdW.ExecuteScalar().ToString();
                    mainPgbar.Value = 150;

                    // The duplicate check runs after the source row is written inside the same
                    // transaction, so a "Y" result is undone by the rollback that follows.
                    cmdW.CommandText = "check_duplicate_entryNo_in_sources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Rt#: " + txtEntryNo.Text.Trim();
                    string s9 = cmdW.ExecuteScalar().ToString();
                    mainPgbar.Value = 175;


                    if (s9.Equals("Y"))
                    {
                        myTrans.Rollback();
                        s2 = "Duplicate " + lblEntryNo.Text.Replace("*", "") + " " + txtEntryNo.Text.Trim();
                        MessageBox.Show(s2 + " [Solution: Type a Ref#, and Remove Tick against Auto]", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Parameters are added in a fixed order, and the code below addresses them by
                    // index: 1 debit account, 2 credit account, 4 amount, 5 serial number, 8 other
                    // account. Values persist between executions, so each later line overwrites
                    // only what differs.
                    cmdW.CommandText = "add_edit_journal";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                    cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = partyId;
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                    cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value =smytimeId;
                    cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                    cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                    // Journal lines are posted only for cash or a cheque already marked Cashed; a
                    // pending or other status records just the non-cash row, so the ledger balance
                    // is untouched.
                    if (cmbPaymentMode.Text.Equals("CASH") || cmbChequeStatus.Text.ToUpper().Equals("CASHED"))
                    {
                        if (float.Parse(txtAmount.Text) > 0)
                        {
                            // The first line debits the account id held in i2 (1) and credits the
                            // party with the amount, using the serial read earlier.
                            cmdW.Parameters[1].Value = i2;
                            cmdW.Parameters[2].Value = custId;
                            cmdW.Parameters[4].Value = txtAmount.Text;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = custId;
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 190;
                        }

                        // For non-cash modes a second line debits the bank and credits i2, reusing
                        // the amount left in parameter 4; e.g. serial 8 for the first line makes
                        // this one 9.
                        if (!cmbPaymentMode.Text.Equals("CASH"))
                        {
                            cmdW.Parameters[1].Value = bankId;
                            cmdW.Parameters[2].Value = i2;
                            slNo++;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = i2;
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 50;
                        }
                        // The discount line depends on the Tag mode. Customer and loan modes debit
                        // the configured account and credit the party; advance mode reverses this,
                        // debiting the party and crediting interest received.
                        if (this.Tag.ToString().ToLower().Contains("cust"))
                        {
                            if (float.Parse(txtLessRs.Text) > 0)
                            {
                                cmdW.Parameters[1].Value = discountAllowedId;
                                cmdW.Parameters[2].Value = custId;
                                slNo++;
                                cmdW.Parameters[4].Value = txtLessRs.Text;
                                cmdW.Parameters[5].Value = slNo;
                                cmdW.Parameters[8].Value = custId;
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 75;
                            }
                        }
                        else if (this.Tag.ToString().ToLower().Contains("loanin"))
                        {
                            if (float.Parse(txtLessRs.Text) > 0)
                            {
                                cmdW.Parameters[1].Value = processPaidId;
                                cmdW.Parameters[2].Value = custId;
                                slNo++;
                                cmdW.Parameters[4].Value = txtLessRs.Text;
                                cmdW.Parameters[5].Value = slNo;
                                cmdW.Parameters[8].Value = custId;
                                cmdW.ExecuteNonQuery();
                            }
                        }
                        else if (this.Tag.ToString().ToLower().Contains("advin"))
                        {
                            if (float.Parse(txtLessRs.Text) > 0)
                            {
                                cmdW.Parameters[1].Value = custId;
                                cmdW.Parameters[2].Value = interestReceivedAccId;
                                cmdW.Parameters[4].Value = txtLessRs.Text;
                                slNo++;
                                cmdW.Parameters[5].Value = slNo;
                                cmdW.Parameters[8].Value = custId;
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 175;
                            }
                        }
                        // Only txtBankCharges is posted here: debit Bank Charges Paid, credit the
                        // bank, with the bank as the other account; txtBankCharges2 is counted in
                        // the account checks above but never posted.
                        if (!cmbPaymentMode.Text.Equals("CASH"))
                        {
                            if (float.Parse(txtBankCharges.Text) > 0)
                            {
                                cmdW.Parameters[1].Value = bankChargesPaidId;
                                cmdW.Parameters[2].Value = bankId;
                                slNo++;
                                cmdW.Parameters[4].Value = txtBankCharges.Text;
                                cmdW.Parameters[5].Value = slNo;
                                cmdW.Parameters[8].Value = bankId;
                                cmdW.ExecuteNonQuery();
                            }
                        }
                        // Recovery of the charge from the party adds no amount of its own;
                        // parameter 4 still holds the charge set by the previous line, which
                        // always ran under the same "> 0" test.
                        if (!cmbPaymentMode.Text.Equals("CASH"))
                        {
                            if (float.Parse(txtBankCharges.Text) > 0 && chkDebitCustomer.Checked)
                            {
                                cmdW.Parameters[1].Value = custId;
                                cmdW.Parameters[2].Value = bankChargesCollectedId;
                                slNo++;
                                cmdW.Parameters[5].Value = slNo;
                                cmdW.Parameters[8].Value = bankChargesCollectedId;
                                cmdW.ExecuteNonQuery();
                            }
                        }
                    }
                    // Every non-cash receipt gets this record whatever its status, which is what
                    // the pending-cheque listing reads; empty amount boxes are sent as "0".
                    if (!cmbPaymentMode.Text.Equals("CASH"))
                    {
                        this.cmdW.CommandText = "add_nonCashSources";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = partyId;
                        this.cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.txtTransactionNo.Text.Trim();
                        this.cmdW.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = this.cmbPaymentMode.Text;
                        this.cmdW.Parameters.Add("@pInsDate", SqlDbType.SmallDateTime).Value = this.dtpChequeDate.Value.ToLongDateString();
                        this.cmdW.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime).Value = this.dtpDate.Value.ToLongDateString();
                        this.cmdW.Parameters.Add("@pBank", SqlDbType.VarChar).Value = this.cmbBank.Text;
                        this.cmdW.Parameters.Add("@pInsAmount", SqlDbType.Float).Value = this.txtAmount.Text.Equals("") ? "0" : this.txtAmount.Text;
                        this.cmdW.Parameters.Add("@pCashDiscount", SqlDbType.Float).Value = this.txtLessRs.Text.Equals("") ? "0" : this.txtLessRs.Text;
                        this.cmdW.Parameters.Add("@pCharges", SqlDbType.Float).Value = this.txtBankCharges.Text.Equals("") ? "0" : this.txtBankCharges.Text;
                        this.cmdW.Parameters.Add("@pDebitCustomer", SqlDbType.Char).Value = this.chkDebitCustomer.Checked ? "Y" : "N";
                        this.cmdW.Parameters.Add("@pParty", SqlDbType.VarChar).Value = this.cmbParty.Text;
                        this.cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = this.cmbChequeStatus.Text;
                        this.cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = this.dtpStatusDate.Value.ToLongDateString();
                        this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // "CR" is the type the listing filters on for customer forms; supplier
                        // forms are listed as "SP".
                        this.cmdW.Parameters.Add("@pTranType", SqlDbType.Char).Value = "CR";
                        this.cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = this.txtRemarks.Text.Equals("") ? "NA" : this.txtRemarks.Text;
                        this.cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                        this.cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = smytimeId;
                        this.cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 125;
                    }
                    // Advancing the counter inside the transaction means a rollback, for a
                    // duplicate or any error, leaves the auto number unused for the next attempt.
                    if ((sender == this.btnReceiptAdd && chkAuto.Checked))
                    {
                        this.cmdW.CommandText = "update_entryNo_on_locationId";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "receiptNo";
                        this.cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = this.txtEntryNo.Text.Trim();
                        this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        this.cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 195;
                    }
                    // After commit the receipt may be printed, then the controls are cleared; the
                    // refresh condition that follows reads the payment mode and status after
                    // clearControls has run.
                    myTrans.Commit();
                    MessageBox.Show("OK..");
                    if (chkPrint.Checked) btnPrintReceipt_Click(sender, e);
                    clearControls(true, true, false);
                    if (cmbPaymentMode.Text.Equals("CASH") || cmbChequeStatus.Text.ToUpper().Equals("CASHED")) btnSearch_Click(sender, e);

                }
                catch (Exception x)
                {
                    // A unique-constraint error whose text contains "UQ__nonCash" is reported as a
                    // duplicate reference number; any other error shows its message, and the
                    // rollback has already undone all writes.
                    myTrans.Rollback();
                    if (x.ToString().Contains("UQ__nonCash"))
                    {
                        MessageBox.Show("Duplicate " + lblTransactionNo.Text.Replace("*", "") + " " + txtTransactionNo.Text, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(x.Message.ToString());
                    }
                }
                mainPgbar.Visible = false;
            }
        }

        /// <summary>
        /// Non-cash modes turn the reference and bank labels into required fields shown in dark
        /// red. CASH disables the bank fields and resets both charge boxes to 0.00, so the charge
        /// checks in the save handler sum to zero.
        /// </summary>
        private void cmbPaymentMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!cmbPaymentMode.Text.Equals("CASH"))
                {
                    lblTransactionNo.Text = "* Chq/DD/Ref#";
                    lblCompany.Text = "*Company Bank A/c";
                    lblTransactionNo.ForeColor = Color.DarkRed;
                    lblCompany.ForeColor = Color.DarkRed;
                    // The default status is Pending for CHEQUE and Cashed for any other non-cash
                    // mode, such as BANK TRANSFER, which then posts to the journal at once.
                    cmbChequeStatus.Text = cmbPaymentMode.Text.Equals("CHEQUE") ? "Pending" : "Cashed";
                    txtTransactionNo.Enabled = true;
                    dtpChequeDate.Enabled =true;
                    cmbBank.Enabled = true;
                    dtpStatusDate.Enabled = true;
                    cmbChequeStatus.Enabled = true;
                    txtBankCharges.Enabled = true;
                    txtBankCharges2.Enabled = true;
                }
                else
                {
                    lblTransactionNo.Text = "Chq/DD/Ref#";
                    lblCompany.Text = "Company Bank A/c";
                    lblTransactionNo.ForeColor = Color.Black;
                    lblCompany.ForeColor = Color.Black;
                    txtTransactionNo.Enabled = false;
                    dtpChequeDate.Enabled = false;
                    cmbBank.Enabled = false;
                    dtpStatusDate.Enabled = false;
                    cmbChequeStatus.Enabled = false;
                    txtBankCharges.Enabled = false;
                    txtBankCharges2.Enabled = false;
                    txtBankCharges.Text = "0.00";
                    txtBankCharges2.Text = "0.00";
                }
            }
            catch (Exception) { }
        }

        private void btnFullSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The ReceiptsPayments form is opened modeless with Tag "fullsearch", and any
                // failure while creating it is silently ignored.
                ReceiptsPayments srch = new ReceiptsPayments() { Tag = "fullsearch", Text = "[Search all Receipts/Payments Made During the Selected Period]" };
                srch.Show();
            }
            catch (Exception) { }
        }

        private void txtGrandTotal_MouseHover(object sender, EventArgs e)
        {
        }

        private void txtGrandTotal_MouseLeave(object sender, EventArgs e)
        {
            // Clears the hint when the pointer leaves the total box.
            lblHelp.Text = "";
        }

        private void g3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Builds a filtered query over the non-cash records and fills g2 with it. It numbers the
        /// rows, totals the amount column and sizes the columns, then mirrors the widths onto the
        /// g22 footer, which shows the total.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string dtfrom, dtTo;
            // Dates are formatted as year-month-day without zero padding and are embedded as
            // literals in the BETWEEN clause below.
            dtfrom = dtpChqFrom.Value.Year + "-" + dtpChqFrom.Value.Month + "-" + dtpChqFrom.Value.Day;
            dtTo = dtpChqTo.Value.Year + "-" + dtpChqTo.Value.Month + "-" + dtpChqTo.Value.Day;
            string s1 = "";
            SqlDataAdapter custSearchDt;
            DataSet myDataSet;
            int i;
                    custSearchDt = new SqlDataAdapter();
                    myDataSet = new DataSet();
                    i = 0;
                    bool isCust = this.Tag.ToString().ToLower().Contains("cust");
            // Precision follows the form's fmtStr: "{0:0.00}" gives 2, anything else gives 3, and
            // the value is passed into the SQL as @pDc to choose the amount's cast.
            string decimalPlaces = (this.fmtStr == "{0:0.00}") ? "2" : "3";
            decimal grandTotal = 0;
            try
            {
                    // The S# column is a literal 0 that the loop below overwrites with row
                    // numbers. The final s.entryNo column is hidden, and the click handler reads
                    // it.
                    s1 = "declare @pDc tinyint;set @pDc=" + decimalPlaces + ";select 0 'S#',s.entryNo+'/'+convert(varchar,trandate,103) 'Vr#/Date',c.customer 'Supplier & Co',case when @pDc=2 then convert(varchar,CAST(nc.insAmount AS DECIMAL(12,2))) else convert(varchar,CAST(nc.insAmount AS DECIMAL(12,3))) end 'Amount',paymentMode 'Mode',nc.entryNo + '/' + convert(varchar,insdate,103) 'Cheque/DD Details',a.account 'Company Bank',fstatus+'/'+convert(varchar,statusDate,103) 'Status/Date',nc.Remarks,s.entryNo from nonCashSources nc join sources s on nc.srcId=s.srcId join customers c on nc.accId=c.accId join accounts a on nc.bankAccId=a.accId join paymentModes p on nc.modeId=p.paymentModeId join chequeStatus cs on nc.statusId=cs.statusId where nc.tranType='" + (this.Tag.ToString().ToLower().Contains("cust")?"CR":"SP")+"'";
            cmdT.Parameters.Clear();
            // The placeholder "-Select One-" means no filter; real choices are bound as parameters
            // rather than concatenated.
            if (!cmbParty2.Text.Equals("-Select One-"))
            {
                s1 += " AND c.customer=@pParty";
                cmdT.Parameters.Add("@pParty", SqlDbType.VarChar).Value = cmbParty2.Text;
            }
            if (!cmbBank2.Text.Equals("-Select One-"))
            {
                s1 += " AND a.account=@pBank";
                cmdT.Parameters.Add("@pBank", SqlDbType.VarChar).Value = cmbBank2.Text;
            }
            // BETWEEN makes both ends of the status-date range inclusive.
            s1 += " AND nc.statusDate between '" + dtfrom + "' AND '" + dtTo + "'";
            // When no status option is checked, all statuses are listed.
            if (optCashed.Checked)
            {
                s1 += " AND cs.fstatus='Cashed'";
            }
            else if (optPending.Checked)
            {
                s1 += " AND cs.fstatus='Pending'";
            }
            else if (optBounced.Checked)
            {
                s1 += " AND cs.fstatus='Bounced'";
            }
            else if (optCancelled.Checked)
            {
                s1 += " AND cs.fstatus='Cancelled'";
            }

            cmdT.CommandText = s1 +" ORDER BY nc.insDate";
            custSearchDt.SelectCommand = cmdT;
            custSearchDt.Fill(myDataSet);

            g2.DataSource = myDataSet.Tables[0];
            mainPgbar.Value = 125;
            i = 0;
            // The loop stops one short of RowCount, so the grid's last row is neither numbered nor
            // added to the total; each amount string is parsed as a decimal.
            while (i < g2.RowCount-1)
            {
                g2.Rows[i].Cells[0].Value = (i + 1).ToString();
                grandTotal += decimal.Parse(g2.Rows[i].Cells[3].Value.ToString());
                i++;
            }
            if (isCust)
            {
                g2.Columns[2].HeaderText = "Customer & Co";
                g2.Columns[1].HeaderText = "Rt#/Date";
            }
            g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The width percentages add up to 142 percent of the grid width, with the remarks
            // column alone taking half; column 9 is hidden first so it takes no space.
            float w2 = g2.Width;
            g2.Columns[9].Visible=false;
            g2.Columns[0].Width = (int)Convert.ToInt16(w2 * 5 / 100);
            g2.Columns[1].Width = (int)Convert.ToInt16(w2 * 12 / 100);
            g2.Columns[2].Width = (int)Convert.ToInt16(w2 * 15 / 100);
            g2.Columns[3].Width = (int)Convert.ToInt16(w2 * 10 / 100);
            g2.Columns[4].Width = (int)Convert.ToInt16(w2 * 8 / 100);
            g2.Columns[5].Width = (int)Convert.ToInt16(w2 * 15 / 100);
            g2.Columns[6].Width = (int)Convert.ToInt16(w2 * 15 / 100);
            g2.Columns[7].Width = (int)Convert.ToInt16(w2 * 12 / 100);
            g2.Columns[8].Width = (int)Convert.ToInt16(w2 * 50 / 100);
            // g22 gets the same column count and copied widths so that its "TOTAL" header and the
            // formatted total line up under the name and amount columns.
            g22.ColumnCount = g2.ColumnCount;
            g22.Columns[2].HeaderText = "TOTAL";
            g22.Columns[3].HeaderText = grandTotal.ToString("#,##0.00");
            for (int x = 0; x < g2.ColumnCount; x++)
            {
                g22.Columns[x].Width = g2.Columns[x].Width;
            }
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Reads g2's current row, not the clicked grid. The range check skips headers and the last
        /// grid row. Column 9 is split on ':', so "Rt#: 45" gives "45". The handler then switches
        /// to the first tab and runs the receipt or voucher search, chosen by Tag.
        /// </summary>
        private void g4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount - 1)
                {
                    
                    cmbParty.Text = g2.CurrentRow.Cells[2].Value.ToString();
                    // A value without ':' makes s1[1] out of range, and the empty catch below then
                    // ignores the click silently.
                    string[] s1 = g2.CurrentRow.Cells[9].Value.ToString().Split(':');
                    txtEntryNo.Text = s1[1].Trim();
                    tabControl1.SelectedIndex = 0;
                    if (this.Tag.ToString().ToLower().Contains("cust"))
                    {
                        btnReceiptSearch_Click(sender, e);
                    }
                    else
                    {
                        btnVoucherSearch_Click(sender, e);
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
