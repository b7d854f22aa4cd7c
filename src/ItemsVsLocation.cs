/*
 * Lets a user pick a commodity, an item group and a location, shows that group's items for the
 * location in a grid, and saves the rows marked Y. Loading fills the location and commodity lists
 * from stored procedures; for the "inventory" Tag it then preselects a default commodity, whose
 * change handler fills cmbItemGroup. Picking an item group reloads the grid and adds a search link
 * per row. The formLoaded flag gates the commodity/location handler during load. Saving deletes
 * the group's rows for the location, then inserts one row per Y-marked grid row, all in one
 * transaction on DbModule.con.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace School
{
    public partial class ItemsVsLocation : Form
    {
        #region =======CONSTANTS========

        //COLUMN INDECES
        const int sl = 0;
        const int ith = 1;
        const int igh = 2;
        const int ic = 3;
        const int im = 4;
        const int cc = 5;
        const int xy = 6;
        const int ig = 7;
        const int cd = 8;

        #endregion

        /// <summary>
        /// Gate for cmbCategory_SelectedIndexChanged: while false, that handler only clears the
        /// grid. Load raises it briefly to run one commodity change, then sets it for good at the
        /// end of load.
        /// </summary>
        bool formLoaded;

        int clickedId;

        /// <summary>
        /// One search link per grid row, rebuilt on every item-group change.
        /// </summary>
        LinkLabel[] lnk;

        public ItemsVsLocation()
        {
            InitializeComponent();
        }

        string fmtStr = "";
        private void AddServices_Load(object sender, EventArgs e)
        {
            Form parentForm;
            StatusStrip statusBar;

            try
            {
                parentForm = Application.OpenForms["MainForm"];
                statusBar = (StatusStrip)parentForm.Controls["statusStrip"];
                // The progress bar is the fourth item of the main window's status strip; a failed
                // lookup here is swallowed.
                mainPgbar = (ToolStripProgressBar)statusBar.Items[3]; 
            }
            catch (Exception) { };

            // The bar is shown as 25 of 200 at the start and 80 after locations load, then hidden
            // at the end of load.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            
            // Both commands share DbModule.con: cmdR for reads and cmdW for the writes that
            // btAdd_Click runs inside a transaction.
            cmdR = new SqlCommand(); cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand(); cmdW.Connection = DbModule.con;

            cmdR.CommandType = cmdW.CommandType = CommandType.StoredProcedure;
            
            SqlDataReader dr = null;

            string iy="";
            
            try
            {
                cmdR.CommandText = "select_entryValue"; cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar); cmdR.Parameters[0].Value = "dfCommodityId";
                // Gets the default commodity id, which is later turned into a commodity name to
                // preselect.
                iy = cmdR.ExecuteScalar().ToString();

                //load Location
                cmdR.CommandText = "select_locationMaster_all"; cmdR.Parameters.Clear();

                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbLocation.Items.Add(dr["location"].ToString());
                }

                dr.Close();

                mainPgbar.Value = 80;

                // A user tied to a location gets that location fixed and the combo disabled;
                // otherwise the location with id 1 is preselected. formLoaded is still false here,
                // so this selection does not reload anything.
                if (DbModule.loginLocationId > 0)
                {
                    cmbLocation.Text = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
                    cmbLocation.Enabled = false;
                    lblLocation.Text = cmbLocation.Text;
                }
                else
                {
                    cmbLocation.Text = DbModule.getSingleFieldT("locationMaster", "location", "locationId=1");                
                }

                // The caller must set Tag before showing the form; a null Tag throws here and ends
                // up in the message box below, leaving both combos unfilled.
                if (this.Tag.ToString().Equals("inventory"))
                {
                    cmdR.CommandText = "select_commodities_all"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pInventory", SqlDbType.VarChar).Value = "Y";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                         cmbCommodity.Items.Add(dr["commodity"].ToString());
                    }
                   
                   
                    dr.Close();

                    // The placeholder goes last in the list and is selected first, so the
                    // validation in btAdd_Click and the handlers can test for it by text.
                    cmbCommodity.Items.Add("-Select One-"); cmbCommodity.Text = "-Select One-";

                    string js = DbModule.getSingleFieldT("commodities", "commodity", "cyId=" + iy);
                    
                    // formLoaded is raised only around this assignment (and the fixed one below), so setting
                    // cmbCommodity.Text runs cmbCategory_SelectedIndexChanged once and fills
                    // cmbItemGroup for the default commodity. At all other times during load the
                    // flag stays false, so the location and commodity handlers do nothing.
                    formLoaded = true;
                    // A default lookup that yields "0" leaves the placeholder selected, so no item
                    // groups are loaded.
                    cmbCommodity.Text = js == "0" ? "-Select One-" : js;
                    
                    formLoaded = false;
                }
                else if (this.Tag.ToString()=="manpower" || this.Tag.ToString()=="equipment")
                {
                   // For manpower and equipment the commodity list has a single fixed entry, and
                   // selecting it with formLoaded raised fills cmbItemGroup straight away.
                   formLoaded = true;
                   if (this.Tag.ToString() == "manpower")
                   {
                       cmbCommodity.Items.Add("MAN POWER"); 
                       cmbCommodity.Text = "MAN POWER";
                   }
                   else
                   {
                       cmbCommodity.Items.Add("EQUIPMENTS");
                       cmbCommodity.Text = "EQUIPMENTS"; 
                   }
                   formLoaded = false;
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Closes a reader left open when an exception interrupts one of the read loops.
                if (dr != null)
                    dr.Close();
              
            }   
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;

          
            lblHelpSub.Text = "Help: To Give All 'Y', Click on Type[Y/N] Column in the List then Click  on All[Y] Button.";

            lblHelp2.Text = "Click S# and Search";

            // From here on, user changes of commodity or location reach
            // cmbCategory_SelectedIndexChanged.
            formLoaded = true;
            mainPgbar.Visible = false;

            //img
            try
            {
                // The background image is chosen by DbModule.rensalin. A missing file shows the
                // full exception text but does not stop the form.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
       }

        /// <summary>
        /// Checks the three combos, resolves the location id, then replaces the item group's item
        /// list for that location with the Y-marked grid rows.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string lid = "0";
            // A placeholder in any of the three combos stops the save before the database is
            // touched.
            if (cmbCommodity.Text.Equals("-Select One-") || cmbItemGroup.Text.Equals("-Select One-") || cmbLocation.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Group/Category Name/Location Missing!", "Check * Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
           
            try
            {
                // If the name lookup throws, lid stays "0" and that value is sent as @pLocationId.
                lid = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocation.Text.Replace("'", "''") + "'");
            }
            catch(Exception)
            { }

            // The delete and every insert run in one transaction, so a failing insert rolls back
            // the delete as well.
            SqlTransaction st = DbModule.con.BeginTransaction();
            
            cmdW.Transaction = st;
            try
            {
                cmdW.CommandText = "delete_Items_list_on_location_itemGroup"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = cmbItemGroup.Text;
                cmdW.Parameters.Add("@pLocation", SqlDbType.VarChar).Value = cmbLocation.Text;

                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "add_itemsVsLocation"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = lid;
                
                // RowCount - 1 skips the grid's trailing new-row line.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    DataGridViewRow dr = g1.Rows[i];
                    
                    if (dr.Cells[xy].Value != null)
                    {
                        // Any value starting with y or Y counts, case-insensitively. For example,
                        // rows holding "Y", "n", "yes" and "" insert rows 0 and 2 only.
                        if (dr.Cells[xy].Value.ToString() != "" && dr.Cells[xy].Value.ToString().ToUpper().StartsWith("Y"))
                        {
                            // The hidden item and group id columns supply the ids; the location
                            // parameter was set once before the loop.
                            cmdW.Parameters[0].Value = dr.Cells[ith].Value.ToString();
                            cmdW.Parameters[1].Value = dr.Cells[igh].Value.ToString();
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 100;
                        }
                    }
                }
                st.Commit();
                
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
                st.Rollback();

                // An exception text containing "PK" is reported as a duplicate; any other failure
                // shows its message. In both cases the delete has been rolled back.
                if (ex.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry..", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }

            mainPgbar.Visible = false;
        }

        #region ++++++++++++ DATA GRID KEYDOWN TO SEGREGATE NUMERIC and CHARACTERS +++++++++++

        /// <summary>
        /// Restores the main window's caption and the text and colour of status-strip item 4 before
        /// closing; failures in either step are ignored.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
                ((MainForm)this.ParentForm).Text = DbModule.mainCaption;
            }
            catch (Exception)
            { };

            try
            {
                Close();
            }
            catch (Exception)
            { };
        }

        /// <summary>
        /// Shared by cmbCommodity and cmbLocation. Every call clears the grid, but only a commodity
        /// change with formLoaded set and neither combo on the placeholder reloads cmbItemGroup. A
        /// location change therefore only empties the grid.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            g1.DataSource = null;
            if (formLoaded && !cmbCommodity.Text.Equals("-Select One-") 
                            && !cmbLocation.Text.Equals("-Select One-"))
            {
                try
                {
                    if (sender == cmbCommodity && !cmbCommodity.Text.Equals("-Select One-"))
                    {
                        cmbItemGroup.Items.Clear();
                        g1.DataSource = null;
                        cmdR.CommandText = "select_itemsGroup_all_on_commodity"; cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity.Text;

                        SqlDataReader sdr = cmdR.ExecuteReader();

                        while (sdr.Read())
                        {
                            cmbItemGroup.Items.Add(sdr["category"].ToString());
                        }
                        sdr.Close();

                        // cmbItemGroup_SelectedIndexChanged does not read formLoaded, so selecting
                        // the placeholder here still runs its grid query with "-Select One-" as
                        // the group.
                        if (this.Tag.ToString().Equals("inventory"))
                        {
                            formLoaded = false;
                            cmbItemGroup.Items.Add("-Select One-");
                            cmbItemGroup.Text = "-Select One-";
                            formLoaded = true;
                        }

                    }
                   
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Uppercases each key, then lets through only Y, N or backspace (8) in columns from cc
        /// onward, and only while the cell's committed value has at most one character. If the cell
        /// value is null, ToString throws, the catch swallows it, and the key passes through
        /// uppercased.
        /// </summary>
        private void g1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());

                if ((e.KeyChar == 'N' || e.KeyChar == 'Y' || e.KeyChar == 8)
                    && g1.CurrentCell.Value.ToString().Length <= 1 && g1.CurrentCell.ColumnIndex >= cc)
                {
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception)
            { };
        }

        /// <summary>
        /// Routes keys typed into a grid cell's editor through g1_KeyPress.
        /// </summary>
        private void g1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g1_KeyPress);
            }
            catch (Exception)
            { };
        }

        /// <summary>
        /// Serves both All buttons: the sender decides whether every row except the new-row line
        /// gets "Y" or "N" in column xy.
        /// </summary>
        private void btnAllY_Click(object sender, EventArgs e)
        {
            try
            {
                string s = sender == btnAllY ? "Y" : "N";
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    DataGridViewRow dr = g1.Rows[i];

                    dr.Cells[xy].Value = s;
                }
            }
            catch (Exception)
            { };

        }
        #endregion
      
        private void btnHelp_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Takes the hidden cd value of the current row and passes the text before its first digit
        /// to ItemsSearch. For example, "ABC123" gives name "ABC" and Tag "tranPage;ABC". A value
        /// with no digit is passed whole; a value starting with a digit gives an empty name.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
         
            string name = "";

            string s = "";
            
            try
            {
                s = g1.CurrentRow.Cells[cd].Value.ToString();
                
                if (s != "")
                {
                    for (int i = 0; i < s.Length; i++)
                    {
                        char c = Convert.ToChar(s.Substring(i, 1));
                        
                        if (Char.IsDigit(c))
                        {
                            string code = s.Substring(i);
                            break;
                        }

                        name = s.Substring(0, i + 1);
                    }
                }
                
                ItemsSearch itemCodeAccount = new ItemsSearch();
                itemCodeAccount.Tag = "tranPage;" + name;
                itemCodeAccount.ShowDialog();
            }
            catch (Exception)
            { };
        }

        private void g1_MouseHover(object sender, EventArgs e)
        {
            lblHelp2.Visible = true;
        }

        private void g1_MouseLeave(object sender, EventArgs e)
        {
            lblHelp2.Visible = false;
        }

        /// <summary>
        /// Loads the grid for the chosen item group and location, hides the id and code columns,
        /// numbers the rows and overlays one search link per row.
        /// </summary>
        private void cmbItemGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
              
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            g1.DataSource = null;
         try
            {
                cmdR.CommandText = "get_Items_list_on_location_itemGroup"; cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = cmbItemGroup.Text;
                cmdR.Parameters.Add("@pLocation", SqlDbType.VarChar).Value = cmbLocation.Text;
                
                adapter.SelectCommand = cmdR;

                adapter.Fill(ds);
                
                g1.DataSource = ds.Tables[0];
                adapter.Dispose();
                g1.Columns[ith].Visible = g1.Columns[igh].Visible = g1.Columns[ig].Visible = g1.Columns[cd].Visible = false;
                g1.Columns[sl].Width = 40;
                g1.Columns[ic].Width = 80;
                g1.Columns[im].Width = 319;
                g1.Columns[cc].Width = 140;
                g1.Columns[xy].Width = 90;
                
                // Overwrites column sl with 1-based row numbers, skipping the new-row line.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[xy].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                lnk = new LinkLabel[g1.RowCount + 1];

                // Links sit at a fixed left of 5 with tops of 26 + 22 per row; for example, row 3
                // sits at top 92. The Tag holds the row index, but linkLabel1_Click works from
                // g1.CurrentRow.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    lnk[i] = new LinkLabel();
                    lnk[i].Size = new Size(15, 15);
                    lnk[i].Left = 5;
                    lnk[i].Top = 26 + (i * 22);
                    lnk[i].Tag = i.ToString();
                    lnk[i].Image = Image.FromFile(Application.StartupPath + @"\Images\search1.JPG");
                    g1.Controls.Add(lnk[i]);
                    lnk[i].Click += new EventHandler(linkLabel1_Click);
                }           
            }
         catch (Exception)
         { }        
        }        
    }
}
