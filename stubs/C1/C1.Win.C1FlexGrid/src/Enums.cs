// Stand-in for ComponentOne C1.Win.C1FlexGrid (not served by any registry): the enums and flags the grid's callers name.
using System;

namespace C1.Win.C1FlexGrid
{
    public enum AggregateEnum { None, Clear, Sum }

    public enum AllowDraggingEnum { None, Rows }

    /// <summary>
    /// Holds only some of the library's merge modes (C1 also has Spill and the Restrict modes), so
    /// the integer values of these members differ from the library's.
    /// </summary>
    public enum AllowMergingEnum { None, Free, FixedOnly, Nodes, Custom }

    public enum AllowResizingEnum { None, Columns }

    public enum AllowSortingEnum { None, SingleColumn }

    public enum AutoSearchEnum { None, FromCursor }

    public enum BorderDirEnum { Both, Horizontal }

    public enum BorderStyleEnum { None, Flat, Dotted, Double }

    public enum CellStyleEnum
    {
        Normal, Alternate, Fixed, Highlight, Focus, Frozen, EmptyArea,
        SelectedColumnHeader, SelectedRowHeader, GrandTotal,
        Subtotal0, Subtotal1, Subtotal2, Subtotal3, Subtotal4, Subtotal5
    }

    /// <summary>
    /// The library's CheckEnum also has tri-state members (TSChecked, TSUnchecked, TSGrayed), which
    /// this stub has none of.
    /// </summary>
    public enum CheckEnum { None, Checked, Unchecked }

    [Flags]
    public enum ClearFlags { Content = 1, Style = 2 }

    public enum ClipboardCopyModeEnum { None, DataOnly }

    public enum DragModeEnum { Manual, AutomaticMove }

    public enum DrawModeEnum { Normal, OwnerDraw }

    public enum DropModeEnum { None, Manual }

    [Flags]
    public enum EditFlags
    {
        AutoSearch = 1, CycleOnDoubleClick = 2, MultiCheck = 4, UseMnemonic = 8, UseMnemonicKeys = 16,
        ExitOnLeftRightKeys = 32, UseNumericEditor = 64, EditOnRequest = 128, DelayedCommit = 256,
        EditOnRightClick = 512, ExtendLastCol = 1024, UseMouseWheel = 2048
    }

    [Flags]
    public enum FileFlags
    {
        None = 0, IncludeFixedCells = 1, VisibleOnly = 2, AsDisplayed = 8, ColumnNames = 16,
        UnFormatted = 32, IncludeMergedRanges = 64, SaveMergedRanges = 128, IncludeStyles = 256, DisplayStyle = 512,
        NoVirtualData = 1024, OpenXml = 2048, SaveTextAsNumber = 4096
    }

    public enum FocusRectEnum { None, Light, Heavy }

    public enum HighLightEnum { Never, Always }

    public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowHeader, Checkbox }

    public enum ImageAlignEnum { LeftCenter, CenterCenter, RightCenter }

    public enum KeyActionEnum { None, MoveDown, MoveAcross }

    public enum NodeMoveEnum { Up, Down, ChildOf, MoveUp = Up, MoveDown = Down }

    public enum NodeTypeEnum { Parent, FirstChild, LastChild, LastSibling, NextSibling }

    [Flags]
    public enum ScrollFlags { DelayedScroll = 1, AlwaysVisible = 2 }

    public enum SelectionModeEnum { Default, Cell, Row, RowRange, ListBox }

    public enum ShowButtonsEnum { WithFocus, Always }

    public enum ShowSortPositionEnum { Hover }

    [Flags]
    public enum SortFlags { Ascending = 1, Descending = 2 }

    public enum SubtotalPositionEnum { AboveData, BelowData }

    public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }

    [Flags]
    public enum TreeStyleFlags { Lines = 1, Symbols = 2, ButtonBar = 4, Leaf = 8, Complete = Lines | Symbols, CompleteLeaf = Complete | Leaf }

    public enum VisualStyle { Custom, System, Office2007Blue, Office2010Black }
}
