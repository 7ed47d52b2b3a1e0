// Strongly typed access to the placeholder images in Resources.resx.
namespace Sales.Properties
{
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal static System.Resources.ResourceManager ResourceManager => resourceMan ?? (resourceMan = new System.Resources.ResourceManager("Sales.Properties.Resources", typeof(Resources).Assembly));
        internal static System.Globalization.CultureInfo Culture { get => resourceCulture; set => resourceCulture = value; }
        internal static System.Drawing.Bitmap Add => (System.Drawing.Bitmap)ResourceManager.GetObject("Add", resourceCulture);
        internal static System.Drawing.Bitmap Client_Add => (System.Drawing.Bitmap)ResourceManager.GetObject("Client_Add", resourceCulture);
        internal static System.Drawing.Bitmap Client_Search1 => (System.Drawing.Bitmap)ResourceManager.GetObject("Client_Search1", resourceCulture);
        internal static System.Drawing.Bitmap Close => (System.Drawing.Bitmap)ResourceManager.GetObject("Close", resourceCulture);
        internal static System.Drawing.Bitmap Delete => (System.Drawing.Bitmap)ResourceManager.GetObject("Delete", resourceCulture);
        internal static System.Drawing.Bitmap Down => (System.Drawing.Bitmap)ResourceManager.GetObject("Down", resourceCulture);
        internal static System.Drawing.Bitmap Edit => (System.Drawing.Bitmap)ResourceManager.GetObject("Edit", resourceCulture);
        internal static System.Drawing.Bitmap Email => (System.Drawing.Bitmap)ResourceManager.GetObject("Email", resourceCulture);
        internal static System.Drawing.Bitmap Items_Default_Image => (System.Drawing.Bitmap)ResourceManager.GetObject("Items_Default_Image", resourceCulture);
        internal static System.Drawing.Bitmap Items_Search1 => (System.Drawing.Bitmap)ResourceManager.GetObject("Items_Search1", resourceCulture);
        internal static System.Drawing.Bitmap Items_add2 => (System.Drawing.Bitmap)ResourceManager.GetObject("Items_add2", resourceCulture);
        internal static System.Drawing.Bitmap Minimize => (System.Drawing.Bitmap)ResourceManager.GetObject("Minimize", resourceCulture);
        internal static System.Drawing.Bitmap Next => (System.Drawing.Bitmap)ResourceManager.GetObject("Next", resourceCulture);
        internal static System.Drawing.Bitmap OK => (System.Drawing.Bitmap)ResourceManager.GetObject("OK", resourceCulture);
        internal static System.Drawing.Bitmap PDF => (System.Drawing.Bitmap)ResourceManager.GetObject("PDF", resourceCulture);
        internal static System.Drawing.Bitmap Preview => (System.Drawing.Bitmap)ResourceManager.GetObject("Preview", resourceCulture);
        internal static System.Drawing.Bitmap Previous => (System.Drawing.Bitmap)ResourceManager.GetObject("Previous", resourceCulture);
        internal static System.Drawing.Bitmap Print => (System.Drawing.Bitmap)ResourceManager.GetObject("Print", resourceCulture);
        internal static System.Drawing.Bitmap Printer_override1 => (System.Drawing.Bitmap)ResourceManager.GetObject("Printer_override1", resourceCulture);
        internal static System.Drawing.Bitmap Webcam => (System.Drawing.Bitmap)ResourceManager.GetObject("Webcam", resourceCulture);
        internal static System.Drawing.Bitmap Printer_override => (System.Drawing.Bitmap)ResourceManager.GetObject("Printer_override", resourceCulture);
        internal static System.Drawing.Bitmap parent => (System.Drawing.Bitmap)ResourceManager.GetObject("parent", resourceCulture);
    }
}
