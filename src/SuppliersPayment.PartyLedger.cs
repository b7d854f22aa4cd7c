/*
 * Builds a party's ledger for a chosen start date and can export it as a PDF. It also handles
 * entry in the payment form's amount boxes. A search finds the party's account, puts the opening
 * balance in row 0 of grid g1 and adds a row for each journal entry where the account is on the
 * debit or credit side. It then writes the debit total, credit total and balance into the column
 * headers of grid g12. The PDF export reads g1's rows and g12's header texts back, so it shows
 * whatever the last search left there. The amount boxes share one set of handlers that clear a
 * zero on entry, filter keystrokes, reformat with fmtStr on leave and then recompute totals.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Configuration;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Globalization;

namespace School {
	public partial class SuppliersPayment : System.Windows.Forms.Form {
		/// <summary>
		/// Grid row layout used throughout: cell 0 voucher, cell 1 date, cell 2 particulars, cell 3
		/// debit, cell 4 credit. The customer lookup, opening balance, entry query and totals run
		/// in that order, each on the shared command cmdR.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e) {
			mainPgbar.Maximum = 200;
			mainPgbar.Visible = true;
			mainPgbar.Value = 25;
			string accId = "0", totalItems = "0";
			SqlDataReader dr = null;
			DataGridViewRow dgr;
			int retVal = 0, j;
			// Starts at -1 so the first matching entry increments it to 0 and lands in row
			// ledgerLineCount + 1 = 1, just below the opening-balance row.
			int ledgerLineCount = -1;
			string voucherNo = "0";
			SqlDataAdapter daJentries = new SqlDataAdapter();
			DataSet dsJentries = new DataSet();
			DataTable dtJentries;
			DataRow drJentries;
			decimal debitTotal = 0, debitTotal2 = 0, creditTotal2 = 0, balanceAmount = 0;
			string particulars = "";
			string eLedg = "";
			string debitAccId = "0";
			string creditAccId = "0";

			CultureInfo ci = Thread.CurrentThread.CurrentCulture;
			TextInfo ti = ci.TextInfo;

			try {
				// With the placeholder still selected, no query runs, but the closing lines still
				// hide the progress bar and lock the party box.
				if (!cmbParty.Text.Equals("-Select One-")) {
					cmdR.CommandText = "select_customer_details_on_customer";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbParty.Text;
					dr = cmdR.ExecuteReader();
					mainPgbar.Value = 75;
					// If no customer row comes back, accId stays "0" and the rest of the search
					// runs against account 0. The tags keep the customer number and account id on
					// the controls.
					if (dr.Read()) {
						accId = dr["accId"].ToString();
						cmbParty.Tag = dr["custNo"].ToString();
						lblParty.Tag = accId;
					}
					dr.Close();
					btnPrintLedger.Tag = "0";
					try {
						if (btnPrintLedger.Tag.ToString().Equals("0")) {
							// The opening balance is signed: above zero means a debit ("To"), zero
							// or below a credit ("By"). Example: -1500 gives "By Op Balance..",
							// 0.00 debit, 1500 in the credit cell and creditTotal2 = 1500.
							debitTotal = DbModule.getOpeningBalance(int.Parse(accId), dtpFromDate.Value.ToLongDateString(), 1, 0);
						}

						mainPgbar.Value = 100;

						// Two rows give row 0 for the opening balance. The grid is resized once
						// the entries are known.
						g1.RowCount = 2;
						dgr = g1.Rows[retVal];
						dgr.Cells[0].Value = 0;
						particulars = debitTotal > 0 ? "To" : "By";
						dgr.Cells[2].Value = particulars + " Op Balance..";
						dgr.Cells[1].Value = CModule.ddmmyy(dtpFromDate.Value.ToShortDateString());
						if (debitTotal > 0) {
							dgr.Cells[3].Value = String.Format(fmtStr, Math.Abs(debitTotal));
							dgr.Cells[4].Value = "0.00";
							debitTotal2 = debitTotal;
						} else {
							dgr.Cells[3].Value = "0.00";
							creditTotal2 = Math.Abs(debitTotal);
							dgr.Cells[4].Value = String.Format(fmtStr, Math.Abs(debitTotal));
						}
						cmdR.CommandText = "select_journalEntries_on_accId_fromdate";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
						cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
						// Sends 0 when estimateAlso is "1", otherwise 1.
						cmdR.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = estimateAlso.Equals("1") ? "0" : "1";
						daJentries.SelectCommand = cmdR;
						daJentries.Fill(dsJentries);
						// The same result set is also filled into the form-level dataset dsh.
						daJentries.Fill(dsh);
						dtJentries = dsJentries.Tables[0];
						mainPgbar.Value = 25;
						// Sized for every returned entry plus two rows, because the filter below
						// may skip some; the count is trimmed afterwards. The progress maximum
						// becomes RowCount + 100, so 50 + j, with j at most Rows.Count - 1, stays
						// below it.
						g1.RowCount = dtJentries.Rows.Count + 2;
						mainPgbar.Maximum = g1.RowCount + 100;
						j = 0;
						for (; j < dtJentries.Rows.Count; j++) {
							drJentries = dtJentries.Rows[j];
							debitAccId = drJentries["debitAccId"].ToString();
							creditAccId = drJentries["creditAccId"].ToString();
							// When viewContractAmt is "0", an entry credited to mainIncAccId has
							// both ids zeroed, so the match below drops it for any party whose
							// account id is not 0.
							if (viewContractAmt.Equals("0") && creditAccId.Equals(mainIncAccId)) {
								debitAccId = "0";
								creditAccId = "0";
							}
							// The party is on one side of the entry. When it is the debit side,
							// the row reads "To <credit account>" and adds to debitTotal2.
							// Otherwise it reads "By <debit account>" and adds to creditTotal2.
							if (accId.Equals(debitAccId) || accId.Equals(creditAccId)) {
								ledgerLineCount++;
								dgr = g1.Rows[ledgerLineCount + 1];
								mainPgbar.Value = 50 + j;
								eLedg = "";
								voucherNo = drJentries["srcId"].ToString();
								dgr.Cells[1].Value = drJentries["date"].ToString();
								particulars = drJentries["entryNo"].ToString();
								totalItems = drJentries["amount"].ToString();
								// The second entry number is appended unless it is "NA" or equal
								// to the party's own name.
								if (!drJentries["entryNo2"].ToString().Equals("NA") && !drJentries["entryNo2"].ToString().Equals(cmbParty.Text)) {
									particulars += "," + drJentries["entryNo2"].ToString();
								}
								// Removes the party name in title case from the particulars, for
								// example "ABC TRADERS" becomes "Abc Traders". Replace is
								// case-sensitive, so only that exact casing is removed.
								particulars = particulars.Replace(ti.ToTitleCase(cmbParty.Text.ToLower()), "");
								dgr.Cells[3].Value = "0.00";
								dgr.Cells[4].Value = "0.00";
								dgr.Cells[0].Value = voucherNo;
								if (debitAccId.Equals(accId)) {
									eLedg = "To " + drJentries["caccount"].ToString();
									dgr.Cells[3].Value = String.Format(fmtStr, decimal.Parse(totalItems));
									debitTotal2 += decimal.Parse(totalItems);
								} else {
									eLedg = "By " + drJentries["daccount"].ToString();
									dgr.Cells[4].Value = String.Format(fmtStr, decimal.Parse(totalItems));
									creditTotal2 += decimal.Parse(totalItems);
								}
								dgr.Cells[2].Value = ti.ToTitleCase(eLedg.ToLower()) + " [" + particulars + "]";
							}
						}
						// The totals include the opening balance. Example: opening debit 1000,
						// entries debit 500 and credit 2000 give 1500 against 2000, so the balance
						// is -500. That shows as "Balance Payable" with 500.00. Zero or above
						// shows as "Receivable".
						balanceAmount = debitTotal2 - creditTotal2;
						// Keeps row 0, the matched rows and one trailing row.
						g1.RowCount = ledgerLineCount + 3;
						g12.Columns[2].HeaderText = "Balance " + (balanceAmount < 0 ? "Payable" : "Receivable");
						// These header texts double as the totals display and are the values the
						// PDF export prints in its TOTAL row.
						g12.Columns[3].HeaderText = debitTotal2.ToString("#,##0.00");
						g12.Columns[4].HeaderText = creditTotal2.ToString("#,##0.00");
						g12.Columns[5].HeaderText = Math.Abs(balanceAmount).ToString("#,##0.00");
						// Re-enables the entry number box and restores its value from
						// lblEntryNo.Tag.
						if (!txtEntryNo.Enabled) {
							txtEntryNo.Enabled = true;
							txtEntryNo.Text = lblEntryNo.Tag.ToString();
						}
					} catch(Exception exc) {
						// On any failure the grid is emptied and the totals reset to zero, so no
						// figures from an earlier search remain.
						g1.Rows.Clear();
						g12.Columns[2].HeaderText = "Balance Receivable";
						g12.Columns[3].HeaderText = "0.00";
						g12.Columns[4].HeaderText = "0.00";
						g12.Columns[5].HeaderText = "0.00";
						MessageBox.Show(exc.Message, "Ledger Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// The approved amount is fetched only when lblApproved's tag is "1". Any
					// failure, including a null scalar whose ToString throws, is swallowed and
					// leaves the label as it was.
					if (lblApproved.Tag.ToString().Equals("1")) {
						try {
							mainPgbar.Value = mainPgbar.Value + 30;
							cmdR.CommandText = "get_passed_payment_on_accId";
							cmdR.Parameters.Clear();
							cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
							// Sends 2 when fmtStr is the two-decimal format "{0:0.00}", otherwise
							// 3.
							cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
							cmdR.Parameters.Add("@pPrTypeId", SqlDbType.SmallInt).Value = 1;
							txtAmount.Tag = cmdR.ExecuteScalar().ToString();
							mainPgbar.Value = 50;
							lblApproved.Text = "Apvd Amt:" + txtAmount.Tag.ToString();
						} catch(Exception) { }
					}
				}
				mainPgbar.Visible = false;
				// Once a search has run, the party cannot be changed in the combo box.
				cmbParty.Enabled = false;
				btnPrintLedger.Enabled = (btnPrintLedger.Tag.ToString().Equals("0"));
			} catch(Exception) { }
		}
		/// <summary>
		/// Returns the text after the first ':'. For example, "Bill:123" stops at i = 4 and returns
		/// "123", and "abc:" returns "". With no colon, Substring at i == Length throws, the catch
		/// runs and "" is returned; null text also gives "".
		/// </summary>
		private string getEntryNoFromParticulars(string particulars) {
			string voucherNo = "";
			int i = 0;
			try {
				for(i = 0;i <= particulars.Length;i++) {
					if(particulars.Substring(i,1) == ":") {
						break;
					}
				}
				if(i > particulars.Length) {
					voucherNo = "";
				} else {
					voucherNo = particulars.Substring(i + 1);
				}
			} catch(Exception) { }
			return voucherNo;
		}

		/// <summary>
		/// Totals are recomputed when a charge or discount box loses focus, and for the second bank
		/// charge on every text change.
		/// </summary>
		private void txtCashDiscount_Leave(object sender,System.EventArgs e) {
			findTotals();
		}

		private void txtBankCharges1_Leave(object sender, EventArgs e) { findTotals(); }
		private void txtBankCharges2_TextChanged(object sender, EventArgs e) { findTotals(); }
		/// <summary>
		/// Writes an A4 PDF named PersonalLedger.pdf with a company heading, the ledger rows from
		/// g1 and the totals and balance from g12. It then passes the file path to Process.Start.
		/// </summary>
		private void btnPdf_Click(object sender,System.EventArgs e) {
			mainPgbar.Maximum = 200;
			mainPgbar.Visible = true;
			mainPgbar.Value = 25;
			int i = 0, j = 0, k = 0;
			DataGridViewRow dgr;
			string pdfFile = "";
			string companyName = "";
			string companyName2 = "";
			string header1 = "Name of Team - ";
			string footer2 = "";
			string tMsg = "";
			// The initial header1 value is replaced by lblParty's text with "*" and "[STEP 1]"
			// removed.
			header1 = lblParty.Text.Replace("*", "");
			header1 = header1.Replace("[STEP 1]", "");
			string header2 = "[Personal Ledger]";
			string reportContentBold = "0";
			int reportContentSize = 0;
			// Margins in points: left 50, right 50, top 50, bottom 35.
			Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
			try {
				// In these GetFont calls the style argument 1 means bold and 0 means normal. Every
				// font takes its colour from the pdfReportContentColor app setting.
				iTextSharp.text.Font arialFontTitle = FontFactory.GetFont(DbModule.pdfFontName, 20, 1, CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"])));
				iTextSharp.text.Font arialFontNormal = FontFactory.GetFont(DbModule.pdfFontName, 0, CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"])));
				iTextSharp.text.Font arialFontSubTitle = FontFactory.GetFont(DbModule.pdfFontName, 15, 1, CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"])));
				iTextSharp.text.Font arialFontHead = FontFactory.GetFont(DbModule.pdfFontName, 10, 0, CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"])));
				iTextSharp.text.Font arialFontHead2 = FontFactory.GetFont(DbModule.pdfFontName, 10, 1, CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"])));
				iTextSharp.text.Font arialFontHead3 = FontFactory.GetFont(DbModule.pdfFontName, 12, 1, CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"])));
				iTextSharp.text.Font arialFontHeadTiny = FontFactory.GetFont(DbModule.pdfFontName, 9, 0, CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"])));
				// Only four of the returned keys are read below. companyName becomes the title
				// line, secondLine the subtitle, and reportContentBold and reportContentSize set
				// the body font. A non-numeric size makes int.Parse throw into the outer catch.
				string query = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
				cmdT.CommandText = query;
				SqlDataReader tdr = cmdT.ExecuteReader();
				while(tdr.Read()) {
					if(tdr[0].ToString().Equals("companyName")) {
						footer2 = (tdr[1].ToString());
					} else if(tdr[0].ToString().Equals("secondLine")) {
						companyName = (tdr[1].ToString());
					} else if(tdr[0].ToString().Equals("reportContentBold")) {
						reportContentBold = (tdr[1].ToString());
					} else if(tdr[0].ToString().Equals("reportContentSize")) {
						reportContentSize = (int.Parse(tdr[1].ToString()));
					}
				}
				tdr.Close();
				// The folder comes from the app setting. It is joined to the file name with no
				// separator added, so it must end with a backslash.
				pdfFile=ConfigurationManager.AppSettings["printingMedia"];
				mainPgbar.Value = 125;
				iTextSharp.text.Font arialFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? 1 : 0, CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"])));
				PdfWriter writer = null;
				try {
					// FileMode.Create overwrites any earlier PersonalLedger.pdf. Errors opening
					// the file are reported here as a drive error; a message containing
					// "privilege" gets the short advice text.
					writer = PdfWriter.GetInstance(doc, new System.IO.FileStream(pdfFile + "PersonalLedger.pdf", System.IO.FileMode.Create));
					TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
					writer.PageEvent = PageEventHandler;
					doc.Open();
				} catch(Exception exc) {
					tMsg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
					MessageBox.Show(exc.ToString().Contains("privilege") ? tMsg : (exc.ToString()+" "+pdfFile+" [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// Each header cell spans all five columns, so each cell forms one full-width line.
				// The lines are the company name, the second line, companyName2 (empty here),
				// blank spacers, the "[Personal Ledger]" subtitle and finally the left-aligned
				// party line.
				PdfPTable ptHeader = new PdfPTable(5);
				ptHeader.WidthPercentage = 100;
				PdfPCell phrase = null;
				phrase = new PdfPCell(new Phrase(footer2, arialFontTitle));
				phrase.BorderWidth = 0;
				phrase.Colspan = 5;
				phrase.HorizontalAlignment = 1;	//0=Left, 1=Centre, 2=Right
				ptHeader.AddCell(phrase);
				phrase = new PdfPCell(new Phrase(companyName, arialFontHead2));
				phrase.BorderWidth = 0;
				phrase.Colspan = 5;
				phrase.HorizontalAlignment = 1;	//0=Left, 1=Centre, 2=Right
				ptHeader.AddCell(phrase);
				phrase = new PdfPCell(new Phrase(companyName2, arialFontTitle));
				phrase.BorderWidth = 0;
				phrase.Colspan = 5;
				phrase.HorizontalAlignment = 1;	//0=Left, 1=Centre, 2=Right
				ptHeader.AddCell(phrase);
				for(k = 0;k < 2;k++) {
					phrase = new PdfPCell(new Phrase("", arialFontHead2));
					phrase.BorderWidth = 0;
					phrase.Colspan = 5;
					phrase.Rowspan = 2;
					phrase.HorizontalAlignment = 1;	//0=Left, 1=Centre, 2=Right
					ptHeader.AddCell(phrase);
				}
				phrase = new PdfPCell(new Phrase(header2, arialFontSubTitle));
				phrase.BorderWidth = 0;
				phrase.Colspan = 5;
				phrase.HorizontalAlignment = 1;	//0=Left, 1=Centre, 2=Right
				ptHeader.AddCell(phrase);
				for(k = 0;k < 1;k++) {
					phrase = new PdfPCell(new Phrase("", arialFontHead2));
					phrase.BorderWidth = 0;
					phrase.Colspan = 5;
					phrase.Rowspan = 2;
					phrase.HorizontalAlignment = 1;	//0=Left, 1=Centre, 2=Right
					ptHeader.AddCell(phrase);
				}
				phrase = new PdfPCell(new Phrase("Name of " + header1 + ": " + cmbParty.Text, arialFontHead3));
				phrase.BorderWidth = 0;
				phrase.Colspan = 5;
				phrase.HorizontalAlignment = 0;	//0=Left, 1=Centre, 2=Right
				ptHeader.AddCell(phrase);
				// Despite its name, this table holds the ledger body. Its four columns take
				// relative widths 2 : 9.25 : 3 : 2.75, and the voucher cell is not exported.
				PdfPTable ptFooter = new PdfPTable(4);
				ptFooter.WidthPercentage = 100;
				ptFooter.SetWidths(new float[] { 2f, 9.25f, 3f, 2.75f });
				ptFooter.SpacingBefore = 5f;
				string[] tableHead = { "Date", "Particulars", g1.Columns[3].HeaderText + " " + DbModule.gCurrency, g1.Columns[4].HeaderText + " " + DbModule.gCurrency };
				for(j = 0;j < 4;j++) {
					phrase = new PdfPCell(new Phrase(tableHead[j]));
					phrase.BackgroundColor = new BaseColor(204, 204, 204);
					phrase.HorizontalAlignment = 1;
					ptFooter.AddCell(phrase);
				}
				k = 0;
				// Repeats the grey heading row at the top of each page the table spans.
				ptFooter.HeaderRows = 1;
				// Skips the grid's last row and any row with no date. A dated row with an empty
				// particulars or amount cell makes ToString throw into the outer catch, and no
				// file is opened.
				for(i = 0;i < g1.RowCount - 1;i++) {
					dgr = g1.Rows[i];
					if(dgr.Cells[1].Value != null) {
						k++;
						phrase = new PdfPCell(new Phrase(dgr.Cells[1].Value.ToString(), arialFont));
						phrase.HorizontalAlignment = 1;
						ptFooter.AddCell(phrase);
						phrase = new PdfPCell(new Phrase( dgr.Cells[2].Value.ToString(), arialFont));
						phrase.HorizontalAlignment = 0;
						ptFooter.AddCell(phrase);
						phrase = new PdfPCell(new Phrase(dgr.Cells[3].Value.ToString(), arialFont));
						phrase.HorizontalAlignment = 2;
						ptFooter.AddCell(phrase);
						phrase = new PdfPCell(new Phrase(dgr.Cells[4].Value.ToString(), arialFont));
						phrase.HorizontalAlignment = 2;
						ptFooter.AddCell(phrase);
					}
				}

				phrase = new PdfPCell(new Phrase("TOTAL", arialFontHead2));
				phrase.Colspan = 2;
				phrase.HorizontalAlignment = 1;
				ptFooter.AddCell(phrase);
				phrase = new PdfPCell(new Phrase(g12.Columns[3].HeaderText, arialFontHead2));
				phrase.HorizontalAlignment = 2;
				ptFooter.AddCell(phrase);
				phrase = new PdfPCell(new Phrase(g12.Columns[4].HeaderText, arialFontHead2));
				phrase.HorizontalAlignment = 2;
				ptFooter.AddCell(phrase);

				phrase = new PdfPCell(new Phrase("", arialFontTitle));
				phrase.BorderWidth = 0;
				phrase.Colspan = 4;
				phrase.HorizontalAlignment = 1;	//0=Left, 1=Centre, 2=Right
				ptFooter.AddCell(phrase);

				// The balance line uses dtpDate rather than the from date, and the absolute
				// balance from g12. Example: "Balance Payable as on [date] <currency> 500.00/-".
				tMsg = g12.Columns[2].HeaderText.Contains("Payable") ? "Payable" : "Receivable";
				phrase = new PdfPCell(new Phrase("Balance " + tMsg + " as on [" + dtpDate.Text + "] " + DbModule.gCurrency + " " + g12.Columns[5].HeaderText + "/-", arialFontHead3));
				phrase.BorderWidth = 0;
				phrase.Colspan = 4;
				phrase.HorizontalAlignment = 2;
				ptFooter.AddCell(phrase);

				doc.Add(ptHeader);
				doc.Add(ptFooter);
				// Close finishes writing the file, so it must come before the viewer is started.
				doc.Close();
				System.Diagnostics.Process process = new System.Diagnostics.Process();
				System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(pdfFile + "PersonalLedger.pdf");
				process.StartInfo = startInfo;
				process.Start();
			} catch(Exception ex) {
				// Failures are told apart by the exception text: a locked file, denied drive
				// access, or anything else shown as its message.
				if(ex.ToString().Contains( "used by another process")) {
					MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				} else if(ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess")) {
					MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				} else {
					MessageBox.Show(ex.Message.ToString());
				}
			}
			mainPgbar.Visible = false;
		}

		/// <summary>
		/// Empties a box whose value parses to zero so typing starts fresh. Empty or non-numeric
		/// text makes float.Parse throw, the catch swallows it and the text is left alone.
		/// </summary>
		private void txtAmount_Enter(System.Object sender, System.EventArgs e) {
			try {
				if(sender == txtAmount) {
					if(float.Parse(txtAmount.Text) == 0)
						txtAmount.Text = "";
				} else if(sender == txtAmount3) {
					if(float.Parse(txtAmount3.Text) == 0)
						txtAmount3.Text = "";
				} else if(sender == txtLessRs) {
					if(float.Parse(txtLessRs.Text) == 0)
						txtLessRs.Text = "";
				} else if(sender == txtBankCharges) {
					if(float.Parse(txtBankCharges.Text) == 0)
						txtBankCharges.Text = "";
				} else if(sender == txtBankCharges2) {
					if(float.Parse(txtBankCharges2.Text) == 0)
						txtBankCharges2.Text = "";
				} else if(sender == txtProcessFee) {
					if(float.Parse(txtProcessFee.Text) == 0) 
						txtProcessFee.Text = "";
				}
			} catch(Exception ) { }
		}

		private void txtAmount_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
			try {
				if(sender == txtAmount) {
					// Digits, backspace (8) and a first "." are accepted; a second "." is rejected
					// because the box already contains one.
					if(!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") {
						e.Handled = true;
					} else if(txtAmount.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if(sender == txtAmount3) {
					if(!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") {
						e.Handled = true;
					} else if(txtAmount3.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if(sender == txtLessRs) {
					if(!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") {
						e.Handled = true;
					} else if(txtLessRs.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if(sender == txtBankCharges) {
					if(!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") {
						e.Handled = true;
					} else if(txtBankCharges.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if(sender == txtBankCharges2) {
					if(!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") {
						e.Handled = true;
					} else if(txtBankCharges2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if(sender == txtProcessFee) {
					if(!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") {
						e.Handled = true;
					} else if(txtProcessFee.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if(sender==txtDays||sender==txtPrintVoucherReceiptGap) {
					if(!char.IsDigit(e.KeyChar) && e.KeyChar != 8) {
						e.Handled=true;
					}
				}
			} catch(Exception ) { }
		}

		/// <summary>
		/// An empty box becomes zero in fmtStr; other text is parsed and reformatted. For example,
		/// "12.5" becomes "12.50" with "{0:0.00}". A lone "." fails to parse, so the catch skips
		/// findTotals.
		/// </summary>
		private void txtAmount_Leave(System.Object sender, System.EventArgs e) {
			try {
				if(sender == txtAmount) {
					if(txtAmount.Text.Equals("")) {
						txtAmount.Text = String.Format(fmtStr, 0);
					} else {
						txtAmount.Text = String.Format(fmtStr, decimal.Parse(txtAmount.Text));
					}
				} else if(sender == txtAmount3) {
					if(txtAmount3.Text.Equals("")) {
						txtAmount3.Text = String.Format(fmtStr, 0);
					} else {
						txtAmount3.Text = String.Format(fmtStr, decimal.Parse(txtAmount3.Text));
					}
					// Leaving this box also recomputes its own totals with findTotals3 before the
					// common findTotals below.
					findTotals3();
				} else if(sender == txtLessRs) {
					if(txtLessRs.Text.Equals("")) {
						txtLessRs.Text = String.Format(fmtStr, 0);
					} else {
						txtLessRs.Text = String.Format(fmtStr, float.Parse(txtLessRs.Text));
					}
				} else if(sender == txtBankCharges) {
					if(txtBankCharges.Text.Equals("")) {
						txtBankCharges.Text = String.Format(fmtStr, 0);
					} else {
						txtBankCharges.Text = String.Format(fmtStr, float.Parse(txtBankCharges.Text));
					}
				} else if(sender == txtBankCharges2) {
					if(txtBankCharges2.Text.Equals("")) {
						txtBankCharges2.Text = String.Format(fmtStr, 0);
					} else {
						txtBankCharges2.Text = String.Format(fmtStr, float.Parse(txtBankCharges2.Text));
					}
				} else if(sender == txtProcessFee) {
					if(txtProcessFee.Text.Equals("")) {
						txtProcessFee.Text = String.Format(fmtStr, 0);
					} else {
						txtProcessFee.Text = String.Format(fmtStr, float.Parse(txtProcessFee.Text));
					}
				}
				findTotals();
			} catch(Exception ) { }
		}
	}
}
