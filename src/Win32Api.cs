/*
 * Declares the WinHTTP structures and functions, marshalled as Unicode, used to look up an
 * auto-proxy configuration URL and to ask which proxy a given URL should use.
 */
using System;
using System.Runtime.InteropServices;

namespace WPADChecker {
    /// <summary>
    /// The WinHTTP imports that Proxy uses to find the PAC file and the proxy it picks.
    /// </summary>
    public static class Win32Api {

        /// <summary>
        /// Sequential layout keeps the fields in native order; the bool field marshals as a 4-byte
        /// Win32 BOOL by default.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WINHTTP_AUTOPROXY_OPTIONS {
            public int dwFlags;
            public int dwAutoDetectFlags;
            public string lpszAutoConfigUrl;
            public IntPtr lpvReserved;
            public int dwReserved;
            public bool fAutoLogonIfChallenged;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WINHTTP_PROXY_INFO {
            public int dwAccessType;
            public string lpszProxy;
            public string lpszProxyBypass;
        }

        /// <summary>
        /// Returns a session handle, or IntPtr.Zero on failure, to be released with
        /// WinHttpCloseHandle.
        /// </summary>
        [DllImport("winhttp.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr WinHttpOpen(string pwszUserAgent, int dwAccessType, IntPtr pwszProxyName, IntPtr pwszProxyBypass, int dwFlags);

        [DllImport("winhttp.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool WinHttpGetProxyForUrl(IntPtr hSession, string lpcwszUrl, ref WINHTTP_AUTOPROXY_OPTIONS pAutoProxyOptions, ref WINHTTP_PROXY_INFO pProxyInfo);

        [DllImport("winhttp.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool WinHttpCloseHandle(IntPtr hInternet);

        /// <summary>
        /// The found URL comes back through the ref string.
        /// </summary>
        [DllImport("winhttp.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool WinHttpDetectAutoProxyConfigUrl(int dwAutoDetectFlags, ref string ppwstrAutoConfigUrl);

        /// <summary>
        /// The error code that the last of the calls above left.
        /// </summary>
        public static int GetLastError() {
            // This reads the saved code only because each import sets SetLastError = true.
            return Marshal.GetLastWin32Error();
        }
    }
}
