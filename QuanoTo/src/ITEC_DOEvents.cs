/*
 * Declares the event interface the COM printer component calls back on for activation, clicks,
 * creation, destruction, key presses and painting. The sink helper class implements it and relays
 * each call to a delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace QuanoTo
{
	[ComImport, Guid("C69A9198-5D6A-4C8F-9B8F-1F6B6F38B828"), TypeLibType((short)4096), InterfaceType((short)2)]
	public interface ITEC_DOEvents
	{
		/// <summary>
		/// PreserveSig keeps each signature exactly as written, with no HRESULT translation around
		/// these callbacks.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
		void OnActivate();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
		void OnClick();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
		void OnCreate();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
		void OnDblClick();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
		void OnDestroy();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
		void OnDeactivate();

		/// <summary>
		/// Key is passed by reference, so whatever the receiver writes back is returned to the
		/// component.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
		void OnKeyPress([In][Out] ref short Key);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
		void OnPaint();
	}
}
