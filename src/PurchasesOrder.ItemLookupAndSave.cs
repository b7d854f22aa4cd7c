/*
 * Looks up items, makers and batches for a purchase order and saves the order, with the order
 * lines held in the grid g1. Pressing Enter in the code, maker or batch text boxes runs a
 * parameterised SQL command and fills a list view (lvwDetails, lvwMfg, lvwBatchNos). Picking an
 * entry by Enter or mouse click copies its columns into text boxes and the current grid row, and
 * leaving a list view clears and hides it. The listViewActive flag is true only while focus moves
 * into a list view, so the text boxes' Leave handlers skip their own lookups during that move.
 * findTotals recomputes line and order totals from the grid, and btnAdd_Click checks the grid and
 * writes the order header and lines in one SQL transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace School
{
	public partial class PurchasesOrder : Form
	{
		/// <summary>
		/// Fills lvwDetails with items matching cellData, and the checked radio option picks the
		/// query: cmdIc or cmdCc for a code, cmdCgc for optMic2Product, cmdItem for a name. Each
		/// result row becomes one list item, and lvwDetails_KeyPress reads its sub-items back by
		/// position, so adding or moving a column here shifts those indices. If none of the three
		/// options is checked, the reader stays null, Read throws, and the catch shows the
		/// exception message.
		/// </summary>
		private void fillItemDetails(string cellData, bool fromItemCode)
		{
			string codePrefix = "";
			// Starting at "0" lets the code below tell whether any digit was found.
			string codeDigits = "0";
			SqlDataReader sqlDataReader = null;
			try
			{
				if (this.optItemCode2Product.Checked)
				{
					// Splits the code at its first digit into a letter prefix and a numeric tail.
					// For example, "AB123" gives codePrefix "AB" and codeDigits "123". A code that starts
					// with a digit leaves codePrefix as "" and codeDigits as the whole code.
					for (int i = 0; i < cellData.Length; i++)
					{
						char c = Convert.ToChar(cellData.Substring(i, 1));
						if (char.IsDigit(c))
						{
							codeDigits = cellData.Substring(i);
							break;
						}
						// Adds one character to the prefix for every non-digit seen before the
						// first digit.
						codePrefix = cellData.Substring(0, i + 1);
					}
					// codeDigits still being "0" means the code had no digit. In that case the prefix
					// alone is searched together with the text in txtCy.
					if (codeDigits != "0")
					{
						this.cmdIc.Parameters[0].Value = codePrefix;
						this.cmdIc.Parameters[1].Value = codeDigits;
						sqlDataReader = this.cmdIc.ExecuteReader();
					}
					else
					{
						// cmdCc takes txtCy's text first and the prefix second, so its parameter
						// order is not the same as cmdIc's.
						this.cmdCc.Parameters[0].Value = this.txtCy.Text;
						this.cmdCc.Parameters[1].Value = codePrefix;
						sqlDataReader = this.cmdCc.ExecuteReader();
					}
				}
				else if (this.optMic2Product.Checked)
				{
					// In the optMic2Product and optName2Product cases the whole cell text is
					// passed without splitting.
					this.cmdCgc.Parameters[0].Value = cellData;
					sqlDataReader = this.cmdCgc.ExecuteReader();
				}
				else if (this.optName2Product.Checked)
				{
					this.cmdItem.Parameters[0].Value = cellData;
					sqlDataReader = this.cmdItem.ExecuteReader();
				}
				// Starts at -1 so that the first row read is added at index 0, matching
				// Items[rowIndex].
				int rowIndex = -1;
				// Clearing first keeps rowIndex in step with Items. Rows left from an earlier
				// lookup would shift every index.
				this.lvwDetails.Items.Clear();
				while (sqlDataReader.Read())
				{
					rowIndex++;
					// Lowering before title-casing means "BOX OF TEN" shows as "Box Of Ten".
					// Title-casing does not change text that is all upper case.
					TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;
					string ratioSuffix = "";
					// A unit ratio other than 1 and other than cc is added to the displayed unit.
					// For example, ruRatio 10 (when cc is not 10) with pUnit "STRIP" shows
					// "Strip/10". A ratio that is not an integer throws and ends the fill.
					if (int.Parse(sqlDataReader["ruRatio"].ToString()) != 1 && int.Parse(sqlDataReader["ruRatio"].ToString()) != cc)
					{
						ratioSuffix = "/" + sqlDataReader["ruRatio"].ToString();
					}
					// Sub-item positions read later: 1 cyCode, 2 ItemId, 3 IgId, 4 title-cased
					// Item, 5 ruRatio, 6 makerCode, 7 rate, 8 displayed unit, 9 makerId, 10
					// catelogCode, 11 stock, 12 bhMust, 13 raw pUnit, then shelflocation, mrp, pr,
					// landingCost and salesTax.
					this.lvwDetails.Items.Add(sqlDataReader["itemCode"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["cyCode"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["ItemId"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["IgId"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(textInfo.ToTitleCase(textInfo.ToLower(sqlDataReader["Item"].ToString())));
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["ruRatio"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["makerCode"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["rate"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(textInfo.ToTitleCase(textInfo.ToLower(sqlDataReader["pUnit"].ToString())) + ratioSuffix);
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["makerId"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["catelogCode"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["stock"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["bhMust"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["pUnit"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["shelflocation"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["mrp"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["pr"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["landingCost"].ToString());
					this.lvwDetails.Items[rowIndex].SubItems.Add(sqlDataReader["salesTax"].ToString());
				}
				sqlDataReader.Close();
				// The list is shown even when no rows came back, and then it is empty.
				this.lvwDetails.Visible = true;
			}
			catch (Exception ex)
			{
				// SqlClient raises this text when a string value cannot be converted for an Int32
				// parameter. Here it is reported as a mismatch between the code and the option
				// named by lblCc.
				if (ex.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
				{
					string message = "Incorrect Item Code/Code Selected, but " + this.lblCc.Text + " given..";
					MessageBox.Show(message, "Code Vs " + this.lblCc.Text + " Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(ex.Message.ToString());
				}
			}
		}

		/// <summary>
		/// A click reuses the key handler with a dummy 'z'. lvwDetails_KeyPress never checks the
		/// key, so a click copies the selection just as a key press does.
		/// </summary>
		private void lvwDetails_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				this.lvwDetails_KeyPress(sender, new KeyPressEventArgs('z'));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies the selected lvwDetails row into the item text boxes and the current g1 row,
		/// using the positions set in fillItemDetails, then moves focus to txtQy. If nothing is
		/// selected, the first line throws and the empty catch leaves every field as it was.
		/// </summary>
		private void lvwDetails_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				this.txtIc.Text = this.lvwDetails.SelectedItems[0].Text;
				this.txtCy.Text = this.lvwDetails.SelectedItems[0].SubItems[1].Text;
				this.txtIt.Text = this.lvwDetails.SelectedItems[0].SubItems[4].Text;
				this.txtMfg.Text = this.lvwDetails.SelectedItems[0].SubItems[6].Text;
				this.txtRt.Text = this.lvwDetails.SelectedItems[0].SubItems[7].Text;
				this.txtUt.Text = this.lvwDetails.SelectedItems[0].SubItems[8].Text;
				this.txtCc.Text = this.lvwDetails.SelectedItems[0].SubItems[am].Text;
				// The code is written to both ic and ich. txtIc_Leave compares txtIc with the ich
				// cell to tell whether the code was retyped after this pick.
				this.g1.CurrentRow.Cells[ic].Value = this.txtIc.Text;
				this.g1.CurrentRow.Cells[ich].Value = this.txtIc.Text;
				this.g1.CurrentRow.Cells[cy].Value = this.txtCy.Text;
				this.g1.CurrentRow.Cells[ith].Value = this.lvwDetails.SelectedItems[0].SubItems[2].Text;
				this.g1.CurrentRow.Cells[igh].Value = this.lvwDetails.SelectedItems[0].SubItems[3].Text;
				this.g1.CurrentRow.Cells[ruh].Value = this.lvwDetails.SelectedItems[0].SubItems[5].Text;
				this.g1.CurrentRow.Cells[it].Value = this.txtIt.Text;
				this.g1.CurrentRow.Cells[mf].Value = this.txtMfg.Text;
				this.g1.CurrentRow.Cells[rt].Value = this.txtRt.Text;
				this.g1.CurrentRow.Cells[ut].Value = this.txtUt.Text;
				this.g1.CurrentRow.Cells[mfh].Value = this.lvwDetails.SelectedItems[0].SubItems[9].Text;
				this.g1.CurrentRow.Cells[cc].Value = this.txtCc.Text;
				this.g1.CurrentRow.Cells[skh].Value = this.lvwDetails.SelectedItems[0].SubItems[mp].Text;
				this.txtQy.Focus();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Unless focus is moving into a list view, compares txtIc with the code last stored in
		/// ich. Only a changed code starts a new lookup, while the duplicate and empty-row step
		/// runs either way. If the ich cell is null, ToString throws and the catch skips
		/// everything, including the oldItemCode update.
		/// </summary>
		private void txtIc_Leave(object sender, EventArgs e)
		{
			try
			{
				bool codeChanged = false;
				if (!this.listViewActive)
				{
					if (!this.g1.CurrentRow.Cells[ich].Value.ToString().Equals(this.txtIc.Text))
					{
						codeChanged = true;
					}
					this.fillColumnsFindDuplicateAndDeleteEmptyRows(this.txtIc.Text, codeChanged);
				}
				this.oldItemCode = this.txtIc.Text;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clearing and hiding here means the next lookup starts with an empty, hidden list.
		/// </summary>
		private void lvwDetails_Leave(object sender, EventArgs e)
		{
			this.lvwDetails.Items.Clear();
			this.lvwDetails.Visible = false;
		}

		/// <summary>
		/// When newCode is true, looks up cellData through cmdIc and fills the current g1 row and
		/// the item text boxes from the first match. It then scans g1 for a code that appears twice
		/// and removes the current row if it finds one. An empty cellData removes the current row
		/// outright. Unlike fillItemDetails, a code with no letter prefix or no digits is not
		/// looked up here.
		/// </summary>
		private void fillColumnsFindDuplicateAndDeleteEmptyRows(string cellData, bool newCode)
		{
			int codeCount = 0;
			SqlDataReader sqlDataReader = null;
			string codePrefix = "";
			string codeDigits = "0";
			if (newCode)
			{
				try
				{
					// An empty code skips the split, so codePrefix stays "" and no lookup follows.
					if (cellData != "")
					{
						for (int i = 0; i < cellData.Length; i++)
						{
							char c = Convert.ToChar(cellData.Substring(i, 1));
							if (char.IsDigit(c))
							{
								codeDigits = cellData.Substring(i);
								break;
							}
							codePrefix = cellData.Substring(0, i + 1);
						}
					}
				}
				catch (Exception)
				{
				}
			}
			// A lookup needs both a letter prefix and a numeric tail. When newCode is false, codePrefix
			// stays "", so only the duplicate check runs.
			if (codePrefix != "" && codeDigits != "0")
			{
				try
				{
					this.cmdIc.Parameters[0].Value = codePrefix;
					this.cmdIc.Parameters[1].Value = codeDigits;
					sqlDataReader = this.cmdIc.ExecuteReader();
					// Only the first matching row is used, and no match leaves the row unchanged.
					if (sqlDataReader.Read())
					{
						this.g1.CurrentRow.Cells[cy].Value = sqlDataReader["cyCode"].ToString();
						this.g1.CurrentRow.Cells[it].Value = sqlDataReader["item"].ToString();
						this.g1.CurrentRow.Cells[ut].Value = sqlDataReader["pUnit"].ToString();
						// A NULL stock shows as "0" instead of an empty cell.
						if (sqlDataReader["stock"] != DBNull.Value)
						{
							this.g1.CurrentRow.Cells[skh].Value = sqlDataReader["stock"].ToString();
						}
						else
						{
							this.g1.CurrentRow.Cells[skh].Value = "0";
						}
						this.g1.CurrentRow.Cells[igh].Value = sqlDataReader["igId"].ToString();
						this.g1.CurrentRow.Cells[ith].Value = sqlDataReader["itemId"].ToString();
						this.g1.CurrentRow.Cells[ruh].Value = sqlDataReader["ruRatio"].ToString();
						this.txtIt.Text = sqlDataReader["item"].ToString();
						this.txtCy.Text = sqlDataReader["cyCode"].ToString();
						try
						{
							// Batch fields are filled from the lookup only while the bh cell is
							// empty, so a batch already entered is kept. A batchNo of "NA" still
							// sets bih but leaves batch number and expiry blank. A null bh cell
							// throws into the inner catch, and the item fields already set stay in
							// place.
							if (this.g1.CurrentRow.Cells[bh].Value.ToString().Equals("") || this.g1.CurrentRow.Cells[bh].Value.ToString().Equals(""))
							{
								this.g1.CurrentRow.Cells[bih].Value = sqlDataReader["batchId"].ToString();
								if (sqlDataReader["batchNo"].ToString() != "NA")
								{
									this.g1.CurrentRow.Cells[bh].Value = sqlDataReader["batchNo"].ToString();
									this.g1.CurrentRow.Cells[ey].Value = sqlDataReader["expiryDate"].ToString();
								}
							}
						}
						catch (Exception)
						{
						}
					}
					sqlDataReader.Close();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message.ToString());
				}
			}
			try
			{
				if (cellData != "")
				{
					// The scan leaves out the last grid row and stops early at the first row with
					// an empty code.
					int rowIndex = 0;
					while (rowIndex < this.g1.RowCount - 1)
					{
						this.gdr = this.g1.Rows[rowIndex];
						if (!(this.gdr.Cells[ic].Value.ToString() != ""))
						{
							break;
						}
						// A count above one means two rows hold cellData. For example, if rows 0
						// and 2 both hold "A1", the count reaches 2 at rowIndex 2, shows
						// "Duplicate Entry at S#3" and removes the current row, whichever row that
						// is.
						if (this.gdr.Cells[ic].Value.ToString() == cellData)
						{
							codeCount++;
						}
						if (codeCount > 1)
						{
							MessageBox.Show("Duplicate Entry at S#" + (rowIndex + 1));
							this.g1.Rows.Remove(this.g1.CurrentRow);
							break;
						}
						rowIndex++;
					}
				}
				else
				{
					this.g1.Rows.Remove(this.g1.CurrentRow);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Any key clears lvwMfg, but only Enter with a non-empty txtMfg runs cmdMfg and fills the
		/// list with code, maker and makerId. listViewActive is true only during the Focus call,
		/// which is when txtMfg's Leave fires, so txtMfg_Leave skips its maker-id lookup for that
		/// move.
		/// </summary>
		private void txtMfg_KeyPress(object sender, KeyPressEventArgs e)
		{
			SqlDataReader sqlDataReader = null;
			int rowIndex = -1;
			this.lvwMfg.Items.Clear();
			if (!this.txtMfg.Text.Equals("") && e.KeyChar == '\r')
			{
				try
				{
					this.cmdMfg.Parameters[0].Value = this.txtMfg.Text;
					sqlDataReader = this.cmdMfg.ExecuteReader();
					while (sqlDataReader.Read())
					{
						rowIndex++;
						this.lvwMfg.Items.Add(sqlDataReader["code"].ToString());
						this.lvwMfg.Items[rowIndex].SubItems.Add(sqlDataReader["maker"].ToString());
						this.lvwMfg.Items[rowIndex].SubItems.Add(sqlDataReader["makerId"].ToString());
					}
					sqlDataReader.Close();
					this.lvwMfg.Visible = true;
					this.listViewActive = true;
					this.lvwMfg.Focus();
					this.listViewActive = false;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Same click-to-key pattern as the item list. The dummy key is never checked.
		/// </summary>
		private void lvwMfg_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				this.lvwMfg_KeyPress(sender, new KeyPressEventArgs('z'));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Unlike the item list, this checks for a selection first, so focus still moves to txtQy
		/// when nothing is chosen. The code goes into both mfp and mf, and txtMfg_Leave compares
		/// txtMfg with mfp to decide whether to look up the maker id again.
		/// </summary>
		private void lvwMfg_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (this.lvwMfg.Items.Count > 0 && this.lvwMfg.SelectedItems.Count > 0)
				{
					this.txtMfg.Text = this.lvwMfg.SelectedItems[0].Text;
					this.g1.CurrentRow.Cells[mfh].Value = this.lvwMfg.SelectedItems[0].SubItems[2].Text;
					this.g1.CurrentRow.Cells[mfp].Value = this.txtMfg.Text;
					this.g1.CurrentRow.Cells[mf].Value = this.txtMfg.Text;
				}
				this.txtQy.Focus();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// When txtMfg differs from the value last stored in mfp, runs get_makerId_on_code through
		/// cmdR, rebuilding its parameters on each call, and puts the result in mfh. It then stores
		/// txtMfg in mfp so an unchanged box is not looked up again. If no row comes back,
		/// ExecuteScalar gives null, ToString throws, and the catch leaves both cells as they were.
		/// </summary>
		private void txtMfg_Leave(object sender, EventArgs e)
		{
			if (!this.listViewActive)
			{
				try
				{
					if (!this.g1.CurrentRow.Cells[mfp].Value.ToString().Equals(this.txtMfg.Text))
					{
						this.cmdR.CommandText = "get_makerId_on_code";
						this.cmdR.Parameters.Clear();
						this.cmdR.Parameters.Add("@pCode", SqlDbType.VarChar).Value = this.txtMfg.Text;
						this.g1.CurrentRow.Cells[mfh].Value = this.cmdR.ExecuteScalar().ToString();
					}
					this.g1.CurrentRow.Cells[mfp].Value = this.txtMfg.Text;
				}
				catch (Exception)
				{
				}
			}
		}

		private void lvwMfg_Leave(object sender, EventArgs e)
		{
			try
			{
				this.lvwMfg.Items.Clear();
				this.lvwMfg.Visible = false;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// On Enter, lists batches for the current row's item, but only when ith and igh hold
		/// positive integers and bh is still empty. If a batch is already in bh, Enter moves on to
		/// txtEy instead. With chkExpired checked, the date sent is one year before today as
		/// dd-MM-yyyy; otherwise it is dtpDate's long date string.
		/// </summary>
		private void txtBh_KeyPress(object sender, KeyPressEventArgs e)
		{
			SqlDataReader sqlDataReader = null;
			int rowIndex = -1;
			this.lvwBatchNos.Items.Clear();
			if (e.KeyChar == '\r')
			{
				try
				{
					// int.Parse throws on an empty or non-numeric id cell, so Enter does nothing
					// on a row without a chosen item.
					if (int.Parse(this.g1.CurrentRow.Cells[ith].Value.ToString()) > 0 && int.Parse(this.g1.CurrentRow.Cells[igh].Value.ToString()) > 0 && this.g1.CurrentRow.Cells[bh].Value.ToString().Equals(""))
					{
						this.cmdBhNos.Parameters[0].Value = this.g1.CurrentRow.Cells[ith].Value.ToString();
						this.cmdBhNos.Parameters[1].Value = this.g1.CurrentRow.Cells[igh].Value.ToString();
						this.cmdBhNos.Parameters[3].Value = ((this.chkExpired.Checked) ? DateTime.Today.AddYears(-1).ToString("dd-MM-yyyy") : this.dtpDate.Value.ToLongDateString());
						sqlDataReader = this.cmdBhNos.ExecuteReader();
						while (sqlDataReader.Read())
						{
							rowIndex++;
							this.lvwBatchNos.Items.Add(sqlDataReader["batchNo"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["expiry"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["mrp"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["stockA"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["discountR"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["batchId"].ToString());
							this.lvwBatchNos.Items[rowIndex].SubItems.Add(sqlDataReader["code"].ToString());
						}
						sqlDataReader.Close();
						this.lvwBatchNos.Visible = true;
						// Same listViewActive bracket as in txtMfg_KeyPress, so txtBh_Leave skips
						// its batch-id lookup while focus enters lvwBatchNos.
						this.listViewActive = true;
						this.lvwBatchNos.Focus();
						this.listViewActive = false;
					}
					else if (!this.g1.CurrentRow.Cells[bh].Value.ToString().Equals(""))
					{
						this.txtEy.Focus();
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
				this.lvwBatchNos_KeyPress(sender, new KeyPressEventArgs('z'));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies the chosen batch into the text boxes and the grid by the order filled in
		/// txtBh_KeyPress: 0 batchNo, 1 expiry, 2 mrp, 3 stockA, 4 discountR, 5 batchId, 6 code.
		/// The code column goes into txtMfg and the mf cell.
		/// </summary>
		private void lvwBatchNos_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				this.txtBh.Text = this.lvwBatchNos.SelectedItems[0].Text;
				this.txtEy.Text = this.lvwBatchNos.SelectedItems[0].SubItems[1].Text;
				this.txtMrp.Text = this.lvwBatchNos.SelectedItems[0].SubItems[2].Text;
				this.txtMfg.Text = this.lvwBatchNos.SelectedItems[0].SubItems[6].Text;
				this.g1.CurrentRow.Cells[bh].Value = this.txtBh.Text;
				this.g1.CurrentRow.Cells[ey].Value = this.txtEy.Text;
				this.g1.CurrentRow.Cells[skh].Value = this.lvwBatchNos.SelectedItems[0].SubItems[3].Text;
				this.g1.CurrentRow.Cells[bih].Value = this.lvwBatchNos.SelectedItems[0].SubItems[5].Text;
				this.g1.CurrentRow.Cells[mf].Value = this.txtMfg.Text;
				this.txtEy.Focus();
			}
			catch (Exception)
			{
			}
		}

		private void lvwBatchNos_Leave(object sender, EventArgs e)
		{
			try
			{
				this.lvwBatchNos.Items.Clear();
				this.lvwBatchNos.Visible = false;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Uses the same change check as txtMfg_Leave, with bhp as the last stored batch number. A
		/// new number is turned into an id by cmdBhId from the ith and igh cells and the typed
		/// text, and the result goes into bih.
		/// </summary>
		private void txtBh_Leave(object sender, EventArgs e)
		{
			if (!this.listViewActive)
			{
				try
				{
					if (!this.g1.CurrentRow.Cells[bhp].Value.ToString().Equals(this.txtBh.Text))
					{
						this.cmdBhId.Parameters[0].Value = this.g1.CurrentRow.Cells[ith].Value.ToString();
						this.cmdBhId.Parameters[1].Value = this.g1.CurrentRow.Cells[igh].Value.ToString();
						this.cmdBhId.Parameters[3].Value = this.txtBh.Text;
						this.g1.CurrentRow.Cells[bih].Value = this.cmdBhId.ExecuteScalar().ToString();
					}
					this.g1.CurrentRow.Cells[bhp].Value = this.txtBh.Text;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Reads the expiry as two numbers split by "/". It is rejected when there is no slash,
		/// when the first part is 0 or above cc, when 2000 plus the second part is before the
		/// current year, or when the second part is above 31. A rejected value becomes "00/00" in
		/// both the box and the ey cell. Parts that are not numbers, or a missing second part,
		/// throw into the catch and leave the text as typed.
		/// </summary>
		private void txtEy_Leave(object sender, EventArgs e)
		{
			bool invalidDate = false;
			try
			{
				if (!this.txtEy.Text.Contains("/"))
				{
					invalidDate = true;
				}
				else
				{
					string[] monthYear = this.txtEy.Text.Split(new char[]
					{
						'/'
					});
					if (int.Parse(monthYear[0]) == 0 || int.Parse(monthYear[0]) > cc || 2000 + int.Parse(monthYear[1]) < DateTime.Now.Year || int.Parse(monthYear[1]) > 31)
					{
						invalidDate = true;
					}
				}
				if (invalidDate)
				{
					string message = "Incorrect Expiry Date.. [use MM/YY. Ex., 02/12, 07/12..12/12 etc]";
					MessageBox.Show(message, "Incorrect Date/Format!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					this.txtEy.Text = "00/00";
					this.g1.CurrentRow.Cells[ey].Value = this.txtEy.Text;
				}
				else
				{
					string[] monthYear = this.txtEy.Text.Split(new char[]
					{
						'/'
					});
					// An accepted year is read as "20" plus the typed digits. A year more than 3
					// past CModule.systemDate's year gets a warning, but the value is kept.
					monthYear[1] = "20" + monthYear[1];
					if (int.Parse(monthYear[1]) - School.CModule.systemDate.Year > 3)
					{
						MessageBox.Show("Check Expiry Date: " + this.txtEy.Text, "Long Expiry Date!");
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Computes line amounts as rate times quantity, minus discount, plus tax. With full true,
		/// it first sets txtAm and the current row from the entry boxes, then walks g1 from the top
		/// until a row with an empty code or item, rewriting each row's amount and summing amounts
		/// and tax. With full false that loop is skipped, so the total and tax boxes show zero. A
		/// parse error ends the method in the empty catch, and later boxes are left untouched.
		/// </summary>
		private void findTotals(bool full)
		{
			float rate = 0f;
			float quantity = 0f;
			float lineAmount = 0f;
			float total = 0f;
			float discount = 0f;
			float tax = 0f;
			try
			{
				float expenses = 0f;
				float taxTotal = 0f;
				float additionalAmount = 0f;
				if (full)
				{
					if (this.txtRt.Text != "")
					{
						rate = float.Parse(this.txtRt.Text);
					}
					if (this.txtQy.Text != "")
					{
						quantity = float.Parse(this.txtQy.Text);
					}
					if (this.txtDu.Text != "")
					{
						discount = float.Parse(this.txtDu.Text);
					}
					if (this.txtTx.Text != "")
					{
						tax = float.Parse(this.txtTx.Text);
					}
					// For example, rate 12.5, quantity 4, discount 5 and tax 3 give 12.5 * 4 - 5 +
					// 3 = 48.
					lineAmount = rate * quantity - discount + tax;
					this.txtAm.Text = string.Format(this.fmtStr, lineAmount);
					this.g1.CurrentRow.Cells[am].Value = this.txtAm.Text;
					for (int i = 0; i < this.g1.Rows.Count; i++)
					{
						DataGridViewRow dataGridViewRow = this.g1.Rows[i];
						rate = 0f;
						quantity = 0f;
						discount = 0f;
						tax = 0f;
						if (dataGridViewRow.Cells[ic].Value == null || !(dataGridViewRow.Cells[ic].Value.ToString() != "") || !(dataGridViewRow.Cells[it].Value.ToString() != ""))
						{
							break;
						}
						// A row missing rate or quantity counts both as zero, but its discount and
						// tax still go into its amount and into the tax total.
						if (dataGridViewRow.Cells[rt].Value.ToString() != "" && dataGridViewRow.Cells[qy].Value.ToString() != "")
						{
							rate = float.Parse(dataGridViewRow.Cells[rt].Value.ToString());
							quantity = float.Parse(dataGridViewRow.Cells[qy].Value.ToString());
						}
						if (dataGridViewRow.Cells[du].Value.ToString() != "")
						{
							discount = float.Parse(dataGridViewRow.Cells[du].Value.ToString());
						}
						if (dataGridViewRow.Cells[tx].Value.ToString() != "")
						{
							tax = float.Parse(dataGridViewRow.Cells[tx].Value.ToString());
						}
						lineAmount = rate * quantity - discount + tax;
						taxTotal += tax;
						total += lineAmount;
						dataGridViewRow.Cells[am].Value = string.Format(this.fmtStr, lineAmount);
					}
				}
				// discount is reused here for the order-level discount after holding each line's
				// discount in the loop above.
				discount = 0f;
				expenses = 0f;
				additionalAmount = 0f;
				if (this.txtDiscount.Text != "")
				{
					discount = float.Parse(this.txtDiscount.Text);
				}
				if (this.txtExpenses.Text != "")
				{
					expenses = float.Parse(this.txtExpenses.Text);
				}
				if (this.txtAstRs.Text != "")
				{
					additionalAmount = float.Parse(this.txtAstRs.Text);
				}
				// The order discount, expenses and extra-amount boxes are rewritten in fmtStr
				// form, so an empty box shows as a formatted zero.
				this.txtTotal.Text = string.Format(this.fmtStr, total);
				this.txtTaxRs.Text = string.Format(this.fmtStr, taxTotal);
				this.txtDiscount.Text = string.Format(this.fmtStr, discount);
				this.txtExpenses.Text = string.Format(this.fmtStr, expenses);
				this.txtAstRs.Text = string.Format(this.fmtStr, additionalAmount);
				// For example, total 1000, expenses 50, additional 20 and discount 70 give a grand
				// total of 1000.
				this.lblGrandTotal.Text = string.Format(this.fmtStr, total + expenses + additionalAmount - discount);
				if (this.txtPaid.Text.Equals(""))
				{
					this.txtPaid.Text = string.Format(this.fmtStr, 0);
				}
				((MainForm)this.ParentForm).statusStrip.Items[2].Text = this.lblGrandTotal.Text;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Saves an order, and sender is compared with btnAdd and btnEdit to choose the numbering
		/// and srcId. It checks compulsory fields and grid lines, then resolves the supplier,
		/// employee and request ids and the entry number. In one transaction it writes the header
		/// through add_edit_pOrderMaster and one add_pOrderSub call per filled line. For a new
		/// auto-numbered order without an approval number, it also stores the entry number for the
		/// location. Any failure in the transaction rolls all of it back.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			this.mainPgbar.Maximum = 200;
			this.mainPgbar.Visible = true;
			this.mainPgbar.Value = 25;
			int savedLines = 0;
			int supplierAccId = 0;
			int rowIndex = 0;
			int filledRows = 0;
			float baseQuantity = 0f;
			string srcId = "0";
			string messageOrEntryNo = "";
			string employeeId = "0";
			string requestSrcId = "0";
			// If dateTimeId returns "0", the system date is reported as wrong and nothing is
			// saved.
			string dateId = School.CModule.dateTimeId();
			if (dateId.Equals("0"))
			{
				MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else if ((this.cmbEntryNo.Text.Equals("") && !this.chkAuto.Checked) || (this.txtApprovalNo.Visible && this.txtApprovalNo.Text.Equals("")) || this.cmbSupplier.Text.Equals("-Select One-"))
			{
				// Stops when the entry number is blank without chkAuto, when a visible approval
				// box is empty, or when no supplier is chosen.
				MessageBox.Show("Check * Compulsory Entries..", School.DbModule.companyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				// Adding another order to an approval that already has pOrderEntries orders needs
				// a Yes from the user.
				if (sender == this.btnAdd && pOrderEntries > 0)
				{
					messageOrEntryNo = " Purchase Order[s] on this [Purchase Request Approval] already exit[s]. Do you want to Add one more?";
					if (MessageBox.Show(pOrderEntries.ToString() + " " + messageOrEntryNo, "Additional Purchase Order on " + this.txtApprovalNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return;
					}
				}
				if (askB4SavingIm && MessageBox.Show("Continue with Saving?", "Purchase Order", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
				try
				{
					rowIndex = 0;
					// Counts rows with quantity, rate and item, stopping at the first row with an
					// empty code. The rows that are checked and saved next are the first filledRows
					// rows.
					while (rowIndex < this.g1.Rows.Count)
					{
						DataGridViewRow dataGridViewRow = this.g1.Rows[rowIndex];
						if (dataGridViewRow.Cells[ic].Value == null || !(dataGridViewRow.Cells[ic].Value.ToString() != ""))
						{
							break;
						}
						if (!dataGridViewRow.Cells[qy].Value.ToString().Equals("") && !dataGridViewRow.Cells[rt].Value.ToString().Equals("") && !dataGridViewRow.Cells[it].Value.ToString().Equals(""))
						{
							filledRows++;
						}
						rowIndex++;
					}
					rowIndex = 0;
					while (rowIndex < filledRows)
					{
						DataGridViewRow dataGridViewRow = this.g1.Rows[rowIndex];
						// Among the first filledRows rows, a quantity of 0 or item text shorter
						// than 3 characters stops the save. A quantity that does not parse throws
						// into the catch below, which shows the message and hides the progress
						// bar.
						if (dataGridViewRow.Cells[ic].Value.ToString() != "" && (float.Parse(dataGridViewRow.Cells[qy].Value.ToString()) == 0f || dataGridViewRow.Cells[it].Value.ToString().Length < 3))
						{
							MessageBox.Show("Invalid Code/Quantity at S#" + (rowIndex + 1).ToString());
							return;
						}
						rowIndex++;
					}
					if (filledRows == 0)
					{
						((MainForm)this.ParentForm).statusStrip.Items[4].Text = "No Item in the Purchase Cart..";
						return;
					}
					// Apostrophes in the supplier, employee and approval texts are doubled before
					// they go into the where text, so a name with an apostrophe still matches.
					supplierAccId = int.Parse(School.DbModule.getSingleFieldT("accounts", "accId", "account='" + this.cmbSupplier.Text.Replace("'", "''") + "'"));
					employeeId = School.DbModule.getSingleFieldT("employees", "employeeId", "employeeNo='" + this.cmbEmpNo.Text.Replace("'", "''") + "'");
					if (!this.txtApprovalNo.Text.Equals(""))
					{
						requestSrcId = School.DbModule.getSingleFieldT("WoPurchaseRequestMaster", "srcId", "entryNo='" + this.txtApprovalNo.Text.Replace("'", "''") + "'");
					}
					if (sender == this.btnAdd && this.chkAuto.Checked && this.txtApprovalNo.Visible)
					{
						// The entry number is the approval number, with a -2, -3 and so on added
						// for later orders. For example, approval "PR7" with 1 existing order
						// gives "PR7-2".
						messageOrEntryNo = this.txtApprovalNo.Text + ((pOrderEntries == 0) ? "" : ("-" + (pOrderEntries + 1).ToString()));
						this.cmbEntryNo.Items.Add(messageOrEntryNo);
						this.cmbEntryNo.Text = messageOrEntryNo;
					}
					else if (sender == this.btnAdd && !this.txtApprovalNo.Visible && this.chkAuto.Checked)
					{
						// Takes the next purOrderNo number for the login location. The stored
						// value is written back only inside the transaction below.
						this.cmbEntryNo.Text = School.DbModule.getEntryNoWithYear("purOrderNo", School.DbModule.loginLocationId);
					}
					else if (sender == this.btnEdit)
					{
						srcId = School.DbModule.getSingleFieldT("pOrderMaster", "srcId", "entryNo='" + this.cmbEntryNo.Text.Replace("'", "''") + "'");
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message.ToString());
					this.mainPgbar.Visible = false;
					return;
				}
				// The transaction is set only on cmdW, and every write below goes through cmdW, so
				// they commit or roll back together.
				SqlTransaction sqlTransaction = School.DbModule.con.BeginTransaction();
				this.cmdW.Transaction = sqlTransaction;
				try
				{
					this.cmdW.CommandText = "add_edit_pOrderMaster";
					this.cmdW.Parameters.Clear();
					// srcId is "0" for a new order, or the existing one when editing.
					this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
					this.cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.cmbEntryNo.Text;
					// Amounts are passed as text, and SqlClient converts them to the declared
					// float type when the command runs. txtTotal holds the value last set by
					// findTotals.
					this.cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = this.txtTotal.Text;
					this.cmdW.Parameters.Add("@pfdate", SqlDbType.SmallDateTime).Value = this.dtpDate.Value.ToLongDateString();
					this.cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = supplierAccId;
					this.cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
					this.cmdW.Parameters.Add("@pInterState", SqlDbType.Char, 1).Value = ((this.chkInterState.Checked) ? "Y" : "N");
					this.cmdW.Parameters.Add("@pExpenses", SqlDbType.Float).Value = (this.txtExpenses.Text.Equals("") ? "0" : this.txtExpenses.Text);
					this.cmdW.Parameters.Add("@pAdvance", SqlDbType.Float).Value = (this.txtPaid.Text.Equals("") ? "0" : this.txtPaid.Text);
					this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
					this.cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = School.DbModule.loginUserId;
					this.cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
					this.cmdW.Parameters.Add("@pRequestSrcId", SqlDbType.Int).Value = requestSrcId;
					this.cmdW.Parameters.Add("@pDeliverydate", SqlDbType.SmallDateTime).Value = this.dtpDeliveryDate.Value.ToLongDateString();
					// The header call returns the order's srcId, which is passed to every line.
					srcId = this.cmdW.ExecuteScalar().ToString();
					savedLines = 0;
					this.mainPgbar.Value = 100;
					this.cmdW.CommandText = "add_pOrderSub";
					this.cmdW.Parameters.Clear();
					this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
					// Parameters 1 to 5 are created once and refilled for each row by index, so
					// their order here must match the indices used in the loop. The batch id stays
					// 0.
					this.cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
					this.cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
					this.cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
					this.cmdW.Parameters.Add("@pRate", SqlDbType.Float);
					this.cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
					this.cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = School.DbModule.loginLocationId;
					this.cmdW.Parameters.Add("@pBatchId", SqlDbType.Int).Value = 0;
					rowIndex = 0;
					while (rowIndex < filledRows)
					{
						DataGridViewRow dataGridViewRow = this.g1.Rows[rowIndex];
						savedLines++;
						int itemId = int.Parse(dataGridViewRow.Cells[ith].Value.ToString());
						int igId = int.Parse(dataGridViewRow.Cells[igh].Value.ToString());
						float rate = float.Parse(dataGridViewRow.Cells[rt].Value.ToString());
						// Quantity is saved multiplied by the ruh cell, which is filled from
						// ruRatio. For example, 5 entered with ruh 10 saves 50. Rate is sent as
						// the cell text.
						baseQuantity = float.Parse(dataGridViewRow.Cells[qy].Value.ToString()) * int.Parse(dataGridViewRow.Cells[ruh].Value.ToString());
						this.cmdW.Parameters[1].Value = itemId;
						this.cmdW.Parameters[2].Value = igId;
						this.cmdW.Parameters[3].Value = baseQuantity;
						this.cmdW.Parameters[4].Value = dataGridViewRow.Cells[rt].Value.ToString();
						// @pSlNo is the row's 1-based position in the grid.
						this.cmdW.Parameters[5].Value = (rowIndex + 1).ToString();
						this.cmdW.ExecuteNonQuery();
						this.mainPgbar.Value = 90;
						rowIndex++;
					}
					// Stores cmbEntryNo's text as the purOrderNo value for the login location.
					// This happens only for the same case in which the number came from
					// getEntryNoWithYear.
					if (sender == this.btnAdd && this.chkAuto.Checked && !this.txtApprovalNo.Visible)
					{
						this.cmdW.CommandText = "update_entryNo_on_locationId";
						this.cmdW.Parameters.Clear();
						this.cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "purOrderNo";
						this.cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = this.cmbEntryNo.Text;
						this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = School.DbModule.loginLocationId;
						this.cmdW.ExecuteNonQuery();
					}
					// After the commit, btnPdf_Click runs, and among these buttons only PDF and
					// email stay enabled.
					sqlTransaction.Commit();
					MessageBox.Show("OK..");
					this.btnPdf_Click(sender, e);
					this.btnAdd.Enabled = false;
					this.btnEdit.Enabled = false;
					this.btnRemove.Enabled = false;
					this.btnPDF.Enabled = true;
					this.btnEmail.Enabled = true;
				}
				catch (Exception ex)
				{
					sqlTransaction.Rollback();
					// An exception text containing "UQ" is reported as a duplicate order number,
					// and any other error shows its message.
					if (ex.ToString().Contains("UQ"))
					{
						MessageBox.Show("Duplicate Order No", this.cmbEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						MessageBox.Show(ex.Message.ToString());
					}
				}
				this.mainPgbar.Visible = false;
			}
		}

		/// <summary>
		/// Restores the parent MainForm's status text, colour and caption before closing. A failure
		/// there, such as a parent that is not a MainForm, is swallowed, so Close still runs.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			try
			{
				((MainForm)this.ParentForm).statusStrip.Items[4].Text = School.CModule.softwareBy;
				((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
				((MainForm)this.ParentForm).Text = School.DbModule.mainCaption;
			}
			catch (Exception)
			{
			}
			try
			{
				base.Close();
			}
			catch (Exception)
			{
			}
		}
	}
}
