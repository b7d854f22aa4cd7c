namespace School
{
    public static partial class DbModule
    {
        // Set at login; loginLocationId 0 means not logged on to a location.
        public static short loginUserId, loginLocationId, firmId = 1;
        // Filled by setCompanyInfo(); "NA" means no such line.
        public static string companyName = "", secondLine = "", thirdLine = "", dealerName = "", dealsIn = "NA",
            zeroLine = "NA", mainCaption = "", gCurrency = "", dfLocation = "", pdfFontName = "";
        public static bool rensalin, online, prevCourse, charityAc;
        // Key of Encryption/Decryption (user passwords, SMS gateway settings).
        public static string key = "School";

        /// <summary>Drops the procedure if it exists, so that the CREATE after it succeeds.</summary>
        public static void checkAndRemoveProc(string name)
        {
            if (procedureExists(name))
            {
                cmdT.CommandText = "DROP PROCEDURE " + name;
                cmdT.ExecuteNonQuery();
            }
        }
    }
}
