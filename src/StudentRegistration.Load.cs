/*
 * Sets up a student registration form. At load it reads settings through one reused
 * stored-procedure command, fills every lookup combo box from the database and selects defaults
 * whose ids come from those settings. Default ids are kept in label and combo Tag properties and
 * turned into names with DbModule.getSingleFieldT; a result of "0" is shown as the "-Select One-"
 * placeholder. The country handlers refill the state lists and then call the state handlers, which
 * refill the city, place, taluk and place-of-birth lists. The formLoaded flag holds these handlers
 * back until loading ends and while a handler sets combo text itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace School
{
    public partial class StudentRegistration : Form
    {
        /// <summary>
        /// Holds the institutionType setting read at load. An exact match with "SCHOOL" picks the
        /// batch procedure, the default batch id and whether the new-batch link shows.
        /// </summary>
        string institutionType = "";

        public StudentRegistration()
        {
            InitializeComponent();

            // Works with the composited extended style set in CreateParams below to cut redraw
            // flicker of the form and its child controls.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Windows Forms reads this property when it creates the window handle, so the added
        /// extended style stays in effect for the whole life of the form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Removes flickering on Redraw
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED - This automatically double-buffers all child controls 

                return cp;
            }
        }

        /// <summary>
        /// Runs the whole setup inside one try block. The first failing query shows its message and
        /// skips every later step, but the progress bar is still hidden at the end.
        /// </summary>
        private void StudentRegistration_Load(object sender, EventArgs e)
        {
            try
            {
                // Finds the main form's status strip by name and takes its fourth item as the
                // progress bar. If the lookup fails, the exception is swallowed and mainPgbar
                // keeps whatever it held before.
                System.Windows.Forms.Form mainForm1 = Application.OpenForms["MainForm"];
                System.Windows.Forms.StatusStrip ss1 = (StatusStrip)mainForm1.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ss1.Items[3];
            }
            catch (Exception ex) { ex.ToString(); }

            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // All three commands share DbModule.con. A connection allows one open reader by
            // default, so every reader below is closed before the next command runs.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            // cmdT keeps the default CommandType, Text, unlike the two stored-procedure commands
            // above it.
            cmdT.Connection = DbModule.con;
            
            SqlDataReader dr = null;
            string tempStr = "";
            try
            {
                dtpDob.Format = DateTimePickerFormat.Custom;
                // The pickers show day-month-year. The Text values below are formatted the same
                // way, so they parse back into the pickers.
                dtpDob.CustomFormat = "dd-MM-yyyy";
                dtpRegDate.Format = DateTimePickerFormat.Custom;
                dtpRegDate.CustomFormat = "dd-MM-yyyy";
                dtpTcDate.Format = DateTimePickerFormat.Custom;
                dtpTcDate.CustomFormat = "dd-MM-yyyy";

                // Date of birth defaults to six years before today, and the TC date to one month
                // before today.
                dtpDob.Text = DateTime.Today.AddYears(-6).ToString("dd-MM-yyyy");
                dtpRegDate.Text = DateTime.Now.ToString("dd-MM-yyyy");
                dtpTcDate.Text = DateTime.Today.AddMonths(-1).ToString("dd-MM-yyyy");

                tabPage6.Text = txtUsrNo.Text.Trim().Equals("") ? "Change Regn No" : "Change " + txtUsrNo.Text.Trim();

                #region

                txtUsrNo.CharacterCasing = CharacterCasing.Upper;
                txtSsId.CharacterCasing = CharacterCasing.Upper;
                txtStudentName.CharacterCasing = CharacterCasing.Upper;
                txtFatherName.CharacterCasing = CharacterCasing.Upper;
                txtMotherName.CharacterCasing = CharacterCasing.Upper;
                txtGuardian2.CharacterCasing = CharacterCasing.Upper;
                txtAddress.CharacterCasing = CharacterCasing.Upper;

                // One command with a single @pFEntry parameter is reused for every setting; only
                // the key changes. If a key has no row, ExecuteScalar returns null, ToString
                // throws and the outer catch ends the setup.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);

                cmdR.Parameters[0].Value = "usrNoAuto";
                // Flag settings are stored as text and count as true only when they equal "1"
                // exactly.
                chkAuto.Checked = cmdR.ExecuteScalar().ToString() == "1";

                cmdR.Parameters[0].Value = "UsrNo";
                lblUsrNo.Text = "* " + cmdR.ExecuteScalar().ToString();
                // The new-number label starts as a copy of the number label, which carries a
                // leading "* " marker.
                lblNewUsrNo.Text = lblUsrNo.Text;

                cmdR.Parameters[0].Value = "askB4SavingSchool";
                askB4SavingSchool = cmdR.ExecuteScalar().ToString() == "1";

                cmdR.Parameters[0].Value = "direct2AdmissionRr";
                chkDirect2AdmissionRr.Checked = cmdR.ExecuteScalar().ToString() == "1";

                cmdR.Parameters[0].Value = "institutionType";
                institutionType = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "1to1SemesterToCourse";
                oneto1SemesterToCourse = cmdR.ExecuteScalar().ToString() == "1";

                cmdR.Parameters[0].Value = "dfParentBmId";
                // These default ids are parked in Tag properties as raw text. Later they are
                // joined straight into lookup conditions such as "bmId=" + Tag.
                lblBatch.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfAdmnModeId";
                cmbAdmnMode.Tag = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "dfStateId";
                lblState3.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfNationalityId";
                lblCountry.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfCityId";
                lblCity.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfPlaceId";
                lblPlace.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "dfTalukId";
                lblTaluk.Tag = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "regnPrintTitle";
                txtTitle.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "entryAdmissionTo";
                btnAdd.Tag = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "dfBatchId";
                cmbBatch.Tag = cmdR.ExecuteScalar().ToString();
                // Keeps the loaded print title in Tag so the original text is still available
                // after the user edits the box.
                txtTitle.Tag = txtTitle.Text;

                cmdR.CommandText = "select_religions_all";
                // Clearing the parameters is needed because the list procedures take none, and the
                // @pFEntry parameter would otherwise still be attached.
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbReligion.Items.Add(dr["religion"].ToString());
                }
                dr.Close();
                // The placeholder is added after the database rows, so it is always the last item,
                // and setting Text to it selects it. The same pattern is used for the other lists.
                cmbReligion.Items.Add("-Select One-");
                cmbReligion.Text = "-Select One-";

                cmdR.CommandText = "select_categories_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCategory.Items.Add(dr["category"].ToString());
                }
                dr.Close();
                cmbCategory.Items.Add("-Select One-");
                cmbCategory.Text = "-Select One-";

                cmdR.CommandText = "select_occupations_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbFoccupation.Items.Add(dr["occupation"].ToString());
                }
                dr.Close();
                cmbFoccupation.Items.Add("-Select One-");
                cmbFoccupation.Text = "-Select One-";

                // The same occupation list is queried a second time so the mother's list is filled
                // independently of the father's.
                cmdR.CommandText = "select_occupations_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbMoccupation.Items.Add(dr["occupation"].ToString());
                }
                dr.Close();
                cmbMoccupation.Items.Add("-Select One-");
                cmbMoccupation.Text = "-Select One-";

                cmdR.CommandText = "select_relations_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbRelation.Items.Add(dr["relation"].ToString());
                    cmbRelation2.Items.Add(dr["relation"].ToString());
                }
                dr.Close();
                // Relation lists get no placeholder. Both start with the text "FATHER", and the
                // second copies the first.
                cmbRelation.Text = "FATHER";
                cmbRelation2.Text = cmbRelation.Text;

                cmdR.CommandText = "select_countries_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCountry.Items.Add(dr["country"].ToString());
                    cmbCountry2.Items.Add(dr["country"].ToString());
                }
                dr.Close();
                cmbCountry.Items.Add("-Select One-");
                // The country lists get a placeholder but no selection here; their text is set
                // from the default country id in the display region.
                cmbCountry2.Items.Add("-Select One-");

                cmdR.CommandText = "get_bloodGroup_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbBloodGroup.Items.Add(dr["fgroup"].ToString());
                }
                dr.Close();
                cmbBloodGroup.Items.Add("-Select One-");
                cmbBloodGroup.Text = "-Select One-";

                cmdR.CommandText = "get_admissionMode_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbAdmnMode.Items.Add(dr["fmode"].ToString());
                    cmbAdmnMode5.Items.Add(dr["fmode"].ToString());
                }
                dr.Close();
                // The main admission-mode list gets no selection here; it is filled from its
                // default id in the display region. cmbAdmnMode5 starts on the placeholder.
                cmbAdmnMode.Items.Add("-Select One-");

                cmbAdmnMode5.Items.Add("-Select One-");
                cmbAdmnMode5.Text = "-Select One-";

                cmdR.CommandText = "select_all_semesterNames";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSemester.Items.Add(dr["semesterName"].ToString());
                }
                dr.Close();
                cmbSemester.Items.Add("-Select One-");
                cmbSemester.Text = "-Select One-";

                // Both batch procedures must return a batchName column, because the loop below
                // reads only that column.
                tempStr = institutionType.Equals("SCHOOL") ? "select_batchNames_all" : "get_parentBatch_all";
                cmdR.CommandText = tempStr;
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbBatch.Items.Add(dr["batchName"].ToString());
                }
                dr.Close();
                cmbBatch.Items.Add("-Select One-");

                cmdR.CommandText = "select_subjects_all";
                cmdR.Parameters.Clear();
                // With @pLanguage2 set to "Y", the subject procedure fills the second-language
                // list. The next query clears the parameter and gets the full subject list for
                // four combos.
                cmdR.Parameters.Add("@pLanguage2", SqlDbType.Char).Value = "Y";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmb2ndLanguage.Items.Add(dr["subject"].ToString());
                }
                dr.Close();
                cmb2ndLanguage.Items.Add("-Select One-");
                cmb2ndLanguage.Text = "-Select One-";

                cmdR.CommandText = "select_subjects_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSubject.Items.Add(dr["subject"].ToString());
                    cmbSubject2.Items.Add(dr["subject"].ToString());
                    cmbSubject5.Items.Add(dr["subject"].ToString());
                    cmbBranch.Items.Add(dr["subject"].ToString());
                }
                dr.Close();
                cmbSubject.Items.Add("-Select One-");
                cmbSubject.Text = "-Select One-";
                cmbSubject2.Items.Add("-Select One-");
                cmbSubject2.Text = "-Select One-";
                cmbSubject5.Items.Add("-Select One-");
                cmbSubject5.Text = "-Select One-";
                cmbBranch.Items.Add("-Select One-");
                cmbBranch.Text = "-Select One-";

                cmdR.CommandText = "get_institutions_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbInstitution.Items.Add(dr["institution"].ToString());
                }
                dr.Close();
                cmbInstitution.Items.Add("-Select One-");
                cmbInstitution.Text = "-Select One-";

                cmdR.CommandText = "select_qualifications_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbQlfn.Items.Add(dr["qualification"].ToString());
                }
                dr.Close();
                cmbQlfn.Items.Add("-Select One-");
                cmbQlfn.Text = "-Select One-";

                cmdR.CommandText = "get_examMonths_all";
                // No Parameters.Clear here. The clear before the qualifications query already left
                // the list empty, so this depends on that order.
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbMonth.Items.Add(dr["fmonth"].ToString());
                }
                dr.Close();
                // Selects the fourth month row, so the procedure must return at least four rows.
                // With fewer, the setter throws and the outer catch skips the rest of the setup.
                cmbMonth.SelectedIndex = 3;

                // Lists years from the current year down to 1961; 1960 itself is excluded. If the
                // current year is Y, the items are Y, Y-1 and so on, and index 0 selects Y.
                for (int i = DateTime.Now.Year; i > 1960; i--)
                {
                    cmbYear.Items.Add(i.ToString());
                }
                cmbYear.SelectedIndex = 0;

                cmdR.CommandText = "select_studentStatus_in_studentMaster";
                cmdR.Parameters.Clear();
                // The procedure filters statuses using the two status ids and the "N" flag. Index
                // 1 selects the second row returned, so at least two rows are needed.
                cmdR.Parameters.Add("@pStatusId1", SqlDbType.SmallInt).Value = 1;
                cmdR.Parameters.Add("@pStatusId2", SqlDbType.SmallInt).Value = 28;
                cmdR.Parameters.Add("@pStatusId1Equate", SqlDbType.Char).Value = "N";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbStatus7.Items.Add(dr["statuse"].ToString());
                }
                dr.Close();
                cmbStatus7.SelectedIndex = 1;

                #endregion

                #region Display data

                // The default country id from settings becomes a name. A result of "0" shows the
                // placeholder, and the chosen text is kept in Tag and copied to the second address
                // country.
                tempStr = DbModule.getSingleFieldT("countries", "country", "countryId=" + lblCountry.Tag.ToString());
                cmbCountry.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                cmbCountry.Tag = cmbCountry.Text;
                cmbCountry2.Text = cmbCountry.Text;

                // For SCHOOL the default comes from dfBatchId in cmbBatch.Tag, looked up in
                // batchMaster; otherwise it comes from dfParentBmId in lblBatch.Tag, looked up in
                // parentBatch. Either way Tag is then overwritten with the display name.
                tempStr = institutionType.Equals("SCHOOL") ? DbModule.getSingleFieldT("batchMaster", "batchName", "bmId=" + cmbBatch.Tag.ToString()) :
                    DbModule.getSingleFieldT("parentBatch", "batchName", "bmId=" + lblBatch.Tag.ToString());
                cmbBatch.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                cmbBatch.Tag = cmbBatch.Text;

                lnkNewBatch.Visible = institutionType.Equals("SCHOOL") ? false : true;

                tempStr = DbModule.getSingleFieldT("admissionMode", "fmode", "modeId=" + cmbAdmnMode.Tag.ToString());
                cmbAdmnMode.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                cmbAdmnMode.Tag = cmbAdmnMode.Text;

                #endregion

                // The help label and the direct-admission checkbox are hidden unless the
                // 1to1SemesterToCourse setting is "1".
                if (!oneto1SemesterToCourse)
                {
                    lblHelp.Visible = false;
                    chkDirect2AdmissionRr.Visible = false;
                }

                txtUsrNo.Text = DbModule.getEntryNo("usrNo", DbModule.loginLocationId);
                // The flag must be set before the next two calls, because the country handlers do
                // nothing while it is false. Until now, any location handler reached during
                // filling returned at once.
                formLoaded = true;
                // Called directly, because the country text set above did not start the state
                // cascade while formLoaded was false.
                cmbCountry_SelectedIndexChanged(sender, e);
                cmbCountry2_SelectedIndexChanged(sender, e);

                btnEdit.Enabled = false;
                btnRemove.Enabled = false;

                btnEditAddress.Enabled = false;
                btnRemoveAddress.Enabled = false;

                cmbSemester_SelectedIndexChanged(sender, e);

                try
                {
                    // The background file is chosen by the DbModule.rensalin flag. If the image
                    // cannot be loaded, the error is swallowed and the form keeps its default
                    // look.
                    this.BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + (DbModule.rensalin ? @"frntlogo3.jpg" : @"veltenex2.jpg"));
                    tabMain.BackgroundImage = this.BackgroundImage;
                    tabMain2.BackgroundImage = this.BackgroundImage;
                    grpMain4.BackgroundImage = this.BackgroundImage;
                }
                catch (Exception ex) { ex.ToString(); }

                g7.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g7.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g7.BackgroundColor = this.BackColor;
                g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g7.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g7.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g7.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g7.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g7.AllowUserToResizeColumns = false;
                // EditProgrammatically lets cells change only through code, and FullRowSelect
                // makes a click select the whole row.
                g7.EditMode = DataGridViewEditMode.EditProgrammatically;
                g7.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                toolTip1.SetToolTip(btnSearchSsId, "Type SS/Adhar No, then Click me..");
                lblHelp3.Text = "Note: If ADMISSION required to another Batch/Academic Year OR ADMISSION failed,\n"+
            "         Remove Tick against ADMIT.  Then in the [Admission Register] Page, proceed\n         Admission to desired Batch/Academic Year";


                // The two tab pages are removed when DbModule.prevCourse is false, or when the
                // institution type equals "school" in any letter case.
                if (!(DbModule.prevCourse) || institutionType.ToLower().Equals("school"))
                {
                    tabControl1.TabPages.Remove(tabPage4);
                    tabControl1.TabPages.Remove(tabPage5);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Unlike the location handlers, this checks no formLoaded flag. It reloads castes for any
        /// non-empty religion text, including the placeholder, which is passed to the query
        /// unchanged.
        /// </summary>
        private void cmbReligion_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            // Cleared before the try, so the caste list stays empty when the religion text is
            // empty or the query fails.
            cmbCaste.Items.Clear();
            try
            {
                if (cmbReligion.Text != "")
                {
                    cmdR.CommandText = "select_castes_on_religion";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pReligion", SqlDbType.VarChar).Value = cmbReligion.Text;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbCaste.Items.Add(dr["caste"].ToString());
                    }
                    dr.Close();
                    cmbCaste.Items.Add("-Select One-");
                    cmbCaste.Text = "-Select One-";
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// Refills both state lists for the chosen country and selects the default state from
        /// lblState3.Tag in each. Then it cascades into both state handlers.
        /// </summary>
        private void cmbCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(formLoaded)
            {
                try
                {
                    cmbState.Items.Clear();
                    cmbState3.Items.Clear();
                    // Cleared while this handler sets state text, so the state handlers return at
                    // once instead of running against half-filled lists. It is set back to true
                    // before they are called directly.
                    formLoaded = false;

                    cmdR.CommandText = "select_states_all_on_country";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCountry", SqlDbType.VarChar).Value =cmbCountry.Text;
                    SqlDataReader dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbState.Items.Add(dr["fstate"].ToString());
                        cmbState3.Items.Add(dr["fstate"].ToString());
                    }
                    dr.Close();
                    cmbState.Items.Add("-Select One-");
                    cmbState3.Items.Add("-Select One-");

                    // The default state name is looked up by id from lblState3.Tag whatever
                    // country is chosen. If that state is not in the new list, the name is still
                    // set as text.
                    string tempStr = DbModule.getSingleFieldT("states", "fstate", "stateId=" + lblState3.Tag.ToString());
                    cmbState3.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                    cmbState3.Tag = cmbState3.Text;
                    cmbState.Tag = cmbState3.Text;
                    cmbState.Text = cmbState3.Text;
                    formLoaded = true;

                    // Refreshes the address city, place and taluk lists first, then the
                    // place-of-birth list, both for the state just set.
                    cmbState3_SelectedIndexChanged(sender, e);
                    cmbState_SelectedIndexChanged(sender, e);
                }
                catch (Exception ex) { }
            }   
        }

        /// <summary>
        /// Does for the second address what cmbCountry_SelectedIndexChanged does for the first,
        /// using the same default state id.
        /// </summary>
        private void cmbCountry2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    cmbState32.Items.Clear();
                    formLoaded = false;

                    cmdR.CommandText = "select_states_all_on_country";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbCountry2.Text;
                    SqlDataReader dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbState32.Items.Add(dr["fstate"].ToString());
                    }
                    dr.Close();
                    cmbState32.Items.Add("-Select One-");

                    string tempStr = DbModule.getSingleFieldT("states", "fstate", "stateId=" + lblState3.Tag.ToString());
                    cmbState32.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                    cmbState32.Tag = cmbState32.Text;
                    formLoaded = true;

                    cmbState32_SelectedIndexChanged(sender, e);
                }
                catch (Exception ex) { }
            } 
        }

        /// <summary>
        /// Refills city, place and taluk for the selected state. It applies the saved defaults only
        /// when this state's id matches the default state id.
        /// </summary>
        private void cmbState3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    cmbPlace.Items.Clear();
                    cmbCity.Items.Clear();
                    cmbTaluk.Items.Clear();
                    string tempStr = "";

                    cmdR.CommandText = "select_cities_all_on_state";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState3.Text;
                    SqlDataReader dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbCity.Items.Add(dr["city"].ToString());
                    }
                    dr.Close();
                    cmbCity.Items.Add("-Select One-");

                    cmdR.CommandText = "select_places_all_on_state";
                    // Reuses the @pState parameter added above. Only the procedure name changes
                    // for the places and taluks queries.
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbPlace.Items.Add(dr["place"].ToString());
                    }
                    dr.Close();
                    cmbPlace.Items.Add("-Select One-");

                    cmdR.CommandText = "select_taluks_all_on_state";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbTaluk.Items.Add(dr["taluk"].ToString());
                    }
                    dr.Close();
                    cmbTaluk.Items.Add("-Select One-");

                    // Single quotes are doubled so the state name fits inside a SQL string
                    // literal; for example, O'X becomes O''X.
                    string stateId = DbModule.getSingleFieldT("states", "stateId", "fstate='" + cmbState3.Text.Replace("'", "''") + "'");
                    // Default city, place and taluk are filled only for the default state, and
                    // only where the combo is empty or shows the placeholder, so a real choice
                    // already made is kept.
                    if (lblState3.Tag.ToString().Equals(stateId))
                    {
                        if (cmbCity.Text.Equals("-Select One-") || cmbCity.Text.Equals(""))
                        {
                            tempStr = DbModule.getSingleFieldT("cities", "city", "cityId=" + lblCity.Tag.ToString());
                            cmbCity.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                            cmbCity.Tag = cmbCity.Text;
                        }
                        if (cmbPlace.Text.Equals("-Select One-") || cmbPlace.Text.Equals(""))
                        {
                            tempStr = DbModule.getSingleFieldT("places", "place", "placeId=" + lblPlace.Tag.ToString());
                            cmbPlace.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                            cmbPlace.Tag = cmbPlace.Text;
                        }
                        if (cmbTaluk.Text.Equals("-Select One-") || cmbTaluk.Text.Equals(""))
                        {
                            tempStr = DbModule.getSingleFieldT("taluks", "taluk", "talukId=" + lblTaluk.Tag.ToString());
                            cmbTaluk.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                            cmbTaluk.Tag = cmbTaluk.Text;
                        }
                    }
                }
                catch (Exception ex) { ex.ToString(); }
            } 
        }

        /// <summary>
        /// Fills only the place-of-birth list for the selected state. The default place from
        /// lblPlace.Tag is applied under the same default-state and empty-or-placeholder rules as
        /// the address handler.
        /// </summary>
        private void cmbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    cmbPob.Items.Clear();
                    string tempStr = "";

                    cmdR.CommandText = "select_places_all_on_state";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState.Text;
                    SqlDataReader dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbPob.Items.Add(dr["place"].ToString());
                    }
                    dr.Close();
                    cmbPob.Items.Add("-Select One-");

                    string stateId = DbModule.getSingleFieldT("states", "stateId", "fstate='" + cmbState.Text.Replace("'", "''") + "'");
                    if (lblState3.Tag.ToString().Equals(stateId))
                    {
                        if (cmbPob.Text.Equals("-Select One-") || cmbPob.Text.Equals(""))
                        {
                            tempStr = DbModule.getSingleFieldT("places", "place", "placeId=" + lblPlace.Tag.ToString());
                            cmbPob.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                            cmbPob.Tag = cmbPob.Text;
                        }
                    }
                }
                catch (Exception ex) { ex.ToString(); }
            } 
        }

        /// <summary>
        /// Mirrors cmbState3_SelectedIndexChanged for the second address's city, place and taluk
        /// lists. It shares the same default ids held in the label Tags.
        /// </summary>
        private void cmbState32_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    cmbPlace2.Items.Clear();
                    cmbCity2.Items.Clear();
                    cmbTaluk2.Items.Clear();
                    string tempStr = "";

                    cmdR.CommandText = "select_cities_all_on_state";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState32.Text;
                    SqlDataReader dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbCity2.Items.Add(dr["city"].ToString());
                    }
                    dr.Close();
                    cmbCity2.Items.Add("-Select One-");

                    cmdR.CommandText = "select_places_all_on_state";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbPlace2.Items.Add(dr["place"].ToString());
                    }
                    dr.Close();
                    cmbPlace2.Items.Add("-Select One-");
                    cmdR.CommandText = "select_taluks_all_on_state";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbTaluk2.Items.Add(dr["taluk"].ToString());
                    }
                    dr.Close();
                    cmbTaluk2.Items.Add("-Select One-");

                    // As in the first address, the defaults apply only when this state's id equals
                    // lblState3.Tag, so choosing another state leaves the locality combos without
                    // defaults.
                    string stateId = DbModule.getSingleFieldT("states", "stateId", "fstate='" + cmbState32.Text.Replace("'", "''") + "'");
                    if (lblState3.Tag.ToString().Equals(stateId))
                    {
                        if (cmbCity2.Text.Equals("-Select One-") || cmbCity2.Text.Equals(""))
                        {
                            tempStr = DbModule.getSingleFieldT("cities", "city", "cityId=" + lblCity.Tag.ToString());
                            cmbCity2.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                            cmbCity2.Tag = cmbCity2.Text;
                        }
                        if (cmbPlace2.Text.Equals("-Select One-") || cmbPlace2.Text.Equals(""))
                        {
                            tempStr = DbModule.getSingleFieldT("places", "place", "placeId=" + lblPlace.Tag.ToString());
                            cmbPlace2.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                            cmbPlace2.Tag = cmbPlace2.Text;
                        }
                        if (cmbTaluk2.Text.Equals("-Select One-") || cmbTaluk2.Text.Equals(""))
                        {
                            tempStr = DbModule.getSingleFieldT("taluks", "taluk", "talukId=" + lblTaluk.Tag.ToString());
                            cmbTaluk2.Text = tempStr.Equals("0") ? "-Select One-" : tempStr;
                            cmbTaluk2.Tag = cmbTaluk2.Text;
                        }
                    }
                }
                catch (Exception ex) { ex.ToString(); }
            } 
        }
    }
}
