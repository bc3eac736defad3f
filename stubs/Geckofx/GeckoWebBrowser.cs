// Stand-in for Geckofx's GeckoWebBrowser, which no package registry here serves; a browser engine
// is not rebuilt. It loads an address with the framework's own web client and shows it plainly:
// the address, the page's text and its links, which can be clicked.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Gecko
{
    public class GeckoCreateWindowEventArgs : EventArgs
    {
        public GeckoCreateWindowEventArgs(string uri) { Uri = uri; }

        /// <summary>The address that the new window would open.</summary>
        public string Uri { get; }

        public bool Cancel { get; set; }
    }

    public class GeckoWebBrowser : Control
    {
        static readonly Regex Link = new Regex("<a\\s([^>]*)>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Href = new Regex("href\\s*=\\s*[\"']?([^\"'\\s>]*)", RegexOptions.IgnoreCase);
        static readonly Regex Blank = new Regex("target\\s*=\\s*[\"']?_blank", RegexOptions.IgnoreCase);
        static readonly Regex Markup = new Regex("<script.*?</script>|<style.*?</style>|<[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        readonly List<string> history = new List<string>();
        int current = -1;
        readonly FlowLayoutPanel page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        public GeckoWebBrowser()
        {
            Controls.Add(page);
        }

        /// <summary>The address of the link that the mouse is on.</summary>
        public string StatusText { get; private set; } = string.Empty;

        public event EventHandler<GeckoCreateWindowEventArgs> CreateWindow;

        public void Navigate(string url)
        {
            // Load downloads the page synchronously on the calling thread, so Navigate returns
            // only once the page is shown or handed on as a download, unlike Geckofx, whose
            // Navigate starts the load and returns before it ends.
            if (Load(url))
            {
                history.RemoveRange(current + 1, history.Count - current - 1);
                history.Add(url);
                current = history.Count - 1;
            }
        }

        public new void Refresh()
        {
            if (current >= 0) Load(history[current]);
        }

        public bool GoBack()
        {
            if (current <= 0) return false;
            Load(history[--current]);
            return true;
        }

        public bool GoForward()
        {
            if (current >= history.Count - 1) return false;
            Load(history[++current]);
            return true;
        }

        /// <summary>Shows the address as a page, or hands it to the download dialog; true when shown.</summary>
        bool Load(string url)
        {
            string text;
            string mime = "text/html";
            string source = url;
            try
            {
                using (Client client = new Client())
                {
                    byte[] data = client.DownloadData(url);
                    source = client.ResponseUri.AbsoluteUri;
                    string type = client.ResponseHeaders?[HttpResponseHeader.ContentType];
                    string disposition = client.ResponseHeaders?["Content-Disposition"] ?? string.Empty;
                    if (!string.IsNullOrEmpty(type)) mime = type.Split(';')[0].Trim().ToLowerInvariant();
                    if ((mime != "text/html" && mime != "text/plain") || disposition.StartsWith("attachment", StringComparison.OrdinalIgnoreCase))
                    {
                        Match name = Regex.Match(disposition, "filename\\s*=\\s*\"?([^\";]+)");
                        string filename = name.Success ? name.Groups[1].Value : System.IO.Path.GetFileName(new Uri(url).LocalPath);
                        LauncherDialog.RaiseDownload(this, new LauncherDialogEvent(filename, url, mime));
                        return false;
                    }
                    text = Encoding.UTF8.GetString(data);
                }
            }
            catch (Exception ex)
            {
                // A failed request shows the exception's message as plain text and still counts as
                // shown, so its address enters the history; a browser engine shows its own error
                // page instead.
                text = ex.Message;
                mime = "text/plain";
            }
            Show(url, source, text, mime == "text/html");
            return true;
        }

        /// <summary>Shows the page; its links resolve against the address that it came from, after any redirect.</summary>
        void Show(string url, string source, string text, bool html)
        {
            page.Controls.Clear();
            var body = new Label { AutoSize = true, Text = url + Environment.NewLine + Environment.NewLine };
            page.Controls.Add(body);
            if (!html)
            {
                body.Text += text;
                return;
            }
            body.Text += Regex.Replace(WebUtility.HtmlDecode(Markup.Replace(text, " ")), "\\s*\\n\\s*", Environment.NewLine).Trim();
            foreach (Match m in Link.Matches(text))
            {
                Match href = Href.Match(m.Groups[1].Value);
                if (!href.Success) continue;
                string address = new Uri(new Uri(source), WebUtility.HtmlDecode(href.Groups[1].Value)).AbsoluteUri;
                var link = new LinkLabel { AutoSize = true, Text = WebUtility.HtmlDecode(Markup.Replace(m.Groups[2].Value, string.Empty)).Trim() };
                if (link.Text.Length == 0) link.Text = address;
                link.Links[0].LinkData = new[] { address, Blank.IsMatch(m.Groups[1].Value) ? "_blank" : null };
                link.MouseEnter += (sender, e) => StatusText = address;
                link.MouseLeave += (sender, e) => StatusText = string.Empty;
                link.LinkClicked += Page_LinkClicked;
                page.Controls.Add(link);
            }
        }

        class Client : WebClient
        {
            public Uri ResponseUri { get; private set; }

            protected override WebResponse GetWebResponse(WebRequest request)
            {
                WebResponse response = base.GetWebResponse(request);
                ResponseUri = response.ResponseUri;
                return response;
            }
        }

        void Page_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string[] link = (string[])e.Link.LinkData;
            if (link[1] == null)
            {
                Navigate(link[0]);
                return;
            }
            // A link that would open a new window asks the host first, as the engine does.
            var args = new GeckoCreateWindowEventArgs(link[0]);
            CreateWindow?.Invoke(this, args);
            // If the host does not cancel, the link opens in this same control, where the engine
            // would open a new window.
            if (!args.Cancel) Navigate(link[0]);
        }
    }
}
