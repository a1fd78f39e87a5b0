/*
 * Static helpers that turn database values and code strings into display text. The sql* methods
 * map DBNull to 0 or an empty string and otherwise parse the value's text. The code-mapping
 * methods translate digit codes through fixed tables and pass any other input through unchanged.
 * The date methods reformat a parsable date in the Japanese era calendar. The rounding methods use
 * IsNumeric as a gate, so non-numeric text is returned as given instead of being parsed. No state
 * is shared between calls.
 */
using System;
using System.Linq;
using System.Globalization;

namespace mm50PlgRpt構造図
{
    class clsFunc
    {
        public static float sqlF(object pvalue)
        {
            // Only DBNull is mapped to 0; any other value is parsed from its ToString text with
            // the current culture, so non-numeric text throws FormatException.
            if (pvalue == DBNull.Value)
            {
                return 0f;
            }
            else
            {
                return float.Parse(pvalue.ToString());
            }
        }
        public static int sqlInt(object pvalue)
        {
            if (pvalue == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Int32.Parse(pvalue.ToString());
            }
        }
        public static string sqlCstr(object pvalue)
        {
            if (pvalue == DBNull.Value)
            {
                return "";
            }
            else
            {
                return pvalue.ToString();
            }
        }
        public static string 眼底検査所見変換(string pvalue)
        {
            string sValue = pvalue;
            // Codes "1" to "5" map to fixed labels; any other string, including null, is returned
            // exactly as passed.
            switch (pvalue)
            {
                case "1":
                    sValue = "正常範囲内";
                    break;
                case "2":
                    sValue = "有所見正常";
                    break;
                case "3":
                    sValue = "有所見正常範囲内";
                    break;
                case "4":
                    sValue = "経過観察";
                    break;
                case "5":
                    sValue = "要精密検査";
                    break;
            }
            return sValue;
        }
        /// <summary>
        /// 西暦日付を和暦日付に変換します。
        /// </summary>
        /// <param name="pDate">日付.</param>
        public static string chg和暦(string pDate)
        {
            //和暦表示設定
            CultureInfo ci = new CultureInfo("ja-JP");
            JapaneseCalendar jc = new JapaneseCalendar();
            // Setting JapaneseCalendar on the ja-JP culture makes the gg specifier print the era
            // name and yy print the two-digit year within that era.
            ci.DateTimeFormat.Calendar = jc;
            //変換する日付
            DateTime d;

            try
            {
                // DateTime.Parse reads the text with the current culture; a null or unparsable
                // input is caught and yields an empty string instead of an exception.
                d = DateTime.Parse(pDate);
            }
            catch
            {
                return "";
            }

            return d.ToString("ggyy年MM月dd日", ci);
        }
        public static string get和暦h(string pDate, string pformat)
        {
            //和暦表示設定
            CultureInfo ci = new CultureInfo("ja-JP");
            JapaneseCalendar jc = new JapaneseCalendar();
            ci.DateTimeFormat.Calendar = jc;
            //変換する日付
            DateTime d;

            try
            {
                d = DateTime.Parse(pDate);
            }
            catch
            {
                return "";
            }
            // The caller chooses the format; afterwards each full era name in the chain is
            // replaced by its Latin initial M, T, S, H or R, so a format containing gg yields a
            // one-letter era followed by the era year.
            return d.ToString(pformat, ci).Replace("明治", "M").Replace("大正", "T").Replace("昭和", "S").Replace("平成", "H").Replace("令和", "R");
        }

        public static bool IsNumeric(string stTarget)
        {
            double dNullable;

            // NumberStyles.Any with a null provider uses the current culture and also accepts
            // currency symbols, thousands separators, parentheses and exponents; null or empty
            // input returns false.
            return double.TryParse(stTarget, NumberStyles.Any, null, out dNullable);
        }

