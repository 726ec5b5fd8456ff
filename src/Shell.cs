/*
 * Builds the main window from AppInfo.Instance. It has a menu strip grouped by each module's menu
 * and bar names, an optional tool strip and a tab control. Every module entry opens that module in
 * a tab. At most one tab exists per module instance, and picking the module again reselects its
 * tab.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cymevio.Business.Framework;

namespace Cymevio.App.Shell
{
    public class DbSchemaInfoModule : Module { }

    public class MainFrame : Form
    {
        private readonly TabControl _tabs = new TabControl() { Dock = DockStyle.Fill };

        public MainFrame()
        {
            AppInfo appInfo = AppInfo.Instance;
            Text = appInfo.ShowAppTitle ? appInfo.AppTitle : appInfo.AppName;
            Icon = appInfo.AppIcon;
            // FromHtml parses the colour string, for example "#RRGGBB" or a named colour.
            MenuStrip ribbon = new MenuStrip() { BackColor = ColorTranslator.FromHtml(appInfo.AppColorAsStr) };
            ToolStrip menuBar = new ToolStrip();
            foreach (Module module in appInfo.ModuleList)
            {
                // Menus and bars are found by caption, so modules with equal names share one entry
                // in first-seen order.
                ToolStripMenuItem bar = FindOrAdd(FindOrAdd(ribbon.Items, module.RibbonMenuName).DropDownItems, module.RibbonBarName);
                if (module.BeginGroup)
                {
                    // The separator goes in before this module's item, splitting it from the
                    // entries above.
                    bar.DropDownItems.Add(new ToolStripSeparator());
                }
                bar.DropDownItems.Add(module.Caption, null, (sender, e) => Open(module));
                if (appInfo.AddModulesToMenuBar && module.AddToMenuBar)
                {
                    // Both entries capture the same module instance, so either one finds the same
                    // tab.
                    menuBar.Items.Add(module.Caption, null, (sender, e) => Open(module));
                }
            }
            // The fill control is added first and the ribbon last, so docking puts the ribbon
            // topmost, the tool strip below it and the tabs in the space left.
            Controls.Add(_tabs);
            Controls.Add(menuBar);
            Controls.Add(ribbon);
            MainMenuStrip = ribbon;
        }

        private static ToolStripMenuItem FindOrAdd(ToolStripItemCollection items, string text)
        {
            ToolStripMenuItem item = items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == text);
            if (item == null)
            {
                item = new ToolStripMenuItem(text);
                items.Add(item);
            }
            return item;
        }

        private void Open(Module module)
        {
            // Tag holds the module and is compared by reference, so only this exact instance
            // matches.
            TabPage page = _tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == module);
            if (page == null)
            {
                page = new TabPage(module.Caption) { Tag = module };
                _tabs.TabPages.Add(page);
            }
            _tabs.SelectedTab = page;
        }
    }
}
