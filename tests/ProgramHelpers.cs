using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Serialization;
using RFID.Dialog;

namespace RFID.Tests
{
    /// <summary>
    /// Starts the program's main window as Main does, under Xvfb, and works its windows as a user does.
    /// </summary>
    internal static class ProgramWindow
    {
        /// <summary>
        /// Creates and shows MainForm with these command-line arguments after the program's name, with no project
        /// left from an earlier test (as in a new process).
        /// </summary>
        public static MainForm Start(params string[] arguments)
        {
            DialogHelper.Instance.ProjectDC = new ProjectDC();
            GlobalVariable.ProjectPath = string.Empty;
            typeof(MainForm).GetField("commandLineArguments", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new[] { "RFID.exe" }.Concat(arguments).ToArray());
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// A folder of this test run's own in the temp folder (other runs may share the temp folder).
        /// </summary>
        private static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ProgramTests-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// The path of ProgramTests-name in this run's folder.
        /// </summary>
        public static string TempFile(string name)
        {
            return Path.Combine(Folder, "ProgramTests-" + name);
        }

        /// <summary>
        /// Saves the project as the program does, as ProgramTests-name.kwrc in this run's folder, and returns its path.
        /// </summary>
        public static string SaveProject(string name, ProjectDC project)
        {
            string file = TempFile(name + ".kwrc");
            if (File.Exists(file))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }

            SerializationManager.Instance.SaveProject(file, project, false);
            SerializationManager.Instance.DeleteProjectFile(true, string.Empty);
            return file;
        }

        /// <summary>
        /// The window's control of this name.
        /// </summary>
        public static T Find<T>(this Control window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The owner's private field of this name (a window's menu items and controls).
        /// </summary>
        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Presses the window's button of this name once the answer has returned (so a message box the button
        /// opens can be answered too); true, so an answer can end with it.
        /// </summary>
        public static bool Press(this Control window, string name)
        {
            window.BeginInvoke((Action)window.Find<Button>(name).PerformClick);
            return true;
        }

        /// <summary>
        /// Answers a file dialog (a window of its own under Mono): types the path as the file name and presses Open
        /// or Save. False for any other window.
        /// </summary>
        public static bool ChooseFile(Form window, string path)
        {
            ComboBox fileName = window.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (fileName == null || !(window.AcceptButton is Button open))
            {
                return false;
            }

            fileName.Text = path;
            window.BeginInvoke((Action)open.PerformClick);
            return true;
        }

        /// <summary>
        /// Types the text into the grid's cell as shown: starts the edit, types, ends it (false when the grid refuses it).
        /// </summary>
        public static bool Type(DataGridView grid, int column, int row, string text)
        {
            Application.DoEvents();
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            Type((TextBoxBase)grid.EditingControl, text);
            return grid.EndEdit();
        }

        /// <summary>
        /// Types the text over the text box's text as the keyboard does, a character (WM_CHAR) at a time, so the box's
        /// own limits apply; true, so an answer can go on with it.
        /// </summary>
        public static bool Type(TextBoxBase box, string text)
        {
            box.SelectAll();
            foreach (char typed in text)
            {
                object[] message = { Message.Create(box.Handle, 0x0102, (IntPtr)typed, IntPtr.Zero) };
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, message);
            }

            return true;
        }

        /// <summary>
        /// Clicks the up arrow of the up-down control once, as the user does; true, so an answer can go on with it.
        /// </summary>
        public static bool ClickUp(UpDownBase box)
        {
            box.UpButton();
            return true;
        }
    }
}
