/*
 * Stores the counter group of one port as a byte-sized enum whose only named value is None; its
 * only field is a value, so a member-wise copy suffices.
 */
using System;

namespace Configuration
{
    /// <summary>
    /// The counter group a port belongs to.
    /// </summary>
    [Serializable]
    public class GroupIDConfig : ConfigBase
    {
        public enum GroupID : byte { None = 0 }

        public GroupID group_id = GroupID.None;

        public GroupIDConfig Clone()
        {
            return (GroupIDConfig)this.MemberwiseClone();
        }

        public override void SetToDefault()
        {
            dirty = true;
            group_id = GroupID.None;
        }
    }
}
