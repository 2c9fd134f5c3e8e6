/*
 * Extends ListView with two features: rows can be dragged between lists or reordered, and subitems
 * can be edited in place. On a drop, the selected rows of the source list are cloned into this
 * list at the drop point or at the end. They are then removed from the source when the flags allow
 * it. For editing, a mouse-down records the point, and a double-click maps that point to a row and
 * column and shows the editor control stored in the column's Tag. The editor's handlers write the
 * text back into m_CurrentItem at m_SubitemIndex and raise OnSubItemChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace BasicControls
{
    public class DragDropListView : ListView
    {
        private const int WM_HSCROLL = 276; // Horizontal scroll
        private const int WM_VSCROLL = 277; // Vertical scroll

        /// <summary>
        /// Row being edited. OnDoubleClick sets it, and it stays null until a double-click lands on
        /// a row; while null, SelectedSubItemText reads as an empty string.
        /// </summary>
        ListViewItem m_CurrentItem = null;
        /// <summary>
        /// Column of the subitem being edited. It can equal Columns.Count after OnDoubleClick finds
        /// no column under the pointer.
        /// </summary>
        int m_SubitemIndex;
        /// <summary>
        /// Last mouse-down point in client coordinates. OnDoubleClick uses it because DoubleClick's
        /// EventArgs carries no position.
        /// </summary>
        Point m_Location;

        public event SubItemChanged OnSubItemChanged;
        public event BeforeDropItem OnBeforeDropItem;

        /// <summary>
        /// This is the full type name of ListViewItem, which is the key the data object stores the
        /// item under when OnItemDrag hands it to DoDragDrop.
        /// </summary>
        private string m_DataFormat = "System.Windows.Forms.ListViewItem";
        /// <summary>
        /// When false, drops from another list view add nothing, but reordering within this list
        /// still works.
        /// </summary>
        protected bool m_EnableAddExternalItem = true;
        /// <summary>
        /// When true, rows dropped from another list are removed from it, turning the copy into a
        /// move. Drops within this list always remove the originals.
        /// </summary>
        protected bool m_EnableDeleteExternalItem = false;
        /// <summary>
        /// When false, any drop whose source is this list is ignored, so rows cannot be reordered.
        /// </summary>
        protected bool m_EnableUpDownMove = true;
        /// <summary>
        /// When true, dropped rows take this list's ForeColor instead of the colour cloned from the
        /// source.
        /// </summary>
        protected bool m_UseParentForeColor = false;

        [DefaultValue(false)]
        public bool EnableDeleteExternalItem
        {
            get { return m_EnableDeleteExternalItem; }
            set { m_EnableDeleteExternalItem = value; }
        }

        [DefaultValue(true)]
        public bool EnableAddExternalItem
        {
            get { return m_EnableAddExternalItem; }
            set
            { m_EnableAddExternalItem = value; }
        }

        [DefaultValue(true)]
        public bool EnableUpDownMove
        {
            get { return m_EnableUpDownMove; }
            set
            { m_EnableUpDownMove = value; }
        }

        [DefaultValue(false)]
        public bool UseParentForeColor
        {
            get { return m_UseParentForeColor; }
            set
            { m_UseParentForeColor = value; }
        }

        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public DragDropListView()
        {
            // Required by designer
            InitializeComponent();
            // Initialize wires the MouseDown and DoubleClick handlers that in-place editing
            // depends on.
            Initialize();
        }

        public DragDropListView(System.ComponentModel.IContainer container)
        {
            // Add to UI container
            container.Add(this);
            // Required by designer
            InitializeComponent();
            Initialize();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify  the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        // Initialize ListView Control
        public void Initialize()
        {
            m_SubitemIndex = 0;
            // Details view is needed because the editing code positions editors by column widths
            // and subitem indexes.
            View = View.Details;
            FullRowSelect = true;
            this.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.DoubleClick += new EventHandler(this.OnDoubleClick);
        }


        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            // DoDragDrop does not return until the drag ends, so the drop handler of the target
            // list has already run by the time base.OnItemDrag is reached.
            DoDragDrop(e.Item, DragDropEffects.Move);
            base.OnItemDrag(e);
        }


        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            drgevent.Effect = DragDropEffects.Move;
            base.OnDragEnter(drgevent);
        }


        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            // DragEventArgs gives screen coordinates, and GetItemAt needs client coordinates.
            Point cp = PointToClient(new Point(drgevent.X, drgevent.Y));
            if (drgevent.Data.GetDataPresent(m_DataFormat, false))
            {
                ListViewItem DraggedItem = drgevent.Data.GetData(m_DataFormat) as ListViewItem;
                ListView lvsender = DraggedItem.ListView;
                if ((DraggedItem == null) || (lvsender == null))
                {
                    return;
                }
                // Rejects reordering when it is disabled but still lets rows from other lists
                // through.
                if (!EnableUpDownMove)
                {
                    if (lvsender == this)
                    {
                        return;
                    }
                }

                // Redraw is suspended on both lists until the EndUpdate calls at the end. When the
                // source is this list, BeginUpdate runs twice and the two EndUpdate calls balance
                // it.
                this.BeginUpdate();
                lvsender.BeginUpdate();
                bool dropAccepted = false;

                // No row under the drop point, such as empty space below the last row, means the
                // rows are appended at the end.
                ListViewItem ClickedItem = GetItemAt(cp.X, cp.Y);
                if (ClickedItem == null)
                {
                    if (EnableAddExternalItem || (lvsender == this))
                    {
                        // The handler can veto adding, and the removal below then does not run.
                        if ((OnBeforeDropItem == null) || (OnBeforeDropItem(lvsender, this) == true))
                        {
                            dropAccepted = true;
                            // Every selected row of the source is copied, not only the dragged
                            // one. Clones are added, so the originals stay in the source until the
                            // removal step.
                            foreach (ListViewItem item in lvsender.SelectedItems)
                            {
                                ListViewItem lvitem = (ListViewItem)Items.Add((ListViewItem)item.Clone());
                                if (UseParentForeColor)
                                {
                                    lvitem.ForeColor = this.ForeColor;
                                }
                            }
                        }
                    }

                    // Removal runs only after the rows were added. For a move within this list,
                    // the clones sit at the end and the originals go, so the rows end up at the
                    // bottom.
                    if (dropAccepted && ((m_EnableDeleteExternalItem) || (lvsender == this)))
                    {
                        foreach (ListViewItem SelectedItem in lvsender.SelectedItems)
                        {
                            SelectedItem.Remove();
                        }
                    }
                }

                else
                {
                    int index;

                    index = ClickedItem.Index;

                    // When dragging downward within one list, the insert point moves one past the
                    // target so the row lands below it once the original is removed. With rows
                    // A,B,C,D, dragging A (index 0) onto C (index 2) gives index 3. That yields
                    // A,B,C,A',D, and after removing A the order is B,C,A',D. Only the dragged
                    // row's index is compared, not the other selected rows.
                    if (DraggedItem.ListView == ClickedItem.ListView)
                    {
                        if (DraggedItem.Index < index)
                        {
                            index++;
                        }
                    }

                    if (EnableAddExternalItem || (lvsender == this))
                    {
                        if ((OnBeforeDropItem == null) || (OnBeforeDropItem(lvsender, this) == true))
                        {
                            dropAccepted = true;
                            // Inserting each row at the same index in reverse keeps the source
                            // order. For selected [X,Y], Y goes in first and X is then placed
                            // before it, giving X,Y.
                            for (int i = lvsender.SelectedItems.Count - 1; i >= 0; i--)
                            {
                                ListViewItem lvitem = Items.Insert(index, (ListViewItem)lvsender.SelectedItems[i].Clone());
                                if (UseParentForeColor)
                                {
                                    lvitem.ForeColor = this.ForeColor;
                                }
                            }
                        }
                    }

                    if (dropAccepted && ((m_EnableDeleteExternalItem) || (lvsender == this)))
                    {
                        foreach (ListViewItem SelectedItem in lvsender.SelectedItems)
                        {
                            SelectedItem.Remove();
                        }
                    }
                }
                EndUpdate();
                lvsender.EndUpdate();
            }
            base.OnDragDrop(drgevent);
        }

        /// <summary>
        /// Returns the dragged ListViewItem from the event data, or null when the data holds none,
        /// for use by code handling this list's drag events.
        /// </summary>
        public ListViewItem GetDragItem(DragEventArgs e)
        {
            ListViewItem item = null;
            if (e.Data.GetDataPresent(m_DataFormat, false))
            {
                item = e.Data.GetData(m_DataFormat) as ListViewItem;
            }
            return item;
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(m_DataFormat, false))
            {
                ListViewItem item = drgevent.Data.GetData(m_DataFormat) as ListViewItem;
                if (item == null)
                {
                    return;
                }
                Point cp = PointToClient(new Point(drgevent.X, drgevent.Y));
                ListViewItem dragToItem = GetItemAt(cp.X, cp.Y);
                if (dragToItem != null)
                {
                    int index = dragToItem.Index;
                    // Auto-scrolls during a drag. Within 4 pixels of the top edge the previous row
                    // is brought into view, and within 4 pixels of the bottom edge the next row
                    // is.
                    if (cp.Y < 4)
                    {
                        EnsureVisible(index - 1);
                    }
                    else if (cp.Y > (Size.Height - 4))
                    {
                        EnsureVisible(index + 1);
                    }
                    else
                    {
                        EnsureVisible(index);
                    }
                    drgevent.Effect = DragDropEffects.Move;
                }
            }
            else
            {
                // Data that is not a ListViewItem cannot be dropped here.
                drgevent.Effect = DragDropEffects.None;
            }
            base.OnDragOver(drgevent);
        }

        /// <summary>
        /// Taking focus fires the open editor's LostFocus or Validated handler, which hides it
        /// before the rows scroll out from under it.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            // Scrolling events force the child controls to hide
            if ((msg.Msg == WM_VSCROLL) || (msg.Msg == WM_HSCROLL))
            {
                // Move input focus somewhere else
                Focus();
            }
            base.WndProc(ref msg);
        }

        public String SelectedSubItemText
        {
            get
            {
                // Returns an empty string when no row has been double-clicked yet. The setter
                // likewise does nothing in that case.
                if (m_CurrentItem == null)
                    return "";
                else
                    return m_CurrentItem.SubItems[m_SubitemIndex].Text;
            }
            set
            {
                if (m_CurrentItem != null)
                    m_CurrentItem.SubItems[m_SubitemIndex].Text = value;
            }
        }

        // Associate a combo box with a particular column
        public void Associate(int index, ComboBox c)
        {
            // The column Tag holds the editor that OnDoubleClick shows. A combo box commits as
            // soon as a selection is made, while losing focus only hides it without writing
            // anything back.
            Columns[index].Tag = c;
            c.Hide();
            c.LostFocus += new EventHandler(this.OnControlLostFocus);
            c.SelectedIndexChanged += new EventHandler(this.OnComboSelectedIndexChanged);
            c.BringToFront();
        }

        // Associate a list box with a particular column
        public void Associate(int index, ListBox c)
        {
            // A list box behaves like the combo box: selection commits, and losing focus only
            // hides it.
            Columns[index].Tag = c;
            c.Hide();
            c.LostFocus += new EventHandler(this.OnControlLostFocus);
            c.SelectedIndexChanged += new EventHandler(this.OnListboxSelectedIndexChanged);
            c.BringToFront();

        }

        // Associate a textbox with a particular column
        public void Associate(int index, TextBox c)
        {
            // A text box commits on Validated or on the Enter key, and the Escape key hides it.
            Columns[index].Tag = c;
            c.Hide();
            c.Validated += new EventHandler(this.OnTextLostFocus);
            c.KeyPress += new KeyPressEventHandler(this.OnControlKeyPress);
            c.BringToFront();
        }

        // Associate a numeric up-down with a particular column
        public void Associate(int index, NumericUpDown c)
        {
            // A numeric up-down commits its Text only through Validated, since no key handler is
            // attached.
            Columns[index].Tag = c;
            c.Hide();
            c.Validated += new EventHandler(this.OnTextLostFocus);
            c.BringToFront();
        }

        // Event Handlers!

        private void OnControlLostFocus(Object sender, System.EventArgs e)
        {
            // Hides the editor without writing its value back.
            Control c = (Control)sender;
            c.Hide();
        }

        private void OnTextLostFocus(Object sender, System.EventArgs e)
        {
            // Relies on m_CurrentItem having been set by the double-click that showed this editor.
            m_CurrentItem.SubItems[m_SubitemIndex].Text = ((Control)sender).Text;
            ((Control)sender).Hide();

            if (OnSubItemChanged != null)
                OnSubItemChanged(m_CurrentItem, m_SubitemIndex);
        }

        private void OnControlKeyPress(Object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape and 13 is Enter.
            if (e.KeyChar == 27)
            {
                ((Control)sender).Hide();
                return;
            }
            if (e.KeyChar == 13)
            {
                m_CurrentItem.SubItems[m_SubitemIndex].Text = ((Control)sender).Text;
                ((Control)sender).Hide();

                if (OnSubItemChanged != null)
                    OnSubItemChanged(m_CurrentItem, m_SubitemIndex);
            }
        }

        private void OnComboSelectedIndexChanged(Object sender, System.EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            // SelectedIndex is -1 when nothing is selected. The editor is hidden either way, and
            // focus goes back to the list.
            if (c.SelectedIndex >= 0)
            {
                m_CurrentItem.SubItems[m_SubitemIndex].Text = c.Items[c.SelectedIndex].ToString();

                if (OnSubItemChanged != null)
                    OnSubItemChanged(m_CurrentItem, m_SubitemIndex);
            }
            c.Hide();
            Focus();
        }

        private void OnListboxSelectedIndexChanged(Object sender, System.EventArgs e)
        {
            ListBox c = (ListBox)sender;
            if (c.SelectedIndex >= 0)
            {
                m_CurrentItem.SubItems[m_SubitemIndex].Text = c.Items[c.SelectedIndex].ToString();

                if (OnSubItemChanged != null)
                    OnSubItemChanged(m_CurrentItem, m_SubitemIndex);
            }
            c.Hide();
            Focus();
        }

        public void OnMouseDown(object sender, MouseEventArgs e)
        {
            m_Location.X = e.X;
            m_Location.Y = e.Y;
        }

        // Determine where to put control for editing subitem and show it
        public void OnDoubleClick(Object sender, System.EventArgs e)
        {
            // Hit-tests the point recorded on mouse-down. A miss leaves m_CurrentItem null and
            // shows no editor.
            if ((m_CurrentItem = GetItemAt(m_Location.X, m_Location.Y)) == null)
                return;

            m_SubitemIndex = 0;

            int delta = 0;
            int sw = 0;
            // Walks the columns in index order, adding up their widths in delta, until one
            // strictly contains x; columns 2 pixels wide or less are skipped. With widths
            // 100,80,120 and x=150, column 0 fails (150 is not below 100), so delta becomes 100.
            // Column 1 then matches (100<150<180), leaving m_SubitemIndex=1, delta=100 and sw=80.
            int x = m_Location.X - m_CurrentItem.Bounds.Left;
            m_SubitemIndex = 0;
            while (m_SubitemIndex < Columns.Count)
            {
                sw = Columns[m_SubitemIndex].Width;
                if ((sw > 2) && (x > delta) && (x < delta + sw))
                {
                    break;
                }
                delta += sw;
                ++m_SubitemIndex;
            }

            // Turns the column's row-relative left edge into client coordinates. Bounds.Left goes
            // negative when the list is scrolled horizontally.
            x = delta + m_CurrentItem.Bounds.Left;

            // position the control at the appropriate place on the listview
            if (x < -4)
                return;
            // Needs a column that was actually found and that is at least 8 pixels wide.
            if ((m_SubitemIndex < Columns.Count) && (sw >= 8))
            {
                if (Columns[m_SubitemIndex].Tag != null)
                {
                    // Place control appropriately...

                    Control c = (Control)Columns[m_SubitemIndex].Tag;
                    c.Size = new Size(sw - 2, ((Control)c).Size.Height);
                    // Adds this list's Location to the client offset, which matches an editor
                    // placed in the same parent as the list.
                    c.Location = new Point(this.Location.X + x + 4, this.Location.Y + m_CurrentItem.Bounds.Y);
                    // Shows the editor only for column 9, or for column 8 when column 7 reads
                    // "GOOSE". Reading SubItems[7] requires each row to have at least eight
                    // subitems.
                    if ((m_CurrentItem.SubItems[7].Text == "GOOSE" && m_SubitemIndex == 8) || m_SubitemIndex == 9)
                    {
                        // The editor opens with the subitem's current text.
                        c.Text = m_CurrentItem.SubItems[m_SubitemIndex].Text;
                        c.Show();
                        c.Focus();
                    }
                }
            }
        }
    }
}
