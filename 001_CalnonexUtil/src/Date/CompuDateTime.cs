/*
 * Date helpers for elapsed-time arithmetic, checking whether text parses as a date, and turning
 * dates into text and back. DateTime values are written as a two-digit day followed by an
 * uppercase English three-letter month, such as 05MAR. RecuperaData and InsereDoisPontos split
 * their input with CompuString.Left and Right.
 */
using System;
using Calnonex.Util.Text;
using System.Web;

namespace Calnonex.Util.Date
{
    public class CompuDateTime
    {
        public CompuDateTime()
        {

        }

        /// <summary>
        /// The unit code is lower-cased before matching: m, s, t, mm, yyyy and q are handled, and
        /// any other code gives days. Doubles are rounded by Convert.ToInt32, so 90 minutes gives
        /// 90 for m, 5400 for s and 0 days by default. A null code or an overflowing result is
        /// caught and gives -1.
        /// </summary>
        public static int DateDiff(string stTipoRetorno, DateTime dtDataInicial, DateTime dtDataFinal)
        {
            int itRetorno = 0;

            try
            {
                // The result is negative when the final date comes before the initial one.
                TimeSpan objInterval = new TimeSpan(dtDataFinal.Ticks - dtDataInicial.Ticks);

                switch (stTipoRetorno.ToLower())
                {
                    case "m":
                        itRetorno = Convert.ToInt32(objInterval.TotalMinutes);
                        break;
                    case "s":
                        itRetorno = Convert.ToInt32(objInterval.TotalSeconds);
                        break;
                    case "t":
                        // Ticks overflow an int after about 214.7 seconds, which ends in the -1
                        // path.
                        itRetorno = Convert.ToInt32(objInterval.Ticks);
                        break;
                    case "mm":
                        itRetorno = Convert.ToInt32(objInterval.TotalMilliseconds);
                        break;
                    case "yyyy":
                        // Years assume 365 days with no leap years, so 730 days gives 2.
                        itRetorno = Convert.ToInt32(objInterval.TotalDays / 365);
                        break;
                    case "q":
                        // Quarters follow the same rule, so 200 days gives 200/365*4 = 2.19, which
                        // rounds to 2.
                        itRetorno = Convert.ToInt32(objInterval.TotalDays / 365 * 4);
                        break;
                    default:
                        itRetorno = Convert.ToInt32(objInterval.TotalDays);
                        break;
                }
            }
            catch
            {
                itRetorno = -1;
            }

            return itRetorno;
        }

        /* Evaluate Data */
        public static bool IsDate(string Data)
        {
            try
            {
                // Parse uses the current culture, and any exception, null included, counts as not
                // a date.
                DateTime.Parse(Data);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The month must be uppercase, so 05MAR with year 2020 gives 5 March 2020. A day that is
        /// not a number throws, and so does an impossible date such as 31FEB.
        /// </summary>
        public DateTime RecuperaData(string strData, int intAno)
        {
            DateTime dteData;
            int intMes;

            string strMes = CompuString.Right(strData, 3);
            int intDia = Convert.ToInt32(CompuString.Left(strData, 2));

            switch (strMes)
            {
                case "JAN":
                    intMes = 1;
                    break;
                case "FEB":
                    intMes = 2;
                    break;
                case "MAR":
                    intMes = 3;
                    break;
                case "APR":
                    intMes = 4;
                    break;
                case "MAY":
                    intMes = 5;
                    break;
                case "JUN":
                    intMes = 6;
                    break;
                case "JUL":
                    intMes = 7;
                    break;
                case "AUG":
                    intMes = 8;
                    break;
                case "SEP":
                    intMes = 9;
                    break;
                case "OCT":
                    intMes = 10;
                    break;
                case "NOV":
                    intMes = 11;
                    break;
                case "DEC":
                    intMes = 12;
                    break;
                default:
                    // An unknown or lowercase month quietly becomes the current month instead of
                    // failing.
                    intMes = DateTime.Today.Month;
                    break;

            }

            dteData = new DateTime(intAno, intMes, intDia);

            return dteData;
        }//RecuperaData

        /// <summary>
        /// This is the reverse of RecuperaData, and the year is dropped: 5 March 2020 becomes
        /// 05MAR.
        /// </summary>
        public string TransformaData(DateTime dteData)
        {
            string strMes;

            switch (dteData.Month)
            {
                case 1:
                    strMes = "JAN";
                    break;
                case 2:
                    strMes = "FEB";
                    break;
                case 3:
                    strMes = "MAR";
                    break;
                case 4:
                    strMes = "APR";
                    break;
                case 5:
                    strMes = "MAY";
                    break;
                case 6:
                    strMes = "JUN";
                    break;
                case 7:
                    strMes = "JUL";
                    break;
                case 8:
                    strMes = "AUG";
                    break;
                case 9:
                    strMes = "SEP";
                    break;
                case 10:
                    strMes = "OCT";
                    break;
                case 11:
                    strMes = "NOV";
                    break;
                case 12:
                    strMes = "DEC";
                    break;
                default:
                    strMes = "";
                    break;

            }

            // The "00" format pads the day to two digits, which lets RecuperaData read back the
            // first two characters.
            string stData = dteData.Day.ToString("00") + strMes;

            return stData;
        }//TransformaData

        public string InsereDoisPontos(string strHora)
        {
            // The two ends of the input are joined with a colon, so a value such as 0930 becomes
            // 09:30.
            string stRetorno = CompuString.Left(strHora, 2) + ":" + CompuString.Right(strHora, 2);

            return stRetorno;
        }//InsereDoisPontos

    }//classCompuDateTime
}
