// Stand-in for the DotNetBar library's tab control (SuperTabControl, SuperTabItem, SuperTabControlPanel): a control
// that draws a clickable strip of its tabs' texts and shows only the selected tab's panel. Only the members the program
// uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A tab control: Tabs holds the SuperTabItems, each linked to a SuperTabControlPanel in Controls. The strip at the
    /// top shows the tabs' texts; clicking a tab or setting SelectedTab selects it, raising SelectedTabChanging first
    /// (a handler that sets Cancel keeps the current tab). Only the selected tab's panel is visible.
    /// </summary>
    public class SuperTabControl : Control, ISupportInitialize
    {
        /// <summary>Height of the tab strip; the panels fill the area below it.</summary>
        private const int StripHeight = 26;

        private SuperTabItem selectedTab;

        private int selectedTabIndex;

        /// <summary>Creates an empty tab control.</summary>
        public SuperTabControl()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>The area below the strip, which the docked panels fill.</summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, StripHeight, this.ClientSize.Width, Math.Max(0, this.ClientSize.Height - StripHeight)); }
        }

        /// <summary>Raised before the selected tab changes; setting Cancel keeps the current tab.</summary>
        public event EventHandler<SuperTabStripSelectedTabChangingEventArgs> SelectedTabChanging;

        /// <summary>The tabs, in strip order.</summary>
        public List<BaseItem> Tabs { get; } = new List<BaseItem>();

        /// <summary>The strip's menu and close boxes (not shown here).</summary>
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();

        /// <summary>The selected tab; setting it selects that tab unless a SelectedTabChanging handler cancels.</summary>
        public SuperTabItem SelectedTab
        {
            get { return this.selectedTab; }
            set { this.SelectTab(value, true); }
        }

        /// <summary>Index of the selected tab in Tabs; one set before the tabs are added applies in EndInit.</summary>
        public int SelectedTabIndex
        {
            get { return this.selectedTab == null ? this.selectedTabIndex : this.Tabs.IndexOf(this.selectedTab); }
            set
            {
                this.selectedTabIndex = value;
                if (value >= 0 && value < this.Tabs.Count)
                {
                    this.SelectTab(this.Tabs[value] as SuperTabItem, true);
                }
            }
        }

        /// <summary>Font of the unselected tabs' texts (the control's Font when not set).</summary>
        public Font TabFont { get; set; }

        /// <summary>Font of the selected tab's text (TabFont when not set).</summary>
        public Font SelectedTabFont { get; set; }

        /// <summary>Colours of the strip; its background's first colour fills the strip.</summary>
        public SuperTabColorTable TabStripColor { get; set; }

        public bool ReorderTabsEnabled { get; set; }

        /// <summary>Called by the designer before it adds the tabs and panels.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Called by the designer once tabs and panels are added: selects the tab at SelectedTabIndex.</summary>
        public void EndInit()
        {
            if (this.selectedTab == null && this.Tabs.Count > 0)
            {
                this.SelectTab(this.Tabs[Math.Max(0, Math.Min(this.selectedTabIndex, this.Tabs.Count - 1))] as SuperTabItem, false);
            }
        }

        /// <summary>Draws the strip: each tab as a box with its text, the selected one joined to the panel below.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Color[] stripColors = this.TabStripColor?.Background?.Colors;
            using (var strip = new SolidBrush(stripColors != null && stripColors.Length > 0 ? stripColors[0] : SystemColors.ControlDark))
            {
                e.Graphics.FillRectangle(strip, 0, 0, this.Width, StripHeight);
            }

            foreach (KeyValuePair<SuperTabItem, Rectangle> tab in this.GetTabBounds())
            {
                bool selected = tab.Key == this.selectedTab;
                SuperTabItemStateColorTable colors = selected ? tab.Key.TabColor?.Default?.Selected : tab.Key.TabColor?.Default?.Normal;
                Color[] back = colors?.Background?.Colors;
                Rectangle bounds = selected ? new Rectangle(tab.Value.X, tab.Value.Y, tab.Value.Width, tab.Value.Height + 1) : tab.Value;
                using (var brush = new SolidBrush(back != null && back.Length > 0 ? back[0] : (selected ? SystemColors.Window : SystemColors.Control)))
                {
                    e.Graphics.FillRectangle(brush, bounds);
                }

                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, tab.Value.X, tab.Value.Y, tab.Value.Width - 1, tab.Value.Height);
                Color text = colors == null || colors.Text.IsEmpty ? SystemColors.ControlText : colors.Text;
                TextRenderer.DrawText(e.Graphics, tab.Key.Text, this.GetTabFont(selected), tab.Value, text, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }

            base.OnPaint(e);
        }

        /// <summary>Selects the tab under the mouse.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (KeyValuePair<SuperTabItem, Rectangle> tab in this.GetTabBounds())
            {
                if (e.Button == MouseButtons.Left && tab.Value.Contains(e.Location))
                {
                    this.SelectedTab = tab.Key;
                    break;
                }
            }
        }

        /// <summary>
        /// Makes the tab the selected one and shows only its panel. With raiseChanging, SelectedTabChanging is raised
        /// first and a cancel leaves everything as it was.
        /// </summary>
        private void SelectTab(SuperTabItem tab, bool raiseChanging)
        {
            if (tab == null || tab == this.selectedTab)
            {
                return;
            }

            if (raiseChanging && this.selectedTab != null)
            {
                var args = new SuperTabStripSelectedTabChangingEventArgs();
                this.SelectedTabChanging?.Invoke(this, args);
                if (args.Cancel)
                {
                    return;
                }
            }

            this.selectedTab = tab;
            this.selectedTabIndex = this.Tabs.IndexOf(tab);
            foreach (BaseItem item in this.Tabs)
            {
                if (item is SuperTabItem other && other.AttachedControl != null)
                {
                    other.AttachedControl.Visible = other == tab;
                }
            }

            this.Invalidate();
        }

        /// <summary>Lays the tabs out left to right, each as wide as its text plus a margin.</summary>
        private IEnumerable<KeyValuePair<SuperTabItem, Rectangle>> GetTabBounds()
        {
            int x = 2;
            foreach (BaseItem item in this.Tabs)
            {
                if (item is SuperTabItem tab && tab.Available)
                {
                    int width = TextRenderer.MeasureText(tab.Text ?? string.Empty, this.GetTabFont(true)).Width + 24;
                    yield return new KeyValuePair<SuperTabItem, Rectangle>(tab, new Rectangle(x, 3, width, StripHeight - 3));
                    x += width + 1;
                }
            }
        }

        private Font GetTabFont(bool selected)
        {
            return (selected ? this.SelectedTabFont : null) ?? this.TabFont ?? this.Font;
        }
    }

    /// <summary>A tab of a SuperTabControl; AttachedControl is the panel it shows.</summary>
    public class SuperTabItem : BaseItem
    {
        /// <summary>The panel shown while this tab is selected.</summary>
        public SuperTabControlPanel AttachedControl { get; set; }

        /// <summary>True while this tab is its tab control's selected tab.</summary>
        public bool IsSelected
        {
            get { return this.AttachedControl?.Parent is SuperTabControl tabControl && tabControl.SelectedTab == this; }
        }

        /// <summary>Colours of the tab when normal and selected.</summary>
        public SuperTabItemColorTable TabColor { get; set; }

        public bool GlobalItem { get; set; }

        /// <summary>Redraws the strip when the text changes (e.g. on a language switch).</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.AttachedControl?.Parent?.Invalidate();
        }
    }

    /// <summary>The panel of a tab: a panel in the SuperTabControl's Controls, linked to its tab by TabItem.</summary>
    public class SuperTabControlPanel : Panel
    {
        private SuperTabPanelColorTable panelColor;

        public SuperTabItem TabItem { get; set; }

        /// <summary>Colours of the panel; the first colour of its Default background becomes the BackColor.</summary>
        public SuperTabPanelColorTable PanelColor
        {
            get { return this.panelColor; }
            set
            {
                this.panelColor = value;
                Color[] colors = value?.Default?.Background?.Colors;
                if (colors != null && colors.Length > 0)
                {
                    this.BackColor = colors[0];
                }
            }
        }

        public Color CanvasColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
    }

    /// <summary>Data of SelectedTabChanging: setting Cancel keeps the current tab.</summary>
    public class SuperTabStripSelectedTabChangingEventArgs : CancelEventArgs
    {
    }

    /// <summary>The menu and close boxes of a tab strip (kept as values; not shown here).</summary>
    public class SuperTabControlBox
    {
        public string Name { get; set; }

        public BaseItem MenuBox { get; } = new BaseItem();

        public BaseItem CloseBox { get; } = new BaseItem();

        public List<BaseItem> SubItems { get; } = new List<BaseItem>();
    }
}
