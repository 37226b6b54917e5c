/*
 * Checks that both send methods deliver text to the window named by a title. A shared helper
 * creates that window's file, sends twice, compares the bytes written, deletes the file and then
 * expects a send to fail.
 */
using System.IO;
using System.Text;
using Xunit;


namespace TaoXiaoBao.CQP.CSharpPlugins.Tests
{
    /// <summary>
    /// Runs the sends through the User32.dll stand-in in stubs/user32, whose windows are files in
    /// the temp folder.
    /// </summary>
    public class MyMessageTests
    {
        static string WindowFile(string title)
        {
            return Path.Combine(Path.GetTempPath(), "user32-windows", title);
        }

        static void AssertSendsToWindow(string title, System.Func<string, bool> send)
        {
            string file = WindowFile(title);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, new byte[0]);
            try
            {
                Assert.True(send("hé 你好"));
                Assert.True(send("b"));
                // Each send is expected to add its text as UTF-8 plus a zero byte, so the
                // non-ASCII text also checks the encoding.
                byte[] expected = Encoding.UTF8.GetBytes("hé 你好\0b\0");
                Assert.Equal(expected, File.ReadAllBytes(file));
            }
            finally
            {
                File.Delete(file);
            }
            // Once the file is deleted, no window has that title, so the send must return false.
            Assert.False(send("x"));
        }

        [Fact]
        public void SearchWindowToSendCopiesTextToForm1()
        {
            AssertSendsToWindow("Form1", MyMessage.SearchWindowToSend);
        }

        [Fact]
        public void SendMessageToMainCopiesTextToMainWindow()
        {
            AssertSendsToWindow("桃小宝", MyMessage.SendMessageToMain);
        }
    }
}
