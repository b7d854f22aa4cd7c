/*
 * A Windows Forms screen for composing, listing and re-editing messages stored through SQL Server
 * stored procedures on the shared connection DbModule.con. On load it fills the designation
 * checklist and the two employee combos, then fills the grid with messages dated from a week
 * before the system date up to it. A send saves one master row through add_edit_messageMaster,
 * then one add_messageSub row for each checked designation under the id that call returns.
 * Clicking a grid row copies its values back into the editors and stores its id in clickedId, so
 * the next send passes that id instead of "0". Handlers use the commands built in
 * SendMessages_Load, so that method has to run before any of them.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Configuration;
using System.Data;
using System.Drawing.Printing;
using System.Management;

namespace School
{
    /// <summary>
    /// Message form hosted inside a MainForm; btnClose_Click casts ParentForm to that type.
    /// </summary>
    public class SendMessages : Form
    {
        /// <summary>
        /// Stored-procedure command for reads; each use clears and rebuilds its parameters, and it
        /// is shared by the lookups, the grid fill and the row click.
        /// </summary>
        SqlCommand cmdR;
        /// <summary>
        /// Stored-procedure command for writes, reused for the master save and each detail insert.
        /// </summary>
        SqlCommand cmdW;
        /// <summary>
        /// Created with CommandType.Text on the same connection as the other two commands.
        /// </summary>
        SqlCommand cmdT;
        bool formLoaded = false;
        /// <summary>
        /// Set from the askB4SavingHp app setting; true only when the setting is exactly "1", and
        /// then btnSend_Click asks for a Yes before saving.
        /// </summary>
        bool askB4SavingHp = false;
        bool searchActive = true;
        /// <summary>
        /// Never assigned, so it keeps the int default 0 and refers to the first grid column, the
        /// one dtpListFromDate_ValueChanged fills with row numbers.
        /// </summary>
        int sl;
        int mi=1, en=2, em=3, me=4, fd=5, ft=6, td=7, tt=8, ri=9, rn=10;
        /// <summary>
        /// The id of the message being edited. "0" is sent to add_edit_messageMaster for a new
        /// message. After a grid row is clicked it holds that row's message id until the send
        /// that saves it.
        /// </summary>
        String clickedId = "0";

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox5;
        private Label label1;
        private DateTimePicker dtpToDate;
        private Label label8;
        private Label label7;
        private DateTimePicker dtpFromDate;
        private Label label9;
        private Label label10;
        private Label label12;
        private Label lblEmployee;
        private TextBox txtMessage;
        private Label lblMessage;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button btnSend;
        private Button btnClose;
        private CheckedListBox cmbDesignation;
        private DataGridView g1;
        private Button btnSearch;
        private ComboBox cmbEmployee;
        private Label lblCreator;
        private Label lblOriginator;
        private NumericUpDown nudFromTime;
        private NumericUpDown nudToTime;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private LinkLabel lnkClearAll;
        private LinkLabel lnkSelectAll;
        private Label label16;
        private DateTimePicker dtpListFromDate;
        private Label lblReceipient;
        private ComboBox cmbReceipient;
        private Label lblReceipientName;
        private Button btnHelp;

        public SendMessages()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs four independent try blocks, so a failure in one, such as a missing background
        /// image, does not stop the others; every error is swallowed.
        /// </summary>
        private void SendMessages_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                cmdR = new SqlCommand();
                cmdR.Connection = DbModule.con;

                cmdW = new SqlCommand();
                cmdW.Connection = DbModule.con;

                cmdT = new SqlCommand();
                cmdT.Connection = DbModule.con;
                cmdT.CommandType = CommandType.Text;

                cmdR.CommandType = CommandType.StoredProcedure;
                cmdW.CommandType = CommandType.StoredProcedure;

                dtpListFromDate.Format = DateTimePickerFormat.Custom;
                dtpListFromDate.CustomFormat = "dd-MM-yyyy";
                // Lists a week back by default; with a system date of the 10th the list starts on
                // the 3rd. Because the ValueChanged handler is already attached, this change can
                // reload the grid, which works only because cmdR was created above.
                dtpListFromDate.Text = CModule.systemDate.AddDays(-7).ToString();

                dtpFromDate.Format = DateTimePickerFormat.Custom;
                dtpFromDate.CustomFormat = "dd-MM-yyyy";
                dtpFromDate.Text = CModule.systemDate.ToLongDateString();

                dtpToDate.Format = DateTimePickerFormat.Custom;
                dtpToDate.CustomFormat = "dd-MM-yyyy";
                // The message window defaults to running from the system date until the next day.
                dtpToDate.Text = CModule.systemDate.AddDays(1).ToString();

                // Both spinners start at the current hour (0 to 23), which fits nudFromTime's
                // maximum of 23 and nudToTime's maximum of 24.
                nudFromTime.Value = decimal.Parse(System.DateTime.Now.Hour.ToString());
                nudToTime.Value = decimal.Parse(System.DateTime.Now.Hour.ToString());
                
                g1.BackgroundColor = this.BackColor;
                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                String yn = ConfigurationManager.AppSettings["askB4SavingHp"];
                // If the key is absent, yn is null and Equals throws; the catch below then also
                // skips the list loading that follows.
                askB4SavingHp = yn.Equals("1") ? true : false;

                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);

                cmdR.CommandText = "select_designations_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // Each designation text becomes one checklist item; add_messageSub and the
                    // row-click matching later use that text.
                    cmbDesignation.Items.Add(dr["designation"].ToString());
                }
                dr.Close();

                cmdR.CommandText = "select_employees_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbEmployee.Items.Add(dr["employee"].ToString());
                    // The same employee values feed both the sender combo and the recipient combo.
                    cmbReceipient.Items.Add(dr["employee"].ToString());
                }
                dr.Close();
                // "-Select One-" is added last and shown as the unselected state; btnSend_Click
                // and cmbEmployeeNo_SelectedIndexChanged test for this exact string.
                cmbEmployee.Items.Add("-Select One-");
                cmbEmployee.Text = "-Select One-";
                cmbReceipient.Items.Add("-Select One-");
                cmbReceipient.Text = "-Select One-";
            }
            catch (Exception ex)
            { }

            try
            {
                // Loads the grid directly, then keeps Search disabled until a grid row is clicked.
                dtpListFromDate_ValueChanged(sender, e);
                btnSearch.Enabled = false;
                searchActive = false;
            }
            catch (Exception ex) {}

            try
            {
                // A Tag other than "menu" is taken as an employee value to preselect; a null Tag
                // throws and is ignored.
                if (!this.Tag.ToString().Equals("menu"))
                { cmbEmployee.Text = this.Tag.ToString(); }
            }catch (Exception ex){}
            
            try 
            { this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg")); }
            catch (Exception ex) {}
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Also sent as @pLmyDateId; a result of "0" is treated as a wrong computer date and
            // stops the send.
            string systemId = CModule.dateTimeId();
            if (systemId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int msgId = 0;
            // The message must have at least five characters; for example "Hi" is rejected.
            if (cmbEmployee.Text.Equals("-Select One-") || txtMessage.Text.Length < 5)
            {
                MessageBox.Show("* Check Compulsory Entries", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Either one checked designation or a chosen recipient is enough to pass this check.
            if (cmbDesignation.CheckedItems.Count == 0 && cmbReceipient.Text.Equals("-Select One-"))
            {
                MessageBox.Show("No Receipient Selected..", "Empty Receipient List!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (askB4SavingHp == true && MessageBox.Show("Continue with Saving?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            { return; }

            try
            {
                cmdW.CommandText = "add_edit_messageMaster";
                cmdW.Parameters.Clear();
                // "0" asks the procedure for a new message; after a row click it carries that
                // row's id.
                cmdW.Parameters.Add("@pMsgId", SqlDbType.SmallInt).Value = clickedId;
                cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = txtMessage.Text;
                cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFromTime", SqlDbType.Float).Value = nudFromTime.Value;
                cmdW.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pToTime", SqlDbType.Float).Value = nudToTime.Value;
                cmdW.Parameters.Add("@pCreator", SqlDbType.VarChar).Value = cmbEmployee.Text;
                // An unselected recipient is stored as "NA".
                cmdW.Parameters.Add("@pReceipient", SqlDbType.VarChar).Value = ((cmbReceipient.Text.Equals("-Select One-")) ? "NA" : cmbReceipient.Text);
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = systemId;

                // The scalar result is parsed as the message id that every detail row below is
                // attached to.
                msgId = int.Parse(cmdW.ExecuteScalar().ToString());

                cmdW.CommandText = "add_messageSub"; 
                
                cmdW.Parameters.Clear();
                // Both parameters are added once and only their values change in the loop; indexes
                // 0 and 1 follow the order they were added. With no designation checked, no detail
                // rows are written.
                cmdW.Parameters.Add("@pMsgId", SqlDbType.SmallInt);
                
                cmdW.Parameters.Add("@pDesignation", SqlDbType.VarChar);

                for (int i = 0; i < cmbDesignation.CheckedItems.Count; i++)
                {
                    cmdW.Parameters[0].Value = msgId;
                    cmdW.Parameters[1].Value = cmbDesignation.CheckedItems[i].ToString();
                    cmdW.ExecuteNonQuery();
                }
                
                MessageBox.Show("OK..");
                // Reset so the next send creates a new message instead of saving over the one just
                // sent.
                clickedId = "0";
                dtpListFromDate_ValueChanged(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured, Try again Later", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shared SelectedIndexChanged handler for both combos; sender picks which name label is
        /// filled with the last name looked up for the chosen employee.
        /// </summary>
        private void cmbEmployeeNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender == cmbEmployee)
                {
                    if (cmbEmployee.Text.Equals("-Select One-"))
                    { lblCreator.Text = ""; }
                    else
                    { lblCreator.Text = DbModule.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmployee.Text); }
                }
                else
                {
                    if (cmbReceipient.Text.Equals("-Select One-"))
                    { lblReceipientName.Text = ""; }
                    else
                    { lblReceipientName.Text = DbModule.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbReceipient.Text); }
                }
            }
            catch (Exception ex)
            { }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Restores the parent's status item 4 and caption; if the parent is not a MainForm the
            // cast throws and is ignored, and the separate try below still closes the form.
            try
            { ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
              ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
              ((MainForm)this.ParentForm).Text = DbModule.mainCaption; 
            }
            catch (Exception ex) { }
            try
            { this.Close(); }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Fills the editors from the clicked row and checks its stored designations; a header
        /// click (RowIndex -1) changes nothing.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader dr = null;
            btnSearch.Enabled = true;
            searchActive = true;
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount)
                {
                    cmbEmployee.Text= g1.CurrentRow.Cells[en].Value.ToString();
                    dtpFromDate.Text = g1.CurrentRow.Cells[fd].Value.ToString(); 
                    dtpToDate.Text = g1.CurrentRow.Cells[td].Value.ToString();
                    // The hidden time columns are written to the spinners as text.
                    nudFromTime.Text = g1.CurrentRow.Cells[ft].Value.ToString();
                    nudToTime.Text = g1.CurrentRow.Cells[tt].Value.ToString();
                    txtMessage.Text = g1.CurrentRow.Cells[me].Value.ToString();
                    cmbReceipient.Text  = g1.CurrentRow.Cells[ri].Value.ToString();
                    // The recipient-name column holds a comma-separated value and only the part
                    // after the first comma is shown; a value with no comma shows an empty name.
                    String[] a = (g1.CurrentRow.Cells[rn].Value.ToString()).Split(',');
                    lblReceipientName.Text = a.Length > 1 ? a[1] : "";
                    clickedId = g1.CurrentRow.Cells[mi].Value.ToString();

                    cmdR.CommandText = "select_msg_destination_designation_on_msgId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pMsgId", SqlDbType.SmallInt).Value = clickedId;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        for (int i = 0; i < cmbDesignation.Items.Count; i++)
                        {
                            // Compares the first column of each result row with the checklist text
                            // and checks only the first match.
                            if (cmbDesignation.Items[i].ToString().Equals(dr[0].ToString()))
                            { cmbDesignation.SetItemCheckState (i, CheckState.Checked); break;}
                        }
                    }
                    // Closed here so the shared connection is free for the next command that runs
                    // on it.
                    dr.Close();
                   
                }
            }
            catch (Exception ex) { }

            searchActive = false;
        }
        private void lnkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                for (int i = 0; i < cmbDesignation.Items.Count; i++)
                { cmbDesignation.SetItemCheckState(i, CheckState.Checked); }
            }
            catch (Exception ex)
            { }
        }
        private void lnkClearAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                for (int i = 0; i < cmbDesignation.Items.Count; i++)
                { cmbDesignation.SetItemCheckState(i, CheckState.Unchecked); }
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Reloads the grid and is called from SendMessages_Load and btnSend_Click as well as on
        /// date changes, so any change here affects all three.
        /// </summary>
        private void dtpListFromDate_ValueChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                cmdR.CommandText = "get_all_messagess_betweenDates";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpListFromDate.Value.ToLongDateString();
                // The upper bound is always the system date, not any picker on the form.
                cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();

                da.SelectCommand = cmdR;
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];

                // These columns are hidden but stay in the table, since g1_CellClick still reads
                // them.
                g1.Columns[mi].Visible = false;
                g1.Columns[ft].Visible = false;
                g1.Columns[tt].Visible = false;
                g1.Columns[en].Visible = false;
                g1.Columns[ri].Visible = false;

                g1.Columns[sl].Width = 40;
                g1.Columns[me].Width = 250;
                g1.Columns[em].Width = 150; g1.Columns[rn].Width = 150;
                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[fd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[td].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Stops one short of RowCount so the empty new-row line the grid shows by default
                // gets no number; with 3 data rows RowCount is 4 and rows 0 to 2 get "1" to "3".
                for (int i = 0; i < (g1.RowCount > 0 ? g1.RowCount - 1 : g1.RowCount); i++)
                { g1.Rows[i].Cells[0].Value = (i + 1).ToString(); }
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Lowers the text before title-casing because ToTitleCase leaves all-capital words as they
        /// are; "HELLO world" becomes "Hello World".
        /// </summary>
        private void txtMessage_Leave(object sender, EventArgs e)
        {
            TextInfo ti = null;
            ti = new CultureInfo("en-us", false).TextInfo;
            txtMessage.Text = ti.ToTitleCase(ti.ToLower(txtMessage.Text));
        }
        /// <summary>
        /// Shows fixed usage steps for sending and searching.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            String s = "I. How to send Messages\n\n1. Select from Employee, Recipients List and Date\n2. Type in Message\n3. Then Click Send\n\nII. How to Search\n\n1. Click on S#\n2. Then Click Search";
            MessageBox.Show(s);
        }

        /// <summary>
        /// Standard form cleanup; disposes components only when called from Dispose rather than a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events; both combos share
        /// cmbEmployeeNo_SelectedIndexChanged, and nudFromTime is capped at 23 while nudToTime is
        /// capped at 24.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox5 = new GroupBox();
            nudToTime = new NumericUpDown();
            nudFromTime = new NumericUpDown();
            label1 = new Label();
            dtpToDate = new DateTimePicker();
            label8 = new Label();
            label7 = new Label();
            dtpFromDate = new DateTimePicker();
            label9 = new Label();
            label10 = new Label();
            label12 = new Label();
            lblEmployee = new Label();
            txtMessage = new TextBox();
            lblMessage = new Label();
            groupBox1 = new GroupBox();
            label16 = new Label();
            dtpListFromDate = new DateTimePicker();
            groupBox4 = new GroupBox();
            lblReceipientName = new Label();
            lblReceipient = new Label();
            cmbReceipient = new ComboBox();
            lblOriginator = new Label();
            lblCreator = new Label();
            cmbEmployee = new ComboBox();
            groupBox3 = new GroupBox();
            lnkClearAll = new LinkLabel();
            lnkSelectAll = new LinkLabel();
            cmbDesignation = new CheckedListBox();
            groupBox2 = new GroupBox();
            btnSearch = new Button();
            btnClose = new Button();
            btnSend = new Button();
            g1 = new DataGridView();
            btnHelp = new Button();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nudToTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudFromTime)).BeginInit();
            groupBox1.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(g1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(nudToTime);
            groupBox5.Controls.Add(nudFromTime);
            groupBox5.Controls.Add(label1);
            groupBox5.Controls.Add(dtpToDate);
            groupBox5.Controls.Add(label8);
            groupBox5.Controls.Add(label7);
            groupBox5.Controls.Add(dtpFromDate);
            groupBox5.Controls.Add(label9);
            groupBox5.Controls.Add(label10);
            groupBox5.Controls.Add(label12);
            groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            groupBox5.Location = new Point(405, 19);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(245, 155);
            groupBox5.TabIndex = 77;
            groupBox5.TabStop = false;
            groupBox5.Text = "Message Life";
            // 
            // nudToTime
            // 
            nudToTime.Location = new Point(154, 112);
            nudToTime.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            nudToTime.Name = "nudToTime";
            nudToTime.Size = new Size(54, 21);
            nudToTime.TabIndex = 88;
            // 
            // nudFromTime
            // 
            nudFromTime.Location = new Point(154, 44);
            nudFromTime.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            nudFromTime.Name = "nudFromTime";
            nudFromTime.Size = new Size(54, 21);
            nudFromTime.TabIndex = 88;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(77, 94);
            label1.Name = "label1";
            label1.Size = new Size(34, 13);
            label1.TabIndex = 39;
            label1.Text = "Date";
            // 
            // dtpToDate
            // 
            dtpToDate.CustomFormat = "";
            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.Location = new Point(54, 111);
            dtpToDate.Name = "dtpToDate";
            dtpToDate.Size = new Size(90, 21);
            dtpToDate.TabIndex = 9;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new Point(73, 28);
            label8.Name = "label8";
            label8.Size = new Size(34, 13);
            label8.TabIndex = 17;
            label8.Text = "Date";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new Point(14, 49);
            label7.Name = "label7";
            label7.Size = new Size(34, 13);
            label7.TabIndex = 14;
            label7.Text = "From";
            // 
            // dtpFromDate
            // 
            dtpFromDate.CustomFormat = "";
            dtpFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.Location = new Point(54, 44);
            dtpFromDate.Name = "dtpFromDate";
            dtpFromDate.Size = new Size(90, 21);
            dtpFromDate.TabIndex = 7;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new Point(167, 28);
            label9.Name = "label9";
            label9.Size = new Size(34, 13);
            label9.TabIndex = 18;
            label9.Text = "Time";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new Point(29, 113);
            label10.Name = "label10";
            label10.Size = new Size(27, 17);
            label10.TabIndex = 19;
            label10.Text = "To";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label12.Location = new Point(169, 95);
            label12.Name = "label12";
            label12.Size = new Size(34, 13);
            label12.TabIndex = 22;
            label12.Text = "Time";
            // 
            // lblEmployee
            // 
            lblEmployee.AutoSize = true;
            lblEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblEmployee.Location = new Point(117, 16);
            lblEmployee.Name = "lblEmployee";
            lblEmployee.Size = new Size(78, 16);
            lblEmployee.TabIndex = 61;
            lblEmployee.Text = "* Employee";
            // 
            // txtMessage
            // 
            txtMessage.Location = new Point(20, 214);
            txtMessage.Name = "txtMessage";
            txtMessage.Size = new Size(539, 20);
            txtMessage.TabIndex = 80;
            txtMessage.Leave += new EventHandler(txtMessage_Leave);
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblMessage.Location = new Point(264, 192);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(213, 16);
            lblMessage.TabIndex = 81;
            lblMessage.Text = "* Message [Minimum 5 characters]";
            // 
            // groupBox1
            // 
            groupBox1.BackColor = Color.Transparent;
            groupBox1.Controls.Add(label16);
            groupBox1.Controls.Add(dtpListFromDate);
            groupBox1.Controls.Add(groupBox4);
            groupBox1.Controls.Add(groupBox3);
            groupBox1.Controls.Add(lblMessage);
            groupBox1.Controls.Add(groupBox5);
            groupBox1.Controls.Add(txtMessage);
            groupBox1.Location = new Point(30, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(669, 252);
            groupBox1.TabIndex = 82;
            groupBox1.TabStop = false;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = Color.FromArgb(255, 224, 192);
            label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label16.ForeColor = Color.Blue;
            label16.Location = new Point(582, 195);
            label16.Name = "label16";
            label16.Size = new Size(49, 13);
            label16.TabIndex = 119;
            label16.Text = "List From";
            // 
            // dtpListFromDate
            // 
            dtpListFromDate.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dtpListFromDate.CalendarForeColor = Color.Blue;
            dtpListFromDate.CustomFormat = "dd-MM-yyyy";
            dtpListFromDate.Format = DateTimePickerFormat.Custom;
            dtpListFromDate.Location = new Point(566, 213);
            dtpListFromDate.Name = "dtpListFromDate";
            dtpListFromDate.Size = new Size(81, 20);
            dtpListFromDate.TabIndex = 118;
            dtpListFromDate.ValueChanged += new EventHandler(dtpListFromDate_ValueChanged);
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(lblReceipientName);
            groupBox4.Controls.Add(lblReceipient);
            groupBox4.Controls.Add(cmbReceipient);
            groupBox4.Controls.Add(lblOriginator);
            groupBox4.Controls.Add(lblEmployee);
            groupBox4.Controls.Add(lblCreator);
            groupBox4.Controls.Add(cmbEmployee);
            groupBox4.Location = new Point(6, 19);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(205, 159);
            groupBox4.TabIndex = 89;
            groupBox4.TabStop = false;
            // 
            // lblReceipientName
            // 
            lblReceipientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblReceipientName.Location = new Point(8, 130);
            lblReceipientName.Name = "lblReceipientName";
            lblReceipientName.Size = new Size(190, 17);
            lblReceipientName.TabIndex = 90;
            // 
            // lblReceipient
            // 
            lblReceipient.AutoSize = true;
            lblReceipient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblReceipient.Location = new Point(22, 104);
            lblReceipient.Name = "lblReceipient";
            lblReceipient.Size = new Size(73, 16);
            lblReceipient.TabIndex = 89;
            lblReceipient.Text = "Receipient";
            // 
            // cmbReceipient
            // 
            cmbReceipient.FormattingEnabled = true;
            cmbReceipient.Location = new Point(115, 101);
            cmbReceipient.Name = "cmbReceipient";
            cmbReceipient.Size = new Size(83, 21);
            cmbReceipient.TabIndex = 88;
            cmbReceipient.SelectedIndexChanged += new EventHandler(cmbEmployeeNo_SelectedIndexChanged);
            // 
            // lblOriginator
            // 
            lblOriginator.AutoSize = true;
            lblOriginator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblOriginator.Location = new Point(8, 37);
            lblOriginator.Name = "lblOriginator";
            lblOriginator.Size = new Size(101, 16);
            lblOriginator.TabIndex = 87;
            lblOriginator.Text = "Originator/From";
            // 
            // lblCreator
            // 
            lblCreator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCreator.Location = new Point(8, 64);
            lblCreator.Name = "lblCreator";
            lblCreator.Size = new Size(188, 20);
            lblCreator.TabIndex = 86;
            // 
            // cmbEmployee
            // 
            cmbEmployee.FormattingEnabled = true;
            cmbEmployee.Location = new Point(115, 37);
            cmbEmployee.Name = "cmbEmployee";
            cmbEmployee.Size = new Size(83, 21);
            cmbEmployee.TabIndex = 85;
            cmbEmployee.SelectedIndexChanged += new EventHandler(cmbEmployeeNo_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(lnkClearAll);
            groupBox3.Controls.Add(lnkSelectAll);
            groupBox3.Controls.Add(cmbDesignation);
            groupBox3.Location = new Point(217, 19);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(182, 157);
            groupBox3.TabIndex = 88;
            groupBox3.TabStop = false;
            groupBox3.Text = "* Recipients List [by Cadre] ";
            // 
            // lnkClearAll
            // 
            lnkClearAll.AutoSize = true;
            lnkClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lnkClearAll.Location = new Point(106, 125);
            lnkClearAll.Name = "lnkClearAll";
            lnkClearAll.Size = new Size(58, 16);
            lnkClearAll.TabIndex = 88;
            lnkClearAll.TabStop = true;
            lnkClearAll.Text = "Clear All";
            lnkClearAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkClearAll_LinkClicked);
            // 
            // lnkSelectAll
            // 
            lnkSelectAll.AutoSize = true;
            lnkSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lnkSelectAll.Location = new Point(17, 125);
            lnkSelectAll.Name = "lnkSelectAll";
            lnkSelectAll.Size = new Size(64, 16);
            lnkSelectAll.TabIndex = 87;
            lnkSelectAll.TabStop = true;
            lnkSelectAll.Text = "Select All";
            lnkSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkSelectAll_LinkClicked);
            // 
            // cmbDesignation
            // 
            cmbDesignation.CheckOnClick = true;
            cmbDesignation.FormattingEnabled = true;
            cmbDesignation.Location = new Point(6, 19);
            cmbDesignation.Name = "cmbDesignation";
            cmbDesignation.Size = new Size(170, 94);
            cmbDesignation.TabIndex = 84;
            cmbDesignation.ThreeDCheckBoxes = true;
            // 
            // groupBox2
            // 
            groupBox2.BackColor = Color.Transparent;
            groupBox2.Controls.Add(btnHelp);
            groupBox2.Controls.Add(btnSearch);
            groupBox2.Controls.Add(btnClose);
            groupBox2.Controls.Add(btnSend);
            groupBox2.Location = new Point(30, 530);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(669, 78);
            groupBox2.TabIndex = 83;
            groupBox2.TabStop = false;
            // 
            // btnSearch
            // 
            btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnSearch.Location = new Point(215, 28);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(88, 29);
            btnSearch.TabIndex = 2;
            btnSearch.Text = "Search";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // btnClose
            // 
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnClose.Location = new Point(485, 28);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(54, 29);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // btnSend
            // 
            btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnSend.Location = new Point(46, 28);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(121, 29);
            btnSend.TabIndex = 0;
            btnSend.Text = "Send";
            btnSend.UseVisualStyleBackColor = true;
            btnSend.Click += new EventHandler(btnSend_Click);
            // 
            // g1
            // 
            g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            g1.Location = new Point(30, 272);
            g1.Name = "g1";
            g1.Size = new Size(669, 255);
            g1.TabIndex = 84;
            g1.CellClick += new DataGridViewCellEventHandler(g1_CellClick);
            // 
            // btnHelp
            // 
            btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnHelp.Location = new Point(427, 28);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(54, 29);
            btnHelp.TabIndex = 3;
            btnHelp.Text = "Help";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += new EventHandler(btnHelp_Click);
            // 
            // SendMessages
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 224, 192);
            this.ClientSize = new Size(757, 631);
            this.Controls.Add(g1);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.Name = "SendMessages";
            this.Text = "SendMessages";
            this.Load += new EventHandler(SendMessages_Load);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nudToTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudFromTime)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(g1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
