// Stands in for the maker's product description (SelsaRen.Common.Misc.ProductInfo and SelsaRenProductId):
// product name, version and the per-user application data folder.
using System;
using System.IO;
using System.Reflection;

namespace SelsaRen.Common.Misc
{
    /// <summary>
    /// The maker's products; the name of a value is the product name.
    /// </summary>
    public enum SelsaRenProductId
    {
        Propagate
    }

    /// <summary>
    /// Name, version and data folder of the running product; Initialize must run first.
    /// </summary>
    public class ProductInfo
    {
        private static readonly ProductInfo s_instance = new ProductInfo();

        public static ProductInfo Instance
        {
            get { return s_instance; }
        }

        public string ProductName { get; private set; }

        /// <summary>
        /// Per-user folder of the product (under the roaming application data folder); exists after Initialize.
        /// </summary>
        public string ApplicationAppDataFolder { get; private set; }

        /// <summary>
        /// Version of the program (the entry assembly).
        /// </summary>
        public Version Version
        {
            get { return (Assembly.GetEntryAssembly() ?? typeof(ProductInfo).Assembly).GetName().Version; }
        }

        /// <summary>
        /// Version for display: major.minor.build.
        /// </summary>
        public string FormatVersion
        {
            get { return Version.ToString(3); }
        }

        public void Initialize(SelsaRenProductId productId)
        {
            ProductName = productId.ToString();
            ApplicationAppDataFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SelsaRen", ProductName);
            Directory.CreateDirectory(ApplicationAppDataFolder);
        }
    }
}
