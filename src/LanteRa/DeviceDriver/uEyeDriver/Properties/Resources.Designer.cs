namespace LanteRa.DeviceDriver.uEyeDriver.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the driver's logo and billboard (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("LanteRa.DeviceDriver.uEyeDriver.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap YourCompanyLogo
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("YourCompanyLogo"); }
        }

        internal static global::System.Drawing.Bitmap Billboard
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Billboard"); }
        }
    }
}
