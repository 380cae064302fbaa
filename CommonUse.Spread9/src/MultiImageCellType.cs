/*
 * Lays out a row of images of varying sizes, one pixel apart and centred in a Spread cell, row
 * header cell or column header cell, and raises Click with the image index when one is clicked.
 * There are no button frames or tool tips. Assigning Spread hooks only the control's MouseDown and
 * MouseUp events. Each handler checks with IsInTheCell that the event is over this instance's
 * RowIndex/ColumnIndex, then uses IsInButtonRegion to find the image under the pointer. The shared
 * image list holds enabled/disabled images and enable/pressed flags. PaintCell reads it, and
 * RefreshCell asks Spread to repaint after each change. Images start enabled.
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
    public class MultiImageCellType : FarPoint.Win.Spread.CellType.GeneralCellType
    {
        public event ClickEventHandler Click;

        /// <summary>
        /// Unhooks the two handlers added through Spread and clears every Click subscriber. After
        /// this, fpSpread is null, so painting and hit tests stop.
        /// </summary>
        public void Release()
        {
            if (fpSpread != null)
            {
                fpSpread.MouseDown -= this.OnMouseDown;
                fpSpread.MouseUp -= this.OnMouseUp;
                fpSpread = null; 
            }

            Click = null;
        }

        /// <summary>The same as Release: the cell type holds nothing else to free.</summary>
        public void Dispose()
        {
            Release();
        }

        private const int SPACE = 1;

        /// <summary>
        /// Public, but assigning it directly skips the event hookup that the Spread setter
        /// performs.
        /// </summary>
        public FpSpread fpSpread = null;

        /// <summary>
        /// enable starts true, unlike the button cell type, so a new image is clickable at once.
        /// enable_img must not be null, because the layout reads its size.
        /// </summary>
        private class ImageInfo
        {
            public Image enable_img;
            public Image disable_img;
            public System.Windows.Forms.VisualStyles.PushButtonState state;
            public bool enable = true;
            public bool pressed = false;
        }

        /// <summary>
        /// An image's index is its position in this list. Removing an image shifts every later
        /// index down by one.
        /// </summary>
        private List<ImageInfo> buttons = new List<ImageInfo>();

        public enum ButtonPos
        {
            Cell,
            ColumnHeader,
            RowHeader
        }

        private ButtonPos button_pos = ButtonPos.Cell;
        private System.Windows.Forms.Cursor last_cursor = null;

        public int RowIndex = -1;
        public int ColumnIndex = -1;

        public MultiImageCellType()
        {
        }

        /// <summary>
        /// Adds handlers on each assignment and does not remove earlier ones. Call it once, after
        /// RowIndex, ColumnIndex and ButtonType-like setup; a null value throws.
        /// </summary>
        public FpSpread Spread
        {
            set
            {
                fpSpread = value;
                fpSpread.MouseDown += this.OnMouseDown;
                fpSpread.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            }
        }

        public void AddImage(Image enable_img, Image disable_img)
        {
            ImageInfo one = new ImageInfo();
            one.enable_img = enable_img;
            one.disable_img = disable_img;
            buttons.Add(one);
        }

        /// <summary>
        /// No range check: an invalid index throws ArgumentOutOfRangeException from List.RemoveAt.
        /// No repaint is requested.
        /// </summary>
        public void DelImage(int index)
        {
            buttons.RemoveAt(index);
        }

        /// <summary>
        /// Out-of-range indexes are ignored. Images of a different size change the layout of every
        /// later image on the next paint.
        /// </summary>
        public void SetImage(int index, Image enable_img, Image disable_img)
        {
            if (index < 0 || index > buttons.Count - 1)
                return;
            buttons[index].enable_img = enable_img;
            buttons[index].disable_img = disable_img;
        }

        //-----------------------------------------------
        // 整個 Cell 內多個按鍵 排在中間時的 算法
        // 由 繪圖(DrawCell) 與 滑鼠事件 訊叫用

        public void RefreshCell() 
        {
            // Invalidates the data cell at RowIndex, ColumnIndex so Spread calls PaintCell again
            // with the current enable flags.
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
            // without repainting.
            if (index < 0 || index > buttons.Count - 1)
                return;

            if (buttons[index].enable == enalble)
                return;
            buttons[index].enable = enalble;
            buttons[index].state = PushButtonState.Disabled;
            RefreshCell();
        }

        /// <summary>
        /// Returns false for an out-of-range index as well as for a disabled image.
        /// </summary>
        public bool ButtonEnabled(int index)
        {
            if (index < 0 || index > buttons.Count - 1)
                return false;
            return buttons[index].enable;
        }

        public int ImageCount { get { return buttons.Count; } }

        //---------------------------------------
        // 計算所有按鍵置中時 第一個按鍵的起始位置

        public int TotalWidth
        {
            get
            {
                // Sums each enabled image's width plus a one-pixel gap between images. Example:
                // widths 16, 24 and 16 give 56 + 2 = 58. Disabled images are measured by their
                // enabled image too.
                int width = 0;
                foreach (ImageInfo one in buttons)
                {
                    width = width + one.enable_img.Width;
                }
                width = width + (buttons.Count - 1) * SPACE;
                return width;
            }
        }

        /// <summary>
        /// Centres one image of the given height. For a cell 20 high at Y=0 and a 16-pixel image,
        /// the result is (20-16)/2 = 2.
        /// </summary>
        public int Y(Rectangle r_cell, int height)
        {
            int ich_start = r_cell.Y + (r_cell.Height - height) / 2;
            return ich_start;
        }

        /// <summary>
        /// Returns an absolute x; an out-of-range index returns 0. Example: cell X=0, width 100,
        /// widths 16, 24, 16: start = (100-58)/2 = 21, and index 2 adds 16+1 + 24+1, giving 63.
        /// </summary>
        public int X(Rectangle r_cell, int index)
        {
            if (index < 0 || index > buttons.Count - 1)
                return 0;

            int ich_start = r_cell.X + (r_cell.Width - TotalWidth) / 2;
            for (int i = 0; i < index; i++)
                ich_start = ich_start + buttons[i].enable_img.Width + SPACE;

            return ich_start;
        }

        //-------------------------------------
        // 在給定的儲存格中，傳回按鈕的矩形

        public Rectangle GetImageRect(Rectangle r_cell, int index)
        {
            // An empty rectangle for an invalid index. Its Contains is always false, and drawing
            // into it shows nothing.
            Rectangle r_button = new Rectangle();
            if (index < 0 || index > buttons.Count - 1)
                return r_button;

            r_button.X = X(r_cell, index);
            r_button.Y = Y(r_cell, buttons[index].enable_img.Height);
            r_button.Width = buttons[index].enable_img.Width;
            r_button.Height = buttons[index].enable_img.Height;

            return r_button;
        }

        //-------------------------------------

        protected bool IsInButtonRegion(Point p, int button_index)
        {
            // Builds the rectangle of the cell under p, not of RowIndex/ColumnIndex. Callers rely
            // on IsInTheCell to confirm it is this cell first.
            if (fpSpread == null)
                return false;

            // 回有關於與在單元格工作表中的某一點關聯的單元格與列信息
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

            Rectangle r_button = GetImageRect(r_cell, button_index);
            return r_button.Contains(p);
        }

        /// <summary>
        /// The same test as the button cell type, except that any cell at RowIndex/ColumnIndex is
        /// accepted without checking its cell type.
        /// </summary>
        private bool IsInTheCell(int X, int Y)
        {
            if (fpSpread == null)
                return false;
            FarPoint.Win.Spread.Model.CellRange cr = null;
            Cells cells = null;
            // Header modes replace one of these counts with the header's own row or column count.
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

            if (cr.Row < 0 || cr.Row > row_count - 1)
                return false;

            if (cr.Column < 0 || cr.Column > column_count - 1)
                return false;

            if (cr.Row != this.RowIndex || cr.Column != this.ColumnIndex)
                return false;

            return true;
        }

        public bool IsInOneOfTheButton(Point point)
        {
            // Disabled images count here, unlike in the mouse handlers.
            foreach (ImageInfo one in buttons)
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
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            if (!IsInTheCell(e.X, e.Y))
                return;

            // Unlike the button cell type, a mouse down also clears the pressed flag of every
            // enabled image not under the pointer. Only the image hit by the latest press stays
            // flagged.
            foreach(ImageInfo one in buttons)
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
                    one.pressed = false;
                }
            }
            RefreshCell();
        }

        public void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (fpSpread == null)
                return;

            if (!(e.Button == System.Windows.Forms.MouseButtons.Left))
                return;

            // A release outside the cell returns at once and leaves pressed flags as they are.
            if (!IsInTheCell(e.X, e.Y))
                return;

            // The release position only sets Hot or Normal here. Which image fires is decided by
            // the pressed flags alone.
            foreach (ImageInfo one in buttons)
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
                }
            }

            int index = -1;
            foreach (ImageInfo one in buttons)
            {
                if (one.enable == false)
                    continue;

                // The first enabled image in list order that is still flagged as pressed is the
                // one reported.
                if (one.pressed)
                {
                    one.pressed = false;
                    index = buttons.IndexOf(one);

                    fpSpread.ActiveSheet.ClearSelection();
                    break;
                }
            }

            if (index != -1)
            {
                // The sender is the FpSpread control. The selection is cleared again after the
                // handler runs.
                if (this.Click != null)
                {
                    ClickEventArgs one = new ClickEventArgs();
                    one.ImageIndex = index;
                    one.CellColumnIndex = this.ColumnIndex;
                    one.CellRowIndex = this.RowIndex;
                    this.Click(this.fpSpread, one);

                    fpSpread.ActiveSheet.ClearSelection();
                }
            }
            RefreshCell();
        }
        
      
        /// <summary>
        /// Looks up the named manifest resource in the FpSpread assembly and builds a cursor from
        /// it, closing the stream afterwards.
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

        public override void PaintCell(System.Drawing.Graphics g, System.Drawing.Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            // 畫上單元格
            base.PaintCell(g, r, appearance, "", isSelected, isLocked, zoomFactor);

            if (fpSpread == null)
                return;

            foreach (ImageInfo one in buttons)
            {
                int index = buttons.IndexOf(one);
                Rectangle image = GetImageRect(r, index);

                // Chooses the image by the image's own flag only; the Spread control's Enabled
                // property is not consulted. The disabled image is clipped to the enabled image's
                // rectangle.
                if (one.enable)
                {
                    g.DrawImageUnscaledAndClipped(one.enable_img, image);
                }
                else
                {
                    g.DrawImageUnscaledAndClipped(one.disable_img, image);
                }
            }
        }

        /// <summary>
        /// ImageIndex is the image's position in the list at the time of the click. The row and
        /// column are copied from RowIndex and ColumnIndex.
        /// </summary>
        public class ClickEventArgs : System.EventArgs
        {
            public int ImageIndex = 0;
            public int CellRowIndex = -1;
            public int CellColumnIndex = -1;
        }

        public delegate void ClickEventHandler(object sender, ClickEventArgs e); //声明：规定特定事件的签名格式
    }
}
