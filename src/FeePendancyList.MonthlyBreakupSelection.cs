/*
 * Resolves a semester record id when the semester choice changes, fills the division list for that
 * semester and enables the chart button once an id is found. The id comes from the semester name
 * alone, which also sets the batch and course boxes, or from course, batch and semester together.
 * The batch search button runs the same handler. The searchActive flag marks programmatic changes
 * to the boxes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;

namespace School
{
    public partial class FeePendancyList : Form
    {
        void cmbSemester3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            int smId = 0;
            // The button starts disabled and is enabled only after divisions load, so any failure
            // below leaves it off.
            btnShowChart3.Enabled = false;
            String course = "", bn = "";
            // Does nothing for the placeholder entry or while searchActive is set.
            if (!cmbSemester3.Text.Equals("-Select One-") && !searchActive)
            {
                try
                {
                    // Only a change raised by the semester box itself uses the name-only lookup; a
                    // search button click always takes the three-field lookup.
                    if (sender == cmbSemester3 && oneto1SemesterToCourse)
                    {
                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;

                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            bn = dr["batchName"].ToString();
                            course = dr["course"].ToString();
                            // A null smId stays 0, so the division load is skipped.
                            smId = dr["smId"]!=DBNull.Value? int.Parse(dr["smId"].ToString()):0;
                        }
                        dr.Close();

                        // While the flag is set, this handler exits at once if it is raised again.
                        searchActive = true; 
                        cmbBatch3.Text = bn;
                        cmbCourse3.Text = course;
                        searchActive = false; 
                    }
                    else
                    {
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse3.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch3.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;
                        // If no row matches, the call throws and the empty catch ends the handler.
                        smId = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    if (smId > 0)
                    {
                        cmbDivision3.Items.Clear();
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;

                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbDivision3.Items.Add(dr["division"].ToString());
                        } dr.Close();
                        // A single division is selected at once; otherwise the placeholder is
                        // added and shown.
                        if (cmbDivision3.Items.Count == 1)
                            cmbDivision3.SelectedIndex = 0;
                        else
                        {
                            cmbDivision3.Items.Add("-Select One-");
                            cmbDivision3.Text = "-Select One-";
                        }
                        btnShowChart3.Enabled = true;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void btnBatchSearch3_Click(object sender, EventArgs e)
        {
            cmbSemester3_SelectedIndexChanged(sender, e);
        }

        string yyyymmdd(DateTime d)
        {
            // Parts are not zero padded, so month 3 and day 5 appear as 3 and 5, not 03 and 05.
            return d.Year.ToString() + "-" + d.Month.ToString() + "-" + d.Day.ToString();
        }
    }
}
