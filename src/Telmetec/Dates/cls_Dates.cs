/*
 * Static helpers for French calendar text and for dates held as eight-character YYYYMMDD strings.
 * Format_Date2String slices such a string at fixed offsets into the layout named by a mask, and
 * Date_Get_Last_Day_Of_Month reads the month and year through it, calling Bissextil for February.
 * The name helpers return lower-case French month and day names, optionally with a capital first
 * letter. Format_String2YYYYMMDD turns a separated day-month-year string back into YYYYMMDD, and
 * Get_Age counts whole years up to the current date. The class holds no state.
 */
using System;

namespace Telmetec.Dates {
    public class cls_Dates {

        #region Dates
        /// <summary>
        /// This function determine if a year is leap year ( bissextile )
        /// </summary>
        public static bool Bissextil(int This_Year) {
            // Divisible by 4, except century years not divisible by 400: 2024 and 2000 give true,
            // while 1900 gives false.
            return This_Year % 4 == 0 && (This_Year % 100 != 0 || This_Year % 400 == 0);
        }
        /// <summary>
        /// Maps 1 to 12 onto French month names, and any other number leaves the name empty.
        /// </summary>
        public static string Nom_du_Mois(int this_Month, bool UpLetter = false) {
            string sReturn = "";
            switch (this_Month)
            {
                case 1: sReturn = "janvier";
                    break;
                case 2: sReturn = "février";
                    break;
                case 3: sReturn = "mars";
                    break;
                case 4: sReturn = "avril";
                    break;
                case 5: sReturn = "mai";
                    break;
                case 6: sReturn = "juin";
                    break;
                case 7: sReturn = "juillet";
                    break;
                case 8: sReturn = "août";
                    break;
                case 9: sReturn = "septembre";
                    break;
                case 10: sReturn = "octobre";
                    break;
                case 11: sReturn = "novembre";
                    break;
                case 12: sReturn = "décembre";
                    break;
            }

            // Only the first letter is capitalised, so 8 gives "Août"; on an empty name, as for
            // month 13, Substring(0, 1) throws ArgumentOutOfRangeException.
            if (UpLetter) {
                sReturn = sReturn.Substring(0, 1).ToUpper() + sReturn.Substring(1);
            }
            return sReturn;
        }
        /// <summary>
        /// Follows the same pattern as Nom_du_Mois for the seven DayOfWeek values, so Saturday with
        /// UpLetter gives "Samedi".
        /// </summary>
        public static string Nom_du_Jour(DayOfWeek this_Day, bool UpLetter = false) {
            string sReturn = "";
            switch (this_Day) {
                case DayOfWeek.Monday:
                    sReturn = "lundi";
                    break;
                case DayOfWeek.Tuesday:
                    sReturn = "mardi";
                    break;
                case DayOfWeek.Wednesday:
                    sReturn = "mercredi";
                    break;
                case DayOfWeek.Thursday:
                    sReturn = "jeudi";
                    break;
                case DayOfWeek.Friday:
                    sReturn = "vendredi";
                    break;
                case DayOfWeek.Saturday:
                    sReturn = "samedi";
                    break;
                case DayOfWeek.Sunday:
                    sReturn = "dimanche";
                    break;
            }

            if (UpLetter) {
                sReturn = sReturn.Substring(0, 1).ToUpper() + sReturn.Substring(1);
            }
            return sReturn;

        }
        /// <summary>
        /// Numbers the week from Monday = 1 to Sunday = 7, whereas DayOfWeek itself puts Sunday at
        /// 0; a value outside the seven named days gives -1.
        /// </summary>
        public static int Indice_du_Jour(DayOfWeek this_Day) {
            switch (this_Day) {
                case DayOfWeek.Monday:
                    return 1;
                case DayOfWeek.Tuesday:
                    return 2;
                case DayOfWeek.Wednesday:
                    return 3;
                case DayOfWeek.Thursday:
                    return 4;
                case DayOfWeek.Friday:
                    return 5;
                case DayOfWeek.Saturday:
                    return 6;
                case DayOfWeek.Sunday:
                    return 7;
            }
            return -1;

        }

