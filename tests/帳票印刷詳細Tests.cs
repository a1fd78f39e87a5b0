/*
 * Drives the 帳票印刷詳細 settings dialog in process: it shows the dialog, edits its controls, clicks
 * save, then checks the dialog result, the next print or the stored rows. The first test shows
 * that saved choices reach the report. The second shows that saving 31 characters of text raises a
 * message and saves nothing. A WinForms timer closes that message form, because otherwise it would
 * hold up PerformClick.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace mm50PlgRpt構造図.Tests
{
    public class 帳票印刷詳細Tests
    {
        [Fact]
        public void 保存した設定で次の帳票を印刷する()
        {
            using (new HostDatabase())
            {
                new cls設定情報登録().makeSettingTable("1");
                using (var dialog = new 帳票印刷詳細("1"))
                {
                    dialog.Show();
                    // Values seeded by makeSettingTable are loaded into the controls when the
                    // dialog is shown.
                    Assert.Equal("3 カナ漢字", dialog.cmb氏名表示設定.Text);
                    Assert.Equal("個人_住所", dialog.txtデータ項目[1].Text);
                    // The print below matches what value 2 of each setting gives in rpt02NTests.
                    dialog.cmb個人番号記号.SelectedIndex = 1;
                    dialog.cmb氏名表示設定.SelectedIndex = 2;
                    dialog.btn保存.PerformClick();
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
                var page = rpt02NTests.印刷()[0];

                Assert.Equal("〒", page["Fld_個人番号_記号"].Text);
                Assert.Equal("ヤマダ タロウ", page["Fld_個人_名前漢字"].Text);
            }
        }

        [Fact]
        public void 三十一文字のテキストはメッセージを出して保存しない()
        {
            using (new HostDatabase())
            {
                new cls設定情報登録().makeSettingTable("1");
                using (var dialog = new 帳票印刷詳細("1"))
                {
                    dialog.Show();
                    string 長い = new string('あ', 31), message = null;
                    // txtテキスト[2] belongs to item 3, just as txtデータ項目[1] showed item 2's 個人_住所.
                    dialog.txtテキスト[2].Text = 長い;
                    var timer = new Timer { Interval = 200 };
                    // Tick runs on the UI thread while the click is in progress; it records the
                    // title of every other open form and closes it.
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList())
                        {
                            message = form.Text;
                            form.Close();
                        }
                    };
                    timer.Start();
                    dialog.btn保存.PerformClick();
                    timer.Stop();

                    // Dialog name as the message title, no DialogResult, and the text left in the
                    // box all show that the save was refused.
                    Assert.Equal("帳票印刷詳細", message);
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    Assert.Equal(長い, dialog.txtテキスト[2].Text);
                    // Item 3's seeded text is still empty, so nothing reached the database.
                    Assert.Equal(new[] { "" }, HostDatabase.Rows("SELECT テキスト FROM mm40_帳票_構造図_設定追加表示項目 WHERE 項目種別 = 3"));
                }
            }
        }
    }
}
