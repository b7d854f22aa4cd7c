/*
 * Handles two tabs of a payroll form: defining salary and deduction heads, and recording an
 * employee's salary amounts by head. Head definitions are saved through one stored procedure for
 * both add and edit. showItems() then reloads them into g2 and lays them out in g1 as paired
 * payment and deduction columns, and g1 later serves as the salary entry sheet. btnSearch_Click
 * looks up an employee by number, fills labels and lists earlier salary records in g13 through the
 * two-argument showItems. findTotals totals the amounts typed into g1, and btnAdd_Click saves a
 * master row plus one sub row per positive amount in one transaction. The Tag properties of
 * txtSalaryHead2, txtEmpNo and g13 carry database ids between these handlers, with "0" meaning
 * none selected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Globalization;

namespace School
{
    public partial class SalaryHeads : Form
    {
        private void btnAdd2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // cutRule defaults to 3 and becomes 1 or 2 when optWhenSufficient or optGeneralRule is
            // checked; the value is passed unchanged as @pCutRule.
            int cutRule = 3;
            if (optWhenSufficient.Checked) cutRule = 1;
            else if (optGeneralRule.Checked) cutRule = 2;
            // The name check runs before the transaction opens, so a short name returns without
            // touching the database; after Trim, " A " counts as one character and is rejected.
            if (txtSalaryHead2.Text.Trim().Length < 2)
            {
                MessageBox.Show("Name of Salary/Deduction Missing [Min 2 Chars]..", "Check * Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The transaction is attached to the shared cmdW so the procedure call runs inside it;
            // commit follows only a successful ExecuteNonQuery, and the catch rolls back.
            SqlTransaction tnx = DbModule.con.BeginTransaction();
            cmdW.Transaction = tnx;
            try
            {
                cmdW.CommandText = "add_edit_salaryheads"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pShId", SqlDbType.SmallInt).Value = txtSalaryHead2.Tag.ToString();
                cmdW.Parameters.Add("@pSalaryHead", SqlDbType.VarChar).Value = txtSalaryHead2.Text.Trim();
                // Any head type text containing "Dedu" marks the head as a deduction ("N"); every
                // other type is a payment ("Y").
                cmdW.Parameters.Add("@pPayment", SqlDbType.Char).Value = cmbHeadType2.Text.Contains("Dedu") ? "N" : "Y";
                // Empty numeric boxes are sent as "0"; the string is converted to the parameter's
                // SQL type when the command runs, so text that is not a number ends in the catch
                // with a rollback.
                cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = txtSlNo2.Text.Equals("") ? "0" : txtSlNo2.Text;
                cmdW.Parameters.Add("@pFrequency", SqlDbType.VarChar).Value = cmbFrequency.Text;
                cmdW.Parameters.Add("@pMinDays", SqlDbType.SmallInt).Value = txtMinDays2.Text.Equals("") ? "0" : txtMinDays2.Text;
                cmdW.Parameters.Add("@pInleave", SqlDbType.Float).Value = txtInleave2.Text.Equals("") ? "0" : txtInleave2.Text;
                cmdW.Parameters.Add("@pInSls", SqlDbType.Float).Value = txtInSls2.Text.Equals("") ? "0" : txtInSls2.Text;
                cmdW.Parameters.Add("@pInfull", SqlDbType.Char).Value = optFull.Checked ? "Y" : "N";
                cmdW.Parameters.Add("@pCutRule", SqlDbType.SmallInt).Value = cutRule;
                // Only the first character of the head type text is stored; an empty combo text
                // makes Substring throw, which the catch reports as a general error.
                cmdW.Parameters.Add("@pPytType", SqlDbType.Char).Value = cmbHeadType2.Text.Substring(0, 1);
                // The placeholder "-Select One-", which cmbHeadType2_SelectedIndexChanged puts
                // back for deduction heads, is stored as "NA".
                cmdW.Parameters.Add("@pDdnType", SqlDbType.VarChar).Value = cmbDeductionType2.Text.Equals("-Select One-") ? "NA" : cmbDeductionType2.Text;
                cmdW.Parameters.Add("@pEditable", SqlDbType.Char).Value = chkEditable2.Checked ? "Y" : "N";
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAdd2 ? "Y" : "N";
                // A failure from here on rolls back; an exception whose text contains "UQ" is
                // shown as a duplicate head name, and anything else as a general error.
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100;
                tnx.Commit(); 
                MessageBox.Show("OK..");
                // After commit the editor returns to add mode and both grids are rebuilt, so a new
                // or renamed head shows at once in g2 and in the g1 entry sheet.
                btnClear2_Click(sender, e);
                showItems();
            }

            catch (Exception ex)
            { tnx.Rollback(); if (ex.ToString().Contains("UQ")) MessageBox.Show("Duplicate, Head Already Exists..", txtSalaryHead2.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); else MessageBox.Show("Error occured, Try again.."); }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Returns the head editor to add mode: default values, Tag "0" so the next save sends id
        /// 0, and only btnAdd2 enabled. Any exception while resetting is ignored.
        /// </summary>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            try
            {
                txtSlNo2.Text = "1"; txtSalaryHead2.Text = ""; txtSlNo2.Focus();
                // txtSalaryCutMin2 is reset to 50 here, though its value is saved only by
                // btnSubOk_Click.
                txtInleave2.Text = "0.00"; txtInSls2.Text = "0.00"; txtMinDays2.Text = "0"; txtSalaryCutMin2.Text = "50";
                cmbHeadType2.SelectedIndex = 0; txtSalaryHead2.Tag = "0";
                btnAdd2.Enabled = true; btnEdit2.Enabled = false; btnRemove3.Enabled = false;
            }

            catch (Exception) { }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            btnAdd2_Click(sender, e);
        }

        /// <summary>
        /// Rebuilds the head list and the salary entry sheet. Every row from select_SalaryHeads_All
        /// is shown in g2 and then copied into g1. Payment heads fill the pah/pa/pam columns from
        /// the top and deduction heads fill ddh/dn/dam from the top, each on its own count, so one
        /// g1 row can hold one of each. Any exception stops the rebuild silently and leaves the
        /// grids as far as they got.
        /// </summary>
        private void showItems()
        {
            SqlDataAdapter dA = new SqlDataAdapter(); DataSet dS = new DataSet();
            DataGridViewRow r = null; int phi = -1, dhi = -1; int i = 0;
            // Column widths are percentages of tabMain2's width; the seven visible columns add up
            // to 95 percent, e.g. a width of 1000 gives 50 for S# and 350 for the head name.
            int fullW = tabMain2.Width;
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            try
            {
                cmdR.CommandText = "select_SalaryHeads_All"; cmdR.Parameters.Clear(); 
                dA.SelectCommand = cmdR; dA.Fill(dS);
                g2.DataSource = dS.Tables[0];
                mainPgbar.Value = 125;

                g2.Columns[sl2].HeaderText = "S#"; g2.Columns[sl2].Width = fullW * 5 / 100; 
                g2.Columns[sh2].HeaderText = "Salary/Deduction Head"; g2.Columns[sh2].Width = fullW * 35 / 100;
                g2.Columns[pm2].HeaderText = "Salary"; g2.Columns[pm2].Width = fullW * 10 / 100;
                g2.Columns[md2].HeaderText = "Min Days"; g2.Columns[md2].Width = fullW * 10 / 100;
                g2.Columns[Lv2].HeaderText = "In Leave[%]"; g2.Columns[Lv2].Width = fullW * 10 / 100;
                g2.Columns[dyh2].HeaderText = "Deduction Type"; g2.Columns[dyh2].Width = fullW * 15 / 100;
                g2.Columns[sls2].HeaderText = "In SLS[%]"; g2.Columns[sls2].Width = fullW * 10 / 100; 

                // id2 is hidden but still read below when each head's id is copied into g1.
                g2.Columns[id2].Visible = false; g2.Columns[fq2].Visible = false;
                g2.Columns[fu2].Visible = false; g2.Columns[cr2].Visible = false;
                g2.Columns[pyh2].Visible = false; g2.Columns[dih2].Visible = false; g2.Columns[ed2].Visible = false;
                // Every column from sl2 onward except the head name is centred; the name keeps the
                // default alignment.
                for (int j = sl2; j < g2.ColumnCount; j++)
                    if (j != sh2) g2.Columns[j].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                // g1 is sized to dam + 1 columns and 30 rows and blanked first, so the later
                // .Value.ToString() reads in findTotals, btnClear_Click and btnAdd_Click find ""
                // rather than null; the loop stops one short of RowCount, leaving the last row
                // untouched.
                g1.ColumnCount = dam + 1; g1.RowCount = 30;
                i = 0;
                while (i < g1.RowCount - 1)
                {
                    for (int j = 0; j < g1.ColumnCount; j++)
                        g1.Rows[i].Cells[j].Value = "";
                    i += 1;
                }
                i = 0;
                // phi and dhi start at -1 and each is advanced before use, so the first payment
                // and the first deduction both land in row 0. A head without a name is skipped.
                // With 30 rows, a 31st head of one kind indexes past the grid and ends the rebuild
                // in the catch.
                while (i < g2.RowCount - 1)
                {
                    r = g2.Rows[i];
                    if (!r.Cells[sh2].Value.ToString().Equals(""))
                    {
                        if (r.Cells[pm2].Value.ToString().Equals("Y"))
                        {
                            phi += 1;
                            g1.Rows[phi].Cells[pah].Value = r.Cells[id2].Value.ToString();
                            g1.Rows[phi].Cells[pa].Value = r.Cells[sh2].Value.ToString();
                            g1.Rows[phi].Cells[pam].Value = "0.00";
                        }
                        else
                        {
                            dhi += 1;
                            g1.Rows[dhi].Cells[ddh].Value = r.Cells[id2].Value.ToString();
                            g1.Rows[dhi].Cells[dn].Value = r.Cells[sh2].Value.ToString();
                            g1.Rows[dhi].Cells[dam].Value = "0.00";
                        }
                    }
                    i += 1;
                }

                // The grid is trimmed to one row past the longer list: 3 payment heads and 5
                // deduction heads give phi 2 and dhi 4, so RowCount becomes 6, five filled rows
                // and one extra.
                g1.RowCount = phi > dhi ? phi + 2 : dhi + 2;
                i = 0;
                // Serial numbers 1, 2, ... go into every row but the last.
                while (i < g1.Rows.Count - 1)
                {
                    r = g1.Rows[i];
                    r.Cells[sl].Value = (i + 1).ToString();
                    i += 1;
                }
            }

            catch (Exception) {  }
            mainPgbar.Visible = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Deletes the head loaded in the editor after two Yes/No confirmations; the if guards the
        /// whole try, so a blank name or serial number, or a No, skips straight to hiding the
        /// progress bar. DbModule.check4Deletion is asked first: "Y" allows the delete, and any
        /// other value is placed into the refusal message before the word "entries". Exceptions are
        /// ignored without a message.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            String chk = "Y", msg = "";
            if (txtSalaryHead2.Text != "" && txtSlNo2.Text != "" &&
                MessageBox.Show("Delete Salary Head?", txtSalaryHead2.Text, MessageBoxButtons.YesNo) == DialogResult.Yes &&
                MessageBox.Show("Are you sure?", txtSalaryHead2.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            try
            {
                chk = DbModule.check4Deletion("salaryHeads", txtSalaryHead2.Tag.ToString());
                if (chk == "Y")
                {
                    cmdW.CommandText = "delete_salary_head"; cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pShId", SqlDbType.SmallInt).Value = txtSalaryHead2.Tag.ToString();
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 120; MessageBox.Show(txtSalaryHead2.Text + " Removed..");
                    // On success the editor returns to add mode and the grids are rebuilt, so the
                    // head disappears from g2 and g1.
                    btnClear2_Click(sender, e); showItems();
                }
                else
                {
                    msg = "One/more " + chk + " entries exist[s], Cannot be REMOVED....";
                    MessageBox.Show(msg, txtSalaryHead2.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
                
            catch (Exception) { }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Lets only digits and backspace (0x08) through; every other key is marked handled and
        /// never reaches the box.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves two settings with update_entryValue inside one transaction, so either both change
        /// or neither does. "30DaysMonth" is saved as "1" when opt30Days is checked and "0"
        /// otherwise, and "salaryCutMin" as the text of txtSalaryCutMin2. The two parameters are
        /// created once and only their values change between the calls. On failure the exception
        /// message is shown.
        /// </summary>
        private void btnSubOk_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlTransaction tnx = DbModule.con.BeginTransaction();
            cmdW.Transaction = tnx;
            try
            {
                cmdW.CommandText = "update_entryValue"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);
                mainPgbar.Value = 90;
                String t30 = opt30Days.Checked ? "1" : "0"; cmdW.Parameters[0].Value = "30DaysMonth"; cmdW.Parameters[1].Value = t30; cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "salaryCutMin"; cmdW.Parameters[1].Value = txtSalaryCutMin2.Text; cmdW.ExecuteNonQuery();
                tnx.Commit(); MessageBox.Show("OK..");
            }
            catch (Exception ex) { tnx.Rollback(); MessageBox.Show(ex.Message.ToString()); }
            mainPgbar.Visible = false;
        }

        private void optDeduction_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared Enter handler for the numeric boxes: a value that parses to zero is blanked so
        /// typing replaces it, e.g. "0.00" becomes "". Text that does not parse throws and is left
        /// as it is. txtMinDays_Leave puts a zero back if the box is left empty.
        /// </summary>
        private void txtMinDays_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtSlNo2) { if (int.Parse(txtSlNo2.Text) == 0) txtSlNo2.Text = ""; }
                else if (sender == txtMinDays2) { if (int.Parse(txtMinDays2.Text) == 0) txtMinDays2.Text = ""; }
                else if (sender == txtInleave2) { if (float.Parse(txtInleave2.Text) == 0) txtInleave2.Text = ""; }
                else if (sender == txtInSls2) { if (float.Parse(txtInSls2.Text) == 0) txtInSls2.Text = ""; }
                else if (sender == txtSalaryCutMin2) { if (float.Parse(txtSalaryCutMin2.Text) == 0) txtSalaryCutMin2.Text = ""; }
                else if (sender == txtAm1) { if (float.Parse(txtAm1.Text) == 0) txtAm1.Text = ""; }
                else if (sender == txtAm2) { if (float.Parse(txtAm2.Text) == 0) txtAm2.Text = ""; }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared KeyPress filter. txtSlNo2 and txtMinDays2 accept digits and backspace only. The
        /// decimal boxes also accept '.', but only while the text has none, so after "12.5" a
        /// second '.' is refused.
        /// </summary>
        private void txtMinDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtSlNo2) { if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 0x08) e.Handled = true; }
                else if (sender == txtMinDays2) { if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 0x08) e.Handled = true; }
                else if (sender == txtInleave2) { if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 0x08 && Convert.ToString(e.KeyChar) != ".") e.Handled = true; else if (txtInleave2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") e.Handled = true; }
                else if (sender == txtInSls2) { if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 0x08 && Convert.ToString(e.KeyChar) != ".") e.Handled = true; else if (txtInSls2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") e.Handled = true; }
                else if (sender == txtSalaryCutMin2) { if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 0x08 && Convert.ToString(e.KeyChar) != ".") e.Handled = true; else if (txtSalaryCutMin2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") e.Handled = true; }
                else if (sender == txtAm1) { if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 0x08 && Convert.ToString(e.KeyChar) != ".") e.Handled = true; else if (txtAm1.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") e.Handled = true; }
                else if (sender == txtAm2) { if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 0x08 && Convert.ToString(e.KeyChar) != ".") e.Handled = true; else if (txtAm2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") e.Handled = true; }

            }

            catch (Exception) { }
        }

        /// <summary>
        /// Shared Leave handler, the counterpart of txtMinDays_Enter: integer boxes left empty get
        /// "0", and decimal boxes are rewritten through fmtStr, with empty treated as 0. A value
        /// that float.Parse rejects is left unchanged.
        /// </summary>
        private void txtMinDays_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtSlNo2) { if (txtSlNo2.Text.Equals("")) txtSlNo2.Text = "0"; }
                else if (sender == txtMinDays2) { if (txtMinDays2.Text.Equals("")) txtMinDays2.Text = "0"; }
                else if (sender == txtInleave2)
                {
                    if (txtInleave2.Text.Equals("")) txtInleave2.Text = String.Format(fmtStr, 0);
                    else txtInleave2.Text = String.Format(fmtStr, float.Parse(txtInleave2.Text));
                }
                else if (sender == txtInSls2)
                {
                    if (txtInSls2.Text.Equals("")) txtInSls2.Text = String.Format(fmtStr, 0);
                    else txtInSls2.Text = String.Format(fmtStr, float.Parse(txtInSls2.Text));
                }
                else if (sender == txtSalaryCutMin2)
                {
                    if (txtSalaryCutMin2.Text.Equals("")) txtSalaryCutMin2.Text = String.Format(fmtStr, 0);
                    else txtSalaryCutMin2.Text = String.Format(fmtStr, float.Parse(txtSalaryCutMin2.Text));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs only once formLoaded is set, so changes made while the form loads do nothing here.
        /// cmbDeductionType2 is enabled only for head types containing "Dedu". Choosing such a type
        /// resets it to "-Select One-", so a deduction type must be picked again; for payment types
        /// the text is kept but the box is disabled.
        /// </summary>
        private void cmbHeadType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                cmbDeductionType2.Enabled = cmbHeadType2.Text.Contains("Dedu");

                cmbDeductionType2.Text = cmbHeadType2.Text.Contains("Dedu") ? "-Select One-" : cmbDeductionType2.Text;
            }
        }

        /// <summary>
        /// Looks up an employee by number and loads their details, photo and salary history;
        /// numbers that are blank or contain "Z" are ignored. When a row is found, txtEmpNo.Tag
        /// takes the employee id, the number box becomes read-only and btnAdd is enabled.
        /// employeeId stays "0" when nothing is found, which skips the photo and history and shows
        /// the invalid-number message. Any exception ends the search silently.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataReader myReader = null; String employeeId = "0";
            int stId = 0;
            // The w.e.f. picker is reset to the system date and unlocked on each search; the
            // history check at the end may lock it again.
            dtpWef.Text = CModule.systemDate.ToLongDateString(); dtpWef.Enabled = true;
            try
            {
                if (!txtEmpNo.Text.Trim().Equals("") && !txtEmpNo.Text.Trim().Contains("Z"))
                {
                    cmdR.CommandText = "select_employeeDetails_on_employeeNo"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = txtEmpNo.Text.Trim();
                    myReader = cmdR.ExecuteReader();
                    // g13.Tag "0" means no existing salary master is selected, so a save after
                    // this search sends @pSmId 0.
                    mainPgbar.Value = 125; g13.Tag = "0";
                    if (myReader.Read())
                    {
                        stId = int.Parse(myReader["statusId"].ToString());
                        employeeId = myReader["employeeId"].ToString();
                        txtEmpNo.Tag = employeeId;
                        lblEmployee.Text = myReader["employee"].ToString();
                        lblDsgn.Text = myReader["designation"].ToString(); 
                        lblDoj.Text = myReader["joiningDate"].ToString();
                        // The salary w.e.f. label is the stored date followed by "AM" when swefam
                        // is "Y", else "PM".
                        lblSalaryWef.Text = myReader["salaryWef"].ToString() + " " + (myReader["swefam"].ToString().Equals("Y") ? "AM" : "PM");
                        lblStatus.Text = myReader["statuse"].ToString() + " on " + myReader["statusDate"].ToString();
                        btnAdd.Enabled = true; txtEmpNo.ReadOnly = true;
                    }
                    myReader.Close();
                    // btnAdd is disabled when the status id lies outside the range from the key of
                    // "Regd Only" to the key of "On Annual Leave" in empStatus; if no employee was
                    // found, stId is still 0 and goes through the same test.
                    if (stId < empStatus.getKeyat(empStatus, "Regd Only") || stId > empStatus.getKeyat(empStatus, "On Annual Leave")) btnAdd.Enabled = false;
                    picPhoto.Image = null;
                    // The photo is fetched only when DbModule.online is false and an employee was
                    // found; the photofile bytes are read through a MemoryStream into picPhoto and
                    // stretched to fit.
                    if (!DbModule.online && !employeeId.Equals("0"))
                    {
                        cmdR.CommandText = "get_employeePhotoSub_on_employeeId"; cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                        myReader = cmdR.ExecuteReader();
                        mainPgbar.Value = 175;
                        if (myReader.Read())
                        {
                            MemoryStream ms = new MemoryStream((byte[])myReader["photofile"]);
                            picPhoto.Image = Image.FromStream(ms);
                            picPhoto.SizeMode = PictureBoxSizeMode.StretchImage; picPhoto.Refresh();
                        }
                        myReader.Close();
                    }
                    if (employeeId.Equals("0"))
                        MessageBox.Show("Type a Valid Emp No & Try again..", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        bool YorN = showItems(employeeId, true);
                        // When the employee has no salary rows yet, the w.e.f. picker is locked
                        // to the first 10 characters of the salary w.e.f. label (the employee's
                        // salary start date); later revisions take any date.
                        if (!YorN) { dtpWef.Text = lblSalaryWef.Text.Substring(0, 10); dtpWef.Enabled = false; }
                    }
                }
            }

            catch (Exception) { }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Loads one employee's salary master history into g13 and returns true when at least one
        /// row was numbered; btnSearch_Click uses this to decide whether to lock the w.e.f. picker.
        /// Widths follow tabMain's width, with the serial column and row header widths copied from
        /// g1. Any exception is swallowed, and the result is whatever was reached: false if it
        /// failed before the loop.
        /// </summary>
        private bool showItems(String employeeId, bool frombtnSearch)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter dA = new SqlDataAdapter(); DataSet dS = new DataSet();
            DataGridViewRow r = null;
            TextInfo tI = new CultureInfo("en-us", false).TextInfo;
            bool YorN = false;
            try
            {
                cmdR.CommandText = "get_salaryMaster_on_employeeId"; cmdR.Parameters.Clear(); 
                cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                dA.SelectCommand = cmdR; dA.Fill(dS);
                g13.DataSource = dS.Tables[0];
                mainPgbar.Value = 125;
                int fullW = tabMain.Width;
                g13.Columns[smh].Visible = false; g13.Columns[dih].Visible = false;
                g13.RowHeadersWidth = g1.RowHeadersWidth; g13.Columns[cmh].Visible = false;
                g13.Columns[sl].Width = g1.Columns[sl].Width; g13.Columns[wf].Width = fullW * 10 / 100;
                g13.Columns[gs].Width = fullW * 15 / 100; g13.Columns[td].Width = fullW * 15 / 100;
                g13.Columns[ns].Width = fullW * 15 / 100; g13.Columns[cb].Width = fullW * 35 / 100;
                g13.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g13.Columns[gs].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g13.Columns[td].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g13.Columns[ns].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Every row but the last is processed; with no data rows the loop body never runs
                // and YorN stays false.
                for (int i = 0; i < g13.RowCount - 1; i++)
                {
                    r = g13.Rows[i];
                    r.Cells[sl].Value = (i + 1).ToString();
                    mainPgbar.Value = 135;
                    // ToTitleCase leaves all-capital words unchanged, so each name is lowered
                    // first ("OFFICE ADMIN" becomes "Office Admin"), then " on " and the value
                    // CModule.rvcDateTimeId returns for the dih cell are appended.
                    r.Cells[cb].Value = tI.ToTitleCase(tI.ToLower(r.Cells[cb].Value.ToString())) + " on " + CModule.rvcDateTimeId(r.Cells[dih].Value.ToString());
                    mainPgbar.Value = 195; YorN = true;
                }
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
            return YorN;
        }
        /// <summary>
        /// Recomputes the salary totals from g1. The first pass only picks out the amounts on the
        /// rows whose pah id equals basicPayId and hraId. The second adds every filled payment
        /// amount, rewrites the deduction on the gosiId row when chkGosi is checked, and adds every
        /// filled deduction amount. The sums go into the pam and dam column headers of g12 and the
        /// net into lblNetSalary. A cell float.Parse rejects stops the method and leaves the
        /// earlier totals shown.
        /// </summary>
        private void findTotals()
        {
            float paySum = 0; float ddnSum = 0;
            DataGridViewRow r;
            float basic = 0, hra = 0;
            try
            {
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];
                    if (!r.Cells[pa].Value.ToString().Equals("") && !r.Cells[pam].Value.ToString().Equals(""))
                    {
                        if (r.Cells[pah].Value.ToString().Equals(basicPayId))
                            basic = float.Parse(r.Cells[pam].Value.ToString());
                        if (r.Cells[pah].Value.ToString().Equals(hraId))
                            hra = float.Parse(r.Cells[pam].Value.ToString());
                    }
                }
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];
                    if (!r.Cells[pa].Value.ToString().Equals("") && !r.Cells[pam].Value.ToString().Equals(""))
                    {
                        paySum += float.Parse(r.Cells[pam].Value.ToString());
                    }
                    // basic and hra are gathered from all rows before this loop, so a Gosi row
                    // uses the full values wherever it sits.
                    if (chkGosi.Checked && r.Cells[ddh].Value.ToString().Equals(gosiId))
                    {
                        // Example: basic 5000 and hra 1250 give (5000 + 1250) * 9 / 100 = 562.5,
                        // written through fmtStr and then counted in ddnSum by the next check.
                        r.Cells[dam].Value = String.Format(fmtStr, (basic + hra) * 9 / 100);
                    }
                    if (!r.Cells[dn].Value.ToString().Equals("") && !r.Cells[dam].Value.ToString().Equals(""))
                    {
                        ddnSum += float.Parse(r.Cells[dam].Value.ToString());
                    }
                }
                // The net figure is payments minus deductions, e.g. 6250 - 562.5 = 5687.5;
                // btnAdd_Click refuses to save when this label parses to 0.
                g12.Columns[pam].HeaderText = String.Format(fmtStr, paySum);
                g12.Columns[dam].HeaderText = String.Format(fmtStr, ddnSum);
                lblNetSalary.Text = String.Format(fmtStr, paySum - ddnSum);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Resets the salary entry tab. Amounts on every row with a head name go back to "0.00"
        /// while the heads stay in place, the history grid is unbound, and the employee fields,
        /// tags and totals are cleared. txtEmpNo becomes editable again, and btnAdd, btnEdit and
        /// btnRemove stay disabled until the next search.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            DataGridViewRow r = null;
            try
            {
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];
                    if (!r.Cells[pa].Value.ToString().Equals(""))
                        r.Cells[pam].Value = "0.00";
                    if (!r.Cells[dn].Value.ToString().Equals(""))
                        r.Cells[dam].Value = "0.00";
                }
                g13.DataSource = null;
                txtEmpNo.ReadOnly = false; g13.Tag = "0"; txtEmpNo.Tag = "0";
                txtEmpNo.Text = ""; lblEmployee.Text = "";
                picPhoto.Image = null; lblNetSalary.Text = "0.00"; 
                txtAm1.Text = "0.00"; txtAm2.Text = "0.00";
                g12.Columns[pam].HeaderText = String.Format(fmtStr, 0);
                g12.Columns[dam].HeaderText = String.Format(fmtStr, 0);
                dtpWef.Text = CModule.systemDate.ToLongDateString(); dtpWef.Enabled = true;
                lblDsgn.Text = ""; lblDoj.Text = ""; lblStatus.Text = "";
                chkActive.Checked = true;
                btnAdd.Enabled = false; btnEdit.Enabled = false; btnRemove.Enabled = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the amounts in g1 as a salary record for the searched employee. Checks run in this
        /// order: a nonzero date id, a w.e.f. not before the joining date, an employee number and a
        /// nonzero net salary, then the confirmations. The master row and its sub rows are written
        /// in one transaction, so a failure on any sub row also rolls back the master.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            String smId = g13.Tag.ToString(); String msg = "";
            DataGridViewRow r;
            String nowDateId = CModule.dateTimeId();
            // A date id of "0" stops the save before any database work.
            if (nowDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            try
            {
                // Joining date minus w.e.f. in whole days: a joining date two days after the
                // w.e.f. gives 2 and is refused, while the same day gives 0 and passes. If lblDoj
                // does not parse, the catch skips this check.
                TimeSpan x = DateTime.Parse(lblDoj.Text) - dtpWef.Value;
                int diff = (int)x.Days;
                if (diff > 0)
                {
                    MessageBox.Show("W.e.f cannot be before Date of Joining " + lblDoj.Text, "[Invalid Wef Date]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception) { }
            if (txtEmpNo.Text.Trim().Equals("") || float.Parse(lblNetSalary.Text) == 0)
            {
                MessageBox.Show("Employee Details/Salary Details Missing [Net Salary Cannot be Zero]..", "Check * Compulsory Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An inactive rate asks once with the longer explanation and clears askB4SavingHr, so
            // the general confirmation below is skipped; this handler never sets the flag back to
            // true.
            if (!chkActive.Checked)
            {
                askB4SavingHr = false; 
                msg = "The Option, [this is the Current Rate] not Set.\n1. If Next Salary is Required on this Rate, Put Tick against [Current Rate]\n2. If No Rate is Set as Current Rate, then Salary will not Calculated for this Employee in the Salary Preparation Page";
                if (MessageBox.Show(msg+ "\n\nContinue with Saving?", "Salary Rates Vs Current Rate", MessageBoxButtons.YesNo) == DialogResult.No) 
                    return;
            }
            if (askB4SavingHr && MessageBox.Show("Continue with Saving?", "Salary Rates", MessageBoxButtons.YesNo) == DialogResult.No) return;
            SqlTransaction tnx = DbModule.con.BeginTransaction();
            cmdW.Transaction = tnx;
            try
            {
                
                // add_edit_salaryMaster returns the master id through ExecuteScalar, and every sub
                // row below is linked to that returned value. With g13.Tag at "0" the id sent is
                // 0. Only the date part of the w.e.f. is sent.
                cmdW.CommandText = "add_edit_salaryMaster"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSmId", SqlDbType.Int).Value = smId;
                cmdW.Parameters.Add("@pWef", SqlDbType.SmallDateTime).Value = dtpWef.Value.ToLongDateString();
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = txtEmpNo.Tag.ToString();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = nowDateId;
                cmdW.Parameters.Add("@pActive", SqlDbType.Char).Value = chkActive.Checked ? "Y" : "N";
                smId = cmdW.ExecuteScalar().ToString();
                mainPgbar.Value = 80;

                // The three parameters are created once, and each qualifying row only changes the
                // head id and amount before executing. A g1 row can add two sub rows, one for its
                // payment side and one for its deduction side; amounts of zero or less are not
                // stored.
                cmdW.CommandText = "add_salarySub"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSmId", SqlDbType.Int).Value = smId;
                cmdW.Parameters.Add("@pShId", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i]; mainPgbar.Value = 100;
                    if (!r.Cells[pa].Value.ToString().Equals("") && !r.Cells[pam].Value.ToString().Equals("") &&
                        float.Parse(r.Cells[pam].Value.ToString()) > 0)
                    {
                        cmdW.Parameters[1].Value = r.Cells[pah].Value.ToString();
                        cmdW.Parameters[2].Value = r.Cells[pam].Value.ToString();
                        cmdW.ExecuteNonQuery(); mainPgbar.Value = 170;
                    }
                    if (!r.Cells[dn].Value.ToString().Equals("") && !r.Cells[dam].Value.ToString().Equals("") &&
                        float.Parse(r.Cells[dam].Value.ToString()) > 0)
                    {
                        cmdW.Parameters[1].Value = r.Cells[ddh].Value.ToString();
                        cmdW.Parameters[2].Value = r.Cells[dam].Value.ToString();
                        cmdW.ExecuteNonQuery(); mainPgbar.Value = 190;
                    }
                }
                // After commit the history is reloaded and both tags return to "0", so a further
                // save needs a new search, which also re-enables btnAdd.
                tnx.Commit(); MessageBox.Show("OK.."); showItems(txtEmpNo.Tag.ToString(), false);
                btnAdd.Enabled = false; btnEdit.Enabled = false; btnRemove.Enabled = false;
                g13.Tag = "0"; txtEmpNo.Tag = "0";
                mainPgbar.Visible = false;
            }
            catch (Exception ex)
            {
                // Everything is rolled back; an exception whose text contains "PK" is reported as
                // an existing record for this employee and w.e.f., and anything else gets the
                // general error.
                tnx.Rollback();
                if (ex.ToString().Contains("PK"))
                    MessageBox.Show("Salary Entry exists for Employee " + lblEmployee.Text + " with W.e.f " + dtpWef.Text, "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("Error occured, Try again Later", txtEmpNo.Text.Trim(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
