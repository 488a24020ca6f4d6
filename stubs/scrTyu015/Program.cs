// Stand-in for scrTyu015.exe, the screenshot helper: it saves the whole screen as a PNG in its
// own folder, named after the time it was taken.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

static class Program
{
    static void Main()
    {
        Rectangle all = SystemInformation.VirtualScreen;
        using (Bitmap bmp = new Bitmap(all.Width, all.Height))
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(all.Location, Point.Empty, all.Size);
            }
            string folder = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            bmp.Save(Path.Combine(folder, "screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png"), ImageFormat.Png);
        }
    }
}
