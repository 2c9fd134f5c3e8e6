/*
 * Provides the dialog for setting up the oscillograph recorder, along with two static commands
 * that act on the connected device. The dialog loads the OSCSetup setpoint group and binds it to a
 * partition combo, trigger inputs, trigger outputs and a post-trigger delay, and Save writes them
 * back. OSCTrigger and OSCClear do not need the form. They go through the shared CDataSet data
 * flow, ask for confirmation, and write to the OSCDownload SET register. OSCClear first reads a
 * status word and asks only when records exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;

namespace Utility
{
    /// <summary>
    /// The save and cancel buttons are inherited from FormSetpointsBase and are only repositioned
    /// and wired here.
    /// </summary>
    public class FormOscSetup : FormSetpointsBase
    {
        private IContainer components;
        private Inputs inputs1;
        private Outputs outputs1;
        private GroupBox groupBox1;
        private BasicControls.EditControl edit_Delay;
        private Label label1;
        private BasicControls.CComboBoxWithArray combo_Partition;

        public FormOscSetup()
        {
            this.InitializeComponent();
            // Inputs are numbered from zero in this dialog.
            this.inputs1.SetBitGroupBaseZero();
        }

        /// <summary>
        /// Binding starts from m_Setpoints["PART"], so the load has to run before the bind.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                this.LoadSetpoints("OSCSetup");
                this.BindingSetpoint(null);
            }
            catch
            {
                // Any failure while loading or binding closes the dialog rather than showing
                // unbound controls.
                this.Close();
            }
        }

        /// <summary>
        /// The id argument is not used, and the chain always starts at PART.
        /// </summary>
        protected override void BindingSetpoint(string id)
        {
            // Setpoints are bound as a chain starting at PART: each control takes the next
            // setpoint in order, so the control order here must match the setpoint order.
            Setpoint.CSetpoint setpoint = this.combo_Partition.BindingSetpoint(m_Setpoints["PART"]);
            setpoint=this.inputs1.BindingSetpoint(setpoint.Next);
            setpoint=this.outputs1.BindingSetpoint(setpoint.Next);
            setpoint=this.edit_Delay.BindingSetpoint(setpoint.Next);
        }

        /// <summary>
        /// Saving goes through the base class, which writes whatever the bound controls currently
        /// hold.
        /// </summary>
        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }

        /// <summary>
        /// This is static, so it can be called without opening the dialog; it works entirely
        /// through the global CDataSet.
        /// </summary>
        public static void OSCTrigger()
        {
            CCommDataFlow dataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                // Without a communication data flow there is no connected device, so nothing is
                // asked or sent.
                if (dataFlow == null)
                {
                    return;
                }
                if (CMessages.ShowQuestionYesNo("Do you really want to trigger the oscillograph?  ", "Oscillograph") != DialogResult.Yes)
                {
                    return;
                }
                // Lock is held only around the write and released on every path, including after
                // an exception, via the line after the catch.
                dataFlow.Lock = true;
                // Both branches release Lock before showing their message box, so the data flow is
                // not held locked while a modal dialog waits for the user.
                if (dataFlow.Protocol.WriteData(CDataSet.DataSet.SetpointsSet["OSCDownload"]["SET"].Register, 1))
                {
                    dataFlow.Lock = false;
                    CMessages.ShowInformationMessage("   Oscillograph was triggerred successfully.    ", "Oscillograph");
                }
                else
                {
                    dataFlow.Lock = false;
                    CMessages.ShowErrorMessage(" Failed to trigger the oscillograph.     ");
                }
                dataFlow.Lock = false;
            }
            catch { }
            // This line is reached after either branch or a swallowed exception, so Lock ends
            // false even if WriteData throws.
            dataFlow.Lock = false;
        }

        /// <summary>
        /// Confirmation comes only after the status read. When the read fails, or when no record
        /// exists, the user gets a message and nothing is written.
        /// </summary>
        public static void OSCClear()
        {
            CCommDataFlow dataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                if (dataFlow == null)
                {
                    return;
                }

                Setpoint.CSetpoint setpoint_OSC = CDataSet.DataSet.SetpointsSet["METER"]["IO"];
                // Word two past the METER/IO register holds the status; a negative result means
                // the read failed.
                int nStatu = dataFlow.LoadData( setpoint_OSC.Register + 2);
                if (nStatu<0)
                {
                    // A failed status read is reported with the generic load-setpoints error, and
                    // nothing is written.
                    CMessages.ShowLoadSetpointsErrorMessage();
                    return;
                }
                // Bit 2 (value 4) set means at least one record is stored; without it there is
                // nothing to clear, so the user is not asked.
                if ((nStatu & 4) == 0)
                {
                    CMessages.ShowInformationMessage("No oscillograph record available.    ", "Oscillograph");
                    return;
                }

                if (CMessages.ShowQuestionYesNo("Do you really want to clear all oscillograph records?  ", "Oscillograph") != DialogResult.Yes)
                {
                    return;
                }
                dataFlow.Lock = true;
                // Writing 2 to the OSCDownload SET register clears records; OSCTrigger writes 1 to
                // the same register to start one.
                if (dataFlow.Protocol.WriteData(CDataSet.DataSet.SetpointsSet["OSCDownload"]["SET"].Register, 2))
                {
                    dataFlow.Lock = false;
                    CMessages.ShowInformationMessage("  Oscillograph records were cleared successfully.    ", "Oscillograph");
                }
                else
                {
                    dataFlow.Lock = false;
                    CMessages.ShowErrorMessage("  Failed to clear oscillograph records.    ");
                }
            }
            catch
            {
                // Any exception from the lookups, the read or the write is swallowed after Lock is
                // released, and no error message is shown.
                if (dataFlow != null)
                {
                    dataFlow.Lock = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inputs and outputs sit side by side below the settings group, and the Save and Cancel
        /// buttons share the bottom row at y=136.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.combo_Partition = new BasicControls.CComboBoxWithArray();
            this.label1 = new System.Windows.Forms.Label();
            this.edit_Delay = new BasicControls.EditControl();
            this.outputs1 = new Outputs();
            this.inputs1 = new Inputs();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(300, 136);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(390, 136);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.combo_Partition);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.edit_Delay);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(466, 78);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            // 
            // combo_Partition
            // 
            this.combo_Partition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Partition.ForeColor = System.Drawing.Color.Blue;
            this.combo_Partition.Items.AddRange(new object[] {
            "1 Partition with 152 Cycles",
            "2 Partitions with 104 Cycles",
            "3 Partitions with 72 Cycles",
            "4 Partitions with 56 Cycles"});
            this.combo_Partition.Location = new System.Drawing.Point(134, 19);
            this.combo_Partition.Name = "combo_Partition";
            this.combo_Partition.Size = new System.Drawing.Size(238, 21);
            this.combo_Partition.TabIndex = 10;
            this.combo_Partition.ValueBase = 1;
            this.combo_Partition.Values = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(72, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Partitions:";
            // 
            // edit_Delay
            // 
            this.edit_Delay.Caption = "Post Trigger Delay:";
            this.edit_Delay.Location = new System.Drawing.Point(7, 43);
            this.edit_Delay.MinimumUnitWidth = 60;
            this.edit_Delay.Name = "edit_Delay";
            this.edit_Delay.Size = new System.Drawing.Size(424, 23);
            this.edit_Delay.TabIndex = 0;
            this.edit_Delay.Unit = "%";
            // 
            // outputs1
            // 
            this.outputs1.Caption = "Trigger Outputs";
            this.outputs1.EnableEmptyWarning = false;
            this.outputs1.Location = new System.Drawing.Point(8, 90);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(255, 40);
            this.outputs1.TabIndex = 2;
            // 
            // inputs1
            // 
            this.inputs1.Caption = "Trigger Inputs";
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(269, 90);
            this.inputs1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(205, 40);
            this.inputs1.TabIndex = 1;
            // 
            // FormOscSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 165);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.outputs1);
            this.Controls.Add(this.inputs1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormOscSetup";
            this.Text = "Setup Oscillograph Recorder";
            this.Controls.SetChildIndex(this.inputs1, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.outputs1, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
