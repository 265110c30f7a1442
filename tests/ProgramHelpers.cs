using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RFID.Tests
{
    /// <summary>
    /// Starts the program's main window as Main does, under Xvfb.
    /// </summary>
    internal static class ProgramWindow
    {
        /// <summary>
        /// Creates and shows MainForm with these command-line arguments after the program's name.
        /// </summary>
        public static MainForm Start(params string[] arguments)
        {
            typeof(MainForm).GetField("commandLineArguments", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new[] { "RFID.exe" }.Concat(arguments).ToArray());
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
