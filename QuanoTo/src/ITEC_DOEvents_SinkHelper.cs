/*
 * Receives the component's events by implementing the event interface. Each callback invokes the
 * matching public delegate field if one is assigned and does nothing otherwise. Outside code fills
 * these fields after construction. m_dwCookie starts at 0 and is neither read nor changed anywhere
 * in this class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace QuanoTo
{
	/// <summary>
	/// With no class interface generated, COM reaches this object only through ITEC_DOEvents.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ITEC_DOEvents_SinkHelper : ITEC_DOEvents
	{
		public int m_dwCookie;

		public ITEC_DOEvents_OnActivateEventHandler m_OnActivateDelegate;

		public ITEC_DOEvents_OnClickEventHandler m_OnClickDelegate;

		public ITEC_DOEvents_OnCreateEventHandler m_OnCreateDelegate;

		public ITEC_DOEvents_OnDblClickEventHandler m_OnDblClickDelegate;

		public ITEC_DOEvents_OnDestroyEventHandler m_OnDestroyDelegate;

		public ITEC_DOEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;

		public ITEC_DOEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;

		public ITEC_DOEvents_OnPaintEventHandler m_OnPaintDelegate;

		/// <summary>
		/// Every callback first checks its delegate for null, so an event with no subscriber is
		/// dropped rather than raising NullReferenceException.
		/// </summary>
		public void OnActivate()
		{
			if (this.m_OnActivateDelegate != null)
			{
				this.m_OnActivateDelegate();
			}
		}

		public void OnClick()
		{
			if (this.m_OnClickDelegate != null)
			{
				this.m_OnClickDelegate();
			}
		}

		public void OnCreate()
		{
			if (this.m_OnCreateDelegate != null)
			{
				this.m_OnCreateDelegate();
			}
		}

		public void OnDblClick()
		{
			if (this.m_OnDblClickDelegate != null)
			{
				this.m_OnDblClickDelegate();
			}
		}

		public void OnDestroy()
		{
			if (this.m_OnDestroyDelegate != null)
			{
				this.m_OnDestroyDelegate();
			}
		}

		public void OnDeactivate()
		{
			if (this.m_OnDeactivateDelegate != null)
			{
				this.m_OnDeactivateDelegate();
			}
		}

		/// <summary>
		/// The ref short goes straight through, so a value the delegate writes into a becomes the
		/// key the component sees.
		/// </summary>
		public void OnKeyPress(ref short a)
		{
			if (this.m_OnKeyPressDelegate != null)
			{
				this.m_OnKeyPressDelegate(ref a);
			}
		}

		public void OnPaint()
		{
			if (this.m_OnPaintDelegate != null)
			{
				this.m_OnPaintDelegate();
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can create a sink.
		/// </summary>
		internal ITEC_DOEvents_SinkHelper()
		{
			// These assignments match the CLR defaults, so a new sink handles no events until a
			// delegate field is set.
			this.m_dwCookie = 0;
			this.m_OnActivateDelegate = null;
			this.m_OnClickDelegate = null;
			this.m_OnCreateDelegate = null;
			this.m_OnDblClickDelegate = null;
			this.m_OnDestroyDelegate = null;
			this.m_OnDeactivateDelegate = null;
			this.m_OnKeyPressDelegate = null;
			this.m_OnPaintDelegate = null;
		}
	}
}
