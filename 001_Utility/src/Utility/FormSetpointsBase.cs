/*
 * Base dialog for viewing and editing one group of device setpoints. The constructor reads access
 * rights from the shared CDataSet.DataSet. A subclass fills the form in OnInitialize, pulls a
 * group by key with LoadSetpoints, and binds controls to its entries. Saving asks for confirmation
 * unless in local mode, then runs OnBeforeSave, the DataFlow write and OnAfterSave in that order.
 * Closing calls ResetValue on each setpoint of the loaded group.
 */
namespace Utility
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using BasicControls;
	using Setpoint;
	using DeviceDataSet;
	using Utility;

	public class FormSetpointsBase : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Button save;
		protected System.Windows.Forms.Button cancel;
		private System.ComponentModel.IContainer components;
		protected Setpoint.CSetpoints m_Setpoints;
		protected DeviceDataSet.CAccessControl m_AccessControl;

		public FormSetpointsBase()
		{
			InitializeComponent();
				
			m_Setpoints = null;

			// 통신을 못할 경우 m_AccessControl는 널값을 가진다
			m_AccessControl = (CDataSet.DataSet == null) ? null : CDataSet.DataSet.Device.AccessControl;
			// With no data set, save stays enabled; otherwise it follows CanWriteSetpoints.
			save.Enabled = (CDataSet.DataSet == null) ? true : m_AccessControl.CanWriteSetpoints;

			// Lets cancel close the dialog without triggering validation of the focused control.
			cancel.CausesValidation = false;
		}
		
		protected override void OnLoad(EventArgs e)
		{
			try
			{
				this.SuspendLayout();
				
				base.OnLoad(e);
				// An exception from the base load or OnInitialize skips ResumeLayout and closes
				// the form instead of propagating.
				OnInitialize();

				this.ResumeLayout();
			}
			catch
			{
				Close();
			}
		}

		protected virtual void OnInitialize()
		{
		}

		protected virtual void LoadSetpoints(string key)
		{
			try
			{
				// Any exception in this block is swallowed by the empty catch below, so the form
				// stays open with whatever m_Setpoints holds.
				m_Setpoints = (CSetpoints)CDataSet.DataSet.SetpointsSet[key];
				
				if(CDataSet.DataSet.DataFlow.LoadData(m_Setpoints))
				{
					// The out-of-range count is only checked after a successful load. For example,
					// a count of 3 shows "There are 3 setpoints out of range."
					int invalidSetpointCount = CDataSet.DataSet.DataFlow.InvalidSetpointCount;
					if(invalidSetpointCount > 0)
					{
						CMessages.ShowErrorMessage(invalidSetpointCount == 1?
							"There is a setpoint out of range.     " : 
							"There are " + invalidSetpointCount.ToString() + " setpoints out of range.    ");
					}
				}
				else
				{
					CMessages.ShowLoadSetpointsErrorMessage();
					// Closed, not disposed: the dialog is still being shown.
					Close();
				}
			}
			catch
			{
			}
		}

		protected virtual bool SaveSetpoints()
		{
			if(!SaveSetpoints(m_Setpoints)) return false;
			// DialogResult is set to OK only when the whole save succeeds; on false it is left
			// unchanged.
			DialogResult = DialogResult.OK;
			return true;
		}
		
		protected virtual void BindingSetpoint(string id)
		{
		}

		protected virtual bool SaveSetpoints(CSetpoints setpoints)
		{
			// A null group returns false before any prompt or hook runs.
			if(setpoints == null) return false;

			// Outside local mode, any answer but Yes returns false before OnBeforeSave runs.
			if(!m_AccessControl.IsLocalMode && 
				MessageBox.Show(null as System.Windows.Forms.IWin32Window, " Do you really want to save to the device?   ", 
				"Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
			if(!OnBeforeSave()) return false;
			if(!CDataSet.DataSet.DataFlow.SaveData(setpoints))
			{
				CMessages.ShowSaveSetpointsErrorMessage();
				return false;
			}
							
			return OnAfterSave();
		}

		/// <summary>
		/// Runs before SaveSetpoints writes a group; false cancels the write.
		/// </summary>
		protected virtual bool OnBeforeSave()
		{
			return true;
		}

		/// <summary>
		/// Runs after SaveSetpoints wrote a group; false reports the save as failed.
		/// </summary>
		protected virtual bool OnAfterSave()
		{
			return true;
		}

		/// <summary>
		/// Writes a raw register buffer. It keeps the prompt and error message but never calls
		/// OnBeforeSave or OnAfterSave.
		/// </summary>
		protected virtual bool SaveSetpoints(int register, int[] buffer)
		{
			if(!m_AccessControl.IsLocalMode && 
				MessageBox.Show(null as System.Windows.Forms.IWin32Window, " Do you really want to save to the device?   ", 
				"Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
			if(!CDataSet.DataSet.DataFlow.SaveData(register, buffer))
			{
				CMessages.ShowSaveSetpointsErrorMessage();
				return false;
			}
							
			return true;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing (e);


			// 종료 후에 Setpoint를 원래대로 Reset하는 코드
			if(m_Setpoints != null)
			{
				// Runs on every close, including after a successful save.
				foreach(CSetpoint setpoint in m_Setpoints)
				{
					setpoint.ResetValue();
				}
			}
		}

		protected virtual CSetpoint BindingIO(ButtonEnable enable, Inputs input, Outputs output, string id)
		{
			// Looks up the id in the loaded group, so LoadSetpoints must have filled m_Setpoints
			// first. All three controls get the same setpoint before Associate links them.
			CSetpoint io = m_Setpoints[id];
			enable.BindingSetpoint(io);	
			input.BindingSetpoint(io);
			output.BindingSetpoint(io);
            
			enable.Associate(output, input);
			return io;
		}

		protected virtual CSetpoint BindingIO(ButtonEnable enable, Inputs input, Outputs output, CSetpoint io)
		{
			// Same binding as the id overload, for a setpoint already at hand, with no lookup.
			enable.BindingSetpoint(io);
			input.BindingSetpoint(io);
			output.BindingSetpoint(io);            
			enable.Associate(output, input);
			return io;
		}
	
	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		    
        private void InitializeComponent()
        {
            this.save = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);

            save.Location = new System.Drawing.Point(0, 0);
            save.Name = "save";
            save.Size = new System.Drawing.Size(84, 24);
            save.TabIndex = 1;
            save.Text = "&Save";
            save.UseVisualStyleBackColor = false;
            
            cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancel.Location = new System.Drawing.Point(90, 0);
            cancel.Name = "cancel";
            cancel.Size = new System.Drawing.Size(84, 24);
            cancel.TabIndex = 0;
            cancel.Text = "&Cancel";
            cancel.UseVisualStyleBackColor = false;
            
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(491, 287);
            this.Controls.Add(save);
            this.Controls.Add(cancel);
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "FormSetpointsBase";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSetupBase";
            this.ResumeLayout(false);

        }
	}
}
