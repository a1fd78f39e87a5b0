// rpt02N's view in its plainest form: each control that rpt02N uses, in the detail section, with no
// captions or layout. picture1 is the diagram's background picture, whose art is missing: a blank placeholder.
using GrapeCity.ActiveReports.SectionReportModel;

namespace mm50PlgRpt構造図
{
    public partial class rpt02N
    {
        private Detail detail = new Detail { Name = "detail" };
        private Picture picture1 = new Picture { Name = "picture1" };
        private Shape Shape名前枠 = new Shape { Name = "Shape名前枠" };
        private Shape sh_nishi_ari = new Shape { Name = "sh_nishi_ari" };
        private Shape sh_nishi_nashi = new Shape { Name = "sh_nishi_nashi" };
        private Shape sh_血圧 = new Shape { Name = "sh_血圧" };
        private Shape sh_跛行_ari = new Shape { Name = "sh_跛行_ari" };
        private Shape sh_跛行_nashi = new Shape { Name = "sh_跛行_nashi" };
        private Shape shapeMijyuuni = new Shape { Name = "shapeMijyuuni" };
        private Shape shapeUijyuuni = new Shape { Name = "shapeUijyuuni" };
        private Label LabelHDLコレ = new Label { Name = "LabelHDLコレ" };
        private Label LabelLDLコレ = new Label { Name = "LabelLDLコレ" };
        private Label Label中性脂肪 = new Label { Name = "Label中性脂肪" };
        private Label Label内臓肥満 = new Label { Name = "Label内臓肥満" };
        private Label Label受診済 = new Label { Name = "Label受診済" };
        private Label Label心臓病 = new Label { Name = "Label心臓病" };
        private Label Label既往腎臓 = new Label { Name = "Label既往腎臓" };
        private Label Label肝臓 = new Label { Name = "Label肝臓" };
        private Label Label脳卒中 = new Label { Name = "Label脳卒中" };
        private Label Label腎臓 = new Label { Name = "Label腎臓" };
        private Label Label血圧 = new Label { Name = "Label血圧" };
        private Label Label血糖 = new Label { Name = "Label血糖" };
        private Label Label遺伝心臓病 = new Label { Name = "Label遺伝心臓病" };
        private Label Label遺伝脳卒中 = new Label { Name = "Label遺伝脳卒中" };
        private Label Label遺伝腎臓 = new Label { Name = "Label遺伝腎臓" };
        private Label Label遺伝血圧 = new Label { Name = "Label遺伝血圧" };
        private Label Label遺伝血糖 = new Label { Name = "Label遺伝血糖" };
        private Label Label遺伝閉塞性動脈硬化 = new Label { Name = "Label遺伝閉塞性動脈硬化" };
        private Label Label遺伝高尿酸 = new Label { Name = "Label遺伝高尿酸" };
        private Label Label閉塞性動脈硬化 = new Label { Name = "Label閉塞性動脈硬化" };
        private Label Label高尿酸 = new Label { Name = "Label高尿酸" };
        private Label lblColor4 = new Label { Name = "lblColor4" };
        private Label lblColor5 = new Label { Name = "lblColor5" };
        private Label lblColor6 = new Label { Name = "lblColor6" };
        private Label lblColor7 = new Label { Name = "lblColor7" };
        private Label lblColor8 = new Label { Name = "lblColor8" };
        private Label lblColor9 = new Label { Name = "lblColor9" };
        private Label lblFontSize13 = new Label { Name = "lblFontSize13", Font = new System.Drawing.Font("MS UI Gothic", 13F) };
        private Label lblFontSize14 = new Label { Name = "lblFontSize14", Font = new System.Drawing.Font("MS UI Gothic", 14F) };
        private Label lbl_BMI = new Label { Name = "lbl_BMI" };
        private Label lbl_BMI2 = new Label { Name = "lbl_BMI2" };
        private Label lbl_GOT = new Label { Name = "lbl_GOT" };
        private Label lbl_GPT = new Label { Name = "lbl_GPT" };
        private Label lbl_GTP = new Label { Name = "lbl_GTP" };
        private Label lbl_HDL = new Label { Name = "lbl_HDL" };
        private Label lbl_HbA1c = new Label { Name = "lbl_HbA1c" };
        private Label lbl_LDL = new Label { Name = "lbl_LDL" };
        private Label lbl_UrinProt_k = new Label { Name = "lbl_UrinProt_k" };
        private Label lbl_UrinSugar_k = new Label { Name = "lbl_UrinSugar_k" };
        private Label lbl_egfr_k = new Label { Name = "lbl_egfr_k" };
        private Label lbl_eye_k = new Label { Name = "lbl_eye_k" };
        private Label lbl_アルブミン基準 = new Label { Name = "lbl_アルブミン基準" };
        private Label lbl_クレアチニン = new Label { Name = "lbl_クレアチニン" };
        private Label lbl_中性脂肪 = new Label { Name = "lbl_中性脂肪" };
        private Label lbl_尿酸 = new Label { Name = "lbl_尿酸" };
        private Label lbl_腹囲 = new Label { Name = "lbl_腹囲" };
        private Label lbl_血糖_空腹時 = new Label { Name = "lbl_血糖_空腹時" };
        private Label lbl_血糖_随時 = new Label { Name = "lbl_血糖_随時" };
        private Label lbl体脂肪率基準 = new Label { Name = "lbl体脂肪率基準" };
        private TextBox Fld_CU_Belly = new TextBox { Name = "Fld_CU_Belly" };
        private TextBox Fld_CU_BldPressH1 = new TextBox { Name = "Fld_CU_BldPressH1" };
        private TextBox Fld_CU_BldPressL1 = new TextBox { Name = "Fld_CU_BldPressL1" };
        private TextBox Fld_CU_BldSugar = new TextBox { Name = "Fld_CU_BldSugar" };
        private TextBox Fld_CU_BldSugarOver = new TextBox { Name = "Fld_CU_BldSugarOver" };
        private TextBox Fld_CU_Bmi = new TextBox { Name = "Fld_CU_Bmi" };
        private TextBox Fld_CU_Cardio = new TextBox { Name = "Fld_CU_Cardio" };
        private TextBox Fld_CU_CardioJudge = new TextBox { Name = "Fld_CU_CardioJudge" };
        private TextBox Fld_CU_Cigarette = new TextBox { Name = "Fld_CU_Cigarette" };
        private TextBox Fld_CU_Crenia = new TextBox { Name = "Fld_CU_Crenia" };
        private TextBox Fld_CU_FatRatio = new TextBox { Name = "Fld_CU_FatRatio" };
        private TextBox Fld_CU_Got = new TextBox { Name = "Fld_CU_Got" };
        private TextBox Fld_CU_Gpt = new TextBox { Name = "Fld_CU_Gpt" };
        private TextBox Fld_CU_HbA1c = new TextBox { Name = "Fld_CU_HbA1c" };
        private TextBox Fld_CU_HdlCholes = new TextBox { Name = "Fld_CU_HdlCholes" };
        private TextBox Fld_CU_Height = new TextBox { Name = "Fld_CU_Height" };
        private TextBox Fld_CU_KW = new TextBox { Name = "Fld_CU_KW" };
        private TextBox Fld_CU_LdlCholes = new TextBox { Name = "Fld_CU_LdlCholes" };
        private TextBox Fld_CU_NeutFat = new TextBox { Name = "Fld_CU_NeutFat" };
        private TextBox Fld_CU_Post = new TextBox { Name = "Fld_CU_Post" };
        private TextBox Fld_CU_R_Gtp = new TextBox { Name = "Fld_CU_R_Gtp" };
        private TextBox Fld_CU_UrinAcid = new TextBox { Name = "Fld_CU_UrinAcid" };
        private TextBox Fld_CU_UrinProt = new TextBox { Name = "Fld_CU_UrinProt" };
        private TextBox Fld_CU_UrinSugar = new TextBox { Name = "Fld_CU_UrinSugar" };
        private TextBox Fld_CU_Weight = new TextBox { Name = "Fld_CU_Weight" };
        private TextBox Fld_eGFR = new TextBox { Name = "Fld_eGFR" };
        private TextBox Fld_my性別 = new TextBox { Name = "Fld_my性別" };
        private TextBox Fld_my標準体重 = new TextBox { Name = "Fld_my標準体重" };
        private TextBox Fld_住所 = new TextBox { Name = "Fld_住所" };
        private TextBox Fld_個人_名前カナ = new TextBox { Name = "Fld_個人_名前カナ", Visible = false };
        private TextBox Fld_個人_名前漢字 = new TextBox { Name = "Fld_個人_名前漢字" };
        private TextBox Fld_個人_年齢 = new TextBox { Name = "Fld_個人_年齢" };
        private TextBox Fld_個人番号 = new TextBox { Name = "Fld_個人番号" };
        private TextBox Fld_個人番号_記号 = new TextBox { Name = "Fld_個人番号_記号" };
        private TextBox Fld_問診_体重20歳 = new TextBox { Name = "Fld_問診_体重20歳" };
        private TextBox Fld_問診_体重最高 = new TextBox { Name = "Fld_問診_体重最高" };
        private TextBox Fld_微量アルビミン尿 = new TextBox { Name = "Fld_微量アルビミン尿" };
        private TextBox Fld_検査日 = new TextBox { Name = "Fld_検査日" };
        private TextBox Fld_眼底検査_H = new TextBox { Name = "Fld_眼底検査_H" };
        private TextBox Fld_眼底検査_S = new TextBox { Name = "Fld_眼底検査_S" };
        private TextBox Fld_眼底検査_bH = new TextBox { Name = "Fld_眼底検査_bH" };
        private TextBox Fld_眼底検査_bS = new TextBox { Name = "Fld_眼底検査_bS" };
        private TextBox Fld_眼底検査_所見 = new TextBox { Name = "Fld_眼底検査_所見" };
        private TextBox Fld_糖負荷_健診日 = new TextBox { Name = "Fld_糖負荷_健診日" };
        private TextBox Fld_糖負荷_判定結果 = new TextBox { Name = "Fld_糖負荷_判定結果" };
        private TextBox Fld_脈波_ABI右 = new TextBox { Name = "Fld_脈波_ABI右" };
        private TextBox Fld_脈波_ABI左 = new TextBox { Name = "Fld_脈波_ABI左" };
        private TextBox Fld_脈波_PMV右 = new TextBox { Name = "Fld_脈波_PMV右" };
        private TextBox Fld_脈波_PMV左 = new TextBox { Name = "Fld_脈波_PMV左" };
        private TextBox Fld_酒量 = new TextBox { Name = "Fld_酒量" };
        private TextBox Fld_重年齢 = new TextBox { Name = "Fld_重年齢" };
        private TextBox Fld_頚部_IMT右 = new TextBox { Name = "Fld_頚部_IMT右" };
        private TextBox Fld_頚部_IMT左 = new TextBox { Name = "Fld_頚部_IMT左" };
        private TextBox Fld_頚部_判定結果 = new TextBox { Name = "Fld_頚部_判定結果" };
        private TextBox text_SYS_ＨｂＡ１ｃ_種別 = new TextBox { Name = "text_SYS_ＨｂＡ１ｃ_種別" };

