/*
 * Declares the COM interface used to drive a printer component: opening and closing the printer or
 * a preview, placing text, images and lines, setting paper, stock, cutter, adjustment, density and
 * energy options, and pausing, resuming or deleting jobs. Every method is InternalCall, so the
 * runtime forwards each call to the COM object. String arguments cross as BStr.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace QuanoTo
{
	/// <summary>
	/// The Guid must equal the interface ID the COM component exposes, or casting the COM object to
	/// this interface fails.
	/// </summary>
	[ComImport, TypeLibType((short)4160), Guid("D66A879A-79EB-4D88-A202-0BC210136831")]
	public interface ITEC_DO
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
		void PrinterOpen();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
		void PrinterClose();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
		void PrintText([In] int pXPos, [In] int pYPos, [MarshalAs(UnmanagedType.BStr), In] string pFontName, [In] int pFontSize, [In] bool pFontBold, [In] int pAngle, [MarshalAs(UnmanagedType.BStr), In] string pText);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
		void SetPaper([In] int pWidth, [In] int pHeight);

		/// <summary>
		/// DispIds do not follow declaration order: 16 and 19 come after 25 and 26. Each must match
		/// the component's own member number, so reordering methods is harmless but changing a
		/// DispId breaks dispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
		void PrintTextExt([In] int pXPos, [In] int pYPos, [MarshalAs(UnmanagedType.BStr), In] string pFontName, [In] int pWSize, [In] int pHSize, [In] bool pFontBold, [In] int pAngle, [MarshalAs(UnmanagedType.BStr), In] string pText);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
		void PrintImage([In] int pXPos, [In] int pYPos, [In] int pMag, [In] int pAngle, [MarshalAs(UnmanagedType.BStr), In] string pFileName);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
		void PrintLine([In] int sXPos, [In] int sYPos, [In] int eXPos, [In] int eYPos, [In] int pThick, [In] bool pIsBox);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
		void PreviewOpen();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
		void PreviewClose();

		/// <summary>
		/// lGap is passed as a double while the other stock settings are ints, so callers can give
		/// it a fractional value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
		void SetDriverStock([In] int pMethod, [In] int lSensor, [In] double lGap, [In] int iMode, [In] int pSpeed);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
		void SetCutter([In] int kCutter, [In] int interval, [In] int cChk, [In] double cAdjust);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
		void SetAdjustment([In] int cChk, [In] double fAdjust, [In] double bAdjust);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
		void SetPrintDensity([In] int cChk, [In] int dThermal, [In] int tTransfer);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
		void JobPause();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
		void JobDelete();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
		void JobResume();

		/// <summary>
		/// 201 lies outside the 16 to 35 range the other members use, yet it must still match the
		/// component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(201)]
		void SetEnergyType([In] int eType);
	}
}
