using System;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;

namespace School
{
    /// <summary>
    /// Common values and helpers shared by the forms: dates of the session, fixed-width text for
    /// DOS printing, offsets for Windows printing, and the date/time id stored as lmyDateId.
    /// </summary>
    public static class CModule
    {
        // The machine's date at login ("Your Computer Date").
        public static DateTime systemDate = DateTime.Today;
        // 1 April of the financial year, and the outstanding-balance cut-off date; both are
        // set by DbModule.setCompanyInfo().
        public static DateTime beginFinYear;
        public static DateTime cutoffdate;
        // Set before the main form is closed after a restore.
        public static bool updating = false;
        // Slots of open menu entries by displayOrder (cleared by the forms on close).
        public static int[] displayorder = new int[0];

        public static string softwareBy = "School Management";
        public static string billLine7 = "Medicines once sold will not be taken back.";
        public static string billLine12 = "Goods once sold will not be taken back or exchanged.";

        // dateTimeId counts seconds from this moment, so the id fits an Int32 until 2083.
        static readonly DateTime idBase = new DateTime(2015, 1, 1);

        /// <summary>Right-justifies s in a column of the given width.</summary>
        public static string rjj(string s, int width)
        {
            return s.PadLeft(width);
        }

        /// <summary>Left-justifies s in a column of the given width, cutting what does not fit.</summary>
        public static string Ljj(string s, int width)
        {
            return s.Length > width ? s.Substring(0, width) : s.PadRight(width);
        }

        /// <summary>Centres s in a column of the given width.</summary>
        public static string acc(string s, int width)
        {
            if (s.Length >= width) return s;
            return new string(' ', (width - s.Length) / 2) + s;
        }

        /// <summary>The x offset that centres the measured text in a column.</summary>
        public static int accw(string s, int colWidth, Font f, Graphics g)
        {
            return (int)((colWidth - g.MeasureString(s, f).Width) / 2);
        }

        /// <summary>The x offset that right-aligns the measured text in a column.</summary>
        public static int rjjw(string s, int colWidth, Font f, Graphics g)
        {
            return (int)(colWidth - g.MeasureString(s, f).Width);
        }

        public static string spc(int strLength, int headLength)
        {
            return DbModule.spc(strLength, headLength);
        }

        /// <summary>
        /// An Int32 id of the present moment (seconds since 1 Jan 2015), stored as lmyDateId.
        /// "0" when the machine's date is before that or too far ahead to be right.
        /// </summary>
        public static string dateTimeId()
        {
            double seconds = (DateTime.Now - idBase).TotalSeconds;
            if (seconds < 0 || seconds > int.MaxValue) return "0";
            return ((int)seconds).ToString();
        }

        /// <summary>Turns a dateTimeId back into date and time text.</summary>
        public static string rvcDateTimeId(string id)
        {
            int seconds;
            if (!int.TryParse(id, out seconds) || seconds <= 0) return id;
            return idBase.AddSeconds(seconds).ToString("dd-MM-yyyy hh:mm tt");
        }

        /// <summary>Colour of PDF report content for the pdfReportContentColor setting.</summary>
        public static iTextSharp.text.BaseColor getForeColor(int colorCode)
        {
            switch (colorCode)
            {
                case 1: return new iTextSharp.text.BaseColor(0, 0, 255);
                case 2: return new iTextSharp.text.BaseColor(255, 0, 0);
                case 3: return new iTextSharp.text.BaseColor(0, 128, 0);
                case 4: return new iTextSharp.text.BaseColor(64, 64, 64);
                default: return new iTextSharp.text.BaseColor(0, 0, 0);
            }
        }

