// Stand-in for WatiN.Core (not served by any registry): the page elements. Each element is found (again) in the
// HtmlAgilityPack DOM of its browser when used; values, checks and selections are written into that DOM, so a
// form submitted afterwards sends them. Click follows a link or submits the form of a submit button; no scripts run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HtmlAgilityPack;
using IfacesEnumsStructsClasses;
using WatiN.Core.Constraints;
using WatiN.Core.Exceptions;
using WatiN.Core.Native;
using WatiN.Core.Native.InternetExplorer;

namespace WatiN.Core
{
    internal static class Kinds
    {
        static readonly string[] textTypes = { "text", "password", "hidden", "email", "number", "tel", "search", "url" };

        public static bool TextField(HtmlNode n) { return n.Name == "textarea" || (n.Name == "input" && textTypes.Contains(n.GetAttributeValue("type", "text").ToLower())); }
        public static bool SelectList(HtmlNode n) { return n.Name == "select"; }
        public static bool Button(HtmlNode n) { return n.Name == "button" || (n.Name == "input" && new[] { "button", "submit", "reset", "image" }.Contains(n.GetAttributeValue("type", "").ToLower())); }
        public static bool Link(HtmlNode n) { return n.Name == "a"; }
        public static bool Radio(HtmlNode n) { return n.Name == "input" && n.GetAttributeValue("type", "").ToLower() == "radio"; }
        public static bool CheckBox(HtmlNode n) { return n.Name == "input" && n.GetAttributeValue("type", "").ToLower() == "checkbox"; }
        public static bool File(HtmlNode n) { return n.Name == "input" && n.GetAttributeValue("type", "").ToLower() == "file"; }
        public static bool Form(HtmlNode n) { return n.Name == "form"; }
        public static bool Any(HtmlNode n) { return true; }

        public static IEnumerable<HtmlNode> All(HtmlNode root, Func<HtmlNode, bool> kind)
        {
            return root.Descendants().Where(o => o.NodeType == HtmlNodeType.Element && kind(o));
        }

        public static Func<HtmlNode> Finder(Func<HtmlNode> root, Func<HtmlNode, bool> kind, Constraint c)
        {
            return () => All(root(), kind).FirstOrDefault(c.Matches);
        }
    }

    public class Element
    {
        private readonly Func<HtmlNode> find;
        private readonly string description;

        public Element(DomContainer domContainer, Func<HtmlNode> find, string description)
        {
            DomContainer = domContainer;
            this.find = find;
            this.description = description;
        }

        public DomContainer DomContainer { get; private set; }

        protected HtmlNode Node
        {
            get
            {
                HtmlNode n = find();
                if (n == null) throw new ElementNotFoundException(description);
                return n;
            }
        }

        public bool Exists
        {
            get { return find() != null; }
        }

        public void WaitUntilExists()
        {
            // The page changes only by navigation here, so this waits for a running load to end.
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!Exists)
            {
                if (DateTime.Now > until) throw new Exceptions.TimeoutException("waiting for " + description);
                Thread.Sleep(100);
            }
        }

        public string Name { get { return GetAttributeValue("name"); } }
        public string Id { get { return GetAttributeValue("id"); } }
        public string IdOrName { get { return Id ?? Name; } }
        public string OuterHtml { get { return Node.OuterHtml; } }
        public string Text { get { return HtmlEntity.DeEntitize(Node.InnerText); } }

        public string GetAttributeValue(string attributeName)
        {
            HtmlAttribute a = Node.Attributes[attributeName];
            return a == null ? null : HtmlEntity.DeEntitize(a.Value);
        }

        public void SetAttributeValue(string attributeName, string value)
        {
            Node.SetAttributeValue(attributeName, value);
        }

        public INativeElement NativeElement
        {
            get { return new IEElement(Node); }
        }

        public void Click()
        {
            HtmlNode n = Node;
            WebBrowserEngine engine = DomContainer.Engine;
            string type = n.GetAttributeValue("type", n.Name == "button" ? "submit" : "").ToLower();
            if (n.Name == "a" && n.Attributes["href"] != null)
            {
                Uri cur, to;
                string href = HtmlEntity.DeEntitize(n.GetAttributeValue("href", ""));
                engine.Navigate(Uri.TryCreate(engine.LocationURL, UriKind.Absolute, out cur) && Uri.TryCreate(cur, href, out to) ? to.ToString() : href);
            }
            else if ((n.Name == "input" || n.Name == "button") && (type == "submit" || type == "image"))
            {
                HtmlNode form = n.Ancestors("form").FirstOrDefault();
                if (form != null) engine.Submit(form);
            }
            else if (Kinds.CheckBox(n))
            {
                new CheckBox(DomContainer, () => n, description).Checked = n.Attributes["checked"] == null;
            }
            else if (Kinds.Radio(n))
            {
                new RadioButton(DomContainer, () => n, description).Checked = true;
            }
        }

        public void ClickNoWait()
        {
            // This is the same as Click in this stub. In WatiN, ClickNoWait returns without
            // waiting for the page the click loads.
            Click();
        }

