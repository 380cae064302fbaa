/*
 * Orders tree nodes for an IComparer-based sort by one unsigned key that PortBase.encodeUid builds
 * from each tag's cid, bid and pid.
 */
using System.Collections;
using System.Windows.Forms;
using CommonUse;

namespace Knight_Dashboard
{
	/// <summary>
	/// 此类用来对树节点进行排序
	/// </summary>
	public class NodeSorter : IComparer 
	{
		public int Compare(object x, object y)
		{
			TreeNode tx = x as TreeNode;
			TreeNode ty = y as TreeNode;
			
			MainTreeForm.TreeNodeTag tag1 = tx.Tag as MainTreeForm.TreeNodeTag;
			MainTreeForm.TreeNodeTag tag2 = ty.Tag as MainTreeForm.TreeNodeTag;
			// A node whose tag is missing or of another type compares equal to anything.
			if(tag1 == null || tag2 == null) return 0;

			uint uid1 = PortBase.encodeUid(tag1.cid,tag1.bid,tag1.pid);
			uint uid2 = PortBase.encodeUid(tag2.cid,tag2.bid,tag2.pid);

			if(uid1 < uid2) return -1;
			else if(uid1 == uid2) return 0;
			else if(uid1 > uid2) return 1;
			return 0;
		}
	}
}
