/*
 * Holds per-port on/off flags for which error conditions trigger a sent message, along with the
 * port identity inherited from ConfigBase. BERT_Error and Oversize_CRC_Error only count when the
 * port's counter reports those errors in use, so the select-all check and the select-all setter
 * both take a PortProperty. SetToDefault and Compatibility_Process are the ConfigBase hooks for
 * fresh and loaded state.
 */
using System;

using BrineTia;

namespace Configuration
{
    [Serializable]
    public class PerPortSendMessageConfig : ConfigBase
    {
        const int MAJOR_VERSION = 1;
        const int MINOR_VERSION = 0;

        /// <summary>
        /// Compatibility_Process sets this back to 1.0. System.Version is immutable, so Clone can
        /// share the reference.
        /// </summary>
        System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        public bool Loss_Event = true;
        public bool Dibble_Bits = false;
        public bool Alignment_Error = false;
        public bool CRC_Error = false;
        public bool DI_Error = false;
        public bool IP_Checksum_Error = false;
        public bool BERT_Error = false;
        public bool Oversize_CRC_Error = false;

        #region 利用版本提供 Compatibility_Process
        /// <summary>
        /// Copies the base identity fields, the dirty state and every flag into a fresh instance,
        /// so later edits to the copy leave this one unchanged.
        /// </summary>
        public PerPortSendMessageConfig Clone()
        {
            PerPortSendMessageConfig obj = new PerPortSendMessageConfig();
            obj.version = this.version;
            obj.cid = this.cid;
            obj.bid = this.bid;
            obj.pid = this.pid;

            obj.dirty = this.dirty;
            obj.CardType = this.CardType;
            obj.CardName = this.CardName;
            obj.PortTag = this.PortTag;
            obj.PortName = this.PortName;
            obj.Loss_Event = this.Loss_Event;
            obj.Dibble_Bits = this.Dibble_Bits;
            obj.Alignment_Error = this.Alignment_Error;
            obj.CRC_Error = this.CRC_Error;
            obj.DI_Error = this.DI_Error;
            obj.IP_Checksum_Error = this.IP_Checksum_Error;
            obj.BERT_Error = this.BERT_Error;
            obj.Oversize_CRC_Error = this.Oversize_CRC_Error;

            return obj;
        }

        #region 載入時初始化 class Config_Group

        /// <summary>
        /// Marks the config dirty and returns every flag to its field initializer value, which
        /// leaves only Loss_Event on.
        /// </summary>
        public override void SetToDefault()
        {
            //假定仍在沒有 Source 的情況下，開始進行設定
            dirty = true;

            Loss_Event = true;
            Dibble_Bits = false;
            Alignment_Error = false;
            CRC_Error = false;
            DI_Error = false;
            IP_Checksum_Error = false;
            BERT_Error = false;
            Oversize_CRC_Error = false;
        }

        public override void Compatibility_Process(PortProperty portProperty)
        {
            this.version = new System.Version(MAJOR_VERSION, MINOR_VERSION);
        }

        #endregion

        /// <summary>
        /// All six base flags must be set. BERT_Error and Oversize_CRC_Error join the check only
        /// when the counter uses them. Example: with Use_Bert_Error false, BERT_Error false and
        /// every other flag true, the result is true.
        /// </summary>
        public bool AllConditonsSelected(PortProperty property)
        {
            bool isSelected = Loss_Event && Dibble_Bits && Alignment_Error && CRC_Error && DI_Error && IP_Checksum_Error;
            if (property.Counter.Use_Bert_Error)
                isSelected = isSelected && BERT_Error;
            if (property.Counter.Use_Over_Size_CRC_Error)
                isSelected = isSelected && Oversize_CRC_Error;
            return isSelected;
        }

        /// <summary>
        /// Flags for counters the port does not use keep their old values rather than being set to
        /// sel.
        /// </summary>
        public void SelectAllConditions(bool sel, PortProperty property)
        {
            Loss_Event = sel;
            Dibble_Bits = sel;
            Alignment_Error = sel;
            CRC_Error = sel;
            DI_Error = sel;
            IP_Checksum_Error = sel;
            if (property.Counter.Use_Bert_Error)
                BERT_Error = sel;
            if (property.Counter.Use_Over_Size_CRC_Error)
                Oversize_CRC_Error = sel;
        }
        #endregion
    }
}
