/*
 * Delegate type the sink helper stores and calls for OnDblClick.
 */
using System.Runtime.InteropServices;
namespace QuanoTo
{
	[ComVisible(false)]
	public delegate void ITEC_DOEvents_OnDblClickEventHandler();
}
