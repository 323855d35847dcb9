namespace wBubblesWrap {
    /// <summary>
    ///   A strongly-typed resource class for the pop sounds and the menu tile picture.
    /// </summary>
    // The project's own resource class over Audio.resx, in the layout that ResGen's /str option
    // writes, with only the members that Form1 reads.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Audio {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("wBubblesWrap.Audio", typeof(Audio).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Menu {
            get {
                object obj = ResourceManager.GetObject("Menu");
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Sound_1 {
            get {
                object obj = ResourceManager.GetObject("Sound_1");
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Sound_2 {
            get {
                object obj = ResourceManager.GetObject("Sound_2");
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Sound_3 {
            get {
                object obj = ResourceManager.GetObject("Sound_3");
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Sound_4 {
            get {
                object obj = ResourceManager.GetObject("Sound_4");
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Sound_5 {
            get {
                object obj = ResourceManager.GetObject("Sound_5");
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Sound_6 {
            get {
                object obj = ResourceManager.GetObject("Sound_6");
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Sound_7 {
            get {
                object obj = ResourceManager.GetObject("Sound_7");
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Sound_8 {
            get {
                object obj = ResourceManager.GetObject("Sound_8");
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] Sound_9 {
            get {
                object obj = ResourceManager.GetObject("Sound_9");
                return ((byte[])(obj));
            }
        }
    }
}
