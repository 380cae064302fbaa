/*
 * Cell type whose editor is one LableButtonCellCtrl kept for the life of the cell type and
 * returned for every edit. The editor value is stored on entry and handed back on exit.
 */
using System;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;

namespace CommonUse.Spread9
{
    public class PopupCellType : GeneralCellType
    {
        /// <summary>
        /// A single instance is created with the cell type, so each cell using this type shares the
        /// same editor control.
        /// </summary>
        LableButtonCellCtrl control = new LableButtonCellCtrl();
        object editorValue;

        public event EventHandler ButtonClicked
        {
            add { } remove {}
        }

        public PopupCellType()
        {

        }
        public override Control GetEditorControl(Control parent, FarPoint.Win.Spread.Appearance appearance, float zoomFactor)
        {
            return control;
        }

        /// <summary>
        /// The value is only stored; nothing here passes it to the control.
        /// </summary>
        public override void SetEditorValue(object value)
        {
            editorValue = value;
        }

        /// <summary>
        /// Returns the value handed in by SetEditorValue, so editing never changes the cell value.
        /// </summary>
        public override object GetEditorValue()
        {
            return editorValue;
        }
    }
}
