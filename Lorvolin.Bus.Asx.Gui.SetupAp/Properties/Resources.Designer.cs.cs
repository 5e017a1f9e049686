/*
 * Gives typed, static access to the bitmaps held in the assembly's Properties.Resources resource
 * set. One ResourceManager is built the first time any property needs it and is then shared by
 * every lookup. Each Bitmap property asks that manager for the object under one fixed key and
 * passes the Culture value, so assigning Culture changes the culture used by all later lookups. No
 * call order is needed, because the first property read creates the manager.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラス。文字列を検索するなどのことを行います。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Cached manager, null until the ResourceManager getter first runs, then reused by every
        /// bitmap property.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetObject call; while it is null, ResourceManager uses the
        /// current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is empty and there is no instance state, because every resource member
        /// is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Builds the manager on first access and returns the same instance on every later
            // access.
            get {
                // No lock is taken, so two threads reading at once may each build a manager;
                // whichever assignment lands last is kept, and both read the same resource set.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name in the assembly that
                    // holds this class; if it does not, the error shows up as an exception on the
                    // first GetObject call, not here.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources", typeof(Resources).Assembly);
                    // The fully built manager is stored in the field only after its constructor
                    // has finished.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Returns the override culture, which is null unless some caller has assigned one.
            get {
                return resourceCulture;
            }
            // Takes effect on the next lookup by any property; assigning null goes back to the
            // thread's UI culture.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   _1 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _1 {
            // Every bitmap property follows this pattern: GetObject returns the stored object, and
            // the cast yields null when the key is absent. It throws InvalidCastException if the
            // stored object is not a Bitmap.
            get {
                // Reads key "1"; the leading underscore belongs only to the property name, because
                // a C# identifier cannot begin with a digit.
                object obj = ResourceManager.GetObject("1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   _16 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _16 {
            get {
                // Reads key "16", not "_16"; renaming the resource means changing this string as
                // well as the property.
                object obj = ResourceManager.GetObject("16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   _4 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _4 {
            get {
                // Key "4", the same underscore rule as _1 and _16.
                object obj = ResourceManager.GetObject("4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   _9 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _9 {
            get {
                // Key "9"; together with "1", "4" and "16", these four numeric keys are read only
                // through these four properties.
                object obj = ResourceManager.GetObject("9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b_tittle_DG_ASM100 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b_tittle_DG_ASM100 {
            // Key "b_tittle_DG_ASM100"; the spelling must match the resource entry exactly, since
            // the lookup is by string.
            get {
                object obj = ResourceManager.GetObject("b_tittle_DG_ASM100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b_tittle_WV_ASM100 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b_tittle_WV_ASM100 {
            // The _WV_ variant sits beside the _DG_ one; the two are separate keys with no
            // fallback between them.
            get {
                object obj = ResourceManager.GetObject("b_tittle_WV_ASM100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b_tittle_WV_ASM100_L1 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b_tittle_WV_ASM100_L1 {
            // L1 to L4 are four distinct keys read by four separate properties; nothing here picks
            // among them by number.
            get {
                object obj = ResourceManager.GetObject("b_tittle_WV_ASM100_L1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b_tittle_WV_ASM100_L2 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b_tittle_WV_ASM100_L2 {
            get {
                object obj = ResourceManager.GetObject("b_tittle_WV_ASM100_L2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b_tittle_WV_ASM100_L3 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b_tittle_WV_ASM100_L3 {
            // Key ending "_L3", the third in the numbered run.
            get {
                object obj = ResourceManager.GetObject("b_tittle_WV_ASM100_L3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b_tittle_WV_ASM100_L4 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b_tittle_WV_ASM100_L4 {
            // Key ending "_L4", the last in the numbered run.
            get {
                object obj = ResourceManager.GetObject("b_tittle_WV_ASM100_L4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b_tittle_WV_ASM100L に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b_tittle_WV_ASM100L {
            get {
                // "b_tittle_WV_ASM100L" has no underscore before L, so it is a different key from
                // the "_L1" to "_L4" entries and must not be confused with them.
                object obj = ResourceManager.GetObject("b_tittle_WV_ASM100L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   BackGraund に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BackGraund {
            // Key "BackGraund", spelled as stored; changing the spelling here alone would make the
            // getter return null.
            get {
                object obj = ResourceManager.GetObject("BackGraund", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   BtnMain に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BtnMain {
            // Key "BtnMain"; the same cast rules as the other bitmap properties apply.
            get {
                object obj = ResourceManager.GetObject("BtnMain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CameraGroup16Unit に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CameraGroup16Unit {
            // The CameraGroup keys embed counts 16, 1, 4 and 9 in their names and are read by four
            // separate properties.
            get {
                object obj = ResourceManager.GetObject("CameraGroup16Unit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CameraGroup1Unit に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CameraGroup1Unit {
            // Key "CameraGroup1Unit".
            get {
                object obj = ResourceManager.GetObject("CameraGroup1Unit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CameraGroup4Unit に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CameraGroup4Unit {
            // Key "CameraGroup4Unit".
            get {
                object obj = ResourceManager.GetObject("CameraGroup4Unit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CameraGroup9Unit に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CameraGroup9Unit {
            // Key "CameraGroup9Unit", the last of the CameraGroup entries.
            get {
                object obj = ResourceManager.GetObject("CameraGroup9Unit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   demo_b_tittle_asm100L に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap demo_b_tittle_asm100L {
            // The demo_ keys are looked up the same way as the others, with no special handling
            // for them.
            get {
                object obj = ResourceManager.GetObject("demo_b_tittle_asm100L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   demo_b_tittle_dgasm100L1 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap demo_b_tittle_dgasm100L1 {
            // demo_b_tittle_dgasm100L1 to L4 are four separate keys, each with its own property
            // below.
            get {
                object obj = ResourceManager.GetObject("demo_b_tittle_dgasm100L1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   demo_b_tittle_dgasm100L2 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap demo_b_tittle_dgasm100L2 {
            get {
                object obj = ResourceManager.GetObject("demo_b_tittle_dgasm100L2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   demo_b_tittle_dgasm100L3 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap demo_b_tittle_dgasm100L3 {
            get {
                object obj = ResourceManager.GetObject("demo_b_tittle_dgasm100L3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   demo_b_tittle_dgasm100L4 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap demo_b_tittle_dgasm100L4 {
            // Key ending "L4", the last of the demo dgasm100 run.
            get {
                object obj = ResourceManager.GetObject("demo_b_tittle_dgasm100L4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   demo_b_tittle_wvasm100 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap demo_b_tittle_wvasm100 {
            // Key "demo_b_tittle_wvasm100", all in lower case; lookups are case-sensitive unless
            // IgnoreCase is set on the manager, and this code never sets it.
            get {
                object obj = ResourceManager.GetObject("demo_b_tittle_wvasm100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   demo_tittle_dgasm100 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap demo_tittle_dgasm100 {
            // "demo_tittle_dgasm100" has no "b_" segment, so it is a different key from the
            // demo_b_tittle entries.
            get {
                object obj = ResourceManager.GetObject("demo_tittle_dgasm100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   map2 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap map2 {
            // Key "map2", the last property; adding a resource means adding a property like this
            // one with its exact key.
            get {
                object obj = ResourceManager.GetObject("map2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
