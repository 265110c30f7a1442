using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using CommonLibrary.Common;
using CommonLibrary.GlobalHelper.Global;

namespace CommonLibrary.GlobalHelper.Configuration
{
    /// <summary>
    /// The program's settings file kwrc.ini (beside the program) and the list of projects open
    /// in running instances (OpenProjectList.txt in the working folder).
    /// </summary>
    public class ConfigurationData
    {
        /// <summary>
        /// The single instance
        /// </summary>
        private static ConfigurationData defaultInstance;

        /// <summary>
        /// Section names in file order
        /// </summary>
        private readonly List<string> sectionNames = new List<string>();

        /// <summary>
        /// Keys and values of each section. Keys are only added or replaced, never removed, so a
        /// section's dictionary keeps its keys in file order.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The open-project list file last read
        /// </summary>
        private string openProjectTXT;

        /// <summary>
        /// The single instance
        /// </summary>
        public static ConfigurationData Default => defaultInstance ?? (defaultInstance = new ConfigurationData());

        /// <summary>
        /// Path of kwrc.ini: beside the program
        /// </summary>
        private static string IniPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, INIFile.INIFileName);

        #region kwrc.ini

        /// <summary>
        /// Reads kwrc.ini; a missing file gives no sections. Lines are "[Section]" or "Key=Value";
        /// blank lines and lines starting with ';' or '#' are skipped.
        /// </summary>
        public void LoadKWRCINI()
        {
            this.sectionNames.Clear();
            this.sections.Clear();
            if (!File.Exists(IniPath))
            {
                return;
            }

            Dictionary<string, string> section = null;
            foreach (var rawLine in File.ReadAllLines(IniPath, Encoding.UTF8))
            {
                var line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = this.GetOrAddSection(line.Substring(1, line.Length - 2).Trim());
                }
                else if (section != null && line.Length > 0 && line[0] != ';' && line[0] != '#' && line.IndexOf('=') > 0)
                {
                    int index = line.IndexOf('=');
                    section[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                }
            }
        }

        /// <summary>
        /// Writes every section and key to kwrc.ini in their order
        /// </summary>
        public void SaveKWRCINI()
        {
            var text = new StringBuilder();
            foreach (var name in this.sectionNames)
            {
                text.AppendLine("[" + name + "]");
                foreach (var pair in this.sections[name])
                {
                    text.AppendLine(pair.Key + "=" + pair.Value);
                }

                text.AppendLine();
            }

            File.WriteAllText(IniPath, text.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// A value as text, or defaultValue when the key is missing
        /// </summary>
        public string GetValue(string section, string key, string defaultValue)
        {
            return this.sections.TryGetValue(section, out var keys) && keys.TryGetValue(key, out var value) ? value : defaultValue;
        }

        /// <summary>
        /// A value as a number, or defaultValue when the key is missing or not a number
        /// </summary>
        public uint GetValue(string section, string key, uint defaultValue)
        {
            return uint.TryParse(this.GetValue(section, key, string.Empty), out var value) ? value : defaultValue;
        }

        /// <summary>
        /// Sets a value, adding the section or key at the end when missing
        /// </summary>
        public void SetValue(string section, string key, string value)
        {
            this.GetOrAddSection(section)[key] = value ?? string.Empty;
        }

        /// <summary>
        /// A copy of a section's keys and values in file order; empty when the section is missing
        /// </summary>
        public Dictionary<string, string> GetSection(string section)
        {
            return this.sections.TryGetValue(section, out var keys) ? new Dictionary<string, string>(keys) : new Dictionary<string, string>();
        }

        /// <summary>
        /// Replaces a section's keys and values, keeping the section's place
        /// </summary>
        public void SetSection(string section, Dictionary<string, string> values)
        {
            var keys = this.GetOrAddSection(section);
            keys.Clear();
            foreach (var pair in values ?? new Dictionary<string, string>())
            {
                keys.Add(pair.Key, pair.Value ?? string.Empty);
            }
        }

        /// <summary>
        /// The section's keys, added at the end when missing
        /// </summary>
        private Dictionary<string, string> GetOrAddSection(string section)
        {
            if (!this.sections.TryGetValue(section, out var keys))
            {
                keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                this.sections.Add(section, keys);
                this.sectionNames.Add(section);
            }

            return keys;
        }

        #endregion

        #region OpenProjectList.txt

        /// <summary>
        /// Reads the open-project list: project path -> id of the process that has it open. Each
        /// line of the file is "processId,path".
        /// </summary>
        public Dictionary<string, string> GetOpenProjectList(string txtPath)
        {
            this.openProjectTXT = txtPath;
            var list = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(txtPath))
            {
                foreach (var line in File.ReadAllLines(txtPath, Encoding.UTF8))
                {
                    int index = line.IndexOf(',');
                    if (index > 0)
                    {
                        list[line.Substring(index + 1)] = line.Substring(0, index);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Checks the project about to be opened against the list. The project this instance had
        /// open is closed by now, so its entry goes, as do entries of instances no longer running.
        /// A project open in another running instance gives false (it may be opened read-only);
        /// otherwise this instance takes it. The list file is written either way.
        /// </summary>
        public bool ValidateAndUpdateOpenProjectTXT(Dictionary<string, string> list, string fileName, string txtPath)
        {
            this.openProjectTXT = txtPath;
            this.RemoveClosedProjects(list);
            bool isFree = !list.ContainsKey(Path.GetFullPath(fileName));
            if (isFree)
            {
                list[Path.GetFullPath(fileName)] = Process.GetCurrentProcess().Id.ToString();
            }

            this.WriteOpenProjectList(list);
            return isFree;
        }

        /// <summary>
        /// Records that this instance now has the project saved under a new path: the list is read
        /// again from the file last used (or the working folder's), this instance's earlier entry
        /// and those of instances no longer running go, and the new path is added.
        /// </summary>
        public void UpdateOpenProjectList(Dictionary<string, string> list, string fileName)
        {
            var current = this.GetOpenProjectList(this.openProjectTXT ?? GlobalFunction.GetWorkingFolder() + INIFile.OpenProjectTXT);
            list.Clear();
            foreach (var pair in current)
            {
                list[pair.Key] = pair.Value;
            }

            this.RemoveClosedProjects(list);
            list[Path.GetFullPath(fileName)] = Process.GetCurrentProcess().Id.ToString();
            this.WriteOpenProjectList(list);
        }

        /// <summary>
        /// Removes the entries of this instance and of instances no longer running
        /// </summary>
        private void RemoveClosedProjects(Dictionary<string, string> list)
        {
            var ownId = Process.GetCurrentProcess().Id.ToString();
            foreach (var pair in list.ToList())
            {
                if (pair.Value == ownId || !IsRunning(pair.Value))
                {
                    list.Remove(pair.Key);
                }
            }
        }

        /// <summary>
        /// Whether a process with this id is running
        /// </summary>
        private static bool IsRunning(string processId)
        {
            try
            {
                if (int.TryParse(processId, out var id))
                {
                    Process.GetProcessById(id).Dispose();
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                // GetProcessById throws when no such process runs.
                return false;
            }
        }

        /// <summary>
        /// Writes the list to the open-project list file
        /// </summary>
        private void WriteOpenProjectList(Dictionary<string, string> list)
        {
            File.WriteAllLines(this.openProjectTXT, list.Select(pair => pair.Value + "," + pair.Key), new UTF8Encoding(false));
        }

        #endregion
    }
}
