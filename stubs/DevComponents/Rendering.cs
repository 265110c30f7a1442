// Stand-in for the DotNetBar library's DevComponents.DotNetBar.Rendering namespace: the colour tables the designers fill
// in and the Office 2007 renderer types the main form reads. Plain values; only the members the program uses.
using System.Collections.Generic;
using System.Drawing;

namespace DevComponents.DotNetBar.Rendering
{
    /// <summary>Colours of a tab strip.</summary>
    public class SuperTabColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }
    }

    /// <summary>A gradient given by its colours.</summary>
    public class SuperTabLinearGradientColorTable
    {
        public Color[] Colors { get; set; }

        public bool AdaptiveGradient { get; set; }
    }

    /// <summary>Colours of a tab panel.</summary>
    public class SuperTabPanelColorTable
    {
        public SuperTabPanelItemColorTable Default { get; set; }

        public SuperTabPanelItemColorTable Bottom { get; set; }
    }

    /// <summary>Colours of one part of a tab panel.</summary>
    public class SuperTabPanelItemColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }
    }

    /// <summary>Colours of a tab.</summary>
    public class SuperTabItemColorTable
    {
        public SuperTabColorStates Default { get; set; }
    }

    /// <summary>Colours of a tab when normal and when selected.</summary>
    public class SuperTabColorStates
    {
        public SuperTabItemStateColorTable Normal { get; set; }

        public SuperTabItemStateColorTable Selected { get; set; }
    }

    /// <summary>Colours of a tab in one state.</summary>
    public class SuperTabItemStateColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }

        public Color Text { get; set; }
    }

    /// <summary>The Office 2007 look's renderer.</summary>
    public class Office2007Renderer
    {
        public Office2007ColorTable ColorTable { get; } = new Office2007ColorTable();
    }

    /// <summary>Colour tables of the Office 2007 look.</summary>
    public class Office2007ColorTable
    {
        public List<Office2007ButtonItemColorTable> ButtonItemColors { get; } = new List<Office2007ButtonItemColorTable>();
    }

    /// <summary>A named set of button colours.</summary>
    public class Office2007ButtonItemColorTable
    {
        public string Name { get; set; }

        public Office2007ButtonItemColor Default { get; set; }

        public Office2007ButtonItemColor MouseOver { get; set; }

        public Office2007ButtonItemColor Pressed { get; set; }
    }

    /// <summary>Colours of a button in one state.</summary>
    public class Office2007ButtonItemColor
    {
        public Color Text { get; set; }
    }
}
