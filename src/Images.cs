// Blank placeholders for the program's art, made in code: a blank bitmap and the system's application icon.
using System.Drawing;

namespace Cymevio.Business.Main
{
    internal static class Images
    {
        public static Image BIStudioSplash => new Bitmap(400, 240);
        public static Icon BIStudio => SystemIcons.Application;
    }
}
