/*
 * Formats a Uri as "host:port"; a URI without an explicit port shows its scheme default, such as
 * 80 for http.
 */
using System;

namespace Obrotro.Console.Common
{
    public static class UriExtensions
    {
        public static string HostAndPort(this Uri uri)
        {
            return uri.Host + ":" + uri.Port;
        }
    }
}
