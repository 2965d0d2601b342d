// Stand-in for IfacesEnumsStructsClasses (the interop assembly shipped with csExWB; not served by any registry):
// the browser/document interfaces and the ready-state enum the tree calls. WebBrowserEngine.cs implements them.
namespace IfacesEnumsStructsClasses
{
    public enum tagREADYSTATE
    {
        Uninitialized = 0,
        Loading = 1,
        Loaded = 2,
        Interactive = 3,
        Complete = 4
    }

    public interface IWebBrowser2
    {
        void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
        bool Offline { get; set; }
        bool Silent { get; set; }
        object Document { get; }
        string LocationURL { get; }
    }

    public interface IHTMLDocument2
    {
        string cookie { get; set; }
    }

    public interface IHTMLFormElement
    {
        string action { get; set; }
        string target { get; set; }
        void submit();
    }
}
