/*
 * Prepares the form when it loads. It looks up a progress bar on the main window, creates three
 * commands on the shared connection, gives the data grids a common style and fixes the size of
 * some of them, and then fills the form from the database. The database part reads single entry
 * values into flags and labels, then fills the semester, batch, course, exam, term, month and
 * aspect combo boxes, each ending with a "-Select One-" placeholder, and then applies default
 * selections whose ids come from the application settings. Last, it removes tab pages based on the
 * form's tag and a database flag, writes the help texts and loads a background image. One command
 * and one reader variable are reused throughout, so each reader is closed before the next query,
 * and a failure at any database step ends the rest of the setup with a message box.
 */
using System;
using System.Windows.Forms;

namespace School
{
    public partial class FaSubjects : System.Windows.Forms.Form
    {
        /// <summary>
        /// Does the whole setup in one pass, and the order matters. Grid columns must exist before
        /// their widths are set. Labels filled from the database are reused in help strings further
        /// down. Default selections are applied only after the combo lists hold their items, so a
        /// default can match an item already in the list.
        /// </summary>
        private void FeeCollectionReport_Load(object sender, EventArgs e)
        {
            // f and ss are used only inside the first try, to reach the progress bar on the main
            // window.
            System.Windows.Forms.Form f;
            System.Windows.Forms.StatusStrip ss;
            // The lookup takes the open form named MainForm, its control named statusStrip, and
            // item index 3 of that strip as the progress bar. Any failure is swallowed and
            // mainPgbar keeps whatever it held before: the form isn't open (f is null), the
            // control is missing or isn't a StatusStrip, the strip has fewer than four items, or
            // that item isn't a progress bar.
            try
            {
                f = Application.OpenForms["MainForm"];
                ss = (System.Windows.Forms.StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (System.Windows.Forms.ToolStripProgressBar)ss.Items[3];
            }
            catch (Exception) { };

            // All three commands share DbModule.con. Nothing here opens the connection, so it must
            // already be open before the ExecuteScalar and ExecuteReader calls below, or the first
            // of them throws into the outer catch.
            cmdR = new System.Data.SqlClient.SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdW = new System.Data.SqlClient.SqlCommand();
            cmdW.Connection = DbModule.con;

            // Only cmdR and cmdW become stored-procedure commands; cmdT keeps the default text
            // command type. In this method only cmdR is executed, and every CommandText given to
            // it is a procedure name.
            cmdR.CommandType = System.Data.CommandType.StoredProcedure;
            cmdW.CommandType = System.Data.CommandType.StoredProcedure;

            // r is reused for every reader below. s holds each single-field lookup in turn and is
            // overwritten each time. i and j drive the width and cell-clearing loops.
            System.Data.SqlClient.SqlDataReader r = null;
            int i = 0, j;
            System.Windows.Forms.DataGridViewRow dgr=null;
            string s = "";

            //Results Grid Styles
            //
            //grid1
            //---------------------------------------
            //
            g1.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            // Every grid gets the same base look: orange selection with yellow text, centred
            // non-wrapping headers, full-row selection, fixed column widths, editing only from
            // code, alternating row colours and no cell borders.
            g1.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g1.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g1.AllowUserToResizeColumns = false;
            g1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            // Programmatic sort mode means the grid never sorts by itself when a header is
            // clicked. The loop only touches columns already on the grid at this point.
            foreach (System.Windows.Forms.DataGridViewColumn dv in g1.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            // Rows alternate between the two background colours, with the first row drawn in the
            // plain row colour.
            g1.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            // Both fonts are built in points with character set 0. Headers use bold 10 points;
            // g1's cells use 9 points regular.
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            //grid11
            //---------------------------------------
            //
            g11.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            // g11 takes the same base look and is then shaped below into a fixed entry grid.
            g11.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g11.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g11.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g11.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g11.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g11.AllowUserToResizeColumns = false;
            g11.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            // The ColumnCount assignment further down runs after this loop, so any columns it
            // creates are not switched to programmatic sorting here.
            foreach (System.Windows.Forms.DataGridViewColumn dv in g11.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g11.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g11.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g11.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            // Fixed size of 50 rows by 6 columns. The rows and columns are created here rather
            // than bound to a data source.
            g11.RowCount = 50;
            g11.ColumnCount = 6;
            // Column 0 is hidden. Columns 1 to 5 take the widths of txtSlNo, txtSubjectCode,
            // txtSubject, txtMain and txtMark in that order, so each column follows its box's
            // designer width.
            g11.Columns[0].Visible = false;
            g11.Columns[1].Width = txtSlNo.Width;
            g11.Columns[2].Width = txtSubjectCode.Width;
            g11.Columns[3].Width = txtSubject.Width;
            g11.Columns[4].Width = txtMain.Width;
            g11.Columns[5].Width = txtMark.Width;

		// With headers turned off the grid shows only rows. Columns 1, 4 and 5 centre their
		// values; columns 2 and 3 keep the default alignment.
		g11.ColumnHeadersVisible = false;
            g11.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g11.Columns[4].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g11.Columns[5].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            //grid2
            //---------------------------------------
            //
            g2.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g2.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g2.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g2.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g2.AllowUserToResizeColumns = false;
            g2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (System.Windows.Forms.DataGridViewColumn dv in g2.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g2.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // g2 matches g1 except that its cells use 10 points instead of 9.
            g2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            //grid3
            //---------------------------------------
            //
            g3.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g3.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g3.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g3.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g3.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g3.AllowUserToResizeColumns = false;
            g3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (System.Windows.Forms.DataGridViewColumn dv in g3.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g3.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g3.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g3.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // g3 uses the same header and cell fonts as g1.
            g3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            //grid31
            //---------------------------------------
            //
            g31.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g31.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g31.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g31.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g31.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g31.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g31.AllowUserToResizeColumns = false;
            g31.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (System.Windows.Forms.DataGridViewColumn dv in g31.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g31.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g31.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g31.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g31.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // g31 gets the base look and the same fonts as g3, with no fixed size or column layout
            // set here.
            g31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            //grid32
            //---------------------------------------
            //
            g32.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g32.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g32.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g32.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g32.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g32.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g32.AllowUserToResizeColumns = false;
            g32.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (System.Windows.Forms.DataGridViewColumn dv in g32.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g32.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g32.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g32.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            g32.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g32.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Cell text is fixed to black, so it stays black whatever default the grid had.
            g32.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            // Fixed size of 25 rows by 5 columns.
            g32.RowCount = 25;
            g32.ColumnCount = 5;
            // Unlike g11, column 1 is the hidden one here. Column 0 takes txtSl32's width and
            // columns 2 to 4 take the widths of txtCode32, txtAspect and txtMaxMark32.
            g32.Columns[1].Visible = false;
            g32.Columns[0].Width = txtSl32.Width;
            g32.Columns[2].Width = txtCode32.Width;
            g32.Columns[3].Width = txtAspect.Width;
            g32.Columns[4].Width = txtMaxMark32.Width;

		// Headers are hidden and no column gets an alignment override, so all cells keep the
		// default alignment.
		g32.ColumnHeadersVisible = false;

            //grid4
            //---------------------------------------
            //
            g4.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g4.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g4.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g4.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g4.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g4.AllowUserToResizeColumns = false;
            g4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (System.Windows.Forms.DataGridViewColumn dv in g4.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g4.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g4.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            // g4 gets only the base look; no font, size or column layout is set here, so it keeps
            // the ones it already has.
            g4.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;

            //grid41
            //---------------------------------------
            //
            g41.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g41.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g41.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g41.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g41.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g41.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g41.AllowUserToResizeColumns = false;
            g41.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (System.Windows.Forms.DataGridViewColumn dv in g41.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g41.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g41.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            // g41 likewise gets only the base look and keeps its existing font and columns.
            g41.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;

            //grid42
            //---------------------------------------
            //
            g42.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g42.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g42.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g42.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g42.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g42.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g42.AllowUserToResizeColumns = false;
            g42.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (System.Windows.Forms.DataGridViewColumn dv in g42.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g42.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g42.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g42.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            // g42 uses 9-point cells with black text and is sized below to 100 rows by 10 columns.
            g42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g42.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            g42.RowCount = 100;
            g42.ColumnCount = 10;

		g42.ColumnHeadersVisible = false;
            // Layout: column 0 hidden, column 1 as wide as txtClassNo42, column 2 as wide as
            // txtStudent42, columns 3 to 8 as wide as txtAspect1, and column 9 as wide as
            // txtAspectTotal.
            g42.Columns[0].Visible = false;
            g42.Columns[1].Width = txtClassNo42.Width;
            g42.Columns[2].Width = txtStudent42.Width;
            g42.Columns[9].Width = txtAspectTotal.Width;
            // i runs from 3 to 8 inclusive. That covers six columns, the same count as the
            // txtAspect1 to txtAspect6 boxes tagged below.
            for (i = 3; i <= 8; i++)
            {
                g42.Columns[i].Width = txtAspect1.Width;
            }

            // Each cell in rows 0 through RowCount-2 is set to an empty string, so those cells
            // read back as "" rather than null. With 100 rows that means rows 0 to 98 across all
            // 10 columns, or 990 cells; the last row's cells are left unset.
            for (i = 0; i < g42.RowCount - 1; i++)
            {
                dgr = g42.Rows[i];
                for (j = 0; j < g42.ColumnCount; j++)
                {
                    dgr.Cells[j].Value = "";
                }
            }

            // Columns 1 and 3 to 9 are centred; column 2 keeps the default alignment.
            g42.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g42.Columns[3].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g42.Columns[4].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g42.Columns[5].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g42.Columns[6].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g42.Columns[7].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g42.Columns[8].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g42.Columns[9].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            //grid5
            //---------------------------------------
            //
            g5.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g5.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g5.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g5.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g5.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g5.AllowUserToResizeColumns = false;
            g5.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (System.Windows.Forms.DataGridViewColumn dv in g5.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g5.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g5.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            // g5 gets only the base look and keeps its existing font and columns.
            g5.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;

            //grid51
            //---------------------------------------
            //
            g51.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g51.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g51.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g51.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g51.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g51.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g51.AllowUserToResizeColumns = false;
            g51.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (System.Windows.Forms.DataGridViewColumn dv in g51.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g51.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g51.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            // g51 likewise gets only the base look.
            g51.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;

            //grid52
            //---------------------------------------
            //
            g52.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g52.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            g52.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            g52.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            g52.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            g52.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g52.AllowUserToResizeColumns = false;
            g52.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            foreach (System.Windows.Forms.DataGridViewColumn dv in g52.Columns)
            {
                dv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            g52.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            g52.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            g52.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            // Fixed size of 100 rows by 4 columns. No widths are tied to text boxes and no column
            // is hidden.
            g52.RowCount = 100;
            g52.ColumnCount = 4;

            g52.ColumnHeadersVisible = false;

            // Same clearing as g42: rows 0 to 98 across 4 columns, which is 396 cells set to "",
            // with the last row left unset.
            for (i = 0; i < g52.RowCount - 1; i++)
            {
                dgr = g52.Rows[i];
                for (j = 0; j < g52.ColumnCount; j++)
                {
                    dgr.Cells[j].Value = "";
                }
            }


            // Everything from here runs inside one try. The first failing query, cast or
            // conversion shows its message in a message box, and every later step is skipped, so
            // some combos, labels or tabs may stay in their designer state.
            try
            {
                // Both pickers show day-month-year and start at the string returned by
                // CModule.beginFinYearX(). Setting Text parses that string as a date, so a string
                // that won't parse throws into the outer catch.
                dtpDate4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                dtpDate4.CustomFormat = "dd-MM-yyyy";
                dtpDate4.Text = CModule.beginFinYearX();

                dtpDate5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                dtpDate5.CustomFormat = "dd-MM-yyyy";
                dtpDate5.Text = CModule.beginFinYearX();


                // The three help labels start with the tag "0". If the method reaches its end,
                // those tags are overwritten with the full help texts.
                lblHelp.Tag = "0";
                lblHelp2.Tag = "0";
                lblHelp3.Tag = "0";

                // All six aspect boxes start with the tag "0".
                txtAspect1.Tag = "0";
                txtAspect2.Tag = "0";
                txtAspect3.Tag = "0";
                txtAspect4.Tag = "0";
                txtAspect5.Tag = "0";
                txtAspect6.Tag = "0";

                // select_entryValue takes one VarChar(40) parameter. Only its value changes
                // between the calls below, and the same command is executed again each time. Each
                // result goes through ToString: a database NULL becomes an empty string, but no
                // row at all (a null result) throws into the outer catch.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", System.Data.SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "askB4SavingSchool";
                // The flag is true only for the exact string "1". Any other value, including an
                // empty result, gives false.
                askB4SavingSchool = cmdR.ExecuteScalar().ToString()=="1"?true:false;

                cmdR.Parameters[0].Value = "courseName";
                // The course, semester, batch and division labels get a "* " prefix, which later
                // help texts strip with Replace("* ","").
                lblCourse.Text = "* " + cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "semester";
                lblSemester.Text = "* " + cmdR.ExecuteScalar().ToString();


                cmdR.Parameters[0].Value = "batchName";
                lblBatch.Text = "* " + cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "division";
                lblDivision.Text = "* " + cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "usrNo";
                // usrNo keeps the same "* " prefix. Later help text removes only the star, so a
                // value "X" is stored as "* X" and shown as " X".
                usrNo = "* " + cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "1to1SemesterToCourse";
                // Both flags use the same exact "1" test. CBSESchool later decides whether three
                // tab pages stay.
                oneto1SemesterToCourse = (cmdR.ExecuteScalar().ToString()=="1")?true:false;
                cmdR.Parameters[0].Value = "CBSESchool";
                CBSESchool = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;

                // The chained assignments copy the first label's text, prefix included, onto the
                // label copies on the other tabs. Division has a single copy.
                lblCourse2.Text = lblCourse3.Text = lblCourse4.Text = lblCourse5.Text = lblCourse.Text;
                lblSemester2.Text = lblSemester3.Text = lblSemester4.Text = lblSemester5.Text = lblSemester.Text;
                lblBatch2.Text = lblBatch3.Text = lblBatch4.Text = lblBatch5.Text = lblBatch.Text;
                lblDivision1.Text = lblDivision.Text;

                //semester
                cmdR.CommandText = "select_all_semesterNames";
                // Clearing drops the @pFEntry parameter added above, so this procedure is called
                // with no parameters.
                cmdR.Parameters.Clear();
                // Each semesterName row is added to all five semester combos, so they hold the
                // same list in reader order.
                r = cmdR.ExecuteReader();
                while (r.Read())
                {
                    cmbSemester.Items.Add(r["semesterName"].ToString());
                    cmbSemester2.Items.Add(r["semesterName"].ToString());
                    cmbSemester3.Items.Add(r["semesterName"].ToString());
                    cmbSemester4.Items.Add(r["semesterName"].ToString());
                    cmbSemester5.Items.Add(r["semesterName"].ToString());
                }
                // The reader must be closed before the next ExecuteReader on this command and
                // connection. SqlClient rejects a new command on a connection that still has an
                // open reader unless multiple active result sets are enabled.
                r.Close();

                // searchActive is raised only while the semester, batch and course combos are
                // filled and given their placeholder text, and it is lowered right after. Code
                // that reads it during those changes sees true.
                searchActive = true;
                // The placeholder is added after the database items, so it is the last entry in
                // the list. Setting Text to it leaves the combo showing that choice until a
                // default or the user replaces it.
                cmbSemester.Items.Add("-Select One-");
                cmbSemester.Text = "-Select One-";
                cmbSemester2.Items.Add("-Select One-");
                cmbSemester2.Text = "-Select One-";
                cmbSemester3.Items.Add("-Select One-");
                cmbSemester3.Text = "-Select One-";
                cmbSemester4.Items.Add("-Select One-");
                cmbSemester4.Text = "-Select One-";

                cmbSemester5.Items.Add("-Select One-");
                cmbSemester5.Text = "-Select One-";


                //batches
                cmdR.CommandText = "select_batchNames_all";
                cmdR.Parameters.Clear();
                // Batches follow the same pattern: every batchName row goes into all five batch
                // combos, and the reader is closed before the placeholders are added.
                r = cmdR.ExecuteReader();
                while (r.Read())
                {
                    cmbBatch.Items.Add(r["batchName"].ToString());
                    cmbBatch2.Items.Add(r["batchName"].ToString());
                    cmbBatch3.Items.Add(r["batchName"].ToString());
                    cmbBatch4.Items.Add(r["batchName"].ToString());
                    cmbBatch5.Items.Add(r["batchName"].ToString());
                }
                r.Close();

                cmbBatch.Items.Add("-Select One-");
                cmbBatch.Text = "-Select One-";
                cmbBatch2.Items.Add("-Select One-");
                cmbBatch2.Text = "-Select One-";
                cmbBatch3.Items.Add("-Select One-");
                cmbBatch3.Text = "-Select One-";
                cmbBatch4.Items.Add("-Select One-");
                cmbBatch4.Text = "-Select One-";

                cmbBatch5.Items.Add("-Select One-");
                cmbBatch5.Text = "-Select One-";


                //Courses Load

                cmdR.CommandText = "select_studCourses_all";
                cmdR.Parameters.Clear();
                // Courses are read the same way into all five course combos.
                r = cmdR.ExecuteReader();
                while (r.Read())
                {
                    cmbCourse.Items.Add(r["course"].ToString());
                    cmbCourse2.Items.Add(r["course"].ToString());
                    cmbCourse3.Items.Add(r["course"].ToString());
                    cmbCourse4.Items.Add(r["course"].ToString());
                    cmbCourse5.Items.Add(r["course"].ToString());
                }
                r.Close();
                cmbCourse.Items.Add("-Select One-");
                cmbCourse.Text = "-Select One-";
                cmbCourse2.Items.Add("-Select One-");
                cmbCourse2.Text = "-Select One-";
                cmbCourse3.Items.Add("-Select One-");
                cmbCourse3.Text = "-Select One-";
                cmbCourse4.Items.Add("-Select One-");
                cmbCourse4.Text = "-Select One-";

                cmbCourse5.Items.Add("-Select One-");
                cmbCourse5.Text = "-Select One-";


                // The flag is lowered here, so the exam, term, month and aspect combos below are
                // filled while it is false.
                searchActive = false;

                //Exams
                String fstId = System.Configuration.ConfigurationManager.AppSettings["dfFstId"];
                // getSingleFieldT is given a table, a column and a filter built from the dfFstId
                // setting. This code treats the result "0" as nothing found. In that case the
                // procedure below gets "ALL"; otherwise it gets the returned value, and only
                // matching exam codes are listed.
                s = DbModule.getSingleFieldT("fstExams", "fst", "fstId=" + fstId );
                cmdR.CommandText = "select_examCode_all_on_fst";
                cmdR.Parameters.Clear();
                // The parameter is added and given its value in one chained call, because Add
                // returns the new SqlParameter.
                cmdR.Parameters.Add("@pFst", System.Data.SqlDbType.VarChar).Value = (s == "0") ? "ALL" : s;
                r = cmdR.ExecuteReader();
                while (r.Read())
                {
                    cmbExamCode.Items.Add(r["examCode"].ToString());
                }
                r.Close();
                cmbExamCode.Items.Add("-Select One-");
                cmbExamCode.Text = "-Select One-";

                // When a value was found, it is appended to the text of the tspName item on the
                // parent's toolStrip1. This cast assumes the parent form is a MainForm; a null or
                // different parent throws into the outer catch.
                if (!s.Equals("0"))
                {
                    ((MainForm)this.ParentForm).toolStrip1.Items["tspName"].Text = "Examination Management " + s;
                }


                //Terms
                cmdR.CommandText = "terms_All";
                cmdR.Parameters.Clear();
                // Terms fill a single combo, cmbTerm, followed by its placeholder.
                r = cmdR.ExecuteReader();
                while (r.Read())
                {
                    cmbTerm.Items.Add(r["term"].ToString());
                }
                r.Close();

                cmbTerm.Items.Add("-Select One-");
                cmbTerm.Text = "-Select One-";

                cmdR.CommandText = "get_months_all";
                cmdR.Parameters.Clear();
                // Each fMonth row goes into both month combos, so From and To offer the same list.
                r = cmdR.ExecuteReader();
                while (r.Read())
                {
                    cmbMonthFrom.Items.Add(r["fMonth"].ToString());
                    cmbMonthTo.Items.Add(r["fMonth"].ToString());
                }
                r.Close();

                cmbMonthFrom.Items.Add("-Select One-");
                cmbMonthTo.Items.Add("-Select One-");
                cmbMonthFrom.Text = "-Select One-";
                cmbMonthTo.Text = "-Select One-";

                // If the clock's year is Y, both spinners range from Y-5 to Y+1 (seven years) and
                // start at Y. Value is set last because it must already lie between Minimum and
                // Maximum.
                nudYearFrom.Minimum = DateTime.Now.Year - 5;
                nudYearFrom.Maximum = DateTime.Now.Year + 1;
                nudYearTo.Minimum = DateTime.Now.Year - 5;
                nudYearTo.Maximum = DateTime.Now.Year + 1;
                nudYearFrom.Value = DateTime.Now.Year;
                nudYearTo.Value = DateTime.Now.Year;

                cmdR.CommandText = "select_aspect_all";
                cmdR.Parameters.Clear();
                // Aspect codes fill cmbAspectCode, followed by its placeholder.
                r = cmdR.ExecuteReader();
                while (r.Read())
                {
                    cmbAspectCode.Items.Add(r["code"].ToString());
                }
                r.Close();

                cmbAspectCode.Items.Add("-Select One-");
                cmbAspectCode.Text = "-Select One-";



                //Set Default Exam
                String nameId = System.Configuration.ConfigurationManager.AppSettings["dfNameId"];
                // Each default follows the same rule: look up the name for the id in the settings,
                // and apply it only when the lookup doesn't return "0". Otherwise the combo keeps
                // showing "-Select One-".
                s = DbModule.getSingleFieldT("examNames", "examCode", "nameId=" + nameId);
                if (!s.Equals("0"))
                {
                    cmbExamCode.Text = s;
                }

                //Set Default SemesterName
                String semNameId = System.Configuration.ConfigurationManager.AppSettings["dfSemNameId"];
                // The default semester is applied to all five semester combos at once.
                s = DbModule.getSingleFieldT("semesterNames", "semesterName", "semNameId=" + semNameId );
                if (!s.Equals("0"))
                {
                    cmbSemester.Text = s;
                    cmbSemester2.Text = s;
                    cmbSemester3.Text = s;
                    cmbSemester4.Text = s;
                    cmbSemester5.Text = s;
                }

                //Set Default Term
                String termId = System.Configuration.ConfigurationManager.AppSettings["dfTermId"];
                // The default term is applied to cmbTerm only.
                s = DbModule.getSingleFieldT("terms", "term", "termId="+ termId );
                if (!s.Equals("0"))
                {
                    cmbTerm.Text = s;
                }


                String monthFromId = System.Configuration.ConfigurationManager.AppSettings["dfMonthFromId"];
                // The From month default uses the dfMonthFromId setting against the months table.
                s = DbModule.getSingleFieldT("months", "fMonth", "monthId=" + monthFromId);
                if (!s.Equals("0"))
                {
                    cmbMonthFrom.Text = s;
                }


                String monthToId = System.Configuration.ConfigurationManager.AppSettings["dfMonthToId"];
                // The To month default is looked up separately through dfMonthToId, so From and To
                // can differ.
                s = DbModule.getSingleFieldT("months", "fMonth", "monthId=" + monthToId);
                if (!s.Equals("0"))
                {
                    cmbMonthTo.Text = s;
                }

                //if help Visible
                if (this.Tag.ToString().Contains("help"))
                {
                    // When the form's tag contains "help", all five working tab pages are removed
                    // and only the other pages stay. A null Tag makes ToString throw into the
                    // outer catch, which skips everything after this point.
                    tabControl1.TabPages.Remove(tabPage1);
                    tabControl1.TabPages.Remove(tabPage2);
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                    tabControl1.TabPages.Remove(tabPage5);
                }

                // In a label, "&&" shows as a single ampersand. A lone "&" would instead be taken
                // as a mnemonic marker and hidden.
                lblMainHelp.Text = "How to Conduct Formative && Summative Assessment and Prepare Progress Report";
                lblMainHelp1.Text = " 1. Exams under Formative Assessment";
                // The help strings use "\n" for line breaks, and leading spaces align the numbered
                // steps in each label.
                lblMainHelp2.Text = "   i. Examinations --> Exam Schedule --> Exam Vs Category.\n\n" +
                                    "   ii. Select Formative Assessment.\n\n" +
                                    "  iii. Ensure 4 Exam/Assessment Names Under it.\n" +
                                    "       [Important: Its Code Must be FA1, FA2, FA3, FA4]";

                lblMainHelp3.Text = " 2. Similarly Select Summative Assessment.";
                lblMainHelp4.Text = "    i. Ensure 2 Exam/Assessment Names Under it.\n" +
                                    "       [Important: Its Code Must be SA1, SA2]\n\n" +
                                    " [NOTE: To Change Exam/Assessment Code, Click Exam Name]";


                lblMainHelp5.Text = " 3. As an Example Take STD VIII as a Test Case.";
                lblMainHelp6.Text = "    i. Ensure Subjects are Added to this STD\n" +
                                    "       [See Academic --> Subjects in STD]\n\n" +
                                    "   ii. Add Mark of Each Subject in an Exam/Assessment.\n" +
                                    "       Examinations --> CBSE-CCE --> Subject Vs Marks\n" +
                                    "       Here Select STD, assessment, Term, Weight, Assessment\n"+
                                    "       Period etc. Type Maxmark of Each Subject and Click OK\n\n"+
                                    "  iii. Add Max [Mark] of Each Aspect in Subjects\n"+
                                    "       Examinations --> CBSE-CCE --> Aspect Vs Marks\n" +
                                    "       Follow the Help Given in the Page\n\n"+
                                    "       [Note:  Ensure Aspects are attached in Subjects.\n"+
                                    "       See Aspects in Subjects]";

                lblMainHelp7.Text = "  iv. Add Student Score/Mark of Each Aspect in Subjects\n" +
                                    "       Examinations --> CBSE-CCE --> Score [Aspectwise]\n" +
                                    "       Follow the Help Given in the Page";

                // This text is built from usrNo and lblSemester with the stars removed. Because
                // only "*" is stripped, each inserted value keeps the leading space that followed
                // the star.
                lblMainHelp8.Text = "                       OR\n\n" +
                                    "       Add Student Score/Mark in Each Subjects\n" +
                                    "       Examinations --> CBSE-CCE --> Score [Subjectwise]\n" +
                                    "       Follow the Help Given in the Page\n\n"+
                                    "    v. Add Extra Assessment Gradings\n" +
                                    "        Examinations --> Extra Assessment --> Grading Scale\n" +
                                    "        Type " + usrNo.Replace("*", "")+", then Click Search.\n"+
                                    "        Put Tick Mark Against Appropriate Entries, then Click [OK]\n\n"+

                                    "   vi. Print Progress Reprot\n"+
                                    "        Examinations --> Extra Report --> Progress Report\n"+
                                    "        Select " + lblSemester.Text.Replace("*","") +", "+ usrNo.Replace("*","") +", then Click Search\n"+
                                    "        Click Show Report";

                // This note is fixed text and does not depend on any value read above.
                lblMainHelp9.Text = " NOTE: To Change Exam/Assessment Category [only, the Selected Entry appears in other Pages], see Examinations -->Exam Schedule-->Exam Vs Category";

                // lblAspectHelp's tag is set to "Y" on every load that gets this far.
                lblAspectHelp.Tag = "Y";

                // When CBSESchool is false, tab pages 2 to 4 are removed, leaving pages 1 and 5
                // unless help mode already removed them.
                if (!this.CBSESchool)
                {
                    tabControl1.TabPages.Remove(tabPage2);
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                }

                //
                //Load background image
                //
                try
                {
                    // The background file is chosen by DbModule.rensalin and loaded from the
                    // Images folder under the startup path. If the file is missing or unreadable,
                    // the error is swallowed and the form keeps its designer background.
                    this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\"+ ((!DbModule.rensalin)?"veltenex2.jpg":"frntlogo3.jpg"));
                    // The six group boxes are given the same Image object that the form now uses.
                    gpbMain.BackgroundImage = this.BackgroundImage;
                    gpbMain1.BackgroundImage = this.BackgroundImage;
                    gpbMain2.BackgroundImage = this.BackgroundImage;
                    gpbMain3.BackgroundImage = this.BackgroundImage;
                    gpbMain4.BackgroundImage = this.BackgroundImage;
                    grpMain5.BackgroundImage = this.BackgroundImage;

                }
                catch (Exception) { };

                // Each help text strips the "* " prefix from the semester label, so a label
                // reading "* X" appears as "X" in the instructions.
                lblHelp.Text = "Select " + lblSemester.Text.Replace("* ","") + ", Assessment, Type Weight,From-To Etc.   Type in Max Mark of each Subject, then Click [OK]..";
                lblHelp2.Text = "Select " + lblSemester.Text.Replace("* ","") + ", Subject, Aspect [Read/Write/Speak].   Type S#, then Click [+]..";
                lblHelp3.Text = "i. Select " + lblSemester.Text.Replace("* ","") + "\nii. Click on Exam/\n   Assessment Name\niii. Click Subject\niv. Click Aspect\nv. Type Max Mark of each Aspect, then Click [OK]..";

                // Each label's tag now holds its full help text in place of the "0" set earlier.
                // These lines run only if nothing above threw.
                lblHelp.Tag = lblHelp.Text;
                lblHelp2.Tag = lblHelp2.Text;
                lblHelp3.Tag = lblHelp3.Text;
            }
            catch (Exception cc) { System.Windows.Forms.MessageBox.Show(cc.Message.ToString()); };
        }  
    }
}
