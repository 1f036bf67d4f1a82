using System;
using System.Runtime.InteropServices;

namespace SyneTro
{
    /// <summary>
    /// The COPYDATASTRUCT of WM_COPYDATA: lpData carries a file path to open.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct MessageStruct
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPTStr)]
        public string lpData;
    }
}
