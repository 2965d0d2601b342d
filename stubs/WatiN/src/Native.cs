// Stand-in for WatiN.Core (not served by any registry): the native element of an IE page, here an HtmlAgilityPack
// node shown through the mshtml stand-in's IHTMLElement (outerHTML, insertAdjacentHTML change the page's DOM).
using HtmlAgilityPack;

namespace WatiN.Core.Native
{
    public interface INativeElement
    {
    }
}

namespace WatiN.Core.Native.InternetExplorer
{
    public class IEElement : INativeElement
    {
        private readonly HtmlNode node;

        public IEElement(HtmlNode node)
        {
            this.node = node;
        }

        public mshtml.IHTMLElement AsHtmlElement
        {
            get { return new HtmlNodeElement(node); }
        }

        private class HtmlNodeElement : mshtml.IHTMLElement
        {
            private readonly HtmlNode node;

            public HtmlNodeElement(HtmlNode node)
            {
                this.node = node;
            }

            public string outerHTML
            {
                get { return node.OuterHtml; }
                set { node.ParentNode.ReplaceChild(HtmlNode.CreateNode(value), node); }
            }

            public void insertAdjacentHTML(string where, string html)
            {
                HtmlNode n = HtmlNode.CreateNode(html);
                switch (where.ToLower())
                {
                    case "beforebegin": node.ParentNode.InsertBefore(n, node); break;
                    case "afterbegin": node.PrependChild(n); break;
                    case "afterend": node.ParentNode.InsertAfter(n, node); break;
                    default: node.AppendChild(n); break;
                }
            }
        }
    }
}
