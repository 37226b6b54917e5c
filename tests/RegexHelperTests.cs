/*
 * Pins down RegexHelper's defaults with small inputs. Case is ignored unless options are passed.
 * The first-match helpers let '.' cross newlines, while the all-matches helper does not. A missing
 * match or group gives an empty string.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;


namespace TaoXiaoBao.CQP.CSharpPlugins.Tests
{
    public class RegexHelperTests
    {
        [Fact]
        public void IsMatchIgnoresCaseUnlessOptionsAreGiven()
        {
            Assert.True(RegexHelper.IsMatch("ab CD", "cd"));
            // Passing RegexOptions.None replaces the default ignore-case option, so 'cd' no longer
            // finds 'CD'.
            Assert.False(RegexHelper.IsMatch("ab CD", "cd", RegexOptions.None));
        }

        [Fact]
        public void GetRegValueTakesNamedGroupFromEveryMatch()
        {
            string code = "a=1;b=2;c=3";
            string pattern = @"\w=(?<v>\d)";
            Assert.Equal(new[] { "1", "2", "3" }, RegexHelper.GetRegValue(code, pattern, "v", false));
            // Passing true reverses the order of the values, so 1, 2, 3 becomes 3, 2, 1.
            Assert.Equal(new[] { "3", "2", "1" }, RegexHelper.GetRegValue(code, pattern, "v", true));
            // An unknown group name still gives one entry per match, each of them empty.
            Assert.Equal(new[] { "", "", "" }, RegexHelper.GetRegValue(code, pattern, "none", false));
        }

        [Fact]
        public void FirstMatchValuesIgnoreCaseAndCrossNewlines()
        {
            string code = "ID:7\nx;ID:8\ny";
            string pattern = @"id:(\d)(.)(?<n>\w)";
            // 'id' matches 'ID', and '.' takes the newline after 7, so group n is 'x'.
            Assert.Equal("x", RegexHelper.GetRegValue(code, pattern, "n"));
            Assert.Equal("7", RegexHelper.GetRegValue(code, pattern));
            Assert.Equal("ID:7\nx", RegexHelper.GetRegValueByZero(code, pattern));
            Assert.Equal("\n", RegexHelper.GetRegValue(code, pattern, 2));
            Assert.Equal("", RegexHelper.GetRegValue(code, @"(z)"));
            Assert.Equal("", RegexHelper.GetRegValue(code, @"z", "n"));
            Assert.Equal("", RegexHelper.GetRegValueByZero(code, @"z"));
            Assert.Equal("", RegexHelper.GetRegValue(code, pattern, 5));
        }

        [Fact]
        public void GetRegValueByGroupGivesFirstMatchGroups()
        {
            GroupCollection groups = RegexHelper.GetRegValueByGroup("k1=v1 k2=v2", @"(\w+)=(\w+)");
            Assert.Equal(new[] { "k1=v1", "k1", "v1" }, groups.Cast<Group>().Select(g => g.Value));
        }

        [Fact]
        public void GetRegValueByMatchsGivesEveryMatchWithoutCrossingNewlines()
        {
            MatchCollection mc = RegexHelper.GetRegValueByMatchs("A1\nb2 a3", @"a.");
            // 'A1' matches because case is ignored, but no match spans the newline.
            Assert.Equal(new[] { "A1", "a3" }, mc.Cast<Match>().Select(m => m.Value));
        }
    }
}
