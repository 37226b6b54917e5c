/*
 * Sends a text string to another top-level window through the WM_COPYDATA message. Each send
 * method first finds its target with FindWindow, matching the window title exactly and accepting
 * any window class. It then fills a COPYDATASTRUCT whose byte count comes from the
 * Encoding.Default length of the text, and hands it over synchronously with SendMessage. The two
 * send methods differ only in which title they look for and in how they treat an exception during
 * the send.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


namespace TaoXiaoBao.CQP.CSharpPlugins
{
    public class MyMessage
    {
        public MyMessage()
        {


        }
        /// <summary>
        /// Window message number for WM_COPYDATA, which lets one process pass a block of data to a
        /// window owned by another process.
        /// </summary>
        const int WM_COPYDATA = 0x004A;

        [DllImport("user32.dll", SetLastError = false)]
        static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        [DllImport("User32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);


#pragma warning disable 169, 414, 67

        IntPtr ReWnd = IntPtr.Zero;

#pragma warning restore 169, 414, 67

        [DllImport("User32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        public static bool SearchWindowToSend(String text)
        {
            bool sent = false;
            string lpClassName = null;
            string lpWindowName = "Form1";
            // A null class name matches a window of any class, so only the title has to equal the
            // given text.
            IntPtr hWnd = FindWindow(lpClassName, lpWindowName);
            if (!hWnd.Equals(System.IntPtr.Zero))
            {


                try
                {


                    Int32 len = Encoding.Default.GetBytes(text).Length;
                    COPYDATASTRUCT cds;
                    cds.dwData = IntPtr.Zero;
                    // The count is in bytes, not characters, plus one extra byte; e.g. "abc"
                    // encodes to 3 bytes, so cbData is 4.
                    cds.cbData = len + 1;

                    cds.lpData = text;
                   SendMessage(hWnd, WM_COPYDATA, 0, ref cds);
                    // A true result only means SendMessage was called; the value the receiving
                    // window returns is ignored.
                    sent = true;
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }

            return sent;
        }



        public static IntPtr GetMainHwd()
        {
             string lpClassName =null;
            string lpWindowName = "桃小宝";
            return FindWindow(lpClassName, lpWindowName);
        }

        public static bool SendMessageToMain(String text)
        {
            bool sent = false;

            IntPtr hWnd = GetMainHwd();
            if (!hWnd.Equals(System.IntPtr.Zero))
            {


                try
                {


                    Int32 len = Encoding.Default.GetBytes(text).Length;
                    COPYDATASTRUCT cds;
                    cds.dwData = IntPtr.Zero;
                    cds.cbData = len + 1;

                    cds.lpData = text;
                    SendMessage(hWnd, WM_COPYDATA, 0, ref cds);
                    sent = true;
                }
                catch (System.Exception)
                {
                   
                }
            }

            return sent;
        }
    }



}
