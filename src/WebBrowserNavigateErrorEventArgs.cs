using System;

namespace BackupStatus
{
    public class WebBrowserNavigateErrorEventArgs : EventArgs
    {
        public string Url { get; set; }
        public string Frame { get; set; }
        public int StatusCode { get; set; }
        public bool Cancel { get; set; }

        public WebBrowserNavigateErrorEventArgs(string url, string frame, int statusCode, bool cancel)
        {
            this.Url = url;
            this.Frame = frame;
            this.StatusCode = statusCode;
            this.Cancel = cancel;
        }
    }
}
