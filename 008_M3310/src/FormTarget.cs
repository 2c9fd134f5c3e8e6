/*
 * Downloads up to 32 target records from the relay, decodes each into a keyed collection, and
 * shows them as a list with a detail pane for the selected record. Each record holds outputs,
 * inputs, function picked-up/operated states with phase suffixes, seven currents and a time text.
 * On load, FormTarget_Load calls LoadTargetData, which runs OnDownloading inside a modal
 * DialogWorker, then builds the HTML report and fills the list. m_Targets holds the "DATA" records
 * plus an optional "COMMENTS" string, and m_Document caches the report until a comment edit
 * discards it. Save, Print and Print Preview render that cached report, while two static helpers
 * clear the history or reset the LEDs through the protocol.
 */
using BasicControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Utility;

namespace M3310
{
	public class FormTarget : Form
	{
		/// <summary>
		/// Indexed by a 3-bit phase mask where bit 0 is A, bit 1 is B and bit 2 is C; for example
		/// mask 5 gives "(A C  )". Entry 0 is never appended, because SetPhaseInformation skips a
		/// zero mask.
		/// </summary>
		private string[] m_PhaseState = new string[8]
		{
			"",
			"(A    )",
			"(B    )",
			"(A B  )",
			"(C    )",
			"(A C  )",
			"(B C  )",
			"(A B C)"
		};

		/// <summary>
		/// The order matches the seven meterList rows and the seven current words 15-21 of a
		/// record, so one index serves all three.
		/// </summary>
		private string[] m_MeterName = new string[7]
		{
			"IA W1",
			"IB W1",
			"IC W1",
			"IA W2",
			"IB W2",
			"IC W2",
			"IG W2"
		};

		/// <summary>
		/// The "TARGET" setpoint group, set in LoadTargetData; OnDownloading reads its "DATA"
		/// register as the start address.
		/// </summary>
		private Setpoint.CSetpoints m_Setpoints;

		/// <summary>
		/// Holds "DATA", the collection of decoded records, and "COMMENTS" once the user has
		/// entered one.
		/// </summary>
		private Setpoint.CCollectionBase m_Targets;

		/// <summary>
		/// Cached report; null means CreateHtmlDocument must rebuild it before it is saved or
		/// printed.
		/// </summary>
		private Utility.CHtmlDocumentBase m_Document;

		/// <summary>
		/// Defines the D1 label and D2/D3 value classes that CreateHtmlDocument puts on its DIV
		/// tags.
		/// </summary>
		private string m_strStyle = "<STYLE>\r\n        .D1 {\r\n\t        DISPLAY: inline; WIDTH: 25%; COLOR: black; HEIGHT: 18px;  font-weight: bold; ms_positioning: FlowLayout\r\n        }\r\n        .D2 {\r\n\t        DISPLAY: inline; WIDTH: 24%; COLOR: navy; HEIGHT: 18px; ms_positioning: FlowLayout\r\n        }\r\n        .D3 {\r\n\t        DISPLAY: inline; WIDTH: 37%; COLOR: navy; HEIGHT: 18px; ms_positioning: FlowLayout\r\n        }\r\n\t    H1 { FONT-SIZE: 16pt;TEXT-ALIGN: center}\r\n\t    H2 { FONT-SIZE: 13pt;TEXT-ALIGN: left; HEIGHT: 20px; padding-left: 8px}\r\n        BODY {\r\n\t        FONT-SIZE: 9pt; COLOR: black; FONT-FAMILY: 'Times New Roman'\r\n        }\r\n        </STYLE>";

		/// <summary>
		/// Hidden browser created on first print or preview by CreateBrowser; it stays null until
		/// then.
		/// </summary>
		private WebBrowser m_Browser;

		private IContainer components;

		private ToolStrip _Tools;

		private ToolStripButton tool_Comment;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripButton Toolbar_Save;

		private ToolStripMenuItem MenuItem_Print;

		private ToolStripMenuItem MenuItem_PrintPreview;

		private ToolStripSeparator toolStripSeparator3;

		private ExListView targetList;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private GroupBox group_Target;

		private ExListView meterList;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader5;

		private Outputs outputs1;

		private Inputs inputs1;

		private ExListView functionList;

		private ColumnHeader columnHeader6;

		private ColumnHeader columnHeader7;

