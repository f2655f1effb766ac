namespace GreekEjReadUI.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("GreekEjReadUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap check_50
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("check_50")));
            }
        }

        internal static global::System.Drawing.Bitmap cross_50
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cross_50")));
            }
        }
    }
}
