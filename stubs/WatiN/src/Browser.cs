// Stand-in for WatiN.Core (not served by any registry): IE, the browser WatiN drives. Here it drives an
// IfacesEnumsStructsClasses.WebBrowserEngine (HttpWebRequest + HtmlAgilityPack; no window, no scripts): its own,
// or the one of a csExWB control it is attached to. Open IE objects can be found again with Browser.AttachTo.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HtmlAgilityPack;
using IfacesEnumsStructsClasses;
using WatiN.Core.Constraints;
using WatiN.Core.Exceptions;

namespace WatiN.Core
{
    public static class Settings
    {
        public static int AttachToBrowserTimeOut = 30;
        public static int WaitForCompleteTimeOut = 300;
        public static bool AutoCloseDialogs = true;
        public static bool AutoMoveMousePointerToTopLeft = true;
        public static bool AutoStartDialogWatcher = true;
        public static bool MakeNewIeInstanceVisible = true;
        public static bool MakeNewIe8InstanceNoMerge = false;
    }

    public abstract class DomContainer
    {
        internal WebBrowserEngine Engine { get; set; }

        private HtmlNode Root()
        {
            return Engine.Dom.DocumentNode;
        }

        public string Html { get { return Engine.Source; } }
        public string Url { get { return Engine.LocationURL; } }

        public TextField TextField(Constraint c) { return new TextField(this, Kinds.Finder(Root, Kinds.TextField, c), "text field " + c); }
        public SelectList SelectList(Constraint c) { return new SelectList(this, Kinds.Finder(Root, Kinds.SelectList, c), "select list " + c); }
        public Element Element(Constraint c) { return new Element(this, Kinds.Finder(Root, Kinds.Any, c), "element " + c); }
        public Button Button(Constraint c) { return new Button(this, Kinds.Finder(Root, Kinds.Button, c), "button " + c); }
        public Link Link(Constraint c) { return new Link(this, Kinds.Finder(Root, Kinds.Link, c), "link " + c); }
        public RadioButton RadioButton(Constraint c) { return new RadioButton(this, Kinds.Finder(Root, Kinds.Radio, c), "radio button " + c); }
        public CheckBox CheckBox(Constraint c) { return new CheckBox(this, Kinds.Finder(Root, Kinds.CheckBox, c), "check box " + c); }
        public FileUpload FileUpload(Constraint c) { return new FileUpload(this, Kinds.Finder(Root, Kinds.File, c), "file upload " + c); }

        public List<TextField> TextFields { get { return Kinds.All(Root(), Kinds.TextField).Select(o => new TextField(this, () => o, "text field")).ToList(); } }
        public List<SelectList> SelectLists { get { return Kinds.All(Root(), Kinds.SelectList).Select(o => new SelectList(this, () => o, "select list")).ToList(); } }
        public List<Element> Elements { get { return Kinds.All(Root(), Kinds.Any).Select(o => new Element(this, () => o, "element")).ToList(); } }

        // There is no script engine behind this browser.
        public void RunScript(string script)
        {
            // Every call throws in this stub, while WatiN runs the script in the page.
            throw new RunScriptException(script);
        }

        public void WaitForComplete()
        {
            WaitForComplete(Settings.WaitForCompleteTimeOut);
        }

        public void WaitForComplete(int waitForCompleteTimeOut)
        {
            DateTime until = DateTime.Now.AddSeconds(waitForCompleteTimeOut);
            while (Engine.Busy || Engine.ReadyState != tagREADYSTATE.Complete)
            {
                if (DateTime.Now > until) throw new Exceptions.TimeoutException("waiting for " + Url);
                Thread.Sleep(100);
            }
        }
    }

    public abstract class Browser : DomContainer, IDisposable
    {
        protected static readonly List<Browser> open = new List<Browser>();

        public static T AttachTo<T>(Constraint findBy, int timeout) where T : Browser
        {
            DateTime until = DateTime.Now.AddSeconds(timeout);
            while (true)
            {
                lock (open)
                {
                    // Only IE objects built in this process and not yet disposed are searched
                    // here, each by its current URL through MatchesUrl. WatiN looks through the
                    // Internet Explorer windows running on the machine.
                    T found = open.OfType<T>().FirstOrDefault(o => findBy.MatchesUrl(o.Url));
                    if (found != null) return found;
                }
                if (DateTime.Now > until) throw new BrowserNotFoundException("IE", findBy.ToString(), timeout);
                Thread.Sleep(100);
            }
        }

        public void GoToNoWait(string url)
        {
            Engine.Navigate(url);
        }

        public void Refresh()
        {
            Engine.Refresh();
        }

        public virtual void Dispose()
        {
            lock (open) open.Remove(this);
        }
    }

    public partial class IE : Browser
    {
        private bool disposed;

        public IE() : this("about:blank") { }

        /// <summary>
        /// The createInNewProcess flag is ignored in this stub, so this is the same as new IE(). In
        /// WatiN, true starts Internet Explorer in a process of its own.
        /// </summary>
        public IE(bool createInNewProcess) : this("about:blank") { }

        public IE(string url, bool createInNewProcess) : this(url) { }

        public IE(string url)
        {
            Engine = new WebBrowserEngine();
            lock (open) open.Add(this);
            GoToNoWait(url);
            ShowWindow();
        }

        // Attaches to the browser object of a csExWB control (its WebbrowserObject).
        public IE(object iwebBrowser2)
        {
            Engine = (WebBrowserEngine)iwebBrowser2;
            lock (open) open.Add(this);
        }

        public object InternetExplorer { get { return Engine; } }

        public NativeBrowser NativeBrowser
        {
            get
            {
                if (disposed) throw new ObjectDisposedException("IE");
                return new NativeBrowser();
            }
        }

        public HtmlDialogCollection HtmlDialogs { get { return new HtmlDialogCollection(); } }

        public override void Dispose()
        {
            disposed = true;
            base.Dispose();
        }
    }

    // The engine has no window of its own.
    public class NativeBrowser
    {
        /// <summary>
        /// This is always 0 in this stub, while in WatiN it is the handle of the Internet Explorer
        /// window.
        /// </summary>
        public int hWnd { get { return 0; } }
    }

    // No script engine, so no alert/confirm dialogs are ever open.
    public class HtmlDialogCollection : List<object>
    {
        public void CloseAll()
        {
            Clear();
        }
    }

    public class Utility
    {
        private static readonly Random random = new Random();

        public string RandomWord(int length)
        {
            char[] word = new char[length];
            lock (random)
                for (int i = 0; i < length; i++) word[i] = (char)('a' + random.Next(26));
            return new string(word);
        }
    }
}
