/*
 * Loads the head lists and the account grid when the form opens, then keeps the entry controls and
 * the grid in step as rows are clicked and saved. All three commands share DbModule.con and are
 * built in the Load handler, so every other handler depends on it having run first. Add and Edit
 * share one handler: head names are resolved to ids outside any transaction, then the account row,
 * its category link and any party row are written inside one transaction and committed or rolled
 * back together. After a commit the controls are reset and the grid is reloaded from the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Voucher Entries->New Accounts (Tag "menu"; SuppliersPayment opens it with Tag "NA"): adds and
    /// edits an account (add_edit_accounts) under a main head and a sub head. A new account is linked
    /// to the default account category (dfA/cCatId); one of a party class that SuppliersPayment lists
    /// (customers C, sub contractors T, loans L, advances D) also gets its customers row, and one
    /// under CASH AT BANK or BANK WITH OVERDRAFT is a bank. The list is select_accounts_all's, which
    /// leaves out the parties' accounts.
    /// </summary>
    public partial class AccountsManagement : Form
    {
        /// <summary>
        /// cmdR runs read procedures and cmdW runs write procedures, both as stored procedures;
        /// cmdT runs plain SQL text. cmdW and cmdT join the save transaction only for the duration
        /// of a save.
        /// </summary>
        SqlCommand cmdR, cmdW, cmdT;
        /// <summary>
        /// The accId of the row last clicked in the grid; 0 means none is chosen, and Edit refuses
        /// to run while it is 0.
        /// </summary>
        int clickedId;
        // The party classes of cmbParty, in its order after "NA".
        string[] csbs = { "C", "T", "L", "D" };

        public AccountsManagement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each command is given its connection and command type before any query runs, because
        /// clearControls and showItems below both use cmdR.
        /// </summary>
        private void AccountsManagement_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            SqlDataReader dr = null;
            try
            {
                // The real heads first, then the others (income and expense).
                cmdR.CommandText = "get_real_mainHeads";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                    cmbMainHead.Items.Add(dr["head"].ToString());
                // SqlClient allows only one open reader per connection unless MARS is on, so each
                // reader is closed before the next query runs on DbModule.con.
                dr.Close();
                cmdT.CommandText = "select head from heads where headtype='M' and headId>50 order by slNo";
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                    cmbMainHead.Items.Add(dr["head"].ToString());
                dr.Close();
            }
            catch (Exception ex)
            {
                // The reader is closed on failure too, so later queries on the shared connection
                // are not blocked by it.
                if (dr != null) dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }
            // Index 0 ("NA") means no party; indexes 1 to 4 pick csbs[index - 1], so "Loan" at
            // index 3 gives "L".
            cmbParty.Items.AddRange(new object[] { "NA", "Customer", "Sub Contractor", "Loan", "Advance" });
            // Items in the order of the enums, so an item's index + 1 is the value kept.
            cmbBalancePeriod.Items.AddRange(new object[] { "Daily", "Monthly", "Annually" });
            cmbBalanceNature.Items.AddRange(new object[] { "Balanced", "Totaled" });
            cmbBalanceType.Items.AddRange(new object[] { "Debit", "Credit" });
            // clearControls runs before showItems, so the form opens with no row selected and the
            // party combo enabled.
            clearControls();
            showItems();
        }

        /// <summary>
        /// Rebuilds the sub heads whenever the main head changes. "NA" always sits at index 0 and
        /// stays selected, including when the query fails, and that index leaves subHeadId at 0 on
        /// save.
        /// </summary>
        private void cmbMainHead_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            cmbSubHead.Items.Clear();
            cmbSubHead.Items.Add("NA");
            try
            {
                cmdR.CommandText = "get_subHeads_under_mainhead";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pMainhead", SqlDbType.VarChar, 50).Value = cmbMainHead.Text;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                    cmbSubHead.Items.Add(dr["head"].ToString());
                dr.Close();
            }
            catch (Exception ex)
            {
                if (dr != null) dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }
            cmbSubHead.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the grid from select_accounts_all and numbers S# by row position. The procedure
        /// must return every column named here, or the indexer throws and the message box shows the
        /// error.
        /// </summary>
        private void showItems()
        {
            DataTable dt = new DataTable();
            try
            {
                cmdR.CommandText = "select_accounts_all";
                cmdR.Parameters.Clear();
                new SqlDataAdapter(cmdR).Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                    dt.Rows[i]["S#"] = i + 1;
                g1.DataSource = dt;
                foreach (string c in new string[] { "accId", "parentAccount", "formalName", "accountType", "akount", "rpb" })
                    g1.Columns[c].Visible = false;
                // Widths in percent of the grid: 5, 26, 20, 15 and three times 8.
                g1.Columns["S#"].Width = g1.Width * 5 / 100;
                g1.Columns["account"].Width = g1.Width * 26 / 100;
                g1.Columns["mainHead"].Width = g1.Width * 20 / 100;
                g1.Columns["subHead"].Width = g1.Width * 15 / 100;
                foreach (string c in new string[] { "balancePeriod", "balanceNature", "balanceType" })
                    g1.Columns[c].Width = g1.Width * 8 / 100;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Resets the form to its add state, which showItems does not do.
        /// </summary>
        private void clearControls()
        {
            clickedId = 0;
            txtAccount.Text = "";
            cmbMainHead.SelectedIndex = -1;
            // Cleared after the main head is reset, so any sub heads loaded by the
            // SelectedIndexChanged that this reset can raise are dropped.
            cmbSubHead.Items.Clear();
            // A new entry may be a party again, after a grid click has disabled the combo.
            cmbParty.SelectedIndex = 0;
            cmbParty.Enabled = true;
            cmbBalancePeriod.SelectedIndex = 0;
            cmbBalanceNature.SelectedIndex = 0;
            cmbBalanceType.SelectedIndex = 0;
        }

        /// <summary>
        /// A row's account comes into the controls to be changed with Edit. The list holds no parties,
        /// so no party class is offered then.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking the column header gives row index -1, which has no account.
            if (e.RowIndex < 0) return;
            DataGridViewRow r = g1.Rows[e.RowIndex];
            clickedId = int.Parse(r.Cells["accId"].Value.ToString());
            txtAccount.Text = r.Cells["account"].Value.ToString();
            // On a drop-down list, setting Text selects the matching item and raises
            // SelectedIndexChanged, which reloads the sub heads. That is why the sub head is set
            // only after this line.
            cmbMainHead.Text = r.Cells["mainHead"].Value.ToString();
            cmbSubHead.Text = r.Cells["subHead"].Value.ToString();
            // These combos are matched by text, so the grid must hold the same words as the items;
            // otherwise the text matches no item and the selection is not moved to this row's
            // value.
            cmbBalancePeriod.Text = r.Cells["balancePeriod"].Value.ToString();
            cmbBalanceNature.Text = r.Cells["balanceNature"].Value.ToString();
            cmbBalanceType.Text = r.Cells["balanceType"].Value.ToString();
            cmbParty.SelectedIndex = 0;
            cmbParty.Enabled = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (sender == btnEdit && clickedId == 0)
            {
                MessageBox.Show("No entry Selected to Change. [Click on S#..]", "Change A/c!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtAccount.Text.Trim().Equals("") || cmbMainHead.SelectedIndex < 0)
            {
                MessageBox.Show("Check * Compulsory Entries..", "A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string account = txtAccount.Text.Trim();
            string csb = cmbParty.SelectedIndex > 0 ? csbs[cmbParty.SelectedIndex - 1] : "";
            // These are the values a new account gets; an edit overwrites accountType and akount
            // with the row's own.
            int accId = 0, mainHeadId = 0, subHeadId = 0, accountType = (int)AccountType.others, akount = 1;
            // Read outside the transaction and used twice: on the account row and again on its
            // category link.
            string catId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='dfA/cCatId'");
            try
            {
                cmdT.CommandText = "select headId from heads where head=@pHead and headType=@pHeadType";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pHead", SqlDbType.VarChar, 50).Value = cmbMainHead.Text;
                cmdT.Parameters.Add("@pHeadType", SqlDbType.Char, 1).Value = "M";
                // These lookups run before the transaction opens, so a missing head ends the save
                // before anything is written.
                mainHeadId = int.Parse(cmdT.ExecuteScalar().ToString());
                if (cmbSubHead.SelectedIndex > 0)
                {
                    // The parameters are reused by position: index 0 is @pHead and index 1 is
                    // @pHeadType, now set for a sub head.
                    cmdT.Parameters[0].Value = cmbSubHead.Text;
                    cmdT.Parameters[1].Value = "U";
                    subHeadId = int.Parse(cmdT.ExecuteScalar().ToString());
                }
                // An edit keeps the account type and akount the account has.
                if (sender == btnEdit)
                {
                    // Takes the values from the grid's current row, which the cell click that set
                    // clickedId has moved to.
                    DataGridViewRow r = g1.CurrentRow;
                    accountType = int.Parse(r.Cells["accountType"].Value.ToString());
                    akount = int.Parse(r.Cells["akount"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }

            // Both writing commands are enlisted, so the account, its category link and the
            // customers row are committed together or not at all.
            SqlTransaction transaction = DbModule.con.BeginTransaction();
            cmdW.Transaction = transaction;
            cmdT.Transaction = transaction;
            try
            {
                cmdW.CommandText = "add_edit_accounts";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = (sender == btnAdd) ? 0 : clickedId;
                cmdW.Parameters.Add("@pAccount", SqlDbType.VarChar, 60).Value = account;
                cmdW.Parameters.Add("@pMainHeadId", SqlDbType.TinyInt).Value = mainHeadId;
                cmdW.Parameters.Add("@pSubHeadId", SqlDbType.TinyInt).Value = subHeadId;
                // Index + 1 maps each choice to its stored value; for example "Monthly" at index 1
                // is sent as 2.
                cmdW.Parameters.Add("@pBalancePeriod", SqlDbType.TinyInt).Value = cmbBalancePeriod.SelectedIndex + 1;
                cmdW.Parameters.Add("@pBalanceNature", SqlDbType.TinyInt).Value = cmbBalanceNature.SelectedIndex + 1;
                cmdW.Parameters.Add("@pBalanceType", SqlDbType.TinyInt).Value = cmbBalanceType.SelectedIndex + 1;
                cmdW.Parameters.Add("@pAccountType", SqlDbType.TinyInt).Value = accountType;
                cmdW.Parameters.Add("@pParentAccId", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pFormalName", SqlDbType.VarChar, 60).Value = account;
                cmdW.Parameters.Add("@pAkount", SqlDbType.TinyInt).Value = akount;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDate", SqlDbType.VarChar, 15).Value = CModule.dateTime();
                cmdW.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
                // As the upgrade step sets rpb: B a bank, else R a credit and P a debit account.
                cmdW.Parameters.Add("@pRpb", SqlDbType.Char, 1).Value = (cmbSubHead.Text.Equals("CASH AT BANK") || cmbSubHead.Text.Equals("BANK WITH OVERDRAFT")) ? "B" : (cmbBalanceType.SelectedIndex == 1 ? "R" : "P");
                // The procedure returns the account's id, which is 0 before an add, so the rows
                // written next can refer to it.
                accId = int.Parse(cmdW.ExecuteScalar().ToString());

                // Category links and party rows are written only for a new account; an edit
                // changes just the account row.
                if (sender == btnAdd)
                {
                    // Parties are no receipt/payment accounts (rpAccount 'N'), as the upgrade step has it.
                    cmdW.CommandText = "add_AccountVsCategory";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                    cmdW.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
                    cmdW.Parameters.Add("@pRpAccount", SqlDbType.Char, 1).Value = csb.Equals("") ? "Y" : "N";
                    cmdW.ExecuteNonQuery();

                    if (!csb.Equals(""))
                    {
                        cmdT.CommandText = "INSERT INTO customers(accId,custNo,customer,placeId,stateId,phone,mobile,emailId,fax,website,adress," +
                            "openingTrays,account,contactName,remarks,districtId,countryId,csb,ContactdsgnId) VALUES(@pAccId,@pCustNo,@pCustomer," +
                            "0,0,'NA','NA','NA','NA','NA','NA',0,'Y','NA','NA',0,0,@pCsb,0)";
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.Add("@pAccId", SqlDbType.Int).Value = accId;
                        // The customer number joins the class letter and the id, so class "T" on
                        // account 37 gives "T37".
                        cmdT.Parameters.Add("@pCustNo", SqlDbType.VarChar, 25).Value = csb + accId;
                        cmdT.Parameters.Add("@pCustomer", SqlDbType.VarChar, 200).Value = account;
                        cmdT.Parameters.Add("@pCsb", SqlDbType.Char, 1).Value = csb;
                        cmdT.ExecuteNonQuery();
                    }
                }
                // The reset and reload follow the commit, so the grid shows the saved row.
                transaction.Commit();
                MessageBox.Show("OK..");
                clearControls();
                showItems();
            }
            catch (Exception ex)
            {
                // Undoes every row written in this save, including the account when a later insert
                // failed.
                transaction.Rollback();
                // A duplicate name is known by the unique key's name ("UQ") in the message.
                if (ex.ToString().Contains("UQ"))
                    MessageBox.Show("A/c Name already exist ..", account, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
            // The commands are detached from the finished transaction, so the next lookups run
            // without it.
            cmdW.Transaction = null;
            cmdT.Transaction = null;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the entry controls are reset; the grid keeps its rows and current selection.
            clearControls();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
