/*
 * Shows a sequence of images in one cell by replacing the cell's value on each Windows Forms timer
 * tick, cycling through the list. SetOwner fixes the sheet and cell and must come before either
 * SetImages overload. A single image is shown statically, while two or more start the timer. The
 * timer stops when the sheet is disposing, the control is disposed or Dispose is called; the
 * images themselves are not disposed here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace CommonUse.Spread9
{
    public class GifPictureCellType : ImageCellType, IDisposable
    {
        private List<Image> images = new List<Image>();
        private SheetView sheet = null;
        private int rowIndex = -1;
        private int columnIndex = -1;
        /// <summary>
        /// Index into images of the image currently placed in the cell.
        /// </summary>
        private int cur_img_index = 0;
        /// <summary>
        /// A Forms timer raises Tick on the UI thread, so OnTimer can write cell values directly;
        /// the interval is one second until the list overload sets its own.
        /// </summary>
        private Timer timer_ = new Timer();

        public GifPictureCellType() : base() {
            timer_.Enabled = false;
            timer_.Tick += OnTimer;
            timer_.Interval = 1000;
        }

        public void SetOwner(SheetView owner, int row, int col)
        {
            if (owner == null) throw new ArgumentNullException("owner");
            if (owner.FpSpread == null) throw new ArgumentNullException("owner.FpSpread");
            if (row < 0 || row >= owner.RowCount) throw new ArgumentOutOfRangeException("row");
            if (col < 0 || col >= owner.ColumnCount) throw new ArgumentOutOfRangeException("col");
            this.sheet = owner;
            this.rowIndex = row;
            this.columnIndex = col;
            this.sheet.Disposing += new EventHandler(sheet_Disposing);
            this.sheet.FpSpread.Disposed += new EventHandler(FpSpread_Disposed);
        }

        void FpSpread_Disposed(object sender, EventArgs e)
        {
            StopAnimate();
            this.sheet.FpSpread.Disposed -= new EventHandler(FpSpread_Disposed);
        }
        void sheet_Disposing(object sender, EventArgs e)
        {
            StopAnimate();
            this.sheet.Disposing -= new EventHandler(sheet_Disposing);
        }
        public void Dispose()
        {
            StopAnimate();
            this.sheet.FpSpread.Disposed -= new EventHandler(FpSpread_Disposed);
            this.sheet.Disposing -= new EventHandler(sheet_Disposing);
        }
        /// <summary>
        /// Replaces the list with just this image and shows it; the timer stays stopped since there
        /// is nothing to cycle.
        /// </summary>
        public void SetImages(Image img)
        {
            if (img == null) return;

            StopAnimate();

            images.Clear();
            images.Add(img);

            cur_img_index = 0;
            this.sheet.Cells[this.rowIndex, this.columnIndex].Value = images[cur_img_index];
        }
        /// <summary>
        /// Keeps a reference to the caller's list rather than copying it, so later changes to that
        /// list change what cycles. Returns without changes on a null or empty list or when no
        /// valid owner cell is set.
        /// </summary>
        public void SetImages(List<Image> imgs,int interval=500)
        {
            if (imgs == null) return;
            if (imgs.Count == 0) return;
            if (this.sheet == null) return;
            if (this.rowIndex < 0 || this.rowIndex >= sheet.RowCount) return;
            if (this.columnIndex < 0 || this.columnIndex >= sheet.ColumnCount) return;
            timer_.Interval = interval;
            StopAnimate();

            images = imgs;
            cur_img_index = 0;

            this.sheet.Cells[this.rowIndex, this.columnIndex].Value = images[cur_img_index];
            if (images.Count > 1)
                StartAnimate();                
        }

        private void StopAnimate()
        {
            if(timer_.Enabled)
            {
                timer_.Stop();
            }
        }

        private void StartAnimate()
        {
            if (images.Count < 1)
            {
                return;
            }
            if (timer_.Enabled == false)
            {
                timer_.Start();
            }
        }


        /// <summary>
        /// Disables the timer while updating and re-enables it at the end; if the cell position is
        /// out of range the early return leaves the timer off and cycling stops.
        /// </summary>
        private void OnTimer(object source, EventArgs e)
        {
            timer_.Enabled = false;
            if (this.rowIndex < 0 || this.rowIndex >= sheet.RowCount) return;
            if (this.columnIndex < 0 || this.columnIndex >= sheet.ColumnCount) return;

            if (images.Count > 1)
            {
                // Wraps to the start: with three images, index 2 goes back to 0.
                if (cur_img_index+1 < images.Count)
                    cur_img_index++;
                else
                    cur_img_index = 0;

                this.sheet.Cells[this.rowIndex, this.columnIndex].Value = images[cur_img_index];
            }
            timer_.Enabled = true;
        }

    }

}
