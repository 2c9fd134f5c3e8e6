using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Setpoint;
using Utility;

namespace BasicControls
{
	/// <summary>
	/// A toggle button that flips one bit of a bound setpoint and enables or greys out the controls
	/// of its Group.
	/// </summary>
	public class ButtonEnable : Button
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ButtonEnable()
		{
			m_AllDisabled = false;
			this.SuspendLayout();
			this.Text = "Enable";
			this.ForeColor = Color.Navy;
			this.m_Binding = new CBitBinding(1);
			this.Click += new EventHandler(this.control_Clicked);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// true disables the button and every control in the group, itself included, and blocks
		/// EnableControls. false re-enables only the button and leaves the group as it is until the
		/// next click or binding.
		/// </summary>
		public void DisableAll(bool disabled)
		{
			m_AllDisabled = disabled;
			if (m_AllDisabled)
			{
				this.Enabled = false;
				if (this.m_Group != null)
				{
					if (this.m_Group.Parent != null)
						this.m_Group.Parent.SuspendLayout();
					this.m_Group.SuspendLayout();
					foreach(Control control in this.m_Group.Controls)
						control.Enabled = false;
					this.m_Group.ResumeLayout(false);
					if (this.m_Group.Parent != null)
						this.m_Group.Parent.ResumeLayout(false);
				}
				if (m_Outputs != null)
					m_Outputs.Enabled = false;
				if (m_Inputs != null)
					m_Inputs.Enabled = false;
				Text = "Enable";
			}
			else
			{
				this.Enabled = true;
			}
		}

		/// <summary>
		/// Handles the ButtonEnable "Next" property
		/// </summary>
		[DefaultValue(null)]
		public ButtonEnable Next
		{
			get { return m_Next; }
			set { this.m_Next = value; }
		}

		public CSetpoint BindingSetpoint(CSetpoint setpoint)
		{
			m_Binding.BindingSetpoint(setpoint);
			EnableControls(Value);
			return setpoint;
		}
		public CSetpoint GetAssociatedSetpoint()
		{
			return m_Binding.Setpoints[0];
		}
		/// <summary>
		/// Ties the function's output and input groups to this button: they are enabled and
		/// disabled with the function, also when they sit outside Group. Call it after the groups
		/// are bound, so that their state (e.g. the empty-outputs warning) follows the bound value.
		/// </summary>
		public void Associate(Outputs outputs, Inputs inputs)
		{
			m_Outputs = outputs;
			m_Inputs = inputs;
			EnableControls(Value);
		}
		/// <summary>
		/// This control has group so that the other controls in the group 
		/// will be grayed out if this control is pressed.
		/// 
		/// See also;
		/// <seealso cref="Control::Controls"/>
		/// </summary>
		public System.Windows.Forms.Control Group
		{
			set { m_Group = value; }
			get { return m_Group; }
		}
		/// <summary>
		/// Handles the ButtonEnable "BitField" property
		/// It uses as a class variable. So once it is set, it affects all other controls.
		/// </summary>
		public static int BitField
		{
			// Static, so it is shared by every ButtonEnable, and setting it moves the bit index
			// for all of them.
			set { m_BitField = value; }
		}
		/// <summary>
		/// Handles the ButtonEnable "Value" property.
		/// </summary>
		[DefaultValue(false)]
		public bool Value
		{
			get { return m_Binding[m_BitField]; }
			set
			{
				m_Binding[m_BitField] = value;
			}
		}
		/// <summary>
		/// Handles the ButtonEnable "Text" property overriding the original property.
		/// "Enable" if clicked, "Disable" if clicked again.
		/// </summary>
		[DefaultValue("Enable")]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}
		/// <summary>
		/// Enables or disables other controls belonging to the same group.
		/// </summary>
		/// <param name="value">true for enable, false for disable</param>
		protected void EnableControls(bool value)
		{
			if (m_AllDisabled)
				return;
			// The caption shows the action the next click takes.
			Text = value ? "Disable" : "Enable";
			if (this.m_Group != null)
			{
				if (this.m_Group.Parent != null)
					this.m_Group.Parent.SuspendLayout();
				// Layout is suspended on the group and its parent so that enabling many controls
				// causes one relayout.
				this.m_Group.SuspendLayout();
				foreach (Control control in this.m_Group.Controls)
				{
					// The button may sit inside its own group and must stay clickable.
					if (control != this)
						control.Enabled = value;
				}
				this.m_Group.ResumeLayout();
				if (this.m_Group.Parent != null)
					this.m_Group.Parent.ResumeLayout();
			}
			if (m_Outputs != null)
				m_Outputs.Enabled = value;
			if (m_Inputs != null)
				m_Inputs.Enabled = value;
		}
		/// <summary>
		/// Invoked when this control is clicked.
		/// </summary>
		protected void control_Clicked(object sender, EventArgs e)
		{
			// The bit is flipped first so that the group state and OnControlChanged see the new
			// value.
			Value = !Value;
			EnableControls(Value);
			OnControlChanged();
		}
		/// <summary>
		/// Invoked when this control has changed(clicked).
		/// </summary>
		virtual protected void OnControlChanged()
		{
		}
		/// <summary>
		/// Default bit index is 0x0000000F(MSB is 0 and LSB is 15)
		/// </summary>
		protected static int m_BitField = 0x0000000F;

		private bool m_AllDisabled;
		protected CBitBinding m_Binding;
		protected Control m_Group;

		protected ButtonEnable m_Next;
		protected Outputs m_Outputs;
		protected Inputs m_Inputs;
	}
}
