// Stand-in for Microsoft.mshtml (the MSHTML interop assembly; not served by any registry): the element interface
// whose members the tree calls, and the div element class EMP casts a WinForms HtmlElement.DomElement to.
// The WatiN stand-in implements IHTMLElement over its HtmlAgilityPack DOM.
namespace mshtml
{
    public interface IHTMLElement
    {
        string outerHTML { get; set; }
        void insertAdjacentHTML(string where, string html);
    }

    public class HTMLDivElementClass
    {
        public string className { get; set; }
    }
}
