using System;

namespace Obrotro.Console.CommonControls.Services
{
    /// <summary>
    /// Opens web pages and support articles in the user's browser.
    /// </summary>
    public interface IWebBrowserService
    {
        void Launch(Uri uri);

        void ShowKBArticle(string articleId);
    }
}
