/*
 * Runs the real program once per test class and checks the window it builds. The checks cover the
 * title, the closed splash, the order of menus and tool bar entries, and how tabs open. The
 * fixture starts the assembly entry point on its own STA thread. It waits until the main frame's
 * window handle exists, then runs every assertion on the UI thread through Invoke. Disposing
 * closes the frame there, which ends the message loop and lets the thread be joined.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cymevio.App.Shell;
using Cymevio.Business.Logic;
using Xunit;

namespace Cymevio.Tests
{
    /// <summary>
    /// Starts the program once through its entry point; its statics allow one start in a test run.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        private readonly Thread _thread;

        public ProgramFixture()
        {
            _thread = new Thread(() => typeof(AppStart).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
            // WinForms needs a single-threaded apartment on the thread that runs its message loop.
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
            // Polls until the handle exists, because Invoke on the frame needs a created handle.
            while (AppStart.MainFrame == null || !AppStart.MainFrame.IsHandleCreated)
            {
                Thread.Sleep(50);
            }
        }

        public MainFrame Frame => AppStart.MainFrame;

        public void OnUiThread(Action action)
        {
            Frame.Invoke(action);
        }

        public void Dispose()
        {
            OnUiThread(Frame.Close);
            // Waits for the program thread to return after its message loop ends.
            _thread.Join();
        }
    }

    public class ProgramTests : IClassFixture<ProgramFixture>
    {
        private readonly ProgramFixture _program;

        public ProgramTests(ProgramFixture program)
        {
            _program = program;
        }

        [Fact]
        public void StartShowsMainFrameAndClosesSplash()
        {
            _program.OnUiThread(() =>
            {
                Assert.Equal("BI Studio", _program.Frame.Text);
                // The frame as the only open form shows the splash has already closed.
                Assert.Equal(new Form[] { _program.Frame }, Application.OpenForms.Cast<Form>());
            });
        }

        [Fact]
        public void RibbonAndMenuBarListModulesInMainOrder()
        {
            _program.OnUiThread(() =>
            {
                ToolStripItemCollection ribbon = _program.Frame.MainMenuStrip.Items;
                // The expected top menus follow the first appearance of each menu name in the
                // module list.
                Assert.Equal(new[] { "Data", "SEARCH", "Home", "Query" }, Texts(ribbon));
                Assert.Equal(new[] { "Table", "Collection", "Document", "View", "SProcedures", "SProcedureExecuter", "Functions", "FunctionExecuter", "DbSchemaInfo", "Topics" }, Texts(Item(ribbon, "Data", "Data Source").DropDownItems));
                Assert.Equal(new[] { "Query" }, Texts(Item(ribbon, "Query", "Modules").DropDownItems));
                Assert.Equal(new[] { "AdvancedSearch", "FulltextSearch" }, Texts(MenuBar().Items));
            });
        }

        [Fact]
        public void PickingModuleOpensOneTabAndSelectsIt()
        {
            _program.OnUiThread(() =>
            {
                TabControl tabs = _program.Frame.Controls.OfType<TabControl>().Single();
                ToolStripItemCollection ribbon = _program.Frame.MainMenuStrip.Items;
                Item(ribbon, "SEARCH", "Data Search", "AdvancedSearch").PerformClick();
                Item(ribbon, "Data", "Data Source", "Table").PerformClick();
                // Other tests in this class open no tabs, so the shared frame starts here with
                // none.
                Assert.Equal(new[] { "AdvancedSearch", "Table" }, Texts(tabs.TabPages));
                Assert.Equal("Table", tabs.SelectedTab.Text);
                // The first tool bar entry is AdvancedSearch, so its existing tab is reselected
                // and no new one is added.
                MenuBar().Items[0].PerformClick();
                Assert.Equal(new[] { "AdvancedSearch", "Table" }, Texts(tabs.TabPages));
                Assert.Equal("AdvancedSearch", tabs.SelectedTab.Text);
            });
        }

        private ToolStrip MenuBar()
        {
            // MenuStrip derives from ToolStrip, so the ribbon is excluded to leave only the tool
            // bar.
            return _program.Frame.Controls.OfType<ToolStrip>().Single(s => !(s is MenuStrip));
        }

        private static ToolStripMenuItem Item(ToolStripItemCollection items, params string[] path)
        {
            ToolStripMenuItem item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == path[0]);
            // Walks one caption per level. Single throws if a caption is missing or repeated at
            // that level.
            return path.Length == 1 ? item : Item(item.DropDownItems, path.Skip(1).ToArray());
        }

        private static string[] Texts(System.Collections.IEnumerable items)
        {
            // Uses dynamic binding so the same code reads Text from tool strip items and tab pages
            // alike.
            return items.Cast<dynamic>().Select(i => (string)i.Text).ToArray();
        }
    }
}
