/*
 * Saves a student's parent and address details, loads a student's full record into the
 * registration form, and refills the caste list when a religion is chosen. The save handler works
 * in three stages: it validates the form, resolves lookup ids through cmdR, and then writes
 * through cmdW inside one SqlTransaction on DbModule.con. When "direct admission" is ticked, it
 * also admits the student into a semester in that same transaction. The search handler clears the
 * form and then reads the student row, photo, division, semester, bus, parent, both addresses,
 * course and previous-institution rows in turn, switching each section's buttons from add to edit.
 * Both sides share two conventions: the "-Select One-" placeholder in combos and "NA" for blank
 * values. The save reads the student id from txtUsrNo.Tag, which the search fills in.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
namespace School
{
 public partial class StudentRegistration : Form
 {
  /// <summary>
  /// Serves both the add and the edit address buttons; sender decides which. Only the add button
  /// with chkDirect2AdmissionRr ticked also writes an admission.
  /// </summary>
  private void btnAddressAdd_Click(object sender, EventArgs e)
  {
   string str="";
   SqlDataReader dr=null;
   // adm gates all database work below. It starts true and is cleared only on the direct-admission
   // path, where two Yes answers restore it; any No leaves it false, and the method then ends
   // without saving or showing a message.
   bool adm=true;
   string datetimeid=CModule.dateTimeId();
   string smid="0";
   string course="";
   int pro_id=0;
   int pob_id=0;
   int rel_id=0;
   // CModule.dateTimeId returns "0" when it rejects the system date. Checking here stops before
   // any database access, and the value is later stored as @pLmyDateId.
   if (datetimeid.Equals("0")) {
       MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
       return;
   }
   
   // The guardian name is required. Mobile is optional, but a non-empty mobile whose length
   // differs from gn3 is rejected.
   if (txtGuardian2.Text.Equals("") || (!txtMobile.Text.Equals("") && txtMobile.Text.Length!=gn3)) {   
    MessageBox.Show("Name of Guardian Missing/Incorrect Mobile No..", "Check * Compulsory Entries..", MessageBoxButtons.OK, MessageBoxIcon.Error);
    return; 
   }
   
   if (txtAddress.Text.Equals("") || txtAddress2.Text.Equals("")) {
    MessageBox.Show("Permanent/Communication Address Missing..", "Check * Compulsory Entries..", MessageBoxButtons.OK, MessageBoxIcon.Error);
    return; 
   }
   
   // Direct admission needs a year of study, but only when adding. The edit button never takes the
   // admission path, whatever the checkbox says.
   if (sender==btnAddAddress && chkDirect2AdmissionRr.Checked && cmbBatch.Text.Equals("-Select One-")) {
    MessageBox.Show("Year of Study Missing..", "Check *Compulsory Entries..", MessageBoxButtons.OK, MessageBoxIcon.Error);
       return;
   }

   if (sender==btnAddAddress && chkDirect2AdmissionRr.Checked && !cmbBatch.Text.Equals("-Select One-")) {
    adm=false;       
    
    // The admission confirmations below replace the generic save prompt, so the askB4SavingSchool
    // field is cleared before that prompt is reached.
    askB4SavingSchool=false;
       
    if (MessageBox.Show("Student is Admitted to " + cmbBatch.Text + ", are You Sure?", "[Year of Study: " + cmbBatch.Text + "]", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes) {  
     if (MessageBox.Show("Student is Admitted to " + cmbBatch.Text + ", are You Absolutely Sure?", "[Year of Study: " + cmbBatch.Text + "]", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes) adm=true;
    }
   }    
   if (askB4SavingSchool && MessageBox.Show("Continue with Saving?", "Parent/Address Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.No) return;
   
   if (adm) {
    try {
        // Each lookup runs only when its combo holds a real choice; otherwise the id stays 0 and 0
        // is saved. If a name has no row, ExecuteScalar returns null, and the exception from
        // ToString is caught below, ending the save before the transaction starts.
        if (!cmbFoccupation.Text.Equals("-Select One-"))
        {
        cmdR.CommandText = "select_occupationId_on_occupation";  
        cmdR.Parameters.Clear();       
        cmdR.Parameters.Add("@pOccupation", SqlDbType.VarChar).Value = cmbFoccupation.Text;
        pro_id=int.Parse(cmdR.ExecuteScalar().ToString());
        }
       
        if (!cmbMoccupation.Text.Equals("-Select One-"))
        {
        cmdR.CommandText = "select_occupationId_on_occupation";   
        cmdR.Parameters.Clear();       
        cmdR.Parameters.Add("@pOccupation", SqlDbType.VarChar).Value = cmbMoccupation.Text;
        pob_id=int.Parse(cmdR.ExecuteScalar().ToString());
        }
       
        if (!cmbRelation2.Text.Equals("-Select One-"))
        {
        cmdR.CommandText = "select_relationId_on_relation";
        cmdR.Parameters.Clear();        
        cmdR.Parameters.Add("@pRelation", SqlDbType.VarChar).Value = cmbRelation2.Text;
        rel_id=int.Parse(cmdR.ExecuteScalar().ToString());
        }
        
        // Resolves the semester id (smid) in two steps: the chosen semester gives its course, then
        // course, batch and semester together give smid. If the first read finds no row, course
        // stays "" and the second query runs with an empty course.
        if (sender==btnAddAddress && chkDirect2AdmissionRr.Checked) {
         cmdR.CommandText="show_semester_ralatedcourse_and_currentbatch_on_semesterName";
         cmdR.Parameters.Clear();       
         cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value=this.cmbSemester.Text; 
         dr=cmdR.ExecuteReader();
         if (dr.Read()) {
                str="OK, Registered & Admitted in " + dr["course"].ToString() + ", " + cmbSemester.Text + " [" + cmbBatch.Text + "]";   //general message
                course=dr["course"].ToString(); 
         }
         dr.Close();
            
            cmdR.CommandText="select_smId_on_course_batchName_semName";
            cmdR.Parameters.Clear();        
         cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = course;
            cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = this.cmbBatch.Text;
            cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = this.cmbSemester.Text;            
            smid=cmdR.ExecuteScalar().ToString();
            // An smid of "0" means the class is not activated for that batch. The method returns
            // here, before the transaction, so neither the parent nor the address rows are
            // written.
            if (smid.Equals("0")) {
             str="1. Read NOTE given below\n2. See Students Settings Page, Select Current Batch/Academic Year\n3. See Academic->Courses->Run Class/Course Activation";
                MessageBox.Show("Admission authorised, but Joining Class/Course not Activated [Solutions]\n" + str, "[Admission Falied!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;  
            }
        }
        
    }
    catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); return; }

    // All reads above used cmdR outside the transaction. From here every write goes through cmdW,
    // enlisted in trans, so parent, addresses and admission commit or roll back together.
    SqlTransaction trans = DbModule.con.BeginTransaction(); 
       cmdW.Transaction = trans;
       // Any exception inside this block rolls back every write made so far, including parent and
       // address rows, and no message is shown for it.
       try {
       cmdW.CommandText="add_edit_studentParentSub";
       cmdW.Parameters.Clear();
       // The parent row is always sent with @pAdd "N", whether adding or editing; only the address
       // rows below vary this flag with the sender.
       cmdW.Parameters.Add("@pAdd",SqlDbType.Char,1).Value="N";
       // txtUsrNo.Tag holds the studId that btnSearch_Click loaded from the student row.
       cmdW.Parameters.Add("@pStudId",SqlDbType.Int).Value=this.txtUsrNo.Tag.ToString();
       cmdW.Parameters.Add("@pFather",SqlDbType.VarChar).Value=this.txtFatherName.Text.ToUpper();
       cmdW.Parameters.Add("@pfOccupationId", SqlDbType.SmallInt).Value=pro_id;
       // Blank text is stored as "NA". The search handler skips "NA" when refilling these boxes,
       // so a blank field saved here reads back as blank.
       cmdW.Parameters.Add("@pMother",SqlDbType.VarChar).Value=this.txtMotherName.Text.Equals("")? "NA":txtMotherName.Text.ToUpper();
       cmdW.Parameters.Add("@pmOccupationId", SqlDbType.SmallInt).Value=pob_id;  //MOTHER OCCUPATION
       cmdW.Parameters.Add("@pGuardian",SqlDbType.VarChar).Value=this.txtGuardian2.Text.Equals("")? "NA":txtGuardian2.Text.ToUpper();
       cmdW.Parameters.Add("@pRelationId", SqlDbType.SmallInt).Value=rel_id;
       cmdW.Parameters.Add("@pPhone",SqlDbType.VarChar).Value= this.txtPhone.Text.Equals("")? "NA":txtPhone.Text;  
       cmdW.Parameters.Add("@pMobile",SqlDbType.VarChar).Value=this.txtMobile.Text.Equals("")? "NA":txtMobile.Text;
       cmdW.ExecuteNonQuery();
       
    //Parent Address          
       cmdW.CommandText = "add_edit_studentAddresSub";
       // The permanent ("P") and communication ("C") rows share one parameter list. The order
       // built here, StudId 0, AdrType 1, Address 2, Place 3, Country 4, State 5, City 6, Taluk 7,
       // Pin 8, Add 9, is what the indexed updates below rely on.
       cmdW.Parameters.Clear();
       cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = txtUsrNo.Tag.ToString();
       
       cmdW.Parameters.Add("@pAdrType", SqlDbType.Char).Value = "P";  //PERMANENT             
       cmdW.Parameters.Add("@pAddress", SqlDbType.VarChar).Value = txtAddress.Text.Trim().Equals("")? "NA":txtAddress.Text.Trim();
       cmdW.Parameters.Add("@pPlace", SqlDbType.VarChar).Value = cmbPlace.Text.Equals("-Select One-")? "NA":cmbPlace.Text;
       cmdW.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbCountry.Text.Equals("-Select One-")? "NA":cmbCountry.Text;
       cmdW.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState3.Text.Equals("-Select One-")? "NA":cmbState3.Text;
       cmdW.Parameters.Add("@pCity", SqlDbType.VarChar).Value = cmbCity.Text.Equals("-Select One-") ? "NA" : cmbCity.Text;
       cmdW.Parameters.Add("@pTaluk", SqlDbType.VarChar).Value = cmbTaluk.Text.Equals("-Select One-") ? "NA" : cmbTaluk.Text;
       cmdW.Parameters.Add("@pPin", SqlDbType.VarChar).Value = txtPin.Text.Trim().Equals("")? "NA":txtPin.Text.Trim(); 
       // "Y" when called from the add button, "N" from edit. The same value carries over to the
       // communication row because index 9 is not touched below.
       cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = sender==btnAddAddress? "Y":"N";
       cmdW.ExecuteNonQuery(); 
	  
       // Reuses the parameters by position. Index 1 switches the type to "C", and indexes 2 to 8
       // take the second set of controls in the same order as the first, so reordering the Add
       // calls above would misfile these values.
       cmdW.Parameters[1].Value="C";  //COMMUNICATION
       cmdW.Parameters[2].Value = txtAddress2.Text.Trim().Equals("")? "NA":txtAddress2.Text.Trim();
       cmdW.Parameters[3].Value = cmbPlace2.Text.Equals("-Select One-") ? "NA" : cmbPlace2.Text;
       cmdW.Parameters[4].Value = cmbCountry2.Text.Equals("-Select One-") ? "NA" : cmbCountry2.Text;
       cmdW.Parameters[5].Value = cmbState32.Text.Equals("-Select One-") ? "NA" : cmbState32.Text;
       cmdW.Parameters[6].Value = cmbCity2.Text.Equals("-Select One-") ? "NA" : cmbCity2.Text;
       cmdW.Parameters[7].Value = cmbTaluk2.Text.Equals("-Select One-") ? "NA" : cmbTaluk2.Text;
       cmdW.Parameters[8].Value = txtPin2.Text.Trim().Equals("")? "NA":txtPin2.Text.Trim();  
       cmdW.ExecuteNonQuery();
       
       //ADMIT STUDENT AT ADMISSION MASTER
       if (sender==btnAddAddress && chkDirect2AdmissionRr.Checked && !smid.Equals("0")) {
            cmdW.CommandText = "add_edit_admissionMaster"; 
            cmdW.Parameters.Clear();        
            // @pAmId 0 is passed for a new admission row. Both the admission number and the
            // registration number come from txtUsrNo.
            cmdW.Parameters.Add("@pAmId", SqlDbType.SmallInt).Value = 0;
            cmdW.Parameters.Add("@pAdmissionNo", SqlDbType.VarChar).Value = this.txtUsrNo.Text.Trim();
            cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = txtUsrNo.Tag.ToString();
            cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smid;
            // The admission row gets status 2, and the student master row below gets status 1;
            // both are passed as the numbers stand.
            cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 2;
            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
            cmdW.Parameters.Add("@pRegnNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
            // The registration date picker supplies the admission date as a long date string,
            // which SqlClient converts to SmallDateTime.
            cmdW.Parameters.Add("@pAdmissionDate", SqlDbType.SmallDateTime).Value = dtpRegDate.Value.ToLongDateString();    
            cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = this.txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
            cmdW.Parameters.Add("@pNewAdmn", SqlDbType.Char).Value = this.chkNewStudent.Checked? "Y" : "N";
            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = datetimeid;   
            cmdW.ExecuteNonQuery();
       
            // Updates the student master row for the same number inside the same transaction, so
            // an admission row is never committed without this status change.
            cmdW.CommandText = "update_studentmaster_status_on_usrNo";
            cmdW.Parameters.Clear();            
            cmdW.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = this.txtUsrNo.Text.Trim();
            cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 1;
            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
            cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpRegDate.Value.ToLongDateString();    
            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = datetimeid;   
            cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = this.txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text.ToUpper();
            cmdW.ExecuteNonQuery();
       }
       
       trans.Commit();
       
       // After a successful add, direct admission and new-student are disabled and unchecked, so
       // the same form cannot admit the student a second time.
       if (sender==btnAddAddress) {
        chkDirect2AdmissionRr.Enabled=false;
        chkDirect2AdmissionRr.Checked=false;
        chkNewStudent.Enabled=false;
        chkNewStudent.Checked=false;
           str="";
           // smid is still "0" unless an admission was written, so the extra instructions appear
           // only after an admission.
           if (!smid.Equals("0")) str="[AND Student ADMITTED, Now Click Course Details Tab/See Admission Register Page OR Division Allotment Page, Select Division/Branch & Class No Etc]";     
        MessageBox.Show("OK, Address Details..,\n" + str, "[Address Details!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
       } else MessageBox.Show("OK, Address Details Edited..", "[Address Details!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
        // These button changes sit after Commit inside the try, so they happen only when every
        // write succeeded; a rollback leaves the add button enabled.
        btnAddAddress.Enabled = false;
        btnEditAddress.Enabled = true;
        btnRemoveAddress.Enabled = true;
       }
       catch (Exception) { trans.Rollback(); }
   }
  }
  
  /// <summary>
  /// Rebuilds cmbCaste from the chosen religion. The list is cleared first, so choosing "-Select
  /// One-" leaves it empty.
  /// </summary>
  protected void cmbReligion_selectedTextChange(object sender, EventArgs e)
  {
   SqlDataReader dr=null;
   cmbCaste.Items.Clear();
          try {
              if (!cmbReligion.Text.Equals("-Select One-")) {
               cmdR.CommandText = "select_castes_on_religion";       
               cmdR.Parameters.Clear();
               cmdR.Parameters.Add("@pReligion", SqlDbType.VarChar).Value = cmbReligion.Text;    
               dr=cmdR.ExecuteReader();
               while (dr.Read()) cmbCaste.Items.Add(dr["caste"].ToString());
               dr.Close();      
               
               // The placeholder is appended after the castes, at the end of the list, and then
               // selected, so no caste is picked until the user chooses one.
               cmbCaste.Items.Add("-Select One-");
               cmbCaste.Text = "-Select One-";
              }
          }
          catch (Exception ex) 
          {
              MessageBox.Show(ex.Message.ToString());
          }  
  }
  
  /// <summary>
  /// Serves more than one search button; sender decides whether the SsId box is used. It fills the
  /// form from many tables in sequence, and each found sub-record switches its section from add to
  /// edit.
  /// </summary>
  private void btnSearch_Click(object sender, EventArgs e)
  {
   SqlDataReader dr=null;
   string str="";
   // The locals default to "0" meaning "none". studId stays "0" unless the student row is read,
   // which later decides between loading the rest of the record and "No Records Found".
   string smId="0";
   string divisionId="0";
   string q="";
   string studId="0";
   string pob_id="0";
   // rel and rel_id hold the religion and caste text until the end of the method, where they are
   // applied after the other fields are loaded.
   string rel = "";
   string rel_id = "";
   
   try {
    // Clears the form first, then keeps formLoaded false while fields are filled; it is set true
    // again near the end.
    btnClear_Click(sender,e);
       formLoaded=false;    
    
    // With both boxes empty no query runs, studId stays "0", and the user gets the "No Records
    // Found" message below.
    if (!txtUsrNo.Text.Trim().Equals("") || !txtSsId.Text.Equals("")) {
        cmdR.CommandText = "select_studentDetails_on_usrNo_regnPage";
        cmdR.Parameters.Clear();        
        cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
        // @pSsId carries the trimmed SsId only for btnSearchSsId with a non-empty box; otherwise
        // "NA" is sent and the search relies on @pUsrNo.
        cmdR.Parameters.Add("@pSsId", SqlDbType.VarChar).Value = sender == btnSearchSsId && !txtSsId.Text.Trim().Equals("")? txtSsId.Text.Trim() : "NA";
        dr=cmdR.ExecuteReader();
        if (dr.Read())
        {  
            txtUsrNo.Text = dr["usrNo"].ToString();
            txtUsrNo.Tag = dr["studId"].ToString();
            studId = dr["studId"].ToString();
            txtStudentName.Text = dr["student"].ToString();
            // Slashes in the stored date text are replaced by dashes before the picker parses it,
            // for example "05/06/2010" becomes "05-06-2010".
            dtpRegDate.Text = dr["regDate"].ToString().Replace('/','-');
            dtpDob.Text = dr["dob"].ToString().Replace('/','-');

            rel = dr["religion"]!=DBNull.Value? dr["religion"].ToString() : "-Select One-";
            rel_id = dr["caste"]!=DBNull.Value? dr["caste"].ToString() : "-Select One-";

            cmbCategory.Text = dr["category"]!=DBNull.Value? dr["category"].ToString() : "-Select One-";
            txtGuardian.Text=dr["guardian"].ToString();
            txtGuardian2.Text=txtGuardian.Text;
            cmbRelation.Text = dr["relation"]!=DBNull.Value? dr["relation"].ToString() : "-Select One-";
            // A missing study year falls back to the value kept in cmbBatch.Tag rather than the
            // placeholder.
            cmbBatch.Text = dr["studyYear"] != DBNull.Value ? dr["studyYear"].ToString() : cmbBatch.Tag.ToString();            
            cmbBloodGroup.Text = dr["bloodGroup"]!=DBNull.Value? dr["bloodGroup"].ToString() : "-Select One-"; 
            cmbAdmnMode.Text = dr["admnMode"] != DBNull.Value ? dr["admnMode"].ToString() : "-Select One-"; 
            // pob_id holds the place-of-birth text, not a number; it is applied to cmbPob at the
            // end.
            pob_id = dr["pob"] != DBNull.Value ? dr["pob"].ToString() : "-Select One-";
            // Fields stored as "NA" are left as the cleared form had them, the reverse of the "NA"
            // substitution made when saving.
            if (!dr["ssId"].ToString().Equals("NA")) {
             txtSsId.Text = dr["ssId"].ToString();
            }
            if (!dr["birthMark"].ToString().Equals("NA")) {
             txtBirthMark.Text = dr["birthMark"].ToString();
            }
            if (!dr["hobby"].ToString().Equals("NA")) {
             txtHobbies.Text = dr["hobby"].ToString();
            }    
            if (!dr["remarks"].ToString().Equals("NA")) {
             txtRemarks.Text = dr["remarks"].ToString();
            }       
            
            smId = dr["smId"].ToString();
            divisionId = dr["divisionId"].ToString();
            cmbSemester.Text = dr["joiningTo"].ToString();
            // A gender other than "M" or "F" leaves both option buttons unchecked.
            optMale.Checked=dr["gender"].ToString()=="M"? true:false;
            optFemale.Checked=dr["gender"].ToString()=="F"? true:false;
            btnAdd.Enabled=false;
            btnEdit.Enabled=true;
            btnRemove.Enabled=true;      
            txtNewUsrNo.Text = txtUsrNo.Text.Trim();
            this.lblStudent6.Text = txtStudentName.Text;             
            this.btnChangeAdmnNo.Enabled=true;   
         }
        }
        // dr stays null when no query ran, hence the check before closing.
        if (dr != null) dr.Close();
       
       if (!studId.Equals("0")) { //student found
           cmdR.CommandText="get_studentPhotoSub_on_studId";
           cmdR.Parameters.Clear();
           // The photo is read only for a found student. Its bytes are wrapped in a MemoryStream
           // and decoded by Image.FromStream; no photo row leaves the picture as the clear left
           // it.
           cmdR.Parameters.Add("@pStudId", SqlDbType.SmallInt).Value=studId;
           dr=cmdR.ExecuteReader();
           if (dr.Read()) 
           {  //student pic found.. displays it
            System.IO.MemoryStream ms=new System.IO.MemoryStream((byte[])dr["photofile"]);
            this.picPhoto.Image=Image.FromStream(ms);
            picPhoto.SizeMode=PictureBoxSizeMode.StretchImage;
         picPhoto.Refresh();
           }
           dr.Close();
       }
       else {              //"No Records Found"
           // The label text is reused with its "*" removed, so the message names the field as the
           // form shows it.
           str="Invalid " + lblUsrNo.Text.Replace("*","") + ": " + txtUsrNo.Text;
           MessageBox.Show(str, "No Records Found!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
           return;
       }
       // A division turns str into a suffix such as "-A", which is joined to the semester name
       // below, giving for example "Now in Sem 1-A [batch, course]".
       if (!divisionId.Equals("0")) { 
           cmdR.CommandText="select_division_on_divisionId";           
           cmdR.Parameters.Clear();       
           cmdR.Parameters.Add("@pDivisionId", SqlDbType.SmallInt).Value=divisionId;
           dr=cmdR.ExecuteReader();
           if (dr.Read()) {
               str="-" + dr["division"].ToString();  
           }
           dr.Close();
       }
       
       if (!smId.Equals("0")) { 
           cmdR.CommandText="get_semester_batch_course_on_smId";           
           cmdR.Parameters.Clear();       
           cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value=smId;
           dr=cmdR.ExecuteReader();
           if (dr.Read()) { 
                lblNowIn.Text="Now in " + dr["semesterName"].ToString() + str + " [" + dr["batchName"].ToString() + ", " + dr["course"].ToString() + "]";
                lnkDataEntry.Visible=false;
                // Once a student has a semester, direct admission is locked. The smId saved in the
                // checkbox Tag is what the check at the end of this method tests.
                chkDirect2AdmissionRr.Enabled=false; //one time registration then only edit..
                chkDirect2AdmissionRr.Tag=smId;
                chkNewStudent.Enabled=false;
           }
           dr.Close();

           // The inline query is parameterized like the stored procedures. If no bus row matches,
           // the value comes back as DBNull, whose ToString is empty, so only the spaces are
           // appended.
           q = "select 'Bus No:' + busNo from admissionMaster am join studentMaster sm on sm.studId=am.studId left join buses b on b.busId=sm.busId where am.smId=@pSmId and am.studId=@pStudId";
           cmdT.CommandText = q;
           cmdT.Parameters.Clear();
           cmdT.Parameters.Add("@pSmId", SqlDbType.Int).Value = smId;
           cmdT.Parameters.Add("@pStudId", SqlDbType.Int).Value = studId;
           dr=cmdT.ExecuteReader();
           if (dr.Read()) {
            this.lblNowIn.Text += "   " + dr[0].ToString();
           }
           dr.Close();
       }

       if (!studId.Equals("0")) { //student found 
        // Enables the add buttons for each section; each read below that finds a row switches its
        // section to edit and remove instead.
        btnAddAddress.Enabled = true;
        btnAddCourse.Enabled = true;
       btnAddPrev.Enabled = true;
        cmdR.CommandText = "select_studentParentSub_on_studId";
        cmdR.Parameters.Clear();
        cmdR.Parameters.Add("@pStudId", SqlDbType.SmallInt).Value = studId;
        dr = cmdR.ExecuteReader();
        if (dr.Read())
        {
            if (dr["father"] != DBNull.Value && dr["father"].ToString() != "NA") {
                this.txtFatherName.Text = dr["father"].ToString();
            }
            cmbFoccupation.Text = dr["fOccupation"] != DBNull.Value ? dr["fOccupation"].ToString() : "-Select One-";
            if (dr["mother"] != DBNull.Value && dr["mother"].ToString() != "NA") {
                this.txtMotherName.Text = dr["mother"].ToString();
            }
            cmbMoccupation.Text = dr["mOccupation"] != DBNull.Value ? dr["mOccupation"].ToString() : "-Select One-";

            if (dr["guardian"] != DBNull.Value && dr["guardian"].ToString() != "NA")
            {
                this.txtGuardian2.Text = dr["guardian"].ToString();
            }
            cmbRelation2.Text = dr["relation"] != DBNull.Value ? dr["relation"].ToString() : "-Select One-";
            if (dr["phone"] != DBNull.Value && dr["phone"].ToString() != "NA")
            {
             txtPhone.Text = dr["phone"].ToString();
            }
            if (dr["mobile"] != DBNull.Value && dr["mobile"].ToString() != "NA")
            {
             txtMobile.Text = dr["mobile"].ToString();     
            }
        }
        dr.Close();      
       
       // Only CommandText changes here. The @pStudId parameter added for the parent query is
       // reused, and this first read, sent without @pAdrType, fills the permanent address fields.
       cmdR.CommandText = "select_studentAddressSub_on_studId";
        dr = cmdR.ExecuteReader();        
        if (dr.Read()) {
         if (dr["faddress"].ToString() != "NA")      
          txtAddress.Text= dr["faddress"].ToString();
         if (dr["place"] != DBNull.Value)
          cmbPlace.Text = dr["place"].ToString();
            if (dr["country"] != DBNull.Value)
                cmbCountry.Text = dr["country"].ToString();
            if (dr["fState"] != DBNull.Value)
                cmbState3.Text = dr["fstate"].ToString();
            if (dr["city"] != DBNull.Value)
                cmbCity.Text = dr["city"].ToString();
            if (dr["taluk"] != DBNull.Value)
                cmbTaluk.Text = dr["taluk"].ToString();           
         if (dr["pin"].ToString() != "NA")      
          txtPin.Text= dr["pin"].ToString();
         
         // An existing address row also locks direct admission, because saving the address is the
         // only step on this form that admits a student.
         btnAddAddress.Enabled = false;
         btnEditAddress.Enabled = true;
         btnRemoveAddress.Enabled = true;
         
         chkDirect2AdmissionRr.Enabled = false;
         chkDirect2AdmissionRr.Checked = false;
         chkNewStudent.Enabled = false;
         chkNewStudent.Checked = false;
        }
        dr.Close();
      
     // The same command is run again with @pAdrType "C" added, and its row fills the communication
     // address controls.
     cmdR.Parameters.Add("@pAdrType", SqlDbType.Char).Value = "C";
        dr = cmdR.ExecuteReader();        
        if (dr.Read()) {
         if (dr["faddress"].ToString() != "NA")      
          txtAddress2.Text= dr["faddress"].ToString();
         if (dr["place"] != DBNull.Value)
          cmbPlace2.Text = dr["place"].ToString();
            if (dr["country"] != DBNull.Value)
                cmbCountry2.Text = dr["country"].ToString();
            if (dr["fState"] != DBNull.Value)
                cmbState32.Text = dr["fstate"].ToString();
            if (dr["city"] != DBNull.Value)
                cmbCity2.Text = dr["city"].ToString();
            if (dr["taluk"] != DBNull.Value)
                cmbTaluk2.Text = dr["taluk"].ToString();           
         if (dr["pin"].ToString() != "NA")      
          txtPin2.Text= dr["pin"].ToString();
        
        }
        dr.Close();    
        
        // Parameters are rebuilt here. The previous-institution query further down reuses this
        // @pStudId without clearing it.
        cmdR.CommandText = "select_studentCourseSub_on_studId";
        cmdR.Parameters.Clear();
        cmdR.Parameters.Add("@pStudId", SqlDbType.SmallInt).Value = studId;
        dr = cmdR.ExecuteReader();
        if (dr.Read()) {
                this.cmbBranch.Text = dr["branch"].ToString();
                this.cmb2ndLanguage.Text = dr["secondLang"] != DBNull.Value? dr["secondLang"].ToString() : "-Select One-";
                this.cmbSubject.Text = dr["subject1"]!=DBNull.Value? dr["subject1"].ToString() : "-Select One-";          
                this.cmbSubject2.Text = dr["subject2"]!=DBNull.Value? dr["subject2"].ToString() : "-Select One-";
         if (dr["remarks"]!=DBNull.Value && dr["remarks"].ToString() != "NA") {
                    this.txtRemarks4.Text = dr["remarks"].ToString();       
         }
         // The university user id and password are shown only when stored and not "NA".
         if (dr["uniUserId"]!=DBNull.Value && dr["uniUserId"].ToString() != "NA") {
                    this.txtUniUserId.Text = dr["uniUserId"].ToString();
         }
         if (dr["uniPwd"]!=DBNull.Value && dr["uniPwd"].ToString() != "NA") {
                    this.txtUniPwd.Text = dr["uniPwd"].ToString();
                }
            btnAddCourse.Enabled = false;
            btnEditCourse.Enabled = true;
            btnRemoveCourse.Enabled = true;
            
        }
        dr.Close();

        
        // Reuses the @pStudId set for the course query; a found row switches the
        // previous-institution buttons to edit.
        cmdR.CommandText = "select_studentsTcSub_on_studId";
        dr = cmdR.ExecuteReader();
        if (dr.Read()) {
                this.cmbInstitution.Text = dr["institution"].ToString();
                this.cmbAdmnMode5.Text = dr["admnMode"].ToString();
                this.cmbQlfn.Text = dr["qualification"]!=DBNull.Value? dr["qualification"].ToString() : "-Select One-";
                this.cmbSubject5.Text = dr["fsubject"]!=DBNull.Value? dr["fsubject"].ToString():"-Select One-";          
             if (dr["regNo"]!=DBNull.Value && dr["regNo"].ToString() != "NA") {
                    this.txtRegnNo.Text = dr["regNo"].ToString();        
         }
                this.cmbMonth.Text = dr["fmonth"].ToString();
                this.cmbYear.Text = dr["fyear"].ToString();
                this.txtTcNo.Text = dr["tcNo"].ToString();
                this.dtpTcDate.Text = dr["tcDate"].ToString(); 
         if (dr["remarks"]!=DBNull.Value && dr["remarks"].ToString() != "NA") {
                    this.txtRemarks5.Text = dr["remarks"].ToString();
                }
        
            btnAddPrev.Enabled = false;
            btnEditPrev.Enabled = true;
            btnRemovePrev.Enabled = true;
        }
        dr.Close(); 
        }
       
       // Religion is set before caste because cmbReligion_selectedTextChange clears cmbCaste when
       // it runs; writing the caste afterward keeps it from being wiped.
       formLoaded=true;
       if (!rel.Equals("") && !rel.Equals("-Select One-")) {
        cmbReligion.Text = rel; }
       cmbCaste.Text = rel_id;
       cmbPob.Text = pob_id;
       // A Tag of "0" is taken to mean no semester was stored during this search. The semester
       // handler is then run, and if direct admission was locked by an address row, its caption is
       // annotated instead.
       if (chkDirect2AdmissionRr.Tag.ToString().Equals("0")) {
           cmbSemester_SelectedIndexChanged(sender, e);
           if (!chkDirect2AdmissionRr.Enabled) chkDirect2AdmissionRr.Text += " [Admission Not Tried/Failed]";
       }

    }
    catch (Exception ex)
    {
        // Any database or conversion error stops the load where it occurred, so fields filled
        // before the failure stay on the form.
        MessageBox.Show(ex.Message.ToString());
    }
  }
  
  /// <summary>
  /// Closes the registration form; this handler saves nothing before closing.
  /// </summary>
  private void btnClose_Click(object sender, EventArgs e)       
  {
   this.Close();
  }
 }
}
