using System.Collections.Generic;
using System.Windows.Forms;

namespace ALLAVO.UI
{
    /// <summary>
    /// Base of the SCL tree nodes. Its text is "ALLAVO.UI.GenericNode" until a Name is given:
    /// setting Name sets the text too, so a node that got no Name (its element is missing) can be
    /// told apart and left out.
    /// </summary>
    public class GenericNode : TreeNode
    {
        public GenericNode()
        {
            Text = typeof(GenericNode).FullName;
        }

        /// <summary>
        /// A node for the service element rc under the label name; with no element (null) it
        /// keeps no Name and no Tag.
        /// </summary>
        protected GenericNode(object rc, string name)
            : this()
        {
            if (rc == null)
                return;

            Name = name;
            Tag = rc;
        }

        public new string Name
        {
            get { return base.Name; }
            set { base.Name = value; Text = value; }
        }
    }

    /// <summary>
    /// The nodes that the undo and redo mementos work on.
    /// </summary>
    public class NodePool : List<TreeNode>
    {
    }

    /// <summary>
    /// A saved change: Restore applies it to the target and returns the memento that reverses it.
    /// </summary>
    public interface IMemento<T>
    {
        IMemento<T> Restore(T target);
    }
}
