/*
 * Saves a student's registration and parent details from this form to SQL Server through stored
 * procedures. btnAdd_Click handles both new entries (sender is btnAdd) and edits (sender is
 * btnEdit). It first checks the form, then resolves lookup ids with cmdR, and then runs every
 * write on cmdW inside one transaction on DbModule.con, committing at the end or rolling back on
 * any error. The saved student id is stored in txtUsrNo.Tag, and btnParentsAdd_Click later reads
 * that Tag to update the same student's parent row, so a registration must be saved or loaded
 * first.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public partial class StudentRegistration : Form
    {

        /// <summary>
        /// Add and edit share this handler and branch on sender. Lookups happen before the
        /// transaction starts, so a failed lookup shows the error and returns without writing
        /// anything.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Lookup ids stay 0 when their combo box still shows the "-Select One-" placeholder,
            // and 0 is passed to the procedures as is.
            int religionId = 0;
            int casteId = 0;
            int catId = 0;
            int semId = 0;
            int relId = 0;

            string snm = "";
            // Starts as "0" so that a new entry sends @pAccId 0. An edit replaces it with the
            // existing studId. After the first write it holds the id returned by the account
            // procedure, and every later write uses that id as the student id.
            string s = "0";


            // A result of "0" is treated as an invalid system date and blocks saving. Any other
            // value is later stored as @pLmyDateId.
            string lmyDateId = CModule.dateTimeId();
            if (lmyDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The registration number is only required when chkAuto is unticked, because with auto
            // numbering one is generated below. Student name, a real semester and guardian are
            // always required.
            if ((txtUsrNo.Text.Trim().Equals("") && !(chkAuto.Checked)) || (txtStudentName.Text.Trim().Equals("") || (cmbSemester.Text.Equals("-Select One-")) || txtGuardian.Text.Equals("")))
            {
                snm = lblUsrNo.Text.Replace("*", "") + "/Student Name/Startup/Guardian Missing.. [Solution put Tick against Auto]";
                MessageBox.Show(snm, "Check * Compulsory Entries..", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }


            if (sender == btnAdd)
            {
                // btnAdd.Tag holds the entry semester used for new admissions. A mismatch with the
                // chosen semester only warns and lets the user cancel; it does not block the save.
                if (!btnAdd.Tag.ToString().Equals(cmbSemester.Text))
                {
                    snm = "Entry Admission [given in School Settings Page] is " + btnAdd.Tag.ToString() + ", but here selected a different one.   If it is Correct, specify Student is NEW ADMISSION OR OLD ADMISSION, in [Address Details] Tab.  It is important in Fee Collection Page.\n[Missing/Wrong cases could be corrected, via Admission Register->2nd Tab->Select correct Yearwise Status, ie.,NEW STUDENT OR PROMOTEE & Put/Remove Tick against NEW STUDENT]";
                    if (MessageBox.Show(snm + "\n\nContinue with Saving?", "[New Admission Vs Old Admission]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
            }

            // askB4SavingSchool adds an extra confirmation before every save.
            if (askB4SavingSchool)
                if (MessageBox.Show("Continue with Saving?", "[Student Regn for " + cmbBatch.Text + "]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

            try
            {
                if (!(cmbReligion.Text).Equals("-Select One-"))
                {
                    // Each lookup turns a display name into its id. If the procedure returns null,
                    // ToString throws, and the catch below reports it and stops the save.
                    cmdR.CommandText = "select_religionId_on_religion";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pReligion", SqlDbType.VarChar).Value = cmbReligion.Text;
                    religionId = int.Parse(cmdR.ExecuteScalar().ToString());
                }

                if (!(cmbCaste.Text).Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_casteId_on_caste";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCaste", SqlDbType.VarChar).Value = cmbCaste.Text;
                    casteId = int.Parse(cmdR.ExecuteScalar().ToString());
                }

                if (!(cmbCategory.Text.Equals("-Select One-")))
                {
                    cmdR.CommandText = "select_CategoryId_on_Category";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                    catId = int.Parse(cmdR.ExecuteScalar().ToString());
                }

                if (sender == btnEdit)
                {
                    // The typed registration number is escaped by doubling single quotes before it
                    // goes into the filter. A result of "0" is read as no matching student, so the
                    // edit stops.
                    s = DbModule.getSingleFieldT("studentMaster", "studId", "usrNo='" + txtUsrNo.Text.Trim().Replace("'", "''") + "'");
                    if (s.Equals("0"))
                    {
                        MessageBox.Show("No Entry Selected to Change..", "Change Dependent Details!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }

                // Semester and relation are looked up without a placeholder check, so the
                // placeholder text goes straight to the procedure. Validation above already
                // rejects a placeholder semester.
                cmdR.CommandText = "select_semNameId_semName";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                semId = int.Parse(cmdR.ExecuteScalar().ToString());

                cmdR.CommandText = "select_relationId_on_relation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pRelation", SqlDbType.VarChar).Value = cmbRelation.Text;
                relId = int.Parse(cmdR.ExecuteScalar().ToString());

                if ((sender == btnAdd) && chkAuto.Checked)
                {
                    // The auto number is fetched here, outside the transaction. The counter only
                    // moves forward when update_entryNo_on_locationId runs and the transaction
                    // commits.
                    txtUsrNo.Text = DbModule.getEntryNo("usrNo", 1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }

            // Only cmdW is enlisted in the transaction, so every write below must use cmdW. The
            // reads above used cmdR.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            // The old Tag is saved so that it can be put back if the transaction rolls back, which
            // keeps the Tag from pointing at an id that was never committed.
            object prevTag = txtUsrNo.Tag;

            try
            {
                // Creates the account (when @pAdd is "Y") or updates it (when "N"). Its returned
                // id becomes the student id for all following writes. The account name is the
                // student name followed by the registration number in brackets.
                cmdW.CommandText = "add_account_details_from_similarAccount";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = s;
                cmdW.Parameters.Add("@pAccount", SqlDbType.VarChar).Value = txtStudentName.Text.Trim() + " [" + txtUsrNo.Text.Trim() + "]";
                cmdW.Parameters.Add("@pFormalName", SqlDbType.VarChar).Value = "School Student";
                cmdW.Parameters.Add("@pSimilarName", SqlDbType.VarChar).Value = "DEBTOR & CO";
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAdd) ? "Y" : "N";

                s = cmdW.ExecuteScalar().ToString();
                // From here on txtUsrNo.Tag holds the same id as s. The parent handler and
                // add_edit_studentSubExtra read it from the Tag.
                txtUsrNo.Tag = s;

                cmdW.CommandText = "add_edit_customers_from_StudentPage";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = s;
                cmdW.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                cmdW.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = txtStudentName.Text.Trim() + " [" + txtUsrNo.Text.Trim() + "]";
                // Blank phone and address are sent as "NA" rather than empty strings, a convention
                // this file uses for all optional text.
                cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = (txtPhone.Text != "") ? txtPhone.Text : "NA";
                cmdW.Parameters.Add("@pAdress", SqlDbType.VarChar).Value = (txtAddress.Text != "") ? txtAddress.Text : "NA";
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAdd) ? "Y" : "N";
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "add_edit_studentMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = s;
                cmdW.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                cmdW.Parameters.Add("@pRegDate", SqlDbType.SmallDateTime).Value = (dtpRegDate.Value).ToLongDateString();
                cmdW.Parameters.Add("@pStudent", SqlDbType.VarChar).Value = txtStudentName.Text.ToUpper().Trim();
                cmdW.Parameters.Add("@pGender", SqlDbType.Char).Value = (optFemale.Checked) ? "F" : "M";
                cmdW.Parameters.Add("@pDob", SqlDbType.SmallDateTime).Value = (dtpDob.Value).ToLongDateString();
                cmdW.Parameters.Add("@pReligionId", SqlDbType.SmallInt).Value = religionId;
                cmdW.Parameters.Add("@pCasteId", SqlDbType.SmallInt).Value = casteId;
                cmdW.Parameters.Add("@pCategoryId", SqlDbType.SmallInt).Value = catId;
                cmdW.Parameters.Add("@pAdressType", SqlDbType.Char).Value = "P";
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDate", SqlDbType.SmallDateTime).Value = (dtpRegDate.Value).ToLongDateString();
                // When no SS id is typed, the registration number is used in its place.
                cmdW.Parameters.Add("@pSsId", SqlDbType.VarChar).Value = (txtSsId.Text.Equals("")) ? txtUsrNo.Text.Trim() : txtSsId.Text.ToUpper();
                cmdW.Parameters.Add("@pSemNameId", SqlDbType.SmallInt).Value = semId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAdd) ? "Y" : "N";
                cmdW.ExecuteNonQuery();

                // Fills the second group of student fields for both add and edit. Placeholders
                // become "NA", except admission mode, which defaults to "Regular".
                cmdW.CommandText = "edit_studentMaster_4_bloodgroup_etc";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = s;
                cmdW.Parameters.Add("@pStudyYear", SqlDbType.VarChar).Value = (cmbBatch.Text.Equals("-Select One-")) ? "NA" : cmbBatch.Text;
                cmdW.Parameters.Add("@pBloodGroup", SqlDbType.VarChar).Value = (cmbBloodGroup.Text.Equals("-Select One-")) ? "NA" : cmbBloodGroup.Text;
                cmdW.Parameters.Add("@pAdmnMode", SqlDbType.VarChar).Value = (cmbAdmnMode.Text.Equals("-Select One-")) ? "Regular" : cmbAdmnMode.Text;
                cmdW.Parameters.Add("@pPob", SqlDbType.VarChar).Value = (cmbPob.Text.Equals("-Select One-")) ? "NA" : cmbPob.Text;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks.Text.Equals("")) ? "NA" : txtRemarks.Text;
                cmdW.ExecuteNonQuery();


                cmdW.CommandText = "add_edit_studentSubExtra";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = txtUsrNo.Tag.ToString();
                cmdW.Parameters.Add("@pBirthMark", SqlDbType.VarChar).Value = (txtBirthMark.Text.Equals("")) ? "NA" : txtBirthMark.Text;
                cmdW.Parameters.Add("@pHobbies", SqlDbType.VarChar).Value = (txtHobbies.Text.Equals("")) ? "NA" : txtHobbies.Text;
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAdd) ? "Y" : "N";
                cmdW.ExecuteNonQuery();


                if (sender == btnAdd)
                {
                    // Only a new registration creates the parent row, with just guardian and
                    // relation. The Parent Details handler later updates the same row with @pAdd
                    // "N".
                    cmdW.CommandText = "add_edit_studentParentSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = "Y";
                    cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = s;
                    cmdW.Parameters.Add("@pGuardian", SqlDbType.VarChar).Value = (!txtGuardian.Text.Equals("")) ? txtGuardian.Text.ToUpper() : "NA"; ;
                    cmdW.Parameters.Add("@pRelationId", SqlDbType.SmallInt).Value = relId;
                    cmdW.ExecuteNonQuery();

                    // cmbBatch.Tag holds the batch shown when the form was set up. A different,
                    // real batch choice is saved as the new default for later registrations.
                    if (!cmbBatch.Tag.ToString().Equals(cmbBatch.Text))
                    {
                        if (!cmbBatch.Text.Equals("-Select One-"))
                        {
                            cmdW.CommandText = "update_dfParentBatchId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pStudyYear", SqlDbType.VarChar).Value = cmbBatch.Text;
                            cmdW.ExecuteNonQuery();
                        }
                    }

                }

                if (sender == btnEdit)
                {
                    // When editing, the stored photo is deleted if the user asks to remove it or
                    // picks a new file. The file test is a case-insensitive search for ".jpg"
                    // anywhere in the chosen path.
                    if ((chkPhotoRemove.Checked) || (opnPhotoFile.FileName.ToLower().Contains(".jpg")))
                    {
                        cmdW.CommandText = "delete_studentPhotoSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = s;
                        cmdW.ExecuteNonQuery();
                    }
                }

                // A new photo is inserted only when a .jpg is chosen and removal is not ticked.
                // The whole file is read into a byte array sized to the file length and sent as an
                // image parameter.
                if ((!chkPhotoRemove.Checked) && (opnPhotoFile.FileName.ToLower().Contains(".jpg")))
                {
                    System.IO.FileStream fStream = new System.IO.FileStream(opnPhotoFile.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    Byte[] pic = new Byte[fStream.Length];
                    fStream.Read(pic, 0, Convert.ToInt32(fStream.Length));
                    fStream.Close();
                    cmdW.CommandText = "add_studentPhotoSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = s;
                    cmdW.Parameters.Add("@pPhotoFile", SqlDbType.Image).Value = pic;
                    cmdW.ExecuteNonQuery();
                }

                // The auto-number counter for location 1 is set to the number used here. Because
                // this runs inside the transaction, a failed save does not use up the number.
                if ((sender == btnAdd) && chkAuto.Checked)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "usrNo";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
                    cmdW.ExecuteNonQuery();
                }

                // After the commit the form switches to edit mode. Add is disabled, and Edit and
                // Remove are enabled; a new registration also enables the address, course and
                // previous-details buttons.
                trans.Commit();
                if (sender == btnAdd)
                {
                    snm = " [Now Click Address Tab, type in Address Details, Put TICK against ADMIT to complete the Admission Process]";
                    MessageBox.Show("OK, Registered,  Note Down " + lblUsrNo.Text.Replace("*", "") + ": " + txtUsrNo.Text + "\n" + snm, "[Student Registration!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnAddAddress.Enabled = true;
                    btnAddCourse.Enabled = true;
                    btnAddPrev.Enabled = true;
                }
                else
                {
                    MessageBox.Show("OK, Edited..", "[Student Registration!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                btnAdd.Enabled = false;
                btnEdit.Enabled = true;
                btnRemove.Enabled = true;
                lblStudent6.Text = txtStudentName.Text.Trim();
            }
            catch (Exception ex)
            {
                // Rolling back undoes every cmdW write in this save, including the counter update.
                // The message shown depends on text found in the full exception string.
                trans.Rollback();
                txtUsrNo.Tag = prevTag;
                // "duplicate_name" and "UQ" are matched against the whole exception text,
                // including inner details, to pick a friendlier message for duplicate data.
                if (ex.ToString().Contains("duplicate_name"))
                {
                    MessageBox.Show("Duplicate Name", txtStudentName.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (ex.ToString().Contains("UQ"))
                {
                    snm = "[Solution] 1.Type this Ref No, then Click Search  2.Type this SS-Adhar No, then Click Search  3.Check Photo File mannually";
                    MessageBox.Show("Duplicate Ref No/SS-Adhar No/Photo File\n", "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString(), snm, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

            }

        }

        /// <summary>
        /// Updates the parent row of the student whose id is in txtUsrNo.Tag. These writes run
        /// without a transaction.
        /// </summary>
        private void btnParentsAdd_Click(object sender, EventArgs e)
        {
            int fOccId = 0;
            int mOccId = 0;
            int relId = 0;

            // Guardian name is required. Mobile is optional, but when filled in its length must
            // equal gn3.
            if (txtGuardian2.Text.Equals("") || (!(txtMobile.Text.Equals("")) && txtMobile.Text.Length != gn3))
            {
                MessageBox.Show("Name of Guardian Missing/Incorrect Mobile No..", "Check * Compulsory Entries..", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }


            if (askB4SavingSchool)
                if (MessageBox.Show("Continue with Saving?", "Parent Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            try
            {
                // The father's and mother's occupations use the same lookup procedure. Each id
                // stays 0 while its combo shows the placeholder.
                if (!cmbFoccupation.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_occupationId_on_occupation";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pOccupation", SqlDbType.VarChar).Value = cmbFoccupation.Text;
                    fOccId = int.Parse(cmdR.ExecuteScalar().ToString());
                }

                if (!cmbMoccupation.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_occupationId_on_occupation";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pOccupation", SqlDbType.VarChar).Value = cmbMoccupation.Text;
                    mOccId = int.Parse(cmdR.ExecuteScalar().ToString());
                }

                if (!cmbRelation2.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_relationId_on_relation";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pRelation", SqlDbType.VarChar).Value = cmbRelation2.Text;
                    relId = int.Parse(cmdR.ExecuteScalar().ToString());
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }


            try
            {
                // @pAdd "N" updates the existing parent row instead of inserting one, so this
                // needs the row created when the student was first added.
                cmdW.CommandText = "add_edit_studentParentSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = "N";
                // Uses the id saved in txtUsrNo.Tag by btnAdd_Click. An empty or stale Tag would
                // send the wrong id or fail converting to Int.
                cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = txtUsrNo.Tag.ToString();
                cmdW.Parameters.Add("@pFather", SqlDbType.VarChar).Value = txtFatherName.Text.ToUpper();
                cmdW.Parameters.Add("@pfOccupationId", SqlDbType.SmallInt).Value = fOccId;
                cmdW.Parameters.Add("@pMother", SqlDbType.VarChar).Value = (!txtMotherName.Text.Equals("")) ? txtMotherName.Text.ToUpper() : "NA";
                cmdW.Parameters.Add("@pmOccupationId", SqlDbType.SmallInt).Value = mOccId;
                cmdW.Parameters.Add("@pGuardian", SqlDbType.VarChar).Value = (!txtGuardian2.Text.Equals("")) ? txtGuardian2.Text.ToUpper() : "NA"; ;
                cmdW.Parameters.Add("@pRelationId", SqlDbType.SmallInt).Value = relId;
                // Blank phone and mobile are saved as "NA", the same as the other optional fields.
                cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = (txtPhone.Text.Equals("")) ? "NA" : txtPhone.Text;
                cmdW.Parameters.Add("@pMobile", SqlDbType.VarChar).Value = (txtMobile.Text.Equals("")) ? "NA" : txtMobile.Text;
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK", "[Parent Details!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "[Parent Details!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
