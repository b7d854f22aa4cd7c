using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// The program's users as its callers use the page: the help page opens it modally with Tag "fresh"
    /// (HR Management --> User Management); it lists the users, their employee and permission count.
    /// </summary>
    public partial class UserManagement : Form
    {
        public UserManagement()
        {
            InitializeComponent();
        }

        private void UserManagement_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable t = new DataTable();
                new SqlDataAdapter(new SqlCommand("select u.userId 'User Id',u.usar 'User',e.employee 'Employee',(select count(*) from userpermissions p where p.userId=u.userId) 'Permissions' from users u left join employees e on u.accId=e.employeeId order by u.userId", DbModule.con)).Fill(t);
                g1.DataSource = t;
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
