// Stand-in for the DotNetBar library's DevComponents.Editors namespace: the integer and IP address inputs and the combo
// item, each on the closest Windows Forms control. Only the members the program uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>Horizontal alignment of an input's text.</summary>
    public enum eHorizontalAlignment
    {
        Left,
        Center,
        Right,
    }

    /// <summary>Settings of an input's button (kept as values).</summary>
    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>
    /// An integer input on the up-down control: Value is an int kept between MinValue and MaxValue.
    /// </summary>
    public class IntegerInput : NumericUpDown
    {
        /// <summary>
        /// The value; one outside MinValue..MaxValue is clamped to the nearer bound. As on .NET, a number the user has
        /// typed and not yet had taken is taken first (Mono's up-down control can miss it); otherwise the value stands,
        /// as after an arrow click, which raises ValueChanged before the text is rewritten.
        /// </summary>
        public new int Value
        {
            get
            {
                if (this.UserEdit)
                {
                    this.ValidateEditText();
                }

                return (int)base.Value;
            }

            set { base.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, value)); }
        }

        /// <summary>The smallest value (the up-down control's Minimum).</summary>
        public int MinValue
        {
            get { return (int)this.Minimum; }
            set { this.Minimum = value; }
        }

        /// <summary>The largest value (the up-down control's Maximum).</summary>
        public int MaxValue
        {
            get { return (int)this.Maximum; }
            set { this.Maximum = value; }
        }

        public bool ShowUpDown { get; set; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        /// <summary>
        /// Takes the number typed in, clamped to the range, when focus leaves the input, as on .NET (Mono drops a typed
        /// number then, or misses one typed right after the value was shown).
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            this.ValidateEditText();
            base.OnLeave(e);
        }
    }

    /// <summary>
    /// An IP address input on the text box: Value is the typed dotted address, the same as Text, and empty when blank.
    /// Only digits and dots can be typed.
    /// </summary>
    public class IpAddressInput : TextBox, ISupportInitialize
    {
        /// <summary>The address as typed ("" when the box is blank); setting it sets Text.</summary>
        public string Value
        {
            get { return this.Text; }
            set { this.Text = value ?? string.Empty; }
        }

        public bool FreeTextEntryMode { get; set; }

        public bool AutoOverwrite { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        /// <summary>Called by the designer before it sets the properties (nothing to defer).</summary>
        public void BeginInit()
        {
        }

        /// <summary>Called by the designer after it set the properties.</summary>
        public void EndInit()
        {
        }

        /// <summary>Keeps typed characters to digits and dots; control keys (backspace, paste) pass.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            base.OnKeyPress(e);
        }
    }

    /// <summary>An item of a combo box, shown by its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
