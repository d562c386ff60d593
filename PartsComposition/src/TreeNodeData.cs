/*
 * Mirrors a WinForms TreeNode hierarchy as plain data for serialization. The constructor copies
 * Name, Text and children recursively, and ToTreeNode builds a matching node tree. A round trip
 * keeps names, labels and child order, but no other TreeNode state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PartsComposition
{
    /// <summary>
    /// The saved form of the parts tree: a TreeNode's Name, Text and children.
    /// </summary>
    [Serializable]
    public class TreeNodeData
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public List<TreeNodeData> Nodes { get; set; } = new List<TreeNodeData>();

        public TreeNodeData()
        {
        }

        public TreeNodeData(TreeNode node)
        {
            Name = node.Name;
            Text = node.Text;
            // Recursion walks the whole subtree depth-first, keeping the children in their
            // original order.
            foreach (TreeNode child in node.Nodes)
            {
                Nodes.Add(new TreeNodeData(child));
            }
        }

        public TreeNode ToTreeNode()
        {
            // Name is set separately because this TreeNode constructor takes only the label.
            var node = new TreeNode(Text) { Name = Name };
            foreach (var child in Nodes)
            {
                node.Nodes.Add(child.ToTreeNode());
            }
            return node;
        }
    }
}
