/*
 * Checks, on a new host database, that makeSettingTable seeds group 1's header and extra-item rows
 * only once, and that SqlHelper.ExecuteSqlTransaction undoes every statement when one of them
 * fails.
 */
using System.Collections;
using System.Data.SqlClient;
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
                // Called twice so that the rows below show the second call added nothing.
                new cls設定情報登録().makeSettingTable("1");

                Assert.Equal(new[] { "1,0,1,3,," }, HostDatabase.Rows("SELECT * FROM mm40_帳票_構造図_HDR"));
                Assert.Equal(new[] { "1,1,3,,個人番号,0,0", "1,2,3,,個人_住所,0,8", "1,3,1,,,,", "1,4,1,,,,", "1,5,1,,,,", "1,10,2,改行する,,," },
                    HostDatabase.Rows("SELECT * FROM mm40_帳票_構造図_設定追加表示項目 ORDER BY 項目種別"));
            }
        }

        [Fact]
        public void 取引の途中で失敗すれば全体を戻して例外を投げる()
        {
            using (new HostDatabase())
            {
                new cls設定情報登録().makeSettingTable("1");
                // The UPDATE runs first and succeeds; the INSERT then repeats group 1's key and
                // fails.
                var err = Assert.Throws<SqlException>(() => SqlHelper.ExecuteSqlTransaction(new ArrayList {
                    "UPDATE mm40_帳票_構造図_HDR SET 氏名表示設定 = 2 WHERE 団体番号 = 1",
                    "INSERT INTO mm40_帳票_構造図_HDR (団体番号) VALUES (1)" }));

                Assert.Contains("UNIQUE", err.Message);
                // 3 is still the seeded value, so the earlier UPDATE to 2 was rolled back.
                Assert.Equal(new[] { "3" }, HostDatabase.Rows("SELECT 氏名表示設定 FROM mm40_帳票_構造図_HDR"));
            }
        }
    }
}
