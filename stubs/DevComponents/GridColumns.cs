// Stand-in for the DotNetBar library's grid columns (DevComponents.DotNetBar.Controls.DataGridView*XColumn and their
// cells), each on the matching Windows Forms grid column. Only the members the program uses.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Data of BeforeCellPaint: the cell about to be painted.</summary>
    public class BeforeCellPaintEventArgs : EventArgs
    {
        /// <summary>Creates the data for the cell at the row and column.</summary>
        public BeforeCellPaintEventArgs(int rowIndex, int columnIndex)
        {
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }

        public int ColumnIndex { get; }
    }

    /// <summary>A text column whose cells show labels.</summary>
    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
    }

    /// <summary>A text column for integers between MinValue and MaxValue.</summary>
    public class DataGridViewIntegerInputColumn : DataGridViewTextBoxColumn
    {
        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        public bool ShowUpDown { get; set; }

        public eHorizontalAlignment InputHorizontalAlignment { get; set; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>A text column for dotted IP addresses.</summary>
    public class DataGridViewIpAddressInputColumn : DataGridViewTextBoxColumn
    {
        public bool AutoOverwrite { get; set; }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public ImeMode ImeMode { get; set; }

        public RightToLeft RightToLeft { get; set; }

        public string Text { get; set; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>
    /// A button column: raises Click when a button cell is clicked with the mouse (the clicked cell is then the grid's
    /// current cell; Space is left to the program) and BeforeCellPaint before each cell paints; a cell painted while
    /// Enabled is false is drawn disabled.
    /// </summary>
    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
        /// <summary>Creates the column with DataGridViewButtonXCell cells.</summary>
        public DataGridViewButtonXColumn()
        {
            this.CellTemplate = new DataGridViewButtonXCell();
        }

        /// <summary>Raised before a cell paints, so a handler can set Enabled for that cell's row.</summary>
        public event EventHandler<BeforeCellPaintEventArgs> BeforeCellPaint;

        /// <summary>Raised when a button cell is clicked with the mouse.</summary>
        public event EventHandler Click;

        /// <summary>Whether the cells painted next are drawn enabled.</summary>
        public bool Enabled { get; set; } = true;

        public eButtonColor ColorTable { get; set; }

        internal void OnBeforeCellPaint(int rowIndex)
        {
            this.BeforeCellPaint?.Invoke(this, new BeforeCellPaintEventArgs(rowIndex, this.Index));
        }

        internal void OnClick()
        {
            this.Click?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A button cell of a DataGridViewButtonXColumn.</summary>
    public class DataGridViewButtonXCell : DataGridViewButtonCell
    {
        /// <summary>
        /// Raises the column's BeforeCellPaint, then paints the button with its caption on one line (Mono's button cell
        /// leaves out a caption that is not sure to fit), greyed when the column is disabled. An empty cell shows the
        /// column's Text.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            var column = this.OwningColumn as DataGridViewButtonXColumn;
            column?.OnBeforeCellPaint(rowIndex);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~(DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground));
            if ((paintParts & DataGridViewPaintParts.ContentForeground) == 0)
            {
                return;
            }

            bool enabled = column == null || column.Enabled;
            var button = new Rectangle(cellBounds.X + 1, cellBounds.Y + 1, cellBounds.Width - 3, cellBounds.Height - 3);
            if (enabled)
            {
                ControlPaint.DrawButton(graphics, button, ButtonState.Normal);
            }
            else
            {
                graphics.FillRectangle(SystemBrushes.Control, button);
                graphics.DrawRectangle(SystemPens.ControlDark, button);
            }

            string caption = Convert.ToString(formattedValue);
            TextRenderer.DrawText(graphics, caption.Length > 0 ? caption : column?.Text, cellStyle.Font, button, enabled ? cellStyle.ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        /// <summary>Raises the column's Click for a left click.</summary>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
            {
                (this.OwningColumn as DataGridViewButtonXColumn)?.OnClick();
            }
        }
    }

    /// <summary>
    /// A check box column of bool values (DataGridViewCheckBoxXCell cells); Text, when set, is drawn right of each check
    /// box.
    /// </summary>
    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn
    {
        /// <summary>Creates the column with DataGridViewCheckBoxXCell cells.</summary>
        public DataGridViewCheckBoxXColumn()
        {
            this.CellTemplate = new DataGridViewCheckBoxXCell();
        }

        /// <summary>Text drawn beside each check box.</summary>
        public string Text { get; set; }

        public bool Checked { get; set; }

        public CheckState CheckState { get; set; }

        public object CheckValue { get; set; }

        public bool EnableMarkup { get; set; }

        public Color TextColor { get; set; }

        public eCheckBoxPosition CheckBoxPosition { get; set; }
    }

    /// <summary>
    /// A check box cell. A click or Space toggles it and commits the value at once, so CellValueChanged follows. Space
    /// toggles once: when a KeyDown handler of its DataGridViewX already changed the value, the cell leaves it.
    /// </summary>
    public class DataGridViewCheckBoxXCell : DataGridViewCheckBoxCell
    {
        /// <summary>Toggles by the click or Space (unless a KeyDown handler did), then commits the value.</summary>
        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            if (!(this.DataGridView is DataGridViewX grid && grid.InKeyDown && this.ChangedByKeyHandler(grid)))
            {
                base.OnContentClick(e);
                this.Commit();
            }
        }

        /// <summary>Toggles by the click, then commits the value.</summary>
        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.Commit();
        }

        /// <summary>Toggles by Space unless a KeyDown handler did, then commits the value.</summary>
        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
            if (!(e.KeyCode == Keys.Space && this.DataGridView is DataGridViewX grid && this.ChangedByKeyHandler(grid)))
            {
                base.OnKeyUp(e, rowIndex);
                this.Commit();
            }
        }

        /// <summary>
        /// Stores the value; while the cell is being edited the edit takes the new value too, so ending the edit keeps
        /// a value set from code (as the program does on Space) instead of the one the edit began with. The value the
        /// cell already holds is not stored again, so, as on .NET, it raises no CellValueChanged (Mono raises it each
        /// time, and the program's handler sets a read-only cell back to false from within that event).
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            if (object.Equals(this.GetValue(rowIndex), value))
            {
                return true;
            }

            bool stored = base.SetValue(rowIndex, value);
            if (this.IsInEditMode && value is bool)
            {
                this.EditingCellFormattedValue = value;
                this.EditingCellValueChanged = false;
            }

            return stored;
        }

        private bool ChangedByKeyHandler(DataGridViewX grid)
        {
            return !object.Equals(grid.ValueBeforeKeyDown, this.Value);
        }

        /// <summary>Ends the edit once the toggle changed the value, which stores it.</summary>
        private void Commit()
        {
            if (this.IsInEditMode && this.EditingCellValueChanged)
            {
                this.DataGridView.EndEdit();
            }
        }

        /// <summary>With the column's Text shown, the whole cell (box and text) takes the click.</summary>
        protected override Rectangle GetContentBounds(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex)
        {
            if (this.DataGridView == null || rowIndex < 0 || string.IsNullOrEmpty((this.OwningColumn as DataGridViewCheckBoxXColumn)?.Text))
            {
                return base.GetContentBounds(graphics, cellStyle, rowIndex);
            }

            return new Rectangle(Point.Empty, this.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, rowIndex, false).Size);
        }

        /// <summary>Paints the check box, with the column's Text right of it when set.</summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            string text = (this.OwningColumn as DataGridViewCheckBoxXColumn)?.Text;
            if (string.IsNullOrEmpty(text))
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            bool isChecked = (formattedValue is bool b && b) || (formattedValue is CheckState state && state == CheckState.Checked);
            var box = new Rectangle(cellBounds.X + 4, cellBounds.Y + (cellBounds.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(graphics, box, (isChecked ? ButtonState.Checked : ButtonState.Normal) | (this.ReadOnly ? ButtonState.Inactive : ButtonState.Flat));
            var textBounds = new Rectangle(box.Right + 3, cellBounds.Y, cellBounds.Right - box.Right - 4, cellBounds.Height);
            TextRenderer.DrawText(graphics, text, cellStyle.Font, textBounds, this.ReadOnly ? SystemColors.GrayText : cellStyle.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }
    }

    /// <summary>A combo box column whose cells edit with a DataGridViewComboBoxExEditingControl.</summary>
    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn
    {
        /// <summary>Creates the column with DataGridViewComboBoxExCell cells.</summary>
        public DataGridViewComboBoxExColumn()
        {
            this.CellTemplate = new DataGridViewComboBoxExCell();
        }

        public int DropDownHeight { get; set; }

        public ComboBoxStyle DropDownStyle { get; set; }

        public ImeMode ImeMode { get; set; }

        public bool IntegralHeight { get; set; }

        public int ItemHeight { get; set; }

        public RightToLeft RightToLeft { get; set; }
    }

    /// <summary>
    /// A combo box cell. It shows the display text of the item whose value matches the cell's value, matching values
    /// also by their text (a list of strings serves enum values), and shows the value's own text when no item matches
    /// (the column's items may be refilled for another row). A chosen item's value is converted to the type of the value
    /// the cell holds (or its ValueType).
    /// </summary>
    public class DataGridViewComboBoxExCell : DataGridViewComboBoxCell
    {
        /// <summary>The editing control is a DataGridViewComboBoxExEditingControl.</summary>
        public override Type EditType
        {
            get { return typeof(DataGridViewComboBoxExEditingControl); }
        }

        /// <summary>Sets up the editing control with the item that shows the cell's text selected.</summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (this.DataGridView.EditingControl is ComboBox comboBox)
            {
                comboBox.SelectedIndex = comboBox.FindStringExact(Convert.ToString(initialFormattedValue));
            }
        }

        /// <summary>The display text of the item matching the value, or the value's text.</summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null || value == DBNull.Value)
            {
                return cellStyle.NullValue ?? string.Empty;
            }

            foreach (object item in this.GetItems())
            {
                object itemValue = this.GetMember(item, this.ValueMember);
                if (object.Equals(itemValue, value) || string.Equals(Convert.ToString(itemValue), Convert.ToString(value), StringComparison.Ordinal))
                {
                    return Convert.ToString(this.GetMember(item, this.DisplayMember));
                }
            }

            return Convert.ToString(value);
        }

        /// <summary>The value of the item whose display text was chosen, converted to the held value's type.</summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object result = formattedValue;
            foreach (object item in this.GetItems())
            {
                if (string.Equals(Convert.ToString(this.GetMember(item, this.DisplayMember)), Convert.ToString(formattedValue), StringComparison.Ordinal))
                {
                    result = this.GetMember(item, this.ValueMember);
                    break;
                }
            }

            Type valueType = this.RowIndex >= 0 && this.Value != null && this.Value != DBNull.Value ? this.Value.GetType() : this.ValueType;
            if (result != null && valueType != null && valueType != typeof(object) && !valueType.IsInstanceOfType(result))
            {
                TypeConverter converter = TypeDescriptor.GetConverter(valueType);
                if (converter.CanConvertFrom(result.GetType()))
                {
                    result = converter.ConvertFrom(result);
                }
            }

            return result;
        }

        /// <summary>The items: the data source's rows when one is set, else Items.</summary>
        private IEnumerable GetItems()
        {
            object source = this.DataSource;
            if (source is IListSource listSource)
            {
                return listSource.GetList();
            }

            return source as IEnumerable ?? this.Items;
        }

        /// <summary>The item's property named by member, or the item itself when member is empty.</summary>
        private object GetMember(object item, string member)
        {
            if (string.IsNullOrEmpty(member) || item == null)
            {
                return item;
            }

            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property == null ? item : property.GetValue(item);
        }
    }

    /// <summary>
    /// The editing control of a DataGridViewComboBoxExCell: a combo box that draws its items' texts itself (on one line,
    /// which Mono's own item drawing leaves out for Japanese text in a fallback font).
    /// </summary>
    public class DataGridViewComboBoxExEditingControl : DataGridViewComboBoxEditingControl
    {
        /// <summary>Creates the control with owner-drawn items.</summary>
        public DataGridViewComboBoxExEditingControl()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>Draws the item's display text, then raises DrawItem.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            ComboBoxEx.DrawItemText(this, e);
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// A column of progress bars: cell values are numbers 0..100. Before each cell paints, Value is set to the cell's value and
    /// BeforeCellPaint is raised; the cell is painted with the column's Text and ColorTable as they then stand, which stay
    /// as they are for the next cell (empty Text shows the percentage).
    /// </summary>
    public class DataGridViewProgressBarXColumn : DataGridViewTextBoxColumn
    {
        /// <summary>Creates a read-only column with DataGridViewProgressBarXCell cells.</summary>
        public DataGridViewProgressBarXColumn()
        {
            this.CellTemplate = new DataGridViewProgressBarXCell();
            this.ReadOnly = true;
        }

        /// <summary>Raised before a cell paints, with Value set to that cell's value.</summary>
        public event EventHandler<BeforeCellPaintEventArgs> BeforeCellPaint;

        /// <summary>The value of the cell being painted.</summary>
        public int Value { get; set; }

        /// <summary>Text drawn on the bar; empty shows the percentage.</summary>
        public string Text { get; set; }

        /// <summary>Colour of the bar.</summary>
        public eProgressBarItemColor ColorTable { get; set; }

        /// <summary>Whether the text is drawn on the bar.</summary>
        public bool TextVisible { get; set; }

        internal void OnBeforeCellPaint(int rowIndex)
        {
            this.BeforeCellPaint?.Invoke(this, new BeforeCellPaintEventArgs(rowIndex, this.Index));
        }
    }

    /// <summary>A cell of a DataGridViewProgressBarXColumn, painted as a progress bar.</summary>
    public class DataGridViewProgressBarXCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Sets the value. As on .NET, a number set into a cell bound to a property of another number type is converted
        /// to that type (Mono hands it on unconverted, and the property refuses it).
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            object item = rowIndex < 0 || this.DataGridView == null ? null : this.DataGridView.Rows[rowIndex].DataBoundItem;
            PropertyDescriptor property = item == null ? null : TypeDescriptor.GetProperties(item)[this.OwningColumn.DataPropertyName];
            if (property != null && value is IConvertible && !property.PropertyType.IsInstanceOfType(value))
            {
                value = Convert.ChangeType(value, property.PropertyType);
            }

            return base.SetValue(rowIndex, value);
        }

        /// <summary>Raises the column's BeforeCellPaint for this cell, then paints the bar with its Text and ColorTable.</summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if (!(this.OwningColumn is DataGridViewProgressBarXColumn column) || (paintParts & DataGridViewPaintParts.ContentForeground) == 0)
            {
                return;
            }

            column.Value = Math.Max(0, Math.Min(100, value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value)));
            column.OnBeforeCellPaint(rowIndex);
            var bar = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 5, cellBounds.Height - 5);
            graphics.FillRectangle(SystemBrushes.Window, bar);
            Color fill = column.ColorTable == eProgressBarItemColor.Error ? Color.IndianRed : column.ColorTable == eProgressBarItemColor.Paused ? Color.Gold : Color.LimeGreen;
            using (var brush = new SolidBrush(fill))
            {
                graphics.FillRectangle(brush, bar.X, bar.Y, bar.Width * column.Value / 100, bar.Height);
            }

            graphics.DrawRectangle(SystemPens.ControlDark, bar);
            if (column.TextVisible)
            {
                TextRenderer.DrawText(graphics, string.IsNullOrEmpty(column.Text) ? column.Value + "%" : column.Text, cellStyle.Font, bar, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
        }
    }
}
