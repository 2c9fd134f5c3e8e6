using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The plain setpoint dialog that the relays share: on FormSetpointsBase, it loads one setpoint
    /// group through the data flow (from the relay online, from the open file in file mode), shows
    /// one labelled control bound to each setpoint of the group (or to the given ids only), and
    /// Save writes every loaded group back. Closing without saving resets the values to the
    /// loaded ones.
    /// Subclasses name the group, the title and the ids; they may override CreateControl to bind
    /// some ids to other controls than an EditControl.
    /// </summary>
    public class FormSetpointsGroup : FormSetpointsBase
    {
        /// <summary>
        /// Width of one row; labels of non-edit rows take LabelWidth of it, so that their controls
        /// start where the edit boxes of EditControl rows do.
        /// </summary>
        protected int RowWidth = 500;
        protected int LabelWidth = 175;

        protected string m_Group;
        protected string[] m_IDs;
        protected string[] m_Captions;
        /// <summary>
        /// Every group loaded by LoadGroup: Save writes them, closing resets them.
        /// </summary>
        protected List<CSetpoints> m_Groups = new List<CSetpoints>();
        /// <summary>
        /// Where AddRow puts the next row: the container and the top of the row.
        /// </summary>
        private Control m_Container;
        private int m_Top = 8;

        /// <summary>
        /// group: the key in CDataSet.DataSet.SetpointsSet; ids: the setpoints to show, in this
        /// order (null: all of the group, in group order); captions: their labels, index by index
        /// (null or missing: the setpoint ID).
        /// </summary>
        public FormSetpointsGroup(string group, string title, string[] ids, string[] captions)
        {
            m_Group = group;
            m_IDs = ids;
            m_Captions = captions;

            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            save.Click += new EventHandler(_Save_Click);
            if (CDeviceContext.SystemFont != null) Font = CDeviceContext.SystemFont;

            m_Container = this;
        }

        /// <summary>
        /// Loads the group (m_Setpoints) and builds one row per setpoint; closes the dialog when
        /// the group cannot be loaded.
        /// </summary>
        protected override void OnInitialize()
        {
            m_Setpoints = LoadGroup(m_Group);
            if (m_Setpoints == null)
            {
                Close();
                return;
            }
            AddRows();
            FinishLayout();
        }

        /// <summary>
        /// One row per id (or per setpoint of the group) in the loaded group.
        /// </summary>
        protected virtual void AddRows()
        {
            if (m_IDs == null)
            {
                for (int i = 0; i < m_Setpoints.Count; i++)
                {
                    AddRow(CreateControl(m_Setpoints[i], GetCaption(i, m_Setpoints[i].ID)));
                }
            }
            else
            {
                for (int i = 0; i < m_IDs.Length; i++)
                {
                    CSetpoint setpoint = m_Setpoints[m_IDs[i]];
                    // An id that the relay's definition does not have gets no row.
                    if (setpoint != null) AddRow(CreateControl(setpoint, GetCaption(i, m_IDs[i])));
                }
            }
        }

        protected string GetCaption(int index, string id)
        {
            return (m_Captions != null && index < m_Captions.Length) ? m_Captions[index] : id;
        }

        /// <summary>
        /// Reads a group through the data flow and keeps it for Save and for the reset on close.
        /// Null when the group is not defined or could not be read (the user has been told).
        /// </summary>
        protected CSetpoints LoadGroup(string key)
        {
            CSetpoints setpoints = CDataSet.DataSet.SetpointsSet[key];
            if (setpoints == null)
            {
                CMessages.ShowErrorMessage(" The relay has no setpoints '" + key + "'.    ");
                return null;
            }
            m_Groups.Add(setpoints);

            if (!CDataSet.DataSet.DataFlow.LoadData(setpoints))
            {
                CMessages.ShowLoadSetpointsErrorMessage();
                return null;
            }
            int invalidSetpointCount = CDataSet.DataSet.DataFlow.InvalidSetpointCount;
            // Out-of-range values only raise a warning; the group stays loaded and editable.
            if (invalidSetpointCount > 0)
            {
                CMessages.ShowErrorMessage(invalidSetpointCount == 1 ?
                    "There is a setpoint out of range.     " :
                    "There are " + invalidSetpointCount.ToString() + " setpoints out of range.    ");
            }
            return setpoints;
        }

        /// <summary>
        /// The control of one setpoint: an EditControl unless a subclass chooses otherwise.
        /// </summary>
        protected virtual Control CreateControl(CSetpoint setpoint, string caption)
        {
            return CreateEdit(setpoint, caption);
        }

        protected EditControl CreateEdit(CSetpoint setpoint, string caption)
        {
            EditControl edit = new EditControl();
            edit.Caption = caption + ":";
            edit.Size = new Size(RowWidth, 20);
            // The range goes in before the binding: under Mono, moving the scroll bar's minimum
            // above its value raises ValueChanged, which would write the minimum into a bound
            // setpoint.
            edit.SetSettings(setpoint.Min, setpoint.Max, setpoint.Scale, setpoint.Increment);
            edit.BindingSetpoint(setpoint);
            return edit;
        }

        /// <summary>
        /// A drop-down list whose item i stands for value Min + i of the setpoint.
        /// </summary>
        protected Control CreateCombo(CSetpoint setpoint, string caption, string[] items)
        {
            CComboBoxWithArray combo = new CComboBoxWithArray();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.ForeColor = Color.Blue;
            combo.Items.AddRange(items);
            combo.ValueBase = setpoint.Min;
            combo.Width = 200;
            combo.BindingSetpoint(setpoint);
            return CreateLabelled(combo, caption);
        }

        /// <summary>
        /// Disable/Enable radio pair for bit 0 of the setpoint.
        /// </summary>
        protected Control CreateOption(CSetpoint setpoint, string caption)
        {
            OptionControl option = new OptionControl();
            option.ForeColor = Color.Navy;
            option.Size = new Size(200, 18);
            option.BindingSetpoint(setpoint);
            return CreateLabelled(option, caption);
        }

        /// <summary>
        /// Input check boxes; baseZero for words holding inputs only (initiate, trigger inputs).
        /// </summary>
        protected Control CreateInputs(CSetpoint setpoint, string caption, bool baseZero)
        {
            Inputs inputs = new Inputs();
            if (baseZero) inputs.SetBitGroupBaseZero();
            inputs.Caption = caption;
            inputs.Size = new Size(RowWidth, 56);
            // inputs past the regular ones sit in the next word
            if (inputs.ChecksCount > CIOExt.RegularInputsCount) inputs.BindingSetpoint(setpoint, setpoint.Next);
            else inputs.BindingSetpoint(setpoint);
            return inputs;
        }

        protected Control CreateOutputs(CSetpoint setpoint, string caption)
        {
            Outputs outputs = new Outputs();
            outputs.EnableEmptyWarning = false;
            outputs.Caption = caption;
            // a second row of boxes where the relay has more outputs than one row holds
            outputs.Size = new Size(RowWidth, outputs.ChecksCount > outputs.CountPerRow ? 56 : 44);
            outputs.BindingSetpoint(setpoint);
            return outputs;
        }

        /// <summary>
        /// A function enable/IO word: the Enable button (bit 15) with the output and blocking input
        /// boxes, bound through BindingIO (a relay may spread them over more words), greyed out
        /// while the function is disabled.
        /// </summary>
        protected Control CreateEnableIO(CSetpoint setpoint, string caption)
        {
            GroupBox group = new GroupBox();
            group.Text = caption;
            group.Size = new Size(RowWidth, 120);

            BasicControls.ButtonEnable enable = new BasicControls.ButtonEnable();
            enable.Location = new Point(10, 20);
            enable.Size = new Size(84, 24);
            Outputs outputs = new Outputs();
            outputs.Location = new Point(100, 14);
            outputs.Size = new Size(RowWidth - 110, 48);
            Inputs inputs = new Inputs();
            inputs.Location = new Point(100, 64);
            inputs.Size = new Size(RowWidth - 110, 48);
            group.Controls.Add(enable);
            group.Controls.Add(outputs);
            group.Controls.Add(inputs);

            BindingIO(enable, inputs, outputs, setpoint);
            return group;
        }

        /// <summary>
        /// A row of a label and a control placed where the edit boxes of EditControl rows start.
        /// </summary>
        protected Control CreateLabelled(Control control, string caption)
        {
            Panel row = new Panel();
            Label label = new Label();
            label.Text = caption + ":";
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Location = new Point(0, 0);
            label.Size = new Size(LabelWidth, control.Height);
            control.Location = new Point(LabelWidth + 4, 0);
            row.Size = new Size(RowWidth, control.Height + 2);
            row.Controls.Add(label);
            row.Controls.Add(control);
            return row;
        }

        /// <summary>
        /// Puts a row below the previous ones of the current container.
        /// </summary>
        protected void AddRow(Control row)
        {
            row.Location = new Point(8, m_Top);
            row.TabIndex = m_Container.Controls.Count + 2;
            m_Container.Controls.Add(row);
            m_Top += row.Height + 6;
        }

        /// <summary>
        /// Makes AddRow fill the given container (a tab page, say) from its top; returns the
        /// height that the rows of the previous container took.
        /// </summary>
        protected int BeginRows(Control container)
        {
            int height = m_Top;
            m_Container = container;
            m_Top = 8;
            return height;
        }

        /// <summary>
        /// Puts Save and Cancel below the rows and fits the dialog around them (or scrolls them).
        /// </summary>
        protected void FinishLayout()
        {
            int width = RowWidth + 16;
            foreach (Control control in Controls)
            {
                if (control != save && control != cancel && control.Right + 8 > width) width = control.Right + 8;
            }
            // Rows taller than the screen scroll inside a height that fits it.
            int height = Math.Min(m_Top + 40, Screen.FromControl(this).WorkingArea.Height - 60);
            AutoScroll = height < m_Top + 40;
            ClientSize = new Size(AutoScroll ? width + SystemInformation.VerticalScrollBarWidth : width, height);
            save.Location = new Point(width - 182, m_Top + 8);
            cancel.Location = new Point(width - 92, m_Top + 8);
            // The rows come first in the tab order.
            save.TabIndex = Controls.Count + 2;
            cancel.TabIndex = Controls.Count + 3;
            ReArrangeEdits(this);
        }

        /// <summary>
        /// Captions have their final font only once the rows are built, so the edit rows are laid
        /// out again.
        /// </summary>
        private static void ReArrangeEdits(Control container)
        {
            foreach (Control control in container.Controls)
            {
                EditControl edit = control as EditControl;
                if (edit != null) edit.ReArrange();
                else ReArrangeEdits(control);
            }
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }

        /// <summary>
        /// Asks before writing to a relay (not in file mode), writes every loaded group (only
        /// changed setpoints go out) and closes the dialog with OK.
        /// </summary>
        protected virtual bool SaveSetpoints()
        {
            if (m_Groups.Count == 0) return false;

            // Local mode writes without asking; otherwise anything but Yes cancels the save.
            if (!m_AccessControl.IsLocalMode &&
                MessageBox.Show(null as System.Windows.Forms.IWin32Window, " Do you really want to save to the device?   ",
                "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
            OnSaving();
            foreach (CSetpoints setpoints in m_Groups)
            {
                if (!CDataSet.DataSet.DataFlow.SaveData(setpoints))
                {
                    CMessages.ShowSaveSetpointsErrorMessage();
                    return false;
                }
            }
            // Closes the modal dialog with OK only after the write succeeded.
            DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>
        /// Called once the save is agreed, right before the groups are written.
        /// </summary>
        protected virtual void OnSaving()
        {
        }

        private static void StopValidation(Control container)
        {
            foreach (Control control in container.Controls)
            {
                control.CausesValidation = false;
                StopValidation(control);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel) return;

            // Mono still validates the rows of a closing dialog, and an edit row then writes its
            // value back into the setpoint after the reset below; a row that causes no validation
            // is left alone.
            StopValidation(this);
            // Runs on every close: after a save the values are the stored ones already, after
            // Cancel the edits are dropped.
            foreach (CSetpoints setpoints in m_Groups)
            {
                foreach (CSetpoint setpoint in setpoints)
                {
                    setpoint.ResetValue();
                }
            }
        }
    }
}