        private void InitializeComponent()
        {
            this.detail.Controls.AddRange(new ARControl[] {
                this.picture1, this.Shape名前枠, this.sh_nishi_ari, this.sh_nishi_nashi,
                this.sh_血圧, this.sh_跛行_ari, this.sh_跛行_nashi, this.shapeMijyuuni,
                this.shapeUijyuuni, this.LabelHDLコレ, this.LabelLDLコレ, this.Label中性脂肪,
                this.Label内臓肥満, this.Label受診済, this.Label心臓病, this.Label既往腎臓,
                this.Label肝臓, this.Label脳卒中, this.Label腎臓, this.Label血圧,
                this.Label血糖, this.Label遺伝心臓病, this.Label遺伝脳卒中, this.Label遺伝腎臓,
                this.Label遺伝血圧, this.Label遺伝血糖, this.Label遺伝閉塞性動脈硬化, this.Label遺伝高尿酸,
                this.Label閉塞性動脈硬化, this.Label高尿酸, this.lblColor4, this.lblColor5,
                this.lblColor6, this.lblColor7, this.lblColor8, this.lblColor9,
                this.lblFontSize13, this.lblFontSize14, this.lbl_BMI, this.lbl_BMI2,
                this.lbl_GOT, this.lbl_GPT, this.lbl_GTP, this.lbl_HDL,
                this.lbl_HbA1c, this.lbl_LDL, this.lbl_UrinProt_k, this.lbl_UrinSugar_k,
                this.lbl_egfr_k, this.lbl_eye_k, this.lbl_アルブミン基準, this.lbl_クレアチニン,
                this.lbl_中性脂肪, this.lbl_尿酸, this.lbl_腹囲, this.lbl_血糖_空腹時,
                this.lbl_血糖_随時, this.lbl体脂肪率基準, this.Fld_CU_Belly, this.Fld_CU_BldPressH1,
                this.Fld_CU_BldPressL1, this.Fld_CU_BldSugar, this.Fld_CU_BldSugarOver, this.Fld_CU_Bmi,
                this.Fld_CU_Cardio, this.Fld_CU_CardioJudge, this.Fld_CU_Cigarette, this.Fld_CU_Crenia,
                this.Fld_CU_FatRatio, this.Fld_CU_Got, this.Fld_CU_Gpt, this.Fld_CU_HbA1c,
                this.Fld_CU_HdlCholes, this.Fld_CU_Height, this.Fld_CU_KW, this.Fld_CU_LdlCholes,
                this.Fld_CU_NeutFat, this.Fld_CU_Post, this.Fld_CU_R_Gtp, this.Fld_CU_UrinAcid,
                this.Fld_CU_UrinProt, this.Fld_CU_UrinSugar, this.Fld_CU_Weight, this.Fld_eGFR,
                this.Fld_my性別, this.Fld_my標準体重, this.Fld_住所, this.Fld_個人_名前カナ,
                this.Fld_個人_名前漢字, this.Fld_個人_年齢, this.Fld_個人番号, this.Fld_個人番号_記号,
                this.Fld_問診_体重20歳, this.Fld_問診_体重最高, this.Fld_微量アルビミン尿, this.Fld_検査日,
                this.Fld_眼底検査_H, this.Fld_眼底検査_S, this.Fld_眼底検査_bH, this.Fld_眼底検査_bS,
                this.Fld_眼底検査_所見, this.Fld_糖負荷_健診日, this.Fld_糖負荷_判定結果, this.Fld_脈波_ABI右,
                this.Fld_脈波_ABI左, this.Fld_脈波_PMV右, this.Fld_脈波_PMV左, this.Fld_酒量,
                this.Fld_重年齢, this.Fld_頚部_IMT右, this.Fld_頚部_IMT左, this.Fld_頚部_判定結果,
                this.text_SYS_ＨｂＡ１ｃ_種別 });
            this.Sections.Add(this.detail);
            this.ReportStart += new System.EventHandler(this.rpt02N_ReportStart);
            this.DataInitialize += new System.EventHandler(this.rpt02N_DataInitialize);
            this.FetchData += new FetchEventHandler(this.rpt02N_FetchData);
            this.ReportEnd += new System.EventHandler(this.rpt02N_ReportEnd);
            this.detail.Format += new System.EventHandler(this.detail_Format);
        }
    }
}
