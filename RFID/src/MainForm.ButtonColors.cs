/*
 * When an Office 2007 renderer is active, registers a button color table named "CustomColorName"
 * that takes its default, mouse-over and pressed states from the "OrangeWithBackground" table and
 * sets black text on each, and releases the form's components on disposal.
 */
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using System.Windows.Forms;

namespace RFID
{
	public partial class MainForm : Form
	{
		private void SetDGVButtonCellFont()
		{
			Office2007ButtonItemColorTable office2007ButtonItemColorTable = new Office2007ButtonItemColorTable();
			office2007ButtonItemColorTable.Name = "CustomColorName";
            // Only an Office2007Renderer carries this color table; with any other renderer the
            // method does nothing.
            if (GlobalManager.Renderer is Office2007Renderer)
            {
                Office2007Renderer office2007Renderer = GlobalManager.Renderer as Office2007Renderer;
                for (int i = 0; i < office2007Renderer.ColorTable.ButtonItemColors.Count; i++)
                {
                    // The first table with this name is used; if none exists, nothing is added.
                    if (office2007Renderer.ColorTable.ButtonItemColors[i].Name == "OrangeWithBackground")
                    {
                        office2007ButtonItemColorTable.Default = office2007Renderer.ColorTable.ButtonItemColors[i].Default;
                        office2007ButtonItemColorTable.Default.Text = Color.Black;
                        office2007ButtonItemColorTable.MouseOver = office2007Renderer.ColorTable.ButtonItemColors[i].MouseOver;
                        office2007ButtonItemColorTable.MouseOver.Text = Color.Black;
                        office2007ButtonItemColorTable.Pressed = office2007Renderer.ColorTable.ButtonItemColors[i].Pressed;
                        office2007ButtonItemColorTable.Pressed.Text = Color.Black;
                        // The return stops after one addition, but each further call appends
                        // another table with the same name.
                        office2007Renderer.ColorTable.ButtonItemColors.Add(office2007ButtonItemColorTable);
                        return;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, and only when it
            // exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
