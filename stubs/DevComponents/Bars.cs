// Stand-in for the DotNetBar library's bars and their items (Bar, BaseItem, ButtonItem): a bar is a tool strip and
// its items are menu items, so menus drop down, items raise Click and shortcut keys reach them. Only the members the
// program uses.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A menu bar or toolbar on the tool strip. Items are BaseItems in Items; controls may be placed on it with
    /// Controls.Add. On a toolbar (MenuBar false) items that have an icon show only the icon.
    /// </summary>
    public class Bar : ToolStrip, ISupportInitialize
    {
        private readonly KeyWithoutWindow keyWithoutWindow;

        /// <summary>Creates a bar without the tool strip's move grip.</summary>
        public Bar()
        {
            this.GripStyle = ToolStripGripStyle.Hidden;
            this.keyWithoutWindow = new KeyWithoutWindow(this);
            Application.AddMessageFilter(this.keyWithoutWindow);
        }

        /// <summary>True for the form's menu bar, false for a toolbar.</summary>
        public bool MenuBar { get; set; }

        public bool AntiAlias { get; set; }

        public bool AutoHide { get; set; }

        public bool IsMaximized { get; set; }

        public bool ThemeAware { get; set; }

        public eDockSide DockSide { get; set; }

        public eDotNetBarStyle Style { get; set; }

        /// <summary>Called by the designer before it sets the properties and adds the items.</summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Called by the designer once the items and their icons are set: a toolbar's items with an icon show only
        /// the icon (their text is the tool tip's business).
        /// </summary>
        public void EndInit()
        {
            if (!this.MenuBar)
            {
                foreach (ToolStripItem item in this.Items)
                {
                    if (item.Image != null)
                    {
                        item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    }
                }
            }
        }

        /// <summary>Disposes the bar, which then takes no more keys.</summary>
        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this.keyWithoutWindow);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Under Mono without a window manager, a closed modal dialog leaves the keyboard focus on no window: the keys
        /// pressed in the form then come with no window and reach no control, so its shortcut keys did nothing (on
        /// .NET they reach the focused control and through it the form). Such a key goes through the bar to its form.
        /// </summary>
        private sealed class KeyWithoutWindow : IMessageFilter
        {
            private readonly Bar bar;

            public KeyWithoutWindow(Bar bar)
            {
                this.bar = bar;
            }

            /// <summary>
            /// Hands a key-down with no window to the bar's form, as if pressed in it, while the bar is enabled and no
            /// modal dialog is open; true once handed, so only one bar hands it.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                Form form = this.bar.FindForm();
                if ((m.Msg != 0x0100 && m.Msg != 0x0104) || Control.FromHandle(m.HWnd) != null || form == null || !form.Visible
                    || !this.bar.Enabled || Application.OpenForms.Cast<Form>().Any(open => open.Modal && open.Visible))
                {
                    return false;
                }

                Message key = Message.Create(this.bar.Handle, m.Msg, m.WParam, m.LParam);
                this.bar.ProcessCmdKey(ref key, (Keys)(int)m.WParam | Control.ModifierKeys);
                return true;
            }
        }
    }

    /// <summary>
    /// Base of the items on bars, in menus and on tab strips: a menu item, so it has Text, Name, Tag, ToolTipText and
    /// Click.
    /// </summary>
    public class BaseItem : ToolStripMenuItem
    {
    }

    /// <summary>
    /// A menu or toolbar button. SubItems are its drop-down items; the first of its Shortcuts is its shortcut key.
    /// </summary>
    public class ButtonItem : BaseItem
    {
        private Icon icon;

        /// <summary>Creates an item without shortcuts or sub items.</summary>
        public ButtonItem()
        {
            this.Shortcuts = new ShortcutsCollection(this);
        }

        /// <summary>The item's icon, shown as its image.</summary>
        public Icon Icon
        {
            get { return this.icon; }
            set
            {
                this.icon = value;
                this.Image = value?.ToBitmap();
            }
        }

        /// <summary>The shortcut keys; the first one added becomes the item's shortcut.</summary>
        public ShortcutsCollection Shortcuts { get; }

        /// <summary>The items of the item's drop-down menu.</summary>
        public ToolStripItemCollection SubItems
        {
            get { return this.DropDownItems; }
        }

        /// <summary>True when a separator line is drawn above the item (it starts a group).</summary>
        public bool BeginGroup { get; set; }

        public bool GlobalItem { get; set; }

        public string GlobalName { get; set; }

        public ePopupAnimation PopupAnimation { get; set; }

        public Color SymbolColor { get; set; }

        public bool ThemeAware { get; set; }

        /// <summary>
        /// Takes the item's shortcut key only when the item sits on an enabled bar, itself and each menu above it enabled
        /// (items popped up by a ButtonX show their keys, which the bar's items take).
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            bool enabled = this.Enabled;
            ToolStripItem top = this;
            while (top.OwnerItem != null)
            {
                top = top.OwnerItem;
                enabled &= top.Enabled;
            }

            return enabled && top.Owner is Bar bar && bar.Enabled && base.ProcessCmdKey(ref m, keyData);
        }

        /// <summary>Paints the item, then the group separator line above it when it starts a group in a menu.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.BeginGroup && this.IsOnDropDown)
            {
                e.Graphics.DrawLine(SystemPens.ControlDark, 28, 0, this.Width - 2, 0);
            }
        }
    }

    /// <summary>
    /// Shortcut keys of a button. For a menu item the first key added becomes its ShortcutKeys, so the item's Click is
    /// raised when the key is pressed in its form while its bar is enabled (once, whatever else shows the same key).
    /// F10 is only shown: it is the key that opens a window's menu bar, and a form that wants F10 handles it itself.
    /// </summary>
    public class ShortcutsCollection : Collection<eShortcut>
    {
        private readonly ToolStripMenuItem item;

        internal ShortcutsCollection(ToolStripMenuItem item)
        {
            this.item = item;
        }

        /// <summary>Adds the shortcut; the first one becomes the menu item's shortcut key.</summary>
        protected override void InsertItem(int index, eShortcut shortcut)
        {
            base.InsertItem(index, shortcut);
            if (this.item != null && this.Count == 1)
            {
                Keys keys = ToKeys(shortcut);
                if (keys == Keys.F10)
                {
                    this.item.ShortcutKeyDisplayString = "F10";
                }
                else
                {
                    this.item.ShortcutKeys = keys;
                }
            }
        }

        /// <summary>Reads the keys from the shortcut's name: optional Ctrl and Shift, then the key (CtrlShiftS).</summary>
        internal static Keys ToKeys(eShortcut shortcut)
        {
            string name = shortcut.ToString();
            Keys keys = Keys.None;
            if (name.StartsWith("Ctrl", StringComparison.Ordinal))
            {
                keys |= Keys.Control;
                name = name.Substring(4);
            }

            if (name.StartsWith("Shift", StringComparison.Ordinal))
            {
                keys |= Keys.Shift;
                name = name.Substring(5);
            }

            return keys | (Keys)Enum.Parse(typeof(Keys), name);
        }
    }
}
