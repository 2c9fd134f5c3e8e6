/*
 * Builds the I/O map window: a grid control shows, for every sub-function of the device, its
 * output and blocking-input assignments, with parent functions as link labels on the left and
 * sub-functions as labels beside each grid row. The setpoints behind the grid are built once,
 * three per sub-function, and are read from the device through the shared data flow unless that
 * flow is local. Double-clicking a sub-function label flips its enable bit, and Save writes the
 * whole set back. The same setpoints also feed an HTML table that a hidden WebBrowser prints or
 * previews, either from the toolbar or through the printing-only constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;
using Utility;

namespace M3311A
{
    public partial class FormIOMap : Form
    {
        /// <summary>
        /// Single-bit mask for the enable flag inside each sub-function's "E" setpoint, shifted
        /// from the bit index CFunction.SetpointEnableBitField.
        /// </summary>
        private int m_FunctionBitMask;
        /// <summary>
        /// One link label per top-level function, at the same position as in Device.Functions.
        /// </summary>
        private LinkLabel[] m_FunctionLabels;
        /// <summary>
        /// One label per sub-function, in the same order as the grid rows and as SubFunctions, so
        /// index i here matches io[i].
        /// </summary>
        private Label[] m_SubFunctionLabels;
        /// <summary>
        /// Setpoints for every sub-function, three in a row under keys "&lt;n&gt;E", "&lt;n&gt;I"
        /// and "&lt;n&gt;O"; null until CreateIOSetpoints first runs.
        /// </summary>
        private CSetpoints m_IOs;

        /// <summary>
        /// Style block passed to BeginHtml for the printed table.
        /// </summary>
        private string m_strStyle = "<STYLE>\r\n        .DB {\r\n\t        HEIGHT: 20px; BORDER-RIGHT: black 2px solid; BORDER-TOP: black 2px solid; BORDER-LEFT: black 2px solid; BORDER-BOTTOM: black 2px solid; ms_positioning: FlowLayout\r\n        }\r\n\t\tT1 { FONT-SIZE: 8pt; HEIGHT: 20px; BORDER-top: black 2px groove}\r\n\t    H1 { FONT-SIZE: 14pt;TEXT-ALIGN: center }\r\n\t    H2 { FONT-SIZE: 13pt;TEXT-ALIGN: left }\r\n        BODY {\r\n\t        FONT-SIZE: 8pt; COLOR: black; FONT-FAMILY: 'Times New Roman'\r\n        }\r\n        TH {\r\n\t        FONT-SIZE: 7pt; WIDTH: 6%; BORDER-left: lightgrey 1px groove; BORDER-right: lightgrey 1px groove; BORDER-bottom: lightgrey 1px groove\r\n        }\r\n\t\tTD { FONT-SIZE: 7pt; WIDTH: 2.3%; TEXT-ALIGN: center; BORDER-right: lightgrey 1px groove; BORDER-bottom: lightgrey 1px groove}\r\n        </STYLE>";

        public FormIOMap()
        {
            InitializeComponent();
            this.Font = CDeviceContext.SystemFont;

            // For example, a bit field of 5 gives a mask of 32.
            m_FunctionBitMask = 1 << (CFunction.SetpointEnableBitField);

            this.SuspendLayout();
            
            // Sub-function labels are 48 px wide and parent links 104 px wide; each starts one
            // pixel further left so its right edge sits just left of the grid.
            Point loc = new Point(io.Location.X - 48 - 1 , io.Location.Y+1);
            Point ploc = new Point(io.Location.X - 104 - 1 , io.Location.Y+1);
            CFunctions requiredList = CDataSet.DataSet.Device.Functions;
            CFunctions subFunctions = CDataSet.DataSet.Device.Functions.SubFunctions;

            m_FunctionLabels = new LinkLabel[requiredList.Count];
            m_SubFunctionLabels = new Label[subFunctions.Count];

            // Each grid row is 17 px tall (a 16 px label plus a 1 px gap), so the grid height is
            // 17 per row plus 2 for its border.
            io.Count = subFunctions.Count;
            io.Size = new Size(689, 17*subFunctions.Count + 2);

            // Running row number across all sub-functions; it keeps sub-function labels in step
            // with grid rows.
            int index = 0;

            for (int i = 0; i < requiredList.Count; i++)
            {
                CFunction fun = requiredList[i];
                CFunctions functions = fun.Functions;

                LinkLabel link = new LinkLabel();
                m_FunctionLabels[i] = link;

                link.Enabled = fun.Enabled;
                link.AutoSize = false;
                link.BorderStyle = BorderStyle.FixedSingle;
                link.TextAlign = ContentAlignment.MiddleLeft;
                link.Location = ploc;
                // Height 17 × child count − 1, so the link spans exactly its rows: 3 children give
                // 50 px, and ploc then moves down 51 = 3 × 17.
                link.Size = new Size(104, 17 * functions.Count - 1);
                link.Name = requiredList.GetKey(i);
                link.Text = fun.Name;
                // Row number of the first child, used by Link_Clicked to find its block of rows.
                link.Tag = index;
                ploc.Y += (link.Size.Height+1);

                splitContainer1.Panel2.Controls.Add(link);

                link.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_Clicked);
                
                Label label;

                for (int j = 0; j < functions.Count; j++)
                {
                    label = new Label();
                    label.Tag = index;
                    m_SubFunctionLabels[index++] = label;

                    label.Enabled = functions[j].Enabled;
                    label.AutoSize = false;
                    label.BorderStyle = BorderStyle.FixedSingle;
                    label.TextAlign = ContentAlignment.MiddleRight;
                    label.DoubleClick += new EventHandler(label_DoubleClick);
                    label.Location = loc;
                    label.Size = new Size(48, 16);
                    label.Text = functions[j].Description;
                    label.Visible = true;
                    loc.Y += 17;
                    label.BringToFront();

                    splitContainer1.Panel2.Controls.Add(label);
                }
                // Links are sent to the back, while sub-function labels were brought to the front.
                link.SendToBack();
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Constructor used only for printing: it builds no window controls and only loads the
        /// setpoints and renders the HTML. printing = true gives a print dialog; false gives a
        /// print preview.
        /// </summary>
        public FormIOMap(bool printing)
        {
            try
            {
                m_FunctionBitMask = 1 << (CFunction.SetpointEnableBitField);

                WebBrowser browser = new WebBrowser();
                browser.Visible = false;
                // The flag is kept in Tag so PrintDocument can choose a dialog once the page has
                // loaded.
                browser.Tag = printing;
                browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(PrintDocument);

                CreateIOSetpoints();
                CreateHtmlDocument(browser); 
            }
            catch { }
        }

        /// <summary>
        /// Runs when the browser finishes loading the page. For preview, the browser is placed on
        /// the main form only while the dialog is open. Afterwards both the browser and this form
        /// are disposed.
        /// </summary>
        void PrintDocument(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                WebBrowser browser = (WebBrowser)sender;
                if ((bool)browser.Tag)
                {
                    browser.ShowPrintDialog();
                }
                else
                {
                    CDeviceContext.DeviceContext.MainForm.Controls.Add(browser);
                    browser.ShowPrintPreviewDialog();
                    CDeviceContext.DeviceContext.MainForm.Controls.Remove(browser);
                }
                browser.Dispose();
                base.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Order matters: the setpoints must exist before the grid binds to them, and the grid must
        /// be bound before io[i].InputSetpoint can colour the labels.
        /// </summary>
        private void FormIOMap_Load(object sender, EventArgs e)
        {
            try
            {
                CreateIOSetpoints();
                io.CreateIOSetpointList(m_IOs);

                for( int i=0; i < m_SubFunctionLabels.Length; i++)
                    RefreshLink( m_SubFunctionLabels[i], io[i].InputSetpoint);

                // With a local data flow there is no device to read from, so Reload is disabled.
                if (CDataSet.DataSet.DataFlow is CLocalDataFlow)
                    toolStripButton_Reload.Enabled = false;

                io.OnChangeInputValue += new Utility.ChangeIOValueEvent(OnChangeInputValue);
            }
            catch { }
        }

        /// <summary>
        /// The list is built only on the first call. Later calls skip the build and the device
        /// read, but with a local data flow they still reset every value.
        /// </summary>
        private void CreateIOSetpoints()
        {
            if (m_IOs == null)
            {
                m_IOs = new CSetpoints();

                CFunctions requiredList = CDataSet.DataSet.Device.Functions.SubFunctions;
                CSetpointsSet setList = CDataSet.DataSet.SetpointsSet;
                CSetpoint src, dst = null;
                CFunction parent = null;
                CSetpoints sets;
                int index = 0;

                for (int i=0; i < requiredList.Count; i++)
                {
                    CFunction fun = requiredList[i];
                    // When a new parent group starts, the chain begins at the first setpoint of
                    // that group's set. Within the group, each sub-function continues from the
                    // Next of the previous "O" entry, so the entries follow one linked chain per
                    // group.
                    if( fun.Parent != parent)
                    {
                        parent = fun.Parent;
                        sets = setList[fun.GroupName];
                        src= sets[0];
                        dst = m_IOs.Add(index.ToString()+"E", src );
                    }
                    else
                        dst = m_IOs.Add(index.ToString()+"E",dst.Next );

                    // "I" and "O" are the two setpoints that follow "E" in the chain. For example,
                    // row 0 gets "0E", "0I" and "0O".
                    dst = m_IOs.Add(index.ToString()+"I", dst.Next);
                    dst = m_IOs.Add(index.ToString()+"O", dst.Next);
                    index++;
                }
                LoadIOSetpoints();
            }

            if (CDataSet.DataSet.DataFlow is CLocalDataFlow)
            {
                foreach (CSetpoint setpoint in m_IOs)
                {
                    setpoint.ResetValue();
                }
            }
        }

        /// <summary>
        /// Reads the setpoints from the device under a modal progress dialog; nothing is read for a
        /// local data flow. The data flow stays locked while the dialog is open. If the dialog does
        /// not end with OK, the form is closed.
        /// </summary>
        private void LoadIOSetpoints()
        {
            if (!(CDataSet.DataSet.DataFlow is CLocalDataFlow))
            {
                DialogWorker dlg = new DialogWorker();
                dlg.CancelButtonDisabled = true;
                dlg.Message = "Loading I/Os ... ";
                dlg.ProgressStyle = ProgressBarStyle.Marquee;
                dlg.OnWorking += new DialogWorker.Delegate_Download(OnDownloading);
                CDataSet.DataSet.DataFlow.Lock = true;
                DialogResult ret = dlg.ShowDialog();
                CDataSet.DataSet.DataFlow.Lock = false;

                if (ret != DialogResult.OK)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Worker callback for the dialog: it fills m_IOs from the device, shows the load error and
        /// returns false on failure.
        /// </summary>
        bool OnDownloading(DialogWorker sender, Object args)
        {
            if (!CDataSet.DataSet.DataFlow.LoadData(m_IOs))
            {
                CMessages.ShowLoadSetpointsErrorMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Veto hook for the grid: it returns false to refuse a change at a given row (index) and
        /// column (position). Rows labelled "TCM #1" or "CCM #1" refuse position 0, "TCM #2" or
        /// "CCM #2" refuse position 1, and every other row accepts.
        /// </summary>
        bool OnChangeInputValue(CIOControl sender, int index, int position)
        {
            switch(m_SubFunctionLabels[index].Text)
            {
                case "TCM #1": if( position == 0)return false; break;
                case "CCM #1": if( position == 0)return false; break;
                case "TCM #2": if( position == 1)return false; break;
                case "CCM #2": if( position == 1)return false; break;
            }   
            return true;
        }

        /// <summary>
        /// The link's Name is the key of its function, so the same key looks up the parent and
        /// opens its dialog. Afterwards, only that parent's rows are recoloured, starting from the
        /// first-row index in Tag.
        /// </summary>
        void Link_Clicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            CFunction parent = CDataSet.DataSet.Device.Functions[((LinkLabel)sender).Name];

            {
                FormM3311A.ShowFunctionDiaglog(((LinkLabel)sender).Name, this);
            }

            io.Refresh();

            int i = (int)((LinkLabel)sender).Tag;
            for (int j = 0; j < parent.Functions.Count; j++)
            {
                RefreshLink(m_SubFunctionLabels[i], io[i].InputSetpoint);
                i++;
            }
        }

        /// <summary>
        /// Without change permission, a double-click does nothing.
        /// </summary>
        private void label_DoubleClick(object sender, EventArgs e)
        {
            if (!CDataSet.DataSet.Device.AccessControl.CanChangeSettings)
            {
                return;
            }

            int index = (int)((Label)sender).Tag;
            CSetpoint setpoint = io[index].InputSetpoint;
            // XOR flips the enable bit only. For example, with mask 32, value 0x21 becomes 0x01
            // and back.
            setpoint.Value ^= m_FunctionBitMask;

            RefreshLink((Label)sender, setpoint);
            io.UpdateIOMap(index);
            io.IOChanged = true;
            Toolbar_Save.Enabled = true;
        }

        /// <summary>
        /// True when the enable bit is set in the given setpoint.
        /// </summary>
        bool IsIOEnabled(CSetpoint s)
        {
            return (s.Value & m_FunctionBitMask) != 0;
        }


        /// <summary>
        /// Enabled rows are blue when their I/O is enabled and black when not. Disabled labels are
        /// left unchanged.
        /// </summary>
        void RefreshLink(Label link, CSetpoint setpoint)
        {
            if(link.Enabled == true )
                link.ForeColor = IsIOEnabled(setpoint)?Color.Blue:Color.Black;
        }

        /// <summary>
        /// Yes saves before closing, and a failed save still closes after its error. No closes
        /// without saving. Cancel keeps the form open.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            if (io.IOChanged)
            {
                DialogResult dr = MessageBox.Show(null, "   I/O Setting was changed. Do you want to save it?   ", "I/O",MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    if (!CDataSet.DataSet.DataFlow.SaveData(m_IOs))
                    {
                        CMessages.ShowErrorMessage(" Failed to save I/O setting.  ");
                    }
                }
                else if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            Close(); 
        }

        /// <summary>
        /// Reads again from the device, then recolours every label and redraws the grid.
        /// </summary>
        private void toolStripButton_Reload_Click(object sender, EventArgs e)
        {
            LoadIOSetpoints();

            for (int i = 0; i < m_SubFunctionLabels.Length; i++)
            {
                RefreshLink(m_SubFunctionLabels[i], io[i].InputSetpoint);
            }
            io.Refresh();
        }
     
        /// <summary>
        /// The browser is added to this form's controls, and CreateHtmlDocument waits until it has
        /// loaded before the print dialog opens.
        /// </summary>
        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            WebBrowser browser = new WebBrowser();
            browser.Visible = false;

            browser.Size = new System.Drawing.Size(640, 480);
            browser.Location = new System.Drawing.Point(10, 10);
            Controls.Add(browser);

            CreateHtmlDocument( browser);

            browser.ShowPrintDialog();
        }

        private void MenuItem_PrintPreview_Click(object sender, EventArgs e)
        {
            WebBrowser browser = new WebBrowser();
            browser.Visible = false;

            browser.Size = new System.Drawing.Size(640, 480);
            browser.Location = new System.Drawing.Point(10, 10);
            Controls.Add(browser);

            CreateHtmlDocument(browser);
            browser.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// Wired to the grid's double-click. Without permission the changed flag is cleared, so
        /// Close will not ask to save.
        /// </summary>
        private void io_MouseClick(object sender, MouseEventArgs e)
        {
            if (!CDataSet.DataSet.Device.AccessControl.CanChangeSettings)
            {
                io.IOChanged = false;
                return;
            }
            io.OnIOMouseClick(false, e);

            if (io.IOChanged)
            {
                Toolbar_Save.Enabled = true;
            }
        }


        /// <summary>
        /// A confirmation is asked only when not in local mode. Only a successful save clears the
        /// changed flag and disables Save; a failure leaves both set so the user can try again.
        /// </summary>
        private void Toolbar_Save_Click(object sender, EventArgs e)
        {
            if (m_IOs != null)
            {
                if (!CDataSet.DataSet.Device.AccessControl.IsLocalMode)
                {
                    if (MessageBox.Show(null, " Do you really want to save I/Os to the device?   ", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }

                if (CDataSet.DataSet.DataFlow.SaveData(m_IOs))
                {
                    io.IOChanged = false;
                    Toolbar_Save.Enabled = false;
                }
                else
                {
                    CMessages.ShowSaveSetpointsErrorMessage();
                }   
            }
        }

        /// <summary>
        /// Writes one table row per sub-function. A parent's name cell spans all its children's
        /// rows and is written only on the first child.
        /// </summary>
        void CreateHtmlDocument(WebBrowser browser)
        {
            CHtmlDocumentBase helper = new CHtmlDocumentBase(browser);
            CFunctions subFunList = CDataSet.DataSet.Device.Functions.SubFunctions;

            helper.BeginHtml("I/O Map", m_strStyle);
            helper.AppendLine("<H1>M-3311A I/O Map</H1>");

            CAllSetpointsHtmlDoc.PrintSystemInformation(helper);

            helper.AppendLine("<TABLE id='Table1' width='100%' cellSpacing='0' cellPadding='0'");
            helper.AppendLine("<TR>");
            helper.AppendLine("<TH colSpan='2'style='FONT-SIZE: 10pt; HEIGHT: 16px; BORDER-top: gray 1px groove'>Functions</TH>");
            helper.AppendLine("<TD style='FONT-SIZE: 7pt; width: 5.8%; HEIGHT: 16px; BORDER-top: gray 1px groove'>DISABLED</TD>");
            helper.AppendLine("<TD colSpan='16' style='FONT-SIZE: 10pt; HEIGHT: 16px; BORDER-top: gray 1px groove'>Outputs</TD>");
            helper.AppendLine("<TD colSpan='18' style='FONT-SIZE: 10pt; HEIGHT: 16px; BORDER-top: gray 1px groove'>Blocking Inputs</TD>");
            helper.AppendLine("</TR>");

            CSetpoint current;
            CFunction parent = null;
            for (int i = 0; i < subFunList.Count; i++)
            {
                helper.AppendLine("<TR>");

                if (parent != subFunList[i].Parent)
                {
                    parent = subFunList[i].Parent;
                    helper.AppendLine("<TH rowSpan='"+parent.Functions.Count.ToString()+"'>"+parent.Name +"</TH>");
                }

                helper.AppendLine("<TD style='width:6%'>"+subFunList[i].Description+"</TD>");

                // Row i's setpoints start at i × 3, the "E" entry.
                current = m_IOs[i * 3];
                // Input bits take the low 16 bits from the "E" value and the high 16 from the next
                // ("I") value. For example, E = 0x0003 and I = 0x0001 give 0x00010003.
                int word = current.Value | (current.Next.Value << 16);
                int output = current.Next.Next.Value;

                // A row is blank in the DISABLED column only when the sub-function and its enable
                // bit are both on.
                if (subFunList[i].Enabled && IsIOEnabled(current))
                    helper.AppendLine("<TD>&nbsp;</TD>");
                else
                    helper.AppendLine("<TD>DISABLED</TD>");

                for (int j = 0; j < CIOAssign.OutputsCount; j++)
                {
                    if ((output & CIOAssign.OutputsBitMask[j]) != 0)
                    {
                        helper.AppendLine("<TD>" + (j + 1).ToString() + "</TD>");
                    }
                    else
                    {
                        helper.AppendLine("<TD>&nbsp;</TD>");
                    }
                }

                for (int j = 0; j < CIOAssign.InputsCount; j++)
                {
                    if ((word & CIOAssign.InputsBitMask[j]) != 0)
                    {
                        helper.AppendLine("<TD>" + (j + 1).ToString() + "</TD>");
                    }
                    else
                    {
                        helper.AppendLine("<TD>&nbsp;</TD>");
                    }
                }

                helper.AppendLine("</TR>");
            }

            helper.AppendLine("</TABLE>");

            helper.EndHtml();

            // Pumps window messages until the browser has loaded the page, because printing
            // earlier would not have the finished page.
            while (browser.ReadyState != WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
            } 
        }

        /// <summary>
        /// Draws the output numbers 20 px apart. Two-digit numbers (i ≥ 9) start 3 px further left,
        /// so "10" is drawn at x = 1 + 180 = 181. Numbers up to the enabled count are green and the
        /// rest are light grey.
        /// </summary>
        private void label_Outputs_Paint(object sender, PaintEventArgs e)
        {
            float x_i = 20;
            // Without extended I/O, only the regular outputs count as enabled.
            int enabledCount = (CIOExt.EnableExtendedIO ? CIOAssign.OutputsCount : CIOExt.RegularOutputsCount);

            for (int i = 0; i < CIOAssign.OutputsCount; ++i)
            {
                e.Graphics.DrawString((i + 1).ToString(), SystemFonts.DefaultFont,
                                              (i < enabledCount ? Brushes.Green : Brushes.LightGray), 
                                              new PointF((i >= 9 ? 1 : 4) + i * x_i, 18));
            }
        }

        /// <summary>
        /// Same layout as the output header, but for blocking inputs and their enabled count.
        /// </summary>
        private void label_Inputs_Paint(object sender, PaintEventArgs e)
        {
            float x_i = 20;
            int enabledCount = (CIOExt.EnableExtendedIO ? CIOAssign.InputsCount : CIOExt.RegularInputsCount);

            for (int i = 0; i < CIOAssign.InputsCount; ++i)
            {
                e.Graphics.DrawString((i + 1).ToString(), SystemFonts.DefaultFont,
                                              (i < enabledCount ? Brushes.Green : Brushes.LightGray), 
                                              new PointF( (i >= 9 ? 1 : 4) + i * x_i, 18));
            }
        }
    }
}
