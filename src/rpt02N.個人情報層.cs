/*
 * Fills the personal-information labels of a report page from the current record of the reader ds.
 * 個人情報層設定 writes the number, sex, age, names and exam date, then calls 追加項目設定. That method
 * rebuilds the number field, an address line and the name fields from display settings loaded for
 * gID, so their final text comes from those settings. Two helpers fill single labels: one shows
 * "有" when any flag in a list is "1", the other shows a reference value looked up in hs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace mm50PlgRpt構造図
{
    /// <summary>
    /// rpt02N の概要の説明です。
    /// </summary>
    public partial class rpt02N : GrapeCity.ActiveReports.SectionReport
    {
        // 遺伝既往共通処理
        private void 遺伝既往共通処理(GrapeCity.ActiveReports.SectionReportModel.Label plabel, System.Collections.ArrayList pFields)
        {
            // Stops at the first element whose text is "1", so the label shows "有" as soon as one
            // flag is set; an empty list or one with no "1" falls through to the blank, hidden
            // label below.
            for (int i = 0; i < pFields.Count; i++)
            {
                if (pFields[i].ToString() == "1")
                {
                    plabel.Text = "有";
                    plabel.Visible = true;
                    return;
                }
            }
            plabel.Text = "";
            plabel.Visible = false;
        }

        // 基準値共通処理
        private void 基準値共通処理(GrapeCity.ActiveReports.SectionReportModel.Label plabel, string pname)
        {
            string HyouziChar1 = pname;
            // A name missing from hs gives an empty label rather than an exception.
            if (hs.ContainsKey(HyouziChar1))
            {
                HyouziChar1 = hs[HyouziChar1].ToString();
            }
            else
            {
                HyouziChar1 = "";
            }

            // 排他処理
            if (pname == "ＨｂＡ１ｃ" && ds["SYS_ＨｂＡ１ｃ_種別"].ToString() == "(NGSP)")
            {
                // Runs only for the HbA1c item when the record's type column reads "(NGSP)", and
                // it also receives the empty string when hs had no entry.
                HyouziChar1 = mm50ReportBase.mmReportLib.cvtHbA1cJDSToNGSP(HyouziChar1);
            }

            plabel.Text = HyouziChar1;
        }

        // 個人情報の設定
        private void 個人情報層設定()
        {
            string pNo = clsFunc.sqlCstr(ds["個人番号"]);
            Fld_個人番号.Text = "No." + pNo;

            // The length is that of the number without the "No." prefix, so a number of 18 or more
            // characters gets the font of lblFontSize13 and a shorter one gets the font of
            // lblFontSize14.
            if (pNo.Length >= 18)
            {
                Fld_個人番号.Font = lblFontSize13.Font;
            }
            else
            {
                Fld_個人番号.Font = lblFontSize14.Font;
            }

            Fld_my性別.Text = xSex;
            // The plugin's age format chooses between the age on the exam date and the age at
            // fiscal year end.
            if (mmActivePlugin.年齢印字形式 == mm50ReportBase.mmPlugin帳票Base.年齢印字形式_e.健診日年齢)
            {
                Fld_個人_年齢.Text = clsFunc.sqlCstr(ds["個人_健診日年齢"]);
            }
            else
            {
                Fld_個人_年齢.Text = clsFunc.sqlCstr(ds["個人_年度末年齢"]);
            }

            Fld_個人_名前カナ.Text = clsFunc.sqlCstr(ds["個人_名前カナ"]);
            Fld_個人_名前漢字.Text = clsFunc.sqlCstr(ds["個人_名前漢字"]);
            Fld_検査日.Text = "健診日：" + clsFunc.chg和暦(ds["実施年月日"].ToString());

            // Must run last: it clears and rewrites the number text and both name fields set
            // above, while the font chosen for the number stays.
            追加項目設定();
        } // ---end of sub

        private void 追加項目設定()
        {
            cls追加表示項目 cls = null;
            string xDataItem = "";
            string xData = "";
            string xJyusyo1 = string.Empty;
            string xJyusyo2 = string.Empty;
            string xJyusyo3 = string.Empty;
            string xJyusyo4 = string.Empty;
            int xKaigyouFlg = 0;

            Fld_住所.Text = "";
            Fld_住所.Visible = false;
            Fld_個人番号.Text = "";

            // Display settings are reloaded for gID on every call and drive both the mark switch
            // below and the name display switch.
            this.設定情報 = new cls一覧設定HDR(gID);

            //No、〒、(TEL)マーク
            switch (this.設定情報.個人番号記号)
            {
                // Setting 1 and any value other than 2 or 3 give "No.", 2 gives the postal mark
                // and 3 gives the telephone mark.
                case 1:
                    this.Fld_個人番号_記号.Text = "No.";
                    break;
                case 2:
                    this.Fld_個人番号_記号.Text = "〒";
                    break;
                case 3:
                    this.Fld_個人番号_記号.Text = "℡";
                    break;
                default:
                    this.Fld_個人番号_記号.Text = "No.";
                    break;
            }

            try
            {
                cls追加表示項目 cls04 = new cls追加表示項目(gID, 10);

                //項目数分ループする
                for (int i = 1; i <= cls追加表示項目.p_AddItemCount; i++)
                {
                    //列オブジェクトのインスタンスを作る
                    cls = new cls追加表示項目(gID, i);

                    // A data type outside 1 to 3 shows nothing, as 空白 does.
                    switch (cls.データ種別)
                    {
                        case 1:
                        default:
                            {
                                //空白
                                xData = "";
                                break;
                            }
                        case 2:
                            {
                                //固定文字列
                                xData = cls.テキスト;
                                break;
                            }
                        case 3:
                            {
                                //DB項目
                                xDataItem = cls.データ項目;
                                //指定したカラムタイプが、DateTime型かどうか判定
                                if (ds.GetFieldType(ds.GetOrdinal(xDataItem)).ToString() == "System.DateTime")
                                {
                                    // Null値かどうか判定
                                    if (ds.IsDBNull(ds.GetOrdinal(xDataItem)))
                                    {
                                        // Null値の場合
                                        xData = "";
                                    }
                                    else
                                    {
                                        // Null値以外の場合
                                        xData = ds.GetDateTime(ds.GetOrdinal(xDataItem)).ToString(cls常数設定.年月日);
                                    }
                                }
                                else
                                {
                                    xData = clsFunc.sqlCstr(ds[xDataItem]);
                                }
                                break;
                            }
                    }
                    // Only the first five items are placed: item 1 becomes the number and items 2
                    // to 5 are the address parts, so the address is built only when the loop
                    // reaches item 5.
                    switch (i)
                    {
                        case 1:
                            Fld_個人番号.Text = xData;
                            // Keeps the first 20 characters of the value.
                            if (Fld_個人番号.Text.Length > 20)
                            {
                                //20バイト以上の場合は設定するテキストボックスの長さをオーバーするので20バイトに収める
                                Fld_個人番号.Text = Fld_個人番号.Text.Substring(0, 20);
                            }
                            break;
                        case 2:
                            if (string.IsNullOrEmpty(xData))
                            {
                                xJyusyo1 = string.Empty;
                            }
                            else
                            {
                                xJyusyo1 = xData;
                            }
                            break;
                        case 3:
                            if (string.IsNullOrEmpty(xData))
                            {
                                xJyusyo2 = string.Empty;
                            }
                            else
                            {
                                xJyusyo2 = xData;
                            }
                            break;
                        case 4:
                            if (string.IsNullOrEmpty(xData))
                            {
                                xJyusyo3 = string.Empty;
                            }
                            else
                            {
                                xJyusyo3 = xData;
                            }
                            break;
                        case 5:
                            if (string.IsNullOrEmpty(xData))
                            {
                                xJyusyo4 = string.Empty;
                            }
                            else
                            {
                                xJyusyo4 = xData;
                            }
                            //４項目から住所を組み立てる
                            xKaigyouFlg = 0;
                            if ((xJyusyo1.Length <= 60 + xKaigyouFlg) && (!string.IsNullOrEmpty(xJyusyo2)))
                            {
                                xJyusyo1 = xJyusyo1 + " " + xJyusyo2;
                                xKaigyouFlg++;
                            }
                            if ((xJyusyo1.Length <= 60 + xKaigyouFlg) && (!string.IsNullOrEmpty(xJyusyo3)))
                            {
                                xJyusyo1 = xJyusyo1 + " " + xJyusyo3;
                                xKaigyouFlg++;
                            }
                            if ((xJyusyo1.Length <= 60 + xKaigyouFlg) && (!string.IsNullOrEmpty(xJyusyo4)))
                            {
                                xJyusyo1 = xJyusyo1 + " " + xJyusyo4;
                                xKaigyouFlg++;
                            }
                            // The field is shown in both branches; only the over-limit text is cut
                            // to 60 plus the number of joins.
                            if (xJyusyo1.Length > 60 + xKaigyouFlg)
                            {
                                Fld_住所.Visible = true;
                                Fld_住所.Text = xJyusyo1.Substring(0, 60 + xKaigyouFlg);
                            }
                            else
                            {
                                Fld_住所.Visible = true;
                                Fld_住所.Text = xJyusyo1;
                            }
                            break;
                    }
                }
                // Both name fields are cleared so that only the fields the name setting picks keep
                // text.
                Fld_個人_名前カナ.Text = "";
                Fld_個人_名前漢字.Text = "";

                switch (this.設定情報.氏名表示設定)
                {
                    // Setting 1 writes the kanji name and setting 2 writes the kana name, both
                    // into the kanji field and each cut to 20 characters.
                    case 1:     //漢字表示
                        Fld_個人_名前漢字.Text = clsFunc.sqlCstr(ds["個人_名前漢字"]);
                        if (Fld_個人_名前漢字.Text.Length > 20)
                        {
                            Fld_個人_名前漢字.Text = Fld_個人_名前漢字.Text.Substring(0, 20);
                        }
                        break;
                    case 2:     //カナ表示
                        Fld_個人_名前漢字.Text = clsFunc.sqlCstr(ds["個人_名前カナ"]);
                        if (Fld_個人_名前漢字.Text.Length > 20)
                        {
                            Fld_個人_名前漢字.Text = Fld_個人_名前漢字.Text.Substring(0, 20);
                        }
                        break;
                    // Setting 3 is the only case that sets the kana field visible, showing kana
                    // and kanji on separate fields.
                    case 3:     //カナ漢字表示
                        Fld_個人_名前カナ.Visible = true;
                        Fld_個人_名前カナ.Text = clsFunc.sqlCstr(ds["個人_名前カナ"]);
                        if (Fld_個人_名前カナ.Text.Length > 20)
                        {
                            Fld_個人_名前カナ.Text = Fld_個人_名前カナ.Text.Substring(0, 20);
                        }
                        Fld_個人_名前漢字.Text = clsFunc.sqlCstr(ds["個人_名前漢字"]);
                        if (Fld_個人_名前漢字.Text.Length > 20)
                        {
                            Fld_個人_名前漢字.Text = Fld_個人_名前漢字.Text.Substring(0, 20);
                        }
                        break;
                    // Any other setting leaves both name fields empty.
                    default:    //なし
                        Fld_個人_名前漢字.Text = "";
                        break;
                }
            }
            catch (Exception e)
            {
                // The new exception carries the full text of the caught one, stack trace included,
                // as its message.
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Adds nothing to the base report's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    } // ---end of class
}
