using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BasicControls;


namespace M3311
{
	/// <summary>
	/// Extends ListView class so that you can associate ComboBox,
	/// TextBox controls with Subitems. Also it scrolls associated
	/// controls to a new location.
	/// </summary>
	public class ListViewWithControl : ListView
	{
		private System.Windows.Forms.ListViewItem m_CurrentItem;
		private int m_SubitemIndex;
		private bool m_Cancel;
		private System.Drawing.Point m_Location;
		private const int WM_HSCROLL = 0x0114;
		private const int WM_VSCROLL = 0x0115; 

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// This event is raised when subitem text has changed
		/// </summary>
		public event SubItemChanged OnSubItemChanged;


		public ListViewWithControl()
		{
			InitializeComponent();
			Initialize();
		}

		public ListViewWithControl(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			Initialize();
		}
		
		protected override void WndProc(ref Message msg)
		{	
			// Taking focus on scroll makes an open editor lose focus, so it hides instead of
			// staying at a position the cell has scrolled away from.
			if (msg.Msg == WM_VSCROLL || msg.Msg == WM_HSCROLL)
			{
				this.Focus();
			}
			base.WndProc (ref msg);
		}
		
		public void Initialize()
		{
			m_SubitemIndex = 0;
			View = View.Details;
			FullRowSelect = true;
			MouseDown += new MouseEventHandler(OnMouseDown);
			DoubleClick += new EventHandler(OnDoubleClick);
		}
		
		public string SelectedSubItemText
		{
			// This returns an empty string until a row has been double-clicked.
			get { return m_CurrentItem == null? "" : m_CurrentItem.SubItems[m_SubitemIndex].Text; }
			set 
			{
				if (m_CurrentItem != null)
					m_CurrentItem.SubItems[m_SubitemIndex].Text = value;
			}
		}
		/// <summary>
		/// Associates a ComboBox control with subitems of a specific column
		/// This combo box is made visible when you double click on the subitem
		/// It will then be positioned above the subitem
		/// </summary>
		public void Associate(int index, System.Windows.Forms.ComboBox c)
		{
			// The editor is stored in the column's Tag. Associating another control with the same
			// column replaces the earlier one.
			Columns[index].Tag = c;
			c.Hide();
			c.LostFocus += new EventHandler(OnControlLostFocus);
			c.SelectedIndexChanged += new EventHandler(OnComboSelectedIndexChanged);
			c.BringToFront();
		}
		/// <summary>
		/// Associates a ListBox control with subitems of a specific column
		/// </summary>
		public void Associate(int index, System.Windows.Forms.ListBox c)
		{
			Columns[index].Tag = c;
			c.Hide();
			c.LostFocus += new EventHandler(OnControlLostFocus);
			c.SelectedIndexChanged += new EventHandler(OnListboxSelectedIndexChanged);
			c.BringToFront();
		}
		/// <summary>
		/// Associates a TextBox control with subitems of a specific column
		/// This text box is made visible when you double click on the subitem
		/// It will then be positioned above the subitem
		/// </summary>
		public void Associate(int index, System.Windows.Forms.TextBox c)
		{
			Columns[index].Tag = c;
			c.Hide();
			c.Validated += new EventHandler(OnTextLostFocus);
			c.KeyPress += new KeyPressEventHandler(OnControlKeyPress);
			c.BringToFront();
		}
		/// <summary>
		/// Associates cell editor control with subitems of a specific column
		/// This control is made visible when you double click on the subitem
		/// It will then be positioned above the subitem
		/// </summary>
		public void Associate(int index, System.Windows.Forms.NumericUpDown c)
		{
			Columns[index].Tag = c;
			c.Hide();
			c.Validated += new EventHandler(OnTextLostFocus);
			c.BringToFront();
		}

		void OnControlLostFocus(object sender, EventArgs e)
		{
			((Control) sender).Hide();
		}

