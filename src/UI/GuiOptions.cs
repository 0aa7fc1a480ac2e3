/*
 * Holds the user's application options as one lazily created shared instance and stores them as
 * XML in the application data folder. Load reads the file into a temporary instance made by
 * XmlSerializer and copies every value across with CopyTo, so the shared instance itself is never
 * replaced. A missing or unreadable file falls back to SetDefaults. Save writes the shared
 * instance back and then raises TelemetryOptionsChanged. The export folder is held in a static
 * field rather than per instance, and reading RecentProjects prunes entries whose files are gone.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using SelsaRen.Propagate.Core;
using SelsaRen.Common.ReactiveTelemetry;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Common.UI;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Logging;

namespace SelsaRen.Propagate.UI
{
    [Serializable]
    public class GuiOptions : IThemeOptions, IUpdaterOptions, ITelemetryOptions
    {
        /// <summary>
        /// Filled by OptionsFileName on first use and then reused for the rest of the process.
        /// </summary>
        private static string s_optionsFileName;
        /// <summary>
        /// The instance is built on the first read of Instance, after the static fields below have
        /// been initialised, so the property initialisers that read s_defaultProjectLocation see it
        /// set.
        /// </summary>
        private static readonly Lazy<GuiOptions> s_instance =
            new Lazy<GuiOptions>(() => new GuiOptions());

        public static GuiOptions Instance
        {
            get { return s_instance.Value; }
        }

        private static string OptionsFileName
        {
            get
            {
                if (s_optionsFileName == null)
                {
                    s_optionsFileName = Path.Combine(
                        ProductInfo.Instance.ApplicationAppDataFolder, 
                        "Options.xml");
                }
                return s_optionsFileName;
            }
        }
        
        public string Theme { get; set; }

        public bool DontShowRenewal { get; set; }

        public void SaveUpdaterOptions()
        {
            Save();
        }

        /// <summary>
        /// Every option added to the class must also be copied here, or Load will drop its value.
        /// </summary>
        public void CopyTo(GuiOptions options)
        {
            options.Theme = this.Theme;
            options.DontShowRenewal = this.DontShowRenewal;
            options.TelemetryOn = this.TelemetryOn;
            // Propagate
            options.CSVTemplate = this.CSVTemplate;
            options.DatabaseListTemplate = this.DatabaseListTemplate;
            options.DefaultExportLocation = this.DefaultExportLocation;
            // This and ServerList are internal, and XmlSerializer handles public members only.
            // After Load they therefore hold the values the temporary instance was constructed
            // with.
            options.DeploymentDatabaseListSet = this.DeploymentDatabaseListSet;
            options.ExcelTemplate = this.ExcelTemplate;
            options.LastUsedProjectFolder = this.LastUsedProjectFolder;
            options.NewConnectionForEachScript = this.NewConnectionForEachScript;
            options.OutputListIndex = this.OutputListIndex;
            options.PropagateEncoding = this.PropagateEncoding;
            options.ScriptCounter = this.ScriptCounter;
            options.ScriptExecuteErrorHandling = this.ScriptExecuteErrorHandling;
            options.ScriptExecutionParallel = this.ScriptExecutionParallel;
            options.ScriptListTemplate = this.ScriptListTemplate;
            options.StartType = this.StartType;
            options.TextTemplate = this.TextTemplate;
            options.ThreadCount = this.ThreadCount;
            options.ServerList = this.ServerList;
            options.RecentProjects = this.RecentProjects;
        }

        public void Load()
        {
            // A first run has no file yet, so every option gets its default.
            if (File.Exists(OptionsFileName) == false)
            {
                SetDefaults();
            }
            else
            {
                using (StreamReader sr = new StreamReader(OptionsFileName))
                {
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(GuiOptions));
                        // The serializer builds a new GuiOptions through the parameterless
                        // constructor, so property initialisers apply to anything the XML lacks.
                        // DefaultExportLocation differs because its setter writes the shared
                        // static field while the file is being read.
                        GuiOptions options = (GuiOptions)serializer.Deserialize(sr);
                        options.CopyTo(this);

                    }
                    catch (Exception ex)
                    {
                        Logger.Exception(ex);
                        // A corrupt or incompatible file resets the options to defaults but is
                        // left on disk until the next Save overwrites it.
                        SetDefaults();
                    }
                }
            }
        }

        public void Save()
        {
            // The writer is created outside the try, so a failure to open the file reaches the
            // caller. Opening truncates the file even if serialising then fails.
            using (StreamWriter sw = new StreamWriter(OptionsFileName))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(GuiOptions));
                    serializer.Serialize(sw, this);
                    // Raised after every successful save, whether or not TelemetryOn changed, and
                    // not raised when serialising fails.
                    TelemetryOptionsChanged?.Invoke();
                }
                catch (Exception ex)
                {
                    Logger.Exception(ex);
                }
            }
        }        

        public void SetDefaults()
        {
            // LastUsedProjectFolder, ServerList and RecentProjects are left as they are.
            Theme = Theming.GetDefaultTheme();
            // Goes through the setter, which creates the export folder if it is missing.
            DefaultExportLocation = s_exportLocationDefault;
            OutputListIndex = 0;
            DontShowRenewal = false;
            TelemetryOn = true;
            DeploymentDatabaseListSet = new DeploymentDatabaseListSet();
            NewConnectionForEachScript = false;
            PropagateEncoding = Encoding.UTF8.CodePage;
            ScriptCounter = 0;
            ScriptExecuteErrorHandling = ScriptExecuteErrorHandlingType.ContinueExecuting;
            ScriptExecutionParallel = ScriptExecutionParallelType.Serial;
            StartType = StartType.None;
            // Differs from the initialiser value of 5: this default follows the machine, for
            // example 8 on an eight-processor machine.
            ThreadCount = Environment.ProcessorCount;
            // The %date% and %time% markers are stored as written; nothing in this class replaces
            // them.
            DatabaseListTemplate = "Database_list_%date%_%time%";
            ScriptListTemplate = "Script_list_%date%_%time%";
            ExcelTemplate = "Execution_results_%date%_%time%";
            TextTemplate = "Execution_results_%date%_%time%";
            CSVTemplate = "Execution_results_%date%_%time%";
        }

        #region Propagate specific options

        /// <summary>
        /// Built by string concatenation with backslash separators under the user's Personal
        /// (Documents) folder.
        /// </summary>
        private static readonly string s_exportLocationDefault = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                                     "\\SelsaRen\\SelsaRen Propagate\\Export";

        private static string s_defaultExportLocation = s_exportLocationDefault;

        private static string s_defaultProjectLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                                     "\\SelsaRen\\SelsaRen Propagate";

        public string LastUsedProjectFolder { get; set; } = s_defaultProjectLocation;

        public int PropagateEncoding { get; set; } = Encoding.UTF8.CodePage;        

        public int ScriptCounter { get; set; }

        public ScriptExecuteErrorHandlingType ScriptExecuteErrorHandling { get; set; }

        public ScriptExecutionParallelType ScriptExecutionParallel { get; set; }

        public StartType StartType { get; set; }

        /// <summary>
        /// Kept when a loaded file has no ThreadCount element; SetDefaults uses the processor count
        /// instead.
        /// </summary>
        public int ThreadCount { get; set; } = 5;

        public bool NewConnectionForEachScript { get; set; }

        /// <summary>
        /// The value is stored in a static field, so it is shared by all instances, including the
        /// temporary one made during Load. Setting it creates the folder if it does not exist; a
        /// folder that cannot be created now (an unavailable drive or share) is logged and the
        /// value is kept.
        /// </summary>
        public string DefaultExportLocation
        {
            get
            {
                return s_defaultExportLocation;
            }
            set
            {
                s_defaultExportLocation = value;

                if (Directory.Exists(s_defaultExportLocation) == false)
                {
                    try
                    {
                        Directory.CreateDirectory(s_defaultExportLocation);
                    }
                    catch (Exception ex)
                    {
                        Logger.Exception(ex);
                    }
                }
            }
        }
        

        public int OutputListIndex { get; set; }

        public string DatabaseListTemplate { get; set; }
        public string ScriptListTemplate { get; set; }
        public string ExcelTemplate { get; set; }
        public string TextTemplate { get; set; }
        public string CSVTemplate { get; set; }

        public bool TelemetryOn { get; set; } = true;

        public event Action TelemetryOptionsChanged;

        internal DeploymentDatabaseListSet DeploymentDatabaseListSet { get; set; } = new DeploymentDatabaseListSet();

        private RecentFileList m_recentProjects;
        public RecentFileList RecentProjects
        {
            get
            {
                // Created on first read, so the getter never returns null. Every later read checks
                // each entry on disk, including the reads made by CopyTo and by the serializer
                // during Save.
                if (m_recentProjects == null)
                {
                    m_recentProjects = new RecentFileList();
                }
                else
                {
                    CheckRecentProjects(m_recentProjects);

                }
                return m_recentProjects;
            }
            set
            {
                m_recentProjects = value;
            }

        }

        internal ServerList ServerList { get; set; } = new ServerList();

        /// <summary>
        /// Remove recent items that didn't exist on the disk (that has been deleted by the user)
        /// </summary>
        private static void CheckRecentProjects(RecentFileList recentProjects)
        {
            var recentFiles = recentProjects.GetArraySortedByPin();
            foreach (RecentFile recentFile in recentFiles)
            {
                // Files deleted from disk are dropped from the list; the pruned list is written to
                // the options file by the next Save.
                if (File.Exists(recentFile.FilePath) == false)
                {
                    recentProjects.Remove(recentFile.FilePath);
                }
            }
        }

        #endregion        
    }
}
