/*
 * Declares the managed side of a COM printing component: three enums for values passed across COM,
 * and an imported coclass whose methods have no managed body. Every call on the class is forwarded
 * by the runtime to the registered COM object named by its Guid, and each method's DispId fixes
 * the slot it is dispatched through. Events come through the ITEC_DOEvents source interface.
 * Arguments are plain ints, doubles, bools and BSTR strings.
 */
namespace QuanoTo
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The members have no explicit values, so they are numbered from zero in declaration order:
    /// mbLeft is 0, mbRight 1 and mbMiddle 2. Reordering them changes the numbers seen across COM.
    /// </summary>
    [Guid("83C0C0E1-59C1-4A2D-81EA-D3E20CBE679B")]
    public enum TxMouseButton
    {
        mbLeft,
        mbRight,
        mbMiddle,
    }

    /// <summary>
    /// Numbered the same way: poNone is 0, poProportional 1 and poPrintToFit 2.
    /// </summary>
    [Guid("A9642E45-0980-42F4-B7CC-3312272E1AC2")]
    public enum TxPrintScale
    {
        poNone,
        poProportional,
        poPrintToFit,
    }

    /// <summary>
    /// Implicitly numbered from afbNone as 0 up to afbRaised as 3.
    /// </summary>
    [Guid("7824B811-8C95-4E21-B3AC-573EC3BC012E")]
    public enum TxActiveFormBorderStyle
    {
        afbNone,
        afbSingle,
        afbSunken,
        afbRaised,
    }

    [ComSourceInterfaces(typeof(ITEC_DOEvents))]
    [TypeLibType((short)34)]
    [Guid("E76C9051-A8C4-458E-9F60-3C14DB9EECF9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class BRIDELORClass : ITEC_DO, BRIDELOR, ITEC_DOEvents_Event
    {
        /// <summary>
        /// With ClassInterfaceType.None no class interface is generated, so callers reach these
        /// members through the implemented interfaces. The extern InternalCall pairing hands the
        /// call to the runtime's COM dispatch rather than to managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void PrintLine(
            [In] int sXPos,
            [In] int sYPos,
            [In] int eXPos,
            [In] int eYPos,
            [In] int pThick,
            [In] bool pIsBox
        );
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void PreviewOpen();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void PreviewClose();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern void JobPause();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern void JobDelete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern void SetDriverStock(
            [In] int pMethod,
            [In] int lSensor,
            [In] double lGap,
            [In] int iMode,
            [In] int pSpeed
        );
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void SetCutter(
            [In] int kCutter,
            [In] int interval,
            [In] int cChk,
            [In] double cAdjust
        );
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void SetAdjustment([In] int cChk, [In] double fAdjust, [In] double bAdjust);
        /// <summary>
        /// Both strings are marshalled as BSTR for the duration of the call, while the other
        /// arguments cross by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void PrintText(
            [In] int pXPos,
            [In] int pYPos,
            [In][MarshalAs(UnmanagedType.BStr)] string pFontName,
            [In] int pFontSize,
            [In] bool pFontBold,
            [In] int pAngle,
            [In][MarshalAs(UnmanagedType.BStr)] string pText
        );
        /// <summary>
        /// Takes a separate width and height in place of the single font size that PrintText uses,
        /// and is dispatched through its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void PrintTextExt(
            [In] int pXPos,
            [In] int pYPos,
            [In][MarshalAs(UnmanagedType.BStr)] string pFontName,
            [In] int pWSize,
            [In] int pHSize,
            [In] bool pFontBold,
            [In] int pAngle,
            [In][MarshalAs(UnmanagedType.BStr)] string pText
        );
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void PrintImage(
            [In] int pXPos,
            [In] int pYPos,
            [In] int pMag,
            [In] int pAngle,
            [In][MarshalAs(UnmanagedType.BStr)] string pFileName
        );
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void SetPrintDensity([In] int cChk, [In] int dThermal, [In] int tTransfer);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void JobResume();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void PrinterOpen();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void PrinterClose();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void SetPaper([In] int pWidth, [In] int pHeight);
        /// <summary>
        /// DispId 201 sits apart from the 16 to 35 range used by the other methods, and dispatch
        /// matches on this number, not on the method name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        public virtual extern void SetEnergyType([In] int eType);
    }
}
