// Stand-in for WatiN.Core (not served by any registry): Find and the constraints it builds. A constraint tests an
// element of the HtmlAgilityPack page (and, for Find.ByUrl, a browser's address). BySelector knows the simple
// CSS forms the tree writes: tag, #id, .class and [attr='value'] parts.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using WatiN.Core.Constraints;

namespace WatiN.Core.Constraints
{
    public class Constraint
    {
        private readonly Func<HtmlNode, bool> node;
        private readonly Func<string, bool> url;
        private readonly string text;

        public Constraint(string text, Func<HtmlNode, bool> node, Func<string, bool> url)
        {
            this.text = text;
            this.node = node;
            this.url = url ?? (u => false);
        }

        public bool Matches(HtmlNode n)
        {
            return n != null && node(n);
        }

        public bool MatchesUrl(string u)
        {
            return url(u);
        }

        public static Constraint operator |(Constraint a, Constraint b)
        {
            return new Constraint(a + " or " + b, n => a.node(n) || b.node(n), u => a.url(u) || b.url(u));
        }

        public static Constraint operator &(Constraint a, Constraint b)
        {
            return new Constraint(a + " and " + b, n => a.node(n) && b.node(n), u => a.url(u) && b.url(u));
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace WatiN.Core
{
    public static class Find
    {
        public static Constraint ById(string id)
        {
            return Attribute("id", id);
        }

        public static Constraint ByName(string name)
        {
            return Attribute("name", name);
        }

        public static Constraint ByValue(string value)
        {
            return new Constraint("value '" + value + "'", n => IfacesEnumsStructsClasses.WebBrowserEngine.GetValue(n) == value, null);
        }

        public static Constraint ByText(string text)
        {
            return new Constraint("text '" + text + "'", n => HtmlEntity.DeEntitize(n.InnerText).Trim() == text, null);
        }

        public static Constraint ByUrl(string url)
        {
            return new Constraint("url '" + url + "'", n => n.GetAttributeValue("href", null) == url, u => string.Equals(u, url, StringComparison.OrdinalIgnoreCase));
        }

        public static Constraint BySelector(string selector)
        {
            Match m = Regex.Match(selector.Trim(), @"^(?<tag>[\w-]+)?(#(?<id>[\w-]+))?(\.(?<cls>[\w-]+))?(\[(?<an>[\w-]+)\s*=\s*['""]?(?<av>[^'""\]]*)['""]?\])*$");
            // Only an optional tag, #id and .class in that order, plus [attr='value'] parts, are
            // understood. Any other selector, such as a descendant or comma form, throws
            // ArgumentException in this stub, while WatiN also accepts such valid CSS selectors.
            if (!m.Success) throw new ArgumentException("Selector not supported: " + selector);
            string tag = m.Groups["tag"].Value, id = m.Groups["id"].Value, cls = m.Groups["cls"].Value;
            var attrs = m.Groups["an"].Captures.Cast<Capture>().Select((c, i) => new { n = c.Value, v = m.Groups["av"].Captures[i].Value }).ToList();
            return new Constraint("selector '" + selector + "'", n =>
                (tag == "" || n.Name == tag.ToLower())
                && (id == "" || n.GetAttributeValue("id", null) == id)
                && (cls == "" || n.GetAttributeValue("class", "").Split(' ').Contains(cls))
                && attrs.All(a => n.GetAttributeValue(a.n, null) == a.v), null);
        }

        private static Constraint Attribute(string attr, string value)
        {
            return new Constraint(attr + " '" + value + "'", n => n.GetAttributeValue(attr, null) == value, null);
        }
    }
}
