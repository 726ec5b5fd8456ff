/*
 * Shows a borderless splash form built from the application info, then runs the main frame on the
 * calling thread. Once the main frame first appears, the splash closes. ShowSplashScreen must run
 * before StartMain, because the Shown handler closes whatever _splash holds.
 */
using System.Windows.Forms;
using Cymevio.App.Shell;
using Cymevio.Business.Framework;

namespace Cymevio.Business.Logic
{
    public static class AppStart
    {
        private static Form _splash;

        public static MainFrame MainFrame { get; private set; }

        public static void ShowSplashScreen(AppInfo appInfo)
        {
            _splash = new Form()
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                ClientSize = appInfo.SplashLogo.Size,
                BackgroundImage = appInfo.SplashLogo
            };
            // The label docks along the bottom edge over the logo background and shows the title
            // and version.
            _splash.Controls.Add(new Label()
            {
                Text = appInfo.AppTitle + " " + appInfo.Version,
                Dock = DockStyle.Bottom
            });
            _splash.Show();
            // No message loop runs yet, so pumping pending messages here lets the splash paint
            // before the main frame is built.
            Application.DoEvents();
        }

        public static void StartMain(AppInfo appInfo, string[] args)
        {
            // MainFrame's constructor reads AppInfo.Instance, so that must be set before this
            // call.
            MainFrame = new MainFrame();
            MainFrame.Shown += (sender, e) => _splash.Close();
            // Blocks until the main frame closes, which ends the message loop.
            Application.Run(MainFrame);
        }
    }
}
