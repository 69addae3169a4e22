/*
 * Gives typed static access to bitmaps and strings embedded in the assembly's resources. Every
 * property looks its value up by key through one lazily created ResourceManager and passes the
 * shared culture override, so a single Culture assignment redirects all later lookups. While that
 * override is null, the manager resolves each lookup against the current UI culture. The class
 * keeps no per-property values, so each getter asks the manager again on every read and can return
 * a different result after the culture changes.
 */
namespace ZenveNo.SymbolEditor.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        /// <summary>
        /// Stays null until the ResourceManager getter first runs, so loading the class touches no
        /// resources; after that first read the same manager serves every property.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every GetObject and GetString call; null by default, in which case
        /// ResourceManager uses CultureInfo.CurrentUICulture as it stands at the moment of each
        /// lookup.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Instances carry no state of their own; every other member of the class is static.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reference comparison against null, so construction happens only on the first
                // read and later reads return the stored manager.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource's manifest name; a mismatch
                    // does not fail here but makes the first GetObject or GetString throw
                    // MissingManifestResourceException.
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("ZenveNo.SymbolEditor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Takes effect for every property from the next read on: after setting a French
                // culture, TextLine returns the French string if a satellite assembly holds one,
                // otherwise the neutral-culture value.
                resourceCulture = value;
            }
        }

        internal static Bitmap add16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The key differs from the property name: add16 reads "add_16". An absent key
                // makes GetObject return null, and the cast passes that null through; a stored
                // object of another type makes the cast throw InvalidCastException.
                object obj2 = ResourceManager.GetObject("add_16", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap arrow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The four arrow resources are separate keys whose names match their properties
                // exactly, unlike add16 and delete16.
                object obj2 = ResourceManager.GetObject("arrow", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap arrow_090
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("arrow_090", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap arrow_180
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("arrow_180", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap arrow_270
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("arrow_270", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap cross
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("cross", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap dashed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("dashed", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap delete16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads key "delete_16", not the property name, following the same renaming as
                // add16.
                object obj2 = ResourceManager.GetObject("delete_16", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap errorSymbolMissing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same lookup pattern as the other bitmaps; the key matches the property name.
                object obj2 = ResourceManager.GetObject("errorSymbolMissing", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap SymbolIcon035
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("I035", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap SymbolIcon037
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("I037", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap SymbolIcon055
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("I055", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap SymbolIcon062
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("I062", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap SymbolIcon094
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("I094", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap SymbolIcon141
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("I141", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap none
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // As with every bitmap here, a missing "none" entry yields null rather than an
                // exception.
                object obj2 = ResourceManager.GetObject("none", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap normal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("normal", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap smalldashed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("smalldashed", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap SVGgrid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // "SVGgrid" and "SVGgrid1" are two distinct keys, so the two properties can return
                // different images.
                object obj2 = ResourceManager.GetObject("SVGgrid", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap SVGgrid1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("SVGgrid1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static string TextEllipse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // GetString returns null when the key is absent and throws
                // InvalidOperationException when the stored value is not a string.
                return ResourceManager.GetString("TextEllipse", resourceCulture);
            }
        }

        internal static string TextLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("TextLine", resourceCulture);
            }
        }

        internal static string TextPolygon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("TextPolygon", resourceCulture);
            }
        }

        internal static string TextSaveChanges
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Resolved against resourceCulture at call time, like the other text properties,
                // so the returned string can change after Culture is set.
                return ResourceManager.GetString("TextSaveChanges", resourceCulture);
            }
        }

        internal static string TextSymbolKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("TextSymbolKey", resourceCulture);
            }
        }
    }
}
