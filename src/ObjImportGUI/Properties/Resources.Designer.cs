namespace ObjImportGUI.Properties
{
    /// <summary>
    /// Typed access to Properties/Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("ObjImportGUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap editorBG21
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("editorBG21")));
            }
        }
    }
}
