namespace PersonalAlarms.Properties
{
    /// <summary>
    /// The program's resources, read from Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("PersonalAlarms.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The info icon on each alarm note.
        /// </summary>
        internal static global::System.Drawing.Bitmap information
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("information");
            }
        }
    }
}
