/*
 * Turns a URI or a support article id into a shell launch. Launch hands kb-scheme URIs to
 * ShowKBArticle, which builds a web address from the id and calls Launch again, so the call chain
 * turns back on itself only once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using Obrotro.Console.CommonControls.Properties;

namespace Obrotro.Console.CommonControls.Services
{
    /// <summary>
    /// Opens addresses with the shell, so they show in the user's default browser. A kb://id
    /// address opens that support article.
    /// </summary>
    public class WebBrowserService : IWebBrowserService
    {
        /// <summary>
        /// The id is escaped before it fills the {0} slot, so slashes or spaces in it cannot change
        /// the path.
        /// </summary>
        private const string KBArticleAddress = "https://support.example/article/{0}";

        public void Launch(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException("uri");
            }

            if (uri.Scheme == "kb")
            {
                ShowKBArticle(uri.Host);
                return;
            }

            try
            {
                // UseShellExecute has the system open the address with its registered handler
                // instead of starting it as a program.
                Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
            }
            catch (Win32Exception ex)
            {
                // A failed launch is rethrown as InvalidOperationException with a localized
                // message naming the URI, and the Win32 error is kept as the inner exception.
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, ControlResources.ErrorViewModel_LaunchErrorArticle_CouldntLaunchBrowser, uri), ex);
            }
        }

        public void ShowKBArticle(string articleId)
        {
            if (string.IsNullOrEmpty(articleId))
            {
                throw new ArgumentNullException("articleId");
            }

            Launch(new Uri(string.Format(CultureInfo.InvariantCulture, KBArticleAddress, Uri.EscapeDataString(articleId))));
        }
    }
}
