/*
 * Pairs display text with a numeric value for list controls. ToString shows ItemText, and sorting
 * compares only BindData, so two items with the same BindData but different text compare as equal.
 */
using System;

namespace CommonUse
{
    [Serializable]
    public class ItemInfo : IComparable
    {
        // Property
        public String ItemText { get; set; }
        public UInt32 BindData { get; set; }

        // Construct
        public ItemInfo()
            : base()
        {

        }
        public ItemInfo(String text, UInt32 data)
        {
            this.ItemText = text;
            this.BindData = data;
        }


        public int CompareTo(Object obj)
        {
            try
            {
                // A null argument, or one that is not an ItemInfo, leaves itemInfo null. The
                // exception that follows is rethrown as a plain Exception with the same message.
                ItemInfo itemInfo = obj as ItemInfo;
                if (this.BindData < itemInfo.BindData)
                {
                    return -1;
                }
                else if (this.BindData == itemInfo.BindData)
                {
                    return 0;
                }
                else if (this.BindData > itemInfo.BindData)
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return 0;
        }

        public override string ToString()
        {
            return ItemText;
        }
    
        
    }
}
