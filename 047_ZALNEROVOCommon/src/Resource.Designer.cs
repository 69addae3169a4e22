namespace ZALNERO.VO.Common {
    using System.Drawing;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Resources;
    using System.Reflection;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    public class Resource {
    
        private static ResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("ZALNERO.VO.Common.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                resourceCulture = value;
            }
        }
        
        public static Bitmap camera {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(StringTable.StringLookup.Get(56), resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        public static string Resolutions_Res320x240 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(72), resourceCulture);
            }
        }
        
        public static string Resolutions_Res352x288 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(120), resourceCulture);
            }
        }
        
        public static string Resolutions_Res640x480 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(168), resourceCulture);
            }
        }
        
        public static string Resolutions_Res720x480 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(216), resourceCulture);
            }
        }
        
        public static string Resolutions_Res720x576 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(264), resourceCulture);
            }
        }
        
        public static string textCapture {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(312), resourceCulture);
            }
        }
        
        public static string textConfirm {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(338), resourceCulture);
            }
        }
        
        public static string textCurrentSession {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(364), resourceCulture);
            }
        }
        
        public static string textDeleteCaption {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(404), resourceCulture);
            }
        }
        
        public static string textDeleteElement {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(442), resourceCulture);
            }
        }
        
        public static string textDeleteStroke {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(480), resourceCulture);
            }
        }
        
        public static string textDockedCamera {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(516), resourceCulture);
            }
        }
        
        public static string textExportFailed {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(552), resourceCulture);
            }
        }
        
        public static string textExportSucceeded {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(588), resourceCulture);
            }
        }
        
        public static string textFileDoesNotExist {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(630), resourceCulture);
            }
        }
        
        public static string textLiveView {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(674), resourceCulture);
            }
        }
        
        public static string textLowFramerate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(702), resourceCulture);
            }
        }
        
        public static string textMSPaintNotLaunched {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(738), resourceCulture);
            }
        }
        
        public static string textNOAHPictureLimit {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(786), resourceCulture);
            }
        }
        
        public static string textSaveEditedReport {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(830), resourceCulture);
            }
        }
        
        public static string textSaveEditedReportCaption {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(874), resourceCulture);
            }
        }
        
        public static string textWarning {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(932), resourceCulture);
            }
        }
        
        public static string textWinpositionSaved {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.StringLookup.Get(958), resourceCulture);
            }
        }
        
        public static Bitmap Video {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(StringTable.StringLookup.Get(1002), resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}
