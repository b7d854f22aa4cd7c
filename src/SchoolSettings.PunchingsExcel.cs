/*
 * Exports the punchings grid g6 to an Excel sheet, saves it and opens the saved file; the form's
 * components are also released on dispose. The click handler builds a title from the two date
 * pickers and takes the heading lines from DbModule. It picks an output folder and styles rows 1
 * to 5 as a heading block. It then writes the grid's header texts on row 7 and the cell values
 * from row 8 down, saves Punchings.xls and starts it as a process. Any exception is caught and
 * shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace School
{
    public partial class SchoolSettings : System.Windows.Forms.Form
    {
        private void btnExcel6_Click(object sender, EventArgs e)
        {
            int y = 0;
            int x = 0;
            int t = 6;
            int r = 8;
            int rT = 0;
            int i = 0;
            // Title for a single day; it is replaced below when the two pickers show different
            // text, which is a comparison of the displayed strings, not of the dates.
            string hd = "Punchings List dated:" + dtpFrom6.Text;
            string printerFolder = "";
            string schoolName = "";
            string secondLine = "";
            string thirdLine = "";
            ExcelLibrary.ExcelDocument xls = new ExcelLibrary.ExcelDocument();


            DataGridViewRow rw;
            Font ft = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            Font ft2 = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            Font ft3 = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
            try
            {
                if (!dtpFrom6.Text.Equals(dtpTo6.Text))
                {
                    hd = "Punchings List between " + dtpFrom6.Text + " and " + dtpTo6.Text;
                }
                schoolName = DbModule.companyName;
                secondLine = DbModule.secondLine;
                thirdLine = DbModule.thirdLine;
                // The folder comes from the app config unless charityAc is set, in which case it
                // is read from registryTable where fentry is 'printingMedia'. The folder is joined
                // to the file name with plain concatenation, so it must end with a path separator.
                if (!DbModule.charityAc)
                {
                    printerFolder = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                }
                else
                {
                    printerFolder = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='printingMedia'");
                }
                // Both counts are reduced by one, so the last grid row and the last grid column
                // are not exported: with 11 rows and 5 columns, grid rows 0 to 9 and columns 0 to
                // 3 are written.
                rT = g6.RowCount - 1;
                i = g6.ColumnCount - 1;
                //User name, code page of the current culture
                xls.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                xls.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                xls.ColumnWidth(0, 50);
                xls.ColumnWidth(1, 100);
                xls.ColumnWidth(2, 100);
                xls.ColumnWidth(3, 300);
                xls.ColumnWidth(4, 120);
                xls.ColumnWidth(5, 120);
                // Rows 1 and 5 get the Verdana 14 font and rows 2 to 4 get Arial 12, all dark red
                // and centered, across the exported column range.
                for (y = 1; y <= 5; y++)
                {
                    for (x = 0; x < i; x++)
                    {
                        if (y == 1 || y == 5)
                        {
                            xls[y, x].Font = ft;
                        }
                        else
                        {
                            xls[y, x].Font = ft2;
                        }
                        xls[y, x].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        xls[y, x].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }
                }
                xls[1, 2].Value = schoolName;
                xls[2, 2].Value = secondLine;
                xls[3, 2].Value = thirdLine;
                xls.WriteCell(4, 2, "");
                // Overrides the Verdana font the loop gave this cell, so the title uses Arial 12.
                xls[5, 2].Font = ft2;
                xls.WriteCell(5, 2, hd);
                for (x = 0; x < i; x++)
                {
                    xls[7, x].Font = ft3;
                    xls[7, x].Value = g6.Columns[x].HeaderText.ToString();
                }
                // Reset from its initial 6 so that t indexes grid rows from 0.
                t = 0;
                // The loop ends on t, not y; grid row t lands on sheet row t + 8.
                for (y = 8; t < rT; y++)
                {
                    rw = this.g6.Rows[t];
                    for (x = 0; x < i; x++)
                    {
                        // Empty cells become empty strings instead of failing on ToString.
                        xls[y, x].Value = rw.Cells[x].Value == null ? "" : rw.Cells[x].Value.ToString();
                    }
                    ++t;
                }
                // FileMode.Create overwrites any earlier Punchings.xls in that folder.
                FileStream file = new FileStream(printerFolder + "Punchings.xls", FileMode.Create);
                xls.Save(file);
                file.Close();
                Process proc = new Process();
                // The process is started on the saved document path itself rather than on a
                // program.
                ProcessStartInfo info = new ProcessStartInfo(printerFolder + "Punchings.xls");
                proc.StartInfo = info;
                proc.Start();
            }
            catch (Exception ex)
            {
                // The message box shows the exception message followed by ex.Source.
                string msgt = "Error: ";
                msgt += ex.Message;
                msgt += " Line: ";
                msgt += ex.Source;
                MessageBox.Show(msgt, "Error");
            }//catch
        }//btnExcel6_Click  

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it exists; base.Dispose runs
            // in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }//end partial class
}//end ns
