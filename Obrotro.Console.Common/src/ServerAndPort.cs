/*
 * Splits "host" or "host:port" into Server and Port by prefixing a placeholder scheme and letting
 * Uri parse it.
 */
namespace Obrotro.Console.Common
{
    using System;
    using System.Globalization;

    public class ServerAndPort
    {
        public string Server { get; set; }
        public int Port { get; set; }

        public ServerAndPort(string serverAndPort, int defaultPort)
        {
            var uri = new Uri(string.Format(CultureInfo.InvariantCulture, "dummyuri://{0}",serverAndPort));
            this.Server = uri.Host;
            this.Port = uri.Port;
            // An unknown scheme has no default port, so Uri reports -1 when none was given:
            // "db01:1433" gives 1433, while "db01" with defaultPort 80 gives 80.
            if (this.Port == -1)
            {
                this.Port = defaultPort;
            }
        }
    }
}
