/*
 * Animates an animated image, such as a GIF, inside one spreadsheet cell by driving ImageAnimator
 * on a clone of the cell's image. The owner sheet and cell position come from the owner
 * constructor or SetOwner. The first PaintCell draws the value normally and starts animation,
 * later paints draw the clone's current frame, and each frame change repaints only that cell's
 * on-screen area. Animation stops and the clone is disposed when the cell changes, another sheet
 * becomes active, or the sheet or control goes away, and the next paint restarts it.
 */
using System;
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace CommonUse.Spread9
{
    public class AnimateCellType : ImageCellType, IDisposable
    {
        /// <summary>
        /// Clone being animated, shared by painting and the animator callback under its lock; null
        /// means not animating, which makes the next PaintCell start over.
        /// </summary>
        private Image currentImage = null;
        private SheetView sheet = null;
        private int rowIndex = -1;
        private int columnIndex = -1;
        /// <summary>
        /// With this constructor SetOwner must be called before an animated image paints, since
        /// OnFrameChanged reads the sheet and the cell position.
        /// </summary>
        public AnimateCellType() : base() { }
        /// <summary>
        /// Validates the owner and cell position, then subscribes the four handlers that stop
        /// animation, exactly as the owner constructor does.
        /// </summary>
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
            this.sheet.CellChanged += new SheetViewEventHandler(sheet_CellChanged);
            this.sheet.FpSpread.ActiveSheetChanged += new EventHandler(FpSpread_ActiveSheetChanged);
            this.sheet.FpSpread.Disposed += new EventHandler(FpSpread_Disposed);
        }
        public AnimateCellType(SheetView owner, int row, int column)
        {
            if (owner == null) throw new ArgumentNullException("owner");
            if (owner.FpSpread == null) throw new ArgumentNullException("owner.FpSpread");
            if (row < 0 || row >= owner.RowCount) throw new ArgumentOutOfRangeException("row");
            if (column < 0 || column >= owner.ColumnCount) throw new ArgumentOutOfRangeException("column");
            this.sheet = owner;
            this.rowIndex = row;
            this.columnIndex = column;
            this.sheet.Disposing += new EventHandler(sheet_Disposing);
            this.sheet.CellChanged += new SheetViewEventHandler(sheet_CellChanged);
            this.sheet.FpSpread.ActiveSheetChanged += new EventHandler(FpSpread_ActiveSheetChanged);
            this.sheet.FpSpread.Disposed += new EventHandler(FpSpread_Disposed);
        }
        /// <summary>
        /// Removes only the control-level handlers; the sheet-level ones are removed by
        /// sheet_Disposing. Removing a newly created delegate works because delegates compare equal
        /// by target and method.
        /// </summary>
        void FpSpread_Disposed(object sender, EventArgs e)
        {
            StopAnimate();
            this.sheet.FpSpread.Disposed -= new EventHandler(FpSpread_Disposed);
            this.sheet.FpSpread.ActiveSheetChanged -= new EventHandler(FpSpread_ActiveSheetChanged);
        }
        void sheet_Disposing(object sender, EventArgs e)
        {
            StopAnimate();
            this.sheet.Disposing -= new EventHandler(sheet_Disposing);
            this.sheet.CellChanged -= new SheetViewEventHandler(sheet_CellChanged);
        }
        /// <summary>
        /// Stops animation and removes all four subscriptions, so the cell type no longer reacts to
        /// sheet or control events.
        /// </summary>
        public void Dispose()
        {
            StopAnimate();
            this.sheet.FpSpread.Disposed -= new EventHandler(FpSpread_Disposed);
            this.sheet.FpSpread.ActiveSheetChanged -= new EventHandler(FpSpread_ActiveSheetChanged);
            this.sheet.Disposing -= new EventHandler(sheet_Disposing);
            this.sheet.CellChanged -= new SheetViewEventHandler(sheet_CellChanged);
        }
        void FpSpread_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (this.sheet.FpSpread.ActiveSheet != this.sheet)
                StopAnimate();
        }
        /// <summary>
        /// A new value in this cell stops animation, so the next paint clones and animates the new
        /// image instead of the old one.
        /// </summary>
        void sheet_CellChanged(object sender, SheetViewEventArgs e)
        {
            if (e.Row == this.rowIndex && e.Column == this.columnIndex)
                StopAnimate();
        }
        /// <summary>
        /// Taking the lock makes a paint or frame update already holding the clone finish before it
        /// is disposed, and the animator stops calling OnFrameChanged for it first.
        /// </summary>
        private void StopAnimate()
        {
            if (currentImage != null)
            {
                lock (currentImage)
                {
                    ImageAnimator.StopAnimate(currentImage, OnFrameChanged);
                    currentImage.Dispose();
                    currentImage = null;
                }
            }
        }
        /// <summary>
        /// Animates a clone, so disposing it in StopAnimate leaves the cell's own value untouched;
        /// for a still image nothing is animated and currentImage stays null.
        /// </summary>
        private void StartAnimate(object value)
        {
            StopAnimate();
            Image image = ImageCellType.GetImage(value);
            if (image != null && ImageAnimator.CanAnimate(image))
            {
                this.currentImage = image.Clone() as Image;
                ImageAnimator.Animate(currentImage, this.OnFrameChanged);
            }
        }
        /// <summary>
        /// While not animating, draws the value itself and tries to start animation; while
        /// animating, draws the clone under its lock so the frame is not switched mid-draw.
        /// </summary>
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            if (this.currentImage == null)
            {
                base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
                StartAnimate(value);
            }
            else
            {
                lock (currentImage)
                {
                    base.PaintCell(g, r, appearance, this.currentImage, isSelected, isLocked, zoomFactor);
                }
            }
        }
        private void OnFrameChanged(object sender, EventArgs e)
        {
            // The image can be stopped and set to null at any time, so a local copy is checked,
            // locked and checked again.
            Image image = this.currentImage;
            if (image == null) return;
            lock (image)
            {
                if (image != this.currentImage) return;
                // Moves the clone to the frame due now; the next PaintCell draws whatever frame is
                // current.
                ImageAnimator.UpdateFrames(image);
            }

            // Finds the first viewport pair, starting from index -1 on both axes, where the cell's
            // rectangle overlaps the client area, and invalidates just that area; a cell outside
            // every viewport is not repainted.
            int rowCount = this.sheet.FpSpread.GetRowViewportCount();
            int colCount = this.sheet.FpSpread.GetColumnViewportCount();
            Rectangle frameRect = this.sheet.FpSpread.ClientRectangle;
            bool invalidated = false;
            for (int i = -1; i < rowCount; i++)
            {
                for (int j = -1; j < colCount; j++)
                {
                    Rectangle rect = this.sheet.FpSpread.GetCellRectangle(i, j, this.rowIndex, this.columnIndex);
                    rect.Intersect(frameRect);
                    if (!rect.IsEmpty)
                    {
                        this.sheet.FpSpread.Invalidate(rect);
                        invalidated = true;
                        break;
                    }
                }
                if (invalidated) break;
            }
        }
    }
}
