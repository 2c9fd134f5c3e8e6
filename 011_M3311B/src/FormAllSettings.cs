/*
 * Builds an HTML report of every protection function's setpoints inside a WebBrowser, offers print
 * and print preview, and lets the user click a function block to edit it and have that block
 * redrawn. On load the setpoints are downloaded from the device behind a modal progress dialog,
 * unless the data flow is local. A table that maps each function key to a print method is then
 * used twice: once to write every block in order, and again later to redraw a single block. Clicks
 * in the page arrive as navigations, which the Navigating handler turns into edit dialogs and then
 * cancels. Device data updates and VT configuration changes also redraw specific blocks, and
 * OnClosed detaches these handlers. A second constructor builds a hidden browser that prints or
 * previews as soon as the document completes, then disposes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DeviceDataSet;
using Setpoint;
using Utility;

namespace M3311B
{
	/// <summary>
	/// Each print method writes exactly one block, from doc.BeginBlock with its key to
	/// doc.EndBlock. RefreshFunction relies on this: it reruns the same delegate and then passes
	/// the page element with that key's id to doc.EndModify.
	/// </summary>
	public class FormAllSettings : System.Windows.Forms.Form
	{

		/// <summary>
		/// Designer container; it is released in Dispose together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in FormAllSettings_Load and bound to the browser. Its ModifyMode flag gates both
        /// browser_Navigating and RefreshFunction, so neither acts until the first full report has
        /// been written.
        /// </summary>
        private CAllSetpointsHtmlDoc doc;
        /// <summary>
        /// Setpoint groups indexed by the same keys as m_List; every print method reads its values
        /// from spsSet[id].
        /// </summary>
        private CSetpointsSet spsSet;
        /// <summary>
        /// Function descriptors indexed by the same keys, supplying the description, the enabled
        /// flag and the per-stage sub-functions used for sub-block headers.
        /// </summary>
        private CFunctions functions;
        /// <summary>
        /// Maps a function key to its print delegate. Index order sets both the order of the blocks
        /// in the report and the order in which OnDownloading loads the groups.
        /// </summary>
        private CCollection<PrintFunction> m_List;
        /// <summary>
        /// Has a single bit set, at CFunction.SetpointEnableBitField. Each stage's ".E" setpoint is
        /// ANDed with it to decide whether the stage is shown as enabled.
        /// </summary>
        private int m_FunctionEnableMask;
        /// <summary>
        /// Cache flag for the download. LoadAllSetpoints sets it only after a successful load, and
        /// Load and Reload clear it so the next call downloads again.
        /// </summary>
        private bool m_Loaded;

        private System.Windows.Forms.ToolStrip _Tools;
        private System.Windows.Forms.WebBrowser browser;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Print;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_PrintPreview;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        /// <summary>
        /// Hidden by the designer, so Reload is reachable only if Visible is changed.
        /// </summary>
        private System.Windows.Forms.ToolStripButton MenuItem_Reload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;


        /// <summary>
        /// Interactive constructor; the form is shown and Load then builds the report in the
        /// designer's browser.
        /// </summary>
        public FormAllSettings()
        {
            InitializeComponent();

            // Set after InitializeComponent so the device context font overrides the designer
            // font.
            this.Font = CDeviceContext.SystemFont;

            // Must be set before Load runs, because every StartSubBlock tests stage enables
            // against this mask.
            m_FunctionEnableMask = 1 << CFunction.SetpointEnableBitField;
        }

        /// <summary>
        /// Print-only constructor: InitializeComponent is skipped, so the form has no toolbar and
        /// no docked browser, only the hidden browser created here. Any exception is swallowed,
        /// leaving nothing printed and the caller uninformed.
        /// </summary>
        public FormAllSettings(bool printing)
		{
            try
            {
                m_FunctionEnableMask = 1 << CFunction.SetpointEnableBitField;

                browser = new WebBrowser();
                browser.Visible = false;
                // PrintDocument reads this flag back: true opens the print dialog, and false opens
                // the preview.
                browser.Tag = printing;
                // Subscribed before Load writes the HTML, so completion of the generated document
                // is what starts printing.
                browser.DocumentCompleted +=new WebBrowserDocumentCompletedEventHandler(PrintDocument);
                // Load ignores its arguments, so nulls are passed. The same Load steps run here as
                // for a shown form, including the device and VTCONFIG subscriptions that
                // PrintDocument later removes through OnClosed.
                FormAllSettings_Load(null,null);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs once the hidden browser's document is complete, shows the print or preview dialog
        /// chosen by the Tag flag, and then tears down the browser and the form.
        /// </summary>
        private void PrintDocument(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                WebBrowser w = (WebBrowser)sender;
                if ((bool)w.Tag == true)
                {
                    w.ShowPrintDialog();
                }
                else
                {
                    // The browser is added to the main form's controls only for the duration of
                    // the preview dialog, and removed as soon as the dialog returns.
                    CDeviceContext.DeviceContext.MainForm.Controls.Add(w);
                    w.ShowPrintPreviewDialog();
                    CDeviceContext.DeviceContext.MainForm.Controls.Remove(w);
                }
                w.Dispose();
                // This form is never shown or closed, so OnClosed is called directly to detach the
                // handlers attached in Load before the form is disposed.
                OnClosed(EventArgs.Empty);
                Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works on whatever document the displayed browser currently holds.
        /// </summary>
        private void MenuItem_PrintPreview_Click(object sender, EventArgs e)
        {
            browser.ShowPrintPreviewDialog();
        }

        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            browser.ShowPrintDialog();
        }

        /// <summary>
        /// Hidden by the designer. Close leads to OnClosed, which detaches the event handlers.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The order of steps matters: data sources, then the key table (which the download
        /// iterates), then the download, then subscriptions, rendering, and finally enabling edits.
        /// </summary>
        private void FormAllSettings_Load(object sender, System.EventArgs e)
        {
            // Begin control initialization
            m_Loaded = false;

            // load all setpoints here
            spsSet = CDataSet.DataSet.SetpointsSet;
            functions = CDataSet.DataSet.Device.Functions;
            // Has to precede LoadAllSetpoints, because OnDownloading loads one setpoint group for
            // each key in m_List.
            GenerateFunctionList();

            // A failed or cancelled download closes the form before any handler is attached or any
            // HTML is written.
            if (!LoadAllSetpoints())
            {
                Close();
                return;
            }

            CDeviceBase device = CDataSet.DataSet.Device;
            // Removed again in OnClosed. OnUpdataeDeviceData redraws block 59 when a "VX" update
            // arrives.
            device.OnUpdataeDeviceData += new DeviceEvent(OnUpdataeDeviceData);

            doc = new CAllSetpointsHtmlDoc(browser);
            doc.BeginHtml("M-3311B");
            doc.AppendLine("<H1>M-3311A 2/3W All Setpoints</H1>");

            // Writes the system information section before any function block.
            PrintInformation();

            // Calls each key's delegate with that key, writing the blocks in m_List index order,
            // so SYSTEM comes first.
            for (int i = 0; i < m_List.Count; i++)
                m_List[i](m_List.GetKey(i));

            doc.EndHtml();
            // Attached only after EndHtml. From then on, every navigation, including clicks on
            // block links, goes through browser_Navigating, which always cancels it.
            browser.Navigating += new WebBrowserNavigatingEventHandler(browser_Navigating);

            // Enable user modification 
            browser.AllowNavigation = true;
            // Until this is true, browser_Navigating and RefreshFunction return immediately.
            doc.ModifyMode = true;

            // If the SYSTEM group or its VTCONFIG setpoint cannot be obtained, the exception is
            // swallowed and block 59X is not redrawn when the VT configuration changes.
            try
            {
                CSetpoint ts = ((CSetpoints)((CCollection<CSetpoints>)spsSet)["SYSTEM"])["VTCONFIG"];
                ts.OnSetpointChanged += new Setpoint_Event(OnVTConfigurationChanged);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Detaches the handlers added in Load. base.OnClosed is inside the try after both
        /// removals, so it is reached only when both lookups succeed.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                CDeviceBase device = CDataSet.DataSet.Device;
                // A new delegate instance still removes the earlier subscription, because delegate
                // equality compares target and method.
                device.OnUpdataeDeviceData -= new DeviceEvent(OnUpdataeDeviceData);

                CSetpoint ts = ((CSetpoints)((CCollection<CSetpoints>)spsSet)["SYSTEM"])["VTCONFIG"];
                ts.OnSetpointChanged -= new Setpoint_Event(OnVTConfigurationChanged);
                base.OnClosed(e);
            }
            catch
            {
            }
        }
        // 2017.08.22, it is not clear which parameters will be actually changed here
        protected bool OnVTConfigurationChanged(CSetpoint sender, int oldValue)
        {
            if (!CWindingInformation.Winding.IsAllVoltageEnabled)
                return true;
            // update the F59 X
            RefreshFunction("59X");
            return true;
        }
        /// <summary>
        /// The id is cast to string, so a null id does not match. Only a "VX" update in the
        /// two-voltage selection redraws block 59.
        /// </summary>
        private void OnUpdataeDeviceData(CDeviceBase device, object id)
        {
            if ((string)id == "VX")
            {
                if (CWindingInformation.Winding.Is2VoltageSelected)
                {
                    RefreshFunction("59");
                }
            }
        }
        /// <summary>
        /// Turns a click in the report into an edit. The last URL segment is taken as the block id;
        /// for example, a URL whose path ends in "/50BF" yields "50BF", which is both an element id
        /// and a key in m_List.
        /// </summary>
        private void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (!doc.ModifyMode)
                return;
            string s = e.Url.Segments[e.Url.Segments.Length - 1];
            HtmlElement element = browser.Document.GetElementById(s);
            if (element != null)
            {
                // Only an OK result redraws the block; any other result leaves the page as it was.
                DialogResult result = FormM3311B.ShowFunctionDiaglog(s, this);
                if (result == DialogResult.OK)
                {
                    m_List[s](s);
                    doc.EndModify(element);
                }
            }
            // Cancelled in every case, whether or not an element matched, so the browser never
            // leaves the generated report.
            e.Cancel = true;
        }
        /// <summary>
        /// Redraws one block in place by rerunning its print delegate and passing the page element
        /// to doc.EndModify. This is a no-op before ModifyMode is set or when the page has no
        /// element with that id.
        /// </summary>
        private void RefreshFunction(string id)
        {
            if (!doc.ModifyMode)
                return;
            HtmlElement element = browser.Document.GetElementById(id);
            if (element == null)
                return;
            m_List[id](id);
            doc.EndModify(element);
        }
        /// <summary>
        /// Each key is used in four places: as the group name in spsSet, as the name in functions,
        /// as the block id passed to doc.BeginBlock, and as the element id searched for on the
        /// page. Adding a function therefore needs a matching setpoint group, because OnDownloading
        /// loads spsSet[key] for every key.
        /// </summary>
        private void GenerateFunctionList()
        {
            m_List = new CCollection<PrintFunction>();
            // system
            m_List.Add("SYSTEM", new PrintFunction(PrintSystem));
            // The 24 keys are loaded in this order; OnDownloading bases its percentage on this
            // count.
            m_List.Add("24", new PrintFunction(PrintF24));
            m_List.Add("27", new PrintFunction(PrintF27));
            m_List.Add("32", new PrintFunction(PrintF32));
            m_List.Add("46", new PrintFunction(PrintF46));
            m_List.Add("49", new PrintFunction(PrintF49));
            // overcurrent function
            m_List.Add("50", new PrintFunction(PrintF50));
            // Shares PrintF50 with key "50". The method reads the same sub-keys W11 through W32
            // from whichever group the id selects.
            m_List.Add("50N", new PrintFunction(PrintF50));
            m_List.Add("50G", new PrintFunction(PrintF50G));
            m_List.Add("50BF", new PrintFunction(PrintF50BF));
            // inverse time overcurrent
            m_List.Add("51", new PrintFunction(PrintF51));
            // Shares PrintF51, reading W1 through W3 from the 51N group.
            m_List.Add("51N", new PrintFunction(PrintF51));
            m_List.Add("51G", new PrintFunction(PrintF51G));
            // voltage function
            m_List.Add("59", new PrintFunction(PrintF59));
            // PrintF59X labels this block "59G", but the key, group name and element id stay
            // "59X".
            m_List.Add("59X", new PrintFunction(PrintF59X));
            m_List.Add("81", new PrintFunction(PrintF81));
            // differential
            m_List.Add("87", new PrintFunction(PrintF87));
            m_List.Add("87GD", new PrintFunction(PrintF87GD));
            // The key "IPSlogic" also becomes the block title, since PrintIPSLogic passes the id
            // as the title.
            m_List.Add("IPSlogic", new PrintFunction(PrintIPSLogic));
            // new functions with digital...
            m_List.Add("BM", new PrintFunction(PrintBM));
            m_List.Add("TCM", new PrintFunction(PrintTCM));
            m_List.Add("TF", new PrintFunction(PrintTF));
            m_List.Add("SERSetup", new PrintFunction(PrintSERSetup));
            m_List.Add("OSCSetup", new PrintFunction(PrintOSCSetup));
        }
		/// <summary>
		/// Clears the cache, downloads again and redraws every block through RefreshFunction, one
		/// key at a time in m_List order.
		/// </summary>
		private void MenuItem_Reload_Click(object sender, System.EventArgs e)
		{
            m_Loaded = false;
            LoadAllSetpoints();
            for (int i = 0; i < m_List.Count; i++)
                RefreshFunction(m_List.GetKey(i));
		}

        /// <summary>
        /// Returns true without downloading when the data flow is local, and also when the
        /// setpoints are already cached. Otherwise it runs the modal download and returns false
        /// unless the dialog ends with OK.
        /// </summary>
        private bool LoadAllSetpoints()
        {
            if (CDataSet.DataSet.DataFlow is CLocalDataFlow)
                return true;

            if (!m_Loaded)	// if no cache, load setpoint
            {
                // The cancel button is disabled, so the dialog ends either through OnDownloading
                // completing or through a load failure.
                DialogWorker work = new DialogWorker();
                work.CancelButtonDisabled = true;
                work.Message = "Loading data ... ";
                work.OnWorking += new DialogWorker.Delegate_Download(OnDownloading);

                // No response will be processed during loading all setpoints
                // Make sure the loading thread is locked
                CDataSet.DataSet.DataFlow.Lock = true;
                DialogResult r = work.ShowDialog();
                // Released as soon as the dialog returns, whatever its result.
                CDataSet.DataSet.DataFlow.Lock = false;
                if (r == DialogResult.OK)
                {
                    m_Loaded = true;
                    // Publishes the cached state to the device under the "ALLSETLOADED" entry.
                    CDataSet.DataSet.Device["ALLSETLOADED"] = m_Loaded;
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Worker callback that loads each key's setpoint group in m_List order and reports
        /// progress. The percentage uses integer division: with 24 keys, the 5th group gives 500/24
        /// = 20%, and the last gives 100%. An empty list skips the loop and returns true without
        /// dividing.
        /// </summary>
        private bool OnDownloading(DialogWorker sender, object args)
        {
            int count = 0;
            int totalCount = m_List.Count;
            for (int i = 0; i < totalCount; ++i)
            {
                // Stops at the first group that fails to load, so later groups are not requested.
                if (!CDataSet.DataSet.DataFlow.LoadData(spsSet[m_List.GetKey(i)]))
                {
                    // The lock is released here before the error message is shown, in addition to
                    // the release after the dialog returns.
                    CDataSet.DataSet.DataFlow.Lock = false;
                    CMessages.ShowLoadSetpointsErrorMessage();
                    // Sets the DialogResult of this form, not of the worker dialog.
                    DialogResult = DialogResult.Abort;
                    return false;
                }
                ++count;
                int per = (100 * count) / totalCount;
                sender.Percentage = per;
                sender.Message = "Loading data: " + per.ToString() + "%";
            }
            return true;
        }

        /// <summary>
        /// The section's content comes entirely from doc, because nothing is written between the
        /// begin and end calls.
        /// </summary>
        private void PrintInformation()
        {
            doc.BeginSystemInformation();
            doc.EndSystemInformation();
        }

		/// <summary>
		/// Writes the system setup block. Several setpoints are reached by walking Next from a
		/// named one, so the fields of each group have to stay adjacent and in the order used here.
		/// </summary>
		private void PrintSystem(string id)
		{
            // Indexed by VTPhaseConfig and VTXConfig values; for example, 3 selects "VAB" and 1
            // selects "VBC". A value outside 0 to 6 throws.
            string[] connnection_PTw1_2_3 = { "VA", "VB", "VC", "VAB", "VBC", "VCA", "VG" };
            string[] connnection_PTvg_x = { "VG", "VBC", "VG", "VG", "VG", "VG", "VG" };

            CSetpoint setpoint;

            CSetpoints st = spsSet[id];
            CDeviceBase device = CDataSet.DataSet.Device;
            doc.BeginBlock(id, "Setup System");
            doc.BeginSubBlock("Setup");
            doc.PrintValue("CT Type:", device.NominalCurrent.ToString() + "A");
            doc.PrintValue("Frequency Type:", device.NominalFrequency.ToString() + "Hz");
            if (!CDataSet.DataSet.DataFlow.IsLocalMode)
            {
                // The active profile is stored zero-based and shown one-based, so a stored 0
                // prints as "1". It is shown only when the data flow is not in local mode.
                doc.PrintValue("Active Profile:", (((CSetpoints)((CCollection<CSetpoints>)spsSet)["PROFILE"])["ACTIVE"].Value + 1).ToString());
                doc.PrintValue("", "");
            }
            doc.PrintValue("Winding Selection:", CWindingInformation.Winding.IsTwoWindingOnly ? "Two Winding Only" : "Three Winding");
            // All voltages disabled prints "No Voltage", all enabled prints "Four Voltages", and
            // any other state prints "Two Voltages". Only that last state reaches the VT phase
            // rows just below.
            doc.PrintValue("Voltage Selection:", CWindingInformation.Winding.IsAllVoltageDisabled ? "No Voltage" : CWindingInformation.Winding.IsAllVoltageEnabled ? "Four Voltages" : "Two Voltages");
            
            if(!CWindingInformation.Winding.IsAllVoltageDisabled && !CWindingInformation.Winding.IsAllVoltageEnabled)
            {
                doc.PrintValue("VT Phase Config:", connnection_PTw1_2_3[CWindingInformation.Winding.VTPhaseConfig.Value]);
                doc.PrintValue("VT Phase or Ground Config:", connnection_PTvg_x[CWindingInformation.Winding.VTXConfig.Value]);
            }
            if (CWindingInformation.Winding.IsAllVoltageEnabled) // IsThreePhase, all 4 voltages
            {
                setpoint = st["VTCONFIG"];
                // 0 prints line to line, 1 prints line to ground, and any other value prints the
                // third option.
                doc.PrintValue("VT Config:", setpoint.Value == 0 ? "Line to Line" : setpoint.Value == 1 ? "Line to Ground" : "Line to Ground to Line Line");
            }

            if (CWindingInformation.Winding.IsThreePhaseVoltage)
            {
                setpoint = st["VWINDING"];
                // 1 maps to W2, 2 to W3, and any other value to W1.
                doc.PrintValue("Voltage/Power Selection:", setpoint.Value == 1 ? "W2" : setpoint.Value == 2 ? "W3" : "W1");
                doc.PrintValue("Positive Power Flow:", st["POWERFLOW"].Value == 0 ? "IN" : "OUT");
            }
            doc.Append("<HR>");
            // Any nonzero ROTATION value prints ABC; only 0 prints ACB.
            doc.PrintValue("Phase Rotation:", st["ROTATION"].Value != 0 ? "ABC" : "ACB");

            // Read from the INIT group of the global setpoint set, not from this block's group.
            doc.PrintValue("Expanded I/O:", ((CSetpoints)((CCollection<CSetpoints>)CDataSet.DataSet.SetpointsSet)["INIT"])["EIO"].Value == 0 ? "Disabled" : "Enabled");
            doc.PrintValue("Nominal Voltage:", st["NV"], "V");
            doc.PrintValue("Nominal Current:", st["NC"], "A");

            if (!CWindingInformation.Winding.IsAllVoltageDisabled)
            {
                setpoint = doc.PrintValue("V.T. Ratio:", st["VT"], ":1");
                setpoint = doc.PrintValue("V.T. VG Ratio:", st["VXR"], ":1");
            }

            // The five CT ratios follow CTRW1 in the order W1 phase, W2 phase, W3 phase, W2
            // ground, W3 ground. The W3 entries are stepped over even when hidden for two
            // windings, so the ones after them stay aligned.
            setpoint = st["CTRW1"];
            doc.PrintValue("C.T. W1 Phase Ratio:", setpoint, ":1");
            setpoint = setpoint.Next;
            doc.PrintValue("C.T. W2 Phase Ratio:", setpoint, ":1");
            setpoint = setpoint.Next;
            if (!CWindingInformation.Winding.IsTwoWindingOnly)
                doc.PrintValue("C.T. W3 Phase Ratio:", setpoint, ":1");
            setpoint = setpoint.Next;
            doc.PrintValue("C.T. W2 Ground Ratio:", setpoint, ":1");
            setpoint = setpoint.Next;
            if (!CWindingInformation.Winding.IsTwoWindingOnly)
                doc.PrintValue("C.T. W3 Ground Ratio:", setpoint, ":1");

            setpoint = st["DEMAND"];
            // 2 maps to 30 minutes, 3 to 60, and any other value to 15.
            doc.PrintValue("Demand Timing Method:", setpoint.Value == 2 ? "30 (Minutes)" : setpoint.Value == 3 ? "60 (Minutes)" : "15 (Minutes)");

            if (!CWindingInformation.Winding.IsTwoWindingOnly)
                doc.PrintValue("Disable Winding for 87:", CWindingInformation.Winding.GetExcludedWindingName());
            doc.PrintValue("Current Summing 1:", CWindingInformation.Winding.GetSummingWindingName());
            doc.PrintValue("Current Summing 2:", CWindingInformation.Winding.GetSumming2WindingName());

            // 87 compensation type
            bool ctStandardCompensation = st["CONNECT"].Value == 0;
            doc.BeginSubBlock(ctStandardCompensation ? "Transformer/CT Connection (Standard)" : "Transformer/CT Phase Compensation (Custom)");
            string[] ct = ctStandardCompensation ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strCTConnection_Custom;
            string[] pt = ctStandardCompensation ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strPTConnection_Custom;

            setpoint = st[ctStandardCompensation ? "CTW1" : "CTW1_"];
            // Winding indexes are zero-based. Next is advanced even when a winding is skipped, so
            // W3 still reads the third setpoint.
            if (!CWindingInformation.Winding.IsWindingDisabledOrExcluded(0))
                doc.PrintValue("CT W1:", ct[setpoint.Value]);
            setpoint = setpoint.Next;
            if (!CWindingInformation.Winding.IsWindingDisabledOrExcluded(1))
                doc.PrintValue("CT W2:", ct[setpoint.Value]);
            setpoint = setpoint.Next;
            if (!CWindingInformation.Winding.IsWindingDisabledOrExcluded(2))
                doc.PrintValue("CT W3:", ct[setpoint.Value]);

            setpoint = st[ctStandardCompensation ? "PTW1" : "PTW1_"];
            if (!CWindingInformation.Winding.IsWindingDisabledOrExcluded(0))
                doc.PrintValue("Transformer W1:", pt[setpoint.Value]);
            setpoint = setpoint.Next;
            if (!CWindingInformation.Winding.IsWindingDisabledOrExcluded(1))
                doc.PrintValue("Transformer W2:", pt[setpoint.Value]);
            setpoint = setpoint.Next;
            if (!CWindingInformation.Winding.IsWindingDisabledOrExcluded(2))
                doc.PrintValue("Transformer W3:", pt[setpoint.Value]);

            if (!ctStandardCompensation)
            {
                // Bits 0, 1 and 2 stand for W1, W2 and W3, and a set bit is printed only for a
                // winding that is in use. For example, the value 5 with all windings active prints
                // "W1 W3 ".
                setpoint = st["ZSENABLE"];
                doc.PrintValue("Zero Sequence Filter Enabled:",
                    ((setpoint.Value & 0x01) != 0 && !CWindingInformation.Winding.IsWindingDisabledOrExcluded(0) ? "W1 " : "")
                    + ((setpoint.Value & 0x02) != 0 && !CWindingInformation.Winding.IsWindingDisabledOrExcluded(1) ? "W2 " : "")
                    + ((setpoint.Value & 0x04) != 0 && !CWindingInformation.Winding.IsWindingDisabledOrExcluded(2) ? "W3 " : ""));
            }

            doc.BeginSubBlock("Sealin Time");
            setpoint = st["SEAL1"];
            // The number of seal-in times depends on whether extended I/O is enabled. They are
            // read as consecutive setpoints starting at SEAL1, each reached through the Next of
            // the setpoint PrintValue returns.
            int count = CIOExt.EnableExtendedIO ? CIOAssign.OutputsCount : CIOExt.RegularOutputsCount;
            for (int i = 0; i < count; i++)
                setpoint = doc.PrintValue("Output " + (i + 1) + ": ", setpoint, "Cycles").Next;

            doc.BeginSubBlock("I/O Settings");
            // The pulsed mask is the setpoint after LATCH. INACT and the setpoint after it form
            // the low and high words of the input mask.
            setpoint = st["LATCH"];
            doc.PrintValue("Latched Outputs:", OutputsToString(setpoint));
            doc.PrintValue("Pulsed Outputs:", OutputsToString(setpoint.Next));
            setpoint = st["INACT"];
            doc.PrintValue("Active Inputs (Open):", InputsToString(setpoint));
            doc.EndBlock();
		}
        /// <summary>
        /// Two definite-time stages followed by an inverse-time stage. After IT.PU, the curve, time
        /// dial and reset rate are reached by following Next from the setpoint PrintValue returns.
        /// </summary>
        private void PrintF24(string id)
        {
            CSetpoint setpoint;
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["DT1.E"]);
            PrintPUDL(st["DT1.PU"], "%");
            StartSubBlock(function.Functions[1], st["DT2.E"]);
            PrintPUDL(st["DT2.PU"], "%");
            StartSubBlock(function.Functions[2], st["IT.E"]);
            setpoint = doc.PrintValue("Pickup:", st["IT.PU"], "%");
            setpoint = doc.PrintValue("Curve:", setpoint.Next, null);
            setpoint = doc.PrintValue("Time Dial:", setpoint.Next, null);
            setpoint = doc.PrintValue("Reset Rate:", setpoint.Next, "sec");
            doc.EndBlock();
        }
        /// <summary>
        /// Three stages with the same layout. An INH_EN value of 0 prints Disabled, and any other
        /// value prints Enabled.
        /// </summary>
        private void PrintF27(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["1.E"]);
            doc.PrintValue("Pickup:", st["1.PU"], "V");
            doc.PrintDelay(st["1.DL"]);
            doc.PrintValue("Inhibit Voltage:", st["1.INHIBIT"], "V");
            doc.PrintValue("Inhibit", st["1.INH_EN"].Value == 0 ? "Disabled" : "Enabled");
            StartSubBlock(function.Functions[1], st["2.E"]);
            doc.PrintValue("Pickup:", st["2.PU"], "V");
            doc.PrintDelay(st["2.DL"]);
            doc.PrintValue("Inhibit Voltage:", st["2.INHIBIT"], "V");
            doc.PrintValue("Inhibit", st["2.INH_EN"].Value == 0 ? "Disabled" : "Enabled");
            StartSubBlock(function.Functions[2], st["3.E"]);
            doc.PrintValue("Pickup:", st["3.PU"], "V");
            doc.PrintDelay(st["3.DL"]);
            doc.PrintValue("Inhibit Voltage:", st["3.INHIBIT"], "V");
            doc.PrintValue("Inhibit", st["3.INH_EN"].Value == 0 ? "Disabled" : "Enabled");
            doc.EndBlock();
        }
        /// <summary>
        /// Pickups are printed with ToSignedString, so negative values keep their sign. A POW value
        /// of 0 means overpower, and any other value means underpower. Only stage 3 has the DIR
        /// setpoint.
        /// </summary>
        private void PrintF32(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["1.E"]);
            doc.PrintValue("Pickup:", st["1.PU"].ToSignedString() + " (PU)");
            doc.PrintDelay(st["1.DL"]);
            doc.PrintValue("Selection:", st["1.POW"].Value == 0 ? "Overpower" : "Underpower");
            doc.PrintValue("Power LED:", st["1.LED"].Value == 0 ? "Disabled" : "Enabled");
            StartSubBlock(function.Functions[1], st["2.E"]);
            doc.PrintValue("Pickup:", st["2.PU"].ToSignedString() + " (PU)");
            doc.PrintDelay(st["2.DL"]);
            doc.PrintValue("Selection:", st["2.POW"].Value == 0 ? "Overpower" : "Underpower");
            doc.PrintValue("Power LED:", st["2.LED"].Value == 0 ? "Disabled" : "Enabled");
            StartSubBlock(function.Functions[2], st["3.E"]);
            doc.PrintValue("Pickup:", st["3.PU"].ToSignedString() + " (PU)");
            doc.PrintDelay(st["3.DL"]);
            doc.PrintValue("Selection:", st["3.POW"].Value == 0 ? "Overpower" : "Underpower");
            doc.PrintValue("Power LED:", st["3.LED"].Value == 0 ? "Disabled" : "Enabled");
            doc.PrintValue("Power Sensing:", st["3.DIR"].Value == 0 ? "Real" : "Reactive");
            doc.EndBlock();
        }
        /// <summary>
        /// Sub-functions 0 to 3 alternate between definite time and inverse time for W2 and then
        /// W3. Each inverse-time sub-block takes its caption from the sub-function's Name.
        /// </summary>
        private void PrintF46(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["W2DT.E"]);
            PrintPUDL(st["W2DT.PU"], "A");
            PrintInverseTime(st, ((CDigitalChannel)function.Functions[1]).Name, "W2IT");
            StartSubBlock(function.Functions[2], st["W3DT.E"]);
            PrintPUDL(st["W3DT.PU"], "A");
            PrintInverseTime(st, ((CDigitalChannel)function.Functions[3]).Name, "W3IT");
            doc.EndBlock();
        }
        /// <summary>
        /// The max overload current and the current selection code are the two setpoints after
        /// 1.TC, in that order.
        /// </summary>
        private void PrintF49(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["1.E"]);
            CSetpoint setpoint = doc.PrintValue("Time Constant:", st["1.TC"], "min");
            setpoint = doc.PrintValue("Max Overload Current:", setpoint.Next, "A");
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(setpoint.Next.Value));
            doc.EndBlock();
        }
        /// <summary>
        /// Six stages, two per winding (W11 and W12 for W1, and so on), each with pickup, delay and
        /// a current selection caption taken from its ".W" code.
        /// </summary>
        private void PrintF50(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["W11.E"]);
            PrintPUDL(st["W11.PU"], "A");
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(st["W11.W"].Value));
            StartSubBlock(function.Functions[1], st["W12.E"]);
            PrintPUDL(st["W12.PU"], "A");
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(st["W12.W"].Value));
            StartSubBlock(function.Functions[2], st["W21.E"]);
            PrintPUDL(st["W21.PU"], "A");
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(st["W21.W"].Value));
            StartSubBlock(function.Functions[3], st["W22.E"]);
            PrintPUDL(st["W22.PU"], "A");
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(st["W22.W"].Value));
            StartSubBlock(function.Functions[4], st["W31.E"]);
            PrintPUDL(st["W31.PU"], "A");
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(st["W31.W"].Value));
            StartSubBlock(function.Functions[5], st["W32.E"]);
            PrintPUDL(st["W32.PU"], "A");
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(st["W32.W"].Value));
            doc.EndBlock();
        }
        /// <summary>
        /// Ground stages exist only for W2 and W3, two stages each.
        /// </summary>
        private void PrintF50G(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["W21.E"]);
            PrintPUDL(st["W21.PU"], "A");
            StartSubBlock(function.Functions[1], st["W22.E"]);
            PrintPUDL(st["W22.PU"], "A");
            StartSubBlock(function.Functions[2], st["W31.E"]);
            PrintPUDL(st["W31.PU"], "A");
            StartSubBlock(function.Functions[3], st["W32.E"]);
            PrintPUDL(st["W32.PU"], "A");
            doc.EndBlock();
        }
        /// <summary>
        /// For each winding, the setpoint after PU starts the two input words. InputsToString reads
        /// it and its Next, so Next.Next skips both to reach the output mask, and the Next after
        /// that holds the residual pickup. The delay is looked up by key rather than by position.
        /// </summary>
        private void PrintF50BF(string id)
        {
            CSetpoint setpoint;
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["W1.E"]);
                setpoint = st["W1.PU"];
                doc.PrintValue("Phase Pickup:", setpoint, "A");
                setpoint = setpoint.Next;
                doc.PrintDelay(st["W1.DL"]);
                doc.PrintValue("Input Initiate:", InputsToString(setpoint));
                setpoint = setpoint.Next.Next;
                doc.PrintValue("Output Initiate:", OutputsToString(setpoint));
                setpoint = setpoint.Next;
                doc.PrintValue("Residual Pickup:", setpoint, "A");
                setpoint = setpoint.Next;
            StartSubBlock(function.Functions[1], st["W2.E"]);
                setpoint = st["W2.PU"];
                doc.PrintValue("Phase Pickup:", setpoint, "A");
                setpoint = setpoint.Next;
                doc.PrintDelay(st["W2.DL"]);
                doc.PrintValue("Input Initiate:", InputsToString(setpoint));
                setpoint = setpoint.Next.Next;
                doc.PrintValue("Output Initiate:", OutputsToString(setpoint));
                setpoint = setpoint.Next;
                doc.PrintValue("Residual Pickup:", setpoint, "A");
                setpoint = setpoint.Next;
            StartSubBlock(function.Functions[2], st["W3.E"]);
                setpoint = st["W3.PU"];
                doc.PrintValue("Phase Pickup:", setpoint, "A");
                setpoint = setpoint.Next;
                doc.PrintDelay(st["W3.DL"]);
                doc.PrintValue("Input Initiate:", InputsToString(setpoint));
                setpoint = setpoint.Next.Next;
                doc.PrintValue("Output Initiate:", OutputsToString(setpoint));
                setpoint = setpoint.Next;
                doc.PrintValue("Residual Pickup:", setpoint, "A");
                setpoint = setpoint.Next;

            doc.EndBlock();
        }
        /// <summary>
        /// One inverse-time sub-block per winding, each followed by its current selection caption.
        /// </summary>
        private void PrintF51(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            PrintInverseTime(st, ((CDigitalChannel)function.Functions[0]).Name, "W1");
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(st["W1.W"].Value));
            PrintInverseTime(st, ((CDigitalChannel)function.Functions[1]).Name, "W2");
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(st["W2.W"].Value));
            PrintInverseTime(st, ((CDigitalChannel)function.Functions[2]).Name, "W3");
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(st["W3.W"].Value));
            doc.EndBlock();
        }
        /// <summary>
        /// Only W2 and W3 have ground inverse-time stages.
        /// </summary>
        private void PrintF51G(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            PrintInverseTime(st, ((CDigitalChannel)function.Functions[0]).Name, "W2");
            PrintInverseTime(st, ((CDigitalChannel)function.Functions[1]).Name, "W3");
            doc.EndBlock();
        }
        /// <summary>
        /// SEL packs the input selection for the three stages. Stage k uses bit k as bit 0 of the
        /// type and bit k+3 as bit 1, and the sel &gt;&gt;= 1 steps below move to the next stage.
        /// For example, with sel = 9 (binary 1001), stage 1 gets type 1|2 = 3, which prints
        /// Negative Sequence; stage 2 then has sel = 4 and gets type 0, which prints Phase.
        /// </summary>
        private void PrintF59(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            int sel = st["SEL"].Value;
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["1.E"]);
            PrintPUDL(st["1.PU"], "V");
            if(CWindingInformation.Winding.IsThreePhaseVoltage)
            {
                // Shift binds tighter than AND, so this is (sel >> 2) & 2, which moves bit 3 down
                // to bit 1.
                int type = (sel & 1) | (sel >> 2 & 2);
                doc.PrintValue("Input Voltage Select:", type == 1 ? "Positive Sequence" : type == 0 ? "Phase" : "Negative Sequence" );
            }
            StartSubBlock(function.Functions[1], st["2.E"]);
            PrintPUDL(st["2.PU"], "V");
            if(CWindingInformation.Winding.IsThreePhaseVoltage)
            {
                sel >>= 1;
                int type = (sel & 1) | (sel >> 2 & 2);
                doc.PrintValue("Input Voltage Select:", type == 1 ? "Positive Sequence" : type == 0 ? "Phase" : "Negative Sequence" );
            }
            StartSubBlock(function.Functions[2], st["3.E"]);
            PrintPUDL(st["3.PU"], "V");
            if(CWindingInformation.Winding.IsThreePhaseVoltage)
            {
                sel >>= 1;
                int type = (sel & 1) | (sel >> 2 & 2);
                doc.PrintValue("Input Voltage Select:", type == 1 ? "Positive Sequence" : type == 0 ? "Phase" : "Negative Sequence" );
            }
            doc.EndBlock();
        }
        /// <summary>
        /// The block is titled "59G" although its key is "59X".
        /// </summary>
        private void PrintF59X(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, "59G: "+ function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["1.E"]);
            PrintPUDL(st["1.PU"], "V");
            StartSubBlock(function.Functions[1], st["2.E"]);
            PrintPUDL(st["2.PU"], "V");
            StartSubBlock(function.Functions[2], st["3.E"]);
            PrintPUDL(st["3.PU"], "V");
            // The zero-sequence row needs four voltages, a 59X_ZSEQ group with a ZEROSEQVOL
            // setpoint, and bit 7 set in at least one of the three stage enables. A ZEROSEQVOL
            // value of 0 prints VG, 1 prints 3Vo, and any other value prints an empty string.
            if( CWindingInformation.Winding.IsAllVoltageEnabled && ((CSetpoints)((CCollection<CSetpoints>)CDataSet.DataSet.SetpointsSet)["59X_ZSEQ"])!=null)
            {            
                CSetpoint s = ((CSetpoints)((CCollection<CSetpoints>)CDataSet.DataSet.SetpointsSet)["59X_ZSEQ"])["ZEROSEQVOL"];
                if (s != null)
                {
                    if ((st["1.E"].Value & (1<<7)) != 0 || (st["2.E"].Value & (1 << 7)) != 0 || (st["3.E"].Value & (1 << 7)) != 0)
                    {
                        doc.BeginSubBlock("");
                        doc.PrintValue("Zero Sequence Voltage Selection:", s.Value==0?"VG":s.Value==1?"3Vo":"");
                    }
                }
            }
            doc.EndBlock();
        }
        /// <summary>
        /// Four frequency stages, each with pickup and delay in Hz.
        /// </summary>
        private void PrintF81(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["1.E"]);
            PrintPUDL(st["1.PU"], "Hz");
            StartSubBlock(function.Functions[1], st["2.E"]);
            PrintPUDL(st["2.PU"], "Hz");
            StartSubBlock(function.Functions[2], st["3.E"]);
            PrintPUDL(st["3.PU"], "Hz");
            StartSubBlock(function.Functions[3], st["4.E"]);
            PrintPUDL(st["4.PU"], "Hz");
            doc.EndBlock();
        }
        /// <summary>
        /// The H stage prints pickup and delay. The T stage prints pickup, then slope 1, slope 2
        /// and break point by following Next. Each harmonic restraint percentage is the setpoint
        /// just before its enable flag, reached with Previous. For 5th harmonic, the pickup is the
        /// setpoint right after the flag.
        /// </summary>
        private void PrintF87(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["H.E"]);
            PrintPUDL(st["H.PU"], "PU");
            StartSubBlock(function.Functions[1], st["T.E"]);
            CSetpoint setpoint = doc.PrintValue("Pickup:", st["T.PU"], "PU");
            setpoint = doc.PrintValue("Slope 1:", setpoint.Next, "%");
            setpoint = doc.PrintValue("Slope 2:", setpoint.Next, "%");
            setpoint = doc.PrintValue("Break Point:", setpoint.Next, "PU");
            setpoint = st["T.24H.E"];
            // 0 prints Disabled, 1 prints Enabled, and any other value prints cross averaging.
            // When the restraint is disabled, a blank row replaces the percentage.
            doc.PrintValue("Even Harm. Restr.:", setpoint.Value == 0 ? "Disabled" : setpoint.Value == 1 ? "Enabled" : "W/Cross Average");
            if (setpoint.Value != 0)
                doc.PrintValue("Even Harm. Restr.:", setpoint.Previous, "%");
            else
                doc.PrintValue("", "");
            setpoint = st["T.5H.E"];
            doc.PrintValue("5th Harm. Restr.:", setpoint.Value == 0 ? "Disabled" : setpoint.Value == 1 ? "Enabled" : "W/Cross Average");
            doc.PrintValue("", "");
            if (setpoint.Value != 0)
            {
                doc.PrintValue("5th Harm. Restr.:", setpoint.Previous, "%");
                doc.PrintValue("5th Harm. Restr. Pickup:", setpoint.Next, "PU");
            }

            setpoint = st["W1.TAP"];
            doc.BeginSubBlock("CT Tap");
            // The three CT taps are consecutive setpoints starting at W1.TAP.
            setpoint = doc.PrintValue("W1:", st["W1.TAP"], null);
            setpoint = doc.PrintValue("W2:", setpoint.Next, null);
            setpoint = doc.PrintValue("W3:", setpoint.Next, null);
            doc.EndBlock();
        }
        /// <summary>
        /// Stages W21 and W31 print pickup and delay through PrintPUDL. Stages W22 and W32 look up
        /// their delay by key. Then come directional enables, CT correction and 3I0 summing for W2
        /// and W3, with winding indexes 1 and 2 passed to the caption lookup.
        /// </summary>
        private void PrintF87GD(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["W21.E"]);
                PrintPUDL(st["W21.PU"], "A");
            StartSubBlock(function.Functions[1], st["W22.E"]);
                doc.PrintValue("Pickup:", st["W22.PU"], "A");
                doc.PrintDelay(st["W22.DL"]);
            StartSubBlock(function.Functions[2], st["W31.E"]);
                PrintPUDL(st["W31.PU"], "A");
            StartSubBlock(function.Functions[3], st["W32.E"]);
                doc.PrintValue("Pickup:", st["W32.PU"], "A");
                doc.PrintDelay(st["W32.DL"]);
            doc.BeginSubBlock("Directional");
                CSetpoint s = st["W2.DIR"];
                doc.PrintValue("W2:", CheckEnable(s.Value));
                s = st["W3.DIR"];
                doc.PrintValue("W3:", CheckEnable(s.Value));
            doc.BeginSubBlock("CT Correction");
                s = st["W2.CTR"];
                doc.PrintValue("W2:", s, null);
                s = st["W3.CTR"];
                doc.PrintValue("W3:", s, null);
            doc.BeginSubBlock("3I0 Current Summing");
                doc.PrintValue("W2:", CWindingInformation.Winding.Get3I0SummingCaption(1, st["W2.W"].Value));
                doc.PrintValue("W3:", CWindingInformation.Winding.Get3I0SummingCaption(2, st["W3.W"].Value));
            doc.EndBlock();
        }
        /// <summary>
        /// SEL bits 0, 1 and 2 choose I²T instead of IT for W1, W2 and W3, which sets both the unit
        /// text and the timing method row. For example, SEL = 2 gives IT for W1, I²T for W2 and IT
        /// for W3.
        /// </summary>
        private void PrintBM(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            int i = 0;
            CSetpoint setpoint;
            CSetpoint select = st["SEL"];
            // A single cursor walks nine consecutive setpoints from W1.ARCA across all three
            // windings (W1A to W3C). It is not reset between windings, so these setpoints must
            // stay contiguous.
            CSetpoint arca = st["W1.ARCA"];
            string unit = (select.Value & 1) == 0 ? "kA Cycles" : "kA²Cycles";
            StartSubBlock(function.Functions[i], st["W1.E"]);
            setpoint = st["W1.PU"];
            doc.PrintValue("Pickup:", setpoint, unit);
            setpoint = setpoint.Next;
            doc.PrintDelay(st["W1.DL"]);
            doc.PrintValue("Input Initiate:", InputsToString(setpoint));
            // Steps over the two input words to reach the output mask, the same layout that 50BF
            // uses.
            setpoint = setpoint.Next.Next;
            doc.PrintValue("Output Initiate:", OutputsToString(setpoint));
            setpoint = setpoint.Next;
            doc.PrintValue("Preset Accumulator W1A:", arca, unit);
            arca = arca.Next;
            doc.PrintValue("Preset Accumulator W1B:", arca, unit);
            arca = arca.Next;
            doc.PrintValue("Preset Accumulator W1C:", arca, unit);
            arca = arca.Next;
            doc.PrintValue("Timing Method Selection:", (select.Value & 1) == 0 ? "IT" : "I²T");

            ++i;
            StartSubBlock(function.Functions[i], st["W2.E"]);
            setpoint = st["W2.PU"];
            unit = (select.Value & 2) == 0 ? "kA Cycles" : "kA²Cycles";
            doc.PrintValue("Pickup:", setpoint, unit);
            setpoint = setpoint.Next;
            doc.PrintDelay(st["W2.DL"]);
            doc.PrintValue("Input Initiate:", InputsToString(setpoint));
            setpoint = setpoint.Next.Next;
            doc.PrintValue("Output Initiate:", OutputsToString(setpoint));
            setpoint = setpoint.Next;
            doc.PrintValue("Preset Accumulator W2A:", arca, unit);
            arca = arca.Next;
            doc.PrintValue("Preset Accumulator W2B:", arca, unit);
            arca = arca.Next;
            doc.PrintValue("Preset Accumulator W2C:", arca, unit);
            arca = arca.Next;
            doc.PrintValue("Timing Method Selection:", (select.Value & 2) == 0 ? "IT" : "I²T");

            ++i;
            StartSubBlock(function.Functions[i], st["W3.E"]);
            setpoint = st["W3.PU"];
            unit = (select.Value & 4) == 0 ? "kA Cycles" : "kA²Cycles";
            doc.PrintValue("Pickup:", setpoint, unit);
            setpoint = setpoint.Next;
            doc.PrintDelay(st["W3.DL"]);
            doc.PrintValue("Input Initiate:", InputsToString(setpoint));
            setpoint = setpoint.Next.Next;
            doc.PrintValue("Output Initiate:", OutputsToString(setpoint));
            setpoint = setpoint.Next;
            doc.PrintValue("Preset Accumulator W3A:", arca, unit);
            arca = arca.Next;
            doc.PrintValue("Preset Accumulator W3B:", arca, unit);
            arca = arca.Next;
            doc.PrintValue("Preset Accumulator W3C:", arca, unit);
            arca = arca.Next;
            doc.PrintValue("Timing Method Selection:", (select.Value & 4) == 0 ? "IT" : "I²T");

            doc.EndBlock();
        }
        /// <summary>
        /// The TCMCCM string from the SYSTEM settings decides how much is printed. When it is null,
        /// only stage 1's delay is printed. When it is non-null, stage 1's drop delay is added.
        /// When it is also non-empty, stages 2 to 4 follow. The delays of stages 3 and 4 are
        /// reached through Next from the previous drop delay, not by key.
        /// </summary>
        private void PrintTCM(string id)
        {
            string TCMCCM = ((CStringCollection)CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"])["TCMCCM"];

            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            // The title uses the function's own Name rather than the key.
            doc.BeginBlock(id, ((CDigitalChannel)function).Name + ": " + function.Description, function.Enabled);
            StartSubBlock(function.Functions[0], st["1.E"]);
            CSetpoint setpoint = doc.PrintDelay(st["1.DL"]);
            if (TCMCCM != null)
            {
                doc.PrintValue("Drop Delay:", setpoint.Next, "Cycles");
                if (TCMCCM.Length > 0)
                {
                    StartSubBlock(function.Functions[1], st["2.E"]);
                    setpoint = doc.PrintDelay(st["2.DL"]);
                    setpoint = doc.PrintValue("Drop Delay:", setpoint.Next, "Cycles");
                    StartSubBlock(function.Functions[2], st["3.E"]);
                    setpoint = doc.PrintDelay(setpoint.Next);
                    setpoint = doc.PrintValue("Drop Delay:", setpoint.Next, "Cycles");
                    StartSubBlock(function.Functions[3], st["4.E"]);
                    setpoint = doc.PrintDelay(setpoint.Next);
                    setpoint = doc.PrintValue("Drop Delay:", setpoint.Next, "Cycles");
                }
            }
            doc.EndBlock();
        }
        /// <summary>
        /// Every value is read by walking Next from 1.THRESH. Two steps skip to the limit pair, two
        /// more reach the operation limit, and one more reaches the time delay.
        /// </summary>
        private void PrintTF(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
            CSetpoint setpoint = st["1.THRESH"];
            StartSubBlock(function.Functions[0], st["1.E"]);
            doc.PrintValue("Through Fault Current Threshold:", setpoint, "A");
                setpoint = setpoint.Next;
                setpoint = setpoint.Next;
            // The limit is built from two 16-bit words, high word first. For example, 1 and 5 give
            // (1 << 16) + 5 = 65541.
            doc.PrintValue("Pickup Cumulative I²T Limit:", ((setpoint.Value << 16) + setpoint.Next.Value).ToString() + " (kA²Cycles)");
                setpoint = setpoint.Next;
                setpoint = setpoint.Next;
            doc.PrintValue("Pickup Operation Limit:", setpoint, "Operations");
                setpoint = setpoint.Next;
            doc.PrintValue("Through Fault Current Time Delay:", setpoint, "Cycles");
            setpoint = st["1.SEL"];
            doc.PrintValue("Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption(setpoint.Value));
            setpoint = st["1.INRUSH"];
            doc.PrintValue("Inrush Block by Even Harmonics:", setpoint.Value == 0 ? "Disabled" : "Enabled");
            setpoint = st["PRESET"];
            // Four 16-bit words are combined into a 64-bit value, highest first, shifted right by
            // 14, truncated to int and divided by 1000. For example, the words 0, 0, 250, 0 give
            // 16384000 >> 14 = 1000, which prints as "1.00".
            double kA = (int)((ulong)(((long)setpoint.Value << 48) + ((long)setpoint.Next.Value << 32) + ((long)setpoint.Next.Next.Value << 16) + (setpoint.Next.Next.Next.Value)) >> 14) / 1000.0;
            doc.PrintValue("Preset Cumulative I²T:", kA.ToString("F2") + " (kA²Cycles)");
            doc.EndBlock();
        }
        /// <summary>
        /// Writes six logic sub-blocks. The firmware flag is true when the SYSTEM firmware string
        /// compares at or before "01.02.00"; for example, "01.01.05" sets it.
        /// </summary>
        private void PrintIPSLogic(string id)
        {
            CFunction function = functions[id];
            CSetpoints st = spsSet[id];
            bool IS_OLDER_FIRMWARE_MIN010200 = string.Compare(((CStringCollection)CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"])["FIRMWARE"], "01.02.00") <= 0;
            doc.BeginBlock(id, id, function.Enabled);
            for (int i = 0; i < 6; ++i)
                PrintIPSLogicSubBlock(st, i, IS_OLDER_FIRMWARE_MIN010200);

            doc.EndBlock();
        }
        /// <summary>
        /// Writes one logic sub-block. Its setpoint keys carry the one-based number as a prefix,
        /// such as "3.GATE" for index 2.
        /// </summary>
        private void PrintIPSLogicSubBlock(CSetpoints s, int index, bool firmware010200)
        {
            string n = (index + 1).ToString();
            StartSubBlock("IPSlogic #" + n, s[n + ".E"]);
            CSetpoint setpoint;
            setpoint = s[n + ".IINIT"];
            doc.PrintValue("Initiating Inputs:", InputsToString(setpoint));
            // Steps over the two input words to reach the output mask.
            setpoint = setpoint.Next.Next;
            doc.PrintValue("Initiating Outputs:", OutputsToString(setpoint));
            setpoint = setpoint.Next;

            doc.PrintLine("Initiating Function Trip:", BasicControls.FunctionStatus.GetActiveFunctionNames(s[n + ".FINIT"]));
            int v = s[n + ".FINIT4"].Value;
            // Bits 0x10, 0x20 and 0x40 mark phases A, B and C; for example, 0x30 prints "A B ".
            doc.PrintValue("Initiating 87H/T Phase:", ((v & 0x10)!=0?"A ":"") + ((v & 0x20)!=0 ? "B " : "") + ((v & 0x40)!=0 ? "C" : ""));

            // GATE
            v = s[n+".GATE"].Value;
            // GATE bit 2 selects AND for the inputs and bit 0 for the outputs. Bit 3 does so for
            // blocking inputs, with 0x100 adding NOT. Bit 1 does so for function trip, with 0x80
            // adding NOT. Bit 4 sets the gateway. A clear bit prints OR.
            doc.PrintValue("Initiating Inputs Gate:", (v & (1 << 2)) != 0 ? "AND" : "OR");
            doc.PrintValue("Initiating Outputs Gate:", (v & (1 << 0)) != 0 ? "AND" : "OR");
            doc.PrintValue("Blocking Inputs Gate:", ((v & (1 << 3)) != 0 ? "AND" : "OR") + ((v & (0x0100)) != 0 ? " NOT" : ""));
            doc.PrintValue("Initiating Function Trip Gate:", ((v & (1 << 1)) != 0 ? "AND" : "OR") + ((v & (0x0080)) != 0 ? " NOT" : ""));
            doc.PrintValue("Gateway:", (v & (1 << 4)) != 0 ? "AND" : "OR");

            // Block via comm and the time delay are the two setpoints after COMINIT, in that
            // order.
            setpoint = s[n + ".COMINIT"];
            doc.PrintValue("Initiate via Comm:", CheckEnable(setpoint.Value));
            setpoint = setpoint.Next;
            doc.PrintValue("Block via Comm:", CheckEnable(setpoint.Value));
            setpoint = setpoint.Next;
            doc.PrintDelay(setpoint);


            // DROP and LATCH
            setpoint = s[n + ".DRDL"];
            // Bit position of this logic in DROPT and OUTOPT, shifted up by two on the older
            // firmware. For example, index 3 uses bit 5 there and bit 3 otherwise.
            int m = index + (firmware010200 ? 2 : 0);
            doc.PrintValue("Reset/Dropout Delay:", setpoint, "Cycles");
            
            doc.PrintValue("Reset/Dropout:", (s["DROPT"].Value & (1 << m)) == 0 ? "Reset" : "Drop");

            setpoint = s[n + ".PROFILE"];
            if(setpoint.Value == 0)
                doc.PrintValue("Profile:", "Not Activated");
            else
                doc.PrintValue("Profile:", "#" + setpoint.Value);

            // On the older firmware, only logics 1 to 4 get this row. A clear bit prints an empty
            // value rather than Disabled.
            if (!firmware010200 || index < 4)
                doc.PrintValue("Reset Latched output:", (s["OUTOPT"].Value & (1 << m)) == 0 ? "" : "Enabled");
        }

        /// <summary>
        /// Function names come from the FPU, FTO and FDR masks. Each input mask is built from two
        /// named setpoints, with the underscored one supplying the high word.
        /// </summary>
        private void PrintSERSetup(string id)
        {
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, "Setup Sequence of Events Recorder");
            doc.BeginSubBlock("Setup");
            doc.PrintLine("Function Pickup:", BasicControls.FunctionStatus.GetActiveFunctionNames(((CSetpoints)st)["FPU"]));
            doc.Append("<HR>");
            doc.PrintLine("Function Trip:",BasicControls.FunctionStatus.GetActiveFunctionNames(((CSetpoints)st)["FTO"]));
            doc.Append("<HR>");
            doc.PrintLine("Function Dropout:",BasicControls.FunctionStatus.GetActiveFunctionNames(((CSetpoints)st)["FDR"]));
            doc.Append("<HR>");
            doc.PrintValue("Inputs Pickup:", InputsToString(((CSetpoints)st)["INPU"], ((CSetpoints)st)["INPU_"]));
            doc.PrintValue("Outputs Pickup:", OutputsToString(((CSetpoints)st)["OUTPU"]));
            doc.PrintValue("Inputs Drop:", InputsToString(((CSetpoints)st)["INDR"], ((CSetpoints)st)["INDR_"]));
            doc.PrintValue("Outputs Drop:", OutputsToString(((CSetpoints)st)["OUTDR"]));
            doc.EndBlock();
        }
        /// <summary>
        /// Trigger masks are read like those in PrintSERSetup. PART is printed as a plain number
        /// and DL as a percentage.
        /// </summary>
        private void PrintOSCSetup(string id)
        {
            CSetpoints st = spsSet[id];
            doc.BeginBlock(id, "Setup Oscillograph Recorder");
            doc.BeginSubBlock("Setup");
            doc.PrintLine("Function Pickup:", BasicControls.FunctionStatus.GetActiveFunctionNames(((CSetpoints)st)["FPU"]));
            doc.Append("<HR>");
            doc.PrintLine("Function Trip:", BasicControls.FunctionStatus.GetActiveFunctionNames(((CSetpoints)st)["FTO"]));
            doc.Append("<HR>");
            doc.PrintValue("Triggered Inputs:", InputsToString(((CSetpoints)st)["IN"], ((CSetpoints)st)["IN_"]));
            doc.PrintValue("Triggered Outputs:", OutputsToString(((CSetpoints)st)["OUT"]));
            doc.PrintValue("Partitions:", ((CSetpoints)st)["PART"].Value.ToString());
            doc.PrintValue("Post Delay:", ((CSetpoints)st)["DL"], "%");
            doc.EndBlock();
        }
		/// <summary>
		/// Gives focus back to the form when it is left.
		/// </summary>
		private void FormAllSettings_Leave(object sender, System.EventArgs e)
		{
			this.Focus();
		}
		/// <summary>
		/// Only the designer container is disposed here. The hidden print browser is disposed
		/// separately in PrintDocument.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAllSettings));
            this._Tools = new System.Windows.Forms.ToolStrip();
            this.MenuItem_Reload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.browser = new System.Windows.Forms.WebBrowser();
            this._Tools.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Tools
            // 
            this._Tools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Reload,
            this.toolStripSeparator1,
            this.MenuItem_Print,
            this.MenuItem_PrintPreview,
            this.toolStripButton2});
            this._Tools.Location = new System.Drawing.Point(0, 0);
            this._Tools.Name = "_Tools";
            this._Tools.Size = new System.Drawing.Size(764, 25);
            this._Tools.TabIndex = 0;
            this._Tools.Text = "toolStrip1";
            // 
            // MenuItem_Reload
            // 
            this.MenuItem_Reload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItem_Reload.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Reload.Image")));
            this.MenuItem_Reload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItem_Reload.Name = "MenuItem_Reload";
            this.MenuItem_Reload.Size = new System.Drawing.Size(44, 22);
            this.MenuItem_Reload.Text = "Reload";
            this.MenuItem_Reload.Visible = false;
            this.MenuItem_Reload.Click += new System.EventHandler(this.MenuItem_Reload_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // MenuItem_Print
            // 
            this.MenuItem_Print.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Print.Image")));
            this.MenuItem_Print.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_Print.Name = "MenuItem_Print";
            this.MenuItem_Print.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuItem_Print.Size = new System.Drawing.Size(57, 25);
            this.MenuItem_Print.Text = "&Print";
            this.MenuItem_Print.Click += new System.EventHandler(this.MenuItem_Print_Click);
            // 
            // MenuItem_PrintPreview
            // 
            this.MenuItem_PrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_PrintPreview.Image")));
            this.MenuItem_PrintPreview.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_PrintPreview.Name = "MenuItem_PrintPreview";
            this.MenuItem_PrintPreview.Size = new System.Drawing.Size(98, 25);
            this.MenuItem_PrintPreview.Text = "Print Pre&view";
            this.MenuItem_PrintPreview.Click += new System.EventHandler(this.MenuItem_PrintPreview_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(37, 22);
            this.toolStripButton2.Text = "Close";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // browser
            // 
            this.browser.AllowNavigation = false;
            this.browser.AllowWebBrowserDrop = false;
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.IsWebBrowserContextMenuEnabled = false;
            this.browser.Location = new System.Drawing.Point(0, 25);
            this.browser.MinimumSize = new System.Drawing.Size(400, 200);
            this.browser.Name = "browser";
            this.browser.ScriptErrorsSuppressed = true;
            this.browser.Size = new System.Drawing.Size(764, 499);
            this.browser.TabIndex = 1;
            this.browser.WebBrowserShortcutsEnabled = false;
            // 
            // FormAllSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(764, 524);
            this.Controls.Add(this.browser);
            this.Controls.Add(this._Tools);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FormAllSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "All Setpoints";
            this.Load += new System.EventHandler(this.FormAllSettings_Load);
            this._Tools.ResumeLayout(false);
            this._Tools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        /// <summary>
        /// Builds a 32-bit input mask from this setpoint as the low word and the next one as the
        /// high word. For example, 0x0003 and 0x0001 give 0x10003.
        /// </summary>
        private string InputsToString(CSetpoint inputs)
        {
            return CIOExt.GetActiveInput(inputs.Value | (inputs.Next.Value << 16));
        }
        /// <summary>
        /// Same as above, but the high word comes from an explicitly given setpoint instead of the
        /// next one.
        /// </summary>
        private string InputsToString(CSetpoint input, CSetpoint input1)
        {
            return CIOExt.GetActiveInput(input.Value | (input1.Value << 16));
        }
        private string OutputsToString(CSetpoint outputs)
        {
            return CIOExt.GetActiveOutput(outputs.Value);
        }

        /// <summary>
        /// The ".E" setpoint holds both the stage enable bit and the low input word, its Next holds
        /// the high input word, and Next.Next holds the output mask. The header shows as enabled
        /// only when the whole function is enabled and the stage's enable bit is set.
        /// </summary>
        private void StartSubBlock(CFunction function, CSetpoint func)
        {
            doc.BeginSubBlock(((CDigitalChannel)function).Name, function.Enabled && ((func.Value & m_FunctionEnableMask) != 0));
            doc.PrintInputs(InputsToString(func));
            doc.PrintOutputs(OutputsToString(func.Next.Next));
        }
        /// <summary>
        /// Unlike the overload above, only the stage's enable bit is tested; no function-level
        /// enabled flag is involved.
        /// </summary>
        private void StartSubBlock(string description, CSetpoint func)
        {
            doc.BeginSubBlock(description, (func.Value & m_FunctionEnableMask) != 0);
            doc.PrintInputs(InputsToString(func));
            doc.PrintOutputs(OutputsToString(func.Next.Next));
        }
        /// <summary>
        /// Tests the same enable bit that StartSubBlock uses.
        /// </summary>
        private bool SubBlockEnabled(CSetpoint en)
        {
            return (en.Value & m_FunctionEnableMask) != 0;
        }
        /// <summary>
        /// The delay is taken as the setpoint right after the pickup.
        /// </summary>
        private void PrintPUDL(CSetpoint s, string unit)
        {
            s = doc.PrintValue("Pickup:", s, unit);
            doc.PrintDelay(s.Next);
        }
        private string CheckEnable(int value)
        {
            return value == 0 ? "Disabled" : "Enabled";
        }
        /// <summary>
        /// The curve code is the setpoint after the pickup, mapped to its name by
        /// InverseTimeCurves, and the time dial is the one after that.
        /// </summary>
        private void PrintInverseTime(CSetpoints s, string caption, string id)
        {
            StartSubBlock(caption, s[id+".E"]);
            CSetpoint setpoint = doc.PrintValue("Pickup:", s[id + ".PU"], "A");
            doc.PrintValue("Curve:", InverseTimeCurves.GetCurveType(setpoint.Next.Value));
            doc.PrintValue("Time Dial:", setpoint.Next.Next, null);
        }
		/// <summary>
		/// Signature shared by every entry in m_List; each entry is passed its own key as id.
		/// </summary>
		public delegate void PrintFunction(string id);
	}
}
