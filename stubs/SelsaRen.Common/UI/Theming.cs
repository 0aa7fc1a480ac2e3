// Stands in for the maker's theme settings (SelsaRen.Common.UI.Theming and IThemeOptions).
namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Settings that hold the chosen theme (a skin name).
    /// </summary>
    public interface IThemeOptions
    {
        string Theme { get; set; }
    }

    public static class Theming
    {
        /// <summary>
        /// Skin names offered by ThemeChooser; the first is the default.
        /// </summary>
        internal static readonly string[] s_themes = { "Office 2019 Colorful", "Office 2019 White", "Office 2019 Dark Gray" };

        public static string GetDefaultTheme()
        {
            return s_themes[0];
        }
    }
}
