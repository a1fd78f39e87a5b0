// The example host: does the host program's part. It takes its age print setting and (through
// SqlHelper) its connection setting from App.config, creates the plug-in, prints the report for the
// group given on the command line and writes each page's controls to standard output. Asked with
// 設定, it first opens the print settings dialog for the group.
// Usage: Example 団体番号 [設定]
using System;
using System.Configuration;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.Document;
using mm50ReportBase;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        mmPlugin帳票Base.年齢印字形式 = (mmPlugin帳票Base.年齢印字形式_e)Enum.Parse(typeof(mmPlugin帳票Base.年齢印字形式_e), ConfigurationManager.AppSettings["年齢印字形式"]);
        mmPlugin帳票Base plugin = new mm50PlgRpt構造図.mmActivePlugin();
        if (args.Length > 1 && args[1] == "設定") plugin.印刷詳細設定(args[0]);
        SectionDocument document = plugin.印刷(args[0]);
        for (int i = 0; i < document.Pages.Count; i++)
        {
            Console.WriteLine("--- page " + (i + 1));
            foreach (PrintedControl control in document.Pages[i].Controls)
                Console.WriteLine(control.Name + ": " + control.Text.Replace(Environment.NewLine, " / "));
        }
    }
}
