/*
 * Builds a printable HTML report of every setpoint group on the device inside a WebBrowser. If the
 * data flow is not local, the groups are first downloaded through a modal progress dialog. Load
 * fills a keyed list of print delegates and calls each one in list order to write one block. It
 * then switches the document into modify mode, so clicking a block's link opens that function's
 * dialog and redraws only that block. A device-data event with id "Vx" redraws four blocks in the
 * same way. The second constructor runs the same load into a hidden browser, then shows the print
 * or preview dialog and disposes itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;
using BasicControls;
using Utility;

namespace M3311
{
	public partial class FormAllSettings : Form
	{
		/// <summary>
		/// HTML builder bound to the browser, created in Load; its ModifyMode flag gates both link
		/// handling and block refreshes.
		/// </summary>
		private CAllSetpointsHtmlDoc doc;
		/// <summary>
		/// Setpoint groups indexed by the same keys as m_List, so a key selects the group to
		/// download and the group to print.
		/// </summary>
		private CSetpointsSet spsSet;
		private CFunctions functions;
		/// <summary>
		/// Maps a block key to its print delegate; the keys also serve as element ids in the page
		/// and set both report order and download order.
		/// </summary>
		private CCollection<PrintFunction> m_List;
		/// <summary>
		/// A single bit at CFunction.SetpointEnableBitField, tested against a sub-block's enable
		/// setpoint; for example, a bit field of 2 gives mask 4, so a value of 6 counts as enabled
		/// and 3 does not.
		/// </summary>
		private int m_FunctionEnableMask;

		/// <summary>
		/// True after a successful download for this form; cleared before Load and Reload so
		/// LoadAllSetpoints downloads again.
		/// </summary>
		private bool m_Loaded;

		public FormAllSettings()
		{
			InitializeComponent();
			this.Font = CDeviceContext.SystemFont;
			m_FunctionEnableMask = (1 << CFunction.SetpointEnableBitField);
		}

		/// <summary>
		/// Print path: InitializeComponent is not called, so none of the designer controls exist; a
		/// new invisible browser stands in, and its Tag carries the flag (true opens the print
		/// dialog, false the preview).
		/// </summary>
		public FormAllSettings(bool printing)
		{
			try
			{
				m_FunctionEnableMask = (1 << CFunction.SetpointEnableBitField);
				browser = new WebBrowser();
				browser.Visible = false;
				browser.Tag = printing;
				// Fires once the generated HTML has finished loading, which is the point where
				// printing can begin.
				browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(PrintDocument);
				// Runs the normal load directly with null arguments; it relies on browser and
				// m_FunctionEnableMask being set just above.
				FormAllSettings_Load(null, null);
			}
			catch
			{}
		}

		/// <summary>
		/// Completion handler for the hidden print browser, so sender is that browser and its Tag
		/// holds the bool set in the constructor.
		/// </summary>
		void PrintDocument(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			try
			{
				WebBrowser browser = (WebBrowser)sender;
				if((bool)browser.Tag)
					browser.ShowPrintDialog();
				else
				{
					// The browser is parented to the main form only while the preview dialog is
					// open, then removed again.
					CDeviceContext.DeviceContext.MainForm.Controls.Add(browser);
					browser.ShowPrintPreviewDialog();
					CDeviceContext.DeviceContext.MainForm.Controls.Remove(browser);
				}
				browser.Dispose();
				// This path disposes the form without closing it, so the handler that Load added
				// is detached here instead of in OnClosed.
				CDataSet.DataSet.Device.OnUpdataeDeviceData -= new DeviceEvent(OnUpdataeDeviceData);
				this.Dispose();
			}
			catch
			{}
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
			Close();
		}

		/// <summary>
		/// Order matters: m_List must exist before LoadAllSetpoints, because the download walks its
		/// keys and spsSet.
		/// </summary>
		private void FormAllSettings_Load(object sender, EventArgs e)
		{
			m_Loaded = false;
			spsSet = CDataSet.DataSet.SetpointsSet;
			functions = CDataSet.DataSet.Device.Functions;
			GenerateFunctionList();

			// Download refused or failed, so the form closes without building a page.
			if (!LoadAllSetpoints())
			{
				Close();
				return;
			}

			doc = new CAllSetpointsHtmlDoc(browser);
			doc.BeginHtml("M-3311");

			doc.AppendLine("<H1>M-3311 All Setpoints</H1>");
			PrintInformation();

			try
			{
				// Each delegate receives its own key; PrintF50 and PrintF51 therefore print the
				// "50N" and "51N" groups under those ids.
				for (int i = 0; i < m_List.Count; i++)
				{
					m_List[i](m_List.GetKey(i));
				}
			}
			catch
			{
				// An exception in any printer closes the form, but EndHtml below still runs.
				Close();
			}
			doc.EndHtml();

			// feature of link modification
			browser.Navigating += new WebBrowserNavigatingEventHandler(browser_Navigating);
			// Navigation is attached and allowed only after the page is written, so building the
			// page is never intercepted; the designer leaves it disabled.
			browser.AllowNavigation = true;
			doc.ModifyMode = true;

			// Added once per Load; OnClosed and PrintDocument each remove it with an equal
			// delegate built from the same method.
			CDataSet.DataSet.Device.OnUpdataeDeviceData += new DeviceEvent(OnUpdataeDeviceData);

		}

		protected override void OnClosed(EventArgs e)
		{
			CDataSet.DataSet.Device.OnUpdataeDeviceData -= new DeviceEvent(OnUpdataeDeviceData);
			base.OnClosed(e);
		}

		/// <summary>
		/// Only the "Vx" update triggers a redraw, and only of blocks 24, 27, 81 and 59G; a null id
		/// casts to null and is ignored.
		/// </summary>
		void OnUpdataeDeviceData(CDeviceBase device, object id)
		{
			if ((string)id == "Vx")
			{
				RefreshFunction("24");
				RefreshFunction("27");
				RefreshFunction("81");
				RefreshFunction("59G");
			}
		}

		/// <summary>
		/// Turns every link click into an edit: the block is redrawn in place, and the navigation
		/// is cancelled so the page is never replaced. Before modify mode is on, navigation is left
		/// untouched.
		/// </summary>
		void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			if (!doc.ModifyMode)
				return;
			// The last URL segment is the block id; for example, a link ending in "/50N" gives
			// "50N".
			string id = e.Url.Segments[e.Url.Segments.Length-1];
			HtmlElement ele = browser.Document.GetElementById(id);

			// The block is redrawn only when its element exists on the page and the dialog returns
			// OK; Cancel leaves the page as it was.
			if (ele != null && FormM3311.ShowFunctionDiaglog(id, this) == DialogResult.OK)
			{
				m_List[id](id);
				doc.EndModify(ele);
			}

			e.Cancel = true;
		}

		/// <summary>
		/// Same in-place redraw as a link click but without a dialog; it does nothing until Load
		/// has turned on modify mode.
		/// </summary>
		void RefreshFunction(string id)
		{
			if (!doc.ModifyMode || browser.Document == null) // a browser without an engine (Mono's) has no document to redraw
				return;
			HtmlElement ele = browser.Document.GetElementById(id);

			if (ele != null)
			{
				// The delegate re-emits the block, and EndModify swaps it into the existing
				// element.
				m_List[id](id);
				doc.EndModify(ele);
			}
		}

		public delegate void PrintFunction(string id);

		/// <summary>
		/// 19 entries; their order is the order of the page blocks and of the download steps.
		/// </summary>
		void GenerateFunctionList()
		{
			m_List = new CCollection<PrintFunction>();
			m_List.Add("SYSTEM", PrintSystem);
			m_List.Add("24", PrintF24);
			m_List.Add("27", PrintF27);
			m_List.Add("46", PrintF46);
			m_List.Add("49", PrintF49);
			m_List.Add("50", PrintF50);
			m_List.Add("50N", PrintF50);
			m_List.Add("50G", PrintF50G);
			m_List.Add("50BF", PrintF50BF);
			m_List.Add("51", PrintF51);
			m_List.Add("51N", PrintF51);
			m_List.Add("51G", PrintF51G);
			m_List.Add("59G", PrintF59G);
			m_List.Add("81", PrintF81);
			m_List.Add("87", PrintF87);
			m_List.Add("87GD", PrintF87GD);
			m_List.Add("EXT", PrintIPSLogic);
			m_List.Add("BM", PrintBM);
			m_List.Add("OSCSetup", PrintOSCSetup);
		}

		/// <summary>
		/// Forces a fresh download, then redraws every block in place; the download result is not
		/// checked, so the blocks are redrawn even if it failed.
		/// </summary>
		private void MenuItem_Reload_Click(object sender, EventArgs e)
		{
			m_Loaded = false;
			LoadAllSetpoints();
			for (int i = 0; i < m_List.Count; i++)
			{
				RefreshFunction(m_List.GetKey(i));
			}
		}

		/// <summary>
		/// Returns true at once for a local data flow, without downloading. Otherwise it returns
		/// true only if the download dialog ends with OK, or if the groups were already loaded.
		/// </summary>
		private bool LoadAllSetpoints()
		{
			if (CDataSet.DataSet.DataFlow is CLocalDataFlow)
				return true;
			if (!m_Loaded)
			{
				DialogWorker downSetpoints = new DialogWorker();
				downSetpoints.CancelButtonDisabled = true;
				downSetpoints.Message = "Loading data ... ";
				downSetpoints.OnWorking += new DialogWorker.Delegate_Download(OnDownloading);
				// The data flow stays locked for the whole modal download and is unlocked whatever
				// the dialog result.
				CDataSet.DataSet.DataFlow.Lock = true;
				DialogResult loadResult = downSetpoints.ShowDialog();
				CDataSet.DataSet.DataFlow.Lock = false;
				if (loadResult == DialogResult.OK)
				{
					m_Loaded = true;
					// Publishes the loaded state on the device under "ALLSETLOADED".
					CDataSet.DataSet.Device["ALLSETLOADED"] = m_Loaded;
				}
				else
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Worker body for the progress dialog; it loads each group in m_List order and stops at
		/// the first failure.
		/// </summary>
		bool OnDownloading(DialogWorker sender, Object args)
		{
			int count = m_List.Count;
			for (int i = 0; i < count; i++)
			{
				if (!CDataSet.DataSet.DataFlow.LoadData(spsSet[m_List.GetKey(i)]))
				{
					// Unlocks here as well, so the error message below appears with the data flow
					// already released.
					CDataSet.DataSet.DataFlow.Lock = false;
					CMessages.ShowLoadSetpointsErrorMessage();
					this.DialogResult = DialogResult.Abort;
					return false;
				}
				// Multiplying before dividing keeps integer precision: with 19 keys the first step
				// gives 100*1/19 = 5 and the last gives 100.
				int percentage = 100 * (i + 1) / count;
				sender.Percentage = percentage;
				sender.Message = "Loading data: " + percentage.ToString() + "%";
			}
			return true;
		}

		/// <summary>
		/// Writes an empty system-information section.
		/// </summary>
		private void PrintInformation()
		{
			doc.BeginSystemInformation();
			doc.EndSystemInformation();
		}

		#region Print Functions
		/// <summary>
		/// Many values here are read by walking Next from one named setpoint, so the order of
		/// setpoints in the group must match the order of the calls.
		/// </summary>
		private void PrintSystem(string id)
		{
			CSetpoints sps = spsSet[id];
			CDeviceBase device = CDataSet.DataSet.Device;

			doc.BeginBlock(id, "Setup System");
			doc.BeginSubBlock("Setup");
			doc.PrintValue("CT Type:", device.NominalCurrent.ToString()+"A");
			doc.PrintValue("Frequency Type:", device.NominalFrequency.ToString()+"Hz");
			// A rotation value of 0 prints ACB; any other value prints ABC.
			doc.PrintValue("Phase Rotation:", sps["ROTATION"].Value == 0 ? "ACB" : "ABC");
			if (!CDataSet.DataSet.DataFlow. IsLocalMode)
			{
				// The stored profile index is 0-based and is shown 1-based.
				doc.PrintValue("Active Profile:", (spsSet["PROFILE"]["ACTIVE"].Value + 1).ToString());
			}
			doc.PrintValue("Nominal Voltage:", sps["NV"], "V");
			doc.PrintValue("VT Config:", CDataSet.DataSet.Device.AnalogChannels[0].Name);
			doc.PrintValue("Disabled Winding:", CWindingInformation.Winding.GetDisabledWindingName());
			CSetpoint next = doc.PrintValue("V.T. Ratio:", sps["VT"], ":1");
			// Disabled windings still advance the chain without printing, so the later ratios stay
			// aligned: VT, W1–W3 phase, then W2–W3 ground.
			next = CWindingInformation.Winding.IsWindingDisabled(0) ? next.Next : doc.PrintValue("C.T. W1 Phase Ratio:", next.Next, ":1");
			next = CWindingInformation.Winding.IsWindingDisabled(1) ? next.Next : doc.PrintValue("C.T. W2 Phase Ratio:", next.Next, ":1");
			next = CWindingInformation.Winding.IsWindingDisabled(2) ? next.Next : doc.PrintValue("C.T. W3 Phase Ratio:", next.Next, ":1");
			next = CWindingInformation.Winding.IsWindingDisabled(1) ? next.Next : doc.PrintValue("C.T. W2 Ground Ratio:", next.Next, ":1");
			next = CWindingInformation.Winding.IsWindingDisabled(2) ? next.Next : doc.PrintValue("C.T. W3 Ground Ratio:", next.Next, ":1");

			CSetpoint demand = sps["DEMAND"];
			// Value 2 prints 30 minutes, 3 prints 60, and any other value prints 15.
			doc.PrintValue("Demand Timing Method:", demand.Value == 2 ? "30 (Minutes)" :
				demand.Value == 3 ? "60 (Minutes)" : "15 (Minutes)");

			// Print C.T. Configuration
			bool isStandardConnection = sps["CONNECT"].Value == 0;
			// CONNECT 0 selects the standard table and keys CTW1/PTW1; any other value selects the
			// custom tables and the keys with a trailing underscore. Each setpoint value indexes
			// its table.
			doc.BeginSubBlock(isStandardConnection?"Transformer/CT Connection (Standard)":"Transformer/CT Phase Compensation (Custom)");
			string[] ctConnection = isStandardConnection ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strCTConnection_Custom;
			string[] ptConnection = isStandardConnection ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strPTConnection_Custom;

			next = sps[(isStandardConnection ? "CTW1" : "CTW1_")];
			CSetpoint next1 = sps[(isStandardConnection ? "PTW1" : "PTW1_")];
			if (!CWindingInformation.Winding.IsWindingDisabled(0))
			{
				doc.PrintValue("Transformer W1:", ptConnection[next1.Value]);
				doc.PrintValue("CT W1:", ctConnection[next.Value]);
			}

			// The pointers advance even when W1 is disabled, so the W2 and W3 lines read their own
			// setpoints.
			next1 = next1.Next;
			next = next.Next;
			if (!CWindingInformation.Winding.IsWindingDisabled(1))
			{
				doc.PrintValue("Transformer W2:", ptConnection[next1.Value]);
				doc.PrintValue("CT W2:", ctConnection[next.Value]);
			}
			next1 = next1.Next;
			next = next.Next;
			if (!CWindingInformation.Winding.IsWindingDisabled(2))
			{
				doc.PrintValue("Transformer W3:", ptConnection[next1.Value]);
				doc.PrintValue("CT W3:", ctConnection[next.Value]);
			}
			if (!isStandardConnection)
			{
				next = sps["ZSENABLE"];
				// Bits 1, 2 and 4 stand for W1–W3, and disabled windings are dropped; for example,
				// a value of 5 with all windings enabled prints "W1 W3".
				doc.PrintValue("Zero Sequence Filter Enabled:", 
					(((next.Value & 1) != 0 && !CWindingInformation.Winding.IsWindingDisabled(0)) ? "W1 " : "") +
					(((next.Value & 2) != 0 && !CWindingInformation.Winding.IsWindingDisabled(1)) ? "W2 " : "") +
					(((next.Value & 4) != 0 && !CWindingInformation.Winding.IsWindingDisabled(2)) ? "W3" : ""));
			}

			doc.BeginSubBlock("Sealin Time");
			next = sps["SEAL1"];
			// One consecutive seal-in setpoint per output, starting at SEAL1.
			int count = CIOAssign.OutputsCount;
			for (int i=0;i<count;i++)
			{
				next = doc.PrintValue("Output "+(i+1).ToString()+": ", next, "Cycles").Next;
			}

			doc.BeginSubBlock("I/O Settings");
			next = sps["INACT"];
			doc.PrintValue("Active Inputs (Open):", InitialInputsToString(next));

			doc.EndBlock();
		}


		/// <summary>
		/// Two definite-time stages, then inverse time, whose curve, time dial and reset rate
		/// follow IT.PU in that order.
		/// </summary>
		private void PrintF24(string id)
		{
			CSetpoint next;
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			// Definite time overexcitation
			StartSubBlock(function.Functions[0], sps["DT1.E"]);
			PrintPUDL(sps["DT1.PU"], "%");

			StartSubBlock(function.Functions[1], sps["DT2.E"]);
			PrintPUDL(sps["DT2.PU"], "%");

			// Inverse time overexcitation
			StartSubBlock(function.Functions[2], sps["IT.E"]);
			next = doc.PrintValue("Pickup:", sps["IT.PU"], "%");
			next = doc.PrintValue("Curve:", next.Next, null);
			next = doc.PrintValue("Time Dial:", next.Next, null);
			next = doc.PrintValue("Reset Rate:", next.Next, "sec");

			doc.EndBlock();
		}
		private void PrintF27(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			StartSubBlock(function.Functions[0], sps["1.E"]);
			doc.PrintValue("Pickup:", sps["1.PU"], "V");
			doc.PrintValue("Inhibit Voltage:", sps["1.INHIBIT"], "V");
			// Zero prints Disabled, and any other value Enabled.
			doc.PrintValue("Inhibit", sps["1.INH_EN"].Value == 0 ? "Disabled" : "Enabled");
			doc.PrintDelay(sps["1.DL"]);

			doc.EndBlock();
		}

		private void PrintF46(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);

			// Definite time winding 2 NPS
			StartSubBlock(function.Functions[0], sps["W2DT.E"]);
			PrintPUDL(sps["W2DT.PU"], "A");

			// Inverse time winding 2 NPS
			PrintInverseTime(sps, function.Functions[1].Name, "W2IT");

			StartSubBlock(function.Functions[2], sps["W3DT.E"]);
			PrintPUDL(sps["W3DT.PU"], "A");

			// Inverse time winding 3 NPS
			PrintInverseTime(sps, function.Functions[3].Name, "W3IT");
			
			doc.EndBlock();
		}

		private void PrintF49(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			StartSubBlock(function.Functions[0], sps["1.E"]);
			// Time constant
			CSetpoint next = doc.PrintValue("Time Constant:", sps["1.TC"], "min");
			// Maximum overload current
			next = doc.PrintValue("Max Overload Current:", next.Next, "A");
			// The selection is stored 0-based, so 0 prints "Winding 1".
			doc.PrintValue("Current Selection:", "Winding "+(sps["1.SEL"].Value + 1).ToString());

			doc.EndBlock();
		}

		private void PrintF50(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			// Definit
			StartSubBlock(function.Functions[0], sps["W11.E"]);
			PrintPUDL(sps["W11.PU"], "A");

			StartSubBlock(function.Functions[1], sps["W12.E"]);
			PrintPUDL(sps["W12.PU"], "A");

			StartSubBlock(function.Functions[2], sps["W21.E"]);
			PrintPUDL(sps["W21.PU"], "A");

			StartSubBlock(function.Functions[3], sps["W22.E"]);
			PrintPUDL(sps["W22.PU"], "A");

			StartSubBlock(function.Functions[4], sps["W31.E"]);
			PrintPUDL(sps["W31.PU"], "A");

			StartSubBlock(function.Functions[5], sps["W32.E"]);
			PrintPUDL(sps["W32.PU"], "A");

			doc.EndBlock();
		}

		private void PrintF50G(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			StartSubBlock(function.Functions[0], sps["W21.E"]);
			PrintPUDL(sps["W21.PU"], "A");

			StartSubBlock(function.Functions[1], sps["W22.E"]);
			PrintPUDL(sps["W22.PU"], "A");

			StartSubBlock(function.Functions[2], sps["W31.E"]);
			PrintPUDL(sps["W31.PU"], "A");

			StartSubBlock(function.Functions[3], sps["W32.E"]);
			PrintPUDL(sps["W32.PU"], "A");

			doc.EndBlock();
		}

		/// <summary>
		/// For each winding, the input-initiate setpoint is followed directly by the
		/// output-initiate setpoint, which is why Next is used for it.
		/// </summary>
		private void PrintF50BF(string id)
		{
			CSetpoint next;
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			StartSubBlock(function.Functions[0], sps["W1.E"]);
			next = sps["W1.IINIT"];
			doc.PrintValue("Input Initiate:", InitialInputsToString(next));
			doc.PrintValue("Output Initiate:", OutputsToString(next.Next));
			next = sps["W1.PU"];
			doc.PrintValue("Phase Pickup:", next, "A");
			doc.PrintDelay(sps["W1.DL"]);
			doc.PrintValue("Residual Pickup:",sps["W1.PUR"], "A");

			StartSubBlock(function.Functions[1], sps["W2.E"]);
			next = sps["W2.IINIT"];
			doc.PrintValue("Input Initiate:", InitialInputsToString(next));
			doc.PrintValue("Output Initiate:", OutputsToString(next.Next));
			next = sps["W2.PU"];
			doc.PrintValue("Phase Pickup:", next, "A");
			doc.PrintDelay(sps["W2.DL"]);
			doc.PrintValue("Residual Pickup:", sps["W2.PUR"], "A");

			StartSubBlock(function.Functions[2], sps["W3.E"]);
			next = sps["W3.IINIT"];
			doc.PrintValue("Input Initiate:", InitialInputsToString(next));
			doc.PrintValue("Output Initiate:", OutputsToString(next.Next));
			next = sps["W3.PU"];
			doc.PrintValue("Phase Pickup:", next, "A");
			doc.PrintDelay(sps["W3.DL"]);
			doc.PrintValue("Residual Pickup:", sps["W3.PUR"], "A");

			doc.EndBlock();
		}

		private void PrintF51(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			PrintInverseTime(sps, function.Functions[0].Name, "W1");
			PrintInverseTime(sps, function.Functions[1].Name, "W2");
			PrintInverseTime(sps, function.Functions[2].Name, "W3");

			doc.EndBlock();
		}

		private void PrintF51G(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			PrintInverseTime(sps, function.Functions[0].Name, "W2");
			PrintInverseTime(sps, function.Functions[1].Name, "W3");

			doc.EndBlock();
		}

		private void PrintF59G(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			StartSubBlock(function.Functions[0], sps["1.E"]);
			PrintPUDL(sps["1.PU"], "V");
			StartSubBlock(function.Functions[1], sps["2.E"]);
			PrintPUDL(sps["2.PU"], "V");

			doc.EndBlock();
		}

		private void PrintF81(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			StartSubBlock(function.Functions[0], sps["1.E"]);
			PrintPUDL(sps["1.PU"], "Hz");
			StartSubBlock(function.Functions[1], sps["2.E"]);
			PrintPUDL(sps["2.PU"], "Hz");
			StartSubBlock(function.Functions[2], sps["3.E"]);
			PrintPUDL(sps["3.PU"], "Hz");
			StartSubBlock(function.Functions[3], sps["4.E"]);
			PrintPUDL(sps["4.PU"], "Hz");

			doc.EndBlock();
		}

		/// <summary>
		/// The harmonic restraint percentages sit just before their enable setpoints (Previous);
		/// the 5th-harmonic pickup sits just after its enable.
		/// </summary>
		private void PrintF87(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);

			StartSubBlock(function.Functions[0], sps["H.E"]);
			PrintPUDL(sps["H.PU"], "PU");

			StartSubBlock(function.Functions[1], sps["T.E"]);
			CSetpoint next = doc.PrintValue("Pickup:", sps["T.PU"], "PU");
			next = doc.PrintValue("Slope 1:", next.Next, "%");
			next = doc.PrintValue("Slope 2:", next.Next, "%");
			next = doc.PrintValue("Break Point:", next.Next, "PU");
			next = sps["T.24H.E"];
			// 0 prints Disabled, 1 prints Enabled, and any other value W/Cross Average.
			doc.PrintValue("Even Harm. Restr.:", next.Value == 0 ? "Disabled" : (next.Value == 1 ? "Enabled" : "W/Cross Average"));
			if (next.Value != 0)
				doc.PrintValue("Even Harm. Restr.:", next.Previous, "%");
			else
				doc.PrintValue("", "");
			next = sps["T.5H.E"];
			doc.PrintValue("5th Harm. Restr.:", next.Value == 0 ? "Disabled" : (next.Value == 1 ? "Enabled" : "W/Cross Average"));
			doc.PrintValue("", "");
			if (next.Value != 0)
			{
				doc.PrintValue("5th Harm. Restr.:", next.Previous, "%");
				doc.PrintValue("5th Harm. Restr. Pickup:", next.Next, "PU");
			}

			next = sps["W1.TAP"];
			doc.BeginSubBlock("CT Tap");
			next = doc.PrintValue("W1:", sps["W1.TAP"], null);
			next = doc.PrintValue("W2:", next.Next, null);
			next = doc.PrintValue("W3:", next.Next, null);

			doc.EndBlock();
		}

		private void PrintF87GD(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id+": "+function.Description, function.Enabled);

			StartSubBlock(function.Functions[0], sps["W2.E"]);
			doc.PrintValue("Pickup:", sps["W2.PU"], "A");
			doc.PrintDelay(sps["W2.DL"]);

			StartSubBlock(function.Functions[1], sps["W3.E"]);
			doc.PrintValue("Pickup:", sps["W3.PU"], "A");
			doc.PrintDelay(sps["W3.DL"]);
			doc.BeginSubBlock("CT Correction");
			CSetpoint next = sps["W2.CTR"];
			doc.PrintValue("W2:", next, null);
			doc.PrintValue("W3:", next.Next, null);

			doc.EndBlock();
		}

		#region PrintBM
		/// <summary>
		/// SEL bits 1, 2 and 4 choose IT or I²T for W1–W3; for example, SEL = 2 gives kA Cycles for
		/// W1 and W3 and kA² Cycles for W2.
		/// </summary>
		private void PrintBM(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);
			CSetpoint next;
			CSetpoint sel = sps["SEL"];
			// arca walks nine consecutive preset accumulators, three per winding, starting at
			// W1.ARCA and continuing across the sub-blocks.
			CSetpoint arca = sps["W1.ARCA"];

			string unit = (sel.Value & 1) == 0 ? "kA Cycles" : "kA² Cycles";
			StartSubBlock(function.Functions[0], sps["W1.E"]);
			next = sps["W1.IINIT"];
			doc.PrintValue("Input Initiate:", InitialInputsToString(next));
			doc.PrintValue("Output Initiate:", OutputsToString(next.Next));
			PrintPUDL(sps["W1.PU"], unit);
			doc.PrintValue("Preset Accumulator W1A:", arca, unit);
			arca = arca.Next;
			doc.PrintValue("Preset Accumulator W1B:", arca, unit);
			arca = arca.Next;
			doc.PrintValue("Preset Accumulator W1C:", arca, unit);
			arca = arca.Next;
			doc.PrintValue("Timing Method Selection:", (sel.Value & 1) == 0 ? "IT" : "I²T");

			unit = (sel.Value & 2) == 0 ? "kA Cycles" : "kA² Cycles";
			StartSubBlock(function.Functions[1], sps["W2.E"]);
			next = sps["W2.IINIT"];
			doc.PrintValue("Input Initiate:", InitialInputsToString(next));
			doc.PrintValue("Output Initiate:", OutputsToString(next.Next));
			PrintPUDL(sps["W2.PU"], unit);
			doc.PrintValue("Preset Accumulator W2A:", arca, unit);
			arca = arca.Next;
			doc.PrintValue("Preset Accumulator W2B:", arca, unit);
			arca = arca.Next;
			doc.PrintValue("Preset Accumulator W2C:", arca, unit);
			arca = arca.Next;
			doc.PrintValue("Timing Method Selection:", (sel.Value & 2) == 0 ? "IT" : "I²T");

			unit = (sel.Value & 4) == 0 ? "kA Cycles" : "kA² Cycles";
			StartSubBlock(function.Functions[2], sps["W3.E"]);
			next = sps["W3.IINIT"];
			doc.PrintValue("Input Initiate:", InitialInputsToString(next));
			doc.PrintValue("Output Initiate:", OutputsToString(next.Next));
			PrintPUDL(sps["W3.PU"], unit);
			doc.PrintValue("Preset Accumulator W3A:", arca, unit);
			arca = arca.Next;
			doc.PrintValue("Preset Accumulator W3B:", arca, unit);
			arca = arca.Next;
			doc.PrintValue("Preset Accumulator W3C:", arca, unit);
			arca = arca.Next;
			doc.PrintValue("Timing Method Selection:", (sel.Value & 4) == 0 ? "IT" : "I²T");

			doc.EndBlock();
		}

		#endregion

		#region PrintIPSLogic
		private void PrintIPSLogic(string id)
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, id + ": " + function.Description, function.Enabled);

			// Six external logic blocks, keyed "1" to "6".
			for (int i = 0; i < 6; i++)
			{
				PrintIPSLogicSubBlock(sps, i);
			}

			doc.EndBlock();
		}

		/// <summary>
		/// Each bit of gate sets one row to AND when it is set: 4 for inputs, 1 for outputs, 8 for
		/// blocking (with 128 adding NOT), 2 for function trip, 16 for the gateway. For example,
		/// 136 prints "AND NOT" for blocking and OR for the rest.
		/// </summary>
		private void PrintIPSLogicSubBlock(CSetpoints sps, int index)
		{
			string baseName = (index+1).ToString();
			StartSubBlock("External logic #"+baseName, sps[baseName + ".E"]);
			int gate = sps[baseName + ".GATE"].Value;
			CSetpoint next = sps[baseName + ".IINIT"];
			doc.PrintValue("Input Initiate:", InitialInputsToString(next));
			doc.PrintValue("Output Initiate:", OutputsToString(next.Next));
			doc.PrintLine("Initiating Function Trip:", FunctionStatus.GetActiveFunctionNames(sps[baseName+".FINIT"]));
			doc.PrintValue("Initiating Inputs Gate:", (gate & 4) == 0 ? "OR" : "AND");
			doc.PrintValue("Initiating Outputs Gate:", (gate & 1) == 0 ? "OR" : "AND");
			doc.PrintValue("Blocking Inputs Gate:",
				((gate & 8) == 0 ? "OR" : "AND") + ((gate & 128) == 0 ? "" : " NOT"));
			doc.PrintValue("Initiating Function Trip Gate:", (gate & 2) == 0 ? "OR" : "AND");
			doc.PrintValue("Gateway:", (gate & 16) == 0 ? "OR" : "AND");
			// The block-via-comm setpoint directly follows COMINIT.
			next = sps[baseName+".COMINIT"];
			doc.PrintValue("Initiate via Comm:", CheckEnable(next.Value));
			next = next.Next;
			doc.PrintValue("Block via Comm:", CheckEnable(next.Value));
			next = next.Next;
			doc.PrintDelay(sps[baseName+".DL"]);

			next = sps[baseName + ".PROFILE"];
			// Profile 0 prints Not Activated; any other value prints "#" followed by the number.
			doc.PrintValue("Profile:", next.Value == 0 ? "Not Activated" : ("#" + next.Value.ToString()));
		}
		#endregion

		#region OSC Trigger Spnning

		private void PrintOSCSetup(string id)
		{
			CSetpoints sps = spsSet[id];
			doc.BeginBlock(id, "Setup Oscillograph Recorder");
			doc.BeginSubBlock("Setup");
			doc.PrintValue("Triggered Inputs:", InitialInputsToString(sps["IN"]));
			doc.PrintValue("Triggered Outputs:", OutputsToString(sps["OUT"]));
			doc.PrintValue("Partitions:", sps["PART"].Value.ToString());
			doc.PrintValue("Post Delay:", sps["DL"], "%");
			doc.EndBlock();
		}

		#endregion

		private void FormAllSettings_Leave(object sender, EventArgs e)
		{
			this.Focus();
		}

		#endregion

		#region Inputs/Outputs

		/// <summary>
		/// Input listings here come from CIOAssign, while initiate and trigger inputs use the
		/// base-zero CIOExt helper.
		/// </summary>
		private string InputsToString(CSetpoint inputs)
		{
			return CIOAssign.GetActiveInput(inputs.Value, " ");
		}
		private string InitialInputsToString(CSetpoint inputs)
		{
			return CIOExt.GetActiveInputBaseZero(inputs.Value, " ");
		}
		private string OutputsToString(CSetpoint outputs)
		{
			return CIOAssign.GetActiveOutput(outputs.Value, " ");
		}

		#endregion

		#region Print Sub-Block

		/// <summary>
		/// A sub-block is shown enabled only if the whole function is enabled and the enable bit is
		/// set; the same setpoint value also supplies the input and output assignments.
		/// </summary>
		private void StartSubBlock(CFunction function, CSetpoint func)
		{
			doc.BeginSubBlock(function.Name,
				function.Enabled && ((func.Value & m_FunctionEnableMask) != 0));
			doc.PrintInputs(InputsToString(func));
			doc.PrintOutputs(OutputsToString(func));
		}
		/// <summary>
		/// Variant without a function object, so only the enable bit decides.
		/// </summary>
		private void StartSubBlock(string description, CSetpoint func)
		{
			doc.BeginSubBlock(description,
				((func.Value & m_FunctionEnableMask) != 0));
			doc.PrintInputs(InputsToString(func));
			doc.PrintOutputs(OutputsToString(func));
		}

		/// <summary>
		/// Same enable-bit test that StartSubBlock uses.
		/// </summary>
		private bool SubBlockEnabled(CSetpoint en)
		{
			return ((en.Value & m_FunctionEnableMask) != 0);
		}

		/// <summary>
		/// The delay setpoint must directly follow the pickup setpoint.
		/// </summary>
		private void PrintPUDL(CSetpoint s, string unit)
		{
			s = doc.PrintValue("Pickup:", s, unit);
			doc.PrintDelay(s.Next);
		}

		#endregion

		/// <summary>
		/// Zero gives Disabled, and any other value Enabled.
		/// </summary>
		private string CheckEnable(int value)
		{
			return value == 0 ? "Disabled" : "Enabled";
		}

		/// <summary>
		/// Reads id.E, then id.PU, then the curve just after it and the time dial after that; the
		/// pickup is always shown in amperes.
		/// </summary>
		private void PrintInverseTime(CSetpoints sps, string caption, string id)
		{
			StartSubBlock(caption, sps[id+".E"]);
			CSetpoint next = doc.PrintValue("Pickup:", sps[id+".PU"], "A");
			doc.PrintValue("Curve:", InverseTimeCurves.GetCurveType(next.Next.Value));
			doc.PrintValue("Time Dial:", next.Next.Next, null);
		}
	}
}
