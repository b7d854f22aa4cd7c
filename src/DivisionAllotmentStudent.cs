/*
 * Runs a Windows Forms screen that lists the students of a chosen semester, batch and course and
 * shows or allots their division, or bus and fee details when opened in fee mode. Load reads
 * configuration entries through the shared cmdR command, puts captions and ids onto labels and
 * control Tags, and fills the course, batch and semester combos of every tab. The form's Tag picks
 * the mode: "normal", "vanFee", or "feePendingList;semester;batch;course", which preloads a list.
 * cmbSemester_SelectedIndexChanged resolves the smId, refills the division combos and copies the
 * matching admission rows into g1 and then g2. While combo text is set from code, searchActive
 * suppresses that handler, and formLoaded stays false during a reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Net.Mail;
using iTextSharp.text.pdf;
using System.Management;
using System.Security.Cryptography;
using System.Xml.Linq;


namespace School
{
    public partial class DivisionAllotment : Form
    {
        /// <summary>
        /// Filled during Load from the institutionType configuration entry.
        /// </summary>
        string institutionType="";

        string gAmId = "0";
        string gOldSmId = "0";
        string clickedAmId = "0";

        /// <summary>
        /// Composite format string set during Load from paisaHas2DigitsOnly, e.g.
        /// String.Format(fmtStr, 12.5) gives "12.50" when that entry is "1" and "12.500" otherwise.
        /// </summary>
        string fmtStr = "";
        
        /// <summary>
        /// Column indexes into the rows of g1 and g2. Load sets ColumnCount to dvh + 1 = 16, so
        /// every index here must stay between 0 and 15. The list loader fills un from usrNo, sn
        /// from student, sx from gender, db from DoB, mb from mobile, dv from division or busNo, tf
        /// from tfRate, cl from classNo and vf from vanFee.
        /// </summary>
        int un = 1;
        int sn = 2;
        int sx = 3;
        int db = 4;
        int mb = 5;
        int dv = 6;
        int tf = 7;
        int cl = 8;
        int vf = 9;
        int ss = 10;
        int an = 11;
        int rg = 12;

        /// <summary>
        /// aih holds the amId of each listed row. dvh is the highest column index, and it fixes the
        /// column count of g1 and g2.
        /// </summary>
        int sih = 13;
        int aih = 14;
        int dvh = 15;


        /// <summary>
        /// While true, cmbSemester_SelectedIndexChanged skips its queries. It starts true so that
        /// combo changes made during Load run nothing. It is set around every programmatic change
        /// of combo text.
        /// </summary>
        bool searchActive = true;

        int f1 = 1;
        int f2 = 2;
        int f3 = 3;
        int f4 = 4;
        int f5 = 5;
        int f6 = 6;
        int f7 = 7;

        
        /// <summary>
        /// rm + 1 = 9 is used as the column count of g22.
        /// </summary>
        int rm = 8;
        int rms = 9;

        int vf3 = 1;
        int hf3 = 2;
        int rm3 = 3;


        /// <summary>
        /// Double buffering together with the composited style in CreateParams lets the many grids
        /// and controls repaint without visible flicker.
        /// </summary>
        public DivisionAllotment()
        {
            InitializeComponent();
            this.DoubleBuffered = true;    
        }

        /// <summary>
        /// The style bit is OR-ed into the base parameters, so the window styles the base class
        /// already sets are kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  /// 02000000  = WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Builds the whole screen before first display. It reads settings, fills the lookup
        /// combos, adjusts the layout for the mode in Tag and styles the grids. In feePendingList
        /// mode it ends by loading the student list. Any query error in the main try is shown in a
        /// message box, and the rest of the setup still runs.
        /// </summary>
        private void AdmissionMaster_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;

            string showHostelFee = "";

            // Every command shares DbModule.con. cmdR is reused for each read in this class, so
            // its CommandText and Parameters are reset before each stored procedure.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            //-------------------
            try
            {
                // The progress bar is taken as the fourth item of the main window's status strip.
                // A failed lookup is swallowed here.
                Form MainMDIForm = Application.OpenForms["MainForm"];
                StatusStrip StatusStrip = (StatusStrip)MainMDIForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)StatusStrip.Items[3];
            }
            catch (Exception) { }
            // With Maximum at 200, a Value of 25 shows the bar one eighth full.
            mainPgbar.Maximum = 200;

            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            


            //-------------------- Check for USER RIGHTS
            try
            {
                // A loginUserId of 0 skips the permission check. Otherwise the procedure's scalar
                // result "0" denies access.
                if (DbModule.loginUserId != 0)
                {
                    cmdR.CommandText = "check_permission_on_userId_permission";
                    cmdR.Parameters.Add("@pUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "STUDENT MODULE";
                    if (cmdR.ExecuteScalar().ToString().Equals("0"))
                    {
                        mainPgbar.Visible = false;
                        MessageBox.Show("YOU ARE NOT AUTHORISED TO THIS PAGE", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Closed once Load has returned: a child closed within its own Load makes the
                        // MDI Show fail.
                        this.BeginInvoke(new MethodInvoker(this.Close));
                        return;
                    }
                }

                // The same @pFEntry parameter, sized 40, serves every configuration lookup that
                // follows, and only its Value changes. Parameters.Clear first drops the two
                // permission parameters.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "1to1SemesterToCourse";
                if (cmdR.ExecuteScalar().ToString().Equals("1"))  oneto1SemesterToCourse = true;


                cmdR.Parameters[0].Value = "defaultAdmissionTo";
                cmdR.ExecuteScalar().ToString();


                cmdR.Parameters[0].Value = "askB4SavingSchool";
                if (cmdR.ExecuteScalar().ToString().Equals("1"))  askB4SavingSchool = true;

                cmdR.Parameters[0].Value = "courseName";
                // Course, semester and batch captions come from configuration, so the screen shows
                // the terms set up for the institution, each with a "*" prefix. The division
                // caption is stored bare and gets its "*" only on lblDivision2.
                lblCourse.Text = "*" + cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "semester";
                lblSemester.Text = "*" + cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "batchName";
                lblBatch.Text = "*" + cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "division";
                lblDivision.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "institutionType";
                institutionType =  cmdR.ExecuteScalar().ToString();



                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                if (cmdR.ExecuteScalar().ToString().Equals("1"))
                {
                    fmtStr = "{0:0.00}";
                }
                else
                {
                    fmtStr = "{0:0.000}";
                }


                cmdR.Parameters[0].Value = "usrNo";
                lblUsrNo.Text = cmdR.ExecuteScalar().ToString();

                
                cmdR.Parameters[0].Value = "showHostelFee";
                showHostelFee = cmdR.ExecuteScalar().ToString();

                // Fee and batch ids are parked as strings in control Tags. lblFeeType.Tag picks
                // the default fee type below, and cmbBatch.Tag is compared with the selected
                // batch's id when the list is loaded.
                cmdR.Parameters[0].Value = "oldBalanceFeeId";
                cmbFeeType.Tag = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "vanFeeId";
                btnNewBus.Tag = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "tuitionFeeId";
                txtTfRate.Tag = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "dfFeeTypeId";
                lblFeeType.Tag = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "dfBatchId";
                cmbBatch.Tag = cmdR.ExecuteScalar().ToString();


                lblCourse3.Text = lblCourse.Text;
                lblSemester3.Text = lblSemester.Text;
                lblBatch3.Text = lblBatch.Text;

                lblDivision2.Text = "*" + lblDivision.Text;
                lblDivision3.Text = lblDivision.Text; 
                
                // The class number entry is read only in normal mode.
                if (this.Tag.ToString().Equals("normal"))
	                {
		                cmdR.Parameters[0].Value = "classNo";
                        lblClassNo.Text =  cmdR.ExecuteScalar().ToString();                
	                }
                
                

				// Each course goes into all three course combos. "-Select One-" is added after the
				// real items and then selected, and the handlers compare Text against that string
				// to detect that nothing is chosen.
				cmdR.CommandText = "select_studCourses_all";
				cmdR.Parameters.Clear(); 
				dr = cmdR.ExecuteReader();
				while(dr.Read())
				{
                    cmbCourse.Items.Add(dr["course"].ToString());
                    cmbCourse4.Items.Add(dr["course"].ToString());
                    cmbCourse3.Items.Add(dr["course"].ToString());
				}
				dr.Close();
                cmbCourse.Items.Add("-Select One-"); cmbCourse.Text = "-Select One-";
                cmbCourse3.Items.Add("-Select One-"); cmbCourse3.Text = "-Select One-";
                cmbCourse4.Items.Add("-Select One-"); cmbCourse4.Text = "-Select One-";


				cmdR.CommandText = "select_batchNames_all";
				cmdR.Parameters.Clear(); 
				dr = cmdR.ExecuteReader();
				while(dr.Read())
				{
                    cmbBatch.Items.Add(dr["batchName"].ToString());
                    cmbBatch4.Items.Add(dr["batchName"].ToString());
                    cmbBatch3.Items.Add(dr["batchName"].ToString());
				}
				dr.Close();
                cmbBatch.Items.Add("-Select One-"); cmbBatch.Text = "-Select One-";
                cmbBatch3.Items.Add("-Select One-"); cmbBatch3.Text = "-Select One-";
                cmbBatch4.Items.Add("-Select One-"); cmbBatch4.Text = "-Select One-";

			cmdR.CommandText = "select_all_semesterNames";
			cmdR.Parameters.Clear(); 
			dr = cmdR.ExecuteReader();
			while(dr.Read())
			{
				cmbSemester.Items.Add(dr["semesterName"].ToString());
                cmbSemester4.Items.Add(dr["semesterName"].ToString());
                cmbSemester3.Items.Add(dr["semesterName"].ToString());
			}
			dr.Close();
            cmbSemester.Items.Add("-Select One-"); cmbSemester.Text = "-Select One-";
            cmbSemester3.Items.Add("-Select One-"); cmbSemester3.Text = "-Select One-";
            cmbSemester4.Items.Add("-Select One-"); cmbSemester4.Text = "-Select One-";
            

                // In vanFee mode, cmbDivision2 lists bus numbers instead of divisions.
                if (this.Tag.ToString().Equals("vanFee"))
                {
                    cmdR.CommandText = "get_buses";
                    cmdR.Parameters.Clear();
                    dr = cmdR.ExecuteReader();
                    formLoaded = false;
                    while (dr.Read())
                    {
                        cmbDivision2.Items.Add(dr["busNo"].ToString());
                    }
                    dr.Close();
                    cmbDivision2.Items.Add("-Select One-"); cmbDivision2.Text = "-Select One-";

                    ////----- populate fee type 

                    cmdR.CommandText = "select_feeType_all";
                    // Parameters are already empty from the get_buses call, so only CommandText
                    // needs changing.
                    dr = cmdR.ExecuteReader();
                    int dfFeeIdx = -1;
                    while (dr.Read())
                    {
                        // int.Parse throws if a stored id or the Tag is not numeric, and the outer
                        // catch reports it. Example: with dfFeeTypeId 3 and rows of ids 1, 3 and
                        // 5, dfFeeIdx becomes 1.
                        if (int.Parse(dr["feeTypeId"].ToString()) == int.Parse(lblFeeType.Tag.ToString())) dfFeeIdx = cmbFeeType.Items.Count;
                        cmbFeeType.Items.Add(new DataItem(int.Parse(dr["feeTypeId"].ToString()), dr["feeType"].ToString()));
                        cmbFeeType3.Items.Add(new DataItem(int.Parse(dr["feeTypeId"].ToString()), dr["feeType"].ToString()));
                    }
                    dr.Close();
                    // SelectedIndex is a position, not an id, so the position of the item whose id
                    // is dfFeeTypeId is recorded while reading. If no item has that id, nothing is
                    // selected.
                    cmbFeeType.SelectedIndex = dfFeeIdx;
                    cmbFeeType3.SelectedIndex = dfFeeIdx;
                }
				
			}
			catch(Exception ex)
			{
                // The connection is shared, and by default it allows only one open reader. A
                // reader left open by the failed query would block later commands.
                if (dr != null && !dr.IsClosed) dr.Close();
                MessageBox.Show(ex.Message);
			}
            
            // In vanFee mode the allotment radio buttons are taken out of the tabTop table layout.
            // The fee type label and combo then take cells (0,1) and (1,1).
            if (this.Tag.ToString().Equals("vanFee"))
            {
                optAllotted.Visible = false;
                optNotAlloted.Visible = false;

                tabTop.Controls.Remove(optAll);
                optAll.Visible = false;

                tabTop.Controls.Remove(optAllotted);
                tabTop.Controls.Remove(optNotAlloted);

                tabTop.Controls.Add(lblFeeType, 0, 1);
                tabTop.Controls.Add(cmbFeeType, 1, 1);
            }

            // Both list grids start with 500 rows and 16 columns. The loader later trims them to
            // the number of students read.
            g1.RowCount = 500;
            g1.ColumnCount = dvh + 1;

            g2.RowCount = 500;
            g2.ColumnCount = dvh + 1;

            alignControls(showHostelFee);

            // These header assignments run after alignControls, so they are the last ones applied
            // to g2.
            g2.Columns[sl].HeaderText = "S#";
            g2.Columns[un].HeaderText = lblUsrNo.Text;
            g2.Columns[sn].HeaderText = "Name [Select Name to see Installments]";
            g2.Columns[mb].HeaderText = "Mobile#";
            g2.Columns[dv].HeaderText = "Bus No";
            g2.Columns[tf].HeaderText = "T/Fee[%]";


            // g22 gets 100 rows and rm + 1 = 9 columns, with its header row hidden.
            g22.RowCount = 100;
            g22.ColumnCount = rm + 1;
            g22.ColumnHeadersVisible = false;


            // The student detail boxes only display values and cannot be typed into.
            txtSlNo.Enabled = false;
            txtUsrNo.Enabled = false;
            txtStudent.Enabled = false;
            txtGender.Enabled = false;
            txtDob.Enabled = false;


            // g1 accepts changes only from code, and Programmatic sort mode stops a header click
            // from reordering rows. g2, g3 and g4 keep their default edit mode.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn c in g1.Columns) { c.SortMode = DataGridViewColumnSortMode.Programmatic; }
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.BackgroundColor = this.BackColor;
            g1.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);


            foreach (DataGridViewColumn c in g2.Columns) { c.SortMode = DataGridViewColumnSortMode.Programmatic; }
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.BackgroundColor = this.BackColor;
            g2.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);

            foreach (DataGridViewColumn c in g4.Columns) { c.SortMode = DataGridViewColumnSortMode.Programmatic; }
            g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g4.BackgroundColor = this.BackColor;
            g4.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);

            g22.EditMode = DataGridViewEditMode.EditProgrammatically;
            g22.CellBorderStyle = DataGridViewCellBorderStyle.None;
            foreach (DataGridViewColumn c in g22.Columns) { c.SortMode = DataGridViewColumnSortMode.Programmatic; }            
            g22.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g22.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            
            foreach (DataGridViewColumn c in g3.Columns) { c.SortMode = DataGridViewColumnSortMode.Programmatic; }
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g3.BackgroundColor = this.BackColor;
            g3.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            
            // g3 is given 9 columns and 1000 rows. The loop blanks every cell except those in the
            // last row, because it stops one short of RowCount.
            g3.ColumnCount = 9;
            g3.RowCount = 1000;
            DataGridViewRow r = null;

            // Blanked cells hold "" instead of null, so code that reads values back with ToString
            // gets an empty string.
            for (int i = 0; i < g3.RowCount - 1; i++)
            {
                r = g3.Rows[i];
                for (int j = 0; j < g3.ColumnCount; j++)
                {
                    r.Cells[j].Value = "";
                }
            }
	
	        g3.Columns[0].HeaderText="S#";
            g3.Columns[0].Width = 50;
            g3.Columns[1].HeaderText = "Name of Student/Installment";
            g3.Columns[1].Width = 300;
            g3.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for (int i = 2; i < g3.ColumnCount; i++)
            {
                g3.Columns[i].Width = 250;
            }
            
            try
            {
                // The background image is picked by DbModule.rensalin. If the file cannot be
                // loaded, the catch also skips the tab removals that follow it in this try.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
                tabPage1.BackgroundImage = this.BackgroundImage; tabPage2.BackgroundImage = this.BackgroundImage;
                if (this.Tag.ToString().Equals("normal"))
                {
                    // Normal mode hides tabPage3. Every mode hides tabPage5.
                    tabControl1.TabPages.Remove(tabPage3);
                }
                tabControl1.TabPages.Remove(tabPage5);
            }
            catch (Exception ex) { }

            // A Tag such as "feePendingList;Sem1;2023;BSc" splits so that index 1 is the semester,
            // index 2 the batch and index 3 the course. The Tag is then cut back to the bare mode
            // name so that later checks on Tag match it.
            if (this.Tag.ToString().Contains("feePendingList"))
            {
                string[] dlArr = new string[5];
                dlArr = this.Tag.ToString().Split(';');
                this.Tag = "feePendingList";
                searchActive = true;
                // searchActive stays true while the three combos are set, so none of those changes
                // triggers a load. It is then cleared and the loader is called once.
                cmbSemester.Text = dlArr[1];
                cmbBatch.Text = dlArr[2];
                cmbCourse.Text = dlArr[3];
                searchActive = false; 
                // The form, not cmbSemester, is passed as sender. That skips the one-to-one
                // semester lookup and takes smId from all three combos, and because sender is not
                // btnSearch the division list is still refilled.
                cmbSemester_SelectedIndexChanged(sender, e);

            }

            // From here on, a user's change of semester runs the list query.
            searchActive = false;

            formLoaded = true;
            mainPgbar.Visible = false;

            if (!this.Tag.ToString().Equals("normal"))
            {
                lblHelp.Text = "If Rate not Uniform/Same in all Installments, give seperately in next TAB. " +
                    "T/Fee[%] - Here type in different Tuition Fee Rate [ex., 0,50,75 etc].   " +
                    "This Rate[%] applied to Fee named Tuition Fee only [See Fee Heads Page], other Fees [ex.,Re-Admission Fee] Collected with TUITION FEE not affected";
                // In fee modes the fee type handler is run once for the default fee type selected
                // above.
                cmbFeeType_SelectedIndexChanged(sender, e);
            }            
}

        /// <summary>
        /// The help text uses the configured captions with their "*" stripped, so the steps name
        /// the same terms as the screen.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string s1 = "";

            if (this.Tag.ToString().Equals("normal"))
            {
                s1 = "Division Allotment\n\n" +
            "i  . Select " + lblSemester.Text.Replace("*","") + " -> Select All->Click Search\n\n" +
            "ii  . Select " + lblDivision.Text.Replace("*", "") + " & Type Class No against each Student\n\n" +
            "iii  . Finally Click OK";
            }
            else
            {
                // Fee modes prepend the shared installment help from CModule.
                s1 = CModule.installemtHelp() + 
        "\n\n(I)How to Add Tution Fee / Van Fee?\n\n" +
            "1.  Select " + lblSemester.Text.Replace("*","") + "-> Select" + lblDivision.Text.Replace("*","") + " -> Click Search\n" +
            "2.  Type Tution Fee Rate [If not collecting in full Rate]\n" +
            "3.  Type Van Fee [if applicable]\n" +
            "4.  Finally Click OK";

            }

            s1 = s1 + "\n\n[Academic Yearwise Status: New Student, Continuing, Suspended, Promotee, Irregular only Listed.  To see all Admitted Students, during the Period with their Yearwise Status, See Reports TAB]";

            MessageBox.Show(s1, "Help?", MessageBoxButtons.OK, MessageBoxIcon.Information);
        
        }
               
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Works only when a real division is chosen. smId is resolved only when semester, batch
        /// and course are all chosen, and otherwise stays 0, so the detail query is skipped.
        /// </summary>
        private void cmbDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cmbDivision.Text.Equals("-Select One-"))
            {
                SqlDataReader dr = null;
                string s1 = "";
                int smId = 0;

                SqlDataAdapter da = new SqlDataAdapter();
                DataSet ds = new DataSet();

                try
                {
                    if (!cmbSemester.Text.Equals("-Select One-") && !cmbBatch.Text.Equals("-Select One-") && !cmbCourse.Text.Equals("-Select One-"))
                    {

                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        // A non-numeric scalar makes int.Parse throw, and the catch below shows
                        // the message.
                        smId = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    if (smId > 0)
                    {
                        cmdR.CommandText = "get_division_details_on_smId_division";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision.Text;
                        dr = cmdR.ExecuteReader();
                        s1 = "";
                        if (dr.Read())
                        {
                            // The division's class number and admitted count are joined as
                            // "classNo/admitted", e.g. "40/38".
                            s1 = dr["classNo"].ToString();
                            s1 = s1 + "/" + dr["admitted"].ToString();

                        }
                        dr.Close();
                    }
                }
                catch (Exception myerror)
                {
                    MessageBox.Show(myerror.Message.ToString());
                }

            }
        }
	                
        /// <summary>
        /// Fills g1 with the students of the chosen semester, batch and course, optionally limited
        /// to one division, then mirrors g1 into g2. formLoaded is false during the refresh and is
        /// set back to true at the end, even after an error.
        /// </summary>
        private void cmbSemester_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            SqlDataReader dr = null;

            DataGridViewRow r = null;
            DataGridViewRow r2 = null;
            int i = 0;
            int smId = 0;

            string batchName = "";
            string course = "";

            string s1 = "";
            string busNo = "";
            string ab = "";


            formLoaded = false;
            try
            {
                // Nothing runs while the semester is unchosen or a programmatic change has set
                // searchActive.
                if (!cmbSemester.Text.Equals("-Select One-") && !searchActive)
                {


                    // When semesters map one to one to courses and the user changes the semester
                    // itself, the semester alone yields its course, current batch and smId. The
                    // combos are set under searchActive, so if their change events re-enter this
                    // method it returns at its guard.
                    if (sender == cmbSemester && oneto1SemesterToCourse)
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            batchName = dr["batchName"].ToString();
                            course = dr["course"].ToString();
                            // A NULL smId becomes 0, and 0 leaves both the division refill and the
                            // student list untouched.
                            smId = dr["smId"] != System.DBNull.Value ? int.Parse(dr["smId"].ToString()) : 0;
                        }
                        dr.Close();

                        searchActive = true;
                        cmbBatch.Text = batchName;
                        cmbCourse.Text = course;
                        searchActive = false;


                    }
                    else if (!cmbBatch.Text.Equals("-Select One-") && !cmbCourse.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester.Text;
                        // A missing or non-numeric scalar throws here, and the outer catch shows
                        // the error.
                        smId = int.Parse(cmdR.ExecuteScalar().ToString());

                    }

                    // ab is the batch id as text, and Convert.ToString turns a null scalar into
                    // "". It is compared with the dfBatchId kept in cmbBatch.Tag to set
                    // @pCurrentBatch.
                    cmdR.CommandText = "select_bmId_on_batchName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch.Text;
                    ab = Convert.ToString(cmdR.ExecuteScalar());

                    // The division list is rebuilt unless Search triggered the call, so a division
                    // the user already picked survives a search. cmbDivision2 is rebuilt only in
                    // normal mode, because in vanFee mode it holds buses.
                    if (sender != btnSearch && smId > 0)
                    {
                        cmbDivision.Items.Clear();
                        if (this.Tag.ToString().Equals("normal"))
                        {
                            cmbDivision2.Items.Clear();
                        }
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        dr = cmdR.ExecuteReader();

                        while (dr.Read())
                        {
                            cmbDivision.Items.Add(dr["division"].ToString());
                           if (this.Tag.ToString().Equals("normal"))
                            {
                                cmbDivision2.Items.Add(dr["division"].ToString());
                            }
                        }
                        dr.Close();
                        cmbDivision.Items.Add("-Select One-"); cmbDivision.Text = "-Select One-";
                        if (this.Tag.ToString().Equals("normal"))
                        {
                            cmbDivision2.Items.Add("-Select One-"); cmbDivision2.Text = "-Select One-";
                        }
                    }

                    try
                    {
                        if (smId > 0)
                        {

                        // Old values are blanked first, so rows beyond the new result never show
                        // earlier data.
                        for (i = 0; i < g1.RowCount - 1; i++)
                        {
                            r = g1.Rows[i];
                            for (int j = 0; j < g1.ColumnCount; j++)
                            {
                                r.Cells[j].Value = "";
                            }
                        }


                        // With no division chosen, the choice code sent is "L" when optAllotted is
                        // checked and "Y" when optNotAlloted is checked. Otherwise it stays "A".
                        if (cmbDivision.Text.Equals("-Select One-"))
                        {
                            string ch = "A";

                            if (optAllotted.Checked)
                            {
                                ch = "L";
                            }
                            else if (optNotAlloted.Checked)
                            {
                                ch = "Y";
                            }

                            cmdR.CommandText = "select_admissionMaster_on_smId_for_division_allotment";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                            cmdR.Parameters.Add("@pChoice", SqlDbType.Char).Value = ch;
                            cmdR.Parameters.Add("@pOrderByClassNo", SqlDbType.Char).Value = chkByClassNo.Checked ? "Y" : "N";
                            cmdR.Parameters.Add("@pRollStatusId", SqlDbType.SmallInt).Value = 1;
                            dr = cmdR.ExecuteReader();
                        }
                        else
                        {
                            cmdR.CommandText = "select_admissionMaster_on_smId_division_for_division_allotment";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                            cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision.Text;
                            cmdR.Parameters.Add("@pOrderByClassNo", SqlDbType.Char).Value = chkByClassNo.Checked ? "Y" : "N";
                            cmdR.Parameters.Add("@pRollStatusId", SqlDbType.SmallInt).Value = 1;
                            // "Y" is sent only when the selected batch's id equals the configured
                            // dfBatchId.
                            cmdR.Parameters.Add("@pCurrentBatch", SqlDbType.Char).Value = cmbBatch.Tag.ToString().Equals(ab) ? "Y" : "N";
                            dr = cmdR.ExecuteReader();
                        }



                        // i indexes the last row written and starts at -1 for an empty result.
                        // When a read would land on the last row, RowCount grows to i + 2, which
                        // keeps one spare row. Example: with 500 rows, i = 499 raises RowCount to
                        // 501.
                        i = -1;
                        g1.RowCount = 500;
                        while (dr.Read())
                        {
                            i++;
                            if (i >= g1.RowCount - 1) g1.RowCount = i + 2;
                            r = g1.Rows[i];

                            busNo = dr["busNo"] != System.DBNull.Value ? dr["busNo"].ToString() : "";
                            r.Cells[sl].Value = (i + 1).ToString();
                            r.Cells[aih].Value = dr["amId"].ToString();
                            r.Cells[un].Value = dr["usrNo"].ToString();
                            r.Cells[sn].Value = dr["student"].ToString();
                            r.Cells[sx].Value = dr["gender"].ToString();
                            r.Cells[db].Value = dr["DoB"].ToString();
                            // The dv column shows the division in normal mode and the bus number,
                            // or "" when it is NULL, in the other modes.
                            r.Cells[dv].Value = this.Tag.ToString().Equals("normal") ? dr["division"].ToString() : busNo;

                            r.Cells[cl].Value = dr["classNo"].ToString();
                            r.Cells[tf].Value = dr["tfRate"].ToString();

                            r.Cells[mb].Value = dr["mobile"].ToString();                        
                            r.Cells[vf].Value = dr["vanFee"].ToString();                        
                        }
                        dr.Close();
                        // i + 1 data rows plus one trailing row, e.g. 3 students give RowCount 4
                        // and none give RowCount 1.
                        g1.RowCount = i + 2;
                        g2.RowCount = i + 2;

                        // g2 receives a cell-by-cell copy of g1 over all 16 columns. The two grids
                        // share column indexes, so edits made in g2 leave g1 as it was read.
                        for (i = 0; i < g1.RowCount - 1; i++)
                        {
                            r = g1.Rows[i];
                            r2 = g2.Rows[i];
                            for (int k = 0; k < g1.ColumnCount; k++)
                            {
                                r2.Cells[k].Value = r.Cells[k].Value;
                            }
                        }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The inner catch closes the reader so that the shared connection can
                        // serve the next command.
                        if (dr != null && !dr.IsClosed) dr.Close();
                        MessageBox.Show(ex.Message);
                    }
                }

            }
            catch (Exception eSem)
            {
                MessageBox.Show(eSem.Message.ToString());
            }
            formLoaded = true;
            }

    }        
}        
