/*
 * Checks whether the Obrotro XenApp Commands tools can be used. One method probes a remote server,
 * first by DNS and then by WMI, for a running remoting service; the other enumerates locally
 * installed MSI products through msi.dll for a matching client at version 6.5 or later. Both
 * return null when the check passes and a localized message naming the machine otherwise, so
 * callers compare the result with null. The two methods share no state and can be called in any
 * order.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using System.Management;
using Obrotro.GroupPolicy.Filters.Resources;

namespace Obrotro.GroupPolicy.Filters.Dialogs
{
    public static class ValidateServer
    {
        /// <summary>
        /// Win32 return codes from the MSI functions. Only ERROR_SUCCESS is ever compared against;
        /// any other code ends the enumeration or skips the product.
        /// </summary>
        private enum MSI_ERROR
        {
            ERROR_SUCCESS = 0,
            ERROR_MORE_DATA = 234,
            ERROR_NO_MORE_ITEMS = 259,
            ERROR_INVALID_PARAMETER = 87,
            ERROR_BAD_CONFIGURATION = 1610
        };

        /// <summary>
        /// Writes the product code of the installed product at the given index into lpProductBuf,
        /// which must hold 39 characters: a braced GUID plus the terminator.
        /// </summary>
        [DllImport("msi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int MsiEnumProducts(int iProductIndex, StringBuilder lpProductBuf);


        /// <summary>
        /// len is passed both ways: in with the buffer capacity in characters, out with the length
        /// of the value written.
        /// </summary>
        [DllImport("msi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int MsiGetProductInfo(string product, string property,
            [Out] StringBuilder valueBuf, ref int len);


        /// <summary>
        /// Returns null only when the name resolves and the remoting service exists and is started.
        /// Failures from the WMI connection or query are not caught here and reach the caller.
        /// </summary>
        public static string IsServerXenAppCommandHost(string server)
        {
            server = server.Trim();

            try
            {
                // Only whether resolution succeeds matters, so the addresses are discarded and any
                // exception becomes the unreachable message.
                Dns.GetHostAddresses(server);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);

                return Strings.WorkerGroupBrowser_HostUnreachable(server);
            }

            ManagementScope scope = new ManagementScope(@"\\" + server + @"\root\cimv2");
            scope.Connect();
            ObjectQuery objQuery = new ObjectQuery("SELECT * FROM Win32_Service");
            using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, objQuery))
            {
                foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                {
                    // The service name is compared case-insensitively, and the first matching
                    // service decides the result and ends the loop.
                    if (string.Compare(managementObject["Name"].ToString(), "ObrotroXenAppCommandsRemoting",
                        StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // The service for Obrotro XenApp Commands Remoting support is installed
                        //
                        if (!(bool)managementObject["Started"])
                        {
                            return Strings.WorkerGroupBrowser_RemotingServiceStopped(server);
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }

            return Strings.WorkerGroupBrowser_ServerIsNotXenAppCommandHost(server);
        }


        public static string IsMachineXenAppCommandClient()
        {
            // Enumerate the installed items on this machine - if there is something called 
            // Obrotro XenApp Commands Client with version 6.5 or > then that is sufficient for 
            // this work to proceed.
            // 
            int iInstalledIndex = 0;
            StringBuilder guid = new StringBuilder(39);
            // Enumeration stops at the first non-success code, which includes ERROR_NO_MORE_ITEMS
            // after the last product.
            while (MsiEnumProducts(iInstalledIndex, guid) == (int)MSI_ERROR.ERROR_SUCCESS)
            {
                StringBuilder productName = new StringBuilder(255);
                // This is reset on each pass because MsiGetProductInfo overwrites it with the
                // length returned for the previous product.
                int cchValueBuf = 255;
                int iRetCode = MsiGetProductInfo(guid.ToString(),
                    "InstalledProductName", productName,
                    ref cchValueBuf);

                if (iRetCode == (int)MSI_ERROR.ERROR_SUCCESS)
                {
                    // The installed product has a name.
                    //
                    if (string.Compare(productName.ToString(), "Obrotro XenApp Commands",
                        StringComparison.InvariantCultureIgnoreCase) == 0 ||
                        string.Compare(productName.ToString(), "Obrotro XenApp Commands Client",
                        StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // The installed product is called Obrotro XenApp Commands or Obrotro XenApp Commands Client.
                        // Ensure that the version number is 6.5+.
                        //
                        int iLenValueBuffer = 40;
                        StringBuilder buffer = new StringBuilder(iLenValueBuffer);
                        iRetCode = MsiGetProductInfo(guid.ToString(), "Version", buffer, ref iLenValueBuffer);
                        // If the version can't be read or is below 6.5, the method returns the
                        // failure message at once without checking later products, so the first
                        // product with either name decides.
                        if (iRetCode == (int)MSI_ERROR.ERROR_SUCCESS)
                        {
                            // The version string is parsed as a packed integer: the top byte is
                            // the major version and the next byte is the minor. For example,
                            // 100990976 (0x06050000) gives 6.5 and passes, while 0x06000000 gives
                            // 6.0 and fails.
                            int version = Convert.ToInt32(buffer.ToString());
                            Version v = new Version((version >> 24) & 0xFF, (version >> 16) & 0xFF);
                            if (v.Major > 6 || (v.Major == 6 && v.Minor >= 5))
                            {
                                // OK - we are running on a version 6.5 or later Obrotro XenApp Commands Client.
                                return null;
                            }
                        }

                        // Else, somehow the Commands Client version was obviously not at the right level.
                        //
                        return Strings.WorkerGroupBrowser_MachineIsNotXenAppCommandClient(System.Environment.MachineName);
                    }
                }

                iInstalledIndex++;
            }

            // Reached when no installed product has either accepted name.
            return Strings.WorkerGroupBrowser_MachineIsNotXenAppCommandClient(System.Environment.MachineName);
        }
    }
}
