using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using CommonUse;
using CommonUse.Language;

namespace FrameEditForm
{
    /// <summary>
    /// PIM用のフォームクラス
    /// </summary>
    public partial class PimForm : ProtocolPageFormBase
    {
        #region プライベート定数定義
        /// <summary>
        /// Address情報Gridの列番号
        /// </summary>
        private enum AddressGridIndex
        {
            /// <summary>
            /// アドレスファミリ
            /// </summary>
            Addr_Family = 0,

            /// <summary>
            /// Encoding Type
            /// </summary>
            Encoding_Type = 1,

            /// <summary>
            /// Sビット
            /// </summary>
            S = 2,

            /// <summary>
            /// Wビット
            /// </summary>
            W = 3,

            /// <summary>
            /// Rビット
            /// </summary>
            R = 4,

            /// <summary>
            /// マスク長
            /// </summary>
            Mask_Len = 5,

            /// <summary>
            /// Source Address IPv4
            /// </summary>
            Source_Address_IPv4 = 6,

            /// <summary>
            /// Source Address IPv6
            /// </summary>
            Source_Address_IPv6,

            /// <summary>
            /// Joins
            /// </summary>
            Joins_Button,

            /// <summary>
            /// Prunes
            /// </summary>
            Prunes_Button
        }

        /// <summary>
        /// BootstrapGroup情報Gridの列番号
        /// </summary>
        private enum BootstrapGroupGridIndex
        {
            /// <summary>
            /// RP Count
            /// </summary>
            RP_Count = 8,

            /// <summary>
            /// RPボタン
            /// </summary>
            RPButton = 9,
        }
        #endregion // プライベート定数定義

        #region Helloオプション情報を表示するグリッドのプライベート定数定義
        /// <summary>
        /// Helloオプションを表示するグリッドの列番号
        /// </summary>
        private enum HelloGridColIndex
        {
            /// <summary>
            /// Type
            /// </summary>
            Type,

            /// <summary>
            /// Length
            /// </summary>
            Length,

            /// <summary>
            /// Value
            /// </summary>
            Value
        }
        #endregion // Helloオプション情報を表示するグリッドのプライベート定数定義
    }
}
