namespace NAB2Outlook.Properties {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Reflection;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
    
        private static System.Resources.ResourceManager resourceMan;
    
        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }
    
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("NAB2Outlook.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap GetBitmap01() {
            object obj = ResourceManager.GetObject(ResourceStrings.g6w9gMGyW(4502), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }

        internal static System.Drawing.Bitmap GetBitmap02() {
            object obj = ResourceManager.GetObject(ResourceStrings.g6w9gMGyW(4522), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }

        internal static System.Drawing.Bitmap GetBitmap03() {
            object obj = ResourceManager.GetObject(ResourceStrings.g6w9gMGyW(4534), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }

        internal static System.Drawing.Bitmap GetBitmap04() {
            object obj = ResourceManager.GetObject(ResourceStrings.g6w9gMGyW(4548), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }

        internal static System.Drawing.Bitmap GetBitmap05() {
            object obj = ResourceManager.GetObject(ResourceStrings.g6w9gMGyW(4570), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }

        internal static System.Drawing.Bitmap GetBitmap06() {
            object obj = ResourceManager.GetObject(ResourceStrings.g6w9gMGyW(4590), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }

        internal static System.Drawing.Bitmap GetBitmap07() {
            object obj = ResourceManager.GetObject(ResourceStrings.g6w9gMGyW(4600), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }

        internal static System.Drawing.Bitmap GetBitmap08() {
            object obj = ResourceManager.GetObject(ResourceStrings.g6w9gMGyW(4610), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
