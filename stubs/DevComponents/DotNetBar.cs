// Stand-in for the DotNetBar library's DevComponents.DotNetBar namespace: its enums, the ElementStyle that controls
// expose as BackgroundStyle/Border/Style, and the designer-only dock manager types. Only the members the program uses.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Colour scheme of a button (cosmetic here).</summary>
    public enum eButtonColor
    {
        OrangeWithBackground,
        Office2007WithBackground,
        BlueWithBackground,
    }

    /// <summary>Visual style of a control (cosmetic here: controls draw with the system look).</summary>
    public enum eDotNetBarStyle
    {
        StyleManagerControlled,
        Office2003,
        Office2007,
        Office2010,
        OfficeXP,
    }

    /// <summary>Corner shape of an element style.</summary>
    public enum eCornerType
    {
        Square,
    }

    /// <summary>Border line type of an element style.</summary>
    public enum eStyleBorderType
    {
        None,
        Solid,
    }

    /// <summary>
    /// A keyboard shortcut; the name spells the modifiers (Ctrl, Shift) followed by the key, e.g. CtrlShiftS.
    /// </summary>
    public enum eShortcut
    {
        None,
        F1,
        F2,
        F8,
        F9,
        F10,
        CtrlE,
        CtrlF9,
        CtrlN,
        CtrlO,
        CtrlS,
        CtrlShiftS,
    }

    /// <summary>Popup animation of a menu item (cosmetic here).</summary>
    public enum ePopupAnimation
    {
        SystemDefault,
    }

    /// <summary>Colour of a progress bar: normal, error or paused.</summary>
    public enum eProgressBarItemColor
    {
        Normal,
        Error,
        Paused,
    }

    /// <summary>Scroll bar look of a grid (cosmetic here).</summary>
    public enum eScrollBarAppearance
    {
        Default,
    }

    /// <summary>Look of a check box: a check box or a radio button.</summary>
    public enum eCheckBoxStyle
    {
        CheckBox,
        RadioButton,
    }

    /// <summary>Position of the check box in a check box grid cell.</summary>
    public enum eCheckBoxPosition
    {
        Left,
    }

    /// <summary>Shape of a circular progress indicator.</summary>
    public enum eCircularProgressType
    {
        Dot,
    }

    /// <summary>Side of the form a bar is docked to.</summary>
    public enum eDockSide
    {
        Top,
    }

    /// <summary>Placement of a background image (cosmetic here).</summary>
    public enum eStyleBackgroundImage
    {
        Tile,
    }

    /// <summary>
    /// Appearance settings of a control part (background, border); the controls here draw with the system look, so
    /// these are kept only as values.
    /// </summary>
    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }

        public string Class { get; set; }

        public Color BackColor { get; set; }

        public Color TextColor { get; set; }

        public int BackgroundImageAlpha { get; set; }

        public Color BorderColor { get; set; }

        public eStyleBorderType BorderTop { get; set; }

        public eStyleBorderType BorderBottom { get; set; }

        public eStyleBorderType BorderLeft { get; set; }

        public eStyleBorderType BorderRight { get; set; }

        public Color BorderTopColor { get; set; }

        public Color BorderBottomColor { get; set; }

        public Color BorderLeftColor { get; set; }

        public Color BorderRightColor { get; set; }

        public int BorderTopWidth { get; set; }

        public int BorderBottomWidth { get; set; }

        public int BorderLeftWidth { get; set; }

        public int BorderRightWidth { get; set; }
    }

    /// <summary>
    /// Manager of the form's bars and dock sites. The bars here are ordinary tool strips placed by the form's layout,
    /// so the manager only keeps what the designer sets.
    /// </summary>
    public class DotNetBarManager : Component
    {
        /// <summary>Creates the manager and adds it to the form's components, which dispose it.</summary>
        public DotNetBarManager(IContainer container)
        {
            container.Add(this);
        }

        public DockSite TopDockSite { get; set; }

        public DockSite BottomDockSite { get; set; }

        public DockSite LeftDockSite { get; set; }

        public DockSite RightDockSite { get; set; }

        public DockSite ToolbarTopDockSite { get; set; }

        public DockSite ToolbarBottomDockSite { get; set; }

        public DockSite ToolbarLeftDockSite { get; set; }

        public DockSite ToolbarRightDockSite { get; set; }

        public Form ParentForm { get; set; }

        /// <summary>Kept as set; nothing checks it.</summary>
        public string LicenseKey { get; set; }

        public bool ShowCustomizeContextMenu { get; set; }

        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A docked area of the form that holds bars: a panel docked by the form's layout.</summary>
    public class DockSite : Panel
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }
    }

    /// <summary>Layout container of a dock site (no layout of its own here).</summary>
    public class DocumentDockContainer
    {
    }

    /// <summary>Global settings of the library.</summary>
    public static class GlobalManager
    {
        /// <summary>
        /// The renderer that paints the library's controls; null, because the controls here draw with the system look.
        /// </summary>
        public static Rendering.Office2007Renderer Renderer { get; }
    }
}
