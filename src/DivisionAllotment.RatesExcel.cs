/*
 * Exports the rows of grid g3 to an .xls file in the configured printing-media folder, then opens
 * that file. The top rows hold the company header and the caption, row 7 holds the grid's column
 * headers, and data rows start at row 8. File errors get their own drive-advice message. The link
 * handler opens StudentReports as a modal dialog.
 */
using System;
using System.IO;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;
using ExcelLibrary;

namespace School
{
	public partial class DivisionAllotment : System.Windows.Forms.Form
	{
		private void btnToExcel3_Click(object sender, System.EventArgs e)
		{
			int i,j,k,l,m;
			string msg="",cName="",cAdd="",cSName="",s,strTitle="";
			
			ExcelDocument xlxS=new ExcelDocument();
			
			DataGridViewRow dr2;

			System.Drawing.Font headerFont1 = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
			System.Drawing.Font headerFont2 = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
			System.Drawing.Font headerFont3 = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
			try
			{
				strTitle=txtCaption3.Text;

				cName=DbModule.getSingleFieldT("companyTable","entryValue","fentry='companyName'");
				cAdd=DbModule.getSingleFieldT("companyTable","entryValue","fentry='secondLine'");
				cSName=DbModule.getSingleFieldT("companyTable","entryValue","fentry='thirdLine'");
				
				s=System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
					
				// j skips the grid's last row. k is the column count, taken from btnSearch3's Tag
				// plus one, so a Tag of "6" exports columns 0 to 6.
				j=g3.RowCount-1;k=int.Parse(btnSearch3.Tag.ToString()) +1;
				xlxS.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text; 
				xlxS.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage; 
				
				xlxS.ColumnWidth(0, 40); 
				xlxS.ColumnWidth(1, 280); 
				xlxS.ColumnWidth(2, 120); 
				xlxS.ColumnWidth(3, 120); 
				xlxS.ColumnWidth(4, 120); 
				xlxS.ColumnWidth(5, 120); 
				xlxS.ColumnWidth(6, 120); 
				xlxS.ColumnWidth(7, 120); 

				// Rows 1 to 5 get the title styling across all k columns, and rows 1 and 5 use the
				// larger Verdana font.
				for(i=1;i<=5;i++)
				{
					
					for(l=0;l<k;l++)
					{
						xlxS[i,l].Font=(i==1 || i==5?headerFont1:headerFont2);
						xlxS[i,l].ForeColor=ExcelColor.DarkRed;
						xlxS[i,l].Alignment=ExcelLibrary.Alignment.Centered;
					}
				}

				// Company lines go in column 2 of rows 1 to 3, and row 4 stays blank as a spacer.
				xlxS[1,2].Value=cName;xlxS[2,2].Value=cAdd;xlxS[3,2].Value=cSName;xlxS.WriteCell(4,2,"");
				xlxS[5,2].Font=headerFont2;
				xlxS.WriteCell(5,2,strTitle);

				
				for(l=0;l<k;l++)
				{
					xlxS[7,l].Value = g3.Columns[l].HeaderText;
					if(l>1)
					{
						xlxS[7,l].Alignment=ExcelLibrary.Alignment.Right;
					}
				}
				
				for(l=0;l<k;l++)
				{
					xlxS[7,l].Font=headerFont3;
					xlxS[7,l].ForeColor=ExcelColor.DarkBlue;
				}
				
				
				// m tracks the sheet row from 8. Columns 0 and 1 are written as text, and the rest
				// are parsed as float with two decimals. Empty cells are skipped, and non-numeric
				// text throws to the outer handler.
				for(i=0,m=8;i<j;i++)
				{
					dr2=g3.Rows[i];
					for(l=0;l<k;l++)
					{
						if(l==0 || l==1)
						{xlxS[m,l].Value = dr2.Cells[l].Value.ToString();}
						else if(!dr2.Cells[l].Value.ToString().Equals(""))
						{
							xlxS[m,l].Alignment=ExcelLibrary.Alignment.Right;
							xlxS[m,l].Value = float.Parse(dr2.Cells[l].Value.ToString());
							xlxS[m,l].Format = "0.00";
						}
					}
					m++;
				}
				// Restyles the final written row as bold dark red, from column 1 through column k.
				for(l=1;l<=k;l++)
				{
					xlxS[m-1,l].Font=headerFont3;
					xlxS[m-1,l].ForeColor=ExcelColor.DarkRed;
					xlxS[m-1,l].Alignment=ExcelLibrary.Alignment.Right;
					
				}

				try
				{
					// The path is the setting joined directly to the file name, so the setting
					// must end with a separator. FileMode.Create overwrites any earlier export.
					FileStream fs = new FileStream(s + "fee_Report.xls", FileMode.Create);
					xlxS.Save(fs);  
					fs.Close();
					
					System.Diagnostics.Process p=new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo psp=new ProcessStartInfo(s + "fee_Report.xls");
					p.StartInfo=psp;
					p.Start();
				}
				catch(Exception e3)
				{
					msg="Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
					// Errors whose text mentions "privilege" get the C-drive advice, and other
					// errors show their message and the folder.
					MessageBox.Show((e3.ToString().Contains("privilege")==true?msg:e3.Message.ToString()+" "+ s+" [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

			}
			catch(Exception et)
			{
				string errmsg="Error: ";
				errmsg+= et.Message;
				errmsg+=" Line: ";
				errmsg+= et.Source;

				MessageBox.Show(errmsg, "Error");
			}
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// The Tag carries the semester text and "inner", separated by a semicolon. Any
				// exception is swallowed.
				new StudentReports{Tag=cmbSemester.Text+";inner"}.ShowDialog();
				
			}
			catch(Exception)
			{}

		}
	}
}
