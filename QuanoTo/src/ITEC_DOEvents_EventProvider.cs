/*
 * Looks up the control's connection point only when the first handler is added, and releases it
 * when the last one is removed or Dispose runs. Each event accessor gives Add a lambda that stores
 * the handler in that event's field on a new sink, and gives Remove one that reads the field back.
 * That lets two methods serve all eight events, under a lock on this instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace QuanoTo
{
	/// <summary>
	/// Joins .NET handlers to the control's ITEC_DOEvents connection point: each handler added gets its own
	/// ITEC_DOEvents_SinkHelper, advised to the connection point; removing the handler unadvises that sink.
	/// </summary>
	internal sealed class ITEC_DOEvents_EventProvider : ITEC_DOEvents_Event, IDisposable
	{
		/// <summary>
		/// Held weakly, so this provider by itself does not keep the control's object alive.
		/// </summary>
		private readonly WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Null before the first Add and after Release; Add checks it to run Init, and Dispose
		/// checks it to skip work.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		private List<ITEC_DOEvents_SinkHelper> m_aEventSinkHelpers;

		public ITEC_DOEvents_EventProvider(object pointContainer)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)pointContainer, false);
		}

		private void Init()
		{
			Guid iid = typeof(ITEC_DOEvents).GUID;
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new List<ITEC_DOEvents_SinkHelper>();
		}

		private void Add(Action<ITEC_DOEvents_SinkHelper> setDelegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				ITEC_DOEvents_SinkHelper sink = new ITEC_DOEvents_SinkHelper();
				int cookie;
				// The cookie returned by Advise names this one connection; it is stored on the
				// sink so Remove and Dispose can Unadvise exactly it.
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				setDelegate(sink);
				m_aEventSinkHelpers.Add(sink);
			}
		}

		private void Remove(Func<ITEC_DOEvents_SinkHelper, Delegate> getDelegate, Delegate value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null) return;
				// Sinks made for other events have null in this field and are skipped; if one
				// handler was added twice, Find returns the first sink, so each remove undoes one
				// add.
				ITEC_DOEvents_SinkHelper sink = m_aEventSinkHelpers.Find(o => getDelegate(o) != null && getDelegate(o).Equals(value));
				if (sink == null) return;
				m_aEventSinkHelpers.Remove(sink);
				m_ConnectionPoint.Unadvise(sink.m_dwCookie);
				// After the last handler goes, the connection point is released and the next Add
				// runs Init again.
				if (m_aEventSinkHelpers.Count == 0) Release();
			}
		}

		private void Release()
		{
			Marshal.ReleaseComObject(m_ConnectionPoint);
			m_ConnectionPoint = null;
			m_aEventSinkHelpers = null;
		}

		public event ITEC_DOEvents_OnActivateEventHandler OnActivate
		{
			add { Add(s => s.m_OnActivateDelegate = value); }
			remove { Remove(s => s.m_OnActivateDelegate, value); }
		}

		public event ITEC_DOEvents_OnClickEventHandler OnClick
		{
			add { Add(s => s.m_OnClickDelegate = value); }
			remove { Remove(s => s.m_OnClickDelegate, value); }
		}

		public event ITEC_DOEvents_OnCreateEventHandler OnCreate
		{
			add { Add(s => s.m_OnCreateDelegate = value); }
			remove { Remove(s => s.m_OnCreateDelegate, value); }
		}

		public event ITEC_DOEvents_OnDblClickEventHandler OnDblClick
		{
			add { Add(s => s.m_OnDblClickDelegate = value); }
			remove { Remove(s => s.m_OnDblClickDelegate, value); }
		}

		public event ITEC_DOEvents_OnDestroyEventHandler OnDestroy
		{
			add { Add(s => s.m_OnDestroyDelegate = value); }
			remove { Remove(s => s.m_OnDestroyDelegate, value); }
		}

		public event ITEC_DOEvents_OnDeactivateEventHandler OnDeactivate
		{
			add { Add(s => s.m_OnDeactivateDelegate = value); }
			remove { Remove(s => s.m_OnDeactivateDelegate, value); }
		}

		public event ITEC_DOEvents_OnKeyPressEventHandler OnKeyPress
		{
			add { Add(s => s.m_OnKeyPressDelegate = value); }
			remove { Remove(s => s.m_OnKeyPressDelegate, value); }
		}

		public event ITEC_DOEvents_OnPaintEventHandler OnPaint
		{
			add { Add(s => s.m_OnPaintDelegate = value); }
			remove { Remove(s => s.m_OnPaintDelegate, value); }
		}

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) return;
				// Each remaining sink is unadvised by its cookie; the handlers stay set on the
				// sinks, which are simply dropped.
				m_aEventSinkHelpers.ForEach(o => m_ConnectionPoint.Unadvise(o.m_dwCookie));
				Release();
			}
		}
	}
}
