/*
 * Lists every subject in grid g1 and inserts new ones into the subjects table. Load builds two
 * commands on the shared DbModule.con. cmdR runs the stored procedure select_subjects_all, and
 * cmdT runs a plain insert statement. Each successful add clears the entry fields and calls
 * showSubjects again, so the grid shows the table as it stands after the last insert. Load must
 * run before btnAdd_Click, because both commands are created there.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Subjects master, as its callers use it: Tag "subjectOnly" (Courses' medium button,
    /// StudentRegistration) opens it to add subjects, a language/medium marked as such; the caller
    /// reloads its list with select_subjects_all once it closes.
    /// </summary>
    public partial class SubjectsInStd : Form
    {
        /// <summary>
        /// Both stay null until SubjectsInStd_Load runs. They are then reused for every call, with
        /// text and parameters replaced each time.
        /// </summary>
        SqlCommand cmdR, cmdT;

        public SubjectsInStd()
        {
            InitializeComponent();
        }

        private void SubjectsInStd_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand { Connection = DbModule.con, CommandType = CommandType.StoredProcedure };
            cmdT = new SqlCommand { Connection = DbModule.con };
            showSubjects();
        }

        private void showSubjects()
        {
            try
            {
                cmdR.CommandText = "select_subjects_all";
                // Without this clear, each refresh would add the two language parameters to the
                // ones left from the previous call.
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLanguage1", SqlDbType.Char).Value = "Y";
                cmdR.Parameters.Add("@pLanguage2", SqlDbType.Char).Value = "N";
                DataTable t = new DataTable();
                new SqlDataAdapter(cmdR).Fill(t);
                g1.DataSource = t;
                // Any failure here is swallowed by the empty catch, including a result with no
                // columns, and g1 keeps whatever it showed before.
                g1.Columns[0].Visible = false;
            }
            catch (Exception) { }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only the subject name is required; the code and the display order get defaults
            // below.
            if (txtSubject.Text.Trim().Equals(""))
            {
                MessageBox.Show("Subject Missing !!", "Check * Compulsory Entries..", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                cmdT.CommandText = "insert into subjects(subjectCode,fSubject,fLanguage,displayOrder) values(@pCode,@pSubject,@pLanguage,@pDisplayOrder)";
                cmdT.Parameters.Clear();
                // With no code typed, the first three characters of the trimmed subject are used,
                // so "English" gives "Eng". Math.Min keeps the Substring in range for short names,
                // so "Hi" gives "Hi".
                cmdT.Parameters.Add("@pCode", SqlDbType.VarChar).Value = txtCode.Text.Trim().Equals("") ? txtSubject.Text.Trim().Substring(0, Math.Min(3, txtSubject.Text.Trim().Length)) : txtCode.Text.Trim();
                cmdT.Parameters.Add("@pSubject", SqlDbType.VarChar).Value = txtSubject.Text.Trim();
                cmdT.Parameters.Add("@pLanguage", SqlDbType.Char).Value = chkLanguage.Checked ? "Y" : "N";
                // A blank order is sent as 0. Other text is passed as a string to a SmallInt
                // parameter and converted only when the command executes, so non-numeric text ends
                // in the catch's message.
                cmdT.Parameters.Add("@pDisplayOrder", SqlDbType.SmallInt).Value = txtDisplayOrder.Text.Equals("") ? "0" : txtDisplayOrder.Text;
                cmdT.ExecuteNonQuery();
                MessageBox.Show("OK");
                // chkLanguage is left as it is, so the next subject keeps the same language flag
                // unless the user changes it.
                txtCode.Text = ""; txtSubject.Text = ""; txtDisplayOrder.Text = "";
                showSubjects();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
