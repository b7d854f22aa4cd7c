/*
 * Identifies twenty-three PDF report kinds numbered 1 to 23; zero names no report.
 */
namespace School
{
    enum pdfReports
    {
        salesPdf = 1,
        purchasePdf,
        markReportDetailPdf,
        hallpdf,
        employeePdf,
        MarkReportPdf,
        paymentHistoryPdf,
        studentPdf,
        studentTimeTablePdf,
        ExamTimeTablePdf,
        ExamTimeTableDetailPdf,
        SalaryReportPdf,
        salarySlipPdf,
        salarySlipAllPdf,
        /// <summary>
        /// Values follow on implicitly, so empAttendanceReport is 15 and itemManagementPdf is 23;
        /// inserting a member shifts every later number.
        /// </summary>
        empAttendanceReport,
        studAttendanceReport,
        feeCollectionReportPdf,
        showFeeCollectionChartPdf,
        examMarkMasterPdf,
        reportBookPdf,
        feePendingListPdf,
        itemCategoriesPdf,
        itemManagementPdf
    }

}
