/*
 * Reads a text and a pattern from the command line and prints the results of the RegexHelper calls
 * on them. It then passes the text to the two MyMessage send methods and prints what each returns.
 */
using System;
using System.Text.RegularExpressions;


namespace TaoXiaoBao.CQP.CSharpPlugins.Example
{
    /// <summary>
    /// Runs the helpers on a text and a pattern given on the command line, then sends the text.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // With fewer than two arguments it prints the usage line and stops. Arguments after
            // the second are ignored.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: dotnet run --project example -- \"<text>\" \"<pattern>\"");
                return;
            }
            string text = args[0];
            string pattern = args[1];
            Console.WriteLine("IsMatch: " + RegexHelper.IsMatch(text, pattern));
            Console.WriteLine("group 1 of the first match: " + RegexHelper.GetRegValue(text, pattern));
            // Prints the Value of each returned match on its own line.
            foreach (Match m in RegexHelper.GetRegValueByMatchs(text, pattern))
            {
                Console.WriteLine("match: " + m.Value);
            }
            Console.WriteLine("sent to Form1: " + MyMessage.SearchWindowToSend(text));
            Console.WriteLine("sent to the main window: " + MyMessage.SendMessageToMain(text));
        }
    }
}
