using System.Windows.Forms;
using Cymevio.Business.Framework;

namespace Cymevio.App.Shell
{
    public class DbSchemaInfoModule : Module { }

    public class MainFrame : Form
    {
        public MainFrame()
        {
            AppInfo appInfo = AppInfo.Instance;
            Text = appInfo.ShowAppTitle ? appInfo.AppTitle : appInfo.AppName;
            Icon = appInfo.AppIcon;
        }
    }
}
