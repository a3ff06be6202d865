/*
 * Gives typed access to the image resources through one shared ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace BPM.Presentation.MA.Properties
{
    /// <summary>
    /// 程序的图像资源（Properties/Resources.resx）
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("BPM.Presentation.MA.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap import
        {
            // GetObject gives null when no resource has this name, and casting null to Bitmap
            // gives null without throwing.
            get { return (Bitmap)resourceManager.GetObject("import"); }
        }
    }
}
