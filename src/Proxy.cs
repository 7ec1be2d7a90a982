/*
 * Static wrappers over WinHTTP calls. One locates an advertised PAC file; the other runs a given
 * PAC file for a destination URL and returns the proxy it chooses.
 */
using System;

namespace WPADChecker {
    public class Proxy {

        public Proxy() {
        }

        /// <summary>
        /// Opens a session for this single query and closes it before returning. On failure the
        /// error code is written to the console and null is returned, which check_url reports as a
        /// direct connection.
        /// </summary>
        public static string GetProxyForUrlUsingPac(string DestinationUrl, string PacUri) {
            var sessionHandle = Win32Api.WinHttpOpen(
                "User",
                0,
                IntPtr.Zero,
                IntPtr.Zero,
                0);
            var options = new Win32Api.WINHTTP_AUTOPROXY_OPTIONS();
            var proxyInfo = new Win32Api.WINHTTP_PROXY_INFO();
            options.dwFlags = 0x2/*Win32Api.WINHTTP_AUTOPROXY_CONFIG_URL*/;
            options.dwAutoDetectFlags = 3/*Win32Api.WINHTTP_AUTO_DETECT_TYPE_DHCP | Win32Api.WINHTTP_AUTO_DETECT_TYPE_DNS_A*/;
            options.lpszAutoConfigUrl = PacUri;
            bool result = Win32Api.WinHttpGetProxyForUrl(
                sessionHandle,
                DestinationUrl,
                ref options,
                ref proxyInfo);
            // The error is read first, since closing the session can overwrite it.
            int error = Win32Api.GetLastError();
            Win32Api.WinHttpCloseHandle(sessionHandle);
            if (result)
                return proxyInfo.lpszProxy;

            Console.WriteLine("Error: {0}", error);
            return null;
        }

        /// <summary>
        /// true searches by DHCP (1) and false by DNS (2); the form passes true for its DHCP row.
        /// Returns null when nothing is found.
        /// </summary>
        public static string DetectAutoProxyConfigUrl(bool type) {
            int PType = 0;
            if (type) {
                PType = 1;
            } else {
                PType = 2;
            }

            string proxyUrl = null;

            if (Win32Api.WinHttpDetectAutoProxyConfigUrl(PType, ref proxyUrl)) {
                return proxyUrl;
            } else {
                return null;
            }
        }
    }
}
