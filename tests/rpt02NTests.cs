/*
 * Prints group 1's report the way the host does, through mmActivePlugin, and checks each page's
 * printed controls against the data the host database is built from. Each page becomes a
 * dictionary keyed by control name, so a test can read one field's text or colours directly. Some
 * tests first change group settings through cls追加表示項目 and cls一覧設定HDR, or change the static 年齢印字形式.
 * They then print again to show that the report reads these values when it prints. Each test opens
 * its own HostDatabase, so settings saved in one test do not carry into the next.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GrapeCity.ActiveReports.Controls;
using mm50ReportBase;
using Xunit;
using 色設定 = mm50simple.実行環境.色設定;

namespace mm50PlgRpt構造図.Tests
{
    public class rpt02NTests
    {
        /// <summary>The report for group 1 as the host prints it: each page's printed controls by name.</summary>
        internal static List<Dictionary<string, PrintedControl>> 印刷()
        {
            // ToDictionary throws on a repeated key, so each control name must appear only once
            // per page.
            return new mmActivePlugin().印刷("1").Pages.Select(p => p.Controls.ToDictionary(c => c.Name)).ToList();
        }

        static string 文字(Dictionary<string, PrintedControl> page, string name)
        {
            // Returns null when the control was not printed on that page, which lets a test check
            // that a field is absent.
            return page.ContainsKey(name) ? page[name].Text : null;
        }

        [Fact]
        public void 受診者ごとに一頁をデータから印刷する()
        {
            using (new HostDatabase())
            {
                var pages = 印刷();

                // One page per examinee, in the order the names below are listed.
                Assert.Equal(3, pages.Count);
                Assert.Equal(new[] { "山田 太郎", "佐藤 花子", "鈴木 一郎" }, pages.Select(p => 文字(p, "Fld_個人_名前漢字")));
                Assert.Equal(new[] { "男", "女", "男" }, pages.Select(p => 文字(p, "Fld_my性別")));
                // The third examinee prints an empty standard weight, not a number.
                Assert.Equal(new[] { "63.6", "54.9", "" }, pages.Select(p => 文字(p, "Fld_my標準体重")));
                Assert.Equal("160", 文字(pages[0], "Fld_CU_LdlCholes"));
                Assert.Equal("+", 文字(pages[0], "Fld_CU_UrinSugar"));
                Assert.Equal("7.3", 文字(pages[0], "Fld_CU_UrinAcid"));
                Assert.Equal("健診日：令和06年07月22日", 文字(pages[1], "Fld_検査日"));
                Assert.Equal("東京都千代田区丸の内一丁目1番1号", 文字(pages[0], "Fld_住所"));
            }
        }

        [Fact]
        public void 基準値は団体のルールから_HbA1cはNGSPのときだけ換算する()
        {
            using (new HostDatabase())
            {
                var pages = 印刷();

                // The first two pages print different HbA1c, creatinine and waist limits, so these
                // limits are chosen per examinee, not fixed on the report.
                Assert.Equal(new[] { "5.9", "5.5" }, pages.Take(2).Select(p => 文字(p, "lbl_HbA1c")));
                Assert.Equal(new[] { "1.00", "0.70" }, pages.Take(2).Select(p => 文字(p, "lbl_クレアチニン")));
                Assert.Equal(new[] { "85", "90" }, pages.Take(2).Select(p => 文字(p, "lbl_腹囲")));
                Assert.Equal("119", 文字(pages[0], "lbl_LDL"));
                Assert.Equal("基準(60.0～)", 文字(pages[0], "lbl_egfr_k"));
                Assert.Equal("(～30.0未満)", 文字(pages[0], "lbl_アルブミン基準"));
                Assert.Equal("基準(-)", 文字(pages[0], "lbl_UrinProt_k"));
            }
        }

        [Fact]
        public void 判定値の色はホストの色設定から()
        {
            using (new HostDatabase())
            {
                var page = 印刷()[0];

                // Colours are taken from 色設定.mm40判定値色 by level, so these expectations track the
                // host's colour table, not fixed values.
                Assert.Equal(色設定.mm40判定値色(8), page["Fld_CU_BldPressH1"].BackColor);
                Assert.Equal(Color.FromArgb(255, 255, 255), page["Fld_CU_BldPressH1"].ForeColor);
                Assert.Equal(色設定.mm40判定値色(4), page["Fld_CU_BldPressL1"].BackColor);
                Assert.Equal(Color.Black, page["Fld_CU_BldPressL1"].ForeColor);
                Assert.Equal(色設定.mm40判定値色(9), page["Fld_CU_BldSugarOver"].BackColor);
                // Fld_CU_Gpt keeps a plain white background, so not every result field is
                // coloured.
                Assert.Equal(Color.White, page["Fld_CU_Gpt"].BackColor);
            }
        }

        [Fact]
        public void 個人欄は団体の設定どおり()
        {
            using (new HostDatabase())
            {
                new cls設定情報登録().makeSettingTable("1");
                string 住所3 = new string('三', 30), 住所4 = new string('四', 30);
                foreach (var 項目 in new[] { 3, 4, 5 })
                {
                    // Items 3 and 4 get 30 characters each, so the joined address goes past the
                    // cut; item 5 gets a single character.
                    var item = new cls追加表示項目("1", 項目) { データ種別 = 2, テキスト = 項目 == 3 ? 住所3 : 項目 == 4 ? 住所4 : "五" };
                    Assert.True(item.UpdateData());
                }
                var 設定 = new cls一覧設定HDR("1");
                var 印字 = new Dictionary<int, string[]>();
                // Each pass saves both settings with the same value from 1 to 3 and prints again,
                // so each page shows that pass's settings.
                for (int i = 1; i <= 3; i++)
                {
                    設定.個人番号記号 = i;
                    設定.氏名表示設定 = i;
                    設定.UpdateData();
                    var page = 印刷()[0];
                    印字[i] = new[] { 文字(page, "Fld_個人番号_記号"), 文字(page, "Fld_個人_名前漢字"), 文字(page, "Fld_個人_名前カナ") };
                    // 住所 items 2 to 5 are joined while under 60 plus the spaces, then cut at that.
                    Assert.Equal(("東京都千代田区丸の内一丁目1番1号 " + 住所3 + " " + 住所4).Substring(0, 62), 文字(page, "Fld_住所"));
                }

                // Value 1 prints the kanji name; value 2 prints the kana in the kanji field and no
                // kana control; value 3 prints both. 個人番号記号 1 to 3 give No., 〒 and ℡.
                Assert.Equal(new[] { "No.", "山田 太郎", null }, 印字[1]);
                Assert.Equal(new[] { "〒", "ヤマダ タロウ", null }, 印字[2]);
                Assert.Equal(new[] { "℡", "山田 太郎", "ヤマダ タロウ" }, 印字[3]);
            }
        }

        [Fact]
        public void 年齢はホストの年齢印字形式どおり()
        {
            using (new HostDatabase())
            {
                // The setting is static, so it stays in force for later prints in the same
                // process.
                mmPlugin帳票Base.年齢印字形式 = mmPlugin帳票Base.年齢印字形式_e.年度末年齢;
                // For this examinee, age at fiscal-year end is 46 and age on the exam date is 45.
                Assert.Equal("46", 文字(印刷()[0], "Fld_個人_年齢"));
                mmPlugin帳票Base.年齢印字形式 = mmPlugin帳票Base.年齢印字形式_e.健診日年齢;
                Assert.Equal("45", 文字(印刷()[0], "Fld_個人_年齢"));
            }
        }
    }
}
