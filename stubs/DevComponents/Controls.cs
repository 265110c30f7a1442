// Stand-in for the DotNetBar library's controls (ButtonX, LabelX and DevComponents.DotNetBar.Controls: TextBoxX,
// CheckBoxX, ComboBoxEx, GroupPanel, Slider, ProgressBarX, CircularProgress, DataGridViewX), each on the closest Windows
// Forms control. Only the members the program uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A button. With SubItems, a click pops them up as a menu under the button (whose items raise their own Click);
    /// Click is raised in every case.
    /// </summary>
    public class ButtonX : Button
    {
        private ContextMenuStrip popup;

        private bool paintingFace;

        /// <summary>Creates a button without shortcuts or sub items.</summary>
        public ButtonX()
        {
            this.Shortcuts = new ShortcutsCollection(null);
        }

        /// <summary>The items popped up by a click.</summary>
        public ToolStripItemCollection SubItems
        {
            get { return (this.popup ??= new ContextMenuStrip()).Items; }
        }

        /// <summary>
        /// Shortcut keys shown for the button (kept as values: the program's buttons repeat keys that its menu items
        /// already have, and the menu raises those).
        /// </summary>
        public ShortcutsCollection Shortcuts { get; }

        /// <summary>The text colour (the button's ForeColor).</summary>
        public Color TextColor
        {
            get { return this.ForeColor; }
            set { this.ForeColor = value; }
        }

        public bool AutoExpandOnClick { get; set; }

        public eButtonColor ColorTable { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public bool ThemeAware { get; set; }

        /// <summary>Pops up the sub items under the button, if any, then raises Click.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (this.popup != null && this.popup.Items.Count > 0)
            {
                this.popup.Show(this, new Point(0, this.Height));
            }

            base.OnClick(e);
        }

        /// <summary>The caption; empty while the base button paints its face, as OnPaint draws the caption itself.</summary>
        public override string Text
        {
            get { return this.paintingFace ? string.Empty : base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Paints the button's face, then the caption on one line (Mono's button leaves out a line taller than its text
        /// area, as Japanese text in a fallback font is) and, when it has sub items, a drop-down arrow at its right.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            this.paintingFace = true;
            try
            {
                base.OnPaint(pevent);
            }
            finally
            {
                this.paintingFace = false;
            }

            bool hasSubItems = this.popup != null && this.popup.Items.Count > 0;
            var bounds = new Rectangle(2, 2, this.Width - (hasSubItems ? 16 : 4), this.Height - 4);
            TextRenderer.DrawText(pevent.Graphics, this.Text, this.Font, bounds, this.Enabled ? this.ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (hasSubItems)
            {
                int x = this.Width - 12;
                int y = this.Height / 2 - 1;
                pevent.Graphics.FillPolygon(this.Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
            }
        }

        /// <summary>Disposes the popup menu with the button.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.popup?.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>A label, its text centred vertically; TextAlignment sets the horizontal alignment.</summary>
    public class LabelX : Label
    {
        /// <summary>Creates a label with its text at the middle left.</summary>
        public LabelX()
        {
            this.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>Horizontal alignment of the text: Near (left), Center or Far (right).</summary>
        public StringAlignment TextAlignment
        {
            get { return this.TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : this.TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near; }
            set { this.TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public bool WordWrap { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A text box. WatermarkText is drawn in grey while the box is empty and not focused.
    /// </summary>
    public class TextBoxX : TextBox
    {
        private string watermarkText;

        /// <summary>The grey hint shown while the box is empty.</summary>
        public string WatermarkText
        {
            get { return this.watermarkText; }
            set
            {
                this.watermarkText = value;
                this.Invalidate();
            }
        }

        public ElementStyle Border { get; } = new ElementStyle();

        public bool PreventEnterBeep { get; set; }

        public bool IsEnterInputKey { get; set; }

        /// <summary>After the box paints itself, draws the watermark if the box is empty and not focused.</summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_PAINT = 15;
            if (m.Msg == WM_PAINT && this.Enabled && !this.Focused && this.TextLength == 0 && !string.IsNullOrEmpty(this.watermarkText))
            {
                using (Graphics graphics = Graphics.FromHwnd(this.Handle))
                {
                    TextRenderer.DrawText(graphics, this.watermarkText, this.Font, new Rectangle(1, 1, this.ClientSize.Width - 1, this.ClientSize.Height - 1), Color.Gray, TextFormatFlags.Left | TextFormatFlags.SingleLine);
                }
            }
        }

        /// <summary>Repaints so the watermark goes when the box gets the focus.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        /// <summary>Repaints so the watermark comes back when the box loses the focus empty.</summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }
    }

    /// <summary>A check box; TextColor is its ForeColor.</summary>
    public class CheckBoxX : CheckBox
    {
        /// <summary>The text colour (the check box's ForeColor).</summary>
        public Color TextColor
        {
            get { return this.ForeColor; }
            set { this.ForeColor = value; }
        }

        /// <summary>Look of the box (kept as a value; the program keeps its radio pairs exclusive itself).</summary>
        public eCheckBoxStyle CheckBoxStyle { get; set; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>
    /// A combo box that draws its items' texts itself when DrawMode is owner-drawn, so items show without a DrawItem
    /// handler.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        /// <summary>Draws the item's display text (DisplayMember applied), then raises DrawItem.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            DrawItemText(this, e);
            base.OnDrawItem(e);
        }

        /// <summary>Draws an item of the combo box: its background, display text on one line and focus.</summary>
        internal static void DrawItemText(ComboBox comboBox, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < comboBox.Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, comboBox.GetItemText(comboBox.Items[e.Index]), e.Font ?? comboBox.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }

            e.DrawFocusRectangle();
        }
    }

    /// <summary>
    /// A panel with its Text drawn as a title above a bordered area. The children are laid out below the title: when
    /// the panel is created (the designer having placed them), each child moves down by the title's height.
    /// </summary>
    public class GroupPanel : Panel
    {
        /// <summary>Creates a panel that repaints whole on resize.</summary>
        public GroupPanel()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public ElementStyle Style { get; } = new ElementStyle();

        public ElementStyle StyleMouseDown { get; } = new ElementStyle();

        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        public Color DisabledBackColor { get; set; }

        public bool DrawTitleBox { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        /// <summary>Height of the title row above the children.</summary>
        private int TitleHeight
        {
            get { return this.Font.Height + 4; }
        }

        /// <summary>Moves the children placed by the designer below the title.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (Control child in this.Controls)
            {
                child.Top += this.TitleHeight;
            }
        }

        /// <summary>Moves a child added after creation below the title as well.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (this.Created)
            {
                e.Control.Top += this.TitleHeight;
            }
        }

        /// <summary>Draws the title and the border around the children's area.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(3, 0, this.Width - 6, this.TitleHeight), this.Enabled ? this.ForeColor : SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, this.TitleHeight - 1, this.Width - 1, this.Height - this.TitleHeight);
        }

        /// <summary>Repaints the title when the text changes.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }
    }

    /// <summary>
    /// A slider: Text is drawn as a caption in the left LabelWidth pixels, a track bar fills the rest. Minimum,
    /// Maximum, Value and ValueChanged are the track bar's.
    /// </summary>
    public class Slider : Control
    {
        private readonly TrackBar track = new TrackBar { AutoSize = false, TickStyle = TickStyle.None };

        private int labelWidth;

        /// <summary>Creates a slider with its track bar.</summary>
        public Slider()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            this.track.ValueChanged += (sender, e) => this.ValueChanged?.Invoke(this, e);
            this.Controls.Add(this.track);
        }

        /// <summary>Raised when Value changes.</summary>
        public event EventHandler ValueChanged;

        public int Minimum
        {
            get { return this.track.Minimum; }
            set { this.track.Minimum = value; }
        }

        public int Maximum
        {
            get { return this.track.Maximum; }
            set { this.track.Maximum = value; }
        }

        public int Value
        {
            get { return this.track.Value; }
            set { this.track.Value = value; }
        }

        /// <summary>Width of the caption at the left.</summary>
        public int LabelWidth
        {
            get { return this.labelWidth; }
            set
            {
                this.labelWidth = value;
                this.PerformLayout();
            }
        }

        /// <summary>The caption colour (the slider's ForeColor).</summary>
        public Color TextColor
        {
            get { return this.ForeColor; }
            set { this.ForeColor = value; }
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }

        /// <summary>Places the track bar right of the caption.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            this.track.SetBounds(this.labelWidth, 0, Math.Max(0, this.Width - this.labelWidth), this.Height);
        }

        /// <summary>Draws the caption.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(0, 0, this.labelWidth, this.Height), this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        /// <summary>Repaints the caption when the text changes.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }
    }

    /// <summary>A progress bar.</summary>
    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>
    /// A circular progress indicator: a ring of dots (at most 48 pixels across) in the middle of the control, of which the
    /// share Value / Maximum is drawn in ProgressColor.
    /// </summary>
    public class CircularProgress : Control
    {
        private const int Dots = 12;

        private int value;

        /// <summary>Creates an indicator with Maximum 100 that may have a transparent background.</summary>
        public CircularProgress()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>The progress, 0..Maximum.</summary>
        public int Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
                this.Invalidate();
            }
        }

        public int Maximum { get; set; } = 100;

        public Color ProgressColor { get; set; } = Color.DarkSlateGray;

        public eCircularProgressType ProgressBarType { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public bool FocusCuesEnabled { get; set; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        /// <summary>Draws the ring of dots around the centre.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int lit = this.Maximum > 0 ? Math.Min(Dots, this.value * Dots / this.Maximum) : 0;
            float radius = Math.Min(24f, Math.Min(this.Width, this.Height) / 2f);
            float dot = Math.Max(2f, radius / 4f);
            using (var on = new SolidBrush(this.ProgressColor))
            {
                for (int i = 0; i < Dots; i++)
                {
                    double angle = 2 * Math.PI * i / Dots - Math.PI / 2;
                    float x = this.Width / 2f + (float)Math.Cos(angle) * (radius - dot) - dot / 2;
                    float y = this.Height / 2f + (float)Math.Sin(angle) * (radius - dot) - dot / 2;
                    e.Graphics.FillEllipse(i < lit ? on : SystemBrushes.ControlLight, x, y, dot, dot);
                }
            }
        }
    }

    /// <summary>
    /// A data grid view. It notes the current cell's value before its KeyDown handlers run, so a check box cell can tell
    /// whether a handler already toggled it on Space. A cell made writable in a read-only column can be edited, as on .NET.
    /// </summary>
    public class DataGridViewX : DataGridView
    {
        private System.ComponentModel.IBindingList boundList;

        /// <summary>The CellValidated of an edit whose value Mono has not written yet.</summary>
        private DataGridViewCellEventArgs validatedBeforeWrite;

        /// <summary>
        /// Shows the editing control. As on .NET, a text edit box takes no more characters than its column's
        /// MaxInputLength (Mono leaves it unlimited).
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox box && this.CurrentCell?.OwningColumn is DataGridViewTextBoxColumn column)
            {
                box.MaxLength = column.MaxInputLength;
            }

            base.OnEditingControlShowing(e);
        }

        /// <summary>
        /// Raises CellValidated. As on .NET, an edited value is written before it: Mono raises it first and then writes
        /// the edited value over what its handlers set, so here it waits for the edit's end (see OnCellEndEdit).
        /// </summary>
        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            if (this.IsCurrentCellInEditMode)
            {
                this.validatedBeforeWrite = e;
                return;
            }

            base.OnCellValidated(e);
        }

        /// <summary>Raises the CellValidated held back for the edit now written, then CellEndEdit.</summary>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            DataGridViewCellEventArgs validated = this.validatedBeforeWrite;
            this.validatedBeforeWrite = null;
            if (validated != null && validated.ColumnIndex == e.ColumnIndex && validated.RowIndex == e.RowIndex)
            {
                base.OnCellValidated(validated);
            }

            base.OnCellEndEdit(e);
        }

        public eScrollBarAppearance ScrollBarAppearance { get; set; }

        /// <summary>
        /// Binds the new data source. As on .NET, the rows made for it raise RowsAdded, and so do the rows remade when
        /// the list is reset (Mono raises none for bound rows).
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (this.boundList != null)
            {
                this.boundList.ListChanged -= this.BoundListChanged;
            }

            this.boundList = this.DataSource as System.ComponentModel.IBindingList;
            if (this.boundList != null)
            {
                this.boundList.ListChanged += this.BoundListChanged;
            }

            this.BoundListChanged(this, new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1));
        }

        /// <summary>Raises RowsAdded for the rows remade after a reset of the bound list.</summary>
        private void BoundListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset && this.RowCount > 0)
            {
                this.OnRowsAdded(new DataGridViewRowsAddedEventArgs(0, this.RowCount));
            }
        }

        /// <summary>The current cell's value when the last key went down.</summary>
        internal object ValueBeforeKeyDown { get; private set; }

        /// <summary>True while a key-down is being handled (handlers, then the grid's own keys).</summary>
        internal bool InKeyDown { get; private set; }

        /// <summary>Notes the current cell's value, then handles the key.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            this.ValueBeforeKeyDown = this.CurrentCell?.Value;
            this.InKeyDown = true;
            try
            {
                base.OnKeyDown(e);
            }
            finally
            {
                this.InKeyDown = false;
            }
        }

        /// <summary>
        /// Begins editing the current cell. As on .NET, a cell set writable in a read-only column makes the column
        /// writable and its other cells read-only (Mono keeps every cell of a read-only column from editing).
        /// </summary>
        public override bool BeginEdit(bool selectAll)
        {
            DataGridViewCell cell = this.CurrentCell;
            if (cell != null && cell.OwningColumn.ReadOnly && !cell.ReadOnly)
            {
                foreach (DataGridViewRow row in this.Rows)
                {
                    row.Cells[cell.ColumnIndex].ReadOnly = row.Cells[cell.ColumnIndex].ReadOnly;
                }

                cell.OwningColumn.ReadOnly = false;
            }

            return base.BeginEdit(selectAll);
        }

        /// <summary>The rows, a DataGridViewXRowCollection.</summary>
        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new DataGridViewXRowCollection(this);
        }
    }

    /// <summary>
    /// The rows of a DataGridViewX. As on .NET, removing a row of a grid bound to a list removes its item from the list
    /// (Mono removes only the row, and the item's row comes back at the next refresh).
    /// </summary>
    internal class DataGridViewXRowCollection : DataGridViewRowCollection
    {
        private bool removing;

        public DataGridViewXRowCollection(DataGridView dataGridView)
            : base(dataGridView)
        {
        }

        /// <summary>Removes the row, and on a bound grid its item from the data source.</summary>
        public override void Remove(DataGridViewRow dataGridViewRow)
        {
            DataGridView grid = this.DataGridView;
            if (!this.removing && grid.DataSource != null && dataGridViewRow.Index >= 0)
            {
                this.removing = true;
                try
                {
                    ((CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember]).RemoveAt(dataGridViewRow.Index);
                }
                finally
                {
                    this.removing = false;
                }

                if (dataGridViewRow.DataGridView == null)
                {
                    return;
                }
            }

            base.Remove(dataGridViewRow);
        }
    }
}
