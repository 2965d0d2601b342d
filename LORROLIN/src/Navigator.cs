/*
 * Sends HTTP POST requests through an Internet Explorer instance driven by WatiN, and defines two
 * event-argument types. Navigator wraps one IE object; Post calls the browser's
 * IWebBrowser2.Navigate2 with a form-encoded body and header, then blocks until the page finishes
 * loading. BrowserExtendedNavigatingEventArgs carries a navigation's URL, frame name, context and
 * automation object, and CommandStateEventArgs carries a BrowserCommands value.
 */
#define CODE_ANALYSIS

using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using WatiN.Core;

namespace LORROLIN {
    [CLSCompliant(false)]
	
	public class Navigator
	{
        #region Private Variables 
        /// <summary>
        /// Browser whose underlying COM object receives every Post.
        /// </summary>
        private IE _ie;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Navigator"/> class.
        /// </summary>
        /// <param name="ie">The browser.</param>
        public Navigator(IE ie)
		{
			_ie		= ie;
		}
		#endregion

        #region Methods 

        /// <summary>
        /// Posts the specified base URI.
        /// </summary>
        /// <param name="baseUri">The base URI.</param>
        /// <param name="postData">The post data.</param>
        public void Post(Uri baseUri, string postData)
        {
            // COM and all other exceptions are discarded, so a failed navigation returns without
            // waiting for a page.
            try
            {
                object flags = null;
                object targetFrameName = null;
                // Encoding.ASCII turns any non-ASCII character into '?', so postData needs to be
                // URL-encoded already.
                object postDataBytes = Encoding.ASCII.GetBytes(postData);
                // Tells the server to parse the body as form fields, matching the encoded
                // postData.
                object headers = "Content-Type: application/x-www-form-urlencoded" +
                                 Convert.ToChar(0x0A).ToString() + Convert.ToChar(0x0D);
                // Navigate2 takes every argument by reference as an object, hence the boxed
                // locals; the null flags and target frame leave those settings at their defaults.
                object o = baseUri.ToString();

                ((IfacesEnumsStructsClasses.IWebBrowser2)_ie.InternetExplorer).Navigate2(ref o, ref flags, ref targetFrameName,
                    ref postDataBytes, ref headers);
                // Blocks until WatiN reports the page loaded, so the caller continues with the
                // POST's response page.
                _ie.WaitForComplete();
            }
            catch (COMException) { }
            catch { }
        }      
        #endregion
    }


   

    #region BrowserExtendedNavigatingEventArgs

	/// <summary>
	/// Inherits the Cancel flag from CancelEventArgs for handlers to set.
	/// </summary>
	internal class BrowserExtendedNavigatingEventArgs 
		: System.ComponentModel.CancelEventArgs
	{
        #region Variables 

        private Uri _Url;
        private string _Frame;
        private UrlContext navigationContext;
        private object _pDisp;

        #endregion

        #region Properties 

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Uri Url
        {
            get { return _Url; }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public string Frame
        {
            get { return _Frame; }
        }

        public UrlContext NavigationContext
        {
            get { return navigationContext; }
        }

        /// <summary>
        /// The only settable property, so the automation object given to the constructor can be
        /// replaced later.
        /// </summary>
        public object AutomationObject
        {
            get { return _pDisp;  }
            set { _pDisp = value;  }
        }
        #endregion

        #region Constructor 

        public BrowserExtendedNavigatingEventArgs(object automation, Uri url, string frame, UrlContext navigationContext)
        {
            _Url = url;
            _Frame = frame;
            this.navigationContext = navigationContext;
            _pDisp = automation;
        }
        #endregion
    }

	#endregion

	
    #region CommandStateEventArgs

    internal class CommandStateEventArgs : EventArgs
	{

        #region Constructor 

        /// <summary>
        /// Stores commands as given; the BrowserCommands property exposes it read-only.
        /// </summary>
        public CommandStateEventArgs(BrowserCommands commands)
		{
			_commands = commands;
		}

	
		#endregion

        #region Properties

        public BrowserCommands BrowserCommands
		{
			get { return _commands; }
		}

        private BrowserCommands _commands;

        #endregion
	}

    #endregion
}
