/*
 * Handles score entry on the FaSubjects form: aspect-wise marks for each student in grid g42, fed
 * by six aspect boxes, and single marks in grid g52, saved in one transaction. Clicking a subject
 * in g41 loads its aspect codes, the student list, an aspect maximum row and any saved aspect
 * marks; clicking an exam row in g5 and then a subject in g51 loads the subjects and then the
 * students with their marks. The grids and edit boxes share state both ways: cell clicks copy a
 * row into the boxes, key-up writes the boxes back into the current row, and Enter advances g42R
 * or g52R to the next row. The aspect Tags set on a subject click are what later maximum marks and
 * saved marks are matched against. Other handlers refresh aspect codes, copy the semester choice
 * across tabs, show help and check aspect maximums in g32 against the subject mark.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using iTextSharp.text.pdf;

namespace School
{
    public partial class FaSubjects : Form
    {
        /// <summary>
        /// Copies the clicked row into the entry boxes, then moves focus to the box for the clicked
        /// aspect column. Columns 0–9 hold student id, class number, name, six aspect marks and
        /// their total, and cells 3–8 pair with txtAspect1 to txtAspect6. The key-press handler
        /// also calls this directly with column 3 to load the next row. Any exception, such as one
        /// from a null class-number or name cell, is swallowed, and boxes already filled keep their
        /// new text.
        /// </summary>
        private void g42_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The last grid row is the uncommitted new row, so it is excluded. Blank class-number
                // and name cells do not overwrite their boxes, while blank aspect cells clear theirs.
                if (e.RowIndex >= 0 && e.RowIndex < g42.RowCount - 1)
                {
                    if (!g42.CurrentRow.Cells[1].Value.ToString().Equals(""))
                    {
                        txtClassNo42.Text = g42.CurrentRow.Cells[1].Value.ToString();
                    }
                    if (!g42.CurrentRow.Cells[2].Value.ToString().Equals(""))
                    {
                        txtStudent42.Text = g42.CurrentRow.Cells[2].Value.ToString();
                    }
                    if (g42.CurrentRow.Cells[3].Value != null)
                    {
                        txtAspect1.Text = g42.CurrentRow.Cells[3].Value.ToString();
                    }
                    if (g42.CurrentRow.Cells[4].Value != null)
                    {
                        txtAspect2.Text = g42.CurrentRow.Cells[4].Value.ToString();
                    }
                    if (g42.CurrentRow.Cells[5].Value != null)
                    {
                        txtAspect3.Text = g42.CurrentRow.Cells[5].Value.ToString();
                    }
                    if (g42.CurrentRow.Cells[6].Value != null)
                    {
                        txtAspect4.Text = g42.CurrentRow.Cells[6].Value.ToString();
                    }
                    if (g42.CurrentRow.Cells[7].Value != null)
                    {
                        txtAspect5.Text = g42.CurrentRow.Cells[7].Value.ToString();
                    }
                    if (g42.CurrentRow.Cells[8].Value != null)
                    {
                        txtAspect6.Text = g42.CurrentRow.Cells[8].Value.ToString();
                    }
                }
                // Focus is set outside the row check, so a click on an aspect column header (row
                // index -1) still moves to that box.
                if (e.ColumnIndex == 3)
                {
                    txtAspect1.Focus();
                }
                else if (e.ColumnIndex == 4)
                {
                    txtAspect2.Focus();
                }
                else if (e.ColumnIndex == 5)
                {
                    txtAspect3.Focus();
                }
                else if (e.ColumnIndex == 6)
                {
                    txtAspect4.Focus();
                }
                else if (e.ColumnIndex == 7)
                {
                    txtAspect5.Focus();
                }
                else if (e.ColumnIndex == 8)
                {
                    txtAspect6.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared key-up handler for all six aspect boxes, told apart by sender. It first writes
        /// the edited box into its cell of the current row, then recomputes the row total from all
        /// six boxes, with blank boxes counting as zero. Example: boxes "4", "", "3.5", "2", "", ""
        /// give 9.5 in txtAspectTotal and in cell 9.
        /// </summary>
        private void txtAspect1_KeyUp(object sender, KeyEventArgs e)
        {
            string aspect1 = "0", aspect2 = "0", aspect3 = "0", aspect4 = "0", aspect5 = "0", aspect6 = "0";
            float total = 0;
            try
            {
                if (sender == txtAspect1)
                {
                    g42.CurrentRow.Cells[3].Value = txtAspect1.Text;
                }
                else if (sender == txtAspect2)
                {
                    g42.CurrentRow.Cells[4].Value = txtAspect2.Text;
                }
                else if (sender == txtAspect3)
                {
                    g42.CurrentRow.Cells[5].Value = txtAspect3.Text;
                }
                else if (sender == txtAspect4)
                {
                    g42.CurrentRow.Cells[6].Value = txtAspect4.Text;
                }
                else if (sender == txtAspect5)
                {
                    g42.CurrentRow.Cells[7].Value = txtAspect5.Text;
                }
                else if (sender == txtAspect6)
                {
                    g42.CurrentRow.Cells[8].Value = txtAspect6.Text;
                }
                // The cell write above happens before any parsing, so text that cannot be parsed,
                // such as a lone ".", still reaches the grid, while the total box and cell 9 keep
                // their previous values because the catch skips the rest.
                aspect1 = txtAspect1.Text.Equals("") ? "0" : txtAspect1.Text;
                aspect2 = txtAspect2.Text.Equals("") ? "0" : txtAspect2.Text;
                aspect3 = txtAspect3.Text.Equals("") ? "0" : txtAspect3.Text;
                aspect4 = txtAspect4.Text.Equals("") ? "0" : txtAspect4.Text;
                aspect5 = txtAspect5.Text.Equals("") ? "0" : txtAspect5.Text;
                aspect6 = txtAspect6.Text.Equals("") ? "0" : txtAspect6.Text;
                total = float.Parse(aspect1) + float.Parse(aspect2) + float.Parse(aspect3)
                    + float.Parse(aspect4) + float.Parse(aspect5) + float.Parse(aspect6);
                txtAspectTotal.Text = total.ToString();
                g42.CurrentRow.Cells[9].Value = txtAspectTotal.Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads one subject's aspect entry sheet into g42 when a subject row in g41 is clicked.
        /// The steps run in a fixed order: reset the boxes and marks, read the subject's aspect
        /// codes into box Tags and labels, list the division's students, add the maximum row, fill
        /// the maximum marks, then fill saved marks per student. The last two steps match on the
        /// Tags, so they depend on the aspect-code step. Any failure stops the remaining steps
        /// silently and only closes a reader left open.
        /// </summary>
        private void g41_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader dr = null;
            DataGridViewRow row = null;
            string[] fields = null;
            int i = -1, j = 0;
            float totalAspect = 0;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataRow row2 = null;
            string studId = "0";
            string[] aspectMarks;
            string[] aspectCodes;

            try
            {
                // Nothing happens until a division is chosen and the clicked subject row has a
                // value in column 1.
                if (!cmbDivision4.Text.Equals("-Select One-") && g41.RowCount > 0
                    && !g41.CurrentRow.Cells[1].Value.ToString().Equals(""))
                {
                    // All six boxes start disabled with generic labels; only the aspects the
                    // subject has are enabled below, and that also decides where Enter moves in
                    // the key-press handler.
                    txtAspect1.Enabled = false;
                    txtAspect2.Enabled = false;
                    txtAspect3.Enabled = false;
                    txtAspect4.Enabled = false;
                    txtAspect5.Enabled = false;
                    txtAspect6.Enabled = false;
                    lblAspect1.Text = "Asp#1";
                    lblAspect2.Text = "Asp#2";
                    lblAspect3.Text = "Asp#3";
                    lblAspect4.Text = "Asp#4";
                    lblAspect5.Text = "Asp#5";
                    lblAspect6.Text = "Asp#6";
                    // This clears the aspect and total cells of every row except the trailing new row, so
                    // marks from the previous subject don't show against this one.
                    for (i = 0; i < g42.RowCount - 1; i++)
                    {
                        row = g42.Rows[i];
                        for (j = 3; j < 10; j++)
                        {
                            row.Cells[j].Value = "";
                        }
                    }
                    // btnAdd4 is enabled again only after aspect codes other than "NA" have been
                    // read.
                    btnAdd4.Enabled = false;

                    cmdR.CommandText = "get_semesterSubjects_aspect_codes";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = g4.CurrentRow.Cells[8].Value.ToString();
                    cmdR.Parameters.Add("@pSubjectId", SqlDbType.SmallInt).Value = g41.CurrentRow.Cells[0].Value.ToString();
                    // The scalar is a ';'-separated list of "id:label" pairs, or "NA" when there
                    // are none. Example: "7:Oral;9:Written" enables txtAspect1 with Tag "7" and
                    // label "Oral" and txtAspect2 with Tag "9" and label "Written", while boxes
                    // 3–6 stay disabled. Pairs after the sixth are looped over but set nothing.
                    aspectCodes = cmdR.ExecuteScalar().ToString().Split(';');
                    if (!aspectCodes[0].Equals("NA"))
                    {
                        for (j = 0; j < aspectCodes.Length; j++)
                        {
                            if (j == 0)
                            {
                                fields = aspectCodes[j].Split(':');
                                txtAspect1.Enabled = true;
                                txtAspect1.Tag = fields[0];
                                lblAspect1.Text = fields[1];
                            }
                            else if (j == 1)
                            {
                                fields = aspectCodes[j].Split(':');
                                txtAspect2.Enabled = true;
                                txtAspect2.Tag = fields[0];
                                lblAspect2.Text = fields[1];
                            }
                            else if (j == 2)
                            {
                                fields = aspectCodes[j].Split(':');
                                txtAspect3.Enabled = true;
                                txtAspect3.Tag = fields[0];
                                lblAspect3.Text = fields[1];
                            }
                            else if (j == 3)
                            {
                                fields = aspectCodes[j].Split(':');
                                txtAspect4.Enabled = true;
                                txtAspect4.Tag = fields[0];
                                lblAspect4.Text = fields[1];
                            }
                            else if (j == 4)
                            {
                                fields = aspectCodes[j].Split(':');
                                txtAspect5.Enabled = true;
                                txtAspect5.Tag = fields[0];
                                lblAspect5.Text = fields[1];
                            }
                            else if (j == 5)
                            {
                                fields = aspectCodes[j].Split(':');
                                txtAspect6.Enabled = true;
                                txtAspect6.Tag = fields[0];
                                lblAspect6.Text = fields[1];
                            }
                        }
                        btnAdd4.Enabled = true;
                        // Students with roll status 1 in the chosen semester and division are
                        // written into cells 0–2 from the top row down, reusing rows already in
                        // the grid.
                        cmdR.CommandText = "select_admissionMaster_on_smId_division_for_division_allotment";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = g4.CurrentRow.Cells[8].Value.ToString();
                        cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision4.Text;
                        cmdR.Parameters.Add("@pRollStatusId", SqlDbType.SmallInt).Value = 1;
                        dr = cmdR.ExecuteReader();
                        i = -1;
                        while (dr.Read())
                        {
                            i++;
                            // Adds a blank row when the grid holds too few for this student and the maximum row.
                            if (i >= g42.RowCount - 2) g42.Rows.Add("", "", "", "", "", "", "", "", "", "");
                            row = g42.Rows[i];
                            row.Cells[0].Value = dr["studId"].ToString();
                            row.Cells[1].Value = dr["classNo"].ToString();
                            row.Cells[2].Value = dr["student"].ToString();
                        }
                        dr.Close();
                        // The row count is cut or grown to the number of students plus two: the
                        // maximum row, then the trailing new row. Example: 30 students leave i at
                        // 29, so RowCount becomes 32, the maximum row is index 30 and the new row
                        // index 31. With no students i stays -1 and the maximum row is index 0.
                        g42.RowCount = i + 3;
                        i++;
                        row = g42.Rows[i];
                        // The maximum row is labelled in the name column and drawn taller, in bold
                        // red, to set it apart from the student rows.
                        row.Cells[2].Value = "Aspect MAXIMUM";
                        g42.Rows[i].MinimumHeight = 30;
                        g42.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        g42.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);

                        // Each maximum mark is written into the maximum row, which row still
                        // refers to, under the aspect whose box Tag equals the reader's aspectId;
                        // an aspectId matching no Tag is skipped.
                        cmdR.CommandText = "get_aspect_maxMark_on_examId_subjectId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pExamId", SqlDbType.Int).Value = g41.CurrentRow.Cells[8].Value.ToString();
                        cmdR.Parameters.Add("@pSubjectId", SqlDbType.SmallInt).Value = g41.CurrentRow.Cells[0].Value.ToString();
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            if (txtAspect1.Tag.ToString().Equals(dr["aspectId"].ToString()))
                            {
                                row.Cells[c1].Value = dr["maxMark"];
                            }
                            else if (txtAspect2.Tag.ToString().Equals(dr["aspectId"].ToString()))
                            {
                                row.Cells[c2].Value = dr["maxMark"];
                            }
                            else if (txtAspect3.Tag.ToString().Equals(dr["aspectId"].ToString()))
                            {
                                row.Cells[c3].Value = dr["maxMark"];
                            }
                            else if (txtAspect4.Tag.ToString().Equals(dr["aspectId"].ToString()))
                            {
                                row.Cells[c4].Value = dr["maxMark"];
                            }
                            else if (txtAspect5.Tag.ToString().Equals(dr["aspectId"].ToString()))
                            {
                                row.Cells[c5].Value = dr["maxMark"];
                            }
                            else if (txtAspect6.Tag.ToString().Equals(dr["aspectId"].ToString()))
                            {
                                row.Cells[c6].Value = dr["maxMark"];
                            }
                        }
                        dr.Close();

                        // Saved marks come as one row per student, with aspectMarksub holding
                        // ','-separated "aspectId:mark" pairs. Each student is matched to a grid
                        // row by the id in cell 0, and only the first match is filled. Example:
                        // with Tags "7" and "9", "7:4.5,9:6" sets cells 3 and 4 to "4.5" and "6"
                        // and cell 9 to "10.5". A pair whose aspectId matches no Tag adds nothing
                        // to the total.
                        cmdR.CommandText = "get_aspect_mark_sub_on_mmId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pMmId", SqlDbType.Int).Value = g41.CurrentRow.Cells[9].Value.ToString();
                        da.SelectCommand = cmdR;
                        // A new DataSet is made on every click, so Tables[0] holds only this
                        // subject's marks.
                        da.Fill(ds);
                        i = -1;
                        for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            row2 = ds.Tables[0].Rows[i];
                            studId = row2["studId"].ToString();
                            for (j = 0; j < g42.RowCount - 1; j++)
                            {
                                row = g42.Rows[j];
                                // The total is reset for each candidate row, so it carries only
                                // the matched student's marks.
                                totalAspect = 0;
                                if (row.Cells[0].Value.ToString().Equals(studId))
                                {
                                    aspectMarks = row2["aspectMarksub"].ToString().Split(',');
                                    foreach (string value in aspectMarks)
                                    {
                                        fields = value.Split(':');
                                        if (fields[0].Equals(txtAspect1.Tag.ToString()))
                                        {
                                            row.Cells[3].Value = fields[1];
                                            totalAspect += float.Parse(fields[1]);
                                        }
                                        else if (fields[0].Equals(txtAspect2.Tag.ToString()))
                                        {
                                            row.Cells[4].Value = fields[1];
                                            totalAspect += float.Parse(fields[1]);
                                        }
                                        else if (fields[0].Equals(txtAspect3.Tag.ToString()))
                                        {
                                            row.Cells[5].Value = fields[1];
                                            totalAspect += float.Parse(fields[1]);
                                        }
                                        else if (fields[0].Equals(txtAspect4.Tag.ToString()))
                                        {
                                            row.Cells[6].Value = fields[1];
                                            totalAspect += float.Parse(fields[1]);
                                        }
                                        else if (fields[0].Equals(txtAspect5.Tag.ToString()))
                                        {
                                            row.Cells[7].Value = fields[1];
                                            totalAspect += float.Parse(fields[1]);
                                        }
                                        else if (fields[0].Equals(txtAspect6.Tag.ToString()))
                                        {
                                            row.Cells[8].Value = fields[1];
                                            totalAspect += float.Parse(fields[1]);
                                        }
                                    }
                                    row.Cells[9].Value = totalAspect.ToString();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                if (dr != null && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
        }

        private void groupBox7_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared focus handler for the six aspect boxes: a box whose text parses to zero, such as
        /// "0" or "0.0", is emptied so typing starts fresh. Blank or unparsable text throws inside
        /// Parse and is left as it is by the empty catch.
        /// </summary>
        private void txtAspect1_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtAspect1)
                {
                    if (float.Parse(txtAspect1.Text) == 0)
                    {
                        txtAspect1.Text = "";
                    }
                }
                else if (sender == txtAspect2)
                {
                    if (float.Parse(txtAspect2.Text) == 0)
                    {
                        txtAspect2.Text = "";
                    }
                }
                else if (sender == txtAspect3)
                {
                    if (float.Parse(txtAspect3.Text) == 0)
                    {
                        txtAspect3.Text = "";
                    }
                }
                else if (sender == txtAspect4)
                {
                    if (float.Parse(txtAspect4.Text) == 0)
                    {
                        txtAspect4.Text = "";
                    }
                }
                else if (sender == txtAspect5)
                {
                    if (float.Parse(txtAspect5.Text) == 0)
                    {
                        txtAspect5.Text = "";
                    }
                }
                else if (sender == txtAspect6)
                {
                    if (float.Parse(txtAspect6.Text) == 0)
                    {
                        txtAspect6.Text = "";
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Shared key-press handler for the six aspect boxes. Enter moves to the next enabled box;
        /// when there is none, or from the sixth box, it advances g42R, makes that row's column 3
        /// current, reloads the boxes through g42_CellClick and returns to the first box. Other
        /// keys are filtered so that only digits, backspace and one decimal point get through.
        /// </summary>
        private void txtAspect1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (sender == txtAspect1)
                    {
                        if (txtAspect2.Enabled)
                        {
                            txtAspect2.Focus();
                        }
                        else
                        {
                            // Aspects are enabled from the first box onward, so a disabled next
                            // box means the row is done. If g42R runs past the last row, the
                            // indexing throws and the empty catch leaves focus where it was.
                            g42R++;
                            g42.CurrentCell = g42.Rows[g42R].Cells[3];
                            g42_CellClick(sender, new DataGridViewCellEventArgs(3, g42R));
                            txtAspect1.Focus();
                        }
                    }
                    else if (sender == txtAspect2)
                    {
                        if (txtAspect3.Enabled)
                        {
                            txtAspect3.Focus();
                        }
                        else
                        {
                            g42R++;
                            g42.CurrentCell = g42.Rows[g42R].Cells[3];
                            g42_CellClick(sender, new DataGridViewCellEventArgs(3, g42R));
                            txtAspect1.Focus();
                        }
                    }
                    else if (sender == txtAspect3)
                    {
                        if (txtAspect4.Enabled)
                        {
                            txtAspect4.Focus();
                        }
                        else
                        {
                            g42R++;
                            g42.CurrentCell = g42.Rows[g42R].Cells[3];
                            g42_CellClick(sender, new DataGridViewCellEventArgs(3, g42R));
                            txtAspect1.Focus();
                        }
                    }
                    else if (sender == txtAspect4)
                    {
                        if (txtAspect5.Enabled)
                        {
                            txtAspect5.Focus();
                        }
                        else
                        {
                            g42R++;
                            g42.CurrentCell = g42.Rows[g42R].Cells[3];
                            g42_CellClick(sender, new DataGridViewCellEventArgs(3, g42R));
                            txtAspect1.Focus();
                        }
                    }
                    else if (sender == txtAspect5)
                    {
                        if (txtAspect6.Enabled)
                        {
                            txtAspect6.Focus();
                        }
                        else
                        {
                            g42R++;
                            g42.CurrentCell = g42.Rows[g42R].Cells[3];
                            g42_CellClick(sender, new DataGridViewCellEventArgs(3, g42R));
                            txtAspect1.Focus();
                        }
                    }
                    else if (sender == txtAspect6)
                    {
                        g42R++;
                        g42.CurrentCell = g42.Rows[g42R].Cells[3];
                        g42_CellClick(sender, new DataGridViewCellEventArgs(3, g42R));
                        txtAspect1.Focus();
                    }
                }
                else if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                { e.Handled = true; }

                else if (sender == txtAspect1)
                {
                    if ((txtAspect1.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                    { e.Handled = true; }
                }
                else if (sender == txtAspect2)
                {
                    if ((txtAspect2.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                    { e.Handled = true; }
                }
                else if (sender == txtAspect3)
                {
                    if ((txtAspect3.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                    { e.Handled = true; }
                }
                else if (sender == txtAspect4)
                {
                    if ((txtAspect4.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                    { e.Handled = true; }
                }
                else if (sender == txtAspect5)
                {
                    if ((txtAspect5.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                    { e.Handled = true; }
                }
                else if (sender == txtAspect6)
                {
                    if ((txtAspect6.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                    { e.Handled = true; }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Binds the subjects for the clicked exam row and chosen division to g51, using the
        /// semester id from cell 8 and the exam id from cell 1. Column 1 of each row except the
        /// last is then overwritten with a running serial 1, 2, 3 and so on, and the rest sets
        /// column layout. Any exception, such as one from a missing column index, is swallowed and
        /// leaves the formatting done up to that point.
        /// </summary>
        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = -1;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                if (!cmbDivision5.Text.Equals("-Select One-") && g5.RowCount > 0
                    && !g5.CurrentRow.Cells[0].Value.ToString().Equals(""))
                {
                    cmdR.CommandText = "show_semesterSubjects_with_faSub1_on_examId_division";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = g5.CurrentRow.Cells[8].Value.ToString();
                    cmdR.Parameters.Add("@pExamId", SqlDbType.SmallInt).Value = g5.CurrentRow.Cells[1].Value.ToString();
                    cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision5.Text;
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    g51.DataSource = ds.Tables[0];
                    for (i = 0; i < g51.RowCount - 1; i++)
                    {
                        g51.Rows[i].Cells[1].Value = (i + 1).ToString();
                    }
                    g51.Columns[si1].Visible = false;
                    g51.Columns[1].Width = 50; g51.Columns[2].Width = 80; g51.Columns[2].HeaderText = "Code";
                    g51.Columns[3].Width = 280; g51.Columns[3].HeaderText = "Subject";
                    g51.Columns[4].Width = 80; g51.Columns[5].Width = 80; g51.Columns[5].HeaderText = "Mark";
                    g51.Columns[6].Visible = false; g51.Columns[7].Visible = false;
                    g51.Columns[9].Visible = false; g51.Columns[8].Visible = false;
                    g51.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g51.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g51.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g51.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g51.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lists the division's students with roll status 1 and their saved mark for the clicked
        /// subject's mmId from g51 cell 9, filling g52 from the top. The grid is grown as needed so
        /// that one spare row always follows the last student, and afterwards it is cut to the
        /// number of students plus one. Example: 25 students give RowCount 26; no students give 1.
        /// Column widths are copied from txtClassNo, txtStudent and txtMark52.
        /// </summary>
        private void g51_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader dr = null;
            DataGridViewRow row = null;
            int i = -1;

            try
            {
                if (!cmbDivision5.Text.Equals("-Select One-") && g51.RowCount > 0
                    && !g51.CurrentRow.Cells[1].Value.ToString().Equals(""))
                {
                    cmdR.CommandText = "get_mark_sub_on_mmId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = g5.CurrentRow.Cells[8].Value.ToString();
                    cmdR.Parameters.Add("@pMmId", SqlDbType.Int).Value = g51.CurrentRow.Cells[9].Value.ToString();
                    cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision5.Text;
                    cmdR.Parameters.Add("@pRollStatusId", SqlDbType.SmallInt).Value = 1;
                    dr = cmdR.ExecuteReader();
                    i = -1;
                    while (dr.Read())
                    {
                        i++;
                        if (i >= g52.RowCount - 1) g52.RowCount = i + 2;
                        row = g52.Rows[i];
                        row.Cells[0].Value = dr["studId"].ToString();
                        row.Cells[1].Value = dr["classNo"].ToString();
                        row.Cells[2].Value = dr["student"].ToString();
                        row.Cells[3].Value = dr["mark"].ToString();
                    }
                    dr.Close();
                    g52.RowCount = i + 2;
                    g52.Columns[0].Visible = false;
                    g52.Columns[1].Width = txtClassNo.Width;
                    g52.Columns[2].Width = txtStudent.Width;
                    g52.Columns[3].Width = txtMark52.Width;
                    g52.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g52.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            catch (Exception)
            {
                if (dr != null && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Saves the marks in g52 for the subject row selected in g51. A date id of "0" from
        /// CModule.dateTimeId aborts before anything is written. The master record and every mark
        /// row go through cmdW in one transaction on DbModule.con, so an error anywhere rolls all
        /// of them back, master included, and shows its message.
        /// </summary>
        private void btnAdd5_Click_1(object sender, EventArgs e)
        {
            DataGridViewRow row;
            int i = 0, count = 0;
            string id = "0";
            string divId = "0";
            string lmyDateId = CModule.dateTimeId();
            if (lmyDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                cmdR.CommandText = "select_divisionId_on_division";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision5.Text;
                // If this lookup fails, its message is shown but saving goes on with divId still
                // "0".
                divId = cmdR.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            if (askB4SavingSchool && MessageBox.Show("Continue with Saving?", tabPage5.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            { return; }
            // The transaction starts only after the optional confirmation, so answering No leaves
            // nothing open.
            SqlTransaction tr = DbModule.con.BeginTransaction();
            cmdW.Transaction = tr;

            try
            {
                cmdW.CommandText = "add_edit_markMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pMmId", SqlDbType.Int).Value = g51.CurrentRow.Cells[9].Value.ToString();
                cmdW.Parameters.Add("@pExamId", SqlDbType.SmallInt).Value = g51.CurrentRow.Cells[8].Value.ToString();
                cmdW.Parameters.Add("@pSubjectId", SqlDbType.SmallInt).Value = g51.CurrentRow.Cells[0].Value.ToString();
                cmdW.Parameters.Add("@pDivisionId", SqlDbType.SmallInt).Value = divId;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                cmdW.Parameters.Add("@pResultDate", SqlDbType.SmallDateTime).Value = dtpDate5.Value.ToLongDateString();
                cmdW.Parameters.Add("@pClosed", SqlDbType.Char).Value = chkClosed5.Checked ? "Y" : "N";
                // Whatever add_edit_markMaster returns is sent as @pMmId to every add_markSub call
                // below.
                id = cmdW.ExecuteScalar().ToString();
                cmdW.CommandText = "add_markSub";
                cmdW.Parameters.Clear();
                // The three parameters are added once and only their values change per row, by
                // index: 1 is the student id and 2 the mark.
                cmdW.Parameters.Add("@pMmId", SqlDbType.Int, 0).Value = id;
                cmdW.Parameters.Add("@pStudId", SqlDbType.Int, 0);
                cmdW.Parameters.Add("@pMark", SqlDbType.Float, 0);
                for (i = 0; i < g52.RowCount - 1; i++)
                {
                    row = g52.Rows[i];
                    // Rows with a blank or zero mark are skipped and not counted. Example: marks
                    // "12", "", "0" and "7.5" give two add_markSub calls and the message "OK, 2
                    // Entrie[s]..".
                    if (!row.Cells[3].Value.ToString().Equals("") && float.Parse(row.Cells[3].Value.ToString()) != 0)
                    {
                        cmdW.Parameters[1].Value = row.Cells[0].Value.ToString();
                        cmdW.Parameters[2].Value = row.Cells[3].Value.ToString();
                        cmdW.ExecuteNonQuery();
                        count++;
                    }
                }
                tr.Commit();
                MessageBox.Show("OK, " + count.ToString() + " Entrie[s]..");
            }
            catch (Exception ex)
            {
                tr.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Copies class number, student and mark of the clicked g52 row into the edit boxes,
        /// skipping the trailing new row; txtMark52_KeyPress also calls this to load the next row.
        /// Errors are shown in a message box.
        /// </summary>
        private void g52_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g52.RowCount - 1)
                {
                    txtClassNo.Text = g52.CurrentRow.Cells[1].Value.ToString();
                    txtStudent.Text = g52.CurrentRow.Cells[2].Value.ToString();
                    txtMark52.Text = g52.CurrentRow.Cells[3].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Writes the typed mark into column 3 of the current g52 row on every key-up, so the grid,
        /// not the box, holds what btnAdd5_Click_1 saves.
        /// </summary>
        private void txtMark52_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtMark52)
                {
                    g52.CurrentRow.Cells[3].Value = txtMark52.Text;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter advances g52R, makes that row's mark cell current, reloads the boxes and keeps
        /// focus in txtMark52; past the last row the indexing throws and the empty catch leaves
        /// things as they were. Other keys go through the same digit, backspace and single '.'
        /// filter as the aspect boxes.
        /// </summary>
        private void txtMark52_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    g52R++;
                    g52.CurrentCell = g52.Rows[g52R].Cells[3];
                    g52_CellClick(sender, new DataGridViewCellEventArgs(3, g52R));
                    txtMark52.Focus();
                }
                else if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                { e.Handled = true; }
                else if ((txtMark52.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                { e.Handled = true; }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens Master2FieldLocal modally with Tag "aspects;refresh", then, once it closes,
        /// reloads cmbAspectCode from select_aspect_all with "-Select One-" added last and
        /// selected. Each step has its own empty catch, so a failing dialog still lets the reload
        /// run, and the progress bar is hidden at the end whatever happened.
        /// </summary>
        private void btnNewAspect_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader dr = null;
            try
            {
                Master2FieldLocal aspects = new Master2FieldLocal();
                aspects.Tag = "aspects;refresh";
                aspects.ShowDialog();
            }
            catch (Exception)
            {
            }
            //// refresh
            try
            {
                cmbAspectCode.Items.Clear();
                cmdR.CommandText = "select_aspect_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbAspectCode.Items.Add(dr["code"].ToString());
                }
                dr.Close();
                cmbAspectCode.Items.Add("-Select One-");
                cmbAspectCode.Text = "-Select One-";
                mainPgbar.Value = 100;
            }
            catch (Exception)
            {
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Copies the semester chosen in cmbSemester into the combo box of the tab just selected,
        /// for tabs 1 to 4; tab 0 is left alone.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 1)
            { cmbSemester2.Text = cmbSemester.Text; }
            else if (tabControl1.SelectedIndex == 2)
            { cmbSemester3.Text = cmbSemester.Text; }
            else if (tabControl1.SelectedIndex == 3)
            { cmbSemester4.Text = cmbSemester.Text; }
            else if (tabControl1.SelectedIndex == 4)
            { cmbSemester5.Text = cmbSemester.Text; }
        }

        /// <summary>
        /// Builds step-by-step help using the semester label without its "* " prefix;
        /// lblFASHelp_Click shows the same steps except the last one.
        /// </summary>
        private void lblSAHelp_Click(object sender, EventArgs e)
        {
            string msg = "";
            msg = "  i. Select " + lblSemester.Text.Replace("* ", "") + ", Division"
                + "\n ii. Click on Exam/Assessment Name"
                + "\n iii. Click on Subject" + "\niv. Click on Student"
                + "\n v. Type Score/Mark of each Aspect, then Click [OK].."
                ;
            MessageBox.Show(msg, "Help!");
        }

        /// <summary>
        /// Same steps as lblSAHelp_Click, with the last step about changing an existing score
        /// instead of typing each aspect.
        /// </summary>
        private void lblFASHelp_Click(object sender, EventArgs e)
        {
            string msg = "";
            msg = "  i. Select " + lblSemester.Text.Replace("* ", "") + ", Division"
                + "\n ii. Click on Exam/Assessment Name"
                + "\n iii. Click on Subject" + "\niv. Click on Student"
                + "\n v. Make Changes in Score/Mark, then Click [OK].."
                ;
            MessageBox.Show(msg, "Help!");
        }

        /// <summary>
        /// Lets only digits and backspace into the aspect maximum box, so unlike the mark boxes it
        /// accepts no decimal point.
        /// </summary>
        private void txtMaxMark32_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Runs when the aspect maximum box loses focus and checks that the maximums in g32 column
        /// 4 add up to no more than the subject mark in column 5 of the current g31 row.
        /// </summary>
        private void txtMaxMark32_Leave(object sender, EventArgs e)
        {
            try
            {
                float total = 0;
                int i = 0;
                DataGridViewRow row = null;

                // The aspect sum is taken from the grid cells after this box's new value is
                // written back. So the current row's new value is counted and its old one is not.
                g32.CurrentRow.Cells[4].Value = txtMaxMark32.Text;
                // The last g32 row is left out of the sum, and blank cells are skipped rather than
                // parsed.
                for (i = 0; i < g32.RowCount - 1; i++)
                {
                    row = g32.Rows[i];
                    if (!row.Cells[4].Value.ToString().Equals(""))
                    {
                        total += float.Parse(row.Cells[4].Value.ToString());
                    }
                }
                // The subject mark is parsed as an integer and compared with the aspect sum. If
                // the sum is over it, this box's value is taken off the sum and the box is reset to
                // "0" before it is copied into the grid.
                if (int.Parse(g31.CurrentRow.Cells[5].Value.ToString()) < total)
                {
                    // Example: subject mark 50, other aspects 20 and 20, this box 15: the sum 55
                    // exceeds 50, so it drops back to 40, the box and cell become "0" and the
                    // label reads "Aspect Sum: 40".
                    MessageBox.Show("Aspect Sum Exceeds Subject Mark");
                    total -= txtMaxMark32.Text.Equals("") ? 0 : float.Parse(txtMaxMark32.Text);
                    txtMaxMark32.Text = "0";
                }
                g32.CurrentRow.Cells[4].Value = txtMaxMark32.Text;
                lblAspectSum.Text = "Aspect Sum: " + total.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
