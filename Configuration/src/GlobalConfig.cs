/*
 * Gathers every configuration part that is not per port into one serializable object. Clone
 * deep-copies it, SetToDefault resets it, and BinaryFormatter writes or reads it as a whole. After
 * a load, Compatibility_Process fills any part the file lacked with defaults, stamps the current
 * version and then lets each part adjust itself. A successful load therefore hands the caller an
 * object with no null parts.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Configuration
{
    /// <summary>
    /// The configuration that is not per port (Config\setting.cfg, and part of every AllConfig).
    /// </summary>
    [Serializable]
    public class GlobalConfig
    {
        private const int MAJOR_VERSION = 1;
        private const int MINOR_VERSION = 0;
        /// <summary>
        /// Saved with the object and overwritten with MAJOR_VERSION.MINOR_VERSION by
        /// Compatibility_Process, so a loaded object holds 1.0 afterwards.
        /// </summary>
        private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        public BSTxStreamConfig bs_tx_stream_config = new BSTxStreamConfig();
        public BSTrafficFlowConfig bs_traffic_flow_config = new BSTrafficFlowConfig();
        public CustomCounterConfig custmon_cnt_config = new CustomCounterConfig();
        public RouterNatConfig router_nat_config = new RouterNatConfig();
        public SendMessageConfig send_message_config = new SendMessageConfig();
        public GetDutMacConfig_Global get_dut_mac_config = new GetDutMacConfig_Global();
        public SummaryScntConfig summary_scnt_config = new SummaryScntConfig();
        public MainCounterConfig main_cnt_config = new MainCounterConfig();
        public GroupChartConfig chart_config = new GroupChartConfig();
        public ChassisInfoConfig chassis_info = new ChassisInfoConfig();
        public ProtocolConfig protocol_config = new ProtocolConfig();

        public GlobalConfig Clone()
        {
            // A fresh object is built and each part is replaced by its own Clone; a part that is
            // null here stays null in the copy because of the ?. operator.
            GlobalConfig c = new GlobalConfig();
            c.version = version;
            c.bs_tx_stream_config = bs_tx_stream_config?.Clone();
            c.bs_traffic_flow_config = bs_traffic_flow_config?.Clone();
            c.custmon_cnt_config = custmon_cnt_config?.Clone();
            c.router_nat_config = router_nat_config?.Clone();
            c.send_message_config = send_message_config?.Clone();
            c.get_dut_mac_config = get_dut_mac_config?.Clone();
            c.summary_scnt_config = summary_scnt_config?.Clone();
            c.main_cnt_config = main_cnt_config?.Clone();
            c.chart_config = chart_config?.Clone();
            c.chassis_info = chassis_info?.Clone();
            c.protocol_config = protocol_config?.Clone();
            return c;
        }

        public void SetToDefault()
        {
            // Each part is replaced by a new instance before its SetToDefault runs, so references
            // held elsewhere to the old parts keep their old values.
            bs_tx_stream_config = new BSTxStreamConfig(); bs_tx_stream_config.SetToDefault();
            bs_traffic_flow_config = new BSTrafficFlowConfig(); bs_traffic_flow_config.SetToDefault();
            custmon_cnt_config = new CustomCounterConfig(); custmon_cnt_config.SetToDefault();
            router_nat_config = new RouterNatConfig(); router_nat_config.SetToDefault();
            send_message_config = new SendMessageConfig(); send_message_config.SetToDefault();
            get_dut_mac_config = new GetDutMacConfig_Global(); get_dut_mac_config.SetToDefault();
            summary_scnt_config = new SummaryScntConfig(); summary_scnt_config.SetToDefault();
            // Here and in SetNullConfigToDefault, main_cnt_config is only constructed; no
            // SetToDefault is called on it.
            main_cnt_config = new MainCounterConfig();
            chart_config = new GroupChartConfig(); chart_config.SetToDefault();
            chassis_info = new ChassisInfoConfig(); chassis_info.SetToDefault();
            protocol_config = new ProtocolConfig(); protocol_config.SetToDefault();
        }

        /// <summary>A part missing from an older file is given its defaults.</summary>
        public void SetNullConfigToDefault()
        {
            if (bs_tx_stream_config == null) { bs_tx_stream_config = new BSTxStreamConfig(); bs_tx_stream_config.SetToDefault(); }
            if (bs_traffic_flow_config == null) { bs_traffic_flow_config = new BSTrafficFlowConfig(); bs_traffic_flow_config.SetToDefault(); }
            if (custmon_cnt_config == null) { custmon_cnt_config = new CustomCounterConfig(); custmon_cnt_config.SetToDefault(); }
            if (router_nat_config == null) { router_nat_config = new RouterNatConfig(); router_nat_config.SetToDefault(); }
            if (send_message_config == null) { send_message_config = new SendMessageConfig(); send_message_config.SetToDefault(); }
            if (get_dut_mac_config == null) { get_dut_mac_config = new GetDutMacConfig_Global(); get_dut_mac_config.SetToDefault(); }
            if (summary_scnt_config == null) { summary_scnt_config = new SummaryScntConfig(); summary_scnt_config.SetToDefault(); }
            if (main_cnt_config == null) { main_cnt_config = new MainCounterConfig(); }
            if (chart_config == null) { chart_config = new GroupChartConfig(); chart_config.SetToDefault(); }
            if (chassis_info == null) { chassis_info = new ChassisInfoConfig(); chassis_info.SetToDefault(); }
            if (protocol_config == null) { protocol_config = new ProtocolConfig(); protocol_config.SetToDefault(); }
        }

        public void Compatibility_Process()
        {
            // Must run first, because the calls below dereference every part and would throw on a
            // part that an older file did not contain.
            SetNullConfigToDefault();
            version = new System.Version(MAJOR_VERSION, MINOR_VERSION);
            bs_tx_stream_config.Compatibility_Process();
            bs_traffic_flow_config.Compatibility_Process();
            custmon_cnt_config.Compatibility_Process();
            router_nat_config.Compatibility_Process();
            send_message_config.Compatibility_Process();
            get_dut_mac_config.Compatibility_Process();
            summary_scnt_config.Compatibility_Process();
            // main_cnt_config is the only part not given a Compatibility_Process call.
            chart_config.Compatibility_Process();
            chassis_info.Compatibility_Process();
            protocol_config.Compatibility_Process();
        }

        /// <summary>False when the file is missing or is not a saved GlobalConfig.</summary>
        public static bool LoadFromFile(out GlobalConfig config, string file_name)
        {
            config = null;
            if (!File.Exists(file_name))
                return false;
            // The stream is opened outside the try, so an error opening an existing file reaches
            // the caller instead of returning false.
            using (FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    // The as cast gives null for an object of another type, and any exception from
                    // Deserialize or Compatibility_Process is caught and turned into a null
                    // config; both cases return false.
                    config = new BinaryFormatter().Deserialize(fs) as GlobalConfig;
                    if (config != null)
                        config.Compatibility_Process();
                }
                catch (Exception)
                {
                    config = null;
                }
            }
            return config != null;
        }

        /// <summary>Nothing is written when the folder of the file does not exist.</summary>
        public static void SaveToFile(GlobalConfig config, string file_name)
        {
            // The folder is taken from the full path, so a bare file name is checked against the
            // current directory.
            string path = Path.GetDirectoryName(Path.GetFullPath(file_name));
            if (!Directory.Exists(path))
                return;
            // FileMode.Create replaces an existing file before writing. The stream is created
            // outside the try, so an error opening it reaches the caller, while errors from
            // Serialize are caught and not reported.
            using (FileStream fs = new FileStream(file_name, FileMode.Create, FileAccess.Write))
            {
                try
                {
                    new BinaryFormatter().Serialize(fs, config);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
