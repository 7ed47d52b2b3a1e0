// Strongly typed access to the placeholder images in Resources.resx.
namespace Items.Properties
{
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal static System.Resources.ResourceManager ResourceManager => resourceMan ?? (resourceMan = new System.Resources.ResourceManager("Items.Properties.Resources", typeof(Resources).Assembly));
        internal static System.Globalization.CultureInfo Culture { get => resourceCulture; set => resourceCulture = value; }
        internal static System.Drawing.Bitmap Add => (System.Drawing.Bitmap)ResourceManager.GetObject("Add", resourceCulture);
        internal static System.Drawing.Bitmap Close => (System.Drawing.Bitmap)ResourceManager.GetObject("Close", resourceCulture);
        internal static System.Drawing.Bitmap Delete => (System.Drawing.Bitmap)ResourceManager.GetObject("Delete", resourceCulture);
        internal static System.Drawing.Bitmap Down => (System.Drawing.Bitmap)ResourceManager.GetObject("Down", resourceCulture);
        internal static System.Drawing.Bitmap Edit => (System.Drawing.Bitmap)ResourceManager.GetObject("Edit", resourceCulture);
        internal static System.Drawing.Bitmap Items_Default_Image => (System.Drawing.Bitmap)ResourceManager.GetObject("Items_Default_Image", resourceCulture);
        internal static System.Drawing.Bitmap Minimize => (System.Drawing.Bitmap)ResourceManager.GetObject("Minimize", resourceCulture);
        internal static System.Drawing.Bitmap Next => (System.Drawing.Bitmap)ResourceManager.GetObject("Next", resourceCulture);
        internal static System.Drawing.Bitmap OK => (System.Drawing.Bitmap)ResourceManager.GetObject("OK", resourceCulture);
        internal static System.Drawing.Bitmap Previous => (System.Drawing.Bitmap)ResourceManager.GetObject("Previous", resourceCulture);
    }
}
