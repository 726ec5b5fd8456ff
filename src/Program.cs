/*
 * Configures and launches the desktop application. Main fills one AppInfo with branding, file
 * filters, service addresses and startup options, and publishes it as AppInfo.Instance. It then
 * shows the splash screen, registers the built-in modules in ModuleList, and finally hands the
 * configuration and command-line arguments to AppStart.StartMain. Every module is added before
 * StartMain is called.
 */
using System;
using Cymevio.Business.Framework;
using Cymevio.Business.Logic;
using Cymevio.App.Shell;

namespace Cymevio.Business.Main
{
    static class Program
    {
        /// <summary>
        /// Full title passed to AppInfo.AppTitle; the shorter AppName below goes to
        /// AppInfo.AppName.
        /// </summary>
        public const string AppTitle = "BI Studio 2026";
        public const string AppName = "BI Studio";

        /// <summary>
        /// Runs the main thread in a single-threaded apartment, which COM-based desktop UI
        /// components require.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // ProjectFilterSave offers only .biproj, while ProjectFilterOpen also accepts .biapp,
            // so either kind can be opened but saves use .biproj.
            AppInfo appInfo = new AppInfo()
            {
                IsFreeware = false,
                StartDashboardModules = "Dashboards",
                AddModulesToMenuBar = true,
                StartDashboardShow = true,
                AddDefaultDataConnection = true,
                EnableSlider = true,
                ShowAppTitle = false,
                AppColorAsStr = "#60a7c9",
                AppName = AppName,
                AppTitle = AppTitle,
                Version = "26.0.0.0126",
                SplashLogo = Images.BIStudioSplash,
                AppIcon = Images.BIStudio,
                Modules = "*.Main.dll",
                ProjectFilterExt = ".biproj",
                ProjectFilterSave = "BI Project (*.biproj)|*.biproj",
                ProjectFilterOpen = "BI Project (*.biproj)|*.biproj|BI Project (*.biapp)|*.biapp",
                HelpFile = "BIStudioUserManual.pdf",
                LicenseExtension = "bilic",
                AppId = "win_bistudio.vendor.example",
                UpdateUrl = "https://vendor.example/download/versioninfo.xml",
                HomePage = "https://vendor.example/products/bistudio/",
                DefaultStoreUrl = "https://vendor.example/store/BIStore.xml"
            };
            // Set before the splash screen and module setup, so any code that reads
            // AppInfo.Instance from here on gets this same object.
            AppInfo.Instance = appInfo;
            AppStart.ShowSplashScreen(appInfo);

            // The data-source modules from here through TopicsModule all go into the "Data" menu
            // under the "Data Source" bar and are kept off the menu bar, even though
            // AddModulesToMenuBar is true for the app.
            appInfo.ModuleList.Add(new Database.Main.TableModule()
            {
                AddToMenuBar = false,
                BeginGroup = false,
                RibbonMenuName = "Data",
                RibbonBarName = "Data Source"
            });
            appInfo.ModuleList.Add(new Database.Main.CollectionModule()
            {
                AddToMenuBar = false,
                RibbonMenuName = "Data",
                RibbonBarName = "Data Source"
            });

            // BeginGroup is set to false here, as on TableModule; the other data-source modules
            // leave it at its default.
            appInfo.ModuleList.Add(new Database.Main.DocumentModule()
            {
                AddToMenuBar = false,
                BeginGroup = false,
                RibbonMenuName = "Data",
                RibbonBarName = "Data Source"
            });
            appInfo.ModuleList.Add(new Database.Main.ViewModule()
            {
                AddToMenuBar = false,
                RibbonMenuName = "Data",
                RibbonBarName = "Data Source"
            });
            appInfo.ModuleList.Add(new Database.Main.SProceduresModule()
            {
                AddToMenuBar = false,
                RibbonMenuName = "Data",
                RibbonBarName = "Data Source"
            });
            appInfo.ModuleList.Add(new Database.Main.SProcedureExecuterModule()
            {
                AddToMenuBar = false,
                RibbonMenuName = "Data",
                RibbonBarName = "Data Source"
            });
            appInfo.ModuleList.Add(new Database.Main.FunctionsModule()
            {
                AddToMenuBar = false,
                RibbonMenuName = "Data",
                RibbonBarName = "Data Source"
            });
            appInfo.ModuleList.Add(new Database.Main.FunctionExecuterModule()
            {
                AddToMenuBar = false,
                RibbonMenuName = "Data",
                RibbonBarName = "Data Source"
            });

            // The only module in this group from App.Shell rather than Database.Main, yet it
            // shares the same menu and bar.
            appInfo.ModuleList.Add(new App.Shell.DbSchemaInfoModule()
            {
                AddToMenuBar = false,
                RibbonMenuName = "Data",
                RibbonBarName = "Data Source"
            });
            appInfo.ModuleList.Add(new Database.Main.TopicsModule()
            {
                AddToMenuBar = false,
                RibbonMenuName = "Data",
                RibbonBarName = "Data Source"
            });
            // Both search modules go to the "SEARCH" menu, "Data Search" bar, and unlike the
            // data-source modules are added to the menu bar.
            appInfo.ModuleList.Add(new Database.Data.Search.AdvancedSearchModule()
            {
                AddToMenuBar = true,
                RibbonMenuName = "SEARCH",
                RibbonBarName = "Data Search"
            });
            appInfo.ModuleList.Add(new Database.Data.Search.FulltextSearchModule()
            {
                AddToMenuBar = true,
                RibbonMenuName = "SEARCH",
                RibbonBarName = "Data Search"
            });
            // Added with its own defaults for menu placement.
            appInfo.ModuleList.Add(new Database.Main.DataExportImportModule());
            // The static menu name is set before the instance is created and matches the
            // RibbonMenuName given to that instance.
            Database.Main.ScriptsModule.Menu_Name = "Query";
            appInfo.ModuleList.Add(new Database.Main.ScriptsModule()
            {
                RibbonMenuName = "Query"
            });

            appInfo.ModuleList.Add(new Database.Main.CSharpModule());

            // Called last, so it receives the complete module list together with the raw
            // command-line arguments.
            AppStart.StartMain(appInfo, args);
        }
        /// <summary>
        /// Assigned once, when the class's static fields are initialized, from whatever
        /// AppStart.MainFrame holds at that moment.
        /// </summary>
        private static MainFrame _mainFrame = AppStart.MainFrame;
    }
}
