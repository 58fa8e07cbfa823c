using System.Linq;
using System.Net;
using System.Net.Sockets;
using Obrotro.Diagnostics;

namespace Obrotro.Console.Common
{
    public static class NetworkHelper
    {
        /// <summary>
        /// Converts an <see cref="IPAddress"/> to its UNC form. IPAddresses specified
        /// as IPv4 addresses will be returned as is.
        /// </summary>
        /// <param name="ipAddress">The address to convert.</param>
        /// <returns>The UNC form of the <see paramref="ipAddress"/>.</returns>
        public static string ConvertIPv6AddressToUncForm(IPAddress ipAddress)
        {
            // Example: fe80::1%4 becomes fe80--1s4.ipv6-literal.net.
            if (ipAddress.AddressFamily != AddressFamily.InterNetworkV6)
            {
                return ipAddress.ToString();
            }

            // convert IPv6 address to UNC form. '%' should be replaced by 's'.
            return ipAddress.ToString().Replace(':', '-').Replace('%', 's') + ".ipv6-literal.net";
        }

        /// <summary>
        /// True when the name resolves to a loopback address or to one of this host's addresses.
        /// Any failure, such as an unresolvable name, is logged and gives false.
        /// </summary>
        public static bool IsAddressLocal(string address)
        {
            Log.TraceMsg("IsAddressLocal({0})", address);
            try
            {
                var localIPs = Dns.GetHostAddresses(Dns.GetHostName());
                var addresses = Dns.GetHostAddresses(address);
                if (addresses.Any(addr => IPAddress.IsLoopback(addr) || localIPs.Contains(addr)))
                {
                    Log.TraceMsg("IsAddressLocal({0}) = true", address);
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                Log.TraceErr("Exception when checking for localhost: {0}", ex);
            }

            Log.TraceMsg("IsAddressLocal({0}) = false", address);
            return false;
        }
    }
}