        /// <summary>
        /// Returns the last day of the month of a YYYYMMDD string as two-digit text. The month
        /// comes from Format_Date2String, so a month outside 01 to 12, or an input it can't slice,
        /// matches no case and the result is empty.
        /// </summary>
        public static string Date_Get_Last_Day_Of_Month(string This_Date) {
            string sReturn = "";
            switch (Format_Date2String(This_Date, "MM")) {
                case "01":
                case "03":
                case "05":
                case "07":
                case "08":
                case "10":
                case "12":
                    sReturn = "31";
                    break;
                case "04":
                case "06":
                case "09":
                case "11":
                    sReturn = "30";
                    break;
                case "02":
                    // February checks the year's four digits: "20240210" gives 2024, a leap year,
                    // so "29". If the year can't be sliced, Format_Date2String returns a "*** "
                    // string and Convert.ToInt16 throws FormatException, which isn't caught here.
                    if (Bissextil(Convert.ToInt16(Format_Date2String(This_Date, "YYYY")))) {
                        sReturn = "29";
                    }
                    else {
                        sReturn = "28";
                    }
                    break;
            }
            return sReturn;
        }
        /// <summary>
        /// Expects This_Date as YYYYMMDD, with the year at offset 0, the month at 4 and the day at
        /// 6. The mask is upper-cased first, so "dd-mm-yyyy" works like "DD-MM-YYYY", and a mask
        /// matching no case leaves the result empty.
        /// </summary>
        public static string Format_Date2String(string This_Date, string This_Mask,bool UpLetter1=false) {

            string sReturn = "";
            DateTime dtReturn = DateTime.Now;

            try
            {
                // Null or empty input returns an empty string and skips the capitalising step.
                if (string.IsNullOrEmpty(This_Date))
                {
                    sReturn = "";
                }
                else
                {
                    switch (This_Mask.ToUpper())
                    {
                        // For "20240315", DD gives "15", MM gives "03", DDMM gives "1503" and
                        // YYYY-MM-DD gives "2024-03-15".
                        case "DD":
                            sReturn = This_Date.Substring(6, 2);
                            break;
                        case "MM":
                            sReturn = This_Date.Substring(4, 2);
                            break;
                        case "DDMM":
                            sReturn = This_Date.Substring(6, 2) + This_Date.Substring(4, 2);
                            break;
                        case "MMDD":
                            sReturn = This_Date.Substring(4, 2) + This_Date.Substring(6, 2);
                            break;
                        case "MMM":
                            // Day 28 exists in every month, so joining it with the month and the
                            // current year always names a real date. Convert.ToDateTime parses
                            // that text with the current culture, and ToString("MMM") yields that
                            // culture's abbreviated month name; the year of This_Date plays no
                            // part in the name.
                            sReturn = "28-" + This_Date.Substring(4, 2) + "-" + DateTime.Now.Year.ToString("0000");
                            dtReturn = Convert.ToDateTime(sReturn);
                            sReturn = dtReturn.ToString("MMM");
                            break;
                        case "YYYY":
                            sReturn = This_Date.Substring(0, 4);
                            break;
                        case "MM-YYYY":
                            sReturn = This_Date.Substring(4, 2) + "-" + This_Date.Substring(0, 4);
                            break;
                        case "MMM-YYYY":
                            sReturn = "28-" + This_Date.Substring(4, 2) + "-" + DateTime.Now.Year.ToString("0000");
                            dtReturn = Convert.ToDateTime(sReturn);
                            sReturn = dtReturn.ToString("MMM") + "-" + This_Date.Substring(0, 4);
                            break;
                        case "MMMM YYYY":
                            sReturn = "28-" + This_Date.Substring(4, 2) + "-" + DateTime.Now.Year.ToString("0000");
                            dtReturn = Convert.ToDateTime(sReturn);
                            sReturn = dtReturn.ToString("MMMM") + " " + This_Date.Substring(0, 4);
                            break;
                        case "DD-MM-YYYY":
                            sReturn = This_Date.Substring(6, 2) + "-" + This_Date.Substring(4, 2) + "-" + This_Date.Substring(0, 4);
                            break;
                        case "DD-MMM-YYYY":
                            sReturn = "28-" + This_Date.Substring(4, 2) + "-" + DateTime.Now.Year.ToString("0000");
                            dtReturn = Convert.ToDateTime(sReturn);
                            // Keeps the real day and year and takes only the abbreviated month
                            // name from the parsed day-28 date.
                            sReturn = This_Date.Substring(6, 2) + "-" + dtReturn.ToString("MMM") + "-" + This_Date.Substring(0, 4);
                            break;
                        case "DDDD DD MMM":
                             // essai pour les pages de garde à partir des métas
                            sReturn = "28-" + This_Date.Substring(4, 2) + "-" + DateTime.Now.Year.ToString("0000");
                            dtReturn = Convert.ToDateTime(sReturn);
                            sReturn = This_Date.Substring(6, 2) + "-" + dtReturn.ToString("MMM") + "-" + This_Date.Substring(0, 4);
                            // The rebuilt day-month-year text is parsed again to get the real
                            // date, which ToLongDateString formats in the current culture with its
                            // weekday name.
                            dtReturn = Convert.ToDateTime(sReturn);
                            sReturn = dtReturn.ToLongDateString();
                            // Drops the last five characters, which removes a trailing space and
                            // four-digit year when the long date ends that way.
                            sReturn = sReturn.Substring(0, sReturn.Length - 5);
                            break;
                        case "DDDD DD MMM YYYY":
                            sReturn = "28-" + This_Date.Substring(4, 2) + "-" + DateTime.Now.Year.ToString("0000");
                            dtReturn = Convert.ToDateTime(sReturn);
                            sReturn = This_Date.Substring(6, 2) + "-" + dtReturn.ToString("MMM") + "-" + This_Date.Substring(0, 4);
                            dtReturn = Convert.ToDateTime(sReturn);
                            // Works like the previous case but keeps the full long date, year
                            // included.
                            sReturn = dtReturn.ToLongDateString();
                            break;
                        case "YYYYMM":
                            sReturn = This_Date.Substring(0, 4) + This_Date.Substring(4, 2);
                            break;
                        case "YYYY-MM":
                            sReturn = This_Date.Substring(0, 4) + "-" + This_Date.Substring(4, 2);
                            break;
                        case "YYYY-MM-DD":
                            sReturn = This_Date.Substring(0, 4) + "-" + This_Date.Substring(4, 2) + "-" + This_Date.Substring(6, 2);
                            break;
                    }

                    // Capitalises the first character of whatever the mask produced; if that is
                    // empty, Substring throws and the catch below takes over.
                    if (UpLetter1)
                    {
                        sReturn = sReturn.Substring(0, 1).ToUpper() + sReturn.Substring(1);
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception, such as a string shorter than eight characters or text
                // Convert.ToDateTime can't parse, returns the input with a "*** " prefix instead
                // of throwing.
                sReturn = "*** " + This_Date;
            }
            return sReturn;
        }
        /// <summary>
        /// Reverses a day-month-year string split on this_Separ, so "15-03-2024" becomes
        /// "20240315". The parts aren't padded, so "5-3-2024" gives "202435".
        /// </summary>
        public static string Format_String2YYYYMMDD(string This_DD_MM_YYYY, char this_Separ = '-') {

            string sReturn = "";

            if (string.IsNullOrEmpty(This_DD_MM_YYYY)) {
                sReturn = "";
            }
            else {
                // RemoveEmptyEntries lets doubled separators through, as in "15--03-2024"; fewer
                // than three parts makes aSplitted[2] throw IndexOutOfRangeException.
                var aSplitted = This_DD_MM_YYYY.Split(new char[] { this_Separ }, StringSplitOptions.RemoveEmptyEntries);
                sReturn = aSplitted[2] + aSplitted[1] + aSplitted[0];
            }
            return sReturn;
        }
        /// <summary>
        /// Counts whole years from this_Date to now as the year difference, minus one if this
        /// year's birthday hasn't come yet. Born 2000-06-20 and checked on 2024-06-19, the months
        /// match and day 19 &lt; 20, so the age is 24 - 1 = 23.
        /// </summary>
        public static int Get_Age(DateTime this_Date) {
            // Info Date
            var dtToday = DateTime.Now;

            // Info Completed Date
            var nAge = dtToday.Year - this_Date.Year;
            // Intermediare
            var nBirthDateMonth = this_Date.Month;
            var nTodayMonth = dtToday.Month;
            if (nTodayMonth < nBirthDateMonth)
            {
                nAge -= 1;
            }
            else if (nTodayMonth == nBirthDateMonth)
            {
                // In the same month the two variables are reused to hold days. Someone born on 29
                // February turns a year older on 1 March in a non-leap year, since 28 < 29.
                nBirthDateMonth = this_Date.Day;
                nTodayMonth = dtToday.Day;
                if (nTodayMonth < nBirthDateMonth)
                {
                    nAge -= 1;
                }
            }
            // result
            return nAge;
        }
        #endregion
    }
}
