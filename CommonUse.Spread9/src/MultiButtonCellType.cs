/*
 * Draws a horizontal row of fixed 18×18 push buttons, centred in a Spread cell, row header cell or
 * column header cell, and turns left clicks on them into a Click event carrying the button index
 * and the cell's RowIndex/ColumnIndex. Assigning Spread hooks the control's MouseDown, MouseMove
 * and MouseUp events. Each handler first uses IsInTheCell to confirm the pointer is over this
 * instance's cell, then IsInButtonRegion to test each button. The handlers store Hot, Pressed or
 * Normal in the shared button list and call RefreshCell, so PaintCell redraws from that state.
 * Buttons start disabled and ignore the mouse until EnableButton turns them on. Release detaches
 * the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using System.Runtime.CompilerServices;
using System.Windows.Forms.VisualStyles;
using CommonUse.Spread9;
using System.Reflection;
using System.IO;
using FarPoint.Win.Spread;

namespace CommonUse.Spread9
{
    public class MultiButtonCellType : FarPoint.Win.Spread.CellType.GeneralCellType
    {
        // 按一下 press & release button 就會被觸發
        public event ClickEventHandler Click;

        /// <summary>
        /// Unhooks only the three handlers added through Spread and clears every Click subscriber,
        /// so no further events reach this instance. Later calls are harmless because fpSpread is
        /// then null.
        /// </summary>
        public void Release()
        {
            if (fpSpread != null)
            {
                fpSpread.MouseDown -= this.OnMouseDown;
                fpSpread.MouseMove -= this.OnMouseMove;
                fpSpread.MouseUp -= this.OnMouseUp;
                fpSpread = null;
            }
            Click = null;
        }

        /// <summary>Release, then frees the tool tip; the cell type is not used afterwards.</summary>
        public void Dispose()
        {
            Release();
            toolTip.Dispose();
        }

        /// <summary>
        /// Button size and the gap between buttons, in pixels. The layout methods X, Y and
        /// TotalWidth all derive positions from these.
        /// </summary>
        private const int WIDTH = 18;
        private const int HEIGHT = 18;
        private const int SPACE = 2;

        /// <summary>
        /// Set only through Spread. While it is null, PaintCell draws no buttons, RefreshCell does
        /// nothing and every hit test returns false.
        /// </summary>
        private FpSpread fpSpread = null;
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// The text last passed to SetToolTip. It lets the mouse handlers skip re-setting the tool
        /// tip while the pointer stays on the same button.
        /// </summary>
        private string last_tooltip = string.Empty;

        public int RowIndex = -1; // ColumnHeader 時，此index 沒實際意義，但編輯儲存格時會被設定到行號
        public int ColumnIndex = -1;

        /// <summary>
        /// A button's index is its position in this list, which follows the order of AddButton
        /// calls. Click reports this same index.
        /// </summary>
        private List<ButtonInfo> buttons = new List<ButtonInfo>();

        public enum ButtonPos
        {
            Cell,
            ColumnHeader,
            RowHeader
        }

        /// <summary>
        /// Chooses which Spread area IsInTheCell and IsInButtonRegion hit-test: data cells, row
        /// header cells or column header cells.
        /// </summary>
        private ButtonPos button_pos = ButtonPos.Cell;
        private System.Windows.Forms.Cursor last_cursor = null;

        public MultiButtonCellType()
        {
        }

        /// <summary>
        /// Adds handlers on each assignment and does not remove earlier ones. Call it once per
        /// instance, after RowIndex, ColumnIndex and ButtonType are set. Assigning null throws,
        /// because the value is dereferenced straight away.
        /// </summary>
        public FpSpread Spread
        {
            set
            {
                fpSpread = value;
                fpSpread.MouseDown += this.OnMouseDown;
                fpSpread.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
                fpSpread.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            }
        }

        public ButtonPos ButtonType
        {
            set
            {
                button_pos = value;
            }
        }

        /// <summary>
        /// Per-button state. enable starts false, so a new button draws disabled_img and ignores
        /// the mouse. pressed records a mouse down on the button until the matching mouse up.
        /// </summary>
        private class ButtonInfo
        {
            public Image enable_img;
            public Image disable_img;
            public string tooltip;
            public System.Windows.Forms.VisualStyles.PushButtonState state;
            public bool enable = false;
            public bool pressed = false;
        }

        /// <summary>
        /// enable_img must not be null: GetImageRect reads its size to place both images. The
        /// button starts disabled.
        /// </summary>
        public void AddButton(Image enable_img, Image disable_img, string tooltip)
        {
            ButtonInfo one = new ButtonInfo();
            one.enable_img = enable_img;
            one.disable_img = disable_img;
            one.tooltip = tooltip;
            buttons.Add(one);
        }

        /// <summary>
        /// Out-of-range indexes are ignored. No repaint is requested, so the new images appear on
        /// the next paint of the cell.
        /// </summary>
        public void SetButtonImage(int index, Image enable_img, Image disable_img)
        {
            if (index < 0 || index > buttons.Count - 1)
                return;
            buttons[index].enable_img = enable_img;
            buttons[index].disable_img = disable_img;
        }

        /// <summary>
        /// Out-of-range indexes are ignored. The new text takes effect the next time the pointer
        /// moves onto the button.
        /// </summary>
        public void SetButtonTooltip(int index, string tooltip)
        {
            if (index < 0 || index > buttons.Count - 1)
                return;

            buttons[index].tooltip = tooltip;
        }

        public string GetButtonTooltip(int index)
        {
            if (index < 0 || index > buttons.Count - 1)
                return string.Empty;

            return buttons[index].tooltip;
        }

        public int ButtonCount { get { return buttons.Count; } }

        //-----------------------------------------------
        // 整個 Cell 內多個按鍵 排在中間時的 算法
        // 由 繪圖(DrawCell) 與 滑鼠事件 訊叫用

        public void RefreshCell()
        {
            // Invalidates the data cell at RowIndex, ColumnIndex so that Spread repaints it and
            // PaintCell draws the current button states. Without a call here, state changes from
            // the mouse handlers would not show.
            if (fpSpread == null)
                return;
            int ViewportRow = -1; // 讓整個 rowheader, colheader 的 cell 都 刷新
            int ViewportColumn = 0;
            SpreadView view = fpSpread.GetRootWorkbook();
            // 要求儲存格範圍的矩形。
            Rectangle r_cell = new Rectangle();
            r_cell = view.GetCellRectangle(ViewportRow, ViewportColumn, this.RowIndex, this.ColumnIndex);
            // 傳送事件到目前目前為止註冊系統重繪元件的所有物件。這個方法引發重繪事件。
            fpSpread.Invalidate(r_cell);
            return;
        }

        //-----------------------------------------------

        public void EnableButton(int index, bool enalble)
        {
            // Out-of-range indexes are ignored. A call that does not change the flag returns
            // before any repaint.
            if (index < 0 || index > buttons.Count - 1)
                return;

            if (buttons[index].enable == enalble)
                return;
            buttons[index].enable = enalble;
            buttons[index].state = PushButtonState.Disabled;
            RefreshCell();
        }

        //---------------------------------------
        // 計算所有按鍵置中時 第一個按鍵的起始位置

        public int TotalWidth
        {
            get
            {
                // Example: three buttons give 3*18 + 2*2 = 58 pixels. With no buttons the result
                // is -2.
                int width = buttons.Count * WIDTH + (buttons.Count - 1) * SPACE;
                return width;
            }
        }

        public int Y(Rectangle r_cell)
        {
            // Centres the button vertically. A cell 24 pixels high at Y=40 gives 40 + (24-18)/2 =
            // 43.
            int ich_start = r_cell.Y + (r_cell.Height - HEIGHT) / 2;
            return ich_start;
        }

        /// <summary>
        /// Returns an absolute x for the button, not an offset. An out-of-range index returns 0,
        /// not a position inside the cell. Example: cell X=100, width 80, three buttons: start =
        /// 100 + (80-58)/2 = 111, and index 2 adds 2*(18+2), giving 151. A cell narrower than
        /// TotalWidth starts the row left of the cell.
        /// </summary>
        public int X(Rectangle r_cell, int index)
        {
            if (index < 0 || index > buttons.Count - 1)
                return 0;

            int ich_start = r_cell.X + (r_cell.Width - TotalWidth) / 2;
            for (int i = 0; i < index; i++)
                ich_start = ich_start + WIDTH + SPACE;

            return ich_start;
        }

        //-------------------------------------
        // 在給定的儲存格中，傳回按鈕的矩形

        public Rectangle GetButtonRect(Rectangle r_cell, int index)
        {
            // For an invalid index the empty rectangle is returned. Its Contains is always false,
            // so hit tests for such an index fail.
            Rectangle r_button = new Rectangle();
            if (index < 0 || index > buttons.Count - 1)
                return r_button;

            r_button.X = X(r_cell, index);
            r_button.Y = Y(r_cell);
            r_button.Width = WIDTH;
            r_button.Height = HEIGHT;

            return r_button;
        }

        /// <summary>
        /// Centres the enabled image inside its button. An 18-pixel button with a 16-pixel image
        /// gives an offset of (18-16)/2 = 1. The disabled image is drawn at the same origin, placed
        /// by the enabled image's size.
        /// </summary>
        public Rectangle GetImageRect(Rectangle r_cell, int index)
        {
            Rectangle r_button = GetButtonRect(r_cell, index);
            if (index < 0 || index > buttons.Count - 1)
                return r_button;

            r_button.X = r_button.X + (r_button.Width - buttons[index].enable_img.Width) / 2;
            r_button.Y = r_button.Y + (r_button.Height - buttons[index].enable_img.Height) / 2;
            r_button.Width = buttons[index].enable_img.Width;
            r_button.Height = buttons[index].enable_img.Height;

            return r_button;
        }

        //-------------------------------------

        protected bool IsInButtonRegion(Point p, int button_index)
        {
            // Builds the rectangle of whatever cell lies under p, not of RowIndex/ColumnIndex. It
            // therefore answers only "is p over button i of the cell under it". The handlers call
            // IsInTheCell first so that the cell is known to be this one.
            if (fpSpread == null)
                return false;

            // 傳回有關於與在單元格工作表中的某一點關聯的單元格與列信息
            HitTestInformation htInfo = this.fpSpread.HitTest(p.X, p.Y);
            if (htInfo == null)
            {
                return false;
            }  

            if (this.button_pos == ButtonPos.Cell && htInfo.ViewportInfo == null)
            {
                return false;
            }
                
            if ((this.button_pos == ButtonPos.ColumnHeader && htInfo.HeaderInfo == null))
            {
                return false;
            }
                
            if ((this.button_pos == ButtonPos.RowHeader && htInfo.HeaderInfo == null))
            {
                return false;
            }
                

            int ViewportRow = fpSpread.GetRowViewportIndexFromY(p.Y);
            int ViewportColumn = fpSpread.GetColumnViewportIndexFromX(p.X);

            // 取得或設定此 fpSpread 中所含之工作表的參考。heet    
            SpreadView view = fpSpread.GetRootWorkbook();

            // 要求儲存格範圍的矩形。
            Rectangle r_cell = new Rectangle();
            // The viewport indexes come from the pointer position, so cells in a split or scrolled
            // viewport get their on-screen rectangles.
            switch (this.button_pos)
            {
                case ButtonPos.Cell:
                    r_cell = view.GetCellRectangle(ViewportRow, ViewportColumn, htInfo.ViewportInfo.Row, htInfo.ViewportInfo.Column);
                    break;
                case ButtonPos.ColumnHeader:
                    r_cell = view.GetColumnHeaderCellRectangle(ViewportColumn, htInfo.HeaderInfo.Row, htInfo.HeaderInfo.Column);
                    break;
                case ButtonPos.RowHeader:
                    r_cell = view.GetRowHeaderCellRectangle(ViewportRow, htInfo.HeaderInfo.Row, htInfo.HeaderInfo.Column);
                    break;
            }

            Rectangle r_button = GetButtonRect(r_cell, button_index);
            return r_button.Contains(p);
        }

        /// <summary>
        /// True only when the pixel maps to a cell of the chosen area whose indexes equal RowIndex
        /// and ColumnIndex and whose cell type is a MultiButtonCellType. Positions outside the
        /// sheet, or over another cell, return false.
        /// </summary>
        private bool IsInTheCell(int X, int Y)
        {
            if (fpSpread == null)
                return false;
            FarPoint.Win.Spread.Model.CellRange cr = null;
            Cells cells = null;
            // The sheet's data row and column counts are the defaults. Each header mode replaces
            // one of them below.
            int row_count = fpSpread.ActiveSheet.RowCount;
            int column_count = fpSpread.ActiveSheet.ColumnCount;
            SpreadView view = fpSpread.GetRootWorkbook();
            switch (this.button_pos)
            {
                case ButtonPos.Cell:
                    cr = view.GetCellFromPixel(X, Y);
                    cells = fpSpread.ActiveSheet.Cells;
                    break;
                case ButtonPos.RowHeader:
                    cr = view.GetRowHeaderCellFromPixel(X, Y);
                    cells = fpSpread.ActiveSheet.RowHeader.Cells;
                    column_count = fpSpread.ActiveSheet.RowHeader.ColumnCount;
                    break;
                case ButtonPos.ColumnHeader:
                    cr = view.GetColumnHeaderCellFromPixel(X, Y);
                    cells = fpSpread.ActiveSheet.ColumnHeader.Cells;
                    row_count = fpSpread.ActiveSheet.ColumnHeader.RowCount;
                    break;
            }
           
            if (cr == null)
                return false;

            if (cells == null)
                return false;

            // Header modes are checked against the header's own count in the header direction.
            if (cr.Row < 0 || cr.Row > row_count - 1)
                return false;

            if (cr.Column < 0 || cr.Column > column_count - 1)
                return false;

            if (cr.Row != this.RowIndex || cr.Column != this.ColumnIndex)
                return false;

            // The cell type check accepts any MultiButtonCellType, not only this instance.
            MultiButtonCellType foo = cells[cr.Row, cr.Column].CellType as MultiButtonCellType;
            if (foo != null)
                return true;

            return false;
        }

        /// <summary>
        /// Disabled buttons count here too, unlike in the mouse handlers, which skip them.
        /// </summary>
        public bool IsInOneOfTheButton(Point point)
        {
            foreach (ButtonInfo one in buttons)
            {
                if (IsInButtonRegion(point, buttons.IndexOf(one)))
                {
                    return true;
                }
            }
            return false;
        }

        private void SetCurcor(bool on_the_button)
        {
        }

        public void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the left button presses buttons. fpSpread is not checked here because
            // IsInTheCell already returns false when it is null.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            if (!IsInTheCell(e.X, e.Y))
                return;

            // Marks every enabled button under the pointer as pressed. The pressed flag stays set
            // until the next left mouse up, even if the pointer leaves first.
            foreach(ButtonInfo one in buttons)
            {
                if (one.enable == false)
                    continue;

                if (IsInButtonRegion(e.Location, buttons.IndexOf(one)))
                {
                    one.state = PushButtonState.Pressed;
                    one.pressed = true;
                }
                else
                {
                    one.state = PushButtonState.Normal;
                }
            }
            RefreshCell();
        }

        public void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (fpSpread == null)
                return;

            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            // A release outside this cell cancels every pending press, so no Click is raised for
            // it.
            if (!IsInTheCell(e.X, e.Y))
            {
                foreach (ButtonInfo one in buttons)
                    one.pressed = false;
                return;
            }
            
            // Buttons not under the pointer lose their pressed flag here, before the next loop
            // searches for one.
            foreach (ButtonInfo one in buttons)
            {
                if (one.enable == false)
                    continue;

                if (IsInButtonRegion(e.Location, buttons.IndexOf(one)))
                {
                    one.state = PushButtonState.Hot;
                }
                else
                {
                    one.state = PushButtonState.Normal;
                    one.pressed = false;
                }
            }

            // The click goes to the enabled button that was pressed and is still under the
            // pointer at release.
            int index = -1;
            foreach (ButtonInfo one in buttons)
            {
                if (one.enable == false)
                    continue;

                if (one.pressed)
                {
                    one.pressed = false;
                    index = buttons.IndexOf(one);

                    // If several buttons were still flagged, only the first in list order fires.
                    // The break leaves the others flagged.
                    fpSpread.ActiveSheet.ClearSelection();
                    break;
                }
            }

            if (index != -1)
            {
                // The sender passed to Click is the FpSpread control, not this cell type. The
                // selection is cleared again after the handler runs, so a selection made inside
                // the handler does not remain.
                if (Click != null)
                {
                    ClickEventArgs one = new ClickEventArgs();
                    one.ButtonIndex = index;
                    one.CellColumnIndex = this.ColumnIndex;
                    one.CellRowIndex = this.RowIndex;
                    this.Click(this.fpSpread, one);

                    fpSpread.ActiveSheet.ClearSelection();
                }
            }
            RefreshCell();
        }

        public void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (fpSpread == null)
                return;

            // When the pointer leaves the cell the tool tip is hidden and no repaint is requested.
            // Any Hot state stays until the next event inside the cell.
            if (!IsInTheCell(e.X, e.Y))
            {
                toolTip.Active = false;
                SetCurcor(false);
                return;
            }

            bool on_the_button = IsInOneOfTheButton(new Point(e.X, e.Y));
            SetCurcor(on_the_button);

            bool find = false;
            string new_tooltip = string.Empty;
            foreach(ButtonInfo one in buttons)
            {
                if (one.enable == false)
                    continue;

                // Buttons do not overlap, so at most one enabled button is found, and its tooltip
                // text is the one shown.
                if (IsInButtonRegion(e.Location, buttons.IndexOf(one)))
                {
                   one.state = PushButtonState.Hot;
                   find = true;
                   new_tooltip = one.tooltip;
                }
                else
                {
                    one.state = PushButtonState.Normal;
                }
            }

            if (find)
            {
                // The tool tip is re-set only when it was hidden or the text changed, not on every
                // move.
                if (toolTip.Active == false || new_tooltip != last_tooltip)
                {
                    toolTip.Active = true;
                    toolTip.SetToolTip(fpSpread, new_tooltip);
                    last_tooltip = new_tooltip;
                }
            }
            else
                toolTip.Active = false;

            // Repaints on every mouse move inside the cell, so Hot and Normal changes show at
            // once.
            RefreshCell();
        }

        /// <summary>
        /// Looks up the named manifest resource in the FpSpread assembly, not this one, and builds
        /// a cursor from it. The stream is closed once the cursor is constructed.
        /// </summary>
        private System.Windows.Forms.Cursor LoadSpreadCursor(string name)
        {
            Assembly asm = typeof(FpSpread).Assembly;

            Stream stream = asm.GetManifestResourceStream(name);
            System.Windows.Forms.Cursor cur = new System.Windows.Forms.Cursor(stream);
            stream.Close();
            stream.Dispose();
            return cur;
        }
      
        /// <summary>
        /// Spread does not attach this handler. It updates hover state and the tool tip the same
        /// way OnMouseMove does, but uses Cursor.Position and requests no repaint.
        /// </summary>
        public void OnMouseHover(object sender, System.EventArgs e)
        {
            if (fpSpread == null)
                return;

            bool on_the_button = IsInOneOfTheButton(System.Windows.Forms.Cursor.Position);
            SetCurcor(on_the_button);

            bool find = false;
            string new_tooltip = string.Empty;
            foreach (ButtonInfo one in buttons)
            {
                if (one.enable == false)
                    continue;

                if (IsInButtonRegion(System.Windows.Forms.Cursor.Position, buttons.IndexOf(one)))
                {
                    one.state = PushButtonState.Hot;
                    find = true;
                    new_tooltip = one.tooltip;
                }
                else
                {
                    one.state = PushButtonState.Normal;
                }
            }

            if (find)
            {
                if (toolTip.Active == false || new_tooltip != last_tooltip)
                {
                    toolTip.Active = true;
                    toolTip.SetToolTip(fpSpread, new_tooltip);
                    last_tooltip = new_tooltip;
                }
            }
            else
                toolTip.Active = false;
        }

        public override void PaintCell(System.Drawing.Graphics g, System.Drawing.Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            // 畫上單元格
            base.PaintCell(g, r, appearance, "", isSelected, isLocked, zoomFactor);

            if (fpSpread == null)
                return;

            foreach (ButtonInfo one in buttons)
            {
                int index = buttons.IndexOf(one);
                if (index == -1)
                    return;

                Rectangle button = GetButtonRect(r, index);
                Rectangle image = GetImageRect(r, index);

                // When the whole Spread control is disabled, every button is drawn disabled,
                // whatever its own flag says.
                if (one.enable == false || fpSpread.Enabled == false)
                {
                    System.Windows.Forms.ButtonRenderer.DrawButton(g, button, PushButtonState.Disabled);
                    g.DrawImage(one.disable_img, new Point(image.X, image.Y));
                }
                else
                {
                    System.Windows.Forms.ButtonRenderer.DrawButton(g, button, one.state);
                    g.DrawImage(one.enable_img, new Point(image.X, image.Y));
                }
            }
        }

        /// <summary>
        /// ButtonIndex is the zero-based position given by the order of AddButton calls.
        /// CellRowIndex and CellColumnIndex are copied from RowIndex and ColumnIndex, not taken
        /// from the click position.
        /// </summary>
        public class ClickEventArgs : System.EventArgs
        {
            public int ButtonIndex = 0;       
            public int CellRowIndex = -1;
            public int CellColumnIndex = -1;
        }

        public delegate void ClickEventHandler(object sender, ClickEventArgs e); //声明：规定特定事件的签名格式
    }
}
