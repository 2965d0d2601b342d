using System.Runtime.InteropServices;
namespace QuanoTo
{
	/// <summary>
	/// .NET events of the control's ITEC_DOEvents source interface; ITEC_DOEvents_EventProvider joins
	/// each handler to the control's connection point.
	/// </summary>
	[ComVisible(false), TypeLibType((short)16), ComEventInterface(typeof(ITEC_DOEvents), typeof(ITEC_DOEvents_EventProvider))]
	public interface ITEC_DOEvents_Event
	{
		event ITEC_DOEvents_OnActivateEventHandler OnActivate;
		event ITEC_DOEvents_OnClickEventHandler OnClick;
		event ITEC_DOEvents_OnCreateEventHandler OnCreate;
		event ITEC_DOEvents_OnDblClickEventHandler OnDblClick;
		event ITEC_DOEvents_OnDestroyEventHandler OnDestroy;
		event ITEC_DOEvents_OnDeactivateEventHandler OnDeactivate;
		event ITEC_DOEvents_OnKeyPressEventHandler OnKeyPress;
		event ITEC_DOEvents_OnPaintEventHandler OnPaint;
	}
}
