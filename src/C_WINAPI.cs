using System;
using System.Runtime.InteropServices;

namespace Browser
{
    /// <summary>
    /// WINAPI Imports - C++ Objects that did not come over with the Wizard
    /// </summary>
    public static class C_WINAPI
    {
#pragma warning disable 1591 // "XML comment missing" warnings
        /// <summary>
        /// Reads the last-error code of the calling thread from kernel32; it is meaningful only
        /// right after a Win32 call that failed.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern UInt32 GetLastError();
#pragma warning restore 1591 // "XML comment missing" warnings
    }

    

}
