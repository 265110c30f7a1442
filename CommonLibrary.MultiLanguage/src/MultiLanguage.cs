using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CommonLibrary.Common;
using CommonLibrary.Common.Enums;
using CommonLibrary.Common.UserControls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace CommonLibrary.MultiLanguage
{
    /// <summary>
    /// Texts of the windows and messages in English, Japanese and Chinese, read from the embedded
    /// language files and given in the language selected at the time of the call.
    /// </summary>
    public class MultiLanguage
    {
        /// <summary>
        /// Separator of the parts of a control's Tag: "KEY[;TXT=KEY][;TTP=KEY]".
        /// </summary>
        private const char TagSeparator = ';';

        /// <summary>
        /// The single instance.
        /// </summary>
        private static readonly MultiLanguage instance = new MultiLanguage();

        /// <summary>
        /// Texts by key, for each language.
        /// </summary>
        private readonly Dictionary<Language, Dictionary<string, string>> texts = new Dictionary<Language, Dictionary<string, string>>();

        /// <summary>
        /// Constructor
        /// </summary>
        private MultiLanguage()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        public static MultiLanguage Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Loads the three embedded language files.
        /// </summary>
        public void InitializeLanguageXml()
        {
            this.texts[Language.English] = this.LoadLanguageXml(CommonConstants.ManifestResourceNameEN);
            this.texts[Language.Japanese] = this.LoadLanguageXml(CommonConstants.ManifestResourceNameJP);
            this.texts[Language.Chinese] = this.LoadLanguageXml(CommonConstants.ManifestResourceNameCN);
        }

        /// <summary>
        /// Gets the text of a key in GlobalVariable.SelectedLanguage; a key with no text gives the
        /// key itself.
        /// </summary>
        /// <param name="key">Language key</param>
        /// <returns>The text</returns>
        public string GetText(string key)
        {
            Dictionary<string, string> language;
            string text;
            if (key != null && this.texts.TryGetValue(GlobalVariable.SelectedLanguage, out language) && language.TryGetValue(key, out text))
            {
                return text;
            }

            return key;
        }

        /// <summary>
        /// Sets the texts of a control and everything in it from their Tags: the DotNetBar bar,
        /// button and tab items, and the grid columns.
        /// </summary>
        /// <param name="control">Form or control</param>
        /// <param name="toolTip">Tool tip that gets the TTP= texts of the controls</param>
        public void UpdateStrings(Control control, ToolTip toolTip = null)
        {
            this.UpdateControl(control, toolTip);

            if (control is DataGridView grid)
            {
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    this.UpdateColumn(column);
                }
            }
            else if (control is ToolStrip strip)
            {
                this.UpdateItems(strip.Items);
            }
            else if (control is SuperTabControl tabControl)
            {
                this.UpdateItems(tabControl.Tabs);
            }
            else if (control is ButtonX button)
            {
                this.UpdateItems(button.SubItems);
            }

            foreach (Control child in control.Controls)
            {
                this.UpdateStrings(child, toolTip);
            }
        }

        /// <summary>
        /// Reads one language file: each Text element's Key and its text.
        /// </summary>
        /// <param name="resourceName">Manifest resource name</param>
        /// <returns>Texts by key</returns>
        private Dictionary<string, string> LoadLanguageXml(string resourceName)
        {
            Dictionary<string, string> language = new Dictionary<string, string>();
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                XmlDocument document = new XmlDocument();
                // Keeps texts that are only line breaks.
                document.PreserveWhitespace = true;
                document.Load(stream);
                foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("Text"))
                {
                    language[element.GetAttribute("Key")] = element.InnerText;
                }
            }

            return language;
        }

        /// <summary>
        /// Sets a control's text, or its watermark for the text boxes, and its tool tip.
        /// </summary>
        private void UpdateControl(Control control, ToolTip toolTip)
        {
            string textKey, checkTextKey, toolTipKey;
            if (!this.ParseTag(control.Tag, out textKey, out checkTextKey, out toolTipKey))
            {
                return;
            }

            if (textKey != null)
            {
                if (control is WaterMarkText waterMarkText)
                {
                    waterMarkText.WaterMarkTextCustomize = this.GetText(textKey);
                }
                else if (control is TextBoxX textBox)
                {
                    textBox.WatermarkText = this.GetText(textKey);
                }
                else
                {
                    control.Text = this.GetText(textKey);
                }
            }

            if (toolTipKey != null && toolTip != null)
            {
                toolTip.SetToolTip(control, this.GetText(toolTipKey));
            }
        }

        /// <summary>
        /// Sets a grid column's header, the check box column's text and the column's tool tip.
        /// </summary>
        private void UpdateColumn(DataGridViewColumn column)
        {
            string textKey, checkTextKey, toolTipKey;
            if (!this.ParseTag(column.Tag, out textKey, out checkTextKey, out toolTipKey))
            {
                return;
            }

            if (textKey != null)
            {
                column.HeaderText = this.GetText(textKey);
            }

            if (checkTextKey != null && column is DataGridViewCheckBoxXColumn checkBoxColumn)
            {
                checkBoxColumn.Text = this.GetText(checkTextKey);
            }

            if (toolTipKey != null)
            {
                column.ToolTipText = this.GetText(toolTipKey);
            }
        }

        /// <summary>
        /// Sets the texts and tool tips of bar, menu and tab items, and of their sub items.
        /// </summary>
        private void UpdateItems(IEnumerable items)
        {
            foreach (object entry in items)
            {
                ToolStripItem item = entry as ToolStripItem;
                if (item == null)
                {
                    continue;
                }

                string textKey, checkTextKey, toolTipKey;
                if (this.ParseTag(item.Tag, out textKey, out checkTextKey, out toolTipKey))
                {
                    if (textKey != null)
                    {
                        item.Text = this.GetText(textKey);
                    }

                    if (toolTipKey != null)
                    {
                        item.ToolTipText = this.GetText(toolTipKey);
                    }
                }

                if (item is ButtonItem buttonItem)
                {
                    this.UpdateItems(buttonItem.SubItems);
                }
            }
        }

        /// <summary>
        /// Splits a Tag "KEY[;TXT=KEY][;TTP=KEY]" into its keys; a part left out gives null.
        /// </summary>
        /// <returns>false when the Tag is no such text</returns>
        private bool ParseTag(object tag, out string textKey, out string checkTextKey, out string toolTipKey)
        {
            textKey = null;
            checkTextKey = null;
            toolTipKey = null;
            string value = tag as string;
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            foreach (string part in value.Split(TagSeparator))
            {
                if (part.StartsWith(CommonConstants.TextLabel))
                {
                    checkTextKey = part.Substring(CommonConstants.TextLabel.Length);
                }
                else if (part.StartsWith(CommonConstants.TooltipLabel))
                {
                    toolTipKey = part.Substring(CommonConstants.TooltipLabel.Length);
                }
                else if (part.Length > 0)
                {
                    textKey = part;
                }
            }

            return true;
        }
    }
}
