/*
 * Gives each (cid, bid, pid) port a lazily created object whose card_tx method serves as the
 * transmit callback for both NPI_Network and NPI_NAT. card_tx copies an outgoing frame from
 * unmanaged memory and sends it through the shared NuDevice. Init must store the device before any
 * port is created, because each Port copies nu_device_ when it is built. The static Get methods
 * create and cache a Port under its encoded uid on first request and return its delegate.
 * StartCapture and StopCapture act only on ports already cached this way, and they reference-count
 * capture so the device is started once on the first start and stopped once on the last stop.
 */
using CommonUse;
using BrineTia;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using CommonUse.APIDeclare;

namespace Task
{
    public static class Helper_NPI_Network
    {
        /// <summary>
        /// Shared device handed to every Port created afterwards; a port created while this is
        /// still null keeps a null device, and its card_tx then throws a NullReferenceException on
        /// its first call.
        /// </summary>
        public static NuDevice nu_device_ = null;


        private class Port: CommonUse.PortBase
        {
            public NuDevice raltenor_;
            public NPI_Network._tx_function npi_network_tx_function;
            public NPI_NAT._tx_function npi_nat_tx_function;

            /// <summary>
            /// Both delegates wrap the same card_tx, so NPI_Network and NPI_NAT traffic for this
            /// port takes one send path; they are built once here, so every later lookup returns
            /// the same instances.
            /// </summary>
            public void Init(NuDevice raltenor)
            {
                raltenor_ = raltenor;

                npi_network_tx_function = new NPI_Network._tx_function(card_tx);
                npi_nat_tx_function = new NPI_NAT._tx_function(card_tx);
            }

            
            public void card_tx(IntPtr buff, UInt16 length)
            {
                // Frames are dropped silently unless raltenor_.IsPortMyLock confirms this port.
                if (!raltenor_.IsPortMyLock(cid, bid, pid))
                    return;

                // Clamps to the 1514-byte pattern buffer below, so a 1600-byte request copies and
                // sends only 1514 bytes and Marshal.Copy cannot run past the end of the array.
                if (length > 1514)
                    length = 1514;

                RMModule_NICMODESEND_T anl_port_cfg_content;

                // Both arrays are allocated at full size on every send; packet_len, not the array
                // size, tells the device how many bytes count.
                anl_port_cfg_content.reserve1 = new byte[2];
                anl_port_cfg_content.user_pad_patn = new byte[1514];

                anl_port_cfg_content.chasid = cid;
                anl_port_cfg_content.boardid = bid;
                anl_port_cfg_content.portid = pid;
                anl_port_cfg_content.packet_len = length;

                Marshal.Copy(buff, anl_port_cfg_content.user_pad_patn, 0, length);



                raltenor_.NICModeFastSend(cid, bid, pid, anl_port_cfg_content, false);

            }
            /// <summary>
            /// Nesting count of StartCapture calls for this port: the device capture starts on the
            /// step from 0 to 1 and stops on the step from 1 to 0.
            /// </summary>
            int start_cap_count = 0;
            public void StartCapture()
            {
                start_cap_count++;
                // Example: two StartCapture calls leave the count at 2 with only one device start;
                // one StopCapture then drops it to 1 and capture keeps running.
                if (start_cap_count > 1)
                    return;


                PortProperty property = raltenor_.GetProperty(cid, bid, pid);

                Configuration.CaptureConfig capture_config = new Configuration.CaptureConfig();
                capture_config.cid = cid;
                capture_config.bid = bid;
                capture_config.pid = pid;
                capture_config.SetToDefault(property);

                RMModule_RXOP_T capture_op = capture_config.ToNSConfig(property.Capture, property.Capture.IsStandardCard);
                capture_op.direct_report_mode = 1;

                raltenor_.StartCapture(cid, bid, pid, capture_op);
            }

            public void StopCapture()
            {
                // An unmatched StopCapture at zero is ignored, so the count never goes negative.
                if (start_cap_count == 0)
                    return;

                start_cap_count--;
                if (start_cap_count > 0)
                    return;


                raltenor_.StopCapture(cid, bid, pid);
            }
        }

        /// <summary>
        /// Ports keyed by PortBase.encodeUid; entries are added only by the Get methods and are
        /// never removed here.
        /// </summary>
        private static SortedList<uint, Port> ports = new SortedList<uint, Port>();


        public static void Init(NuDevice raltenor)
        {
            nu_device_ = raltenor;
        }


        /// <summary>
        /// Creates and caches the port on the first request, so later calls for the same cid, bid
        /// and pid return the same delegate.
        /// </summary>
        public static NPI_Network._tx_function GetNPINetworkTxFunction(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!ports.ContainsKey(uid))
            {
                Port port = new Port();
                port.cid = cid;
                port.bid = bid;
                port.pid = pid;

                port.Init(nu_device_);

                ports.Add(uid, port);
            }

            return ports[uid].npi_network_tx_function;
        }

        public static NPI_NAT._tx_function GetNPINATTxFunction(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!ports.ContainsKey(uid))
            {
                Port port = new Port();
                port.cid = cid;
                port.bid = bid;
                port.pid = pid;

                port.Init(nu_device_);

                ports.Add(uid, port);
            }

            return ports[uid].npi_nat_tx_function;
        }


        public static void StopCapture(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!ports.ContainsKey(uid))
                return ;

            ports[uid].StopCapture();
        }

        /// <summary>
        /// Like StopCapture, this does nothing for a port that no GetNPINetworkTxFunction or
        /// GetNPINATTxFunction call has created.
        /// </summary>
        public static void StartCapture(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!ports.ContainsKey(uid))
                return;

            ports[uid].StartCapture();
        }
    }
}
