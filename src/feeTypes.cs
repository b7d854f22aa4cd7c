namespace School
{
    enum feeTypes //fee demand Types
    {
        Admission = 1,
        Tuition,
        Exam,
        Van,
        /// <summary>
        /// Others is set to 6, so no member has the value 5.
        /// </summary>
        Others = 6
    }
}
