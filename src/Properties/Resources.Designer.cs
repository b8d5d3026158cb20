using System.Drawing;
using System.Resources;

namespace InspectorNetworkChecker.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("InspectorNetworkChecker.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceManager;
            }
        }

        internal static Bitmap Logo
        {
            get { return (Bitmap)ResourceManager.GetObject("Logo"); }
        }

        internal static Bitmap Actions_arrow_right_icon1
        {
            get { return (Bitmap)ResourceManager.GetObject("Actions_arrow_right_icon1"); }
        }
    }
}
