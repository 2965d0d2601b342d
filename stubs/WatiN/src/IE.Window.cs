// Stand-in for WatiN.Core (not served by any registry): the window of a new IE. Like the IE that WatiN starts, it shows
// the page (title, text, form fields with their values, passwords as *) on a UI thread of its own and stays open after
// the program's other threads end or it exits, until it is closed; closing it ends the IE (NativeBrowser then throws), Dispose closes it.
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;
using IfacesEnumsStructsClasses;

namespace WatiN.Core
{
    public partial class IE
    {
        private void ShowWindow()
        {
            if (!Settings.MakeNewIeInstanceVisible) return;
            ManualResetEvent closed = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                try
                {
                    Application.Run(new IEWindow(this));
                }
                catch (Exception)
                {
                    // no display: this IE goes on without a window
                }
                closed.Set();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // the IE that WatiN starts is a process of its own: it stays open when the program ends with Environment.Exit too
            AppDomain.CurrentDomain.ProcessExit += (s, e) => closed.WaitOne();
        }

        private class IEWindow : System.Windows.Forms.Form
        {
            private static readonly string[] blocks = { "p", "div", "form", "tr", "li", "table", "h1", "h2", "h3", "h4", "h5", "h6" };
            private readonly IE ie;
            private readonly TextBox view = new TextBox();
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

            public IEWindow(IE ie)
            {
                this.ie = ie;
                view.Multiline = true;
                view.ReadOnly = true;
                view.ScrollBars = ScrollBars.Both;
                view.Dock = DockStyle.Fill;
                Controls.Add(view);
                ClientSize = new Size(800, 600);
                Text = "Internet Explorer";
                // the page changes on the thread that drives this IE; the window shows it as it is every 200 ms
                timer.Interval = 200;
                timer.Tick += (s, e) => Redraw();
                timer.Start();
                FormClosed += (s, e) =>
                {
                    timer.Stop();
                    ie.Dispose();
                };
            }

            private void Redraw()
            {
                if (ie.disposed)
                {
                    Close();
                    return;
                }
                try
                {
                    StringBuilder sb = new StringBuilder();
                    Render(ie.Engine.Dom.DocumentNode, sb);
                    string title = ie.Engine.Title;
                    string caption = (title == "" ? ie.Engine.LocationURL : title) + " - Internet Explorer";
                    if (Text != caption) Text = caption;
                    if (view.Text != sb.ToString()) view.Text = sb.ToString();
                }
                catch (Exception)
                {
                    // the page was being replaced; the next tick shows it
                }
            }

            private static void Render(HtmlNode node, StringBuilder sb)
            {
                foreach (HtmlNode n in node.ChildNodes)
                {
                    if (n.NodeType == HtmlNodeType.Text)
                    {
                        sb.Append(Regex.Replace(HtmlEntity.DeEntitize(n.InnerText), @"\s+", " "));
                        continue;
                    }
                    if (n.NodeType != HtmlNodeType.Element) continue;
                    string type = n.GetAttributeValue("type", "text").ToLower();
                    switch (n.Name)
                    {
                        case "head":
                        case "script":
                        case "style":
                            break;
                        case "br":
                            sb.Append("\r\n");
                            break;
                        case "textarea":
                            sb.Append("[" + WebBrowserEngine.GetValue(n) + "]");
                            break;
                        case "select":
                            HtmlNode opt = n.Descendants("option").FirstOrDefault(o => o.Attributes["selected"] != null) ?? n.Descendants("option").FirstOrDefault();
                            sb.Append("[" + (opt == null ? "" : WebBrowserEngine.OptionText(opt)) + " v]");
                            break;
                        case "input":
                            string value = WebBrowserEngine.GetValue(n) ?? "";
                            if (type == "hidden") break;
                            if (type == "password") sb.Append("[" + new string('*', value.Length) + "]");
                            else if (type == "checkbox" || type == "radio") sb.Append(n.Attributes["checked"] != null ? "[x]" : "[ ]");
                            else if (type == "submit" || type == "button" || type == "reset" || type == "image") sb.Append("< " + value + " >");
                            else sb.Append("[" + value + "]");
                            break;
                        default:
                            Render(n, sb);
                            if (blocks.Contains(n.Name)) sb.Append("\r\n");
                            break;
                    }
                }
            }
        }
    }
}
