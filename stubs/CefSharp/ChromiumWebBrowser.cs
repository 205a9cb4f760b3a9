// Stand-in for CefSharp.WinForms' ChromiumWebBrowser, which no package registry here serves.
// Chromium is a renderer and is not rebuilt: this control loads the document at an address (a file
// path, a file:// URL, or http on this machine), keeps its text, its title and the back and forward
// history, raises the events of a load as it goes, and paints the document's text as it is. It runs
// no script.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        private readonly List<string> history = new List<string>();
        private readonly IFrame frame = new ScriptlessFrame();
        private int current = -1;
        private string source = "";

        public ChromiumWebBrowser(string address)
        {
            if (!string.IsNullOrEmpty(address))
                Load(address);
        }

        public event EventHandler<AddressChangedEventArgs> AddressChanged;

        public event EventHandler<TitleChangedEventArgs> TitleChanged;

        public event EventHandler<StatusMessageEventArgs> StatusMessage;

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        public IContextMenuHandler MenuHandler { get; set; }

        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();

        /// <summary>
        /// Loads the address as a new history entry; the entries after the current one are dropped.
        /// </summary>
        public void Load(string address)
        {
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(address);
            Navigate(current + 1);
        }

        public void Back()
        {
            if (current > 0)
                Navigate(current - 1);
        }

        public void Forward()
        {
            if (current < history.Count - 1)
                Navigate(current + 1);
        }

        public void Reload()
        {
            if (current >= 0)
                Navigate(current);
        }

        public Task<string> GetSourceAsync()
        {
            return Task.FromResult(source);
        }

        public IFrame GetMainFrame()
        {
            return frame;
        }

        public IFrame GetFocusedFrame()
        {
            return frame;
        }

        private void Navigate(int index)
        {
            current = index;
            string address = history[current];
            AddressChanged?.Invoke(this, new AddressChangedEventArgs(address));
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(current > 0, current < history.Count - 1, true));
            string title = address;
            try
            {
                source = Read(address);
                var document = new HtmlAgilityPack.HtmlDocument();
                document.LoadHtml(source);
                var titleNode = document.DocumentNode.SelectSingleNode("//title");
                if (titleNode != null)
                    title = HtmlEntity.DeEntitize(titleNode.InnerText).Trim();
            }
            catch (Exception e)
            {
                source = "";
                StatusMessage?.Invoke(this, new StatusMessageEventArgs(e.Message));
            }
            Invalidate();
            TitleChanged?.Invoke(this, new TitleChangedEventArgs(title));
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(current > 0, current < history.Count - 1, false));
        }

        private static string Read(string address)
        {
            Uri uri;
            if (Uri.TryCreate(address, UriKind.Absolute, out uri) && !uri.IsFile)
            {
                using (var client = new WebClient())
                    return client.DownloadString(uri);
            }
            return File.ReadAllText(uri != null ? uri.LocalPath : address);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, source, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
