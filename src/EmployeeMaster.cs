/*
 * Fills the designation list and the employee grid when the form loads, then adds one employee per
 * OK click and refreshes the grid. A single SqlCommand on the shared DbModule connection is
 * created at load and reused by every query, so each step resets its text and parameters before
 * running, and load must run before any click. The duplicate check and the insert go to the server
 * as one batch, which answers 'N' when the number already exists and 'Y' after inserting.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Employee master, as its callers use it: opened with Tag "normal" (Courses' new class teacher
    /// link, the help page) to add an employee with number, name and designation; the caller reloads
    /// its employee list once it closes.
    /// </summary>
    public partial class EmployeeMaster : Form
    {
        SqlCommand cmdT;

        public EmployeeMaster()
        {
            InitializeComponent();
        }

        private void EmployeeMaster_Load(object sender, EventArgs e)
        {
            cmdT = new SqlCommand { Connection = DbModule.con };
            SqlDataReader dr = null;
            try
            {
                cmdT.CommandText = "select designation from designations order by designation";
                // A failure while reading designations is swallowed; the catch closes the reader
                // so the shared connection can run the next command, and the list then holds only
                // the placeholder.
                dr = cmdT.ExecuteReader();
                while (dr.Read()) cmbDesignation.Items.Add(dr["designation"].ToString());
                dr.Close();
            }
            catch (Exception) { if (dr != null && !dr.IsClosed) dr.Close(); }
            // The placeholder is added after the designations and selected, so it marks that
            // nothing is chosen; btnAdd_Click rejects it by its text.
            cmbDesignation.Items.Add("-Select One-");
            cmbDesignation.SelectedIndex = cmbDesignation.Items.Count - 1;
            showEmployees();
        }

        private void showEmployees()
        {
            try
            {
                cmdT.CommandText = "select e.employeeId,e.employeeNo 'Employee No',e.employee 'Name',d.designation 'Designation' from employees e left join designations d on e.designationId=d.designationId order by e.employee";
                // Clears parameters a previous add left on the shared command; this select takes
                // none.
                cmdT.Parameters.Clear();
                DataTable t = new DataTable();
                new SqlDataAdapter(cmdT).Fill(t);
                g1.DataSource = t;
                // Column 0 is employeeId, kept in the table but hidden from the user. A failed
                // query is swallowed and the grid keeps what it showed before.
                g1.Columns[0].Visible = false;
            }
            catch (Exception) { }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Number and name are checked after trimming, while the designation is checked by the
            // combo's text, not by a selected item.
            if (txtEmployeeNo.Text.Trim().Equals("") || txtEmployee.Text.Trim().Equals("") || cmbDesignation.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Check * Compulsory Entries", "Error!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                // The new row gets statusId 1 and today's date as joining date, and its
                // designationId is looked up from the designation name.
                cmdT.CommandText = "if exists(select 1 from employees where employeeNo=@pEmployeeNo) select 'N' else begin " +
                    "insert into employees(employeeNo,employee,designationId,statusId,joiningDate,lmyUserId) " +
                    "values(@pEmployeeNo,@pEmployee,(select designationId from designations where designation=@pDesignation),1,@pDate,@pLmyUserId) select 'Y' end";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = txtEmployeeNo.Text.Trim();
                cmdT.Parameters.Add("@pEmployee", SqlDbType.VarChar).Value = txtEmployee.Text.Trim();
                cmdT.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = cmbDesignation.Text;
                cmdT.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Today;
                cmdT.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                // ExecuteScalar returns the single value the batch selects, so 'N' means nothing
                // was inserted.
                if (cmdT.ExecuteScalar().ToString().Equals("N"))
                {
                    MessageBox.Show("Employee No " + txtEmployeeNo.Text + " Exists", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                MessageBox.Show("OK");
                // Only number and name are cleared; the designation stays selected for the next
                // entry.
                txtEmployeeNo.Text = ""; txtEmployee.Text = "";
                showEmployees();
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