        /// <summary>
        /// Sends an HTTP GET to url with the "name=value" pairs (the SMS gateway call); last is
        /// added as a further pair when given. Returns the response, or "0" on failure.
        /// </summary>
        public static string apicall(string url, string p1, string p2, string p3, string p4, string p5, string p6, string last)
        {
            try
            {
                string query = "";
                foreach (string p in new string[] { p1, p2, p3, p4, p5, p6, last })
                {
                    if (string.IsNullOrEmpty(p)) continue;
                    int eq = p.IndexOf('=');
                    query += (query == "" ? "" : "&") + (eq < 0 ? Uri.EscapeDataString(p)
                        : p.Substring(0, eq) + "=" + Uri.EscapeDataString(p.Substring(eq + 1)));
                }
                using (WebClient client = new WebClient())
                {
                    return client.DownloadString(url + (url.Contains("?") ? "&" : "?") + query);
                }
            }
            catch (Exception)
            {
                return "0";
            }
        }

        public static string getMonthName(int month)
        {
            return CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month);
        }

        /// <summary>Date text as dd-MM-yy (8 characters) for print columns and grids.</summary>
        public static string ddmmyy(string date)
        {
            DateTime d;
            return DateTime.TryParse(date, out d) ? d.ToString("dd-MM-yy") : date;
        }

        /// <summary>Picker text dd-MM-yyyy as a yyyy-MM-dd SQL date literal.</summary>
        public static string yyyymmdd(string ddMMyyyy)
        {
            return ddMMyyyy.Substring(6, 4) + "-" + ddMMyyyy.Substring(3, 2) + "-" + ddMMyyyy.Substring(0, 2);
        }

        /// <summary>
        /// "Y" when a reference number can be numbered on from (empty, or ending in a digit,
        /// without quotes or ';'), otherwise the reason.
        /// </summary>
        public static string checkRefNoFormat(string refNo)
        {
            if (refNo.Equals("")) return "Y";
            if (refNo.IndexOfAny(new char[] { '\'', '"', ';' }) >= 0)
                return "Reference No may not contain quotes or ';'";
            if (!char.IsDigit(refNo[refNo.Length - 1]))
                return "Reference No must end with a number [Ex: B101 or 17/101]";
            return "Y";
        }

        /// <summary>"Y" when the date is inside the current financial year, otherwise a message.</summary>
        public static string isDateValid(DateTime d)
        {
            DateTime endFinYear = beginFinYear.AddYears(1).AddDays(-1);
            if (d.Date >= beginFinYear && d.Date <= endFinYear) return "Y";
            return "Date " + d.ToString("dd-MM-yyyy") + " is outside the Financial Year "
                + beginFinYear.ToString("dd-MM-yyyy") + " to " + endFinYear.ToString("dd-MM-yyyy")
                + ".  To change the Financial Year, See Settings->School Settings";
        }

        public static string beginFinYearX()
        {
            return beginFinYear.ToString("dd-MM-yyyy");
        }

        /// <summary>Date and time text (15 characters at most) for lmyDate columns.</summary>
        public static string dateTime()
        {
            return DateTime.Now.ToString("dd-MM-yy HH:mm");
        }

        /// <summary>The time as HH:mm (24-hour when h24) for salesTime.</summary>
        public static string getNow(bool h24)
        {
            return DateTime.Now.ToString(h24 ? "HH:mm" : "hh:mm");
        }

        /// <summary>The N of ":line N" in an exception's text, or "NA".</summary>
        public static string getLineNoFromErrMsg(string exceptionText)
        {
            Match m = Regex.Match(exceptionText, @":line (\d+)");
            return m.Success ? m.Groups[1].Value : "NA";
        }

        public static string installemtHelp()
        {
            return "INSTALLMENTS\n\nThe fees of a Fee Type are collected in Installments.\n"
                + "i.  Installment Names are set for each Fee Type\n"
                + "ii. The Fee Rate of each Installment is set for the Batch/Class\n"
                + "iii. Rates of a single student, where they differ, are set in this Page";
        }

        public static string finAccountsHelp()
        {
            return "FINANCIAL ACCOUNTING\n\n"
                + "i.  Accounts are added in Voucher Entries->New Accounts\n"
                + "ii. Opening Balances are entered at the beginning of the Financial Year\n"
                + "iii. Receipts and Payments are entered as Vouchers\n"
                + "iv. Cash Book, Ledger, Trial Balance, Trading, Profit & Loss A/c and Balance Sheet are under Fin Accounting";
        }
    }
}
