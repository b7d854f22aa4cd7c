/*
 * Builds a fee pendency report for the chosen fee type. Each student's payments are split into
 * twelve monthly columns counted from the financial-year start, followed by columns for year
 * total, due to date, paid, discount, fine, advance and pending. With a class chosen, it lists
 * that class's students in g3. With only a batch chosen, it lists the students of every class in
 * the batch and then rolls them into one summary row per class in g33, which takes g3's place on
 * tabMain3. For "[ALL]" the same query and due calculation run once per fee type, and each pass
 * adds its figures onto the values already written in the grid row, so every pass must return the
 * same students in the same order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace School
{
    partial class FeePendancyList
    {
        /// <summary>
        /// Checks the class/batch choice, then resolves the fee types and the student set. It fills
        /// and recomputes the grid once per fee type, styles it and adds the grand total; in batch
        /// mode it also builds the class summary. Any exception in the main block closes an open
        /// reader and shows its message instead of propagating.
        /// </summary>
        private void btnSearchAll3_Click(object sender,
                                EventArgs e)
        {
            // One adapter serves every fee-type pass; only the text and parameters of its
            // SelectCommand change between passes.
            SqlDataAdapter adapter = new SqlDataAdapter();
            // One result table per pass. Only dtf1[0] is bound to g3; later tables are read row by
            // row, by index, against the grid rows.
            DataTable[] dtf1 = new DataTable[6];
            SqlDataReader sdr3 = null;
            DataGridViewRow row3;
            // tid3 holds fee type ids and tid4 the matching names from the combo. Slot 0 is the
            // selected item, and slots 0 to 4 are overwritten when "[ALL]" is chosen.
            int[] tid3 = new int[6];
            // The selected item's id seeds pass 0; a "[ALL]" selection replaces it below.
            DataItem di3 = (DataItem)cmbFeeType3.SelectedItem;
            string sid3 = di3.idField.ToString();
            string[] tid4 = new string[6];
            tid3[0] = int.Parse(sid3);
            tid4[0] = cmbFeeType3.Text;
            string sqlStr3 = "";
            string sid4 = "0";
            string sidf3 = dtpDate.Text;
            string sqlStr4 = "";
            string[] fids3 = null;
            // These are reused. Per student they hold the balance and the instalment sums; later
            // they hold the grand and per-class column totals.
            float saldo3 = 0,
                saldo4 = 0,
                saldo5 = 0,
                tPaid3 = 0;
            bool isNewAdmn3 = false;
            int ecm3 = 0,
                divisionId3 = 0,
                itf3 = 0;
            string sid5 = "0";
            string amt3 = "0";
            float tf3 = 0,
                tds3 = 0,
                tc3 = 0,
                tf4 = 0,
                tot3 = 0;
            // cfc is the number of fee-type passes: 1 for a single type, 5 for "[ALL]".
            int i5 = 0,
                i6 = 0,
                i7 = 0,
                i8 = 0,
                i9 = 0,
                cfc = 1;
            // Each row holds feeId, the new-admission flag and the old-student flag for one fee of
            // the current type. There is room for 20 fees; a 21st row from the reader would throw
            // and end in the error box.
            string[,] fees3 = new string[20, 3];
            float inst3 = 0;
            float ys3 = 0;
            string firstCol = "";
            string rowSmid3 = ""; string batchSmIds3 = "";
            // The twelve monthly windows in the query are counted from this start, so the column
            // labelled April is simply the first month after it.
            DateTime stDt3 = CModule.beginFinYear;
            // c36 carries a row's monthly values from earlier passes, cp3 accumulates column
            // totals and dfm3 holds this pass's monthly values. All are indexed directly by grid
            // column number between m4 and m3.
            float[] c36 = new float[16];float[] cp3 = new float[16];
            float[] dfm3 = new float[16];
            // d33, d36 and d38 (with tf3 and tf4) are the row's year due, paid, discount, due to
            // date and fine from earlier passes, while d34, d35 and d37 are this pass's paid,
            // discount and fine. On the first pass the earlier-pass values stay 0 because they are
            // only read when i13 > 0.
            float d33 = 0,
                d34 = 0,
                d35 = 0,
                d36 = 0,
                d37 = 0,
                d38 = 0;
            // Stops only when neither a class nor a batch is chosen; either one alone is enough to
            // search.
            if (cmbSemester3.Text.Equals("-Select One-") && cmbBatch3.Text.Equals("-Select One-")) { MessageBox.Show(lblSemester.Text + "/" + lblBatch.Text + " missing..", "[Check *Compulsory Entries]", MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            try
            {
                // Every fees3 cell starts as "0"; each pass then uses only the first i8 rows it
                // read.
                for (i6 = 0; i6 < 20; i6++) for (i7 = 0; i7 < 3; i7++) fees3[i6, i7] = "0";
                // With "[ALL]", the first five combo items become the five passes. An exception
                // here is swallowed by the empty catch, and the passes still run with whatever ids
                // were already filled.
                if (cmbFeeType3.Text.ToUpper().Equals("[ALL]"))
                {
                    cfc = 5;
                    for (i5 = 0; i5 < cfc; i5++)
                    {
                        di3 = (DataItem)cmbFeeType3.Items[i5];
                        tid3[i5] = di3.idField;
                        tid4[i5] = di3.dataField;
                    }
                }
            }
            catch (Exception) { }
            try
            {
                DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='usrNo'");
                // Single quotes are doubled because the text is embedded in a filter string. The
                // resulting id is bound as @pStatusId, so only students with this status are
                // listed.
                string sta4 = DbModule.getSingleFieldT("studentStatus", "statusId", "statuse='" + cmbRollStatus3.Text.Replace("'", "''") + "'");
                // sid4 is the fee id left out of both the year sum and the to-date due sum below.
                sid4 = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='oldBalanceFeeId'");
                string sid7 = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showUsrNoPendingList'");
                // In class mode this resolves the class's smId and an optional division; the else
                // branch fetches the smIds of the whole batch instead.
                if (!cmbSemester3.Text.Equals("-Select One-"))
                {
                    // A class after a year search: the students' grid goes back in place of the class summary.
                    if (!g3.Visible) { tabMain3.Controls.Remove(g33); tabMain3.Controls.Add(g3, 0, 1); g3.Visible = true; }
                    cmdR.CommandText = "select_smId_on_course_batchName_semName";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse3.Text;
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch3.Text;
                    cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;
                    // sid5 is the class smId bound as @pSmId for the grid query; inside the row
                    // loop it is overwritten with each row's own smId.
                    sid5 = cmdR.ExecuteScalar().ToString();
                    // The tab text has "&&" turned back into "&", since WinForms tab text doubles
                    // a literal ampersand.
                    txtCaption3.Text = tabPage2.Text.Replace("&&", "&") + " [" + cmbSemester3.Text + "]";
                    if (!cmbDivision3.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_divisionId_on_division";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pDivision", SqlDbType.VarChar).Value = cmbDivision3.Text;
                        divisionId3 = int.Parse(cmdR.ExecuteScalar().ToString());
                        // The division id is appended as a literal filter on the class query; the
                        // filter stays empty when no division is chosen.
                        sqlStr3 = " and sm.divisionId=" + divisionId3;
                        txtCaption3.Text = tabPage2.Text.Replace("&&", "&") + " [" + cmbSemester3.Text + " " + cmbDivision3.Text + "]";
                    }
                }
                else if (!cmbBatch3.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "get_smIds_in_batch_for_pendingList";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch3.Text;
                    // The result is pasted straight into an "in(...)" list, so it must already be
                    // a comma-separated list of ids.
                    batchSmIds3 = cmdR.ExecuteScalar().ToString();
                }
                // One pass per fee type; each pass re-queries the same students and adds its
                // figures onto the grid.
                for (int i13 = 0; i13 < cfc; i13++)
                {

                    if (!cmbSemester3.Text.Equals("-Select One-"))
                    {
                        // For each student this LEFT-joins twelve sums of totalPaid for this fee
                        // type, one per month window running from stDt3 plus k months to the day
                        // before stDt3 plus k+1 months. It also joins all-time sums of paid,
                        // discount and fine for the type. Example: if stDt3 is the 1st of month M,
                        // fm5 covers the 1st to the last day of M+1. Missing sums become '0.00',
                        // and yearDue, totalDue, advPaid and Pending are '0.00' placeholders
                        // overwritten below.
                        sqlStr4 = "select am.studId,am.classNo 'C#',usrNo+', '+student 'Name', '0.00' 'yearDue'," +
                    "CASE WHEN fm4.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm4.paid AS DECIMAL(9,2))) END 'April'," +
                    "CASE WHEN fm5.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm5.paid AS DECIMAL(9,2))) END 'May'," +
                    "CASE WHEN fm6.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm6.paid AS DECIMAL(9,2))) END 'June'," +
                    "CASE WHEN fm7.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm7.paid AS DECIMAL(9,2))) END 'July'," +
                    "CASE WHEN fm8.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm8.paid AS DECIMAL(9,2))) END 'August'," +
                    "CASE WHEN fm9.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm9.paid AS DECIMAL(9,2))) END 'September'," +
                    "CASE WHEN fm10.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm10.paid AS DECIMAL(9,2))) END 'October'," +
                    "CASE WHEN fm11.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm11.paid AS DECIMAL(9,2))) END 'November'," +
                    "CASE WHEN fm12.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm12.paid AS DECIMAL(9,2))) END 'December'," +
                    "CASE WHEN fm1.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm1.paid AS DECIMAL(9,2))) END 'January'," +
                    "CASE WHEN fm2.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm2.paid AS DECIMAL(9,2))) END 'February'," +
                    "CASE WHEN fm3.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm3.paid AS DECIMAL(9,2))) END 'March'," +
                    "CASE WHEN fm.totalPaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalPaid AS DECIMAL(9,2))) END 'totalPaid'," +
                    "'0.00' 'totalDue'," +
                    "CASE WHEN fm.discount IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.discount AS DECIMAL(9,2))) END 'discount'," +
                    "CASE WHEN fm.finePaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.finePaid AS DECIMAL(9,2))) END 'finePaid'," +
                    "'0.00' 'advPaid','0.00' 'Pending',am.amId,am.smId,am.newAdmn" +
                    " from admissionMaster am join studentmaster sm on am.studId=sm.studId" +
        " LEFT join (select smId,studId,sum(totalPaid) 'paid'" +
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '"+yyyymmdd(stDt3)+"' and '"+
                            yyyymmdd(stDt3.AddMonths(1).AddDays(-1)) + "' group by smId,studId) fm4 ON fm4.smId=am.smId " +
					" and fm4.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid' "+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(1)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(2).AddDays(-1)) + "' group by smId,studId) fm5 ON fm5.smId=am.smId "+
					" and fm5.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(2)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(3).AddDays(-1)) + "' group by smId,studId) fm6 ON fm6.smId=am.smId "+
					" and fm6.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(3)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(4).AddDays(-1)) + "' group by smId,studId) fm7 ON fm7.smId=am.smId "+
					" and fm7.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(4)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(5).AddDays(-1)) + "' group by smId,studId) fm8 ON fm8.smId=am.smId "+
					" and fm8.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(5)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(6).AddDays(-1)) + "' group by smId,studId) fm9 ON fm9.smId=am.smId "+
					" and fm9.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(6)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(7).AddDays(-1)) + "' group by smId,studId) fm10 ON fm10.smId=am.smId "+
					" and fm10.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(7)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(8).AddDays(-1)) + "' group by smId,studId) fm11 ON fm11.smId=am.smId "+
					" and fm11.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(8)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(9).AddDays(-1)) + "' group by smId,studId) fm12 ON fm12.smId=am.smId "+
					" and fm12.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(9)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(10).AddDays(-1)) + "' group by smId,studId) fm1 ON fm1.smId=am.smId "+
					" and fm1.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(10)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(11).AddDays(-1)) + "' group by smId,studId) fm2 ON fm2.smId=am.smId "+
					" and fm2.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(11)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(12).AddDays(-1)) + "' group by smId,studId) fm3 ON fm3.smId=am.smId "+
					" and fm3.studId=am.studId LEFT join (select smId,studId,SUM(finePaid) 'finePaid',SUM(discount) 'discount',sum(totalPaid) 'totalPaid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " group by smId,studId) fm ON fm.smId=am.smId" +
                            " and fm.studId=am.studId where am.smId=@pSmId" + sqlStr3 +" and sm.statusId=@pStatusId" +
                " order by am.classNo";
                    }
                    else
                    {
                        // Batch mode keeps the same columns, but the number column is a constant 0
                        // and the name column holds the class name. Rows are ordered by class
                        // display order so students of one class sit together, which the class
                        // roll-up below relies on.
                        sqlStr4 = "select am.studId,0 'S#',sn.semesterName 'Class', '0.00' 'yearDue'," +
                    "CASE WHEN fm4.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm4.paid AS DECIMAL(9,2))) END 'April'," +
                    "CASE WHEN fm5.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm5.paid AS DECIMAL(9,2))) END 'May'," +
                    "CASE WHEN fm6.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm6.paid AS DECIMAL(9,2))) END 'June'," +
                    "CASE WHEN fm7.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm7.paid AS DECIMAL(9,2))) END 'July'," +
                    "CASE WHEN fm8.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm8.paid AS DECIMAL(9,2))) END 'August'," +
                    "CASE WHEN fm9.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm9.paid AS DECIMAL(9,2))) END 'September'," +
                    "CASE WHEN fm10.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm10.paid AS DECIMAL(9,2))) END 'October'," +
                    "CASE WHEN fm11.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm11.paid AS DECIMAL(9,2))) END 'November'," +
                    "CASE WHEN fm12.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm12.paid AS DECIMAL(9,2))) END 'December'," +
                    "CASE WHEN fm1.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm1.paid AS DECIMAL(9,2))) END 'January'," +
                    "CASE WHEN fm2.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm2.paid AS DECIMAL(9,2))) END 'February'," +
                    "CASE WHEN fm3.paid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm3.paid AS DECIMAL(9,2))) END 'March'," +
                    "CASE WHEN fm.totalPaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.totalPaid AS DECIMAL(9,2))) END 'totalPaid'," +
                    "'0.00' 'totalDue'," +
                    "CASE WHEN fm.discount IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.discount AS DECIMAL(9,2))) END 'discount'," +
                    "CASE WHEN fm.finePaid IS NULL THEN '0.00' ELSE convert(varchar,CAST(fm.finePaid AS DECIMAL(9,2))) END 'finePaid'," +
                    "'0.00' 'advPaid','0.00' 'Pending',am.amId,am.smId,am.newAdmn" +
                    " from admissionMaster am join studentmaster sm on am.studId=sm.studId" +
			" JOIN semesterMaster smr on am.smId=smr.smId join semesterNames sn on smr.semNameId=sn.semNameId " +
        " LEFT join (select smId,studId,sum(totalPaid) 'paid'" +
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '"+yyyymmdd(stDt3)+"' and '"+
                            yyyymmdd(stDt3.AddMonths(1).AddDays(-1)) + "' group by smId,studId) fm4 ON fm4.smId=am.smId " +
					" and fm4.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid' "+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(1)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(2).AddDays(-1)) + "' group by smId,studId) fm5 ON fm5.smId=am.smId "+
					" and fm5.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(2)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(3).AddDays(-1)) + "' group by smId,studId) fm6 ON fm6.smId=am.smId "+
					" and fm6.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(3)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(4).AddDays(-1)) + "' group by smId,studId) fm7 ON fm7.smId=am.smId "+
					" and fm7.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(4)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(5).AddDays(-1)) + "' group by smId,studId) fm8 ON fm8.smId=am.smId "+
					" and fm8.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(5)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(6).AddDays(-1)) + "' group by smId,studId) fm9 ON fm9.smId=am.smId "+
					" and fm9.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(6)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(7).AddDays(-1)) + "' group by smId,studId) fm10 ON fm10.smId=am.smId "+
					" and fm10.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(7)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(8).AddDays(-1)) + "' group by smId,studId) fm11 ON fm11.smId=am.smId "+
					" and fm11.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(8)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(9).AddDays(-1)) + "' group by smId,studId) fm12 ON fm12.smId=am.smId "+
					" and fm12.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(9)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(10).AddDays(-1)) + "' group by smId,studId) fm1 ON fm1.smId=am.smId "+
					" and fm1.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(10)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(11).AddDays(-1)) + "' group by smId,studId) fm2 ON fm2.smId=am.smId "+
					" and fm2.studId=am.studId LEFT join (select smId,studId,sum(totalPaid) 'paid'"+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " and paymentdate between '" + yyyymmdd(stDt3.AddMonths(11)) + "' and '" +
                            yyyymmdd(stDt3.AddMonths(12).AddDays(-1)) + "' group by smId,studId) fm3 ON fm3.smId=am.smId "+
					" and fm3.studId=am.studId LEFT join (select smId,studId,SUM(finePaid) 'finePaid',SUM(discount) 'discount',sum(totalPaid) 'totalPaid' "+
					" FROM feePaymentMaster where typeId=" + tid3[i13] + " group by smId,studId) fm ON fm.smId=am.smId" +
                            " and fm.studId=am.studId where am.smId in(" + batchSmIds3 + ") and sm.statusId=@pStatusId" +
                " order by sn.displayorder";
                    }
                    // Both parameters are set every pass; the batch query simply does not
                    // reference @pSmId.
                    cmdT.CommandText = sqlStr4;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@pSmId", sid5);
                    cmdT.Parameters.AddWithValue("@pStatusId", sta4);
                    adapter.SelectCommand = cmdT;
                    // A fresh table is created per pass. Its column positions must match g3's, so
                    // that m4..m3 and the named column indices point to the same data in both.
                    dtf1[i13] = new DataTable();
                    adapter.Fill(dtf1[i13]);
                    // Only the first pass binds the grid. Before binding it appends one empty row,
                    // which later becomes the grand total row.
                    if (i13 == 0)
                    {
                        fids3 = new string[dtf1[0].Columns.Count];
                        dtf1[0].Rows.Add(fids3);
                        g3.DataSource = dtf1[0];
                    }
                    // Loads this type's fees; i8 ends up as their count, and with no fees nothing
                    // is summed for the type.
                    cmdR.CommandText = "select_fees_on_feeType";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFeeType", SqlDbType.VarChar).Value = tid4[i13];
                    // cmdR is reused for further commands, so the reader is closed right after the
                    // loop. The outer catch also closes it if an exception leaves it open.
                    sdr3 = cmdR.ExecuteReader();
                    // Starting at -1 makes the first read fill row 0.
                    i6 = -1;
                    while (sdr3.Read())
                    {
                        i6++;
                        fees3[i6, 0] = sdr3["feeId"].ToString();
                        fees3[i6, 1] = sdr3["cfns"].ToString();
                        fees3[i6, 2] = sdr3["cfos"].ToString();
                    }
                    sdr3.Close();
                    i8 = i6 + 1;
                    // Stopping at Rows.Count - 2 skips the empty row appended on the first pass
                    // and the last grid row, so only student rows are processed. Row i6 of
                    // dtf1[i13] is assumed to be the same student as grid row i6.
                    for (i6 = 0; i6 < g3.Rows.Count - 2; i6++)
                    {
                        row3 = g3.Rows[i6];
                        saldo3 = 0; saldo4 = 0; saldo5 = 0;
                        dtf1[i13].Rows[i6]["studId"].ToString();
                        sid5 = dtf1[i13].Rows[i6]["smId"].ToString();
                        amt3 = dtf1[i13].Rows[i6]["amId"].ToString();
                        isNewAdmn3 = dtf1[i13].Rows[i6]["newAdmn"].ToString().Equals("Y");
                        // For type ids 2, 6, 1 and 3, itf3 is the instalment count as of one year
                        // after the financial-year start and ecm3 the count as of the chosen date.
                        // Type 4 uses 10 and getVanCurrentInstalment instead. Other type ids leave
                        // both at their previous values.
                        if (!rowSmid3.Equals(sid5))
                        {
                            if (tid3[i13] == 2 || tid3[i13] == 6 || tid3[i13] == 1 || tid3[i13] == 3)
                            {
                                cmdR.CommandText = "get_currentInstalemt_on_smId_date";
                                cmdR.Parameters.Clear();
                                cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = sid5;
                                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.beginFinYear.AddYears(1).ToLongDateString();
                                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = tid3[i13];
                                itf3 = int.Parse(cmdR.ExecuteScalar().ToString());
                                // Parameter 1 is @pDate; only it changes before the same command
                                // runs again for the to-date count.
                                cmdR.Parameters[1].Value = dtpDate.Value.ToLongDateString();
                                ecm3 = int.Parse(cmdR.ExecuteScalar().ToString());
                            }
                            else if (tid3[i13] == 4)
                            {
                                itf3 = 10;
                                ecm3 = getVanCurrentInstalment(dtpDate.Value);
                            }
                        }
                        // Later passes read back what earlier passes wrote into this row so they
                        // can add onto it.
                        if (i13 > 0)
                        {
                            d33 = float.Parse(row3.Cells[yd3].Value.ToString());
                            tf3 = float.Parse(row3.Cells[td3].Value.ToString());
                            d36 = float.Parse(row3.Cells[tp3].Value.ToString());
                            d38 = float.Parse(row3.Cells[dc3].Value.ToString());
                            tf4 = float.Parse(row3.Cells[fp3].Value.ToString());
                            for (i9 = m4; i9 <= m3; i9++) c36[i9] = float.Parse(row3.Cells[i9].Value.ToString());
                        }
                        // This pass's all-time paid, discount and fine for the student, parsed
                        // from the query's text columns.
                        d34 = float.Parse(dtf1[i13].Rows[i6]["totalPaid"].ToString());
                        d35 = float.Parse(dtf1[i13].Rows[i6]["discount"].ToString());
                        d37 = float.Parse(dtf1[i13].Rows[i6]["finePaid"].ToString());
                        // The same column indices are read from the data row as from the grid row.
                        for (i9 = m4; i9 <= m3; i9++) dfm3[i9] = float.Parse(dtf1[i13].Rows[i6][i9].ToString());//fill monthly paid amount
                        // Parameters 3 (instalment) and 4 (feeId) are added empty and set inside
                        // the loops. They are addressed by position, so the order of these Add
                        // calls matters.
                        cmdR.CommandText = "fee_due_on_amId_instalment_feeType_feeId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pAmId", SqlDbType.Int).Value = amt3;
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = sid5;
                        cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = tid3[i13];
                        cmdR.Parameters.Add("@pInstalment", SqlDbType.SmallInt);
                        cmdR.Parameters.Add("@pFeeId", SqlDbType.SmallInt);
                        // Sums the year due for every fee that is not the excluded fee and is
                        // flagged for this student's kind: new admissions use flag 1, others flag
                        // 2. For instalments 1 to itf3 it adds the second ';'-separated field of
                        // the result. Example: two fees of 300 and 200 per instalment with itf3 =
                        // 10 give ys3 = 5000.
                        for (i7 = 0; i7 < i8; i7++)
                        {
                            if (!fees3[i7, 0].Equals(sid4) &&
                                ((isNewAdmn3 && fees3[i7, 1].Equals("Y")) || (!isNewAdmn3 && fees3[i7, 2].Equals("Y"))))
                            {
                                cmdR.Parameters[4].Value = fees3[i7, 0];
                                // i5 is reused here as the instalment number; it is reassigned
                                // later before it holds the grand-total row index.
                                for (i5 = 1; i5 <= itf3; i5++)
                                {
                                    cmdR.Parameters[3].Value = i5;//instalment
                                    fids3 = cmdR.ExecuteScalar().ToString().Split(';');
                                    saldo4 += float.Parse(fids3[1]);
                                }
                            }
                        }
                        ys3 = saldo4;saldo4 = 0;
                        // The same sum limited to instalments 1 to ecm3 gives the due to date.
                        // With ecm3 = 4 in the example above, inst3 = 2000; saldo4 was reset just
                        // before.
                        for (i7 = 0; i7 < i8; i7++)
                        {
                            if (!fees3[i7, 0].Equals(sid4) &&
                                ((isNewAdmn3 && fees3[i7, 1].Equals("Y")) || (!isNewAdmn3 && fees3[i7, 2].Equals("Y"))))
                            {
                                cmdR.Parameters[4].Value = fees3[i7, 0];
                                for (i5 = 1; i5 <= ecm3; i5++)
                                {
                                    cmdR.Parameters[3].Value = i5;//instalment
                                    saldo4 += float.Parse(cmdR.ExecuteScalar().ToString().Split(';')[1]);
                                }
                            }
                        }
                        inst3 = saldo4;
                        // The balance across passes so far is year due minus paid and discount;
                        // fine paid plays no part. Example: year 5000, paid 4200, discount 300
                        // gives 500 pending. Paid 5400 with no discount gives -400, shown as 400
                        // advance and 0 pending.
                        saldo3 = d33 + ys3 - (d36 + d34 + d38 + d35);
                        // Each cell becomes the earlier passes' value plus this pass's, formatted
                        // with fmtStr; the next pass parses these strings back.
                        for (i9 = m4; i9 <= m3; i9++) row3.Cells[i9].Value = string.Format(fmtStr, c36[i9] + dfm3[i9]);
                        row3.Cells[yd3].Value = string.Format(fmtStr, d33 + ys3);
                        row3.Cells[td3].Value = string.Format(fmtStr, tf3 + inst3);
                        row3.Cells[tp3].Value = string.Format(fmtStr, d36 + d34);
                        row3.Cells[dc3].Value = string.Format(fmtStr, d38 + d35);
                        row3.Cells[fp3].Value = string.Format(fmtStr, tf4 + d37);
                        // A non-negative balance goes to the pending column; a negative one
                        // appears as its absolute value under advance.
                        if (saldo3 >= 0)
                        {
                            row3.Cells[ap3].Value = string.Format(fmtStr, 0);
                            row3.Cells[df3].Value = string.Format(fmtStr, saldo3);
                        }
                        else
                        {
                            row3.Cells[ap3].Value = string.Format(fmtStr, Math.Abs(saldo3));
                            row3.Cells[df3].Value = string.Format(fmtStr, 0);
                        }
                    }
                }
                // Hides four columns that carry ids or flags from the query rather than report
                // figures.
                g3.Columns[si3].Visible = false; g3.Columns[ai3].Visible = false;
                g3.Columns[smh3].Visible = false;
                g3.Columns[na3].Visible = false; 
                // In batch mode this column holds the serial numbers assigned below, whatever its
                // header says.
                g3.Columns[cn3].HeaderText = chkShowClassNo.Checked ? "C#" : "S#";
                g3.Columns[cn3].Width = 40; g3.Columns[st3].Width = 182;
                g3.Columns[yd3].HeaderText = "Total for the Year";
                g3.Columns[yd3].Width = 114; g3.Columns[tp3].HeaderText = "Paid Till Date";
                g3.Columns[tp3].Width = 114;
                g3.Columns[td3].HeaderText = "Total Due as on Today"; g3.Columns[td3].Width = 112;
                g3.Columns[dc3].HeaderText = "Discount";g3.Columns[dc3].Width=100;
                g3.Columns[fp3].HeaderText = "Fine Paid";g3.Columns[fp3].Width=100;
                g3.Columns[ap3].HeaderText = "Advance Paid"; g3.Columns[ap3].Width = 100;
                g3.Columns[df3].HeaderText = "Pending Collection"; g3.Columns[df3].Width = 112;
                g3.Columns[cn3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Right-aligns from column yd2 up to, but not including, the last column.
                for (i5 = yd2; i5 < g3.ColumnCount - 1; i5++) g3.Columns[i5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // g32 and g33 copy the width and hidden state of every column but the last from
                // g3, so they line up with it; only g33 also copies the headers.
                for (i5 = 0; i5 < g3.ColumnCount - 1; i5++)
                {
                    g32.Columns[i5].Width = g3.Columns[i5].Width; g33.Columns[i5].Width = g3.Columns[i5].Width;
                    g33.Columns[i5].HeaderText = g3.Columns[i5].HeaderText;
                    if (!g3.Columns[i5].Visible) { g32.Columns[i5].Visible = false; g33.Columns[i5].Visible = false; }
                }
                // After the copy, the ai3 column is shown again on g32 only.
                saldo3 = 0;saldo4=0;g32.Columns[ai3].Visible = true;
                // Grand totals over student rows only. In batch mode the number column is also
                // renumbered 1..n, because the query put 0 there.
                for (i6 = 0; i6 < g3.RowCount - 2; i6++)
                {
                    row3 = g3.Rows[i6];
                    if (cmbSemester3.Text.Equals("-Select One-"))
                        row3.Cells[cn3].Value = (i6 + 1).ToString();
                    tot3 += float.Parse(row3.Cells[yd3].Value.ToString());
                    saldo3 += float.Parse(row3.Cells[td3].Value.ToString());
                    saldo4 += float.Parse(row3.Cells[tp3].Value.ToString());
                    for (i9 = m4; i9 <= m3; i9++) cp3[i9] = cp3[i9] + float.Parse(row3.Cells[i9].Value.ToString());
                    saldo5 += float.Parse(row3.Cells[ap3].Value.ToString()); tPaid3 += float.Parse(row3.Cells[df3].Value.ToString());
                    tds3 += float.Parse(row3.Cells[dc3].Value.ToString());
                    tc3 += float.Parse(row3.Cells[fp3].Value.ToString());
                }
                // After the loop i6 equals Rows.Count - 2, the empty row appended on the first
                // pass, which now becomes the bold red grand total. i5 keeps that index for the
                // summary copy below.
                g3.Rows[i6].MinimumHeight = 30;
                g3.Rows[i6].DefaultCellStyle.ForeColor = Color.Red;
                g3.Rows[i6].DefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Bold);
                g3.Rows[i6].Cells[st3].Value = "GRAND TOTAL";
                i5 = i6;
                for (i9 = m4; i9 <= m3; i9++) g3.Rows[i6].Cells[i9].Value = cp3[i9].ToString("#,##0.00");
                g3.Rows[i6].Cells[yd3].Value = tot3.ToString("#,##0.00");
                g3.Rows[i6].Cells[td3].Value = saldo3.ToString("#,##0.00");
                g3.Rows[i6].Cells[tp3].Value = saldo4.ToString("#,##0.00");
                g3.Rows[i6].Cells[dc3].Value = tds3.ToString("#,##0.00");
                g3.Rows[i6].Cells[fp3].Value = tc3.ToString("#,##0.00");
                g3.Rows[i6].Cells[ap3].Value = saldo5.ToString("#,##0.00");
                g3.Rows[i6].Cells[df3].Value = tPaid3.ToString("#,##0.00");
                // i7 indexes g33 rows and starts at -1 because each emit increments it first.
                i7 = -1;
                DataGridViewRow rd3 = null;
                // g33 has a fixed 25 rows: up to 24 class rows plus the grand total. More classes
                // would index past the end and end in the error box.
                g33.RowCount = 25;
                // The accumulators are reset for per-class sums.
                tds3 = 0;tot3 = 0;saldo3 = 0;saldo4 = 0;saldo5 = 0;tPaid3 = 0;tc3=0;
                for (i9 = m4; i9 <= m3; i9++) cp3[i9] = 0;
                // Batch mode only: adjacent student rows of the same class are rolled into one
                // summary row each.
                if (cmbSemester3.Text.Equals("-Select One-"))
                {
                    for (i6 = 0; i6 < g3.RowCount - 2; i6++)
                    {
                        row3 = g3.Rows[i6];
                        // When the class name changes, the previous class's sums are written to
                        // the next g33 row and then reset. The first row is excluded because
                        // firstCol is still empty there.
                        if (!firstCol.Equals(row3.Cells[st3].Value.ToString()) && !firstCol.Equals(""))
                        {
                            i7++;rd3 = g33.Rows[i7];
                            rd3.Cells[cn3].Value = (i7 + 1).ToString();
                            rd3.Cells[st3].Value = firstCol;rd3.Cells[yd3].Value = tot3.ToString("#,##0.00");
                            for (i9 = m4; i9 <= m3; i9++) rd3.Cells[i9].Value = cp3[i9].ToString("#,##0.00");
                            rd3.Cells[td3].Value = saldo3.ToString("#,##0.00");rd3.Cells[dc3].Value = tds3.ToString("#,##0.00");
                            rd3.Cells[fp3].Value = tc3.ToString("#,##0.00");
                            rd3.Cells[tp3].Value = saldo4.ToString("#,##0.00");
                            rd3.Cells[ap3].Value = saldo5.ToString("#,##0.00"); rd3.Cells[df3].Value = tPaid3.ToString("#,##0.00");
                            tot3 = 0;tds3 = 0;saldo3 = 0;saldo4=0;saldo5 = 0;tPaid3 = 0;tc3=0;
                            for (i9 = m4; i9 <= m3; i9++) cp3[i9] = 0;
                        }
                        // Adds this student into the current class's sums and then remembers its
                        // class name.
                        tot3 += float.Parse(row3.Cells[yd3].Value.ToString());
                        for (i9 = m4; i9 <= m3; i9++) cp3[i9] = cp3[i9] + float.Parse(row3.Cells[i9].Value.ToString());
                        saldo3 += float.Parse(row3.Cells[td3].Value.ToString());
                        saldo4 += float.Parse(row3.Cells[tp3].Value.ToString());
                        tc3 += float.Parse(row3.Cells[fp3].Value.ToString());
                        saldo5 += float.Parse(row3.Cells[ap3].Value.ToString()); tPaid3 += float.Parse(row3.Cells[df3].Value.ToString()); tds3 += float.Parse(row3.Cells[dc3].Value.ToString()); firstCol = row3.Cells[st3].Value.ToString();
                    }
                    // Emits the last class, which the loop never flushes because no name change
                    // follows it. With no student rows at all, this still writes one row with an
                    // empty name and zero sums.
                    i7++;rd3 = g33.Rows[i7];
                    rd3.Cells[cn3].Value = (i7 + 1).ToString();
                    rd3.Cells[st3].Value = firstCol;rd3.Cells[yd3].Value = tot3.ToString("#,##0.00");
                    for (i9 = m4; i9 <= m3; i9++) rd3.Cells[i9].Value = cp3[i9].ToString("#,##0.00");
                    rd3.Cells[td3].Value = saldo3.ToString("#,##0.00");rd3.Cells[dc3].Value = tds3.ToString("#,##0.00");
                    rd3.Cells[fp3].Value = tc3.ToString("#,##0.00");
                    rd3.Cells[tp3].Value = saldo4.ToString("#,##0.00");
                    rd3.Cells[ap3].Value = saldo5.ToString("#,##0.00"); rd3.Cells[df3].Value = tPaid3.ToString("#,##0.00");
                    // The row after the last class becomes the summary's grand total, and its
                    // index is kept in btnSearchAll3.Tag.
                    i7++;g33.Rows[i7].MinimumHeight = 30;
                    g33.Rows[i7].DefaultCellStyle.ForeColor = Color.Red;
                    g33.Rows[i7].DefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Bold);
                    g33.Rows[i7].Cells[st3].Value = "GRAND TOTAL";
                    btnSearchAll3.Tag = i7;
                    // Copies every column but the last from g3's grand total row at index i5, so
                    // the summary total equals the student-level total.
                    for (i6 = 0; i6 < g3.ColumnCount - 1; i6++) { row3 = g3.Rows[i5]; g33.Rows[i7].Cells[i6].Value = row3.Cells[i6].Value.ToString(); }
                    // Swaps the student grid out for the summary grid at the same position (0, 1);
                    // the class branch near the top swaps it back.
                    g3.Visible = false;
                    tabMain3.Controls.Remove(g3);
                    tabMain3.Controls.Add(g33, 0, 1);
                }
            }
            catch (Exception ex) { if (sdr3 != null && !sdr3.IsClosed) sdr3.Close(); MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }

        }
    }

}
