/*
 * OnKeyPress handler; Key is by reference so handlers can replace it.
 */
using System.Runtime.InteropServices;
namespace QuanoTo
{
	[ComVisible(false)]
	public delegate void ITEC_DOEvents_OnKeyPressEventHandler([In][Out] ref short Key);
}
