using System;
using System.Text;
using System.Runtime.InteropServices;


namespace TaoXiaoBao.CQP.CSharpPlugins
{
    /// <summary>
    /// Finds a top-level window by exact title and hands it text through WM_COPYDATA; every member
    /// is static except the unused handle field.
    /// </summary>
    public class MyMessage
    {
        public MyMessage()
        {


        }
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
            bool flag = false;
            string lpClassName = null;
            string lpWindowName = "Form1";
            IntPtr intPtr = new System.IntPtr(0);
            // A null class name lets any window class match, so only the title "Form1" decides
            // which window is found.
            intPtr =  FindWindow(lpClassName, lpWindowName);
            if (!intPtr.Equals(System.IntPtr.Zero))
            {


                try
                {


                    String pstr = text;
                    Byte[] sarr = System.Text.Encoding.Default.GetBytes(pstr);
                    Int32 len = sarr.Length;
                    COPYDATASTRUCT cds;
                    cds.dwData = (IntPtr)0;
                    // The byte count is taken in the system default code page and one is added for
                    // a terminating zero; e.g. "abc" gives 3 bytes and cbData 4.
                    cds.cbData = len + 1;

                    // lpData holds the managed string, which is marshalled separately from the
                    // byte array used only for the count.
                    cds.lpData = pstr;
                   // SendMessage blocks until the target window has handled the message, and its
                   // return value is ignored.
                   SendMessage(intPtr, WM_COPYDATA, 0, ref cds);
                    flag = true;
                }
                catch (System.Exception ex)
                {
                    // Rethrowing with "throw ex" resets the stack trace to this method.
                    throw ex;
                }
            }

            // True means a window was found and the send returned, not that the receiver accepted
            // the text.
            return flag;
        }



        public static IntPtr GetMainHwd()
        {
             string lpClassName =null;
            string lpWindowName = "桃小宝";
            IntPtr intPtr = new System.IntPtr(0);
            intPtr = FindWindow(lpClassName, lpWindowName);
            return intPtr;
        }

        public static bool SendMessageToMain(String text)
        {
            bool flag = false;

            IntPtr intPtr = GetMainHwd();
            // A zero handle means no window with that title exists, and the method then returns
            // false without sending.
            if (!intPtr.Equals(System.IntPtr.Zero))
            {


                try
                {


                    String pstr = text;
                    Byte[] sarr = System.Text.Encoding.Default.GetBytes(pstr);
                    Int32 len = sarr.Length;
                    COPYDATASTRUCT cds;
                    cds.dwData = (IntPtr)0;
                    cds.cbData = len + 1;

                    cds.lpData = pstr;
                    SendMessage(intPtr, WM_COPYDATA, 0, ref cds);
                    flag = true;
                }
                catch (System.Exception)
                {
                   
                }
            }

            return flag;
        }
    }



}
