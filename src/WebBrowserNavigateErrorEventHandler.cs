/*
 * Declares the delegate type used for the browser's NavigateError event.
 */
namespace BackupStatus
{
    public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);
}
