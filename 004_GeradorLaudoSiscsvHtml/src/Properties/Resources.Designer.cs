namespace GeradorLaudoSiscsvHtml.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Written in the generated form of 002's Properties/Resources.Designer.cs, with the members that
    // GeradorHtml.cs reads from Properties/Resources.resx.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GeradorLaudoSiscsvHtml.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap aprovado {
            get {
                object obj = ResourceManager.GetObject("aprovado", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up the page around the report: [css_href] and [Conteudo].
        /// </summary>
        internal static string laudo_siscsv {
            get {
                return ResourceManager.GetString("laudo_siscsv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the report's first page.
        /// </summary>
        internal static string laudo_siscsv_layout {
            get {
                return ResourceManager.GetString("laudo_siscsv_layout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the second page of a failed report, with the checked items.
        /// </summary>
        internal static string laudo_siscsv_reprovado_layout {
            get {
                return ResourceManager.GetString("laudo_siscsv_reprovado_layout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the report's stylesheet.
        /// </summary>
        internal static string laudo_siscsv_style {
            get {
                return ResourceManager.GetString("laudo_siscsv_style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap reprovado {
            get {
                object obj = ResourceManager.GetObject("reprovado", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
