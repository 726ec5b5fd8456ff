/*
 * Holds the application's settings and its ordered module list in a settable static instance. The
 * main frame reads that instance when it is built. Each module describes where it sits in the
 * ribbon: a top menu name and a bar name, which default to "Home" and "Modules". It also records
 * whether it starts a separated group and whether it can appear on the quick tool bar.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Cymevio.Business.Framework
{
    public class AppInfo
    {
        public static AppInfo Instance { get; set; }

        public bool IsFreeware { get; set; }
        public string StartDashboardModules { get; set; }
        public bool AddModulesToMenuBar { get; set; }
        public bool StartDashboardShow { get; set; }
        public bool AddDefaultDataConnection { get; set; }
        public bool EnableSlider { get; set; }
        public bool ShowAppTitle { get; set; }
        public string AppColorAsStr { get; set; }
        public string AppName { get; set; }
        public string AppTitle { get; set; }
        public string Version { get; set; }
        public Image SplashLogo { get; set; }
        public Icon AppIcon { get; set; }
        public string Modules { get; set; }
        public string ProjectFilterExt { get; set; }
        public string ProjectFilterSave { get; set; }
        public string ProjectFilterOpen { get; set; }
        public string HelpFile { get; set; }
        public string LicenseExtension { get; set; }
        public string AppId { get; set; }
        public string UpdateUrl { get; set; }
        public string HomePage { get; set; }
        public string DefaultStoreUrl { get; set; }
        /// <summary>
        /// List order is the order in which the main frame adds menu entries. It therefore also
        /// decides the order of top menus and bars, by where each first appears.
        /// </summary>
        public List<Module> ModuleList { get; } = new List<Module>();
    }

    public class Module
    {
        public Module()
        {
            // Removes every "Module" substring from the runtime type name, so a subclass such as
            // DbSchemaInfoModule gets "DbSchemaInfo".
            Caption = GetType().Name.Replace("Module", string.Empty);
        }

        public bool AddToMenuBar { get; set; }
        public bool BeginGroup { get; set; }
        public string RibbonMenuName { get; set; } = "Home";
        public string RibbonBarName { get; set; } = "Modules";
        public string Caption { get; protected set; }
    }
}
