// Stand-in for System.Windows.Forms.WebBrowser (the browser engine mono lacks: its Document stays
// null). Only what Notice calls: Navigate and Document.Write; the HTML written shows as plain text.
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Windows.Forms
{
    public class WebBrowser : Control
    {
        readonly RichTextBox view = new RichTextBox();
        HtmlDocument document;

        public WebBrowser()
        {
            view.ReadOnly = true;
            view.BackColor = SystemColors.Window;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }

        public HtmlDocument Document { get { return document; } }

        /// <summary>Opens an empty document (only about:blank is asked for).</summary>
        public void Navigate(string urlString)
        {
            document = new HtmlDocument(this);
            view.Text = "";
        }

        internal void show(string html)
        {
            string text = Regex.Replace(html, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            view.Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
        }
    }

    public class HtmlDocument
    {
        readonly WebBrowser browser;
        readonly StringBuilder html = new StringBuilder();

        internal HtmlDocument(WebBrowser browser) { this.browser = browser; }

        public void Write(string text)
        {
            html.Append(text);
            browser.show(html.ToString());
        }
    }
}
