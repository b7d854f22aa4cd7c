/*
 * Loads lookup lists through stored procedures on the shared DbModule connection, posts one
 * receipt or payment as a source row plus journal lines inside a single transaction, and lists a
 * period's entries in the grid. Reads go through cmdR and writes through cmdW, and both are built
 * in the Load handler, so every other handler depends on Load having run first. The form's Tag
 * decides whether the entry panel is offered at all. After a successful post, the grid is
 * refreshed by calling the search handler directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Receipts and payments. Tag "General" (Voucher Entries > Receipt Payment) enters a receipt or a
    /// payment between cash or a bank and an account of a category (select_account_for_receipts_payments),
    /// posted as SuppliersPayment posts its vouchers: the account against cash (account 1), and a bank
    /// through cash. Tag "fullsearch" (SuppliersPayment's Full Search) only lists the receipts and
    /// payments of a period.
    /// </summary>
    public partial class ReceiptsPayments : Form
    {
        /// <summary>
        /// cmdR runs lookups outside any transaction, while cmdW is the only command ever enlisted
        /// in the posting transaction.
        /// </summary>
        private SqlCommand cmdR, cmdW;

        public ReceiptsPayments()
        {
            InitializeComponent();
        }

        private void ReceiptsPayments_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            // The search period defaults to the start of the financial year through the system
            // date.
            dtpFrom.Value = CModule.beginFinYear;
            dtpTo.Value = CModule.systemDate;
            dtpDate.Value = CModule.systemDate;
            // Convert.ToString turns a null Tag into an empty string, so a form opened without a
            // Tag also hides entry and only offers search.
            if (!Convert.ToString(this.Tag).Equals("General"))
            {
                pnlEntry.Visible = false;
                return;
            }
            try
            {
                cmdR.CommandText = "select_account_catogories_all";
                cmdR.Parameters.Clear();
                // Each reader is closed before the next query, because the connection allows only
                // one open reader at a time by default.
                SqlDataReader dr = cmdR.ExecuteReader();
                while (dr.Read()) cmbCategory.Items.Add(dr[0].ToString());
                dr.Close();
                // the banks are the accounts under the bank sub heads, as SuppliersPayment lists them
                cmbCashBank.Items.Add("CASH");
                dr = new SqlCommand("select account FROM accounts WHERE subHeadId in (select headId from heads where head in('CASH AT BANK','BANK WITH OVERDRAFT') AND headType='U') order by account", DbModule.con).ExecuteReader();
                while (dr.Read()) cmbCashBank.Items.Add(dr[0].ToString());
                dr.Close();
                // "CASH" is preselected, and btnAdd_Click treats this literal as account 1 without
                // any lookup.
                cmbCashBank.Text = "CASH";
                // Setting SelectedIndex raises cmbCategory_SelectedIndexChanged, which fills the
                // account list; with no categories, that list stays empty.
                if (cmbCategory.Items.Count > 0) cmbCategory.SelectedIndex = 0;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            // The list is cleared first, so switching category never mixes in accounts from
            // another category.
            cmbAccount.Items.Clear();
            try
            {
                cmdR.CommandText = "select_account_for_receipts_payments";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                dr = cmdR.ExecuteReader();
                while (dr.Read()) cmbAccount.Items.Add(dr[0].ToString());
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally { if (dr != null) dr.Close(); }
            // The placeholder is added after the query, even when the query failed, so it is
            // always the last item and starts out selected.
            cmbAccount.Items.Add("-Select One-");
            cmbAccount.Text = "-Select One-";
        }

        /// <summary>The account's id by its name (get_account_details_on_account), "0" when there is none.</summary>
        private string accountId(string account)
        {
            cmdR.CommandText = "get_account_details_on_account";
            cmdR.Parameters.Clear();
            cmdR.Parameters.Add("@pAccount", SqlDbType.VarChar).Value = account;
            object id = cmdR.ExecuteScalar();
            // ExecuteScalar yields null when no row comes back, and the resulting "0" is what
            // btnAdd_Click treats as a missing account.
            return id == null ? "0" : id.ToString();
        }

        /// <summary>
        /// Saves the receipt (Rt#, receiptNo) or payment (Vr#, voucherNo): a payment debits the account and
        /// credits cash, a receipt the other way round; a bank is then moved against cash as SuppliersPayment does.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // bankId and cash both start at "1", so choosing CASH needs no lookup and produces
            // only one journal line; a "0" from dateTimeId signals a bad system date.
            string smytimeId = CModule.dateTimeId(), accId, bankId = "1", srcId, entryNo, cash = "1";
            // counter names the per-location number series that is read and later advanced, and
            // prefix tells receipts from payments in the stored entry number.
            string counter = optReceipt.Checked ? "receiptNo" : "voucherNo", prefix = optReceipt.Checked ? "Rt#: " : "Vr#: ";
            float amount;
            int slNo;
            if (smytimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Zero, negative and non-numeric amounts are all rejected before the database is
            // touched.
            if (!float.TryParse(txtAmount.Text, out amount) || amount <= 0)
            {
                MessageBox.Show("Amount Missing [Atleast " + DbModule.gCurrency + " 1 must be Entered as Amount]..", "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                accId = accountId(cmbAccount.Text);
                if (!cmbCashBank.Text.Equals("CASH")) bankId = accountId(cmbCashBank.Text);
                if (accId.Equals("0") || bankId.Equals("0"))
                {
                    MessageBox.Show("A/c Name/Cash or Bank Missing..", "[Check * Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // slNo continues the serial numbers for the chosen date; for example, a stored
                // maximum of 7 gives 8, and a bank entry then uses 8 and 9 through slNo++.
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                slNo = int.Parse(cmdR.ExecuteScalar().ToString()) + 1;
                // The entry number is only read here; the counter is written back at the end of
                // the transaction, so a failed post never consumes a number.
                entryNo = DbModule.getEntryNo(counter, DbModule.loginLocationId);
                if (entryNo.Trim().Equals(""))
                {
                    MessageBox.Show("Ref# not generated..", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return;
            }

            // Every write from here on must commit or roll back together, and cmdW.Transaction is
            // reset to null in each outcome so that later commands are not bound to a finished
            // transaction.
            SqlTransaction myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;
            try
            {
                cmdW.CommandText = "add_edit_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = prefix + entryNo;
                cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = txtRemarks.Text.Trim().Equals("") ? "NA" : txtRemarks.Text.Trim();
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pTt", SqlDbType.Char).Value = "R";
                // The scalar returned here is the source id that links every journal line to this
                // entry.
                srcId = cmdW.ExecuteScalar().ToString();

                // The duplicate check runs after the source insert, inside the same transaction,
                // so the rollback also removes that new source row.
                cmdW.CommandText = "check_duplicate_entryNo_in_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = prefix + entryNo;
                if (cmdW.ExecuteScalar().ToString().Equals("Y"))
                {
                    myTrans.Rollback();
                    cmdW.Transaction = null;
                    MessageBox.Show("Duplicate Ref# " + prefix + entryNo, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // the lines: debit, credit, other account
                var lines = new List<string[]>();
                // Example: a payment of 500 from bank B gives {acc, 1, acc} and then {1, B, 1}.
                // Cash is credited and then debited 500, so it nets to zero, while the account is
                // debited and B is credited. A receipt reverses both lines.
                lines.Add(optReceipt.Checked ? new[] { cash, accId, accId } : new[] { accId, cash, accId });
                if (!bankId.Equals(cash)) lines.Add(optReceipt.Checked ? new[] { bankId, cash, cash } : new[] { cash, bankId, cash });
                cmdW.CommandText = "add_edit_journal";
                foreach (string[] l in lines)
                {
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                    cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int).Value = l[0];
                    cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int).Value = l[1];
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = amount;
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.Int).Value = slNo++;
                    cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int).Value = l[2];
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = smytimeId;
                    cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                    cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                    cmdW.ExecuteNonQuery();
                }

                // The counter is stored only after all lines succeed, and it commits together with
                // them.
                cmdW.CommandText = "update_entryNo_on_locationId";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = counter;
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = entryNo;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.ExecuteNonQuery();
                myTrans.Commit();
                cmdW.Transaction = null;
                MessageBox.Show("OK..");
                txtAmount.Text = "";
                txtRemarks.Text = "";
                // Refreshes the grid using whatever From/To dates are currently set.
                btnSearch_Click(sender, e);
            }
            catch (Exception x)
            {
                myTrans.Rollback();
                cmdW.Transaction = null;
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>The receipts and payments (every voucher's lines on cash) of the period.</summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                cmdR.CommandText = "select_receipts_payments_between_dates";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom.Value.Date;
                cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo.Value.Date;
                DataTable dt = new DataTable();
                // A new DataTable on each search replaces the grid's previous rows instead of
                // appending to them.
                new SqlDataAdapter(cmdR).Fill(dt);
                g1.DataSource = dt;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }
    }
}
