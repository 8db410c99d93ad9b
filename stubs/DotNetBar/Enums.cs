// Stand-in for DevComponents DotNetBar: the style enums the forms set. They only style, except eShortcut (menu keys).
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, StyleManagerControlled, Office2010, Windows7, Metro }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eButtonColor { Flat, Office2007WithBackground, BlueWithBackground, OrangeWithBackground, Blue, Orange, BlueOrb, Magenta }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eOrientation { Horizontal, Vertical }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eHotTrackingStyle { Default, None, Image, Color }
    public enum eBarType { Toolbar, MenuBar, StatusBar, DockWindow }
    public enum eGrabHandleStyle { None, Office2003, ResizeHandle, StripeFlat }
    public enum eBorderType { None, SingleLine, DoubleLine, Etched, Raised, Sunken, Bump }
    [System.Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eStyleBorderType { None, Solid, Dash, Dot, Double, Etched }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eTabStripStyle { Flat, Office2003, VS2005, Office2007Document, Office2007Dock }
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultilineNoNavigationBox, MultilineWithNavigationBox }
    public enum eSplitterStyle { Default, Office2007, Mozilla }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, ItemText, ItemPressedBackground, ItemPressedBackground2,
        PanelBackground, PanelBackground2, PanelBorder, PanelText, ItemHotBackground, ItemHotBackground2, ItemCheckedBackground
    }
    /// <summary>
    /// This stub has only these few shortcut members, far fewer than DotNetBar's eShortcut.
    /// </summary>
    public enum eShortcut
    {
        None = 0, F1 = Keys.F1, F2 = Keys.F2, F3 = Keys.F3, F4 = Keys.F4, F5 = Keys.F5, F6 = Keys.F6,
        CtrlN = Keys.Control | Keys.N, CtrlS = Keys.Control | Keys.S, CtrlP = Keys.Control | Keys.P, Del = Keys.Delete
    }
}
