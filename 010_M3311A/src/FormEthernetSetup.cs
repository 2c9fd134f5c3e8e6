/*
 * Edits a device's Ethernet setpoint group in a dialog. OnInitialize loads the ETHERNET setpoints
 * and binds them to the controls, the option handler enables fields by the Ethernet and DHCP
 * states, and the save handler writes changes and then resets the device through its RESTART
 * register. The dialog refuses to open while the program is connected to the device over Ethernet.
 */
namespace M3311A
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using Utility;
	using BasicControls;
	using Setpoint;
	using DeviceDataSet;
	
	public class FormEthernetSetup : FormSetpointsBase
	{
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private OptionControl option_Ethernet;
		private GroupBox group_Settings;
		private Label label_DHCP;
		private OptionControl option_DHCP;
		private Label label8;
		private Label label3;
		private Label label2;
		private Label label5;
		private Label label4;
		private CComboBoxWithArray combo_Protocol;
		private Panel panel_Ethernet;
		private IPAddress IP_Gateway;
		private IPAddress IP_Net;
		private IPAddress IPAddress;
		public FormEthernetSetup()
		{
			this.InitializeComponent();
		}
		protected override void OnInitialize()
		{
			try
			{
				// Changing these settings over the link that carries them is blocked, so the form
				// disposes itself before loading anything.
				CCommDataFlow dataflow = CDataSet.DataSet.DataFlow as CCommDataFlow;
				if ( dataflow != null && dataflow.Connection is Communication.CEthernet )
				{
					CMessages.ShowInformationMessage(" Cannot change the ethernet settings under the TCP/IP connection. ", "Ethernet");
					this.Dispose();
					return;
				}
				this.LoadSetpoints( "ETHERNET" );
				this.BindingSetpoint(null);
			}
			catch
			{
				// Any failure in loading or binding closes the dialog rather than showing it half
				// bound.
				this.Close();
			}
		}
		protected override void BindingSetpoint( string id )
		{
			this.option_Ethernet.BindingSetpoint( this.m_Setpoints[ "ENABLE" ] );
			this.option_DHCP.BindingSetpoint( this.m_Setpoints[ "DHCP" ] );
			// Address, mask and gateway bind to a chain of setpoints that starts at IP12. Each
			// control takes the current setpoint and its Next, and returns where the following
			// control starts, so reordering these lines changes which setpoints each control gets.
			CSetpoint setpoint = this.m_Setpoints[ "IP12" ];
			setpoint = this.IPAddress.BindingSetpointReturnNext( setpoint, setpoint.Next );
			setpoint = this.IP_Net.BindingSetpointReturnNext( setpoint, setpoint.Next );
			setpoint = this.IP_Gateway.BindingSetpointReturnNext( setpoint, setpoint.Next );
			this.combo_Protocol.BindingSetpoint( this.m_Setpoints[ "PROTOCOL" ] );
		}
		private void _Save_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The restart register is written only after a save succeeds and something
				// changed. Lock is held during the write and released in finally even if the write
				// throws.
				if ( this.SaveSetpoints() && this.m_Setpoints.IsSetpointChanged )
				{
					CCommDataFlow dataflow = CDataSet.DataSet.DataFlow as CCommDataFlow;
					dataflow.Lock = true;
					try
					{
						dataflow.Protocol.ResetData( this.m_Setpoints[ "RESTART" ].Register );
					}
					finally
					{
						dataflow.Lock = false;
					}
				}
			}			
			catch ( Exception ex )
			{
				CMessages.ShowInformationMessage( ex.Message, "Ethernet" );
				// SaveSetpoints has already set OK; the failed restart keeps the dialog open.
				this.DialogResult = DialogResult.None;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
		private void option_Ethernet_ControlChanged(System.Windows.Forms.Control control)
		{
			// Both options use this handler. With Ethernet on and DHCP on, the settings group
			// stays enabled but the address panel is disabled. With Ethernet off, everything below
			// it is disabled.
			this.group_Settings.Enabled			= this.option_Ethernet.Value;
			this.label_DHCP.Enabled				= this.option_Ethernet.Value;
			this.option_DHCP.Enabled			= this.option_Ethernet.Value;
			this.panel_Ethernet.Enabled			= ( this.option_Ethernet.Value && ( !this.option_DHCP.Value ) );
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Method required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.option_Ethernet = new BasicControls.OptionControl();
			this.label_DHCP = new System.Windows.Forms.Label();
			this.option_DHCP = new BasicControls.OptionControl();
			this.group_Settings = new System.Windows.Forms.GroupBox();
			this.combo_Protocol = new BasicControls.CComboBoxWithArray();
			this.label5 = new System.Windows.Forms.Label();
			this.panel_Ethernet = new System.Windows.Forms.Panel();
			this.IP_Gateway = new BasicControls.IPAddress();
			this.IP_Net = new BasicControls.IPAddress();
			this.IPAddress = new BasicControls.IPAddress();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.group_Settings.SuspendLayout();
			this.panel_Ethernet.SuspendLayout();
			this.SuspendLayout();
			//
			// save
			//
			this.save.Location = new System.Drawing.Point(113, 209);
			this.save.Click += new System.EventHandler(this._Save_Click);
			//
			// cancel
			//
			this.cancel.Location = new System.Drawing.Point(203, 209);
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.option_Ethernet);
			this.groupBox1.Controls.Add(this.label_DHCP);
			this.groupBox1.Controls.Add(this.option_DHCP);
			this.groupBox1.Location = new System.Drawing.Point(6, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(281, 66);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Ehernet Control";
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 19);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(81, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Ethernet Board:";
			//
			// option_Ethernet
			//
			this.option_Ethernet.ForeColor = System.Drawing.Color.Navy;
			this.option_Ethernet.Location = new System.Drawing.Point(121, 19);
			this.option_Ethernet.Name = "option_Ethernet";
			this.option_Ethernet.Size = new System.Drawing.Size(134, 18);
			this.option_Ethernet.TabIndex = 0;
			this.option_Ethernet.ControlChanged += new Utility.Event_ControlChanged(this.option_Ethernet_ControlChanged);
			//
			// label_DHCP
			//
			this.label_DHCP.AutoSize = true;
			this.label_DHCP.Location = new System.Drawing.Point(24, 40);
			this.label_DHCP.Name = "label_DHCP";
			this.label_DHCP.Size = new System.Drawing.Size(82, 13);
			this.label_DHCP.TabIndex = 2;
			this.label_DHCP.Text = "DHCP Protocol:";
			//
			// option_DHCP
			//
			this.option_DHCP.ForeColor = System.Drawing.Color.Navy;
			this.option_DHCP.Location = new System.Drawing.Point(121, 40);
			this.option_DHCP.Name = "option_DHCP";
			this.option_DHCP.Size = new System.Drawing.Size(134, 19);
			this.option_DHCP.TabIndex = 1;
			this.option_DHCP.ControlChanged += new Utility.Event_ControlChanged(this.option_Ethernet_ControlChanged);
			//
			// group_Settings
			//
			this.group_Settings.Controls.Add(this.combo_Protocol);
			this.group_Settings.Controls.Add(this.label5);
			this.group_Settings.Controls.Add(this.panel_Ethernet);
			this.group_Settings.Location = new System.Drawing.Point(6, 76);
			this.group_Settings.Name = "group_Settings";
			this.group_Settings.Size = new System.Drawing.Size(281, 127);
			this.group_Settings.TabIndex = 3;
			this.group_Settings.TabStop = false;
			this.group_Settings.Text = "Settings";
			//
			// combo_Protocol
			//
			this.combo_Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_Protocol.ForeColor = System.Drawing.Color.Blue;
			this.combo_Protocol.FormattingEnabled = true;
			this.combo_Protocol.Items.AddRange(new object[] {
									"MODBUS",
									"ALVOLIA (SERCONV)"});
			this.combo_Protocol.Location = new System.Drawing.Point(92, 95);
			this.combo_Protocol.Name = "combo_Protocol";
			this.combo_Protocol.Size = new System.Drawing.Size(144, 21);
			this.combo_Protocol.TabIndex = 2;
			this.combo_Protocol.ValueBase = 1;
			this.combo_Protocol.Values = null;
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(37, 99);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(52, 13);
			this.label5.TabIndex = 36;
			this.label5.Text = "Protocol: ";
			//
			// panel_Ethernet
			//
			this.panel_Ethernet.Controls.Add(this.IP_Gateway);
			this.panel_Ethernet.Controls.Add(this.IP_Net);
			this.panel_Ethernet.Controls.Add(this.IPAddress);
			this.panel_Ethernet.Controls.Add(this.label3);
			this.panel_Ethernet.Controls.Add(this.label2);
			this.panel_Ethernet.Controls.Add(this.label8);
			this.panel_Ethernet.Location = new System.Drawing.Point(20, 16);
			this.panel_Ethernet.Name = "panel_Ethernet";
			this.panel_Ethernet.Size = new System.Drawing.Size(229, 78);
			this.panel_Ethernet.TabIndex = 1;
			//
			// IP_Gateway
			//
			this.IP_Gateway.Address = ((uint)(4294967295u));
			this.IP_Gateway.BackColor = System.Drawing.Color.White;
			this.IP_Gateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IP_Gateway.Location = new System.Drawing.Point(72, 53);
			this.IP_Gateway.Name = "IP_Gateway";
			this.IP_Gateway.Size = new System.Drawing.Size(144, 23);
			this.IP_Gateway.TabIndex = 2;
			//
			// IP_Net
			//
			this.IP_Net.Address = ((uint)(4294967295u));
			this.IP_Net.BackColor = System.Drawing.Color.White;
			this.IP_Net.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IP_Net.Location = new System.Drawing.Point(72, 28);
			this.IP_Net.Name = "IP_Net";
			this.IP_Net.Size = new System.Drawing.Size(144, 23);
			this.IP_Net.TabIndex = 1;
			//
			// IPAddress
			//
			this.IPAddress.Address = ((uint)(4294967295u));
			this.IPAddress.BackColor = System.Drawing.Color.White;
			this.IPAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IPAddress.Location = new System.Drawing.Point(72, 3);
			this.IPAddress.Name = "IPAddress";
			this.IPAddress.Size = new System.Drawing.Size(144, 23);
			this.IPAddress.TabIndex = 0;
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(14, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(55, 13);
			this.label3.TabIndex = 29;
			this.label3.Text = "Gateway: ";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 33);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 13);
			this.label2.TabIndex = 24;
			this.label2.Text = "Net Mask: ";
			//
			// label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(5, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 13);
			this.label8.TabIndex = 3;
			this.label8.Text = "IP Address: ";
			//
			// FormEthernetSetup
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(295, 240);
			this.Controls.Add(this.group_Settings);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormEthernetSetup";
			this.Text = "Setup Ethernet";
			this.Controls.SetChildIndex(this.save, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.cancel, 0);
			this.Controls.SetChildIndex(this.group_Settings, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.group_Settings.ResumeLayout(false);
			this.group_Settings.PerformLayout();
			this.panel_Ethernet.ResumeLayout(false);
			this.panel_Ethernet.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
