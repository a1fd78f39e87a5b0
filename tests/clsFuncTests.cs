/*
 * Runs fixed inputs through clsFunc's string conversions and checks the strings returned; no
 * database is needed, so these tests use no HostDatabase.
 */
using Xunit;

namespace mm50PlgRpt構造図.Tests
{
    public class clsFuncTests
    {
        [Fact]
        public void 帳票の変換()
        {
            Assert.Equal("±", clsFunc.尿糖尿蛋白変換("2"));
            Assert.Equal("++++++", clsFunc.尿糖尿蛋白変換("8"));
            // Code 9 comes back unchanged instead of being converted.
            Assert.Equal("9", clsFunc.尿糖尿蛋白変換("9"));
            Assert.Equal("0", clsFunc.眼底変換("1"));
            Assert.Equal("3.00", clsFunc.桁数変換("3", 2));
            Assert.Equal("1.5", clsFunc.桁数変換("1.50", 1));
            // An era date that cannot be read gives an empty string, not an exception.
            Assert.Equal("", clsFunc.chg和暦("不明"));
        }

        [Fact]
        public void 変換45は四捨五入して桁をそろえる()
        {
            Assert.Equal("2.68", clsFunc.変換45("2.675", 2));
            Assert.Equal("3.00", clsFunc.変換45("3", 2));
            // 1.05 becomes 1.1, so a midpoint rounds up here, not to the even digit; a dash passes
            // through as is.
            Assert.Equal("1.1", clsFunc.変換45k("1.05", 1));
            Assert.Equal("-", clsFunc.変換45k("-", 1));
        }
    }
}
