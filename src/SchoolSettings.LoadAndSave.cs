/*
 * Loads the school settings form from stored entries, lookup tables and app config, and writes
 * them back from three save buttons. Saved ids are first parked in combo boxes' Tag, then turned
 * into display names once the matching item lists exist. Each save handler turns names back into
 * ids through idOf and passes {entry, value} pairs to saveEntries, which writes them in one
 * transaction. cmdR, cmdW and cmdT all run on the shared DbModule.con, and the code closes each
 * reader before the next command runs. The nationality handler fills the place lists, but it does
 * nothing until Load sets formLoaded at its end.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Data.SqlClient;

namespace School {
	public partial class SchoolSettings : Form {
		/// <summary>
		/// Fills every control from the database and app config in one pass. Item lists are loaded
		/// first and each selection is set afterwards, so saved values can be matched against the
		/// list entries. Any failure inside a try block stops the rest of that block; only the
		/// first block shows its message.
		/// </summary>
		private void SchoolSettings_Load(object sender, EventArgs e) {
			// cmdR and cmdW call stored procedures, while cmdT keeps its default text type because
			// it runs SQL written in this file.
			cmdR.Connection = DbModule.con;
			cmdW.Connection = DbModule.con;
			cmdT.Connection = DbModule.con;
			cmdR.CommandType = CommandType.StoredProcedure;
			cmdW.CommandType = CommandType.StoredProcedure;

			// The progress bar is taken as the fourth item of the main form's status strip. If the
			// form or strip is not found, the empty catch leaves mainPgbar unchanged.
			try {
				Form f = Application.OpenForms["MainForm"];
				StatusStrip ss = (StatusStrip)f.Controls["statusStrip"];
				mainPgbar = (ToolStripProgressBar)ss.Items[3];
			}
			catch (Exception err) {
			}
			mainPgbar.Maximum = 200;
			mainPgbar.Visible = true;

			mainPgbar.Value = 25;
			string str = "";
			SqlDataReader sdr = null;
			string[] arr = null;
			try {
				// Financial years are built as "i-(i+1)", e.g. i=2015 gives "2015-2016", up to
				// "2029-2030", 15 entries in all. They are listed before finYear is applied, so
				// the saved text can match an item.
				for (int i = 2015; i < 2030; i++)
					cmbFinYear.Items.Add(i + "-" + (i + 1));
					
				cmdR.CommandText = "select_countries_all";
				cmdR.Parameters.Clear();
				sdr = cmdR.ExecuteReader();
				while (sdr.Read())
					cmbNationality.Items.Add(sdr["country"].ToString());
				sdr.Close();
				// The "-Select One-" entry goes after the fetched rows, so it sits last. This text
				// is only a placeholder until the saved nationality is resolved further down.
				cmbNationality.Items.Add("-Select One-");
				cmbNationality.Text = "-Select One-";

				cmbInstitutionType.Items.Add("SCHOOL");
				cmbInstitutionType.Items.Add("IT Centre");
				cmbInstitutionType.Items.Add("Entrance");
				cmbInstitutionType.Items.Add("Professional");
				cmbInstitutionType.Items.Add("ITC");
				cmbInstitutionType.Items.Add("Teacher");

				// One @pFentry parameter is reused for every lookup by changing only its Value.
				// ExecuteScalar gives null for an entry name with no row, so ToString throws and
				// the rest of this block is skipped.
				cmdR.CommandText = "select_entryValue";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pFentry", SqlDbType.VarChar);
				cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
				// A stored "1" gives two decimals, so 12.5 shows as "12.50". Any other value gives
				// three, "12.500". The pattern is used when the fee type balances are shown.
				fmtStr = cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}";

				cmdR.Parameters[0].Value = "dfNationalityId";
				string nId = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "courseName";
				txtCourse.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "finYear";
				cmbFinYear.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "usrNoPrefix";
				txtUsrNoPrefix.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "semester";
				txtSemester.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "feeViaAccId";
				// feeViaAccId stays an account id in the Tag until the fee account query reads it
				// as @pAccId. The admission semester Tags below already hold names and are shown
				// once the semester list is filled.
				cmbFeeViaAc.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "batchName";
				txtBatch.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "division";
				txtDivision.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "defaultAdmissionTo";
				cmbDfSemester.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "institutionType";
				cmbInstitutionType.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "entryAdmissionTo";
				cmbEntrySemester.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "dfFeeTypeId";
				str = cmdR.ExecuteScalar().ToString();
				// A stored 0 (no default) is read as fee type id 1.
				cmbFeeType.Tag = str.Equals("0") ? "1" : str;
				cmdR.Parameters[0].Value = "schoolSettings";
				cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "gCurrency";
				txtCurrency.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "allCompLabUser";
				chkAllCompLabUser.Checked = cmdR.ExecuteScalar().ToString() == "Y";
				cmdR.Parameters[0].Value = "prevYearCollections";
				chkPrevYearCollections.Checked = cmdR.ExecuteScalar().ToString() == "Y";
				cmdR.Parameters[0].Value = "usrNoAuto";
				chkUsrNoAuto.Checked = cmdR.ExecuteScalar().ToString() == "1";
				cmdR.Parameters[0].Value = "menuExpansionNdx";
				// menuNdx is kept as text and later parsed as the selected position in the main
				// menu list.
				string menuNdx = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "salesMaxBalance";
				txtSaleMaxBalance.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "usrNo";
				txtUsrNo.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "regNo";
				txtRegNo.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "smsMinAmount";
				txtSmsMinAmount.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "regNoEnabled";
				chkRegNoEnabled.Checked = cmdR.ExecuteScalar().ToString() == "Y";
				cmdR.Parameters[0].Value = "direct2AdmissionRr";
				chkDirect2AdmissionRr.Checked = cmdR.ExecuteScalar().ToString() == "1";
				cmdR.Parameters[0].Value = "rollNo";
				txtRollNo.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "classNo";
				txtClassNo.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "classTeacher";
				txtClassTeacher.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "rollNoEnabled";
				chkRollNoEnabled.Checked= cmdR.ExecuteScalar().ToString() == "Y";
				cmdR.Parameters[0].Value = "showRegnNo";
				chkShowRegnNo.Checked = cmdR.ExecuteScalar().ToString() == "1";
				cmdR.Parameters[0].Value = "showAdmnNo";
				chkShowAdmnNo.Checked = cmdR.ExecuteScalar().ToString() == "1";
				cmdR.Parameters[0].Value = "showStudentDoJ";
				chkStudentDoJ.Checked = cmdR.ExecuteScalar().ToString() == "1";
				cmdR.Parameters[0].Value = "sameDueDate";
				chkSameDueDate.Checked = cmdR.ExecuteScalar().ToString() == "Y";
				cmdR.Parameters[0].Value = "showHostelFee";
				chkShowHostelFee.Checked= cmdR.ExecuteScalar().ToString() == "1";
				cmdR.Parameters[0].Value = "empPunchingSms";
				chkEmpPunchingSms.Checked = cmdR.ExecuteScalar().ToString() == "1";
				cmdR.Parameters[0].Value = "enablePunchingSms";
				// enablePunchingSms goes into the Tag rather than Checked. A Tag of "0" later
				// disables this box and removes tabPage4.
				chkPunchingAndSms.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "sendOutSms";
				chkSendOutSms.Checked = cmdR.ExecuteScalar().ToString() == "1";
				cmdR.Parameters[0].Value = "punchingAndSms";
				chkPunchingAndSms.Checked = cmdR.ExecuteScalar().ToString() == "0";
				cmdR.Parameters[0].Value = "sendInSms";
				chkSendInSms.Checked = cmdR.ExecuteScalar().ToString() == "1";
				cmdR.Parameters[0].Value = "punchingTimerDelay";
				txtPunchingDelay.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "smsTimerDelay";
				txtSmsDelay.Text = cmdR.ExecuteScalar().ToString();

				cmdR.Parameters[0].Value = "dfMediumId";
				string medium = cmdR.ExecuteScalar().ToString();

				// These fee ids are held as text and replaced by fee names through
				// select_fee_on_feeId, so they can match the fee list items.
				cmdR.Parameters[0].Value = "promoteeAdmnFeeId1";
				string admi = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "promoteeAdmnFeeId2";
				string admii = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "promoteeAdmnFeeId3";
				string admiii = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "oldBalanceFeeId";
				string oldBalance = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "compLabFeeId";
				cmbLabFee.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "vanFeeId";
				cmbVanFee.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "hostelFeeId";
				cmbHostelFee.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "tuitionFeeId";
				cmbTuitionFee.Tag = cmdR.ExecuteScalar().ToString();

				// Batch ids are read here and converted to batch names by select_batchName_on_bmId
				// just below, reusing one parameter.
				cmdR.Parameters[0].Value = "prevBatchId";
				string prev = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "dfBatchId";
				string defBm = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "nextBatchId";
				string next = cmdR.ExecuteScalar().ToString();

				cmdR.Parameters[0].Value = "dfCustomerLetter";
				cmbLetter3.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.CommandText = "select_batchName_on_bmId";
				cmdR.Parameters.Clear();
				// The id text is given to a SmallInt parameter, so it is converted when the
				// command runs. Text that is not a number fails here and ends the block.
				cmdR.Parameters.Add("@pBmId", SqlDbType.SmallInt).Value = prev;
				prev = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = defBm;
				defBm = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = next;
				next = cmdR.ExecuteScalar().ToString();

				cmdR.CommandText = "select_fee_on_feeId";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pFeeId", SqlDbType.SmallInt).Value = admi;
				admi = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = admii;
				admii = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = admiii;
				admiii = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = oldBalance;
				oldBalance = cmdR.ExecuteScalar().ToString();
				// The lab, van, hostel and tuition Tags swap their fee id for the fee name. The
				// same Tags later set each combo's Text.
				cmdR.Parameters[0].Value = cmbLabFee.Tag.ToString();
				cmbLabFee.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = cmbVanFee.Tag.ToString();
				cmbVanFee.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = cmbHostelFee.Tag.ToString();
				cmbHostelFee.Tag = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = cmbTuitionFee.Tag.ToString();
				cmbTuitionFee.Tag = cmdR.ExecuteScalar().ToString();

				cmdR.CommandText = "get_periods_count";
				cmdR.Parameters.Clear();
				txtPeriod.Text = cmdR.ExecuteScalar().ToString();
				cmdR.CommandText = "select_batchNames_all";
				cmdR.Parameters.Clear();
				sdr = cmdR.ExecuteReader();
				// Every batch name goes into all three lists, so previous, default and next batch
				// are chosen from the same set.
				while (sdr.Read()) {
					cmbPrevBatch.Items.Add(sdr["batchName"].ToString());
					cmbDfBatch.Items.Add(sdr["batchName"].ToString());
					cmbNextBatch.Items.Add(sdr["batchName"].ToString());
				}
				sdr.Close();
				cmbPrevBatch.Items.Add("-Select One-");
				cmbPrevBatch.Text=prev;
				cmbDfBatch.Items.Add("-Select One-");
				cmbDfBatch.Text=defBm;
				cmbNextBatch.Items.Add("-Select One-");
				cmbNextBatch.Text=next;

				cmdR.CommandText="select_all_semesterNames";
				cmdR.Parameters.Clear();
				sdr=cmdR.ExecuteReader();
				while(sdr.Read()) {
					cmbDfSemester.Items.Add(sdr["semesterName"].ToString());
					cmbEntrySemester.Items.Add(sdr["semesterName"].ToString());
				}
				sdr.Close();
				cmbDfSemester.Items.Add("-Select One-");
				cmbEntrySemester.Items.Add("-Select One-");
				// These Tags were read as semester names, so they can be shown directly without an
				// id lookup.
				cmbDfSemester.Text=cmbDfSemester.Tag.ToString();
				cmbEntrySemester.Text=cmbEntrySemester.Tag.ToString();
				
				// The result of getSingleFieldT is compared with "0" below and shown as "-Select
				// One-" in that case. The same test is used for exam type, session and
				// nationality.
				str = DbModule.getSingleFieldT("subjects", "fsubject", "subjectId=" + medium);
				
				cmdR.CommandText = "select_Language_fsubject_Subjects";
				cmdR.Parameters.Clear();
				sdr = cmdR.ExecuteReader();
				while (sdr.Read())
					cmbDfMedium.Items.Add(sdr["fsubject"].ToString());
				sdr.Close();
				cmbDfMedium.Items.Add("-Select One-");
				cmbDfMedium.Text = str.Equals("0") ? "-Select One-" : str;
				
				cmdR.CommandText = "select_fees_all";
				cmdR.Parameters.Clear();
				sdr = cmdR.ExecuteReader();
				while (sdr.Read()) {
					cmbPromoteeAdmnFee1.Items.Add(sdr["fee"].ToString());
					cmbPromoteeAdmnFee2.Items.Add(sdr["fee"].ToString());
					cmbPromoteeAdmnFee3.Items.Add(sdr["fee"].ToString());
					cmbOldBalanceFee.Items.Add(sdr["fee"].ToString());
					cmbLabFee.Items.Add(sdr["fee"].ToString());
					cmbHostelFee.Items.Add(sdr["fee"].ToString());
					cmbTuitionFee.Items.Add(sdr["fee"].ToString());
					cmbVanFee.Items.Add(sdr["fee"].ToString());
				}
				sdr.Close();
				cmbPromoteeAdmnFee1.Items.Add("-Select One-");
				cmbPromoteeAdmnFee1.Text = admi;
				cmbPromoteeAdmnFee2.Items.Add("-Select One-");
				cmbPromoteeAdmnFee2.Text = admii;
				cmbPromoteeAdmnFee3.Items.Add("-Select One-");
				cmbPromoteeAdmnFee3.Text = admiii;
				cmbOldBalanceFee.Items.Add("-Select One-");
				cmbOldBalanceFee.Text = oldBalance;
				cmbLabFee.Items.Add("-Select One-");
				cmbLabFee.Text = cmbLabFee.Tag.ToString();
				cmbVanFee.Items.Add("-Select One-");
				cmbVanFee.Text = cmbVanFee.Tag.ToString();
				cmbHostelFee.Items.Add("-Select One-");
				cmbHostelFee.Text = cmbHostelFee.Tag.ToString();
				cmbTuitionFee.Items.Add("-Select One-");
				cmbTuitionFee.Text = cmbTuitionFee.Tag.ToString();

				cmdR.CommandText = "select_examTypes_all";
				cmdR.Parameters.Clear();
				sdr = cmdR.ExecuteReader();
				while (sdr.Read()) {
					cmbExamType.Items.Add(sdr["examType"].ToString());
				}
				sdr.Close();
				cmbExamType.Items.Add("-Select One-");

				cmdR.CommandText = "select_sessions_all";
				cmdR.Parameters.Clear();
				sdr = cmdR.ExecuteReader();
				while (sdr.Read())
					cmbSession.Items.Add(sdr["fSession"].ToString());
				sdr.Close();
				cmbSession.Items.Add("-Select One-");
				
				// Exam defaults are stored in app config, not in the entries table, and are
				// resolved from id to name through getSingleFieldT.
				str = ConfigurationManager.AppSettings["dfExamType"];
				str = DbModule.getSingleFieldT("examTypes", "examType", "etId=" + str);
				cmbExamType.Text = str.Equals("0") ? "-Select One-" : str;
				str = ConfigurationManager.AppSettings["dfExamSession"];
				str = DbModule.getSingleFieldT("fSessions", "fSession", "sessionId=" + str);
				cmbSession.Text = str.Equals("0") ? "-Select One-" : str;
				txtMaxMark.Text = ConfigurationManager.AppSettings["dfMaxMark"];
				// Only login user ids of 1 or less can change the institution type. For example,
				// id 2 disables the box.
				cmbInstitutionType.Enabled = DbModule.loginUserId > 1 ? false : true;

				// AppSettings gives null for a missing key, and calling Equals on null throws,
				// which skips the rest of the block.
				str = ConfigurationManager.AppSettings["cashDeptPrintContinously"];
				chkCashDeptPrintContinously.Checked = str.Equals("1") ? true : false;
				str = ConfigurationManager.AppSettings["cashDeptWinPrintBill"];
				chkCashDeptWinPrintBill.Checked = str.Equals("1") ? true : false;
		
				str = DbModule.getSingleFieldT("countries", "country", "countryId=" + nId);
				cmbNationality.Text = str == "0" ? "-Select One-" : str;
				cmbNationality.Tag = cmbNationality.Text;
				
				// The query returns three row kinds, marked by ftype. 'ac' is the account name for
				// the saved feeViaAccId. 'bk' is each account under the 'CASH AT BANK' head of
				// type 'U'. 'ft' is each fee type as "name:maxbalance". ORDER BY ftype brings
				// these in the order ac, bk, ft.
				string cmdStr = "select 'ac' 'ftype',account 'fentry' from " +
						"accounts  where accId=@pAccId" +
						" UNION select 'bk' 'ftype',account 'fentry' FROM " +
						"accounts WHERE subHeadId in  (select headId from heads where " +
						"head in('CASH AT BANK') AND headType='U') UNION select " +
						"'ft' 'ftype',feetype+':'+convert(varchar,maxbalance) 'fentry' " +
						"from  feetypes ORDER BY ftype,fentry";
				
				cmdT.CommandText = cmdStr;
				cmdT.Parameters.Clear();
				cmdT.Parameters.Add("@pAccId", SqlDbType.VarChar).Value = cmbFeeViaAc.Tag.ToString();
				sdr = cmdT.ExecuteReader();
				int fntr = 0;
				while (sdr.Read()) {
					// Rows with a null fentry are skipped before their kind is checked.
					if (sdr[1] != DBNull.Value) {
						if (sdr["ftype"].ToString().Equals("ac")) {
							cmbFeeViaAc.Tag = sdr[1].ToString();
						}
						else if (sdr["ftype"].ToString().Equals("bk")) {
							cmbFeeViaAc.Items.Add(sdr[1].ToString());
						}
						else if (sdr["ftype"].ToString().Equals("ft")) {
							// A row such as "Hostel:1500" splits into arr[0]="Hostel" and
							// arr[1]="1500". With two decimals this shows "1500.00".
							arr = sdr[1].ToString().Split(':');
							fntr++;
							// fntr counts fee type rows in query order. Only the first five fill a
							// label and box, and a sixth or later row matches no case. These
							// labels are the fee type names that btnSubmit2 writes back.
							switch (fntr) {
								case 1:
									lblBalance1.Text = arr[0];
									txtBalance1.Text = string.Format(fmtStr, float.Parse(arr[1]));
									break;
								case 2:
									lblBalance2.Text = arr[0];
									txtBalance2.Text = string.Format(fmtStr, float.Parse(arr[1]));
									break;
								case 3:
									lblBalance3.Text = arr[0];
									txtBalance3.Text = string.Format(fmtStr, float.Parse(arr[1]));
									break;
								case 4:
									lblBalance4.Text = arr[0];
									txtBalance4.Text = string.Format(fmtStr, float.Parse(arr[1]));
									break;
								case 5:
									lblBalance5.Text = arr[0];
									txtBalance5.Text = string.Format(fmtStr, float.Parse(arr[1]));
									break;
							}
						}
					}
				}
				sdr.Close();
				cmdT.Parameters.Clear();
				// "CASH" is added after the bank accounts. The Text becomes the account name from
				// the 'ac' row, or stays the raw id when no 'ac' row came back.
				cmbFeeViaAc.Items.Add("CASH");
				cmbFeeViaAc.Text = cmbFeeViaAc.Tag.ToString();

				cmdR.CommandText = "select_feeType_all";
				cmdR.Parameters.Clear();
				sdr = cmdR.ExecuteReader();
				while (sdr.Read())
					cmbFeeType.Items.Add(new DataItem(int.Parse(sdr["feeTypeId"].ToString()), sdr["feeType"].ToString()));
				sdr.Close();
				// Picks the fee type whose DataItem id is the saved dfFeeTypeId; none is picked
				// when no row has that id.
				foreach (DataItem d in cmbFeeType.Items)
					if (d.idField.ToString().Equals(cmbFeeType.Tag.ToString())) cmbFeeType.SelectedItem = d;
				// cmdT still has no parameters after the clear above. DISTINCT over two columns
				// can return one menu name with several display orders. Such repeats arrive next
				// to each other and are skipped by comparing with the previous name kept in str.
				cmdT.CommandText = "select distinct mainmenu,displayorder from menubar order by displayorder";
				sdr = cmdT.ExecuteReader();
				str = "";
				while (sdr.Read()) {
					if (!str.Equals(sdr[0].ToString()))
						cmbMainMenu3.Items.Add(sdr[0].ToString());
					str = sdr[0].ToString();
				}
				sdr.Close();
				// menuNdx must be -1 or a position inside the list just built. A larger number
				// throws and ends the block.
				cmbMainMenu3.SelectedIndex = int.Parse(menuNdx);

				// Character codes 65 to 90 add the 26 letters A to Z. The saved letter in the Tag
				// then selects one of them.
				for (int i = 65; i <= 90; i++) {
					cmbLetter3.Items.Add(((char)i).ToString());
				}
				cmbLetter3.Text = cmbLetter3.Tag.ToString();
			}
			catch (Exception err) {
				// A failure inside a read loop can leave the reader open, so it is closed before
				// the message is shown.
				if (sdr != null && !sdr.IsClosed)
					sdr.Close();
				MessageBox.Show(err.Message);
			}

			try {
				// The image comes from the Images folder under the startup path and depends on
				// DbModule.rensalin. If the file is missing, the rest of this block, including the
				// tab removals, is skipped.
				this.BackgroundImage = Image.FromFile(Application.StartupPath+"\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));

				tabMain.BackgroundImage = this.BackgroundImage;
				tabMain2.BackgroundImage = this.BackgroundImage;
				tabMain3.Top = 10;
				tabMain3.Left = 10;
				// The third tab control is sized to 98% of the form width, e.g. 1000 gives 980.
				tabMain3.Width = (this.Width * 98) / 100;
				if (chkPunchingAndSms.Tag.Equals("0")) {
					chkPunchingAndSms.Enabled = false;
					tabControl1.TabPages.Remove(tabPage4);
				}
				// When the form's own Tag contains "place", only the tabs after the first two
				// stay.
				if (Tag.ToString().Contains("place")) {
					tabControl1.TabPages.Remove(tabPage1);
					tabControl1.TabPages.Remove(tabPage2);
				}
			}
			catch (Exception err) {
			}

			lblSmsHelp.Text = "1. Just Open the Application for SMS System to Work, Login not Required\n\n" +
					"2. SMS is Sent on the basis of IN && OUT records Generated in Punching Machine\n" +
					"[Logdate, userId,c1 Fieds are Crtical for the Smooth Running of the System.\n" +
					" The Data Type/Purpose of the said Fields shall not Changed.\n" +
					" It is the Responsibility of the Punching Machine H/w Supplier]\n\n" +
					"3. It is Better to Block, Checking && SMS Sending in Class Times, or when not in Use\n\n"
					+ "4. After Changing any SMS Related Settings, Restart Application to Take Effect";
			dtpFrom6.Format = DateTimePickerFormat.Custom;
			dtpFrom6.CustomFormat = "dd-MM-yyyy";
			dtpTo6.Format = DateTimePickerFormat.Custom;
			dtpTo6.CustomFormat = "dd-MM-yyyy";
			// Both pickers start on CModule.systemDate and show it as dd-MM-yyyy.
			dtpFrom6.Text = CModule.systemDate.ToLongDateString();
			dtpTo6.Text = dtpFrom6.Text;
			g6.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
			g6.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
			g6.BackgroundColor = this.BackColor;
			g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g6.CellBorderStyle = DataGridViewCellBorderStyle.None;
			g6.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
			g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;
			g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			g6.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
			// formLoaded is set only now, so the nationality handler ignores index changes made
			// during setup and runs once here with the final nationality.
			formLoaded = true;
			cmbNationality_SelectedIndexChanged(sender, e);
		}

		/// <summary>
		/// Saves the General tab to the entries Load reads it from: the captions, numbering, defaults
		/// and display flags through update_entryValue, and the exam defaults to the app settings.
		/// </summary>
		private void btnSubmit_Click(object sender, EventArgs e) {
			try {
				// The array is built before saveEntries runs, so every idOf lookup happens before
				// the transaction starts. App settings are written only when saveEntries reports a
				// commit.
				if (saveEntries(new string[,] {
					{ "courseName", txtCourse.Text }, { "semester", txtSemester.Text }, { "batchName", txtBatch.Text },
					{ "division", txtDivision.Text }, { "gCurrency", txtCurrency.Text }, { "regNo", txtRegNo.Text },
					{ "usrNo", txtUsrNo.Text }, { "usrNoPrefix", txtUsrNoPrefix.Text }, { "rollNo", txtRollNo.Text },
					{ "classNo", txtClassNo.Text }, { "classTeacher", txtClassTeacher.Text },
					{ "dfMediumId", idOf("subjects", "subjectId", "fsubject", cmbDfMedium.Text) }, { "finYear", cmbFinYear.Text },
					{ "defaultAdmissionTo", cmbDfSemester.Text }, { "entryAdmissionTo", cmbEntrySemester.Text },
					{ "institutionType", cmbInstitutionType.Text },
					{ "regNoEnabled", chkRegNoEnabled.Checked ? "Y" : "N" }, { "rollNoEnabled", chkRollNoEnabled.Checked ? "Y" : "N" },
					{ "showRegnNo", chkShowRegnNo.Checked ? "1" : "0" }, { "showAdmnNo", chkShowAdmnNo.Checked ? "1" : "0" },
					{ "showStudentDoJ", chkStudentDoJ.Checked ? "1" : "0" }, { "usrNoAuto", chkUsrNoAuto.Checked ? "1" : "0" },
					{ "direct2AdmissionRr", chkDirect2AdmissionRr.Checked ? "1" : "0" },
					{ "allCompLabUser", chkAllCompLabUser.Checked ? "Y" : "N" } }, null)) {
					// A name with no row is saved as "0", which Load shows as "-Select One-".
					DbModule.UpdateAppSettings("dfExamType", idOf("examTypes", "etId", "examType", cmbExamType.Text));
					DbModule.UpdateAppSettings("dfExamSession", idOf("fSessions", "sessionId", "fSession", cmbSession.Text));
					DbModule.UpdateAppSettings("dfMaxMark", txtMaxMark.Text);
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Saves the Fees and Batches tab: the batches, fee heads, fee type, fee account and flags through
		/// update_entryValue, and the maximum balance of each fee type shown.
		/// </summary>
		private void btnSubmit2_Click(object sender, EventArgs e) {
			try {
				// The balances pair each fee type label with its box. The UPDATE matches feeType
				// by that label text, so a label that matches no fee type changes nothing.
				saveEntries(new string[,] {
					{ "prevBatchId", idOf("batchMaster", "bmId", "batchName", cmbPrevBatch.Text) },
					{ "dfBatchId", idOf("batchMaster", "bmId", "batchName", cmbDfBatch.Text) },
					{ "nextBatchId", idOf("batchMaster", "bmId", "batchName", cmbNextBatch.Text) },
					{ "smsMinAmount", txtSmsMinAmount.Text },
					{ "promoteeAdmnFeeId1", idOf("fees", "feeId", "fee", cmbPromoteeAdmnFee1.Text) },
					{ "promoteeAdmnFeeId2", idOf("fees", "feeId", "fee", cmbPromoteeAdmnFee2.Text) },
					{ "promoteeAdmnFeeId3", idOf("fees", "feeId", "fee", cmbPromoteeAdmnFee3.Text) },
					{ "oldBalanceFeeId", idOf("fees", "feeId", "fee", cmbOldBalanceFee.Text) },
					{ "compLabFeeId", idOf("fees", "feeId", "fee", cmbLabFee.Text) },
					{ "vanFeeId", idOf("fees", "feeId", "fee", cmbVanFee.Text) },
					{ "hostelFeeId", idOf("fees", "feeId", "fee", cmbHostelFee.Text) },
					{ "tuitionFeeId", idOf("fees", "feeId", "fee", cmbTuitionFee.Text) },
					// Load selects the fee type by its id, which is saved.
					{ "dfFeeTypeId", cmbFeeType.SelectedIndex < 0 ? null : ((DataItem)cmbFeeType.SelectedItem).idField.ToString() },
					{ "feeViaAccId", idOf("accounts", "accId", "account", cmbFeeViaAc.Text) },
					{ "salesMaxBalance", txtSaleMaxBalance.Text },
					{ "sameDueDate", chkSameDueDate.Checked ? "Y" : "N" }, { "showHostelFee", chkShowHostelFee.Checked ? "1" : "0" },
					{ "prevYearCollections", chkPrevYearCollections.Checked ? "Y" : "N" } },
					new string[,] { { lblBalance1.Text, txtBalance1.Text }, { lblBalance2.Text, txtBalance2.Text },
						{ lblBalance3.Text, txtBalance3.Text }, { lblBalance4.Text, txtBalance4.Text }, { lblBalance5.Text, txtBalance5.Text } });
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Saves the Defaults and Punching tab: the place defaults, the expanded main menu, the customer
		/// letter and the punching and SMS settings through update_entryValue, the printing flags to the
		/// app settings.
		/// </summary>
		private void cmdOk_Click(object sender, EventArgs e) {
			try {
				// As in btnSubmit_Click, the printing flags go to app settings only after the
				// entries commit.
				if (saveEntries(new string[,] {
					{ "dfNationalityId", idOf("countries", "countryId", "country", cmbNationality.Text) },
					{ "dfStateId", idOf("states", "stateId", "fstate", cmbState.Text) },
					{ "dfCityId", idOf("cities", "cityId", "city", cmbCity.Text) },
					{ "dfPlaceId", idOf("places", "placeId", "place", cmbPlace.Text) },
					{ "dfTalukId", idOf("taluks", "talukId", "taluk", cmbTaluk.Text) },
					// Load leaves these lists empty when its block stops earlier (e.g. at a missing
					// setting); an unfilled list keeps its entry.
					{ "menuExpansionNdx", cmbMainMenu3.SelectedIndex < 0 ? null : cmbMainMenu3.SelectedIndex.ToString() },
					{ "dfCustomerLetter", cmbLetter3.Items.Count == 0 ? null : cmbLetter3.Text },
					// Load ticks the box for a stored "0".
					{ "punchingAndSms", chkPunchingAndSms.Checked ? "0" : "1" },
					{ "sendInSms", chkSendInSms.Checked ? "1" : "0" }, { "sendOutSms", chkSendOutSms.Checked ? "1" : "0" },
					{ "empPunchingSms", chkEmpPunchingSms.Checked ? "1" : "0" },
					{ "punchingTimerDelay", txtPunchingDelay.Text }, { "smsTimerDelay", txtSmsDelay.Text } }, null)) {
					DbModule.UpdateAppSettings("cashDeptPrintContinously", chkCashDeptPrintContinously.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("cashDeptWinPrintBill", chkCashDeptWinPrintBill.Checked ? "1" : "0");
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// The id of the row of table whose name column holds name, or "0" when none does (as for
		/// "-Select One-"), which Load shows as no choice.
		/// </summary>
		private string idOf(string table, string id, string nameField, string name) {
			// Only the name is a parameter; the table and column names are built into the text.
			// For example, idOf("fees","feeId","fee",x) runs SELECT feeId FROM fees WHERE
			// fee=@pName.
			cmdT.CommandText = "SELECT " + id + " FROM " + table + " WHERE " + nameField + "=@pName";
			cmdT.Parameters.Clear();
			cmdT.Parameters.Add("@pName", SqlDbType.VarChar).Value = name;
			object o = cmdT.ExecuteScalar();
			// ExecuteScalar gives null when no row matches, e.g. for "-Select One-", and that is
			// returned as "0".
			return o == null ? "0" : o.ToString();
		}

		/// <summary>
		/// Writes each {entry, value} through update_entryValue (a null value leaves its entry) and each {fee type, balance} to the fee
		/// type's maximum balance, all in one transaction, then reads the company information again, so
		/// that the financial year read at start (DbModule.setCompanyInfo) follows a saved one. Gives
		/// false when the save failed and was rolled back.
		/// </summary>
		private bool saveEntries(string[,] entries, string[,] balances) {
			bool saved = false;
			// The transaction is set on both commands because any command on this connection must
			// carry the pending transaction to run.
			SqlTransaction tr = DbModule.con.BeginTransaction();
			cmdW.Transaction = tr;
			cmdT.Transaction = tr;
			try {
				cmdW.CommandText = "update_entryValue";
				cmdW.Parameters.Clear();
				cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
				cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 200);
				for (int i = 0; i < entries.GetLength(0); i++) {
					// A null value skips the entry and keeps its stored value, e.g. dfFeeTypeId
					// when no fee type is selected.
					if (entries[i, 1] == null) continue;
					cmdW.Parameters[0].Value = entries[i, 0];
					cmdW.Parameters[1].Value = entries[i, 1];
					cmdW.ExecuteNonQuery();
				}
				cmdT.CommandText = "UPDATE feeTypes SET maxbalance=@pMaxBalance WHERE feeType=@pFeeType";
				cmdT.Parameters.Clear();
				cmdT.Parameters.Add("@pMaxBalance", SqlDbType.Float);
				cmdT.Parameters.Add("@pFeeType", SqlDbType.VarChar);
				for (int i = 0; balances != null && i < balances.GetLength(0); i++) {
					// An empty balance box is written as 0. Other text is converted to float when
					// the command runs, and text that cannot convert rolls back the whole save.
					cmdT.Parameters[0].Value = balances[i, 1].Equals("") ? "0" : balances[i, 1];
					cmdT.Parameters[1].Value = balances[i, 0];
					cmdT.ExecuteNonQuery();
				}
				tr.Commit();
				saved = true;
				// Company info is read again only after the commit, so it sees the saved values.
				DbModule.setCompanyInfo();
				MessageBox.Show("OK..");
			}
			catch (Exception ex) {
				tr.Rollback();
				MessageBox.Show(ex.Message);
			}
			// Clearing the transaction afterwards lets idOf and later reads on these commands run
			// outside the finished transaction.
			cmdW.Transaction = null;
			cmdT.Transaction = null;
			return saved;
		}

		/// <summary>
		/// Fills the states of the chosen nationality, and the cities, places and taluks of the
		/// state shown, selecting the saved defaults (dfStateId, dfCityId, dfPlaceId, dfTalukId).
		/// </summary>
		private void cmbNationality_SelectedIndexChanged(object sender, EventArgs e) {
			// The handler returns at once until Load finishes, so filling the nationality list
			// during setup runs no queries.
			if (formLoaded) {
				try {
					// All four lists are cleared before refilling, so changing the nationality
					// never leaves entries from the previous country.
					cmbState.Items.Clear();
					cmbCity.Items.Clear();
					cmbPlace.Items.Clear();
					cmbTaluk.Items.Clear();
					string tempStr = "";
					SqlDataReader dr = null;

					cmdR.CommandText = "select_states_all_on_country";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbNationality.Text;
					dr = cmdR.ExecuteReader();
					while (dr.Read())
						cmbState.Items.Add(dr["fstate"].ToString());
					dr.Close();
					cmbState.Items.Add("-Select One-");

					cmdR.CommandText = "select_entryValue";
					cmdR.Parameters.Clear();
					// The saved state id is turned into a name. It is shown only if the name is in
					// this nationality's state list, otherwise "-Select One-" is shown.
					cmdR.Parameters.Add("@pFentry", SqlDbType.VarChar).Value = "dfStateId";
					tempStr = DbModule.getSingleFieldT("states", "fstate", "stateId=" + cmdR.ExecuteScalar().ToString());
					cmbState.Text = cmbState.Items.Contains(tempStr) ? tempStr : "-Select One-";
					cmbState.Tag = cmbState.Text;
					cmdR.Parameters[0].Value = "dfCityId";
					cmbCity.Tag = cmdR.ExecuteScalar().ToString();
					cmdR.Parameters[0].Value = "dfPlaceId";
					cmbPlace.Tag = cmdR.ExecuteScalar().ToString();
					cmdR.Parameters[0].Value = "dfTalukId";
					cmbTaluk.Tag = cmdR.ExecuteScalar().ToString();

					cmdR.CommandText = "select_cities_all_on_state";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState.Text;
					dr = cmdR.ExecuteReader();
					while (dr.Read())
						cmbCity.Items.Add(dr["city"].ToString());
					dr.Close();
					cmbCity.Items.Add("-Select One-");

					// The place and taluk procedures reuse the @pState parameter added for cities,
					// because the parameters are not cleared between these calls.
					cmdR.CommandText = "select_places_all_on_state";
					dr = cmdR.ExecuteReader();
					while (dr.Read())
						cmbPlace.Items.Add(dr["place"].ToString());
					dr.Close();
					cmbPlace.Items.Add("-Select One-");

					cmdR.CommandText = "select_taluks_all_on_state";
					dr = cmdR.ExecuteReader();
					while (dr.Read())
						cmbTaluk.Items.Add(dr["taluk"].ToString());
					dr.Close();
					cmbTaluk.Items.Add("-Select One-");

					// The saved city, place and taluk ids in the Tags become names, each shown
					// only if it belongs to the current state's list.
					tempStr = DbModule.getSingleFieldT("cities", "city", "cityId=" + cmbCity.Tag.ToString());
					cmbCity.Text = cmbCity.Items.Contains(tempStr) ? tempStr : "-Select One-";
					tempStr = DbModule.getSingleFieldT("places", "place", "placeId=" + cmbPlace.Tag.ToString());
					cmbPlace.Text = cmbPlace.Items.Contains(tempStr) ? tempStr : "-Select One-";
					tempStr = DbModule.getSingleFieldT("taluks", "taluk", "talukId=" + cmbTaluk.Tag.ToString());
					cmbTaluk.Text = cmbTaluk.Items.Contains(tempStr) ? tempStr : "-Select One-";
				}
				catch (Exception err) {
				}
			}
		}
	}
}
