/*
 * Builds an HTML report of all relay setpoints in a WebBrowser and lets the user edit a function
 * from inside it. FormAllSettings_Load fills m_List with one print method per setpoint group,
 * downloads those groups through a progress dialog unless the data flow is local, then calls each
 * print method in list order to write its block into doc. Once the page is built, clicking a link
 * whose last URL segment matches an element id opens that function's dialog and re-renders only
 * that block. The bool constructor instead builds the page in a hidden browser and prints or
 * previews it when the document completes, then disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DeviceDataSet;
using Utility;
using Setpoint;

namespace M3310
{
	public partial class FormAllSettings : Form
	{
        /// <summary>
        /// Created in FormAllSettings_Load over the browser; every print method writes through it,
        /// so it must exist before any of them runs.
        /// </summary>
        CAllSetpointsHtmlDoc doc;
        /// <summary>
        /// Setpoint groups indexed by the same keys as m_List, both for downloading and for
        /// printing.
        /// </summary>
        CSetpointsSet spsSet;
        /// <summary>
        /// Function definitions indexed by the m_List keys; PrintSystem and PrintOSCSetup do not
        /// read it.
        /// </summary>
        CFunctions functions;
        /// <summary>
        /// Each print method receives the key it was registered under, which is also its setpoint
        /// group name and its block id in the page.
        /// </summary>
        public delegate void PrintFunction( String id );
        /// <summary>
        /// Keyed, ordered list: its order sets both the download order and the order of blocks in
        /// the page, and its keys are looked up again by browser_Navigating and RefreshFunction.
        /// </summary>
        CCollection<PrintFunction> m_List;
        /// <summary>
        /// ANDed with an enable setpoint by StartSubBlock and SubBlockEnabled, next to a separate
        /// test of the low 8 bits; with 255 both tests agree, so 0x0100 shows as disabled and
        /// 0x0003 as enabled.
        /// </summary>
        private int m_FunctionEnableMask;

        public FormAllSettings()
        {
            InitializeComponent();
            this.Font = CDeviceContext.SystemFont;
            m_FunctionEnableMask = 255;
        }

        /// <summary>
        /// Print-only form: InitializeComponent is not called, so the toolbar is never created and
        /// only a hidden browser exists.
        /// </summary>
        public FormAllSettings(bool printing)
        {
            
            try
            {
                m_FunctionEnableMask = 255;
                browser = new WebBrowser();
                browser.Visible = false;
                // The flag rides on the browser so PrintDocument can pick print (true) or print
                // preview (false).
                browser.Tag = printing;
                // Hooked before the page is generated so the handler fires once the generated HTML
                // finishes loading.
                browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(PrintDocument);
                // Load is called directly because this form is never shown, so the Load event
                // would not fire.
                FormAllSettings_Load( null, null );
            }
            catch
            {
            }
        }

        private void PrintDocument(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                WebBrowser b = (WebBrowser)sender;
                // For preview, the hidden browser is parented to the main form only for the dialog
                // call and removed again afterwards.
                if ((bool)b.Tag) b.ShowPrintDialog();
                else
                {
                    CDeviceContext.DeviceContext.MainForm.Controls.Add(b);
                    b.ShowPrintPreviewDialog();
                    CDeviceContext.DeviceContext.MainForm.Controls.Remove(b);
                }
                // Both the browser and the form are disposed after a single print or preview, so
                // this path runs once per instance.
                b.Dispose();
                this.Dispose();
            }
            catch
            {
            }
        }

        private void MenuItem_PrintPreview_Click(object sender, EventArgs e)
        {
            browser.ShowPrintPreviewDialog();
        }

        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            browser.ShowPrintDialog();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormAllSettings_Load(object sender, EventArgs e)
        {
            spsSet = CDataSet.DataSet.SetpointsSet;
            functions = CDataSet.DataSet.Device.Functions;
            GenerateFunctionList();
            // If the download is cancelled or fails, the form closes without building a page.
            if (!LoadAllSetpoints())
            {
                this.Close();
                return;
            }
            this.doc = new CAllSetpointsHtmlDoc(this.browser);
            doc.BeginHtml("M-3310");
            doc.AppendLine("<H1>M-3310 All Setpoints</H1>");
            PrintInformation();
            try
            {
                for (int i = 0; i < this.m_List.Count; i++ )
                {
                    // Each entry is called with its own key, e.g. entry "51N" calls
                    // PrintF51("51N").
                    m_List[i]( m_List.GetKey(i));
                }
            }
            catch
            {
                Close();
            }
            doc.EndHtml();
            // Navigation handling and ModifyMode are turned on only after the whole page is
            // written; browser_Navigating and RefreshFunction return early while ModifyMode is
            // false.
            browser.Navigating += new WebBrowserNavigatingEventHandler(this.browser_Navigating);
            browser.AllowNavigation = true;
            doc.ModifyMode = true;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        private void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            HtmlElement ele;
            if (!doc.ModifyMode)
            {
                return;
            }
            // The last URL segment is taken as the block id, e.g. a link ending in "/87GD" selects
            // "87GD".
            string id = e.Url.Segments[e.Url.Segments.Length - 1];
            ele = browser.Document.GetElementById(id);
            if ( ele != null )
                if (FormM3310.ShowFunctionDiaglog(id, this) == DialogResult.OK)
                {
                    m_List[id](id);
                    doc.EndModify(ele);
                }
            // Every handled navigation is cancelled so the browser stays on the generated page
            // whether or not the dialog was accepted.
            e.Cancel = true;
        }

        private void RefreshFunction( String id )
        {
            HtmlElement ele;
            // A browser without an engine (Mono's) has no document to redraw.
            if (!doc.ModifyMode || browser.Document == null)
            {
                return;
            }
            // Same redraw as an accepted dialog in browser_Navigating, but without asking the
            // user.
            ele = browser.Document.GetElementById(id);
            if (ele != null) 
            {
                m_List[id](id);
                doc.EndModify(ele);
            }
        }

        private void GenerateFunctionList()
        {
            m_List = new CCollection<PrintFunction>();
            // SYSTEM, EXT and OSCSetup are setup groups; the other keys are function numbers used
            // to index both spsSet and functions.
            m_List.Add("SYSTEM", PrintSystem);
            m_List.Add("24", PrintF24);
            m_List.Add("27", PrintF27);
            m_List.Add("46", PrintF46);
            m_List.Add("50", PrintF50);
            m_List.Add("50G", PrintF50G);
            m_List.Add("50BF", PrintF50BF);
            m_List.Add("51", PrintF51);
            // 51 and 51N share one print method; each reads W1 and W2 setpoints from its own
            // group.
            m_List.Add("51N", PrintF51);
            m_List.Add("51G", PrintF51G);
            m_List.Add("59G", PrintF59G);
            m_List.Add("81U", PrintF81);
            m_List.Add("87", PrintF87);
            m_List.Add("87GD", PrintF87GD);
            m_List.Add("EXT", PrintIPSLogic);
            m_List.Add("OSCSetup", PrintOSCSetup);
        }

        private void MenuItem_Reload_Click(object sender, EventArgs e)
        {
            // Clearing the flag makes LoadAllSetpoints download again instead of skipping the
            // dialog.
            m_Loaded = false;
            LoadAllSetpoints();
            for (int i = 0; i < this.m_List.Count; i++)
            {
                // Redraws every block in place; RefreshFunction skips ids with no element on the
                // page.
                RefreshFunction(m_List.GetKey(i));
            }
        }

        private Boolean m_Loaded = false;
        private Boolean LoadAllSetpoints()
        {

            // Local data flows need no download, so this counts as success at once.
            if (CDataSet.DataSet.DataFlow is CLocalDataFlow)
                return true;
            if (!m_Loaded)
            {
                DialogWorker downloadDlg = new DialogWorker();
                downloadDlg.CancelButtonDisabled = true;
                downloadDlg.Message = "Loading data ... ";
                downloadDlg.OnWorking += new DialogWorker.Delegate_Download(this.OnDownloading);

                
                // The data flow is locked for the whole modal download and unlocked whatever the
                // result.
                CDataSet.DataSet.DataFlow.Lock = true;

                DialogResult result = downloadDlg.ShowDialog();
                CDataSet.DataSet.DataFlow.Lock = false;
                // Cancel, Abort or any result other than OK reports failure to the caller.
                if (result != DialogResult.OK) return false;
            }
            return true;

        }

        private bool OnDownloading(DialogWorker sender, object args)
        {
            int addition;
            int total;
            int percent;

            total = this.m_List.Count;
            for (int i = 0; i < total; i++)
            {
                // Groups are loaded in m_List order; the first failure stops the loop.
                if (!CDataSet.DataSet.DataFlow.LoadData(this.spsSet[this.m_List.GetKey(i)]))
                {
                    CDataSet.DataSet.DataFlow.Lock = false;
                    CMessages.ShowLoadSetpointsErrorMessage();
                    // Abort marks the failure; OnDownloading returns false right after.
                    this.DialogResult = DialogResult.Abort;
                    return false;
                }
                addition = i + 1;
                // Integer percentage of groups done: with 16 entries, after the third group it is
                // 300 / 16 = 18, and the last group gives exactly 100.
                percent = (100 * addition) / total;
                sender.Percentage = percent;
                sender.Message = "Loading data: " + percent.ToString() + "%";

            }
            return true;
        }

        #region Print FUnctions

        private void PrintInformation()
        {
            doc.BeginSystemInformation();
            doc.EndSystemInformation();
        }

        /// <summary>
        /// Indexed by the CONNECT setpoint minus one, so values 1 to 14 map to these entries, e.g.
        /// 3 gives "3: YDAB - yy".
        /// </summary>
        String[] TransformerConnection = new String[] { 
            "1: YY - yy", 
            "2: YDAC - yy", 
            "3: YDAB - yy",
            "4: DABY - yy", 
            "5: DACY - yy",
            "6: YY - dacdac",
            "7: YY - dabdab",
            "8: YDAC - dacy",
            "9: YDAB - daby",
            "10: DACDAC - yy",
            "11: DABDAB - yy",
            "12: DABY - ydab",
            "13: DACY - Ydac",
            "14: YY - yy (ZS Elimination) " 
        };

        private void PrintSystem(String id)
        {
            CSetpoint s;
            CSetpoints sps = spsSet[id];
            CDeviceBase device = CDataSet.DataSet.Device;

            doc.BeginBlock(id, "System Setup");
            doc.BeginSubBlock("Setup");
            doc.PrintValue("CT Type:", device.NominalCurrent.ToString() + "A");
            doc.PrintValue("Frequency Type:", device.NominalFrequency.ToString() + "Hz");
            // Raw 0 prints ACB and any other value prints ABC.
            doc.PrintValue("Phase Rotation:", sps["ROTATION"].Value == 0 ? "ACB" : "ABC");
            if (!CDataSet.DataSet.DataFlow.IsLocalMode)
                doc.PrintValue("Active Profile:", (spsSet["PROFILE"]["ACTIVE"].Value + 1).ToString());
            doc.PrintValue("VT Config:", sps["VT"].Value == 0 ? "Line to Line" : "Line to Ground");

            // PrintValue returns the setpoint it printed, and Next walks the setpoints that follow
            // it, so these rows depend on that stored order.
            s = doc.PrintValue("Nominal Voltage:", sps["NV"], "V");
            doc.PrintValue("Nominal Current:", s.Next, "A");

            s = doc.PrintValue("V.T. W2 Phase Ratio:", sps["VABC"], ":1");
            s = doc.PrintValue("V.T. W2 Ground Ratio:", s.Next, ":1");
            s = doc.PrintValue("C.T. W1 Phase Ratio:", s.Next, ":1");
            s = doc.PrintValue("C.T. W2 Phase Ratio:", s.Next, ":1");
            s = doc.PrintValue("C.T. W2 Ground Ratio:", s.Next, ":1");

            s = sps["DEMAND"];
            // 2 gives 30 minutes, 3 gives 60, and every other value falls back to 15.
            doc.PrintValue("Demand Timming Method:", s.Value == 2 ? "30 (Minutes)" : s.Value == 3 ? "60 (Minutes)" : "15 (Minutes)");
            
            s = sps["INACT"];
            doc.PrintValue("Active Inputs (Open):", InputsToStringBaseZero(s));
            s = sps["CONNECT"];
            // A CONNECT value outside 1 to 14 throws here, and the loop in FormAllSettings_Load
            // handles that by closing the form.
            doc.PrintValue("Transforer/C.T. Connection:", TransformerConnection[s.Value - 1]);

            doc.BeginSubBlock("Sealin Time");
            s = sps["SEALIN1"];
            // Eight consecutive setpoints starting at SEALIN1 give the seal-in times of outputs 1
            // to 8.
            for (int i = 0; i < 8; i++)
            {
                s = doc.PrintValue("Output " + (i + 1).ToString() + ": ", s, "Cycles").Next;
            }
            doc.EndBlock();
        }

        private void PrintF24(String id)
        {
            CSetpoint s;
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            // StartSubBlock labels the sub-block with the channel name and marks it enabled only
            // when both the function and its enable setpoint are on.
            StartSubBlock(f.Functions[0], sps["DT1.E"]);
            // PrintPUDL prints the pickup and then treats the setpoint right after it as the
            // delay.
            PrintPUDL(sps["DT1.PU"], "%");

            StartSubBlock(f.Functions[1], sps["DT2.E"]);
            PrintPUDL(sps["DT2.PU"], "%");

            StartSubBlock(f.Functions[2], sps["IT.E"]);
            // The inverse time rows read four setpoints in a row from IT.PU: pickup, curve, time
            // dial and reset rate.
            s = doc.PrintValue("Pickup:", sps["IT.PU"], "%");
            s = doc.PrintValue("Curve:", s.Next, (string)null);
            s = doc.PrintValue("Time Dial:", s.Next, (string)null);
            s = doc.PrintValue("Reset Rate:", s.Next, "sec");

            doc.EndBlock();
        }

        private void PrintF27(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled );
            StartSubBlock(f.Functions[0], sps["1.E"]);
            doc.PrintValue("Pickup:", sps["1.PU"], "V");
            doc.PrintValue("Inhibit Voltage:", sps["1.INHIBIT"], "V");
            // Any nonzero inhibit setting prints Enabled.
            doc.PrintValue("Inhibit", sps["1.INH_EN"].Value == 0 ? "Disabled" : "Enabled");
            doc.PrintDelay(sps["1.DL"]);
            doc.EndBlock();
        }

        private void PrintF46(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            StartSubBlock(f.Functions[0], sps["DT.E"]);
            PrintPUDL(sps["DT.PU"], "A");
            // PrintInverseTime reads IT.E and IT.PU, then the next two setpoints as curve type and
            // time dial.
            PrintInverseTime(sps, ((CDigitalChannel)f.Functions[1]).Name, "IT");
            doc.EndBlock();
        }

        private void PrintF50(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            // Four overcurrent elements, two per winding, each showing only its pickup.
            StartSubBlock(f.Functions[0], sps["W11.E"]);
            doc.PrintValue("Pickup:", sps["W11.PU"], "A");
            StartSubBlock(f.Functions[1], sps["W12.E"]);
            doc.PrintValue("Pickup:", sps["W12.PU"], "A");
            StartSubBlock(f.Functions[2], sps["W21.E"]);
            doc.PrintValue("Pickup:", sps["W21.PU"], "A");
            StartSubBlock(f.Functions[3], sps["W22.E"]);
            doc.PrintValue("Pickup:", sps["W22.PU"], "A");
            
            doc.EndBlock();
        }

        private void PrintF50G(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            StartSubBlock(f.Functions[0], sps["1.E"]);
            doc.PrintValue("Pickup:", sps["1.PU"], "A");
            doc.EndBlock();
        }

        private void PrintF50BF(String id)
        {
            CSetpoint s;
            CFunction f = functions[id];

            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            StartSubBlock(f.Functions[0], sps["1.E"]);

            s = sps["1.PU"];
            doc.PrintValue("Phase Pickup:", s, "A");
            s = s.Next;
            // Unlike PrintPUDL, the delay is fetched by its own name and not through Next.
            doc.PrintDelay(sps["1.DL"]);
            doc.PrintValue("Input Initiate:", InputsToStringBaseZero(sps["1.IINIT"]) );
            doc.PrintValue("Output Initiate:", OutputsToString(sps["1.OINIT"]));
            doc.PrintValue("Residual Pickup:", sps["1.PUR"], "A");
            doc.EndBlock();
        }

        private void PrintF51(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            // The W1 and W2 prefixes pick the per-winding setpoints within the group handed in as
            // id.
            PrintInverseTime(sps, ((CDigitalChannel)f.Functions[0]).Name, "W1");
            PrintInverseTime(sps, ((CDigitalChannel)f.Functions[1]).Name, "W2");
            doc.EndBlock();
        }

        private void PrintF51G(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            // The single ground element uses the prefix "1".
            PrintInverseTime(sps, ((CDigitalChannel)f.Functions[0]).Name, "1");
            doc.EndBlock();
        }

        private void PrintF59G(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            StartSubBlock(f.Functions[0], sps["1.E"]);
            PrintPUDL(sps["1.PU"], "V");
            doc.EndBlock();
        }

        private void PrintF81(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            StartSubBlock(f.Functions[0], sps["1.E"]);
            // Three frequency elements, each with pickup and delay.
            PrintPUDL(sps["1.PU"], "Hz");
            StartSubBlock(f.Functions[1], sps["2.E"]);
            PrintPUDL(sps["2.PU"], "Hz");
            StartSubBlock(f.Functions[2], sps["3.E"]);
            PrintPUDL(sps["3.PU"], "Hz");
            doc.EndBlock();
        }

        private void PrintF87(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            StartSubBlock(f.Functions[0], sps["H.E"]);
            // The high-set element reads pickup and delay; the slope element then reads four
            // setpoints in a row from T.PU.
            PrintPUDL(sps["H.PU"], "PU");
            StartSubBlock(f.Functions[1], sps["T.E"]);
            CSetpoint s = doc.PrintValue("Pickup:", sps["T.PU"], "PU");
            s = doc.PrintValue("Slope 1:", s.Next, "%");
            s = doc.PrintValue("Slope 2:", s.Next, "%");
            s = doc.PrintValue("Break Point:", s.Next, "PU");
            s = sps["T.24H.E"];
            // 0 is Disabled, 1 is Enabled, and any other value is W/Cross Average.
            doc.PrintValue("Even Harm. Restr.:", s.Value == 0 ? "Disabled" : 
                                                 s.Value == 1 ? "Enabled" :
                                                                "W/Cross Average" );
            if (s.Value != 0)
            {
                doc.PrintValue("Even Harm. Restr.:", sps["T.24H"], "%");
            }
            else
            {
                // When restraint is disabled, an empty row is printed in place of the percentage.
                doc.PrintValue("", "");
            }

            s = sps["T.5H.E"];
            doc.PrintValue("5th Harm. Restr.:", s.Value == 0 ? "Disabled" :
                                       s.Value == 1 ? "Enabled" : "W/Cross Average");
            // This empty row is printed whatever the 5th harmonic setting is.
            doc.PrintValue("", "");
            if (s.Value != 0)
            {
                doc.PrintValue("5th Harm. Restr.:", sps["T.5H"], "%");
                doc.PrintValue("5th Harm. Restr. Pickup:", sps["T.5H.PU"], "PU");
            }

            s = sps["W1.TAP"];
            doc.BeginSubBlock("CT Tap");
            // The W2 tap is the setpoint right after W1.TAP.
            s = doc.PrintValue("W1:", sps["W1.TAP"], (string)null);
            s = doc.PrintValue("W2:", s.Next, (string)null);
            doc.EndBlock();

        }

        private void PrintF87GD(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            StartSubBlock(f.Functions[0], sps["1.E"]);
            PrintPUDL(sps["1.PU"], "A");
            // Printed without a unit.
            doc.PrintValue("CT Correction:", sps["1.CORRECT"], (string)null);
            doc.EndBlock();
        }

        private void PrintIPSLogic(String id)
        {
            CFunction f = functions[id];
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, id + ": " + f.Description, f.Enabled);
            // Six logic blocks, numbered 1 to 6 both on the page and in their setpoint keys.
            for (int i = 0; i < 6; i++)
            {
                PrintIPSLogicSubBlock(sps, i);
            }
            doc.EndBlock();
        }

        private void PrintIPSLogicSubBlock( CSetpoints sps, int index )
        {
            String s;
            CSetpoint value;
            s = (index + 1).ToString();
            // The sub-block title is "#" plus the number, e.g. index 0 gives "#1" with enable key
            // "1.E".
            StartSubBlock("#" + s, sps[s + ".E"] );
            value = sps[s + ".IINIT"];
            doc.PrintValue("Input Initiate:", InputsToStringBaseZero(value));
            // Input initiate, output initiate and delay are read as three setpoints in a row
            // starting at IINIT.
            value = value.Next;
            doc.PrintValue("Output Initiate:", OutputsToString(value));
            value = value.Next;
            doc.PrintDelay(value);
        }

        private void PrintOSCSetup(String id)
        {
            CSetpoints sps = spsSet[id];
            doc.BeginBlock(id, "Setup Oscillograph Recorder" );
            doc.BeginSubBlock("Setup");
            doc.PrintValue("Triggered Inputs:", InputsToStringBaseZero(sps["IN"]));
            doc.PrintValue("Triggered Outputs:", OutputsToString(sps["OUT"]));
            // Partitions are printed as the raw setpoint value, with no unit.
            doc.PrintValue("Partitions:", sps["PART"].Value.ToString() );
            doc.PrintValue("Post Delay:", sps["DL"], "%");
            doc.EndBlock();
        }
        #endregion
	}
}
