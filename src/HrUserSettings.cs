/*
 * Loads HR settings from the database into a form, lets the user edit them, and writes them back
 * in one transaction. On load, lookup combos are filled from stored procedures, each setting is
 * read by key through select_entryValue, and settings that hold a row id are turned into display
 * text with DbModule.getSingleFieldT. On save, the shown texts are turned back into ids with the
 * same helper, and each key is written through update_entryValue on the shared connection
 * DbModule.con, then committed or rolled back together. A settingsLoadFailed flag set during load
 * blocks saving. A reset handler deletes and reseeds many tables inside one transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace School
{
    public partial class HrUserSettings : Form
    {
        /// <summary>
        /// cmdR reads during load, cmdW writes on save and cmdT runs the reset batches; all are
        /// created in the Load handler, so the save and reset handlers depend on Load having run
        /// first.
        /// </summary>
        SqlCommand cmdR, cmdRp, cmdW, cmdT;

        TextBox txtAccountName;
        /// <summary>
        /// Progress bar taken from the main window's status strip during Load; the save and reset
        /// handlers reuse it, so they rely on Load having found it.
        /// </summary>
        ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Set when any read in the Load try block throws; cmdOk_Click checks it so that a partly
        /// filled form is not written back over the stored settings.
        /// </summary>
        private bool settingsLoadFailed;

        public HrUserSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs in sequence: find the progress bar, create the commands, fill the lookup combos,
        /// read each keyed setting, map stored ids to display texts, then set tooltips, the
        /// background image and the exit handler.
        /// </summary>
        private void RateTypesNewArrivalsGreetings_Load(object sender, EventArgs e)
        {
            Form frm;
            StatusStrip status;

            try
            {
                // The main window is looked up by name in Application.OpenForms, and the status
                // strip's item at index 3 is cast to a ToolStripProgressBar; any exception here is
                // caught and ignored, and mainPgbar then keeps its previous value.
                frm = Application.OpenForms["MainForm"];
                status = (StatusStrip)frm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)status.Items[3]; //4thp 
            }
            catch (Exception ex)
            { }

            // With a maximum of 200, the values 25, 100 and 120 act as rough checkpoints; the
            // value is assigned, not added, so the bar can also move back, as in 120 then 100 on
            // save.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdRp = new SqlCommand();
            cmdRp.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            // cmdT is left as plain text because the reset handler sends batches of SQL statements
            // rather than procedure names.
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdRp.CommandType = CommandType.StoredProcedure;

            SqlDataReader dr = null;

            // helpText is reused below as a scratch variable for each id-to-text lookup, so this
            // starting text is replaced once those lookups run.
            string helpText = "[Ex: 101-A].  If not Checked, Next House No in the Ward is Allotted [Member No: as per *]";

            // The custom day-month-year pattern matters: on save the picker's Text is stored as
            // the setting, and the load step parses it back with ParseExact in the same pattern.
            dtpOsBalanceCutOffDate.Format = DateTimePickerFormat.Custom;
            dtpOsBalanceCutOffDate.CustomFormat = "dd-MM-yyyy";
            // Sets a starting value from CModule.systemDate before the stored cut-off date is
            // read; if the read fails, this value stays.
            dtpOsBalanceCutOffDate.Text = CModule.systemDate.ToLongDateString();

            // Every list and setting is loaded in one try block, so the first failure leaves the
            // rest of the form unfilled; the failure is reported and saving is blocked.
            try
            {
                cmdR.CommandText = "select_departments_all";
                dr = cmdR.ExecuteReader();
                
                while (dr.Read())
                {
                    // Each list is read to the end and its reader closed before the next
                    // ExecuteReader, because the same command and connection are reused and a
                    // connection with an open reader rejects another command.
                    cmbFinDept.Items.Add(dr["department"].ToString());
                }
                dr.Close();
                // The placeholder is added after the database rows, so it sits last in the list;
                // it is also the text shown when a stored id has no match.
                cmbFinDept.Items.Add("-Select One-");
                mainPgbar.Value = 100;


                cmdR.CommandText="get_paymentmodes";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSalaryPaymentMode.Items.Add(dr["paymentmode"].ToString());
                }
                dr.Close();
                cmbSalaryPaymentMode.Items.Add("-Select One-");

                cmdR.CommandText = "get_bank_accounts";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSalaryBank.Items.Add(dr["account"].ToString());
                }
                dr.Close();
                cmbSalaryBank.Items.Add("-Select One-");
                cmbSalaryBank.Text = "-Select One-";

                cmdR.CommandText = "select_days_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbFirstDow.Items.Add(dr["fday"].ToString());
                }
                dr.Close();

                cmdR.CommandText = "select_SalaryHeads_All";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // Reads by column position 2 rather than by name, so the procedure must keep
                    // the salary head name as its third column.
                    cmbAbsentCutSalaryHead.Items.Add(dr[2].ToString());
                }
                dr.Close();
                cmbAbsentCutSalaryHead.Items.Add("-Select One-");
                cmbAbsentCutSalaryHead.Text = "-Select One-";

                cmdR.CommandText = "select_designations_all";
                // Clearing here and before the keyed reads stops earlier parameters from being
                // sent; the procedures above run with whatever cmdR already holds, which at this
                // point is none.
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbDesignation.Items.Add(dr["designation"].ToString());
                }
                dr.Close();
                cmbDesignation.Items.Add("-Select One-");
                mainPgbar.Value = 100;


                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                // One VarChar parameter is reused for every keyed read and only its Value changes.
                // A key with no row makes ExecuteScalar return null, so ToString throws and the
                // load ends in the catch below.
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);

                cmdR.Parameters[0].Value = "finDeptId";
                // The ids for department, bank account, payment mode and, further down, salary
                // head and designation are kept as strings and resolved to names only after all
                // keys have been read.
                string fDeptId = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "salaryBankId";
                string bankAccId = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "salaryPaymentModeId";
                string paymentModeId = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "firstDow";
                cmbFirstDow.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "dependentDfAge";
                txtDependentDfAge.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "govtFeeLabel";
                txtGovtFeeLabel.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "employeeDfAge";
                txtEmployeeDfAge.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "osBalanceCutOffDate";
                // The stored text must match the dd-MM-yyyy pattern exactly; any other shape
                // throws FormatException, which marks the load as failed.
                dtpOsBalanceCutOffDate.Value = DateTime.ParseExact(cmdR.ExecuteScalar().ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);

                cmdR.Parameters[0].Value = "Salary4sameMonthbyDF";
                // Flags are stored as the text 1 or 0; any value other than exactly 1, including
                // an empty one, leaves the box unchecked.
                chkSalaryForSameMonth.Checked = cmdR.ExecuteScalar().ToString() == "1" ? true : false;
                mainPgbar.Value = 100;


                cmdR.Parameters[0].Value = "askB4SavingHr";
                chkAskB4SavingHr.Checked = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "showAbsetCutSeperately";
                chkShowAbsetCutSeperately.Checked = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "showInterestInLoanRemittanceReport";
                chkshowInterestInLoanRemittanceReport.Checked = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "showPassportDetails";
                chkShowPassportDetails.Checked = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "showDependancyDetails";
                chkShowDependancyDetails.Checked = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "empNoAutoGenerated";
                chkEmpNOAutoGenerated.Checked = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "absentCutShId";
                string absentCutShId = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "dfEmpDesignationId";
                string dfEmpDesigId = cmdR.ExecuteScalar().ToString();

                //-RETRIVE VALUES FOLLOWING   fDeptId,bankAccId,paymentModeId,absentCutShId
                helpText = DbModule.getSingleFieldT("departments", "department", "deptId=" + fDeptId);
                // A result of the text 0 from getSingleFieldT is mapped to the placeholder; for
                // example, a finDeptId of 0 with no matching department shows -Select One-.
                cmbFinDept.Text = helpText == "0" ? "-Select One-" : helpText;

                helpText = DbModule.getSingleFieldT("paymentmodes", "paymentmode", "paymentmodeId=" + paymentModeId);
                cmbSalaryPaymentMode.Text = helpText == "0" ? "-Select One-" : helpText;

                helpText = DbModule.getSingleFieldT("SalaryHeads", "SalaryHead", "shId=" + absentCutShId);
                cmbAbsentCutSalaryHead.Text = helpText == "0" ? "-Select One-" : helpText;

                helpText = DbModule.getSingleFieldT("designations", "designation", "designationId=" + dfEmpDesigId);
                cmbDesignation.Text = helpText == "0" ? "-Select One-" : helpText;

                helpText = DbModule.getSingleFieldT("accounts", "account", "accId=" + bankAccId);
                cmbSalaryBank.Text = helpText == "0" ? "-Select One-" : helpText;

                helpText = DbModule.getSingleFieldT("salaryHeads", "salaryHead", "shId=" + absentCutShId);
                cmbAbsentCutSalaryHead.Text = helpText == "0" ? "-Select One-" : helpText;

                //-END of RETRIVAL

                toolTip1.SetToolTip(txtEmployeeDfAge, "Recommended Value:1");
                toolTip1.SetToolTip(txtDependentDfAge, "Recommended Value:50");
            }
            catch (Exception ex)
            {
                // The reader may still be open if a loop threw partway through; closing it frees
                // DbModule.con for the commands that follow.
                if (dr != null && !dr.IsClosed) dr.Close();
                settingsLoadFailed = true;
                MessageBox.Show("Settings could not be loaded: " + ex.Message);
            }

            // The background image is optional: if the file is missing or unreadable the exception
            // is ignored and the form keeps its default background. The file chosen depends on
            // DbModule.rensalin.
            try
            { this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg")); }
            catch (Exception ex) { }

            mainPgbar.Visible = false;
            // The exit handler is attached in code, so cmdExit closes the form once Load has run.
            cmdExit.Click += new EventHandler(cmdExit_Click);
        }

        private void chkManufacturer_Click(object sender, EventArgs e)
        {
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Converts each chosen display text back to its id, then writes every setting inside one
        /// transaction, so a failure partway leaves the stored values unchanged.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (settingsLoadFailed)
            {
                MessageBox.Show("Settings were not loaded completely, so they cannot be saved.");
                return;
            }

            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlTransaction tr;
            // The ids start at 0 because the catch below keeps whatever ids were found before a
            // lookup threw, and 0 is written for the rest.
            string absentCutShId = "0";
            string fDeptId = "0";
            string accId = "0";
            string paymentModeId = "0";
            string designationId = "0";

            try
            {
                // Single quotes in the chosen text are doubled so the name stays inside the SQL
                // string literal; a placeholder choice such as -Select One- matches no row.
                absentCutShId = DbModule.getSingleFieldT("SalaryHeads", "shId"
                    , "SalaryHead='" + cmbAbsentCutSalaryHead.Text.Replace("'", "''") + "'");

                fDeptId = DbModule.getSingleFieldT("departments", "deptId"
                    , "department='" + cmbFinDept.Text.Replace("'", "''") + "'");

                paymentModeId = DbModule.getSingleFieldT("paymentmodes", "paymentmodeId"
                    , "paymentmode='" + cmbSalaryPaymentMode.Text.Replace("'", "''") + "'");

                designationId = DbModule.getSingleFieldT("designations", "designationId"
                , "designation='" + cmbDesignation.Text.Replace("'", "''") + "'");

                accId = DbModule.getSingleFieldT("accounts", "accId"
                    , "account='" + cmbSalaryBank.Text.Replace("'", "''") + "'");

                absentCutShId = DbModule.getSingleFieldT("salaryHeads", "shId", "salaryHead='" + cmbAbsentCutSalaryHead.Text.Replace("'", "''") + "'");
            }
            catch (Exception ex) {  }

            // The transaction is begun on the shared connection and attached to cmdW; each
            // ExecuteNonQuery below must carry it, because SqlClient rejects a command without the
            // pending transaction on that connection.
            tr = DbModule.con.BeginTransaction();
            cmdW.Transaction = tr;

            try
            {
                cmdW.CommandText = "update_miselanias";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEntries", SqlDbType.VarChar, 50);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 100);
            
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                // Each write sets parameter 0 to the key and parameter 1 to the value. The value
                // parameter has size 40, so longer text is cut to 40 characters when sent.
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar,50);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar,40);

                cmdW.Parameters[0].Value = "govtFeeLabel";
                cmdW.Parameters[1].Value = txtGovtFeeLabel.Text;
                cmdW.ExecuteNonQuery();

                mainPgbar.Value = 120;

                cmdW.Parameters[0].Value = "employeeDfAge";
                // A blank employee age is saved as 0 here. The dependent age below has no such
                // fallback and is saved as typed, though txtValueLeave may already have filled it
                // with 0.
                cmdW.Parameters[1].Value = txtEmployeeDfAge.Text.Equals("") ? "0" : txtEmployeeDfAge.Text;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "dependentDfAge";
                cmdW.Parameters[1].Value = txtDependentDfAge.Text;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "finDeptId";
                cmdW.Parameters[1].Value = fDeptId;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "salaryBankId";
                cmdW.Parameters[1].Value = accId;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "salaryPaymentModeId";
                cmdW.Parameters[1].Value = paymentModeId;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "absentCutShId";
                cmdW.Parameters[1].Value = absentCutShId;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "dfEmpDesignationId";
                cmdW.Parameters[1].Value = designationId;
                cmdW.ExecuteNonQuery();


                cmdW.Parameters[0].Value = "salaryBankId";
                cmdW.Parameters[1].Value = accId;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "dependentDfAge";
                cmdW.Parameters[1].Value = txtDependentDfAge.Text;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "osBalanceCutOffDate";
                // The picker's Text follows the dd-MM-yyyy custom format set in Load, which is
                // what ParseExact expects on the next load.
                cmdW.Parameters[1].Value = dtpOsBalanceCutOffDate.Text;
                cmdW.ExecuteNonQuery();

                // Check boxes are written as 1 or 0, the same values the load step compares
                // against.
                string zzz=chkShowAbsetCutSeperately.Checked?"1":"0";
                    cmdW.Parameters[0].Value = "showAbsetCutSeperately";
                    cmdW.Parameters[1].Value = zzz;
                cmdW.ExecuteNonQuery();

                mainPgbar.Value = 120;

                cmdW.Parameters[0].Value = "firstDow";
                // The first day of the week is saved as the combo's text, the same form in which
                // Load shows the stored value.
                cmdW.Parameters[1].Value = cmbFirstDow.Text;
                cmdW.ExecuteNonQuery();

                zzz=chkAskB4SavingHr.Checked?"1":"0";
                    cmdW.Parameters[0].Value = "askB4SavingHr";
                    cmdW.Parameters[1].Value = zzz;
                cmdW.ExecuteNonQuery();

                zzz=chkShowPassportDetails.Checked?"1":"0";
                    cmdW.Parameters[0].Value = "showPassportDetails";
                    cmdW.Parameters[1].Value = zzz;
                cmdW.ExecuteNonQuery();

                zzz=chkShowDependancyDetails.Checked?"1":"0";
                    cmdW.Parameters[0].Value = "showDependancyDetails";
                    cmdW.Parameters[1].Value = zzz;
                cmdW.ExecuteNonQuery();

                zzz=chkshowInterestInLoanRemittanceReport.Checked?"1":"0";
                    cmdW.Parameters[0].Value = "showInterestInLoanRemittanceReport";
                    cmdW.Parameters[1].Value = zzz;
                    cmdW.ExecuteNonQuery();

                zzz=chkSalaryForSameMonth.Checked?"1":"0";
                    cmdW.Parameters[0].Value = "Salary4sameMonthbyDF";
                    cmdW.Parameters[1].Value = zzz;
                    cmdW.ExecuteNonQuery();

                 zzz=chkEmpNOAutoGenerated.Checked?"1":"0";
                    cmdW.Parameters[0].Value = "empNoAutoGenerated";
                    cmdW.Parameters[1].Value = zzz;
                cmdW.ExecuteNonQuery();

                mainPgbar.Value = 100;

                // Commit is reached only after every write succeeds; any exception goes to the
                // rollback and its message is shown.
                tr.Commit();

                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
                tr.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }

            mainPgbar.Visible = false;
        }

        private void txtHospIncomeAc_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void lvwAccountNames_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void lvwAccountNames_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void lvwAccountNames_Leave(object sender, EventArgs e)
        {
        }

        private void chkMarriageRegnNewHouseNoA2Parent_MouseHover(object sender, EventArgs e)
        {
        }

        private void chkMarriageRegnNewHouseNoA2Parent_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears member, marriage, place, fee and journal data, resets counters and identity seeds
        /// and inserts default place rows, all on one transaction through cmdT; a failure rolls
        /// back and shows no message.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlTransaction tr;
            tr = DbModule.con.BeginTransaction();
            cmdT.Transaction = tr;

            try
            {

                cmdT.CommandText = "DELETE FROM memberMaster;DELETE FROM memberSub;delete from memberSlab;DELETE FROM marriageDetails;DELETE FROM places;DELETE FROM districts;DELETE FROM cities;DELETE FROM humanNames;DELETE FROM addresses";
                cmdT.ExecuteNonQuery();

                cmdT.CommandText = "DELETE FROM groomSub;DELETE FROM brideSub;delete from marriageMaster;DELETE FROM villages;DELETE FROM taluks;delete from jamaths;DELETE FROM venues;DELETE FROM pujaris";
                cmdT.ExecuteNonQuery();

                mainPgbar.Value = 120;

                // Low ids are kept: specialfees and accounts lose only rows above 40, so accId 41
                // is deleted and 40 stays, and accountcategories keeps category 1.
                cmdT.CommandText = "DELETE FROM sources;DELETE FROM journal;DELETE FROM specialfees WHERE sfId>40;DELETE FROM accounts WHERE accId>40;DELETE FROM accountcategories where catId>1;DELETE FROM subscriptionSlab;DELETE FROM feePaymentMaster;DELETE FROM feePaymentSub;DELETE FROM specialFeeSlab;DELETE FROM subscriptions";
                cmdT.ExecuteNonQuery();

                // Counter entries in the locations table are set back to 0.
                cmdT.CommandText = "update locations set entryValue='0' where fentry='voucherNo';update locations set entryValue='0' where fentry='marriageNo';update locations set entryValue='0' where fentry='receiptNo';update locations set entryValue='0' where fentry='regnNo'";
                cmdT.ExecuteNonQuery();

                // Reseeding each emptied table to 0 makes its next identity value 1.
                cmdT.CommandText = "dbcc checkident ('memberMaster', reseed, 0);dbcc checkident ('marriageMaster', reseed, 0);dbcc checkident ('places', reseed, 0);dbcc checkident ('districts', reseed, 0);dbcc checkident ('cities', reseed, 0);dbcc checkident ('humanNames', reseed, 0);dbcc checkident ('addresses', reseed, 0);dbcc checkident ('villages', reseed, 0);dbcc checkident ('taluks', reseed, 0);dbcc checkident ('jamaths', reseed, 0);dbcc checkident ('venues', reseed, 0);dbcc checkident ('pujaris', reseed, 0);dbcc checkident ('journal', reseed, 0);dbcc checkident ('subscriptionSlab', reseed, 0);dbcc checkident ('specialFeeSlab', reseed, 0)";
                cmdT.ExecuteNonQuery();

                // Because of the reseed above, these three inserts get id 1 in their tables, and
                // the registry defaults set next use the same name.
                cmdT.CommandText = "INSERT INTO places(place) values('KOLLAM');INSERT INTO cities(city) values('KOLLAM');INSERT INTO districts(district) values('KOLLAM')";
                cmdT.ExecuteNonQuery();

                mainPgbar.Value = 120;

                cmdT.CommandText = "update registryTable set entryValue='KOLLAM' where fentry='dfPlace';update registryTable set entryValue='KOLLAM' where fentry='dfCity';update registryTable set entryValue='1' where fentry='printHeader';update registryTable set entryValue='1' where fentry='houseNoFollowsWard'";
                cmdT.ExecuteNonQuery();

                tr.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
                tr.Rollback();
            }

            mainPgbar.Visible = false;
        }

        private void txtMaxY_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits and backspace (char 8); any other key is marked handled and
            // dropped.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char) 8) { e.Handled = true; }
        }

        private void txtRegnFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as txtMaxY_KeyPress, with the decimal point also let through.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar!='.')
            { e.Handled = true; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dtpOsBalanceCutOffDate_MouseHover(object sender, EventArgs e)
        {
            // The help label is shown only while the pointer is over the date picker; MouseLeave
            // hides it again.
            lblHelp.Visible = true;
        }

        private void dtpOsBalanceCutOffDate_MouseLeave(object sender, EventArgs e)
        {
            lblHelp.Visible = false;
        }

        private void txtGovtFeeLabel_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills a blank age box with 0, checking the employee age first and returning after the
        /// first fill, so if both were blank the dependent box is filled on a later leave.
        /// </summary>
        private void txtValueLeave(object sender, EventArgs e)
        {
            if (txtEmployeeDfAge.Text.Equals(""))
            { txtEmployeeDfAge.Text = "0"; return; }
            if (txtDependentDfAge.Text.Equals(""))
            { txtDependentDfAge.Text = "0"; return; }
        }
    }
}
