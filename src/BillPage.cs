namespace School
{
    //TO DECIDE WHICH PAGE SHOULD LOAD FOR ADJUSTING EXTERNAL
    enum BillPage
    {
        /// <summary>
        /// Starts at 1, so ipBill is 2 and discharge is 3.
        /// </summary>
        opBill = 1,
        ipBill,
        discharge
    }
}