        public override string ToString()
        {
            return description;
        }
    }

    public class TextField : Element
    {
        public TextField(DomContainer d, Func<HtmlNode> f, string desc) : base(d, f, desc) { }

        public string Value
        {
            get { return WebBrowserEngine.GetValue(Node) ?? ""; }
            set { WebBrowserEngine.SetValue(Node, value); }
        }

        public void TypeText(string value)
        {
            // The whole value is set at once in the DOM. WatiN types it key by key into the field
            // and fires the key events, which do not happen here.
            Value = value;
        }
    }

    public class Option : Element
    {
        public Option(DomContainer d, Func<HtmlNode> f, string desc) : base(d, f, desc) { }

        public bool Selected { get { return Node.Attributes["selected"] != null; } }
        public string Value { get { return WebBrowserEngine.OptionValue(Node); } }
        public new string Text { get { return WebBrowserEngine.OptionText(Node); } }
    }

    public class SelectList : Element
    {
        public SelectList(DomContainer d, Func<HtmlNode> f, string desc) : base(d, f, desc) { }

        public List<Option> Options
        {
            get { return Node.Descendants("option").Select(o => new Option(DomContainer, () => o, "option")).ToList(); }
        }

        public void SelectByValue(string value)
        {
            Choose(o => WebBrowserEngine.OptionValue(o) == value, "value " + value);
        }

        public void Select(string text)
        {
            Choose(o => WebBrowserEngine.OptionText(o) == text, "text " + text);
        }

        private void Choose(Func<HtmlNode, bool> match, string what)
        {
            HtmlNode opt = Node.Descendants("option").FirstOrDefault(match);
            // A missing option throws ElementNotFoundException here, while WatiN throws
            // SelectListItemDoesNotExistException for it.
            if (opt == null) throw new ElementNotFoundException("option with " + what + " in " + this);
            if (Node.Attributes["multiple"] == null)
                Node.Descendants("option").ToList().ForEach(o => o.Attributes.Remove("selected"));
            opt.SetAttributeValue("selected", "selected");
        }
    }

    public class CheckBox : Element
    {
        public CheckBox(DomContainer d, Func<HtmlNode> f, string desc) : base(d, f, desc) { }

        public bool Checked
        {
            get { return Node.Attributes["checked"] != null; }
            set
            {
                if (value) Node.SetAttributeValue("checked", "checked");
                else Node.Attributes.Remove("checked");
            }
        }
    }

    public class RadioButton : Element
    {
        public RadioButton(DomContainer d, Func<HtmlNode> f, string desc) : base(d, f, desc) { }

        public bool Checked
        {
            get { return Node.Attributes["checked"] != null; }
            set
            {
                HtmlNode n = Node;
                if (value)
                {
                    // Checking one radio button unchecks the others of its group.
                    HtmlNode scope = n.Ancestors("form").FirstOrDefault() ?? n.OwnerDocument.DocumentNode;
                    string name = n.GetAttributeValue("name", "");
                    Kinds.All(scope, Kinds.Radio).Where(o => o.GetAttributeValue("name", "") == name).ToList().ForEach(o => o.Attributes.Remove("checked"));
                    n.SetAttributeValue("checked", "checked");
                }
                else n.Attributes.Remove("checked");
            }
        }
    }

    public class FileUpload : Element
    {
        public FileUpload(DomContainer d, Func<HtmlNode> f, string desc) : base(d, f, desc) { }
    }

    public class Button : Element
    {
        public Button(DomContainer d, Func<HtmlNode> f, string desc) : base(d, f, desc) { }
    }

    public class Link : Element
    {
        public Link(DomContainer d, Func<HtmlNode> f, string desc) : base(d, f, desc) { }
    }

    public class Form : Element
    {
        public Form(DomContainer d, Func<HtmlNode> f, string desc) : base(d, f, desc) { }

        public TextField TextField(Constraint c) { return new TextField(DomContainer, Kinds.Finder(() => Node, Kinds.TextField, c), "text field " + c); }
        public List<TextField> TextFields { get { return Kinds.All(Node, Kinds.TextField).Select(o => new TextField(DomContainer, () => o, "text field")).ToList(); } }
        public List<SelectList> SelectLists { get { return Kinds.All(Node, Kinds.SelectList).Select(o => new SelectList(DomContainer, () => o, "select list")).ToList(); } }
        public List<RadioButton> RadioButtons { get { return Kinds.All(Node, Kinds.Radio).Select(o => new RadioButton(DomContainer, () => o, "radio button")).ToList(); } }
        public List<CheckBox> CheckBoxes { get { return Kinds.All(Node, Kinds.CheckBox).Select(o => new CheckBox(DomContainer, () => o, "check box")).ToList(); } }
        public List<FileUpload> FileUploads { get { return Kinds.All(Node, Kinds.File).Select(o => new FileUpload(DomContainer, () => o, "file upload")).ToList(); } }

        public void Submit()
        {
            DomContainer.Engine.Submit(Node);
        }
    }
}