        public static bool IsNumeric(object oTarget)
        {
            return IsNumeric(oTarget.ToString());
        }
        public static string 眼底変換(string pvalue)
        {
            string sValue = pvalue;
            // Codes "1" to "5" shift down by one to "0" to "4"; anything else passes through.
            switch (pvalue)
            {
                case "1":
                    sValue = "0";
                    break;
                case "2":
                    sValue = "1";
                    break;
                case "3":
                    sValue = "2";
                    break;
                case "4":
                    sValue = "3";
                    break;
                case "5":
                    sValue = "4";
                    break;
            }
            return sValue;
        }
        public static string egfr変換(string pvalue)
        {
            return pvalue;
        }

        public static string 尿糖尿蛋白変換(string pvalue)
        {
            string sValue = pvalue;
            // Codes "1" to "8" map to "-", "±" and then one to six plus signs; other values are
            // returned unchanged.
            switch (pvalue)
            {
                case "1":
                    sValue = "-";
                    break;
                case "2":
                    sValue = "±";
                    break;
                case "3":
                    sValue = "+";
                    break;
                case "4":
                    sValue = "++";
                    break;
                case "5":
                    sValue = "+++";
                    break;
                case "6":
                    sValue = "++++";
                    break;
                case "7":
                    sValue = "+++++";
                    break;
                case "8":
                    sValue = "++++++";
                    break;
            }
            return sValue;
        }
        public static string 変換45(string pvalue, int pnumber)
        {
            string sValue = "";
            double dblv;
            string f1値 = "";
            for (int i = 1; i <= pnumber; i++)
            {
                f1値 = f1値 + "0";
            }

            if (!string.IsNullOrEmpty(f1値))
            {
                f1値 = "." + f1値;
            }

            sValue = pvalue;
            if (!clsFunc.IsNumeric(pvalue))
            {
                return sValue;
            }
            // f1値 holds one zero per requested digit after a dot, or nothing when pnumber is 0 or
            // less. Rounding is half away from zero before formatting, so "1.25" with pnumber 1
            // becomes 1.3 and prints "1.3". The "#0" prefix keeps at least one integer digit, so
            // 0.4 with pnumber 0 prints "0".
            dblv = Math.Round(double.Parse(sValue), pnumber, MidpointRounding.AwayFromZero);
            sValue = dblv.ToString("#0" + f1値);

            return sValue;
        }
        public static string 変換45k(string pvalue, int pnumber)
        {
            return 変換45(pvalue, pnumber);
        }
        /// <summary>
        /// 検査値の桁数を変更します
        /// </summary>
        /// <param name="pvalue"></param>
        /// <param name="pnumber"></param>
        /// <returns></returns>
        public static string 桁数変換(string pvalue, int pnumber)
        {
            string sValue = "";
            float sfv = 0;
            float fv;
            string f1値 = "";
            string f2値 = "";
            int i;
            for (i = 1; i <= pnumber; i++)
            {
                f1値 = f1値 + "0";
            }

            if (!string.IsNullOrEmpty(f1値))
            {
                f1値 = "." + f1値;
            }

            sValue = pvalue;

            if (!IsNumeric(pvalue))
            {
                return sValue;
            }

            fv = float.Parse(pvalue);
            // Round-tripping through float normalises the text, for example "1.50" becomes "1.5"
            // and "3.0" becomes "3".
            sValue = fv.ToString();

            string[] striArray = sValue.Split('.');

            if (striArray.GetLength(0) > 1)
            {

                // A value that already has at least pnumber fractional digits is returned
                // unrounded, so "1.2345" with pnumber 2 stays "1.2345". With pnumber 0, every
                // value that has a decimal point takes this path.
                if (striArray[1].Length >= pnumber)
                {
                    return sValue;
                }
            }
            sfv = float.Parse(sValue);
            f2値 = sfv.ToString();
            // Whole numbers get the zero padding appended directly, so "12" with pnumber 2 becomes
            // "12.00". Values with fewer fractional digits are formatted instead, so "1.5" becomes
            // "1.50".
            if (f2値.Contains(".") == false)
            {
                f2値 = f2値 + f1値;
            }
            else
            {

                fv = float.Parse(f2値);
                f2値 = fv.ToString("#0" + f1値);
            }
            return f2値;
        }

    }
}
