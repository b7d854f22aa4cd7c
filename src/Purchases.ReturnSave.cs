/*
 * Saves a purchase return (debit note) from the rows of grid g1, in one click handler shared by
 * the add and edit buttons (sender decides which). It first drops leading blank rows, counts the
 * run of filled rows from the top, and checks each row's quantity, rate, stock, pack multiples and
 * batch. It then uses the read command cmdR to look up the supplier, check invoice references and
 * earlier returns, load account ids from registryTable and find the next journal serial. All
 * writes go through cmdW inside one transaction: stock reversal on edit, the source record, the
 * return master, one detail row per item, a quantity-exceed check, the entry-number counter and
 * the journal postings. A failed transaction is rolled back, and the save is attempted up to three
 * times.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
namespace School
{
	public partial class Purchases : Form
	{
		void btnRetAdd_Click(object sender, EventArgs e)
		{
			// The progress bar's maximum grows with the row count, so 10 rows give 200 + 10*5 =
			// 250.
			mainPgbar.Maximum = 200 + g1.RowCount * 5; mainPgbar.Visible = true; mainPgbar.Value = 25;
 			// srtId starts from the entry box's Tag and is replaced only when adding with a typed
 			// purchase invoice number; it is later sent as @pPurSrcId.
 			String srtId=txtEntryNo.Tag.ToString(), skw="NA"; Decimal dpAmount = 0; int i; 
			int tmpDp=0, SlNo=0;
			int rj=0, Sn=0;bool shift=false;
			float Sque1f=0;
			String spack="0", slNo="0", sGRN = "-";
			string SrtId2Typed = g2.Tag.ToString();
			
			string actExpFrmParty=txtExpFrmParty.Tag.ToString(),
			actExpToParty=txtExp2Party.Tag.ToString(), 
			sdt = CModule.dateTimeId(); String[] mPack=null; 
			string sqty="0",  sdgqty="0", sdgfre="0";
			DataGridViewRow ie; TextInfo myT = new CultureInfo("en-us",false).TextInfo;
			
			string rtSrcId = txtRetEntryNo.Tag.ToString();
			string supId = cmbSupplier.Tag.ToString();
			string actCash="1";
			
			string srtIdMast="0", smsg="NA";
			
			if(sdt.Equals("0"))
			{
				MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);return; 	
			}
			try{
				// Removes up to five leading rows whose code or item cell is empty, and stops at
				// the first row that has both. Any exception, such as running out of rows, is
				// swallowed, which ends this cleanup quietly.
				for(i=0; i<5; i++) 
				{
					ie = g1.Rows[i]; 
					
					if(!ie.Cells[ic].Value.ToString().Trim().Equals("")&& !ie.Cells[it].Value.ToString().Trim().Equals("")) break; 
					
					g1.Rows.Remove(ie); shift=true;
				}
				if(shift) 
				{
					// Renumbers the serial column for every row except the last, which is left
					// alone, and only when a row was removed.
					for (i=0; i<g1.RowCount-1; i++)
					{ 
						ie = g1.Rows[i]; ie.Cells[sl].Value = (i+1).ToString();
					}
				}
			}catch (Exception) {}
			// && binds tighter than ||, so this stops when Auto is unticked and the reference box
			// is empty, or when no supplier is selected, whatever Auto is set to.
			if(!chkAuto2.Checked&&txtRetEntryNo.Text.Equals("")||cmbSupplier.Text.Equals("-Select One-")) 
			{
				MessageBox.Show("Supplier Name/Return Reference No Missing...", "[Check * Compulsory Entries]", 
				MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
			}
			try
			{
				/*--TO CHECK RATE, QTY ARE ENTERED  lOOP 1 BEGIN
					--CHECK THE NEGATIVE STOCK
				*/
				for(; rj<g1.Rows.Count-1; rj++)
				{	
					ie = g1.Rows[rj]; 
					if(ie.Cells[ic].Value.ToString().Equals("")||ie.Cells[it].Value.ToString().Length<=2) break;
					Sn++;
				}
				for(rj=0; rj<Sn; rj++) //Sn is the No. of rows in the Return Cart
				{	
					ie = g1.Rows[rj];//row by row
					if(!ie.Cells[ic].Value.ToString().Equals(""))
					{
						sqty = ie.Cells[qy].Value.ToString().Equals("")? "0": ie.Cells[qy].Value.ToString();
						// Converts the entered quantity into units by multiplying by the pack size
						// in ruh, so 2 packs of 12 become 24.
						float sqDec = float.Parse(sqty) * float.Parse(ie.Cells[ruh].Value.ToString());  sqty = sqDec.ToString();//pack adjustment
						
						
						sdgqty = ie.Cells[rt].Value.ToString().Equals("")? "0": ie.Cells[rt].Value.ToString();
						
						// Stock is held as "packs/loose", so "5/3" with a pack of 12 gives 5*12 +
						// 3 = 63 units to compare with the return quantity.
						mPack = ie.Cells[skh].Value.ToString().Split('/');
						
						Sque1f = float.Parse(mPack[0]) * float.Parse(ie.Cells[ruh].Value.ToString()); //pack adjustment
						
						if(mPack.Length>1) Sque1f+=float.Parse(mPack[1]); 
						
						// When the form Tag contains "ptnr", only a non-zero quantity and enough
						// stock are required, and saleOnNoStock waives the stock test. Otherwise a
						// zero rate is also rejected.
						if(this.Tag.ToString().Contains("ptnr"))
						{
							if (float.Parse(sqty)!=0 &&(Sque1f>=float.Parse(sqty)||saleOnNoStock))
							{
							}
							else
							{
								smsg=" [Stock: "+ie.Cells[skh].Value.ToString()+" "+ie.Cells[ut].Value.ToString()+"]";
								MessageBox.Show("Invalid Quantity/Stock at S#: "+(rj+1).ToString()+smsg, 
								"[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
							}
						}
						else
						{
							if(float.Parse(sqty)==0 || float.Parse(sdgqty)==0 || (Sque1f<float.Parse(sqty) && saleOnNoStock==false))
							{
								smsg=" [Stock: "+ie.Cells[skh].Value.ToString()+" "+ie.Cells[ut].Value.ToString()+"]";
								MessageBox.Show("Invalid Quantity/Rate/Stock at S#: "+(rj+1).ToString()+smsg, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
							}
						}
						//Exceed Quantity Check
						if ( !ie.Cells[ruh].Value.ToString().Equals("1"))
						{
							float f =float.Parse(sqty);smsg=f.ToString();
							if(smsg.Contains("."))
							{ 
								smsg="For Pack "+ie.Cells[ruh].Value.ToString()+", Qty "+sqty+" is incorrect.. [ See Help for Valid Qty entry]";
								MessageBox.Show(smsg,"Invalid Quantity at S#"+(rj+1).ToString(),MessageBoxButtons.OK,MessageBoxIcon.Stop);return;  
							}
							// Free quantity is tested the same way, but only when its text already
							// contains a decimal point.
							if (ie.Cells[fr].Value.ToString().Contains("."))
							{
								sqty=ie.Cells[fr].Value.ToString().Equals("")? "0": ie.Cells[fr].Value.ToString();
								float f1 =float.Parse(sqty)*float.Parse(ie.Cells[ruh].Value.ToString());smsg=f1.ToString();
								if(smsg.Contains("."))
								{ 
									smsg="For Pack "+ie.Cells[ruh].Value.ToString()+", Free "+sqty+" is incorrect.. [ See Help for Valid Qty entry]";
									MessageBox.Show(smsg,"Invalid Free at S#"+(rj+1).ToString(),MessageBoxButtons.OK,MessageBoxIcon.Stop);return;  
								}
							}
						}
						// An empty batch cell becomes "NA". Items flagged "Y" in bhm then need
						// both a batch text and a batch id other than empty or "0".
						skw = ie.Cells[bh].Value.ToString().Equals("")?"NA":ie.Cells[bh].Value.ToString().Trim();
						if(ie.Cells[bhm].Value.ToString().Equals("Y")) 
						{
							if (skw.Equals("NA"))
							{
								MessageBox.Show("Batch# Compulsory for the Item at S#:"+(rj+1).ToString()); 
								return;
							}
						}
						if (ie.Cells[bhm].Value.Equals("Y"))
						{
							if (ie.Cells[bih].Value.Equals("")||ie.Cells[bih].Value.Equals("0"))
							{
								MessageBox.Show("Invalid Batch# at S#:"+(rj+1).ToString()); 
								return;
							}
						}
					}
				}//For loop Ends
			}catch (Exception ex) {MessageBox.Show(ex.Message, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Stop); mainPgbar.Visible = false; return;}//checking blankrows, qty, rate etc through TryEnds
			//.....LOOP 1 END
			
			try{
				// Sn of zero means the first row was already blank, so nothing is saved and the
				// main form's status strip shows the empty cart.
				if(Sn==0) 
				{
					////Process if No Item in the Return Cart
					smsg = "Items should be Listed serially [1,2,3..], No Blank Rows allowed/Items Discarded after Blank Rows";
					MessageBox.Show(smsg, "[No Item in the Return Cart!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					((MainForm)ParentForm).statusStrip.Items[4].Text = "[EMPTY Return Cart]";
					return;
				}
				else{
					
					// Resolves the supplier id from the account name, doubling single quotes for
					// the SQL text. A result of "0" is treated as not found, and the CASH account
					// must match id "1" both ways.
					supId = DbModule.getSingleFieldT("accounts", "accId", "account='"+cmbSupplier.Text.Replace("'", "''")+"'");
					if((cmbSupplier.Text.Equals("CASH")&&!supId.Equals("1"))||!cmbSupplier.Text.Equals("CASH")&&supId.Equals("1")||supId.Equals("0")) 
					{
						MessageBox.Show("Supplier Id not Correctctly Generated [Solution: Close this Page and Try Again]", "[Internal Error!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
					// In returns mode, each row's purchase invoice number must be present and the
					// stored procedure must answer "Y". Any other answer is shown as the error
					// text. @pAccount is 0 for estimates and 1 otherwise, the same value used for
					// the master later.
					if(Tag.ToString().ToLower().Contains("returns"))
					{
						cmdR.CommandText = "check_purReturn_matches_purchase";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pBillNo", SqlDbType.VarChar);//0
						cmdR.Parameters.Add("@pAccount",SqlDbType.TinyInt).Value = Tag.ToString().Contains("Estimate")?0:1; //for Purchase Return =1
						for (rj=0; rj<Sn; rj++)
						{
							ie = g1.Rows[rj];
							mainPgbar.Value = rj*2 + 100;
							if(ie.Cells[bnh].Value.ToString().Trim().Equals("")||ie.Cells[bnh].Value.ToString().Trim().Equals("NA"))
							{
								MessageBox.Show("Purchase Invoice No Missing at S#:"+(rj+1).ToString(), "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Stop); 
								return;
							}
							cmdR.Parameters[0].Value = ie.Cells[bnh].Value.ToString().Trim();
							smsg = cmdR.ExecuteScalar().ToString(); mainPgbar.Value = rj+1;
							if(!smsg.Equals("Y")) //if some invalid entires are found
							{
								MessageBox.Show(smsg+" at S# "+(rj+1).ToString(), "Invalid Invoice Reference No!", MessageBoxButtons.OK, MessageBoxIcon.Stop); 
								return;
							}
						}
					}
					
					// Only when adding with a typed purchase invoice number: it resolves that
					// invoice's source id and asks the database for earlier returns on it. An
					// answer other than "NA" needs two Yes answers before the save goes on.
					if(sender==btnRetAdd&&!txtEntryNo.Text.Trim().Equals(""))
					{
						srtId = DbModule.getSingleFieldT("purchaseMaster", "srcId", "entryNo='"+txtEntryNo.Text.Replace("'", "''")+"'");
						if (srtId.Equals("0"))
						{
							MessageBox.Show("Inv No: "+txtEntryNo.Text+" is Invalid", "Incorrect Data Entry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
							return;
						}
						cmdR.CommandText = "get_previous_purchase_return_details_on_purchase_Inv_No";
						cmdR.Parameters.Clear();cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
						smsg = cmdR.ExecuteScalar().ToString(); mainPgbar.Value = 125;
						if(!smsg.Equals("NA"))
						{
							Boolean b1=false;
							if(MessageBox.Show("Inv No: "+txtEntryNo.Text+" already returned vide Reference No "+smsg+", do you want to continue to Return?", 
								"Multiple Returns on Bill No "+txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
							{
								if (MessageBox.Show("Are you sure?", "Multiple Returns on Inv No "+txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
								{b1=true;}
							}
							if (b1==false){ return;}	
						}
					}

					// Account ids come from registryTable, where "0" means unset. The purchase
					// return account is always needed; the two expense accounts are needed only
					// when their amounts are above zero.
					SrtId2Typed = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='purReturnAccId'");
					actExpFrmParty = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='returnExpCollectedId'");
					actExpToParty = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='returnExpPaidId'");
					
					if(SrtId2Typed.Equals("0")) 
					{
						MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Purchase Return A/c", 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
					if(actExpFrmParty.Equals("0")&&float.Parse(txtExpFrmParty.Text)>0) 
					{
						MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Return Expenses Collected A/c", 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
					if(actExpToParty.Equals("0")&&float.Parse(txtExp2Party.Text)>0) 
					{
						MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Return Expenses Paid A/c", 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
					//Max Sl No on tranDt BEGINS
					cmdR.CommandText="max_slNo_on_tranDate";cmdR.Parameters.Clear();
					// Takes the highest serial on the purchase date plus one. Each journal posting
					// then adds one more before use, so a maximum of 7 gives postings numbered 9,
					// 10 and so on. SlNo is not reset between retries, so a retry carries on from
					// where the last attempt stopped.
					cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpPurDate.Value.ToLongDateString();
					SlNo = int.Parse(cmdR.ExecuteScalar().ToString())+1;
					mainPgbar.Value = 150;
				}
			}catch (Exception ex){MessageBox.Show(ex.Message, "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Stop); mainPgbar.Visible = false; return;}
			
			// askB4SavingIm turns on a last Yes/No prompt before any writes.
			if(askB4SavingIm && MessageBox.Show("Continue with Saving?", "[Purchase Returns]", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.No) return;
			
			// tmpDp counts attempts from 1 to 3, and okk ends the loop once a transaction commits.
			tmpDp=1; bool okk = false;
			while (tmpDp<=3 && okk == false)
			{
				// The auto reference number is fetched inside the loop, so each retry gets a fresh
				// one from the location's debitNoteNo sequence.
				if(sender==btnRetAdd && chkAuto2.Checked) 
				{
					//Generate Ref No
					txtRetEntryNo.Text = DbModule.getEntryNo("debitNoteNo", DbModule.loginLocationId); mainPgbar.Value = 175;
					if(txtRetEntryNo.Text.Equals(""))
					{
						MessageBox.Show("Return Reference No not generated.. [Solution: Type a Reference No, then Remove Tick against Auto]", "Auto Generation Error!", 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
				}
				// Only cmdW is given the transaction, so every write below commits or rolls back
				// together, while the cmdR reads above ran outside it.
				var trans = DbModule.con.BeginTransaction();
				cmdW.Transaction = trans;
				mainPgbar.Value = 175;
				try 
				{
					// An edit first reverses the stock effect of the existing return identified by
					// rtSrcId, inside the same transaction, before the rows are written again.
					if(sender==btnRetEdit)
					{
						cmdW.CommandText="update_stock_on_purReturn_remove";cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = rtSrcId;
						cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
						cmdW.ExecuteNonQuery(); mainPgbar.Value = 25;
					}
					//0. Add/Edit SOURCE (Debit Note)
					cmdW.CommandText="add_edit_sources";
					cmdW.Parameters.Clear();
					cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = rtSrcId;
					cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "P/Returns, D/N#:"+txtRetEntryNo.Text.Trim();
					cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = myT.ToTitleCase(cmbSupplier.Text);
					cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Value.ToLongDateString();
					cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
					rtSrcId = cmdW.ExecuteScalar().ToString(); mainPgbar.Value = 100;
					//1.Add/Edit purreturnMaster
					
					cmdW.CommandText="add_edit_purReturnMaster"; cmdW.Parameters.Clear();
					cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = rtSrcId;
					cmdW.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value = txtRetEntryNo.Text.Trim();
					// The total is the g2 column header text for am plus tax and txtAst. The same
					// sum is posted to the supplier in the journal below.
					cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = decimal.Parse(g2.Columns[am].HeaderText)+decimal.Parse(txtTaxRs.Text)+decimal.Parse(txtAst.Text);
					cmdW.Parameters.Add("@pReturnDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Value.ToLongDateString();
					cmdW.Parameters.Add("@pAccId",SqlDbType.SmallInt).Value = supId;
					cmdW.Parameters.Add("@pUsarId",SqlDbType.SmallInt).Value = DbModule.loginUserId;
					cmdW.Parameters.Add("@pInterState", SqlDbType.Char,1).Value = chkInterState.Checked?"Y":"N";
					// Empty amount boxes are sent as "0" so the float parameters do not get empty
					// text.
					cmdW.Parameters.Add("@pExpenses", SqlDbType.Float).Value = txtExp2Party.Text.Equals("")? "0":txtExp2Party.Text;
					cmdW.Parameters.Add("@pReceived", SqlDbType.Float).Value = txtPaid.Text.Equals("")? "0":txtPaid.Text;
					cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
					cmdW.Parameters.Add("@pPurSrcId", SqlDbType.Int).Value = srtId;
					cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
					cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = sdt;
					cmdW.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;
					cmdW.Parameters.Add("@pReturnedByEmpNo",SqlDbType.VarChar).Value=cmbEmpNo.Text;
					cmdW.Parameters.Add("@pExpenses2", SqlDbType.Float).Value = txtExp2LocaL.Text.Equals("")?"0":txtExp2LocaL.Text;
					cmdW.Parameters.Add("@pExpFromParty", SqlDbType.Float).Value = txtExpFrmParty.Text.Equals("")?"0":txtExpFrmParty.Text;
					cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = Tag.ToString().Contains("Estimate")?0:1; 
					cmdW.Parameters.Add("@pTaxesAsSum", SqlDbType.Float).Value = txtTaxRs.Text.Equals("")? "0":txtTaxRs.Text;
					// "Y" tells the procedure this is a new return and "N" that it is an edit.
					cmdW.Parameters.Add("@pAdd", SqlDbType.Char,1).Value = sender==btnRetAdd?"Y":"N";
					cmdW.ExecuteNonQuery();
					mainPgbar.Value = 150;
					
					//2. Add/Edit Sub with Items & Batch
					
					i=0;
					// Parameters are added once and reused for every row by index. Index 8, the
					// location, is set here and never changes.
					cmdW.CommandText = "add_purReturnSub_edit_itemsBatchStock_edit_itemstock";
					cmdW.Parameters.Clear();
					cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = rtSrcId;
					cmdW.Parameters.Add("@pItemId", SqlDbType.Int);	//1
					cmdW.Parameters.Add("@pIgId", SqlDbType.Int);		//2
					cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);	//3
					cmdW.Parameters.Add("@pRate", SqlDbType.Float);		//4
					cmdW.Parameters.Add("@pDiscountRs", SqlDbType.Float);	//5
					cmdW.Parameters.Add("@pGift", SqlDbType.Float);		//6
					cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt);	//7
					cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
					cmdW.Parameters.Add("@pDamage", SqlDbType.Float);	//9
					cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);			//10
					cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float);			//11 Tax Rs
					cmdW.Parameters.Add("@pBillNo", SqlDbType.VarChar);			//12
					cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float);			//13 Tax Rate
					for (rj=0; rj<Sn; rj++)
					{
						ie = g1.Rows[rj];
						i++;
						spack = ie.Cells[ruh].Value.ToString();
						slNo = "NA";
						if(this.Tag.ToString().ToLower().Contains("returns"))
						{
							slNo = ie.Cells[bnh].Value.ToString().Equals("")?"NA":ie.Cells[bnh].Value.ToString().Trim();
						}
						
						sdgfre = ie.Cells[fr].Value.ToString().Equals("")? "0": ie.Cells[fr].Value.ToString();
						
						// The quantity sent is packs times the pack size, the same conversion used
						// in the checks above.
						sGRN = (float.Parse(ie.Cells[qy].Value.ToString()) * float.Parse(spack)).ToString();
						//This mplns PACK Value * Qty
						
						srtIdMast = (float.Parse(srtIdMast) * float.Parse(spack)).ToString().ToString();
						
						//Adjusting Free for Pack Value
						if(sdgfre.Contains("/")){
							// Free given as "packs/loose" is converted to units, so "2/3" with a
							// pack of 12 gives 2*12 + 3 = 27. Missing halves count as 0, and
							// int.Parse rejects decimals in either half.
							mPack = sdgfre.Split('/'); mPack[0] = mPack[0].Equals("")?"0":mPack[0];mPack[1] = mPack[1].Equals("")?"0":mPack[1];
							sdgfre = ((int.Parse(mPack[0])*float.Parse(spack))+int.Parse(mPack[1])).ToString();
						}
						else
						{
							sdgfre = (float.Parse(sdgfre) * float.Parse(spack)).ToString();
						}
						
						cmdW.Parameters[1].Value = ie.Cells[ith].Value.ToString();
						cmdW.Parameters[2].Value = ie.Cells[igh].Value.ToString();
						cmdW.Parameters[3].Value = sGRN; //Return Qty (Quantity adjusted with packs entered)
						cmdW.Parameters[4].Value = ie.Cells[rt].Value.ToString().Equals("")? "0": ie.Cells[rt].Value.ToString();  //Rate
						cmdW.Parameters[5].Value = ie.Cells[dc].Value.ToString().Equals("")? "0": ie.Cells[dc].Value.ToString(); //Discount Rs
						cmdW.Parameters[6].Value = sdgfre; //free Qty (Free considered packs Entered)
						cmdW.Parameters[7].Value = (rj+1).ToString(); //Sl No
						cmdW.Parameters[9].Value = srtIdMast; //Damage
						cmdW.Parameters[10].Value = ie.Cells[bih].Value.ToString().Equals("")? "0": ie.Cells[bih].Value.ToString(); //BatchID
						cmdW.Parameters[11].Value = ie.Cells[tx].Value.ToString().Equals("")? "0": ie.Cells[tx].Value.ToString(); //Tax Rs
						cmdW.Parameters[12].Value = slNo; //Bill No
						cmdW.Parameters[13].Value = ie.Cells[txh].Value.ToString().Equals("")? "0": ie.Cells[txh].Value.ToString(); //Tax Rate
						cmdW.ExecuteNonQuery();
						mainPgbar.Value = 100+ rj * 5;
					}

					// In returns mode, once the detail rows are written, each row is checked
					// against its invoice and supplier. Any answer other than "N" rolls back and
					// leaves the method, with no retry.
					if(this.Tag.ToString().ToLower().Contains("returns"))//For purchases returns, check for the following
					{
						//Check Purchase Returns Dates, Actual Stock Avail
						cmdW.CommandText = "check_purchaseReturn_exceeds_qty";cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pItemId", SqlDbType.Int);		//0
						cmdW.Parameters.Add("@pIgId", SqlDbType.Int);		//1
						cmdW.Parameters.Add("@pBillNo", SqlDbType.VarChar);			//2
						cmdW.Parameters.Add("@pAccId",SqlDbType.Int).Value = supId;
						for (rj=0; rj<Sn; rj++) //Sn is NumberofRows in Return Cart
						{
							ie = g1.Rows[rj];
							slNo = ie.Cells[bnh].Value.ToString().Trim();
							cmdW.Parameters[0].Value = ie.Cells[ith].Value.ToString();
							cmdW.Parameters[1].Value = ie.Cells[igh].Value.ToString();
							cmdW.Parameters[2].Value = slNo; 
							cmdW.ExecuteNonQuery();
							mainPgbar.Value = rj + 1; 
							smsg = cmdW.ExecuteScalar().ToString();
							if(!smsg.Equals("N"))
							{
								MessageBox.Show(smsg+" at S# "+(rj+1).ToString(), "[Invalid Purchase Invoice/Supplier/Return Quantity!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
								trans.Rollback();
								return; //exit
							}
						}
					}
					
					//2.5 Update Entry No for Location Wise
					if(sender==btnRetAdd && chkAuto2.Checked)
					{
						cmdW.CommandText = "update_entryNo_on_locationId"; cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "debitNoteNo";
						cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtRetEntryNo.Text.Trim();
						cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
						cmdW.ExecuteNonQuery(); mainPgbar.Value = 25;
					}
					//3. Post the return to the appropriate debit,credit accounts
					cmdW.CommandText="add_edit_journal";
				
					
					cmdW.Parameters.Clear();
					cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;//0
					cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int); //1 Supplier's A/c name
					cmdW.Parameters.Add("@pCreditAccId",SqlDbType.Int);
					cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = rtSrcId;
					cmdW.Parameters.Add("@pAmount", SqlDbType.Float);//4 Amount
					cmdW.Parameters.Add("@pSlNo", SqlDbType.Int); //5
					cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
					cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
					cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
					cmdW.Parameters.Add("@pLmyDateId",SqlDbType.Int).Value = sdt;
					cmdW.Parameters.Add("@pFirmId",SqlDbType.SmallInt).Value = ctId;
					
					dpAmount = decimal.Parse(g2.Columns[am].HeaderText)+decimal.Parse(txtTaxRs.Text)+decimal.Parse(txtAst.Text);
					//Debit to Supplier the Total Bill Amount
					cmdW.Parameters[1].Value = supId; //Goes to Supplier's A/c name
					cmdW.Parameters[2].Value = SrtId2Typed;  //Goes to  Purchase Return A/c
					SlNo = SlNo + 1;
					
					cmdW.Parameters[4].Value = dpAmount;
					cmdW.Parameters[5].Value = SlNo;
					cmdW.Parameters[8].Value = supId;
					cmdW.ExecuteNonQuery(); mainPgbar.Value = 75;
					
					//Paid By Us to collect the expenses
					if(float.Parse(txtExp2Party.Text)>0)
					{
						cmdW.Parameters[1].Value = actExpToParty;  
						cmdW.Parameters[2].Value = supId;//Goes to Supplier's A/c name
						SlNo = SlNo + 1;
						
						cmdW.Parameters[4].Value = txtExp2Party.Text;
						cmdW.Parameters[5].Value = SlNo;
						cmdW.Parameters[8].Value = supId;
						cmdW.ExecuteNonQuery(); mainPgbar.Value = 100;
					}
					//Charges we collect back from the party..
					if(float.Parse(txtExpFrmParty.Text)>0)
					{
						cmdW.Parameters[1].Value = supId;  
						cmdW.Parameters[2].Value = actExpFrmParty;//Goes to Return Expenses Collected A/c
						SlNo = SlNo + 1;
						
						cmdW.Parameters[4].Value = txtExpFrmParty.Text;
						cmdW.Parameters[5].Value = SlNo;
						cmdW.Parameters[8].Value = supId;
						cmdW.ExecuteNonQuery(); mainPgbar.Value = 175;
					}
					
					// Cash received is posted only for suppliers other than the cash account (id
					// "1"), debiting cash and crediting the supplier.
					if(!supId.Equals("1")&&float.Parse(txtPaid.Text)>0)
					{
						//Cash received from the supplier
						cmdW.Parameters[1].Value = actCash;//Goes to Cash 
						cmdW.Parameters[2].Value = supId;//Goes to Supplier's A/c name
						SlNo = SlNo + 1;
						
						cmdW.Parameters[4].Value = txtPaid.Text;
						cmdW.Parameters[5].Value = SlNo;
						cmdW.Parameters[8].Value = supId;
						cmdW.ExecuteNonQuery(); mainPgbar.Value = 195;
					}
					{
						// Add and Remove are disabled after the writes, so the same cart cannot be
						// saved a second time.
						btnRetAdd.Enabled = false; btnRetRemove.Enabled = false;
					}
					okk = true;
					txtIc.Focus();
				}
				catch (Exception t)
				{
					okk = false;
					if(t.ToString().Contains("duplicate_Ref No"))
					{	
						smsg="Duplicate Reference No: "+txtEntryNo.Text+"\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
						if(MessageBox.Show(smsg+"\nContinue to Save?", "Duplicate Bill No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.No) 
						{tmpDp=3;}
					}
					else if(t.ToString().ToUpper().Contains("PRIMARY"))
					{
						smsg="Duplicate LinkId: Refer to Backup->Backup-LinkId Error Tab->Follow the Instructions given in the Page...";
						if(MessageBox.Show("Fatal Internal Error\n"+smsg, "[LinkId Error!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.No) {tmpDp=3;}
					}
					else
					{
						// A line number pulled from the exception text is added to the message
						// when there is one ("NA" means none).
						smsg = CModule.getLineNoFromErrMsg(t.ToString());
						if(!smsg.Equals("NA")){
							MessageBox.Show(t.Message.ToString()+" at Line#:"+smsg+"", "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
						else{
							MessageBox.Show(t.Message.ToString(), "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
					}
				}
				// Commits only when every step succeeded. Otherwise the transaction is rolled back
				// and the attempt count goes up.
				if(okk)
				{
					trans.Commit();
					
					smsg="[To Print Debit Note] 1.Type this No under [Return Ref No]  2.Click Search  3.Click Print Button";
					if(sender==btnRetAdd) {MessageBox.Show("OK, Note Down Reference No: "+txtRetEntryNo.Text+"\n"+smsg, "[PURCHASES RETURNS]", MessageBoxButtons.OK, MessageBoxIcon.Information);}
					else{MessageBox.Show("OK.."+smsg, "[PURCHASES RETURNS]", MessageBoxButtons.OK, MessageBoxIcon.Information);}
				}
				else 
				{
					trans.Rollback(); tmpDp+=1;
				}
				// The progress bar is hidden after every attempt, whether it passed or failed.
				mainPgbar.Visible = false;
			}
		}
		
	}

}
