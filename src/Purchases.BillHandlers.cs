/*
 * Event handlers for a purchase and purchase-return entry form. They reset the form, delete a
 * saved purchase or return inside a database transaction, load a saved return into the grid g1,
 * and check and copy each item-editor text box into the current grid row. Reads go through cmdR
 * and writes through cmdW, which is bound to a transaction on DbModule.con; money values are
 * formatted with fmtStr throughout. The return search records how many rows it loaded in
 * gOldItemsCount, and the return delete uses that count to remove detail lines. Handlers that
 * change an amount call findTotals to refresh the bill totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace School
{
	public partial class Purchases : System.Windows.Forms.Form
	{
		/// <summary>
		/// Resets header fields, item editor boxes, totals and grid cells for a fresh entry.
		/// clearEntryNo also empties both entry-number boxes and sets their Tags back to "0".
		/// newDnNo fetches a new debit-note number, but only in returns mode. Any exception is
		/// swallowed, so a failure part-way leaves the remaining controls unchanged.
		/// </summary>
		private void clearControls(bool newDnNo, bool clearEntryNo)
		{
			try{
				// A form Tag containing "ptnr" keeps the current supplier and supplier-type
				// selections.
				if(this.Tag.ToString().Contains("ptnr")==false){
					cmbSupplier.Text = "-Select One-";
					cmbCustomerType.Text = "-Select One-";
				}
				btnRetAdd.Enabled = true;
				cmbEmpNo.Text = "-Select One-";

				tabPage3.Text = "Material List";
				if(clearEntryNo==true){
					txtEntryNo.Text = "";
					txtRetEntryNo.Text = "";
					txtEntryNo.Tag = "0";
					txtRetEntryNo.Tag = "0";
				}
				txtIc.Text = "";
				txtQy.Text = "0";
				txtRt.Text = "0.00";
				txtBh.Text = "";
				txtDc.Text = "0.00";
				txtAm.Text = "0.00";
				
				txtIt.Text = "";
				tabPage2.Text = "";

				
				txtTx.Text = "0.00";
				txtMfg.Text = "";
				txtEy.Text = "00/00";
				txtRt.Text = "0.00";
				txtMrp.Text = "0.00";
				txtDr.Text = "0.00";

				txtFr.Text = "0.00";

				txtMic.Text = "";
				
				
				lblGrandTotal.Text = string.Format(fmtStr,0);
				txtLessRs.Text = string.Format(fmtStr,0);
                txtExp2Party.Text = string.Format(fmtStr, 0);
				txtPaid.Text = string.Format(fmtStr,0);
				txtTaxRs.Text = string.Format(fmtStr, 0);
                txtAst.Text = string.Format(fmtStr, 0);
				// Stops at RowCount-1 and starts at column 1, so the last grid row and column 0
				// keep their contents; every other cell becomes an empty string.
				for(int r=0;r<g1.RowCount-1;r++){
					DataGridViewRow row = g1.Rows[r];
					for(int c=1;c<g1.ColumnCount;c++)
					{
						row.Cells[c].Value ="";
					}
				}
                // Row 0 always gets serial "1", matching txtSl, so the next entry begins at the
                // first line.
                g1.Rows[0].Cells[sl].Value = "1";
				txtSl.Text = "1";
				
				// returnz selects which entry-number box is re-enabled and which remembered old
				// number is forgotten.
				if(!returnz){
					txtEntryNo.Enabled = true;
					oldEntryNo = "";
				}
				else{
					txtRetEntryNo.Enabled = true;
					oldReturnEntryNo = "";
					if(newDnNo){
						txtRetEntryNo.Text = DbModule.getEntryNo("debitNoteNo",DbModule.loginLocationId);
					}
				}
				((MainForm)this.ParentForm).statusStrip.Items[4].Text = "";
			}
			catch(Exception ex)	{
				
			}
		}

		/// <summary>
		/// Deletes a purchase in two confirmed steps. It first looks up the record's srcId by entry
		/// number and ctId, then runs the stock reversal and the master removal in one transaction.
		/// The progress bar runs on a 0–200 scale.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			mainPgbar.Maximum = 200;
			mainPgbar.Visible = true;
			mainPgbar.Value = 25;

			int srcId = 0;
			SqlDataReader dr=null;
			SqlTransaction mytrans;
			// An empty entry number skips everything except hiding the progress bar.
			if(!txtEntryNo.Text.Equals(""))
			{
				if(MessageBox.Show("Delete Purchase Details?",txtEntryNo.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if(MessageBox.Show("Are you sure?",txtEntryNo.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					{
						try
						{
							cmdR.CommandText = "select_purchaseMasterDetails_on_entryNo";
							cmdR.Parameters.Clear();
							cmdR.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
							cmdR.Parameters.Add("@pCtId",SqlDbType.SmallInt).Value = ctId;

							dr = cmdR.ExecuteReader();

							if(dr.Read()==true)
							{
								// If the lookup fails or finds no row, srcId stays 0 and the
								// delete below is skipped without any message.
								srcId = int.Parse(dr["srcId"].ToString());
							}
						}
						catch(Exception ex){}
						finally{if(dr!=null) dr.Close();}

						if(srcId>0)
						{
							// Both writes share this transaction. A failure in either one rolls
							// back the stock change too, so stock and purchase records stay
							// consistent.
							mytrans = DbModule.con.BeginTransaction();
							cmdW.Transaction = mytrans;

							try
							{
								// Stock is adjusted before the master row is removed, while the
								// row identified by srcId still exists.
								cmdW.CommandText = "update_stock_on_purchase_remove";
								cmdW.Parameters.Clear();
								cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value = srcId;
								cmdW.Parameters.Add("@pLocationId",SqlDbType.Int).Value = DbModule.loginLocationId;

								cmdW.ExecuteNonQuery();

								mainPgbar.Value = 80;

								cmdW.CommandText = "remove_purchaseMaster_on_srcId";
								cmdW.Parameters.Clear();
								cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value = srcId;
								cmdW.Parameters.Add("@pLocationId",SqlDbType.Int).Value = DbModule.loginLocationId;

								cmdW.ExecuteNonQuery();

								mytrans.Commit();
								MessageBox.Show("Purchase Invoice:" + txtEntryNo.Text.Trim() + " Deleted");

								// Entry numbers are cleared, and no new debit-note number is
								// fetched after a purchase delete.
								clearControls(false,true);
							}
							catch(Exception ex)
							{
								MessageBox.Show(ex.Message.ToString());
								mytrans.Rollback();
							}
						}
					}
				}
			}
			mainPgbar.Visible = false;
		}

		/// <summary>
		/// Opens the supplier dialog modally, then appends the names returned by select_tempMasters
		/// for the logged-in user to cmbSupplier. The list is not cleared first, so existing
		/// entries remain.
		/// </summary>
		private void btnNewSupplier_Click(object sender, System.EventArgs e)
		{
			SqlDataReader dr=null;
			string cmb="";
			try
			{
				Suppliers s = new Suppliers();
				s.ShowDialog();

				cmdR.CommandText = "select_tempMasters";
				cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;

				dr = cmdR.ExecuteReader();

				while(dr.Read()==true)
				{
					cmb = dr["fdata"].ToString();
					cmbSupplier.Items.Add(cmb);
				}

				dr.Close();
			}
			catch(Exception ex)
			{
				
			}
		}

		/// <summary>
		/// Opens the item manager modally with Tag "inventory"; exceptions are discarded.
		/// </summary>
		private void btnNewItem_Click(object sender, System.EventArgs e)
		{
			try
			{
                ItemsManagement a = new ItemsManagement();
                a.Tag = "inventory";
                a.ShowDialog();
			}
			catch(Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Loads a saved purchase return by its return number: header fields first, then one grid
		/// row per detail record, then totals. formLoaded is false during the load and is set back
		/// to true on every exit path.
		/// </summary>
		private void btnReturnSearch_Click(object sender, System.EventArgs e)
		{
			mainPgbar.Maximum = 200;
			mainPgbar.Visible = true;
			mainPgbar.Value = 25;
			int srcId=0,rowNo=0;
			SqlDataReader dr=null;
			int rbCtr = 0;
			string[] split=null;
			string gi="0",bm="0";
			string outString = "";
			string ry = "";

			if(!txtRetEntryNo.Text.Trim().Equals(""))
			{
				try
				{
					// Both flags are false: entry numbers stay as typed and no new debit-note
					// number is fetched, so the number being searched is kept.
					clearControls(false,false);
					formLoaded = false;

					cmdR.CommandText = "select_purchaseReturnMasterDetails_on_entryNo";
					cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtRetEntryNo.Text.Trim();
					dr = cmdR.ExecuteReader();
					
					mainPgbar.Value = 75;
					if(dr.Read()==true)
					{
						srcId = int.Parse(dr["srcId"].ToString());
						txtRetEntryNo.Tag = srcId;

						txtExp2Party.Text = string.Format(fmtStr,float.Parse(dr["expenses"].ToString()));
						txtExp2LocaL.Text = string.Format(fmtStr,float.Parse(dr["expenses2"].ToString()));
						txtExpFrmParty.Text = string.Format(fmtStr,float.Parse(dr["expFromParty"].ToString()));
						txtPaid.Text = string.Format(fmtStr,float.Parse(dr["received"].ToString()));
						dtpReturnDate.Text = dr["returnDate"].ToString();
                        chkInterState.Checked = dr["interState"].ToString() == "Y" ? true : false;
						cmbSupplier.Text = dr["customer"].ToString();
						txtAst.Text = string.Format(fmtStr,float.Parse(dr["ast"].ToString()));
						cmbEmpNo.Text = dr["employeeNo"] != DBNull.Value ? dr["employeeNo"].ToString() : "-Select One-";
						// account is kept as a string flag ("1" or "0") and compared against the
						// form mode below.
						bm = dr["account"].ToString();
						txtTaxRs.Text = string.Format(fmtStr, float.Parse(dr["taxesAsSum"].ToString()));
					}
					dr.Close();
					if(srcId>0)
					{
						// A form whose Tag contains "Estimate" must not edit a return with account
						// "1", and a normal form must not edit one with account "0". Either
						// mismatch shows a warning and disables Add, but the rows are still loaded
						// for viewing.
						if(this.Tag.ToString().Contains("Estimate") && bm.Equals("1")){
							outString = "Ref# " + txtEntryNo.Text + " is a Normal Purchase Returns Bill, Cannot be Modified here, Refer to Store --> Purchases Returns";
						}
						else if(!this.Tag.ToString().Contains("Estimate") && bm.Equals("0")){
							outString = "Ref# " + txtEntryNo.Text + " is Purchase Returns in Estimate, Cannot be Modified here, Refer to Estimates --> Purchases Returns";
						}
						if(outString.Equals("") == false){
							MessageBox.Show(outString,"[Purchases Vs Estimates]",MessageBoxButtons.OK,MessageBoxIcon.Stop);
							btnRetAdd.Enabled = false;
						}
						
						changes = true;
						cmdR.CommandText = "select_purReturnSubDetails_on_SrcId_locationId";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pSrcId",SqlDbType.Int).Value = srcId;
						cmdR.Parameters.Add("@pLocationId",SqlDbType.Int).Value = DbModule.loginLocationId;
						// Tells the procedure how many decimals to use: 2 when fmtStr is
						// "{0:0.00}", otherwise 3.
						cmdR.Parameters.Add("@pDc",SqlDbType.TinyInt).Value = fmtStr=="{0:0.00}"?2:3;

						dr = cmdR.ExecuteReader();
						// Starts at -1 because it is incremented before use, so the first record
						// fills grid row 0. If more records arrive than g1 has rows, indexing
						// throws and the catch closes the reader, leaving a partial grid.
						rowNo=-1;

						mainPgbar.Value = 125;
						while(dr.Read()==true)
						{
							rowNo++;
							DataGridViewRow row = g1.Rows[rowNo];
							rbCtr++;
							// Builds a unit suffix from ruRatio: a ratio of 12 turns unit "Box"
							// into "Box/12", and a ratio of 1 adds nothing.
							ry = int.Parse(dr["ruRatio"].ToString())!=1?"/" + dr["ruRatio"].ToString():"";
							// Ordinal columns 0, 1, 2, 5, 6, 7 and 8 depend on the procedure's
							// column order; the other columns are read by name.
							row.Cells[sl].Value = dr[0].ToString();
							row.Cells[cy].Value = dr[1].ToString();
							
							row.Cells[ic].Value = dr[2].ToString();
							// ich and bhp keep copies of the loaded code and trimmed batch,
							// alongside the editable cells.
							row.Cells[ich].Value = row.Cells[ic].Value.ToString();

							row.Cells[qy].Value = dr["Quantity"].ToString();
							
							row.Cells[rt].Value = dr["Rate"].ToString();
							row.Cells[bh].Value = dr[5].ToString();
							row.Cells[bhp].Value = row.Cells[bh].Value.ToString().Trim();
							row.Cells[ey].Value = dr[6].ToString();
							row.Cells[dc].Value = dr[7].ToString();
							row.Cells[tx].Value = dr[8].ToString();
							row.Cells[am].Value = dr["Amount"].ToString();

							row.Cells[mp].Value = dr["mrp"].ToString();
							row.Cells[ruh].Value = dr["ruRatio"].ToString();

							gi = dr["Gift"].ToString();
							row.Cells[it].Value = dr["Product"].ToString();
							row.Cells[ut].Value = dr["Unit"].ToString() + ry;
							row.Cells[skh].Value = dr["Stock"].ToString();

							row.Cells[igh].Value = dr["igId"].ToString();
							row.Cells[ith].Value = dr["itemId"].ToString();
							row.Cells[mf].Value = dr["makerCode"].ToString();
							row.Cells[mfh].Value = dr["makerId"].ToString();
							row.Cells[bih].Value = dr["batchId"].ToString();
							row.Cells[mc].Value = dr["catelogCode"].ToString();
							row.Cells[bhm].Value = dr["bhMust"].ToString();
							row.Cells[txh].Value = dr["taxrate"].ToString();
							row.Cells[bnh].Value = dr["billNo"].ToString();
							
							// For items with a sub-unit ratio, a decimal gift quantity is split
							// into whole units and sub-units. For example, "2.5" with ratio 10
							// becomes "2/5" (0.5×10 = 5). An empty side becomes "0", so ".5" gives
							// "0/5".
							if(row.Cells[ruh].Value.ToString()!="1" && gi.Contains(".")){
								split = gi.Split('.');
								split[0] = split[0].Equals("")?"0":split[0];
								split[1] = split[1].Equals("")?"0":split[1];
								split[1] = (float.Parse("0." + split[1]) * float.Parse(row.Cells[ruh].Value.ToString())).ToString();
								gi = split[0] + "/" + split[1];
							}

							row.Cells[fr].Value = gi;
						}
						dr.Close();
						// Saves the loaded row count; the return delete uses it to remove detail
						// lines by serial 1..count.
						gOldItemsCount = rbCtr;

						mainPgbar.Value = 100;
						// Edit and Remove are enabled only when no mode-mismatch warning was
						// shown.
						if(outString.Equals(""))
						{
							btnRetAdd.Enabled = false;
							btnRetEdit.Enabled = true;
							btnRetRemove.Enabled = true;
						}
						rowNo=0;
						// A stored batch of "NA" is displayed as a blank batch with a blank
						// expiry.
						for(;rowNo<gOldItemsCount;rowNo++){
							DataGridViewRow row = g1.Rows[rowNo];
							if(row.Cells[bh].Value.ToString()=="NA"){
								row.Cells[bh].Value = "";
								row.Cells[ey].Value = "";
							}
						}
					}
					else
					{
						// No matching return: warns, restores formLoaded and leaves early, without
						// recomputing totals.
						MessageBox.Show("Type a Valid Return/Ref No & Try again..","[Invalid Reference No]",MessageBoxButtons.OK,MessageBoxIcon.Stop);
						formLoaded = true;
						mainPgbar.Visible = false;
						return;
					}	
				}
				catch(Exception ex)
				{
					
					if(dr!=null && !dr.IsClosed) dr.Close();
				}
				// Runs after both a successful load and a caught failure, so the totals reflect
				// whatever reached the grid.
				findTotals(true, true);
				mainPgbar.Visible = false;
			}
			formLoaded = true;
			mainPgbar.Visible = false;
		}

		private void txtPaid_Leave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Deletes a purchase return in two confirmed steps. It looks up srcId, then, in one
		/// transaction, deletes detail lines one serial at a time and removes the master row.
		/// </summary>
		private void btnDeleteRet_Click(object sender, System.EventArgs e)
		{
			mainPgbar.Maximum = 200;
			mainPgbar.Visible = true;
			mainPgbar.Value = 25;
			// i counts detail serial numbers from 1 upward.
			int srcId=0,i=0;
			SqlDataReader dr=null;
			SqlTransaction mytrans;
			if(!txtRetEntryNo.Text.Equals(""))
			{
				if(MessageBox.Show("Delete Purchase Return Details?",txtEntryNo.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if(MessageBox.Show("Are you sure?",txtEntryNo.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					{
						try
						{
							cmdR.CommandText = "select_purReturnMasterDetails_on_entryNo";
							cmdR.Parameters.Clear();
							cmdR.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value = txtRetEntryNo.Text;
							cmdR.Parameters.Add("@pCtId",SqlDbType.SmallInt).Value = ctId;

							dr = cmdR.ExecuteReader();

							if(dr.Read()==true)
							{
								srcId = int.Parse(dr["srcId"].ToString());
							}
						}
						catch(Exception ex){}
						finally{if(dr!=null) dr.Close();}

						if(srcId > 0)
						{
							mytrans = DbModule.con.BeginTransaction();
							cmdW.Transaction = mytrans;

							try{
								cmdW.CommandText = "delete_purReturnDetails_on_delete";
								cmdW.Parameters.Clear();
								cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value = srcId;
								// The serial parameter is added without a value; the loop below
								// sets it before each call.
								cmdW.Parameters.Add("@pSlNo",SqlDbType.Int);

								i=1;

								// Deletes serials 1..gOldItemsCount, the count from the last
								// return search. With a count of 0, only the master removal runs.
								while(i<=gOldItemsCount){
									
									cmdW.Parameters[1].Value = i;
									cmdW.ExecuteNonQuery();
									i++;
								}

								cmdW.CommandText = "remove_purReturnMaster_on_srcId";
								cmdW.Parameters.Clear();
								cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value = srcId;
								cmdW.Parameters.Add("@pLocationId",SqlDbType.Int).Value = DbModule.loginLocationId;

								cmdW.ExecuteNonQuery();
								
								mainPgbar.Value = 90;
								mytrans.Commit();
								MessageBox.Show("Pur.Return Invoice:" + txtEntryNo.Text.Trim() + " Deleted");
								// Passing true for newDnNo fetches a fresh debit-note number,
								// since the form is in returns mode here.
								clearControls(true,true);
							}
							catch(Exception ex)
							{
								MessageBox.Show(ex.Message.ToString());
								mytrans.Rollback();
							}
						}
					}
				}
			}
			mainPgbar.Visible = false;
		}

		/// <summary>
		/// Leaving this box recomputes bill totals.
		/// </summary>
		private void txtAstRs_Leave(object sender, System.EventArgs e)
		{
			findTotals(true, true);
		}

		/// <summary>
		/// Leaving this box recomputes bill totals.
		/// </summary>
		private void txtTaxRs_Leave(object sender, System.EventArgs e)
		{
			findTotals(true, true);
		}
		
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
		}

		private void g1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a right-click opens the grid's context menu, positioned at the click point
			// relative to g1.
			if (e.Button == MouseButtons.Right)     
			{
				contextMenuStrip1.Show(g1, new Point(e.X, e.Y));               
			}
		}

		/// <summary>
		/// Inserts a blank line at the current row by shifting filled rows down one place and
		/// renumbering them. For example, with rows 1–3 filled and the cursor on serial 2, rows at
		/// index 2 and 1 move to 3 and 2, and index 1 is blanked with serial "2".
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			int r=0,c=0;
			// Row index comes from the serial cell minus one (serial "3" gives index 2). This
			// parse runs before the try, so a non-numeric serial is not caught here.
			int oldRow = int.Parse(g1.CurrentRow.Cells[sl].Value.ToString()) - 1;
			try{
				
				// Walks from the second-to-last row backwards so no row is overwritten before it
				// is copied. The row at RowCount-1 receives the copy of the row above it.
				for(r=g1.RowCount-2;r>=oldRow;r--){
					DataGridViewRow orgRow = g1.Rows[r];
					
					// Rows with an empty code are not moved.
					if(orgRow.Cells[ic].Value.ToString().Equals("")==false){
						orgRow.Cells[sl].Value = (r+1).ToString();
						for(c=0;c<g1.ColumnCount;c++){
							g1.Rows[r+1].Cells[c].Value = orgRow.Cells[c].Value;
							g1.Rows[r+1].Cells[sl].Value = (r+2).ToString();
						}
					}
				}
				// Blanks every cell of the freed row, then restores its serial number.
				for(c=0;c<g1.ColumnCount;c++){
					g1.Rows[oldRow].Cells[c].Value = "";
					g1.Rows[oldRow].Cells[sl].Value = (oldRow+1).ToString();
				}

				// The editor boxes are reset so they match the new blank line.
				txtSl.Text = (oldRow+1).ToString();
				txtCy.Text = "";
				txtIc.Text = "";
				txtQy.Text = "0";
				txtRt.Text = "0.00";
				txtBh.Text = "";
				txtUt.Text = "";
				txtAm.Text = "0.00";
				txtIt.Text = "";
				tabPage2.Text = "";
			}
			catch(Exception ex){}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
            // Edit runs the same save path as Add.
            btnAdd_Click(sender, e);
		}

		private void lblSupplier_Click(object sender, System.EventArgs e)
		{
		}

		private void cmbSuppliertype_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Skipped while a search is filling the form, so loading a record does not rebuild the
			// supplier list.
			if(searchActive==false){
				

				SqlDataReader dr=null;

				cmbSupplier.Items.Clear();

				try
				{
					// Fetches suppliers (flag "S") for the chosen category, with the category name
					// upper-cased.
					cmdR.CommandText = "get_customer_list_on_category_specific";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pCategory",SqlDbType.VarChar).Value = cmbCustomerType.Text.ToUpper();
					cmdR.Parameters.Add("@pCsb",SqlDbType.Char).Value = "S";

					dr = cmdR.ExecuteReader();

					while(dr.Read()==true)
					{
                        cmbSupplier.Items.Add(dr["customer"].ToString());
					}
					dr.Close();
					cmbSupplier.Items.Add("-Select One-");
					
					// The placeholder is appended last. Exactly 2 items means one supplier, which
					// is selected automatically; otherwise the placeholder is shown.
					if(cmbSupplier.Items.Count==2){
						cmbSupplier.SelectedIndex = 0;
					}
					else
					{
						cmbSupplier.Text = "-Select One-";
					}
				}
				catch(Exception ex)
				{
					
				}
			}
		}

		/// <summary>
		/// On entering a totals box, a zero value is cleared so typing starts fresh. Text that does
		/// not parse throws, and the box is left as is.
		/// </summary>
		private void txtTotal_Enter(object sender, System.EventArgs e)
		{
			try{
				if(sender == txtExp2Party){
					
					if(float.Parse(txtExp2Party.Text.ToString())==0){
						txtExp2Party.Text = "";
					}
				}
				else if(sender == txtLessRs){
					if(float.Parse(txtLessRs.Text.ToString())==0){
						txtLessRs.Text = "";
					}
				}
				else if(sender == txtPaid){
					if(float.Parse(txtPaid.Text.ToString())==0){
						txtPaid.Text = "";
					}
				}
			}
			catch(Exception ex){}
		}

		/// <summary>
		/// On leaving a totals box, empty text becomes formatted zero and numbers are reformatted;
		/// with "{0:0.00}", "12.5" becomes "12.50".
		/// </summary>
		private void txtTotal_Leave(object sender, System.EventArgs e)
		{
			try{
				if(sender == txtExp2Party){
					if(txtExp2Party.Text.Equals("")){
						txtExp2Party.Text = string.Format(fmtStr,0);
					}
					else{
						txtExp2Party.Text = string.Format(fmtStr,float.Parse(txtExp2Party.Text.ToString()));
					}
				}
				else if(sender == txtLessRs){
					if(txtLessRs.Text.Equals("")){
						txtLessRs.Text = string.Format(fmtStr,0);
					}
					else{
						txtLessRs.Text = string.Format(fmtStr,float.Parse(txtLessRs.Text.ToString()));
					}
				}
				else if(sender == txtPaid){
					if(txtPaid.Text.Equals("")){
						txtPaid.Text = string.Format(fmtStr,0);
					}
					else{
						txtPaid.Text = string.Format(fmtStr,float.Parse(txtPaid.Text.ToString()));
					}
				}
				else if(sender == txtExp2LocaL){
					if(txtExp2LocaL.Text.Equals("")){
						txtExp2LocaL.Text = string.Format(fmtStr,0);
					}
					else{
						txtExp2LocaL.Text = string.Format(fmtStr,float.Parse(txtExp2LocaL.Text.ToString()));
					}
				}
			}
			catch(Exception ex){}
			// Outside the try, so totals are recomputed even when parsing fails above.
			findTotals(true, true);
		}

		/// <summary>
		/// Enter recomputes the line amount and moves focus along the item-entry sequence. Other
		/// keys are limited to digits, backspace and a single decimal point per field.
		/// </summary>
		private void txtQy_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try{
				if(e.KeyChar == '\r')		//if Enter Key is Pressed
				{
					try{
						if(sender == txtQy || sender == txtRt || sender == txtTaxRs || sender == txtDc){
							// Amount = rate × quantity + tax − discount. For example, rate 10,
							// quantity 3, tax 1.50 and discount 2 give 29.50, written both to
							// txtAm and the grid row.
							float tAmount = float.Parse(txtRt.Text) * float.Parse(txtQy.Text);
							tAmount += float.Parse(txtTx.Text)  - float.Parse(txtDc.Text);
							txtAm.Text = string.Format(fmtStr,tAmount);
							g1.CurrentRow.Cells[am].Value = txtAm.Text;
						}
					}
					catch(Exception ex){}

					if(sender == txtQy)
					{
						
						// Batch is entered right after quantity only for medical stores, and only
						// while the batch box is enabled.
						if(medicalStore && txtBh.Enabled){
							txtBh.Focus();
						}
						else{
							txtRt.Focus();
						}
						
					}
					else if(sender == txtRt)
					{
						txtMrp.Focus();
					}
					else if(sender == txtMrp){
						
						// The discount-rate box is visited only when that setting is on or for
						// medical stores; otherwise focus goes straight to the discount amount.
						if(showSalesDiscRateInPurchase || medicalStore){
							txtDr.Focus();
						}
						else{txtDc.Focus();}
					}
					else if(sender == txtDr){
						txtDc.Focus();
					}
					else if(sender == txtDc){
						// Tax is entered only in tax-registered mode; otherwise focus moves to the
						// free quantity.
						if(taxesFirm){
							txtTx.Focus();
						}
						else{
							txtFr.Focus();
						}
					}
					else if(sender == txtTaxRs){
						txtFr.Focus();
					}
					else if(sender == txtTx || sender == txtFr){
						// Finishing the last field of a line advances g1R and simulates a click on
						// the next row's code cell, so that row is loaded into the editor before
						// focus returns to the code box.
						g1R++;
						g1.CurrentCell = g1.Rows[g1R].Cells[ic];
						g1_CellClick(sender, new DataGridViewCellEventArgs(ic,g1R));
						txtIc.Focus();
					}
				}
				else if(!char.IsDigit(e.KeyChar) && e.KeyChar!=8 && (Convert.ToString(e.KeyChar)!="."))
				{
					e.Handled=true;
				}
				else if(sender == txtQy)
				{
					if(txtQy.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")	//if Decimal Point Exists Already
					{
						e.Handled=true;
					}
				}
				else if(sender == txtRt)
				{
					if(txtRt.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")	//if Decimal Point Exists Already
					{
						e.Handled=true;
					}	
				}
				else if(sender == txtDc)
				{
					if(txtDc.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")	//if Decimal Point Exists Already
					{
						e.Handled=true;
					}	
				}
				else if(sender == txtDr)
				{
					if(txtDr.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")	//if Decimal Point Exists Already
					{
						e.Handled=true;
					}	
				}
				else if(sender == txtTx)
				{
					if(txtTx.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")	//if Decimal Point Exists Already
					{
						e.Handled=true;
					}	
				}
				else if(sender == txtFr)
				{
					if(txtFr.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")	//if Decimal Point Exists Already
					{
						e.Handled=true;
					}	
				}
				else if(sender == txtMrp)
				{
					if(txtMrp.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")	//if Decimal Point Exists Already
					{
						e.Handled=true;
					}	
				}
			}
			catch(Exception ex)
			{}
		}

		/// <summary>
		/// Expiry accepts digits, backspace and a single "/". Enter moves focus to the rate box
		/// without filtering.
		/// </summary>
		private void txtEy_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r'){//if Enter Key is Pressed
				txtRt.Focus();
				return;
			}

			if(!char.IsDigit(e.KeyChar) && e.KeyChar!=8 && (Convert.ToString(e.KeyChar)!="/"))
			{
				e.Handled=true;
			}
			if(txtEy.Text.Contains("/") && Convert.ToString(e.KeyChar) == "/"){
				e.Handled=true;
			}
		}

		private void txtQy_Enter(object sender, System.EventArgs e)
		{
			try{
				if(sender == txtQy){
					// Rows whose bhm flag is "N" disable batch and expiry entry. Nothing in this
					// handler re-enables them.
					if(g1.CurrentRow.Cells[bhm].Value.ToString().Equals("N")){
						txtBh.Enabled = false;
						txtEy.Enabled=false;
					}
				}

				// Zero values are cleared on entry so typing replaces them; the "00/00" expiry
				// placeholder is cleared the same way.
				if(sender == txtQy){
					if(float.Parse(txtQy.Text.ToString())==0){
						txtQy.Text = "";
					}
				}
				else if(sender == txtRt){
					if(float.Parse(txtRt.Text.ToString())==0){
						txtRt.Text = "";
					}
				}
				else if(sender == txtDc){
					if(float.Parse(txtDc.Text.ToString())==0){
						txtDc.Text = "";
					}
				}
				else if(sender == txtDr){
					if(float.Parse(txtDr.Text.ToString())==0){
						txtDr.Text = "";
					}
				}
				else if(sender == txtTx){
					if(float.Parse(txtTx.Text.ToString())==0){
						txtTx.Text = "";
					}
				}
				else if(sender == txtEy){
					if(txtEy.Text.Equals("00/00")){
						txtEy.Text = "";
					}
				}
				else if(sender == txtFr){
					if(float.Parse(txtFr.Text.ToString())==0){
						txtFr.Text = "";
					}
				}
				else if(sender == txtMrp){
					if(float.Parse(txtMrp.Text.ToString())==0){
						txtMrp.Text = "";
					}
				}
			}
			catch(Exception ex)
			{

			}
		}

		/// <summary>
		/// Copies each editor box back into its cell of the current grid row. Numeric boxes are
		/// normalised to formatted zero when empty; quantity becomes plain "0".
		/// </summary>
		private void txtQy_Leave(object sender, System.EventArgs e)
		{
			try{
				// This is a separate if, so txtCy also runs the else-if chain below, which matches
				// none of its branches.
				if(sender == txtCy){
					g1.CurrentRow.Cells[cy].Value = txtCy.Text;
				}
				if(sender == txtQy){
					if(txtQy.Text.Equals("")){
						txtQy.Text = "0";
					}
					g1.CurrentRow.Cells[qy].Value = txtQy.Text;
				}
				else if(sender == txtTx){
					if(txtTx.Text.Equals("")){
						txtTx.Text = string.Format(fmtStr,0);
					}
					else
					{
						txtTx.Text = string.Format(fmtStr,float.Parse(txtTx.Text));
					}
					g1.CurrentRow.Cells[tx].Value = txtTx.Text;
				}
				else if(sender == txtFr){
					if(txtFr.Text.Equals("")){
						txtFr.Text = string.Format(fmtStr,0);
					}
					else
					{
						txtFr.Text = string.Format(fmtStr,float.Parse(txtFr.Text));
					}
					g1.CurrentRow.Cells[fr].Value = txtFr.Text;
				}
				else if(sender == txtMrp){
					if(txtMrp.Text.Equals("")){
						txtMrp.Text = string.Format(fmtStr,0);
					}
					else
					{
						txtMrp.Text = string.Format(fmtStr,float.Parse(txtMrp.Text));
					}
					g1.CurrentRow.Cells[mp].Value = txtMrp.Text;
				}
				else if(sender == txtRt){
					if(txtRt.Text.Equals("")){
						txtRt.Text = string.Format(fmtStr,0);
					}
					else
					{
						txtRt.Text = string.Format(fmtStr,float.Parse(txtRt.Text));
					}
					g1.CurrentRow.Cells[rt].Value = txtRt.Text;
				}
				else if(sender == txtBh){
					g1.CurrentRow.Cells[bh].Value = txtBh.Text;
				}
				else if(sender == txtDc){
					if(txtDc.Text.Equals("")){
						txtDc.Text = string.Format(fmtStr,0);
					}
					else
					{
						txtDc.Text = string.Format(fmtStr,float.Parse(txtDc.Text));
					}
					g1.CurrentRow.Cells[dc].Value = txtDc.Text;
				}
				else if(sender == txtDr){
					if(txtDr.Text.Equals("")){
						txtDr.Text = string.Format(fmtStr,0);
					}
					else
					{
						txtDr.Text = string.Format(fmtStr,float.Parse(txtDr.Text));
					}
					g1.CurrentRow.Cells[dr].Value = txtDr.Text;
				}
				
				// Expiry is copied only when a batch is typed and the row has no expiry yet, so an
				// existing expiry is not overwritten.
				if(txtBh.Text!="" && g1.CurrentRow.Cells[ey].Value.ToString().Equals("")){
					g1.CurrentRow.Cells[ey].Value = txtEy.Text;
				}

				// Uses the same amount formula as Enter: rate × quantity − discount + tax. The
				// totals are then refreshed.
				if(sender == txtQy || sender == txtRt || sender == txtDc || sender == txtTx){
					float tAmount = float.Parse(txtRt.Text) * float.Parse(txtQy.Text);
					tAmount = tAmount - float.Parse(txtDc.Text) + float.Parse(txtTx.Text);
					txtAm.Text = string.Format(fmtStr,tAmount);
					g1.CurrentRow.Cells[am].Value = txtAm.Text;
					findTotals(true, true);
				}
			}
			catch(Exception ex){}
		}

		/// <summary>
		/// Clicking the form hides and empties the three lookup lists.
		/// </summary>
		private void PurchasesForm_Click(object sender, System.EventArgs e)
		{
			try{
				lvwDetails.Items.Clear();
				lvwDetails.Visible=false;

				lvwMfg.Items.Clear();
				lvwMfg.Visible=false;

				lvwBatchNos.Items.Clear();
				lvwBatchNos.Visible=false;
			}
			catch(Exception ex)
			{

			}
		}

		private void txtIt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Every key is marked handled, so typing has no effect on the item name box.
			e.Handled = true;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// A fixed help text, shown as-is.
			string hm = " 1. How To make a Sale?\n\n (i) Select Supplier Type, Name of the Supplier, type Invoice No etc\n (ii) Type Code of Items under [Code] (eg. A/B etc) and press Enter Key.\n      Select an Item from the list displayed by moving Arrow Key Up/Down.\n      Type Quantity, Rate etc and Press Enter Key.\n (iii) To Add more Items,\n      Click on S# of the next row and repeat the above steps (i)\n (iv) Collect Amount and Click OK \n\n 2. How To make Changes in a Purchase?\n\n (i) Type Invoice No. and Click Search.\n (ii) Make Modifications.\n (iii) Finally Click Edit.\n\n 3. How To Remove a Purchase?\n\n (i) Follow Step 2(i)\n (ii) Click Remove.";

			MessageBox.Show(hm);
		}

		private void btnMfgCo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Opens the maker master dialog modally with Tag "NA;refresh"; exceptions are
				// ignored.
				Master2FieldLocal mfc = new Master2FieldLocal();
				mfc.Tag = "NA;refresh";
				mfc.ShowDialog();
			}
			catch(Exception ex){

			}
		}
	}
}
