/*
 * Keeps the ComboBox's items and a parallel name/value collection in step, so one SelectedIndex
 * addresses both the shown name and its stored value. Binding a setpoint picks the entry whose int
 * value matches the binding's value. A later selection change writes the chosen int back into the
 * binding.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Setpoint;
using Utility;

namespace BasicControls
{
	/// <summary>
	/// Summary description for CComboBoxWithCollection.
	/// </summary>
	public class CComboBoxWithCollection : System.Windows.Forms.ComboBox
	{
		protected CValueBinding		m_Binding;
		protected CCollectionBase	m_Collection;
		/// <summary>
		/// Set or read only through the Next property.
		/// </summary>
		protected CComboBoxWithCollection m_Next;

		public CComboBoxWithCollection()
		{
			m_Binding = new CValueBinding();
			m_Collection = new CCollectionBase();
		}

		public void AddValue(string name, int value)
		{
			m_Collection.Add(name, value);
			this.Items.Add(name);
		}

		public void AddObject(string name, Object value)
		{
			m_Collection.Add(name, value);
			this.Items.Add(name);
		}
		
		public string GetSelectedName()
		{
			// Needs a selection, because Items[-1] throws when SelectedIndex is -1.
			return (string)(this.Items[this.SelectedIndex]);
		}
		[DefaultValue(null)]
		public CComboBoxWithCollection Next
		{
			get { return m_Next; }
			set { m_Next = value; }
		}

		public CCollectionBase SetCollection(CCollectionBase collection)
		{
			this.BeginUpdate();
			try
			{
				m_Collection = collection;
				this.Items.Clear();
				for (int i=0; i<m_Collection.Count; i++ )
				{
					this.Items.Add(m_Collection.GetKey(i));
				}
				// The selection is rebuilt from the binding's current value because Items.Clear
				// discards it.
				this.SelectedIndex = this.GetSelectedIndex(m_Binding.Value);
			}
			catch 
			{
			}
			// EndUpdate follows the empty catch, so the update suspension ends even when loading
			// the items throws.
			this.EndUpdate();
			return m_Collection;
		}
		
		public int GetSelectedValue()
		{
			// The cast throws unless the selected entry was stored as an int.
			return (int)(m_Collection[this.SelectedIndex]);
		}
		
		public Object GetSelectedObject()
		{
			return (m_Collection[this.SelectedIndex]);
		}

		public CSetpoint BindingSetpoint(CSetpoint setpoint)
		{
			try
			{
				m_Binding.BindingSetpoint(setpoint);
				this.SelectedIndex = this.GetSelectedIndex(setpoint.Value);
			}
			catch 
			{
			}
			return setpoint;
		}

		public CSetpoint GetAssociatedSetpoint()
		{
			return m_Binding.Setpoints[0];
		}

		public int Value
		{
			get 
			{
				if (this.SelectedIndex>=0) 
				{
					return this.GetSelectedValue();
				}
				// Returns 0 when nothing is selected, instead of indexing with -1.
				return 0;
			}
		}
		
		public CSetpoint BindingSetpoint(CSetpoint setpoint, CCollectionBase collection)
		{
			this.BeginUpdate();
			try
			{
				m_Collection = collection;
				// The setpoint is bound before the items are rebuilt, so the selection at 120 uses
				// the new setpoint's value.
				m_Binding.BindingSetpoint(setpoint);
				this.Items.Clear();
				for (int i=0; i<m_Collection.Count; i++ )
				{
					this.Items.Add(m_Collection.GetKey(i));
				}
				this.SelectedIndex = this.GetSelectedIndex(m_Binding.Value);
			}
			catch 
			{
			}
			this.EndUpdate();
			return setpoint;
		}

		/// <summary>
		/// Linear search for the first entry equal to value. With values {10, 20, 30}, 20 gives 1,
		/// and 25 falls back to 0. A non-int entry throws out of the loop, which also yields the
		/// index found so far.
		/// </summary>
		public int GetSelectedIndex(int value)
		{
			int index = 0;
			try
			{
				for (int i=0; i<m_Collection.Count; i++) 
				{
					if (value == (int)(m_Collection[i])) 
					{
						index = i; 
						break;
					}
				}
			}
			catch{}
			return index;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged (e);
			// Setting SelectedIndex in code also arrives here, so binding a setpoint writes its
			// matched value straight back. Entries added through AddObject with non-int values
			// leave the binding untouched.
			Object obj = GetSelectedObject();
			if (obj is int)
			{
				m_Binding.Value = (int)obj;
			}

		}
	}
}
