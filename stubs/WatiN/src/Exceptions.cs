// Stand-in for WatiN.Core (not served by any registry): the exceptions WatiN throws.
using System;

namespace WatiN.Core.Exceptions
{
    public class WatiNException : Exception
    {
        public WatiNException(string message) : base(message) { }
    }

    public class RunScriptException : WatiNException
    {
        /// <summary>
        /// Unlike WatiN, where it wraps IE's script error, this stub's exception only carries the
        /// script text.
        /// </summary>
        public RunScriptException(string script) : base("RunScript failed (this browser runs no scripts): " + script) { }
    }

    public class ElementNotFoundException : WatiNException
    {
        public ElementNotFoundException(string what) : base("Could not find " + what) { }
    }

    public class BrowserNotFoundException : WatiNException
    {
        public BrowserNotFoundException(string browser, string constraint, int timeout)
            : base(string.Format("Could not find an {0} window matching constraint: {1}. Search expired after '{2}' seconds.", browser, constraint, timeout)) { }
    }

    public class TimeoutException : WatiNException
    {
        public TimeoutException(string what) : base("Timeout while " + what) { }
    }
}
