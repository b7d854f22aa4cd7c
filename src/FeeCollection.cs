using System;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Fee collection page, as far as its callers use it: opened modally, with no Tag
    /// (DivisionAllotment), Tag "usrNo;feeType;pending" (FeePendancyList) or "inner" (help page).
    /// Only the opening is built here: the student number and fee type of a "...;pending" Tag are
    /// shown; the collection itself is not part of this form yet.
    /// </summary>
    public partial class FeeCollection : Form
    {
        public FeeCollection()
        {
            InitializeComponent();
        }

        private void FeeCollection_Load(object sender, EventArgs e)
        {
            if (Tag != null && Tag.ToString().EndsWith(";pending"))
            {
                txtUsrNo.Text = Tag.ToString().Split(';')[0];
                txtFeeType.Text = Tag.ToString().Split(';')[1];
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
