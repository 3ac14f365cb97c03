/*
 * Extends the WinForms WebBrowser so that a page stays inside the control or opens elsewhere, and
 * so that a failed load switches to a fallback address. It hooks the native control's
 * DWebBrowserEvents2 connection point with a helper object, turning its NavigateError callback
 * into a NavigateError event that the control itself handles. While ForceLocalNavigation is false,
 * navigation proceeds only to InitialURL or FallBackURL. Other http, https and mailto links are
 * handed to the system shell, and every other target is cancelled.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace BackupStatus
{
    public class WebBrowser2 : WebBrowser
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clean up any components being used.
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Navigating += new WebBrowserNavigatingEventHandler(WebBrowser2_Navigating);
            this.NavigateError += new WebBrowserNavigateErrorEventHandler(WebBrowser2_NavigateError);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Address loaded by the url constructor, and one of the two targets the Navigating handler
        /// lets through.
        /// </summary>
        private string _InitialURL;

        public string InitialURL
        {
            get {
                return _InitialURL;
            }
            set {
                _InitialURL = value;
            }
        }

        /// <summary>
        /// Page loaded after a navigation error, and also let through by the Navigating handler.
        /// </summary>
        private string _FallBackURL;

        public string FallBackURL
        {
            get {
                return _FallBackURL;
            }
            set {
                _FallBackURL = value;
            }
        }


        /// <summary>
        /// When true, the Navigating handler does nothing, so every navigation proceeds inside the
        /// control.
        /// </summary>
        private bool _ForceLocalNavigation;

        public bool ForceLocalNavigation
        {
            get {
                return _ForceLocalNavigation;
            }
            set {
                _ForceLocalNavigation = value;
            }
        }

        public WebBrowser2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitialURL is set before Navigate is called, so the Navigating handler already knows
        /// which address to let through.
        /// </summary>
        public WebBrowser2(string url)
        {
            InitializeComponent();
            InitialURL = url;
            Navigate(InitialURL);
        }

        private AxHost.ConnectionPointCookie cookie;
        private WebBrowser2EventHelper helper;

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void CreateSink()
        {
            // Call the parent.
            base.CreateSink();

            // Connects the helper to the native control's DWebBrowserEvents2 connection point; the
            // cookie is kept so DetachSink can disconnect it.
            helper = new WebBrowser2EventHelper(this);
            this.cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, helper, typeof(DWebBrowserEvents2));
        }

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void DetachSink()
        {
            // Disconnects before the base class detaches, and clears the cookie so a second call
            // skips this step.
            if (this.cookie != null)
            {
                this.cookie.Disconnect();
                this.cookie = null;
            }
            // Call the parent.
            base.DetachSink();

        }

        // An internal class to get at the control's events through
        // the DWebBrowserEvents2 connection point.
        private class WebBrowser2EventHelper :
            StandardOleMarshalObject, DWebBrowserEvents2
        {
            private WebBrowser2 parent;

            public WebBrowser2EventHelper(WebBrowser2 parent)
            {
                this.parent = parent;
            }

            // The event that is of interest.
            public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel)
            {
                // Converts the COM callback's arguments into event args and raises the control's
                // NavigateError event through its parent.
                parent.OnNavigateError(new WebBrowserNavigateErrorEventArgs((string)url, (string)frame, (int)statusCode, cancel));
            }
        }

        public event WebBrowserNavigateErrorEventHandler NavigateError;

        // Raise the event.
        protected virtual void OnNavigateError(WebBrowserNavigateErrorEventArgs e)
        {
            // Does nothing when no handler is attached; InitializeComponent attaches
            // WebBrowser2_NavigateError, so the control's own fallback handler is normally
            // present.
            if (NavigateError != null)
                NavigateError(this, e);
        }

        private void WebBrowser2_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // If forcelocalnavigation is false then handle navigation for this case
            if (!this.ForceLocalNavigation)
            {
                WebBrowser2 browser = sender as WebBrowser2;
                if (browser != null)
                {
                    System.Uri InitialURL = browser.InitialURL == null ? null : new Uri(browser.InitialURL);
                    System.Uri FallBackURL = browser.FallBackURL == null ? null : new Uri(browser.FallBackURL);
                    if (String.Compare(e.Url.ToString(), browser.InitialURL, true) == 0)
                    {
                        return;
                    }
                    else if (e.Url == InitialURL)
                    {
                        return;
                    }
                    else if (String.Compare(e.Url.ToString(), browser.FallBackURL, true) == 0)
                    {
                        return;
                    }
                    else if (e.Url == FallBackURL)
                    {
                        return;
                    }
                    else
                    {
                        // Only absolute http, https and mailto addresses go to the shell; either
                        // way, the control's own navigation is cancelled.
                        if (IsExternalWebLink(e.Url))
                        {
                            Process.Start(e.Url.AbsoluteUri);
                        }
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for an absolute address whose scheme is http, https or mailto; a file
        /// or about address returns false.
        /// </summary>
        private static bool IsExternalWebLink(Uri url)
        {
            return url != null && url.IsAbsoluteUri &&
                (url.Scheme == Uri.UriSchemeHttp ||
                 url.Scheme == Uri.UriSchemeHttps ||
                 url.Scheme == Uri.UriSchemeMailto);
        }

        private void WebBrowser2_NavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            WebBrowser2 browser = sender as WebBrowser2;
            // a fallback page that fails itself is not loaded again
            if (browser != null && (this.FallBackURL == null || new Uri(e.Url) != new Uri(this.FallBackURL)))
            {
                browser.Navigate(this.FallBackURL);
            }
        }
    }
}
