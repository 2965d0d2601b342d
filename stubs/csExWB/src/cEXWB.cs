// Stand-in for csExWB (the cEXWB extended WebBrowser control; not served by any registry). A UserControl over the
// IfacesEnumsStructsClasses.WebBrowserEngine (HttpWebRequest + HtmlAgilityPack, no scripts) that raises the
// cEXWB events the tree handles and shows the text of the loaded page plainly in a read-only box.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using HtmlAgilityPack;
using IfacesEnumsStructsClasses;

namespace csExWB
{
    public class cEXWB : UserControl
    {
        private WebBrowserEngine engine = new WebBrowserEngine();
        private TextBox view = new TextBox();

        public event NavigateComplete2EventHandler NavigateComplete2;
        public event DocumentCompleteEventHandler DocumentComplete;
        public event NavigateErrorEventHandler NavigateError;
        public event NewWindow2EventHandler NewWindow2;
        public event NewWindow3EventHandler NewWindow3;
        public event EvaluateNewWindowEventHandler WBEvaluteNewWindow;
        /// <summary>
        /// This stub never raises WBSecurityProblem, ScriptError or WBDocHostShowUIShowMessage,
        /// whereas csExWB raises them for security prompts, script errors and the page's message
        /// boxes.
        /// </summary>
        public event SecurityProblemEventHandler WBSecurityProblem;
        public event ScriptErrorEventHandler ScriptError;
        public event DocHostShowUIShowMessageEventHandler WBDocHostShowUIShowMessage;
        public event ProtocolHandlerBeginTransactionEventHandler ProtocolHandlerBeginTransaction;
        public event ProtocolHandlerOnResponseEventHandler ProtocolHandlerOnResponse;

        /// <summary>
        /// These flags are only stored and nothing here reads them, whereas csExWB passes them on
        /// to set browser registration and which content gets downloaded.
        /// </summary>
        public bool RegisterAsBrowser { get; set; }
        public bool DownloadActiveX { get; set; }
        public bool DownloadImages { get; set; }
        public bool DownloadJava { get; set; }
        public bool DownloadScripts { get; set; }
        public bool DownloadSounds { get; set; }
        public bool DownloadVideo { get; set; }
        public bool DownloadFrames { get; set; }

        public cEXWB()
        {
            view.Multiline = true;
            view.ReadOnly = true;
            view.ScrollBars = ScrollBars.Both;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);

            engine.BeforeNavigate += url =>
            {
                if (ProtocolHandlerBeginTransaction != null) ProtocolHandlerBeginTransaction(this, new ProtocolHandlerBeginTransactionEventArgs(url));
            };
            engine.Response += (url, headers, redirects) =>
            {
                if (ProtocolHandlerOnResponse != null) ProtocolHandlerOnResponse(this, new ProtocolHandlerOnResponseEventArgs(url, headers, redirects));
            };
            engine.NavigateComplete += url =>
            {
                if (NavigateComplete2 != null) NavigateComplete2(this, new NavigateComplete2EventArgs(url));
            };
            engine.DocumentComplete += url =>
            {
                HtmlNode body = engine.Dom.DocumentNode.SelectSingleNode("//body") ?? engine.Dom.DocumentNode;
                view.Text = HtmlEntity.DeEntitize(body.InnerText).Trim();
                if (DocumentComplete != null) DocumentComplete(this, new DocumentCompleteEventArgs(url));
            };
            engine.NavigateError += (url, status) =>
            {
                if (NavigateError != null) NavigateError(this, new NavigateErrorEventArgs(url, status));
            };
            // If no handler cancels or supplies a browser, the new window's page loads into this
            // same engine and replaces the current page, whereas csExWB lets IE open a window of
            // its own.
            engine.NewWindow = url =>
            {
                EvaluateNewWindowEventArgs ev = new EvaluateNewWindowEventArgs(url);
                if (WBEvaluteNewWindow != null) WBEvaluteNewWindow(this, ev);
                if (ev.Cancel) return null;
                NewWindow2EventArgs e2 = new NewWindow2EventArgs();
                if (NewWindow2 != null) NewWindow2(this, e2);
                if (e2.Cancel) return null;
                if (e2.browser is IWebBrowser2) return (IWebBrowser2)e2.browser;
                NewWindow3EventArgs e3 = new NewWindow3EventArgs(url);
                if (NewWindow3 != null) NewWindow3(this, e3);
                if (e3.Cancel) return null;
                return (e3.browser as IWebBrowser2) ?? engine;
            };
        }

        public IWebBrowser2 WebbrowserObject
        {
            get { return engine; }
        }

        public bool Silent
        {
            get { return engine.Silent; }
            set { engine.Silent = value; }
        }

