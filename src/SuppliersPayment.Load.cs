/*
 * Sets up the payment and receipt form, switching its lists, labels, buttons and tab pages by
 * substrings of this.Tag such as "sup", "cust", "team", "emp", "loanin", "loanout", "advin" and
 * "advout". PaymentSuppliers_Load first reads settings from registryTable into fields and control
 * Tag properties. It then passes those account ids to one UNION query whose typed rows fill labels
 * and combo boxes. Only after that does it load parties or designations and the next entry number.
 * The four SqlCommand fields share DbModule.con, and cmdT is reused for both registry queries, so
 * each reader is closed before the next one opens. The work is split into separate try blocks with
 * empty catches: an exception ends the rest of its own block, while the later blocks still run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;

namespace School
{
    public partial class SuppliersPayment : Form
    {
        /// <summary>
        /// Stages run in a fixed order because later ones read what earlier ones stored. The
        /// registry loop fills the account id fields used as query parameters. cmbBank.Tag holds
        /// the bank id until it is swapped for the account name. txtSupPaymentEntriesFrom must hold
        /// a number before the date pickers are set.
        /// </summary>
        private void PaymentSuppliers_Load(object sender, EventArgs e)
        {                
            Form mainForm; StatusStrip strip;
            try
            {                
                // Finds the form registered as "MainForm" in Application.OpenForms, its
                // "statusStrip" control and the item at index 3 of that strip. If the form is not
                // open, the control is absent or the item is not a ToolStripProgressBar, the
                // exception is swallowed and mainPgbar keeps whatever it held before.
                mainForm = (Form)Application.OpenForms["MainForm"];
                strip = (StatusStrip)mainForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)strip.Items[3];
            }
            catch (Exception)
            {
                //just to aviod mainPgbar not assigned error in this module
            }                            
            // The bar runs on a 0–200 scale: 25 here, 100 after the registry query and 150 after
            // the lookup query, then hidden once the grids are styled. On screen the steps show as
            // 12.5%, 50% and 75%.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataReader dr = null;

            // cmdR, cmdW and cmdJ are set up for stored procedures. cmdT keeps the default
            // CommandType.Text because it runs the inline SQL built below. All four share
            // DbModule.con, and a SqlConnection without multiple active result sets allows only
            // one open reader, so each reader here is closed before another command runs.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            
            cmdJ = new SqlCommand();
            cmdJ.Connection = DbModule.con;
            cmdJ.CommandType = CommandType.StoredProcedure;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            // Column headers 3 and 4 of g1 and g6 come from these, and they stay empty strings if
            // the matching registry keys are absent. Supplier-side modes fill them from the
            // supDebitName/supCreditName keys, every other mode from custDebitName/custCreditName.
            String supDebitName = "", supCreditName = "";

            try
            {
                // AppSettings returns null for a key that is not configured, so .Equals then
                // throws and the catch skips deletion. Only the exact, case-sensitive value "Y"
                // deletes anything. printingMedia is joined to the file names as plain text, so it
                // needs its own trailing separator. File.Delete does not throw for a file that
                // does not exist. A file still held open raises an IOException, and the catch then
                // also skips the deletes after it.
                if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    String printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(printingMedia + "PersonalLedger.pdf");
                    File.Delete(printingMedia + "Voucher.pdf");
                    File.Delete(printingMedia + "WorkInProgress.pdf");
                }
            }
            catch (Exception)
            {
                //attempt to avoid "Acrobat not responding" error and force create a new file
            }
            
            try
            {
                // select * is read by position: column 0 must hold the key (fentry) and column 1
                // its value. Each key in the IN list maps to at most one branch below. A key with
                // no row leaves its field or control as it was.
                String sq = "select * from registryTable where fentry in('paisaHas2DigitsOnly','askb4SavingIm','currency','bankAccId','printVoucherReceipt2','printVoucherReceiptGap','supDebitName','supCreditName','paymentOnApprovalOnly','custDebitName','custCreditName','discountRcvdId','discountAllowedId','bankChargesCollectedId','bankChargesPaidId','mainIncAccId','salaryAcId','processPaidId','interestPaidAccId','processChargedId','interestReceivedAccId','supPaymentEntriesFrom','subContractorApproval')";

                cmdT.CommandText = sq;
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        // Value "1" selects two decimals and anything else three:
                        // String.Format(fmtStr, 12.5) gives "12.50" or "12.500".
                        fmtStr = (dr[1].ToString() == "1") ? "{0:0.00}" : "{0:0.000}";
                    }
                    else if (dr[0].ToString().Equals("askb4SavingIm"))
                    {
                        // Only the exact text "1" enables it; "Y", "true" or an empty value all
                        // give false.
                        askB4SavingIm = (dr[1].ToString() == "1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("bankAccId"))
                    {
                        // cmbBank.Tag holds the registry bank account id only for now. After the
                        // lists are loaded, that id is looked up and the Tag is overwritten with
                        // the account name.
                        cmbBank.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("printVoucherReceipt2"))
                    {
                        chkPrintVoucherReceipt2.Checked = (dr[1].ToString() == "1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("printVoucherReceiptGap"))
                    {
                        txtPrintVoucherReceiptGap.Text = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("supPaymentEntriesFrom"))
                    {
                        // The number of months stored here is parsed later to set dtpFromDate's
                        // start. A non-numeric value makes int.Parse throw at that point.
                        txtSupPaymentEntriesFrom.Text = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("salaryAcId"))
                    {
                        salaryAcId = dr[1].ToString();
                    }

                    else if (dr[0].ToString().Equals("subContractorApproval"))
                    {
                        // btnPrintReceipt.Tag carries the subContractorApproval value, which is
                        // compared with "1" before the viewContractAmt permission lookup.
                        btnPrintReceipt.Tag = dr[1].ToString();
                    }

                    else if (dr[0].ToString().Equals("bankChargesPaidId"))
                    {
                        bankChargesPaidId = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("bankChargesCollectedId"))
                    {
                        bankChargesCollectedId = dr[1].ToString();
                    }

                    else if (dr[0].ToString().Equals("discountRcvdId"))
                    {
                        discountRcvdId = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("discountAllowedId"))
                    {
                        discountAllowedId = dr[1].ToString();
                    }

                    else if (dr[0].ToString().Equals("processPaidId"))
                    {
                        processPaidId = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("processChargedId"))
                    {
                        processChargedId = dr[1].ToString();
                    }

                    else if (dr[0].ToString().Equals("interestPaidAccId"))
                    {
                        interestPaidAccId = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("interestReceivedAccId"))
                    {
                        interestReceivedAccId = dr[1].ToString();
                    }

                    else if (dr[0].ToString().Equals("mainIncAccId"))
                    {
                        mainIncAccId = dr[1].ToString();
                    }

                    // This runs after every row, outside the key chain. So the Tag ends up equal
                    // to whatever text the box holds once the loop ends, whether or not a
                    // printVoucherReceiptGap row came back.
                    txtPrintVoucherReceiptGap.Tag = txtPrintVoucherReceiptGap.Text;

                    // Contains is case-sensitive here. "out" also matches "loanout" and "advout",
                    // so those modes take the supplier-side header names and the approval flag.
                    // Any other Tag, such as "cust", "loanin" or "advin", reads the customer
                    // header keys into the same two variables.
                    if (this.Tag.ToString().Contains("sup") || this.Tag.ToString().Contains("team") || this.Tag.ToString().Contains("emp") || this.Tag.ToString().Contains("out"))
                    {
                        if (dr[0].ToString().Equals("supDebitName"))
                        {
                            supDebitName = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("supCreditName"))
                        {
                            supCreditName = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("paymentOnApprovalOnly"))
                        {
                            // lblApproved.Tag keeps the paymentOnApprovalOnly value, which is
                            // later compared with "1" to show the approval help and to keep the
                            // approval tab.
                            lblApproved.Tag = dr[1].ToString();
                        }
                        // This is copied after every row in the branch, so lblApproved3.Tag ends
                        // up with lblApproved.Tag's final value no matter which row set it.
                        lblApproved3.Tag = lblApproved.Tag;
                    }
                    else
                    {
                        if (dr[0].ToString().Equals("custDebitName"))
                        {
                            supDebitName = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("custCreditName"))
                        {
                            supCreditName = dr[1].ToString();
                        }
                    }
                }
                dr.Close();

                // "-Select One-" is added to each bank combo before any bank account, so it sits
                // ahead of the accounts appended from the lookup query.
                cmbBank.Items.Add("-Select One-");
                cmbBank.Text = "-Select One-";
                cmbBank2.Items.Add("-Select One-");
                cmbBank2.Text = "-Select One-";
                cmbBank3.Items.Add("-Select One-");
                cmbBank3.Text = "-Select One-";

                // Each UNION branch labels its rows with a type code in column ftype and the text
                // in fentry. That lets one reader carry account names, payment modes, cheque
                // statuses and bank accounts. The bank branch takes accounts whose subHeadId
                // belongs to a head named 'CASH AT BANK' or 'BANK WITH OVERDRAFT' with headType
                // 'U'. UNION drops duplicate (ftype, fentry) rows, so a name listed twice reaches
                // its combos once.
                sq = "select 'sa' 'ftype',account 'fentry' from accounts where accId=@salaryAcId UNION select 'bp' 'ftype',account 'fentry' from accounts where accId=@bankChargesPaidId UNION select 'bc' 'ftype',account 'fentry' from accounts where accId=@bankChargesCollectedId UNION select 'dr' 'ftype',account 'fentry' from accounts where accId=@discountRcvdId UNION select 'da' 'ftype',account 'fentry' from accounts where accId=@discountAllowedId UNION select 'pp' 'ftype',account 'fentry' from accounts where accId=@processPaidId UNION select 'pc' 'ftype',account 'fentry' from accounts where accId=@processChargedId UNION select 'ip' 'ftype',account 'fentry' from accounts where accId=@interestPaidAccId UNION select 'ir' 'ftype',account 'fentry' from accounts where accId=@interestReceivedAccId UNION select 'pm' 'ftype',paymentmode 'fentry' from paymentmodes "+
                        " UNION select 'cs' 'ftype',fstatus 'fentry' from chequeStatus "+
                        " UNION select 'bk' 'ftype',account 'fentry' FROM accounts WHERE subHeadId in "+
                        " (select headId from heads where head in('CASH AT BANK','BANK WITH OVERDRAFT') AND headType='U')";          
               
                // count(*) always returns one row, even when the count is 0: the "pn3" row holds
                // the user's count of the permission.
                sq += " UNION select 'pn3' 'ftype',convert(varchar,count(*)) 'fentry' from userPermissions where userId=@loginUserId"+
                    " and permissionId=(select permissionid from permissionss where permission='Payments without Approval')";        
                
                // ORDER BY sorts the whole union by code and then by text. Payment modes, cheque
                // statuses and banks therefore reach their combo boxes alphabetically, and cheque
                // status index 0 selected later is the first status in that order.
                sq += " ORDER BY ftype,fentry";
                cmdT.CommandText = sq;
                // cmdT is reused from the registry query, so its parameter list is cleared first.
                // The nine account ids go in as the strings read from registryTable, followed by
                // the login user id.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@salaryAcId", salaryAcId);
                cmdT.Parameters.AddWithValue("@bankChargesPaidId", bankChargesPaidId);
                cmdT.Parameters.AddWithValue("@bankChargesCollectedId", bankChargesCollectedId);
                cmdT.Parameters.AddWithValue("@discountRcvdId", discountRcvdId);
                cmdT.Parameters.AddWithValue("@discountAllowedId", discountAllowedId);
                cmdT.Parameters.AddWithValue("@processPaidId", processPaidId);
                cmdT.Parameters.AddWithValue("@processChargedId", processChargedId);
                cmdT.Parameters.AddWithValue("@interestPaidAccId", interestPaidAccId);
                cmdT.Parameters.AddWithValue("@interestReceivedAccId", interestReceivedAccId);
                cmdT.Parameters.AddWithValue("@loginUserId", DbModule.loginUserId);
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 150;

                while (dr.Read())
                {
                    // A NULL fentry, such as an account whose name is NULL, is skipped. The count
                    // row is converted to varchar and so is never NULL.
                    if (dr[1] != DBNull.Value)
                    {
                        if (dr["ftype"].ToString().Equals("dr"))//discountRcvd
                        {
                            lblAcName.Text = dr[1].ToString();
                        }
                        else if (dr["ftype"].ToString().Equals("bp"))//bankChargesPaid
                        {
                            // The bank charges paid account name appears on two labels.
                            lblAcName2.Text = dr[1].ToString();
                            lblAcName3.Text = dr[1].ToString();
                        }
                        else if (dr["ftype"].ToString().Equals("sa"))//salaryAccount:used  in [Payment For] cmbPaymentTo3.Items.Add("[Staff]");
                        {
                            lblAcName4.Text = dr[1].ToString();
                        }
                        else if (dr["ftype"].ToString().Equals("pp"))//processPaidId
                        {
                            lblAcName5.Text = dr[1].ToString();
                        }
                        else if (dr["ftype"].ToString().Equals("da"))//discountAllowed
                        {
                            lblAcName6.Text = dr[1].ToString();
                        }
                        else if (dr["ftype"].ToString().Equals("bc"))//bankChargesCollected
                        {
                            lblAcName7.Text = dr[1].ToString();
                        }

                        else if (dr["ftype"].ToString().Equals("pc"))//Processing Fee Income
                        {
                            lblAcName8.Text = dr[1].ToString();
                        }
                        else if (dr["ftype"].ToString().Equals("ip"))//Interest Expense
                        {
                            lblAcName9.Text = dr[1].ToString();
                        }
                        else if (dr["ftype"].ToString().Equals("ir"))//Interest Income
                        {
                            lblAcName10.Text = dr[1].ToString();
                        }

                        else if (dr["ftype"].ToString().Equals("pm"))//paymentmode
                        {
                            // Each payment mode goes into all three mode combos, so the defaults
                            // chosen after the loop pick from the same list.
                            cmbPaymentMode.Items.Add(dr[1].ToString());
                            cmbPaymentMode2.Items.Add(dr[1].ToString());
                            cmbPaymentMode3.Items.Add(dr[1].ToString());
                        }
                        else if (dr["ftype"].ToString().Equals("cs"))//chqstatus
                        {
                            cmbChequeStatus.Items.Add((dr[1].ToString()));
                            cmbChequeStatus3.Items.Add((dr[1].ToString()));
                        }
                        else if (dr["ftype"].ToString().Equals("bk"))//bank
                        {
                            // Bank accounts are appended after "-Select One-" in all three bank
                            // combos.
                            cmbBank.Items.Add((dr[1].ToString()));
                            cmbBank2.Items.Add((dr[1].ToString()));
                            cmbBank3.Items.Add((dr[1].ToString()));
                        }

                        else if (dr["ftype"].ToString().Equals("pn3"))//paymentswithoutApproval
                        {
                            // Any count other than "0" grants the right: "0" gives false, while
                            // "1" or "2" gives true.
                            paymentswithoutApproval = !dr[1].ToString().Equals("0");
                        }
                    }                        
                }
                dr.Close();
                // Clearing here leaves cmdT without parameters for whatever reuses it next.
                cmdT.Parameters.Clear();

                cmbPaymentMode.Text = "CASH";
                cmbPaymentMode2.Text = "CHEQUE";
                cmbPaymentMode3.Text = "CASH";
                // SelectedIndex = 0 throws ArgumentOutOfRangeException when chequeStatus returned
                // no rows. The catch then skips the party lists, relabelling and entry number that
                // follow.
                cmbChequeStatus.SelectedIndex = 0;
                cmbChequeStatus3.SelectedIndex = 0;
                
                // csb is the first letter of the Tag, upper-cased, except that any Tag containing
                // "adv" uses "D". For example, "sup" gives "S", "cust" gives "C", "loanin" gives
                // "L" and "advout" gives "D". An empty Tag makes Substring throw, which ends this
                // block.
                String csb = "D";
                if (!this.Tag.ToString().Contains("adv"))
                {
                    csb = this.Tag.ToString().Substring(0, 1).ToUpper();                                       
                }
                
                if (!this.Tag.ToString().Contains("emp"))
                {                 
                    // select_customers_all receives the letter as @pCsb and the fixed value 2 as
                    // @pFromAccId. Column 3 of each result row is the name copied into the four
                    // party combos.
                    cmdR.CommandText = "select_customers_all";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = csb;
                    cmdR.Parameters.Add("@pFromAccId", SqlDbType.Int).Value = 2;

                    dr = (SqlDataReader)cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbParty.Items.Add(dr[3].ToString());
                        cmbParty2.Items.Add(dr[3].ToString());
                        cmbParty6.Items.Add(dr[3].ToString());
                        cmbParty7.Items.Add(dr[3].ToString());
                    }
                    dr.Close();
                    btnWorkInProgress.Visible = false;

                    // The placeholder is added after the names, so it follows them in each list
                    // unless the combo sorts its items.
                    cmbParty.Items.Add("-Select One-");
                    cmbParty.Text = "-Select One-";
                    cmbParty2.Items.Add("-Select One-");
                    cmbParty2.Text = "-Select One-";
                    cmbParty6.Items.Add("-Select One-");
                    cmbParty6.Text = "-Select One-";
                    cmbParty7.Items.Add("-Select One-");
                    cmbParty7.Text = "-Select One-";
                }                

                if (this.Tag.ToString().Contains("emp"))
                {
                    // Employee mode lists designations instead of parties. The two bracketed
                    // entries follow the designations, and "[Labourer]" is the starting choice.
                    cmdR.CommandText = "select_designations_all";
                    cmdR.Parameters.Clear();
                    dr = (SqlDataReader)cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbPaymentTo3.Items.Add(dr["designation"].ToString());
                    }
                    dr.Close();

                    cmbPaymentTo3.Items.Add("[Labourer]");
                    cmbPaymentTo3.Items.Add("[Staff]");
                    cmbPaymentTo3.Text = "[Labourer]";
                }

                // Loan modes hide the account-name labels.
                if (this.Tag.ToString().Contains("loanin") || this.Tag.ToString().Contains("loanout"))
                {
                    lblAcReload.Visible = false;
                    lblAcName.Visible = false;
                    lblAcDescription.Visible = false;
                }
                // DbModule.getSingleFieldT is given the filter text "accId=" plus the id held in
                // cmbBank.Tag, and a result of "0" is treated as no match, showing "-Select One-".
                // From here on cmbBank.Tag holds the account name rather than the id. cmbBank2 and
                // cmbBank3 start on the same text.
                sq = DbModule.getSingleFieldT("accounts", "account", "accId=" + cmbBank.Tag.ToString());
                cmbBank.Text = (sq == "0") ? "-Select One-" : sq;
                cmbBank.Tag = cmbBank.Text;
                cmbBank2.Text = cmbBank.Text;
                cmbBank3.Text = cmbBank.Text;

                // sq now names the numbering series passed to DbModule.getEntryNo: "voucherNo" by
                // default, "receiptNo" for customer, loan-in and advance-in modes. These checks
                // lower-case the Tag first, unlike the case-sensitive checks before them.
                sq = "voucherNo";
                if (this.Tag.ToString().ToLower().Contains("cust") || this.Tag.ToString().ToLower().Contains("loanin") || this.Tag.ToString().ToLower().Contains("advin"))
                {
                    sq = "receiptNo";
                    lblEntryNo.Text = "* Receipt No";
                    btnReceiptAdd.Visible = true;
                    btnReceiptEdit.Visible = true;
                    btnReceiptRemove.Visible = true;

                    // A WinForms label shows "&&" as one literal ampersand, so " Collected from"
                    // is appended after each "&&" in the text.
                    lblDetails.Text = lblDetails.Text.Replace("&&", "&& Collected from");
                    // The second bank-charges pair is hidden and taken out of tabTop.
                    // chkDebitCustomer then moves to column 3, row 4, spanning three columns;
                    // TableLayoutPanelCellPosition takes the column first, then the row.
                    lblBankCharges.Text = lblBankCharges2.Text;
                    lblBankCharges2.Visible = false;
                    txtBankCharges2.Visible = false;
                    tabTop.Controls.Remove(lblBankCharges2);
                    tabTop.Controls.Remove(txtBankCharges2);
                    tabTop.SetCellPosition(chkDebitCustomer, new TableLayoutPanelCellPosition(3, 4));
                    tabTop.SetColumnSpan(chkDebitCustomer, 3);
                    chkDebitCustomer.Visible = true;

                    // The voucher buttons are swapped for receipt ones in the same cells.
                    // Controls.Add on a TableLayoutPanel takes column then row, so
                    // btnReceiptSearch goes to column 6, row 1, and the four bottom buttons go to
                    // columns 0, 2, 3 and 5 of row 0. Dock Fill makes each moved button fill its
                    // cell.
                    btnVoucherSearch.Visible = false;
                    tabTop.Controls.Remove(btnVoucherSearch);
                    tabTop.Controls.Add(btnReceiptSearch, 6, 1);
                    btnReceiptSearch.Dock=DockStyle.Fill;
                    btnReceiptSearch.Visible = true;
                    btnVoucherSearch.Enabled = false;

                    btnAddPayment.Visible = false;
                    tabBottom.Controls.Remove(btnAddPayment);
                    tabBottom.Controls.Add(btnReceiptAdd, 0, 0);
                    btnReceiptAdd.Dock=DockStyle.Fill;
                    btnReceiptAdd.Visible = true;

                    btnEditPayment.Visible = false;
                    tabBottom.Controls.Remove(btnEditPayment);
                    tabBottom.Controls.Add(btnReceiptEdit, 2, 0);
                    btnReceiptEdit.Dock=DockStyle.Fill;
                    btnReceiptEdit.Visible = true;

                    btnRemovePayment.Visible = false;
                    tabBottom.Controls.Remove(btnRemovePayment);
                    tabBottom.Controls.Add(btnReceiptRemove, 3, 0);
                    btnReceiptRemove.Dock=DockStyle.Fill;
                    btnReceiptRemove.Visible = true;

                    btnPrintVoucher.Visible = false;
                    tabBottom.Controls.Remove(btnPrintVoucher);
                    tabBottom.Controls.Add(btnPrintReceipt, 5, 0);
                    btnPrintReceipt.Dock=DockStyle.Fill;
                    btnPrintReceipt.Visible = true;

                    // lblParty6 copies the customer wording before the loan-in and advance-in
                    // branches change lblParty. So only lblParty carries the loan creditor or
                    // advance taker wording.
                    lblParty.Text = "* Customer Co [STEP 1]";
                    lblParty2.Text = "Customer Co";
                    lblParty6.Text = lblParty.Text;
                    if (this.Tag.ToString().ToLower().Contains("loanin"))
                    {
                        lblLessRs.Text = "Process Fee";
                        lblParty.Text = "* Loan Creditor [STEP 1]";
                        chkDebitCustomer.Text = "Collect Bank Charges from Loan Creditor";
                    }
                    else if (this.Tag.ToString().ToLower().Contains("advin"))
                    {
                        lblLessRs.Text = "Interest Colld";
                        lblParty.Text = "* Advance Taker [STEP 1]";
                        chkDebitCustomer.Text = "Collect Bank Charges from Advance Debtor";
                    }
                }
                else if (this.Tag.ToString().ToLower().Contains("team"))
                {
                    lblBankCharges.Text = "Bank Charges Paid to Sub Contractor";
                    lblParty.Text = "* Sub Contractor [STEP 1]";
                }
                else if (this.Tag.ToString().ToLower().Contains("loanout"))
                {
                    lblBankCharges.Text = "Bank Charges Paid to Loan Creditor";
                    lblParty.Text = "* Loan Creditor [STEP 1]";
                    lblLessRs.Text = "Interest Paid";
                }
                else if (this.Tag.ToString().ToLower().Contains("advout"))
                {
                    lblBankCharges.Text = "Bank Charges Paid to Debtor";
                    lblParty.Text = "* Advance Taker [STEP 1]";
                    lblLessRs.Text = "Process Fee";
                }
                                
                if(this.Tag.ToString().Contains("cust")||this.Tag.ToString().Contains("sup"))
                {
                    // estimateAlso gets the user's row count for permissionId 700 as the text
                    // returned by getSingleFieldT. The lookup runs only in customer and supplier
                    // modes; in other modes the field keeps its previous value.
                    estimateAlso = DbModule.getSingleFieldT("userPermissions", "count(*)", "userId=" + DbModule.loginUserId + " and permissionId=700");
                }
                if (this.Tag.ToString().Contains("cust")&& btnPrintReceipt.Tag.ToString().Equals("1"))
                {
                    // viewContractAmt is looked up only in customer mode, and only when the
                    // subContractorApproval setting stored on btnPrintReceipt.Tag is "1".
                    viewContractAmt = DbModule.getSingleFieldT("userPermissions", "count(*)", "userId=" + DbModule.loginUserId + " and permissionId=812");
                }

                // The next number in the chosen series for the login location fills the entry box.
                // The trimmed value is kept in lblEntryNo.Tag and copied to txtEntryNo3 and
                // lblEntryNo3.Tag, so both entry areas start on the same number.
                txtEntryNo.Text = DbModule.getEntryNo(sq, DbModule.loginLocationId);
                lblEntryNo.Tag = txtEntryNo.Text.Trim();
                            
                txtEntryNo3.Text = txtEntryNo.Text.Trim();
                lblEntryNo3.Tag = txtEntryNo3.Text;
            }
            catch (Exception)
            {
                //just to avoid exceptions for all non existent tables thrwoing error
            }


            try
            {
                // cmdJ was created empty, so these four calls give it exactly four parameters.
                // Only their types are set here; values must be assigned before cmdJ is executed.
                cmdJ.CommandText = "account_name_on_journalEntry";
                cmdJ.Parameters.Add("@pAccId", SqlDbType.SmallInt);
                cmdJ.Parameters.Add("@pSrcId", SqlDbType.Int);
                cmdJ.Parameters.Add("@pAmount", SqlDbType.Float);
                cmdJ.Parameters.Add("@pDebitSide", SqlDbType.Char);
                                
                // The pickers display dd-MM-yyyy, but Text is set from ToLongDateString, which the
                // picker parses with the current culture. Only the date part of CModule.systemDate
                // is carried over.
                dtpDate.Format = DateTimePickerFormat.Custom;
                dtpDate.CustomFormat = "dd-MM-yyyy";
                dtpDate.Text = CModule.systemDate.ToLongDateString();
                
                dtpFromDate.Format = DateTimePickerFormat.Custom;
                dtpFromDate.CustomFormat = "dd-MM-yyyy";
                // The start date goes back the number of months held in txtSupPaymentEntriesFrom:
                // with "3", it is three months before CModule.systemDate. AddMonths keeps the day
                // of the month where it exists, otherwise it uses the last day of the target
                // month. Empty or non-numeric text makes int.Parse throw. The catch then skips
                // everything left in this block, including setting formLoaded.
                dtpFromDate.Text = CModule.systemDate.AddMonths(-1 * int.Parse(txtSupPaymentEntriesFrom.Text)).ToLongDateString();

                dtpChequeDate.Format = DateTimePickerFormat.Custom;
                dtpChequeDate.CustomFormat = "dd-MM-yyyy";
                dtpChequeDate.Text = CModule.systemDate.ToLongDateString();
                dtpStatusDate.Format = DateTimePickerFormat.Custom;
                dtpStatusDate.CustomFormat = "dd-MM-yyyy";
                dtpStatusDate.Text = CModule.systemDate.ToLongDateString();

                //tabPage2
                dtpFromDate6.Format = DateTimePickerFormat.Custom;
                dtpFromDate6.CustomFormat = "dd-MM-yyyy";
                // dtpFromDate6 starts from the same date as dtpFromDate.
                dtpFromDate6.Text = dtpFromDate.Text;

                //tabPage4
                dtpDate3.Format = DateTimePickerFormat.Custom;
                dtpDate3.CustomFormat = "dd-MM-yyyy";
                dtpDate3.Text = CModule.systemDate.ToLongDateString();
                dtpChequeDate3.Format = DateTimePickerFormat.Custom;
                dtpChequeDate3.CustomFormat = "dd-MM-yyyy";
                dtpChequeDate3.Text = CModule.systemDate.ToLongDateString();
                dtpStatusDate3.Format = DateTimePickerFormat.Custom;
                dtpStatusDate3.CustomFormat = "dd-MM-yyyy";
                dtpStatusDate3.Text = CModule.systemDate.ToLongDateString();

                //tabPage 3
                dtpChqFrom.Format = DateTimePickerFormat.Custom;
                dtpChqFrom.CustomFormat = "dd-MM-yyyy";
                // The cheque range spans 90 days: from 60 days before to 30 days after
                // CModule.systemDate.
                dtpChqFrom.Text = CModule.systemDate.AddDays(-60).ToLongDateString();
                dtpChqTo.Format = DateTimePickerFormat.Custom;
                dtpChqTo.CustomFormat = "dd-MM-yyyy";
                dtpChqTo.Text = CModule.systemDate.AddDays(30).ToLongDateString();

                txtAmount.KeyPress += new KeyPressEventHandler(txtIntDiscount_KeyPress);
                txtLessRs.KeyPress += new KeyPressEventHandler(txtIntDiscount_KeyPress);
                txtBankCharges.KeyPress += new KeyPressEventHandler(txtIntDiscount_KeyPress);
                txtLessRs.KeyPress += new KeyPressEventHandler(txtIntDiscount_KeyPress);

                // With EditProgrammatically, cells enter edit mode only through calls such as
                // BeginEdit, not from a user click or key press.
                g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                g6.EditMode = DataGridViewEditMode.EditProgrammatically;

                //TEAMS are MESSAGED to be Auto selected from TeamPermissions | 
                //they are meant for View Only OR View and Pay |
                if(this.Tag.ToString().Contains("msg")||this.Tag.ToString().Contains("Inner"))
                {
                    // The Tag is read as parts joined by ';': part 1 is "Teams" or "TeamsInner"
                    // and part 2 is the party name, with part 0 used as the window caption for
                    // "TeamsInner". For example, "Caption;TeamsInner;Name" selects Name in
                    // cmbParty, sets the caption to Caption and disables gpbControlPanel1. A Tag
                    // with no ';' throws at tagSplit[1], and one naming Teams without a part 2
                    // throws at tagSplit[2]. Either way, the grid setup below is skipped.
                    string[] tagSplit=this.Tag.ToString().Split(';');
                    if (tagSplit[1].Equals("Teams")||tagSplit[1].Equals("TeamsInner"))
                    {                     
                        cmbParty.Text = tagSplit[2];
                        if (tagSplit[1].Equals("TeamsInner"))
                        {
                            this.Text = tagSplit[0];//<<<<subContractors Module is loaded to change this form's caption 
                            gpbControlPanel1.Enabled = false;//<<<<and the ControlPanel is disabled
                        }
                    }                    
                }
                // g1 gets seven columns, with columns 0 and 6 hidden. Columns 3 and 4 take the
                // debit and credit names read from the registry.
                g1.ColumnCount = 7;
                g1.Columns[0].HeaderText = "srcId";
                g1.Columns[1].HeaderText = "Date";
                g1.Columns[2].HeaderText = "Particulars";
                g1.Columns[3].HeaderText = supDebitName;
                g1.Columns[4].HeaderText = supCreditName;
                g1.Columns[5].HeaderText = "Balance";
                g1.Columns[0].Visible = false;
                g1.Columns[6].Visible = false;

                // Widths are percentages of g1.Width (4+10+47+13+13+13 = 100), computed as
                // width*p/100, so integer division truncates after the multiply. With Width 950,
                // Particulars gets 950*47/100 = 446 and each money column 123. Multiplying first
                // matters: 47/100 on its own would be 0.
                g1.RowHeadersWidth = g1.Width * 4 / 100;
                g1.Columns[1].Width = (g1.Width * 10 / 100);
                g1.Columns[2].Width = (g1.Width * 47 / 100);
                g1.Columns[3].Width = (g1.Width * 13 / 100);
                g1.Columns[4].Width = (g1.Width * 13 / 100);
                g1.Columns[5].Width = (g1.Width * 13 / 100);
                g1.ReadOnly = true;
                g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold);
                g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular);
                g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g1.BackgroundColor = this.BackColor;
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The debit, credit and balance columns are right-aligned so amounts line up by
                // their last digit.
                g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                
                // g12 has six columns matching the first six of g1, with column 0 hidden and
                // "TOTAL" over column 1, which sits under g1's Date column.
                g12.ColumnCount = 6;
                g12.Columns[0].Visible = false;
                g12.Columns[1].HeaderText = "TOTAL";
                g12.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold);

                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold);
                g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular);
                g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g2.BackgroundColor = this.BackColor;
                g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;

                g7.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold);
                g7.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular);
                g7.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g7.BackgroundColor = this.BackColor;
                g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g7.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g7.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;

                // Copying g1's widths lines each g12 column up under the g1 column with the same
                // index. The loop stops at g12.ColumnCount (6), so g1's column 6 is not copied.
                for (int i = 0; i < g12.ColumnCount; i++)
                {
                    g12.Columns[i].Width = g1.Columns[i].Width;
                }
                // Columns 3 to 5 sit under g1's right-aligned money columns. Their headers are
                // right-aligned too, and clicking them does not sort.
                for (int i = 3; i <= 5; i++)
                {
                    g12.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g12.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                
                // g3 is given pp3 + 1 columns, so pp3 is its last column index. Every other index
                // used below (srh3, ach3, sl3, cu3, pd3, du3, am3, yn3) must be smaller, or
                // Columns[...] throws.
                g3.RowCount = 2;
                g3.ColumnCount = pp3 + 1;
                g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold);
                g3.BackgroundColor = this.BackColor;
                g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[srh3].Visible = false;
                g3.Columns[ach3].Visible = false;

                g3.Columns[sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[pd3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[du3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g3.Columns[am3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g3.Columns[pp3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g3.Columns[yn3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Column widths follow the input boxes above the grid, each box's width plus 2
                // pixels; a 40-pixel txtSl3 gives a 42-pixel column. The row header is cmdPlus3's
                // width minus 4, so the grid cells line up with the boxes. Convert.ToInt16 narrows
                // each int width, which widens back to int on assignment.
                g3.RowHeadersWidth = Convert.ToInt16(cmdPlus3.Width)-4;
                g3.Columns[sl3].Width = Convert.ToInt16(txtSl3.Width)+2;
                g3.Columns[cu3].Width = Convert.ToInt16(txtAcName3.Width) + 2;
                g3.Columns[pd3].Width = Convert.ToInt16(txtLastPaid3.Width) + 2;
                g3.Columns[du3].Width = Convert.ToInt16(txtDue3.Width) + 2;
                g3.Columns[am3].Width = Convert.ToInt16(txtAmount3.Width) + 2;
                g3.Columns[yn3].Width = Convert.ToInt16(txtYn3.Width) + 2;
                g3.Columns[pp3].Width = Convert.ToInt16(txtPassed3.Width) + 2;
                 
                // g32 mirrors g3 with one row: the same column count and widths, the same columns
                // hidden, and "TOTAL" in the cu3 header, so its cells line up under g3's.
                g32.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g32.RowCount = 1;
                g32.ColumnCount = g3.ColumnCount;
                g32.Columns[cu3].HeaderText = "TOTAL";
                for (int i = 0; i < g3.ColumnCount; i++)
                {
                    g32.Columns[i].Width = g3.Columns[i].Width;
                    if (!g3.Columns[i].Visible)
                    {
                        g32.Columns[i].Visible = false; 
                    }
                }
                // Sorting is turned off on the du3, am3 and pp3 columns, so a header click cannot
                // reorder them.
                g32.Columns[du3].SortMode = DataGridViewColumnSortMode.NotSortable;
                g32.Columns[am3].SortMode = DataGridViewColumnSortMode.NotSortable;
                g32.Columns[pp3].SortMode = DataGridViewColumnSortMode.NotSortable;

                // g5 is read-only and gets the same fonts, colours and centred headers as g1.
                g5.ReadOnly = true;
                g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold);
                g5.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular);
                g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g5.BackgroundColor = this.BackColor;
                g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g5.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // g6 repeats g1's layout and percentages with one extra column, index 7, which
                // keeps its default header, width and visibility.
                g6.ColumnCount = 8;
                g6.Columns[0].HeaderText = "srcId";
                g6.Columns[1].HeaderText = "Date";
                g6.Columns[2].HeaderText = "Particulars";
                g6.Columns[3].HeaderText = supDebitName;
                g6.Columns[4].HeaderText = supCreditName;
                g6.Columns[5].HeaderText = "Balance";
                g6.Columns[0].Visible = false;
                g6.Columns[6].Visible = false;

                g6.RowHeadersWidth = g6.Width * 4 / 100;
                g6.Columns[1].Width = (g6.Width * 10 / 100);
                g6.Columns[2].Width = (g6.Width * 47 / 100);
                g6.Columns[3].Width = (g6.Width * 13 / 100);
                g6.Columns[4].Width = (g6.Width * 13 / 100);
                g6.Columns[5].Width = (g6.Width * 13 / 100);
                g6.ReadOnly = true;
                g6.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold);
                g6.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular);
                g6.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g6.BackgroundColor = this.BackColor;
                g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g6.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g6.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g6.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g6.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g6.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // g62 copies its widths from g1, not g6. Both grids use the same percentages, so
                // the columns match as long as g1 and g6 have the same Width.
                g62.ColumnCount = 6;
                g62.Columns[0].Visible = false;
                g62.Columns[1].HeaderText = "TOTAL";
                g62.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold);

                for (int i = 0; i < g62.ColumnCount; i++)
                {
                    g62.Columns[i].Width = g1.Columns[i].Width;
                }
                for (int i = 3; i <= 5; i++)
                {
                    g62.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g62.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold);
                g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular);
                g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g2.BackgroundColor = this.BackColor;
                g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;

                // These two lines run only if nothing earlier in this block threw. After an
                // exception, the progress bar stays visible and formLoaded keeps its previous
                // value.
                mainPgbar.Visible = false;
                formLoaded = true;
                
                // lblApproved.Tag holds the paymentOnApprovalOnly setting; with "1", the help text
                // and the approval label are shown.
                if (lblApproved.Tag.ToString().Equals("1"))
                {
                    lblHelp.Text = "Help: All Payments require Approval [See Voucher Entries->Payment Approval]. Even if Amount is Due, Cannot be Paid without Approval";
                    lblApproved.Visible = true;
                }
            }
            catch (Exception)
            {

            }

            try
            {
                // The approval tab is kept and filled by showApprovalList only when approval is
                // required and the Tag is a supplier, team or outgoing mode; in every other case
                // tabPage5 is removed. An "emp" Tag can carry the setting but is not in this test,
                // so it loses the tab.
                if (lblApproved.Tag.ToString().Equals("1") && (this.Tag.ToString().Contains("sup") || this.Tag.ToString().Contains("team") || this.Tag.ToString().Contains("out")))
                {
                    showApprovalList();
                }
                else
                {
                    tabControl1.TabPages.Remove(tabPage5);
                }

                // The picture file depends on DbModule.rensalin. If the file is missing, the
                // exception skips the tab removals that follow.
                BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                // tabPage1 shows the same image as the form.
                tabPage1.BackgroundImage = BackgroundImage;

                // Employee mode keeps tabPage3 and drops tabPage1 and tabPage2, while every other
                // mode drops tabPage3. tabPage7 stays only for Tags containing "sup".
                if (this.Tag.ToString().Contains("emp"))
                {
                    tabControl1.TabPages.Remove(tabPage1);
                    tabControl1.TabPages.Remove(tabPage2);
                }
                else
                {
                    tabControl1.TabPages.Remove(tabPage3);
                }
                if(!this.Tag.ToString().Contains("sup"))
                {
                    tabControl1.TabPages.Remove(tabPage7);
                }

                // Users whose loginUserId is above 1 lose tabPage2, tabPage6 and tabPage7 in any
                // mode. Ids 0 and 1 keep whichever of those pages survived the checks above.
                if (DbModule.loginUserId > 1)
                {
                    tabControl1.TabPages.Remove(tabPage2);
                    tabControl1.TabPages.Remove(tabPage6);
                    tabControl1.TabPages.Remove(tabPage7);
                }
            }
            catch (Exception)
            {
                //just to avoid exceptions for Logged In user has no right to see certain pages
            }
        }
    }
}
