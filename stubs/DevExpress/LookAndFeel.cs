// Stands in for the DevExpress look-and-feel and skin managers (DevExpress.LookAndFeel, DevExpress.Skins),
// built on System.Windows.Forms: skins are not drawn, so these do nothing. Only the members the program calls.
namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// The application's look and feel; skins are not drawn here.
    /// </summary>
    public class UserLookAndFeel
    {
        /// <summary>
        /// Gets the application-wide look and feel.
        /// </summary>
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        /// <summary>
        /// Chooses a skin by name; does nothing here.
        /// </summary>
        public void SetSkinStyle(string skinName)
        {
        }
    }
}

namespace DevExpress.Skins
{
    /// <summary>
    /// The skin registry; skins are not drawn here.
    /// </summary>
    public static class SkinManager
    {
        /// <summary>
        /// Turns on skinned form borders; does nothing here.
        /// </summary>
        public static void EnableFormSkins()
        {
        }
    }
}
