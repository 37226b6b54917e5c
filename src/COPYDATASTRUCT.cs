using System;
using System.Runtime.InteropServices;


namespace TaoXiaoBao.CQP.CSharpPlugins
{
    /// <summary>
    /// The WM_COPYDATA payload: lpData is passed as a pointer to a zero-terminated ANSI string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
