/*
 * Wraps System.Text.RegularExpressions for quick lookups with a pattern. Each method builds a new
 * Regex from the pattern on every call and ignores case. Most also set Singleline so that '.'
 * matches line breaks too; GetRegValueByMatchs does not. The GetRegValue overloads differ in which
 * group they return: by name, by number, or the first numbered group. One overload returns that
 * group from every match instead of only the first. When nothing matches, the methods that return
 * a string give an empty string rather than null.
 */
using System.Text.RegularExpressions;


namespace TaoXiaoBao.CQP.CSharpPlugins
{
    /// <summary>
    /// 正则表达式帮助类
    /// </summary>
    public class RegexHelper
    {
        /// <summary>
        /// 表达式匹配
        /// </summary>
        /// <param name="input">要验证的字符串</param>
        /// <param name="pattern">正则。“1234“ or "[a-z]"</param>
        /// <returns>是否匹配</returns>
        public static bool IsMatch(string input, string pattern)
        {
            // Case is ignored by default; call the three-argument overload with explicit options
            // to match case-sensitively.
            return IsMatch(input, pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 表达式匹配
        /// </summary>
        /// <param name="input">要验证的字符串</param>
        /// <param name="pattern">正则</param>
        /// <param name="options">匹配方式</param>
        /// <returns>是否匹配</returns>
        public static bool IsMatch(string input, string pattern, RegexOptions options)
        {
            return Regex.IsMatch(input, pattern, options);
        }
        /// <summary>
        /// 正则匹配
        /// </summary>
        /// <param name="HtmlCode">操作的源字符串</param>
        /// <param name="RegexString"> 搜索的目标</param>
        /// <param name="RightToLeft">是否丛右往左搜索</param>
        /// <returns> 返回数据集数组</returns>
        public static string[] GetRegValue(string HtmlCode, string RegexString, string GroupKey, bool RightToLeft)
        {
            Regex reg = null;//创建正则对象
            MatchCollection mc = null;//创建匹配集合
            //判断用何种方式对字符串进行匹配
            if (RightToLeft)
            {
                //第三种方式：匹配操作符设定为三种组合样式：， 忽略大小写，.匹配\n，丛右往左搜索
                reg = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.RightToLeft);
            }
            else
            {
                //第二种方式：匹配操作符设定为两种组合样式： 忽略大小写，.匹配\n。
                reg = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
            //执行匹配操作
            mc = reg.Matches(HtmlCode);
            //返回结果数组
            string[] mcoll = new string[mc.Count];
            for (int i = 0; i < mc.Count; i++)
            {
                // If the pattern has no group with this name, that entry is an empty string
                // instead of an exception.
                mcoll[i] = mc[i].Groups[GroupKey].Value;
            }
            return mcoll;
        }

        public static string GetRegValue(string HtmlCode, string RegexString, string GroupName)
        {

            Regex reg = null;//创建正则对象
            //第二种方式：匹配操作符设定为两种组合样式： 忽略大小写，.匹配\n。
            reg = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline);


            // Only the first match is read; when there is no match, the group's Value is an empty
            // string.
            return reg.Match(HtmlCode).Groups[GroupName].Value;
        }


        public static System.Text.RegularExpressions.GroupCollection GetRegValueByGroup(string HtmlCode, string RegexString)
        {


            Regex reg = null;//创建正则对象
            //第二种方式：匹配操作符设定为两种组合样式： 忽略大小写，.匹配\n。
            reg = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // A failed match still returns a GroupCollection, so check Groups[0].Success before
            // relying on any of its values.
            return reg.Match(HtmlCode).Groups;
        }

        public static MatchCollection GetRegValueByMatchs(string HtmlCode, string RegexString)
        {

            // Singleline is not set here, so '.' stops at line breaks, unlike the other helpers in
            // this class.
            Regex r = new Regex(RegexString, RegexOptions.IgnoreCase);
            MatchCollection mc = r.Matches(HtmlCode);
            return mc;


        }



        /// <param name="HtmlCode">操作的源字符串</param>
        /// <param name="RegexString"> 搜索的目标</param>
        /// <returns> 返回第一个正则匹配数据集字符串</returns>
        public static string GetRegValue(string HtmlCode, string RegexString)
        {
            Regex reg = null;//创建正则对象
                             //第二种方式：匹配操作符设定为两种组合样式： 忽略大小写，.匹配\n。
            reg = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Group 1 is the first parenthesized capture; e.g. pattern "id=(\d+)" on "id=42"
            // returns "42".
            return reg.Match(HtmlCode).Groups[1].Value;
        }


        /// <param name="HtmlCode">操作的源字符串</param>
        /// <param name="RegexString"> 搜索的目标</param>
        /// <returns> 返回第一个正则匹配数据集字符串</returns>
        public static string GetRegValueByZero(string HtmlCode, string RegexString)
        {
            Regex reg = null;//创建正则对象
                             //第二种方式：匹配操作符设定为两种组合样式： 忽略大小写，.匹配\n。
            reg = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Group 0 is the whole matched text, so the same pattern "id=(\d+)" on "id=42" returns
            // "id=42".
            return reg.Match(HtmlCode).Groups[0].Value;
        }

        public static string GetRegValue(string HtmlCode, string RegexString, int index)
        {
            Regex reg = null;//创建正则对象
                             //第二种方式：匹配操作符设定为两种组合样式： 忽略大小写，.匹配\n。
            reg = new Regex(RegexString, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // An index past the last group in the pattern returns an empty string rather than
            // throwing.
            return reg.Match(HtmlCode).Groups[index].Value;
        }


    }
}
