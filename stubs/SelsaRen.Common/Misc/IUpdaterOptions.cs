// Stands in for the maker's updater settings interface (IUpdaterOptions), implemented by the program's GuiOptions.
namespace SelsaRen.Common.Misc
{
    /// <summary>
    /// Settings handed to the updater; the stand-in reads none of them.
    /// </summary>
    public interface IUpdaterOptions
    {
    }
}
