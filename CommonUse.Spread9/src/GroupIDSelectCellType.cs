/*
 * Presents up to five group ID buttons as images in one cell, each with an enabled image and a
 * gray disabled image; clicking toggles a button and at most one button is enabled at a time. The
 * buttons list mirrors the base image slots by index, and EnableButton swaps a slot's image to
 * match its state. GroupID reads and writes the selection as a 1-based number, with 0 meaning
 * none. Clicks record the previous and new selection in one reused argument object before raising
 * SelectChanged.
 */
using CommonUse.Properties;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CommonUse.Spread9
{
    public class GroupIDSelectCellType : MultiImageCellType
    {
        public delegate void SelectChangedHandler(object sender, SelectChangedEventArgs e);
        public class SelectChangedEventArgs : EventArgs
        {
            public int LastImageIndex = -1;
            public bool LastImageEnabled = false;
            public int CurrentImageIndex = -1;
            public bool CurrentImageEnabled = false;
            public int CellRowIndex = -1;
            public int CellColumnIndex = -1;
            public int GroupID = -1;
        }
        public event SelectChangedHandler SelectChanged = null;
        /// <summary>
        /// Current selection state; the same instance goes to every SelectChanged handler, so a
        /// handler that keeps it sees later changes.
        /// </summary>
        private SelectChangedEventArgs cur_args = new SelectChangedEventArgs();
        private class ImageInfo_GroupID
        {
            public Image enable_img;
            public Image disable_img;
            public bool enable = false;
        }
        /// <summary>
        /// Parallel to the base class image slots: entry i holds the images and state for slot i.
        /// </summary>
        private List<ImageInfo_GroupID> buttons = new List<ImageInfo_GroupID>();
        public GroupIDSelectCellType() : base()
        {
            Click += new ClickEventHandler(ClickEvent_Handler);
            AddImage(Resources.group_id1, Resources.group_id1_gray);
            AddImage(Resources.group_id2, Resources.group_id2_gray);
            AddImage(Resources.group_id3, Resources.group_id3_gray);
            AddImage(Resources.group_id4, Resources.group_id4_gray);
            AddImage(Resources.group_id5, Resources.group_id5_gray);
        }
        public int GroupIDCount
        {
            get
            {
                return buttons.Count;
            }
            // Ignores values outside 0 to 5. Growing adds buttons from the resource arrays at the
            // new indices, e.g. 2 to 4 adds the third and fourth; shrinking removes from the end,
            // e.g. 5 to 3 deletes index 4 then 3.
            set
            {
                if (value > 5 || value < 0) return;
                if (value == buttons.Count) return;
                Bitmap[] imgs_enable = new Bitmap[]{
                    Resources.group_id1,
                    Resources.group_id2,
                    Resources.group_id3,
                    Resources.group_id4,
                    Resources.group_id5};
                Bitmap[] imgs_disable = new Bitmap[]{
                    Resources.group_id1_gray,
                    Resources.group_id2_gray,
                    Resources.group_id3_gray,
                    Resources.group_id4_gray,
                    Resources.group_id5_gray};


                if (value > buttons.Count)
                {
                    for (int i = buttons.Count; i < value; i++)
                        AddImage(imgs_enable[i], imgs_disable[i]);
                }
                if (value < buttons.Count)
                {
                    // The count is taken before deleting because each DelImage shrinks buttons.
                    int count = buttons.Count - value;
                    for (int i = 0; i < count; i++)
                        DelImage(buttons.Count - 1);
                }
                RefreshCell();
            }
        }
        /// <summary>
        /// New buttons start disabled, so the base slot gets the gray image for both of its images.
        /// </summary>
        public void AddImage(System.Drawing.Image enable_img, System.Drawing.Image disable_img)
        {
            ImageInfo_GroupID imageInfo_GroupID = new ImageInfo_GroupID();
            imageInfo_GroupID.enable = false;
            imageInfo_GroupID.enable_img = enable_img;
            imageInfo_GroupID.disable_img = disable_img;

            buttons.Add(imageInfo_GroupID);
            base.AddImage(disable_img, disable_img);
        }
        /// <summary>
        /// Removes from both lists at the same index so they stay aligned.
        /// </summary>
        public void DelImage(int index)
        {
            buttons.RemoveAt(index);
            base.DelImage(index);
        }
        /// <summary>
        /// Drops the click subscription and every SelectChanged handler.
        /// </summary>
        public void Release()
        {
            base.Release();
            Click -= new ClickEventHandler(ClickEvent_Handler);
            SelectChanged = null;
        }
        /// <summary>
        /// Out-of-range indexes and unchanged states return without refreshing the cell.
        /// </summary>
        public void EnableButton(int index, bool enalble)
        {
            if (index < 0 || index > buttons.Count - 1) return;
            if (buttons[index].enable == enalble) return;

            buttons[index].enable = enalble;
            if (enalble)
            {
                SetImage(index, buttons[index].enable_img, buttons[index].enable_img);
            }
            else
            {
                SetImage(index, buttons[index].disable_img, buttons[index].disable_img);
            }
            RefreshCell();
        }
        public int GroupID
        {
            get
            {
                // Converts the 0-based slot to a 1-based ID: slot 2 enabled gives 3, and nothing
                // enabled gives 0.
                if (cur_args.CurrentImageEnabled == false) return 0;
                else return cur_args.CurrentImageIndex + 1;
            }
            // Enables the requested button and disables every other one, e.g. 2 enables slot 1
            // only and 0 disables all. Unlike a click, it raises no SelectChanged and leaves the
            // cell position fields in cur_args as they were.
            set
            {
                if (value < 0 || value > ImageCount)return;


                cur_args.LastImageIndex = cur_args.CurrentImageIndex;
                cur_args.LastImageEnabled = cur_args.CurrentImageEnabled;
                if (value != 0)EnableButton(value - 1, true);
                for (int i = 0; i < ImageCount; i++)
                {
                    if (i == value - 1) continue;
                    EnableButton(i, false);
                }
                cur_args.CurrentImageIndex = value - 1;
                cur_args.CurrentImageEnabled = (value != 0);
            }
        }
        /// <summary>
        /// e.ImageIndex must be a valid button index, since buttons is indexed before EnableButton
        /// checks range. Clicking the selected button turns it off, leaving GroupID 0; clicking
        /// another turns it on and the previous one off.
        /// </summary>
        private void ClickEvent_Handler(object sender, ClickEventArgs e)
        {
            bool enable = !buttons[e.ImageIndex].enable;
            EnableButton(e.ImageIndex, enable);
            if (cur_args.CurrentImageIndex != e.ImageIndex&&cur_args.CurrentImageEnabled)
            {
                EnableButton(cur_args.CurrentImageIndex, false);
            }
            cur_args.LastImageIndex = cur_args.CurrentImageIndex;
            cur_args.LastImageEnabled = cur_args.CurrentImageEnabled;
            cur_args.CurrentImageIndex = e.ImageIndex;
            cur_args.CurrentImageEnabled = enable;
            cur_args.CellRowIndex = e.CellRowIndex;
            cur_args.CellColumnIndex = e.CellColumnIndex;
            // Read after the current fields are set, so it reflects the new selection.
            cur_args.GroupID = GroupID;

            if (SelectChanged == null) return;
            SelectChanged(this, cur_args);
        }
    }


}
