/*
 * Declares the nested types that the rest of the MainCounterForm partial class works with. Port is
 * a per-port record of link, speed, group and NuDevice transmit and capture states, each paired
 * with an update_ flag. The enums name the transmit and capture button states, the form's events
 * and the rows of the counter grid. The delegate fetches a MainCounter report for a given cid, bid
 * and pid.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using FarPoint.Win;
using System.Linq.Expressions;

using BrineTia;
using CommonUse;
using CommonUse.Properties;

namespace CounterForm
{
    public partial class MainCounterForm : Form
    {
        #region Variables
        /// <summary>
        /// Holds one port's current string and numeric values beside boolean update_ flags, one
        /// flag per value group.
        /// </summary>
        private class Port : PortBase
        {
            public Property_Counter property;
            public ulong speed;
            public string link_string;
            public string speed_string;
            public byte group_id;
            public NuDevice.Port.TxState tx_state;
            public NuDevice.Port.CapState cap_state;
            public bool update_tx_state;
            public bool update_cap_state;
            public bool update_speed;
            /// <summary>
            /// Only this flag and update_cnt start true, so a new Port begins with its group ID
            /// cell and counters flagged while the speed, tx and cap flags start false.
            /// </summary>
            public bool update_group_id_cell = true;

            public bool update_cnt = true;
        }
        #endregion

        #region Enum
        /// <summary>
        /// Values follow declaration order: Stop is 0 and Start is 1.
        /// </summary>
        public enum CapCtrlButton
        {
            Stop,
            Start
        }

        /// <summary>
        /// Transmit control comes in Local and Global forms of start, stop, pause and resume,
        /// giving eight transmit events.
        /// </summary>
        public enum EventType
        {
            Save,
            ClearCounter,
            ResetPHY,
            LocalStartTx,
            LocalStopTx,
            LocalPauseTx,
            LocalResumeTx,
            GlobalStartTx,
            GlobalStopTx,
            GlobalPauseTx,
            GlobalResumeTx,
            CaptureStart,
            CaptureStop,
            Learning,
            Close,
            NewCounter,
            FloatWindow,
            RestoreWindow,
            JoinInCounter,
            CloseSpecificCounter,
            ModifySpecificCounterName,
            GroupIDChanged,
            ConfigChanged
        }
        #endregion

        #region Delegate
        /// <summary>
        /// The caller supplies the method; it receives the three identifiers and returns one
        /// Report.
        /// </summary>
        public delegate BrineTia.HandleReport_MainCounter.Report GetCounterDelegate(
            ushort cid, byte bid, byte pid);
        #endregion



        #region Fields
        /// <summary>
        /// Stop is 0, Start is 1 and Pause is 2, so this adds a third state that CapCtrlButton
        /// lacks.
        /// </summary>
        public enum TxCtrlButton
        {
            Stop,
            Start,
            Pause
        }

        /// <summary>
        /// Members take consecutive values from Port as 0 onward, so each can stand for a row
        /// position.
        /// </summary>
        private enum RowIndex
        {
            Port,
            Module,
            TxCtrl,
            CapCtrl,
            Link,
            Speed,
            Group,
            TxPacket,
            TxByte,
            TxPacketRate,
            TxL2PayloadRate,
            TxDatagramRate,
            TxLineRate,
            TxUtilization,
            RxPacket,
            RxByte,
            RxPacketRate,
            RxL2PayloadRate,
            RxDatagramRate,
            RxLineRate,
            RxUtilization,
            Collision,
            TxCollision,
            TxSingleCollision,
            TxMultiCollision,
            TxLateCollision,
            ErrorPacket,
            DribbleBits,
            AlignmentError,
            CRCError,
            DIError,
            IPChecksumError,
            BertError,
            OverSizeError,
            PacketSize,
            UnderSize,
            Size64,
            Size65_127,
            Size128_255,
            Size256_511,
            Size512_1023,
            Size1024_1522,
            OverSize,
            Layer2Packet,
            Broadcast,
            Multicast,
            Unicast,
            VLAN,
            Pause,
            NetworkLayer,
            IPv4,
            IPv4Fragment,
            IPv4Extension,
            TxICMPRequest,
            TxICMPReply,
            RxICMPRequest,
            RxICMPReply,
            TxARPRequest,
            TxARPReply,
            RxARPRequest,
            RxARPReply,
            SDFR,
            SDFR_DA,
            SDFR_SA,
            SDFR_VID,
            SDFR_SIP,
            SDFR_DIP,
            SDFR_DP,
            SDFR_SP,
            XTAG,
            TxStartTime,
            TxEndTime,
            TxDuration,
            FirstErrorTime,
            LastErrorTime,
            /// <summary>
            /// End is not a row; its value is 75, the number of members declared before it.
            /// </summary>
            End
        }
        #endregion
    }

}
