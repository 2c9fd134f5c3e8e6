/*
 * Undo records for a NodePool. Each Restore applies the inverse edit to the pool and returns the
 * memento that reverses it, so repeated restores alternate between insert and remove records. An
 * insert is undone by removing the node at its index, a removal by reinserting the saved node
 * there, and an append by removing the last node.
 */
using System.Windows.Forms;
using IEC61850.SCL;

namespace ALLAVO.UI
{
    internal abstract class NodeMemento : IMemento<NodePool>
    {
        abstract public IMemento<NodePool> Restore(NodePool target);
    }

    internal class InsertNodeMemento : NodeMemento
    {
        private int index;

        public InsertNodeMemento(int index)
        {
            this.index = index;
        }

        public override IMemento<NodePool> Restore(NodePool target)
        {
            // The node is captured before removal so that the returned memento can reinsert it.
            TreeNode removed = target[this.index];

            IMemento<NodePool> memento = new RemoveNodeMemento(this.index, removed);
            target.RemoveAt(this.index);

            return memento;
        }
    }

    internal class RemoveNodeMemento : NodeMemento
    {
        private TreeNode removed;
        private int index;

        public RemoveNodeMemento(int index, TreeNode removed)
        {
            this.index = index;
            this.removed = removed;
        }

        public override IMemento<NodePool> Restore(NodePool target)
        {
            IMemento<NodePool> memento = new InsertNodeMemento(this.index);
            target.Insert(this.index, removed);

            return memento;
        }
    }   

    internal class AddNodeMemento : NodeMemento
    {
        public AddNodeMemento() 
        { }

        public override IMemento<NodePool> Restore(NodePool target)
        {
            // This assumes the appended node is still last in the pool; an empty pool gives index
            // -1.
            int index = target.Count - 1;

            IMemento<NodePool> memento = new RemoveNodeMemento(index, target[index]);
            target.RemoveAt(target.Count - 1);

            return memento;
        }
    }   
}
