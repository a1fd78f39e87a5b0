using Xunit;

namespace mm50PlgRpt構造図.Tests
{
    public class cls設定情報登録Tests
    {
        [Fact]
        public void 初回に表を作って団体の行を入れ二回目は何も足さない()
        {
            using (new HostDatabase())
            {
                new cls設定情報登録().makeSettingTable("1");
                new cls設定情報登録().makeSettingTable("1");

                Assert.Equal(new[] { "1,0,1,3,," }, HostDatabase.Rows("SELECT * FROM mm40_帳票_構造図_HDR"));
                Assert.Equal(new[] { "1,1,3,,個人番号,0,0", "1,2,3,,個人_住所,0,8", "1,3,1,,,,", "1,4,1,,,,", "1,5,1,,,,", "1,10,2,改行する,,," },
                    HostDatabase.Rows("SELECT * FROM mm40_帳票_構造図_設定追加表示項目 ORDER BY 項目種別"));
            }
        }
    }
}
