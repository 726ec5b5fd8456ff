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
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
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
                Assert.Equal(new Form[] { _program.Frame }, Application.OpenForms.Cast<Form>());
            });
        }
    }
}