		void OnTextLostFocus(object sender, EventArgs e)
		{
			// The text box and number field commit their value on Validated, so moving focus away
			// saves the edit, unless Escape cancelled it.
			if (m_Cancel) { m_Cancel = false; return; }
			m_CurrentItem.SubItems[m_SubitemIndex].Text = ((Control) sender).Text;
			((Control) sender).Hide();
			if (OnSubItemChanged != null)
				OnSubItemChanged(m_CurrentItem, m_SubitemIndex);
		}
		
		void OnControlKeyPress(object sender, KeyPressEventArgs e)
		{
			// Escape (27) hides the editor without writing its text back, which cancels the edit.
			if (e.KeyChar == 27)
			{
				m_Cancel = true;
				((Control) sender).Hide();
				return;
			}
			if (e.KeyChar == '\r')
			{
				m_CurrentItem.SubItems[m_SubitemIndex].Text = ((Control) sender).Text;
				((Control) sender).Hide();
				if (OnSubItemChanged != null)
					OnSubItemChanged(m_CurrentItem, m_SubitemIndex);
			}
		}

		void OnComboSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox c = (ComboBox) sender;
			if (c.SelectedIndex >= 0)
			{
				m_CurrentItem.SubItems[m_SubitemIndex].Text = c.Items[c.SelectedIndex].ToString();
				if (OnSubItemChanged != null)
					OnSubItemChanged(m_CurrentItem, m_SubitemIndex);
			}
			// The combo hides after any selection change. With no valid selection it does not
			// touch the cell.
			c.Hide();
		}
		
		void OnListboxSelectedIndexChanged(object sender, EventArgs e)
		{
			ListBox c = (ListBox) sender;
			if (c.SelectedIndex >= 0)
			{
				m_CurrentItem.SubItems[m_SubitemIndex].Text = c.Items[c.SelectedIndex].ToString();
				if (OnSubItemChanged != null)
					OnSubItemChanged(m_CurrentItem, m_SubitemIndex);
			}
			c.Hide();
		}

		public void OnMouseDown(object sender, MouseEventArgs e)
		{
			m_Location.X=e.X;
			m_Location.Y=e.Y;
		}
		
		public void OnDoubleClick(object sender, EventArgs e)
		{
			// The double-click event has no coordinates, so the point recorded by the last
			// OnMouseDown is used.
			m_CurrentItem = GetItemAt(m_Location.X, m_Location.Y);
			if (m_CurrentItem == null) return;
			m_SubitemIndex=0;
			
			int left=0;
			int width=0;
			// x is the click position relative to the row's left edge, so the column search below
			// works in row coordinates even when the list is scrolled horizontally.
			int x=m_Location.X-m_CurrentItem.Bounds.Left;
			for (m_SubitemIndex=0; m_SubitemIndex < Columns.Count; m_SubitemIndex++)
			{
				width = Columns[m_SubitemIndex].Width;
				// Columns of width 2 or less are skipped, and a click exactly on a column border
				// matches no column. Example: widths 100 and 80, x = 130 gives column 1 with left
				// = 100.
				if (width > 2 && x > left && x < left + width )
					break;
				left+=width;
			}

			x=left+m_CurrentItem.Bounds.Left;

			if (x < -4) return;
			// When no column matched, m_SubitemIndex equals Columns.Count. Columns narrower than 8
			// pixels are too small to hold an editor.
			if (m_SubitemIndex >= Columns.Count || width < 8) return;
			if (Columns[m_SubitemIndex].Tag == null) return;
			Control c = (Control) Columns[m_SubitemIndex].Tag;
			c.Size = new Size(width-2, c.Size.Height);
			// The editor is placed in the parent's coordinates, so the list view's own Location is
			// added to the cell offset. The extra 4 pixels line it up with the cell text.
			c.Location = new Point(Location.X+x+4, Location.Y+m_CurrentItem.Bounds.Y);
			// The editor starts with the cell's current text, so closing it without a change
			// leaves the cell as it was.
			c.Text = m_CurrentItem.SubItems[m_SubitemIndex].Text;
			m_Cancel = false;
			c.Show();
			c.Focus();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			// 
			// ListViewWithControl
			// 
			this.components = new System.ComponentModel.Container();
		}
	}
}
