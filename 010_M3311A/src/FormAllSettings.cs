/*
 * Builds an HTML report of every setpoint of the connected M-3311A device, shows it in an embedded
 * WebBrowser, and lets the user print, preview and edit it. GenerateFunctionList fixes an ordered
 * map from block id to print routine; that same order drives the download in OnDownloading and the
 * page generation in FormAllSettings_Load. Each print routine reads one CSetpoints group from
 * spsSet and writes a block through the shared CAllSetpointsHtmlDoc. Many routines walk setpoints
 * with Next, so a printed value often depends on the layout of the setpoint that follows. After
 * the first build, doc.ModifyMode is switched on: a click on a block opens its edit dialog, and
 * after OK only that block is regenerated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Setpoint;
using DeviceDataSet;
using BasicControls;
using Utility;

namespace M3311A
{
	public class FormAllSettings : Form
	{
		/// <summary>
		/// HTML writer bound to the browser. It is created fresh on each load and is used by every
		/// print routine.
		/// </summary>
		private CAllSetpointsHtmlDoc doc;

		/// <summary>
		/// Setpoint groups indexed by the same ids as m_List. Assigned in FormAllSettings_Load
		/// before any print or download runs.
		/// </summary>
		private CSetpointsSet spsSet;
		private CFunctions functions;

		/// <summary>
		/// One print routine per report block. It receives the block id, which is also the spsSet
		/// key and the HTML element id.
		/// </summary>
		public delegate void PrintFunction( string id );
		/// <summary>
		/// Ordered id-to-routine map. GetKey(i) gives the id at position i, and the string indexer
		/// finds the routine for a clicked or refreshed element.
		/// </summary>
		CCollection<PrintFunction> m_List;

		/// <summary>
		/// Single-bit mask that tests the enable bit inside an element's ".E" setpoint. For
		/// example, if SetpointEnableBitField were 3 the mask would be 8.
		/// </summary>
		private int m_FunctionEnableMask;

		 /// <summary>
		 /// True once a full download from the device has succeeded. LoadAllSetpoints skips
		 /// downloading while it is set.
		 /// </summary>
		 bool m_Loaded;

        IContainer components;

        ToolStrip _Tools;
        WebBrowser browser;
        private ToolStripMenuItem MenuItem_Print;
        private ToolStripMenuItem MenuItem_PrintPreview;
        private ToolStripButton toolStripButton2;
        private ToolStripButton MenuItem_Reload;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Interactive constructor. The report is built later by FormAllSettings_Load, which
        /// InitializeComponent wires to the Load event.
        /// </summary>
        public FormAllSettings()
        {            
            InitializeComponent();
            Font = CDeviceContext.SystemFont;

            m_FunctionEnableMask = 1 << CFunction.SetpointEnableBitField;
        }

        /// <summary>
        /// Headless constructor for printing or previewing without showing this form. It skips
        /// InitializeComponent, so there is no toolbar and the browser it creates is never added to
        /// this form. It calls the Load handler directly, and any exception here is swallowed.
        /// </summary>
        public FormAllSettings( bool printing )
        {
            try
            {
                m_FunctionEnableMask = 1 << CFunction.SetpointEnableBitField;

                browser = new WebBrowser();
                browser.Visible = false;
                // The Tag carries the mode to PrintDocument: true opens the print dialog, false
                // opens the print preview.
                browser.Tag = printing;
                browser.DocumentCompleted += PrintDocument;

                FormAllSettings_Load( null, null );
            }
            catch
            { }
        }

        /// <summary>
        /// Runs once the hidden browser has finished the generated page. It shows the print or
        /// preview dialog, then disposes both the browser and this form, so each headless instance
        /// prints only once.
        /// </summary>
        private void PrintDocument( object sender, WebBrowserDocumentCompletedEventArgs e )
        {
            try
            {
                WebBrowser wb = (WebBrowser)sender;
                if( (bool)wb.Tag )
                    wb.ShowPrintDialog();
                else
                {
                    // For the preview, the browser is parented to the application's main form only
                    // while the preview dialog is open, and is removed again afterwards.
                    CDeviceContext.DeviceContext.MainForm.Controls.Add( wb );
                    wb.ShowPrintPreviewDialog();
                    CDeviceContext.DeviceContext.MainForm.Controls.Remove( wb );
                }

                wb.Dispose();
                Dispose();
            }
            catch
            { }
        }

        private void MenuItem_PrintPreview_Click( object sender, EventArgs e )
        {
            browser.ShowPrintPreviewDialog();
        }

        private void MenuItem_Print_Click( object sender, EventArgs e )
        {
            browser.ShowPrintDialog();
        }

        private void toolStripButton2_Click( object sender, EventArgs e )
        {
            Close();
        }


		 /// <summary>
		 /// Builds the whole report: bind the data, download it if needed, write the header and
		 /// every block in m_List order, close the HTML, then enable click-to-edit. If the download
		 /// fails or is cancelled, the form disposes itself before any HTML is written.
		 /// </summary>
		 void FormAllSettings_Load( object sender, EventArgs e )
         {
			 m_Loaded = false;

			 spsSet = CDataSet.DataSet.SetpointsSet;
			 functions = CDataSet.DataSet.Device.Functions;

			 GenerateFunctionList();

			 if( !LoadAllSetpoints() )
			 {
				 Dispose();
				 return;
			 }

			 doc = new CAllSetpointsHtmlDoc( browser );
			 doc.BeginHtml( "M-3311A" );
			 doc.AppendLine( "<H1>M-3311A All Setpoints</H1>" );

			 PrintInformation();

			 // A failure in any print routine closes the form, but EndHtml and the hookup below
			 // still run on the already disposed path.
			 try
			 {
				 for( int i = 0; i < m_List.Count; i++ )
					 m_List[i]( m_List.GetKey(i) );
			 }
			 catch
			 {
				 Close();
			 }

			 doc.EndHtml();

			 // Navigation is hooked and ModifyMode is set only after the page is complete, so
			 // browser_Navigating and RefreshFunction do nothing while the first build is under
			 // way.
			 browser.Navigating += new WebBrowserNavigatingEventHandler(browser_Navigating);
			 browser.AllowNavigation = true;
			 doc.ModifyMode = true;
		 }

		 protected override void OnClosed(EventArgs e)
		 {
			 base.OnClosed(e);
		 }

		 /// <summary>
		 /// Regenerates every block when the "EIO" item changes, because the number of inputs and
		 /// outputs shown in many blocks depends on the expanded I/O setting.
		 /// </summary>
		 void OnUpdataeDeviceData( CDeviceBase device, object id )
		 {
			if( (string)id == "EIO" )
			{
				for( int i = 0; i < m_List.Count; i++ )
					RefreshFunction( m_List.GetKey(i) );
			}
		 }

		 /// <summary>
		 /// Turns a click on a block's link into an edit. The last URL segment is taken as the
		 /// block id; for example a URL ending in ".../51G" gives "51G". If the element exists and
		 /// the dialog returns OK, that block is reprinted and doc.EndModify swaps it in.
		 /// </summary>
		 void browser_Navigating( object sender, WebBrowserNavigatingEventArgs e)
		 {
			 if( !doc.ModifyMode )
				 return;

			 string id = e.Url.Segments[e.Url.Segments.Length-1];
			 HtmlElement ele = browser.Document.GetElementById( id );

			 if( ele != null )
				if( FormM3311A.ShowFunctionDiaglog( id, this ) == DialogResult.OK )
				{
					m_List[id]( id );
					doc.EndModify( ele );
				 }

			 // The navigation is always cancelled, so the generated page stays loaded whatever the
			 // dialog result.
			 e.Cancel = true;
		 }

		 /// <summary>
		 /// Reprints one block through its routine and hands the result to doc.EndModify for the
		 /// element with the same id. Ids with no element on the page are ignored.
		 /// </summary>
		 void RefreshFunction( string id )
		 {
			 if( !doc.ModifyMode || browser.Document == null ) // a browser without an engine (Mono's) has no document to redraw
				 return;

			 HtmlElement ele = browser.Document.GetElementById( id );

			 if( ele != null )
			 {
				 m_List[id]( id );
				 doc.EndModify( ele );
			 }
		 }
		 /// <summary>
		 /// Ids must match keys in spsSet and functions as well as element ids in the page. Their
		 /// order is the page order and the download order. "50N" and "51N" reuse PrintF50 and
		 /// PrintF51 and differ only in the id they pass, which selects another setpoint group.
		 /// </summary>
		 void GenerateFunctionList()
		 {
			 m_List = new CCollection<PrintFunction>();

			 m_List.Add( "SYSTEM", new PrintFunction( PrintSystem ) );
			 m_List.Add( "24", new PrintFunction( PrintF24 ) );
			 m_List.Add( "27", new PrintFunction( PrintF27 ) );
			 m_List.Add( "46", new PrintFunction( PrintF46 ) );
			 m_List.Add( "49", new PrintFunction( PrintF49 ) );
			 m_List.Add( "50", new PrintFunction( PrintF50 ) );
			 m_List.Add( "50N", new PrintFunction( PrintF50 ) );
			 m_List.Add( "50G", new PrintFunction( PrintF50G ) );
			 m_List.Add( "50BF", new PrintFunction( PrintF50BF ) );
			 m_List.Add( "51", new PrintFunction( PrintF51 ) );
			 m_List.Add( "51N", new PrintFunction( PrintF51 ) );
			 m_List.Add( "51G", new PrintFunction( PrintF51G ) );
			 m_List.Add( "59G", new PrintFunction( PrintF59G ) );
			 m_List.Add( "81", new PrintFunction( PrintF81 ) );
			 m_List.Add( "87", new PrintFunction( PrintF87 ) );
			 m_List.Add( "87GD", new PrintFunction( PrintF87GD ) );
			 m_List.Add( "IPSlogic", new PrintFunction( PrintIPSLogic ) );

			 m_List.Add( "BM", new PrintFunction( PrintBM ) );
			 m_List.Add( "TCM", new PrintFunction( PrintTCM ) );
			 m_List.Add( "TF", new PrintFunction( PrintTF ) );

			 m_List.Add( "SERSetup", new PrintFunction( PrintSERSetup ) );
			 m_List.Add( "OSCSetup", new PrintFunction( PrintOSCSetup ) );
		 }

		/// <summary>
		/// Clears m_Loaded to force a fresh device download, then regenerates every block in place.
		/// The result of LoadAllSetpoints is not checked, so blocks are refreshed even if the
		/// download failed.
		/// </summary>
		private void MenuItem_Reload_Click(object sender, EventArgs e)
		{
			m_Loaded = false;
			LoadAllSetpoints();

			 for( int i = 0; i < m_List.Count; i++ )
				 RefreshFunction( m_List.GetKey(i) );
		}

		/// <summary>
		/// Returns true without talking to the device when the data flow is local. Otherwise it
		/// downloads once per load, in a modal worker dialog, and returns false only if that dialog
		/// does not end with OK.
		/// </summary>
		bool LoadAllSetpoints()
		{
			if( CDataSet.DataSet.DataFlow is CLocalDataFlow )
				return true;

			// Download all setpoints from device
			if( !m_Loaded )
			{
				DialogWorker worker = new DialogWorker();
				worker.CancelButtonDisabled = true;
				worker.Message = "Loading data ... ";
				worker.OnWorking += OnDownloading;

				// DataFlow.Lock is held only around the modal download and is released whether the
				// dialog succeeds or fails.
				CDataSet.DataSet.DataFlow.Lock = true;
				DialogResult res = worker.ShowDialog();
				CDataSet.DataSet.DataFlow.Lock = false;

				if( res == DialogResult.OK )
				{
					m_Loaded = true;
					// Records on the device object that a complete setpoint download has happened.
					CDataSet.DataSet.Device[ "ALLSETLOADED" ] = m_Loaded;
				}
				else
					return false;
			}

			return true;
		}

		/// <summary>
		/// Worker body: loads each group in m_List order and stops at the first failure. Progress
		/// uses integer arithmetic with the multiplication first; with 22 ids, i = 0 gives 100*1/22
		/// = 4%, i = 10 gives 50%, and the last id gives 100%.
		/// </summary>
		bool OnDownloading( DialogWorker sender, object args )
		{
			int count = m_List.Count;

			for( int i = 0; i < count; i++ )
			{
				CSetpoints set = spsSet[m_List.GetKey(i)];

				if( !CDataSet.DataSet.DataFlow.LoadData( set ) )
				{
					// On failure the lock is released here, the error message is shown, and this
					// form's DialogResult is set to Abort before false is returned to the worker.
					CDataSet.DataSet.DataFlow.Lock = false;
					CMessages.ShowLoadSetpointsErrorMessage();

					DialogResult = DialogResult.Abort;
					return false;
				}

				int progress = 100 * (i+1) / count;
				sender.Percentage = progress;
				sender.Message = "Loading data: " + progress + "%";
			}

			return true;
		}

		void PrintInformation()
		{
			doc.BeginSystemInformation();

			doc.EndSystemInformation();
		}

		/// <summary>
		/// Writes the system block. Several groups of values are read as runs of consecutive
		/// setpoints, reached by following Next from a named starting key.
		/// </summary>
		void PrintSystem( string id )
		{
			CSetpoint enabled;
			CSetpoints s1 = spsSet[id];
			CDeviceBase device = CDataSet.DataSet.Device;

			doc.BeginBlock( id, "Setup System" );
			doc.BeginSubBlock( "Setup" );

			doc.PrintValue( "CT Type:", device.NominalCurrent + "A" );
			doc.PrintValue( "Frequency Type:", device.NominalFrequency + "Hz" );
			// A stored 0 means ACB; any other value means ABC.
			doc.PrintValue( "Phase Rotation:", s1["ROTATION"].Value == 0 ? "ACB" : "ABC" );
			doc.PrintValue( "Expanded I/O:", ((CSetpoints)CDataSet.DataSet.SetpointsSet[ "INIT" ])["EIO"].Value == 0 ? "Disabled" : "Enabled" );

			if( !CDataSet.DataSet.DataFlow.IsLocalMode )
			{
				// The active profile is stored starting at 0 and shown starting at 1. The empty
				// row that follows keeps the two-column layout aligned.
				doc.PrintValue( "Active Profile:", ( spsSet["PROFILE"]["ACTIVE"].Value + 1 ).ToString() );
				doc.PrintValue( "", "" ); // align
			}

			doc.PrintValue( "Nominal Voltage:", s1["NV"], "V" );

			doc.PrintValue( "VT Config:", CDataSet.DataSet.Device.AnalogChannels[0].Name );

			enabled = doc.PrintValue( "V.T. Ratio:", s1["VT"], ":1" );
			enabled = doc.PrintValue( "V.T. Ground Ratio:", s1["VGR"], ":1" );

			// The seven CT ratios are consecutive setpoints starting at CTRW1: four phase ratios
			// for W1 to W4, then ground ratios for W2 to W4.
			enabled = s1["CTRW1"];
			enabled = doc.PrintValue( "C.T. W1 Phase Ratio:", enabled, ":1" );
			enabled = doc.PrintValue( "C.T. W2 Phase Ratio:", enabled.Next, ":1" );
			enabled = doc.PrintValue( "C.T. W3 Phase Ratio:", enabled.Next, ":1" );
			enabled = doc.PrintValue( "C.T. W4 Phase Ratio:", enabled.Next, ":1" );

			enabled = doc.PrintValue( "C.T. W2 Ground Ratio:", enabled.Next, ":1" );
			enabled = doc.PrintValue( "C.T. W3 Ground Ratio:", enabled.Next, ":1" );
			enabled = doc.PrintValue( "C.T. W4 Ground Ratio:", enabled.Next, ":1" );

			// Align
			doc.PrintValue( "", "" );

			enabled = s1["DEMAND"];
			// Value 2 is shown as 30 minutes, 3 as 60 minutes, and any other value as 15 minutes.
			doc.PrintValue( "Demand Timing Method:", enabled.Value == 2 ? "30 (Minutes)" : enabled.Value == 3 ? "60 (Minutes)"  : "15 (Minutes)" );

			enabled = s1["W_DIS"];
			doc.PrintValue( "Disabled Winding:", CWindingInformation.Winding.GetDisabledWindingName() );
			doc.PrintValue( "Current Summing 1:", CWindingInformation.Winding.GetSummingWindingName() );
			doc.PrintValue( "Current Summing 2:", CWindingInformation.Winding.GetSumming2WindingName() );

			// CONNECT 0 selects the standard connection tables and the "CTW1"/"PTW1" keys; any
			// other value selects the custom tables and the underscored keys.
			bool standard = s1["CONNECT"].Value == 0;

			doc.BeginSubBlock( standard ?
				"Transformer/CT Connection (Standard)" :
				"Transformer/CT Phase Compensation (Custom)" );

			string[] strCT = standard ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strCTConnection_Custom;
			string[] strPT = standard ? FormSystemSetup.strConnection_Standard : FormSystemSetup.strPTConnection_Custom;

			enabled = s1[standard ? "CTW1" : "CTW1_"];

			if( !CWindingInformation.Winding.IsWindingDisabled( 0 ) )
				doc.PrintValue( "CT W1:", strCT[enabled.Value] );

			// The cursor advances even for disabled windings, so that W2 to W4 stay paired with
			// their own setpoints. Each value is used directly as an index into the chosen string
			// table.
			enabled = enabled.Next;
			if( !CWindingInformation.Winding.IsWindingDisabled( 1 ) )
				doc.PrintValue( "CT W2:", strCT[enabled.Value] );

			enabled = enabled.Next;
			if( !CWindingInformation.Winding.IsWindingDisabled( 2 ) )
				doc.PrintValue( "CT W3:", strCT[enabled.Value] );

			enabled = enabled.Next;
			if( !CWindingInformation.Winding.IsWindingDisabled( 3 ) )
				doc.PrintValue( "CT W4:", strCT[enabled.Value] );

			enabled = s1[ standard ? "PTW1" : "PTW1_"];

			if( !CWindingInformation.Winding.IsWindingDisabled( 0 ) )
				doc.PrintValue( "Transformer W1:", strPT[enabled.Value] );

			enabled = enabled.Next;
			if( !CWindingInformation.Winding.IsWindingDisabled( 1 ) )
				doc.PrintValue( "Transformer W2:", strPT[enabled.Value] );

			enabled = enabled.Next;
			if( !CWindingInformation.Winding.IsWindingDisabled( 2 ) )
				doc.PrintValue( "Transformer W3:", strPT[enabled.Value] );

			enabled = enabled.Next;
			if( !CWindingInformation.Winding.IsWindingDisabled( 3 ) )
				doc.PrintValue( "Transformer W4:", strPT[enabled.Value] );

			if( !standard )
			{
				// ZSENABLE has one bit per winding, bit 0 for W1 to bit 3 for W4, and disabled
				// windings are left out. For example, a value of 5 with no disabled winding prints
				// "W1 W3 ".
				enabled = s1[ "ZSENABLE" ];
				doc.PrintValue( "Zero Sequence Filter Enabled:",
					(((enabled.Value & 1) != 0 && !CWindingInformation.Winding.IsWindingDisabled( 0 )) ? "W1 " : "") +
					(((enabled.Value & 2) != 0 && !CWindingInformation.Winding.IsWindingDisabled( 1 )) ? "W2 " : "") +
					(((enabled.Value & 4) != 0 && !CWindingInformation.Winding.IsWindingDisabled( 2 )) ? "W3 " : "") +
					(((enabled.Value & 8) != 0 && !CWindingInformation.Winding.IsWindingDisabled( 3 )) ? "W4" : "")
				);
			}

			doc.BeginSubBlock( "Sealin Time" );

			enabled = s1["SEAL1"];
			// The number of seal-in rows follows the expanded I/O switch. Each row steps the
			// cursor on from the setpoint that PrintValue returns.
			int outputCount = CIOExt.EnableExtendedIO ? CIOAssign.OutputsCount : CIOExt.RegularOutputsCount;
			for( int i = 0; i < outputCount; i++ )
				enabled = doc.PrintValue( "Output " + (i+1) + ": ", enabled, "Cycles" ).Next;

			doc.BeginSubBlock( "I/O Settings" );

			enabled = s1["LATCH"];
			// Latched outputs are stored at LATCH and pulsed outputs in the setpoint right after
			// it.
			doc.PrintValue( "Latched Outputs:", OutputsToString( enabled ) );
			doc.PrintValue( "Pulsed Outputs:", OutputsToString(enabled.Next ) );

			enabled = s1["INACT"];
			doc.PrintValue( "Active Inputs (Open):", InputsToString( enabled ) );

			doc.EndBlock();
		}

		/// <summary>
		/// 24 block: two definite-time elements printed with pickup and delay, then an inverse-time
		/// element whose pickup, curve, time dial and reset rate are consecutive setpoints.
		/// </summary>
		void PrintF24( string id )
		{
			CSetpoint s;
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["DT1.E"] );
			PrintPUDL( s1["DT1.PU"], "%" );

			StartSubBlock( function.Functions[1], s1["DT2.E"] );
			PrintPUDL( s1["DT2.PU"], "%" );

			StartSubBlock( function.Functions[2], s1["IT.E"] );
			s = doc.PrintValue( "Pickup:", s1["IT.PU"], "%" );
			s = doc.PrintValue( "Curve:", s.Next, null );
			s = doc.PrintValue( "Time Dial:", s.Next, null );
			s = doc.PrintValue( "Reset Rate:", s.Next, "sec" );

			doc.EndBlock();
		}

		void PrintF27( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["1.E"] );
			doc.PrintValue( "Pickup:", s1["1.PU"], "V" );
			doc.PrintValue( "Inhibit Voltage:", s1["1.INHIBIT"], "V" );
			// A stored 0 means the inhibit is Disabled; any other value means Enabled.
			doc.PrintValue( "Inhibit", s1["1.INH_EN"].Value == 0 ? "Disabled" : "Enabled" );
			doc.PrintDelay( s1["1.DL"] );

			doc.EndBlock();
		}

		/// <summary>
		/// Windings W2 to W4 each get a definite-time element and an inverse-time element, taking
		/// Functions entries in pairs (0/1, 2/3, 4/5).
		/// </summary>
		void PrintF46( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["W2DT.E"] );
			PrintPUDL( s1["W2DT.PU"], "A" );

			PrintInverseTime( s1, function.Functions[1].Name, "W2IT" );

			StartSubBlock( function.Functions[2], s1["W3DT.E"] );
			PrintPUDL( s1["W3DT.PU"], "A" );

			PrintInverseTime( s1, function.Functions[3].Name, "W3IT" );

			StartSubBlock( function.Functions[4], s1["W4DT.E"] );
			PrintPUDL( s1["W4DT.PU"], "A" );

			PrintInverseTime( s1, function.Functions[5].Name, "W4IT" );

			doc.EndBlock();
		}


		void PrintF49( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["1.E"] );

			// Time constant, maximum overload current and current selection are three consecutive
			// setpoints.
			CSetpoint s = doc.PrintValue( "Time Constant:", s1["1.TC"], "min" );
			s = doc.PrintValue( "Max Overload Current:", s.Next, "A" );
			doc.PrintValue("Current Selection:",CWindingInformation.Winding.GetSelectedCurrentCaption(s.Next.Value));

			doc.EndBlock();
		}

		/// <summary>
		/// Eight elements, two per winding (W11/W12 through W41/W42), each matched by position to
		/// Functions[0..7]. Each is followed by its current-selection caption read from the ".W"
		/// key.
		/// </summary>
		void PrintF50( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["W11.E"] );
			PrintPUDL( s1["W11.PU"], "A" );
			doc.PrintValue( "Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W11.W"].Value  )  );

			StartSubBlock( function.Functions[1], s1["W12.E"] );
			PrintPUDL( s1["W12.PU"], "A" );
			doc.PrintValue( "Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W12.W"].Value  ) );

			StartSubBlock( function.Functions[2], s1["W21.E"] );
			PrintPUDL( s1["W21.PU"], "A" );
			doc.PrintValue( "Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W21.W"].Value  ) );

			StartSubBlock( function.Functions[3], s1["W22.E"] );
			PrintPUDL( s1["W22.PU"], "A" );
			doc.PrintValue( "Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W22.W"].Value  ) );

			StartSubBlock( function.Functions[4], s1["W31.E"] );
			PrintPUDL( s1["W31.PU"], "A" );
			doc.PrintValue( "Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W31.W"].Value ) );

			StartSubBlock( function.Functions[5], s1["W32.E"] );
			PrintPUDL( s1["W32.PU"], "A" );
			doc.PrintValue( "Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W32.W"].Value ) );

			StartSubBlock( function.Functions[6], s1["W41.E"] );
			PrintPUDL( s1["W41.PU"], "A" );
			doc.PrintValue( "Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W41.W"].Value  ) );

			StartSubBlock( function.Functions[7], s1["W42.E"] );
			PrintPUDL( s1["W42.PU"], "A" );
			doc.PrintValue( "Current Selection:", CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W42.W"].Value  ) );

			doc.EndBlock();
		}

		void PrintF50G( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["W21.E"] );
			PrintPUDL( s1["W21.PU"], "A" );

			StartSubBlock( function.Functions[1], s1["W22.E"] );
			PrintPUDL( s1["W22.PU"], "A" );

			StartSubBlock( function.Functions[2], s1["W31.E"] );
			PrintPUDL( s1["W31.PU"], "A" );

			StartSubBlock( function.Functions[3], s1["W32.E"] );
			PrintPUDL( s1["W32.PU"], "A" );

			StartSubBlock( function.Functions[4], s1["W41.E"] );
			PrintPUDL( s1["W41.PU"], "A" );

			StartSubBlock( function.Functions[5], s1["W42.E"] );
			PrintPUDL( s1["W42.PU"], "A" );

			doc.EndBlock();
		}

		/// <summary>
		/// Per winding, the setpoints after ".PU" are read as: input mask low word, input mask high
		/// word, output mask, residual pickup. The delay is read by its own ".DL" key.
		/// </summary>
		void PrintF50BF( string id )
		{
			CSetpoint s;
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["W1.E"] );

			s = s1["W1.PU"];
			doc.PrintValue( "Phase Pickup:", s, "A" );
			s = s.Next;
			doc.PrintDelay( s1["W1.DL"] );
			doc.PrintValue( "Input Initiate:", InputsToString( s ) );
			s = s.Next.Next;
			doc.PrintValue( "Output Initiate:", OutputsToString( s ) );
			s = s.Next;
			doc.PrintValue( "Residual Pickup:", s, "A" );
			s = s.Next;

			StartSubBlock( function.Functions[1], s1["W2.E"] );

			s = s1["W2.PU"];
			doc.PrintValue( "Phase Pickup:", s, "A" );
			s = s.Next;
			doc.PrintDelay( s1["W2.DL"] );
			doc.PrintValue( "Input Initiate:", InputsToString( s ) );
			s = s.Next.Next;
			doc.PrintValue( "Output Initiate:", OutputsToString( s ) );
			s = s.Next;
			doc.PrintValue( "Residual Pickup:", s, "A" );
			s = s.Next;

			StartSubBlock( function.Functions[2], s1["W3.E"] );

			s = s1["W3.PU"];
			doc.PrintValue( "Phase Pickup:", s, "A" );
			s = s.Next;
			doc.PrintDelay( s1["W3.DL"] );
			doc.PrintValue( "Input Initiate:", InputsToString( s ) );
			s = s.Next.Next;
			doc.PrintValue( "Output Initiate:", OutputsToString( s ) );
			s = s.Next;
			doc.PrintValue( "Residual Pickup:", s, "A" );
			s = s.Next;

			StartSubBlock( function.Functions[3], s1["W4.E"] );

			s = s1["W4.PU"];
			doc.PrintValue( "Phase Pickup:", s, "A" );
			s = s.Next;
			doc.PrintDelay( s1["W4.DL"] );
			doc.PrintValue( "Input Initiate:", InputsToString( s ) );
			s = s.Next.Next;
			doc.PrintValue( "Output Initiate:", OutputsToString( s ) );
			s = s.Next;
			doc.PrintValue( "Residual Pickup:", s, "A" );
			s = s.Next;

			doc.EndBlock();
		}

		/// <summary>
		/// Four inverse-time elements, W1 to W4, each followed by a current-selection caption from
		/// its ".W" key.
		/// </summary>
		void PrintF51( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			PrintInverseTime( s1, function.Functions[0].Name, "W1" );
			doc.PrintValue("Current Selection:",CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W1.W"].Value ) );

			PrintInverseTime( s1, function.Functions[1].Name, "W2" );
			doc.PrintValue("Current Selection:",CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W2.W"].Value ) );

			PrintInverseTime( s1, function.Functions[2].Name, "W3" );
			doc.PrintValue("Current Selection:",CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W3.W"].Value ) );

			PrintInverseTime( s1, function.Functions[3].Name, "W4" );
			doc.PrintValue("Current Selection:",CWindingInformation.Winding.GetSelectedCurrentCaption( s1["W4.W"].Value ) );

			doc.EndBlock();
		}

		void PrintF51G( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			PrintInverseTime( s1, function.Functions[0].Name, "W2" );
			PrintInverseTime( s1, function.Functions[1].Name, "W3" );
			PrintInverseTime( s1, function.Functions[2].Name, "W4" );

			doc.EndBlock();
		}
		void PrintF59G( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["1.E"] );
			PrintPUDL( s1["1.PU"], "V" );

			StartSubBlock( function.Functions[1], s1["2.E"] );
			PrintPUDL( s1["2.PU"], "V" );

			doc.EndBlock();
		}
		/// <summary>
		/// Four frequency elements with keys "1" to "4", each printed with pickup in Hz and delay.
		/// </summary>
		void PrintF81( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["1.E"] );
			PrintPUDL( s1["1.PU"], "Hz" );

			StartSubBlock( function.Functions[1], s1["2.E"] );
			PrintPUDL( s1["2.PU"], "Hz" );

			StartSubBlock( function.Functions[2], s1["3.E"] );
			PrintPUDL( s1["3.PU"], "Hz" );

			StartSubBlock( function.Functions[3], s1["4.E"] );
			PrintPUDL( s1["4.PU"], "Hz" );

			doc.EndBlock();
		}

		/// <summary>
		/// 87 block: a high-set element, then the restrained element whose pickup, two slopes and
		/// break point are consecutive setpoints, then harmonic restraint and CT taps.
		/// </summary>
		void PrintF87( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["H.E"] );
			PrintPUDL( s1["H.PU"], "PU" );

			StartSubBlock( function.Functions[1], s1["T.E"] );

			CSetpoint s = doc.PrintValue( "Pickup:", s1["T.PU"], "PU" );
			s = doc.PrintValue( "Slope 1:", s.Next, "%" );
			s = doc.PrintValue( "Slope 2:", s.Next, "%" );
			s = doc.PrintValue( "Break Point:", s.Next, "PU" );

			s = s1["T.24H.E"];
			// For the restraint modes, 0 means Disabled, 1 means Enabled and any other value means
			// W/Cross Average. The restraint percentage is the setpoint before the enable
			// setpoint; when disabled, an empty row keeps the layout aligned.
			doc.PrintValue( "Even Harm. Restr.:", s.Value == 0 ? "Disabled" : s.Value == 1 ? "Enabled" : "W/Cross Average" );
			if( s.Value != 0 )
				doc.PrintValue( "Even Harm. Restr.:", s.Previous, "%" );
			else
				doc.PrintValue( "", "" );

			s = s1["T.5H.E"];
			doc.PrintValue( "5th Harm. Restr.:", s.Value == 0 ? "Disabled" : s.Value == 1 ? "Enabled" : "W/Cross Average" );
			doc.PrintValue( "", "" );

			// For 5th harmonic restraint, the percentage is the setpoint before the enable
			// setpoint and the pickup is the one after it. Both rows are printed only when the
			// restraint is not disabled.
			if( s.Value != 0 )
			{
				doc.PrintValue( "5th Harm. Restr.:", s.Previous, "%" );
				doc.PrintValue( "5th Harm. Restr. Pickup:", s.Next, "PU" );
			}

			// CT Tap

			s = s1[ "W1.TAP" ]; // just for check
			doc.BeginSubBlock( "CT Tap" );
			s = doc.PrintValue( "W1:", s1["W1.TAP"], null );
			s = doc.PrintValue( "W2:", s.Next, null );
			s = doc.PrintValue( "W3:", s.Next, null );
			s = doc.PrintValue( "W4:", s.Next, null );

			doc.EndBlock();
		}

		/// <summary>
		/// Per winding, the first element gets pickup and delay through PrintPUDL, and the second
		/// gets its delay by its own ".DL" key. Directional flags, CT correction and 3I0 summing
		/// follow for W2 to W4.
		/// </summary>
		void PrintF87GD( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["W21.E"] );
			PrintPUDL( s1["W21.PU"], "A" );

			StartSubBlock( function.Functions[1], s1["W22.E"] );
			doc.PrintValue( "Pickup:", s1["W22.PU"], "A" );
			doc.PrintDelay( s1["W22.DL"] );

			StartSubBlock( function.Functions[2], s1["W31.E"] );
			PrintPUDL( s1["W31.PU"], "A" );

			StartSubBlock( function.Functions[3], s1["W32.E"] );
			doc.PrintValue( "Pickup:", s1["W32.PU"], "A" );
			doc.PrintDelay( s1["W32.DL"] );

			StartSubBlock( function.Functions[4], s1["W41.E"] );
			PrintPUDL( s1["W41.PU"], "A" );

			StartSubBlock( function.Functions[5], s1["W42.E"] );
			doc.PrintValue( "Pickup:", s1["W42.PU"], "A" );
			doc.PrintDelay( s1["W42.DL"] );

			// Directional

			doc.BeginSubBlock( "Directional" );

				CSetpoint s = s1["W2.DIR"];
			doc.PrintValue( "W2:", CheckEnable(s.Value) );
				s = s1["W3.DIR"];
			doc.PrintValue( "W3:", CheckEnable(s.Value) );
				s = s1["W4.DIR"];
			doc.PrintValue( "W4:", CheckEnable(s.Value) );

			// CT correction

			doc.BeginSubBlock( "CT Correction" );

				s = s1["W2.CTR"];
			doc.PrintValue( "W2:", s, null );
				s = s1["W3.CTR"];
			doc.PrintValue( "W3:", s, null );
				s = s1["W4.CTR"];
			doc.PrintValue( "W4:", s, null );

			// 3I0 current summing

			doc.BeginSubBlock( "3I0 Current Summing" );
			// The first argument is the winding index starting at 0, so 1 to 3 stand for W2 to W4.
			doc.PrintValue( "W2:", CWindingInformation.Winding.Get3I0SummingCaption(1,s1["W2.W"].Value) );
			doc.PrintValue( "W3:", CWindingInformation.Winding.Get3I0SummingCaption(2,s1["W3.W"].Value ) );
			doc.PrintValue( "W4:", CWindingInformation.Winding.Get3I0SummingCaption(3,s1["W4.W"].Value) );

			doc.EndBlock();
		}


		/// <summary>
		/// Bits of SEL choose the timing method per winding: bit 0 for W1, bit 1 for W2, bit 2 for
		/// W3, bit 3 for W4. A set bit means I²T with kA² Cycles, a clear bit IT with kA Cycles.
		/// For example, SEL = 5 puts W1 and W3 on I²T.
		/// </summary>
		void PrintBM( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			CSetpoint s;
			CSetpoint sel = s1["SEL"];
			CSetpoint sFASArray = s1[ "W1.ARCA" ]; // Z => 3 W1.ARCA, W1.ARCB, W1.ARCC
			string unit = (sel.Value & 1) == 0 ? "kA Cycles" : "kA² Cycles";

			StartSubBlock( function.Functions[0], s1["W1.E"] );
			s = s1["W1.PU"];
			doc.PrintValue( "Pickup:", s, unit );
			s = s.Next;
			doc.PrintDelay( s1["W1.DL"] );
			doc.PrintValue( "Input Initiate:", InputsToString( s ) );
			s = s.Next.Next;
			doc.PrintValue( "Output Initiate:", OutputsToString( s ) );
			s = s.Next;
			// sFASArray keeps advancing across all four sub-blocks, reading twelve consecutive
			// preset accumulators in order W1A to W4C.
			doc.PrintValue( "Preset Accumulator W1A:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Preset Accumulator W1B:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Preset Accumulator W1C:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Timing Method Selection:", (sel.Value & 1) == 0 ? "IT" : "I²T" );

			StartSubBlock( function.Functions[1], s1["W2.E"] );
			s = s1["W2.PU"];
			unit = (sel.Value & 2) == 0 ? "kA Cycles" : "kA² Cycles";
			doc.PrintValue( "Pickup:", s, unit );
			s = s.Next;
			doc.PrintDelay( s1["W2.DL"] );
			doc.PrintValue( "Input Initiate:", InputsToString( s ) );
			s = s.Next.Next;
			doc.PrintValue( "Output Initiate:", OutputsToString( s ) );
			s = s.Next;
			doc.PrintValue( "Preset Accumulator W2A:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Preset Accumulator W2B:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Preset Accumulator W2C:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Timing Method Selection:", (sel.Value & 2) == 0 ? "IT" : "I²T" );

			StartSubBlock( function.Functions[2], s1["W3.E"] );
			s = s1["W3.PU"];
			unit = (sel.Value & 4) == 0 ? "kA Cycles" : "kA² Cycles";
			doc.PrintValue( "Pickup:", s, unit );
			s = s.Next;
			doc.PrintDelay( s1["W3.DL"] );
			doc.PrintValue( "Input Initiate:", InputsToString( s ) );
			s = s.Next.Next;
			doc.PrintValue( "Output Initiate:", OutputsToString( s ) );
			s = s.Next;
			doc.PrintValue( "Preset Accumulator W3A:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Preset Accumulator W3B:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Preset Accumulator W3C:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Timing Method Selection:", (sel.Value & 4) == 0 ? "IT" : "I²T" );

			StartSubBlock( function.Functions[3], s1["W4.E"] );
			s = s1["W4.PU"];
			unit = (sel.Value & 8) == 0 ? "kA Cycles" : "kA² Cycles";
			doc.PrintValue( "Pickup:", s, unit );
			s = s.Next;
			doc.PrintDelay( s1["W4.DL"] );
			doc.PrintValue( "Input Initiate:", InputsToString( s ) );
			s = s.Next.Next;
			doc.PrintValue( "Output Initiate:", OutputsToString( s ) );
			s = s.Next;
			doc.PrintValue( "Preset Accumulator W4A:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Preset Accumulator W4B:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Preset Accumulator W4C:", sFASArray, unit ); sFASArray = sFASArray.Next;
			doc.PrintValue( "Timing Method Selection:", (sel.Value & 8) == 0 ? "IT" : "I²T" );

			doc.EndBlock();
		}

		void PrintTCM( string id )
		{
			// A null TCMCCM setting prints only the first element's delay. A non-null setting adds
			// its drop delay, and a non-empty setting also prints elements 2 to 4.
			string support = ((CStringCollection)CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"])["TCMCCM"];
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, function.Name + ": " +
				function.Description, function.Enabled );

			StartSubBlock( function.Functions[0], s1["1.E"] );
			CSetpoint s = doc.PrintDelay( s1["1.DL"] );
			if( support != null )
			{
				doc.PrintValue( "Drop Delay:", s.Next, "Cycles" );

				if( support.Length > 0 )
				{
					StartSubBlock( function.Functions[1], s1["2.E"] );
					s = doc.PrintDelay( s1["2.DL"] );
					s = doc.PrintValue( "Drop Delay:", s.Next, "Cycles" );

					StartSubBlock( function.Functions[2], s1["3.E"] );
					// The delays of elements 3 and 4 are reached through Next from the previous
					// drop delay, not by their keys.
					s = doc.PrintDelay( s.Next );
					s = doc.PrintValue( "Drop Delay:", s.Next, "Cycles" );

					StartSubBlock( function.Functions[3], s1["4.E"] );
					s = doc.PrintDelay( s.Next );
					s = doc.PrintValue( "Drop Delay:", s.Next, "Cycles" );
				}
			}

			doc.EndBlock();
		}

		void PrintTF( string id )
		{
			CFunction function = functions[id];
			CSetpoints s1 = spsSet[id];

			doc.BeginBlock( id, id + ": " + function.Description, function.Enabled );

			CSetpoint s = s1["1.THRESH"];

			StartSubBlock( function.Functions[0], s1["1.E"] );
			doc.PrintValue( "Through Fault Current Threshold:", s, "A" );

			s = s.Next.Next; // skip perison setting
			// The I²T limit is two 16-bit words, high word first. For example, 2 and 5 give
			// 2*65536 + 5 = 131077.
			doc.PrintValue( "Pickup Cumulative I²T Limit:", ( (s.Value  << 16 ) + s.Next.Value).ToString() +  " (kA² Cycles)" );

			s = s.Next.Next; // skip perison setting
			doc.PrintValue( "Pickup Operation Limit:", s, "Operations" );
			s = s.Next;
			doc.PrintValue( "Through Fault Current Time Delay:", s, "Cycles" );

			s = s1["1.SEL"];
			doc.PrintValue("Current Selection:",CWindingInformation.Winding.GetSelectedCurrentCaption(s.Value));

			s = s1["1.INRUSH"];
			doc.PrintValue( "Inrush Block by Even Harmonics:", s.Value == 0 ? "Disabled" : "Enabled" );

			s = s1["PRESET"];
			// PRESET is four 16-bit words, high word first, joined into a 64-bit value, shifted
			// right by 14 and cast to int before division by 1000. For example, words 0, 0, 250, 0
			// give 16384000 >> 14 = 1000, printed as 1.00.
			double value = (int)( ( (long)s.Value << 48 ) +
								( (long)s.Next.Value << 32 ) +
								( (long)s.Next.Next.Value << 16  ) +
								( (long)s.Next.Next.Next.Value  ) >> 14  ) / 1000.0;

			doc.PrintValue( "Preset Cumulative I²T:",value.ToString("F2") + " (kA² Cycles)" );

			doc.EndBlock();
		}

		/// <summary>
		/// Six IPSlogic elements are printed in sub-blocks #1 to #6.
		/// </summary>
		void PrintIPSLogic( string id )
		{
			CFunction function = functions[id];
			CSetpoints sps = spsSet[id];

			doc.BeginBlock( id, id, function.Enabled );

			for( int i = 0; i < 6; i++ )
				PrintIPSLogicSubBlock( sps, i );

			doc.EndBlock();
		}

		/// <summary>
		/// index starts at 0 and is used for bit positions in the shared DROPT and OUTOPT words.
		/// index1 starts at 1 and prefixes the per-element keys, as in "3.E".
		/// </summary>
		void PrintIPSLogicSubBlock(CSetpoints s, int index)
		{
			CSetpoint s1;
			string index1 = ( index + 1 ).ToString();

			StartSubBlock( "IPSlogic #" + index1, s[index1 + ".E"] );

			// Initiating

			s1 = s[index1 + ".IINIT"];
			doc.PrintValue( "Initiating Inputs:", InputsToString(s1) );
			s1 = s1.Next.Next;
			doc.PrintValue( "Initiating Outputs:", OutputsToString(s1) );
			s1 = s1.Next;
			doc.PrintLine( "Initiating Function Trip:", FunctionStatus.GetActiveFunctionNames( s[ index1 + ".FINIT" ] ) );

			int fi = s[ index1 + ".FINIT4" ].Value;
			// Bits 12, 13 and 14 of FINIT4 select phases A, B and C. For example, 0x5000 sets bits
			// 12 and 14 and prints "A C".
			doc.PrintValue( "Initiating 87H/T Phase:",
				((fi & (1 << 12)) != 0 ? "A " : "") +
				((fi & (1 << 13)) != 0 ? "B " : "") +
				((fi & (1 << 14)) != 0 ? "C" : "") );

			// Gate

			int gate = s[ index1 + ".GATE" ].Value;
			// GATE bits: bit 2 for inputs, bit 0 for outputs, bit 3 for blocking plus bit 8 for
			// NOT, bit 1 for function trip plus bit 7 for NOT, bit 4 for the gateway. A set bit
			// means AND. For example, 0x10A gives blocking "AND NOT" and function trip "AND", with
			// the rest OR.
			doc.PrintValue( "Initiating Inputs Gate:", (gate & (1 << 2)) != 0 ? "AND" : "OR" );
			doc.PrintValue( "Initiating Outputs Gate:", (gate & (1 << 0)) != 0 ? "AND" : "OR" );
			doc.PrintValue( "Blocking Inputs Gate:", ( ( gate & (1<<3) ) != 0 ? "AND" : "OR" ) + ( (gate & (1<<8)) != 0 ? " NOT" : "" ) );
			doc.PrintValue( "Initiating Function Trip Gate:", ( (gate & (1 << 1)) != 0 ? "AND" : "OR" ) + ( (gate & (1<<7)) != 0 ? " NOT" : "" )  );
			doc.PrintValue( "Gateway:", (gate & (1<<4)) != 0 ? "AND" : "OR" );

			// COM INIT
			s1 = s[ index1 + ".COMINIT"];

			// Initiate via comm, block via comm and the delay are three consecutive setpoints
			// starting at COMINIT.
			doc.PrintValue( "Initiate via Comm:", CheckEnable(s1.Value) );
			s1 = s1.Next;
			doc.PrintValue( "Block via Comm:", CheckEnable(s1.Value) );
			s1 = s1.Next;
			doc.PrintDelay( s1 );

			// RESET / DROPOUT
			s1 = s[ index1 + ".DRDL" ];
			doc.PrintValue( "Reset/Dropout Delay:", s1, "Cycles" );
			// DROPT has one bit per element: a set bit prints Drop and a clear bit prints Reset.
			doc.PrintValue( "Reset/Dropout:", ( s["DROPT"].Value & (1 << index ) ) == 0 ? "Reset" : "Drop" );

			// PROFILE
			s1 = s[ index1 + ".PROFILE"];
			// A profile of 0 prints "Not Activated"; any other value prints "#" and the number.
			doc.PrintValue( "Profile:", s1.Value == 0 ? "Not Activated" : "#" + s1.Value );

			doc.PrintValue( "Reset Latched output:",
				( s["OUTOPT"].Value & ( 1 << index ) )  == 0 ?
				"" : "Enabled" );
		}

		/// <summary>
		/// Sequence-of-events setup: function pickup, trip and dropout lists separated by rules,
		/// then input and output masks. Each input mask's high word is read from its own
		/// underscored key.
		/// </summary>
		void PrintSERSetup( string id )
		{
			CSetpoints s1 = spsSet[id];
			doc.BeginBlock( id, "Setup Sequence of Events Recorder" );
			doc.BeginSubBlock( "Setup" );

			doc.PrintLine( "Function Pickup:",
				FunctionStatus.GetActiveFunctionNames( s1[ "FPU" ] ) );
			doc.Append( "<HR>" );

			doc.PrintLine( "Function Trip:",
				FunctionStatus.GetActiveFunctionNames( s1[ "FTO" ] ) );
			doc.Append( "<HR>" );

			doc.PrintLine( "Function Dropout:",
				FunctionStatus.GetActiveFunctionNames( s1 [ "FDR" ] ) );
			doc.Append( "<HR>" );

			doc.PrintValue( "Inputs Pickup:", InputsToString( s1["INPU"], s1["INPU_"] ) );

			doc.PrintValue( "Outputs Pickup:",
				OutputsToString( s1[ "OUTPU" ] ) );

			doc.PrintValue( "Inputs Drop:", InputsToString( s1["INDR"], s1["INDR_"] ) );

			doc.PrintValue( "Outputs Drop:",
				OutputsToString( s1[ "OUTDR" ] ) );

			doc.EndBlock();
		}

		/// <summary>
		/// Oscillograph setup is laid out like the SER block. A WINDING value of 1 stores W1 and
		/// W2, 0 stores all windings, and any other value stores W1, W2 and W3.
		/// </summary>
		void PrintOSCSetup( string id )
		{
			CSetpoints s1 = spsSet[id];
			doc.BeginBlock( id, "Setup Oscillograph Recorder" );
			doc.BeginSubBlock( "Setup" );

			doc.PrintLine( "Function Pickup:",
				FunctionStatus.GetActiveFunctionNames( s1[ "FPU" ] ) );
			doc.Append( "<HR>" );

			doc.PrintLine( "Function Trip:",
				FunctionStatus.GetActiveFunctionNames( s1[ "FTO" ] ) );
			doc.Append( "<HR>" );

			doc.PrintValue( "Triggered Inputs:",
				InputsToString( s1["IN"], s1["IN_"] ) );

			doc.PrintValue( "Triggered Outputs:",
				OutputsToString( s1[ "OUT" ] ) );

			doc.PrintValue( "Partitions:", s1[ "PART" ].Value.ToString() );

			doc.PrintValue( "Post Delay:", s1[ "DL" ], "%" );

			int windingCfg = s1[ "WINDING" ].Value;

			doc.PrintValue( "Winding Config:",
				windingCfg == 1 ? "Store W1 and W2" :
				windingCfg == 0 ? "Store All Windings" :
				"Store W1, W2 and W3" );

			doc.EndBlock();
		}

        private void FormAllSettings_Leave(object sender, EventArgs e)
        {
            Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Besides building the controls, this sets the browser to start with navigation disabled
        /// until FormAllSettings_Load enables it. It also hides the Reload and Close buttons, maps
        /// Ctrl+P to Print and hooks the Load event.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormAllSettings ) );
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
            this._Tools.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Reload,
            this.toolStripSeparator1,
            this.MenuItem_Print,
            this.MenuItem_PrintPreview,
            this.toolStripButton2} );
            this._Tools.Location = new System.Drawing.Point( 0, 0 );
            this._Tools.Name = "_Tools";
            this._Tools.Size = new System.Drawing.Size( 764, 25 );
            this._Tools.TabIndex = 0;
            this._Tools.Text = "toolStrip1";
            // 
            // MenuItem_Reload
            // 
            this.MenuItem_Reload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItem_Reload.Image = (( System.Drawing.Image )( resources.GetObject( "MenuItem_Reload.Image" ) ));
            this.MenuItem_Reload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItem_Reload.Name = "MenuItem_Reload";
            this.MenuItem_Reload.Size = new System.Drawing.Size( 44, 22 );
            this.MenuItem_Reload.Text = "Reload";
            this.MenuItem_Reload.Visible = false;
            this.MenuItem_Reload.Click += new System.EventHandler( this.MenuItem_Reload_Click );
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
            // 
            // MenuItem_Print
            // 
            this.MenuItem_Print.Image = (( System.Drawing.Image )( resources.GetObject( "MenuItem_Print.Image" ) ));
            this.MenuItem_Print.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_Print.Name = "MenuItem_Print";
            this.MenuItem_Print.ShortcutKeys = (( System.Windows.Forms.Keys )( (System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control) ));
            this.MenuItem_Print.Size = new System.Drawing.Size( 57, 25 );
            this.MenuItem_Print.Text = "&Print";
            this.MenuItem_Print.Click += new System.EventHandler( this.MenuItem_Print_Click );
            // 
            // MenuItem_PrintPreview
            // 
            this.MenuItem_PrintPreview.Image = (( System.Drawing.Image )( resources.GetObject( "MenuItem_PrintPreview.Image" ) ));
            this.MenuItem_PrintPreview.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_PrintPreview.Name = "MenuItem_PrintPreview";
            this.MenuItem_PrintPreview.Size = new System.Drawing.Size( 98, 25 );
            this.MenuItem_PrintPreview.Text = "Print Pre&view";
            this.MenuItem_PrintPreview.Click += new System.EventHandler( this.MenuItem_PrintPreview_Click );
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = (( System.Drawing.Image )( resources.GetObject( "toolStripButton2.Image" ) ));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size( 37, 22 );
            this.toolStripButton2.Text = "Close";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler( this.toolStripButton2_Click );
            // 
            // browser
            // 
            this.browser.AllowNavigation = false;
            this.browser.AllowWebBrowserDrop = false;
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.IsWebBrowserContextMenuEnabled = false;
            this.browser.Location = new System.Drawing.Point( 0, 25 );
            this.browser.MinimumSize = new System.Drawing.Size( 400, 200 );
            this.browser.Name = "browser";
            this.browser.ScriptErrorsSuppressed = true;
            this.browser.Size = new System.Drawing.Size( 764, 499 );
            this.browser.TabIndex = 1;
            this.browser.WebBrowserShortcutsEnabled = false;
            // 
            // FormAllSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size( 764, 524 );
            this.Controls.Add( this.browser );
            this.Controls.Add( this._Tools );
            this.MinimumSize = new System.Drawing.Size( 400, 300 );
            this.Name = "FormAllSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "All Setpoints";
            this.Load += new System.EventHandler( this.FormAllSettings_Load );
            this._Tools.ResumeLayout( false );
            this._Tools.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

		/// <summary>
		/// Builds a 32-bit input mask from this setpoint (low 16 bits) and the next one (high 16
		/// bits). For example, 0x0003 and 0x0001 give 0x10003.
		/// </summary>
		string InputsToString( CSetpoint inputs )
		{
			int value = inputs.Value | ( inputs.Next.Value << 16 );
			return CIOExt.GetActiveInput( value );
		}

		/// <summary>
		/// Same as the one-argument overload, but the high word comes from a setpoint given
		/// explicitly rather than from Next.
		/// </summary>
		string InputsToString( CSetpoint input, CSetpoint input1 )
		{
			int value = input.Value | ( input1.Value << 16 );
			return CIOExt.GetActiveInput( value );
		}

		string OutputsToString( CSetpoint outputs )
		{
			return CIOExt.GetActiveOutput( outputs.Value );
		}

		/// <summary>
		/// The header is marked enabled only when the function is enabled and the enable bit is set
		/// in func. func and the setpoint after it hold the input mask, and the setpoint two after
		/// func holds the output mask.
		/// </summary>
		void StartSubBlock( CFunction function, CSetpoint func )
		{
			doc.BeginSubBlock( function.Name,
				( function.Enabled && (func.Value & m_FunctionEnableMask) != 0 ) );
			doc.PrintInputs( InputsToString( func ) );
			doc.PrintOutputs( OutputsToString( func.Next.Next ) );
		}

		/// <summary>
		/// Same layout as the CFunction overload, but enablement depends only on the enable bit in
		/// func.
		/// </summary>
		void StartSubBlock( string description, CSetpoint func )
		{
			doc.BeginSubBlock( description,
				( (func.Value & m_FunctionEnableMask) != 0 ) );
			doc.PrintInputs( InputsToString( func ) );
			doc.PrintOutputs( OutputsToString( func.Next.Next ) );
		}

		bool SubBlockEnabled( CSetpoint en )
		{
			return ( en.Value & m_FunctionEnableMask ) != 0;
		}

		/// <summary>
		/// Prints the pickup, then reads the delay from the setpoint that follows the one
		/// PrintValue returns.
		/// </summary>
		void PrintPUDL( CSetpoint s, string unit )
		{
			s = doc.PrintValue( "Pickup:", s, unit );
			doc.PrintDelay( s.Next );
		}

		string CheckEnable( int value )
		{
			 if( value != 0 )
				 return "Enabled";

			 return "Disabled";
		}

		/// <summary>
		/// Prints an inverse-time element from keys built from the id, such as "W2.E" and "W2.PU".
		/// The curve and time dial are the first and second setpoints after the pickup, and the
		/// curve number is turned into a name by InverseTimeCurves.
		/// </summary>
		void PrintInverseTime( CSetpoints s1, string caption, string id )
		{
			StartSubBlock( caption, s1[id + ".E"] );
			CSetpoint sCur = doc.PrintValue( "Pickup:", s1[id + ".PU"], "A" );
			doc.PrintValue("Curve:", InverseTimeCurves.GetCurveType( sCur.Next.Value ));
			doc.PrintValue( "Time Dial:", sCur.Next.Next, null );
		}
    }
}