		private ColumnHeader columnHeader4;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripButton toolStripButton1;

		public FormTarget()
		{
			m_Targets = null;
			m_Document = null;
			InitializeComponent();
			Font = DeviceDataSet.CDeviceContext.SystemFont;
			// Capacity 32 matches the most records OnDownloading will read.
			m_Targets = new Setpoint.CCollection<object>(32);
			inputs1.SetAutoCheck(false);
			outputs1.SetAutoCheck(false);
			inputs1.SetBitGroupBaseZero();
			// Gives each fixed meter row an empty second subitem so
			// targetList_SelectedIndexChanged can write SubItems[1].Text. Turning off item style
			// lets the blue colour stick.
			meterList.BeginUpdate();
			for (int i = 0; i < meterList.Items.Count; i++)
			{
				ListViewItem listViewItem = meterList.Items[i];
				listViewItem.UseItemStyleForSubItems = false;
				listViewItem.SubItems.Add("");
				listViewItem.SubItems[1].ForeColor = Color.Blue;
			}
			meterList.EndUpdate();
		}

		/// <summary>
		/// Reads a status word two registers past the METER IO register: a negative status means
		/// the read failed, and bit value 8 clear means there is no history to clear. Only after
		/// the user confirms does it lock the data flow and send a reset to the TARGET CLEAR
		/// register. Every exception is swallowed, and nothing happens when the data flow is not a
		/// CCommDataFlow.
		/// </summary>
		public static void ClearTargets()
		{
			DeviceDataSet.CCommDataFlow commDataFlow = DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow;
			try
			{
				if (null == commDataFlow)
				{
					return;
				}
				int status = commDataFlow.LoadData(checked(DeviceDataSet.CDataSet.DataSet.SetpointsSet["METER"]["IO"].Register + 2));
				if (status < 0)
				{
					Utility.CMessages.ShowLoadSetpointsErrorMessage();
					return;
				}
				if ((status & 8) == 0)
				{
					Utility.CMessages.ShowInformationMessage(" No target available.    ", "Targets");
					return;
				}
				if (Utility.CMessages.ShowQuestionYesNo("Do you really want to clear the target history?  ", "Target") != DialogResult.Yes)
				{
					return;
				}
				// The lock covers only the protocol call and is released on both outcomes before
				// any message box is shown.
				commDataFlow.Lock = true;
				if (commDataFlow.Protocol.ResetData(DeviceDataSet.CDataSet.DataSet.SetpointsSet["TARGET"]["CLEAR"].Register))
				{
					commDataFlow.Lock = false;
					Utility.CMessages.ShowInformationMessage("The target history was cleared successfully.  ", "Target");
				}
				else
				{
					commDataFlow.Lock = false;
					Utility.CMessages.ShowErrorMessage("   Failed to clear the target history.    ");
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A read of 1 from the TARGET RESET register means tripping is still active, so no reset
		/// is offered. Otherwise the lock is dropped while the user answers, then taken again just
		/// for the reset call.
		/// </summary>
		public static void ResetTargetsLED()
		{
			DeviceDataSet.CCommDataFlow commDataFlow = DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow;
			try
			{
				if (null == commDataFlow)
				{
					return;
				}
				commDataFlow.Lock = true;
				Setpoint.CSetpoint cSetpoint = DeviceDataSet.CDataSet.DataSet.SetpointsSet["TARGET"]["RESET"];
				if (commDataFlow.Protocol.ReadData(cSetpoint.Register) == 1)
				{
					commDataFlow.Lock = false;
					Utility.CMessages.ShowInformationMessage("Tripping conditions are still active. Cannot reset target LEDs.  ", "Targets");
				}
				else
				{
					commDataFlow.Lock = false;
					if (Utility.CMessages.ShowQuestionYesNo("Do you really want to reset target LEDs?  ", "Targets") != DialogResult.Yes)
					{
						return;
					}
					commDataFlow.Lock = true;
					if (commDataFlow.Protocol.ResetData(cSetpoint.Register))
					{
						commDataFlow.Lock = false;
						Utility.CMessages.ShowInformationMessage("The target LEDs were reset successfully.  ", "Targets");
					}
					else
					{
						commDataFlow.Lock = false;
						Utility.CMessages.ShowErrorMessage("   Failed to reset the target LEDs.    ");
					}
				}
			}
			catch
			{
			}
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// With a CLocalDataFlow nothing is downloaded, the list stays empty, and save, print,
		/// preview and comment are disabled, since they all need downloaded records.
		/// </summary>
		private void FormTarget_Load(object sender, EventArgs e)
		{
			DeviceDataSet.CLocalDataFlow cLocalDataFlow = DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CLocalDataFlow;
			if (null != cLocalDataFlow)
			{
				MenuItem_PrintPreview.Enabled = false;
				MenuItem_Print.Enabled = false;
				Toolbar_Save.Enabled = false;
				tool_Comment.Enabled = false;
			}
			else
			{
				LoadTargetData();
			}
		}

		/// <summary>
		/// The data flow stays locked for the whole modal download. The report is built before
		/// ShowTargets because ShowTargets may close the form when no record was found.
		/// </summary>
		private void LoadTargetData()
		{
			try
			{
				m_Setpoints = DeviceDataSet.CDataSet.DataSet.SetpointsSet["TARGET"];
				DeviceDataSet.CDataSet.DataSet.DataFlow.Lock = true;
				Utility.DialogWorker dialogWorker = new Utility.DialogWorker();
				dialogWorker.Message = "Downloading targets from the relay ... ";
				dialogWorker.ProgressStyle = ProgressBarStyle.Marquee;
				dialogWorker.OnWorking += new Utility.DialogWorker.Delegate_Download(OnDownloading);
				dialogWorker.ShowDialog();
				DeviceDataSet.CDataSet.DataSet.DataFlow.Lock = false;
				CreateHtmlDocument();
				ShowTargets();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Lists records as 1, 2, ... with their time text; selecting item 0 fires
		/// targetList_SelectedIndexChanged, which fills the detail pane.
		/// </summary>
		private void ShowTargets()
		{
			try
			{
				Setpoint.CCollectionBase records = (Setpoint.CCollectionBase)m_Targets["DATA"];
				if (records.Count == 0)
				{
					Utility.CMessages.ShowInformationMessage("    No target available.           ", "Targets");
					// With no records the form is closed right away instead of showing an empty
					// list.
					Close();
				}
				else
				{
					targetList.BeginUpdate();
					for (int i = 0; i < records.Count; i++)
					{
						ListViewItem listViewItem = new ListViewItem((i + 1).ToString());
						listViewItem.UseItemStyleForSubItems = false;
						listViewItem.SubItems.Add((string)((Setpoint.CCollectionBase)records[i])["T"]);
						listViewItem.SubItems[1].ForeColor = Color.Blue;
						targetList.Items.Add(listViewItem);
					}
					targetList.Items[0].Selected = true;
					targetList.EndUpdate();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The selected index points straight into the "DATA" collection. The input and output
		/// words are passed as bit masks to the two bit controls. The function list is rebuilt from
		/// scratch, with picked-up text in blue and operated text in red.
		/// </summary>
		private void targetList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (0 != targetList.SelectedItems.Count)
			{
				int index = targetList.SelectedIndices[0];
				try
				{
					group_Target.Text = "Target #" + checked(index + 1).ToString();
					Setpoint.CCollectionBase target = (Setpoint.CCollectionBase)((Setpoint.CCollectionBase)m_Targets["DATA"])[index];
					inputs1.SetValue((uint)(int)target["I"]);
					outputs1.SetValue((uint)(int)target["O"]);
					string[] meters = (string[])target["M"];
					meterList.BeginUpdate();
					for (int i = 0; i < meterList.Items.Count; i++)
					{
						// Relies on each record holding exactly as many meter strings as meterList
						// has rows, seven in both cases.
						meterList.Items[i].SubItems[1].Text = meters[i];
					}
					meterList.EndUpdate();
					functionList.Items.Clear();
					Setpoint.CCollectionBase functions = (Setpoint.CCollectionBase)target["F"];
					functionList.BeginUpdate();
					for (int j = 0; j < functions.Count; j++)
					{
						string[] states = (string[])functions[j];
						ListViewItem listViewItem = new ListViewItem(functions.GetKey(j));
						listViewItem.UseItemStyleForSubItems = false;
						listViewItem.SubItems.Add(states[0]);
						listViewItem.SubItems.Add(states[1]);
						listViewItem.SubItems[1].ForeColor = Color.Blue;
						listViewItem.SubItems[2].ForeColor = Color.Red;
						functionList.Items.Add(listViewItem);
					}
					functionList.EndUpdate();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Reads record slots one after another and returns false on cancel, on a read failure or
		/// on an exception. A slot that does not decode ends the loop early with true, keeping the
		/// records already decoded.
		/// </summary>
		private bool OnDownloading(Utility.DialogWorker sender, object args)
		{
			checked
			{
				try
				{
					DeviceDataSet.CCommDataFlow commDataFlow = DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow;
					int register = m_Setpoints["DATA"].Register;
					// Splits the start register into a page (high bits) and an 8-bit offset; each
					// read goes to page * 256 + offset.
					int page = register >> 8;
					int offset = register & 0xFF;
					Setpoint.CCollectionBase records = new Setpoint.CCollection<object>();
					// "DATA" is added before any read, so ShowTargets and CreateHtmlDocument see
					// whatever records were decoded even if the download stops early.
					m_Targets.Add("DATA", records);
					int[] data = new int[37];
					int index = 0;
					for (int i = 0; i < 32; i++)
					{
						if (null != sender)
						{
							if (sender.IsCancelling)
							{
								return false;
							}
							sender.Message = "Downloading target " + unchecked(i + 1).ToString() + " from the relay.  ";
						}
						if (!commDataFlow.Protocol.ReadData(unchecked(page * 256 + offset), data, data.Length))
						{
							return false;
						}
						if (!CreateTargetsDocument(records, index++, data))
						{
							break;
						}
						// Each slot is 37 words. Starting at offset 0, the reads fall at offsets
						// 0, 37, 74, 111, 148 and 185; then offset 222 reaches 200, so reading
						// moves to offset 0 of the next page, giving six slots per page.
						offset += 37;
						if (offset >= 200)
						{
							page++;
							offset = 0;
						}
					}
					return true;
				}
				catch
				{
				}
				return false;
			}
		}

		/// <summary>
		/// Record layout: word 0 is outputs, word 1 is inputs, words 2-3 are picked-up bits, words
		/// 4-5 are operated bits, word 6 is P, words 8-10 are phase masks, words 15-21 are currents,
		/// and words 25-34 are the time text. It returns false for an empty slot or a malformed
		/// record.
		/// </summary>
		private bool CreateTargetsDocument(Setpoint.CCollectionBase targets, int index, int[] targetData)
		{
			checked
			{
				try
				{
					// A slot counts as empty when its outputs word is 0 or its first time-text
					// word equals 12336.
					if (targetData[0] == 0 || targetData[25] == 12336)
					{
						return false;
					}
					DeviceDataSet.CFunctions subFunctions = DeviceDataSet.CDataSet.DataSet.Device.Functions.SubFunctions;
					Setpoint.CCollectionBase target = new Setpoint.CCollection<object>();
					target.Add("O", targetData[0]);
					target.Add("I", targetData[1]);
					Setpoint.CCollectionBase functions = new Setpoint.CCollection<object>();
					int word = 2;
					// Picked-up bits start at word 2 and operated bits at word 4; a function gets
					// an entry only if either bit is set.
					for (int i = 0; i < subFunctions.Count; i++)
					{
						int bitField = subFunctions[i].BitField;
						// The high bits of BitField pick the word and the low 4 bits pick the bit.
						// For example, BitField 19 tests bit 3 of the second word.
						bool pickedUp = (targetData[word + (bitField >> 4)] & (1 << (bitField & 0xF))) != 0;
						bool operated = (targetData[word + 2 + (bitField >> 4)] & (1 << (bitField & 0xF))) != 0;
						if (pickedUp || operated)
						{
							string[] states = (string[])functions.Add(subFunctions[i].Name, new string[2]);
							// The trailing space makes a set state at least two characters long,
							// which SetPhaseInformation requires before it appends a phase.
							states[0] = (pickedUp ? "Yes " : "");
							states[1] = (operated ? "Yes " : "");
						}
					}
					word = 6;
					target.Add("P", targetData[word]);
					word = 8;
					// Each phase word packs four 3-bit groups, at bits 0-2, 3-5, 8-10 and 11-13,
					// reached by shifts of 3, 5 and 3. For example 0x0105 gives 5 to the first
					// group, 0 to the second and 1 to the third.
					int phase = targetData[word];
					word++;
					SetPhaseInformation(functions, "F50 W1 #2", phase, 1);
					phase >>= 3;
					SetPhaseInformation(functions, "F50 W2 #2", phase, 1);
					phase >>= 5;
					SetPhaseInformation(functions, "F50 W1 #1", phase, 1);
					phase >>= 3;
					SetPhaseInformation(functions, "F50 W2 #1", phase, 1);
					phase = targetData[word];
					word++;
					// In words 9 and 10 the two low groups go to the operated state (index 1) and
					// the two high groups to the picked-up state (index 0) of the same functions.
					SetPhaseInformation(functions, "F51 W1", phase, 1);
					phase >>= 3;
					SetPhaseInformation(functions, "F51 W2", phase, 1);
					phase >>= 5;
					SetPhaseInformation(functions, "F51 W1", phase, 0);
					phase >>= 3;
					SetPhaseInformation(functions, "F51 W2", phase, 0);
					phase = targetData[word];
					SetPhaseInformation(functions, "F87H", phase, 1);
					phase >>= 3;
					SetPhaseInformation(functions, "F87T", phase, 1);
					phase >>= 5;
					SetPhaseInformation(functions, "F87H", phase, 0);
					phase >>= 3;
					SetPhaseInformation(functions, "F87T", phase, 0);
					word = 15;
					string[] meters = new string[m_MeterName.Length];
					for (int j = 0; j < m_MeterName.Length; j++)
					{
						// Currents are stored in hundredths; for example a word of 1234 becomes
						// "12.34".
						meters[j] = ((float)targetData[word++] / 100f).ToString("F2");
					}
					target.Add("F", functions);
					target.Add("M", meters);
					word = 25;
					target.Add("T", Utility.CSetpointUtility.ConvertIntArryToString(targetData, word, 10));
					// Records are keyed "1", "2", ... by their 1-based position.
					targets.Add((index + 1).ToString(), target);
					return true;
				}
				catch
				{
				}
				return false;
			}
		}

		/// <summary>
		/// Appends phase text only when the 3-bit group is nonzero, the function has a states entry
		/// and the chosen state is already "Yes ". PUDRindex 0 is picked up and 1 is operated.
		/// </summary>
		private void SetPhaseInformation(Setpoint.CCollectionBase func, string id, int phase, int PUDRindex)
		{
			if ((phase & 7) != 0)
			{
				string[] states = (string[])func[id];
				if (states != null && states[PUDRindex].Length >= 2)
				{
					states[PUDRindex] += GetPhaseInformation(phase);
				}
			}
		}

		/// <summary>
		/// Masks to 3 bits so any shifted word indexes m_PhaseState within its eight entries.
		/// </summary>
		private string GetPhaseInformation(int phase)
		{
			return m_PhaseState[phase & 7];
		}

		/// <summary>
		/// A confirmed comment replaces any earlier one and drops the cached report, so the next
		/// save or print rebuilds it with the new text.
		/// </summary>
		private void tool_Comment_Click(object sender, EventArgs e)
		{
			try
			{
				FormComments formComments = new FormComments();
				string text = (string)m_Targets["COMMENTS"];
				if (text != null)
				{
					formComments.Comments = text;
				}
				if (formComments.ShowDialog() == DialogResult.OK)
				{
					m_Targets.Add("COMMENTS", formComments.Comments);
					m_Document = null;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rebuilds the report if a comment edit discarded it, re-attaches it to an existing
		/// browser so later printing matches, then writes the HTML string to the chosen file.
		/// </summary>
		private void Toolbar_Save_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.AddExtension = true;
			saveFileDialog.Filter = "Html Files (*.htm)|*.htm|All files (*.*)|*.*";
			saveFileDialog.FilterIndex = 0;
			saveFileDialog.ShowHelp = true;
			saveFileDialog.RestoreDirectory = true;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				CreateHtmlDocument();
				if (m_Browser != null)
				{
					m_Document.AssociateToBrowser(m_Browser);
				}
				using (StreamWriter streamWriter = new StreamWriter(saveFileDialog.FileName))
				{
					streamWriter.Write(m_Document.GetDocumentString());
				}
			}
		}

		private void MenuItem_PrintPreview_Click(object sender, EventArgs e)
		{
			CreateBrowser();
			m_Browser.ShowPrintPreviewDialog();
		}

		private void MenuItem_Print_Click(object sender, EventArgs e)
		{
			CreateBrowser();
			m_Browser.ShowPrintDialog();
		}

		/// <summary>
		/// The first call creates a hidden 480x480 browser and attaches a new report. Later calls
		/// rebuild and re-attach only when a comment edit has set m_Document to null.
		/// </summary>
		private void CreateBrowser()
		{
			checked
			{
				if (m_Browser != null)
				{
					if (null == m_Document)
					{
						CreateHtmlDocument();
						m_Document.AssociateToBrowser(m_Browser);
					}
				}
				else
				{
					CreateHtmlDocument();
					m_Browser = new WebBrowser();
					m_Browser.Visible = false;
					m_Browser.Location = new Point(10, 10);
					m_Browser.Size = new Size(480, 480);
					Controls.Add(m_Browser);
					m_Document.AssociateToBrowser(m_Browser);
				}
			}
		}

		/// <summary>
		/// Builds only when no report is cached; later calls return the cached report unchanged.
		/// Each record becomes a numbered heading with its time text, followed by inputs, outputs,
		/// each function's picked-up and operated text, and each current labelled from m_MeterName
		/// with "(A)".
		/// </summary>
		private void CreateHtmlDocument()
		{
			try
			{
				if (m_Document == null)
				{
					m_Document = new Utility.CHtmlDocumentBase();
					m_Document.BeginHtml("Targets", m_strStyle);
					m_Document.AppendTag("H1", "M-3310 Targets");
					CAllSetpointsHtmlDoc.PrintSystemInformation(m_Document);
					string text = (string)m_Targets["COMMENTS"];
					if (text != null)
					{
						m_Document.Append("Comments: " + text);
					}
					m_Document.AppendLine("<HR>");
					Setpoint.CCollectionBase records = (Setpoint.CCollectionBase)m_Targets["DATA"];
					checked
					{
						for (int i = 0; i < records.Count; i++)
						{
							Setpoint.CCollectionBase target = (Setpoint.CCollectionBase)records[i];
							m_Document.AppendLine("<H2>" + unchecked(i + 1).ToString() + ". " + (string)target["T"] + "</H2>");
							m_Document.AppendLine("<UL>");
							m_Document.AppendTag("DIV", "class='D1'", "Inputs:");
							m_Document.AppendTag("DIV", "class='D2'", CIOExt.GetActiveInputBaseZero((int)target["I"], ", "));
							m_Document.AppendTag("DIV", "class='D1'", "Outputs:");
							m_Document.AppendTag("DIV", "class='D2'", DeviceDataSet.CIOAssign.GetActiveOutput((int)target["O"], ", "));
							Setpoint.CCollectionBase functions = (Setpoint.CCollectionBase)target["F"];
							m_Document.AppendLine("<p>");
							for (int j = 0; j < functions.Count; j++)
							{
								string[] states = (string[])functions[j];
								m_Document.AppendTag("DIV", "class='D1'", functions.GetKey(j));
								m_Document.AppendTag("DIV", "class='D3'", "Picked up: " + states[0]);
								m_Document.AppendTag("DIV", "class='D3'", "Operated: " + states[1]);
							}
							m_Document.AppendLine("</p>");
							string[] meters = (string[])target["M"];
							for (int k = 0; k < meters.Length; k++)
							{
								m_Document.AppendTag("DIV", "class='D1'", m_MeterName[k] + ":");
								m_Document.AppendTag("DIV", "class='D2'", meters[k] + " (A)");
							}
							m_Document.AppendLine("</UL>");
							m_Document.AppendLine("<BR><BR>");
						}
					}
					m_Document.EndHtml();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Disposes the designer container when called from Dispose(), then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The seven meter rows are created here in the same order as m_MeterName, and the
		/// constructor later adds their value subitems.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(M3310.FormTarget));
			ListViewItem listViewItem = new ListViewItem("IA W1");
			ListViewItem listViewItem2 = new ListViewItem("IB W1");
			ListViewItem listViewItem3 = new ListViewItem("IC W1");
			ListViewItem listViewItem4 = new ListViewItem("IA W2");
			ListViewItem listViewItem5 = new ListViewItem("IB W2");
			ListViewItem listViewItem6 = new ListViewItem("IC W2");
			ListViewItem listViewItem7 = new ListViewItem("IG W2");
			_Tools = new System.Windows.Forms.ToolStrip();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			Toolbar_Save = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			MenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			MenuItem_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			tool_Comment = new System.Windows.Forms.ToolStripButton();
			group_Target = new System.Windows.Forms.GroupBox();
			functionList = new BasicControls.ExListView();
			columnHeader6 = new System.Windows.Forms.ColumnHeader();
			columnHeader7 = new System.Windows.Forms.ColumnHeader();
			columnHeader4 = new System.Windows.Forms.ColumnHeader();
			meterList = new BasicControls.ExListView();
			columnHeader3 = new System.Windows.Forms.ColumnHeader();
			columnHeader5 = new System.Windows.Forms.ColumnHeader();
			outputs1 = new M3310.Outputs();
			inputs1 = new M3310.Inputs();
			targetList = new BasicControls.ExListView();
			columnHeader1 = new System.Windows.Forms.ColumnHeader();
			columnHeader2 = new System.Windows.Forms.ColumnHeader();
			_Tools.SuspendLayout();
			group_Target.SuspendLayout();
			SuspendLayout();
			_Tools.Items.AddRange(new System.Windows.Forms.ToolStripItem[9]
			{
				toolStripSeparator1,
				Toolbar_Save,
				toolStripSeparator3,
				MenuItem_Print,
				toolStripSeparator2,
				MenuItem_PrintPreview,
				toolStripButton1,
				toolStripSeparator4,
				tool_Comment
			});
			_Tools.Location = new System.Drawing.Point(0, 0);
			_Tools.Name = "_Tools";
			_Tools.Size = new System.Drawing.Size(472, 25);
			_Tools.TabIndex = 0;
			_Tools.Text = "toolStrip1";
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			Toolbar_Save.Image = (System.Drawing.Image)resources.GetObject("Toolbar_Save.Image");
			Toolbar_Save.ImageTransparentColor = System.Drawing.Color.Black;
			Toolbar_Save.Name = "Toolbar_Save";
			Toolbar_Save.Size = new System.Drawing.Size(51, 22);
			Toolbar_Save.Text = "&Save";
			Toolbar_Save.Click += new System.EventHandler(Toolbar_Save_Click);
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			MenuItem_Print.Image = (System.Drawing.Image)resources.GetObject("MenuItem_Print.Image");
			MenuItem_Print.ImageTransparentColor = System.Drawing.Color.Black;
			MenuItem_Print.Name = "MenuItem_Print";
			MenuItem_Print.ShortcutKeys = System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control;
			MenuItem_Print.Size = new System.Drawing.Size(57, 25);
			MenuItem_Print.Text = "&Print";
			MenuItem_Print.Click += new System.EventHandler(MenuItem_Print_Click);
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			MenuItem_PrintPreview.Image = (System.Drawing.Image)resources.GetObject("MenuItem_PrintPreview.Image");
			MenuItem_PrintPreview.ImageTransparentColor = System.Drawing.Color.Black;
			MenuItem_PrintPreview.Name = "MenuItem_PrintPreview";
			MenuItem_PrintPreview.Size = new System.Drawing.Size(98, 25);
			MenuItem_PrintPreview.Text = "Print Pre&view";
			MenuItem_PrintPreview.Click += new System.EventHandler(MenuItem_PrintPreview_Click);
			toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			toolStripButton1.Image = (System.Drawing.Image)resources.GetObject("toolStripButton1.Image");
			toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton1.Name = "toolStripButton1";
			toolStripButton1.Size = new System.Drawing.Size(37, 22);
			toolStripButton1.Text = "Close";
			toolStripButton1.Click += new System.EventHandler(toolStripButton1_Click);
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			tool_Comment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			tool_Comment.Image = (System.Drawing.Image)resources.GetObject("tool_Comment.Image");
			tool_Comment.ImageTransparentColor = System.Drawing.Color.Magenta;
			tool_Comment.Name = "tool_Comment";
			tool_Comment.Size = new System.Drawing.Size(56, 22);
			tool_Comment.Text = "&Comment";
			tool_Comment.Click += new System.EventHandler(tool_Comment_Click);
			group_Target.Controls.Add(functionList);
			group_Target.Controls.Add(meterList);
			group_Target.Controls.Add(outputs1);
			group_Target.Controls.Add(inputs1);
			group_Target.Location = new System.Drawing.Point(213, 28);
			group_Target.Name = "group_Target";
			group_Target.Size = new System.Drawing.Size(253, 365);
			group_Target.TabIndex = 2;
			group_Target.TabStop = false;
			group_Target.Text = "Target #1";
			functionList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			functionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[3]
			{
				columnHeader6,
				columnHeader7,
				columnHeader4
			});
			functionList.FullRowSelect = true;
			functionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			functionList.Location = new System.Drawing.Point(6, 147);
			functionList.MultiSelect = false;
			functionList.Name = "functionList";
			functionList.Size = new System.Drawing.Size(238, 114);
			functionList.TabIndex = 26;
			functionList.UseCompatibleStateImageBehavior = false;
			functionList.View = System.Windows.Forms.View.Details;
			columnHeader6.Text = "Function";
			columnHeader6.Width = 83;
			columnHeader7.Text = "Picked Up";
			columnHeader7.Width = 69;
			columnHeader4.Text = "Operated";
			columnHeader4.Width = 69;
			meterList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			meterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[2]
			{
				columnHeader3,
				columnHeader5
			});
			meterList.ForeColor = System.Drawing.Color.Navy;
			meterList.FullRowSelect = true;
			meterList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			listViewItem.StateImageIndex = 0;
			listViewItem2.StateImageIndex = 0;
			listViewItem3.StateImageIndex = 0;
			listViewItem4.StateImageIndex = 0;
			listViewItem5.StateImageIndex = 0;
			listViewItem6.StateImageIndex = 0;
			listViewItem7.StateImageIndex = 0;
			meterList.Items.AddRange(new System.Windows.Forms.ListViewItem[7]
			{
				listViewItem,
				listViewItem2,
				listViewItem3,
				listViewItem4,
				listViewItem5,
				listViewItem6,
				listViewItem7
			});
			meterList.Location = new System.Drawing.Point(6, 17);
			meterList.Margin = new System.Windows.Forms.Padding(1);
			meterList.MultiSelect = false;
			meterList.Name = "meterList";
			meterList.Scrollable = false;
			meterList.Size = new System.Drawing.Size(238, 124);
			meterList.TabIndex = 25;
			meterList.UseCompatibleStateImageBehavior = false;
			meterList.View = System.Windows.Forms.View.Details;
			columnHeader3.Text = "Item";
			columnHeader3.Width = 91;
			columnHeader5.Text = "Magnitude (A)";
			columnHeader5.Width = 132;
			outputs1.EnableEmptyWarning = false;
			outputs1.Location = new System.Drawing.Point(6, 315);
			outputs1.Name = "outputs1";
			outputs1.Size = new System.Drawing.Size(238, 42);
			outputs1.TabIndex = 24;
			inputs1.Caption = "Inputs";
			inputs1.CountPerRow = 6;
			inputs1.Location = new System.Drawing.Point(6, 267);
			inputs1.Name = "inputs1";
			inputs1.Size = new System.Drawing.Size(238, 42);
			inputs1.TabIndex = 23;
			targetList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			targetList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[2]
			{
				columnHeader1,
				columnHeader2
			});
			targetList.FullRowSelect = true;
			targetList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			targetList.Location = new System.Drawing.Point(6, 33);
			targetList.MultiSelect = false;
			targetList.Name = "targetList";
			targetList.ShowGroups = false;
			targetList.Size = new System.Drawing.Size(201, 360);
			targetList.TabIndex = 1;
			targetList.UseCompatibleStateImageBehavior = false;
			targetList.View = System.Windows.Forms.View.Details;
			targetList.SelectedIndexChanged += new System.EventHandler(targetList_SelectedIndexChanged);
			columnHeader1.Text = "No.";
			columnHeader1.Width = 32;
			columnHeader2.Text = "Date";
			columnHeader2.Width = 150;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.ClientSize = new System.Drawing.Size(472, 399);
			base.Controls.Add(group_Target);
			base.Controls.Add(targetList);
			base.Controls.Add(_Tools);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormTarget";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			Text = "Target";
			base.Load += new System.EventHandler(FormTarget_Load);
			_Tools.ResumeLayout(false);
			_Tools.PerformLayout();
			group_Target.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
