/*
 * Prints one health-check summary per record of a report view on an A4 portrait section report,
 * with each test value laid out next to its reference range and a colour for its risk judgement.
 * ReportStart opens the data reader `ds`. DataInitialize fills the list of test items and loads
 * their reference values into `hs`. Each FetchData advances `ds` and computes sex and standard
 * weight. Each detail Format then resets the shapes and colours, reloads `hs`, fills the five
 * layers from the current row, and finally colours the value fields. ReportEnd closes the reader.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using GrapeCity.ActiveReports.Controls;

namespace mm50PlgRpt構造図
{
	public partial class rpt02N:GrapeCity.ActiveReports.SectionReport
	{
		/// <summary>
		/// Group number used to build the name of the reference-value view in 初期設定; it must parse
		/// as an integer or int.Parse throws.
		/// </summary>
		private string gID;
		/// <summary>
		/// Reader over the report view, opened in ReportStart and closed in ReportEnd; every layer
		/// method reads the current row from it.
		/// </summary>
		private SqlDataReader ds;
		/// <summary>
		/// Maps a test item name to the reference text shown beside it, with extra keys ＢＭＩ２,
		/// 体脂肪率_男性２ and 体脂肪率_女性２; rebuilt by 初期設定.
		/// </summary>
		private Hashtable hs = new Hashtable();
		/// <summary>
		/// Item names used both as LIKE patterns for the reference query and as keys of hs.
		/// </summary>
		private ArrayList 表示データ = new ArrayList();
		private string sqlView;
		/// <summary>
		/// Sex of the current row, compared with "男" and "女" to pick sex-specific reference keys.
		/// </summary>
		private string xSex;
		/// <summary>
		/// Standard weight of the current row as text, or empty when height is not numeric.
		/// </summary>
		private string x標準体重;
		private cls一覧設定HDR 設定情報;

		public rpt02N(string gID)
		{
			// gID is stored before InitializeComponent, so it is already set when the report
			// events later read it.
			this.gID = gID;
			InitializeComponent();
		}

		private string get_Sql()
		{
			return "SELECT * FROM " + cls常数設定.WG_帳票処理用ビュー;
		}

		private void rpt02N_ReportStart(object sender , EventArgs e)
		{
			try
			{
				Document.Printer.PrinterName = "";
				
				// Paper size and orientation are fixed here, before any page is laid out.
				PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
				//論理サイズを指定
				PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
			
				picture1.SendToBack();
				Shape名前枠.BringToFront();
				//血圧
				sh_血圧.Visible = false;
				sh_血圧.SendToBack();
				//間欠性
				sh_跛行_ari.Visible = false;
				sh_跛行_nashi.Visible = false;
				
				sqlView = get_Sql();
				// The reader stays open for the whole run; FetchData advances it and the layer
				// methods read columns from its current row.
				ds = SqlHelper.ExecuteReader(sqlView);
			} 
			catch (Exception ex) 
			{
				// Any failure is rethrown as a plain Exception that carries only the original
				// message.
				throw new System.Exception(ex.Message);
			}
		}
		
		private void rpt02N_DataInitialize(object sender, EventArgs e)
		{
			// DataInitialize runs once before the first FetchData, so the item list and hs exist
			// before any row is read.
			表示データリスト設定();
		}

		private void rpt02N_FetchData(object sender, FetchEventArgs eArgs)
		{
			// Setting EOF when Read returns false ends the report; the early return keeps the code
			// from reading columns past the last row.
			eArgs.EOF = !ds.Read();
			if (eArgs.EOF) return;
			xSex = clsFunc.sqlCstr(ds["個人_性別"]);
			//標準体重 = 22 × 身長(m)の二乗
			string 身長 = clsFunc.sqlCstr(ds["身長"]);
			// Standard weight is 22 × (height in m)². For example, height "170" gives 22 × 1.7² =
			// 63.58 before 変換45 is applied with argument 1. A non-numeric height leaves the field
			// empty.
			x標準体重 = clsFunc.IsNumeric(身長) ? clsFunc.変換45((22 * Math.Pow(double.Parse(身長) / 100, 2)).ToString(), 1) : "";
		}

		private void rpt02N_ReportEnd(object sender, EventArgs e)
		{
			// Releases the reader opened in ReportStart.
			ds.Close();
		}

		private void reset()
		{
			#region 色

			// Risk levels 4 to 9 take their colours from the run-time colour settings. Because
			// this runs on every detail Format, it overrides the fixed colours set in 表示データリスト設定.
			lblColor4.BackColor = mm50simple.実行環境.色設定.mm40判定値色(4);
			lblColor5.BackColor = mm50simple.実行環境.色設定.mm40判定値色(5);
			lblColor6.BackColor = mm50simple.実行環境.色設定.mm40判定値色(6);
			lblColor7.BackColor = mm50simple.実行環境.色設定.mm40判定値色(7);
			lblColor8.BackColor = mm50simple.実行環境.色設定.mm40判定値色(8);
			lblColor9.BackColor = mm50simple.実行環境.色設定.mm40判定値色(9);
			
			// Levels 8 and 9 use white text.
			lblColor8.ForeColor = Color.FromArgb(255, 255, 255);
			lblColor9.ForeColor = Color.FromArgb(255, 255, 255);

			#endregion
			
			//BackPicture
			picture1.SendToBack();
			
			//座標枠
			Shape名前枠.BringToFront();
			
			//血圧
			sh_血圧.Visible = false;
			// The blood-pressure and claudication shapes are hidden here on every record because
			// the layer methods only ever set them visible; without this, a shape shown for one
			// person would carry over to the next.
			sh_血圧.SendToBack();
			
			//間欠性
			sh_跛行_ari.Visible = false;
			sh_跛行_nashi.Visible = false;
		}
		
		
		/// <summary>
		/// Runs once per record. reset must come first because 色設定 copies the lblColor colours it
		/// sets. 初期設定 must run before the layers because they read hs.
		/// </summary>
		private void detail_Format(object sender , EventArgs e)
		{
			try
			{
				//項目初期化
				reset();
				//初期設定
				初期設定();
				//個人情報層設定
				個人情報層設定();
				//第一層設定
				第一層設定();
				//第二層設定
				第二層設定();
				//第三層設定
				第三層設定();
				//第四層設定
				第四層設定();
				//第五層設定
				第五層設定();
				//共用色設定
				色設定();
			} 
			catch (Exception ex) 
			{
				// Rethrown with the message only, like ReportStart.
				throw new System.Exception(ex.Message);
			}
		}

		// 表示データリスト設定
		private void 表示データリスト設定()
		{
			// Cleared first so that a second call does not duplicate items.
			表示データ.Clear();

			表示データ.Add("クレアチニン_男性");
			表示データ.Add("クレアチニン_女性");
			表示データ.Add("ｅＧＦＲ");
			表示データ.Add("尿蛋白");
			表示データ.Add("微量アルブミン尿");
			表示データ.Add("眼底Ｈ");
			表示データ.Add("眼底Ｓ");
			表示データ.Add("尿糖");
			表示データ.Add("体脂肪率_男性");
			表示データ.Add("体脂肪率_女性");
			表示データ.Add("収縮期血圧");
			表示データ.Add("拡張期血圧");
			表示データ.Add("総コレステロール");
			表示データ.Add("中性脂肪");
			表示データ.Add("血糖_空腹時");
			表示データ.Add("血糖_随時");
			表示データ.Add("腹囲_男性");
			表示データ.Add("腹囲_女性");
			表示データ.Add("尿酸");
			表示データ.Add("ＡＳＴ");
			表示データ.Add("ＡＬＴ");
			表示データ.Add("γ－ＧＴ");
			表示データ.Add("ＬＤＬコレステロール");
			表示データ.Add("ＨＤＬコレステロール");
			表示データ.Add("ＨｂＡ１ｃ");
			表示データ.Add("ＢＭＩ");

			// hs is filled once here for the first record; detail_Format fills it again for every
			// record.
			初期設定();

			//判定値別ラベル色設定
			lblColor4.BackColor = System.Drawing.Color.FromArgb(204, 255, 000);
			lblColor5.BackColor = System.Drawing.Color.FromArgb(255, 255, 000);
			lblColor6.BackColor = System.Drawing.Color.FromArgb(255, 204, 000);
			lblColor7.BackColor = System.Drawing.Color.FromArgb(255, 153, 000);
			lblColor8.BackColor = System.Drawing.Color.FromArgb(255, 102, 000);
			lblColor9.BackColor = System.Drawing.Color.FromArgb(255, 000, 000);
			lblColor8.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			lblColor9.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
		}
		
		//初期設定
		private void 初期設定()
		{
			System.Data.SqlClient.SqlDataReader dr;
			string mValue = "";
			string mValue更新 = "";

			//項目初期化
			hs.Clear();

			for (int i = 0; i < 表示データ.Count; i++) {
				// One query per item against the view for this group; gID "7" names
				// mm40_d007_危険因子判定_基準値_v. The item name is matched with LIKE '%name%', and only
				// the first row returned is used.
				dr = SqlHelper.ExecuteReader("Select 基準値,基準値_以下表記 From mm40_d" + int.Parse(gID).ToString("000") + "_危険因子判定_基準値_v Where  ルール名 like '%" + 表示データ[i].ToString() + "%'");
				// Without a matching row the item is still added, with an empty value (see the
				// else branch), so every item in 表示データ ends up as a key in hs.
				if (dr.HasRows == true) {
					dr.Read();
					mValue = clsFunc.sqlCstr(dr["基準値"]);
					mValue更新 = clsFunc.sqlCstr(dr["基準値_以下表記"]);
					// Waist, BMI, eGFR, microalbumin, body fat and HDL store the 基準値 column. Urine
					// protein, fundus H/S and urine sugar store the converted 以下表記 value. All
					// other items store the raw 以下表記 value.
					if (表示データ[i].ToString().Contains("腹囲") || 表示データ[i].ToString() == "ＢＭＩ" || 表示データ[i].ToString() == "ｅＧＦＲ"
					    || 表示データ[i].ToString() == "微量アルブミン尿" || 表示データ[i].ToString() == "体脂肪率_男性" || 表示データ[i].ToString() == "体脂肪率_女性"
					    || 表示データ[i].ToString() == "ＨＤＬコレステロール") {
						hs.Add(表示データ[i].ToString(), mValue);
					} else if (表示データ[i].ToString().Contains("尿蛋白")) {
						hs.Add(表示データ[i].ToString(), clsFunc.尿糖尿蛋白変換(mValue更新));
					} else if (表示データ[i].ToString().Contains("眼底Ｈ") || 表示データ[i].ToString().Contains("眼底Ｓ")) {
						hs.Add(表示データ[i].ToString(), clsFunc.眼底変換(mValue更新));
					} else if (表示データ[i].ToString().Contains("尿糖")) {
						hs.Add(表示データ[i].ToString(), clsFunc.尿糖尿蛋白変換(mValue更新));
					} else {
						hs.Add(表示データ[i].ToString(), mValue更新);
					}
					// BMI and both body-fat items also keep the 以下表記 value under a second key, so
					// 第四層設定 can show two bounds.
					if (表示データ[i].ToString() == "ＢＭＩ") {
						hs.Add("ＢＭＩ２", mValue更新);
					}
					if (表示データ[i].ToString() == "体脂肪率_男性") {
						hs.Add("体脂肪率_男性２", mValue更新);
					}
					if (表示データ[i].ToString() == "体脂肪率_女性") {
						hs.Add("体脂肪率_女性２", mValue更新);
					}
				} else {
					hs.Add(表示データ[i].ToString(), "");
				}
				// Each reader is closed before the next query is run.
				dr.Close();
			}
		}

		
		//一般共通色設定処理
		private void 判定値色設定(GrapeCity.ActiveReports.SectionReportModel.TextBox lbl , string pvalue)
		{
			//初期化
			lbl.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			// The label is first reset to a white background with black text, so values that are
			// empty, non-numeric or not listed below stay uncoloured.
			lbl.ForeColor = System.Drawing.Color.Black;
			
			if (pvalue != "") {
				
				if (clsFunc.IsNumeric(pvalue)) {
				
					//共用色設定
					switch (pvalue) {
						case "0":
						case "1":
						case "2":
						case "3":
							lbl.BackColor = System.Drawing.Color.White;
							lbl.ForeColor = System.Drawing.Color.Black;
							break;
						case "4":
							lbl.BackColor = lblColor4.BackColor;
							lbl.ForeColor = lblColor4.ForeColor;
							break;
						case "5":
							lbl.BackColor = lblColor5.BackColor;
							lbl.ForeColor = lblColor5.ForeColor;
							break;
						case "6":
							lbl.BackColor = lblColor6.BackColor;
							lbl.ForeColor = lblColor6.ForeColor;
							break;
						case "7":
							lbl.BackColor = lblColor7.BackColor;
							lbl.ForeColor = lblColor7.ForeColor;
							break;
						case "8":
							lbl.ForeColor = lblColor8.ForeColor;
							lbl.BackColor = lblColor8.BackColor;
							break;
						// Judgements 9 and 10 share the red level-9 colours.
						case "9":
						case "10":
							lbl.ForeColor = lblColor9.ForeColor;
							lbl.BackColor = lblColor9.BackColor;
							break;
					}
				}
			}
		}
		
		//色設定
		private void 色設定()
		{
			// Reads each judgement column of the current row and colours the matching value field
			// through 判定値色設定.
			string mValue = clsFunc.sqlCstr(ds["危険因子_収縮期血圧判定"]);
			判定値色設定(Fld_CU_BldPressH1, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_拡張期血圧判定"]);
			判定値色設定(Fld_CU_BldPressL1, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_ＡＳＴ判定"]);
			判定値色設定(Fld_CU_Got, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_ＡＬＴ判定"]);
			判定値色設定(Fld_CU_Gpt, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_γ－ＧＴ判定"]);
			判定値色設定(Fld_CU_R_Gtp, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_ＬＤＬコレステロール判定"]);
			判定値色設定(Fld_CU_LdlCholes, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_ＨＤＬコレステロール判定"]);
			判定値色設定(Fld_CU_HdlCholes, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_中性脂肪判定"]);
			判定値色設定(Fld_CU_NeutFat, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_血糖判定"]);
			判定値色設定(Fld_CU_BldSugar, mValue);
			// The same blood-sugar judgement colours both the fasting field and the random field.
			判定値色設定(Fld_CU_BldSugarOver, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_ＨｂＡ１ｃ判定"]);
			判定値色設定(Fld_CU_HbA1c, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_腹囲判定"]);
			判定値色設定(Fld_CU_Belly, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_ＢＭＩ判定"]);
			判定値色設定(Fld_CU_Bmi, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_尿酸判定"]);
			判定値色設定(Fld_CU_UrinAcid, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_クレアチニン判定"]);
			判定値色設定(Fld_CU_Crenia, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_ｅＧＦＲ判定"]);
			判定値色設定(Fld_eGFR, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_尿蛋白判定"]);
			判定値色設定(Fld_CU_UrinProt, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_微量アルブミン尿判定"]);
			判定値色設定(Fld_微量アルビミン尿, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_微量アルブミン尿判定"]);
			判定値色設定(Fld_微量アルビミン尿, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_尿糖判定"]);
			判定値色設定(Fld_CU_UrinSugar, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_体脂肪率判定"]);
			判定値色設定(Fld_CU_FatRatio, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_眼底Ｈ判定"]);
			判定値色設定(Fld_眼底検査_H, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_眼底Ｓ判定"]);
			判定値色設定(Fld_眼底検査_S, mValue);
			mValue = clsFunc.sqlCstr(ds["危険因子_眼底ＫＷ分類判定"]);
			判定値色設定(Fld_CU_KW, mValue);	
		}
		
		//第五層設定
		private void 第五層設定()
		{
			string mValue = "";
			string mValue文言 = "";

			
			// Drinking frequency and amount codes become text, and unknown codes are shown as they
			// are. For example, 飲酒 "2" and 飲酒量 "3" give "時々 ２～３合未満".
			mValue = clsFunc.sqlCstr(ds["飲酒"]);
			switch (mValue) {
				case "1":
					mValue文言 = "毎日";
					break;
				case "2":
					mValue文言 = "時々";
					break;
				case "3":
					mValue文言 = "ほとんど飲まない";
					break;
			}
			if (string.IsNullOrEmpty(mValue文言)) {
				mValue文言 = mValue;
			}
			Fld_酒量.Text = mValue文言;
			// Cleared so that the frequency text cannot be reused as the amount text when the
			// amount code is unmapped.
			mValue文言 = "";
			mValue = clsFunc.sqlCstr(ds["飲酒量"]);
			switch (mValue) {
				case "1":
					mValue文言 = "１合未満";
					break;
				case "2":
					mValue文言 = "１～２合未満";
					break;
				case "3":
					mValue文言 = "２～３合未満";
					break;
				case "4":
					mValue文言 = "３合以上";
					break;
			}
			if (string.IsNullOrEmpty(mValue文言)) {
				mValue文言 = mValue;
			}
			Fld_酒量.Text = Fld_酒量.Text + " " + mValue文言;
			Fld_CU_Post.Text = clsFunc.sqlCstr(ds["職種"]);
			Fld_CU_Cigarette.Text = clsFunc.sqlCstr(ds["喫煙数"]);
		}
		
		//第四層設定
		private void 第四層設定()
		{
			// Each `eonFields` list holds flag values from the current row; 治療中判定共通処理 shows its
			// label if any one of them is "1".
			ArrayList eonFields = new ArrayList();
			string mValue = "";
			
			Fld_CU_LdlCholes.Text = clsFunc.sqlCstr(ds["ＬＤＬコレステロール"]);
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["服薬３_脂質"]));
			治療中判定共通処理(LabelLDLコレ, eonFields);
			基準値共通処理(lbl_LDL, "ＬＤＬコレステロール");
			
			Fld_CU_Got.Text = clsFunc.sqlCstr(ds["ＡＳＴ"]);
			Fld_CU_Gpt.Text = clsFunc.sqlCstr(ds["ＡＬＴ"]);
			Fld_CU_R_Gtp.Text = clsFunc.sqlCstr(ds["γ－ＧＴ"]);
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["治療中_肝臓病"]));
			治療中判定共通処理(Label肝臓, eonFields);
			基準値共通処理(lbl_GOT, "ＡＳＴ");
			基準値共通処理(lbl_GPT, "ＡＬＴ");
			基準値共通処理(lbl_GTP, "γ－ＧＴ");
			
			// Flag "1" shades the visceral-fat label orange; any other value makes it transparent.
			if (clsFunc.sqlCstr(ds["メタボ_内臓脂肪"]) == "1") {
				Label内臓肥満.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
			} else {
				Label内臓肥満.BackColor = Color.Transparent;
			}
			Fld_CU_Bmi.Text = get項目値("ＢＭＩ");
			Fld_CU_Weight.Text = get項目値("体重") + "Kg";
			Fld_CU_Height.Text = get項目値("身長") + "cm";
			Fld_CU_Belly.Text = clsFunc.sqlCstr(ds["腹囲"]);
			Fld_CU_FatRatio.Text = clsFunc.変換45k(get項目値("体脂肪率"),1);
			Fld_問診_体重20歳.Text = get項目値("２０歳時体重");
			Fld_問診_体重最高.Text = get項目値("重体重・ｋｇ");
			Fld_重年齢.Text = clsFunc.sqlCstr(ds["重体重・年齢"]);
			基準値共通処理(lbl_BMI, "ＢＭＩ");
			基準値共通処理(lbl_BMI2, "ＢＭＩ２");
			// Builds the waist key from sex, e.g. "男" gives "腹囲_男性".
			基準値共通処理(lbl_腹囲, "腹囲_" + xSex + "性");

			string mValue2="";
			string pValue="";
			
			//体脂肪基準
			pValue="";
			// The body-fat reference block is built only when both of this sex's values in hs are
			// non-empty. If sex is neither "男" nor "女", the label is blank.
			if (xSex == "男") {
				if (hs.ContainsKey("体脂肪率_男性") == true) {
					mValue = hs["体脂肪率_男性"].ToString();				
				}
				if (hs.ContainsKey("体脂肪率_男性２") == true) {
					mValue2 = hs["体脂肪率_男性２"].ToString();					
				}
				if (string.IsNullOrEmpty(mValue) == false && string.IsNullOrEmpty(mValue2) == false) {
					pValue="基準" + Environment.NewLine;
					pValue+= "肥満 " + clsFunc.桁数変換(mValue,1) + "%以上" + Environment.NewLine;
					pValue+= "普通 " + "15.0%～" + clsFunc.桁数変換(mValue2,1) + "%" + Environment.NewLine;
					pValue+= "痩せ " + "14.9%以下";
				}
			}			
			if (xSex == "女") {
				if (hs.ContainsKey("体脂肪率_女性") == true) {
					mValue = hs["体脂肪率_女性"].ToString();					
				}
				if (hs.ContainsKey("体脂肪率_女性２") == true) {
					mValue2 = hs["体脂肪率_女性２"].ToString();				
				}
				if (string.IsNullOrEmpty(mValue) == false && string.IsNullOrEmpty(mValue2) == false) {
					pValue="基準" + Environment.NewLine;
					pValue+= "肥満 " + clsFunc.桁数変換(mValue,1) + "%以上" + Environment.NewLine;
					pValue+= "普通 " + "20.0%～" + clsFunc.桁数変換(mValue2,1) + "%" + Environment.NewLine;
					pValue+= "痩せ " + "19.9%以下";
				}
			}
			lbl体脂肪率基準.Text = pValue;
			
			// Standard weight comes from the value FetchData computed for this row.
			Fld_my標準体重.Text = x標準体重;
		}
		
		//第三層設定
		private void 第三層設定()
		{
			ArrayList eonFields = new ArrayList();
			string mValue = "";
			
			Fld_CU_NeutFat.Text = clsFunc.sqlCstr(ds["中性脂肪"]);
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["服薬３_脂質"]));
			治療中判定共通処理(Label中性脂肪, eonFields);
			基準値共通処理(lbl_中性脂肪, "中性脂肪");
			
			Fld_CU_HdlCholes.Text = clsFunc.sqlCstr(ds["ＨＤＬコレステロール"]);
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["服薬３_脂質"]));
			治療中判定共通処理(LabelHDLコレ, eonFields);
			基準値共通処理(lbl_HDL, "ＨＤＬコレステロール");
			
			Fld_CU_BldSugar.Text = clsFunc.sqlCstr(ds["空腹時血糖"]);
			Fld_CU_BldSugarOver.Text = clsFunc.sqlCstr(ds["随時血糖"]);
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["服薬２_血糖"]));
			治療中判定共通処理( Label血糖,eonFields);
			Fld_CU_HbA1c.Value = clsFunc.sqlCstr(ds["ＨｂＡ１ｃ"]);
			text_SYS_ＨｂＡ１ｃ_種別.Text = clsFunc.sqlCstr(ds["SYS_ＨｂＡ１ｃ_種別"]);
			基準値共通処理(lbl_血糖_空腹時, "血糖_空腹時");
			基準値共通処理(lbl_血糖_随時, "血糖_随時");
			基準値共通処理(lbl_HbA1c, "ＨｂＡ１ｃ");
			基準値共通処理(lbl_UrinSugar_k, "尿糖");
			// The reference text left in the label is trimmed and wrapped in parentheses.
			lbl_UrinSugar_k.Text = "(" + lbl_UrinSugar_k.Text.Trim() +")";
			Fld_CU_UrinSugar.Text = clsFunc.尿糖尿蛋白変換(clsFunc.sqlCstr(ds["尿糖"]));

			Fld_CU_UrinAcid.Text = clsFunc.変換45k(clsFunc.sqlCstr(ds["血清尿酸"]),1);
			
			shapeUijyuuni.Visible = false;
			shapeMijyuuni.Visible = false;
			// Code "1" shows one surgery shape and "2" shows the other; any other value leaves
			// both hidden.
			if (clsFunc.sqlCstr(ds["胃・十二指腸手術有無"]) == "1") {
				shapeUijyuuni.Visible = true;
			}
			if (clsFunc.sqlCstr(ds["胃・十二指腸手術有無"]) == "2") {
				shapeMijyuuni.Visible = true;
			}
		
			sh_nishi_ari.Visible = false;
			sh_nishi_nashi.Visible = false;
			// Pregnancy urine-sugar shapes follow the same rule: "1" shows the ari shape, "2" the
			// nashi shape.
			if (clsFunc.sqlCstr(ds["妊娠時_尿糖"]) == "1") {
				sh_nishi_ari.Visible = true;
			}
			if (clsFunc.sqlCstr(ds["妊娠時_尿糖"]) == "2") {
				sh_nishi_nashi.Visible = true;
				
			}
			
			eonFields.Clear();
			遺伝既往共通処理(Label遺伝血糖, eonFields);
			
			eonFields.Clear();
			// With an empty list, 治療中判定共通処理 always hides the label.
			治療中判定共通処理(Label高尿酸, eonFields);
			基準値共通処理(lbl_尿酸, "尿酸");
			
			eonFields.Clear();
			遺伝既往共通処理(Label遺伝高尿酸, eonFields);
			
			Fld_CU_BldPressH1.Text = clsFunc.sqlCstr(ds["収縮期血圧"]);
			Fld_CU_BldPressL1.Text = clsFunc.sqlCstr(ds["拡張期血圧"]);
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["服薬１_血圧"]));
			治療中判定共通処理(Label血圧, eonFields);
			eonFields.Clear();
			遺伝既往共通処理(Label遺伝血圧, eonFields);
			
			//受診済
			if (string.IsNullOrEmpty(clsFunc.sqlCstr(ds["糖負荷_実施年月日"]))) {
				Label受診済.Text = "未受診";
			} else {
				Label受診済.Text = "受診済";
			}
			if (Label受診済.Text == "受診済") {
				mValue = clsFunc.chg和暦(ds["糖負荷_実施年月日"].ToString());
				mValue = mValue.Replace("年", ".");
				mValue = mValue.Replace("月", ".");
				mValue = mValue.Replace("日", "");
				Fld_糖負荷_健診日.Text = mValue;
			} else {
				Fld_糖負荷_健診日.Text = "";
			}
			Fld_糖負荷_判定結果.Text = clsFunc.sqlCstr(ds["糖負荷_判定結果"]);
		}
		
		//第二層設定
		private void 第二層設定()
		{
			// Cleared first so the label stays blank when sex is neither "男" nor "女".
			lbl_クレアチニン.Text = "";
			if (xSex == "男") {
				基準値共通処理(lbl_クレアチニン, "クレアチニン_男性");
			}
			if (xSex == "女") {
				基準値共通処理(lbl_クレアチニン, "クレアチニン_女性");
			}

			string mValue = clsFunc.sqlCstr(ds["眼底検査_キースワグナー分類"]);
			// Keith-Wagener codes 1 to 6 map to 0, Ⅰ, Ⅱa, Ⅱb, Ⅲ and Ⅳ; any other value is shown as
			// it is.
			switch (mValue) {
				case "1":
					mValue = "0";
					break;
				case "2":
					mValue = "Ⅰ";
					break;
				case "3":
					mValue = "Ⅱa";
					break;
				case "4":
					mValue = "Ⅱb";
					break;
				case "5":
					mValue = "Ⅲ";
					break;
				case "6":
					mValue = "Ⅳ";
					break;
			}
			Fld_CU_KW.Text = mValue;

			Fld_CU_Crenia.Text = clsFunc.変換45k(get項目値("血清クレアチニン"),1); 
			
			mValue = clsFunc.sqlCstr(ds["腎機能_ｅＧＦＲ"]);
			Fld_eGFR.Text = clsFunc.egfr変換(mValue);
			基準値共通処理(lbl_egfr_k, "ｅＧＦＲ");
			// Shown as a lower bound, e.g. "基準(60～)" when the label holds "60".
			lbl_egfr_k.Text = "基準(" + lbl_egfr_k.Text.Trim() + "～)";
			
			基準値共通処理(lbl_UrinProt_k, "尿蛋白");
			lbl_UrinProt_k.Text = "基準(" + lbl_UrinProt_k.Text.Trim() + ")";
			Fld_CU_UrinProt.Text = clsFunc.尿糖尿蛋白変換(clsFunc.sqlCstr(ds["尿蛋白"]));
            基準値共通処理(lbl_アルブミン基準, "微量アルブミン尿");
            lbl_アルブミン基準.Text = "(～" + lbl_アルブミン基準.Text.Trim() + "未満)";
			Fld_微量アルビミン尿.Text = clsFunc.変換45k(get項目値("尿中アルブミンＣｒ補正値"),1);
			
			Fld_眼底検査_所見.Text = clsFunc.sqlCstr(ds["眼底検査_その他の所見"]);
			
			// Combines the fundus H and S reference values, e.g. "1" and "2" give "基準 (H1S2)". A
			// missing key is filled with a space.
			mValue = "H";
			if(hs.ContainsKey("眼底Ｈ")==true) {
				mValue += hs["眼底Ｈ"].ToString();
			}else {
				mValue += " ";
			}
			mValue += "S";
			if(hs.ContainsKey("眼底Ｓ")==true) {
				mValue +=  hs["眼底Ｓ"].ToString();
			}else {
				mValue +=  " ";
			}
			lbl_eye_k.Text = "基準 (" + mValue + ")";

			Fld_眼底検査_H.Text = clsFunc.眼底変換(clsFunc.sqlCstr(ds["眼底検査_シェイエ分類Ｈ"]));
			Fld_眼底検査_S.Text = clsFunc.眼底変換(clsFunc.sqlCstr(ds["眼底検査_シェイエ分類Ｓ"]));
			// Each fundus marker is visible only when its converted value is non-empty.
			if (string.IsNullOrEmpty(Fld_眼底検査_H.Text)) {
				Fld_眼底検査_bH.Visible = false;
			} else {
				Fld_眼底検査_bH.Visible = true;
			}
			if (string.IsNullOrEmpty(Fld_眼底検査_S.Text)) {
				Fld_眼底検査_bS.Visible = false;
			} else {
				Fld_眼底検査_bS.Visible = true;
			}
			
			mValue = clsFunc.sqlCstr(ds["間歇性跛行有無"]);
			// Only sets the shapes visible; reset has already hidden both.
			if (mValue == "1") {
				sh_跛行_ari.Visible = true;
			}
			if (mValue == "2") {
				sh_跛行_nashi.Visible = true;
			}
			
			Fld_脈波_PMV右.Text = clsFunc.変換45k(clsFunc.sqlCstr(ds["右ＰＷＶ"]),2);
			Fld_脈波_PMV左.Text = clsFunc.変換45k(clsFunc.sqlCstr(ds["左ＰＷＶ"]),2);
			Fld_脈波_ABI右.Text = clsFunc.変換45k(clsFunc.sqlCstr(ds["右ＡＢＩ"]),2);
			Fld_脈波_ABI左.Text = clsFunc.変換45k(clsFunc.sqlCstr(ds["左ＡＢＩ"]),2);
			Fld_頚部_IMT右.Text = clsFunc.変換45k(clsFunc.sqlCstr(ds["ＩＭＴ右"]),1);
			Fld_頚部_IMT左.Text = clsFunc.変換45k(clsFunc.sqlCstr(ds["ＩＭＴ左"]),1);
			Fld_頚部_判定結果.Text = clsFunc.sqlCstr(ds["頚部_判定結果"]);
			// Joins the three ECG findings, trimming between steps so empty findings leave no
			// double spaces; "A", "" and "B" give "A B".
			mValue = clsFunc.sqlCstr(ds["心電図所見１"]) + " " + clsFunc.sqlCstr(ds["心電図所見２"]);
			mValue = mValue.Trim() + " " + clsFunc.sqlCstr(ds["心電図所見３"]);
			Fld_CU_Cardio.Text = mValue.Trim();
			Fld_CU_CardioJudge.Text = clsFunc.sqlCstr(ds["心電図判定"]);
		}
		
		private string get項目値(string fieldname)
		{
			// Reads the named column of the current row as a string through sqlCstr.
			return clsFunc.sqlCstr(ds[fieldname]);
		}
		
		//第一層設定
		private void 第一層設定()
		{
			ArrayList eonFields = new ArrayList();
			
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr( ds["治療中_腎臓病"]));
			治療中判定共通処理(Label腎臓, eonFields);
			eonFields.Clear();
			遺伝既往共通処理(Label遺伝腎臓, eonFields);
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["既往歴３_腎不全"]));
			eonFields.Add(clsFunc.sqlCstr(ds["既往歴_腎臓病"]));
			遺伝既往共通処理(Label既往腎臓, eonFields);
			
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["治療中_閉塞性動脈硬化"]));
			治療中判定共通処理(Label閉塞性動脈硬化, eonFields);
			eonFields.Clear();
			遺伝既往共通処理(Label遺伝閉塞性動脈硬化, eonFields);
			
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["治療中_脳卒中"]));
			// The stroke label is shown if any of the three stroke treatment flags is "1".
			eonFields.Add(clsFunc.sqlCstr(ds["治療中_脳梗塞"]));
			eonFields.Add(clsFunc.sqlCstr(ds["治療中_脳出血"]));
			治療中判定共通処理(Label脳卒中, eonFields);
			eonFields.Clear();
			遺伝既往共通処理(Label遺伝脳卒中, eonFields);
			
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["治療中_心臓病"]));
			eonFields.Add(clsFunc.sqlCstr(ds["服薬中_心臓病"]));
			eonFields.Add(clsFunc.sqlCstr(ds["治療中_心筋梗塞・狭心症"]));
			eonFields.Add(clsFunc.sqlCstr(ds["服薬中_心筋梗塞・狭心症"]));
			治療中判定共通処理(Label心臓病, eonFields);
			eonFields.Clear();
			eonFields.Add(clsFunc.sqlCstr(ds["家族歴_心筋梗塞・狭心症"]));
			遺伝既往共通処理(Label遺伝心臓病, eonFields);
		}
		
		//治療中判定共通処理
		private void 治療中判定共通処理(GrapeCity.ActiveReports.SectionReportModel.Label plabel , ArrayList pFields)
		{
			// Hidden first, then shown and left as soon as any value in the list equals "1"; an
			// empty list keeps it hidden.
			plabel.Visible = false;

			for (int i = 0; i < pFields.Count; i++) {
				if (pFields[i].ToString() == "1") {
					plabel.Visible = true;
					return;
				}
			}
			plabel.Visible = false;
		}
	}
}
