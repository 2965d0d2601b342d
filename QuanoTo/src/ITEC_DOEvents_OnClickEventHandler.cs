/*
 * Delegate type the sink helper stores and calls for OnClick.
 */
using System.Runtime.InteropServices;
namespace QuanoTo
{
	[ComVisible(false)]
	public delegate void ITEC_DOEvents_OnClickEventHandler();
}
