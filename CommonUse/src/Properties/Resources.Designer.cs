namespace CommonUse.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CommonUse.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap apply_ping {
            get {
                object obj = ResourceManager.GetObject("apply_ping", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clear {
            get {
                object obj = ResourceManager.GetObject("clear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap clear_grey {
            get {
                object obj = ResourceManager.GetObject("clear_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap collapse {
            get {
                object obj = ResourceManager.GetObject("collapse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap expand {
            get {
                object obj = ResourceManager.GetObject("expand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap get_dut_mac {
            get {
                object obj = ResourceManager.GetObject("get_dut_mac", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id0 {
            get {
                object obj = ResourceManager.GetObject("group_id0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id0_gray {
            get {
                object obj = ResourceManager.GetObject("group_id0_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id1 {
            get {
                object obj = ResourceManager.GetObject("group_id1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id1_gray {
            get {
                object obj = ResourceManager.GetObject("group_id1_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id2 {
            get {
                object obj = ResourceManager.GetObject("group_id2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id2_gray {
            get {
                object obj = ResourceManager.GetObject("group_id2_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id3 {
            get {
                object obj = ResourceManager.GetObject("group_id3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id3_gray {
            get {
                object obj = ResourceManager.GetObject("group_id3_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id4 {
            get {
                object obj = ResourceManager.GetObject("group_id4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id4_gray {
            get {
                object obj = ResourceManager.GetObject("group_id4_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id5 {
            get {
                object obj = ResourceManager.GetObject("group_id5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_id5_gray {
            get {
                object obj = ResourceManager.GetObject("group_id5_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ping {
            get {
                object obj = ResourceManager.GetObject("ping", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ping_bright {
            get {
                object obj = ResourceManager.GetObject("ping_bright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ping_dark {
            get {
                object obj = ResourceManager.GetObject("ping_dark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ping_fail {
            get {
                object obj = ResourceManager.GetObject("ping_fail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ping_fail_png {
            get {
                object obj = ResourceManager.GetObject("ping_fail_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ping_grey {
            get {
                object obj = ResourceManager.GetObject("ping_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ping_pass {
            get {
                object obj = ResourceManager.GetObject("ping_pass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ping_pass_png {
            get {
                object obj = ResourceManager.GetObject("ping_pass_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ping_stop {
            get {
                object obj = ResourceManager.GetObject("ping_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pinging {
            get {
                object obj = ResourceManager.GetObject("pinging", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap request_ip {
            get {
                object obj = ResourceManager.GetObject("request_ip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap request_ip_grey {
            get {
                object obj = ResourceManager.GetObject("request_ip_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap set_dut_mac {
            get {
                object obj = ResourceManager.GetObject("set_dut_mac", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap set_dut_mac_grey {
            get {
                object obj = ResourceManager.GetObject("set_dut_mac_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Start {
            get {
                object obj = ResourceManager.GetObject("Start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap start_grey {
            get {
                object obj = ResourceManager.GetObject("start_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap StartAll {
            get {
                object obj = ResourceManager.GetObject("StartAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap testing_pause_16 {
            get {
                object obj = ResourceManager.GetObject("testing_pause_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap testing_pause_16_g {
            get {
                object obj = ResourceManager.GetObject("testing_pause_16_g", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap testing_start_16 {
            get {
                object obj = ResourceManager.GetObject("testing_start_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap testing_start_16_g {
            get {
                object obj = ResourceManager.GetObject("testing_start_16_g", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap testing_stop_16 {
            get {
                object obj = ResourceManager.GetObject("testing_stop_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap testing_stop_16_g {
            get {
                object obj = ResourceManager.GetObject("testing_stop_16_g", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
