// Stands in for the maker's theme chooser (SelsaRen.Common.UI.Controls.ThemeChooser): a combo of theme
// names bound to IThemeOptions.Theme.
using System;
using System.Windows.Forms;

namespace SelsaRen.Common.UI.Controls
{
    public class ThemeChooser : UserControl
    {
        private readonly ComboBox m_themes = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private IThemeOptions m_themeOptions;

        public ThemeChooser()
        {
            Controls.Add(m_themes);
            Controls.Add(new Label { Text = "Theme", Dock = DockStyle.Top });
            m_themes.Items.AddRange(Theming.s_themes);
            m_themes.SelectedIndexChanged += (s, e) =>
            {
                if (m_themeOptions != null)
                {
                    m_themeOptions.Theme = (string)m_themes.SelectedItem;
                }
            };
        }

        /// <summary>
        /// The settings shown and changed; the chosen name is written to Theme at once.
        /// </summary>
        public IThemeOptions ThemeOptions
        {
            get { return m_themeOptions; }
            set
            {
                m_themeOptions = null;
                if (value != null && !m_themes.Items.Contains(value.Theme))
                {
                    m_themes.Items.Add(value.Theme);
                }
                m_themes.SelectedItem = value?.Theme;
                m_themeOptions = value;
            }
        }
    }
}
