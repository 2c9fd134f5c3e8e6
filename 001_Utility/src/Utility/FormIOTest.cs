/*
 * A modal dialog that drives device outputs open or closed by writing registers, after a hazard
 * warning shown on load. Load must run first because it fetches the shared communication data
 * flow; both action buttons hold that flow's Lock while they write. Open writes 0 and Close writes
 * 1 to the register at the IOTEST/OUT base plus the bit index, for each bit checked in its
 * selector. The two selectors are kept from sharing any bit. Once any write has been attempted, OK
 * turns into "Restart" and offers to reset the unit, falling back to closing child forms and
 * switching to the main context if the reset does not report OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;
using Utility;
using DeviceDataSet;
using BasicControls;

namespace Utility
{

    public class FormIOTest : Form
    {
        #region "Constructor & Methods"

        public FormIOTest()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion "Constructor & Methods"

        #region "Designer Windows Controls"

        #region "Constants"

        private const int CP_NOCLOSE_BUTTON = 0x200;

        #endregion "Constants"

        /// <summary>
        /// Null until Load sets it; if it stays null, the Lock assignment in a click handler
        /// throws, the empty catch swallows it, and the null check in finally skips the unlock.
        /// </summary>
        private CCommDataFlow m_DataFlow = null;
        /// <summary>
        /// Set before each write attempt, even one that fails, and never cleared; it decides
        /// whether OK offers the restart.
        /// </summary>
        private bool m_OutputsFired = false;

        /// This overrides the method so that no [x] button is displayed on the top right of dialog
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // OR-ing keeps the base class style bits and only adds the no-close flag, so OK is
                // the way out of the dialog.
                cp.ClassStyle = cp.ClassStyle | CP_NOCLOSE_BUTTON;
                return cp;
            }
        }

        private void outputs_Open_ControlChanged(Control control)
        {
            // Clears from Close every bit now checked in Open, e.g. Open 0101 and Close 0110 leave
            // Close at 0010.
            outputs_Close.SetValue(outputs_Close.Value & ~outputs_Open.Value);
        }

        private void outputs_Close_ControlChanged(Control control)
        {
            // Mirror of the Open handler, so the last selector changed wins any shared bit.
            outputs_Open.SetValue(outputs_Open.Value & ~outputs_Close.Value);
        }

        private IContainer components;
        private Outputs outputs_Open;
        private Outputs outputs_Close;
        private Button button_OK;
        private Button button_Open;
        private Button button_Close;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            outputs_Open = new Outputs();
            outputs_Close = new Outputs();
            button_OK = new Button();
            button_Open = new Button();
            button_Close = new Button();
            this.SuspendLayout();
            //
            //outputs_Open
            //
            outputs_Open.Caption = "Open Contact Selection";
            outputs_Open.EnableEmptyWarning = false;
            outputs_Open.Location = new Point(8, 6);
            outputs_Open.Name = "outputs_Open";
            outputs_Open.Size = new Size(399, 58);
            outputs_Open.TabIndex = 12;
            outputs_Open.ControlChanged += new Event_ControlChanged(outputs_Open_ControlChanged);
            //
            //outputs_Close
            //
            outputs_Close.Caption = "Close Contact Selection";
            outputs_Close.EnableEmptyWarning = false;
            outputs_Close.Location = new Point(8, 70);
            outputs_Close.Name = "outputs_Close";
            outputs_Close.Size = new Size(399, 58);
            outputs_Close.TabIndex = 13;
            outputs_Close.ControlChanged += new Event_ControlChanged(outputs_Close_ControlChanged);
            //
            //button_OK
            //
            button_OK.DialogResult = DialogResult.OK;
            button_OK.Location = new Point(323, 135);
            button_OK.Name = "button_OK";
            button_OK.Size = new Size(84, 24);
            button_OK.TabIndex = 15;
            button_OK.Text = "OK";
            button_OK.UseVisualStyleBackColor = true;
            button_OK.Click += new EventHandler(button_OK_Click);
            //
            //button_Open
            //
            button_Open.Location = new Point(8, 135);
            button_Open.Name = "button_Open";
            button_Open.Size = new Size(84, 24);
            button_Open.TabIndex = 16;
            button_Open.Text = "Open";
            button_Open.UseVisualStyleBackColor = true;
            button_Open.Click += new EventHandler(button_Open_Click);
            //
            //button_Close
            //
            button_Close.Location = new Point(98, 135);
            button_Close.Name = "button_Close";
            button_Close.Size = new Size(84, 24);
            button_Close.TabIndex = 17;
            button_Close.Text = "Close";
            button_Close.UseVisualStyleBackColor = true;
            button_Close.Click += new EventHandler(button_Close_Click);
            //
            //FormIOTest
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(418, 164);
            Controls.Add(button_Close);
            Controls.Add(button_Open);
            Controls.Add(button_OK);
            Controls.Add(outputs_Close);
            Controls.Add(outputs_Open);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormIOTest";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Output Test";
            Load += new EventHandler(FormIOTest_Load);
            FormClosed += new FormClosedEventHandler(FormIOTest_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion "Designer Windows Controls"

        private void button_Open_Click(Object sender, EventArgs e)
        {
            try
            {
                // Locking before the first write and releasing it in finally keeps the writes from
                // interleaving with other users of the data flow.
                m_DataFlow.Lock = true;
                var uOutputs = outputs_Open.Value;
                var settingBase = DeviceDataSet.CDataSet.DataSet.SetpointsSet["IOTEST"]["OUT"];
                for (var ix = 0; ix < outputs_Open.ChecksCount; ix++)
                {
                    // Shift binds tighter than &, so for ix 2 this tests bit value 4; a value of
                    // 101 writes base+0 and base+2.
                    if ((uOutputs & 1 << ix) != 0)
                    {
                        m_OutputsFired = true;
                        button_OK.Text = "Restart";
                        // The first failed write stops the loop, and outputs written earlier keep
                        // their new state.
                        if (!m_DataFlow.Protocol.WriteData(settingBase.Register + ix, 0))
                        {
                            CMessages.ShowErrorMessage("  Failed to change the output.   ");
                            break;
                        }
                    }
                }
                // The selection is cleared even after a failure, so a retry needs the bits checked
                // again.
                outputs_Open.SetValue(0);
            }
            catch
            {
            }
            finally
            {
                if (m_DataFlow != null)
                {
                    m_DataFlow.Lock = false;
                }
            }
        }

        private void button_Close_Click(Object sender, EventArgs e)
        {
            try
            {
                m_DataFlow.Lock = true;
                var uOutputs = outputs_Close.Value;
                var settingBase = DeviceDataSet.CDataSet.DataSet.SetpointsSet["IOTEST"]["OUT"];
                for (var ix = 0; ix < outputs_Close.ChecksCount; ix++)
                {
                    if ((uOutputs & 1 << ix) != 0)
                    {
                        m_OutputsFired = true;
                        button_OK.Text = "Restart";
                        // Same loop as Open, except each selected register is written with 1
                        // instead of 0.
                        if (!m_DataFlow.Protocol.WriteData(settingBase.Register + ix, 1))
                        {
                            CMessages.ShowErrorMessage("  Failed to change the output.   ");
                            break;
                        }
                    }
                }
                outputs_Close.SetValue(0);
            }
            catch
            {
            }
            finally
            {
                if (m_DataFlow != null)
                {
                    m_DataFlow.Lock = false;
                }
            }
        }

        private void FormIOTest_Load(object sender, EventArgs e)
        {
            try
            {
                // The "as" cast gives null for any other data flow type; then no warning appears
                // and the dialog stays open.
                m_DataFlow = DeviceDataSet.CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (m_DataFlow != null)
                {
                    DialogResult result = CMessages.ShowQuestionYesNo("Warning:\nOpen or close outputs could be very hazardous.    \nThe relay will be restarted after this operation.  \n\nDo you really want to test outputs?"
                                                                      , "Output Test");
                    if (result != DialogResult.Yes)
                    {
                        // Declining closes the dialog from inside Load, so it never reaches the
                        // user.
                        Close();
                    }
                }
            }
            catch
            {
            }
        }

        private void FormIOTest_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void OnMeteringValue(string id, int[] buffer)
        {
            ShowIO(buffer);
        }

        private void ShowIO(int[] ios)
        {
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // button_OK has DialogResult.OK, so on a modal dialog the form still closes after this
            // early return.
            if (!m_OutputsFired)
            {
                return;
            }

            DialogResult = DialogResult.OK;
            Application.DoEvents();
            // Answering No leaves the relay unrestarted, though the dialog still closes with OK.
            if (CMessages.ShowQuestionYesNo("  Do you want to restart the relay?     ", "I/O Test") != DialogResult.Yes)
            {
                return;
            }

            var reset = new CResetUnit();
            // Any result other than OK from the reset takes the fallback path described below.
            if (reset.Reset(30, true) != DialogResult.OK)
            {
                // Reset the controller
                // if no response closes all childs within the main and switch context to main
                // so that normal communications switch to primary port, thus breaking down loop/daisy chain of relays
                DeviceDataSet.CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
                DeviceDataSet.CDeviceContext.DeviceContext.SwitchContextToMain();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the controls added to Controls.
            base.Dispose(disposing);
        }
    }
}
