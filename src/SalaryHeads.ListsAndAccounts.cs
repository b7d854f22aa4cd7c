/*
 * Drives several tabs of a payroll form. On the first tab, the g1 grid and the txtAm1/txtAm2 boxes
 * keep each other in step, and findTotals reruns after edits. Clicking a record in g13 copies that
 * salary record's head amounts into g1. btnSearch3 lists salary records with gross, deductions and
 * net, plus a one-row totals strip. btnSearch4 and btnPrint4 list employees by designation or type
 * and write that list to a PDF. btnSearch5 and btnOk5 let the salary account and bank number be
 * edited per employee and saved in one transaction. Shared state includes cmdR for stored
 * procedures and cmdT for text queries, fmtStr (which picks 2 or 3 decimals), mainPgbar, and the
 * formLoaded flag that keeps the salary-account combo from writing back while a row is being
 * loaded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;
using System.IO;
using System.Globalization;
namespace School
{
	public partial class SalaryHeads : System.Windows.Forms.Form
	{

		

			/// <summary>
			/// Copies the clicked g1 row into the edit boxes. A row index of -1 (the header) or the
			/// grid's last row is ignored. Each g1 row holds a payment head with its amount and a
			/// deduction head with its amount side by side, so one click fills both sides.
			/// </summary>
			private void g1_CellClick( object sender,  System.Windows.Forms.DataGridViewCellEventArgs e)
			{
 
				try
				{ 
					// The bound is taken from g1's row count, the grid the rows are read from.
					if((e.RowIndex >= 0) && (e.RowIndex < g1.RowCount - 1))
					{
						txtSl.Text = g1.CurrentRow.Cells[this.sl].Value.ToString(); 
						txtSalary.Text= g1.CurrentRow.Cells[this.pa].Value.ToString(); 
						txtAm1.Text=g1.CurrentRow.Cells[this.pam].Value.ToString(); 
						txtDeduction.Text= g1.CurrentRow.Cells[this.dn].Value.ToString(); 
						txtAm2.Text= g1.CurrentRow.Cells[this.dam].Value.ToString();
						// Focus goes to the amount box on the side that was clicked. Columns left
						// of the deduction-name column belong to the payment side, so a click on
						// the payment amount puts the cursor in txtAm1.
						if (e.ColumnIndex < this.dn)
							txtAm1.Focus();
						else
							txtAm2.Focus();
						// A deduction head whose name contains "ADVANCE" makes txtAm2 read-only,
						// so that amount cannot be typed here.
						txtAm2.ReadOnly = (txtDeduction.Text.Contains("ADVANCE") ? true : false);
					}
				}
				catch (Exception) {}
			}
			/// <summary>
			/// Serves both amount boxes, with sender choosing the target column. The raw text is
			/// copied into the grid on every key release, so the grid follows the typing. Number
			/// formatting is left to the Leave handler.
			/// </summary>
			private void txtAm1_KeyUp( object sender,  System.Windows.Forms.KeyEventArgs e)
			{
				try
				{
					if(sender == txtAm1)
						g1.CurrentRow.Cells[this.pam].Value = txtAm1.Text;
					else if(sender == txtAm2)
						g1.CurrentRow.Cells[this.dam].Value = txtAm2.Text;
				}
				catch (Exception) {}
			}

			/// <summary>
			/// Normalises the box being left: empty text counts as 0, and the value is reformatted
			/// with fmtStr and stored back in the grid. For example, with fmtStr "{0:0.00}", "12.5"
			/// becomes "12.50". Text that float.Parse rejects throws, the catch swallows it, and
			/// both the text and the totals stay as they were.
			/// </summary>
			private void txtAm1_Leave( object sender,  System.EventArgs e)
			{
				try
				{
					float f=0;
					// Any sender other than txtAm1 is handled as txtAm2.
					if(sender == txtAm1 )
					{
						f  = txtAm1.Text.Equals("") ? (float)0.0 : float.Parse(txtAm1.Text);
						txtAm1.Text = String.Format(fmtStr,f);
						g1.CurrentRow.Cells[this.pam].Value = txtAm1.Text;
					}
					else
					{
						f  = txtAm2.Text.Equals("") ? (float)0.0 : float.Parse(txtAm2.Text);
						txtAm2.Text = String.Format(fmtStr,f);
						g1.CurrentRow.Cells[this.dam].Value = txtAm2.Text;
					}
					// Totals are recomputed only after the cell holds the formatted value, so
					// findTotals sees the new amount.
					findTotals();
				}
				catch (Exception) {}
			}

			/// <summary>
			/// Loads one saved salary record into g1. The wef date and closed flag come from the
			/// clicked g13 row, and the record id is kept in g13.Tag for this lookup.
			/// </summary>
			private void g13_CellClick( object sender,  System.Windows.Forms.DataGridViewCellEventArgs e)
			{
				mainPgbar.Maximum = 200;
				mainPgbar.Visible=true;mainPgbar.Value = 25;
				SqlDataAdapter da = new SqlDataAdapter();DataSet ds = new DataSet();
				DataGridViewRow r;DataRow dr;String s = "0";
				String s2 = "";

				try
				{ 
					if((e.RowIndex >= 0) && (e.RowIndex < g13.RowCount - 1))
					{
						dtpWef.Text = g13.CurrentRow.Cells[this.wf].Value.ToString();
						this.chkClosed.Checked = g13.CurrentRow.Cells[this.cd].Value.ToString().Equals(@"Y");

						g13.Tag = g13.CurrentRow.Cells[ this.smh ].Value.ToString();
						s2 = g13.CurrentRow.Cells[ this.cmh ].Value.ToString();
						// chkActive is ticked when the row's record id equals the id in the cmh
						// column, meaning this record is the employee's current one.
						this.chkActive.Checked = (g13.CurrentRow.Cells[this.smh].Value.ToString().Equals(s2) ? true:false);


						cmdR.CommandText = "select_salarysub_on_smId";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pSmId",SqlDbType.SmallInt).Value = g13.Tag.ToString();
						// @pDc tells the procedure how many decimals to return: 2 when fmtStr is
						// the two-decimal format, otherwise 3. btnSearch3 uses the same rule.
						cmdR.Parameters.Add("@pDc",SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2:3);
						da.SelectCommand = cmdR;da.Fill(ds);da.Dispose();

						mainPgbar.Value = 125;



						// For each returned head id, the loop scans g1 for a row whose
						// payment-head or deduction-head id matches. It writes the amount into
						// that side's amount column and stops at the first match. An id matching
						// no row changes nothing, and g1 rows absent from the result keep whatever
						// amounts they already had.
						for(int i=0; i<ds.Tables[0].Rows.Count; i++)
						{
							dr = ds.Tables[0].Rows[i];
							s = dr["shId"].ToString();
							for(int ji=0;ji< g1.RowCount-1;ji++)
							{
								r = g1.Rows[ji]; 
								// The payment side is tested first, so if one row carried the same
								// id on both sides, the payment amount would get the value.
								if(r.Cells[this.pah].Value.ToString().Equals(s))
								{
									r.Cells[this.pam].Value =dr["amount"].ToString();
									break;
								}
								else if(r.Cells[this.ddh].Value.ToString().Equals(s))
								{
									r.Cells[this.dam].Value =dr["amount"].ToString();
									break;
								}
							}
						}
						findTotals();
						// After a record loads, Add is turned off. Edit, Remove and Excel are
						// turned on only when the record is not closed; for a closed record they
						// keep their previous state.
						btnAdd.Enabled = false;
						if(!this.chkClosed.Checked)
						{
							btnEdit.Enabled = true;btnRemove.Enabled = true;cmdExcel.Enabled = true;
						}
					}
				}
				catch (Exception) {}
				// Sits outside the try, so the progress bar is hidden even when the load fails.
				mainPgbar.Visible=false;		
			}

			private void btnHelp2_Click( object sender,  System.EventArgs e)
			{
				String st="(1) How to Add? Type Salary/Deduction Name under [Name of Head], specify it is Salary or Deduction under [Head Type] and calculated in [Daily/Weekly/Monthly etc],  Finally Click OK\n(2) How to Edit? Click the S# of the Entry to Edit, make Changes, Finally Click EDIT\n(3) How to Remove? Click the S# of the Entry to Remove, Finally Click REMOVE\n\n(4) What is S#?  It is the Listing Order of Salary/Deduction Name in Payroll. Ex., We want Basic Pay to appear in first. So, set its S# to 1 and so on..";		
				MessageBox.Show(st, "[HELP]?");
			}


			/// <summary>
			/// Shows the designation list text returned by DbModule in a message box.
			/// </summary>
			private void button1_Click( object sender,  System.EventArgs e)
			{
				try
				{
					mainPgbar.Maximum = 200;
					mainPgbar.Visible=true;mainPgbar.Value = 150;
					MessageBox.Show(DbModule.getDesignations(), "Designations List");
					mainPgbar.Visible=false;
				}
				catch (Exception) {}
			}

			/// <summary>
			/// Lists the firm's salary records. In the query, gross is the sum of amounts on heads
			/// with payment='Y' and deductions the sum on heads with payment='N'. A missing
			/// deductions sum counts as 0, and net is gross minus deductions. All three come back
			/// as text rounded to 2 or 3 decimals, following s.
			/// </summary>
			private void btnSearch3_Click( object sender,  System.EventArgs e)
			{				
				string s = (fmtStr == "{0:0.00}" ? "2" : "3");
				DataGridViewRow r=null;
				mainPgbar.Visible=true;
				mainPgbar.Maximum = 200;mainPgbar.Value = 25;
				SqlDataAdapter da = new SqlDataAdapter();
				DataSet ds = new DataSet();
				Single ftdnx=0;
				Single ftdnd=0;
				TextInfo ti=null;ti = new CultureInfo("en-us", false).TextInfo;
				String[] sx = null;
				try
				{
					// The decimal count and firm id are joined into the SQL as text, while the
					// designation name travels as the @pDesignation parameter.
					string s3 = "declare @pDc tinyint;set @pDc="+s+"; select  0 'S#',sm.smId, convert(varchar,wef,3) 'W.e.f',e2.employeeNo 'Emp#',e2.employee+';'+designation 'Name', case when @pDc=2 then convert(varchar,CAST(pmt.grossSalary AS DECIMAL(12,2))) else convert(varchar,CAST(pmt.grossSalary AS DECIMAL(12,3)))  end 'Gross Salary', case when @pDc=2 then convert(varchar,CAST(case when ddn.deductions is null then 0 else ddn.deductions end AS DECIMAL(12,2))) else convert(varchar,CAST(case when ddn.deductions is null then 0 else ddn.deductions end AS DECIMAL(12,3))) end 'Total Deductions', case when @pDc=2 then convert(varchar,CAST(pmt.grossSalary-case when ddn.deductions is null then 0 else ddn.deductions end AS DECIMAL(12,2))) else convert(varchar,CAST(pmt.grossSalary-case when ddn.deductions is null then 0 else ddn.deductions end AS DECIMAL(12,3))) end 'Net Salary', sm.lmyDateId,e.employee 'Data Entry',sm.Closed,e2.smId 'currentSmId' FROM salaryMaster sm   join users u on sm.lmyUserId=u.userId join employees e on u.accId=e.employeeId join employees e2 on sm.employeeId=e2.employeeId join designations d on e2.designationId=d.designationId left join (select smId,sum(amount) 'grossSalary' from salarySub sb join salaryHeads sh on sb.shId=sh.shId           where payment='Y' GROUP BY smId) pmt on sm.smId=pmt.smId left join (select smId,sum(amount) 'deductions' from salarySub sb join salaryHeads sh on sb.shId=sh.shId             where payment='N' GROUP BY smId) ddn on sm.smId=ddn.smId WHERE e2.firmId="+DbModule.firmId;

					cmdT.Parameters.Clear();
					// A chosen designation overrides the check boxes. Otherwise, staff alone
					// filters ftype 'S' and labour alone filters ftype 'L'. With both or neither
					// ticked, no type filter is added.
					if(!cmbDesignation3.Text.Equals("-Select One-"))
					{
						s3= s3+" and e2.designationId=(select designationId from designations where designation=@pDesignation)";
						cmdT.Parameters.AddWithValue("@pDesignation", cmbDesignation3.Text);
					}
					else
					{
						if(this.chkStaff3.Checked && !this.chkLabour3.Checked)
							s3 = s3+ " and e2.designationId in(select designationId from designations where ftype='S')";
						else if(!this.chkStaff3.Checked && this.chkLabour3.Checked)
							s3 = s3+ " and e2.designationId in(select designationId from designations where ftype='L')";
					}
					// Rows are ordered by the designation's dpNo and then the employee's slNo.
					cmdT.CommandText= s3+ " ORDER BY d.dpNo,e2.slNo";

					da.SelectCommand = cmdT;
					da.Fill(ds);
					g3.DataSource = ds.Tables[0];
					mainPgbar.Value = 175;
					// Column widths are percentages of the tab width using integer division. For
					// example, with w = 1000, S# gets 50 and Name gets 200.
					int w = tabMain3.Width;
					g3.Columns[this.smh3].Visible = false;g3.Columns[this.dih3].Visible = false;g3.Columns[this.cmh3].Visible = false;
					g3.Columns[this.sl3].Width= (int)(w * 5)/100;g3.Columns[this.wf3].Width= (int)(w * 8)/100;
					g3.Columns[this.en3].Width= (int)(w * 8)/100;g3.Columns[this.ee3].Width= (int)(w * 20)/100;
					g3.Columns[this.gs3].Width= (int)(w * 15)/100;g3.Columns[this.td3].Width= (int)(w * 15)/100;
					g3.Columns[this.ns3].Width= (int)(w * 15)/100;g3.Columns[this.cb3].Width= (int)(w * 25)/100;
					g3.Columns[this.sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					g3.Columns[this.gs3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					g3.Columns[this.td3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					g3.Columns[this.ns3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					// Rewrites each row for display: S# is renumbered from 1, Data Entry becomes
					// "<user> on <date>", and the "employee;designation" text is split on ';'.
					// Each part is lowercased before ToTitleCase, because ToTitleCase leaves
					// all-capital words unchanged. For example, "ABC DEF;HEAD CLERK" becomes "Abc
					// Def,Head Clerk".
					for(int i=0; i<g3.RowCount - 1; i++)
					{
						r= g3.Rows[i];
						r.Cells[sl3].Value = (i + 1).ToString();

						mainPgbar.Value = 125;
						r.Cells[this.cb3].Value = ti.ToTitleCase(ti.ToLower(r.Cells[this.cb3].Value.ToString())) + " on " + CModule.rvcDateTimeId(r.Cells[this.dih3].Value.ToString());
						sx = r.Cells[this.ee3].Value.ToString().Split(';');
						r.Cells[this.ee3].Value = ti.ToTitleCase(ti.ToLower(sx[0])) + "," + ti.ToTitleCase(ti.ToLower(sx[1]));
						// Gross and deduction totals are summed by parsing the text that the SQL
						// convert produced.
						ftdnx+= float.Parse(r.Cells[this.gs3].Value.ToString());
						mainPgbar.Value = 175;
						ftdnd+= float.Parse(r.Cells[this.td3].Value.ToString());
					}

					// g32 is a one-row totals strip under g3; it copies g3's column widths and
					// visibility so each total sits under its own column.
					// Columns first: Mono gives a row added before them too few cells to paint.
					g32.ColumnCount = g3.ColumnCount;
					g32.RowCount = 1;

					// The totals live in g32's column headers, not in its cells. For example,
					// gross rows of 1000.50 and 1500.25 with 300 of deductions give headers
					// 2,500.75, 300.00 and 2,200.75. The "#,##0.00" format is used even when
					// fmtStr has three decimals.
					g32.Columns[this.ee3].HeaderText= "TOTAL";
					for(int i=0;i<this.g32.ColumnCount;i++)
					{
						// Hidden g3 columns are hidden in g32 as well, so the remaining totals
						// line up under their columns.
						g32.Columns[i].Width = g3.Columns[i].Width;
						if(!g3.Columns[i].Visible)
							g32.Columns[i].Visible = false;
					}
					g32.Columns[this.gs3].HeaderText=  ftdnx.ToString("#,##0.00");
					g32.Columns[this.td3].HeaderText=  ftdnd.ToString("#,##0.00");
					g32.Columns[this.ns3].HeaderText = (ftdnx-ftdnd).ToString("#,##0.00");
					g32.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					// The total headers are made not sortable, so clicking a total does not try to
					// sort the strip.
					g32.Columns[this.gs3].SortMode=DataGridViewColumnSortMode.NotSortable;g32.Columns[this.td3].SortMode=DataGridViewColumnSortMode.NotSortable;g32.Columns[this.ns3].SortMode=DataGridViewColumnSortMode.NotSortable;
				}
				catch (Exception) {}
				mainPgbar.Visible=false;
			}


			private void btnSearch4_Click( object sender,  System.EventArgs e)
			{
				DataGridViewRow r=null;
				mainPgbar.Visible=true;
				mainPgbar.Maximum = 200;mainPgbar.Value = 25;
				SqlDataAdapter da = new SqlDataAdapter();DataSet ds = new DataSet();
				TextInfo ti=null;ti = new CultureInfo("en-us", false).TextInfo;
				try
				{
					string s1 = (this.cmbDesignation4.Text.Equals("-Select One-")) ? "N":"D";//N means Noname
					if(s1.Equals("N")) //on designtion name not found
					{
						if(this.chkStaff4.Checked && !this.chkLabour4.Checked)
							s1="S";
						else if(!this.chkStaff4.Checked && this.chkLabour4.Checked)
							s1="L";
					}
					cmdR.CommandText = "get_employees_list_on_Designation_or_type";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pType",SqlDbType.Char).Value = s1;
					cmdR.Parameters.Add("@pEntry",SqlDbType.VarChar).Value = (this.cmbDesignation4.Text.Equals("-Select One-")) ? "NA":this.cmbDesignation4.Text;
					cmdR.Parameters.Add("@pFirmId",SqlDbType.SmallInt).Value = DbModule.firmId;
					da.SelectCommand = cmdR;
					da.Fill(ds);
					g4.DataSource = ds.Tables[0];
					mainPgbar.Value = 125;
					// Widths are percentages of the tab width, as in btnSearch3. The employee id
					// column is hidden.
					int w = this.tabMain4.Width;
					g4.Columns[this.eih4].Visible = false;
					g4.Columns[this.sl4].Width= (int)(w * 5)/100;g4.Columns[this.en4].Width= (int)(w * 8)/100;
					g4.Columns[this.ee4].Width= (int)(w * 25)/100;g4.Columns[this.dn4].Width= (int)(w * 15)/100;
					g4.Columns[this.dj4].Width= (int)(w * 10)/100;g4.Columns[this.st4].Width= (int)(w * 30)/100;
					g4.Columns[this.sl4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					// Numbers the rows from 1 and title-cases name and designation, lowercasing
					// first so all-capital text is converted too.
					for(int i=0; i<g4.RowCount - 1; i++)
					{
						r= g4.Rows[i];
						r.Cells[sl4].Value = (i + 1).ToString();
						mainPgbar.Value = 100;
						r.Cells[this.ee4].Value = ti.ToTitleCase(ti.ToLower(r.Cells[this.ee4].Value.ToString()));
						r.Cells[this.dn4].Value = ti.ToTitleCase(ti.ToLower(r.Cells[this.dn4].Value.ToString()));
						mainPgbar.Value = 175;
					}
				}
				catch (Exception) {}
				mainPgbar.Visible=false;
			}

			/// <summary>
			/// Opens the clicked employee on the staff tab. The employee number is set after
			/// btnClear_Click and before btnSearch_Click, so the search uses this number whatever
			/// the clear handler resets.
			/// </summary>
			private void g4_CellClick( object sender,  System.Windows.Forms.DataGridViewCellEventArgs e)
			{
				try
				{ 
					if((e.RowIndex >= 0) && (e.RowIndex < g4.RowCount - 1))
					{
						btnClear_Click(sender, e);
						txtEmpNo.Text = g4.CurrentRow.Cells[this.en4].Value.ToString();
						btnSearch_Click(sender, e);
						tabControl1.SelectedIndex = 0;//staff tab
					}
				}
				catch (Exception) {}
			}

			/// <summary>
			/// Ticking either type box resets the designation combo, because a chosen designation
			/// would otherwise override the type boxes in btnSearch4.
			/// </summary>
			private void chkStaff4_Click( object sender,  System.EventArgs e)
			{
				if(this.chkStaff4.Checked || this.chkLabour4.Checked)
					cmbDesignation4.Text="-Select One-";
			}

			/// <summary>
			/// Writes the g4 employee list to PersonalLedger.pdf in the printing-media folder and
			/// opens it. When the heading box is empty or still holds its prompt text, a default
			/// title is used.
			/// </summary>
			private void btnPrint4_Click( object sender,  System.EventArgs e)
			{	
				mainPgbar.Maximum = 200;
				mainPgbar.Visible=true;
				mainPgbar.Value = 25;
				int nr=0; int si=0;
				DataGridViewRow r; 
				string  s="",s1="",s2="",s3="";
				string heading="",medium="",user="";
				string s24 = this.Tag.ToString();
				s24 = (s24.Contains("cust") ? s24:"cust");
				iTextSharp.text.Font fs20;
				iTextSharp.text.Font fs15;
				iTextSharp.text.Font fs10;
				iTextSharp.text.Font fs;
				iTextSharp.text.Font fs8;
				TextInfo ti=null;ti = new CultureInfo("en-us", false).TextInfo;
				heading = this.txtHeading4.Text.Trim();
				string s22 = ((heading.Equals("") || heading.Equals(@"-Heading in Print-")) ? "[Staff/Labourers List]":heading); 
				string s21 = "0";
				int pdfNumberSize = 0;
				try
				{
					// Reads name/value pairs and keeps the keys it needs by comparing names.
					// reportContentSize becomes the body font size, and reportContentBold "1"
					// makes the body bold.
					string s23 = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
					cmdT.CommandText= s23;
					SqlDataReader dr = cmdT.ExecuteReader();
					while(dr.Read()) 
					{
						if(dr[0].ToString().Equals("companyName"))s = dr[1].ToString();
						else if(dr[0].ToString().Equals("secondLine"))s1 = dr[1].ToString();
						else if(dr[0].ToString().Equals("thirdLine"))s2 = dr[1].ToString();
						else if(dr[0].ToString().Equals("reportContentBold"))s21 = dr[1].ToString();
					    else if(dr[0].ToString().Equals("reportContentSize"))pdfNumberSize = int.Parse(dr[1].ToString());
						else if(dr[0].ToString().Equals("showBorderInLogoPdf"))s3 = dr[1].ToString();
					}
					dr.Close();
					// The output folder comes from the printingMedia app setting and is joined to
					// the file name as plain text, so the setting needs its own trailing
					// separator.
					medium = ConfigurationManager.AppSettings["printingMedia"];
					user = DbModule.getSingleFieldT("users","usar", "userId="+ DbModule.loginUserId);

					mainPgbar.Value = 125;
					fs20=FontFactory.GetFont(DbModule.pdfFontName,(float)20,iTextSharp.text.Font.BOLD);
					fs15=FontFactory.GetFont(DbModule.pdfFontName,(float)15,iTextSharp.text.Font.BOLD);
					fs10=FontFactory.GetFont(DbModule.pdfFontName,(float)10,iTextSharp.text.Font.BOLD);
					fs8=FontFactory.GetFont(DbModule.pdfFontName,(float)8,iTextSharp.text.Font.NORMAL);

					fs = FontFactory.GetFont(DbModule.pdfFontName,(float)pdfNumberSize,(s21.Equals("1") ? iTextSharp.text.Font.BOLD:iTextSharp.text.Font.NORMAL));
					Document document = new Document(PageSize.A4, 50, 50, 50, 35);
					PdfWriter writer=null;
					TwoColumnHeaderFooter tw;
					// If the file cannot be created, the message names the drive problem and the
					// method returns before anything is drawn.
					try
					{
						writer = PdfWriter.GetInstance(document, new FileStream(medium + @"PersonalLedger.pdf", FileMode.Create));
						tw=new TwoColumnHeaderFooter();
						writer.PageEvent=tw;
						document.Open();
					}
					catch(Exception eee)
					{
						s22 ="Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
						MessageBox.Show(eee.ToString().Contains("privilege") ? s22: eee.Message.ToString() + " " + medium + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
							
					
					// The borderless heading table: every cell spans all 5 columns, so each one
					// fills its own line. In order these are the company name, the second line, a
					// blank line, spacers, the title and more spacers.
					PdfPTable table0 = new PdfPTable(5);
					table0.WidthPercentage = 100;
 
					PdfPCell cell0 = new PdfPCell();

					cell0 = new PdfPCell(new Phrase(new Chunk(s, fs20)));
					cell0.BorderWidth = 0;cell0.Colspan=5;cell0.HorizontalAlignment=Element.ALIGN_CENTER;
					table0.AddCell(cell0);

					cell0 = new PdfPCell(new Phrase(new Chunk(s1,fs10)));
					cell0.BorderWidth = 0;cell0.Colspan=5;cell0.HorizontalAlignment=Element.ALIGN_CENTER;
					table0.AddCell(cell0);

					cell0 = new PdfPCell(new Phrase(new Chunk("", fs20)));
					cell0.BorderWidth = 0;cell0.Colspan=5;cell0.HorizontalAlignment=Element.ALIGN_CENTER;
					table0.AddCell(cell0);
					
					for(int i=0; i<2; i++)
					{
						cell0 = new PdfPCell(new Phrase(new Chunk(" ",fs10)));
						cell0.BorderWidth = 0;cell0.Colspan=5;cell0.Rowspan=2;cell0.HorizontalAlignment=Element.ALIGN_CENTER;
						table0.AddCell(cell0);
					}

					cell0 = new PdfPCell(new Phrase(new Chunk(s22,fs15)));
					cell0.BorderWidth = 0;cell0.Colspan=5;cell0.HorizontalAlignment=Element.ALIGN_CENTER;
					table0.AddCell(cell0);

					for(int i=0; i<2; i++)
					{
						cell0 = new PdfPCell(new Phrase(new Chunk(" ",fs10)));
						cell0.BorderWidth = 0;cell0.Colspan=5;cell0.Rowspan=2;cell0.HorizontalAlignment=Element.ALIGN_CENTER;
						table0.AddCell(cell0);
					}


					// Relative widths are 1 : 2 : 7 : 3.5 : 2.25, which total 15.75. Name
					// therefore gets 7/15.75, about 44% of the page width.
					PdfPTable table = new PdfPTable(5);
					table.WidthPercentage = 100;

					table.SetWidths(new float[]{1f, 2f, 7f, 3.5f, 2.25f});
					table.SpacingBefore=5;

					String [] str = {"S#", "Emp No", "Name","Designation","DoJ"};
					
					for(int j=0;j<5 ;j++)
					{
						
						cell0 = new PdfPCell(new Phrase(new Chunk(str[j])));
						cell0.BackgroundColor=new iTextSharp.text.BaseColor(204, 204, 204);
						cell0.HorizontalAlignment=Element.ALIGN_CENTER;
						table.AddCell(cell0);
					}
					
					nr=g4.RowCount;
					table.HeaderRows=1; //ensures that the first row is repeated 
				
					
					// Skips the grid's last row and any row whose cell 1 is empty. si counts only
					// the printed rows, so the printed S# has no gaps. Cells 2 to 5 are read by
					// position, so they must follow the order Emp No, Name, Designation, DoJ.
					for(int i2=0 ; i2<nr-1 ; i2++)
					{
						r=g4.Rows[i2];
						if(r.Cells[1].Value != null)
						{
							si++;					
						
							cell0 = new PdfPCell(new Phrase(si.ToString(), fs));
							cell0.HorizontalAlignment=Element.ALIGN_CENTER;
							table.AddCell(cell0);
							
							cell0 = new PdfPCell(new Phrase(r.Cells[2].Value.ToString(), fs));
							cell0.HorizontalAlignment=Element.ALIGN_LEFT;
							table.AddCell(cell0);
							
							cell0 = new PdfPCell(new Phrase(r.Cells[3].Value.ToString(), fs));
							cell0.HorizontalAlignment=Element.ALIGN_LEFT;
							table.AddCell(cell0);
							
							cell0 = new PdfPCell(new Phrase(r.Cells[4].Value.ToString(), fs));
							cell0.HorizontalAlignment=Element.ALIGN_LEFT;
							table.AddCell(cell0);
							
							cell0 = new PdfPCell(new Phrase(r.Cells[5].Value.ToString(), fs));
							cell0.HorizontalAlignment=Element.ALIGN_LEFT;
							table.AddCell(cell0);
						}
					}
					
					// The footer spans all 5 columns, so the row is complete and printed.
					cell0 = new PdfPCell(new Phrase("Taken by:"+ user+ ".  " + CModule.systemDate.ToShortDateString() + " "+DateTime.Now.ToShortTimeString(), fs8));
					cell0.BorderWidth=0;cell0.Colspan=5;
					cell0.HorizontalAlignment=Element.ALIGN_LEFT;
					table.AddCell(cell0);

					// The heading table is added before the list, so it appears above it.
					document.Add(table0);
					document.Add(table);
					document.Close();

					// The PDF is started by its file path, so the viewer registered for PDF files
					// opens it.
					Process p = new Process();  
					ProcessStartInfo si2 = new ProcessStartInfo(medium + @"PersonalLedger.pdf");    
					p.StartInfo = si2;  
					p.Start();  
				} 
				catch (Exception exp) 
				{
					// Errors are sorted by their text. A file held open elsewhere gets "close it",
					// and an access-denied error suggests another drive.
					if(exp.ToString().Contains(@"used by another process"))
						MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					else if (exp.ToString().Contains("required privilege") || exp.ToString().Contains("UnauthorizedAccess"))
						MessageBox.Show("Change Printing Media to E/F Drive..\n"+"[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					else
						MessageBox.Show(exp.Message.ToString());
				}
				mainPgbar.Visible=false;
			}

			/// <summary>
			/// Lists payroll employees of the firm with their salary account and bank number. Both
			/// of these are selected twice, so one copy keeps the loaded value and the other takes
			/// edits. btnOk5 compares the two copies to find changed rows.
			/// </summary>
			private void btnSearch5_Click( object sender,  System.EventArgs e)
			{			
				SqlDataAdapter da = new SqlDataAdapter();
				DataSet ds = new DataSet();
				String s = "";
				try
				{
					s="select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,st.statuse 'Status',a.account 'Salary A/c',e.salaryAcId,e.salaryAcId 'salaryAcId2',e.bankAcNo,e.bankAcNo 'bankAcNo2' from employees e join empStatus st on e.statusId=st.statusId join designations d on e.designationId=d.designationId JOIN accounts a on e.salaryAcId=a.accId where e.firmId="+DbModule.firmId+" and e.payroll='Y'";
					cmdT.Parameters.Clear();
					// The designation and supervisor filters are independent and combine with AND.
					// Each one looks its id up by name through a parameter.
					if(!cmbDesignation5.Text.Equals("-Select One-"))
					{
						s+=" and e.designationId=(select designationId from designations where designation=@pDesignation)";
						cmdT.Parameters.AddWithValue("@pDesignation", cmbDesignation5.Text);
					}
					if(!cmbSupervisor5.Text.Equals("-Select One-"))
					{
						s+=" and e.superVisorId=(select employeeId from employees where employee=@pSupervisor)";
						cmdT.Parameters.AddWithValue("@pSupervisor", cmbSupervisor5.Text);
					}
					cmdT.CommandText= s +  " ORDER BY d.dpNo,e.slNo";
					da.SelectCommand = cmdT;
					da.Fill(ds);
					g5.DataSource = ds.Tables[0];
					
					float w = this.tabMain.Width;
					mainPgbar.Value = 125;
					this.g5.Columns[this.sl5].Width = (int)Convert.ToInt16(Math.Round(w * 5/100));
					this.g5.Columns[this.eih5].Visible = false;
					this.g5.Columns[this.en5].Width = (int)Convert.ToInt16(Math.Round(w * 7/100));
					this.g5.Columns[this.sah5].Visible = false;
					this.g5.Columns[this.ee5].Width = (int)Convert.ToInt16(Math.Round(w * 23/100));
					this.g5.Columns[this.sah52].Visible = false;
					this.g5.Columns[this.dn5].Width = (int)Convert.ToInt16(Math.Round(w * 15/100));
					this.g5.Columns[this.an52].Visible = false;
					this.g5.Columns[this.st5].Width = (int)Convert.ToInt16(Math.Round(w * 10/100));
					this.g5.Columns[this.sa5].Width = (int)Convert.ToInt16(Math.Round(w * 20/100));
					this.g5.Columns[this.an5].Width = (int)Convert.ToInt16(Math.Round(w * 15/100));
					this.g5.Columns[this.sl5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					// "NA" bank numbers are shown as blank. The comparison copy is taken after the
					// blanking, so both copies start equal; otherwise every "NA" row would look
					// changed to btnOk5.
					for(int i=0;i<this.g5.RowCount - 1;i++)
					{
						this.g5.Rows[i].Cells[sl5].Value= (i+1).ToString();
						this.g5.Rows[i].Cells[an5].Value = (this.g5.Rows[i].Cells[an5].Value.ToString().Equals("NA") ? "":this.g5.Rows[i].Cells[an5].Value.ToString());
						this.g5.Rows[i].Cells[an52].Value = this.g5.Rows[i].Cells[an5].Value.ToString();
					}
					btnOk5.Enabled = true;
				}
				catch (Exception) {}
			}

			private void btnOk5_Click( object sender,  System.EventArgs e)
			{
				mainPgbar.Maximum = 200;
				mainPgbar.Visible=true;mainPgbar.Value = 25;
				string s = "";
				int i=0; int m = 0;DataGridViewRow r = null;
				try
				{
					cmdT.Parameters.Clear();
					for(i=0; i<this.g5.RowCount - 1; i++)
					{
						r = g5.Rows[i];
						// A row counts as changed when its edited salary-account id differs from
						// the loaded one, or its bank number differs from the loaded one.
						if(!r.Cells[this.sah5].Value.ToString().Equals(r.Cells[this.sah52].Value.ToString()) || !r.Cells[this.an52].Value.ToString().Equals(r.Cells[this.an5].Value.ToString()))
						{
							s = s + "update employees set salaryAcId=@pSa"+m+",bankAcNo=@pAcNo"+m+" where employeeId=@pEmp"+m+";";
							cmdT.Parameters.AddWithValue("@pSa"+m, r.Cells[this.sah52].Value.ToString());
							cmdT.Parameters.AddWithValue("@pAcNo"+m, r.Cells[this.an5].Value.ToString());
							cmdT.Parameters.AddWithValue("@pEmp"+m, r.Cells[this.eih5].Value.ToString());
							m++;
						}
					}

				}catch(Exception) {}

				// With no changes, a message is shown and no transaction is opened.
				if(m ==0)
				{
					MessageBox.Show("No Changes Made..", "[SALARY A/c CHANGE!]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				// All updates commit together or are rolled back together. The command must carry
				// the transaction because its connection has a local transaction pending.
				SqlTransaction t = DbModule.con.BeginTransaction();
				cmdT.Transaction=t;
				try
				{		
					cmdT.CommandText=s;			
					cmdT.ExecuteNonQuery();
					mainPgbar.Value = 195;
					t.Commit();
					MessageBox.Show("OK..["+m.ToString()+" Entries]");
					btnOk5.Enabled = false;
				} 
				catch (Exception ex)
				{
					t.Rollback();
					MessageBox.Show(ex.ToString().Substring(0,25), ex.Message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				mainPgbar.Visible=false;
			}

			/// <summary>
			/// Writes the chosen account's id and name into the current g5 row. It does nothing
			/// while formLoaded is false, which is how g5_CellClick fills the combo without the
			/// fill being taken as an edit.
			/// </summary>
			private void cmbSalaryAc5_SelectedIndexChanged( object sender,  System.EventArgs e)
			{
				if(this.formLoaded)
					try
					{
						DataItem d = (DataItem)(cmbSalaryAc5.SelectedItem);
						g5.CurrentRow.Cells[this.sah52].Value = d.idField.ToString();
						g5.CurrentRow.Cells[this.sa5].Value = cmbSalaryAc5.Text;
					}
					catch (Exception) {}
			}

			
			/// <summary>
			/// Fills the account combo and bank box from the clicked row. formLoaded is cleared
			/// around the fill so the combo's change handler does not write back into the grid.
			/// </summary>
			private void g5_CellClick( object sender,  System.Windows.Forms.DataGridViewCellEventArgs e)
			{
				formLoaded = false;
				try
				{
					if((e.RowIndex >= 0) && (e.RowIndex < g5.RowCount - 1))
					{
						cmbSalaryAc5.Text = g5.CurrentRow.Cells[this.sa5].Value.ToString();
						txtBankAcNo5.Text = g5.CurrentRow.Cells[this.an5].Value.ToString();
					}
				}
				catch (Exception) {}
				formLoaded = true;
			}

	}
}
