// Stands in for the maker's updater settings interface (IUpdaterOptions), implemented by the program's GuiOptions.
namespace SelsaRen.Common.Misc
{
    /// <summary>
    /// Settings the updater reads and saves.
    /// </summary>
    public interface IUpdaterOptions
    {
        /// <summary>
        /// The user asked not to be reminded of a licence renewal.
        /// </summary>
        bool DontShowRenewal { get; set; }

        void SaveUpdaterOptions();
    }
}
