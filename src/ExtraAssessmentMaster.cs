/*
 * Maintains grading data for assessment particulars and records which grades apply to a student,
 * over one SQL Server connection held by DbModule. The first tab drives a cascade of three combo
 * boxes down to a grid of grade rows for the chosen particular. A grid click copies a row into the
 * text boxes and its id into clickedId, which OK, Edit and Remove then use. The second tab shows
 * every grade as a checkable leaf of a four-level tree built once on Load, with each leaf's Tag
 * holding its id; searching a user number ticks the leaves already stored for that student, and OK
 * or Edit writes one master row plus one row per ticked leaf inside a transaction. Load must run
 * before any handler, since it creates the three commands they all reuse.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace School
{
    /// <summary>
    /// How Load behaves depends on the Tag the opener sets: null runs delete_tempMasters for the
    /// logged-in user, "menu" enables Edit and Remove, and any other value is read as a semicolon
    /// list that preselects the combo boxes and the grade text.
    /// </summary>
    public class ExtraAssessmentMaster : Form
    {
        /// <summary>
        /// Column indexes into the table bound to g1, in the order the particulars query returns
        /// them: sL holds a serial number the code writes, pg the row id read into clickedId, gr
        /// the grade, ic the indicator, and cp a column kept hidden. If the query's column order
        /// changes, these must change with it.
        /// </summary>
        const int sL = 0;
        const int pg = 1;
        const int gr = 2;
        const int ic = 3;
        const int cp = 4;

        /// <summary>
        /// All three commands share DbModule.con and are reused by every handler, so each use
        /// clears Parameters before adding its own. cmdR runs reading procedures, cmdW runs writing
        /// procedures and the transaction on the second tab, and cmdT stays a plain text command
        /// for the DELETE in btnRemove_Click.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdW;
        SqlCommand cmdT;

        /// <summary>
        /// tableName and keyField build the DELETE in btnRemove_Click; keyField is also the column
        /// counted in each dependent table before that delete.
        /// </summary>
        string tableName = "particularsGrade";
        string keyField = "pgId";
        string mainField1 = "";

        /// <summary>
        /// Semicolon-separated list of tables that must hold no row with keyField equal to
        /// clickedId before a delete goes ahead; the value "NA" skips that check.
        /// </summary>
        string foreignTable = "eaMarkSub";
        string mainField3 = "";

        string hdfForeignKeyField = "";
        string hdfForeignKeyMainField = "";
        string hdfForeignKeyTable = "";
        
        /// <summary>
        /// Id of the grid row last clicked. It is 0 until a row is clicked and again after a
        /// successful delete, and btnAdd_Click sends whatever it holds.
        /// </summary>
        int clickedRow;
        int clickedId;
        /// <summary>
        /// Count of sub rows written by the last save on the second tab, shown in its closing
        /// message.
        /// </summary>
        int noOfEntries = 0;
        int fieldSize1;
        int editMin = 0;
        int deleteMin = 0;

        public ExtraAssessmentMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Everything from the first query to the date setup shares one try block, so a failure at
        /// any step skips the rest of that block, the tree included; the grid styling and
        /// background below still run.
        /// </summary>
        private void Miscellaneous_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            // cmdT keeps the default text command type because it runs a built SQL statement
            // rather than a procedure.
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            SqlDataReader r = null;

            txtIndicator.CharacterCasing = CharacterCasing.Upper;

            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                // Reads the stored value for the "UsrNo" entry and shows it as the caption beside
                // the user number box. If the query returns no row, ToString throws and the rest
                // of the block is skipped.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Add("@pFentry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "UsrNo";
                lblUsrNo.Text = cmdR.ExecuteScalar().ToString();

                cmdR.CommandText = "select_captionMainPart_all";
                cmdR.Parameters.Clear();
                r = cmdR.ExecuteReader();
                while (r.Read())
                {
                    cmbMainPart.Items.Add(r["caption"].ToString());
                }
                r.Close();
                // Setting SelectedIndex raises SelectedIndexChanged, which loads the sub parts,
                // whose own selection loads the particulars, whose selection fills the grid, so
                // this one line runs the whole cascade before Load goes on. The reader is closed
                // first because the cascade opens new readers on the same command and connection.
                if (cmbMainPart.Items.Count > 0)
                {
                    cmbMainPart.SelectedIndex = 0;
                }

                // The query returns flat rows carrying main, sub, part and grade captions, and the
                // loop turns them into a tree by starting a node whenever a caption differs from
                // the row before. Rows must arrive grouped by main, sub and part; a caption that
                // comes back after a different one makes a second node. Example: rows
                // (M1,S1,P1,A), (M1,S1,P1,B), (M1,S2,P2,B) give one main node, sub nodes S1 and
                // S2, grades A and B under P1 and grade B under P2.
                cmdR.CommandText = "fill_extraAssessment_tree";
                cmdR.Parameters.Clear();
                r = cmdR.ExecuteReader();
                // mainIndex, subIndex, partIndex and gradeIndex are the indexes of the current node
                // at each level. Each starts at -1 and is bumped before use, so the first node at a
                // level gets index 0.
                int mainIndex = -1;
                int subIndex = -1;
                int partIndex = -1;
                int gradeIndex = -1;
                string preMain = "";
                string main = "";
                string preSub = "";
                string sub = "";
                string prePart = "";
                string part = "";
                string preGrade = "";
                string grade = "";
                // The root has a fixed caption and comes from no query row, so tv.Nodes holds only
                // this node and the nested loops in the other handlers reach grades at the fourth
                // level below it.
                TreeNode rootNode = new TreeNode();
                rootNode.Text = "CCE-CBSE";
                rootNode.Expand();
                rootNode.ForeColor = Color.Red;
                while (r.Read())
                {
                    main = r["mcaption"].ToString();
                    // An empty caption starts no node and, once copied into preMain below, makes
                    // the next non-empty caption start a new node even if it matches the one
                    // before the empty row.
                    if (preMain != main && !main.Equals(""))
                    {
                        mainIndex++;
                        // Resetting preSub makes the first sub caption under a new main start a
                        // node even when it equals the last sub caption of the previous main; the
                        // resets at the lower levels work the same way.
                        subIndex = -1;
                        preSub = "";
                        TreeNode mainNode = new TreeNode(main);
                        rootNode.Nodes.Add(mainNode);
                        mainNode.Expand();
                        mainNode.ForeColor = Color.Green;
                    }

                    sub = r["scaption"].ToString();
                    if (preSub != sub && !sub.Equals(""))
                    {
                        subIndex++;
                        partIndex = -1;
                        prePart = "";
                        TreeNode subNode = new TreeNode(sub);
                        // Indexing by mainIndex assumes a main node already exists. A first row
                        // with an empty main caption would index -1 and throw, which the catch
                        // below swallows.
                        rootNode.Nodes[mainIndex].Nodes.Add(subNode);
                        subNode.Expand();
                        subNode.ForeColor = Color.DeepPink;
                    }

                    part = r["pcaption"].ToString();
                    if (prePart != part && !part.Equals(""))
                    {
                        partIndex++;
                        gradeIndex = -1;
                        preGrade = "";
                        TreeNode partNode = new TreeNode(part);
                        rootNode.Nodes[mainIndex].Nodes[subIndex].Nodes.Add(partNode);
                        partNode.Expand();
                        partNode.ForeColor = Color.DarkViolet;
                    }

                    grade = r["gcaption"].ToString();
                    // In the example above, the third row's grade B equals the row before, but the
                    // new part P2 cleared preGrade, so B is still added under P2.
                    if (preGrade != grade && !grade.Equals(""))
                    {
                        gradeIndex++;
                        TreeNode gradeNode = new TreeNode(grade);
                        gradeNode.Checked = false;
                        rootNode.Nodes[mainIndex].Nodes[subIndex].Nodes[partIndex].Nodes.Add(gradeNode);
                        // Each grade leaf keeps its pgId as a string in Tag; the search compares
                        // against it and the save sends it, so every fourth-level node carries a
                        // Tag.
                        gradeNode.Tag = r["pgId"].ToString();
                        gradeNode.ForeColor = Color.OrangeRed;
                    }
                    preGrade = grade;
                    prePart = part;
                    preSub = sub;
                    preMain = main;
                }
                r.Close();
                // The root is attached only after all rows are read, so a failure partway through
                // the loop leaves the tree empty.
                tv.Nodes.Add(rootNode);
                
                if (this.Tag != null)
                {
                    if (this.Tag.ToString() == "menu")
                    {
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                    }
                }
                else
                {
                    cmdW.CommandText = "delete_tempMasters";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.ExecuteNonQuery();
                }

                if (this.Tag != null && !this.Tag.ToString().Equals("menu"))
                {
                    // The Tag is read as main part;particulars;sub part;grade, so index 1 is the
                    // particulars and index 2 the sub part. The sub part is set before the
                    // particulars because each Text change selects the matching item and reloads
                    // the combo below it. A field holding "-Select One-" leaves that combo as the
                    // cascade set it. A Tag with fewer than four fields throws, and the rest of
                    // the block is skipped.
                    string[] tagFields = this.Tag.ToString().Split(';');
                    cmbMainPart.Text = tagFields[0];
                    txtGrade.Text = tagFields[3];
                    if (!tagFields[2].Equals("-Select One-"))
                    {
                        cmbSubPart.Text = tagFields[2];
                    }
                    if (!tagFields[1].Equals("-Select One-"))
                    {
                        cmbParticulars.Text = tagFields[1];
                    }
                }

                dtpDate.Format = DateTimePickerFormat.Custom;
                dtpDate.CustomFormat = "dd-MM-yyyy";
                // The picker shows dd-MM-yyyy and starts at CModule.systemDate, parsed from its
                // long date string.
                dtpDate.Text = CModule.systemDate.ToLongDateString();
            }
            catch (Exception ex)
            {
            }

            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
            // Cells cannot be typed into; rows change only through the text boxes and the buttons.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Only the columns that exist at this point, those the cascade above bound, get
            // programmatic sorting, so clicking their headers does not reorder rows.
            foreach (DataGridViewColumn col in g1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;

            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // These run after the cascade, which disables Edit and Remove, so all three buttons
            // end Load enabled whatever the Tag.
            btnAdd.Enabled = true;
            btnEdit.Enabled = true;
            btnRemove.Enabled = true;

            try
            {
                // The background image is chosen by DbModule.rensalin. A missing file is ignored
                // and leaves the default background.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                tabPage1.BackgroundImage= this.BackgroundImage;
                tabPage2.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception ex)
            {
            }
        }

        void showItems()
        {
        }

        /// <summary>
        /// Wired to the main part combo. Enter moves focus to the indicator box, and every key
        /// except backspace is marked handled, so typed characters, Enter included, never reach the
        /// combo.
        /// </summary>
        private void cmbTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtIndicator.Focus();
            }
            if (e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void txtMainField_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnAdd.Focus();
            }
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for all three combos; the sender decides which level
        /// reloads. Loading a level selects its first item, which re-enters this method with the
        /// next combo as sender, so one change refreshes everything below it down to the grid. A
        /// level whose list comes back empty selects nothing, so the combos and grid below keep
        /// their previous contents. btnAdd_Click calls it with cmbParticulars as sender to reload
        /// the grid.
        /// </summary>
        private void cmbMainPart_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader r = null;
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();

            // Edit and Remove are turned off on every call, whatever the sender, and only
            // g1_CellClick turns them back on.
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
            // The placeholder text skips all loading, and the buttons stay disabled.
            if (!cmbMainPart.Text.Equals("-Select One-"))
            {
                try
                {
                    if (sender == cmbMainPart)
                    {
                        cmbSubPart.Items.Clear();
                        cmdR.CommandText = "select_captionSubPart_on_captionMainPart";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCaption", SqlDbType.VarChar).Value = cmbMainPart.Text;
                        r = cmdR.ExecuteReader();
                        while (r.Read())
                        {
                            cmbSubPart.Items.Add(r["caption"].ToString());
                        }
                        r.Close();
                        if (cmbSubPart.Items.Count > 0)
                        {
                            cmbSubPart.SelectedIndex = 0;
                        }
                    }

                    if (sender == cmbSubPart)
                    {
                        cmbParticulars.Items.Clear();
                        cmdR.CommandText = "select_captionParticulars_on_captionSubPart";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCaption", SqlDbType.VarChar).Value = cmbSubPart.Text;
                        r = cmdR.ExecuteReader();
                        while (r.Read())
                        {
                            cmbParticulars.Items.Add(r["caption"].ToString());
                        }
                        r.Close();
                        if (cmbParticulars.Items.Count > 0)
                        {
                            cmbParticulars.SelectedIndex = 0;
                        }
                    }

                    if (sender == cmbParticulars)
                    {
                        cmdR.CommandText = "select_particularsGrade_on_captionParticulars";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCaption", SqlDbType.VarChar).Value = cmbParticulars.Text;
                        // Each call fills a new DataSet and rebinds the grid to its first table,
                        // replacing the rows shown before.
                        adapter.SelectCommand = cmdR;
                        adapter.Fill(ds);
                        g1.DataSource = ds.Tables[0];
                        // RowCount - 1 leaves out the empty new-row line at the end of the grid.
                        // With three data rows RowCount is 4, so rows 0 to 2 get serial numbers
                        // "1" to "3", written into column sL of the bound table.
                        for (int i = 0; i < g1.RowCount - 1; i++)
                        {
                            g1.Rows[i].Cells[sL].Value = (i + 1).ToString();
                        }
                        // These index columns by position, so the query must return at least five
                        // columns; with fewer, the index throws and the catch below skips the
                        // rest.
                        g1.Columns[pg].Visible = false;
                        g1.Columns[sL].Width = 50;
                        g1.Columns[gr].Width = 70;
                        g1.Columns[ic].Width = 350;
                        g1.Columns[cp].Visible = false;
                        g1.Columns[sL].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g1.Columns[gr].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
                catch (Exception ex)
                {
                }
            }

        }

        /// <summary>
        /// Looks up the cpId for the selected particular, then sends clickedId, the upper-cased
        /// grade, the indicator and that cpId to one procedure. With no row clicked, clickedId is
        /// 0; after a click, it is that row's id. The grid is then reloaded so its serial numbers
        /// and ids match the stored rows.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string cpId = "0";
            try
            {
                cmdR.CommandText = "get_cpId_on_captionParticulars";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCaption", SqlDbType.VarChar).Value = cmbParticulars.Text;
                // A particular with no matching cpId returns null. ToString then throws, nothing
                // is saved, and the catch shows the error.
                cpId = cmdR.ExecuteScalar().ToString();

                cmdW.CommandText = "add_edit_particularsGrade";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pPgId", SqlDbType.SmallInt).Value = clickedId;
                cmdW.Parameters.Add("@pGrade", SqlDbType.VarChar).Value = txtGrade.Text.ToUpper();
                cmdW.Parameters.Add("@pIndicator", SqlDbType.VarChar).Value = txtIndicator.Text;
                cmdW.Parameters.Add("@pCpId", SqlDbType.SmallInt).Value = cpId;
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                // Passing cmbParticulars as sender runs only the grid-reload branch of the combo
                // handler.
                cmbMainPart_SelectedIndexChanged(cmbParticulars, e);
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
        }

        /// <summary>
        /// Edit and OK send the same fields; what differs is only whether clickedId was set by a
        /// grid click, which also disables OK.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            btnAdd_Click(sender, e);
        }

        /// <summary>
        /// Restores the parent form's status text, its colour and the parent caption before
        /// closing. If this form has no MainForm parent, the access throws and is ignored; Close
        /// sits in its own try, so it still runs.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
                ((MainForm)this.ParentForm).Text = DbModule.mainCaption;
            }
            catch (Exception ex) { }
            try
            {
                Close();
            }
            catch (Exception ex) { }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // A single table name goes into slot 0 of a fifteen-slot array, and the loop below
            // stops at the first null slot, so only that table is checked. With a semicolon list,
            // Split replaces the array with one slot per segment.
            string[] foreignTables = new string[15];
            if (foreignTable.Contains(';'))
            {
                foreignTables = foreignTable.Split(';');
            }
            else
            {
                foreignTables[0] = foreignTable;
            }
            
            // Nothing happens unless a main part is shown and the indicator box holds text; the
            // delete itself uses clickedId, not the box contents.
            if(cmbMainPart.Text.Equals("") || txtIndicator.Text.Equals(""))
            {
                return;
            }
            // Both Yes/No prompts must be answered Yes before any check or delete runs.
            if (MessageBox.Show("Delete Master Details?", cmbMainPart.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", cmbMainPart.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int rowCount = 0;

                    try
                    {
                        // Any table with a matching row stops the delete with a message. With
                        // foreignTable "eaMarkSub", keyField "pgId" and clickedId 5, the one check
                        // counts eaMarkSub rows where pgId=5.
                        if (foreignTable != "NA")
                        {
                            for (int i = 0; i < foreignTables.Length; i++)
                            {
                                if (foreignTables[i] == null)
                                {
                                    break;
                                }

                                // The count is parsed as an int. An error here is shown and
                                // nothing is deleted.
                                rowCount = int.Parse(DbModule.getSingleFieldT(foreignTables[i],
                                    "COUNT(*)",
                                    keyField + "=" + clickedId)
                                    );

                                if (rowCount > 0)
                                {
                                    MessageBox.Show("One or more entries exist, Cannot be removed",
                                        cmbMainPart.Text, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, cmbMainPart.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    try
                    {
                        // With the same values the statement reads DELETE FROM particularsGrade
                        // WHERE pgId=5.
                        cmdT.CommandText = "DELETE FROM "
                            + tableName
                            + " WHERE "
                            + keyField
                            + "="
                            + clickedId
                            ;
                        cmdT.ExecuteNonQuery();
                        MessageBox.Show("OK..");
                        // Clearing the indicator makes a second Remove return at the guard above,
                        // and resetting clickedId means a later OK sends 0.
                        txtIndicator.Text = "";
                        clickedId = 0;
                        cmbMainPart_SelectedIndexChanged(sender, e);
                    }
                    catch (Exception msg)
                    {
                    }
                    showItems();
                }
            }
        }

        /// <summary>
        /// Copies the clicked row's grade, indicator and id into the editing fields, then leaves
        /// only Edit and Remove enabled. The range check skips header clicks, which have row index
        /// -1, and the empty new-row line at the end.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    txtGrade.Text = g1.CurrentRow.Cells[gr].Value.ToString();
                    txtIndicator.Text = g1.CurrentRow.Cells[ic].Value.ToString();
                    clickedRow = e.RowIndex;
                    // The hidden pg column must hold an integer. If parsing fails, the catch
                    // leaves clickedId and the buttons as they were, while the text boxes already
                    // show the new row.
                    clickedId = int.Parse(g1.CurrentRow.Cells[pg].Value.ToString());
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
        }
        
        private void btnComplaint_Click(object sender, EventArgs e)
        {
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string helpText = "I. How to Add an Entry\n\n"
                   + "(i)  Select the Entry under Step (1)\n"
                   + "(ii)  Type in under step (2) \n"
                   + "(iii)  Finally Click OK\n\n"
                   + "II. How to Edit\n\n"
                   + "(i)   Select  the Entry under Step (1)\n"
                   + "(ii)  Select Entry to Change \n"
                   + " (iii)  Make Changes\n"
                   + "(iv)  Finally Click Edit\n\n"
                   + "III. How to Remove\n\n"
                   + "(i)  Select the Entry under Step (1)\n"
                   + "(ii)  Select Entry to Remove \n"
                   + " (iii)  Finally Click Remove";
            MessageBox.Show(helpText, this.Text + "-Help?");
        }

        /// <summary>
        /// Clears every tick, looks the student up by the trimmed user number and shows the
        /// details, then ticks the leaves already stored for that student. A user number with no
        /// match leaves the details empty and the tree unticked. When a stored master row is found,
        /// OK is disabled and Edit and Remove are enabled on the second tab.
        /// </summary>
        private void btnUsrNoSearch_Click(object sender, EventArgs e)
        {
            SqlDataReader r = null;
            string pgId = "0";
            string details = "";
            string smId = "0";
            string studId = "0";
            string mmId = "0";

            try
            {
                if (!txtUsrNo.Text.Trim().Equals(""))
                {
                    // The four nested loops walk root, main, sub and part nodes to reach each
                    // grade leaf at the fourth level; the search and the save use the same walk.
                    foreach (TreeNode rootNode in tv.Nodes)
                    {
                        foreach (TreeNode mainNode in rootNode.Nodes)
                        {
                            foreach (TreeNode subNode in mainNode.Nodes)
                            {
                                foreach (TreeNode partNode in subNode.Nodes)
                                {
                                    foreach (TreeNode gradeNode in partNode.Nodes)
                                    {
                                        gradeNode.Checked = false;
                                    }
                                }
                            }
                        }
                    }

                    lblStudDetails.Text = "";
                    cmdR.CommandText = "select_admissionmasterDetails_in_usrNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                    r = cmdR.ExecuteReader();
                    if (r.Read())
                    {
                        smId = r["smId"].ToString();
                        r["divisionId"].ToString();
                        studId = r["studId"].ToString();
                        // Details are built as student, then "S/o " or "D/o " by gender, then
                        // father: for student X, gender M and father Y the text reads X, a line
                        // break, "S/o Y", a line break, "Gender: M". Class is added only when amId
                        // is not null, and division, class number and batch only when division is
                        // also not null.
                        details = r["gender"].ToString().Equals("M") ? "\nS/o " : "\nD/o ";
                        details = r["student"].ToString() + details;
                        details += r["father"].ToString();
                        details = details + "\nGender: " + r["gender"].ToString();
                        if (r["amId"] != DBNull.Value)
                        {
                            details = details + "\nClass : " + r["semesterName"].ToString();
                            if (r["division"] != DBNull.Value) 
                            {
                                details = details + ", Divn: " + r["division"].ToString();
                                details = details + ", C#: " + r["classNo"].ToString();
                                details = details + "\nBatch : " + r["batchName"].ToString();
                            }
                        }
                    }
                    r.Close();
                    lblStudDetails.Text = details;

                    //Select Previous Entries
                    if (!studId.Equals("0"))
                    {
                        cmdR.CommandText = "get_eaMarkMaster_details_on_studId_smId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pStudId", SqlDbType.Int).Value = studId;
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        r = cmdR.ExecuteReader();
                        if (r.Read())
                        {
                            mmId = r["mmId"].ToString();
                            // The stored result date replaces the date in the picker.
                            dtpDate.Text = r["resultDate"].ToString();
                        }
                        r.Close();

                        if (!mmId.Equals("0"))
                        {
                            // Each stored sub row names one pgId, and the leaf whose Tag equals it
                            // is ticked. The break ends only the scan of the current part's
                            // grades; the other parts are still searched.
                            cmdR.CommandText = "get_eaMarkSub_mmId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pMmId", SqlDbType.SmallInt).Value = mmId;
                            r = cmdR.ExecuteReader();
                            while (r.Read())
                            {
                                pgId = r["pgId"].ToString();
                                foreach (TreeNode rootNode in tv.Nodes)
                                {
                                    foreach (TreeNode mainNode in rootNode.Nodes)
                                    {
                                        foreach (TreeNode subNode in mainNode.Nodes)
                                        {
                                            foreach (TreeNode partNode in subNode.Nodes)
                                            {
                                                foreach (TreeNode gradeNode in partNode.Nodes)
                                                {
                                                    if (gradeNode.Tag.ToString().Equals(pgId))
                                                    {
                                                        gradeNode.Checked = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            r.Close();

                            btnAdd2.Enabled = false;
                            btnEdit2.Enabled = true;
                            btnRemove2.Enabled = true;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Shared by OK and Edit on the second tab. Both look the student up again from the user
        /// number box, but only Edit fetches the existing master id, so OK sends mmId "0". A failed
        /// lookup is ignored and leaves studId "0", which stops the save below with a message.
        /// </summary>
        private void btnAdd2_Click(object sender, EventArgs e)
        {
            SqlDataReader r = null;
            string mmId = "0";
            string studId = "0";
            string smId = "0";
            string currentId = CModule.dateTimeId();

            // A result of "0" from dateTimeId is treated as a bad system clock, and nothing is
            // written.
            if (currentId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                cmdR.CommandText = "select_admissionmasterDetails_in_usrNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                r = cmdR.ExecuteReader();
                if (r.Read())
                {
                    smId = r["smId"].ToString();
                    r["divisionId"].ToString();
                    studId = r["studId"].ToString();
                }
                r.Close();

                // All reads finish before the transaction starts, since cmdR is never given the
                // transaction and SqlClient refuses to run a command without it while one is open
                // on the connection.
                if (sender == btnEdit2 && !studId.Equals("0"))
                {
                    cmdR.CommandText = "get_eaMarkMaster_details_on_studId_smId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pStudId", SqlDbType.Int).Value = studId;
                    cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                    r = cmdR.ExecuteReader();
                    if (r.Read())
                    {
                        mmId = r["mmId"].ToString();
                    }
                    r.Close();
                }
            }
            catch (Exception ex)
            {
            }

            if (studId == "0")
            {
                MessageBox.Show("Not a valid Student..", "Incorrect Entry!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The master row and all sub rows share this transaction. The master write returns the
            // mmId the sub rows use, and any failure rolls back both, so no master row is left
            // without its sub rows.
            SqlTransaction trn = DbModule.con.BeginTransaction();
            cmdW.Transaction = trn;

            try
            {
                cmdW.CommandText = "add_edit_eaMarkMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pMmId", SqlDbType.SmallInt).Value = mmId;
                cmdW.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = studId;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = currentId;
                // ToLongDateString drops the time of day, so only the picked date is sent.
                cmdW.Parameters.Add("@pResultDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pClosed", SqlDbType.VarChar).Value = chkClosed.Checked ? "Y" : "N";
                mmId = cmdW.ExecuteScalar().ToString();
                cmdW.CommandText = "add_eaMarkSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pMmId", SqlDbType.SmallInt).Value = mmId;
                // @pPgId is added once without a value and set for each ticked leaf, so every
                // ExecuteNonQuery reuses the same parameter list.
                cmdW.Parameters.Add("@pPgId", SqlDbType.SmallInt);

                // Example: three ticked leaves give three add_eaMarkSub calls and the message "OK,
                // 3  Entries Recorded..". With none ticked, only the master row is written and the
                // count is 0.
                noOfEntries = 0;
                foreach (TreeNode rootNode in tv.Nodes)
                {
                    foreach (TreeNode mainNode in rootNode.Nodes)
                    {
                        foreach (TreeNode subNode in mainNode.Nodes)
                        {
                            foreach (TreeNode partNode in subNode.Nodes)
                            {
                                foreach (TreeNode gradeNode in partNode.Nodes)
                                {
                                    if (gradeNode.Checked == true)
                                    {
                                        cmdW.Parameters[1].Value = gradeNode.Tag.ToString();
                                        cmdW.ExecuteNonQuery();
                                        noOfEntries++;
                                    }
                                }
                            }
                        }
                    }
                }
                trn.Commit();
                MessageBox.Show("OK, " + noOfEntries.ToString() + "  Entries Recorded..");
            }
            catch (Exception ex)
            {
                trn.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Closes without resetting the parent form's status text and caption, unlike
        /// btnExit_Click.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;
        private DataGridView g1;
        private GroupBox groupBox1;
        private Label lblCaption1;
        private Label label1;
        private TextBox txtIndicator;
        private ComboBox cmbMainPart;
        private GroupBox groupBox2;
        private Button btnExit;
        private Button btnRemove;
        private Button btnEdit;
        private Button btnAdd;
        private Label lblCategory;
        private ComboBox cmbParticulars;
        private ComboBox cmbSubPart;
        private Label lblDoctor;
        private Label label2;
        private TextBox txtGrade;
        private Label lblHelp;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button btnHelp;
        private TreeView tv;
        private GroupBox groupBox3;
        private Button btnUsrNoSearch;
        private TextBox txtUsrNo;
        private Label lblUsrNo;
        private GroupBox groupBox4;
        private Label lblStudDetails;
        private GroupBox groupBox5;
        private Button btnRemove2;
        private Button btnEdit2;
        private Button btnAdd2;
        private Button btnClose;
        private DateTimePicker dtpDate;
        private Label label3;
        private CheckBox chkClosed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs and wires the events. The three combo boxes share one
        /// SelectedIndexChanged handler, OK and Edit on the second tab share btnAdd2_Click, and tv
        /// shows checkboxes, which the search sets and the save reads. Edit and Remove on both tabs
        /// start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.g1 = new DataGridView();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.lblDoctor = new Label();
            this.txtGrade = new TextBox();
            this.cmbSubPart = new ComboBox();
            this.lblCategory = new Label();
            this.cmbParticulars = new ComboBox();
            this.label1 = new Label();
            this.cmbMainPart = new ComboBox();
            this.lblCaption1 = new Label();
            this.txtIndicator = new TextBox();
            this.groupBox2 = new GroupBox();
            this.btnHelp = new Button();
            this.btnExit = new Button();
            this.btnRemove = new Button();
            this.btnEdit = new Button();
            this.btnAdd = new Button();
            this.lblHelp = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.groupBox5 = new GroupBox();
            this.btnClose = new Button();
            this.btnAdd2 = new Button();
            this.btnRemove2 = new Button();
            this.btnEdit2 = new Button();
            this.groupBox3 = new GroupBox();
            this.label3 = new Label();
            this.chkClosed = new CheckBox();
            this.dtpDate = new DateTimePicker();
            this.groupBox4 = new GroupBox();
            this.lblStudDetails = new Label();
            this.btnUsrNoSearch = new Button();
            this.txtUsrNo = new TextBox();
            this.lblUsrNo = new Label();
            this.tv = new TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new Point(102, 246);
            this.g1.Name = "g1";
            this.g1.Size = new Size(519, 164);
            this.g1.TabIndex = 20;
            this.g1.CellClick += new DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblDoctor);
            this.groupBox1.Controls.Add(this.txtGrade);
            this.groupBox1.Controls.Add(this.cmbSubPart);
            this.groupBox1.Controls.Add(this.lblCategory);
            this.groupBox1.Controls.Add(this.cmbParticulars);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbMainPart);
            this.groupBox1.Controls.Add(this.lblCaption1);
            this.groupBox1.Controls.Add(this.txtIndicator);
            this.groupBox1.Location = new Point(102, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(519, 214);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(27, 162);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 15);
            this.label2.TabIndex = 32;
            this.label2.Text = "Grade";
            // 
            // lblDoctor
            // 
            this.lblDoctor.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDoctor.Location = new Point(13, 119);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Size = new Size(230, 19);
            this.lblDoctor.TabIndex = 30;
            this.lblDoctor.Text = "Skill/Activities";
            this.lblDoctor.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtGrade
            // 
            this.txtGrade.CharacterCasing = CharacterCasing.Upper;
            this.txtGrade.Location = new Point(9, 179);
            this.txtGrade.Name = "txtGrade";
            this.txtGrade.Size = new Size(79, 22);
            this.txtGrade.TabIndex = 31;
            this.txtGrade.Text = "A";
            this.txtGrade.TextAlign = HorizontalAlignment.Center;
            // 
            // cmbSubPart
            // 
            this.cmbSubPart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSubPart.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbSubPart.FormattingEnabled = true;
            this.cmbSubPart.Location = new Point(248, 70);
            this.cmbSubPart.Name = "cmbSubPart";
            this.cmbSubPart.Size = new Size(262, 24);
            this.cmbSubPart.TabIndex = 29;
            this.cmbSubPart.SelectedIndexChanged += new EventHandler(this.cmbMainPart_SelectedIndexChanged);
            // 
            // lblCategory
            // 
            this.lblCategory.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new Point(13, 74);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new Size(230, 17);
            this.lblCategory.TabIndex = 28;
            this.lblCategory.Text = "Sub Part Name";
            this.lblCategory.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbParticulars
            // 
            this.cmbParticulars.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParticulars.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbParticulars.FormattingEnabled = true;
            this.cmbParticulars.Location = new Point(248, 117);
            this.cmbParticulars.Name = "cmbParticulars";
            this.cmbParticulars.Size = new Size(262, 24);
            this.cmbParticulars.TabIndex = 27;
            this.cmbParticulars.SelectedIndexChanged += new EventHandler(this.cmbMainPart_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(14, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(230, 18);
            this.label1.TabIndex = 25;
            this.label1.Text = "Part Name";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbMainPart
            // 
            this.cmbMainPart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMainPart.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbMainPart.FormattingEnabled = true;
            this.cmbMainPart.Location = new Point(248, 22);
            this.cmbMainPart.Name = "cmbMainPart";
            this.cmbMainPart.Size = new Size(262, 24);
            this.cmbMainPart.TabIndex = 23;
            this.cmbMainPart.SelectedIndexChanged += new EventHandler(this.cmbMainPart_SelectedIndexChanged);
            this.cmbMainPart.KeyPress += new KeyPressEventHandler(this.cmbTable_KeyPress);
            // 
            // lblCaption1
            // 
            this.lblCaption1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption1.Location = new Point(200, 162);
            this.lblCaption1.Name = "lblCaption1";
            this.lblCaption1.Size = new Size(200, 15);
            this.lblCaption1.TabIndex = 26;
            this.lblCaption1.Text = "Descriptive Indicator[s]";
            this.lblCaption1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtIndicator
            // 
            this.txtIndicator.Location = new Point(91, 180);
            this.txtIndicator.Name = "txtIndicator";
            this.txtIndicator.Size = new Size(419, 22);
            this.txtIndicator.TabIndex = 24;
            this.txtIndicator.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnHelp);
            this.groupBox2.Controls.Add(this.btnExit);
            this.groupBox2.Controls.Add(this.btnRemove);
            this.groupBox2.Controls.Add(this.btnEdit);
            this.groupBox2.Controls.Add(this.btnAdd);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new Point(102, 419);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(519, 56);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new Point(407, 16);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(62, 32);
            this.btnHelp.TabIndex = 33;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(470, 15);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(33, 32);
            this.btnExit.TabIndex = 32;
            this.btnExit.Text = "X";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new Point(214, 15);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(84, 32);
            this.btnRemove.TabIndex = 30;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new Point(115, 15);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(84, 32);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(16, 15);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(84, 32);
            this.btnAdd.TabIndex = 28;
            this.btnAdd.Text = "&OK";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.ForeColor = Color.Blue;
            this.lblHelp.Location = new Point(99, 491);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new Size(45, 16);
            this.lblHelp.TabIndex = 30;
            this.lblHelp.Text = "Help:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(890, 536);
            this.tabControl1.TabIndex = 31;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.Transparent;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.lblHelp);
            this.tabPage1.Controls.Add(this.g1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(882, 507);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Extra Assessment Master";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.FromArgb(196, 222, 232);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.tv);
            this.tabPage2.Location = new Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(882, 507);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Grading Scale";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = Color.Transparent;
            this.groupBox5.Controls.Add(this.btnClose);
            this.groupBox5.Controls.Add(this.btnAdd2);
            this.groupBox5.Controls.Add(this.btnRemove2);
            this.groupBox5.Controls.Add(this.btnEdit2);
            this.groupBox5.Location = new Point(480, 400);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(369, 77);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.ForeColor = Color.DeepPink;
            this.btnClose.Location = new Point(281, 21);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Exit";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnAdd2
            // 
            this.btnAdd2.ForeColor = Color.OrangeRed;
            this.btnAdd2.Location = new Point(10, 21);
            this.btnAdd2.Name = "btnAdd2";
            this.btnAdd2.Size = new Size(75, 30);
            this.btnAdd2.TabIndex = 0;
            this.btnAdd2.Text = "&OK";
            this.btnAdd2.UseVisualStyleBackColor = true;
            this.btnAdd2.Click += new EventHandler(this.btnAdd2_Click);
            // 
            // btnRemove2
            // 
            this.btnRemove2.Enabled = false;
            this.btnRemove2.ForeColor = Color.FromArgb(0, 0, 192);
            this.btnRemove2.Location = new Point(172, 21);
            this.btnRemove2.Name = "btnRemove2";
            this.btnRemove2.Size = new Size(75, 30);
            this.btnRemove2.TabIndex = 2;
            this.btnRemove2.Text = "&Remove";
            this.btnRemove2.UseVisualStyleBackColor = true;
            // 
            // btnEdit2
            // 
            this.btnEdit2.Enabled = false;
            this.btnEdit2.ForeColor = Color.DarkViolet;
            this.btnEdit2.Location = new Point(91, 21);
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Size = new Size(75, 30);
            this.btnEdit2.TabIndex = 1;
            this.btnEdit2.Text = "&Edit";
            this.btnEdit2.UseVisualStyleBackColor = true;
            this.btnEdit2.Click += new EventHandler(this.btnAdd2_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.chkClosed);
            this.groupBox3.Controls.Add(this.dtpDate);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.btnUsrNoSearch);
            this.groupBox3.Controls.Add(this.txtUsrNo);
            this.groupBox3.Controls.Add(this.lblUsrNo);
            this.groupBox3.Location = new Point(469, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(375, 339);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.OrangeRed;
            this.label3.Location = new Point(8, 83);
            this.label3.Name = "label3";
            this.label3.Size = new Size(66, 19);
            this.label3.TabIndex = 76;
            this.label3.Text = "Date";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chkClosed
            // 
            this.chkClosed.AutoSize = true;
            this.chkClosed.Location = new Point(291, 85);
            this.chkClosed.Name = "chkClosed";
            this.chkClosed.Size = new Size(76, 20);
            this.chkClosed.TabIndex = 75;
            this.chkClosed.Text = "Closed";
            this.chkClosed.UseVisualStyleBackColor = true;
            // 
            // dtpDate
            // 
            this.dtpDate.CalendarForeColor = Color.BlueViolet;
            this.dtpDate.CalendarTitleForeColor = Color.Yellow;
            this.dtpDate.CalendarTrailingForeColor = Color.Red;
            this.dtpDate.Location = new Point(78, 83);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(149, 22);
            this.dtpDate.TabIndex = 4;
            this.dtpDate.Value = new DateTime(2015, 6, 4, 0, 0, 0, 0);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblStudDetails);
            this.groupBox4.Location = new Point(6, 171);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(364, 126);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            // 
            // lblStudDetails
            // 
            this.lblStudDetails.AutoSize = true;
            this.lblStudDetails.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblStudDetails.ForeColor = Color.BlueViolet;
            this.lblStudDetails.Location = new Point(19, 18);
            this.lblStudDetails.Name = "lblStudDetails";
            this.lblStudDetails.Size = new Size(113, 16);
            this.lblStudDetails.TabIndex = 0;
            this.lblStudDetails.Text = "Student Details";
            this.lblStudDetails.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnUsrNoSearch
            // 
            this.btnUsrNoSearch.BackColor = Color.Orchid;
            this.btnUsrNoSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnUsrNoSearch.Location = new Point(168, 18);
            this.btnUsrNoSearch.Name = "btnUsrNoSearch";
            this.btnUsrNoSearch.Size = new Size(59, 28);
            this.btnUsrNoSearch.TabIndex = 2;
            this.btnUsrNoSearch.Text = "Search";
            this.btnUsrNoSearch.UseVisualStyleBackColor = false;
            this.btnUsrNoSearch.Click += new EventHandler(this.btnUsrNoSearch_Click);
            // 
            // txtUsrNo
            // 
            this.txtUsrNo.CharacterCasing = CharacterCasing.Upper;
            this.txtUsrNo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtUsrNo.ForeColor = Color.Indigo;
            this.txtUsrNo.Location = new Point(78, 21);
            this.txtUsrNo.Name = "txtUsrNo";
            this.txtUsrNo.Size = new Size(90, 22);
            this.txtUsrNo.TabIndex = 1;
            this.txtUsrNo.TextAlign = HorizontalAlignment.Center;
            // 
            // lblUsrNo
            // 
            this.lblUsrNo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUsrNo.ForeColor = Color.OrangeRed;
            this.lblUsrNo.Location = new Point(-9, 23);
            this.lblUsrNo.Name = "lblUsrNo";
            this.lblUsrNo.Size = new Size(81, 19);
            this.lblUsrNo.TabIndex = 0;
            this.lblUsrNo.Text = "UsrNo";
            this.lblUsrNo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tv
            // 
            this.tv.BackColor = Color.Lavender;
            this.tv.CheckBoxes = true;
            this.tv.Dock = DockStyle.Left;
            this.tv.Location = new Point(3, 3);
            this.tv.Name = "tv";
            this.tv.Size = new Size(453, 501);
            this.tv.TabIndex = 0;
            // 
            // ExtraAssessmentMaster
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(196, 222, 232);
            this.ClientSize = new Size(890, 536);
            this.Controls.Add(this.tabControl1);
            this.Name = "ExtraAssessmentMaster";
            this.Text = "Miscellaneous";
            this.Load += new EventHandler(this.Miscellaneous_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
