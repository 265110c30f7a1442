/*
 * Subclasses TextBoxX to paint a gray hint string over the box while it is enabled, empty and
 * unfocused. The hint lives in WaterMarkTextCustomize, and WndProc draws it for window messages 15
 * and 513 only.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace CommonLibrary.Common.UserControls
{
    /// <summary>
    /// Custom text box control
    /// </summary>
    public class WaterMarkText : TextBoxX
    {
        /// <summary>
        /// Backup Text Property
        /// </summary>
        private string waterMarkText = string.Empty;

        /// <summary>
        /// Watermark text shown while the box is empty.
        /// </summary>
        public string WaterMarkTextCustomize
        {
            get { return this.waterMarkText; }
            set
            {
                // Invalidate after storing the new hint so the next paint shows it without waiting
                // for other input.
                this.waterMarkText = value;
                // repaint control
                Invalidate();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WaterMarkText()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void WndProc(ref Message m)
        {
            // The base control handles the message first, so the hint is drawn over its output
            // instead of being painted over.
            base.WndProc(ref m);

            if (m.Msg == 15 || m.Msg == 513)
            {
                // The hint is skipped once the box has text or focus, even if it is otherwise
                // empty.
                if (Enabled && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(WaterMarkTextCustomize) && !base.Focused)
                {
                    using (var g = Graphics.FromHwnd(Handle))
                    {
                        Rectangle bounds = ClientRectangle;
                        // Shifting the bounds by one pixel right and down moves the hint off the
                        // top-left edge.
                        bounds.Offset(1, 1);
                        TextRenderer.DrawText(g, WaterMarkTextCustomize, Font, bounds, Color.Gray, TextFormatFlags.Left);
                    }
                }
            }
        }
    }
}
