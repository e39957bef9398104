namespace FenreLio.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("FenreLio.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Gets the Sage Pay logo shown on the main form (a blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap PaymentsBy
        {
            get { return (System.Drawing.Bitmap)_resourceManager.GetObject("PaymentsBy"); }
        }
    }
}
