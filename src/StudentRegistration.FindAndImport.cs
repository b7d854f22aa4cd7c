/*
 * Gives the student registration form three jobs: a name search that fills grid g7, an Excel
 * import that replaces the stored student data, and a file picker that supplies the workbook path
 * for that import. The search builds one of two SELECT texts based on the chosen status and runs
 * it through the shared command cmdT. The picker stores the chosen path in gpbXL7.Text, and the
 * import reads that text as its Data Source. The import first deletes existing student data
 * through cmdT, then inserts each sheet row through cmdW, all inside one transaction on
 * DbModule.con.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;
namespace School
{
	public partial class StudentRegistration : Form
	{
		/// <summary>
		/// Any exception inside the try is caught and dropped without a message, so the grid keeps
		/// whatever it showed before.
		/// </summary>
		private void btnSearchAll7_Click(object sender, EventArgs e)
		{
			// The bar is hidden here and again at the end, so the values set along the way never
			// show. They stay within the maximum of 200.
			mainPgbar.Maximum = 200; mainPgbar.Visible = false; mainPgbar.Value = 25;
			string cmdText = ""; string q1 = ""; string qC = "";
			DataGridViewRow dr = null; int dgvRow = 0;
			SqlDataAdapter dAdapter = new SqlDataAdapter(); DataSet dSet = new DataSet();
			// sLink adds a second join condition, so an admission row joins only when its smId
			// equals the student's own smId.
			string sLink = " and amr.smId=sm.smId"; string studStatus = "0";
			// Because blank input returns here, the test further down always passes, so every
			// search filters by name and sorts by sm.student.
			if (txtStudentName7.Text.Trim().Equals(""))
			{
				MessageBox.Show("Type First Letters of Name or Any Part of it, then Click Search", "[Find Student by Name]", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
			try
			{
				// Quotes in the status text are doubled to keep the SQL literal intact. If the
				// lookup gives back text that is not a number, int.Parse throws and the search
				// ends silently.
				studStatus = DbModule.getSingleFieldT("studentStatus", "statusId", "statuse='" + cmbStatus7.Text.Replace("'", "''") + "'");
				if (int.Parse(studStatus) == 0)
				{
					// Both queries return the same first 24 columns in the same order, and the
					// hiding and sizing code below relies on that order. The column 0 AS 'S#' is a
					// placeholder that the loop below overwrites. CONVERT style 3 gives dd/mm/yy
					// and style 103 gives dd/mm/yyyy.
					cmdText = "SELECT sm.studId,0 'S#',usrNo,CONVERT(VARCHAR,regDate,3) 'Reg Date', Student,Gender,CONVERT(VARCHAR,dob,103) 'DOB',Religion,Caste,Category,Guardian, Relation,sp." +
					"mobile 'Mobile#',Father,foc.occupation 'Occupation[F]', Mother,moc.occupation 'Occupation[M]',fAddress 'Address',Place,Country,fstate 'State',City, sx." +
					"Hobby,sm.remarks 'Remarks'FROM studentMaster sm LEFT JOIN studentParentSub sp ON sm.studId=sp.studId LEFT JOIN studentAddresSub sa ON " +
					"sm.studId=sa.studId AND sa.addressType='P' LEFT JOIN studentSubExtra sx ON sm.studId=sx.studId LEFT JOIN religions rg ON sm.religionId=rg." +
					"religionId LEFT JOIN castes cs ON sm.casteId=cs.casteId LEFT JOIN categories cg ON sm.categoryId=cg.categoryId LEFT JOIN occupations foc ON " +
					"sp.fOccupationId=foc.occupationId LEFT JOIN occupations moc ON sp.mOccupationId=moc.occupationId LEFT JOIN relations rl ON sp.relationId=rl." +
					"relationId LEFT JOIN countries cn ON sa.countryId=cn.countryId LEFT JOIN states st ON sa.stateId=st.stateId LEFT JOIN cities ct ON sa.cityId=ct." +
					"cityId LEFT JOIN semesterNames sn ON sm.semNameId=sn.semNameId LEFT JOIN places pl ON sa.placeId=pl.placeId WHERE sm.statusId=" + studStatus;
					// This sort column is replaced by sm.student once the name filter is added,
					// which happens on every search that gets this far.
					qC = " sm.usrNo";
				}
				else
				{
					// This query starts from admissionMaster, so a student shows once for each
					// admission row that matches. Its only status filter comes from the name
					// clause added below. It adds a 25th column, Class, built from the acronym,
					// the division and the class number.
					cmdText = "SELECT sm.studId,0 'S#',sm.usrNo,CONVERT(VARCHAR,sm.regDate,3) 'Reg Date', sm.Student,sm.Gender,CONVERT(VARCHAR,sm.dob,103) 'DOB',rg.Religion,cs.Caste,cg." +
					"Category,sp.Guardian, rl.Relation,sp.mobile 'Mobile#',sp.Father,foc.occupation 'Occupation[F]', sp.Mother,moc.occupation 'Occupation[M]',sa.fAddress 'Address',pl.Place," +
					"cn.Country,st.fstate 'State',ct.City, sx.Hobby,sm.remarks 'Remarks',sn.acronym + ' - ' + dv.division + ' - '+ convert(varchar,amr.classno) 'Class' FROM admissionMaster amr" +
					" JOIN studentMaster sm on amr.studId=sm.studId" + sLink + " LEFT JOIN studentParentSub sp ON sm.studId=sp.studId LEFT JOIN studentAddresSub sa ON sm.studId=sa.studId AND " +
					"sa.addressType='P' LEFT JOIN studentSubExtra sx ON sm.studId=sx.studId LEFT JOIN religions rg ON sm.religionId=rg.religionId LEFT JOIN castes cs ON " +
					"sm.casteId=cs.casteId LEFT JOIN categories cg ON sm.categoryId=cg.categoryId LEFT JOIN occupations foc ON sp.fOccupationId=foc.occupationId LEFT JOIN " +
					"occupations moc ON sp.mOccupationId=moc.occupationId LEFT JOIN relations rl ON sp.relationId=rl.relationId LEFT JOIN countries cn ON sa.countryId=cn." +
					"countryId LEFT JOIN states st ON sa.stateId=st.stateId LEFT JOIN cities ct ON sa.cityId=ct.cityId LEFT JOIN semesterMaster sr ON amr.smId=sr.smId LEFT" +
					" JOIN semesterNames sn ON sr.semNameId=sn.semNameId LEFT JOIN divisions dv ON amr.divisionId=dv.divisionId LEFT JOIN batchMaster bm ON sr.bmId=bm." +
					"bmId LEFT JOIN places pl ON sa.placeId=pl.placeId LEFT JOIN studentCourses sc ON sr.courseId=sc.courseId WHERE sm.studId>0";
				}
				// cmdT is a shared command, so parameters left from an earlier use are cleared
				// before this query adds its own.
				cmdT.Parameters.Clear();
				if(!txtStudentName7.Text.Equals(""))
				{
					// With optIstLetter checked, typing Ra gives the pattern Ra% and matches names
					// that start with Ra. Otherwise it gives %Ra% and matches Ra anywhere. The
					// text is not trimmed here, so spaces typed at either end become part of the
					// pattern.
					cmdT.Parameters.Add("@pStudentName", SqlDbType.VarChar).Value = (optIstLetter.Checked ? "" : "%") + txtStudentName7.Text + "%";
					q1 = " AND sm.student LIKE @pStudentName AND sm.statusId=" + studStatus;
					qC = " sm.student";
				}
				cmdT.CommandText = cmdText + q1 + " ORDER BY " + qC;
				mainPgbar.Value = 100;
				// The adapter runs cmdT on whatever connection cmdT already holds, and the grid is
				// bound straight to the first result table.
				dAdapter.SelectCommand = cmdT; dAdapter.Fill(dSet); g7.DataSource = dSet.Tables[0];
				cmdT.Parameters.Clear();
				mainPgbar.Value = 190;
				// Row 0 gets 1, row 1 gets 2, and so on. The loop stops before the last grid row,
				// which g1_CellClick also leaves out.
				for (dgvRow = 0; dgvRow < g7.RowCount - 1; dgvRow++)
				{
					dr = g7.Rows[dgvRow]; dr.Cells[1].Value = (dgvRow + 1).ToString();
				}
				// Some indexes come from fields whose values are not set in this handler. The
				// literal indexes follow the SELECT order: 0 studId, 3 Reg Date, 7 Religion, 8
				// Caste, 9 Category, 16 Occupation[M] and 22 Hobby.
				g7.Columns[0].Visible = false; g7.Columns[3].Visible = false; g7.Columns[7].Visible = false; g7.Columns[9].Visible = false; g7.Columns[gn3].Visible = false;
				g7.Columns[8].Visible = false; g7.Columns[rl3].Visible = false; g7.Columns[fr3].Visible = false; g7.Columns[foc3].Visible = false;
				g7.Columns[mr3].Visible = false; g7.Columns[16].Visible = false; g7.Columns[ad3].Visible = false; g7.Columns[pc3].Visible = false;
				g7.Columns[cr3].Visible = false; g7.Columns[se3].Visible = false; g7.Columns[cty3].Visible = false; g7.Columns[22].Visible = false;
				g7.Columns[22].Visible = false; g7.Columns[1].Width = 40; g7.Columns[4].Width = 245; g7.Columns[4].HeaderText = "Name of Student";
				// The user-number column takes its caption from lblUsrNo, so the grid matches the
				// form's own label.
				g7.Columns[2].HeaderText = lblUsrNo.Text; g7.Columns[5].Width = 65;
				g7.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				g7.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
			catch (Exception) { }
			mainPgbar.Visible = false;
		}
		/// <summary>
		/// ShowDialog blocks this form until the maximized report window closes. Any error while
		/// opening it is dropped.
		/// </summary>
		private void button9_Click(object sender, EventArgs e)
		{
			try { StudentReports frm = new StudentReports(); frm.WindowState = FormWindowState.Maximized; frm.Tag = "inner"; frm.ShowDialog(); }
			catch (Exception) { }
		}
		/// <summary>
		/// The row is read from g7's current row, not from e.RowIndex. The index check only
		/// excludes the header (-1) and the grid's last row. The chosen user number is copied into
		/// txtUsrNo, the first tab is selected, and the existing search handler is reused to load
		/// that student.
		/// </summary>
		private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex >= 0 && e.RowIndex < g7.RowCount - 1)
				{
					txtUsrNo.Text = g7.CurrentRow.Cells[2].Value.ToString();
					tabControl1.SelectedIndex = 0;
					btnSearch_Click(sender, e);
				}
			}
			catch (Exception) { }
		}
		/// <summary>
		/// Only digits, letters, '-', '/' and backspace (code 8) get through. Any other key, such
		/// as a space or '.', is marked handled, so the box never receives it.
		/// </summary>
		private void txtUsrNo_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (!char.IsDigit(e.KeyChar) && !char.IsLetter(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '/' && e.KeyChar != 8)
				{
					e.Handled = true;
				}
			}
			catch (Exception) { }
		}
		/// <summary>
		/// Reads the workbook named in gpbXL7.Text and replaces all student, admission and
		/// student-account data with its rows. If any row fails, the transaction is rolled back and
		/// the error text is shown.
		/// </summary>
		private void button15_Click(object sender, EventArgs e)
		{
			string path = gpbXL7.Text;
			OleDbDataReader dr = null;
			OleDbCommand oleCmd = new OleDbCommand();
			mainPgbar.Visible = true;
			mainPgbar.Maximum = 101;
			mainPgbar.Value = 5;
			int fCount = 0;
			int pgCount = 0;
			bool isSht = true;
			// A worksheet is addressed as [name$] in ACE OLEDB queries. Every fallback below
			// assigns this same sheet, so the first sheet named sheet1 is the one that is read.
			string sTitle = "[sheet1$]";
			string cmdStr = "";
			string msgTitle = "";
			// Keeps the last two digits of the financial start year and of the next year. For a
			// start in 2021 they are "21" and "22".
			int year = CModule.beginFinYear.Year;
			string fyr1 = year.ToString().Substring(2, 2);
			year = CModule.beginFinYear.AddYears(1).Year;
			string fyr2 = year.ToString().Substring(2, 2);
			int religionNo = 0;
			int casteNo = 0;
			int categoryNo = 0;
			int semNameId = 0;
			int relationId = 0;
			// accId starts at "0" and is passed to the account procedure as @pAccId. After the
			// first row it holds the id that procedure returned for the previous row.
			string accId = "0";
			// Computed once, so every imported row gets the same date-time id.
			string dTimeId = CModule.dateTimeId();
			string nauUsrNo = "";
			string nauStudent = "";
			string nauGender = "";
			string nauCourse = "";
			string nauSemester = "";
			string nauMobileNo = "";
			string nauFather = "";
			string nauReligion = "";
			string nauCaste = "";
			string nauCategory = "";
			string nauDob = "";
			string nauAddress = "";
			string batchName = "2021-2022";
			string addressIndia = "";
			string admissionNo = "";
			// One fixed date is used for the registration, last-modified, admission and status
			// dates of every student.
			string defaultDt = "01-04-2021";
			string bloodGroup = "NA";
			string standard = "";
			string division = "";
			string acterm = "";
			string addrCity = "";
			string pOB = "";
			try
			{
				//Create Connection to Excel work book, read From first Work Sheet
				string excelConnection = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + "" + ";Extended Properties=\"Excel 12.0;HDR=Yes;IMEX=1\";";
				OleDbConnection excelConn = new OleDbConnection(excelConnection);
				excelConn.Open();
				oleCmd.Connection = excelConn;
				try
				{
					oleCmd.CommandText = "select count(*) from " + sTitle;
					dr = oleCmd.ExecuteReader();
					// This count only decides whether to retry with the fallback sheet. fCount is
					// set back to zero before the import loop and then counts imported rows.
					if (dr.Read())
					{
						if (dr[0] != null) { fCount = int.Parse(dr[0].ToString()); }
					}
					dr.Close();
					mainPgbar.Value = 50;
				}
				catch (Exception)
				{
					sTitle = "[sheet1$]"; isSht = false;
				}
				// If this retry also throws, control jumps to the outer catch and cmdStr stays
				// empty.
				if (fCount == 0 || !isSht)
				{
					sTitle = "[sheet1$]";
					oleCmd.CommandText = "select count(*) from " + sTitle; dr = oleCmd.ExecuteReader();
					if (dr.Read())
					{
						if (dr[0] != null) { fCount = int.Parse(dr[0].ToString()); }
					}
					dr.Close(); mainPgbar.Value = 60;
				}
				// Before the import, every student, admission, student account and customer row is
				// deleted, along with places above id 7 and cities above id 6. This runs on cmdT,
				// inside the transaction started below, so a later rollback brings these
				// rows back.
				cmdStr = "delete from customers where accId in(select accId from accounts where formalName='School Student');" +
				"delete from accounts where formalName='School Student';delete from studentMaster;delete from studentSubExtra;delete from" +
				" studentParentSub;delete from studentAddresSub;delete from admissionMaster;delete from places where placeId>7;delete cities where " +
				"cityId>6";
			}
			catch (Exception)
			{
				sTitle = "[sheet1$]"; isSht = false;
			}
			// Commands run through cmdW and the cmdT delete belong to this transaction. The Excel
			// reads and the later cmdT update are not part of it.
			SqlTransaction mTransaction = DbModule.con.BeginTransaction();
			// Every stored-procedure call in the loop goes through cmdW, so a failure in any row
			// undoes all earlier rows and the delete.
			cmdW.Transaction = mTransaction; 
			try
			{
				// If opening the workbook failed above, cmdStr is still empty here. Executing an
				// empty command throws, so control goes straight to the rollback and the error
				// message.
				cmdT.Transaction = mTransaction; cmdT.CommandText = cmdStr; cmdT.ExecuteNonQuery(); cmdT.Transaction = null;
				// The sheet must have a column headed SNo, or the query fails and the import is
				// rolled back.
				cmdStr = "select * from  " + sTitle + " order by SNo";
				fCount = 0;
				oleCmd.CommandText = cmdStr; dr = oleCmd.ExecuteReader();
				while (dr.Read())
				{
					// Rows with an empty first cell are skipped and not counted.
					if (!dr.IsDBNull(0))
					{
						fCount++;
						// Sheet columns are read by position: 1 standard, 2 user number, 3 name, 4
						// gender, 5 date of birth, 6 semester, 7 division, 8 father and 9 address.
						// The rest use index fields that are not set in this handler.
						nauUsrNo = dr[2].ToString().Trim(); //NauId
						nauStudent = dr[3].ToString().Trim();
						nauGender = dr[4].ToString().Trim();
						nauSemester = dr[6].ToString().Trim(); //NauSem
						addressIndia = "FATHER";
						nauDob = dr[5].ToString().Trim();
						nauReligion = dr[cn3].ToString().Trim();
						nauCaste = dr[fr3].ToString().Trim();
						nauCategory = "OBC";///Mising Category
						nauFather = dr[8].ToString().Trim();
						nauMobileNo = dr[foc3].ToString().Trim();
						addrCity = dr[mr3].ToString().Trim();
						nauAddress = dr[9].ToString().Trim();
						pOB = dr[gn3].ToString().Trim();
						standard = dr[1].ToString().Trim();
						division = dr[7].ToString().Trim();
						// A semester name matches only when written exactly as listed, for example
						// "VI STD" maps to UPPER PRIMARY. Any other value leaves nauCourse as it
						// was for the previous row, or empty on the first row.
						if (nauSemester.Equals("LKG") || nauSemester.Equals("UKG"))
						{
							nauCourse = "KINDER GARTERN";
						}
						else if (nauSemester.Equals("I STD") || nauSemester.Equals("II STD") || nauSemester.Equals("III STD") || nauSemester.Equals("IV STD"))
						{
							nauCourse = "LOWER PRIMARY";
						}
						else if (nauSemester.Equals("V STD") || nauSemester.Equals("VI STD") || nauSemester.Equals("VII STD"))
						{
							nauCourse = "UPPER PRIMARY";
						}
						else if (nauSemester.Equals("VIII STD") || nauSemester.Equals("IX STD") || nauSemester.Equals("X STD"))
						{
							nauCourse = "HIGH SCHOOL";
						}
						// Place
						cmdW.CommandText = "place_Id_new_Existing"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pPlace", SqlDbType.VarChar).Value = pOB;
						cmdW.Parameters.Add("@pStateId", SqlDbType.SmallInt).Value = 5;
						cmdW.ExecuteNonQuery();
						//City
						cmdW.CommandText = "city_Id_new_Existing"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pCity", SqlDbType.VarChar).Value = addrCity;
						cmdW.Parameters.Add("@pStateId", SqlDbType.SmallInt).Value = 5;
						cmdW.ExecuteNonQuery();
						cmdW.CommandText = "select_religionId_on_religion"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pReligion", SqlDbType.VarChar).Value = nauReligion;
						// ExecuteScalar returns null when the procedure yields no row. ToString
						// then throws, so one unknown religion, caste, category, semester or
						// relation rolls back the whole import.
						religionNo = int.Parse(cmdW.ExecuteScalar().ToString());
						cmdW.CommandText = "select_casteId_on_caste"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pCaste", SqlDbType.VarChar).Value = nauCaste;
						casteNo = int.Parse(cmdW.ExecuteScalar().ToString());
						cmdW.CommandText = "select_CategoryId_on_Category"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = nauCategory;
						categoryNo = int.Parse(cmdW.ExecuteScalar().ToString());
						cmdW.CommandText = "select_semNameId_semName"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = nauSemester;
						semNameId = int.Parse(cmdW.ExecuteScalar().ToString());
						cmdW.CommandText = "select_relationId_on_relation"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pRelation", SqlDbType.VarChar).Value = addressIndia;
						relationId = int.Parse(cmdW.ExecuteScalar().ToString());
						cmdW.CommandText = "select_smId_on_course_batchName_semName"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = nauCourse;
						cmdW.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = batchName;
						cmdW.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = nauSemester;
						// acterm is sent later as the admission's @pSmId, so the course, batch and
						// semester must resolve to one value.
						acterm = cmdW.ExecuteScalar().ToString();
						//add account for Student
						cmdW.CommandText = "add_account_details_from_similarAccount"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = accId;
						// The account name combines the student name and user number, for example
						// ABC [101].
						cmdW.Parameters.Add("@pAccount", SqlDbType.VarChar).Value = nauStudent + " [" + nauUsrNo + "]";
						cmdW.Parameters.Add("@pFormalName", SqlDbType.VarChar).Value = "School Student";
						cmdW.Parameters.Add("@pSimilarName", SqlDbType.VarChar).Value = "DEBTOR & CO";
						cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "Y";
						// The returned account id becomes the student's id, which the student,
						// extra, parent, address and admission calls below all use.
						accId = cmdW.ExecuteScalar().ToString();
						cmdW.CommandText = "add_edit_customers_from_StudentPage"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = accId;
						cmdW.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = nauUsrNo;
						cmdW.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = nauStudent + " [" + nauUsrNo + "]";
						cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = nauMobileNo;
						cmdW.Parameters.Add("@pAdress", SqlDbType.VarChar).Value = nauAddress;
						cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "Y";
						cmdW.ExecuteNonQuery();
						//Students
						cmdW.CommandText = "add_edit_studentMaster"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = accId;
						cmdW.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = nauUsrNo;
						// defaultDt is parsed as day-month-year. The sheet's date of birth is parsed
						// with the current culture, so its day and month order follows the
						// machine's regional settings.
						cmdW.Parameters.Add("@pRegDate", SqlDbType.SmallDateTime).Value = DateTime.ParseExact(defaultDt, "dd-MM-yyyy", CultureInfo.InvariantCulture).ToLongDateString();
						cmdW.Parameters.Add("@pStudent", SqlDbType.VarChar).Value = nauStudent;
						cmdW.Parameters.Add("@pGender", SqlDbType.Char).Value = nauGender;
						// The sheet's date of birth must parse, or the import rolls back. Because
						// IMEX=1 reads mixed columns as text, its format depends on how the cell
						// reads in the workbook.
						cmdW.Parameters.Add("@pDob", SqlDbType.SmallDateTime).Value = DateTime.Parse(nauDob).ToLongDateString();
						cmdW.Parameters.Add("@pReligionId", SqlDbType.SmallInt).Value = religionNo;
						cmdW.Parameters.Add("@pCasteId", SqlDbType.SmallInt).Value = casteNo;
						cmdW.Parameters.Add("@pCategoryId", SqlDbType.SmallInt).Value = categoryNo;
						cmdW.Parameters.Add("@pAdressType", SqlDbType.Char).Value = "P";
						cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
						cmdW.Parameters.Add("@pLmyDate", SqlDbType.SmallDateTime).Value = DateTime.ParseExact(defaultDt, "dd-MM-yyyy", CultureInfo.InvariantCulture).ToLongDateString();
						cmdW.Parameters.Add("@pSsId", SqlDbType.VarChar).Value = nauUsrNo;
						cmdW.Parameters.Add("@pSemNameId", SqlDbType.SmallInt).Value = semNameId;
						cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dTimeId;
						cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "Y";
						cmdW.ExecuteNonQuery();
						//StudentMaster 4, bloodgroup,admission mode,
						cmdW.CommandText = "edit_studentMaster_4_bloodgroup_etc"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = accId;
						cmdW.Parameters.Add("@pStudyYear", SqlDbType.VarChar).Value = batchName;
						cmdW.Parameters.Add("@pBloodGroup", SqlDbType.VarChar).Value = bloodGroup;
						cmdW.Parameters.Add("@pAdmnMode", SqlDbType.VarChar).Value = "Regular";
						cmdW.Parameters.Add("@pPob", SqlDbType.VarChar).Value = pOB;
						cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "NA";
						cmdW.ExecuteNonQuery();
						//parent subs, extra subs
						cmdW.CommandText = "add_edit_studentSubExtra"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = accId;
						cmdW.Parameters.Add("@pBirthMark", SqlDbType.VarChar).Value = "NA";
						cmdW.Parameters.Add("@pHobbies", SqlDbType.VarChar).Value ="NA";
						cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "Y";
						cmdW.ExecuteNonQuery();
						cmdW.CommandText = "add_edit_studentParentSub"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = "Y";
						cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = accId;
						cmdW.Parameters.Add("@pFather", SqlDbType.VarChar).Value = nauFather;
						cmdW.Parameters.Add("@pfOccupationId", SqlDbType.SmallInt).Value = 0;
						cmdW.Parameters.Add("@pMother", SqlDbType.VarChar).Value = "NA";
						cmdW.Parameters.Add("@pmOccupationId", SqlDbType.SmallInt).Value = 0;
						cmdW.Parameters.Add("@pGuardian", SqlDbType.VarChar).Value = nauFather;
						cmdW.Parameters.Add("@pRelationId", SqlDbType.SmallInt).Value = relationId;
						cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = nauMobileNo;
						cmdW.Parameters.Add("@pMobile", SqlDbType.VarChar).Value = nauMobileNo;
						cmdW.ExecuteNonQuery();
						// Called once per row with the same fixed batch name.
						cmdW.CommandText = "update_dfParentBatchId"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pStudyYear", SqlDbType.VarChar).Value = batchName;
						cmdW.ExecuteNonQuery();
						//student Addresses
						cmdW.CommandText = "add_edit_studentAddresSub"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = accId;
						cmdW.Parameters.Add("@pAdrType", SqlDbType.Char).Value = "P";
						cmdW.Parameters.Add("@pAddress", SqlDbType.VarChar).Value = nauAddress;
						cmdW.Parameters.Add("@pPlace", SqlDbType.VarChar).Value = pOB;
						cmdW.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = "INDIA";
						cmdW.Parameters.Add("@pState", SqlDbType.VarChar).Value = "KERALA";
						cmdW.Parameters.Add("@pCity", SqlDbType.VarChar).Value = addrCity;
						cmdW.Parameters.Add("@pTaluk", SqlDbType.VarChar).Value = "NA";
						cmdW.Parameters.Add("@pPin", SqlDbType.VarChar).Value = "NA";
						cmdW.Parameters.Add("@pAdd", SqlDbType.Char,1).Value = "Y";
						cmdW.ExecuteNonQuery();
						///Admission Master AC Term
						cmdW.CommandText = "add_edit_admissionMaster"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pAmId", SqlDbType.SmallInt).Value = 0;
						cmdW.Parameters.Add("@pAdmissionNo", SqlDbType.VarChar).Value = nauUsrNo;
						cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = accId;
						cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = acterm;
						cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 2;
						cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
						cmdW.Parameters.Add("@pRegnNo", SqlDbType.VarChar).Value = nauUsrNo;
						cmdW.Parameters.Add("@pAdmissionDate", SqlDbType.SmallDateTime).Value = DateTime.ParseExact(defaultDt, "dd-MM-yyyy", CultureInfo.InvariantCulture).ToLongDateString();
						cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "NA";
						cmdW.Parameters.Add("@pNewAdmn", SqlDbType.Char).Value = "Y";
						cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dTimeId;
						// The id returned for the new admission row is used as @pAmId in the
						// division allotment below.
						admissionNo = cmdW.ExecuteScalar().ToString();
						//Studenst Master
						cmdW.CommandText = "update_studentmaster_status_on_usrNo"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = nauUsrNo;
						cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 1;
						cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
						cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = DateTime.ParseExact(defaultDt, "dd-MM-yyyy", CultureInfo.InvariantCulture).ToLongDateString();
						cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dTimeId;
						cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "NA";
						cmdW.ExecuteNonQuery();
						//Division Allotment
						cmdW.CommandText = "edit_admissionMaster_on_division_allotment"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pAmId", SqlDbType.SmallInt).Value = admissionNo;
						cmdW.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = division;
						// Column 1 of the sheet is sent as a SmallInt, so text there that is not a
						// number fails when the command runs and rolls back everything.
						cmdW.Parameters.Add("@pClassNo", SqlDbType.SmallInt).Value = standard;
						cmdW.Parameters.Add("@pTfRate", SqlDbType.Float).Value =100;
						cmdW.Parameters.Add("@pVanFee", SqlDbType.Float).Value = 0;
						cmdW.Parameters.Add("@pNormal", SqlDbType.Char).Value = "Y";
						cmdW.Parameters.Add("@pTermFeeId", SqlDbType.SmallInt).Value = 0;
						cmdW.Parameters.Add("@pVanFeeId", SqlDbType.SmallInt).Value = 0;
						cmdW.ExecuteNonQuery();
						// The counter runs 1 to 101 and then wraps: at 100 it becomes 101, and at
						// 101 it goes back to 1. This keeps it within the bar's maximum of 101.
						pgCount = pgCount > 100 ? 1 : pgCount + 1;
						mainPgbar.Value = pgCount;
					}
				}
				dr.Close();
				// The transaction ends here, so the connection has no pending transaction when
				// cmdT runs the next statement without one.
				mTransaction.Commit(); mainPgbar.Visible = false;
				// Resets bmId, groupId and busId to 0 on every student record, not only the newly
				// imported ones.
				cmdStr = "update studentMaster set bmId=0,groupId=0,busId=0";
				cmdT.CommandText = cmdStr; cmdT.ExecuteNonQuery();
				// The count shown includes only rows whose first cell was not empty.
				MessageBox.Show("OK..[" + fCount + " Students]", "[Student Registration!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception e1) 
			{
				// Rolling back restores the deleted rows as well as undoing any partial inserts.
				// msgTitle is still empty, so the message box has a blank caption.
				mTransaction.Rollback();
				MessageBox.Show(e1.Message.ToString(), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Any error from the dialog or from launching the file is shown in a plain message box.
		/// </summary>
		private void btnBrowse7_Click(object sender, EventArgs e)
		{
			try
			{
				// Filter index 1 picks .xlsx files and index 2 picks .xls files. Both can be
				// opened with the ACE provider the import uses.
				opnFile.Filter = "Excel Files[2007-2015] (*.xlsx)|*.xlsx|Excel Files[97-2003] (*.xls)|*.xls";
				DialogResult dr = opnFile.ShowDialog();
				if (dr == System.Windows.Forms.DialogResult.OK)
				{
					// The import handler reads the path back from this text.
					gpbXL7.Text = opnFile.FileName;
					System.Diagnostics.Process prc = new System.Diagnostics.Process();
					// The chosen workbook is opened in the program that Windows has set for that
					// file type, so the user can view it before importing.
					System.Diagnostics.ProcessStartInfo info = new ProcessStartInfo(gpbXL7.Text);
					prc.StartInfo = info;
					prc.Start();
					// btnReadExcel is enabled only after a file has been picked.
					btnReadExcel.Enabled = true;
				}
			}
			catch (Exception m1)
			{
				MessageBox.Show(m1.Message.ToString());
			}
		}
	}
}
