/*
 * Defines display strings for transmit entries as compile-time constants: error content types,
 * length conditions and header-variation modes.
 */
using System;

using BrineTia;
using FrameGenerate;

using CommonUse.Language;

namespace Configuration
{
    #region Class
    public class TxEntryConstString
    {
        //Content
        public const string STR_NO_ERROR = "No Error";
        public const string STR_CRC_ERROR = "CRC Error";
        public const string STR_DRIBBLE_ERROR = "Dribble Bits";
        public const string STR_ALIGN_ERROR = "Alignment Error";
        public const string STR_IPCS_ERROR = "IP Checksum Error";

        //Condition
        public const string STR_RANDOM = "Random";
        public const string STR_INCREASE = "Increase";
        public const string STR_DECREASE = "Decrease";
        public const string STR_STEP = "Step";
        public const string STR_IMIX = "IMIX";

        // HV
        public const string STR_HV_FIX = "Fixed";
        /// <summary>
        /// These share their text with the Condition strings, so comparing a string by value cannot
        /// tell which group it came from.
        /// </summary>
        public const string STR_HV_INCREASE = "Increase";
        public const string STR_HV_DECREASE = "Decrease";
        public const string STR_HV_RANDOM = "Random";

    }
    #endregion
}