        public bool Busy
        {
            get { return engine.Busy; }
        }

        public tagREADYSTATE ReadyState
        {
            get { return engine.ReadyState; }
        }

        public bool MainDocumentFullyLoaded
        {
            get { return !engine.Busy && engine.ReadyState == tagREADYSTATE.Complete; }
        }

        public string LocationUrl
        {
            get { return engine.LocationURL; }
        }

        public void Navigate(string url)
        {
            engine.Navigate(url);
        }

        public void NavToBlank()
        {
            engine.Navigate("about:blank");
        }

        public IHTMLDocument2 GetActiveDocument()
        {
            return (IHTMLDocument2)engine.Document;
        }

        public IWebBrowser2 GetActiveWebBrowser2()
        {
            return engine;
        }

        public string GetSource(IWebBrowser2 wb)
        {
            // Only this stub's own engine works here, since any other IWebBrowser2 makes the cast
            // throw InvalidCastException.
            return ((WebBrowserEngine)wb).Source;
        }

        public string GetSource(bool TopLevel)
        {
            return engine.Source;
        }

        // The engine runs no scripts and opens no HTML dialogs, so these two have nothing to switch.
        public void SetAllowHTMLDialogs(bool allow)
        {
        }

        public void DisableScriptDebugger()
        {
        }
    }

    public delegate void NavigateComplete2EventHandler(object sender, NavigateComplete2EventArgs e);
    public delegate void DocumentCompleteEventHandler(object sender, DocumentCompleteEventArgs e);
    public delegate void NavigateErrorEventHandler(object sender, NavigateErrorEventArgs e);
    public delegate void NewWindow2EventHandler(object sender, NewWindow2EventArgs e);
    public delegate void NewWindow3EventHandler(object sender, NewWindow3EventArgs e);
    public delegate void EvaluateNewWindowEventHandler(object sender, EvaluateNewWindowEventArgs e);
    public delegate void SecurityProblemEventHandler(object sender, SecurityProblemEventArgs e);
    public delegate void ScriptErrorEventHandler(object sender, ScriptErrorEventArgs e);
    public delegate void DocHostShowUIShowMessageEventHandler(object sender, DocHostShowUIShowMessageEventArgs e);
    public delegate void ProtocolHandlerBeginTransactionEventHandler(object sender, ProtocolHandlerBeginTransactionEventArgs e);
    public delegate void ProtocolHandlerOnResponseEventHandler(object sender, ProtocolHandlerOnResponseEventArgs e);

    public class NavigateComplete2EventArgs : EventArgs
    {
        /// <summary>
        /// Always true here, because the stub raises this event only for the page itself, whereas
        /// in csExWB frames also raise it with istoplevel false.
        /// </summary>
        public bool istoplevel = true;
        public string url;
        public NavigateComplete2EventArgs(string url) { this.url = url; }
    }

    public class DocumentCompleteEventArgs : EventArgs
    {
        public bool istoplevel = true;
        public string url;
        public DocumentCompleteEventArgs(string url) { this.url = url; }
    }

    public class NavigateErrorEventArgs : CancelEventArgs
    {
        public string url;
        public int statuscode;
        public NavigateErrorEventArgs(string url, int statuscode) { this.url = url; this.statuscode = statuscode; }
    }

    public class NewWindow2EventArgs : CancelEventArgs
    {
        public object browser;
    }

    public class NewWindow3EventArgs : CancelEventArgs
    {
        public object browser;
        public string url;
        public NewWindow3EventArgs(string url) { this.url = url; }
    }

    public class EvaluateNewWindowEventArgs : CancelEventArgs
    {
        public string url;
        public EvaluateNewWindowEventArgs(string url) { this.url = url; }
    }

    public class SecurityProblemEventArgs : EventArgs
    {
        public int problem;
        public bool handled;
        public int retvalue;
    }

    public class ScriptErrorEventArgs : EventArgs
    {
        public string errorMessage;
        public bool continueScripts;
    }

    public class DocHostShowUIShowMessageEventArgs : EventArgs
    {
        public string text;
        public bool handled;
        public int result;
    }

    public class ProtocolHandlerBeginTransactionEventArgs : EventArgs
    {
        public string URL;
        public ProtocolHandlerBeginTransactionEventArgs(string url) { URL = url; }
    }

    public class ProtocolHandlerOnResponseEventArgs : EventArgs
    {
        public string URL;
        public string ResponseHeaders;
        public string RedirectHeaders;
        public ProtocolHandlerOnResponseEventArgs(string url, string responseHeaders, string redirectHeaders)
        {
            URL = url;
            ResponseHeaders = responseHeaders;
            RedirectHeaders = redirectHeaders;
        }
    }
}
