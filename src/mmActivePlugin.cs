using GrapeCity.ActiveReports.Document;

namespace mm50PlgRpt構造図
{
    /// <summary>
    /// The plug-in's start: the class that the host program creates and calls.
    /// </summary>
    public class mmActivePlugin : mm50ReportBase.mmPlugin帳票Base
    {
        public override SectionDocument 印刷(string 団体番号)
        {
            new cls設定情報登録().makeSettingTable(団体番号);
            using (rpt02N rpt = new rpt02N(団体番号))
            {
                rpt.Run();
                return rpt.Document;
            }
        }

        public override void 印刷詳細設定(string 団体番号)
        {
            new cls設定情報登録().makeSettingTable(団体番号);
            using (帳票印刷詳細 dialog = new 帳票印刷詳細(団体番号))
            {
                dialog.ShowDialog();
            }
        }
    }
}
