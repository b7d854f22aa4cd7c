/*
 * Prepares the fee pending report form and answers semester choices on its first filter set. Load
 * takes the progress bar from the main form's status strip and creates three commands on the
 * shared DbModule.con. It styles and sizes the grids, reads setting entries through one reused
 * command, and fills every filter combobox from stored procedures. Only then does it clear
 * searchActive, so combobox handlers do nothing while the lists are being filled. The semester
 * handler relies on cmdR and the lists that Load created. It resolves an smId from the chosen
 * course, batch and semester, fills cmbDivision for that smId, and enables btnShowChart only when
 * the smId is positive.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace School
{
    public partial class FeePendancyList : Form
    {
        /// <summary>
        /// Column indexes for the g12 grid, which gets de + 1 = 17 columns in Load. Index 0 has no
        /// constant here, so the named columns run from 1 to 16.
        /// </summary>
        private int cn = 1; //columns assignments...
        private int dte = 2;
        private int un = 3;
        private int st = 4;
        private int td = 5;
        private int tp = 6;
        private int dc = 7;
        private int bc = 8;
        private int pt = 9;
        private int ss = 10;
        private int ai = 11;
        private int ph = 12;
        private int sms = 13;
        private int smh = 14;
        private int na = 15;
        private int de = 16;
        /// <summary>
        /// Set in Load from the entry "paisaHas2DigitsOnly" to a String.Format pattern with two or
        /// three decimals.
        /// </summary>
        private string fmtStr = "";
        /// <summary>
        /// Kept as the raw text of the "smsMinAmount" entry; it is not parsed here.
        /// </summary>
        private string hdfSmsMinAmount = "";
        /// <summary>
        /// Starts true and becomes false only at the end of a successful Load. Any exception there
        /// leaves it true, and the semester handler then ignores every change.
        /// </summary>
        private bool searchActive = true; //when this is true onchange event of comboboxes won't work...
        //for FeeType DataTable-wise...
        private int cn2 = 1; //columns assignments...
        /// <summary>
        /// Indexes for g22 and g23, which each get na2 + 1 = 13 columns. Columns 3 to 12 of g22 are
        /// widened and made unsortable.
        /// </summary>
        private int st2 = 2;
        private int yd2 = 3;
        private int tp2 = 4;
        private int td2 = 5;
        private int dc2 = 6;
        private int fp2 = 7;
        private int ap2 = 8;
        private int df2 = 9;
        private int ai2 = 10;
        private int smh2 = 11;
        private int na2 = 12;
        //for ColumnOnMonth...
        private int cn3 = 1; //columns assignments...
        /// <summary>
        /// Indexes for g32 and g33, which each get na3 + 1 = 25 columns. The m constants fill
        /// columns 4 to 15 in the order 4 through 12, then 1 through 3.
        /// </summary>
        private int st3 = 2;
        private int yd3 = 3;
        private int m4 = 4;
        private int m5 = 5;
        private int m6 = 6;
        private int m7 = 7;
        private int m8 = 8;
        private int m9 = 9;
        private int m10 = 10;
        private int m11 = 11;
        private int m12 = 12;
        private int m1 = 13;
        private int m2 = 14;
        private int m3 = 15;
        private int tp3 = 16;
        private int td3 = 17;
        private int dc3 = 18;
        private int fp3 = 19;
        private int ap3 = 20;
        private int df3 = 21;
        private int ai3 = 22;
        private int smh3 = 23;
        private int na3 = 24;
        //for DueSince...
        private int cn5 = 1; //columns assignments...
        /// <summary>
        /// Eight indexes, 1 to 8, for the DueSince layout. As in the other groups, index 0 is left
        /// unnamed.
        /// </summary>
        private int st5 = 2;
        private int dv5 = 3;
        private int od5 = 4;
        private int oa5 = 5;
        private int ed5 = 6;
        private int ea5 = 7;
        private int pd5 = 8;

        public FeePendancyList()
        {
            InitializeComponent();
            // Double buffering the form works together with the composited window style set below
            // to cut redraw flicker.
            DoubleBuffered = true;
        }

        //below code is for reduction of flickering of controls...
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base parameters keeps every style the designer and WinForms
                // already set.
                CreateParams cp = base.CreateParams;
                // OR-ing in the flag only adds composited painting. The window and its children
                // are then painted bottom to top in one buffered pass.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED     
                return cp;
            }
        }
        //above code is for reduction of flickering of controls...

        private void FeePendancyList_Load(object sender, EventArgs e)
        {
            try
            {
                // The progress bar is the fourth item of the main form's statusStrip. Any failure
                // in this lookup is swallowed, and mainPgbar keeps whatever it held before.
                Form frm = Application.OpenForms["MainForm"];
                StatusStrip sStrip = (StatusStrip)frm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)sStrip.Items[3];
            }
            catch (Exception) { }
            // A Maximum of 200 and a Value of 25 show the bar at one eighth. It is hidden again
            // when Load ends.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
           
            //creating DB commands...
            cmdR = new SqlCommand();
            // All three commands share DbModule.con, so they cannot overlap on it. cmdT keeps the
            // default Text command type, while the other two call stored procedures.
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            // One reader variable is reused for every query. Each reader is closed before the next
            // ExecuteReader, because a connection without MARS allows only one open reader.
            SqlDataReader rd = null;
            // With EditProgrammatically, cells change only through code. Programmatic sort mode
            // raises header clicks but leaves the ordering to code.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn clm in g1.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }               
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g12.EditMode = DataGridViewEditMode.EditProgrammatically;
            // This loop runs before g12's ColumnCount is set below. It touches only the columns
            // that exist at this point.
            foreach (DataGridViewColumn clm in g12.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular);

            // The count 17 makes index 16 the last column. Columns 5 to 8 (td to bc) are then made
            // unsortable.
            g12.ColumnCount = de + 1; //extra column (de) added for displaying details...
            g12.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g12.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g12.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g12.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            g12.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            for (int i = td; i <= bc; i++)
            {
                g12.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            g2.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn clm in g2.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g22.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Like the g12 loop, this runs before g22's ColumnCount is set. Columns added
            // afterwards keep their default sort mode unless the width loop changes them.
            foreach (DataGridViewColumn clm in g22.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            g22.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g22.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g22.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g22.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            // g22 and g23 both get 13 columns, but only g22 gets fixed widths and unsortable
            // columns.
            g22.ColumnCount = na2 + 1;
            g23.ColumnCount = na2 + 1;
            for (int i = yd2; i <= na2; i++)
            {
                g22.Columns[i].Width = 120;
                g22.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            g22.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g23.EditMode = DataGridViewEditMode.EditProgrammatically;
            // This runs after g23's ColumnCount is set, so all 13 columns become programmatically
            // sorted.
            foreach (DataGridViewColumn clm in g23.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g23.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g23.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g23.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g23.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn clm in g23.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g23.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            g23.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            
            g3.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn clm in g3.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g32.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn clm in g32.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            g3.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
            g32.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g32.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g32.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g32.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            // g32 and g33 both get 25 columns. Only g32 is widened and made unsortable, from index
            // 3 through 24.
            g32.ColumnCount = na3 + 1;
            g33.ColumnCount = na3 + 1;
            // The loop starts at yd2, which is 3, the same value as yd3.
            for (int i = yd2; i <= na3; i++)
            {
                g32.Columns[i].Width = 120;
                g32.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            g32.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g33.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Set after g33's ColumnCount, so these loops cover all 25 of its columns.
            foreach (DataGridViewColumn clm in g33.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g33.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g33.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g33.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g33.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn clm in g33.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g33.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            g33.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular);
           
            g5.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn clm in g5.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            g5.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular);

            try
            {
                // One parameter is created and then reused by changing Parameters[0].Value for
                // each key. If a key returns no row, ExecuteScalar gives null and ToString throws.
                // The catch below then skips all the later combobox filling.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear(); 
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "courseName";
                lblCourse.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "smsMinAmount";
                hdfSmsMinAmount = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                // Only the exact text "1" selects two decimals. For example, 12.5 then shows as
                // "12.50"; any other value shows it as "12.500".
                fmtStr = cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                cmdR.Parameters[0].Value = "1to1SemesterToCourse";
                // True only when the entry is exactly "1". It switches the semester handler to
                // look up batch and course from the semester name alone.
                oneto1SemesterToCourse = cmdR.ExecuteScalar().ToString() == "1"? true : false;
                cmdR.Parameters[0].Value = "semester";
                lblSemester.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "division";
                lblDivision.Text = cmdR.ExecuteScalar().ToString();
                
                cmdR.CommandText = "select_feeType_all";
                cmdR.Parameters.Clear();
                rd = cmdR.ExecuteReader(); //below loop reads from DataReader...
                while (rd.Read())
                {
                    // Each fee type becomes a DataItem holding the parsed feeTypeId and its name.
                    // All three fee type lists get the same entries in reader order.
                    cmbFeeType.Items.Add(new DataItem(Int32.Parse(rd["feeTypeId"].ToString()), rd["feeType"].ToString()));
                    cmbFeeType2.Items.Add(new DataItem(Int32.Parse(rd["feeTypeId"].ToString()), rd["feeType"].ToString()));
                    cmbFeeType3.Items.Add(new DataItem(Int32.Parse(rd["feeTypeId"].ToString()), rd["feeType"].ToString()));
                }
                rd.Close();
                // "[ALL]" is added after the real types with id 0, and setting Text to it selects
                // it as the default.
                cmbFeeType.Items.Add(new DataItem(0, "[ALL]"));
                cmbFeeType.Text = "[ALL]";
                cmbFeeType2.Items.Add(new DataItem(0, "[ALL]"));
                cmbFeeType2.Text = "[ALL]";
                cmbFeeType3.Items.Add(new DataItem(0, "[ALL]"));
                cmbFeeType3.Text = "[ALL]";        

                cmdR.CommandText = "select_studCourses_all";
                cmdR.Parameters.Clear(); 
                rd = cmdR.ExecuteReader(); //below loop reads from DataReader...
                while (rd.Read())
                {
                    cmbCourse.Items.Add(rd["course"].ToString());
                    cmbCourse2.Items.Add(rd["course"].ToString());
                    cmbCourse3.Items.Add(rd["course"].ToString());
                    cmbCourse5.Items.Add(rd["course"].ToString());
                }
                rd.Close();
                // The placeholder goes last and is selected through Text. The semester handler
                // compares against this exact string to tell when nothing is chosen.
                cmbCourse.Items.Add("-Select One-");
                cmbCourse.Text = "-Select One-";
                cmbCourse2.Items.Add("-Select One-");
                cmbCourse2.Text = "-Select One-";
                cmbCourse3.Items.Add("-Select One-");
                cmbCourse3.Text = "-Select One-";
                cmbCourse5.Items.Add("-Select One-");
                cmbCourse5.Text = "-Select One-";
                
                cmdR.CommandText = "select_batchNames_all";
                cmdR.Parameters.Clear(); 
                rd = cmdR.ExecuteReader(); //below loop reads from DataReader...
                while (rd.Read())
                {
                    cmbBatch.Items.Add(rd["batchName"].ToString());
                    cmbBatch2.Items.Add(rd["batchName"].ToString());
                    cmbBatch3.Items.Add(rd["batchName"].ToString());
                    cmbBatch5.Items.Add(rd["batchName"].ToString());
                }
                rd.Close();
                cmbBatch.Items.Add("-Select One-");
                cmbBatch.Text = "-Select One-";
                cmbBatch2.Items.Add("-Select One-");
                cmbBatch2.Text = "-Select One-";
                cmbBatch3.Items.Add("-Select One-");
                cmbBatch3.Text = "-Select One-";
                cmbBatch5.Items.Add("-Select One-");
                cmbBatch5.Text = "-Select One-";

                // Divisions depend on the chosen semester's smId, so this list starts with only
                // the placeholder. The semester handler fills it.
                cmbDivision.Items.Add("-Select One-");
                cmbDivision.Text = "-Select One-";

                cmdR.CommandText = "select_all_semesterNames";
                cmdR.Parameters.Clear(); 
                rd = cmdR.ExecuteReader(); //below loop reads from DataReader...
                while (rd.Read())
                {
                    cmbSemester.Items.Add(rd["semesterName"].ToString());
                    cmbSemester2.Items.Add(rd["semesterName"].ToString());
                    cmbSemester3.Items.Add(rd["semesterName"].ToString());
                    cmbSemester5.Items.Add(rd["semesterName"].ToString());
                }
                rd.Close();
                cmbSemester.Items.Add("-Select One-");
                cmbSemester.Text = "-Select One-";
                cmbSemester2.Items.Add("-Select One-");
                cmbSemester2.Text = "-Select One-";
                cmbSemester3.Items.Add("-Select One-");
                cmbSemester3.Text = "-Select One-";
                cmbSemester5.Items.Add("-Select One-");
                cmbSemester5.Text = "-Select One-";

                cmdR.CommandText = "select_studentStatus_in_studentMaster";
                cmdR.Parameters.Clear();
                // The status query takes the two ids 1 and 28.
                cmdR.Parameters.Add("@pStatusId1", SqlDbType.SmallInt).Value = 1;
                cmdR.Parameters.Add("@pStatusId2", SqlDbType.SmallInt).Value = 28;
                rd = cmdR.ExecuteReader(); //below loop reads from DataReader...
                while (rd.Read())
                {
                    cmbRollStatus.Items.Add(rd["statuse"].ToString());
                    cmbRollStatus2.Items.Add(rd["statuse"].ToString());
                    cmbRollStatus3.Items.Add(rd["statuse"].ToString());
                    cmbRollStatus5.Items.Add(rd["statuse"].ToString());
                }
                rd.Close();
                // The first status is selected by default. If the query returned no rows,
                // SelectedIndex 0 throws and the catch below ends the filling.
                cmbRollStatus.SelectedIndex = 0;
                cmbRollStatus2.SelectedIndex = 0;
                cmbRollStatus3.SelectedIndex = 0;
                cmbRollStatus5.SelectedIndex = 0;
                
                cmdR.CommandText = "get_buses";
                cmdR.Parameters.Clear();
                rd = cmdR.ExecuteReader(); //below loop reads from DataReader...
                while (rd.Read())
                {
                    cmbBusNo.Items.Add(rd["busNo"].ToString());
                }
                rd.Close();
                // The bus list uses its own placeholder text, "-Bus No-", which is not the
                // "-Select One-" text used elsewhere.
                cmbBusNo.Items.Add("-Bus No-");
                cmbBusNo.Text = "-Bus No-";
                // This line is reached only when every query above succeeded. From here on,
                // combobox change handlers may act.
                searchActive = false;
            }
            catch (Exception exp)
            {
                // Any failure shows its message, and the form still opens with whatever lists were
                // filled up to that point.
                MessageBox.Show(exp.Message.ToString());
            }
            // The background image depends on DbModule.rensalin. A missing file is ignored, and
            // the form shows without an image.
            try { BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg")); }
            catch (Exception) { }
            try
            {
                // The date picker shows day-month-year. Its value comes from CModule.systemDate,
                // and the report label is built from the picker's text.
                dtpDate.Format = DateTimePickerFormat.Custom;
                dtpDate.CustomFormat = "dd-MM-yyyy";
                dtpDate.Text = CModule.systemDate.ToLongDateString();
                lblDate.Text = "Fee Pending List as on: " + dtpDate.Text;
                // tabPage4 is taken out of the tab control, so its page is never shown on this
                // form.
                tabControl1.TabPages.Remove(tabPage4);
            }
            catch (Exception) { }
            // Hidden whether or not the queries above succeeded.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// btnShowChart is disabled first and re-enabled only when a positive smId is found. Any
        /// failed or empty lookup therefore leaves it off.
        /// </summary>
        private void cmbSemester_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader rd = null;
            int smId = 0;
            btnShowChart.Enabled = false;
            // Does nothing while the placeholder is chosen or while searchActive is true. This
            // covers all of Load and the handler's own updates to other combos.
            if (!cmbSemester.Text.Equals("-Select One-") && searchActive == false)
            {
                string crs = "", bth = "";

                #region [1 TO 1 MANDATORYLY REMAINED SEMESTER TO COURSE. COURSE COMBOBOX SHOULD ALSO CHANGE...]
                try
                {
                    // The semester alone decides the course and current batch only when the call
                    // comes from cmbSemester and the setting is on. Any other sender, or the
                    // setting off, uses the three-value lookup.
                    if (sender == cmbSemester && oneto1SemesterToCourse == true)
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        rd = cmdR.ExecuteReader();
                        // Only the first row is read. With no rows, bth and crs stay empty and
                        // smId stays 0, so divisions are not reloaded.
                        if (rd.Read()) 
                        {
                            bth = rd["batchName"].ToString();
                            crs = rd["course"].ToString();
                            // A null smId becomes 0, which skips the division refresh.
                            smId = rd["smId"] != System.DBNull.Value ? int.Parse(rd["smId"].ToString()) : 0;
                        }
                        rd.Close();
                        // searchActive is raised around these assignments so that handlers on the
                        // batch and course combos ignore the change. It is cleared again right
                        // after.
                        searchActive = true;
                        cmbBatch.Text = bth;
                        cmbCourse.Text = crs;
                        searchActive = false;
                    }

                    else
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        // A null scalar makes ToString throw. The empty catch then leaves the
                        // button disabled and the divisions unchanged.
                        smId = Int32.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    if (smId > 0)
                    {
                        // Old divisions are cleared so that the list holds only those of the new
                        // smId.
                        cmbDivision.Items.Clear();
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        rd = cmdR.ExecuteReader(); //below loop reads from DataReader...
                        while (rd.Read())
                        {
                            cmbDivision.Items.Add(rd["division"].ToString());
                        }
                        rd.Close();
                        // With exactly one division, that division is selected directly. With none
                        // or several, the placeholder is appended and selected instead.
                        if (cmbDivision.Items.Count == 1)
                        {
                            cmbDivision.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbDivision.Items.Add("-Select One-");
                            cmbDivision.Text = "-Select One-";
                        }
                        btnShowChart.Enabled = true;
                    }
                }
                catch (Exception) {}
                #endregion
            }
        }
    }
}
