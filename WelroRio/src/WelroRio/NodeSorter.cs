/*
 * Orders tree nodes by the unsigned number that PortBase.encodeUid builds from each node's tag. It
 * reads cid, bid and pid from the MainTreeForm.TreeNodeTag on each node and compares the two
 * results.
 */
namespace WelroRio
{
    using WelroRio;
    using System.Windows.Forms;
    using CommonUse;
    using System.Collections;
    /**
     * Comparer class  - Used for Node sorting!
     */
    public class NodeSorter : IComparer
    {
        /// <summary>
        /// Implements the non-generic IComparer, the comparer type that TreeView.TreeViewNodeSorter
        /// takes.
        /// </summary>
        public int Compare(object x, object y)
        {
            TreeNode node1 = x as TreeNode;
            TreeNode node2 = y as TreeNode;
            MainTreeForm.TreeNodeTag tag1 = node1.Tag as MainTreeForm.TreeNodeTag;
            MainTreeForm.TreeNodeTag tag2 = node2.Tag as MainTreeForm.TreeNodeTag;

            // A node whose Tag is not a TreeNodeTag compares equal to any node, so untagged nodes
            // keep no set place.
            if (tag1 == null || tag2 == null)
            {
                return (0);
            }
            else
            {
                // Comparison uses unsigned values, so the encoded numbers are never read as
                // negative.
                uint value1 = PortBase.encodeUid(tag1.cid, tag1.bid, tag1.pid);
                uint value2 = PortBase.encodeUid(tag2.cid, tag2.bid, tag2.pid);

                if (value1 < value2)
                {
                    return (-1);
                }
                else if (value1 == value2)
                {
                    return (0);
                }
                else if (value1 > value2)
                {
                    return (1);
                }
                else
                {
                    return (0);
                }
            }
        }
    }
}
