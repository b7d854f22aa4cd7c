/*
 * Sets up the academic set-up form when it opens. It reads one configuration flag from the app
 * settings and the rest from the settings procedure: the semester flag, the institution type and
 * the user-facing words for course, batch, standard and division. Those words go into labels and
 * tab captions, and then every grid and picker combo is filled. All queries run through three
 * commands created here on the shared DbModule connection: cmdR and cmdW run stored procedures,
 * and cmdT runs plain SQL text. The fillList pair always ends each combo with a selected "-Select
 * One-" entry, so that entry shows nothing is chosen.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// The academic set-up: courses, batches (academic years), standard names, standards activated
    /// in a batch and the divisions of a class. This part holds the state the other parts share and
    /// the Load that fills the lists, grids and the captions taken from the settings.
    /// </summary>
    public partial class Courses : Form
    {
        /// <summary>
        /// These three commands are created only in Courses_Load, so nothing in the form may use
        /// them before Load runs. Each caller overwrites cmdR's text and parameters, so no earlier
        /// setting can be relied on.
        /// </summary>
        SqlCommand cmdR, cmdW, cmdT;

        // "0" means nothing is picked in that tab's grid, so OK adds rather than edits.
        string clickedId = "0", clickedBmId = "0", clickedSmId = "0", clickedSemnameId = "0", clickedClassDivnId = "0";
        /// <summary>
        /// askB4SavingIm comes from the application config, and oneto1SemesterToCourse comes from
        /// the settings procedure. Both stay false when their read fails.
        /// </summary>
        bool askB4SavingIm = false, oneto1SemesterToCourse = false, searchActive = false;
        string institutionType = "";

        // g4 columns, as select_semesterMaster_all_on_course[_batch] return them.
        int smh4 = 0, sl4 = 1, sm4 = 2, bch4 = 3, df4 = 4, dt4 = 5, sa4 = 6, sf4 = 7, fe4 = 8;
        // g3 columns, as select_semesterNames_all returns them: S#, semNameId, name, short form,
        // display order, promotion.
        int sId3 = 1, sm3 = 2, ac3 = 3, do3 = 4, pm3 = 5;

        public Courses()
        {
            InitializeComponent();
        }

        private void Courses_Load(object sender, EventArgs e)
        {
            // The commands reuse DbModule.con instead of opening their own connection, so that
            // connection must already be open. If it is not, every read below fails inside the
            // catch and the defaults remain.
            cmdR = new SqlCommand { Connection = DbModule.con, CommandType = CommandType.StoredProcedure };
            cmdW = new SqlCommand { Connection = DbModule.con, CommandType = CommandType.StoredProcedure };
            cmdT = new SqlCommand { Connection = DbModule.con };

            // Defaults shown when a settings entry is empty or the lookup throws. One try covers
            // all the reads, so an error part-way keeps the terms read before it and leaves the
            // defaults for the rest.
            string course = "Course", batch = "Batch", semester = "Standard", division = "Division";
            try
            {
                askB4SavingIm = "1".Equals(System.Configuration.ConfigurationManager.AppSettings["askB4SavingIM"]);
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "1to1SemesterToCourse";
                // Convert.ToString turns a null or DBNull result into "", so the flag is true only
                // when the stored entry is exactly "1".
                oneto1SemesterToCourse = Convert.ToString(cmdR.ExecuteScalar()).Equals("1");
                cmdR.Parameters[0].Value = "institutionType";
                institutionType = Convert.ToString(cmdR.ExecuteScalar());
                cmdR.Parameters[0].Value = "courseName";
                // An empty stored term keeps the default. For example, an empty courseName leaves
                // "Course" and the label reads "* Course".
                course = Convert.ToString(cmdR.ExecuteScalar()) is string s1 && s1 != "" ? s1 : course;
                cmdR.Parameters[0].Value = "batchName";
                batch = Convert.ToString(cmdR.ExecuteScalar()) is string s2 && s2 != "" ? s2 : batch;
                cmdR.Parameters[0].Value = "semester";
                semester = Convert.ToString(cmdR.ExecuteScalar()) is string s3 && s3 != "" ? s3 : semester;
                cmdR.Parameters[0].Value = "division";
                division = Convert.ToString(cmdR.ExecuteScalar()) is string s4 && s4 != "" ? s4 : division;
            }
            catch (Exception) { }
            // The help texts and grid headers read the terms from these labels.
            lblCourse.Tag = course; lblCourse.Text = "* " + course;
            lblBatch.Tag = batch; lblBatch.Text = "* " + batch;
            lblSemester3.Tag = semester; lblSemester3.Text = "* " + semester;
            lblSemester4.Text = "* " + semester;
            lblDivision5.Tag = division; lblDivision5.Text = "* " + division;
            tabPage1.Text = course; tabPage2.Text = batch; tabPage3.Text = semester + " Names";
            tabPage4.Text = semester + " Activation"; tabPage5.Text = division;

            // The three grids are filled before the combos. Both fillList overloads move cmdR to
            // another procedure and clear its parameters.
            showItems();
            showBatch();
            showSemesterNames();
            fillList("select_studCourses_all", "course", cmbCourse4, cmbCourse5);
            fillList("select_batches_all", "batchName", cmbBatch, cmbBatch4, cmbBatch5);
            fillList("select_all_semesterNames", "semesterName", cmbSemester4, cmbSemester5);
            // Divisions and blocks come from plain SELECT text on cmdT, which carries no
            // parameters.
            cmdT.CommandText = "select division from divisions order by division";
            fillList(cmdT, "division", cmbDivision5);
            cmdT.CommandText = "select block from blocks order by block";
            fillList(cmdT, "block", cmbBlock);
            cmdR.CommandText = "select_subjects_all";
            cmdR.Parameters.Clear();
            // cmbMedium lists only the subjects the procedure returns for @pLanguage2 = "Y".
            cmdR.Parameters.Add("@pLanguage2", SqlDbType.Char).Value = "Y";
            fillList(cmdR, "subject", cmbMedium);
            cmdR.CommandText = "select_employees_on_designation";
            cmdR.Parameters.Clear();
            cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "TEACHER";
            fillList(cmdR, "employeeNo", cmbEmpNo);
            cmbHallNo.Items.Add("-Select One-"); cmbHallNo.SelectedIndex = 0;
            cmbMedium.Tag = "-Select One-";
            cmbDivision5.Tag = "";

            // Edit and Remove start disabled on all five tabs, to match the "0" ids above that
            // mean no row is picked.
            btnEdit.Enabled = false; btnRemove.Enabled = false;
            btnEditBatch.Enabled = false; btnRemoveBatch.Enabled = false;
            btnEditStandard.Enabled = false; btnRemoveStandard.Enabled = false;
            btnEditStd.Enabled = false; btnRemoveStd.Enabled = false;
            btnEditDiv.Enabled = false; btnRemoveDiv.Enabled = false;
        }

        /// <summary>Fills the combos from a list procedure; "-Select One-" is added last and selected.</summary>
        private void fillList(string proc, string field, params ComboBox[] combos)
        {
            // Clears cmdR's parameters before delegating, so procedures that need parameters must
            // go through the SqlCommand overload with the parameters already added.
            cmdR.CommandText = proc;
            cmdR.Parameters.Clear();
            fillList(cmdR, field, combos);
        }

        /// <summary>
        /// Copies the named column of each row into every combo given. If the query fails, the
        /// combos hold only the placeholder.
        /// </summary>
        private void fillList(SqlCommand cmd, string field, params ComboBox[] combos)
        {
            SqlDataReader dr = null;
            foreach (ComboBox c in combos) c.Items.Clear();
            try
            {
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    foreach (ComboBox c in combos) c.Items.Add(dr[field].ToString());
            }
            catch (Exception) { }
            // The reader is closed whether the loop ended or threw, because the shared connection
            // is used again by the next query.
            if (dr != null && !dr.IsClosed) dr.Close();
            foreach (ComboBox c in combos)
            {
                c.Items.Add("-Select One-");
                // The placeholder is the last item and becomes the selection. With three rows
                // read, it sits at index 3.
                c.SelectedIndex = c.Items.Count - 1;
            }
        }
    }
}
