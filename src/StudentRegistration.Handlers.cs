/*
 * Event handlers for a student registration form with tabs for personal details, parents,
 * addresses, course choice and previous institution. Most handlers read form controls, turn
 * placeholder texts such as "-Select One-" or blanks into "NA", and pass them as parameters to
 * named database commands on the shared command objects cmdR (reads) and cmdW (writes). The
 * student's database id is carried in txtUsrNo.Tag. The clear routine resets it to "0", and the
 * course and institution saves send it as @pStudId, so a search must fill it before those rows are
 * saved. Helper dialogs for master lists open modally, and new entries are then read back into the
 * combo boxes. Several handlers are shared by more than one button and branch on sender.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Management;
using System.Net.Mail;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

using iTextSharp.text.pdf;

using System.Drawing;
using System.IO.Ports;

namespace School {
    public partial class StudentRegistration : Form {
        /// <summary>
        /// Shared reset routine for btnClear, btnSearch, btnSearchSsId and the per-tab buttons
        /// btnClear3, btnClear4 and btnClear5. Each block below checks the sender, so a tab clear
        /// button resets only its own section while the main three reset everything. Any exception
        /// silently ends the remaining resets, so a null Tag on cmbBatch, cmbAdmnMode or cmbCountry
        /// leaves the later sections untouched.
        /// </summary>
        private void btnClear_Click(object sender,EventArgs e) {
            try {

                // Only the full clear asks DbModule for a fresh entry number for the login
                // location; searches keep the key the user typed.
                if(sender==btnClear) txtUsrNo.Text=DbModule.getEntryNo("usrNo",DbModule.loginLocationId);

                if(sender==btnClear||sender==btnSearch||sender==btnSearchSsId) {
                    // Tag "0" means no stored student is loaded, and the course and institution
                    // saves send that id until a search sets a real one.
                    txtUsrNo.Tag="0";txtStudentName.Text="";
                    lblNowIn.Text="Now in ";
                    cmbReligion.Text=cmbCaste.Text=cmbCategory.Text="-Select One-";txtGuardian.Text="";
                    cmbRelation.Text="FATHER";
                    // The default batch, admission mode and country are kept in each combo's Tag,
                    // so the reset restores the configured default rather than a blank.
                    cmbBatch.Text=cmbBatch.Tag.ToString();

                    cmbBloodGroup.Text="-Select One-";
                    cmbAdmnMode.Text=cmbAdmnMode.Tag.ToString();
                    // Place of birth is forced back to pick-from-list style; together with
                    // cmbPob_KeyPress this blocks free typing.
                    cmbPob.DropDownStyle=ComboBoxStyle.DropDownList;cmbPob.Text="-Select One-";
                    txtBirthMark.Text="";txtHobbies.Text="";txtRemarks.Text="";
                    cmbSemester.Text="-Select One-";
                    chkDirect2AdmissionRr.Text="Admit into";
                    // Add is enabled and Edit/Remove disabled, matching an empty form until a
                    // search loads a record.
                    btnAdd.Enabled=true;btnEdit.Enabled=false;btnRemove.Enabled=false;
                    txtNewUsrNo.Text="";lblStudent6.Text="";btnChangeAdmnNo.Enabled=false;
                    lnkDataEntry.Visible=true;

                    // The admit and new-student ticks are shown, enabled and ticked, so a fresh
                    // entry defaults to direct admission.
                    chkDirect2AdmissionRr.Visible=true;chkDirect2AdmissionRr.Tag="0";
                    chkDirect2AdmissionRr.Enabled=true;chkDirect2AdmissionRr.Checked=true;
                    chkNewStudent.Visible=true;chkNewStudent.Enabled=true;
                    chkNewStudent.Checked=true;
                }

                // Each search keeps its own key: a search by registration number clears the SS id
                // box, and a search by SS id clears the registration number box, so the other
                // stale key is not carried along.
                if(sender==btnClear||sender==btnSearch) txtSsId.Text="";
                else if(sender==btnSearchSsId)txtUsrNo.Text="";

                if(sender==btnClear||sender==btnSearch||sender==btnSearchSsId) {
                    txtFatherName.Text="";txtMotherName.Text="";txtGuardian2.Text="";
                    txtPhone.Text="";txtMobile.Text="";
                    cmbFoccupation.Text="-Select One-";cmbMoccupation.Text="-Select One-";
                    cmbRelation2.Text="-Select One-";
                }
                if(sender==btnClear||sender==btnSearch||sender==btnSearchSsId||sender==btnClear3) {
                    // Both country boxes take cmbCountry's Tag as their default.
                    txtAddress.Text="";txtPin.Text="";cmbCountry.Text=cmbCountry.Tag.ToString();
                    txtAddress2.Text="";txtPin2.Text="";cmbCountry2.Text=cmbCountry.Tag.ToString();
                    btnAddAddress.Enabled=false;btnEditAddress.Enabled=false;btnRemoveAddress.Enabled=false;
                }
                if(sender==btnClear||sender==btnSearch||sender==btnSearchSsId||sender==btnClear4) {
                    // The joining label uses the current admission mode text; on a full clear that
                    // is the default restored above, while btnClear4 alone keeps whatever mode is
                    // selected.
                    txtSemester4.Text="";lblSemester4.Text="Joining to ["+cmbAdmnMode.Text+"]";
                    txtRemarks4.Text="";
                    cmbBranch.Text="-Select One-";cmb2ndLanguage.Text="-Select One-";
                    cmbSubject.Text="-Select One-";cmbSubject2.Text="-Select One-";
                    txtUniUserId.Text="";txtUniPwd.Text="";
                    btnAddCourse.Enabled=false;btnEditCourse.Enabled=false;btnRemoveCourse.Enabled=false;
                }
                if(sender==btnClear||sender==btnSearch||sender==btnSearchSsId||sender==btnClear5) {
                    txtTcNo.Text="";txtRegnNo.Text="";
                    txtRemarks5.Text="";
                    cmbInstitution.Text="-Select One-";
                    cmbAdmnMode5.Text="-Select One-";cmbQlfn.Text="-Select One-";cmbSubject5.Text="-Select One-";
                    // SelectedIndex 3 needs at least four items in cmbMonth; with fewer,
                    // ArgumentOutOfRangeException is raised and the empty handler ends the reset.
                    cmbMonth.SelectedIndex=3;cmbYear.SelectedIndex=0;
                    btnAddPrev.Enabled=false;btnEditPrev.Enabled=false;btnRemovePrev.Enabled=false;
                }
            }catch(Exception ex) {
            }
        }
        /// <summary>
        /// Lets the user pick a JPG and shows it in picPhoto; cancelling or an unreadable file
        /// leaves the current picture as it is.
        /// </summary>
        private void btnPhoto_Click(object sender,EventArgs e) {
            try {
                opnPhotoFile.Filter = "[JPG,JPEG]|*.jpg";
                DialogResult result = opnPhotoFile.ShowDialog();
                if(result == DialogResult.OK) {
                    // Image.FromFile keeps the file open while the image is in use, so the chosen
                    // file stays locked as long as picPhoto shows it.
                    Image Img2 = Image.FromFile(opnPhotoFile.FileName);
                    picPhoto.Image = Img2;
                }
            } catch(Exception ex) {
            }
        }
        /// <summary>
        /// Passing its own sender through lets the shared search and clear logic tell a search by
        /// SS id from a search by registration number.
        /// </summary>
        private void btnSearchSsId_Click(object sender,EventArgs e) {btnSearch_Click(sender,e);}
        /// <summary>
        /// When the user enters the guardian-2 box or the father-name box, it is filled from the
        /// other one, but only if it is still empty, so typed values are never overwritten.
        /// </summary>
        private void txtGuardian_Enter(object sender,EventArgs e) {
            if(sender == txtGuardian2) {
                if(txtGuardian2.Text.Equals("")) {
                    txtGuardian2.Text = txtFatherName.Text;
                }
            } else if(sender == txtFatherName) {
                if(txtFatherName.Text.Equals("")) {
                    txtFatherName.Text = txtGuardian2.Text;
                }
            }
        }
        /// <summary>
        /// Replaces a student's reference number with the one in txtNewUsrNo after two
        /// confirmations; nothing happens unless a student name is shown.
        /// </summary>
        private void btnChangeAdmnNo_Click(object sender,EventArgs e) {
            string studId = "0";
            if(!txtStudentName.Text.Trim().Equals("")) {
                if(MessageBox.Show("Continue with Changing?","[Change Student Reference No]",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes) {
                    if(MessageBox.Show("Are you Absolutely sure?","[Change Student Reference No]",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes) {
                        try {
                            // The id is looked up from the reference number still in txtUsrNo,
                            // with single quotes doubled because the value is placed inside a
                            // quoted SQL condition.
                            studId = DbModule.getSingleFieldT("studentMaster","studId","usrNo='"+txtUsrNo.Text.Trim().Replace("'","''")+"'");

                            cmdW.CommandText="edit_UsrNo_on_studId";
                            cmdW.Parameters.Clear();
                            // Example: if reference "A12" maps to id 57, the command receives 57,
                            // the text of lblStudent6 and the trimmed new number.
                            cmdW.Parameters.Add("@pStudId",SqlDbType.Int).Value=studId;
                            cmdW.Parameters.Add("@pStudent",SqlDbType.VarChar).Value=lblStudent6.Text;
                            cmdW.Parameters.Add("@pNewUsrNo",SqlDbType.VarChar).Value=txtNewUsrNo.Text.Trim();
                            cmdW.ExecuteNonQuery();
                            MessageBox.Show("OK");
                            // Only after success does txtUsrNo show the new number, so a failed
                            // change leaves the old number in place for a retry.
                            txtUsrNo.Text=txtNewUsrNo.Text;
                        }catch(Exception ex) {
                            // Any error whose full text contains "UQ" is reported as a duplicate
                            // entry naming the new number; all other errors show their own
                            // message.
                            if(ex.ToString().Contains("UQ")) {
                                MessageBox.Show("Duplicate Ref No/SS-Adhar No/Photo File "+txtNewUsrNo.Text+"\n","[Duplicate Entry!]",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                            } else {
                                MessageBox.Show(ex.Message.ToString(),"Change Ref#",MessageBoxButtons.OK,MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Closes the registration form.
        /// </summary>
        private void button4_Click(object sender,EventArgs e) {
            this.Close();
        }
        private void txtContactNo_KeyPress(object sender,KeyPressEventArgs e) {
            try {
                // On the mobile box only, every key other than a digit or backspace (char 8) is
                // swallowed, so typed input stays numeric.
                if((sender==txtMobile)&&!char.IsDigit(e.KeyChar)&&e.KeyChar!=8) e.Handled=true;
            }catch(Exception ex) {
            }
        }
        private void txtContactNo_Leave(object sender,EventArgs e) {
            try {
                if(sender==txtMobile) {
                    // Any length other than gn3 flags the help label in large bold red; a correct
                    // length leaves the label as it was.
                    if(txtMobile.Text.Length>gn3||txtMobile.Text.Length<gn3) {
                        lblHelpMob.Font=new System.Drawing.Font("Microsoft Sans Serif",12F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
                        lblHelpMob.ForeColor=Color.Red;
                    }
                }
            }catch(Exception ex) {
            }
        }
        /// <summary>
        /// Entering a contact box puts the help label back to normal size and black, which clears a
        /// warning left by an earlier leave.
        /// </summary>
        private void txtContactNo_Enter(object sender,EventArgs e) {
            lblHelpMob.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            lblHelpMob.ForeColor=Color.Black;
        }
        /// <summary>
        /// Shows the setup checklist; the title joins the form's Tag to a fixed suffix, so a null
        /// Tag gives just the suffix.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender,LinkLabelLinkClickedEventArgs e) {
            string helpMsg="STEP I. Refer to Academic-->Courses"+
"\n\n (i) Ensure SCHEMES of this Institution are added [Ex., High School, Higher Seconday, Degree/PG]"+
"\n\n(ii) Ensure Previous/Current/Next  BATCH/ACADEMIC YEAR is added [Ex., 2013-2014, 2014-2015, 2015-2016]."+
"     IMPORTANT: Ensure Current Batch/Academic Year is Seleced via [School Settings] Page"+
"\n\n(iii) Ensure COURSES are added [Ex., 8th/9th in High School, +1/+2 in Higher Seconday, 1st/2nd/3rd Year in Degree, 1st/2nd Year in PG..]"+
"\n\n(iv) Ensure COURSES are ACTIVATED/LIVE for the Current Batch/Academic Year [See Help given in that page for more details about Activation]."+
"    Run COURSE ACTIVATTION TEST before starting Data Entry."+
"\n\n(v)  Ensure DIVISIONS/BRANCHES are ACTIVATED/LIVE for the Current Batch/Academic Year [Ex., A/B/C for High School,Science/Humanities/Commerce for Higher Secondary, English/History/Economics for Degree/PG."+
"  See Help given in that page for more details about this]"+
"    Run DIVISION/BRANCH ACTIVATTION TEST before starting Data Entry."+
        "\n\n\nSTEP II. Now you are ready for Data Entry of Students, but, a couple of points given below are important"+
"\n\n(i) Ensure LOVs are filled with Data, if not filled it before starting for speedy movement"+
"\n(ii) Ensure Default Values are loaded. Ex., Place/PoB/State etc. see [D/f Values] and [School Settings] Button."+
"\n(iii) You can use your own REG/ADMISSION No OR accept the Computer Generated Auto Sequence [See AUTO Tick against the Reg/Admission No"+
"\n(iv) You can view entered data in Students Reports Page [if not working, select Status as CREATED]"+
"\n(v) When Admit [In 3rd Tab] Ticked, Student is admitted to Selected Course automatically, provided, Step I (i to v) finished properly.   But, if a Student not seen Admitted, use [Admission Register] page for this prupose."+
"\nvi In [Division Allotment] Page, you can ensure Division/Branch & Class No of the student is proprly assigined"+
"\n(vii) You can SEND SMS to Students in Send SMS Page [Read Help for more details]"+
        "\n\n\nSTEP III. Refer to Fee Collection"+
"\n\n(i)In [Fee Heads] page, ensure your FEE COLLECTION HEADS are added [Ex., Admission Fee, Tuition Fee Etc]."+
"\n(ii) In [Installment Rates] page, Select Course, then add Installment Details one by one. See HELP given in the page"+
"\n(iii) In [Fee Collection] page, Type Reg/Admission of Student, then Click Search.  See HELP for more details"+
"\n(iv) You can view Collected Amount in Fee Collection Reports Page";
            MessageBox.Show(helpMsg,this.Tag+"[General Help]");
        }
        /// <summary>
        /// Every edit of txtGuardian overwrites txtGuardian2, keeping the second guardian box in
        /// step with the first.
        /// </summary>
        private void txtGuardian_TextChanged(object sender,EventArgs e) {txtGuardian2.Text=txtGuardian.Text;}
        /// <summary>
        /// Permanently deletes the loaded student after two confirmations and a dependency check.
        /// </summary>
        private void btnRemove_Click(object sender,EventArgs e) {
            string yak="Y";string msg="";string studId="0";
            try {
                if(MessageBox.Show("Delete Student Details?",txtStudentName.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes) {
                    if(MessageBox.Show("Are you sure?",txtStudentName.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes) {
                        try {
                            cmdR.CommandText="select_studId_in_usrNo";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pUsrNo",SqlDbType.VarChar).Value=txtUsrNo.Text.Trim();
                            // The id is fetched again from the trimmed reference number rather
                            // than taken from txtUsrNo.Tag. If no row matches, ExecuteScalar
                            // returns null and ToString throws, and the inner handler shows that
                            // error.
                            studId=cmdR.ExecuteScalar().ToString();

                            // check4Deletion answers "Y" when deletion is allowed; any other value
                            // is treated as the name of dependent entries and shown in the refusal
                            // message.
                            yak=DbModule.check4Deletion("studentMaster",studId);

                            if(yak=="Y") {
                                // The detail rows are deleted first, then the ObSub rows, both
                                // keyed on the same id.
                                cmdW.CommandText="delete_studentDetails_on_studId";cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pStudId",SqlDbType.SmallInt).Value=studId;
                                cmdW.ExecuteNonQuery();
                                cmdW.CommandText="delete_studentObSub_on_studId";cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pStudId",SqlDbType.Int).Value=studId;
                                cmdW.ExecuteNonQuery();

                                msg="OK, Removed Permanently..";
                                MessageBox.Show(msg,"[Student Registration Entry Removal!]",MessageBoxButtons.OK,MessageBoxIcon.Information);
                                // Calling the clear routine with btnClear as sender resets every
                                // section and fetches a new entry number, just as pressing Clear
                                // would.
                                btnClear_Click(btnClear,e);
                            }else {
                                msg="One/more "+yak+" entries exist[s], Cannot be removed..";
                                MessageBox.Show(msg,txtStudentName.Text,MessageBoxButtons.OK,MessageBoxIcon.Stop);
                            }
                        }catch(Exception ex) {
                            MessageBox.Show(ex.Message.ToString(),"[Student Registration Entry Removal!]",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }
                    }
                }
            }catch(Exception ex) {
            }
        }
        private void btnAddressRemove_Click(object sender,EventArgs e) {
        }
        /// <summary>
        /// Help text for the first tab. The caption of lblUsrNo, stripped of its "*" required
        /// marker, is put into the steps so they use whatever name the label shows for the
        /// reference number.
        /// </summary>
        private void btnHelp_Click(object sender,EventArgs e) {
            string helpMsg= "(I) How to Add a New Student?"+
                            "\ni. Type the Name of the Student"+
                            "\nii. Select Start Up"+
                            "\niii. Type the Name of the Guardian"+
                            "\niv. Finally Click OK"+
                            "\n\n(II) How to Edit Student Details?"+
                            "\ni.Type "+lblUsrNo.Text.Replace("*","")+" & Click Search"+
                            "\nii. Make Changes"+
                            "\niii. Finally Click Edit"+
                            "\n\n(III) How to Remove Student Details?"+
		                    "\ni.Type "+lblUsrNo.Text.Replace("*","")+" &  Click Search"+
		                    "\nii.Click Remove"+
							"\n\n";
            MessageBox.Show(helpMsg,"Help?",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }
        /// <summary>
        /// Help for the parent tab, built the same way from lblUsrNo.
        /// </summary>
        private void button2_Click(object sender,EventArgs e) {
            string helpMsg="(I) How to add/Change Parent Details?"+
                            "\n\ni. Type "+lblUsrNo.Text.Replace("*","")+" & Click Search [ In the 1st page ]"+
                            "\n\nii.Type the Parents Details"+
                            "\n\niii.Finally Click OK";
            MessageBox.Show(helpMsg,this.Text+"[Help?]");
        }
        /// <summary>
        /// Help for adding, editing and removing the permanent address, naming the search field by
        /// lblUsrNo's caption.
        /// </summary>
        private void button10_Click(object sender,EventArgs e) {
            string helpMsg="(I) How to Add Permanent Address Details Of a Student?"+
                            "\ni.Type the "+lblUsrNo.Text.Replace("*","")+"  of the Student & Search [In the 1st page]"+
                            "\nii.Type the Address Details[ Ex : Address,PO,Mob No....]"+
                            "\niii.Finally Click OK"+
                            "\n\n(II)How to Edit Permanent Address Details Of a Student?"+
                            "\ni.Type the "+lblUsrNo.Text.Replace("*","")+"  of the Student & Search [In the 1st page]"+
                            "\nii.Make Changes"+
                            "\niii.Finally Click Edit"+
                            "\n\n(III)How to Remove Permanent Address Details Of a Student?"+
                            "\ni.Type the "+lblUsrNo.Text.Replace("*","")+"  of the Student & Search [In the 1st page]"+
                            "\nii.Click Remove";
            MessageBox.Show(helpMsg,this.Text+"[Help?]");
        }
        /// <summary>
        /// Help for changing a reference number, naming the fields by the captions of lblUsrNo and
        /// lblNewUsrNo.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender,LinkLabelLinkClickedEventArgs e) {
            string helpMsg="(I)How to change the "+lblUsrNo.Text.Replace("*","")+"  of a Student?"+
                            "\n\ni.Type the "+lblNewUsrNo.Text.Replace("*","")+" & Search [ In the 1st page]"+
                            "\n\nii.Type New "+lblNewUsrNo.Text.Replace("*","")+" "+
                            "\n\niii.Finally Click OK";
            MessageBox.Show(helpMsg,this.Text+"[Help?]");
        }
        private void btnAddCourse_Click(object sender,EventArgs e) {
            if(cmbBranch.Text.Equals("-Select One-")) {
                MessageBox.Show("Name of Branch/Main Subject Missing..","Check * Compulsory Entries..",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                return;
            }

            // askB4SavingSchool decides whether a Yes/No confirmation is shown; answering No stops
            // before any database work.
            if(askB4SavingSchool) {
                if(MessageBox.Show("Continue with Saving?","Course Details",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No) {
                    return;
                }
            }

            // The course row and the division allotment are written in one transaction on
            // DbModule's connection, so either both take effect or the rollback below undoes both.
            SqlTransaction thisTrans=DbModule.con.BeginTransaction();
            cmdW.Transaction=thisTrans;
            try {
                cmdW.CommandText="add_edit_studentCourseSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pStudId",SqlDbType.Int).Value=txtUsrNo.Tag.ToString();
                cmdW.Parameters.Add("@pBranch",SqlDbType.VarChar).Value=cmbBranch.Text;
                // Unchosen combos and empty boxes are sent as "NA" so the command never gets the
                // placeholder text; for example, no second language gives "NA".
                cmdW.Parameters.Add("@pSecondLang",SqlDbType.VarChar).Value=cmb2ndLanguage.Text.Equals("-Select One-")?"NA":cmb2ndLanguage.Text;
                cmdW.Parameters.Add("@pSubject1",SqlDbType.VarChar).Value=cmbSubject.Text.Equals("-Select One-")?"NA":cmbSubject.Text;
                cmdW.Parameters.Add("@pSubject2",SqlDbType.VarChar).Value=cmbSubject2.Text.Equals("-Select One-")?"NA":cmbSubject2.Text;
                cmdW.Parameters.Add("@pRemarks",SqlDbType.VarChar).Value=txtRemarks4.Text.Equals("")?"NA":txtRemarks4.Text;
                cmdW.Parameters.Add("@pUniUserId",SqlDbType.VarChar).Value=txtUniUserId.Text.Equals("")?"NA":txtUniUserId.Text;
                cmdW.Parameters.Add("@pUniPwd",SqlDbType.VarChar).Value=txtUniPwd.Text.Equals("")?"NA":txtUniPwd.Text;
                // "Y" only when the sender is btnAddCourse; any other sender, such as the edit
                // button, sends "N".
                cmdW.Parameters.Add("@pAdd",SqlDbType.Char,1).Value=sender==btnAddCourse?"Y":"N";
                cmdW.ExecuteNonQuery();

                // Auto Division/Section Allotment Section..
                cmdW.CommandText="edit_studentMASTER_admissionmaster_from_branch2division";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pStudId",SqlDbType.Int).Value=txtUsrNo.Tag.ToString();
                cmdW.Parameters.Add("@pBranch",SqlDbType.VarChar).Value=cmbBranch.Text;
                // The scalar result is kept as text: "0" gives a plain OK below, and any other
                // value gives the reminder to check division allotment. A null result makes
                // ToString throw, which rolls both steps back.
                string ret1=cmdW.ExecuteScalar().ToString();
                // End of Auto Division/Section Allotment Section

                thisTrans.Commit();

                if(!ret1.Equals("0")) {
                    ret1="OK.. [Now Refer to Division Allotment, ensure this Student has assigned Division/Branch and Class No properly]";
                    MessageBox.Show(ret1,"["+cmbBranch.Text+"]",MessageBoxButtons.OK,MessageBoxIcon.Information);
                }else {
                    MessageBox.Show("OK");
                }
                // The row now exists, so Add is disabled and Edit and Remove are enabled.
                btnAddCourse.Enabled=false;btnEditCourse.Enabled=true;btnRemoveCourse.Enabled=true;

            }catch(Exception ex) {
                // Rollback undoes both commands and the error text is shown; the buttons keep
                // their earlier state.
                thisTrans.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Saves previous institution details; add or edit is chosen by comparing sender with
        /// btnAddPrev, as in the course save.
        /// </summary>
        private void btnInstitutionAdd_Click(object sender,EventArgs e) {
            // Both the institution and the TC number are required before anything is sent.
            if(cmbInstitution.Text.Equals("-Select One-")||txtTcNo.Text.Equals("")) {
                MessageBox.Show("Name of Institution/TC No Missing..","Check * Compulsory Entries..",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                return;
            }

            if(askB4SavingSchool) {
                if(MessageBox.Show("Continue with Saving?","Previous Institution/Course Details",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No) {
                    return;
                }
            }

            try {
                cmdW.CommandText="add_edit_studentsTcSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pStudId",SqlDbType.Int).Value=txtUsrNo.Tag.ToString();
                cmdW.Parameters.Add("@pInstitution",SqlDbType.VarChar).Value=cmbInstitution.Text;
                cmdW.Parameters.Add("@pMode",SqlDbType.VarChar).Value=cmbAdmnMode5.Text.Equals("-Select One-")?"NA":cmbAdmnMode5.Text;
                cmdW.Parameters.Add("@pQlfn",SqlDbType.VarChar).Value=cmbQlfn.Text.Equals("-Select One-")?"NA":cmbQlfn.Text;
                cmdW.Parameters.Add("@pSubject",SqlDbType.VarChar).Value=cmbSubject5.Text.Equals("-Select One-")?"NA":cmbSubject5.Text;
                cmdW.Parameters.Add("@pRegNo",SqlDbType.VarChar).Value=txtRegnNo.Text.Equals("")?"NA":txtRegnNo.Text;
                cmdW.Parameters.Add("@pMonth",SqlDbType.VarChar).Value=cmbMonth.Text;
                // The year text goes to a SmallInt parameter and the TC date, as a long date
                // string, to a SmallDateTime parameter, so the data provider does the conversion.
                // A non-numeric year fails at execution and is reported by the handler below.
                cmdW.Parameters.Add("@pYear",SqlDbType.SmallInt).Value=cmbYear.Text;
                cmdW.Parameters.Add("@pTcNo",SqlDbType.VarChar).Value=txtTcNo.Text.Equals("")?"NA":txtTcNo.Text;
                cmdW.Parameters.Add("@pTcDate",SqlDbType.SmallDateTime).Value=dtpTcDate.Value.ToLongDateString();
                // The TC-in flag is always sent as "Y" from this handler.
                cmdW.Parameters.Add("@pTcIn",SqlDbType.Char).Value="Y";
                cmdW.Parameters.Add("@pRemarks",SqlDbType.VarChar).Value=txtRemarks5.Text.Equals("")?"NA":txtRemarks5.Text;
                cmdW.Parameters.Add("@pAdd",SqlDbType.Char,1).Value=sender==btnAddPrev?"Y":"N";
                cmdW.ExecuteNonQuery();

                MessageBox.Show("OK","[Institution Details!]",MessageBoxButtons.OK,MessageBoxIcon.Information);
                btnAddPrev.Enabled=false;btnEditPrev.Enabled=true;btnRemovePrev.Enabled=true;
            }catch(Exception ex) {
                MessageBox.Show(ex.Message.ToString(),"[Institution Details!]",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Swallows every key so the place of birth can only be picked, never typed.
        /// </summary>
        private void cmbPob_KeyPress(object sender,KeyPressEventArgs e) {e.Handled=true;}
        /// <summary>
        /// When ticked, copies the first address into the second; unticking does not clear the
        /// copied values.
        /// </summary>
        private void chkAsAbove_CheckedChanged(object sender,EventArgs e) {
            try {
                if(chkAsAbove.Checked) {
                    txtAddress2.Text=txtAddress.Text;txtPin2.Text=txtPin.Text;
                    cmbCountry2.Text=cmbCountry.Text;cmbState32.Text=cmbState3.Text;
                    cmbCity2.Text=cmbCity.Text;cmbTaluk2.Text=cmbTaluk.Text;cmbPlace2.Text=cmbPlace.Text;
                }
            }catch(Exception ex) {
            }
        }
        /// <summary>
        /// Looks up the course for the chosen semester and builds a label such as "S3 [BSc/B1]"
        /// from the semester, the course and the current batch text. It is skipped until formLoaded
        /// is true and when the placeholder is selected.
        /// </summary>
        private void cmbSemester_SelectedIndexChanged(object sender,EventArgs e) {
            string txt="";
            if(formLoaded) {
                if(!cmbSemester.Text.Equals("-Select One-")) {
                    try {
                        cmdR.CommandText="show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName",SqlDbType.VarChar).Value=cmbSemester.Text;
                        SqlDataReader dr=cmdR.ExecuteReader();
                        // Only the first row is read. With no row, txt stays empty, so
                        // txtSemester4 is blanked and the admit tick reads just "Admit to ".
                        if(dr.Read()) {
                            txt=cmbSemester.Text+" ["+dr["course"].ToString()+"/"+cmbBatch.Text+"]";
                        }
                        dr.Close();

                        txtSemester4.Text=txt;chkDirect2AdmissionRr.Text="Admit to "+txt;
                    }catch(Exception ex) {
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the joining label in step with the admission mode.
        /// </summary>
        private void cmbAdmnMode_SelectedIndexChanged(object sender,EventArgs e) {lblSemester4.Text="Joining to ["+cmbAdmnMode.Text+"]";}
        /// <summary>
        /// Opens the two-field master entry dialog, then adds the rows that select_tempMasters
        /// lists for the logged-in user to the matching groups of combo boxes.
        /// </summary>
        private void btnNewEntry2F_Click(object sender,EventArgs e) {
            // The progress bar runs from 0 to 200; 25 marks the start and 100 the end of the read,
            // and the bar is hidden at the end whatever happened.
            mainPgbar.Maximum=200;mainPgbar.Visible=true;mainPgbar.Value=25;
            SqlDataReader dr=null;string tableName="";string fdata="";
            
            try {
                // The dialog is modal, so the read below starts only after it closes; a failure
                // opening it is ignored and the read still runs.
                Master2FieldFrn NW=new Master2FieldFrn();NW.Tag="NA";NW.ShowDialog();
            }catch(Exception ex) {
            }
            
            try {
                cmdR.CommandText="select_tempMasters";cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId",SqlDbType.SmallInt).Value=DbModule.loginUserId;
                dr=cmdR.ExecuteReader();
                while(dr.Read()) {
                    tableName=dr["tableName"].ToString();fdata=dr["fdata"].ToString();
                    // Each table name feeds its own combos: states go to three, places to three
                    // including place of birth, and taluks and cities to two each. Rows with other
                    // names are skipped, and items are appended without clearing first.
                    if(tableName.Equals("states")) {
                        cmbState.Items.Add(fdata);
                        cmbState3.Items.Add(fdata);
                        cmbState32.Items.Add(fdata);
                    }else if(tableName.Equals("places")) {
                        cmbPlace.Items.Add(fdata);
                        cmbPlace2.Items.Add(fdata);
                        cmbPob.Items.Add(fdata);
                    }else if(tableName.Equals("taluks")) {
                        cmbTaluk.Items.Add(fdata);
                        cmbTaluk2.Items.Add(fdata);
                    }else if(tableName.Equals("cities")) {
                        cmbCity.Items.Add(fdata);
                        cmbCity2.Items.Add(fdata);
                    }
                }dr.Close();
                mainPgbar.Value=100;
            }catch(Exception ex) {
            }
            mainPgbar.Visible=false;
        }
        private void btnNewSubject_Click(object sender,EventArgs e) {SqlDataReader dr=null;
            try {
                SubjectsInStd NW=new SubjectsInStd();NW.Tag="subjectOnly";NW.ShowDialog();
                // The five subject combos are emptied and refilled from the database after the
                // dialog closes; any failure, including one in the dialog, ends the whole refresh.
                cmb2ndLanguage.Items.Clear();cmbBranch.Items.Clear();cmbSubject.Items.Clear();cmbSubject2.Items.Clear();cmbSubject5.Items.Clear();
                // The first read passes @pLanguage2 "Y" and fills only the second-language list;
                // the second read has no parameters and fills the other four lists from one
                // result.
                cmdR.CommandText="select_subjects_all";cmdR.Parameters.Clear();cmdR.Parameters.Add("@pLanguage2",SqlDbType.Char).Value="Y";
                dr=cmdR.ExecuteReader();
                while(dr.Read()) cmb2ndLanguage.Items.Add(dr["subject"].ToString());
                // The placeholder is added after the loaded subjects and then selected, so each
                // list ends with "-Select One-".
                dr.Close();cmb2ndLanguage.Items.Add("-Select One-");cmb2ndLanguage.Text="-Select One-";

                cmdR.CommandText="select_subjects_all";cmdR.Parameters.Clear();
                dr=cmdR.ExecuteReader();
                while(dr.Read()) {
                    cmbSubject.Items.Add(dr["subject"].ToString());cmbSubject2.Items.Add(dr["subject"].ToString());
                    cmbSubject5.Items.Add(dr["subject"].ToString());cmbBranch.Items.Add(dr["subject"].ToString());
                }
                dr.Close();
                cmbSubject.Items.Add("-Select One-");cmbSubject.Text="-Select One-";
                cmbSubject2.Items.Add("-Select One-");cmbSubject2.Text="-Select One-";
                cmbSubject5.Items.Add("-Select One-");cmbSubject5.Text="-Select One-";
                cmbBranch.Items.Add("-Select One-");cmbBranch.Text="-Select One-";
            }catch(Exception ex) {
            }
        }
        /// <summary>
        /// Same pattern as btnNewEntry2F_Click, but the dialog opens for institutions, and only
        /// rows with table name "institutions" are appended to cmbInstitution.
        /// </summary>
        private void btnNewInstituion_Click(object sender,EventArgs e) {
            mainPgbar.Maximum=200;mainPgbar.Visible=true;mainPgbar.Value=25;
            SqlDataReader dr=null;string tableName="";string fdata="";
            try {
                Miscellaneous NW=new Miscellaneous();NW.Tag="institutions";NW.ShowDialog();
            }catch(Exception ex) {
            }

            try {
                cmdR.CommandText="select_tempMasters";cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId",SqlDbType.SmallInt).Value=DbModule.loginUserId;
                dr=cmdR.ExecuteReader();
                while(dr.Read()) {
                    tableName=dr["tableName"].ToString();fdata=dr["fdata"].ToString();
                    if(tableName.Equals("institutions")) cmbInstitution.Items.Add(fdata);
                }dr.Close();
                mainPgbar.Value=100;
            }catch(Exception ex) {
            }
            mainPgbar.Visible=false;
        }
        /// <summary>
        /// Same pattern for exam months: only rows with table name "examMonths" are appended to
        /// cmbMonth.
        /// </summary>
        private void btnNewMonth_Click(object sender,EventArgs e) {
            mainPgbar.Maximum=200;mainPgbar.Visible=true;mainPgbar.Value=25;
            SqlDataReader dr=null;string tableName="";string fdata="";
            try {
                Miscellaneous NW=new Miscellaneous();NW.Tag="examMonths";NW.ShowDialog();
            }catch(Exception ex) {
            }

            try {
                cmdR.CommandText="select_tempMasters";cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId",SqlDbType.SmallInt).Value=DbModule.loginUserId;
                dr=cmdR.ExecuteReader();
                while(dr.Read()) {
                    tableName=dr["tableName"].ToString();fdata=dr["fdata"].ToString();
                    if(tableName.Equals("examMonths")) cmbMonth.Items.Add(fdata);
                }dr.Close();
                mainPgbar.Value=100;
            }catch(Exception ex) {
            }
            mainPgbar.Visible=false;
        }
    }
}
