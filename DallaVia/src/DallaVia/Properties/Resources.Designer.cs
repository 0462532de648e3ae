namespace DallaVia.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (the images the video cells and OutForm
    /// show; blank placeholders here).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DallaVia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap EmptyChannel02
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EmptyChannel02", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap 在线监控背景
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("在线监控背景", resourceCulture))); }
        }
    }
}
