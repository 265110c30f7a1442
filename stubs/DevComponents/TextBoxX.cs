// Stand-in for DevComponents.DotNetBar.Controls.TextBoxX (DotNetBar library): a TextBox with the members the program uses.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Text box of the DotNetBar library, on the plain Windows Forms text box.
    /// </summary>
    public class TextBoxX : TextBox
    {
    }
}
