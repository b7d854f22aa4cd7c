/*
 * A Windows Forms screen that lists, adds, edits and removes rooms within a block, using stored
 * procedures on the shared connection DbModule.con. Loading fills the block and category lists and
 * prepares two commands: cmdR for reads and cmdW for writes inside transactions. Choosing a block
 * fills the grid. Clicking a grid row copies its hidden id, room number and category into the
 * inputs and switches the buttons from adding to editing. OK and Edit share one save handler, and
 * both saving and removal reset the id to 0 and reload the grid by calling the block handler
 * directly.
 */
namespace School {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Drawing;

    public class RoomManagement : Form {

        const int ri = 1, rn = 2, cy = 3, bk = 4, nb = 5;

        private System.ComponentModel.IContainer components;
        private Button btAdd;
        private Label label1;
        private TextBox txtRoomNo;
        private Label label2;
        private TextBox txtNoOfBeds;
        private Label label3;
        /// <summary>
        /// Id of the room picked in the grid; Remove returns at once while it is 0.
        /// </summary>
        private int clickedId = 0;
        private Label lblNoofBeds;
        private ComboBox cmbCategory;
        private ComboBox cmbBlock;
        GroupBox groupBox1;
        GroupBox groupBox2;
        GroupBox groupBox3;
        /// <summary>
        /// cmdR runs the read procedures and cmdW the writes. Both are created in the Load handler,
        /// so every handler that uses them relies on Load having run first.
        /// </summary>
        SqlCommand cmdR, cmdW;
        private Button cmdEdit;
        private DataGridView g1;
        private int oldNoOfBeds = 0;
        private Button btnClose;
        private Button btnRemove;
        private Button btnHelp;
        string fmtStr = "";

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the block, category and room number inputs in groupBox1, and the grid
        /// and button row inside groupBox2. The bed-count box and its label are created hidden,
        /// with the box preset to "1". The Edit button is wired to the same click handler as OK.
        /// </summary>
        private void InitializeComponent() {
            this.btAdd = new Button();
            this.label1 = new Label();
            this.txtRoomNo = new TextBox();
            this.label2 = new Label();
            this.txtNoOfBeds = new TextBox();
            this.label3 = new Label();
            this.lblNoofBeds = new Label();
            this.cmbCategory = new ComboBox();
            this.cmbBlock = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.cmdEdit = new Button();
            this.g1 = new DataGridView();
            this.btnClose = new Button();
            this.btnRemove = new Button();
            this.btnHelp = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            this.btAdd.Location = new Point(18, 16);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new Size(67, 31);
            this.btAdd.TabIndex = 0;
            this.btAdd.Text = "&OK";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(100, 105);
            this.label1.Name = "label1";
            this.label1.Size = new Size(71, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "* RoomNo";
            this.txtRoomNo.Location = new Point(177, 105);
            this.txtRoomNo.Name = "txtRoomNo";
            this.txtRoomNo.Size = new Size(73, 20);
            this.txtRoomNo.TabIndex = 2;
            this.txtRoomNo.TextAlign = HorizontalAlignment.Center;
            this.txtRoomNo.KeyPress += new KeyPressEventHandler(this.txtRoomNo_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(101, 56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(71, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "* Category";
            this.txtNoOfBeds.Location = new Point(259, 107);
            this.txtNoOfBeds.Name = "txtNoOfBeds";
            this.txtNoOfBeds.Size = new Size(74, 20);
            this.txtNoOfBeds.TabIndex = 4;
            this.txtNoOfBeds.Text = "1";
            this.txtNoOfBeds.TextAlign = HorizontalAlignment.Center;
            this.txtNoOfBeds.Visible = false;
            this.txtNoOfBeds.KeyPress += new KeyPressEventHandler(this.txtNoOfBeds_KeyPress);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(108, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(50, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "* Block";
            this.lblNoofBeds.AutoSize = true;
            this.lblNoofBeds.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNoofBeds.Location = new Point(260, 88);
            this.lblNoofBeds.Name = "lblNoofBeds";
            this.lblNoofBeds.Size = new Size(75, 15);
            this.lblNoofBeds.TabIndex = 6;
            this.lblNoofBeds.Text = "* No of Beds";
            this.lblNoofBeds.Visible = false;
            this.cmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new Point(177, 55);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new Size(156, 21);
            this.cmbCategory.TabIndex = 7;
            this.cmbBlock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBlock.FormattingEnabled = true;
            this.cmbBlock.Location = new Point(176, 26);
            this.cmbBlock.Name = "cmbBlock";
            this.cmbBlock.Size = new Size(156, 21);
            this.cmbBlock.TabIndex = 8;
            this.cmbBlock.SelectedIndexChanged += new EventHandler(this.cmbBlock_SelectedIndexChanged);
            this.groupBox1.Controls.Add(this.cmbBlock);
            this.groupBox1.Controls.Add(this.cmbCategory);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblNoofBeds);
            this.groupBox1.Controls.Add(this.txtRoomNo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtNoOfBeds);
            this.groupBox1.Location = new Point(40, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(453, 136);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.g1);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Location = new Point(79, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(567, 583);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.g1.Location = new Point(33, 164);
            this.g1.Name = "g1";
            this.g1.Size = new Size(503, 310);
            this.g1.TabIndex = 11;
            this.g1.CellClick += new DataGridViewCellEventHandler(this.g1_CellClick);
            this.groupBox3.Controls.Add(this.btnHelp);
            this.groupBox3.Controls.Add(this.btnRemove);
            this.groupBox3.Controls.Add(this.btnClose);
            this.groupBox3.Controls.Add(this.cmdEdit);
            this.groupBox3.Controls.Add(this.btAdd);
            this.groupBox3.Location = new Point(40, 508);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(496, 53);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.btnHelp.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new Point(384, 16);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(67, 31);
            this.btnHelp.TabIndex = 11;
            this.btnHelp.Text = "&Help?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.btnRemove.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new Point(192, 16);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(67, 31);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnClose.Location = new Point(449, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(31, 31);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.cmdEdit.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdEdit.Location = new Point(105, 16);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new Size(67, 31);
            this.cmdEdit.TabIndex = 1;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new EventHandler(this.btAdd_Click);
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new Size(755, 607);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RoomManagement";
            this.Text = "Room Management";
            this.Load += new EventHandler(this.RoomManagement_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public RoomManagement() { InitializeComponent(); }

        /// <summary>
        /// Any exception inside the first try is swallowed and skips the remaining steps. A failed
        /// query can therefore leave the lists partly filled and the grid styling and button states
        /// unset. The finally closes whichever reader was still open.
        /// </summary>
        private void RoomManagement_Load(object sender, EventArgs e) {
            SqlDataReader dr = null;
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            try {
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                // The setting's scalar is compared as text: "1" gives the two-decimal format
                // "{0:0.00}", and any other value gives "{0:0.000}".
                fmtStr = cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                cmdR.CommandText = "select_roomcategory_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read()) cmbCategory.Items.Add(dr["category"].ToString());
                dr.Close();
                cmbCategory.Items.Add("-Select One-");
                cmbCategory.Text = "-Select One-";
                cmdR.CommandText = "select_block_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read()) cmbBlock.Items.Add(dr["block"].ToString());
                dr.Close();
                // The placeholder is added after the loaded names, so it sits last in each list,
                // and setting Text selects it. The block handler returns early on the placeholder,
                // so no grid loads until a real block is chosen.
                cmbBlock.Items.Add("-Select One-");
                cmbBlock.Text = "-Select One-";
                g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.0F, FontStyle.Bold, GraphicsUnit.Point, (((byte)(0))));
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                lblNoofBeds.Visible = false;
                txtNoOfBeds.Visible = false;
                btAdd.Enabled = true;
                cmdEdit.Enabled = false;
                btnRemove.Enabled = false;
            } catch (Exception) {
            } finally {
                if (dr != null) dr.Close();
            }
            // The background picture depends on the DbModule.rensalin flag; if the file is missing
            // or unreadable, the error is ignored and the form keeps its plain back colour.
            try { this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg")); } catch (Exception) { }
        }

        private void btAdd_Click(object sender, EventArgs e) {
            // Rejects the placeholder in either list and a room number that is empty or exactly
            // "0".
            if (cmbBlock.Text.Equals("-Select One-") || cmbCategory.Text.Equals("-Select One-") ||
                txtRoomNo.Text == "" || txtRoomNo.Text == "0") {
                MessageBox.Show("Bloc/Category/Room No Missing!", "Check Compulsory * Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The save runs in a transaction on the shared connection, which must already be open
            // for BeginTransaction to succeed.
            SqlTransaction T = DbModule.con.BeginTransaction();
            cmdW.Transaction = T;
            try {
                cmdW.CommandText = "add_edit_rooms";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pRoomno", SqlDbType.VarChar).Value = txtRoomNo.Text;
                // 0 until a grid row is clicked and again after a save or removal; between, that
                // row's hidden id. Both OK and Edit run this handler, and this value is the only
                // thing that tells them apart.
                cmdW.Parameters.Add("@proomId", SqlDbType.VarChar).Value = clickedId;
                cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                cmdW.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
                cmdW.ExecuteNonQuery();
                T.Commit();
                MessageBox.Show("OK..");
                txtRoomNo.Text = "";
                // Back to adding: the clicked id is cleared, OK enabled and Edit/Remove disabled.
                clickedId = 0;
                btAdd.Enabled = true;
                cmdEdit.Enabled = false;
                btnRemove.Enabled = false;
                // Reloads the grid for the current block so the new or edited room appears.
                cmbBlock_SelectedIndexChanged(sender, e);
                return;
            } catch (Exception Ex) {
                T.Rollback();
                // A duplicate is recognised only by finding the constraint name in the exception
                // text; any other failure gets the generic message. Either way the inputs and the
                // clicked id are kept, so the user can correct them and retry.
                if (Ex.ToString().Contains("no_duplicate_roomNo_in_same_block")) {
                    MessageBox.Show("Room No. exists in this Block", "Duplicate Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                } else MessageBox.Show("Error occured, Try again Later", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reads CurrentRow rather than e.RowIndex. The bound check stops below RowCount - 1, so
        /// the grid's trailing blank row is ignored. Cells 1, 2 and 3 hold the hidden id, room
        /// number and category. A parse failure is swallowed, leaving the previous selection and
        /// button state.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e) {
            try {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1) {
                    clickedId = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                    txtRoomNo.Text = g1.CurrentRow.Cells[2].Value.ToString();
                    cmbCategory.Text = g1.CurrentRow.Cells[3].Value.ToString();
                    btAdd.Enabled = false;
                    cmdEdit.Enabled = true;
                    btnRemove.Enabled = true;
                }
            } catch (Exception) { }
        }

        /// <summary>
        /// Same query as the block handler but without its placeholder check, and it also sizes
        /// columns 4 and 5. The result therefore needs at least six columns; otherwise the loop
        /// stops in the swallowed catch after the grid is already bound.
        /// </summary>
        private void fillItems() {
            SqlDataAdapter dad = new SqlDataAdapter();
            DataSet dst = new DataSet();
            try {
                // Refreshes the grid for the chosen block using fixed pixel widths.
                cmdR.CommandText = "select_room_on_block";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
                dad.SelectCommand = cmdR;
                dad.Fill(dst);
                g1.DataSource = dst.Tables[0];
                // Column 0 of each data row is overwritten with a 1-based serial number, replacing
                // whatever the procedure returned there.
                for (int i = 0; i < g1.RowCount - 1; i++)
                    g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                g1.Columns[1].Visible = false;
                g1.Columns[0].Width = 35;
                g1.Columns[2].Width = 100;
                g1.Columns[3].Width = 125;
                g1.Columns[4].Width = 100;
                g1.Columns[5].Width = 100;
                g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            } catch (Exception) { }
        }

        private void txtRoomNo_KeyPress(object sender, KeyPressEventArgs e) {
            // Each key is upper-cased before filtering, so typing "b7" gives "B7". Punctuation and
            // spaces are dropped, while Backspace and other control keys pass through.
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
            if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        private void txtNoOfBeds_KeyPress(object sender, KeyPressEventArgs e) {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        /// <summary>
        /// Restores the parent MainForm's status item 4 and caption before closing. If there is no
        /// MainForm parent, the cast fails silently and the form still closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            try {
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = System.Drawing.Color.Black;
                ((MainForm)this.ParentForm).Text = DbModule.mainCaption;
            } catch (Exception ) { }
            try { this.Close(); } catch (Exception) { }
        }

        private void btnRemove_Click(object sender, EventArgs e) {
            int bedCount = 0, bedHasEntry = 0, i;
            String msg = "";
            if (clickedId == 0) return;
            if (MessageBox.Show("Delete Room Details?", txtRoomNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            if (MessageBox.Show("Are you sure?", txtRoomNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // bedCount comes from the hidden box, which starts at "1"; with no other change, only
            // bed 1 is checked.
            bedCount = int.Parse(txtNoOfBeds.Text);
            SqlTransaction T = DbModule.con.BeginTransaction();
            cmdW.Transaction = T;
            try {
                cmdW.CommandText = "delete_beds";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pBedNo", SqlDbType.Int, 0);
                cmdW.Parameters.Add("@pRoomId", SqlDbType.SmallInt, 15).Value = clickedId;
                // Each bed number from 1 to bedCount is passed to delete_beds, and its scalar
                // result is read as that bed's count of allotment entries. The first bed with
                // entries rolls back the whole transaction and aborts. Example: bedCount 1 and a
                // result of 2 shows "2 Allotment entries exist[s] in  Bed No:1".
                for (i = 1; i <= bedCount; i++) {
                    cmdW.Parameters[0].Value = i;
                    bedHasEntry = int.Parse(cmdW.ExecuteScalar().ToString());
                    if (bedHasEntry > 0) {
                        msg = bedHasEntry.ToString() + " Allotment entries exist[s] in  Bed No:" + i.ToString();
                        T.Rollback();
                        MessageBox.Show(msg + ", Cannot be removed..");
                        return;
                    }
                }
                // The room details are deleted only after every bed has returned 0, and the commit
                // covers both steps together.
                cmdW.CommandText = "delete_roomDetails";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pRoomId", SqlDbType.Int).Value = clickedId;
                cmdW.ExecuteNonQuery().ToString();
                T.Commit();
                MessageBox.Show("OK..");
                clickedId = 0;
                btAdd.Enabled = true;
                cmdEdit.Enabled = false;
                btnRemove.Enabled = false;
                cmbBlock_SelectedIndexChanged(sender, e);
            } catch (Exception Ex) {
                // Any failure rolls back and shows the raw exception message, leaving the clicked
                // id and buttons as they were.
                T.Rollback();
                MessageBox.Show(Ex.Message.ToString());
            }
        }

        private void btnHelp_Click(object sender, EventArgs e) {
            MessageBox.Show("I. To Add New Room: \n" +
                            "   (1) First Select Block\n" +
                            "   (2) Select Category\n" +
                            "   (3) Type Room No & No. of beds\n" +
                            "   (4) Click OK\n\n" +
                            "II. To Change Existing Room Details:\n" +
                            "   (1) First Click on S#\n"+
                            "   (2) Make Changes\n"+
                            "   (3) Finally Click on Edit Button.\n\n" +
                            "III. To Remove Room Details:\n" +
                            "   (1) Follow II(1)\n"+
                            "   (2) Then Click Remove " , "How to Add/Change/Remove Room Details", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reloads the rooms of the selected block; save and removal also call it directly to
        /// refresh. It returns before querying while the placeholder is shown.
        /// </summary>
        private void cmbBlock_SelectedIndexChanged(object sender, EventArgs e) {
            SqlDataAdapter dad = new SqlDataAdapter();
            DataSet dst = new DataSet();
            if (cmbBlock.Text.Equals("-Select One-")) return;
            try {
                cmdR.CommandText = "select_room_on_block";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
                dad.SelectCommand = cmdR;
                dad.Fill(dst);
                g1.DataSource = dst.Tables[0];
                for (int i = 0; i < g1.RowCount - 1; i++)
                    g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                g1.Columns[1].Visible = false;
                // Widths are shares of the grid width, using integer division: at the designer
                // width of 503 they come to 50, 201 and 226 pixels.
                g1.Columns[0].Width = (g1.Width * 10) / 100;
                g1.Columns[2].Width = (g1.Width * 40) / 100;
                g1.Columns[3].Width = (g1.Width * 45) / 100;
                g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            } catch (Exception) { }
        }
    }
}
