/*
 * Checks the form's embedded browser pages. Each page may go only to its own address or to its
 * fallback page, and each fallback file must exist beside the program. Navigation is simulated by
 * raising Navigating through reflection and reading whether the handler cancelled it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BackupStatus.Tests
{
    public class WebPageTests
    {
        private static readonly string[] Pages = { "MarketingPage1", "MarketingPage2", "MarketingBanner" };

        // Raises Navigating as the browser does; returns whether the navigation goes ahead.
        private static bool Navigate(WebBrowser2 page, Uri url)
        {
            WebBrowserNavigatingEventArgs e = new WebBrowserNavigatingEventArgs(url, string.Empty);
            // OnNavigating is protected on WebBrowser, so it is reached by reflection; the virtual
            // call dispatches to any override in WebBrowser2.
            typeof(WebBrowser).GetMethod("OnNavigating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { e });
            return !e.Cancel;
        }

        [Fact]
        public void WebPagesGoOnlyToTheirPageOrFallBack()
        {
            using (FormDriver driver = new FormDriver())
            {
                foreach (string name in Pages)
                {
                    WebBrowser2 page = driver.Find<WebBrowser2>(name);
                    Uri fallBack = new Uri(page.FallBackURL);

                    Assert.True(Navigate(page, new Uri(page.InitialURL)));
                    Assert.True(Navigate(page, fallBack));
                    // A different file in the fallback's own folder is refused.
                    Assert.False(Navigate(page, new Uri(fallBack, "other.html")));
                }
            }

            // a page made with its address alone has no fallback
            using (WebBrowser2 page = new WebBrowser2(Constants.MarketingUrl2))
            {
                Assert.True(Navigate(page, new Uri(page.InitialURL)));
                Assert.False(Navigate(page, new Uri("file:///other.html")));
            }
        }

        [Fact]
        public void FallBackPagesStandBesideTheProgram()
        {
            using (FormDriver driver = new FormDriver())
            {
                foreach (string name in Pages)
                {
                    // the page's place under the program's folder, as Form1a names it
                    string relative = driver.Find<WebBrowser2>(name).FallBackURL.Substring(Application.StartupPath.Length);
                    // Once the startup path is stripped, the remainder may start with a separator
                    // and contain backslashes; trimming and replacing them keep Path.Combine from
                    // treating it as rooted.
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relative.Replace('\\', '/').TrimStart('/'));
                    Assert.True(File.Exists(path), path);
                }
            }
        }
    }
}
