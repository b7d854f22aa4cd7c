/*
 * Runs a Windows Forms screen that either issues library books or records their return and
 * renewal, choosing the mode in the Load handler by whether the form's Tag text contains
 * "lending". The Load handler creates the two stored-procedure commands on the shared DbModule
 * connection, so every other handler depends on it having run first; cmdR does the reads and cmdW
 * the writes. Searches by issue number, book number or user number fill the labels, the
 * book-number combo and the two grids, and the saves later read their inputs back from those
 * controls. Each save checks the book number and dates, asks for confirmation, reads ids outside
 * any transaction, then runs its writes on cmdW in one transaction and resets the screen through
 * clearControls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace School
{
    public partial class LibraryBookLending : Form
    {
        /// <summary>
        /// Read command for every lookup. It is never given a transaction, so it is only run while
        /// no transaction is open on DbModule.con, because SqlClient rejects a command that lacks
        /// the connection's pending transaction.
        /// </summary>
        private SqlCommand cmdR;
        /// <summary>
        /// Write command. Each save assigns it the transaction it has just begun, so all writes of
        /// one save commit or roll back together.
        /// </summary>
        private SqlCommand cmdW;

        public LibraryBookLending()
        {
            InitializeComponent();
            // Paints the form through an off-screen buffer. Together with the composited window
            // style set in CreateParams, this reduces flicker while Load and the status handler
            // show, hide and move many controls.
            this.DoubleBuffered = true;
        }
        /// <summary>
        /// Adds an extended style when the window handle is created, so Windows paints the form and
        /// all its child controls together in one buffered pass instead of one control at a time.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get {
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                    return cp;
                }
        }
        /// <summary>
        /// Prepares the shared commands, shows the next automatic user number, checks the library
        /// permission, then lays the screen out for issuing or for return/renewal according to Tag.
        /// A null Tag throws at the mode check, and the catch only shows the message, so the rest
        /// of that block is skipped, including the grid styling.
        /// </summary>
        private void BookLending_Load(object sender, EventArgs e)
        {

            SqlDataReader dr=null;
            // Both commands share DbModule.con, which must already be open: nothing here opens it,
            // and SqlClient needs an open connection to execute.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;

            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            try
            {
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                // The value set here is replaced on the next line through Parameters[0], so the
                // procedure receives "UsrNo". If the query returns no row, ExecuteScalar gives
                // null and the ToString call throws into the catch.
                cmdR.Parameters.Add("@pFentry", SqlDbType.VarChar).Value = "usrNoAuto";
                cmdR.Parameters[0].Value = "UsrNo";
              
                lblUsrNo.Text = cmdR.ExecuteScalar().ToString();



                // A loginUserId of 0 skips the permission check. Any other id must get a result
                // other than "0" for "LIBRARY MODULE" to keep the form open.
                if (DbModule.loginUserId != 0)
                {

                    cmdR.CommandText = "check_permission_on_userId_permission";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LIBRARY MODULE";

                    string CanAccess = cmdR.ExecuteScalar().ToString();
                    if (CanAccess.Equals("0"))
                    {
                        MessageBox.Show("YOU ARE NOT AUTHORISED TO THIS PAGE", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Closed once Load has returned: a child closed within its own Load makes the
                        // MDI Show fail.
                        this.BeginInvoke(new MethodInvoker(this.Close));
                        return;
                    }

                }


                // Issue mode shows the returnable date in the place of the hidden return date. It
                // hides every return-only control and leaves only the Add issue button enabled
                // until a search finds an issued entry.
                if (this.Tag.ToString().Contains("lending"))
                {
                    // Shows the next issue number for the login location. It is only stored as
                    // used when a new issue is saved in btnAdd_Click.
                    txtEntryNo.Text = DbModule.getEntryNo("bookIssueNo", DbModule.loginLocationId);

                    lblReturn.Visible=false;
                    dtpReturnDate.Visible=false;
                    cmbBookStatus.Visible = false;
                    lblBookStatus.Visible = false;

                    lblReturnableDate.Visible = true;
                    dtpReturnableDate.Visible=true;

                    lblReturnableDate.Top = lblReturn.Top;
                    dtpReturnableDate.Top = dtpReturnDate.Top;

                    // The tab is removed outright rather than hidden, so it cannot be reached
                    // again in this form instance.
                    tabControl1.TabPages.Remove(tabPage3);

                    lblIssuedDate2.Visible=false;
                    lblIssuedDate.Visible=false;

                    btnReturnAdd.Visible = false;
                    btnReturnEdit.Visible = false;
                    btnReturnRemove.Visible = false;

                    btnIssueAdd.Enabled = true;
                    btnIssueEdit.Enabled=false;
                    btnIssueRemove.Enabled=false;

                    lblHelp.Visible = true;

                }
                else
                {

                    // Return mode fills the status choices from the procedure, using status ids 2
                    // and 6 as its two bounds. It then appends "-Select One-" after them and
                    // selects it, so no real status is chosen by default.
                    cmdR.CommandText = "select_bookStatus_on_statusId_between_status";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pStatusId1", SqlDbType.SmallInt).Value = 2;
                    cmdR.Parameters.Add("@pStatusId2", SqlDbType.SmallInt).Value = 6;
                   
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbBookStatus.Items.Add(dr["fstatus"].ToString());
                    }
                    dr.Close();

                    cmbBookStatus.Items.Add("-Select One-");
                    cmbBookStatus.Text = "-Select One-";

                    tabPage1.Text = "Book Return/Renewal";
                    chkAuto.Visible = false;

                    lblBookNo.Text = "* Issued Book No";
                    gpbStudent.Text = "Student Details [Book Issued to]";
                    lblAvailableHelp.Visible=false;


                    dtpIssueDate.Visible = false;
                    lblIssueDate.Visible = false;

                   

                    lblReturn.Visible = true;
                    dtpReturnDate.Visible = true;

                   

                    btnIssueAdd.Visible = false;
                    btnIssueEdit.Visible = false;
                    btnIssueRemove.Visible = false;

                    btnReturnAdd.Enabled = true;
                    btnReturnEdit.Enabled = false;
                    btnReturnRemove.Enabled = false;

                    // The order matters: the status row first takes the return date's old Top, and
                    // only then does the return date move up into the hidden issue date's slot.
                    // Swapping the pairs would put the status row at the issue date's position.
                    lblBookStatus.Top = lblReturn.Top;
                    cmbBookStatus.Top = dtpReturnDate.Top;

                    lblReturn.Top = lblIssueDate.Top;
                    dtpReturnDate.Top = dtpIssueDate.Top;

                    lblOldReturnableDate.Visible = true;

                }

                // Both modes show dates as a two-digit day, a two-digit month and a four-digit
                // year. The issue and returnable pickers start at CModule.systemDate, assigned as
                // a long date string through Text.
                dtpIssueDate.Format = DateTimePickerFormat.Custom;
                dtpIssueDate.CustomFormat = "dd-MM-yyyy";
                dtpIssueDate.Text = CModule.systemDate.ToLongDateString();

                dtpReturnDate.Format = DateTimePickerFormat.Custom;
                dtpReturnDate.CustomFormat = "dd-MM-yyyy";

                dtpReturnableDate.Format = DateTimePickerFormat.Custom;
                dtpReturnableDate.CustomFormat = "dd-MM-yyyy";
                dtpReturnableDate.Text = CModule.systemDate.ToLongDateString();


                // Both grids get the same look. EditProgrammatically blocks user edits but still
                // lets the search code write the row numbers into column 0.
                g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Bold);
                g1.BackgroundColor = this.BackColor;
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g1.AllowUserToResizeColumns = false;
                g1.EditMode = DataGridViewEditMode.EditProgrammatically;


                g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Bold);
                g2.BackgroundColor = this.BackColor;
                g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g2.AllowUserToResizeColumns = false;
                g2.EditMode = DataGridViewEditMode.EditProgrammatically;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

            try    {

                    // Picks one of two background images from the Images folder beside the
                    // executable, by the DbModule.rensalin flag. Any failure, such as a missing
                    // file, is ignored and the default background stays.
                    this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));


                    grpMain.BackgroundImage = this.BackgroundImage;
                    grpMain2.BackgroundImage = this.BackgroundImage;

                }
            catch (Exception){}
         }


        /// <summary>
        /// Loads one lending entry by the typed issue number into the book labels, dates, status
        /// and user number. In return mode it then fills g2 with the entry's bookLendingSub rows,
        /// and finally it loads the user through btnSearchUsr_Click. An empty issue number does
        /// nothing; an unknown one clears the user number, leaves the book labels unchanged and
        /// queries g2 with blId "0".
        /// </summary>
        private void btnSearchIssueNo_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            SqlDataAdapter cda = new SqlDataAdapter();
            DataSet cds = new DataSet();
            string blId = "0";

            if (!txtEntryNo.Text.Equals(""))
            {
                try
                {
                    txtUsrNo.Text = "";
                    cmbBookNo.Enabled = true;

                    cmdR.CommandText = "select_issueDetails_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        lblBookTitle0.Text = dr["title"].ToString();
                        lblBStatus.Text = "Issue Status : ";
                        lblBStatus2.Text = dr["bookStatus"].ToString();
                        lblOldReturnableDate.Text = dr["issuedTo"].ToString();

                        lblBookTitle.Text = "Title : " + dr["title"].ToString();
                        lblBookCat.Text = "Category : " + dr["category"].ToString();
                        lblBookSubCat.Text = "Sub Category : " + dr["subCategory"].ToString();
                        lblAuthor.Text = "Author(s) : " + dr["bookAuthor"].ToString();
                        lblPublisher.Text = "Publisher : " + dr["publisher"].ToString();
                        lblCopies.Text = "Copies : " + dr["noCopies"].ToString();
                        lblPrice.Text = "Price : " + dr["price"].ToString() + " - Pages : " + dr["pages"].ToString();
                        lblRemarks.Text = "Remarks : " + dr["remarks"].ToString();
                        lblIsbn.Text = "ISBN : " + dr["isbn"].ToString();
                        lblDescription.Text = "Description : " + dr["bookDescription"].ToString();



                        int initialBookno = Int32.Parse(dr["initialBN"].ToString());

                        int noCopies = Int32.Parse(dr["noCopies"].ToString());

                        string bookId = dr["bookId"].ToString();

                        blId = dr["blId"].ToString();


                        // Issue mode puts the issue date back into the editable picker. Return
                        // mode only shows it in lblIssuedDate, whose text btnReturnOk_Click later
                        // sends as @pIssueDate.
                        if (this.Tag.ToString().Contains("lending"))
                        {
                            dtpIssueDate.Text = dr["issuedFrom"].ToString();
                        }
                        else
                        {
                            lblIssuedDate.Text = dr["issuedFrom"].ToString();
                        }
                        dtpReturnableDate.Text = dr["issuedTo"].ToString();


                        // Once an entry is found, the return side can only edit or remove it, not
                        // add it again.
                        btnReturnAdd.Enabled = false;
                        btnReturnEdit.Enabled = true;
                        btnReturnRemove.Enabled = true;


                        // Issued, Renewed and Returned entries all preselect "Returned" as the
                        // proposed action; any other stored status is copied into the combo as it
                        // is.
                        if (lblBStatus2.Text.Equals("Issued") || lblBStatus2.Text.Equals("Renewed") || lblBStatus2.Text.Equals("Returned"))
                        {
                            cmbBookStatus.Text = "Returned";
                        }
                        else
                        {
                            cmbBookStatus.Text = lblBStatus2.Text;
                        }

                        // In issue mode, only an entry still in status "Issued" can be edited or
                        // removed. For any other status all three issue buttons are disabled, so
                        // that entry cannot be changed from this mode.
                        if (this.Tag.ToString().Contains("lending"))
                        {
                            if (lblBStatus2.Text.Equals("Issued"))
                            {
                                btnIssueAdd.Enabled = false;
                                btnIssueEdit.Enabled = true;
                                btnIssueRemove.Enabled = true;
                            }
                            else
                            {
                                btnIssueEdit.Enabled = false;
                                btnIssueRemove.Enabled = false;
                                btnIssueAdd.Enabled = false;
                            }
                        }

                        txtUsrNo.Text = dr["usrNo"].ToString();

                        // The combo is narrowed to this entry's single book number and selected,
                        // which is the text btnAdd_Click and btnReturnOk_Click parse.
                        cmbBookNo.Items.Clear();
                        cmbBookNo.Items.Add(dr["bookNo"].ToString());

                        cmbBookNo.SelectedIndex = 0;

                    }

                    dr.Close();

                    if (!this.Tag.ToString().Contains("lending"))
                    {
                        cmdR.CommandText = "select_bookLendingSub_on_blId";
                        cmdR.Parameters.Clear();
                        // blId is still "0" when no entry was read, so g2 is then filled with
                        // whatever the procedure returns for id 0.
                        cmdR.Parameters.Add("@pBlId", SqlDbType.Int).Value =blId ;
                        cda.SelectCommand = cmdR;
                        cda.Fill(cds);
                        g2.DataSource = cds.Tables[0];

                        // Numbers the rows 1, 2, 3 and so on in column 0. The loop stops one short
                        // of RowCount, treating the last row as the grid's new-row line: with
                        // three data rows RowCount is 4 and rows 0 to 2 are numbered.
                        for (int i = 0; i < g2.RowCount - 1; i++)
                        {
                            g2.Rows[i].Cells[0].Value = (i + 1).ToString();
                        }

                        // Column 2 is hidden. btnReturnOk_Click later reads column 1 of the last
                        // data row as the previous renewal date.
                        g2.Columns[2].Visible = false;
                        g2.Columns[0].Width = 60;
                        g2.Columns[1].Width = 150;
                        g2.Columns[3].Width = 150;

                        g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g2.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g2.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    }

                    // Passing this handler's sender means sender is not txtUsrNo inside
                    // btnSearchUsr_Click, so the issue button states set above are kept.
                    if (!txtUsrNo.Text.Trim().Equals(""))
                    {
                        btnSearchUsr_Click(sender, e);
                    }

            }
            catch (Exception ex)
            {
                if (dr != null && !dr.IsClosed) dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the student named by txtUsrNo and lists that user's pending issues in g1. Only
        /// when the event comes from txtUsrNo does it also decide whether a new issue may be added.
        /// An unknown user clears the details label and leaves g1 as it was; an empty user number
        /// changes nothing.
        /// </summary>
        private void btnSearchUsr_Click(object sender, EventArgs e)
        {
            SqlDataReader dr=null;

            SqlDataAdapter cda = new SqlDataAdapter();
            DataSet cds = new DataSet(); 

            try
            {
                if (!txtUsrNo.Text.Trim().Equals(""))
                {
                    lblStudDetails.Text = "";
                    string det = "";

                    cmdR.CommandText = "select_admissionmasterDetails_in_usrNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        // Builds a multi-line text. For gender "M" it reads "NAME:  student", then
                        // an indented line "S/o father", then "GENDER:  M"; any other gender value
                        // gives "D/o ".
                        det = dr["gender"].ToString() == "M" ? "S/o " : "D/o ";

                        det = "NAME:  " + dr["student"].ToString() + "\n                     " + det;
                        det = det + dr["father"].ToString() + "\n";
                        det = det + "GENDER:  " + dr["gender"].ToString() ;

                        // Semester is added only when amId is not null. Division, class number and
                        // batch are added only when division is not null as well.
                        if (dr["amId"] != DBNull.Value)
                        {
                            det = det + ", " + dr["semesterName"].ToString() ;

                            if (dr["division"] != DBNull.Value )
                            {
                                det = det + " , " + dr["division"].ToString()  ;
                                det = det + ", C#: " + dr["classNo"].ToString() ;
                                det = det + "\nBatch: " + dr["batchName"].ToString() ;
                            }
                        }

                        // Only a call raised by txtUsrNo touches btnIssueAdd: it is enabled, then
                        // disabled again when smStatusId is 28 or more. A non-numeric smStatusId
                        // throws into the catch.
                        if (sender == txtUsrNo)
                        {
                            btnIssueAdd.Enabled = true;
                            if (Int32.Parse(dr["smStatusId"].ToString()) >= 28)
                            {
                                btnIssueAdd.Enabled = false;
                            }
                        }

                        lblStudDetails.Text = det;

                        // The reader is closed before the adapter runs the next procedure. Both
                        // use the same connection, and SqlClient allows only one open reader per
                        // connection unless multiple active result sets are enabled.
                        dr.Close();
                        cmdR.CommandText = "select_pendingIssues_usrNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                        // Pending issues are filtered with status ids 2 and 4 as the procedure's
                        // two bounds.
                        cmdR.Parameters.Add("@pStatusId1", SqlDbType.SmallInt).Value = 2;
                        cmdR.Parameters.Add("@pStatusId2", SqlDbType.SmallInt).Value = 4;

                        cda.SelectCommand = cmdR;
                        cda.Fill(cds);
                        g1.DataSource = cds.Tables[0];

                        // Rows are numbered as in g2. The fixed column indexes below need the
                        // procedure to return at least eight columns; fewer throws into the catch
                        // after the rows are already bound.
                        for (int i = 0; i < g1.RowCount - 1; i++)
                        {
                            g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                        }

                        g1.Columns[1].Visible = false;
                        g1.Columns[3].Visible = false;

                        g1.Columns[0].Width = 40;
                        g1.Columns[4].Width = 280;
                        g1.Columns[6].Width = 110;
                        g1.Columns[7].Width = 110;

                        g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                }

                // Closes the reader when it was opened but not yet closed, as when no user row was
                // read. Closing an already closed reader has no effect.
                if (dr != null)
                {
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Saves a book issue: a new one when sent by btnIssueAdd, otherwise an update of the entry
        /// named by txtEntryNo. Format, date and confirmation checks come first and all reads
        /// follow before the transaction. The lending row, the copy's status and, for a new issue,
        /// the used entry number are then written together.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            SqlDataReader dr=null;

            string categoryCode = "";
            string subCategoryCode = "";
            string bookSlNo = "";
            
            string book_no_format_error = "";
            int userId =0;

            string blId = "0";
            string bookId = "0";

            //Book No Format Check
            if (cmbBookNo.Text.Length >5 )
            {
                // The book number is split by position: "NVEN12" gives category "NV", subcategory
                // "EN" and serial "12". The codes are upper-cased, and the serial stays text that
                // SqlClient must convert for the Int parameter, so a non-numeric serial fails when
                // the command runs.
                categoryCode = cmbBookNo.Text.Substring(0, 2).ToUpper();
                subCategoryCode = cmbBookNo.Text.Substring(2, 2).ToUpper();
                bookSlNo = cmbBookNo.Text.Substring(4);
                if (bookSlNo == "0" || bookSlNo == "")
                {
                    book_no_format_error = "Invalid Book No...[Help: Book No->Cat Code+Sub Cat Code+Book S#] Ex:NVEN12";
                }
            }
            else
            {
                book_no_format_error = "Invalid Book No [Min Length 6 Chars]...[Help: Book No->Cat Code+Sub Cat Code+Book S#] Ex:NVEN12";
            }

            if (!book_no_format_error.Equals(""))
            {
                MessageBox.Show(book_no_format_error, "Invalid Book No Format", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            //Check Date
            TimeSpan ts = dtpReturnableDate.Value - dtpIssueDate.Value;
            // TimeSpan.Days truncates toward zero, so only a returnable date at least one whole
            // day before the issue date is rejected. A gap of -1.5 days gives -1 and fails; -0.5
            // days gives 0 and passes.
            if (ts.Days < 0)
            {
                MessageBox.Show("ERROR!! Issue Date cannot be beyond Return Date", "Check Book Issue/Return Date", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Save Prompt

            if (MessageBox.Show("Continue with Saving?", "Book Issueing", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }



            try
            {
                // A new issue reads the next entry number again just before saving, overwriting
                // the one shown. An update needs the existing blId and stops when the lookup
                // returns "0".
                if (sender == btnIssueAdd)
                {
                    txtEntryNo.Text = DbModule.getEntryNo("bookIssueNo", DbModule.loginLocationId);

                }
                else
                {
                    // Single quotes are doubled because the entry number is placed inside a quoted
                    // condition string.
                    blId = DbModule.getSingleFieldT("bookLending", "blId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'");
                    if (blId.Equals("0"))
                    {
                        MessageBox.Show("Issue No not Found..", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }


                cmdR.CommandText = "select_studentDetails_on_usrNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                // Turns the user number into the student id stored on the lending row. No row, or
                // a non-numeric result, throws here, and the catch stops the save before any
                // transaction starts.
                userId = Int32.Parse(cmdR.ExecuteScalar().ToString());


                cmdR.CommandText = "select_bookMaster_on_category_subCategory_Code_bookSlNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCategoryCode", SqlDbType.VarChar).Value = categoryCode;
                cmdR.Parameters.Add("@pSubCategoryCode", SqlDbType.VarChar).Value = subCategoryCode;
                cmdR.Parameters.Add("@pBookSlNo", SqlDbType.Int).Value = bookSlNo;


                dr = cmdR.ExecuteReader();

                // If no book matches the codes and serial, bookId stays "0" and that value is what
                // the writes below receive.
                if (dr.Read())
                {
                    bookId = dr["bookId"].ToString();
                }

                dr.Close();
           
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }

            // From here on every write goes through cmdW inside this transaction. cmdR carries no
            // transaction, so it is not used again in this method.
            SqlTransaction sqlTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = sqlTrans;


            try
            {

                cmdW.CommandText = "add_edit_bookLending";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pBlId", SqlDbType.Int).Value = blId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pStudId", SqlDbType.Int).Value = userId;
                cmdW.Parameters.Add("@pBookId", SqlDbType.Int).Value = bookId;
                cmdW.Parameters.Add("@pBookSlNo", SqlDbType.Int).Value = bookSlNo;
                // Dates go to SmallDateTime parameters as long date strings, which carry no time
                // of day. The issue status id written here is 2.
                cmdW.Parameters.Add("@pIssueDate", SqlDbType.SmallDateTime).Value = dtpIssueDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pIssueStatusId", SqlDbType.SmallInt).Value = 2;
                // Empty remarks are stored as "NA".
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                cmdW.Parameters.Add("@pReturnableDate", SqlDbType.SmallDateTime).Value = dtpReturnableDate.Value.ToLongDateString();
               
                cmdW.ExecuteNonQuery();

                // The copy named by bookId and serial gets status 2, the same id just written to
                // the lending row.
                cmdW.CommandText = "update_bookSub_status";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pBookId", SqlDbType.Int).Value = bookId;
                cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 2;
                cmdW.Parameters.Add("@pBookSlNo", SqlDbType.Int).Value = bookSlNo;
                cmdW.ExecuteNonQuery();

                // Only a new issue advances the stored entry number. It does so inside the same
                // transaction, so a rollback also leaves the counter unchanged.
                if (sender == btnIssueAdd)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "bookIssueNo";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                }

                // The commit comes before the OK message and the reset, so the form is only
                // cleared after a successful save; clearControls(true) also fetches the next entry
                // number.
                sqlTrans.Commit();

                MessageBox.Show("OK");
                clearControls(true);


            }
            catch (Exception ex)
            {
                // Any failure in the writes rolls back every one of them, including the entry
                // number update.
                sqlTrans.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Looks up a book by the number typed in txtBookNo, shows its details and fills cmbBookNo
        /// with the serial numbers returned for that book. In return mode, when the typed number is
        /// not in that list, it also loads the lending entry and student for that book and serial.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SqlDataReader dr=null;

            string categoryCode = "";
            string subCategoryCode = "";
            string bookSlNo = "";
            string studInfo = "";

            string book_no_format_error = "";

            string bookId = "0";
            int lclbtIndex = 0;
            bool foundInList=false;
            string bsStatus = "0";

            //Book No Format Check
            if (txtBookNo.Text.Length >5)
            {
                categoryCode = txtBookNo.Text.Substring(0, 2).ToUpper();
                subCategoryCode = txtBookNo.Text.Substring(2, 2).ToUpper();
                bookSlNo = txtBookNo.Text.Substring(4);
                if (bookSlNo == "0" || bookSlNo == "")
                {
                    book_no_format_error = "Invalid Book No...[Help: Book No->Cat Code+Sub Cat Code+Book S#] Ex:NVEN12";
                }
            }
            else
            {
                book_no_format_error = "Invalid Book No [Min Length 6 Chars]...[Help: Book No->Cat Code+Sub Cat Code+Book S#] Ex:NVEN12";
            }

            if (!book_no_format_error.Equals(""))
            {
                MessageBox.Show(book_no_format_error, "Invalid Book No Format", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            try
            {
                cmdR.CommandText = "select_bookMaster_on_category_subCategory_Code_bookSlNo";
                cmdR.Parameters.Clear();
                // The codes are declared two characters long, matching the two-character slices
                // taken above.
                cmdR.Parameters.Add("@pCategoryCode", SqlDbType.VarChar,2).Value = categoryCode;
                cmdR.Parameters.Add("@pSubCategoryCode", SqlDbType.VarChar,2).Value = subCategoryCode;
                cmdR.Parameters.Add("@pBookSlNo", SqlDbType.Int).Value = bookSlNo;


                dr = cmdR.ExecuteReader();
                if (dr.Read())
                {
                    bookId = dr["bookId"].ToString();

                    lblBookTitle0.Text= dr["title"].ToString();
                    lblBookTitle.Text = "Title: " + dr["title"].ToString();
                    lblBookCat.Text = "Category: " + dr["category"].ToString();
                    lblBookSubCat.Text = "Sub Category: " + dr["subCategory"].ToString();
                    lblAuthor.Text = "Author(s): " + dr["bookAuthor"].ToString();
                    lblPublisher.Text = "Publisher: " + dr["publisher"].ToString();
                    lblCopies.Text = "Copies: " + dr["noCopies"].ToString();
                    lblPrice.Text = "Price: " + dr["price"].ToString();
                    lblPages.Text = "       Pages : " + dr["pages"].ToString();
                    lblRemarks.Text = "Remarks: " + dr["remarks"].ToString();
                    lblIsbn.Text = "ISBN: " + dr["isbn"].ToString();
                    lblDescription.Text = "Description: " + dr["bookDescription"].ToString();


                    int initialBookno = Int32.Parse(dr["initialBN"].ToString());

                }


                dr.Close();

                 // The combo starts empty with "Not Available" until the list below proves
                 // otherwise. With no matching book, the numbers are queried for bookId "0".
                 cmbBookNo.Items.Clear();

                 lblAvailable.Text = "Not Available";
                 lblAvailable.ForeColor = Color.Red;

                cmdR.CommandText = "select_bookNos_bookId";

                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pBookId", SqlDbType.Int).Value = bookId;

                dr = cmdR.ExecuteReader();

                while(dr.Read())
                {
                    cmbBookNo.Items.Add(dr["bookSlNo"].ToString());
                }

                dr.Close();

                // Selects the typed number only on an exact, case-sensitive text match with a
                // listed item. foundInList records the result for the return-mode branch below.
                for (lclbtIndex = 0; lclbtIndex < cmbBookNo.Items.Count; lclbtIndex++)
                {
                    if (cmbBookNo.Items[lclbtIndex].ToString().Equals(txtBookNo.Text))
                    {
                        cmbBookNo.Text = txtBookNo.Text;
                        foundInList = true;
                        break;
                    }
                }


                // Any returned number makes the book show as Available. If the typed number was
                // not matched, the first listed number is selected.
                if (cmbBookNo.Items.Count > 0)
                    {
                        lblAvailable.Text = "Available";
                        lblAvailable.ForeColor = Color.Green;
                        if (cmbBookNo.Text.Equals(""))
                        {
                            cmbBookNo.SelectedIndex = 0;
                        }
                    }


                if (!this.Tag.ToString().Contains("lending"))
                {
                   

                    // A typed number missing from the list is looked up as a lent copy: its entry
                    // number, user, issue date and status are loaded into the form.
                    if (!foundInList)
                    {
                        cmdR.CommandText = "select_Student_bookLending_Details";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pBookId", SqlDbType.Int).Value = bookId;
                        cmdR.Parameters.Add("@pBookSlNo", SqlDbType.Int).Value = bookSlNo;

                        dr = cmdR.ExecuteReader();

                        if (dr.Read())
                        {
                            txtEntryNo.Text = dr["entryNo"].ToString();

                            txtUsrNo.Text = dr["usrNo"].ToString();

                            lblIssuedDate.Text = dr["issueDate"].ToString();
                            bsStatus = dr["fstatus"].ToString();

                            // A status of "W" adds the renewal date to lblMessage, and "P"
                            // relabels the date as "Return/Renewal Date". Any other status gives
                            // an empty message and "Return Date".
                            lblMessage.Text = bsStatus == "W" ? "Renewed on: " + dr["returnDate"].ToString() : "";

                            lblReturn.Text = bsStatus == "P" ? "Return/Renewal Date" : "Return Date";

                            cmbBookNo.Items.Clear();
                            cmbBookNo.Items.Add(dr["bookNo"].ToString());
                            cmbBookNo.SelectedIndex = 0;

                            // The combo is locked to the one found book number, which is the text
                            // the return save later parses.
                            cmbBookNo.Enabled = false;
                        }

                        dr.Close();

                        btnReturnAdd.Enabled = true;


                        // Student details here are a single line of name and class. Unlike
                        // btnSearchUsr_Click, this branch does not refresh g1.
                        if (!txtUsrNo.Text.Trim().Equals(""))
                        {
                            cmdR.CommandText = "select_admissionmasterDetails_in_usrNo";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtUsrNo.Text.Trim();
                            dr = cmdR.ExecuteReader();
                            if (dr.Read())
                            {
                                studInfo = "NAME  : " + dr["student"].ToString() + ", " + dr["semesterName"].ToString() + " , " + dr["division"].ToString() + ", C#    :" + dr["classNo"].ToString() + "\nBatch : " + dr["batchname"].ToString();
                            }
                            lblStudDetails.Text = studInfo;
                            dr.Close();
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                if (dr != null && !dr.IsClosed) dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Resets the form for the next entry: optionally a fresh issue number, empty inputs and
        /// all three pickers at CModule.systemDate. It also clears the book labels and, in both
        /// modes, enables Add with Edit and Remove disabled.
        /// </summary>
        private void clearControls(bool resetIssueNo)
        {
            try{
                    if (resetIssueNo)
                    {
                        txtEntryNo.Text = DbModule.getEntryNo("bookIssueNo", DbModule.loginLocationId);
                    }


                   txtUsrNo.Text = "";
                   txtBookNo.Text = "";
                   cmbBookNo.Text = "-Select One-";

                  dtpIssueDate.Text = CModule.systemDate.ToLongDateString();
                  dtpReturnDate.Text = CModule.systemDate.ToLongDateString();
                  dtpReturnableDate.Text = CModule.systemDate.ToLongDateString();


                  // Blanks the text of every control directly inside gpbBookDetails, whatever its
                  // type.
                  foreach (Control c in gpbBookDetails.Controls) c.Text = "";
                  lblStudDetails.Text = "";

                  btnIssueAdd.Enabled = true;
                  btnIssueEdit.Enabled = false;
                  btnIssueRemove.Enabled = false;

                  btnReturnAdd.Enabled = true;
                  btnReturnEdit.Enabled = false;
                  btnReturnRemove.Enabled = false;

                  lblIssuedDate.Text = "";
                  lblIssuedDate2.Text = "";
                  lblAvailable.Text = "";
                  lblBookTitle0.Text = "";
                  lblBStatus.Text = "";
                  lblBStatus2.Text = "";
                  cmbBookNo.Text = "";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());

            }
            
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearControls(true);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Records a return or renewal for the entry in txtEntryNo, with the action taken from
        /// cmbBookStatus. It resolves blId, bookId and the status id before opening the
        /// transaction. It then updates the lending row and the copy's status, and for a renewal it
        /// also writes a bookLendingSub row.
        /// </summary>
        private void btnReturnOk_Click(object sender, EventArgs e)
        {
         
            string roBookSlNo = "";

            string roCategoryCode = "";
            string roSubCategoryCode = "";
            string book_no_format_error = "";
            string blId = "0";
            string bookId = "0";
            //Book No Format Check
            if (cmbBookNo.Text.Length >5)
            {
                roCategoryCode = cmbBookNo.Text.Substring(0, 2).ToUpper();
                roSubCategoryCode = cmbBookNo.Text.Substring(2, 2).ToUpper();
                roBookSlNo = cmbBookNo.Text.Substring(4);
                if (roBookSlNo == "0" || roBookSlNo == "")
                {
                    book_no_format_error = "Invalid Book No...[Help: Book No->Cat Code+Sub Cat Code+Book S#] Ex:NVEN12";
                }
            }
            else
            {
                book_no_format_error = "Invalid Book No [Min Length 6 Chars]...[Help: Book No->Cat Code+Sub Cat Code+Book S#] Ex:NVEN12";
            }

            if (!book_no_format_error.Equals(""))
            {
                MessageBox.Show(book_no_format_error, "Invalid Book No Format", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Only a renewal checks this pair: the new returnable date may not be a whole day or
            // more before the renewal date. A plain return skips this check but still sends
            // dtpReturnableDate below.
            TimeSpan ts = dtpReturnableDate.Value - dtpReturnDate.Value;
            if (ts.Days < 0 && cmbBookStatus.Text.Equals("Renewed"))
            {
                MessageBox.Show("ERROR!! New Returnable Date cannot be beyond Renewal Date", "Check Book Renewal/Returnable Date", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Save Prompt

            if (MessageBox.Show("Continue with Saving?", "Book Return/Renewal", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            try
            {
                // A failed lookup is only reported. blId then stays "0" and the check below stops
                // the save.
                blId = DbModule.getSingleFieldT("bookLending", "blId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'");
                bookId = DbModule.getSingleFieldT("bookLending", "bookId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'");
            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message.ToString());
            }
            if (blId.Equals("0"))
            {
                MessageBox.Show("Issue No not Found..", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The chosen status text, such as "Renewed", is turned into its stored id. The code
            // treats "0" as no match and stops before any write.
            string sBookStatusId = DbModule.getSingleFieldT("bookStatus", "statusId", "fstatus='" + cmbBookStatus.Text.Replace("'", "''") + "'");
            if (sBookStatusId.Equals("0"))
            {
                MessageBox.Show("Return Status Missing..", "Book Return/Renewal", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            SqlTransaction sqlTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = sqlTrans;


            // Starts as the current time and is replaced by column 1 of g2's last data row when
            // that text parses as a date. An empty g2, or text that is not a date, silently keeps
            // the default.
            DateTime oldRenewalDate = DateTime.Now;

            try
            {
                oldRenewalDate = DateTime.Parse(g2.Rows[g2.RowCount - 2].Cells[1].Value.ToString());
            }
            catch (Exception) { }
            try
            {
                cmdW.CommandText = "add_edit_bookLending";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pBlId", SqlDbType.Int).Value = blId;

                // The action code is "W" for Renewed and "R" for every other status.
                cmdW.Parameters.Add("@pAction", SqlDbType.Char).Value = cmbBookStatus.Text.Equals("Renewed") ? "W" : "R";
                // The issue date comes from lblIssuedDate, so a search must have filled it first.
                // Empty text cannot be converted, and the save then rolls back.
                cmdW.Parameters.Add("@pIssueDate", SqlDbType.SmallDateTime).Value = lblIssuedDate.Text;
                cmdW.Parameters.Add("@pReturnDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pReturnStatusId", SqlDbType.SmallInt).Value = sBookStatusId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                cmdW.Parameters.Add("@pLastRenewalDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pReturnabledate", SqlDbType.SmallDateTime).Value = dtpReturnableDate.Value.ToLongDateString();

                cmdW.ExecuteNonQuery();

                 cmdW.CommandText = "update_bookSub_status";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pBookId", SqlDbType.Int).Value = bookId;
                // The copy gets the same status id as the return status written to the lending
                // row.
                cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = sBookStatusId;
                cmdW.Parameters.Add("@pBookSlNo", SqlDbType.Int).Value = roBookSlNo;
                cmdW.ExecuteNonQuery();

                // Only a renewal adds the sub row. @pAdd is "Y" when sent by btnReturnAdd and "N"
                // otherwise, and the previous renewal date read from g2 goes with it.
                if (cmbBookStatus.Text.Equals("Renewed"))
                {
                    cmdW.CommandText = "add_edit_booklendingSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pBlId", SqlDbType.Int).Value = blId;
                    cmdW.Parameters.Add("@pRenewalDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Text;
                    cmdW.Parameters.Add("@pReturnableDate", SqlDbType.SmallDateTime).Value = dtpReturnableDate.Text;
                    cmdW.Parameters.Add("@pOldRenewalDate", SqlDbType.SmallDateTime).Value = oldRenewalDate.ToLongDateString();
                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnReturnAdd ? "Y" : "N";

                    cmdW.ExecuteNonQuery();
                }

                sqlTrans.Commit();

                MessageBox.Show("OK");
                clearControls(true);
                
            }
            catch (Exception ex)
            {
                // The rollback undoes the lending update, the status update and any sub row
                // together.
                sqlTrans.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        
        }

        /// <summary>
        /// Reflows the return panel for the chosen status. Renewed shows a new returnable date
        /// under the return date and pushes the status row below it; any other choice hides that
        /// date and puts the status row back under the return date.
        /// </summary>
        private void cmbBookStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter cda = new SqlDataAdapter();
            DataSet cds = new DataSet(); 

             try
             {
                 if (cmbBookStatus.Text.Equals("Renewed"))
                 {
                     lblReturnableDate.Visible = true;
                     dtpReturnableDate.Visible = true;
                     lblReturnableDate.Text = "New Returnable Date";
                     dtpReturnableDate.Text = CModule.systemDate.ToLongDateString();

                     // Positions are worked out from lblReturn and dtpReturnDate, not from the
                     // moved controls' current places, so switching back and forth always gives
                     // the same layout. A return label at Top 100 with Height 20 puts the new
                     // label at 135 and the status label 15 pixels below that.
                     lblReturnableDate.Top = lblReturn.Top + lblReturn.Height + 15;
                     dtpReturnableDate.Top = dtpReturnDate.Top + dtpReturnDate.Height + 10;
                     lblBookStatus.Top = lblReturnableDate.Top + lblReturnableDate.Height + 15;
                     cmbBookStatus.Top = dtpReturnableDate.Top + dtpReturnableDate.Height + 10;
                     lblReturn.Text = "Renewal Date";

                 }
                 else
                 {
                    lblReturn.Text = "Return Date";

                    lblReturnableDate.Visible = false;
                    dtpReturnableDate.Visible = false;

                    // For any status other than Renewed, the gaps are 20 pixels under the label
                    // and 15 under the picker.
                    lblBookStatus.Top = lblReturn.Top + lblReturn.Height + 20;
                    cmbBookStatus.Top = dtpReturnDate.Top + dtpReturnDate.Height + 15;

                 }
                    
            }
        
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message.ToString());
            
             }
        }
    }
}
