/*
 * Item lookup and entry for a sales form. A typed code is split into a letter prefix and a digit
 * part and looked up through cmdIc, or listed in lvwDetails for picking. The chosen item is copied
 * into the entry text boxes and into cells of g1's current row. Batches are then chosen from
 * lvwBatchNos, which sets the line's tax and amount, and the expiry and customer fields are
 * checked or looked up against the database. The listViewActive flag is true only during the Focus
 * call that moves focus into a list, so txtIc_Leave and txtBh_Leave skip their lookups while focus
 * moves there. oldItemCode, oldLetter and oldCustNo keep the last value seen, so later leaves can
 * detect a change.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace School
{
	public partial class RetailSales : Form
	{
		private void txtEntryNo_MouseLeave(object sender, EventArgs e)
		{
			this.lblBillHelp.Text = "";
		}

		private void txtEntryNo_MouseHover(object sender, EventArgs e)
		{
			// The hint is shown only when the form's Tag text contains "Returns"; Tag must be
			// non-null, or ToString throws inside the event.
			if (this.Tag.ToString().Contains("Returns"))
			{
				this.lblBillHelp.Text = "If full Items are to be returned, type in Invoice/Ref No and click Search [Individual Items, Type in Code and Proceed..]";
			}
		}

		private void txtIc_KeyPress(object sender, KeyPressEventArgs e)
		{
			SqlDataReader sqlDataReader = null;
			string unit = "";
			string rate = "0";
			string typedCode = this.txtIc.Text.Trim();
			string codePrefix = "";
			string codeDigits = "";
			char c = 'c';
			TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;
			try
			{
				// Only Enter triggers a lookup; every other key goes to the character filter in
				// the else branches below.
				if (e.KeyChar == '\r')
				{
					if (!this.txtIc.Text.Equals(""))
					{
						// The loop stops at the first digit, so codePrefix holds every character before
						// it and codeDigits everything from it to the end, e.g. "AB123" gives "AB" and
						// "123". With no digit, codePrefix is the whole input and codeDigits stays empty.
						for (int i = 0; i < typedCode.Length; i++)
						{
							c = Convert.ToChar(typedCode.Substring(i, 1));
							if (char.IsDigit(c))
							{
								codeDigits = typedCode.Substring(i);
								break;
							}
							codePrefix = typedCode.Substring(0, i + 1);
						}
						// codeDigits is compared with "0", not with empty, so input with no digit at
						// all still takes this branch and is queried with an empty number part;
						// only an input whose digit part is exactly "0" opens the list view.
						if (codeDigits != "0")
						{
							this.cmdIc.Parameters[0].Value = codePrefix;
							this.cmdIc.Parameters[1].Value = codeDigits;
							// Parameter 4 gets "0" when the rate type is "H" and the rate-type
							// text itself otherwise; the same mapping is used by every cmdIc and
							// cmdCc call in this form.
							this.cmdIc.Parameters[4].Value = ((this.cmbRateType.Text == "H") ? "0" : this.cmbRateType.Text);
							sqlDataReader = this.cmdIc.ExecuteReader();
							// A code with no match reads no row, so the boxes and the row keep
							// their old values and focus stays in txtIc.
							if (sqlDataReader.Read())
							{
								rate = sqlDataReader["rate"].ToString();
								sqlDataReader["mrp"].ToString();
								unit = sqlDataReader["sUnit"].ToString();
								this.txtIc.Text = sqlDataReader["itemCode"].ToString();
								this.txtCy.Text = sqlDataReader["cyCode"].ToString();
								this.txtIt.Text = sqlDataReader["item"].ToString();
								this.txtRt.Text = rate;
								this.txtUt.Text = unit;
								this.txtMic.Text = sqlDataReader["catelogCode"].ToString();
								// The same values go into the text boxes and into the current
								// row's cells, so the row stays in step with what the boxes show;
								// ich records the code that was loaded, which txtIc_Leave compares
								// against later.
								this.g1.CurrentRow.Cells[this.ruh].Value = sqlDataReader["ruRatio"].ToString();
								this.g1.CurrentRow.Cells[this.ic].Value = this.txtIc.Text;
								this.g1.CurrentRow.Cells[this.ich].Value = this.txtIc.Text;
								this.g1.CurrentRow.Cells[this.cy].Value = this.txtCy.Text;
								this.g1.CurrentRow.Cells[this.ith].Value = sqlDataReader["itemId"].ToString();
								this.g1.CurrentRow.Cells[this.igh].Value = sqlDataReader["igId"].ToString();
								this.g1.CurrentRow.Cells[this.it].Value = this.txtIt.Text;
								this.g1.CurrentRow.Cells[this.rt].Value = this.txtRt.Text;
								this.g1.CurrentRow.Cells[this.ut].Value = this.txtUt.Text;
								this.g1.CurrentRow.Cells[this.skh].Value = sqlDataReader["stock"].ToString();
								this.g1.CurrentRow.Cells[this.bhm].Value = sqlDataReader["bhMust"].ToString();
								this.g1.CurrentRow.Cells[this.txh].Value = sqlDataReader["salesTax"].ToString();
								this.g1.CurrentRow.Cells[this.utt].Value = this.cmbUnitType.Text.Substring(0, 1);
								this.txtQy.Focus();
							}
							sqlDataReader.Close();
						}
						else
						{
							// A digit part of exactly "0", e.g. "AB0", is passed whole to
							// fillItemDetails, which shows matching items for the user to pick
							// from.
							this.fillItemDetails(this.txtIc.Text, true, this.txtCy.Text);
							// The flag is raised only for the Focus call, so txtIc_Leave, which
							// fires as focus moves, skips its refill and duplicate check while the
							// user is sent to the list.
							this.listViewActive = true;
							this.lvwDetails.Focus();
							this.listViewActive = false;
						}
					}
				}
				else if (char.IsLetter(e.KeyChar) || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
				{
					e.Handled = false;
				}
				else
				{
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{
				if (sqlDataReader != null && !sqlDataReader.IsClosed)
				{
					sqlDataReader.Close();
				}
				MessageBox.Show(ex.Message.ToString());
			}
		}

		/// <summary>
		/// Fills lvwDetails with candidate items from one of three commands, chosen by the
		/// search-mode option buttons. It then shows the list so that lvwDetails_KeyPress can copy
		/// the picked row back.
		/// </summary>
		private void fillItemDetails(string cellData, bool fromItemCode, string cyCode)
		{
			string codePrefix = "";
			string str = "";
			string codeDigits = "0";
			SqlDataReader sqlDataReader = null;
			string unit = "";
			string rate = "0";
			TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;
			try
			{
				// Here codeDigits starts as "0", unlike in txtIc_KeyPress, so input with no digit
				// ("AB") and input ending in a bare zero ("AB0") both go to cmdCc with the prefix;
				// "AB12" goes to cmdIc with "AB" and "12".
				if (this.optItemCode2Product.Checked)
				{
					for (int j = 0; j < cellData.Length; j++)
					{
						char c = Convert.ToChar(cellData.Substring(j, 1));
						if (char.IsDigit(c))
						{
							codeDigits = cellData.Substring(j);
							break;
						}
						codePrefix = cellData.Substring(0, j + 1);
					}
					if (codeDigits != "0")
					{
						this.cmdIc.Parameters[0].Value = codePrefix;
						this.cmdIc.Parameters[1].Value = codeDigits;
						this.cmdIc.Parameters[4].Value = ((this.cmbRateType.Text == "H") ? "0" : this.cmbRateType.Text);
						sqlDataReader = this.cmdIc.ExecuteReader();
					}
					else
					{
						// cmdCc is keyed by the cyCode passed in together with the letter prefix,
						// so this search narrows by both rather than by item number.
						this.cmdCc.Parameters[0].Value = cyCode;
						this.cmdCc.Parameters[1].Value = codePrefix;
						this.cmdCc.Parameters[4].Value = ((this.cmbRateType.Text == "H") ? "0" : this.cmbRateType.Text);
						sqlDataReader = this.cmdCc.ExecuteReader();
					}
				}
				else if (this.optName2Product.Checked)
				{
					// In name mode the whole cell text is passed unsplit as the search value.
					this.cmdItem.Parameters[0].Value = cellData;
					sqlDataReader = this.cmdItem.ExecuteReader();
				}
				// rowIndex tracks the last added item, so each SubItems.Add lands on the row just
				// created.
				int rowIndex = -1;
				this.lvwDetails.Items.Clear();
				while (sqlDataReader.Read())
				{
					rowIndex++;
					// A unit type containing "R" shows the sUnit unit and the rate price; any
					// other type shows pUnit and wrate.
					if (this.cmbUnitType.Text.Contains("R"))
					{
						unit = sqlDataReader["sUnit"].ToString();
						rate = sqlDataReader["rate"].ToString();
						sqlDataReader["mrp"].ToString();
					}
					else
					{
						unit = sqlDataReader["pUnit"].ToString();
						rate = sqlDataReader["wrate"].ToString();
						sqlDataReader["mwp"].ToString();
					}
					// A ratio other than 1 or 12, e.g. 10, appends "/10" to the pUnit column;
					// int.Parse throws on a non-integer ratio, which ends the fill in the catch.
					if (int.Parse(sqlDataReader["ruRatio"].ToString()) != 1 && int.Parse(sqlDataReader["ruRatio"].ToString()) != 12)
					{
						str = "/" + sqlDataReader["ruRatio"].ToString();
					}
					// Column order is relied on by index in lvwDetails_KeyPress: 1 cyCode, 2
					// ItemId, 3 IgId, 4 Item, 5 ruRatio, 7 rate, 8 pUnit with its suffix, 10
					// catelogCode, 11 stock, 12 bhMust, 13 unit, 18 salesTax; adding or moving a
					// column means changing those indices.
					this.lvwDetails.Items.Add(sqlDataReader["itemCode"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["cyCode"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["ItemId"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["IgId"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(textInfo.ToTitleCase(textInfo.ToLower(sqlDataReader["Item"].ToString())));
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["ruRatio"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["makerCode"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(rate);
					this.lvwDetails.Items[rowIndex].SubItems.Add(textInfo.ToTitleCase(textInfo.ToLower(sqlDataReader["pUnit"].ToString())) + str);
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["makerId"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["catelogCode"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["stock"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["bhMust"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(textInfo.ToTitleCase(textInfo.ToLower(unit)));
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["shelflocation"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["mrp"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["pr"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["landingCost"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["salesTax"].ToString());
				}
				sqlDataReader.Close();
				this.lvwDetails.Visible = true;
			}
			catch (Exception ex)
			{
				if (sqlDataReader != null && !sqlDataReader.IsClosed)
				{
					sqlDataReader.Close();
				}
				// When a command parameter rejects text that is not an integer, the user gets a
				// message about the code/lblMic choice instead of the raw exception.
				if (ex.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
				{
					str = "Incorrect Item Code/Code Selected, but " + this.lblMic.Text + " given..";
					MessageBox.Show(str, "Code Vs " + this.lblMic.Text + " Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(ex.Message.ToString());
				}
			}
		}

		private void lvwDetails_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// The key value is not read by lvwDetails_KeyPress, so any character works here; a
				// click just runs the same selection copy.
				this.lvwDetails_KeyPress(sender, new KeyPressEventArgs('z'));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void lvwDetails_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// SelectedItems[0] throws when nothing is selected; the catch then shows the
				// message and nothing is copied.
				this.txtIc.Text = this.lvwDetails.SelectedItems[0].Text;
				this.txtCy.Text = this.lvwDetails.SelectedItems[0].SubItems[1].Text;
				this.txtIt.Text = this.lvwDetails.SelectedItems[0].SubItems[4].Text;
				this.g1.CurrentRow.Cells[this.ruh].Value = this.lvwDetails.SelectedItems[0].SubItems[5].Text;
				this.txtRt.Text = this.lvwDetails.SelectedItems[0].SubItems[7].Text;
				this.txtUt.Text = this.lvwDetails.SelectedItems[0].SubItems[13].Text;
				this.txtMic.Text = this.lvwDetails.SelectedItems[0].SubItems[10].Text;
				this.g1.CurrentRow.Cells[this.ic].Value = this.txtIc.Text;
				this.g1.CurrentRow.Cells[this.ich].Value = this.txtIc.Text;
				this.g1.CurrentRow.Cells[this.cy].Value = this.txtCy.Text;
				this.g1.CurrentRow.Cells[this.ith].Value = this.lvwDetails.SelectedItems[0].SubItems[2].Text;
				this.g1.CurrentRow.Cells[this.igh].Value = this.lvwDetails.SelectedItems[0].SubItems[3].Text;
				this.g1.CurrentRow.Cells[this.it].Value = this.txtIt.Text;
				this.g1.CurrentRow.Cells[this.rt].Value = this.txtRt.Text;
				this.g1.CurrentRow.Cells[this.ut].Value = this.txtUt.Text;
				this.g1.CurrentRow.Cells[this.skh].Value = this.lvwDetails.SelectedItems[0].SubItems[11].Text;
				this.g1.CurrentRow.Cells[this.bhm].Value = this.lvwDetails.SelectedItems[0].SubItems[12].Text;
				this.g1.CurrentRow.Cells[this.txh].Value = this.lvwDetails.SelectedItems[0].SubItems[18].Text;
				// Column 8 holds the purchase unit, possibly with a "/ratio" suffix from
				// fillItemDetails; splitting on '/' keeps only the unit, e.g. "Box/10" gives
				// "Box".
				string[] unitParts = this.lvwDetails.SelectedItems[0].SubItems[8].Text.Split(new char[]
				{
					'/'
				});
				this.g1.CurrentRow.Cells[this.puh].Value = unitParts[0];
				this.g1.CurrentRow.Cells[this.utt].Value = this.cmbUnitType.Text.Substring(0, 1);
				this.txtQy.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void txtIc_Leave(object sender, EventArgs e)
		{
			bool newCode = false;
			try
			{
				// While listViewActive is set, focus is moving into a list, so the refill is
				// skipped; oldItemCode is still updated.
				if (!this.listViewActive)
				{
					// A code that differs from the one last loaded into the row marks it as new,
					// so the row is re-queried; an unchanged code only gets the duplicate check.
					if (!this.g1.CurrentRow.Cells[this.ich].Value.ToString().Equals(this.txtIc.Text))
					{
						newCode = true;
					}
					this.fillColumnsFindDuplicateAndDeleteEmptyRows(this.txtIc.Text, newCode);
				}
				this.oldItemCode = this.txtIc.Text;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		/// <summary>
		/// Clearing on leave means the list is rebuilt from the database at each new search.
		/// </summary>
		private void lvwDetails_Leave(object sender, EventArgs e)
		{
			this.lvwDetails.Items.Clear();
			this.lvwDetails.Visible = false;
		}

		/// <summary>
		/// Refreshes the current row from cmdIc when the code is new. It then scans the rows for a
		/// repeat of the same code, and removes the current row on a duplicate or when the code is
		/// empty.
		/// </summary>
		private void fillColumnsFindDuplicateAndDeleteEmptyRows(string cellData, bool newCode)
		{
			int matchCount = 0;
			int index = 0;
			SqlDataReader sqlDataReader = null;
			string codePrefix = "";
			string codeDigits = "0";
			string unit = "";
			TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;
			// With newCode false, codePrefix stays empty, so the query below is skipped and only
			// the duplicate scan runs.
			if (newCode)
			{
				try
				{
					if (cellData != "")
					{
						int i = 0;
						while (i < cellData.Length)
						{
							char c = Convert.ToChar(cellData.Substring(i, 1));
							if (char.IsDigit(c))
							{
								codeDigits = cellData.Substring(i);
								break;
							}
							codePrefix = cellData.Substring(0, i + 1);
							i++;
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message.ToString());
				}
			}
			// A lookup needs both a letter prefix and a non-zero digit part; a code starting with
			// a digit, or ending in a bare "0", is not queried here.
			if (codePrefix != "" && codeDigits != "0")
			{
				try
				{
					this.cmdIc.Parameters[0].Value = codePrefix;
					this.cmdIc.Parameters[1].Value = codeDigits;
					this.cmdIc.Parameters[4].Value = ((this.cmbRateType.Text == "H") ? "0" : this.cmbRateType.Text);
					sqlDataReader = this.cmdIc.ExecuteReader();
					if (sqlDataReader.Read())
					{
						if (this.cmbUnitType.Text.Contains("R"))
						{
							unit = sqlDataReader["sUnit"].ToString();
							sqlDataReader["rate"].ToString();
							sqlDataReader["mrp"].ToString();
						}
						else
						{
							unit = sqlDataReader["pUnit"].ToString();
							sqlDataReader["wrate"].ToString();
							sqlDataReader["mwp"].ToString();
						}
						this.g1.CurrentRow.Cells[this.cy].Value = sqlDataReader["cyCode"].ToString();
						this.g1.CurrentRow.Cells[this.it].Value = sqlDataReader["item"].ToString();
						this.g1.CurrentRow.Cells[this.ut].Value = textInfo.ToTitleCase(textInfo.ToLower(unit));
						this.g1.CurrentRow.Cells[this.uph].Value = sqlDataReader["upn"].ToString();
						this.g1.CurrentRow.Cells[this.uph].Value = sqlDataReader["pUnit"].ToString();
						// A null stock is shown as "0" rather than as empty text.
						if (sqlDataReader["stock"] != DBNull.Value)
						{
							this.g1.CurrentRow.Cells[this.skh].Value = sqlDataReader["stock"].ToString();
						}
						else
						{
							this.g1.CurrentRow.Cells[this.skh].Value = "0";
						}
						this.g1.CurrentRow.Cells[this.igh].Value = sqlDataReader["igId"].ToString();
						this.g1.CurrentRow.Cells[this.ith].Value = sqlDataReader["itemId"].ToString();
						this.g1.CurrentRow.Cells[this.dc].Value = sqlDataReader["discount"].ToString();
						this.g1.CurrentRow.Cells[this.ruh].Value = sqlDataReader["ruRatio"].ToString();
						this.g1.CurrentRow.Cells[this.utt].Value = this.cmbUnitType.Text.Substring(0, 1);
						this.g1.CurrentRow.Cells[this.mc].Value = sqlDataReader["medical"].ToString();
						this.g1.CurrentRow.Cells[this.bhm].Value = sqlDataReader["bhMust"].ToString();
						this.g1.CurrentRow.Cells[this.txh].Value = sqlDataReader["salesTax"].ToString();
						this.txtIt.Text = sqlDataReader["item"].ToString();
						this.txtCy.Text = sqlDataReader["cyCode"].ToString();
						try
						{
							// Batch details are filled only when the row has no batch yet, so a
							// batch already chosen is never overwritten by this refresh.
							if (this.g1.CurrentRow.Cells[this.bh].Value.ToString().Equals("") || this.g1.CurrentRow.Cells[this.bh].Value.ToString().Equals(""))
							{
								this.g1.CurrentRow.Cells[this.bih].Value = sqlDataReader["batchId"].ToString();
								// A batch number of "NA" still sets the batch id, but leaves the
								// batch and expiry cells empty for the user to fill.
								if (sqlDataReader["batchNo"].ToString() != "NA")
								{
									this.g1.CurrentRow.Cells[this.bh].Value = sqlDataReader["batchNo"].ToString();
									this.g1.CurrentRow.Cells[this.ey].Value = sqlDataReader["expiryDate"].ToString();
								}
							}
						}
						catch (Exception ex2)
						{
							MessageBox.Show(ex2.Message.ToString());
						}
					}
					sqlDataReader.Close();
				}
				catch (Exception ex3)
				{
					if (sqlDataReader != null && !sqlDataReader.IsClosed)
					{
						sqlDataReader.Close();
					}
					MessageBox.Show(ex3.Message.ToString());
				}
			}
			try
			{
				if (cellData != "")
				{
					// The scan stops at the first row whose ic cell is empty, so only the filled
					// rows above it are compared.
					for (index = 0; index < this.g1.RowCount - 1; index++)
					{
						this.gdr = this.g1.Rows[index];
						if (!(this.gdr.Cells[this.ic].Value.ToString() != ""))
						{
							break;
						}
						// Example: rows "A1", "B2", "A1" with cellData "A1" match at indexes 0 and
						// 2; the count reaches 2 at index 2 and reports "S#3", the 1-based row
						// number.
						if (this.gdr.Cells[this.ic].Value.ToString() == cellData)
						{
							matchCount++;
						}
						// The current row is removed rather than the earlier matching row, so the
						// first entry of a code is kept.
						if (matchCount > 1)
						{
							MessageBox.Show("Duplicate Entry at S#" + (index + 1));
							this.g1.Rows.Remove(this.g1.CurrentRow);
							break;
						}
					}
				}
				else
				{
					// Leaving txtIc with empty text removes the current row.
					this.g1.Rows.Remove(this.g1.CurrentRow);
				}
			}
			catch (Exception ex4)
			{
				MessageBox.Show(ex4.Message.ToString());
			}
		}

		private void txtBh_KeyPress(object sender, KeyPressEventArgs e)
		{
			SqlDataReader sqlDataReader = null;
			int rowIndex = -1;
			// The list is cleared on every key press, before the Enter check, so any key discards
			// the batches last shown.
			this.lvwBatchNos.Items.Clear();
			string rate = "0";
			if (e.KeyChar == '\r')
			{
				try
				{
					// Batches are listed only when the row already holds positive item and group
					// ids, i.e. after an item has been loaded; otherwise Enter does nothing.
					if (int.Parse(this.g1.CurrentRow.Cells[this.ith].Value.ToString()) > 0 && int.Parse(this.g1.CurrentRow.Cells[this.igh].Value.ToString()) > 0)
					{
						this.cmdBhNos.Parameters[0].Value = this.g1.CurrentRow.Cells[this.ith].Value.ToString();
						this.cmdBhNos.Parameters[1].Value = this.g1.CurrentRow.Cells[this.igh].Value.ToString();
						// The sales date is sent as long-date text, in the current culture's
						// format.
						this.cmdBhNos.Parameters[3].Value = this.dtpSalesDate.Value.ToLongDateString();
						sqlDataReader = this.cmdBhNos.ExecuteReader();
						while (sqlDataReader.Read())
						{
							rowIndex++;
							// The row's utt cell decides the price, rate for "R" and wrate for
							// anything else, mirroring the unit-type choice made when the item was
							// loaded.
							rate = ((this.g1.CurrentRow.Cells[this.utt].Value.ToString() == "R") ? sqlDataReader["rate"].ToString() : sqlDataReader["wrate"].ToString());
							this.lvwBatchNos.Items.Add(sqlDataReader["batchNo"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["expiry"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["mrp"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["stockA"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["discountR"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["batchId"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["code"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(rate);
						}
						sqlDataReader.Close();
						this.lvwBatchNos.Visible = true;
						// As with lvwDetails, the flag covers only the Focus call, so txtBh_Leave
						// skips its batch-id lookup as focus moves to the list.
						this.listViewActive = true;
						this.lvwBatchNos.Focus();
						this.listViewActive = false;
					}
				}
				catch (Exception)
				{
				}
			}
		}

		private void lvwBatchNos_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// The key value is not read by lvwBatchNos_KeyPress; it is only passed on to
				// txtQy_KeyPress.
				this.lvwBatchNos_KeyPress(sender, new KeyPressEventArgs('z'));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void lvwBatchNos_KeyPress(object sender, KeyPressEventArgs e)
		{
			float amount = 0f;
			string quantity = "0";
			string rate = "0";
			string taxPercent = "0";
			string discount = "0";
			try
			{
				// Copies the picked batch into the boxes and row by the column indexes set in
				// txtBh_KeyPress: 1 expiry, 3 stockA, 5 batchId, 6 code, 7 rate; bhp records the
				// batch that was picked, for txtBh_Leave.
				this.txtBh.Text = this.lvwBatchNos.SelectedItems[0].Text;
				this.txtEy.Text = this.lvwBatchNos.SelectedItems[0].SubItems[1].Text;
				this.g1.CurrentRow.Cells[this.bh].Value = this.txtBh.Text;
				this.g1.CurrentRow.Cells[this.bhp].Value = this.txtBh.Text;
				this.g1.CurrentRow.Cells[this.ey].Value = this.txtEy.Text;
				this.g1.CurrentRow.Cells[this.skh].Value = this.lvwBatchNos.SelectedItems[0].SubItems[3].Text;
				this.g1.CurrentRow.Cells[this.bih].Value = this.lvwBatchNos.SelectedItems[0].SubItems[5].Text;
				this.g1.CurrentRow.Cells[this.mf].Value = this.lvwBatchNos.SelectedItems[0].SubItems[6].Text;
				this.txtRt.Text = this.lvwBatchNos.SelectedItems[0].SubItems[7].Text;
				this.g1.CurrentRow.Cells[this.rt].Value = this.txtRt.Text;
				// Empty fields count as "0" so the arithmetic below can parse them.
				rate = (this.txtRt.Text.Equals("") ? "0" : this.txtRt.Text);
				quantity = (this.txtQy.Text.Equals("") ? "0" : this.txtQy.Text);
				taxPercent = (this.g1.CurrentRow.Cells[this.txh].Value.ToString().Equals("") ? "0" : this.g1.CurrentRow.Cells[this.txh].Value.ToString());
				discount = ((this.txtDc.Text.Equals("") ? "0" : this.txtDc.Text));
				// Example: rate 50, quantity 2, discount 10 gives 90; with tax 5 the tax is 4.5
				// and the amount 94.5.
				amount = float.Parse(rate) * float.Parse(quantity) - float.Parse(discount);
				this.txtTx.Text = string.Format(this.fmtStr, amount * float.Parse(taxPercent) / 100f);
				// The tax is added back from its formatted text, so the amount includes the tax as
				// rounded by fmtStr, not the unrounded value.
				amount += float.Parse(this.txtTx.Text);
				this.txtAm.Text = string.Format(this.fmtStr, amount);
				this.g1.CurrentRow.Cells[this.tx].Value = this.txtTx.Text;
				this.g1.CurrentRow.Cells[this.am].Value = this.txtAm.Text;
				// Totals are recomputed before txtQy_KeyPress runs with the same event arguments,
				// which it receives unchanged.
				this.findTotals(false, true);
				this.txtQy_KeyPress(sender, e);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void lvwBatchNos_Leave(object sender, EventArgs e)
		{
			try
			{
				this.lvwBatchNos.Items.Clear();
				this.lvwBatchNos.Visible = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		/// <summary>
		/// A batch number typed by hand, rather than picked from the list, is resolved to its batch
		/// id here.
		/// </summary>
		private void txtBh_Leave(object sender, EventArgs e)
		{
			if (!this.listViewActive)
			{
				try
				{
					// The lookup runs only when the typed text differs from the batch last picked,
					// as recorded in bhp.
					if (!this.g1.CurrentRow.Cells[this.bhp].Value.ToString().Equals(this.txtBh.Text))
					{
						this.cmdBn.Parameters[0].Value = this.g1.CurrentRow.Cells[this.ith].Value.ToString();
						this.cmdBn.Parameters[1].Value = this.g1.CurrentRow.Cells[this.igh].Value.ToString();
						this.cmdBn.Parameters[3].Value = this.txtBh.Text;
						// The command's single scalar result becomes the row's batch id; if it
						// returns null, ToString throws and the catch shows the message.
						this.g1.CurrentRow.Cells[this.bih].Value = this.cmdBn.ExecuteScalar().ToString();
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message.ToString());
				}
			}
		}

		private void txtEy_Leave(object sender, EventArgs e)
		{
			bool badExpiry = false;
			try
			{
				// The expiry must be MM/YY. Text without '/' is rejected outright, and non-numeric
				// parts make int.Parse throw into the catch, which leaves the text as typed.
				if (this.txtEy.Text.Contains("/"))
				{
					string[] expiryParts = this.txtEy.Text.Split(new char[]
					{
						'/'
					});
					// Rejected when the month is 0 or over 12, when 2000 + YY is before the
					// current year, or when YY is over 31; e.g. "13/30" fails on the month.
					if (int.Parse(expiryParts[0]) == 0 || int.Parse(expiryParts[0]) > 12 || 2000 + int.Parse(expiryParts[1]) < DateTime.Now.Year || int.Parse(expiryParts[1]) > 31)
					{
						badExpiry = true;
					}
				}
				else
				{
					badExpiry = true;
				}
				if (badExpiry)
				{
					string message = "Incorrect Expiry Date.. [use MM/YY. Ex., 02/12, 07/12..12/12 etc]";
					MessageBox.Show(message, "Incorrect Date/Format!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// A rejected expiry is reset to "00/00" in both the box and the row cell, so a
					// bad date is never left in the row.
					this.txtEy.Text = "00/00";
					this.g1.CurrentRow.Cells[this.ey].Value = this.txtEy.Text;
				}
				else
				{
					string[] fullYearParts = this.txtEy.Text.Split(new char[]
					{
						'/'
					});
					// This check uses CModule.systemDate, while the check above uses the machine
					// clock; with a system year Y, a year of Y+4 or later only warns and is kept.
					fullYearParts[1] = "20" + fullYearParts[1];
					if (int.Parse(fullYearParts[1]) - CModule.systemDate.Year > 3)
					{
						MessageBox.Show("Check Expiry Date: " + this.txtEy.Text, "Long Expiry Date!");
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void txtLetter_Leave(object sender, EventArgs e)
		{
			SqlDataReader sqlDataReader = null;
			// && binds before ||, so with showCustomerListOnLetter false the full list is reloaded
			// on every leave; with it true, reloading happens only when the letter changed and is
			// not empty.
			if (!this.oldLetter.Equals(this.txtLetter.Text) && !this.txtLetter.Text.Equals("") || !this.showCustomerListOnLetter)
			{
				try
				{
					// cmdR is shared with txtPartyNo_Leave, so its parameters are cleared and its
					// command text is reset before each use.
					this.cmbSalesTo.Items.Clear();
					this.cmdR.Parameters.Clear();
					if (this.showCustomerListOnLetter)
					{
						this.cmdR.CommandText = "select_customers_all_on_letter";
						this.cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "P";
						this.cmdR.Parameters.Add("@pLetter", SqlDbType.VarChar).Value = this.txtLetter.Text;
					}
					else
					{
						this.cmdR.CommandText = "select_customers_all";
						this.cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "P";
					}
					sqlDataReader = this.cmdR.ExecuteReader();
					while (sqlDataReader.Read())
					{
						this.cmbSalesTo.Items.Add(sqlDataReader[3].ToString());
					}
					sqlDataReader.Close();
					// "CASH" is added after the database rows and selected, so every reload ends
					// with cash as the default customer.
					this.cmbSalesTo.Items.Add("CASH");
					this.cmbSalesTo.Text = "CASH";
				}
				catch (Exception)
				{
				}
			}
			// oldLetter is updated even when no reload happened, so the next leave compares
			// against the current text.
			this.oldLetter = this.txtLetter.Text;
		}

		private void txtPartyNo_Leave(object sender, EventArgs e)
		{
			// Runs only after the form has loaded and when the customer number differs from the
			// one last looked up.
			if (this.formLoaded && !this.oldCustNo.Equals(this.txtCustNo.Text))
			{
				SqlDataReader sqlDataReader = null;
				string customerName = "";
				try
				{
					// Single quotes are doubled before the number is put into the filter text.
					customerName = DbModule.getSingleFieldT("customers", "customer", "custNo='" + this.txtCustNo.Text.Replace("'", "''") + "'");
					// A result of "0" is treated as no customer found, and the fields are left
					// unchanged.
					if (!customerName.Equals("0"))
					{
						// The letter box takes the first letter of the customer's name; an empty
						// name makes Substring throw, which the empty catch swallows.
						this.txtLetter.Text = customerName.Substring(0, 1);
						this.cmdR.CommandText = "select_customer_details_on_custNo";
						this.cmdR.Parameters.Clear();
						this.cmdR.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = this.txtCustNo.Text.Trim();
						sqlDataReader = this.cmdR.ExecuteReader();
						if (sqlDataReader.Read())
						{
							// fromCustNo is true only while cmbSalesTo.Text is set from this
							// lookup.
							this.fromCustNo = true;
							this.cmbSalesTo.Text = sqlDataReader["customer"].ToString();
							this.fromCustNo = false;
						}
						sqlDataReader.Close();
					}
				}
				catch (Exception)
				{
				}
				// The stored number is trimmed, and it is compared with the untrimmed text on the
				// next leave.
				this.oldCustNo = this.txtCustNo.Text.Trim();
			}
		}

		/// <summary>
		/// One handler serves four amount boxes, each allowing digits, Backspace and a single
		/// decimal point.
		/// </summary>
		private void txtFee_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (sender == this.txtExpense)
				{
					// Any other key is blocked; a second '.' is also blocked, e.g. "12.5" then '.'
					// is rejected.
					if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
					{
						e.Handled = true;
					}
					else if (this.txtExpense.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
					{
						e.Handled = true;
					}
				}
				else if (sender == this.txtLessRate)
				{
					if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
					{
						e.Handled = true;
					}
					else if (this.txtLessRate.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
					{
						e.Handled = true;
					}
				}
				else if (sender == this.txtLessRs)
				{
					if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
					{
						e.Handled = true;
					}
					else if (this.txtLessRs.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
					{
						e.Handled = true;
					}
				}
				else if (sender == this.txtCurrency)
				{
					if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
					{
						e.Handled = true;
					}
					else if (this.txtCurrency.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
					{
						e.Handled = true;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void btnExternal_Click(object sender, EventArgs e)
		{
		}

		private void cmbSalesTo_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void cmbDoctor_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Every key but Backspace is suppressed, so the combo's text can't be typed into, only
			// erased.
			if (e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		private void cmbSupplier_Leave(object sender, EventArgs e)
		{
		}

		private void chkCreditSales_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Chooses the batch id for a row from the stock status of its batch, querying
		/// itemsBatchStock. It returns 0 for a status with no case, for an empty lookup result, or
		/// when any call throws.
		/// </summary>
		private int getBatchId(DataGridViewRow row)
		{
			int stockStatus = 0;
			int batchId = 0;
			int itemId = 0;
			string text = "";
			string batchFilter = "";
			try
			{
				itemId = DbModule.getItemId(row.Cells[this.ic].Value.ToString());
				// The status comes back from DbModule.getBatchStockStatus and is parsed from its
				// text; only the values 0 to 3 are handled below.
				stockStatus = int.Parse(DbModule.getBatchStockStatus(row.Cells[this.bh].Value.ToString(), itemId, int.Parse(row.Cells[this.igh].Value.ToString())).ToString());
				switch (stockStatus)
				{
				// Statuses 0 and 1 both take the highest existing batch id for the item and group
				// plus one, e.g. a maximum of 7 gives 8; text that is not an integer makes
				// int.Parse throw and 0 is returned.
				case 0:
					batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "MAX(batchId)", string.Concat(new object[]
					{
						"itemId=",
						itemId,
						" AND igId=",
						row.Cells[this.igh].Value
					})).ToString()) + 1;
					break;
				case 1:
					batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "MAX(batchId)", string.Concat(new object[]
					{
						"itemId=",
						itemId,
						" AND igId=",
						row.Cells[this.igh].Value
					})).ToString()) + 1;
					break;
				// Status 2 reuses the batch whose number is '0' for this item and group.
				case 2:
					batchFilter = string.Concat(new object[]
					{
						"itemId=",
						itemId,
						" AND igId=",
						row.Cells[this.igh].Value.ToString(),
						" AND batchNo='0'"
					});
					if (DbModule.getSingleFieldT("itemsBatchStock", "batchId", batchFilter).ToString() != "")
					{
						batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "batchId", batchFilter).ToString());
					}
					break;
				// Status 3 looks up the batch with the row's own batch number, with single quotes
				// doubled.
				case 3:
					batchFilter = string.Concat(new object[]
					{
						"itemId=",
						itemId,
						" AND igId=",
						row.Cells[this.igh].Value.ToString(),
						" AND batchNo='",
						row.Cells[this.bh].Value.ToString().Replace("'", "''"),
						"'"
					});
					if (DbModule.getSingleFieldT("itemsBatchStock", "batchId", batchFilter).ToString() != "")
					{
						batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "batchId", batchFilter).ToString());
					}
					break;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
			return batchId;
		}

		/// <summary>
		/// Reports 'Y' when itemsBatchStock has at least one row for the item, group and batch
		/// number at location 1, and 'N' otherwise.
		/// </summary>
		private char existingBatch(int itemId, int igId, string batchNo)
		{
			string batchFilter = "";
			int batchCount = 0;
			try
			{
				// A null batch number is treated as an empty one, and its single quotes are
				// doubled.
				batchFilter = string.Concat(new object[]
				{
					"itemId=",
					itemId,
					" AND igId=",
					igId,
					" AND locationId=1 AND batchNo='",
					(batchNo ?? "").Replace("'", "''"),
					"'"
				});
				if (DbModule.getSingleFieldT("itemsBatchStock", "COUNT(*)", batchFilter) != "")
				{
					batchCount = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "COUNT(*)", batchFilter));
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
			// An error leaves the count at 0, so a failed lookup also answers 'N'.
			if (batchCount > 0)
			{
				return 'Y';
			}
			return 'N';
		}
	}
}
