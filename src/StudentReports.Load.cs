/*
 * Prepares the report form when it loads: it sets up the shared database commands, reads registry
 * and SMS gateway settings in one query, fills the filter combos on the search and SMS pages, and
 * picks the opening tab from the form's Tag. The values read here are kept in fields and control
 * properties: the progress bar, the three commands, the 1-to-1 flag and the semicolon-joined
 * gateway string in btnSendSms3.Tag. Combos are filled through fill, which always appends a
 * placeholder and selects it, so each combo has a selected item even after a failed read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Constructor, Load and the members the other parts use without declaring them. Tag: "inner"
    /// (opened from StudentRegistration), "semester;inner" (from DivisionAllotment, that class
    /// chosen) or a mode containing "sms" (opens on the SMS page).
    /// </summary>
    public partial class StudentReports : Form
    {
        // g1 columns of the search (same indexes as StudentRegistration's list): Guardian,
        // Relation, Mobile#, Father, Occupation[F], Mother, Address, Place, Country, State, City,
        // Class. gn3, rl3 and cn3 also index the SMS settings in btnSendSms3.Tag (route value,
        // SMSAddress, country code) and gn3 is the length of a mobile number and the batch size.
        private const int gn3 = 10, rl3 = 11, cn3 = 12, fr3 = 13, foc3 = 14, mr3 = 15, ad3 = 17, pc3 = 18, cr3 = 19, se3 = 20, cty3 = 21, cl3 = 24;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// All three share DbModule.con; cmdR and cmdW run stored procedures, while cmdT runs plain
        /// SQL text.
        /// </summary>
        private SqlCommand cmdR, cmdW, cmdT;
        /// <summary>
        /// Starts as a detached bar, so the field holds a usable object even when Load cannot find
        /// the main window's bar.
        /// </summary>
        private ToolStripProgressBar mainPgbar = new ToolStripProgressBar();
        private bool searchActive;
        /// <summary>
        /// True only when the registry entry 1to1SemesterToCourse reads exactly "1".
        /// </summary>
        private bool oneto1SemesterToCourse;

        public StudentReports()
        {
            InitializeComponent();
        }

        private void StudentReports_Load(object sender, EventArgs e)
        {
            SqlDataReader rs = null;
            string bmId = "0";
            string[] sms = { "SMSGateway", "SMSUserIdCap", "SMSUserId", "SMSPwdCap", "SMSPwd", "senderIdCap", "senderId", "toCap", "msgCap", "routeCap", "route", "SMSAddress", "countryCode" };
            string[] smsValue = new string[13];
            try
            {
                // Borrows item 3 of MainForm's status strip. If MainForm is not open or that item
                // is not a progress bar, the exception is swallowed and the detached bar is kept.
                Form openForm = Application.OpenForms["MainForm"];
                StatusStrip statusStrip = (StatusStrip)openForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)statusStrip.Items[3];
            }
            catch (Exception) { }
            cmdR = new SqlCommand { Connection = DbModule.con, CommandType = CommandType.StoredProcedure };
            cmdW = new SqlCommand { Connection = DbModule.con, CommandType = CommandType.StoredProcedure };
            cmdT = new SqlCommand { Connection = DbModule.con };
            foreach (var d in new[] { dtpDobFrom, dtpDobTo, dtpRegFrom, dtpRegTo, dtpSmsDate3, dtpEventDate3, dtpEventDate32 })
            {
                d.Format = DateTimePickerFormat.Custom;
                d.CustomFormat = "dd-MM-yyyy";
            }
            // Sets the birth-date search to start 20 years before the system date.
            dtpDobFrom.Value = CModule.systemDate.AddYears(-20);
            try
            {
                cmdT.CommandText = "select fentry,entryValue from registryTable where fentry in('batchName','courseName','semester','division','dfBatchId','1to1SemesterToCourse','regnNo') UNION "
                    + "select fentry,entryValue from companyTableSms where fentry in('SMSGateway','SMSUserIdCap','SMSUserId','SMSPwdCap','SMSPwd','senderIdCap','senderId','toCap','msgCap','routeCap','route','SMSAddress','countryCode')";
                // The UNION merges registry and SMS rows into one reader, so the loop below tells
                // them apart by the fentry name.
                rs = cmdT.ExecuteReader();
                while (rs.Read())
                {
                    string f = rs[0].ToString(), v = rs[1].ToString();
                    // A key found in the sms array is stored at the same index in smsValue. Any
                    // other key falls through to the label and flag branches.
                    int k = Array.IndexOf(sms, f);
                    if (k >= 0) smsValue[k] = v;
                    else if (f.Equals("batchName")) lblBatch.Text = lblBatch3.Text = v;
                    else if (f.Equals("courseName")) lblCourse.Text = lblCourse3.Text = v;
                    else if (f.Equals("semester")) { lblSemester.Text = v; lblSemester3.Text = "* " + v; }
                    else if (f.Equals("division")) lblDivision.Text = lblDivision3.Text = v;
                    else if (f.Equals("dfBatchId")) bmId = v;
                    else if (f.Equals("1to1SemesterToCourse")) oneto1SemesterToCourse = v.Equals("1");
                }
                rs.Close();
                // The gateway settings in the order btnSMS_Click reads them; the user id, password
                // and sender are stored encrypted.
                for (int k = 2; k <= 6; k += 2)
                    try { smsValue[k] = DbModule.Decryption(smsValue[k] ?? "", DbModule.key); } catch (Exception) { }
                // A country code stored as "NA" is treated as no code.
                if ("NA".Equals(smsValue[12])) smsValue[12] = "";
                // Null entries become "" so the Tag always holds 13 fields in sms-array order. For
                // example, if route is missing, field 10 is simply empty and later fields keep
                // their positions.
                btnSendSms3.Tag = string.Join(";", Array.ConvertAll(smsValue, s => s ?? ""));

                fill("select_studCourses_all", "course", cmbCourse, cmbCourse3);
                fill("select_batchNames_all", "batchName", cmbBatch, cmbBatch3);
                fill("select_all_semesterNames", "semesterName", cmbSemester, cmbSemester3);
                // A dfBatchId that is not a number looks up bmId=0. The batch is applied to both
                // combos only when the lookup does not return "0".
                string batch = DbModule.getSingleFieldT("batchMaster", "batchName", "bmId=" + (int.TryParse(bmId, out int b) ? b : 0));
                if (!batch.Equals("0")) cmbBatch.Text = cmbBatch3.Text = batch;
                cmbDivision.Items.Add("-Select One-"); cmbDivision.Text = "-Select One-";
                cmbDivision3.Items.Add("-Select One-"); cmbDivision3.Text = "-Select One-";
                fill("select_religions_all", "religion", cmbReligion);
                cmbCaste.Items.Add("-Select One-"); cmbCaste.Text = "-Select One-";
                fill("select_categories_all", "category", cmbCategory);
                fill("select_countries_all", "country", cmbCountry);
                cmbState.Items.Add("-Select One-"); cmbState.Text = "-Select One-";
                cmbCity.Items.Add("-Select One-"); cmbCity.Text = "-Select One-";
                fill("select_sms_all", "sms", cmbSms3);
                cmbEvent3.Items.Add("-Select One-"); cmbEvent3.Text = "-Select One-"; cmbEvent3.Enabled = false;

                cmdT.CommandText = "select statuse from studentStatus order by statusId";
                rs = cmdT.ExecuteReader();
                while (rs.Read()) cmbStatus.Items.Add(rs[0].ToString());
                rs.Close();
                // "[ALL]" is added after the statuses, so it is always the last item.
                cmbStatus.Items.Add("[ALL]");
                cmbStatus.Text = DbModule.getSingleFieldT("studentStatus", "statuse", "statusId=1");
                // If the name of status 1 is not in the list, Text leaves nothing selected, and
                // the selection falls back to the last item, "[ALL]".
                if (cmbStatus.SelectedIndex < 0) cmbStatus.SelectedIndex = cmbStatus.Items.Count - 1;

                cmdT.CommandText = "select designation from designations order by designation";
                rs = cmdT.ExecuteReader();
                while (rs.Read()) cmbCadre3.Items.Add(rs[0].ToString());
                rs.Close();
                cmbCadre3.Items.Add("-Select Cadre-");
                // The placeholder is added last and selected, the same way fill handles its
                // combos.
                cmbCadre3.SelectedIndex = cmbCadre3.Items.Count - 1;
            }
            catch (Exception) { if (rs != null && !rs.IsClosed) rs.Close(); }
            txtTestNos3.Text = "[Test Mobile Nos, comma separated]";
            dtpEventDate32.Enabled = false;
            txtEventTime3.Enabled = false;
            btnSearchAll.Enabled = true;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;

            string mode = Tag == null ? "" : Tag.ToString();
            // The "sms" check runs first, so a Tag containing both "sms" and ";" opens the SMS
            // page and ignores the class.
            if (mode.Contains("sms"))
                tabControl1.SelectedIndex = 2;
            else
            {
                searchActive = false;
                tabControl1.SelectedIndex = 1;
                // DivisionAllotment passes the class it shows before ";inner".
                if (mode.Contains(";") && cmbSemester.Items.Contains(mode.Split(';')[0]))
                    cmbSemester.Text = mode.Split(';')[0];
            }
        }

        /// <summary>Fills the combos from a list procedure, each ending with "-Select One-" chosen.</summary>
        private void fill(string proc, string column, params ComboBox[] combos)
        {
            SqlDataReader dr = null;
            try
            {
                cmdR.CommandText = proc;
                // cmdR is reused by every call, so parameters left from an earlier procedure are
                // cleared first.
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                    foreach (var c in combos) c.Items.Add(dr[column].ToString());
                dr.Close();
            }
            catch (Exception) { if (dr != null && !dr.IsClosed) dr.Close(); }
            // This runs even when the read failed, so each combo always ends with "-Select One-"
            // as its last, selected item.
            foreach (var c in combos)
            {
                c.Items.Add("-Select One-");
                c.SelectedIndex = c.Items.Count - 1;
            }
        }
    }
}
