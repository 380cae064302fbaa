/*
 * Orders tree nodes by the uid of the PortBase held in each node's Tag, for use as a TreeView
 * sorter.
 */
using System.Collections;
using System.Windows.Forms;

namespace CommonUse.Forms
{
    /// <summary>
    /// 實作 IComparer 介面, 回傳兩 Nodes 的大小比較
    /// </summary>
    public class NodeSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            TreeNode tx;
            TreeNode ty;

            tx = x as TreeNode;
            ty = y as TreeNode;

            PortBase tx_binder = tx.Tag as PortBase;
            PortBase ty_binder = ty.Tag as PortBase;

            // A node whose Tag is not a PortBase compares equal to any other node.
            if (tx_binder == null || ty_binder == null)
                return 0;

            uint x_uid = tx_binder.uid;
            uint y_uid = ty_binder.uid;


            // For example, uids 3 and 7 give -1, so the node with uid 3 sorts first.
            if (x_uid < y_uid)
                return -1;
            else if (x_uid == y_uid)
                return 0;
            else if (x_uid > y_uid)
                return 1;

            return 0;
        }
    }
}
