using System;
using System.Windows.Forms;

namespace BasicControls
{
    /// <summary>
    /// Raised after an editor writes a new value into a cell.
    /// </summary>
    public delegate void SubItemChanged(ListViewItem rowOfListViewItem, Int32 indexOfSubItem);
    /// <summary>
    /// Return false to stop the drop: nothing is added to the target or removed from the source.
    /// </summary>
    public delegate Boolean BeforeDropItem(ListView lvsource, ListView lvtarget);
}
