// Stand-ins for the host program's libraries mm50simple and mm50ReportBase, which are not on this
// machine: the members that the plug-in uses, with the host's settings held as static values.
using System;
using System.Drawing;
using System.Globalization;
using GrapeCity.ActiveReports.Document;

namespace mm50simple
{
    public static class 実行環境
    {
        public static class 色設定
        {
            static readonly Color[] 判定値色 = { Color.PaleGreen, Color.Khaki, Color.Gold, Color.Orange, Color.OrangeRed, Color.Red };

            /// <summary>The host's colour for judgement levels 4 to 9.</summary>
            public static Color mm40判定値色(int level)
            {
                return 判定値色[level - 4];
            }
        }
    }
}

namespace mm50ReportBase
{
    /// <summary>The base of a report plug-in: the host creates the plug-in and calls it through this.</summary>
    public abstract class mmPlugin帳票Base
    {
        public enum 年齢印字形式_e { 健診日年齢, 年度末年齢 }

        /// <summary>The host's age print setting.</summary>
        public static 年齢印字形式_e 年齢印字形式 { get; set; }

        public abstract SectionDocument 印刷(string 団体番号);

        public abstract void 印刷詳細設定(string 団体番号);
    }

    public static class mmReportLib
    {
        /// <summary>HbA1c from JDS to NGSP: NGSP = 1.02 × JDS + 0.25, one decimal; other text is returned unchanged.</summary>
        public static string cvtHbA1cJDSToNGSP(string value)
        {
            decimal jds;
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out jds)) return value;
            return Math.Round(1.02m * jds + 0.25m, 1, MidpointRounding.AwayFromZero).ToString("0.0", CultureInfo.InvariantCulture);
        }
    }
}
