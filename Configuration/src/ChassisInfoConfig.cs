/*
 * Keeps an inventory of the boards in a chassis, keyed by a mid value that
 * CommonUse.Board.encodeMid builds from a chassis id and a board id. AddBoard and DelBoard
 * maintain the SortedDictionary. SetEeproom and SetBoardStatus route incoming BrineTia reports to
 * the matching BoardInfo, which stores each report together with a flag saying it has arrived.
 * GetEeprom and GetBoardStatus later collect only the flagged reports, in ascending mid order.
 * Clone copies each BoardInfo through BoardInfo.Clone, so the copy's dictionary is separate from
 * the original's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUse;
using BrineTia;

namespace Configuration
{
    [System.Serializable]
    public class BoardInfo : CommonUse.Board
    {
        /// <summary>
        /// Set to true only by SetEeproom or copied by Clone. ChassisInfoConfig.GetEeprom includes
        /// eeprom_rpt only while this flag is true, and board_status_rpt is gated the same way by
        /// its own flag.
        /// </summary>
        public bool eeprom_rpt_vailable = false;
        public BrineTia.RMModule_EEPROMREPORT_T eeprom_rpt;

        public bool board_status_rpt_available = false;
        public BrineTia.RMModule_BOARDSTATUSREPORT_T board_status_rpt;

        public BoardInfo() { }

        public BoardInfo(ushort cid, byte bid, int card_type, string card_name, string board_name)
        {
            this.cid = cid;
            this.bid = bid;
            this.CardType = card_type;
            this.CardName = card_name;
            this.BoardName = board_name;
        }

        public BoardInfo Clone()
        {
            // Builds a new BoardInfo with the same identity and carries over both reports and
            // their availability flags.
            return new BoardInfo(this.cid, this.bid, this.CardType, this.CardName, this.BoardName)
            {
                eeprom_rpt_vailable = this.eeprom_rpt_vailable,
                eeprom_rpt = this.eeprom_rpt,
                board_status_rpt_available = this.board_status_rpt_available,
                board_status_rpt = this.board_status_rpt,
            };
        }

        public void SetEeproom(BrineTia.RMModule_EEPROMREPORT_T eeprom)
        {
            this.eeprom_rpt_vailable = true;
            this.eeprom_rpt = eeprom;
        }

        public void SetBoardStatus(BrineTia.RMModule_BOARDSTATUSREPORT_T board_status)
        {
            this.board_status_rpt_available = true;
            this.board_status_rpt = board_status;
        }

    }

    [System.Serializable]
    public class ChassisInfoConfig
    {
        const int MAJOR_VERSION = 0;
        const int MINOR_VERSION = 0;

        private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        /// <summary>
        /// Keyed by encodeMid(cid, bid). Because the dictionary is sorted, every enumeration here
        /// visits boards in ascending key order.
        /// </summary>
        public SortedDictionary<uint, BoardInfo> boards = new SortedDictionary<uint, BoardInfo>();

        public ChassisInfoConfig Clone()
        {
            ChassisInfoConfig clone = new ChassisInfoConfig();

            clone.version = this.version;

            clone.boards.Clear();
            foreach (KeyValuePair<uint, BoardInfo> b in this.boards)
            {
                clone.boards.Add(b.Key, b.Value.Clone());
            }

            return clone;
        }

        public void SetToDefault()
        {
            if (this.boards == null)
                this.boards = new SortedDictionary<uint, BoardInfo>();
            else
                this.boards.Clear();
        }

        public void Compatibility_Process()
        {
            // The stored version is read before it is overwritten with the current 0.0, so the
            // branches below see the version the data was saved with. Each recognised version
            // returns with no further change.
            string ver = this.version.ToString();

            this.version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

            if (ver == "1.0")
            {
                return;
            }

            if (ver == "2.0")
            {
                return;
            }

            if (ver == "3.0")
            {
                return;
            }

            if (ver == "4.0")
            {
                return;
            }
        }

        public bool IsAvailable()
        {
            if (this.boards != null && this.boards.Count > 0)
                return true;

            return false;
        }

        public int GetFirstCtrlCardID()
        {
            // Looks up port 1 of each board in ascending mid order and returns the card type id of
            // the first one BrineTia reports as a control card. A result of 0 means no board
            // qualified, which includes an empty inventory.
            foreach (var board in this.boards.Values)
            {
                PortProperty pp = BrineTia.AllPortsProperties.GetProperty(board.CardType, board.bid, 1);
                if (pp.IsControlCard)
                    return pp.CardTypeID;
            }
            return 0;
        }

        public void AddBoard(ushort cid, byte bid, int card_type, string card_name, string board_name)
        {
            // A board already present under the same mid is left untouched, so a repeated add does
            // not replace its names or its collected reports.
            uint mid = CommonUse.Board.encodeMid(cid, bid);

            if (this.boards.ContainsKey(mid))
                return;

            this.boards.Add(mid, new BoardInfo(cid, bid, card_type, card_name, board_name));
        }

        public void DelBoard(ushort cid, byte bid)
        {
            uint mid = CommonUse.Board.encodeMid(cid, bid);

            if (!this.boards.ContainsKey(mid))
                return;

            this.boards.Remove(mid);
        }

        public void SetEeproom(BrineTia.RMModule_EEPROMREPORT_T eeprom)
        {
            // The report carries its own chassis and board ids. Reports for boards that were not
            // added beforehand are dropped, so AddBoard must come first.
            uint mid = CommonUse.Board.encodeMid(eeprom.chasid, eeprom.boardid);

            if (!this.boards.ContainsKey(mid))
                return;

            this.boards[mid].SetEeproom(eeprom);
        }

        public void SetBoardStatus( BrineTia.RMModule_BOARDSTATUSREPORT_T board_status )
        {
            // Uses the same routing as SetEeproom, based on the status report's chassis_id and
            // board_id fields.
            uint mid = CommonUse.Board.encodeMid(board_status.chassis_id, board_status.board_id);

            if (!this.boards.ContainsKey(mid))
                return;

            this.boards[mid].SetBoardStatus(board_status);
        }

        public void Clear()
        {
            this.boards.Clear();
        }

        public CommonUse.Board[] GetBoards()
        {
            // Returns null rather than an empty array when there are no boards. GetEeprom and
            // GetBoardStatus return an empty array in that case instead.
            if (this.boards == null || this.boards.Count == 0)
                return null;

            return this.boards.Values.ToArray();
        }

        public BrineTia.RMModule_EEPROMREPORT_T[] GetEeprom()
        {
            List<BrineTia.RMModule_EEPROMREPORT_T> eeproms = new List<RMModule_EEPROMREPORT_T>();

            // Boards whose report never arrived are skipped, so the result can be shorter than the
            // board count, and it is empty when no report arrived.
            foreach (BoardInfo b in this.boards.Values)
            {
                if (b.eeprom_rpt_vailable)
                    eeproms.Add(b.eeprom_rpt);
            }

            return eeproms.ToArray();
        }

        public BrineTia.RMModule_BOARDSTATUSREPORT_T[] GetBoardStatus()
        {
            List<BrineTia.RMModule_BOARDSTATUSREPORT_T> board_statuss = new List<RMModule_BOARDSTATUSREPORT_T>();

            foreach (BoardInfo b in this.boards.Values)
            {
                if (b.board_status_rpt_available)
                    board_statuss.Add(b.board_status_rpt);
            }

            return board_statuss.ToArray();
        }
    }

}
