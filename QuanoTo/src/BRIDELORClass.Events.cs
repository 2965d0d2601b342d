/*
 * Declares the coclass's eight events as virtual extern with no accessor bodies, so their add and
 * remove come from the runtime rather than from C# code; their names and handler types match
 * ITEC_DOEvents_Event one for one.
 */
using System.Runtime.CompilerServices;
namespace QuanoTo
{
	/// <summary>
	/// The coclass's events; the runtime routes them to ITEC_DOEvents_EventProvider (see ITEC_DOEvents_Event).
	/// </summary>
	public partial class BRIDELORClass
	{
		public virtual extern event ITEC_DOEvents_OnActivateEventHandler OnActivate;
		public virtual extern event ITEC_DOEvents_OnClickEventHandler OnClick;
		public virtual extern event ITEC_DOEvents_OnCreateEventHandler OnCreate;
		public virtual extern event ITEC_DOEvents_OnDblClickEventHandler OnDblClick;
		public virtual extern event ITEC_DOEvents_OnDestroyEventHandler OnDestroy;
		public virtual extern event ITEC_DOEvents_OnDeactivateEventHandler OnDeactivate;
		public virtual extern event ITEC_DOEvents_OnKeyPressEventHandler OnKeyPress;
		public virtual extern event ITEC_DOEvents_OnPaintEventHandler OnPaint;
	}
}
