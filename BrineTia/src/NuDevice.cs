/*
 * Wraps a RalteNor command backend for NuStreams or Knight hardware and keeps a local model of
 * every chassis, board and port that the server reports. Commands go out through the private Send
 * overloads, which look up the cached Port and its PortProperty before passing the card type to
 * raltenor. Reports come back on a separate thread into RptReceiver, which updates Port state and
 * posts EventType events. Two caches are shared by both sides: control_ports, with one Port per
 * chassis ID, and sub_ports, keyed by chassis ID and then uid. ConnectNuServer must run first, and
 * the query acknowledgement then fills both caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Data;
using System.Text.RegularExpressions;
using CommonUse;
using CommonUse.APIDeclare;
using System.ComponentModel;

namespace BrineTia
{
    /// <summary>
    /// NuDevice 是用来控制和侦测整个或者部分NuDevice所有板卡封装的类。
    /// 可以用在任何系统。
    /// </summary>
    public class NuDevice
    {
        /// <summary>本类发出的事件种类</summary>
        public enum EventType
        {
            /// <summary>
            /// Events are posted cast to byte, so each member's position (ConnectAck 0 through
            /// PhyBriefReport 26) is the code a handler receives. Inserting a member shifts every
            /// later code and every ACTION alias built from these values.
            /// </summary>
            ConnectAck,
            FetchInfoFinished,
            MyLock,
            OtherLock,
            Unlock,
            RemovePort,
            TxStart,
            TxStop,
            TxPause,
            CapStateChanged,
            CapStart,
            CapStop,
            CaptureBuffer,
            MainCounter,
            StreamCounter,
            ClientNumber,
            EepromReport,
            DBGReport,
            PingReport,
            LinkReport,
            BoardStatusReport,
            /// <summary>
            /// Posted once per report after RptReceiver's switch, carrying the raw buffer pointer
            /// and length instead of parsed data.
            /// </summary>
            RalteNorOriginalReport,
            PhyReport,
            LrpgTxStart,
            LrpgTxStop,
            LrpgCounter,
            PhyBriefReport,
        };
        /// <summary>EventType under the names of the controller's event handler; GLOBAL_RELEASE_LED is never raised</summary>
        public enum ACTION
        {
            /// <summary>
            /// Each alias takes its EventType position as its value. For example, GLOBAL_LOCK_ALERT
            /// is 3 because OtherLock is the fourth member, so a handler can compare the received
            /// byte with either enum.
            /// </summary>
            GLOBAL_LOCK_ALERT = (int)EventType.OtherLock,
            GLOBAL_RELEASE = (int)EventType.Unlock,
            GLOBAL_START_TRAFFIC = (int)EventType.TxStart,
            GLOBAL_STOP_TRAFFIC = (int)EventType.TxStop,
            GLOBAL_PAUSE_TRAFFIC = (int)EventType.TxPause,
            REPORT_SYSTEM_INFO = (int)EventType.BoardStatusReport,
            REPORT_ABOUT_INFO = (int)EventType.EepromReport,
            REPORT_COUNTER = (int)EventType.MainCounter,
            REPORT_STREAM_COUNTER = (int)EventType.StreamCounter,
            SPEED_CHANGED = (int)EventType.LinkReport,
            RX_AUTO_NEGOTIATION_SUCCESS = (int)EventType.PhyReport,
            LOW_RATE_TX_SEND_STATE_HANDLE = (int)EventType.LrpgTxStart,
            LOW_RATE_TX_STOP_STATE_HANDLE = (int)EventType.LrpgTxStop,
            LOW_RATE_TX_HANDLE_RECIVIED_COUNTER_REPORT = (int)EventType.LrpgCounter,
            REPORT_PHY_LINK_PARTNER_ABILITY = (int)EventType.PhyBriefReport,
            /// <summary>
            /// 100 lies outside the 0 to 26 range of EventType, so it cannot collide with any
            /// posted event code.
            /// </summary>
            GLOBAL_RELEASE_LED = 100,
        }

        /// <summary>本类中的事件</summary>
        public event CommonUseEventArgs.EventHandler EventHandler;
        /// <summary>接收封包的回调</summary>
        event Nu_SYS_API.usr_rxpkt_handler Usr_Rxpkt_Handler;
        /// <summary>是否正在使用Demo模式联机</summary>
        public bool IsDemoMode = false;
		/// <summary>与NuServer已经建立连接</summary>
        public bool IsConnected = false;
        /// <summary>已经获得全部或者部分板卡信息</summary>
        public bool FetchInfoFinished = false;
        /// <summary>与NuServer连线成功</summary>
        public bool connect_nuserver_ok = false;
        /// <summary>是否是命令行应用程序</summary>
        public bool CommandMode = false;
        /// <summary>允许查询TorraRa板卡的序列号, 从伺服器取得MAC ADDR, 和植入MAC ADDR到EEPROM中 (注意: 同一时间这个API在全世界只允许被一台电脑使用.)</summary>
        public bool CheckAPLicense = true;
        /// <summary>
        /// 0xFFFF means no client ID has been assigned yet. RptReceiver accepts a query
        /// acknowledgement only while this value is set, and both Init methods and
        /// DisconnectNuServer put it back.
        /// </summary>
        ushort self_clientid = 0xFFFF;
        /// <summary>链接中有相同CID的chassis(of packet engine controller ports)或多或少会造成对一个 chassis 的不精确读取</summary>
        public int Use_Same_Cid = -1;
        /// <summary>记录nuserver的客户端数量</summary>
        byte num_of_client = 1;
        /// <summary>
        /// Holds the non-control ports. The outer key is the chassis ID and the inner key is the
        /// uid from PortBase.encodeUid. Both levels are sorted, so every loop over this cache runs
        /// in chassis order and then uid order. The query acknowledgement fills it,
        /// CorrectSubAndControlPorts trims it, and RemoveChassis and the Init methods empty it.
        /// </summary>
        SortedDictionary<ushort, SortedDictionary<UInt32, Port>> sub_ports = new SortedDictionary<ushort, SortedDictionary<UInt32, Port>>();
        /// <summary>
        /// Holds one control-card Port per chassis ID. ExistChassis and GetControlPort treat
        /// membership here as proof that a chassis exists, and GetPort falls back to it when no sub
        /// port matches.
        /// </summary>
        SortedDictionary<ushort, Port> control_ports = new SortedDictionary<ushort, Port>();
        /// <summary>
        /// Set once by the constructor. It decides which property tables are registered and which
        /// RalteNor demo or normal subclass InitDemo and InitNormal create.
        /// </summary>
        NuDevice.DeviceType device_type;
        /// <summary>指向NuAPI接口的指针</summary>
        public RalteNor raltenor;
        /// <summary>创建一个NuDevice类</summary>
        /// <param name="value">板卡类型</param>
        public NuDevice(NuDevice.DeviceType value = NuDevice.DeviceType.NuStreams)
        {
            // RptReceiver is attached before any backend exists, so the delegate later passed to
            // raltenor.Init already routes every incoming report to this object.
            this.Usr_Rxpkt_Handler += this.RptReceiver;
            this.device_type = value;
            // Loads the card property tables for the chosen device type. GetProperty, Port.Init
            // and the query handler all look cards up there, so this must happen before any
            // connection.
            AllPortsProperties.RegisterAllCards(this.device_type);
        }
        #region Get the version or license of dll, nuserver, card
        /// <summary>取得目前客戶端正在使用的API动态链接库版本</summary>
        public string APIVersion
        {
            get
            {
                // raltenor is assigned only in InitDemo or InitNormal, so this getter needs an
                // earlier ConnectNuServer. The DLL fills a 10-byte buffer with the version text,
                // which is converted to a string and prefixed with "v".
                byte[] major_minor_build = new byte[10];
                raltenor.Nu_SYS_GetVerNum(major_minor_build);
                string api_ver = Utility.ByteArrToString(major_minor_build);
                return "v" + api_ver;
            }
        }
        public DeviceType GetDeviceType()
        {
            return device_type;
        }
        #endregion
        #region Connect/Disconnect NuServer
        /// <summary>初始化API以及连上伺服器(取得必要的板卡数据)</summary>
        /// <param name="ip">服务器IP,如果ip为"demo",那么将会使用Demo模式</param>
        /// <returns></returns>
        public bool ConnectNuServer(string ip)
        {
            // Only the exact lowercase string "demo" selects the demo backend. Any other string
            // goes to the normal backend and is sent as the server address in the CONN_SERVER
            // command.
            if (ip == "demo")
                InitDemo();
            else
                InitNormal();
            // CONN_SERVER is sent synchronously through the chassis-less Send, with the address as
            // its config. The result decides further down whether the connection is kept or
            // released.
            bool result = Send(CmdID.CONN_SERVER, true, ip);
            // These four requests walk the caches and send READ_EEPROM or BOARD_STATUS to
            // registered cards whose property allows it. They run whatever the connect result was,
            // and they reach only ports cached at this moment. Control cards are asked before sub
            // ports, and sub boards are asked through port 1 only.
            GetEeprom_CtrlPort();
            GetBoardStatus_CtrlPort();
            GetBoardStatus_SubPort();
            GetEeprom_SubPort();
            // On success, connect_nuserver_ok allows a later DisconnectNuServer to act. On
            // failure, Release frees a normal backend (it returns immediately in demo mode) and
            // the flag stays false, so DisconnectNuServer does nothing.
            if (result == true)
                connect_nuserver_ok = true;
            else
                Release();
            return result;
        }
        /// <summary>中断连接伺服器及 释放相应资源</summary>
        public void  DisconnectNuServer()
        {
            // Without an earlier successful connect this returns before sending anything, so a
            // repeated call or a call before connecting has no effect.
            if (connect_nuserver_ok == false)
                return;
 	        // DISCONN_SERVER goes through the backend, so it is sent before Release frees that
 	        // backend.
 	        Send(CmdID.DISCONN_SERVER);
            Release();
            /* reset */
            self_clientid = 0xFFFF;
            Use_Same_Cid = -1;
            IsConnected = false;
            connect_nuserver_ok = false;
        }
        /// <summary>终止服务器程序</summary>
        public void TerminateServer()
        {
            // Sent synchronously through the current backend with no config. It changes neither
            // the connection flags nor the caches.
            Send(CmdID.TERMINATE_SERVER);
        }
        #endregion
        #region Init NuDevice
        /// <summary>
        /// Replaces any previous backend with a demo one for device_type, gives it the receive
        /// handler and clears all cached ports. Unlike InitNormal, it sets IsConnected at once
        /// instead of waiting for the query acknowledgement.
        /// </summary>
        private void InitDemo()
        {
            /* init */
            if (raltenor != null)
                raltenor.Release();
            // Each DeviceType member maps to its own demo subclass, and both members are handled,
            // so raltenor always holds a new instance after this switch.
            switch (device_type)
            {
                case DeviceType.NuStreams:
                    raltenor = new RalteNor_Demo_NuStreams();
                    break;
                case DeviceType.Knight:
                    raltenor = new RalteNor_Demo_Knight();
                    break;
            }
            // Init receives the delegate built in the constructor, which points at RptReceiver.
            // Reports from this backend therefore arrive in this object.
            raltenor.Init(Usr_Rxpkt_Handler);
            /* reset */
            sub_ports.Clear();
            control_ports.Clear();
            self_clientid = 0xFFFF;
            /* variable initial */
            IsDemoMode = true;
            IsConnected =  true; //Demo 模式的联机代表已经获得所有板卡的信息
            // Cleared so the EEPROM handler can announce FetchInfoFinished again once every usable
            // port has reported on this connection.
            FetchInfoFinished = false;
            /* done */
        }
        /// <summary>
        /// Follows the same sequence as InitDemo but with the normal backend. It also clears
        /// Use_Same_Cid and connect_nuserver_ok, and leaves IsConnected false until RptReceiver
        /// handles the query acknowledgement.
        /// </summary>
        private void InitNormal()
        {
            /* init */
            if (raltenor != null)
                raltenor.Release();
            switch (device_type)
            {
                case DeviceType.NuStreams:
                    raltenor = new RalteNor_Normal_NuStreams();
                    break;
                case DeviceType.Knight:
                    raltenor = new RalteNor_Normal_Knight();
                    break;
            }
            // The backend's reports flow into RptReceiver from here on. Because the caches are
            // cleared right after, a report that arrives in between finds no port and is only
            // forwarded raw.
            raltenor.Init(Usr_Rxpkt_Handler);
            /* reset */
            sub_ports.Clear();
            control_ports.Clear();
            self_clientid = 0xFFFF;
            /* variable initial */
            IsDemoMode = false;
            IsConnected = false; //Normal 模式的联机代表和服务器取得联系而已
            FetchInfoFinished = false;
            Use_Same_Cid = -1;
            connect_nuserver_ok = false;
            /* done */
        }
        #endregion

        #region report receiver
        /// <summary>Packet Engine接收数据包(reports)回调函数
        /// (注意：本函数在独立的执行緖(Thread)工作.)(建议:运用信箱传递资料或者发出 Event,以免混乱执行緖的执行步骤.)</summary>
        /// <param name="buffer_address">Pointer to a buffer containing the received packet.</param>
        /// <param name="buff_len">The real buffer length of this packet, destination buffer pointed by the parameter of "packet" can only be 1K-byte size.</param>
        public void RptReceiver(IntPtr buffer_address, uint buff_len)
        {
            // The common header is read straight from unmanaged memory, so buffer_address must
            // point at least at a complete NU_SYS_PKT_FORMAT_T. This method only reads through the
            // pointer and never frees it.
            NU_SYS_PKT_FORMAT_T pkt_head = (NU_SYS_PKT_FORMAT_T)Marshal.PtrToStructure(buffer_address, typeof(NU_SYS_PKT_FORMAT_T));
            // Multi-byte header fields are byte-swapped before use. For example, a field holding
            // 0x0001 becomes 0x0100, which is 256, the counter report case below. The single-byte
            // board and port IDs need no swap.
            UInt16 cmdid = Helper_Endian.SwapUInt16(pkt_head.cmdid);
            UInt16 subcmdid = Helper_Endian.SwapUInt16(pkt_head.subcmdid);
            UInt16 chasid = Helper_Endian.SwapUInt16(pkt_head.para.simple.chasid);
            byte boardid = pkt_head.para.simple.boardid;
            byte portid = pkt_head.para.simple.portid;
            UInt16 card_type = Helper_Endian.SwapUInt16(pkt_head.cardtype);
            // Both lookups use the swapped header IDs and return null for a port that is not
            // cached, for example before the query acknowledgement. GetProperty goes through
            // GetPort, so it is null whenever port_of_rpt is, and most cases below stop on null.
            Port port_of_rpt = GetPort(chasid, boardid, portid);
            PortProperty my_port_property = GetProperty(chasid, boardid, portid);

            /* handle the reports */
            switch (cmdid)
            {
                // Builds the port caches from the server's port list and fixes this client's ID.
                // Only the first acknowledgement after an Init is used. Any later one is logged
                // and ignored, because self_clientid no longer holds 0xFFFF.
                case 33022: //RMModule_QUERY_ACK_ID, CMDID_QUERY_ACK
                    if (self_clientid != 0xFFFF)
                    {
                        LogFile.WriteLog("Got another QUERY_ACK_ID,current client ID is " + self_clientid + ", the new client ID is " + Helper_Endian.SwapUInt16(pkt_head.clientid));
                        break;
                    }
                    // The client ID is stored before the port list is parsed. Even a report
                    // without ports therefore blocks later acknowledgements until the next Init.
                    self_clientid = Helper_Endian.SwapUInt16(pkt_head.clientid);
                    // Parse_QueryReport returns null when the report lists no ports. The caches
                    // then stay empty, IsConnected stays unchanged and no ConnectAck is posted.
                    NU_SYS_QUERY_T[] nu_sys_query = Parser.Parse_QueryReport(buffer_address, buff_len);
                    if (nu_sys_query == null)
                    {
                        LogFile.WriteLog("Got QUERY_ACK_ID but there is no ports in the report,the client ID is " + self_clientid);
                        break;
                    }
                    /* debug */
                    {
                        // Log text lists each port as (chassis,board,port)-name(portstatus=n). For
                        // card types missing from the tables, the raw card id appears instead of
                        // the name.
                        StringBuilder QueryAckText = new StringBuilder();
                        QueryAckText.Append("Rx QUERY_ACK_ID, client ID is " + self_clientid + ", ports list: ");
                        foreach (NU_SYS_QUERY_T per_port in nu_sys_query)
                        {
                            QueryAckText.Append("(");
                            QueryAckText.Append(per_port.chasid.ToString());
                            QueryAckText.Append(",");
                            QueryAckText.Append(per_port.boardid.ToString());
                            QueryAckText.Append(",");
                            QueryAckText.Append(per_port.portid.ToString());
                            QueryAckText.Append(")-");
                            PortProperty property = AllPortsProperties.GetProperty(per_port.cardtype, per_port.boardid, per_port.portid);
                            if (property == null)
                                QueryAckText.Append("Unknown(card id=" + per_port.cardtype + " portstatus=" + per_port.portstatus + "), ");
                            else
                                QueryAckText.Append(property.CardName + "(portstatus=" + per_port.portstatus + "), ");
                        }
                        CommonUse.LogFile.WriteLog(QueryAckText.ToString());
                    }
                    /* debug */
                    foreach (NU_SYS_QUERY_T per_port in nu_sys_query)
                    {
                        // A new Port is created for every listed entry. Init copies the IDs and
                        // names and wires the stream counter callbacks back to GetTxState and
                        // GetTxStreamCounter on this object.
                        Port port = new Port();
                        // A port reported with status 1 starts as OtherLock and any other status
                        // starts as UnLock. It never starts as MyLock; only a later port status
                        // report that names this client's ID sets MyLock.
                        port.Init(per_port.chasid, per_port.boardid, per_port.portid, per_port.cardtype, GetTxState, GetTxStreamCounter);
                        /* 记录这块板卡是否已经被别人占用 */
                        if (per_port.portstatus == 1)
                            port.LockStatus = Port.PortLockStatus.OtherLock;
                        else
                            port.LockStatus = Port.PortLockStatus.UnLock;
                        /* 如果 port is control card(CardType) */
                        if (port.IsCardRegisted == true &&
                            AllPortsProperties.GetProperty(port.CardType, per_port.boardid, per_port.portid).IsControlCard == true
                           )
                        {
                            /* 避免控制卡的cid 有重复 */
                            if (GetControlPort(port.cid) == null)
                            {
                                // A control card is stored by chassis ID alone. The GetControlPort
                                // check above lets the first card seen for a chassis win.
                                AddPortToControlPorts(port);
                            }
                            else
                            {
                                // A duplicate chassis ID stops the loop. This break leaves the
                                // foreach, not the switch, so the remaining listed ports are not
                                // cached, but the correction pass, IsConnected and ConnectAck
                                // below still run.
                                Use_Same_Cid = port.cid;
                                LogFile.WriteLog("Got a same chassis ID, chassis ID is " + Use_Same_Cid);
                                break;
                            }
                        }
                        /* 增加为sub port */
                        else
                        {
                            // Registered non-control cards and all unregistered card types are
                            // stored here. AddPortToSubPorts ignores an entry whose uid is already
                            // present.
                            AddPortToSubPorts(port);
                        }
                    }
                    // Runs once after all ports are added. It drops sub ports of chassis that have
                    // no control card and boards numbered beyond the control card's slot count.
                    CorrectSubAndControlPorts();
                    // Set only after the caches are final, so a handler reacting to ConnectAck
                    // sees the complete port list.
                    IsConnected = true;
                    CommonUseEventArgs.PostEvent(this,
                                            EventHandler,
                                            (byte)EventType.ConnectAck,
                                            null,
                                            null);
                    break;
                case 33017: //RMModule_QUERYNUMOFCLIENT_ACK_ID
                    // Stores the reported count that GetNumOfClient waits for. That method polls
                    // num_of_client for a change away from its 255 marker.
                    QUERYNUMOFCLIENT_RPT_T NumOfClient_RPT = Parser.Parse_QueryNumOfClient_Report(buffer_address, buff_len);
                    num_of_client = NumOfClient_RPT.num_of_client;
                    break;
                case 3584: //RMModule_PORTSTATUSREPORT_ID, CMDID_PORTSTATUS
                     
                    // Ignored for ports that are not cached and for card types missing from the
                    // property tables, so no lock state is kept for unknown hardware.
                    if (port_of_rpt == null || AllPortsProperties.IsCardRegisted(card_type) == false)
                         break ;
                    // A portstatus other than 0 or 1 matches neither inner case, so it changes no
                    // state and posts no lock event.
                    PortStatus_T portstatus = Parser.Parse_PortStatus(buffer_address, buff_len);
                    if (LogFile.EnableLog == true)
                        LogFile.WriteLog(string.Format("{0} Rx RMModule_PORTSTATUSREPORT_ID,portstatus={1} client_id={2}", port_of_rpt.PortTag, portstatus.portstatus, portstatus.client_id));
                    /* 檢查此埠口的鎖定狀態 */
                    switch (portstatus.portstatus)
                    {
                        // Status 1 is a lock, and the client_id in the report decides whose lock
                        // it is. On this client's own lock, Reset puts all run states back to Stop
                        // and zeroes the start reference counts, so the next start command for
                        // each feature is really sent.
                        case 1:
                            if (portstatus.client_id == self_clientid)
                            {
                                port_of_rpt.LockStatus = Port.PortLockStatus.MyLock;
                                port_of_rpt.Reset();
                                CommonUseEventArgs.PostEvent(this,
                                                EventHandler,
                                                (byte)EventType.MyLock,
                                                chasid,
                                                boardid,
                                                portid,
                                                null,
                                                null);
                            }
                            else
                            {
                                // A lock held by any other client ID only changes LockStatus; run
                                // states and counters are kept as they were.
                                port_of_rpt.LockStatus = Port.PortLockStatus.OtherLock;
                                CommonUseEventArgs.PostEvent(this,
                                                EventHandler,
                                                (byte)EventType.OtherLock,
                                                chasid,
                                                boardid,
                                                portid,
                                                null,
                                                null);
                            }
                            break;
                        // Status 0 releases the port. Capture is marked stopped, but the Tx, Rx
                        // and counter states are left unchanged.
                        case 0:
                            port_of_rpt.LockStatus = Port.PortLockStatus.UnLock;
                            port_of_rpt.Cap_State = Port.CapState.Stop;
                             CommonUseEventArgs.PostEvent(this,
                                            EventHandler,
                                            (byte)EventType.Unlock,
                                            chasid,
                                            boardid,
                                            portid,
                                            null,
                                            null);
                            break;
                    }
                    break;
                // Stores the EEPROM data on the reporting Port and marks the whole board ready. It
                // may also complete the initial information fetch for this connection.
                case 7680: //RMModule_EEPROMREPORT_ID
                    if (port_of_rpt == null || my_port_property == null)
                        break;
                    RMModule_EEPROMREPORT_T eeprom_rpt = Parser.Parse_Eeprom(buffer_address, buff_len);
                    // The port's property is passed along so the EEPROM handler can read the data
                    // the way this card type requires.
                    port_of_rpt.eeprom_report.SetEEPROMData(eeprom_rpt, my_port_property);
                    {
                        // GetBoardPorts searches only sub_ports. For a control card, only the
                        // reporting Port itself is marked ready, by the line after the loop. This
                        // per-board spreading lets ConnectNuServer ask only port 1 of each sub
                        // board.
                        foreach (Port port in GetBoardPorts(port_of_rpt.cid, port_of_rpt.bid))
                        {
                            port.eeprom_report.EepromDataIsReady = true;
                        }
                        port_of_rpt.eeprom_report.EepromDataIsReady = true;
                        {
                            StringBuilder log = new StringBuilder();
                            log.Append(string.Format("{0} Rx RMModule_EEPROMREPORT_ID, ", port_of_rpt.PortTag));
                            // License fields are logged only for control cards, since those are
                            // the cards whose EEPROM the license checks in IsThisChassisUseable
                            // read.
                            if (my_port_property.IsControlCard == true)
                            {
                                log.Append(" HW License="); log.Append(port_of_rpt.eeprom_report.HWLicenseType);
                                log.Append(", HW Upgrade/Usage="); log.Append(port_of_rpt.eeprom_report.HWLicense);
                                log.Append(", SW License="); log.Append(port_of_rpt.eeprom_report.SWLicenseType);
                                log.Append(", SW Upgrade/Usage="); log.Append(port_of_rpt.eeprom_report.SWLicense);
                            }
                            LogFile.WriteLog(log.ToString());
                        }
                        /* if get all card's eeprom ack */
                        CommonUseEventArgs.PostEvent(this,
                                                EventHandler,
                                                (byte)EventType.EepromReport,
                                                chasid,
                                                boardid,
                                                portid,
                                                eeprom_rpt,
                                                null);
                        // FetchInfoFinished is announced once per connection. It needs IsConnected
                        // from the query acknowledgement, the flag blocks every repeat, and
                        // CheckAllUseablePortsEepromReady must find every usable port that allows
                        // EEPROM fetch already reported.
                        if (IsConnected == true && FetchInfoFinished == false && CheckAllUseablePortsEepromReady() == true)
                        {
                            FetchInfoFinished = true;
                            CommonUseEventArgs.PostEvent(this,
                                                    EventHandler,
                                                    (byte)EventType.FetchInfoFinished);

                        }
                    }
                    break;
                // Only ports locked by this client react. TxStart is posted only on a change into
                // Start, but SetStartTx runs on every start acknowledgement, even when the port
                // was already sending.
                case 32772: //RMModule_START_ACK_ID, CMDID_TXSTART 發送數據
                    if (port_of_rpt == null || port_of_rpt.LockStatus != Port.PortLockStatus.MyLock)
                        break;
                    if (port_of_rpt.Tx_State != Port.TxState.Start)
                    {
                        port_of_rpt.Tx_State = Port.TxState.Start;
                        CommonUseEventArgs.PostEvent(this,
                                                    EventHandler,
                                                    (byte)EventType.TxStart,
                                                    chasid,
                                                    boardid,
                                                    portid);
                    }
                    port_of_rpt.main_cnt_report.SetStartTx();
                    break;
                // Unlike the start acknowledgement, SetResumeTx and the event both happen only on
                // a change into Start. When LocalResumeTx or GlobalResumeTx has already set Start,
                // this acknowledgement changes nothing and posts no second TxStart.
                case 32775: //RMModule_RESUMETX_ID, CMDID_TXRESUME
                    if ( port_of_rpt != null && 
                         port_of_rpt.LockStatus == Port.PortLockStatus.MyLock &&
                         port_of_rpt.Tx_State != Port.TxState.Start)
                    {
                        port_of_rpt.Tx_State = Port.TxState.Start;
                        port_of_rpt.main_cnt_report.SetResumeTx();
                        CommonUseEventArgs.PostEvent(this,
                                                    EventHandler,
                                                    (byte)EventType.TxStart,
                                                    chasid,
                                                    boardid,
                                                    portid);
                    }
                    break;
                // The stop acknowledgement and end-of-transmission share this path. The state
                // change, SetStopTx and TxStop happen once, but the end line is logged for every
                // such report on a locked port.
                case 32773: //RMModule_STOP_ACK_ID, CMDID_TXSTOP 停止發送數據
                case 768: //RMModule_TXEND_ID, 停止發送數據
                    if (port_of_rpt != null && 
                        port_of_rpt.LockStatus == Port.PortLockStatus.MyLock)
                    {
                        if (port_of_rpt.Tx_State != Port.TxState.Stop)
                        {
                            port_of_rpt.Tx_State = Port.TxState.Stop;
                            port_of_rpt.main_cnt_report.SetStopTx();
                            CommonUseEventArgs.PostEvent(this,
                                                        EventHandler,
                                                        (byte)EventType.TxStop,
                                                        chasid,
                                                        boardid,
                                                        portid);
                        }
                        LogFile.WriteLog(port_of_rpt.PortName + " Tx End");
                    }
                    break;
                // Only a real change into Pause posts TxPause. When LocalPauseTx or GlobalPauseTx
                // has already set Pause locally, this acknowledgement stays quiet.
                case 32774: //RMModule_PAUSE_ID, CMDID_TXPAUSE
                    if (port_of_rpt != null && 
                        port_of_rpt.LockStatus == Port.PortLockStatus.MyLock &&
                        port_of_rpt.Tx_State != Port.TxState.Pause)
                    {
                        port_of_rpt.Tx_State = Port.TxState.Pause;
                        CommonUseEventArgs.PostEvent(this,
                                                     EventHandler,
                                                     (byte)EventType.TxPause,
                                                     chasid,
                                                     boardid,
                                                     portid);
                    }
                    break;
                // Capture state follows the acknowledgements only for ports this client has
                // locked, and only on an actual change, so repeated acknowledgements post a single
                // CapStart.
                case 32776: //RMModule_STARTCAP_ACK_ID, CMDID_STARTCAP
                    if (port_of_rpt != null &&
                        port_of_rpt.LockStatus == Port.PortLockStatus.MyLock &&
                        port_of_rpt.Cap_State != Port.CapState.Start)
                    {
                        port_of_rpt.Cap_State = Port.CapState.Start;
                        CommonUseEventArgs.PostEvent(this,
                                                     EventHandler,
                                                     (byte)EventType.CapStart,
                                                     chasid,
                                                     boardid,
                                                     portid);
                    }
                    break;
                // Mirror of the capture start case. A port already in Stop, for example after an
                // unlock report, posts no CapStop.
                case 32777: //RMModule_STOPCAP_ACK_ID, CMDID_STOPCAP
                    if (port_of_rpt != null && 
                        port_of_rpt.LockStatus == Port.PortLockStatus.MyLock &&
                         port_of_rpt.Cap_State != Port.CapState.Stop)
                    {
                        port_of_rpt.Cap_State = Port.CapState.Stop;
                        CommonUseEventArgs.PostEvent(this,
                                            EventHandler,
                                            (byte)EventType.CapStop,
                                            chasid,
                                            boardid,
                                            portid);
                    }
                    break;
                // The counter start and stop acknowledgements update the flag for any cached port,
                // locked or not, and post no event.
                case 32778: //RMModule_SET_CNT_START_ID, CMDID_STARTCNT
                    //打开MAIN计数器;
                    if (port_of_rpt != null)
                    {
                        port_of_rpt.MainCounter_State = Port.CounterState.Start;
                    }
                    break;
                case 32779: //RMModule_IS_CNT_STOP_ID, CMDID_STOPCNT
                    if (port_of_rpt != null)
                    {
                        port_of_rpt.MainCounter_State = Port.CounterState.Stop;
                    }
                    break;
                // Skipped in command mode (set by GetNumOfClient), for uncached ports and when
                // subcmdid is 1. Only the remaining counter reports update the counter handler and
                // post MainCounter.
                case 256: //RMModule_COUNTERREPORT_ID, CMDID_COUNTERLAYER
                    if (CommandMode == true ||
                        port_of_rpt == null ||
                        my_port_property == null)
                        break;
                    if (subcmdid == 1) //回傳counter report or not
                        break;
 
                    RMModule_COUNTERREPORT_T counter_rpt = Parser.Parse_Counter(buffer_address, buff_len);
                    // Receive state is judged from the byte rate alone: a report with RxByteRate 0
                    // marks the port stopped and any other value marks it started.
                    if (counter_rpt.RxByteRate != 0)
                        port_of_rpt.Rx_State = Port.RxState.Start;
                    else
                        port_of_rpt.Rx_State = Port.RxState.Stop;
                    // The link speed comes from the cached link status of the sub port, or 0 when
                    // the port is not a sub port. The cast to ulong drops any fractional part
                    // before the counter handler uses it.
                    double speed = GetLinkSpeed(port_of_rpt.cid, port_of_rpt.bid, port_of_rpt.pid);
                    port_of_rpt.main_cnt_report.SetCounterReport(counter_rpt, (ulong)speed, my_port_property);

                    // The event carries the handler's CounterReport after this update, not the raw
                    // parsed structure.
                    CommonUseEventArgs.PostEvent(this,
                                            EventHandler,
                                            (byte)EventType.MainCounter,
                                            chasid,
                                            boardid,
                                            portid,
                                            port_of_rpt.main_cnt_report.CounterReport,
                                            null);
                    break;
                // The current Tx_State is passed to SetClearCounter together with the clear, so
                // the counter handler knows whether the port is still sending.
                case 32781: //RMModule_IS_CNT_CLEAR_ID, CMDID_CLEARCNT
                    if (port_of_rpt != null)
                        port_of_rpt.main_cnt_report.SetClearCounter(port_of_rpt.Tx_State);
                    break;
                case 32815: //RMModule_IS_RXCNTCLEAR_ID, CMDID_CLEAR_RATECOUNTER
                    if (port_of_rpt != null)
                        port_of_rpt.scnt_report.ClearScntCache();
                    break;
                case 32812: //RMModule_RXCNTSTART_ID, RMMODULE_RXCNTSTART
                    if (port_of_rpt != null)
                    {
                        port_of_rpt.StreamCounter_State = Port.CounterState.Start;
                    }
                    break;
                case 32813: //RMModule_RXCNTSTOP_ID, RMMODULE_RXCNTSTOP
                    if (port_of_rpt != null)
                    {
                        port_of_rpt.StreamCounter_State = Port.CounterState.Stop;
                    }
                    break;
                // One stream counter report is applied twice: first to the reporting port, with
                // its latency offset, speed and line-rate unit, then to every other cached sub
                // port through SetOtherPortScntReport. Each port whose handler returns rows gets
                // its own StreamCounter event.
                case 5376: //RMModule_PORT_STREAM_COUNTERREPORT_ID, CMDID_RXCNTREPORT
                    if (CommandMode == true ||
                        port_of_rpt == null ||
                        my_port_property == null)
                        break;
                    // GetSpeed returns UInt32.MaxValue for a port that is not a sub port.
                    // GetLatencyOffset picks the offset that matches the port's current link
                    // status.
                    uint speed_ = GetSpeed(chasid, boardid, portid);
                    PORT_STREAM_COUNTERREPORT_T[] PortStreamCnt_RPT = Parser.Parse_StreameCntData(buffer_address, buff_len);
                    uint latency_offset = GetLatencyOffset(chasid, boardid, portid);
                    HandleReport_Scnt.Report[] scnt_rpt = port_of_rpt.scnt_report.SetScntReport(PortStreamCnt_RPT, latency_offset, speed_, my_port_property.Counter.Line_Rate_Unit);
                    // An event is posted only when the handler returns at least one row, so
                    // reports with nothing to show stay silent.
                    if (scnt_rpt != null && scnt_rpt.Length != 0)
                    {
                        CommonUseEventArgs.PostEvent(this,
                                            EventHandler,
                                            (byte)EventType.StreamCounter,
                                            chasid,
                                            boardid,
                                            portid,
                                            scnt_rpt);
                    }
                    /* set others port */
                    foreach (SortedDictionary<UInt32, Port> ports in sub_ports.Values)
                        foreach (Port per_port in ports.Values)
                        {
                            // The reporting port is skipped here because it was already updated
                            // above with its own latency and speed.
                            if (per_port.uid != port_of_rpt.uid)
                            {
                                scnt_rpt = per_port.scnt_report.SetOtherPortScntReport(PortStreamCnt_RPT);
                                if (scnt_rpt != null && scnt_rpt.Length != 0)
                                {
                                    CommonUseEventArgs.PostEvent(this,
                                            EventHandler,
                                            (byte)EventType.StreamCounter,
                                            per_port.cid,
                                            per_port.bid,
                                            per_port.pid,
                                            scnt_rpt);
                                }
                            }
                        }
                    break;
                // Only subcmdid 0 is parsed as a captured packet segment. Other sub-commands reach
                // higher layers only through the raw forward at the end.
                case 512: //RMModule_PKTCAPTURED_ID, CMDID_PKTCAPTURED
                    if (port_of_rpt != null && subcmdid == 0)
                    {
                        RMModule_PKTCAPTURED_T packet_segment = Parser.Parse_CaptureBuffer(buffer_address, buff_len);
                        CommonUseEventArgs.PostEvent(this,
                                                 EventHandler,
                                                 (byte)EventType.CaptureBuffer,
                                                 chasid,
                                                 boardid,
                                                 portid,
                                                 packet_segment);
                    }
                    break;
                // Debug reports are parsed and posted without changing any Port state.
                // DBGReportToCapPacketNumber and DBGReportToClock interpret them later.
                case 2816: //RMModule_DBGLAYERREPORT_ID
                    if (port_of_rpt != null)
                    {
                        DBG_REPORT_T dbg_report = Parser.Parse_DBG_Report(buffer_address, buff_len);
                        CommonUseEventArgs.PostEvent(this,
                                                 EventHandler,
                                                 (byte)EventType.DBGReport,
                                                 chasid,
                                                 boardid,
                                                 portid,
                                                 dbg_report);
                    }
                    break;
                // Ping results are parsed and posted as they are; no Port state changes.
                case 1792: //RMModule_PING_ID
                    if (port_of_rpt != null)
                    {
                        RMModule_PINGREPOR_T ping_report = Parser.Parse_Ping_Report(buffer_address, buff_len);
                        CommonUseEventArgs.PostEvent(this,
                                                 EventHandler,
                                                 (byte)EventType.PingReport,
                                                 chasid,
                                                 boardid,
                                                 portid,
                                                 ping_report);
                    }
                    break;
                // The report is copied to every port of the reporting board, counting
                // TotalPortNumber ports upward from the reporting port ID. For example, a report
                // from port 1 of a four-port board updates ports 1 to 4, and ports missing from
                // the caches are skipped.
                case 1280: //RMModule_BOARDSTATUSREPORT_ID
                    if (port_of_rpt != null && my_port_property != null)
                    {
                        RMModule_BOARDSTATUSREPORT_T board_status_report = Parser.Parse_BoardStatus_Report(buffer_address, buff_len);
                        /* 通知板上的所有port裡board status */
                        {
                            int ports_in_a_board = my_port_property.TotalPortNumber;
                            for (byte i = 0; i < ports_in_a_board; i++)
                            {
                                Port port = GetPort(chasid, boardid, (byte)(portid + i));
                                // The Knight check below reads the property of the reporting port.
                                PortProperty board_port_property = GetProperty(chasid, boardid, (byte)(portid + i));
                                if (port != null)
                                    port.board_status_report.SetBoardStatus(board_status_report, board_port_property);
                            }
                        }
                        /* Knight 是通知各子板port */
                        if (my_port_property.Device_Type == NuDevice.DeviceType.Knight)
                        {
                            // On Knight hardware the same report is also applied to every cached
                            // sub port of every chassis, each with its own property. Ports without
                            // a property are skipped.
                            foreach (SortedDictionary<UInt32, Port> ports in sub_ports.Values)
                                foreach (Port per_port in ports.Values)
                                {
                                    my_port_property = GetProperty(per_port.cid, per_port.bid, per_port.pid);
                                    if (my_port_property != null)
                                        per_port.board_status_report.SetBoardStatus(board_status_report, my_port_property);
                                }
                        }
                        /* debug */
                        if (LogFile.EnableLog == true)
                        {
                            // The log uses the reporting port's updated handler and appends
                            // "(Unavailable)" after the FPGA or firmware version when the handler
                            // marks it invalid.
                            StringBuilder log = new StringBuilder();
                            log.Append("Rx RMModule_BOARDSTATUSREPORT_ID, " + port_of_rpt.PortName);
                            log.Append(" FPGA " + port_of_rpt.board_status_report.FPGAVersionString);
                            if (port_of_rpt.board_status_report.FPGAVersionValid == false)
                                log.Append("(Unavailable)");
                            log.Append(", FW " + port_of_rpt.board_status_report.FWVersionString);
                            if (port_of_rpt.board_status_report.FWVersionValid == false)
                                log.Append("(Unavailable)");
                            log.Append(", PROM " + port_of_rpt.board_status_report.PROMVersionString);
                            log.Append(", HW " + port_of_rpt.board_status_report.HWVersionString);
                            log.Append(", BB " + port_of_rpt.board_status_report.BackboneVersionString);
                            LogFile.WriteLog(log.ToString());
                        }
                        /* active get phy fw */
                        this.ReadPhyBrief(chasid, boardid, 1);
                        /* notify upper layer */
                        CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.BoardStatusReport, chasid, boardid, portid);
                    }
                    break;
                // Stores the link status, logs it with the speed text and posts LinkReport. When
                // the link is up, it also requests the PHY brief so the PHY version and partner
                // abilities follow the new link.
                case 33020: //RMModule_LINKSTATUSREPORT_ID
                    if (port_of_rpt != null && AllPortsProperties.IsCardRegisted(card_type) == true)
                    {
                        RMModule_LINKSTATUSREPORT_T link_status_report = Parser.Parse_LinkStatus(buffer_address, buff_len);
                        port_of_rpt.link_status_report.SetLinkStatus(link_status_report);
                        LogFile.WriteLog(string.Format("{0} Rx RMModule_LINKSTATUSREPORT_ID, linkstatus={1:X4}，speed={2}", port_of_rpt.PortName, link_status_report.linkstatus, this.GetSpeedString(chasid, boardid, portid)));
                        CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.LinkReport, chasid, boardid, portid);
                        /* active get phy fw if link-up */
                        if (this.IsLinkDown(chasid, boardid, portid) == false)
                            this.ReadPhyBrief(chasid, boardid, portid);
                    }
                    break;
                case 1536: //RMModule_PHY_MAIN_REPORT_ID
                    // PHY reports are posted without being stored on the Port, and only for
                    // registered card types.
                    if (port_of_rpt != null && AllPortsProperties.IsCardRegisted(card_type) == true)
                    {
                        MultiPHY_Data_T my_phy_data = Parser.Parse_Phy_Report(buffer_address, buff_len);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.PhyReport, chasid, boardid, portid, my_phy_data);
                    }
                    break;
                // Sub-commands 9 and 10 acknowledge LRPG transmit start and stop with an entry
                // bitmap. Sub-commands 11 and 12 acknowledge LRPG counter start and stop. Any
                // other sub-command changes nothing.
                case 32808: //RMModule_NIC_CMD_ACK
                    if (port_of_rpt != null)
                    {
                        /* 开始Lrpg传送 */
                        if (subcmdid == 9)
                        {
                            RMModule_NICMOD_LRPG_ENTRYMAP_ACK_T ack = Parser.Parse_NIC_Cmd_ACK(buffer_address, buff_len);
                            port_of_rpt.SetLrpgTxState(ack, Port.LrpgTxState.Start);
                            // The bitmap is expanded to one byte per entry, and the event carries
                            // that array. SetLrpgTxState uses the same expansion and changes only
                            // the entries whose byte is 1.
                            byte[] entrymap = Helper_Bit.UI16bitMapToByteArray(ack.EntryMap);
                            CommonUseEventArgs.PostEvent(this,
                                                        EventHandler,
                                                        (byte)EventType.LrpgTxStart,
                                                        chasid,
                                                        boardid,
                                                        portid,
                                                        entrymap);
                        }
                        /* 停止 LRPG传送 */
                        if (subcmdid == 10)
                        {
                            RMModule_NICMOD_LRPG_ENTRYMAP_ACK_T ack = Parser.Parse_NIC_Cmd_ACK(buffer_address, buff_len);
                            port_of_rpt.SetLrpgTxState(ack, Port.LrpgTxState.Stop);
                            byte[] entrymap = Helper_Bit.UI16bitMapToByteArray(ack.EntryMap);
                            CommonUseEventArgs.PostEvent(this,
                                                        EventHandler,
                                                        (byte)EventType.LrpgTxStop,
                                                        chasid,
                                                        boardid,
                                                        portid,
                                                        entrymap);
                        }
                        /* 开始 LRPG 计数器 */
                        if (subcmdid == 11)
                        {
                            port_of_rpt.LrpgCounter_State = Port.CounterState.Start;
                        }
                        /* 停止LRPG计数器 */
                        if (subcmdid == 12)
                        {
                            port_of_rpt.LrpgCounter_State = Port.CounterState.Stop;
                        }
                    }
                    break;
                // Skipped in command mode like the other counter reports. The handler keeps the
                // parsed counters, and the event carries the handler's copy.
                case 288: //RMModule_NICMODE_LRPG_COUNTERREPORT_ID
                    if (CommandMode == false && port_of_rpt != null && my_port_property != null)
                    {
                        port_of_rpt.lrpg_report.SetReport(Parser.Parse_Lrpg_Counter(buffer_address, buff_len));
                        CommonUseEventArgs.PostEvent(this,
                                                    EventHandler,
                                                    (byte)EventType.LrpgCounter,
                                                    chasid,
                                                    boardid,
                                                    portid,
                                                    port_of_rpt.lrpg_report.lrpg_cnt_report);
                    }
                    break;
                // The brief report is stored on the Port with its property. GetPhyFWVersion and
                // the link partner ability getters read it later.
                case 6912: //RMModule_PHYBRIEFREPORT_ID
                    if (port_of_rpt != null && my_port_property != null)
                    {
                        RMModule_PHY_BRIEF_REPORT_T brief_report = Parser.Parse_PhyBrief_Report(buffer_address, buff_len);
                        port_of_rpt.phy_brief_report.SetBoardStatus(brief_report, my_port_property);
                        CommonUseEventArgs.PostEvent(this,
                                                    EventHandler,
                                                    (byte)EventType.PhyBriefReport,
                                                    chasid,
                                                    boardid,
                                                    portid,
                                                    brief_report);
                    }
                    break;
            }
            /* 轉發其他封包俾更高層使用 */
            CommonUseEventArgs.PostEvent(this,
                                EventHandler,
                                (byte)EventType.RalteNorOriginalReport,
                                chasid,
                                boardid,
                                portid,
                                buffer_address,
                                buff_len);
        }
        #endregion
        #region board info status funciton
        /// <summary>依照 CID 排序 port</summary>
        /// <param name="ports"></param>
        /// <returns>依照 CID 排序的 Dictionary</returns>
        SortedDictionary<ushort, List<Port>> ClassifyPortsByCid(PortBase[] ports)
        {
            // Each list is created together with its first entry, so every list in the result
            // holds at least one Port; ForcelockPorts and the other lock batches depend on ps[0].
            // Control cards never appear, because only GetSubPort is consulted, and a repeated ID
            // in the input gives a repeated entry.
            SortedDictionary<ushort, List<Port>> dic = new SortedDictionary<ushort, List<Port>>();
            foreach (PortBase port in ports)
            {
                ushort cid = port.cid;
                Port sub_port = GetSubPort(port.cid, port.bid, port.pid);
                if (sub_port == null)
                    continue;
                List<Port> list;
                if (dic.ContainsKey(cid) == false)
                {
                    list = new List<Port>();
                    dic.Add(cid, list);
                }
                else
                {
                    dic.TryGetValue(cid, out list);
                }
                if (list != null)
                {
                    // Each cid group holds the cached Port for the given IDs, so state changes
                    // made through the list reach the live objects. IDs that have no sub port are
                    // skipped.
                    list.Add(sub_port);
                }
            }
            return dic;
        }
        #endregion

        #region api parameters functions
        /// <summary>取得指定盒子,指定板子,指定通道的属性</summary>
        /// <param name="cid">chassis id</param>
        /// <param name="bid">board id</param>
        /// <param name="pid">port id</param>
        /// <returns>属性</returns>
        public PortProperty GetProperty(ushort cid, byte bid, byte pid)
        {
            // Resolves the cached Port first so the card type comes from the cache, then returns
            // null for uncached IDs. Through GetPort, a chassis's control card is matched as well.
            Port port = GetPort(cid, bid, pid);
            if (port == null)
                return null;
            return AllPortsProperties.GetProperty(port.CardType, bid, pid);
        }
        /// <summary>取得指定机种及版本的属性</summary>
        /// <param name="card_type"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public PortProperty GetProperty(int card_type, byte bid, byte pid)
        {
            return AllPortsProperties.GetProperty(card_type, bid, pid);
        }
        /// <summary>取得指定的设备的属性.</summary>
        /// <param name="card_type"></param>
        /// <returns></returns>
        public PortProperty GetProperty(int card_type)
        {
            return AllPortsProperties.GetProperty(card_type);
        }
        /// <summary>取得第一張 control card 的 property </summary>
        /// <returns></returns>
        public PortProperty GetFirstControlPortProperty()
        {
            // control_ports is sorted by chassis ID, so the first card is the one with the lowest
            // ID. The result is null when no control card is cached.
            foreach (Port port in control_ports.Values)
            {
                return GetProperty(port.CardType, port.bid, port.pid);
            }
            return null;
        }
        /// <summary>取得指定盒子,指定板子,指定通道的卡的名称</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>卡的名称</returns>
        public string GetCardName(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
                return null;
            return AllPortsProperties.GetProperty(port.CardType, bid, pid).CardName;
        }
        /// <summary>取得指定盒子,指定板子,指定通道的卡的机种属性</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>卡的机种属性</returns>
        public Int32 GetCardType(ushort cid, byte bid, byte pid)
        {
            // Returns 0 for an uncached ID, and IsPortRegisted passes that 0 on to IsCardRegisted
            // unchanged.
            Port port = GetPort(cid, bid, pid);
            if (port == null)
                return 0;
            return port.CardType;
        }
        /// <summary>从Property中取得指定盒子,指定板子,指定通道的自定義名(例如P1,P2...),如果没有则返回空字符串.</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>名字</returns>
        public string GetpidName(ushort cid, byte bid, byte pid)
        {
            // Empty unless the property marks the port name as custom, so callers can fall back to
            // the numeric port ID.
            PortProperty property = GetProperty(cid, bid, pid);
            if (property == null)
                return string.Empty;
            if (property.Custom_pidName == true)
                return property.pidName;
            return string.Empty;
        }
        /// <summary>取得指定盒子,指定板子,指定通道的简短名字</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>简短名字, 例如NuStreams的简短名字为"( 2, 3, NuStream 10/100/1GE)"</returns>
        public string GetPortTag(ushort cid, byte bid, byte pid)
        {
            // Chooses in order: a fully custom tag, then chassis and board with the custom port
            // name, then the plain numbers. For example, cid 2, bid 3, pid 1 without custom names
            // gives "( 2, 3, 1 )".
            PortProperty property = GetProperty(cid, bid, pid);
            if (property == null)
                return string.Empty;
            if (property.Custom_PortTag == true)
                return property.PortTag;
            if (property.Custom_pidName == true)
                return string.Format("( {0}, {1}, {2} )", cid, bid, property.pidName);
            return string.Format("( {0}, {1}, {2} )", cid, bid, pid);
        }
        /// <summary>取得指定盒子,指定板子,指定通道的长名字</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>长名字, 例如NuStreams的长名字为"( 2, 3, 27 ) NuStream 10/100/1GE"</returns>
        public string GetPortName(ushort cid, byte bid, byte pid)
        {
            // Follows the same order as GetPortTag but appends the card name. For example, cid 2,
            // bid 3, pid 1 without custom names gives "( 2, 3, 1 ) - " followed by CardName.
            PortProperty property = GetProperty(cid, bid, pid);
            if (property == null)
                return string.Empty;
            if (property.Custom_PortName == true)
                return property.PortName;
            if (property.Custom_pidName == true)
                return string.Format("( {0}, {1}, {2} ) - {3}", cid, bid, property.pidName, property.CardName);
            return string.Format("( {0}, {1}, {2} ) - {3}", cid, bid, pid, property.CardName);
        }
        /// <summary>取得指定盒子指定提起仅当前速度的 Latency Offset </summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>Latency Offset</returns>
        public uint GetLatencyOffset(ushort cid, byte bid, byte pid)
        {
            // The raw link status word from the last link report is the key into the card's
            // latency offset table. A status without an entry, or an uncached port, yields 0.
            Port port = GetPort(cid, bid, pid);
            if (port == null)
                return 0;
            uint LinkStatusOut = port.link_status_report.link_status_report.linkstatus;
            PortProperty my_property = AllPortsProperties.GetProperty(port.CardType, bid, pid);
            if (my_property.SCnt.Latency_Offset_Map.ContainsKey((ushort)LinkStatusOut) == false)
                return 0;
            return my_property.SCnt.Latency_Offset_Map[LinkStatusOut];
        }
        /// <summary>更改机箱名称</summary>
        /// <param name="card_type"></param>
        /// <param name="chassis_name"></param>
        public void ModifyChassisName(int card_type, string chassis_name)
        {
            // Changes the shared property tables, so the new value applies to every port of this
            // card type, cached or not.
            AllPortsProperties.SetChassisName(card_type, chassis_name);
        }
        /// <summary>设置有效的 PROM 版本</summary>
        /// <param name="card_type"></param>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <param name="build"></param>
        public void SetPROMValidVersion(int card_type, int major, int minor, int build)
        {
            // Like the other valid-version setters, this writes to the shared property tables.
            // Later board status reports for this card type are judged against the new version.
            AllPortsProperties.SetFROMValidVersion(card_type, major, minor, build);
        }
        /// <summary>设置有效的 FW 版本</summary>
        /// <param name="card_type"></param>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <param name="build"></param>
        public void SetFWValidVersion(int card_type, int major, int minor, int build)
        {
            AllPortsProperties.SetFWValidVersion(card_type, major, minor, build);
        }
        /// <summary>设置有效的 FPGA 版本</summary>
        /// <param name="card_type"></param>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <param name="build"></param>
        public void SetFPGAValidVersion(int card_type, int major, int minor, int build)
        {
            AllPortsProperties.SetFPGAValidVersion(card_type, major, minor, build);
        }
        /// <summary>版本是否可用</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool IsVersionValid(ushort cid, byte bid, byte pid)
        {
            // False until a board status report has been stored for this sub port. After that, the
            // board status handler's VersionValid flag decides.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            if (port.board_status_report.board_status_rpt_available == false)
                return false;
            return port.board_status_report.VersionValid;
        }
        /// <summary>指定的板卡是否已经登录</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool IsPortRegisted(ushort cid, byte bid, byte pid)
        {
            // An uncached port yields card type 0, so the answer for it is what the tables say
            // about type 0.
            int cardtype = this.GetCardType(cid, bid, pid);
            return this.IsCardRegisted(cardtype);
        }
        /// <summary>指定的板卡是否已经登录</summary>
        /// <param name="card_type"></param>
        /// <returns></returns>
        public bool IsCardRegisted(int card_type)
        {
            return AllPortsProperties.IsCardRegisted(card_type);
        }
        /// <summary>取得所有板卡的固件、驱动、匹配PC关系表</summary>
        /// <returns></returns>
        public static DataTable GetRequirementVersion()
        {
            return AllPortsProperties.GetRequirementVersion();
        }
        /// <summary>依據CDP的封包計數 和 最大值 轉換為 實際 捕獲的封包數量</summary>
        /// <param name="dbg_rpt">debug report</param>
        /// <param name="cap_pkt_num">實際捕獲到的封包數量</param>
        /// <param name="max_cap_pkt_num">捕獲的最大封包量</param>
        /// <returns>是否發生串擾</returns>
        public bool DBGReportToCapPacketNumber(DBG_REPORT_T dbg_rpt, ref UInt32 cap_pkt_num, UInt32 max_cap_pkt_num)
        {
            // A debug report is accepted only if it read this port's capture counter address. Any
            // other address means the reply belongs to another read, and false is returned with
            // cap_pkt_num untouched.
            PortProperty prppoty = this.GetProperty(dbg_rpt.chasid, dbg_rpt.boardid, dbg_rpt.portid);
            UInt32 cap_cnt_address = prppoty.Capture.GetAddress(dbg_rpt.portid);
            if (dbg_rpt.addr != cap_cnt_address)
                return false; /* 串擾 */
            UInt32 cap_cnt = dbg_rpt.data;
            if (prppoty.Capture.dbp_data_to_cap_cnt_must_be_converted == true)
            {
                // For cards that need conversion, the upper 16 bits are subtracted from the
                // maximum. For example, data 0x00300000 with a maximum of 100 gives 0x30 = 48, so
                // 100 - 48 = 52 packets.
                UInt32 inverted_cap_cnt = ((cap_cnt >> 16) & 0xFFFF);
                if (inverted_cap_cnt > max_cap_pkt_num)
                    return false; /* 串擾 */
                cap_pkt_num =  (max_cap_pkt_num - inverted_cap_cnt);
            }
            else
            {
                // A count above the maximum is treated like a mismatched reply and rejected, not
                // clamped.
                if (cap_cnt > max_cap_pkt_num)
                    return false; /* 串擾 */
                cap_pkt_num = cap_cnt;
            }
            return true;
        }
        /// <summary>依據CDP的封包計數轉換為實際時脈</summary>
        /// <param name="dbg_rpt">debug report</param>
        /// <param name="frequency">實際頻率MHz</param>
        public bool DBGReportToClock(DBG_REPORT_T dbg_rpt, ref UInt32 frequency,
                                                    ref double mhz, 
                                                    ref double ppm)
        {/* 目前的做法是最後收到的時脈訊號會被存入D1D0的32bits register中因此,只能讀取最後接收到的時脈, 因此無法像是Capture function 還可以知道捕獲到的封包數量*/
            // Only the last clock value can be read, so one report gives one sample. The address
            // check rejects a reply meant for another read. With a standard clock of 125000000 and
            // a reading of 125000250, mhz is 125.00025 and ppm is 250 / 125 = 2.
            PortProperty prppoty = this.GetProperty(dbg_rpt.chasid, dbg_rpt.boardid, dbg_rpt.portid);
            UInt32 clock_value_address = prppoty.ClockTest.GetAddress(dbg_rpt.portid);
            if (dbg_rpt.addr != clock_value_address)
                return false; /* 串擾 */
            UInt32 standard_clock = prppoty.ClockTest.Standard_Clock;
            frequency = dbg_rpt.data;
            mhz = (double)frequency / 1000000.0;
            ppm = ((double)frequency - (double)standard_clock) / ((double)standard_clock / 1000000.0);
            return true;
        }
        #endregion
        
        #region port operation functions
        /// <summary>
        /// Copies the identity and name fields into plain PortBase objects, so the array handed to
        /// raltenor carries no live Port state.
        /// </summary>
        PortBase[] ToBasePort(Port[] ports)
        {
            List<PortBase> base_ports = new List<PortBase>();
            foreach (Port port in ports)
                base_ports.Add(new PortBase(port.cid, port.bid, port.pid, port.CardType, port.CardName, port.pidName, port.PortTag, port.PortName));
            return base_ports.ToArray();
        }
        /// <summary>用来设定卡片可操作状态</summary>
        /// <param name="card_type">卡片类型</param>
        /// <param name="useable">可操作否</param>
        public static void SetCardUseable(int card_type, bool useable)
        {
            // Static because the useable flag lives in the static property tables. It changes the
            // flag for every port of that card type.
            AllPortsProperties.SetCardUseable(card_type, useable);
        }
        /// <summary>用来设定所有卡片可操作状态</summary>
        /// <param name="useable">可操作否</param>
        public static void SetAllCardsUseable(bool useable)
        {
            // Applies one flag to all registered card types at once. IsCardUseable,
            // GetLockstatusPorts and the chassis checks all read the result.
            AllPortsProperties.SetAllCardsUseable(useable);
        }
        /// <summary>用来询问这個Port是否可供操作</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>可操作</returns>
        public bool IsCardUseable(ushort cid, byte bid, byte pid)
        {
            // Needs both a cached port and a property; if either is missing, the port is not
            // useable.
            Port port = GetPort(cid, bid, pid);
            if (port == null)
                return false;
            PortProperty property = GetProperty(cid, bid,  pid);
            if (property == null)
                return false;
            return property.CardUseable;
        }
        /// <summary>本机是否有任何一张可用的控制卡</summary>
        /// <returns>控制卡是否可操作</returns>
        public bool SomeCtrlCardUseable()
        {
            // True as soon as one control card's type is marked useable. With no control cards
            // cached, the loop never runs and the result is false.
            foreach (PortBase port in GetAllCtrlPorts())
                if (GetProperty(port.cid, port.bid, port.pid).CardUseable == true)
                    return true;
            return false;
        }
        /// <summary>控制机箱是否可用</summary>
        /// <param name="cid">机箱号码</param>
        /// <returns>属性</returns>
        public bool IsThisCtrlCardUseable(ushort cid)
        {
            Port port = GetControlPort(cid);
            if (port == null)
                return false;            
            return GetProperty(port.cid, port.bid, port.pid).CardUseable;
        }
        /// <summary>删除不可用机箱</summary>
        public void RemoveUnuseableChassis()
        {
            // GetChassisIDs returns a new array, so removing entries from control_ports inside the
            // loop does not disturb the iteration. Each removal posts RemovePort for the chassis's
            // control card and sub ports.
            foreach (ushort cid in GetChassisIDs())
            {
                if (IsThisCtrlCardUseable(cid) == false)
                    RemoveChassis(cid);
            }
        }
        /// <summary>检查Port是否连接</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>若Link-Up 则返回 Up ,反之返回 Down .如果没有连接成功(NuServer没有此板卡的摆插,也没有回传信息过来)的话,会回传 Unknown .</returns>
        public string GetLinkUpDownString(ushort cid, byte bid, byte pid)
        {
            // Returns "Unknown" for IDs that are not cached sub ports; otherwise the link status
            // handler supplies the text.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return "Unknown";
            return port.link_status_report.GetLinkUpDownString();
        }
        /// <summary>
        /// Returns 0 for IDs that are not cached sub ports. The counter report case feeds this
        /// value into SetCounterReport.
        /// </summary>
        double GetLinkSpeed(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return 0;
            return port.link_status_report.GetLinkSpeed();
        }
        string GetLinkModeString(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return "Unknown";
            return port.link_status_report.GetLinkModeString();
        }
        string GetLinkSpeedString(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return "Unknown";
            return port.link_status_report.GetLinkSpeedString();
        }
        /// <summary>取得Port的速度 Mbps</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>链路速度(10/100/1000)</returns>
        public UInt32 GetSpeed(ushort cid, byte bid, byte pid)
        {
            // UInt32.MaxValue marks an unknown port here, unlike the 0 from GetLinkSpeed.
            // Convert.ToUInt32 rounds the double speed to the nearest whole number.
            if (GetSubPort(cid, bid, pid) == null)
                return UInt32.MaxValue;
            return Convert.ToUInt32(GetLinkSpeed(cid, bid, pid));
        }
                /// <summary>取得最高速度(Mbps)</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public UInt32 GetMaxSpeed(ushort cid, byte bid, byte pid)
        {
            // An uncached port defaults to 1000. Otherwise the card's maximum media speed is
            // returned.
            if (GetSubPort(cid, bid, pid) == null)
                return 1000;
            return (UInt32)GetProperty(cid, bid, pid).Media.MaxSpeed;
        }
        /// <summary>取得最高瞬時線速(Mbps)</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public UInt32 GetMaxLineRate(ushort cid, byte bid, byte pid)
        {
            // Falls back to the card's maximum speed when the link is down or reports speed 0, so
            // a port without a link still yields a rate. For example, a down port whose card
            // reaches 1000 Mbps returns 1000 instead of 0.
            if (GetSubPort(cid, bid, pid) == null)
                return 0;
            /* 当连接是LINKDOWN时,需要回传最大值 */
            if (IsLinkDown(cid, bid, pid) == true ||
                GetSpeed(cid, bid, pid) == 0)
                return GetMaxSpeed(cid, bid, pid);
            return GetSpeed(cid, bid, pid);
        }
        /// <summary>检查Port是否连接LinkDown</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>LinkDown</returns>
        public bool IsLinkDown(ushort cid, byte bid, byte pid)
        {
            // Returns false, not true, for IDs that are not cached sub ports. Callers that need a
            // known link state should also check ExistSubPort.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            return port.link_status_report.IsLinkDown();
        }
        /// <summary>取得连接速度的文字描述</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public string GetSpeedString(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return string.Empty;
            return port.link_status_report.GetSpeedString();
        }
        /// <summary>依据制定的盒子,板卡,port取出連接器種類(銅,光,其他).如果找不到端口,返回255</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">Port NO.(1~4)</param>
        /// <returns>銅:0,光:1,其他:2,没定义:3</returns>
        public byte GetLinkStatus_MediaType(ushort cid, byte bid, byte pid)
        {
            // 255 marks a port that is not found and is outside the 0 to 3 range of media codes.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return 255;
            return port.link_status_report.GetLinkStatus_MediaType();
        }
        /// <summary>依据制定的盒子,板卡,port取出这个port的LinkStatus Report的值.如果连接失败的话,会返回255</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">Port NO.(1~4)</param>
        /// <returns>linkup down值, 255表示连線失敗</returns>
        public byte GetLinkStatus_ReportValue(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return 255;
            return port.link_status_report.GetLinkStatus_ReportValue();
        }
        /// <summary>取得各機箱的所有板卡資訊</summary>
        /// <param name="cid">机箱Id</param>
        /// <returns></returns>
        public DataTable GetSystemInfo(ushort cid)
        {
            // Builds a display table whose first row holds captions. For NuStreams, rows 1 to
            // TotalSlotNumber stand for the slots, so a board ID indexes its row directly, and a
            // final row describes the chassis backbone. The result is null when the chassis has no
            // control card.
            DataTable dt = new DataTable();
            dt.Columns.Add("Slot", typeof(string));
            dt.Columns.Add("ModuleName", typeof(string));
            dt.Columns.Add("FWVersion", typeof(string));
            dt.Columns.Add("FPGAVersion", typeof(string));
            dt.Columns.Add("PROMVersion", typeof(string));
            dt.Columns.Add("PCBVersion", typeof(string));
            dt.Columns.Add("LockStatus", typeof(string));
            dt.Columns.Add("SN", typeof(string));
            dt.Columns.Add("MAC", typeof(string));
            dt.Columns.Add("PHYVersion", typeof(string));
            dt.Columns.Add("VersionValid", typeof(bool));
            dt.Columns.Add("Operable", typeof(bool));

            //抓取控制卡資訊(NuStreams,NuLauncher,Knight)
            Port port = GetControlPort(cid);
            if (port == null)
                return null;
            PortProperty port_property = GetProperty(port.cid, port.bid, port.pid);
            // Knight chassis get only the caption row and one row for the control card itself.
            if (port_property.Device_Type == DeviceType.Knight)
            {
                //另外行填入標題
                DataRow NewDataRow;
                NewDataRow = dt.NewRow();
                // On the still empty table, InsertAt 0 places the row first, and it is then filled
                // in place through dt.Rows[0].
                dt.Rows.InsertAt(NewDataRow, 0);
                dt.Rows[0]["Slot"] = "Slot No.";
                dt.Rows[0]["ModuleName"] = "Module Name";
                dt.Rows[0]["FWVersion"] = "Firmware Version";
                dt.Rows[0]["FPGAVersion"] = "FPGA Version";
                dt.Rows[0]["PROMVersion"] = "PROM Version";
                dt.Rows[0]["PCBVersion"] = "PCB Version";
                dt.Rows[0]["LockStatus"] = "Lock Status";
                dt.Rows[0]["SN"] = "Serial Number";
                dt.Rows[0]["MAC"] = "MAC Address";
                dt.Rows[0]["PHYVersion"] = "PHY Version";
                dt.Rows[0]["VersionValid"] = true;
                dt.Rows[0]["Operable"] = true;
                NewDataRow = dt.NewRow();
                NewDataRow["Slot"] = "n/a";
                NewDataRow["ModuleName"] = port.CardName;
                NewDataRow["FWVersion"] = port.board_status_report.FWVersionString;
                NewDataRow["FPGAVersion"] = port.board_status_report.FPGAVersionString;
                NewDataRow["PROMVersion"] = port.board_status_report.PROMVersionString;
                NewDataRow["PCBVersion"] = port.board_status_report.HWVersionString;
                NewDataRow["LockStatus"] = this.IsBoardLocked(port.cid, port.bid) ? "Lock" : "Unlock";
                NewDataRow["SN"] = port.eeprom_report.GetSN();
                NewDataRow["MAC"] = port.eeprom_report.GetMACString();
                NewDataRow["PHYVersion"] = "";
                NewDataRow["VersionValid"] = port.board_status_report.VersionValid;
                NewDataRow["Operable"] = this.GetProperty(port.cid, port.bid, port.pid).CardUseable;
                dt.Rows.Add(NewDataRow);
            }
            if (port_property.Device_Type == DeviceType.NuStreams)
            {
                //另外行填入標題
                DataRow NewDataRow;
                NewDataRow = dt.NewRow();
                dt.Rows.InsertAt(NewDataRow, 0);
                dt.Rows[0]["Slot"] = "Slot No.";
                dt.Rows[0]["ModuleName"] = "Module Name";
                dt.Rows[0]["FWVersion"] = "Firmware Version";
                dt.Rows[0]["FPGAVersion"] = "FPGA Version";
                dt.Rows[0]["PROMVersion"] = "PROM Version";
                dt.Rows[0]["PCBVersion"] = "PCB Version";
                dt.Rows[0]["LockStatus"] = "Lock Status";
                dt.Rows[0]["SN"] = "Serial Number";
                dt.Rows[0]["MAC"] = "MAC Address";
                dt.Rows[0]["PHYVersion"] = "PHY Version";
                dt.Rows[0]["VersionValid"] = true;
                dt.Rows[0]["Operable"] = true;
                // Adds one placeholder row per slot. For example, TotalSlotNumber 10 gives rows 1
                // to 10, labelled "Slot 1" to "Slot 10", after the caption row.
                for (int i = 0; i < port_property.TotalSlotNumber; i++)
                {
                    NewDataRow = dt.NewRow();
                    NewDataRow["Slot"] = "Slot " + (i + 1);
                    NewDataRow["ModuleName"] = "n/a";
                    NewDataRow["VersionValid"] = true;
                    NewDataRow["Operable"] = true;
                    dt.Rows.Add(NewDataRow);
                }
                Port[] sub_ports = GetSubPortsByCid(cid);
                if (sub_ports != null && sub_ports.Length != 0)
                {
                    foreach (Port per_port in sub_ports)
                    {
                        // Only port 1 of each board fills the row, and only when the board ID lies
                        // inside the table. Unregistered cards show just their name.
                        if (per_port.bid < dt.Rows.Count)
                            if (per_port.pid == 1)
                            {
                                if (per_port.IsCardRegisted == false)
                                {
                                    dt.Rows[per_port.bid]["ModuleName"] = per_port.CardName;
                                }
                                else
                                {
                                    dt.Rows[per_port.bid]["ModuleName"] = per_port.CardName;
                                    dt.Rows[per_port.bid]["FWVersion"] = per_port.board_status_report.FWVersionString;
                                    dt.Rows[per_port.bid]["FPGAVersion"] = per_port.board_status_report.FPGAVersionString;
                                    dt.Rows[per_port.bid]["PROMVersion"] = per_port.board_status_report.PROMVersionString;
                                    dt.Rows[per_port.bid]["PCBVersion"] = per_port.board_status_report.HWVersionString;
                                    dt.Rows[per_port.bid]["LockStatus"] = this.IsBoardLocked(per_port.cid, per_port.bid) ? "Lock" : "Unlock";
                                    dt.Rows[per_port.bid]["SN"] = per_port.eeprom_report.GetSN();
                                    dt.Rows[per_port.bid]["MAC"] = per_port.eeprom_report.GetMACString();
                                    dt.Rows[per_port.bid]["PHYVersion"] = per_port.phy_brief_report.VersionString;
                                    dt.Rows[per_port.bid]["VersionValid"] = per_port.board_status_report.VersionValid;
                                    dt.Rows[per_port.bid]["Operable"] = this.GetProperty(per_port.cid, per_port.bid, per_port.pid).CardUseable;
                                }
                            }
                    }
                }
                //將控制卡的資訊寫入相對應的位置
                dt.Rows[port.bid]["ModuleName"] = port.CardName;
                // The control card's own slot row is written last, so it replaces any sub-port
                // data for the same board ID. Its FPGA column uses the control card specific
                // formatting.
                dt.Rows[port.bid]["FWVersion"] = port.board_status_report.FWVersionString;
                dt.Rows[port.bid]["FPGAVersion"] = port.board_status_report.GetCtrlCardFPGAVersion(GetProperty(port.cid, port.bid, port.pid));
                dt.Rows[port.bid]["PROMVersion"] = port.board_status_report.PROMVersionString;
                dt.Rows[port.bid]["PCBVersion"] = "n/a";
                dt.Rows[port.bid]["LockStatus"] = "n/a";
                dt.Rows[port.bid]["SN"] = "n/a";
                dt.Rows[port.bid]["MAC"] = "n/a";
                dt.Rows[port.bid]["PHYVersion"] = "n/a";
                // The closing row describes the chassis backplane: the backbone name comes from
                // the property, the FPGA and backbone version from the control card's board
                // status, and the serial number from its EEPROM.
                NewDataRow = dt.NewRow();
                NewDataRow["Slot"] = "Chassis ID : " + cid; ;
                NewDataRow["ModuleName"] = port_property.BackboneName;
                NewDataRow["FWVersion"] = "n/a";
                NewDataRow["FPGAVersion"] = port.board_status_report.FPGAVersionString;
                NewDataRow["PROMVersion"] = "n/a";
                NewDataRow["PCBVersion"] = port.board_status_report.BackboneVersionString;
                NewDataRow["LockStatus"] = "n/a";
                NewDataRow["SN"] = port.eeprom_report.GetSN();
                NewDataRow["MAC"] = "n/a";
                NewDataRow["PHYVersion"] = "n/a";
                NewDataRow["VersionValid"] = true;
                NewDataRow["Operable"] = true;
                dt.Rows.Add(NewDataRow);
            }
            return dt;
        }
        /// <summary>所有控制卡是否都是相同的型號</summary>
        /// <returns>如果回报未true代表全部相同,反之代表有些相异</returns>
        public bool AllCtrlPortsAreTheSameCardType()
        {
            // Returns false, not true, when no control card is cached; otherwise every card type
            // is compared with the first one.
            PortBase[] sl_ctrl_ports = GetAllCtrlPorts();
            if (sl_ctrl_ports == null || sl_ctrl_ports.Length == 0)
                return false;
            if (Array.TrueForAll(sl_ctrl_ports, n => n.CardType == sl_ctrl_ports[0].CardType) == false)
                return false;
            return true;
        }
        /// <summary>获取Lock状态</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>锁状态</returns>
        public Port.PortLockStatus GetLockStatus(ushort cid, byte bid, byte pid)
        {
            // An uncached ID reports OtherLock, not UnLock. IsBoardPortsTheSameLockStatus
            // therefore sees a missing port as locked by someone else.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return Port.PortLockStatus.OtherLock;
            return port.LockStatus;
        }
        /// <summary>获取Port是否被锁了(没有检查是否是我锁的)</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>true:Port被锁了FALSE:Port没有被锁</returns>
        public bool IsPortLocked(ushort cid, byte bid, byte pid)
        {
            // Unlike GetLockStatus, this counts an uncached ID as not locked.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            return port.LockStatus != Port.PortLockStatus.UnLock;
        }
        /// <summary>获取port的lock状态是否为自已锁</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>true:port被我锁;FALSE:没有被我锁</returns>
        public bool IsPortMyLock(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            return port.LockStatus == Port.PortLockStatus.MyLock;
        }
        /// <summary>获取port lock的状態是否屬於別人鎖</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>true:被別人鎖了;FALSE:没有被別人鎖</returns>
        public bool IsPortOtherLock(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            return port.LockStatus == Port.PortLockStatus.OtherLock;
        }
        /// <summary>获取符合指定Lock状态的端口</summary>
        /// <param name="lock_status">锁状态</param>
        /// <returns>port</returns>
        public Port[] GetLockstatusPorts(Port.PortLockStatus lock_status)
        {
            // Walks only sub ports and keeps those that pass, in order: a property exists, the
            // card is useable, the lock status matches, and the chassis is useable, which can
            // include the license check. The result follows cache order, chassis and then uid.
            List<Port> lock_ports = new List<Port>();
            foreach (SortedDictionary<UInt32, Port> ports in sub_ports.Values)
                foreach (Port port in ports.Values)
                {
                    PortProperty property = GetProperty(port.cid, port.bid, port.pid);
                    if (property == null)
                        continue;
                    if (property.CardUseable == false)
                        continue;
                    if (port.LockStatus != lock_status)
                        continue;
                    if (this.IsThisChassisUseable(port.cid) == false)
                        continue;
                    lock_ports.Add(port);
                }
            return lock_ports.ToArray();
        }
        /// <summary>获取 port 状态是自己的端口</summary>
        /// <returns>port</returns>
        public Port[] GetMyLockPorts()
        {
            return GetLockstatusPorts(Port.PortLockStatus.MyLock);
        }
        /// <summary>获取 port 状态是他人的端口</summary>
        /// <returns>port</returns>
        public Port[] GetOtherLockPorts()
        {
            return GetLockstatusPorts(Port.PortLockStatus.OtherLock);
        }
        /// <summary>从列表中挑选出符合自己目的的列表</summary>
        /// <param name="ports"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public PortBase[] FetchPortsbyLockState(PortBase[] ports, Port.PortLockStatus state)
        {
            // null in gives null out. Uncached IDs are compared as OtherLock through
            // GetLockStatus.
            if (ports == null)
                return null;
            List<PortBase> ps = new List<PortBase>();
            foreach (PortBase p in ports)
                if (this.GetLockStatus(p.cid, p.bid, p.pid) == state)
                    ps.Add(p);
            return ps.ToArray();
        }
        /// <summary>列出所有可以被上锁的 ports</summary>
        /// <returns></returns>
        public PortBase[] GetPortsListCanBeLock()
        {
            // Starts from unlocked ports in useable chassis and keeps those whose card type is
            // useable and allows port-based locking. The version check applies only to card types
            // that fetch board status. The result contains PortBase copies, not the cached Port
            // objects.
            Port[] port_unlock = GetLockstatusPorts(NuDevice.Port.PortLockStatus.UnLock);
            //多重條件篩選
            List<Port> temp_list = new List<Port>();
            temp_list.AddRange(port_unlock);
                     /* 属性必须存在 */
            List<Port> result = temp_list.FindAll(n => this.GetProperty(n.CardType, n.bid, n.pid) !=null).
                      /* 属性可操作  */
                      FindAll(n=>this.GetProperty(n.CardType, n.bid, n.pid).CardUseable ==true  ).
                      /* 通过了固件,FPGA , PROM的检查后  */
                      FindAll(n => ( this.GetProperty(n.CardType, n.bid, n.pid).AllowFetchBoardStatus == false ) ||
                              ( this.GetProperty(n.CardType, n.bid, n.pid).AllowFetchBoardStatus == true && n.board_status_report.VersionValid == true) ).
                      /* Port 可锁 */
                      FindAll(n => this.GetProperty(n.CardType, n.bid, n.pid).Lock.Port_Based == true).
                      /* 是可接受的机箱 */
                      FindAll(n => this.IsThisChassisUseable(n.cid) == true);
            List<PortBase> can_be_lock = new List<PortBase>();
            foreach (Port p in result)
                can_be_lock.Add(new PortBase(p.cid, p.bid, p.pid, p.CardType, p.CardName,p.pidName,p.PortTag,p.PortName));
            return can_be_lock.ToArray();
        }
        #endregion
        #region board lock function
        /// <summary>查询指定的盒子号码和板卡号码在PORT是否都是相同的状态</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="lock_status"></param>
        /// <returns></returns>
        public bool IsBoardPortsTheSameLockStatus(ushort cid, byte bid, Port.PortLockStatus lock_status)
        {
            // The port count comes from port 1's property, and ports 1 to TotalPortNumber are
            // checked. For example, on a four-port board with ports 1 to 3 in MyLock and port 4
            // not cached, a MyLock test fails because port 4 reads as OtherLock.
            PortProperty port_property = GetProperty(cid, bid, 1);
            if (port_property == null)
                return false;
            for (int i = 0; i < port_property.TotalPortNumber; i++)
                if (this.GetLockStatus(cid, bid, (byte)(i + 1)) != lock_status)
                    return false;
            return true;
        }
        /// <summary>查询指定的盒子和板卡是否已经全裝特定的狀態</summary>
        /// <param name="lock_status"></param>
        /// <returns></returns>
        public Board[] GetLockstatusBoards(Port.PortLockStatus lock_status)
        {
            // Keeps only ports whose whole board shares the requested status. PortsToBoards then
            // merges them into one Board per board ID.
            Port[] ports = this.GetLockstatusPorts(lock_status);
            List<Port> temp_list = new List<Port>();
            temp_list.AddRange(ports);
            /* 过虑全都是lock_status的port */
            temp_list = temp_list.FindAll(n => this.IsBoardPortsTheSameLockStatus(n.cid, n.bid, lock_status) == true);
            return this.PortsToBoards(temp_list.ToArray());
        }
        /// <summary>查询指定的盒子号码和板卡号码是否已经有上锁</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        public bool IsBoardLocked(ushort cid, byte bid)
        {
            // Locked here means that not all ports are unlocked, so a single port held by any
            // client marks the whole board as locked.
            if (GetSubPort(cid, bid, 1) == null)
                return false;
            return this.IsBoardPortsTheSameLockStatus(cid, bid, NuDevice.Port.PortLockStatus.UnLock) == false;
        }
        /// <summary>查询指定的盒子号码和板卡号码是否已经全部都是上自己的锁</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        public bool IsBoardMyLock(ushort cid, byte bid)
        {
            if (GetSubPort(cid, bid, 1) == null)
                return false;
            return this.IsBoardPortsTheSameLockStatus(cid, bid, NuDevice.Port.PortLockStatus.MyLock);
        }
        /// <summary>查询指定的盒子号码和板卡号码是否已经全部都是别人的锁</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        public bool IsBoardOtherLock(ushort cid, byte bid)
        {
            if (GetSubPort(cid, bid, 1) == null)
                return false;
            return this.IsBoardPortsTheSameLockStatus(cid, bid, NuDevice.Port.PortLockStatus.OtherLock);
        }
        /// <summary>列出所有符合 MyLock 狀態的 Board </summary>
        /// <returns></returns>
        public Board[] GetMyLockBoards()
        {
            return GetLockstatusBoards(Port.PortLockStatus.MyLock);
        }
        /// <summary>列出所有符合 OtherLock 狀態的 Board </summary>
        /// <returns></returns>
        public Board[] GetOtherLockBoards()
        {
            return GetLockstatusBoards(Port.PortLockStatus.OtherLock);
        }
        /// <summary>列出所有可以被上锁的 board</summary>
        /// <returns></returns>
        public Board[] GetBoardsListCanBeLock()
        {
            // Stricter than GetPortsListCanBeLock: every candidate needs VersionValid whatever its
            // card type, the card must allow board-based locking, and no port of the board may be
            // locked. One Board is returned per board ID.
            Port[] port_unlock = GetLockstatusPorts(NuDevice.Port.PortLockStatus.UnLock);
            //多重條件篩選
            List<Port> temp_list = new List<Port>();
            temp_list.AddRange(port_unlock);
            /* 属性必须存在 */
            temp_list = temp_list.FindAll(n => this.GetProperty(n.CardType, n.bid, n.pid) != null);
            /* 属性可操作  */
            temp_list = temp_list.FindAll(n => this.GetProperty(n.CardType, n.bid, n.pid).CardUseable == true);
            /* 通过了固件,FPGA , PROM的检查后  */
            temp_list = temp_list.FindAll(n => n.board_status_report.VersionValid == true);
            /* 板卡可锁 */
            temp_list = temp_list.FindAll(n => this.GetProperty(n.CardType, n.bid, n.pid).Lock.Board_Based == true);
            /* 板卡未被锁 */
            temp_list = temp_list.FindAll(n => this.IsBoardLocked(n.cid, n.bid) == false);
            /* 是可接受的机箱 */
            temp_list = temp_list.FindAll(n => this.IsThisChassisUseable(n.cid) == true);
            //傳回parse
            return PortsToBoards(temp_list.ToArray());
        }
        #endregion
        #region Access / Fetch board status report
        /// <summary>取得指定的板卡的 BoardStatusReport</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public RMModule_BOARDSTATUSREPORT_T GetBoardStatusReport(ushort cid, byte bid, byte pid)
        {
            // Always reads port 1 of the board, because the board status case in RptReceiver
            // stores the report on every port of the board. An uncached board yields a default
            // structure.
            Port port = this.GetPort(cid, bid, 1);
            if (port == null)
                return default(RMModule_BOARDSTATUSREPORT_T);
            return port.board_status_report.board_status_rpt;
        }
        /// <summary>取得全部机箱的全部板卡的 RMModule_BOARDSTATUSREPORT_T</summary>
        /// <returns></returns>
        public RMModule_BOARDSTATUSREPORT_T[] GetAllChassisBoardStatusReport()
        {
            // For each control card, adds its report and then one report per cached sub board
            // (port 1 of that board), so the output runs chassis by chassis.
            List<RMModule_BOARDSTATUSREPORT_T> rpt = new List<RMModule_BOARDSTATUSREPORT_T>();
            foreach (PortBase port in GetAllCtrlPorts())
            {/* control card */
                Port my_port = GetPort(port.cid, port.bid, port.pid);
                rpt.Add(my_port.board_status_report.board_status_rpt);
                /* sub-port */
                Port[] sub_ports = GetSubPortsByCid(port.cid);
                if (sub_ports != null && sub_ports.Length != 0)
                    foreach (Port my_sub_port in sub_ports)
                        if (my_sub_port.pid == 1)
                        {
                            rpt.Add(my_sub_port.board_status_report.board_status_rpt);
                        }
            }
            return rpt.ToArray();
        }
        #endregion
        #region Access / Fetch eeprom report
        /// <summary>取得指定的板卡的EEPROM完成与否.</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool IsEepromDataIsReady(ushort cid, byte bid, byte pid)
        {
            Port port = this.GetPort(cid, bid, pid);
            if (port == null)
                return false;
            return port.eeprom_report.EepromDataIsReady;
        }
        /// <summary>取得所有的控制卡的EEPROM完成与否.</summary>
        /// <returns>是否收到所有的控制卡的EEPROM调查报告</returns>
        public bool AllCtrlPortsEepromReady()
        {
            // Returns true when no control card is cached, since the loop finds nothing that is
            // not ready.
            foreach (PortBase port in this.GetAllCtrlPorts())
                if (this.IsEepromDataIsReady(port.cid, port.bid, port.pid) == false)
                    return false;
            return true;
        }
        /// <summary>是否有任何盒子需要确认版权 </summary>
        /// <returns>需要确认</returns>
        public bool SomeChassisNeedToCheckLicense()
        {
            foreach (PortBase port in this.GetAllCtrlPorts())
                if (IsThisChassisNeedToCheckLicense(port.cid) == true)
                    return true;
            return false;
        }
        /// <summary>本盒子是否需要确认版权 </summary>
        /// <returns>需要确认</returns>
        public bool IsThisChassisNeedToCheckLicense(ushort cid)
        {
            // Each exit means no license check: no control card, no property, a card that is not
            // useable, or a card whose EEPROM may not be fetched. Card type 48 with a backbone
            // version of 0 or 1 is also exempt.
            Port port = GetControlPort(cid);
            if (port == null)
                return false;

            PortProperty port_propery = this.GetProperty(port.CardType);
            if (port_propery == null)
                return false;
                /* 可操作 */
            if (port_propery.CardUseable == false)
                return false;
                /* 允许检查序列号 */
            if (port_propery.AllowFetchEEPROMInfo == false)
                return false;
             /* Ks MA(3) 硬件版本号应该大于 1 */
            if (port.CardType == 48 &&
                (port.board_status_report.board_status_rpt.BackboneVersion <= 1))
                return false;
            return true;
        }
        /// <summary>取得指定盒子,指定板子,指定通道的编成数据</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>128 byte 长度的数据</returns>
        public byte[] GetEEPROMData(ushort cid, byte bid, byte pid)
        {
            // Like GetBoardStatusReport, this reads port 1 of the board whatever pid is given; an
            // uncached board gives null.
            Port port = this.GetPort(cid, bid, 1);
            if (port == null)
                return null;
            return port.eeprom_report.GetEEPROMData();
        }
        /// <summary>取得指定的板卡的EEPROM Report</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public RMModule_EEPROMREPORT_T GetEEPROMReport(ushort cid, byte bid, byte pid)
        {
            Port port = this.GetPort(cid, bid, 1);
            if (port == null)
                return default(RMModule_EEPROMREPORT_T);
            return port.eeprom_report.eeprom_rpt;
        }
        /// <summary>取得全部机箱的全部板卡的 RMModule_EEPROMREPORT_T</summary>
        /// <returns></returns>
        public RMModule_EEPROMREPORT_T[] GetAllChassisEEPROMReport()
        {
            List<RMModule_EEPROMREPORT_T> rpt = new List<RMModule_EEPROMREPORT_T>();
            foreach (PortBase port in GetAllCtrlPorts())
            {/* control card */
                Port my_port = GetPort(port.cid, port.bid, port.pid);
                rpt.Add(my_port.eeprom_report.eeprom_rpt);
                /* sub-port */
                Port[] sub_ports = GetSubPortsByCid(port.cid);
                if (sub_ports != null && sub_ports.Length != 0)
                    foreach (Port my_sub_port in sub_ports)
                        if (my_sub_port.pid == 1)
                        {
                            rpt.Add(my_sub_port.eeprom_report.eeprom_rpt);
                        }
            }
            return rpt.ToArray();
        }
        /// <summary>取得指定盒子,指定板子,指定通道的 EEPROM 信息</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>EEPROM 信息</returns>
        public RalteNor_LicenseCheck.EEPROM_Info_T GetEEPROMInfo(ushort cid, byte bid, byte pid)
        {
            Port port = this.GetPort(cid, bid, pid);
            if (port == null)
                return default(RalteNor_LicenseCheck.EEPROM_Info_T);
            return port.eeprom_report.GetEEPROMInfo();
        }
        /// <summary>取得所有可用板卡的EEPROM是否都已准备好.</summary>
        /// <returns></returns>
        public bool CheckAllUseablePortsEepromReady()
        {
            // Covers control cards and sub ports whose card type allows EEPROM fetch.
            // ConnectNuServer requests EEPROM only from control cards and from port 1 of each sub
            // board, and the EEPROM case in RptReceiver then marks the other ports of that board
            // ready.
            foreach (PortBase port in this.GetAllUseablePorts())
            {
                PortProperty property = this.GetProperty(port.CardType);
                if (property != null && property.AllowFetchEEPROMInfo == true)
                {
                    if (this.IsEepromDataIsReady(port.cid, port.bid, port.pid) == false)
                        return false;
                }
            }
            return true;
        }
        /// <summary>机箱是否可用</summary>
        /// <param name="cid">机箱号码</param>
        /// <returns>属性</returns>
        public bool IsThisChassisUseable(ushort cid)
        {
            // The order matters. The useable flag is checked first, then whether a license check
            // applies at all. Only chassis that need the check have their EEPROM license verified,
            // with CheckAPLicense passed through, and NuStreams cards that fetch board status must
            // also have valid versions.
            Port port = GetControlPort(cid);
            if (port == null)
                return false;
            PortProperty property = this.GetProperty(port.CardType);
            if (property == null)
                return false;
            /* 可操作 */
            if (property.CardUseable == false)
                return false;
            /* 需要检查版权否 */
            if (IsThisChassisNeedToCheckLicense(cid) == false)
                return true;
            /* 确认正版 */
            if (port.eeprom_report.IsThisCardUseable(CheckAPLicense) == false)
                return false;
            /* 确认固件(KS MD(3), HW VER >= 0x16, FW PROM >= 4.2.x.x)*/
            if (property.Device_Type == NuDevice.DeviceType.NuStreams &&
                property.AllowFetchBoardStatus == true &&
                port.board_status_report.VersionValid == false)
                return false;
            return true;
        }
        /// <summary>允许關閉後端程序</summary>
        public bool AllowToCloseNuserver()
        {
            // The answer comes from the property of the control card with the lowest chassis ID.
            Port port = this.GetFirstControlPort();
            PortProperty property = this.GetProperty(port.CardType, port.bid, port.pid);
            if (property == null)
                return false;
            return property.AllowToCloseNuserver;
        }
        #endregion
        #region tx state function
        /// <summary>从列表中挑选出符合自己目的的列表</summary>
        /// <param name="ports"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public PortBase[] FetchPortsbyTxState(PortBase[] ports, Port.TxState state)
        {
            // null in gives null out. Uncached IDs count as Stop through GetTxState.
            if (ports == null)
                return null;
            List<PortBase> ps = new List<PortBase>();
            foreach (PortBase p in ports)
                if (this.GetTxState(p.cid, p.bid, p.pid) == state)
                    ps.Add(p);
            return ps.ToArray();
        }
        /// <summary>抓取未停止状态的port(tx start  or tx pause)</summary>
        /// <param name="ports"></param>
        /// <returns></returns>
        public PortBase[] FetchPorts_NotStop(PortBase[] ports)
        {
            // Pause counts as not stopped, so paused ports are included along with sending ones.
            List<PortBase> ps = new List<PortBase>();
            foreach (PortBase p in ports)
                if (this.GetTxState(p.cid, p.bid, p.pid) != Port.TxState.Stop)
                    ps.Add(p);
            return ps.ToArray();
        }
        /// <summary>获取 tx 状态中是符合要求的 port</summary>
        /// <param name="tx_state">发送状态</param>
        /// <returns></returns>
        public Port[] GetTxStatePorts(Port.TxState tx_state)
        {
            // Unlike GetLockstatusPorts, this applies no useable or chassis filter and compares
            // only the cached Tx_State.
            List<Port> tx_ports = new List<Port>();
            foreach (SortedDictionary<UInt32, Port> ports in sub_ports.Values)
                foreach (Port port in ports.Values)
                    if (port.Tx_State == tx_state)
                        tx_ports.Add(port);
            return tx_ports.ToArray();
        }
        /// <summary>获取 start tx 的 port</summary>
        /// <returns>port</returns>
        public Port[] GetStartTxPorts()
        {
            return GetTxStatePorts(Port.TxState.Start);
        }
        /// <summary>获取 stop tx 的 port</summary>
        /// <returns>port</returns>
        public Port[] GetStopTxPorts()
        {
            return GetTxStatePorts(Port.TxState.Stop);
        }
        /// <summary>获取 pause tx 的 port</summary>
        /// <returns>port</returns>
        public Port[] GetPauseTxPorts()
        {
            return GetTxStatePorts(Port.TxState.Pause);
        }
        /// <summary>取出Port的发送状态</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>发送状态</returns>    
        public Port.TxState GetTxState(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return Port.TxState.Stop;
            return port.Tx_State;
        }
        /// <summary>取出Port的接收状态</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>接收状态</returns>    
        public Port.RxState GetRxState(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return Port.RxState.Stop;
            return port.Rx_State;
        }
        /// <summary>
        /// Looks only at ports this client has locked that pass the useable filters. A port in
        /// Pause does not count as sending.
        /// </summary>
        public bool SomeLockedPortStartTx()
        {
            Port[] port_unlock = GetLockstatusPorts(NuDevice.Port.PortLockStatus.MyLock);
            foreach (var n in port_unlock)
                if (GetTxState(n.cid, n.bid, n.pid) == Port.TxState.Start)
                    return true;
            return false;
        }
        #endregion
        #region Lrpg tx state function
        /// <summary>取出 Port 的 LRPG Enable 状态</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="index">IP6u 的 index</param>
        /// <returns>LRPG Enable 状态</returns>
        public Port.LrpgTxState GetLrpgTxState(ushort cid, byte bid, byte pid, int index)
        {
            // index must lie within the array that Port.Init sized from the card's LRPG entry
            // count; an index outside it throws IndexOutOfRangeException. The array exists only
            // for registered card types.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return Port.LrpgTxState.Stop;
            return port.Lrpg_Tx_State[index];
        }
        /// <summary>检查本端口是否支援 ip6u light</summary>
                /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns></returns>
        public bool IsLrpgEnable(ushort cid, byte bid, byte pid)
        {
            // Support depends on the firmware version from the last board status report, judged
            // against the card's LRPG settings. Before any board status report has arrived, that
            // version is whatever the handler starts with.
            PortProperty property = this.GetProperty(cid, bid, pid);
            if (property == null)
                return false;
            Port port = this.GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            return property.Lrpg.IsEnable(port.board_status_report.FWVersion);
        }
        #endregion
        #region cap state function
        /// <summary>从列表中挑选出符合自己目的的列表</summary>
        /// <param name="ports"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public PortBase[] FetchPortsbyCapState(PortBase[] ports, Port.CapState state)
        {
            List<PortBase> ps = new List<PortBase>();
            foreach (PortBase p in ports)
                if (GetCapState(p.cid, p.bid, p.pid) == state)
                    ps.Add(p);
            return ps.ToArray();
        }
        /// <summary>取出Port的捕获状态</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>捕获状态</returns>
        public Port.CapState GetCapState(ushort cid, byte bid, byte pid)
        {
            // Uncached IDs report Stop, so FetchPortsbyCapState never lists them under Start.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return Port.CapState.Stop;
            return port.Cap_State;
        }
        #endregion

        #region get chassis,port functions
        /// <summary>添加sub port資料快取</summary>
        /// <param name="port"></param>
        void AddPortToSubPorts(Port port)
        {
            // Creates the per-chassis dictionary on first use. A Port whose uid is already present
            // is dropped, so the first entry for an ID wins.
            if (sub_ports == null)
                return;
            SortedDictionary<UInt32, Port> data = null;
            if (sub_ports.ContainsKey(port.cid) == false)
            {
                data = new SortedDictionary<UInt32, Port>();
                sub_ports.Add(port.cid, data);
            }
            else
                data = sub_ports[port.cid];
            if (data == null)
                return;
            if (data.ContainsKey(port.uid) == true)
                return;
            data.Add(port.uid, port);
        }
        /// <summary>添加 Control Port 資料快取</summary>
        /// <param name="port"></param>
        void AddPortToControlPorts(Port port)
        {
            // Keeps the first control card per chassis ID. The query handler already checks
            // GetControlPort before calling, so a second card never reaches this method.
            if (control_ports == null)
                return;
            if (control_ports.ContainsKey(port.cid) == true)
                return;
            control_ports.Add(port.cid, port);
        }
        /// <summary>銷毀不屬於control port的sub port</summary>
        void CorrectSubAndControlPorts()
        {
            //先移除 mis-match cid
            List<ushort> mis_match_cid = new List<ushort>();
            // Chassis IDs are collected first and removed afterwards, because a SortedDictionary
            // cannot be changed while it is being enumerated.
            foreach (ushort cid in sub_ports.Keys)
                if (ExistChassis(cid) == false)
                    mis_match_cid.Add(cid);
            foreach (ushort cid in mis_match_cid)
                sub_ports.Remove(cid);
            //移除超出port范围的子卡
            List<UInt32> remove_ports = new List<uint>();
            // Then, for each chassis, sub ports whose board ID exceeds the control card's
            // TotalSlotNumber are removed. For example, with 10 slots a port on board 11 is
            // dropped. Chassis whose control card has no property are left unchanged.
            foreach (var port in control_ports.Values)
            {
                PortProperty my_port_property = GetProperty(port.CardType, port.bid, port.pid);
                if (my_port_property == null)
                    continue;
                if (sub_ports.ContainsKey(port.cid) == false)
                    continue;
                SortedDictionary<UInt32, Port> one_chasis_sub_ports = sub_ports[port.cid];
                foreach (Port p in one_chasis_sub_ports.Values)
                    if (p.bid > my_port_property.TotalSlotNumber)
                        remove_ports.Add(p.uid);
                foreach (UInt32 uid in remove_ports)
                    one_chasis_sub_ports.Remove(uid);
            }
        }
        /// <summary> 取得已经登录端口数量</summary>
        /// <returns></returns>
        public int GetRegistedSubPortsNumber()
        {
            // Counts sub ports whose card type was found in the tables when Port.Init ran.
            int reg_number = 0;
            foreach (SortedDictionary<UInt32, Port> ports in sub_ports.Values)
                foreach (Port port in ports.Values)
                    if (port.IsCardRegisted == true)
                        reg_number++;
            return reg_number;
        }
        /// <summary> 取得已经登录控制端口数量</summary>
        /// <returns></returns>
        public int GetRegistedControlPortsNumber()
        {
            int reg_number = 0;
            foreach (Port port in control_ports.Values)
                if (port.IsCardRegisted == true)
                    reg_number++;
            return reg_number;
        }
        /// <summary> 取得已经登录端口数量</summary>
        /// <returns></returns>
        public int GetRegistedPortsNumber()
        {
            return GetRegistedControlPortsNumber() + GetRegistedSubPortsNumber();
        }
        /// <summary>取得机箱ID列表</summary>
        /// <returns></returns>
        public ushort[] GetChassisIDs()
        {
            // Lists only chassis whose control card has a property, in ascending chassis ID order.
            List<ushort> chasids = new List<ushort>();
            foreach (Port port in control_ports.Values)
                if (GetProperty(port.CardType, port.bid, port.pid) != null)
                    chasids.Add(port.cid);
            return chasids.ToArray();
        }
        /// <summary>取得可用的机箱ID列表</summary>
        /// <returns></returns>
        public ushort[] GetUseableChassisIDs()
        {
            List<ushort> chasids = new List<ushort>();
            foreach (Port port in control_ports.Values)
            {
                PortProperty property = GetProperty(port.CardType, port.bid, port.pid);
                if (property != null && property.CardUseable == true)
                    chasids.Add(port.cid);
            }
            return chasids.ToArray();
        }
        /// <summary>取得指定的 sub port</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>attached port</returns>
        public Port GetSubPort(ushort cid, byte bid, byte pid)
        {
            // Looks up the chassis first, then the uid built from all three IDs. A miss at either
            // level gives null.
            SortedDictionary<UInt32, Port> one_chasis_ports;
            if (sub_ports.TryGetValue(cid, out one_chasis_ports) == false)
                return null;
            UInt32 uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            Port value;
            one_chasis_ports.TryGetValue(uid, out value);
            return value;
        }
        /// <summary>取得指定cid的控制卡</summary>
        /// <param name="cid">chasis id</param>
        /// <returns></returns>
        public Port GetControlPort(ushort cid)
        {
            // Checks membership first, so a missing chassis gives null instead of the
            // KeyNotFoundException the indexer would throw.
            if (ExistChassis(cid) == false)
                return null;
            return control_ports[cid];
        }
        /// <summary>取得指定盒子,指定板子,指定通道的端口(sub port 或控制卡)</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>端口, 找不到则返回 null</returns>
        public Port GetPort(ushort cid, byte bid, byte pid)
        {
            // Sub ports are tried first. Otherwise the chassis's control card is returned only if
            // its own uid matches all three IDs, so any other uncached board of that chassis gives
            // null.
            Port port = GetSubPort(cid, bid, pid);
            if (port != null)
                return port;
            port = GetControlPort(cid);
            if (port == null)
                return null;
            if (port.uid != CommonUse.PortBase.encodeUid(cid, bid, pid))
                return null;
            return port;
        }
        /// <summary>
        /// Reverses PortBase.encodeUid: the uid is split back into chassis, board and port IDs, and
        /// the normal lookup runs on them.
        /// </summary>
        public Port GetPort(uint uid)
        {
            ushort cid;
            byte bid, pid;
            CommonUse.PortBase.decodeUid(uid, out cid, out bid, out pid);
            return GetPort(cid, bid, pid);
        }
        /// <summary>取得第一张 control board</summary>
        /// <returns>returns</returns>
        public Port GetFirstControlPort()
        {
            // Returns the control card with the lowest chassis ID, or null when none is cached.
            foreach (Port port in control_ports.Values)
                return port;
            return null;
        }
        /// <summary>检查指定的 sub port 是否存在</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool ExistSubPort(ushort cid, byte bid, byte pid)
        {
            return GetSubPort(cid, bid, pid) != null;
        }
        /// <summary>列出某块板卡的全部接口</summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <returns></returns>
        public Port[] GetBoardPorts(ushort cid, byte bid)
        {
            // Scans every chassis, checking the cid of each port, and returns sub ports only, in
            // uid order within the chassis.
            List<Port> l = new List<Port>();
            foreach (SortedDictionary<UInt32, Port> ports in sub_ports.Values)
                foreach (Port port in ports.Values)
                    if (port.cid == cid && port.bid == bid)
                        l.Add(port);
            return l.ToArray();
        }
        /// <summary>取得指定cid,bid的board </summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <returns></returns>
        public Board GetBoard(ushort cid, byte bid)
        {
            // A board counts as present only if its port 1 is cached, either as a sub port or as
            // the matching control card. The Board gets an empty string as its last field.
            Port port = GetPort(cid, bid, 1);
            if (port == null)
                return null;
            return new Board(cid, bid, port.CardType, port.CardName, "");
        }
        /// <summary>取得指定 mid 的board </summary>
        /// <param name="mid"></param>
        /// <returns></returns>
        public Board GetBoard(UInt32 mid)
        {
            ushort cid;
            byte bid;
            // The mid is split into chassis and board IDs, and the lookup then works like the
            // two-ID overload.
            Board.decodeMid(mid, out cid, out bid);
            return GetBoard(cid, bid);
        }
        /// <summary>列出某些板卡的全部接口</summary>
        /// <param name="boards"></param>
        /// <returns></returns>
        public Port[] GetBoardPorts(Board[] boards)
        {
            List<Port> l = new List<Port>();
            foreach (Board board in boards)
                l.AddRange(GetBoardPorts(board.cid, board.bid));
            return l.ToArray();
        }
        /// <summary>列出某个机箱的全部sub ports</summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public Port[] GetSubPortsByCid(ushort cid)
        {
            // Returns null, not an empty array, when the chassis has no sub ports. ToArray makes a
            // new array, so later cache changes do not alter the result.
            SortedDictionary<UInt32, Port> one_chasis_ports;
            if (sub_ports.TryGetValue(cid, out one_chasis_ports) == false)
                return null;
            return one_chasis_ports.Values.ToArray();
        }
        /// <summary>检查指定机箱的存在与否</summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public bool ExistChassis(ushort cid)
        {
            return control_ports.ContainsKey(cid);
        }
        /// <summary>删除指定机箱</summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public void RemoveChassis(ushort cid)
        {
            // RemovePort events are posted for the chassis's control card and every sub port
            // first; both cache entries are removed afterwards.
            foreach (KeyValuePair<ushort, Port> kp in control_ports)
                if (kp.Key == cid)
                    CommonUseEventArgs.PostEvent(this,
                                                 EventHandler,
                                                 (byte)EventType.RemovePort,
                                                 kp.Value.cid,
                                                 kp.Value.bid,
                                                 kp.Value.pid);
            Port[] ports = GetSubPortsByCid(cid);
            if (ports != null)
                foreach (Port port in ports)
                    if (port.cid == cid)
                        CommonUseEventArgs.PostEvent(this,
                                                    EventHandler,
                                                    (byte)EventType.RemovePort,
                                                    port.cid,
                                                    port.bid,
                                                    port.pid);
            control_ports.Remove(cid);
            sub_ports.Remove(cid);
       }
        /// <summary>取得全部机箱的控制卡</summary>
        /// <returns></returns>
        public PortBase[] GetAllCtrlPorts()
        {
            // Returns the cached Port objects typed as PortBase, so the caller shares their live
            // state.
            List<Port> ctrl_ports = new List<Port>(); ;
            foreach (Port port in control_ports.Values)
                ctrl_ports.Add(port);
            return ctrl_ports.ToArray();
        }
        /// <summary>
        /// Returns sub ports only, in chassis and then uid order, as the cached objects.
        /// </summary>
        public PortBase[] GetAllSubPorts()
        {
            List<PortBase> ports = new List<PortBase>();
            foreach (SortedDictionary<UInt32, Port> subports in sub_ports.Values)
                foreach (Port port in subports.Values)
                    ports.Add(port);
            return ports.ToArray();
        }
        /// <summary>
        /// Control cards come first, then sub ports in chassis and uid order.
        /// </summary>
        public PortBase[] GetAllPorts()
        {
            List<PortBase> all_ports = new List<PortBase>();
            /* control port */
            foreach (Port port in control_ports.Values)
                all_ports.Add(port);
            /* sub port */
            foreach (SortedDictionary<UInt32, Port> subports in sub_ports.Values)
                foreach (Port port in subports.Values)
                    all_ports.Add(port);
            return all_ports.ToArray();
        }
        public int GetCtrlPortsNumber()
        {
            return control_ports.Count;
        }
        /// <summary>
        /// Counts by walking the caches. GetCtrlPortsNumber plus this count equals
        /// GetAllPortsNumber.
        /// </summary>
        public int GetAllSubPortsNumber()
        {
            int n = 0;
            foreach (SortedDictionary<UInt32, Port> subports in sub_ports.Values)
                foreach (Port port in subports.Values)
                    n++;
            return n;
        }
        public int GetAllPortsNumber()
        {
            int n = 0;
            /* control port */
            foreach (Port port in control_ports.Values)
                n++;
            /* sub port */
            foreach (SortedDictionary<UInt32, Port> subports in sub_ports.Values)
                foreach (Port port in subports.Values)
                    n++;
            return n;
        }
        /// <summary>
        /// Keeps sub ports whose card type is marked useable; there is no lock or chassis filter.
        /// </summary>
        public PortBase[] GetAllUseableSubPorts()
        {
            List<PortBase> ports = new List<PortBase>();
            foreach (SortedDictionary<UInt32, Port> subports in sub_ports.Values)
                foreach (Port port in subports.Values)
                    if (this.GetProperty(port.cid, port.bid, port.pid).CardUseable == true)
                        ports.Add(port);
            return ports.ToArray();
        }
        /// <summary>
        /// Same order as GetAllPorts, but ports without a property or with a card that is not
        /// useable are left out. CheckAllUseablePortsEepromReady walks this list.
        /// </summary>
        public PortBase[] GetAllUseablePorts()
        {
            List<PortBase> all_ports = new List<PortBase>();
            /* control port */
            foreach (Port port in control_ports.Values)
            {
                PortProperty property = this.GetProperty(port.cid, port.bid, port.pid);
                if (property != null && property.CardUseable == true)
                    all_ports.Add(port);
            }
            /* sub port */
            foreach (SortedDictionary<UInt32, Port> subports in sub_ports.Values)
                foreach (Port port in subports.Values)
                {
                    PortProperty property = this.GetProperty(port.cid, port.bid, port.pid);
                    if (property != null && property.CardUseable == true)
                        all_ports.Add(port);
                }
            return all_ports.ToArray();
        }
        /// <summary>将 ports 的 bid 优先级排序后  parse to boards</summary>
        /// <param name="ports"></param>
        /// <returns></returns>
        public Board[] PortsToBoards(Port[] ports)
        {/* 将Port内的 bid 优先级排序好后 再取gid来parse */
            // Keyed by board ID only: the first port seen for each board ID supplies the Board's
            // chassis and card, and the output is sorted by board ID.
            SortedDictionary<byte, Board> boards_by_bid = new SortedDictionary<byte, Board>();
            foreach (Port p in ports)
                if (boards_by_bid.ContainsKey(p.bid) == false)
                    boards_by_bid.Add(p.bid, new Board(p.cid, p.bid, p.CardType, p.CardName, ""));
            return boards_by_bid.Values.ToArray();
        }
        #endregion
        #region counter function
        /// <summary>获取是否打开MAIN计数器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>true:打开MAIN计数器       false:没有打开MAIN计数器</returns>
        public Port.CounterState GetMainCounterState(ushort cid, byte bid, byte pid)
        {
            // Uncached IDs report Stop. The flag itself follows the counter start and stop
            // acknowledgements in RptReceiver.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return Port.CounterState.Stop;
            return port.MainCounter_State;
        }
        /// <summary>抓取MAIN counter report的内容</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>计数报告</returns>
        public HandleReport_MainCounter.Report GetCounter(ushort cid, byte bid, byte pid)
        {
            // An uncached port gives a new empty report object instead of null.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return new HandleReport_MainCounter.Report();
            return port.main_cnt_report.CounterReport;
        }
        /// <summary>获取是否打开STREAM计数器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>true:打开STREAM计数器       false:没有打开STREAM计数器</returns>
        public Port.CounterState GetStreamCounterState(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return Port.CounterState.Stop;
            return port.StreamCounter_State;
        }
        /// <summary>设定 pkt-rate 计数器对应 Tx-pkt(1) 的编号</summary>
        /// <param name="cid">chassis id(1~254)</param>
        public void SetRxCntMap(ushort cid, byte bid, byte pid, HandleReport_Scnt.ScntMap[] maps)
        {
            // Passes the mapping to the port's stream handler. Nothing is sent to the hardware.
            Port port = this.GetSubPort(cid, bid, pid);
            if (port == null)
                return;
            port.SetRxCntMap(maps);
        }
        /// <summary>抓取STREAM counter 的内容</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="index">指定的串流编号</param>
        /// <returns></returns>
        public HandleReport_Scnt.Report GetTxStreamCounter(ushort cid, byte bid, byte pid, int index)
        {
            // An index out of range returns an empty report instead of throwing. This is also the
            // callback that Port.Init hands to each stream handler.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return new HandleReport_Scnt.Report();
            if (index < 0 || index >= port.scnt_report.tx_scnt.Count)
                return new HandleReport_Scnt.Report();
            return port.scnt_report.tx_scnt[index];
        }
        /// <summary>抓取STREAM counter 的内容</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="index">指定的串流编号</param>
        /// <returns></returns>
        public HandleReport_Scnt.Report GetRxStreamCounter(ushort cid, byte bid, byte pid, int index)
        {
            // Same bounds handling as GetTxStreamCounter, but it reads the receive-side list.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return new HandleReport_Scnt.Report();
            if (index < 0 || index >= port.scnt_report.rx_scnt.Count)
                return new HandleReport_Scnt.Report();
            return port.scnt_report.rx_scnt[index];
        }
        #endregion
        #region lrpg counter function
        /// <summary>获取是否打开LRPG计数器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>true:打开LRPG计数器       false:没有打开LRPG计数器</returns>
        public Port.CounterState GetLrpgCounterState(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return Port.CounterState.Stop;
            return port.LrpgCounter_State;
        }
        /// <summary>取出指定index的封包計數器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="index">ipu number 0~7</param>
        /// <returns>封包計數器之counter</returns>
        public UInt64 GetLrpgCounter(ushort cid, byte bid, byte pid, int index)
        {
            // Reads the last LRPG counter report stored by the handler; index must lie within its
            // TxPkt array.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return 0;
            return port.lrpg_report.lrpg_cnt_report.TxPkt[index];
        }
        #endregion
        #region phy status function
        /// <summary>检查本端口是否支援 Phy Brief status </summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns></returns>
        public bool IsPhyBriefEnable(ushort cid, byte bid, byte pid)
        {
            // Needs both a property and a cached sub port. Support then depends on the firmware
            // version from the last board status report.
            PortProperty property = this.GetProperty(cid, bid, pid);
            if (property == null)
                return false;
            Port port = this.GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            return property.PhyBrief.IsEnable(port.board_status_report.FWVersion);
        }
        /// <summary>重新读取phy brief status</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool ReadPhyBrief(UInt16 cid, byte bid, byte pid)
        {
            // Sent asynchronously. It returns false when the port lacks support, so the board
            // status and link status cases in RptReceiver can call it without checking first.
            if (IsPhyBriefEnable(cid, bid, pid) == false)
                return false;
            return this.Send(cid, bid, pid, CmdID.READ_PHY_BRIEF, false);
        }
        /// <summary>取出指定Port CL Link Partner Ability 的讀值 </summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>phy liink partner ability</returns>
        public String[] GetCopperLinkPartnerAbilityStringArray(ushort cid, byte bid, byte pid)
        {
            // null when the port lacks PHY brief support or is not cached; otherwise the stored
            // brief report provides the strings.
            if (IsPhyBriefEnable(cid, bid, pid) == false)
                return null;
            Port port = this.GetSubPort(cid, bid, pid);
            if (port == null)
                return null;
            return port.phy_brief_report.GetCopperLinkPartnerAbilityStringArray();
        }
        /// <summary>取出指定Port Fiber Link Partner Ability 的讀值 </summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>phy liink partner ability</returns>
        public String[] GetFiberLinkPartnerAbilityStringArray(ushort cid, byte bid, byte pid)
        {
            if (IsPhyBriefEnable(cid, bid, pid) == false)
                return null;
            Port port = this.GetSubPort(cid, bid, pid);
            if (port == null)
                return null;
            return port.phy_brief_report.GetFiberLinkPartnerAbilityStringArray();
        }
        /// <summary>取出phy fw的文字描述</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>phy words</returns>
        public String GetPhyFWVersion(ushort cid, byte bid, byte pid)
        {
            // Returns "n/a" instead of null, so it can go straight into display tables.
            if (IsPhyBriefEnable(cid, bid, pid) == false)
                return "n/a";
            Port port = this.GetSubPort(cid, bid, pid);
            if (port == null)
                return "n/a";
            return port.phy_brief_report.VersionString;
        }
        #endregion
        #region command mode function
        public byte GetNumOfClient()
        {
            // Turns on command mode permanently, which makes RptReceiver skip counter, stream
            // counter and LRPG counter reports. 255 marks that no answer has arrived yet. The loop
            // checks up to five times, 500 ms apart, and returns 255 if no reply came.
            CommandMode = true;
            num_of_client = 255;
            Send(CmdID.GET_CLIENT_NUM, false);
            int i = 5; //Max wait 2.5Sec
            while (i-- > 0)
            {
                if (num_of_client != 255)
                    break;
                SysFunction.Delay(500);
            }
            return num_of_client;
        }
        /// <summary>发送清除timestamp command</summary>
        /// <param name="ports">任何数量任何机种port</param>
        /// <returns>成功否</returns>
        public bool ClearTimestamp(CommonUse.PortBase[] ports)
        {
            // Goes to each chassis's control card through Global_Send, one command per chassis.
            return Global_Send(CmdID.GC_CLEAR_TIMESTAMP, ports, false);
        }
        /// <summary>发送多个PHY读取指令</summary>
        /// <param name="cfg"></param>
        /// <returns>成功否</returns>
        public bool MultiReadPhy(ushort cid, byte bid, byte pid, RMModule_READPHY_ADDR_T[] cfg)
        {
            // Sent asynchronously; the readings come back later as reports.
            return Send(cid, bid, pid, CmdID.MULTI_READ_PHY, false, cfg);
        }
        /// <summary>发送多个PHY写入指令</summary>
        /// <param name="cfg"></param>
        /// <returns>成功否</returns>
        public bool MultiWritePhy(ushort cid, byte bid, byte pid, RMModule_WRITEPHY_T[] cfg)
        {
            return Send(cid, bid, pid, CmdID.MULTI_WRITE_PHY, false, cfg);
        }
        /// <summary>读取指定NuStream的VCXO值</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>成功否</returns>
        public bool ReadVCXO(ushort cid, byte bid, byte pid)
        {
            return Send(cid, bid, pid, CmdID.DBG_READ_VCXO, false);
        }
        /// <summary>发送PING IPv4指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">PING設定</param>
        /// <returns>成功否</returns>
        public bool SetPingIPv4(ushort cid, byte bid, byte pid, RMModule_PING_T cfg)
        {
            return Send(cid, bid, pid, CmdID.PING_SET, false, cfg);
        }
        /// <summary>发送PING IPv6 指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">PING設定</param>
        /// <returns>成功否</returns>
        public bool SetPingIPv6(ushort cid, byte bid, byte pid, RMModule_PINGv6_T cfg)
        {
            return Send(cid, bid, pid, CmdID.PING_V6_SET, false, cfg);
        }
        /// <summary>发送 port config 指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">port config content</param>
        /// <returns>成功否</returns>
        public bool SetPortConfig(ushort cid, byte bid, byte pid, RMModule_PORTCONFIG_T cfg)
        {
            return Send(cid, bid, pid, CmdID.PORT_CONFIG, false, cfg);
        }
        /// <summary>发送添加封包内容指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">添加封包内容</param>
        /// <returns>成功否</returns>
        public bool AddEntry(ushort cid, byte bid, byte pid, RMModule_FILLTXPKT_ADDENTRY_T cfg)
        {
            return Send(cid, bid, pid, CmdID.ADD_ENTRY, false, cfg);
        }
        /// <summary>发送添加封包内容指令等给每一只端口</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">添加封包內容</param>
        /// <returns>成功否</returns>
        public bool AddEntry(ushort cid, byte bid, byte pid, RMModule_FILLTXPKT_ADDENTRY_T[] cfg)
        {
            // First tells the port's stream handler how many entries follow. Send then also tells
            // every other sub port how many Tx streams this port now has, before the command goes
            // out.
            Port port = this.GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            port.scnt_report.AddEntryEx(cfg.Length);
            return Send(cid, bid, pid, CmdID.ADD_ENTRY_ALL, false, cfg);
        }
        /// <summary>发送添加封包内容指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">添加封包内容</param>
        /// <returns>成功否</returns>
        public bool AddEntryEx(ushort cid, byte bid, byte pid, RMModule_FILLTXPKT_ADDENTRY_EX_T cfg)
        {
            return Send(cid, bid, pid, CmdID.ADD_ENTRY_EX, false, cfg);
        }
        /// <summary>发送添加封包内容指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">添加封包內容</param>
        /// <returns>成功否</returns>
        public bool AddEntryEx(ushort cid, byte bid, byte pid, RMModule_FILLTXPKT_ADDENTRY_EX_T[] cfg)
        {
            // Works like the plain AddEntry array overload but uses the extended entry format and
            // command.
            Port port = this.GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            port.scnt_report.AddEntryEx(cfg.Length);
            return Send(cid, bid, pid, CmdID.ADD_ENTRY_EX_ALL, false, cfg);
        }
        /// <summary>发送设定发送配置的指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">发送配置内容</param>
        /// <returns>成功否</returns>
        public bool SetTxConfig(ushort cid, byte bid, byte pid, RMModule_FILLTXPKT_TXCONFIG_T cfg)
        {
            return Send(cid, bid, pid, CmdID.TX_CONFIG, false, cfg); //RMModule_FILLTXPKT_TXCONFIG_T
        }
        /// <summary>发送设定Rx Bert的指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">Rx Bert設定</param>
        /// <returns>成功否</returns>
        public bool SetRxBert(ushort cid, byte bid, byte pid, RMModule_SETRXBERT_T cfg)
        {
            return Send(cid, bid, pid, CmdID.RX_BERT_SET, false, cfg);
        }
        /// <summary>发送设定Rx尾段送封包的指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">Rx尾段送封包設定</param>
        /// <returns>成功否</returns>
        public bool SetRxXTrailer(ushort cid, byte bid, byte pid, RMModule_SETRXXTRAILER_T cfg)
        {
            return Send(cid, bid, pid, CmdID.RX_DI_SET, false, cfg);
        }
        /// <summary>发送開始自動回應ARP的指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">自動回應ARP設定</param>
        /// <returns>成功否</returns>
        public bool SetAutoARP(ushort cid, byte bid, byte pid, RMModule_STARTAUTOARPREPLY_NEW_T cfg)
        {
            return Send(cid, bid, pid, CmdID.SET_AUTO_ARP, false, cfg);
        }
        /// <summary>发送停止自動回應ARP的指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>成功否</returns>
        public bool StopAutoARP(ushort cid, byte bid, byte pid)
        {
            return Send(cid, bid, pid, CmdID.STOP_AUTO_ARP, false);
        }
        /// <summary>设定回圈</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">回圈設定</param>
        /// <returns>成功否</returns>
        public bool SetLoopBack(ushort cid, byte bid, byte pid, RMModule_SETLOOPBACK_T cfg)
        {
            return Send(cid, bid, pid, CmdID.LOOPBACK, false, cfg);
        }
        /// <summary>设定Phy晶片以及测试板使用的震荡频率feature</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">震荡频率设定</param>
        /// <returns>成功否</returns>
        public bool SetOscClock(ushort cid, byte bid, byte pid, RMModule_OSC_CLOCK_T cfg)
        {
            return Send(cid, bid, pid, CmdID.OSC_CLOCK, false, cfg);
        }
        /// <summary>设定TAP封包功能</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">TAP封包設定</param>
        /// <returns>成功否</returns>
        public bool SetTapConfig(ushort cid, byte bid, byte pid, RMModule_TAP_CONFIG_T cfg)
        {
            return Send(cid, bid, pid, CmdID.TAP_CONFIG, false, cfg);
        }
        /// <summary>设定Rx SDFR的指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">Rx SDFR設定</param>
        /// <returns>成功否</returns>
        public bool SetRxSDFR(ushort cid, byte bid, byte pid, RMModule_RXCONFIGUE_SETSDFR_T cfg)
        {
            return Send(cid, bid, pid, CmdID.RX_SDFR_SET, false, cfg);
        }
        /// <summary>设定Media Type的指令 用于台测(LX)</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">Media設定</param>
        /// <param name="CopperFiberType">
        /// 0-- not zero
        /// 1-- Copper
        /// 2-- Fiber
        /// </param>
        /// <returns>成功否</returns>
        public bool SetMediaType(ushort cid, byte bid, byte pid, RMModule_MEDIATYPE_T cfg, int CopperFiberType)
        {
            // Stores the configuration and the chosen mode on the Port so ReSetLastMediaType can
            // send them again. For cards with copper/fiber selection, CopperFiberType 0, 1 and 2
            // map to modes 1, 0 and 2. With mediatype 255, a current link media type of 1 or 0
            // overrides the mode. All other cases send mode 0.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            port.last_media_config = cfg;
            PortProperty MyPortProperty = port.Property;
            byte mediamode = 0;
            if (MyPortProperty.Media.UseCopperFiber)
            {
                if (CopperFiberType == 0) //non zero 
                    mediamode = 1;
                if (CopperFiberType == 1)
                    mediamode = 0;
                if (CopperFiberType == 2)
                    mediamode = 2;
                if (cfg.mediatype == 255)//used when MediaType=255,otherwise not used.
                {
                    if (GetLinkStatus_MediaType(cid, bid, pid) == 1)
                        mediamode = 1;
                    if (GetLinkStatus_MediaType(cid, bid, pid) == 0)
                        mediamode = 0;
                }
            }
            port.last_mediamode = mediamode;
            MediaType_Change_Config_T MediaChangeCfgTemp;
            MediaChangeCfgTemp = new MediaType_Change_Config_T { media = cfg, mediamode = mediamode };
            return Send(cid, bid, pid, CmdID.MEDIATYPE_CHANGE, false, MediaChangeCfgTemp);
        }
        /// <summary>设定Media Type的指令 用在台测(RJ45,SFP)</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="cfg">Media设定</param>
        /// <param name="mediamode">media mode</param>
        /// <returns>成功否</returns>
        public bool SetMediaType(ushort cid, byte bid, byte pid, int cfg, int mediamode)
        {
            // Sends the simple configuration built from the IDs. Unlike the other overload, it
            // stores nothing for ReSetLastMediaType.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            Mediatype_Simple_Config_T mediatype_config_temp;
            mediatype_config_temp = new Mediatype_Simple_Config_T
            {
                chasid = cid,
                boardid = bid,
                portid = pid,
                media = (ushort)cfg,
                mediamode = (byte)mediamode
            };
            return Send(cid, bid, pid, CmdID.MEDIATYPE, false, mediatype_config_temp);
        }

        /// <summary>重新配置上一次的media type,无参数</summary>
         /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>成功否</returns>
        public bool ReSetLastMediaType(ushort cid, byte bid, byte pid)
        {
            // Sends again the configuration and mode stored by the first SetMediaType overload.
            // Before any such call, both fields hold their default values.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            MediaType_Change_Config_T mediachange_cfg_temp;
            mediachange_cfg_temp = new MediaType_Change_Config_T
            {
                media = port.last_media_config,
                mediamode = port.last_mediamode,
            };
            return Send(cid, bid, pid, CmdID.MEDIATYPE_CHANGE, false, mediachange_cfg_temp);
        }
        #endregion
        #region set/reset port lock function
        /// <summary>上锁的逻辑</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>成功否</returns>
        public bool LockPort(ushort cid, byte bid, byte pid)
        {
            // Wraps the cached sub port in a one-element array; the batch method does all the
            // filtering and sending.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            return LockPorts(new PortBase[1] { port });
        }
        /// <summary>关锁的逻辑</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>成功否</returns>
        public bool UnLockPort(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            return UnlockPorts(new PortBase[1] { port });
        }
        /// <summary>上强制锁的逻辑</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns></returns>
        public bool ForceLockPort(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            return ForcelockPorts(new PortBase[1] { port });
        }
        /// <summary>关强制锁的逻辑</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>成功否</returns>
        public bool ForceUnLockPort(ushort cid, byte bid, byte pid)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            return ForceUnlockPorts(new PortBase[1] { port });
        }
        /// <summary>上锁的逻辑</summary>
        /// <param name="ports">任何机种,任何数量的Port</param>
        /// <returns>成功否</returns>
        public bool LockPorts(PortBase[] ports)
        {
            //按cid分类
            SortedDictionary<ushort, List<Port>> cid_classify = ClassifyPortsByCid(ports);
            //找出锁在自己名下的Port,把这些Port删除
            foreach (List<Port> ps in cid_classify.Values)
                foreach (Port p in ps.FindAll(n => n.LockStatus == Port.PortLockStatus.MyLock))
                    ps.Remove(p);
            //删除不可操作的卡片
            foreach (List<Port> ps in cid_classify.Values)
                foreach (Port p in ps.ToArray())
                    if (IsCardUseable(p.cid, p.bid, p.pid) == false)
                        ps.Remove(p);
            //lock(剩下的Port)
            bool success = true;
            // Ports already in MyLock and ports of cards that are not useable were removed above;
            // FindAll and ToArray return copies, so removing from the list inside those loops is
            // allowed. One LOCK_PORTS command goes out per chassis. For example, ports (1,2,1) and
            // (1,2,2) become one command with port_number 2. LockStatus changes only when the port
            // status report arrives.
            foreach (List<Port> ps in cid_classify.Values)
                if (ps.Count != 0)
                {
                    BM_SETUPPORTSTATUS_T st;
                    st = new BM_SETUPPORTSTATUS_T();
                    st = Utility.InitStructure<BM_SETUPPORTSTATUS_T>(st);
                    st.pstatus_chasid = ps[0].cid;
                    st.ports.port_number = 0;
                    for (int i = 0; i < ps.Count; i++)
                    {
                        Port p = ps[i];
                        st.ports.port_number += (UInt16)1;
                        st.ports.port[i].chasid = p.cid;
                        st.ports.port[i].boardid = p.bid;
                        st.ports.port[i].portid = p.pid;
                    }
                    // A failed send marks the overall result false, but the remaining chassis are
                    // still sent.
                    if (Send(CmdID.LOCK_PORTS, false, st) == false)
                        success = false;
                }
            return success;
        }
        /// <summary>自动釋放指定的盒子应考虑指定的廠牌型號的端口 和 控制卡自身皆釋放的邏輯(implicit unlock all ports except in the same catalog card)</summary>
        /// <param name="ports">任何机种,任何数量的Port</param>
        /// <returns>成功否</returns>
        public bool UnlockPorts(PortBase[] ports)
        {
            //按cid分类
            SortedDictionary<ushort, List<Port>> cid_classify = ClassifyPortsByCid(ports);

            //找出自己未上锁的Port,把这些Port删除
            foreach (List<Port> ps in cid_classify.Values)
                foreach (Port p in ps.FindAll(n => n.LockStatus == Port.PortLockStatus.UnLock))
                    ps.Remove(p);

            //release(剩下的Port)
            bool success = true;
            // Only ports already UnLock are removed. Ports held by others stay in the list, so an
            // unlock for them is still sent to the server.
            foreach (List<Port> ps in cid_classify.Values)
                if (ps.Count != 0)
                {
                    BM_SETUPPORTSTATUS_T st;
                    st = new BM_SETUPPORTSTATUS_T();
                    st = Utility.InitStructure<BM_SETUPPORTSTATUS_T>(st);
                    st.pstatus_chasid = ps[0].cid;
                    st.ports.port_number = 0;
                    for (int i = 0; i < ps.Count; i++)
                    {
                        Port p = ps[i];
                        st.ports.port_number += (UInt16)1;
                        st.ports.port[i].chasid = p.cid;
                        st.ports.port[i].boardid = p.bid;
                        st.ports.port[i].portid = p.pid;
                    }
                    if (Send(CmdID.UNLOCK_PORTS, false, st) == false)
                        success = false;
                }
            return success;
        }
        /// <summary>上強制锁的逻辑</summary>
        /// <param name="ports">任何机种,任何数量的Port</param>
        /// <returns></returns>
        public bool ForcelockPorts(PortBase[] ports)
        {
            //按cid分类
            SortedDictionary<ushort, List<Port>> cid_classify = ClassifyPortsByCid(ports);

            //Force lock
            bool success = true;
            // No status filtering here: every cached sub port passed in is sent, grouped by
            // chassis. ps[0] exists because ClassifyPortsByCid never returns an empty list.
            foreach (List<Port> ps in cid_classify.Values)
            {
                BM_SETUPPORTSTATUS_T st;
                st = new BM_SETUPPORTSTATUS_T();
                st = Utility.InitStructure<BM_SETUPPORTSTATUS_T>(st);
                st.pstatus_chasid = ps[0].cid;
                st.ports.port_number = 0;
                for (int i = 0; i < ps.Count; i++)
                {
                    Port p = ps[i];
                    st.ports.port_number += (UInt16)1;
                    st.ports.port[i].chasid = p.cid;
                    st.ports.port[i].boardid = p.bid;
                    st.ports.port[i].portid = p.pid;
                }
                if (Send(CmdID.FORCE_LOCK_PORTS, false, st) == false)
                    success = false;
            }
            return success;
        }
        /// <summary>关强制锁的逻辑</summary>
        /// <param name="ports">任何机种,任何数量的Port</param>
        /// <returns>成功否</returns>
        public bool ForceUnlockPorts(PortBase[] ports)
        {
            //按cid分类
            SortedDictionary<ushort, List<Port>> cid_classify = ClassifyPortsByCid(ports);

            //Force Unlock
            bool success = true;
            // Like ForcelockPorts, this sends every cached sub port passed in, one
            // FORCE_UNLOCK_PORTS command per chassis.
            foreach (List<Port> ps in cid_classify.Values)
            {
                BM_SETUPPORTSTATUS_T st;
                st = new BM_SETUPPORTSTATUS_T();
                st = Utility.InitStructure<BM_SETUPPORTSTATUS_T>(st);
                st.pstatus_chasid = ps[0].cid;
                st.ports.port_number = 0;
                for (int i = 0; i < ps.Count; i++)
                {
                    Port p = ps[i];
                    st.ports.port_number += (UInt16)1;
                    st.ports.port[i].chasid = p.cid;
                    st.ports.port[i].boardid = p.bid;
                    st.ports.port[i].portid = p.pid;
                }
                if (Send(CmdID.FORCE_UNLOCK_PORTS, false, st) == false)
                    success = false;
            }
            return success;
        }
        #endregion
        #region start/stop/pause tx function
        /// <summary>用来开启本机任意条发送串流</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool LocalStartTx(ushort cid, byte bid, byte pid, RMModule_STARTTXPKT_T cfg)
        {
            // Sent asynchronously. Tx_State changes only when the start acknowledgement arrives in
            // RptReceiver.
            return Send(cid, bid, pid, CmdID.TX_START, false, cfg);
        }
        /// <summary>用来开启一些连结卡上的串流(start load and tx-traffic)</summary>
        /// <param name="ports">任意数量ports</param>
        /// <param name="cfgs">每个port的发送设定</param>
        public bool LocalStartTx(PortBase[] ports, RMModule_STARTTXPKT_T[] cfgs)
        {
            #region error checking
            if (ports == null)
                return false;
            if (ports.Length == 0)
                return false;
            if (cfgs == null )
                return false;
            if ( cfgs.Length == 0)
                return false;
            if (ports.Length != cfgs.Length)
                return false;
            #endregion
            // Both arrays must be non-empty and the same length. Each port's configuration is
            // found by matching the configuration's own chasid, boardid and portid, not by array
            // position, and ports without a match are skipped without affecting the result.
            SortedDictionary<ushort, List<Port>> port_by_cid = ClassifyPortsByCid(ports);
            bool result = true;
            foreach (List<Port> ps in port_by_cid.Values)
            {
                foreach (PortBase p in ps)
                {
                    if (this.ExistSubPort(p.cid, p.bid, p.pid) == true &&
                        Array.Exists(cfgs, n => CommonUse.PortBase.encodeUid(n.chasid, n.boardid, n.portid) == p.uid))
                    {
                        RMModule_STARTTXPKT_T c = Array.Find(cfgs, n => CommonUse.PortBase.encodeUid(n.chasid, n.boardid, n.portid) == p.uid);
                        if (this.LocalStartTx(p.cid, p.bid, p.pid, c) == false)
                            result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>用来停止发送一个连结卡上一些串流(stop all preloaded streams in buffer if tx)</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool LocalStopTx(ushort cid, byte bid, byte pid)
        {
            return Send(cid, bid, pid, CmdID.TX_STOP, false);
        }
        /// <summary>用来停止发送一些连结卡上的串流(stop all preloaded streams in buffer if tx)</summary>
        /// <param name="ports">任意数量ports</param>
        public bool LocalStopTx(PortBase[] ports)
        {
            #region error checking
            if (ports == null)
                return false;
            if (ports.Length == 0)
                return false;
            #endregion
            // Sends one TX_STOP per cached sub port. State changes wait for the stop
            // acknowledgement.
            SortedDictionary<ushort, List<Port>> port_by_cid = ClassifyPortsByCid(ports);
            bool result = true;
            foreach (List<Port> ps in port_by_cid.Values)
            {
                foreach (PortBase p in ps)
                {
                    if ( this.ExistSubPort(p.cid, p.bid, p.pid) == true)
                        if (this.LocalStopTx(p.cid, p.bid, p.pid) == false)
                            result = false;
                }
            }
            return result;
        }
        /// <summary>用来暂停一个连结卡上一些串流(pause all streaming in buffer if tx)</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool LocalPauseTx(ushort cid, byte bid, byte pid)
        {
            return Send(cid, bid, pid, CmdID.TX_PAUSE, false);
        }
        /// <summary>用来暂停一些连结卡上的串流(pause all streaming in buffer if tx)</summary>
        /// <param name="ports">任意数量ports</param>
        public bool LocalPauseTx(PortBase[] ports)
        {
            #region error checking
            if (ports == null)
                return false;
            if (ports.Length == 0)
                return false;
            #endregion
            // For a port in Start, the state changes to Pause and TxPause is posted before the
            // command is sent, so the later pause acknowledgement finds Pause and stays quiet.
            SortedDictionary<ushort, List<Port>> port_by_cid = ClassifyPortsByCid(ports);
            bool result = true;
            foreach (List<Port> ps in port_by_cid.Values)
            {
                foreach (Port p in ps)
                {
                    if (this.ExistSubPort(p.cid, p.bid, p.pid) == true)
                    {
                        /* 更改状态为暂停发送 */
                        if (this.GetTxState(p.cid, p.bid, p.pid) == Port.TxState.Start)
                        {
                            p.Tx_State = Port.TxState.Pause;
                            CommonUseEventArgs.PostEvent(this,
                                                         EventHandler,
                                                         (byte)EventType.TxPause,
                                                         p.cid,
                                                         p.bid,
                                                         p.pid);
                        }
                        if (this.LocalPauseTx(p.cid, p.bid, p.pid) == false)
                            result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>用来恢复一个连结卡上一些串流(resume all paused streaming in buffer)</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool LocalResumeTx(ushort cid, byte bid, byte pid)
        {
            return Send(cid, bid, pid, CmdID.TX_RESUME, false);
        }
        /// <summary>用来恢复一些连结卡上的串流(resume all paused streaming in buffer)</summary>
        /// <param name="ports">任意数量ports</param>
        public bool LocalResumeTx(PortBase[] ports)
        {
            #region error checking
            if (ports == null)
                return false;
            if (ports.Length == 0)
                return false;
            #endregion
            // For a paused port, the state is set back to Start, SetResumeTx runs and TxStart is
            // posted before the command goes out; the resume acknowledgement then posts nothing
            // more.
            SortedDictionary<ushort, List<Port>> port_by_cid = ClassifyPortsByCid(ports);
            bool result = true;
            foreach (List<Port> ps in port_by_cid.Values)
            {
                foreach (Port p in ps)
                {
                    if (this.ExistSubPort(p.cid, p.bid, p.pid) == true)
                    {
                        /* 更改状态为发送 */
                        if (this.GetTxState(p.cid, p.bid, p.pid) == Port.TxState.Pause)
                        {
                            p.Tx_State = Port.TxState.Start;
                            p.main_cnt_report.SetResumeTx();
                            CommonUseEventArgs.PostEvent(this,
                                                        EventHandler,
                                                        (byte)EventType.TxStart,
                                                        p.cid,
                                                        p.bid,
                                                        p.pid);
                        }
                        if (this.LocalResumeTx(p.cid, p.bid, p.pid) == false)
                            result = false;
                    }
                }
            }
             return result;
        }
        /// <summary>用来开启任意条发送串流</summary>
        /// <param name="ports">任意数量ports</param>
        /// <returns></returns>
        public bool GlobalStartTx(PortBase[] ports)
        {
            #region error checking
            if (ports == null)
                return false;
            if (ports.Length == 0)
                return false;
            #endregion
            // Ports are grouped by chassis, and each group goes to that chassis's control card as
            // one GC_TX_START. The state updates wait for the start acknowledgements.
            SortedDictionary<ushort, List<Port>> port_by_cid = ClassifyPortsByCid(ports);
            bool result = true;
            foreach (List<Port> ps in port_by_cid.Values)
            {
                if (Global_Send(CmdID.GC_TX_START, ps.ToArray(), false) == false)
                    result = false;
             }
            return result;
        }
        /// <summary>用来停止发送任意条发送串流</summary>
        /// <param name="ports">任意数量ports</param>
        public bool GlobalStopTx(PortBase[] ports)
        {
            #region error checking
            if (ports == null)
                return false;
            if (ports.Length == 0)
                return false;
            #endregion
            // Same grouping as GlobalStartTx. The Tx state turns to Stop only through the stop or
            // end acknowledgements.
            SortedDictionary<ushort, List<Port>> port_by_cid = ClassifyPortsByCid(ports);
            bool result = true;
            foreach (List<Port> ps in port_by_cid.Values)
            {
                if (Global_Send(CmdID.GC_TX_STOP, ps.ToArray(), false) == false)
                    result = false;
            }
            return result;
        }
        /// <summary>用来暂停发送任意条发送串流</summary>
        /// <param name="ports">任意数量ports</param>
        public bool GlobalPauseTx(PortBase[] ports)
        {
            #region error checking
            if (ports == null)
                return false;
            if (ports.Length == 0)
                return false;
            #endregion
            // Ports in Start are set to Pause locally, with TxPause posted, before each chassis's
            // GC_TX_PAUSE goes out.
            SortedDictionary<ushort, List<Port>> port_by_cid = ClassifyPortsByCid(ports);
            bool result = true;
            foreach (List<Port> ps in port_by_cid.Values)
            {
                foreach (Port p in ps)
                {
                    /* 更改状态为暂停发送 */
                    if (this.GetTxState(p.cid, p.bid, p.pid) == Port.TxState.Start)
                    {
                        p.Tx_State = Port.TxState.Pause;
                        CommonUseEventArgs.PostEvent(this,
                                                     EventHandler,
                                                     (byte)EventType.TxPause,
                                                     p.cid,
                                                     p.bid,
                                                     p.pid);
                    }
                }
                if (Global_Send(CmdID.GC_TX_PAUSE, ps.ToArray(), false) == false)
                    result = false;
            }
            return result;
        }
        /// <summary>用来恢复发送任意条发送串流</summary>
        public bool GlobalResumeTx(PortBase[] ports)
        {
            #region error checking
            if (ports == null)
                return false;
            if (ports.Length == 0)
                return false;
            #endregion
            // Paused ports are set back to Start locally, with SetResumeTx and a TxStart event,
            // before each chassis's GC_TX_RESUME goes out.
            SortedDictionary<ushort, List<Port>> port_by_cid = ClassifyPortsByCid(ports);
            bool result = true;
            foreach (List<Port> ps in port_by_cid.Values)
            {
                foreach (Port p in ps)
                {
                    /* 更改状态为发送 */
                    if (this.GetTxState(p.cid, p.bid, p.pid) == Port.TxState.Pause)
                    {
                        p.Tx_State = Port.TxState.Start;
                        p.main_cnt_report.SetResumeTx();
                        CommonUseEventArgs.PostEvent(this,
                                                    EventHandler,
                                                    (byte)EventType.TxStart,
                                                    p.cid,
                                                    p.bid,
                                                    p.pid);
                    }
                }
                if (Global_Send(CmdID.GC_TX_RESUME, ps.ToArray(), false) == false)
                    result = false;
            }
            return result;
        }
        #endregion
        #region eeprom function

        /// <summary>发送读取EEPROM的指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>成功否</returns>
        public bool GetEeprom(ushort cid, byte bid, byte pid)
        {
            // The data arrives later as an EEPROM report, which fills the handler and can complete
            // FetchInfoFinished.
            return Send(cid, bid, pid, CmdID.READ_EEPROM, false);
        }
        /// <summary>
        /// Asks control cards of registered types that allow EEPROM fetch. ConnectNuServer calls
        /// this before GetEeprom_SubPort.
        /// </summary>
        public void GetEeprom_CtrlPort()
        {
            foreach (Port port in control_ports.Values) //control port
                if (this.IsCardRegisted(port.CardType) == true &&
                    GetProperty(port.cid, port.bid, port.pid).AllowFetchEEPROMInfo == true)
                    this.GetEeprom(port.cid, port.bid, port.pid);
        }
        /// <summary>
        /// Sends one request per board, through port 1, because the EEPROM report marks the whole
        /// board ready.
        /// </summary>
        public void GetEeprom_SubPort()
        {
            foreach (ushort cid in sub_ports.Keys)
                foreach (Port port in sub_ports[cid].Values)//sub port
                    if (port.pid == 1 && this.IsCardRegisted(port.CardType) == true &&
                        GetProperty(port.cid, port.bid, port.pid).AllowFetchEEPROMInfo == true)
                        this.GetEeprom(port.cid, port.bid, port.pid);
        }
        /// <summary>发送设定EEPROM的指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <param name="eeprom_buffer">写入EEPROM的数据长度128</param>
        /// <returns>成功否</returns>
        public bool WriteEEPROM(ushort cid, byte bid, byte pid, byte[] eeprom_buffer)
        {
            // eeprom_buffer is passed as the command config without any length check here.
            return Send(cid, bid, pid, CmdID.WRITE_EEPROM, false, eeprom_buffer );
        }
        #endregion
        #region BoardStatus function

        /// <summary>发送读取BoardStatus的指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>成功否</returns>
        public bool GetBoardStatus(ushort cid, byte bid, byte pid)
        {
            // The reply is the board status report, which updates every port of the board.
            return Send(cid, bid, pid, CmdID.BOARD_STATUS, false); 
        }
        public void GetBoardStatus_CtrlPort()
        {
            foreach (Port port in control_ports.Values) //control port
                if (this.IsCardRegisted(port.CardType)==true &&
                    GetProperty(port.cid, port.bid, port.pid).AllowFetchBoardStatus == true)
                    this.GetBoardStatus(port.cid, port.bid, port.pid);
        }
        /// <summary>
        /// Sends one request per sub board, through port 1, since the report is spread across the
        /// board's ports on arrival.
        /// </summary>
        public void GetBoardStatus_SubPort()
        {
            foreach (ushort cid in sub_ports.Keys)
                foreach (Port port in sub_ports[cid].Values)//sub port
                    if (port.pid == 1 && this.IsCardRegisted(port.CardType) == true &&
                        GetProperty(port.cid, port.bid, port.pid).AllowFetchBoardStatus == true)
                        this.GetBoardStatus(port.cid, port.bid, port.pid);
        }
        #endregion
        #region LinkStatus function

        /// <summary>发送读取LinkStatus的指令</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        /// <returns>成功否</returns>
        public bool GetLinkStatus(ushort cid, byte bid, byte pid)
        {
            return Send(cid, bid, pid, CmdID.LINK_STATUS, false); 
        }
        /// <summary>
        /// Queries only ports that are registered, useable and currently unlocked.
        /// </summary>
        public void GetLinkStatus_SubPort()
        {
            foreach (ushort cid in sub_ports.Keys)
                foreach (Port port in sub_ports[cid].Values)//sub port
                    if (this.IsCardRegisted(port.CardType) == true && this.IsCardUseable(port.cid,port.bid,port.pid) == true )
                        if (GetLockStatus(port.cid, port.bid, port.pid) == NuDevice.Port.PortLockStatus.UnLock)
                            this.GetLinkStatus(port.cid, port.bid, port.pid);
        }
        #endregion
        #region NIC function
        public bool NICModeSet(ushort cid, byte bid, byte pid, RMModule_NICMODESET_T cfg)
        {
            return Send(cid, bid, pid, CmdID.NIC_SET, false, cfg);
        }
        /// <summary>
        /// sync_send defaults to false here, unlike the private Send, whose default is true.
        /// </summary>
        public bool NICModeSend(ushort cid, byte bid, byte pid, RMModule_NICMODESEND_T cfg, bool sync_send = false)
        {
            return Send(cid, bid, pid, CmdID.NIC_SEND, sync_send, cfg);
        }
        public bool NICModeFastSend(ushort cid, byte bid, byte pid, RMModule_NICMODESEND_T cfg, bool sync_send = false)
        {
            return Send(cid, bid, pid, CmdID.NIC_FAST_SEND, sync_send, cfg);
        }
        /// <summary>连结卡EntryID清单内容(for IP6u)</summary>
        /// <param name="cid">机箱号码</param>
        /// <param name="bid">板子号码</param>
        /// <param name="pid">接口号码</param>
        /// <param name="cfg">清单列表内容数组</param>
        public bool ApplyLrpgEntry(ushort cid, byte bid, byte pid, RMModule_NICMOD_LRPG_ENTRY_T[] cfg)
        {
            // The configuration array goes out as one command; no Port state changes until
            // acknowledgements arrive.
            return Send(cid, bid, pid, CmdID.NIC_LRPG_ENTRY, false, cfg);//RMModule_NICMOD_LRPG_ENTRY_T
        }
        public bool StartLrpgTx(ushort cid, byte bid, byte pid, RMModule_NICMOD_LRPG_ENTRYMAP_T cfg)
        {
            return Send(cid, bid, pid, CmdID.NIC_LRPG_START_TX, false, cfg);//RMModule_NICMOD_LRPG_ENTRYMAP_T
        }
        public bool StopLrpgTx(ushort cid, byte bid, byte pid, RMModule_NICMOD_LRPG_ENTRYMAP_T cfg)
        {
            return Send(cid, bid, pid, CmdID.NIC_LRPG_STOP_TX, false, cfg);//RMModule_NICMOD_LRPG_ENTRYMAP_T
        }
        /// <summary>启动LRPG计局器(for IP6u)</summary>
        public bool StartLrpgCounter(ushort cid, byte bid, byte pid, UInt16 cfg)
        {
            // Start requests are reference counted per port. Only the first start sends the
            // command; later calls add to the count and return true. StopLrpgCounter sends only
            // when the count falls back to 0, so start, start, stop sends one start and no stop.
            // Port.Reset zeroes the count when this client locks the port.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            if (port.start_lrpg_counter_times == 0)
                port.start_lrpg_counter_times++;
            else
            {
                port.start_lrpg_counter_times++;
                return true;
            }
            return Send(cid, bid, pid, CmdID.NIC_LRPG_START_CNT, false, cfg);
        }
        /// <summary>停止LRPG计局器(for IP6u)</summary>
        public bool StopLrpgCounter(ushort cid, byte bid, byte pid)
        {
            // A stop with the count already at 0 leaves it at 0 and still sends the stop command.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            if (port.start_lrpg_counter_times > 0)
                port.start_lrpg_counter_times--;
            if (port.start_lrpg_counter_times != 0)
                return true;
            return Send(cid, bid, pid, CmdID.NIC_LRPG_STOP_CNT, false);
        }
        /// <summary>清除LRPG计局列表内容(for IP6u)</summary>
        /// <param name="cid">机箱号码</param>
        /// <param name="bid">板子号码</param>
        /// <param name="pid">接口号码</param>
        public bool ClearLrpgCounter(ushort cid, byte bid, byte pid, RMModule_NICMOD_LRPG_ENTRYMAP_T cfg)
        {
            return Send(cid, bid, pid, CmdID.NIC_LRPG_CLEAR_CNT, false, cfg);//RMModule_NICMOD_LRPG_ENTRYMAP_T
        }
        #endregion
        #region cnt
        /// <summary>开启计数器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool StartMainCounter(ushort cid, byte bid, byte pid)
        {
            // Uses the same reference counting as StartLrpgCounter, with start_main_counter_times.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            if (port.start_main_counter_times == 0)
                port.start_main_counter_times++;
            else
            {
                port.start_main_counter_times++;
                return true;
            }
            return Send(cid, bid, pid, CmdID.CNT_START, false);
        }
        /// <summary>關閉計數器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool StopMainCounter(ushort cid, byte bid, byte pid)
        {
            // Each stop lowers the count, and CNT_STOP is sent only when it reaches 0. A stop at 0
            // still sends.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            if (port.start_main_counter_times > 0)
                port.start_main_counter_times--;
            if (port.start_main_counter_times != 0)
                return true;
            return Send(cid, bid, pid, CmdID.CNT_STOP, false);
        }
        /// <summary>清除計數器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool ClearMainCounter(ushort cid, byte bid, byte pid)
        {
            // Not reference counted. The clear acknowledgement later resets the handler's counts
            // using the current Tx state.
            return Send(cid, bid, pid, CmdID.CNT_CLEAR, false);
        }

        /// <summary>设定用户自定义的数据流计数器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool SetStreamCounter(ushort cid, byte bid, byte pid, RMModule_SETSTREAMCOUNTER_T cfg)
        {
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            // The stream handler stores the configuration before the command goes out, so reports
            // arriving afterwards are read with it.
            port.scnt_report.SetStreamCounter(cfg);
            return Send(cid, bid, pid, CmdID.SCNT_SET, false, cfg);
        }
        /// <summary>启动用户自定义的数据流计数器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool StartStreamCounter(ushort cid, byte bid, byte pid)
        {
            // Reference counted like StartMainCounter, with start_stream_counter_times.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            if (port.start_stream_counter_times == 0)
                port.start_stream_counter_times++;
            else
            {
                port.start_stream_counter_times++;
                return true;
            }
            return Send(cid, bid, pid, CmdID.SCNT_START, false);
        }
        /// <summary>停止用户自定义的数据流计数器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool StopStreamCounter(ushort cid, byte bid, byte pid)
        {
            // Sends SCNT_STOP only when the last started user releases it, or when the count was
            // already 0.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            if (port.start_stream_counter_times > 0)
                port.start_stream_counter_times--;
            if (port.start_stream_counter_times != 0)
                return true;
            return Send(cid, bid, pid, CmdID.SCNT_STOP, false);
        }
        /// <summary>清除数据流计数器</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool ClearStreamCounter(ushort cid, byte bid, byte pid)
        {
            return Send(cid, bid, pid, CmdID.SCNT_CLEAR, false);
        }
        #endregion
        #region cap
        /// <summary>启动捕获功能</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool StartCapture(ushort cid, byte bid, byte pid, RMModule_RXOP_T cfg)
        {
            // Reference counted like the counters, with start_cap_times. Only the first start
            // sends cfg, so a later start with a different configuration does not reach the
            // hardware.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            if (port.start_cap_times == 0)
                port.start_cap_times++;
            else
            {
                port.start_cap_times++;
                return true;
            }
            return Send(cid, bid, pid, CmdID.RX_CAP_START, false, cfg);
        }
        /// <summary>停止捕获功能</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool StopCapture(ushort cid, byte bid, byte pid)
        {
            // Sends RX_CAP_STOP only when the count returns to 0. Cap_State follows the stop
            // acknowledgement.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return false;
            if (port.start_cap_times > 0)
                port.start_cap_times--;
            if (port.start_cap_times != 0)
                return true;
            return Send(cid, bid, pid, CmdID.RX_CAP_STOP, false);
        }
        /// <summary>读取捕获之包数</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool ReadCapturePacketNumber(ushort cid, byte bid, byte pid)
        {
            // The answer comes back as a debug report, which DBGReportToCapPacketNumber turns into
            // a packet count.
            return this.Send(cid, bid, pid, CmdID.DBG_READ_CAP, false);
        }
        /// <summary>启动回报功能</summary>
        /// <param name="cid">chassis id(1~254)</param>
        /// <param name="bid">board id(1~10)</param>
        /// <param name="pid">port id(1~4)</param>
        public bool StartReportCaptureBuffer(ushort cid, byte bid, byte pid, Capture_Next_Config_T cfg)
        {
            // Sent asynchronously; captured data arrives as capture buffer reports.
            return Send(cid, bid, pid, CmdID.RX_CAP_STOP_NEXT, false, cfg);
        }
        #endregion
        #region ping

        #endregion
        #region send packet record fucntion
        /// <summary>清除某个指定 port 的最大最小延迟值</summary>
        public void ClearMaxMinLatency(ushort cid, byte bid, byte pid)
        {
            // Forwards the single cached sub port to the array overload; an uncached ID does
            // nothing.
            Port port = GetSubPort(cid, bid, pid);
            if (port == null)
                return;
            CommonUse.PortBase[] ps = new CommonUse.PortBase[] { port };
            ClearMaxMinLatency(ps);
        }
        /// <summary>清除指定的所有 port 的最大最小延迟值</summary>
        public void ClearMaxMinLatency(CommonUse.PortBase[] ports)
        {
            // Only the local stream handler is cleared; no command is sent.
            foreach (CommonUse.PortBase ps in ports)
            {
                Port port = GetSubPort(ps.cid, ps.bid, ps.pid);
                if (port == null)
                    return;
                port.scnt_report.ClearScntLatencyMaxMin();
            }
            return;
        }
        #endregion
        #region License finction
        #endregion

        #region Low-Level API access function

        #region RalteNor access function
        /// <summary>
        /// Carries commands that are not addressed to one port, such as connect, disconnect, client
        /// count and the lock batches, straight to the backend. sync_send defaults to true here,
        /// while most public wrappers pass false.
        /// </summary>
        bool Send(CmdID cmd, bool sync_send = true, object config = null)
        {
            return raltenor.Send(cmd, sync_send, config);
        }
        /// <summary>
        /// Refuses IDs without a cached port or property. For the two broadcast add-entry commands,
        /// it first tells every other sub port how many Tx streams the target port now has, then
        /// hands the card type to the backend.
        /// </summary>
        bool Send(ushort cid, byte bid, byte pid, CmdID cmd,
                  bool sync_send = true, object config = null)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
                return false; /* 数据库中没有此实体，返回False */
            PortProperty my_port_property = GetProperty(cid, bid, pid);
            if (my_port_property == null)
                return false; /* 没有这张板卡的指令，返回False */
            switch (cmd)
            {
                case CmdID.ADD_ENTRY_ALL:
                    {
                        // config must be the array type that matches the command, or this cast
                        // throws InvalidCastException.
                        RMModule_FILLTXPKT_ADDENTRY_T[] arrs = (RMModule_FILLTXPKT_ADDENTRY_T[])config;
                        foreach (SortedDictionary<UInt32, Port> ports in sub_ports.Values)
                            foreach (Port per_port in ports.Values)
                            {
                                if (per_port.uid == port.uid)
                                    continue;
                                per_port.SetTxScntCount(port.uid, arrs.Length);
                            }

                    }
                    break;
                case CmdID.ADD_ENTRY_EX_ALL:
                    {
                        RMModule_FILLTXPKT_ADDENTRY_EX_T[] arrs = (RMModule_FILLTXPKT_ADDENTRY_EX_T[])config;
                        foreach (SortedDictionary<UInt32, Port> ports in sub_ports.Values)
                            foreach (Port per_port in ports.Values)
                            {
                                if (per_port.uid == port.uid)
                                    continue;
                                per_port.SetTxScntCount(port.uid, arrs.Length);
                            }

                    }
                    break;
            }
            return raltenor.Send(cid, bid, pid, port.CardType, cmd, sync_send, config);
        }

        /// <summary>
        /// Groups the ports by chassis and sends one command per chassis to its control card, with
        /// PortBase copies as config. Chassis without a control card are skipped.
        /// </summary>
        bool Global_Send(CmdID cmd, PortBase[] ports, bool sync_send = true)
        {
            SortedDictionary<ushort, List<Port>> port_by_cid = ClassifyPortsByCid(ports);
            bool result = true;
            foreach (List<Port> ps in port_by_cid.Values)
            {
                PortBase[] bports = ToBasePort(ps.ToArray());
                if (bports.Length == 0)
                    continue;
                ushort cid = bports[0].cid;
                Port ctrlp = GetControlPort(cid);
                if (ctrlp == null)
                    continue;
                result = raltenor.Send(ctrlp.cid, ctrlp.bid, ctrlp.pid, ctrlp.CardType, cmd, sync_send, bports);
            }
            return result;
        }
        public int CmdNumberWaitingToBeSend()
        {
            // Demo mode always reports 0 waiting commands and does not ask the backend.
            if (IsDemoMode == true)
                return 0;
            return raltenor.CmdNumberWaitingToBeSend();
        }

        public void Release()
        {
            // Demo backends are not released here. InitDemo and InitNormal release whichever
            // backend existed before they create a new one.
            if (IsDemoMode == true)
                return;
            raltenor.Release();
        }
        #endregion
        #endregion

        #region define internal class
        /// <summary>
        /// Extends PortBase with this client's view of one port: lock, Tx, Rx, capture and counter
        /// states, one handler object per report kind, and the start reference counts used by
        /// NuDevice's start and stop methods.
        /// </summary>
        public class Port : PortBase
        {
            /// <summary>TxScntMap 是用来保存Tx-Stream 对应的 Rx-Stream 信息的.
            /// 对应的 Rx-Stream 记录于 rx_port & rx_scnt_index</summary>
            public class TxScntMap
            {
                /// <summary>
                /// Links a Tx stream to the port and stream index that receive it, together with a
                /// packet count.
                /// </summary>
                public NuDevice.Port rx_port;
                public Int32 rx_scnt_index;
                public UInt64 tx_pkt;
            }
            /// <summary>RxScntMap 是用来保存Rx-Stream 对应的 Tx-Stream 信息的.
            /// 对应的 Tx-Stream 记录于 tx_port & tx_scnt_index</summary>
            public class RxScntMap
            {
                /// <summary>
                /// Mirror of TxScntMap for the receive side.
                /// </summary>
                public NuDevice.Port tx_port;
                public Int32 tx_scnt_index;
                public UInt64 rx_pkt;
            }

            #region define sytem parameters
            /// <summary>这张卡是否存在于資料庫中,如果是专有的卡片时不存在资料庫的</summary>
            public bool IsCardRegisted = true;
            public enum PortLockStatus
            {
                /// <summary>
                /// RptReceiver sets these values from the server's port status reports and the
                /// query list. The lock methods send commands but never change them directly.
                /// </summary>
                UnLock = 0,
                MyLock = 1,
                OtherLock = 2,
            };
            /// <summary>本端口目前的锁定状态</summary>
            public PortLockStatus LockStatus = PortLockStatus.UnLock;
            #endregion
            /// <summary>发送状态</summary>
            public enum TxState
            {
                /// <summary>
                /// Stop is the starting value and the fallback GetTxState returns for unknown
                /// ports.
                /// </summary>
                Stop = 0,
                Start = 1,
                Pause = 2
            }
            /// <summary>本端口目前的发送状态</summary>
            public TxState Tx_State = TxState.Stop;
            /// <summary>接收状态</summary>
            public enum RxState
            {
                Stop = 0,
                Start = 1
            }
            /// <summary>本端口目前的接收状态</summary>
            public RxState Rx_State = RxState.Stop;
            /// <summary>捕获状态</summary>
            public enum CapState
            {
                Stop = 0,
                Start = 1
            }
            /// <summary>本端口目前的捕获状态</summary>
            public CapState Cap_State = CapState.Stop;
            /// <summary>LRPG Enable 状态</summary>
            public enum LrpgTxState
            {
                Stop = 0,
                Start = 1
            }
            /// <summary>本端口目前的 IP6u boost-up tx 状态</summary>
            public LrpgTxState[] Lrpg_Tx_State;
            /// <summary>计数器状态</summary>
            public enum CounterState
            {
                Stop = 0,
                Start = 1
            }
            /// <summary>
            /// Set by the counter start and stop acknowledgements in RptReceiver and put back to
            /// Stop by Reset when this client locks the port.
            /// </summary>
            public CounterState MainCounter_State = CounterState.Stop;
            public CounterState StreamCounter_State = CounterState.Stop;
            public CounterState LrpgCounter_State = CounterState.Stop;

            #region initial function
            /// <summary>初始化本Port与其他所有功能的状态</summary>
            public void Init(ushort cid_, byte bid_, byte pid_,
                       byte card_type,
                       HandleReport_Scnt.GetTxStateDelegate GetTxStateFun,
                       HandleReport_Scnt.GetScntCounterDelegate GetTxScntCounterFun
                       )
            {
                // The IDs and card type are assigned first, because the Property getter used below
                // looks the card up through them. Unregistered types get the name "Unknown" and
                // leave Lrpg_Tx_State null and the stream callbacks unset.
                base.cid = cid_;
                base.bid = bid_;
                base.pid = pid_;
                base.CardType = card_type;
                IsCardRegisted = AllPortsProperties.IsCardRegisted(card_type);
                if (IsCardRegisted == true)
                {/* 数据库中存在此种卡片 */
                    PortProperty property = AllPortsProperties.GetProperty(card_type, base.bid, base.pid);
                    //抓取port名稱
                    base.CardName = property.CardName;
                    if (property.Custom_pidName == true)
                        base.pidName = property.pidName;
                    if (property.Custom_PortTag == true)
                        base.PortTag = property.PortTag;
                    if (property.Custom_PortName == true)
                        base.PortName = property.PortName;
                    //讀取ip6u狀態
                    lrpg_report.Init();
                    // Sized by the card's LRPG entry count through the Property getter. Every
                    // entry starts in Stop.
                    this.Lrpg_Tx_State = new LrpgTxState[this.Property.Lrpg.MaxEntryNumber];
                    for (int i = 0; i < this.Lrpg_Tx_State.Length; i++)
                        this.Lrpg_Tx_State[i] = LrpgTxState.Stop;
                    //非控制卡 -> 定義stream功能
                    if (property.IsControlCard == false)
                    {/* 不是控制卡 */
                        // Only non-control ports receive the Tx state and Tx stream counter
                        // callbacks, which NuDevice passes in as its own GetTxState and
                        // GetTxStreamCounter.
                        scnt_report.GetTxStateFun = new HandleReport_Scnt.GetTxStateDelegate(GetTxStateFun);
                        scnt_report.GetTxScntCounterFun = new HandleReport_Scnt.GetScntCounterDelegate(GetTxScntCounterFun);
                    }
                }
                else
                    base.CardName = "Unknown";
            }
            /// <summary>取出这张卡片的属性</summary>
            public PortProperty Property
            {
                // Looked up on every access, so changes made in the shared tables appear
                // immediately.
                get { return AllPortsProperties.GetProperty(base.CardType, base.bid, base.pid); }
            }
            #endregion

            #region report field
            /// <summary>
            /// Each handler is created with the Port. RptReceiver feeds them, and NuDevice's
            /// getters read them.
            /// </summary>
            public HandleReport_LinkStatus link_status_report = new HandleReport_LinkStatus();
            public HandleReport_BoardStatus board_status_report = new HandleReport_BoardStatus();
            public HandleReport_MainCounter main_cnt_report = new HandleReport_MainCounter();
            public HandleReport_EEPROM eeprom_report = new HandleReport_EEPROM();
            public HandleReport_LRPG lrpg_report = new HandleReport_LRPG();
            public HandleReport_Scnt scnt_report = new HandleReport_Scnt();
            public HandleReport_PHYBrief phy_brief_report = new HandleReport_PHYBrief();
            #endregion

            #region STREAM CNT map
            /// <summary>
            /// Passes the map straight to the stream handler.
            /// </summary>
            public void SetRxCntMap(HandleReport_Scnt.ScntMap[] maps)
            {
                this.scnt_report.SetRxCntMap(maps);
            }
            public void SetTxScntCount(UInt32 tx_port_uid, Int32 tx_stream_count)
            {
                // Called by NuDevice.Send for every other sub port when a port loads its streams,
                // so each handler knows how many Tx streams that port has.
                scnt_report.SetTxScntCount(tx_port_uid, tx_stream_count);
            }
            #endregion
            #region IP6u Tx Status
            public void SetLrpgTxState(RMModule_NICMOD_LRPG_ENTRYMAP_ACK_T ack,
                                    Port.LrpgTxState state)
            {
                // Entry i changes only when byte i of the expanded map is 1. The loop is bounded
                // by both arrays, so a map of any length stays in range. Lrpg_Tx_State must
                // already exist, which is true only for registered cards.
                byte[] entrymap = Helper_Bit.UI16bitMapToByteArray(ack.EntryMap);
                for (int i = 0; i < entrymap.Length && i < this.Lrpg_Tx_State.Length; i++)
                    if (entrymap[i] == 1)
                        this.Lrpg_Tx_State[i] = state;
            }
            #endregion

            #region reset function
            /// <summary>用于重置记录</summary>
            public void Reset()
            {
                // Called when a port becomes this client's lock. It sets all states to Stop,
                // zeroes the start counts so the next start command is really sent, and resets the
                // counter, stream and LRPG handlers. Link, board, EEPROM and PHY data are kept.
                Tx_State = Port.TxState.Stop;
                Rx_State = Port.RxState.Stop;
                Cap_State = Port.CapState.Stop;
                MainCounter_State = CounterState.Stop;
                StreamCounter_State = CounterState.Stop;
                LrpgCounter_State = CounterState.Stop;
                if (Lrpg_Tx_State != null)
                    for (int i = 0; i < Lrpg_Tx_State.Length; i++)
                        Lrpg_Tx_State[i] = LrpgTxState.Stop;
                start_cap_times = 0;
                start_main_counter_times = 0;
                start_lrpg_counter_times = 0; ;
                start_stream_counter_times = 0;
                main_cnt_report.Reset();
                scnt_report.Reset();
                lrpg_report.Reset();
            }
            #endregion
            #region send var
            /// <summary>
            /// Stored by the first SetMediaType overload and read by ReSetLastMediaType.
            /// </summary>
            public RMModule_MEDIATYPE_T last_media_config;
            public byte last_mediamode;
            /// <summary>
            /// Reference counts of nested starts for capture and each counter kind. The matching
            /// Start and Stop methods in NuDevice keep them, and Reset zeroes them.
            /// </summary>
            public int start_cap_times;
            public int start_main_counter_times;
            public int start_lrpg_counter_times;
            public int start_stream_counter_times;
            #endregion
        }
        #endregion
        #region Parameter
        public enum DeviceType
        {
            /// <summary>
            /// Selects the property tables and the RalteNor subclass; the constructor defaults to
            /// NuStreams.
            /// </summary>
            NuStreams,
            Knight
        }
        #endregion
    }
}
