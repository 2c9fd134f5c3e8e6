/*
 * Builds an HTML report that compares two sets of relay setpoints, a current set and a file set,
 * using the CHtmlDocumentBase writing helpers. Output is staged in three StringBuilders: the base
 * document buffer, one block buffer and one sub-block buffer. The inherited m_Block is pointed at
 * whichever buffer is active, so every Append and AppendLine lands there. A caller opens a block
 * with BeginBlock and a sub-block with BeginSubBlock, then calls Show* methods; these look a
 * setpoint up by id on both sides and write a caption, current and file row, mostly only on a
 * difference, setting m_SubBlockChanged. A sub-block is copied into its block only when that flag
 * is set, and EndBlock copies the block into the document when something changed or AlwaysShow is
 * on. The Print* methods and the enabled-flag overloads list values without comparing, and
 * CopySetpointsOver writes a file group's values into the current set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Setpoint;
using Utility;
using DeviceDataSet;
using BasicControls;

namespace Utility
{
    //
    // Compare setpoint and output it to the steam
    //
    public class CFileDifference : CHtmlDocumentBase
    {
        /// <summary>
        /// Holds a single bit at position CFunction.SetpointEnableBitField, set in the constructor.
        /// ShowFunctionDisableEnable tests both sides' raw values against it. It holds the same
        /// value as m_FunctionEnableBitMask.
        /// </summary>
        protected int m_FunctionEnableMask; // mask to test value for function enable/disable.
        /// <summary>
        /// File side of the comparison. Groups are looked up in it by block id to fill
        /// FileSetpoints. In the three-argument constructor it comes from the first set argument.
        /// </summary>
        private CSetpointsSet m_FileSetpointsSet;
        /// <summary>
        /// Current side of the comparison, indexed by group id to fill Setpoints. With the
        /// two-argument constructor it is the open data set's own SetpointsSet.
        /// </summary>
        private CSetpointsSet m_SetpointsSet;
        /// <summary>
        /// Set by the comparison methods when they write a difference row. When the next sub-block
        /// starts or the block ends, it decides whether the sub-block buffer is copied into the
        /// block buffer. BeginBlock(id, caption) and both buffering BeginSubBlock overloads reset
        /// it.
        /// </summary>
        private bool m_SubBlockChanged;
        /// <summary>
        /// Set only by BeginSubBlock(caption, enabled). While it is true, PrintValue with a
        /// CSetpoint, PrintSignedValue, PrintDelay, PrintLine(caption, value), PrintInputs and
        /// PrintOutputs return without writing.
        /// </summary>
        private bool m_SubBlockDisaabled;
        /// <summary>
        /// Set when any sub-block of the current block kept a difference row. EndBlock then copies
        /// the block buffer into the document. It is reset by BeginBlock(id, caption).
        /// </summary>
        private bool m_BlockChanged;

        public StringBuilder m_HtmlStringBuilder { get; set; }

        /// <summary>
        /// The base class's document buffer, captured in the constructor before any redirection.
        /// PopBlock restores m_Block to it, so finished blocks are appended to the document.
        /// </summary>
        private StringBuilder m_HtmlBackup;
        /// <summary>
        /// Always the same object as m_BlockBuilder, because neither field is reassigned after the
        /// constructor. PopSubBlock points m_Block back at it when a sub-block is closed.
        /// </summary>
        private StringBuilder m_BlockBackup;
        /// <summary>
        /// Staging buffer for one block, created with a capacity of 2048 characters and reused for
        /// the object's whole life. PushBlock clears it at each BeginBlock(id, caption).
        /// </summary>
        private StringBuilder m_BlockBuilder;
        /// <summary>
        /// Staging buffer for one sub-block, cleared by PushSubBlock. Its text survives only if
        /// m_SubBlockChanged is set before the next buffering BeginSubBlock or EndBlock.
        /// </summary>
        private StringBuilder m_SubBlockBuilder;

        /// <summary>
        /// When true, blocks are written without their outer id DIV and leading line break.
        /// EndModify then copies the active buffer into an existing page element.
        /// </summary>
        private bool m_ModifyMode = false;
        /// <summary>
        /// Set only by BeginBlock(id, caption, enabled). While it is true, the listing Print*
        /// methods and BeginSubBlock(caption, enabled) write nothing. It stays set until that
        /// overload is called again with enabled true.
        /// </summary>
        private bool m_BlockDisabled = false;
        /// <summary>
        /// When true, EndBlock copies every block into the document even if no sub-block changed,
        /// and it also sets m_FileDifferent. As a result, EndFile writes no 'No difference' line
        /// once any block has been completed.
        /// </summary>
        private bool m_AlwaysShow = true;
        //blocking input counts on screen
        public int m_InputsCount = 15;
        //Outputs counts on screen
        public int m_OutputsCount = 23;

        /// <summary>
        /// Current-side group for the block being written. BeginBlock(id, caption), SetSetpoints
        /// and CopySetpointsOver fill it, and most id lookups in the comparison methods read from
        /// it.
        /// </summary>
        public CSetpoints Setpoints;
        /// <summary>
        /// File-side counterpart of Setpoints, always filled with the same group id. Several
        /// methods treat a null here as meaning there is no file side, and then show N/A or
        /// nothing.
        /// </summary>
        public CSetpoints FileSetpoints;

        /// <summary>
        /// Filled only by ShowDifference1 when the id contains ACCH or ACCL. Both it and
        /// FileSetpoints1 then hold the '81AACC' group of their respective sets.
        /// </summary>
        public CSetpoints Setpoints1;
        public CSetpoints FileSetpoints1;

        /// <summary>
        /// Current-side group read only by ShowEnableIO for the prefix.ENABLE setpoint. It is
        /// public and must be assigned by the caller before that call.
        /// </summary>
        public CSetpoints SetpointsFC;

        /// <summary>
        /// Becomes true in EndBlock when a sub-block or block is kept. EndFile prints 'No
        /// difference' only while it is still false.
        /// </summary>
        private bool m_FileDifferent = false;


        /// <summary>
        /// This pair is read only by ShowEnableOther, and the caller must assign both fields before
        /// that call.
        /// </summary>
        public CSetpoints SetpointsFCOther;
        public CSetpoints FileSetpointsOther;


        /// <summary>
        /// Cursor pair: the current and file setpoint from the last lookup. Most comparison methods
        /// overwrite both. ShowDifference(caption), ShowNext, ShowDisabledEnabled(caption,
        /// bitMask), ShowBitOption and ShowSelection(caption, text) read them as the previous call
        /// left them, so call order matters.
        /// </summary>
        public CSetpoint Setpoint;
        public CSetpoint FileSetpoint;

        /// <summary>
        /// High-word setpoints that ShowDifference1 combines with Setpoint and FileSetpoint into
        /// one 32-bit value per side.
        /// </summary>
        public CSetpoint Setpoint1;
        public CSetpoint FileSetpoint1;



        /// <summary>
        /// Same single-bit mask as m_FunctionEnableMask. ShowIODifference uses it to detect a
        /// change in the function enable bit alone.
        /// </summary>
        private int m_FunctionEnableBitMask;


        /// <summary>
        /// Curve names indexed directly by the stored curve setpoint value. ShowInvserseTimeCurve
        /// passes them to ShowSelection with offset 0, so entry n names stored value n.
        /// </summary>
        string[] InverseTimeCurveNames =
        {
            "IEC Inverse", //0
            "IEC Very Inverse",
            "IEC Extremely Inverse",
            "US Moderately Inverse",
            "US Standard Inverse",
            "US Very Inverse",
            "US Extremely Inverse",
            "US Short Time Inverse",
            "IEEE Moderately Inverse", //8
            "IEEE Very Inverse", //9
            "IEEE Extremely Inverse",
            "101 (A)",
            "102 (1)",
            "103 (17)",
            "104 (N)",
            "105 (R)",
            "106 (4)",
            "107 (L)",
            "111 (8*)",
            "112 (15)",
            "113 (8)",
            "114 (5)",
            "115 (P)",
            "116 (D)",
            "117 (B)",
            "118 (M)",
            "119 (14)",
            "120 (Y)",
            "121 (G)",
            "122 (H)",
            "131 (9)", //30
            "132 (E)",
            "133 (C)",
            "134 (Z)",
            "135 (2)",
            "136 (6)",
            "137 (V)",
            "138 (W)",
            "139 (16)",
            "140 (3)",
            "141 (11)",
            "142 (13)",
            "151 (18)",
            "152 (7)",
            "161 (T)", //44
            "162 (KP)",
            "163 (F)",
            "164 (J)",
            "165 (KG)",
            "200",
            "201",
            "202",
            "Definite Time", //51
            "Custom Curve 1",
            "Custom Curve 2",
            "Custom Curve 3",
            "Custom Curve 4",
        };

        //
        // html style sheet that supports of different characters: (&deg:,&plusmn; , &#216)
        //
        private string m_strStyle =
        @"<STYLE>
		.DB {
			BORDER-RIGHT: black 2px solid; BORDER-TOP: black 2px solid; BORDER-LEFT: black 2px solid; WIDTH: 99%; BORDER-BOTTOM: black 2px solid; ms_positioning: FlowLayout
		}
		.D1 {
			DISPLAY: inline; WIDTH: 29%; COLOR: black; HEIGHT: 18px; padding-left: 4px; ms_positioning: FlowLayout
		}
		.D2 {
			DISPLAY: inline; WIDTH: 35%; COLOR: navy; HEIGHT: 18px; ms_positioning: FlowLayout
		}
		.D3 {
			DISPLAY: inline; WIDTH: 35%; COLOR: Red; background-color: Yellow; HEIGHT: 18px; ms_positioning: FlowLayout
		}
		.D4 {
			DISPLAY: inline; WIDTH: 70%; COLOR: Red; HEIGHT: 18px; TEXT-ALIGN: center; ms_positioning: FlowLayout
		}
		.D5 {
			DISPLAY: inline; WIDTH: 29%; COLOR: black; HEIGHT: 18px; padding-left: 4px; ms_positioning: FlowLayout
		}
		.D6 {
			DISPLAY: inline; WIDTH: 70%; COLOR: navy; HEIGHT: 18px; padding-left: 4px; ms_positioning: FlowLayout
		}
		.DG {
			DISPLAY: inline; WIDTH: 100%; COLOR: black; padding-left: 4px; ms_positioning: FlowLayout
		}
		.DT {
			BORDER-TOP: gray 1px solid; DISPLAY: inline; FONT-SIZE: 11pt; WIDTH: 100%; padding-left: 4px; COLOR: olive; HEIGHT: 21px; BACKGROUND-COLOR: #e0e0e0; ms_positioning: FlowLayout
		}
		.DE {
			BORDER-TOP: gray 1px solid; DISPLAY: none; FONT-SIZE: 11pt; WIDTH: 100%; padding-left: 4px; COLOR: olive; HEIGHT: 21px; BACKGROUND-COLOR: #e0e0e0; ms_positioning: FlowLayout
		}
		.DA {
			FONT-WEIGHT: bold; FONT-SIZE: 13pt; HEIGHT: 24px; TEXT-ALIGN: center; ms_positioning: FlowLayout
		}
		H1 { FONT-SIZE: 16pt;TEXT-ALIGN: center }
		H2 { FONT-SIZE: 13pt;TEXT-ALIGN: left }
		BODY {
			FONT-SIZE: 9pt; COLOR: black; FONT-FAMILY: 'Times New Roman'
		}
		</STYLE>";

        //
        // constructor
        //
        /// <summary>
        /// A file's set against the relay's own (the open context's) set.
        /// </summary>
        public CFileDifference(WebBrowser browser, CSetpointsSet fileSet)
            : this(browser, fileSet, CDataSet.DataSet.SetpointsSet)
        {
        }

        /// <summary>
        /// The spSet argument becomes the file side and spSet1 the current side. The two-argument
        /// constructor passes the data set's own set as spSet1. Both staging buffers are created
        /// here.
        /// </summary>
        public CFileDifference(WebBrowser browser, CSetpointsSet spSet, CSetpointsSet spSet1)
            : base(browser)
        {
            m_SetpointsSet = spSet1;
            m_FileSetpointsSet = spSet;

            // Both enable masks are the same single bit, at position
            // CFunction.SetpointEnableBitField.
            m_FunctionEnableBitMask = 1 << CFunction.SetpointEnableBitField;
            m_FileDifferent = false;

            m_BlockBuilder = new StringBuilder(2048);
            m_SubBlockBuilder = new StringBuilder(1024);

            // Captured before any PushBlock, so that PopBlock can always send output back to the
            // document buffer rather than to a staging buffer.
            m_HtmlBackup = m_Block;
            m_BlockBackup = m_BlockBuilder;

            m_FunctionEnableMask = 1 << CFunction.SetpointEnableBitField;
        }

        //
        // Write a new block
        //
        public void BeginBlock(string id, string caption)
        {
            // Clears and selects the block buffer, so everything up to EndBlock is staged and can
            // be dropped if nothing in the block differs.
            PushBlock();
            // Both groups are taken by the same id. Either may come back null when a set lacks
            // that group, and the comparison methods deal with that in different ways.
            Setpoints = m_SetpointsSet[id];
            FileSetpoints = m_FileSetpointsSet[id];
            // In modify mode the outer id DIV and the spacing are left out, because the output
            // replaces the contents of an existing element. EndBlock then skips the matching close
            // tag.
            if (!ModifyMode)
            {
                AppendLine("<br>");
                AppendLine("<DIV id='" + id + "'>");
            }

            AppendLine("<DIV class='DB'>");
            // The block caption is a link whose href is a slash followed by the block id.
            AppendLine("<DIV class='DA'><A href='/" + id + "'>" + caption + "</A></DIV>");
            // Only the flags are reset here. The sub-block buffer keeps its old text until
            // PushSubBlock clears it.
            m_SubBlockChanged = false;
            m_BlockChanged = false;
        }

        //
        // For backup the block
        //
        public void PushBlock()
        {
            // There is only one block buffer, so any block text that EndBlock has not yet copied
            // out is lost here.
            m_BlockBuilder.Clear();
            m_Block = m_BlockBuilder;
        }

        //
        // retrieve the block from back up
        //
        public void PopBlock()
        {
            // Sends output back to the document buffer captured in the constructor.
            m_Block = m_HtmlBackup;
        }

        //
        // Push the subblock
        //
        public void PushSubBlock()
        {
            // Clears the sub-block buffer and makes it the target of all following writes.
            m_SubBlockBuilder.Clear();
            m_Block = m_SubBlockBuilder;
        }

        //
        // Get the sub block, always append it  to main block even
        // that the screen is DSPAbel \
        public void PopSubBlock()
        {
            // Sends output back to the block buffer. The sub-block text itself is copied over only
            // by EndBlock or a buffering BeginSubBlock, and only when m_SubBlockChanged is set.
            m_Block = m_BlockBackup;
        }

        //
        // Start a new block with enable support
        //

        public void BeginBlock(string id, string caption, bool enabled)
        {
            // Unlike BeginBlock(id, caption), this form does not switch buffers, load setpoint
            // groups or reset the change flags. It writes into whatever buffer is active and
            // serves the listing Print* methods.
            if (!ModifyMode)
            {
                AppendLine("<DIV id='" + id + "'>");
            }
            // The flag outlives the block, and only another call of this overload clears it.
            m_BlockDisabled = !enabled;
            AppendLine("<br>");
            AppendLine("<DIV class='DB'>");
            // A disabled block's caption is plain text instead of a link.
            AppendLine("<DIV class='DA'>" + (enabled ?
                "<A href='/" + id + "'>" + caption + "</A>" : caption) + "</DIV>");
        }

        //
        // end the modification by put the get the new messge and
        // write it back to the html control
        //
        public void EndModify(HtmlElement he)
        {
            // Acts only in modify mode. The active buffer's text becomes the element's inner HTML
            // and the buffer is emptied, so the next block starts from nothing. After EndBlock,
            // the active buffer is the document buffer.
            if (m_ModifyMode)
            {
                he.InnerHtml = m_Block.ToString();
                m_Block.Length = 0;
            }
        }

        //
        // Set a setpoints from the id (double setpoints such a OC's time dial and pickup
        //
        public void SetSetpoint(string id)
        {
            // Positions the cursor pair on the same id in the current groups.
            // ShowDifference(caption), ShowNext and NextSetpoint then work from this position.
            Setpoint = Setpoints[id];
            this.FileSetpoint = this.FileSetpoints[id];
        }

        //
        // Set a setpoints set
        //
        public void SetSetpoints(string id)
        {
            // Switches both groups without writing markup or touching the change flags, so it can
            // be used inside an open block.
            Setpoints = m_SetpointsSet[id];
            this.FileSetpoints = m_FileSetpointsSet[id];
        }
        // The the next setpoints from the first setpoints
        public void NextSetpoint()
        {
            // Both sides advance together along their Next chains. They stay paired only if the
            // two groups list their setpoints in the same order.
            Setpoint = Setpoint.Next;
            FileSetpoint = FileSetpoint.Next;
        }
        // See if the setpoint value is equal
        public bool IsSetpointEqual()
        {
            // Compares raw stored values, not formatted text.
            return (this.Setpoint.Value == this.FileSetpoint.Value);
        }

        public bool IsSetpointEqual(string id)
        {
            // Also moves the cursor pair to id as a side effect, which later cursor-based calls
            // will see.
            Setpoint = Setpoints[id];
            this.FileSetpoint = this.FileSetpoints[id];
            return (this.Setpoint.Value == this.FileSetpoint.Value);
        }
        //
        // write a &lt;hr&gt; to the file to seperate thed block shows
        // on the screen, foll version only replyes on the method "PrintValue" and the
        // subversion of the method
        //
        public void EndBlock()
        {
            // Keeps the last sub-block if it changed, as the buffering BeginSubBlock does for
            // earlier ones, and marks the file as different.
            if (m_SubBlockChanged)
            {
                m_FileDifferent = true;
                m_BlockChanged = true;
                m_BlockBuilder.AppendLine(m_SubBlockBuilder.ToString());
            }
            // Returns to the block buffer to close the DB DIV. In normal mode a second close
            // matches the id DIV opened by BeginBlock.
            PopSubBlock();
            AppendLine("</DIV>");

            if (!ModifyMode)
            { AppendLine("</DIV>"); }
            // Output goes back to the document buffer before the block text is copied in.
            PopBlock();

            // With AlwaysShow true, the default, every block is copied, even one with no differing
            // row, and m_FileDifferent is set in either case.
            if (m_BlockChanged || m_AlwaysShow)
            {
                m_FileDifferent = true;
                m_Block.AppendLine(m_BlockBuilder.ToString());
            }
        }

        //
        // Print out a setpoint with different unit process
        //
        public CSetpoint PrintValue(string caption, CSetpoint sp, string unit)
        {
            // Listing output only: writes the caption and value in the D1 and D2 columns, with no
            // file column and no comparison. It returns sp so that calls can be chained.
            if (m_BlockDisabled)
                return sp;
            if (m_SubBlockDisaabled)
                return sp;

            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            // A null unit adds nothing. Any other unit, even an empty one, is appended in
            // parentheses after the value.
            AppendLine("<DIV class='D2'>" + sp.ToString() + (unit == null ? "" : " (" + unit + ")") + "</DIV>");

            return sp;
        }

        //
        // Print out a setpoint with different unit process
        //
        public CSetpoint PrintSignedValue(string caption, CSetpoint sp, string unit)
        {
            if (m_BlockDisabled)
                return sp;
            if (m_SubBlockDisaabled)
                return sp;

            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            // Same as PrintValue with a CSetpoint, but the value is formatted through
            // ToSignedString.
            AppendLine("<DIV class='D2'>" + sp.ToSignedString() + (unit == null ? "" : " (" + unit + ")") + "</DIV>");

            return sp;
        }

        //
        // Print out a setpoint with different unit process
        //
        public CSetpoint PrintDelay(CSetpoint sp)
        {
            if (m_BlockDisabled)
                return sp;
            if (m_SubBlockDisaabled)
                return sp;

            // Uses a fixed 'Time Delay:' caption and 'Cycles' as the unit.
            AppendLine("<DIV class='D1'>Time Delay:</DIV>");
            AppendLine("<DIV class='D2'>" + sp.ToString() + " (Cycles)</DIV>");

            return sp;
        }

        //
        // Print a line
        //
        public void PrintLine(string caption, string value)
        {
            if (m_BlockDisabled)
                return;
            if (m_SubBlockDisaabled)
                return;

            // D6 is the wide value column, used when a row has no third column.
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            AppendLine("<DIV class='D6'>" + value + "</DIV>");
        }
        //
        // Print the inputs
        //
        public void PrintInputs(string value)
        {
            if (m_BlockDisabled)
                return;
            if (m_SubBlockDisaabled)
                return;
            // Writes a D4 heading row followed by the value in D5. PrintOutputs has the same
            // layout.
            AppendLine("<DIV class='D4'>Blocking Inputs:</DIV>");
            AppendLine("<DIV class='D5'>" + value + "</DIV>");
        }

        public void PrintOutputs(string value)
        {
            if (m_BlockDisabled)
                return;
            if (m_SubBlockDisaabled)
                return;
            AppendLine("<DIV class='D4'>Outputs:</DIV>");
            AppendLine("<DIV class='D5'>" + value + "</DIV>");
        }

        //
        // begin a new sub block
        //
        public void BeginSubBlock(string caption, bool enabled)
        {
            // A disabled block silences this call entirely and leaves m_SubBlockDisaabled
            // unchanged. Otherwise the caption is written at once, with '(Disabled)' added when
            // needed, without switching buffers or touching m_SubBlockChanged.
            if (m_BlockDisabled)
                return;
            AppendLine("<DIV class='DT'>" + caption + (enabled ? "" : " (Disabled)") + "</DIV>");
            m_SubBlockDisaabled = !enabled;
        }

        //
        // Print out to system information section
        //
        public void BeginSystemInformation()
        {
            // DG is a full-width wrapper without the three-column layout.
            AppendLine("<DIV class='DG'>");
        }

        //
        // End the sys info section
        //
        public void EndSystemInformation()
        {
            AppendLine("</DIV>");
        }

        //
        // Print out a line
        //
        public void PrintLine(string caption)
        {
            // Writes raw text followed by a line break, regardless of the disabled flags.
            AppendLine(caption + "<BR>");
        }

        //
        // modify mode indicator accessor
        //
        public bool ModifyMode
        {
            // Must be set before BeginBlock and left unchanged until EndBlock, because both read
            // it to decide whether to open and close the outer DIV.
            get { return m_ModifyMode; }
            set { m_ModifyMode = value; }
        }

        //
        // Write out file ending words
        //
        public void EndFile()
        {
            // Writes only when no block was kept. With AlwaysShow on, that happens only when
            // EndBlock never ran.
            if (!m_FileDifferent)
                AppendLine("<b>No difference</b><BR>");
        }

        public void BeginSubBlock(string caption)
        {
            // Before a new sub-block starts, the previous one is copied into the block buffer only
            // if one of its rows showed a difference. Otherwise its text is dropped when
            // PushSubBlock clears the buffer.
            if (m_SubBlockChanged)
            {
                m_BlockChanged = true;
                m_BlockBuilder.AppendLine(m_SubBlockBuilder.ToString());
            }
            PushSubBlock();
            m_SubBlockChanged = false;
            // The caption goes into the new sub-block buffer, so it appears only if some row under
            // it changes.
            AppendLine("<DIV class='DT'>" + caption + "</DIV>");
        }

        public void BeginSubBlock(string caption, string id)
        {
            // Same flush-and-restart sequence as BeginSubBlock(caption).
            if (m_SubBlockChanged)
            {
                m_BlockChanged = true;
                m_BlockBuilder.AppendLine(m_SubBlockBuilder.ToString());
            }
            PushSubBlock();
            m_SubBlockChanged = false;
            AppendLine("<DIV class='DT'>" + caption + "</DIV>");
        }

        public void PrintValue(string caption, string value1, string value2)
        {
            // Writes a three-column row unconditionally and does not set m_SubBlockChanged.
            // Callers such as ShowDifference(caption, id) set the flag themselves before calling
            // it.
            AppendLine("<DIV class='D1' style='background-color:'white''>" + caption + "</DIV>");
            AppendLine("<DIV class='D2'>" + value1 + "</DIV>");
            AppendLine("<DIV class='D3'>" + value2 + "</DIV>");
        }

        public void PrintValue(string caption, string value)
        {
            // Shows the same value in both the current and file columns.
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            AppendLine("<DIV class='D2'>" + value + "</DIV>");
            AppendLine("<DIV class='D3'>" + value + "</DIV>");

        }

        public void PrintChangedValue(string caption, string value)
        {
            // Before the first changed row of a sub-block, a bare closing DIV is written. Later
            // rows skip it because the flag is then set. The value goes in the wide red D4 column.
            if (!this.m_SubBlockChanged)
                Append("</DIV>");

            m_SubBlockChanged = true;
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            AppendLine("<DIV class='D4'>" + value + "</DIV>");
        }

        public void PrintChangedValue(string caption, string value1, string value2)
        {
            // Compares the strings, not the raw values, so two values that format alike produce no
            // row. Unlike ShowChangedString, it writes no leading closing DIV.
            if (value1 == value2)
                return;

            m_SubBlockChanged = true;
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            AppendLine("<DIV class='D2'>" + value1 + "</DIV>");
            AppendLine("<DIV class='D3'>" + value2 + "</DIV>");
        }

        public void ShowChangedString(string caption, string value1, string value2)
        {
            // Behaves like PrintChangedValue with three strings, plus the closing DIV before the
            // first changed row of the sub-block.
            if (value1 == value2)
                return;

            if (!m_SubBlockChanged)
                Append("</DIV>");

            m_SubBlockChanged = true;
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            AppendLine("<DIV class='D2'>" + value1 + "</DIV>");
            AppendLine("<DIV class='D3'>" + value2 + "</DIV>");
        }

        public void ShowDifference(string caption)
        {
            // Uses the cursor pair as SetSetpoint, NextSetpoint or an earlier comparison left it.
            // Raw values are compared, and the ToString output of each side is shown.
            if (Setpoint.Value == FileSetpoint.Value)
                return;

            ShowChangedString(caption, Setpoint.ToString(), FileSetpoint.ToString());
        }

        public void ShowDifference(string caption, int value1, int value2)
        {
            // Both integers are shown in decimal.
            if (value1 == value2)
                return;

            ShowChangedString(caption, value1.ToString(), value2.ToString());
        }

        public void ShowLongValueDifference(string caption)
        {
            // Each side is built with Value in the upper 16 bits and Next.Value in the lower 16:
            // Value 1 and Next.Value 5 give 65541. The cursor pair itself does not move.
            int nVal1 = (Setpoint.Value << 16 | Setpoint.Next.Value);
            int nVal2 = (FileSetpoint.Value << 16 | FileSetpoint.Next.Value); ;

            if (nVal1 == nVal2)
                return;

            ShowChangedString(caption, nVal1.ToString(), nVal2.ToString());
        }

        public void ShowDifference(string caption, CSetpoint sp1, CSetpoint sp2)
        {
            // Stores the pair in the cursor fields before comparing, so a following ShowNext
            // continues from sp1 and sp2 even when they are equal.
            this.Setpoint = sp1;
            this.FileSetpoint = sp2;
            if (sp1.Value == sp2.Value)
                return;

            ShowChangedString(caption, sp1.ToString(), sp2.ToString());
        }

        //
        // Use current setpoint's id to find the corresponding file setpoint
        //
        public void ShowDifference(string caption, CSetpoint sp1)
        {
            this.Setpoint = sp1;
            // The file side is found by sp1's ID in FileSetpoints, and both sides must exist.
            this.FileSetpoint = FileSetpoints[sp1.ID];
            if (sp1.Value == FileSetpoint.Value)
                return;
            ShowChangedString(caption, sp1.ToString(), FileSetpoint.ToString());
        }

        public void ShowDifference(string caption, CSetpoint sp1, CSetpoint sp2, string[] text)
        {
            this.Setpoint = sp1;
            this.FileSetpoint = sp2;
            if (sp1.Value == sp2.Value)
                return;

            // Both raw values index text directly, so each must be a valid index into it.
            ShowChangedString(caption, text[sp1.Value], text[sp2.Value]);
        }

        public void ShowNext(string caption)
        {
            // Moves both cursors one step before comparing. It reports through PrintChangedValue,
            // which writes no leading closing DIV.
            this.Setpoint = this.Setpoint.Next;
            this.FileSetpoint = this.FileSetpoint.Next;
            if (Setpoint.Value == FileSetpoint.Value)
                return;

            PrintChangedValue(caption, Setpoint.ToString(), FileSetpoint.ToString());
        }

        public void ShowDisabledEnabled(string caption, int bitMask)
        {
            // Only the bits in bitMask are compared, and a side reads 'Enabled' when any of them
            // is set. With bitMask 1, values 2 and 3 differ and show Disabled and Enabled.
            if ((this.Setpoint.Value & bitMask) == (FileSetpoint.Value & bitMask))
                return;
            if (!m_SubBlockChanged)
                Append("</DIV>");
            m_SubBlockChanged = true;
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            AppendLine("<DIV class='D2'>" + ((this.Setpoint.Value & bitMask) == 0 ? "Disabled" : "Enabled") + "</DIV>");
            AppendLine("<DIV class='D3'>" + ((FileSetpoint.Value & bitMask) == 0 ? "Disabled" : "Enabled") + "</DIV>");
        }

        public void ShowBitOption(string caption, int bitMask, string option1, string option2)
        {
            // option1 names the state with the masked bits clear and option2 the state with any of
            // them set. All other bits are ignored.
            if ((this.Setpoint.Value & bitMask) == (FileSetpoint.Value & bitMask))
                return;
            if (!m_SubBlockChanged)
                Append("</DIV>");
            m_SubBlockChanged = true;
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            AppendLine("<DIV class='D2'>" + ((this.Setpoint.Value & bitMask) == 0 ? option1 : option2) + "</DIV>");
            AppendLine("<DIV class='D3'>" + ((FileSetpoint.Value & bitMask) == 0 ? option1 : option2) + "</DIV>");
        }
           public void ShowBitOption1(string caption, int bitMask, string option1, string option2,string device)
        {
            // Does nothing unless the device text contains '205'. Otherwise it behaves exactly
            // like ShowBitOption.
            if (device.Contains("205"))
            {
                if ((this.Setpoint.Value & bitMask) == (FileSetpoint.Value & bitMask))
                    return;
                if (!m_SubBlockChanged)
                    Append("</DIV>");
                m_SubBlockChanged = true;
                AppendLine("<DIV class='D1'>" + caption + "</DIV>");
                AppendLine("<DIV class='D2'>" + ((this.Setpoint.Value & bitMask) == 0 ? option1 : option2) + "</DIV>");
                AppendLine("<DIV class='D3'>" + ((FileSetpoint.Value & bitMask) == 0 ? option1 : option2) + "</DIV>");
            }
        }
        //
        // Print out a setpoint with different unit process
        //
        public CSetpoint PrintValue(string caption, CSetpoint spLow, CSetpoint spHi, string unit)
        {
            if (m_BlockDisabled)
                return spLow;
            if (m_SubBlockDisaabled)
                return spLow;

            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            // The low setpoint formats a 32-bit value with spHi in the upper 16 bits: low 0x86A0
            // and high 1 give 100000. Only the low 16 bits of spLow are kept.
            AppendLine("<DIV class='D2'>" + spLow.ToString((spHi.Value << 16) | (spLow.Value & 0xffff)) + (unit == null ? "" : " (" + unit + ")") + "</DIV>");

            return spLow;
        }

        //
        // Print out the changed setpoint
        //
        public void ShowDisabledEnabled(string caption, string id, int bitMask)
        {
            // Looks the pair up by id first. Unlike ShowDisabledEnabled(caption, bitMask), it
            // writes no leading closing DIV.
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];
            if ((Setpoint.Value & bitMask) == (FileSetpoint.Value & bitMask))
                return;
            m_SubBlockChanged = true;
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            AppendLine("<DIV class='D2'>" + ((Setpoint.Value & bitMask) == 0 ? "Disabled" : "Enabled") + "</DIV>");
            AppendLine("<DIV class='D3'>" + ((FileSetpoint.Value & bitMask) == 0 ? "Disabled" : "Enabled") + "</DIV>");
        }

        public void ShowDifference(string caption, string id)
        {
            // Numeric comparison with scaling: both sides are formatted with the current
            // setpoint's Scale, and a missing file setpoint shows N/A. An exception inside the
            // outer try writes a '---' row through ShowCantCompare. That call does not set
            // m_SubBlockChanged itself.
            Setpoint = Setpoints[id];
            string unit = "";
            string sCurrent = "";
            string sFile = "";
            bool bFileSetpointsValid = false;                                        // flag to indicate whether setpoint value exist
            int nVal1 = 0;                                                      // current setpoints value
            int nVal2 = 0;                                                      // comparesion setpoints value
            Setpoint = Setpoints[id];                                          // get the setpoint object corresponding to the id

            try
            {
                nVal1 = Setpoint.Value;
                if (FileSetpoints != null)
                {
                    // The file side and the SIGNED conversion just below are read only when a file
                    // group exists. A SIGNED value above 0x7fff is taken as 16-bit two's
                    // complement, so 0xFFFE (65534) becomes -2.
                    FileSetpoint = FileSetpoints[id];// get this setpoint instance at first

                    // Convert the value to signed six if needs
                    if (Setpoint.Type == "SIGNED" && nVal1 > 0x7fff)// 0x7fff=32767
                        nVal1 -= 0x10000; //65536

                    try
                    {
                        if (Setpoint == null && FileSetpoint == null)
                            return;
                        // A missing file setpoint leaves nVal2 at 0 and the valid flag false. If
                        // the current value is also 0, no row is written.
                        if (FileSetpoint != null)
                        {
                            bFileSetpointsValid = true;// if setpoint exit
                            nVal2 = FileSetpoint.Value;

                            // The file value is converted according to its own Type.
                            if (FileSetpoint.Type == "SIGNED" && nVal2 > 0x7fff)// 0x7fff=32767
                                nVal2 -= 0x10000; //65536
                        }
                    }
                    catch
                    {
                        bFileSetpointsValid = false;// if setpoint not exit
                    }
                }

                // Values that are equal after sign conversion produce no row.
                if (nVal1 == nVal2)
                    return;

                unit = Setpoint.Unit;
                if (unit != "")
                    unit = " (" + unit + ")";

                // Both strings use the current setpoint's Scale, so the file value is shown in the
                // current setpoint's units and precision.
                sCurrent = GetValString(nVal1, Setpoint.Scale, Setpoint.Type);
                sFile = GetValString(nVal2, Setpoint.Scale, Setpoint.Type);

                // Replaces the formatted 0 with N/A when the file has no such setpoint.
                if (bFileSetpointsValid == false)
                    sFile = "N/A";

                m_SubBlockChanged = true;
                PrintValue(caption + unit, sCurrent, sFile);
            }
            catch
            {
                // unit may still be empty here if the failure happened before it was read.
                ShowCantCompare(caption + unit);
            }
        }

        //
        // Shows compared 32-bit values built from a low and a high setpoint
        //
        public void ShowDifference1(string caption, string id, string id1)
        {
            // Combines a low setpoint id and a high setpoint id1 into one 32-bit value per side.
            // It formats the value through the low setpoint's ToString(int) and compares the
            // resulting strings. Ids containing ACCH or ACCL are read from the '81AACC' group of
            // each set instead of the current groups.
            if (id.Contains("ACCH") || id.Contains("ACCL"))
            {
                string unit = "";
                string sCurrent = null;
                string sFile = null;

                Setpoints1 = m_SetpointsSet["81AACC"];
                FileSetpoints1 = m_FileSetpointsSet["81AACC"];

                Setpoint = Setpoints1[id];
                Setpoint1 = Setpoints1[id1];

                try
                {
                    // The high word is shifted up and the low word masked to 16 bits: high 1 and
                    // low 0x86A0 give 100000.
                    sCurrent = Setpoint.ToString(Setpoint1.Value << 16 | (Setpoint.Value & 0xFFFF));

                    // Whether the file side is read depends on FileSetpoints being non-null, while
                    // the values themselves come from FileSetpoints1.
                    if (FileSetpoints != null)
                    {
                        FileSetpoint = FileSetpoints1[id];// get this setpoint instance at first
                        FileSetpoint1 = FileSetpoints1[id1];// get this setpoint instance at first
                        // A failure while reading the file pair is swallowed and leaves sFile
                        // null. A null differs from the formatted current string, so the row is
                        // written with an empty file column.
                        try
                        {
                            if (Setpoint == null && FileSetpoint == null && Setpoint1 == null && FileSetpoint1 == null)
                                return;
                            if (FileSetpoint != null)
                            {
                                sFile = FileSetpoint.ToString(FileSetpoint1.Value << 16 | (FileSetpoint.Value & 0xFFFF));
                            }
                        }
                        catch
                        {
                            // if setpoint not exit
                        }
                    }

                    // Formatted strings are compared, so values that print alike are treated as
                    // equal.
                    if (sCurrent == sFile)
                        return;
                    unit = Setpoint.Unit;
                    if (unit != "")
                        unit = " (" + unit + ")";
                    m_SubBlockChanged = true;
                    PrintValue(caption + unit, sCurrent, sFile);
                }
                catch
                {
                    ShowCantCompare(caption + unit);
                }
            }
            else
            {
                string unit = "";
                string sCurrent = null;
                string sFile = null;
                Setpoint = Setpoints[id];
                Setpoint1 = Setpoints[id1];
                try
                {
                    // The same steps as the ACC branch, run against the current groups Setpoints
                    // and FileSetpoints.
                    sCurrent = Setpoint.ToString(Setpoint1.Value << 16 | (Setpoint.Value & 0xFFFF));

                    if (FileSetpoints != null)
                    {
                        FileSetpoint = FileSetpoints[id];// get this setpoint instance at first
                        FileSetpoint1 = FileSetpoints[id1];// get this setpoint instance at first
                        try
                        {
                            if (Setpoint == null && FileSetpoint == null && Setpoint1 == null && FileSetpoint1 == null)
                                return;
                            if (FileSetpoint != null)
                            {
                                sFile = FileSetpoint.ToString(FileSetpoint1.Value << 16 | (FileSetpoint.Value & 0xFFFF));
                            }
                        }
                        catch
                        {
                            // if setpoint not exit
                        }
                    }

                    if (sCurrent == sFile)
                        return;

                    unit = Setpoint.Unit;
                    if (unit != "")
                        unit = " (" + unit + ")";

                    m_SubBlockChanged = true;
                    PrintValue(caption + unit, sCurrent, sFile);
                }
                catch
                {
                    ShowCantCompare(caption + unit);
                }
            }
        }

        /// <summary>
        /// Compares a bit-flag setpoint. When the values differ, each side lists text[i] for every
        /// set bit i + offset, joined without a separator. With offset 2 and text {"A", "B"}, value
        /// 12 (bits 2 and 3) lists 'AB'. Any exception returns text[0].
        /// </summary>
        public string ShowChecks(string caption, string id, string[] text, int offset)
        {
            int nVal1 = offset;                                         // current setpoints value
            int nVal2 = 0;                                              // current comparesion value
            int i = 0;                                                  // index for compairing string
            StringBuilder sb = new StringBuilder(64);// string to store all the
            bool bFileSetpointsValid = false;

            try
            {
                Setpoint = Setpoints[id];
                // With no file group, FileSetpoint is cleared, so the comparison below runs
                // against 0 with the valid flag false.
                if (FileSetpoints != null)
                    FileSetpoint = FileSetpoints[id];
                else
                    FileSetpoint = null;
                try
                {
                    if (Setpoint == null && FileSetpoint == null)
                        return "";
                    if (FileSetpoint != null)
                    {
                        bFileSetpointsValid = true;// if setpoint exit
                        nVal2 = FileSetpoint.Value;
                    }
                }
                catch
                {
                    bFileSetpointsValid = false;// if setpoint not exit
                }

                // Equal values hide the row only when the file setpoint exists. On that path the
                // raw value, not the value minus offset, indexes the returned name.
                if (Setpoint.Value == nVal2 && bFileSetpointsValid == true)/// no need to print out
                {
                    if (Setpoint.Value <= text.Length)// if exit return
                        return text[Setpoint.Value];
                    else
                        return "";
                }

                m_SubBlockChanged = true;
                AppendLine("<DIV class='D1'>" + caption + "</DIV>");

                // The two value columns are written only when the raw values differ, so a missing
                // file setpoint with a current value of 0 leaves only the caption row.
                if (Setpoint.Value != nVal2)
                {
                    for (i = 0; i < text.Length; i++)
                    {
                        if (((Setpoint.Value >> (i + offset)) & 0x01) != 0)
                        {
                            sb.Append(text[i].ToString());
                        }

                    }
                    AppendLine("<DIV class='D2'>" + sb + "</DIV>");
                    sb.Clear();// clear ouput

                    for (i = 0; i < text.Length; i++)
                    {
                        if (((FileSetpoint.Value >> (i + offset)) & 0x01) != 0)
                        {
                            sb.Append(text[i].ToString());
                        }
                    }
                    if (bFileSetpointsValid)
                    {
                        AppendLine("<DIV class='D3'>" + sb + "</DIV>");
                    }
                    else
                    {
                        AppendLine("<DIV class='D3'>N/A</DIV>");
                    }
                }
                return text[Setpoint.Value - offset];
            }
            catch
            {
                return text[0];
            }
        }
        //
        // show the setpoints with the id and only shows ther diorrence
        //
        public void ShowSignedDifference(string caption, string id)
        {
            // Compares the two sides as ToSignedString text. unit is never filled in, so the
            // caption is written exactly as given.
            Setpoint = Setpoints[id];
            string unit = "";
            bool bFileSetpointsValid = false;
            string sCurrent = null;
            string sFile = null;
            Setpoint = Setpoints[id];
            try
            {
                sCurrent = Setpoint.ToSignedString();
                if (FileSetpoints != null)
                {
                    FileSetpoint = FileSetpoints[id];// get this setpoint instance at first
                    sFile = FileSetpoint.ToSignedString();
                    try
                    {
                        if (Setpoint == null && FileSetpoint == null)
                            return;
                        if (FileSetpoint != null)
                        {
                            bFileSetpointsValid = true;// if setpoint exit
                            sFile = FileSetpoint.ToSignedString();
                        }
                    }
                    catch
                    {
                        bFileSetpointsValid = false;// if setpoint not exit
                    }
                }

                // Equal formatted strings produce no row.
                if (sCurrent == sFile)
                    return;

                if (bFileSetpointsValid == false)
                    sFile = "N/A";

                m_SubBlockChanged = true;
                PrintValue(caption + unit, sCurrent, sFile);
            }
            catch
            {
                ShowCantCompare(caption + unit);
            }
        }

        /// <summary>
        /// Formats a 16-bit raw value. SIGNED types are read as short and others as ushort, then
        /// divided by scale when it is not 1. The number of decimals follows the scale: 10 gives
        /// F1, 100 F2, 1000 F3, any other F4, using the current culture. For example, 1234 with
        /// scale 100 unsigned gives 12.34, and 65534 with scale 10 signed gives -0.2.
        /// </summary>
        private string GetValString(int val, int scale, string type)
        {
            string sFormat = "";
            if (scale != 1)
            {
                double dLog = System.Math.Log10(scale);
                double d;
                if (Setpoint.Type == "SIGNED")
                {
                    d = (double)((short)val) / scale;
                }
                else
                {
                    d = (double)((ushort)val) / scale;
                }

                sFormat = "F4";
                if (scale == 10)
                {
                    sFormat = "F1";
                }
                else if (scale == 100)
                {
                    sFormat = "F2";
                }
                else if (scale == 1000)
                {
                    sFormat = "F3";
                }

                sFormat = d.ToString(sFormat);
            }
            else
            {
                if (Setpoint.Type == "SIGNED")
                {
                    sFormat = ((short)val).ToString();
                }
                else
                {
                    sFormat = ((ushort)val).ToString();
                }
            }

            return sFormat;
        }

        //
        // Copy the setpont values from file to the current file, for the simplify, method just
        // copy all the setpoints from the specific group. Dest version should have just copy
        // the setpoint with human control
        //
        public bool CopySetpointsOver(string id)
        {
            // Overwrites each current-group setpoint that has a same-ID match in the file group,
            // then saves the current group once through the local data flow. It returns false
            // without copying anything when either group is missing.
            CLocalDataFlow flow = CDataSet.DataSet.DataFlow as CLocalDataFlow;

            Setpoints = m_SetpointsSet[id];
            FileSetpoints = m_FileSetpointsSet[id];
            if (Setpoints == null)
                return false;

            if (FileSetpoints == null)
                return false;

            // Walks the file group's Next chain from its first entry. A setpoint that fails to
            // copy is skipped by the catch, which writes 'Break' to the console and moves on.
            CSetpoint sp = FileSetpoints[0];
            while (sp != null)
            {
                try
                {
                    Setpoints[sp.ID].Value = sp.Value;
                    sp = sp.Next;
                }
                catch
                {
                    System.Console.WriteLine("Break");
                    sp = sp.Next;
                }
            }
            // The group is saved once, after all values are copied, and only then does the method
            // report success.
            flow.SaveData(Setpoints);

            return true;
        }

        //
        // Convert setpoit value to a string for user to read
        //
        public void ShowSelection(string caption, int sp1, int sp2, string[] text)
        {
            // Both integers are used directly as indexes, so each must be valid for text.
            if (sp1 == sp2)
                return;
            ShowChangedString(caption, text[sp1], text[sp2]);
        }

        public void ShowSelection(string caption, string[] text)
        {
            // Uses the cursor pair. A value at or past text.Length on either side shows
            // 'Different' in place of the two names.
            if (Setpoint.Value == FileSetpoint.Value)
                return;
            if (!m_SubBlockChanged)
                Append("</DIV>");
            m_SubBlockChanged = true;
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            if (Setpoint.Value >= text.Length || FileSetpoint.Value >= text.Length)
            {
                AppendLine("<DIV class='D4'>Different</DIV>");
                return;
            }
            AppendLine("<DIV class='D2'>" + text[Setpoint.Value] + "</DIV>");
            AppendLine("<DIV class='D3'>" + text[FileSetpoint.Value] + "</DIV>");
        }

        //
        // convert select values. the current value should be and the all rest true
        // in this case the all the system default and currnet  selections
        //
        public void ShowSelect(string caption, string id, string[] text, int[] no)
        {
            // Reduces each raw value to one of three names: text[0] when any bit of no[0] is set,
            // otherwise text[1] when no bit of no[1] is set, otherwise text[2]. With no = {4, 2},
            // 6 gives text[0], 0 gives text[1] and 2 gives text[2]. A row appears only when the
            // raw values differ and the names differ.
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];
            int val1 = Setpoint.Value;
            int val2 = FileSetpoint.Value;

            if (val1 != val2)
                PrintChangedValue(caption, ((val1 & no[0]) != 0 ? text[0] : ((val1 & no[1]) == 0 ? text[1] : text[2])),
                                        ((val2 & no[0]) != 0 ? text[0] : ((val2 & no[1]) == 0 ? text[1] : text[2])));
        }
        //
        // Convert setpoints to a string for user to read
        //
        public string ShowOption(string caption, string id, string[] text, int val)
        {
            // Compares only the bits in mask val. A side whose masked bits are all clear shows
            // text[0], and any other shows text[1].
            int nVal1 = 0;                                              // current setpoints value
            int nVal2 = 0;                                              // current comparesion value
            int nVal3 = 0;                                              // value for convert vst
            bool bFileSetpointsValid = false;

            try
            {
                Setpoint = Setpoints[id];
                if (FileSetpoints != null)
                    FileSetpoint = FileSetpoints[id];
                else
                    FileSetpoint = null;
                try
                {
                    if (Setpoint == null && FileSetpoint == null)
                        return "";
                    // nVal2 and nVal3 are set only when the file setpoint exists. Otherwise both
                    // stay 0, nothing is shown and an empty string is returned.
                    if (FileSetpoint != null)
                    {
                        bFileSetpointsValid = true;// if setpoint exit
                        nVal2 = FileSetpoint.Value & val;
                        nVal3 = Setpoint.Value & val;
                    }
                }
                catch
                {
                    bFileSetpointsValid = false;// if setpoint not exit
                }

                if (nVal3 == nVal2)
                {
                    return "";
                }
                m_SubBlockChanged = true;

                AppendLine("<DIV class='D1'>" + caption + "</DIV>");

                AppendLine("<DIV class='D2'>" + (nVal3 == 0 ? text[0] : text[1]) + "</DIV>");
                if (bFileSetpointsValid)
                {
                    AppendLine("<DIV class='D3'>" + (nVal2 == 0 ? text[0] : text[1]) + "</DIV>");
                }

                // nVal1 is 0, so the index is the masked current value itself: with val 1 it is 0
                // or 1. A masked value beyond the array ends in the catch, which returns text[0].
                return text[(Setpoint.Value & val) - nVal1];
            }
            catch
            {
                return text[0];
            }
        }
        //
        // Function DisabledEnabled by taking into account  setpoints enable or disable
        //
        public string ShowFunctionDisableEnable(CFunction function, string caption, string id, string[] text)
        {
            // Returns an empty string when the two displayed states match. A missing file setpoint
            // leaves both raw values 0, so both sides read text[0] and nothing is shown.
            int nVal1 = 0;                                              // comparesion setpoints value
            int nVal2 = 0;                                              // current setpoints value
            int i = 0;                                                  // iterator for comparesion setpoints
            bool bFileSetpointsValid = false;
            string sCurrentSetpoints = "";
            string sCompareSetpoints = "";

            try
            {
                Setpoint = Setpoints[id];
                if (FileSetpoints != null)
                    FileSetpoint = FileSetpoints[id];
                else
                    FileSetpoint = null;
                try
                {
                    if (Setpoint == null && FileSetpoint == null)
                        return "";
                    if (FileSetpoint != null)
                    {
                        bFileSetpointsValid = true;// if setpoint exit
                        nVal1 = FileSetpoint.Value;
                        nVal2 = Setpoint.Value;
                    }
                }
                catch
                {
                    bFileSetpointsValid = false;// if setpoint not exit
                }
                // The current side counts as enabled only when the function object is enabled and
                // the enable bit is set. The file side counts as enabled when its enable bit is set;
                // its other bits do not enable it.
                sCurrentSetpoints = (function.Enabled && ((nVal2 & m_FunctionEnableMask) != 0)) ? text[1] : text[0];
                sCompareSetpoints = ((nVal1 & m_FunctionEnableMask) != 0) ? text[1] : text[0];

                if (sCurrentSetpoints == sCompareSetpoints)
                {
                    return "";
                }
                m_SubBlockChanged = true;
                AppendLine("<DIV class='D1'>" + caption + "</DIV>");
                AppendLine("<DIV class='D2'>" + sCurrentSetpoints + "</DIV>");
                if (bFileSetpointsValid)
                {
                    AppendLine("<DIV class='D3'>" + sCompareSetpoints + "</DIV>");
                }
                i++;

                // The return value uses the raw current value: any nonzero value gives text[1],
                // even when the enable bit itself is clear.
                return text[nVal2 == 0 ? 0 : 1];
            }
            catch
            {
                return text[0];
            }

        }
        //
        // Show Enabled or Disabled for setpoints
        //
        public string ShowDisableEnable(string caption, string id, string[] text, int val)
        {
            // val is a bit position, not a mask: val 3 tests the bit with value 8. text[0] names
            // the cleared state and text[1] the set state. A missing file setpoint leaves both
            // bits 0, so nothing is shown.
            int nVal1 = 0;                                              // comparesion setpoints value
            int nVal2 = 0;                                              // current setpoints value
            int i = 0;                                                  // iterator for comparesion setpoints
            bool bFileSetpointsValid = false;

            try
            {
                Setpoint = Setpoints[id];
                if (FileSetpoints != null)
                    FileSetpoint = FileSetpoints[id];
                else
                    FileSetpoint = null;

                try
                {
                    if (Setpoint == null && FileSetpoint == null)
                        return "";
                    if (FileSetpoint != null)
                    {
                        bFileSetpointsValid = true;// if setpoint exit
                        nVal1 = FileSetpoint.Value & (1 << val);
                        nVal2 = Setpoint.Value & (1 << val);
                    }
                }
                catch
                {
                    bFileSetpointsValid = false;// if setpoint not exit
                }

                if (nVal2 == nVal1)
                {
                    return "";
                }

                m_SubBlockChanged = true;
                AppendLine("<DIV class='D1'>" + caption + "</DIV>");
                AppendLine("<DIV class='D2'>" + ((nVal2 == 0) ? text[0] : text[1]) + "</DIV>");

                if (bFileSetpointsValid)
                {
                    AppendLine("<DIV class='D3'>" + ((nVal1 == 0) ? text[0] : text[1]) + "</DIV>");
                }
                i++;

                // Returns the label of the current side's bit.
                return text[nVal2 == 0 ? 0 : 1];
            }
            catch
            {
                return text[0];
            }
        }

        /// <summary>
        /// Same as ShowDisableEnable, but val is used directly as a mask. The return value indexes
        /// text with the masked current value, so for mask 1 it is text[0] or text[1].
        /// </summary>
        public string ShowNZSDisableEnable(string caption, string id, string[] text, int val)
        {
            int nVal1 = 0;                                              // comparesion setpoints value
            int nVal2 = 0;                                              // current setpoints value
            int i = 0;                                                  // iterator for comparesion setpoints
            bool bFileSetpointsValid = false;

            try
            {
                Setpoint = Setpoints[id];
                if (FileSetpoints != null)
                    FileSetpoint = FileSetpoints[id];
                else
                    FileSetpoint = null;
                try
                {
                    if (Setpoint == null && FileSetpoint == null)
                        return "";
                    if (FileSetpoint != null)
                    {
                        bFileSetpointsValid = true;// if setpoint exit
                        nVal1 = FileSetpoint.Value & val;
                        nVal2 = Setpoint.Value & val;

                    }
                }
                catch
                {
                    bFileSetpointsValid = false;// if setpoint not exit
                }

                if (nVal2 == nVal1)
                {
                    return "";
                }

                m_SubBlockChanged = true;
                AppendLine("<DIV class='D1'>" + caption + "</DIV>");
                AppendLine("<DIV class='D2'>" + ((nVal2 == 0) ? text[0] : text[1]) + "</DIV>");
                if (bFileSetpointsValid == true)
                {
                    AppendLine("<DIV class='D3'>" + ((nVal1 == 0) ? text[0] : text[1]) + "</DIV>");
                }
                i++;

                return text[(Setpoint.Value & val) - 0];
            }
            catch
            {
                return text[0];
            }
        }
        //
        // Return the selected string of an setpoint
        //
        public string ShowSelection(string caption, string id, string[] text, int offset = 0)
        {
            // Shows each side's name as text[value - offset]: with offset 1, a value of 3 names
            // text[2]. If either side's value minus offset is greater than text.Length,
            // 'Different' is shown instead. A missing file setpoint puts N/A in the file column.
            int nVal1 = offset;                                              // current setpoints value
            int nVal2 = offset;                                              // current comparesion value
            bool bFileSetpointsValid = false;
            int nVal4 = 0; ;                                              // value for convert vst

            try
            {
                Setpoint = Setpoints[id];
                if (FileSetpoints != null)
                    FileSetpoint = FileSetpoints[id];
                else
                    FileSetpoint = null;
                try
                {
                    if (Setpoint == null && FileSetpoint == null)
                        return "";
                    if (FileSetpoint != null)
                    {
                        bFileSetpointsValid = true;// if setpoint exit
                        nVal4 = FileSetpoint.Value;
                    }
                }
                catch
                {
                    bFileSetpointsValid = false;// if setpoint not exit
                }

                // On a match with the file setpoint present, the raw value, not the value minus
                // offset, indexes the returned name. An empty string is returned when that value
                // exceeds text.Length.
                if (Setpoint.Value == nVal4 && bFileSetpointsValid == true)
                {
                    if (Setpoint.Value <= text.Length)// if exit return
                        return text[Setpoint.Value];
                    else
                        return "";
                }

                m_SubBlockChanged = true;
                AppendLine("<DIV class='D1'>" + caption + "</DIV>");
                if ((Setpoint.Value - nVal1) > text.Length || nVal4 - nVal2 > text.Length)
                {
                    AppendLine("<DIV class='D4'>Different</DIV>");
                }
                else
                {
                    AppendLine("<DIV class='D2'>" + text[Setpoint.Value - nVal1] + "</DIV>");
                    if (bFileSetpointsValid)
                        AppendLine("<DIV class='D3'>" + text[(nVal4 - nVal2)] + "</DIV>");
                    else
                        AppendLine("<DIV class='D3'>N/A</DIV>");
                }

                return text[Setpoint.Value - nVal1];
            }
            catch
            {
                // Any exception returns text[0], and rows already written stay in the buffer.
                return text[0];
            }
        }


        /// <summary>
        /// Works like ShowSelection with offset 0, with two differences. A file value beyond text
        /// is named from the local 12-entry ptConfig table. The comparison is between names, not
        /// raw values.
        /// </summary>
        public string ShowSelectionPT(string caption, string id, string[] text)
        {
            int nVal1 = 0;                                              // current setpoints value
            int nVal2 = 0;                                              // current comparesion value
            bool bFileSetpointsValid = false;
            int nVal4 = 0; ;                                              // value for convert vst
            string[] ptConfig = { "0 (Y)", "1 (Dac)", "2", "3", "4", "5 (Inverse Dab) ", "6 (Inverse Y)", "7 (Inverse Dac)", "8", "9", "10", "11 (Dab)" };
            string sFileValue = "";
            try
            {
                Setpoint = Setpoints[id];
                if (FileSetpoints != null)
                    FileSetpoint = FileSetpoints[id];
                else
                    FileSetpoint = null;
                try
                {
                    if (Setpoint == null && FileSetpoint == null)
                        return "";
                    if (FileSetpoint != null)
                    {
                        bFileSetpointsValid = true;// if setpoint exit
                        nVal4 = FileSetpoint.Value;
                    }
                }
                catch
                {
                    bFileSetpointsValid = false;// if setpoint not exit
                }
                // When text.Length is at or below the file value, the file name comes from
                // ptConfig indexed by the raw file value. Otherwise it is taken from text.
                if (text.Length <= (nVal4 - nVal2))// if the device file setpoint is not in the predefined ones
                {
                    sFileValue = ptConfig[nVal4];
                }
                else
                {
                    if (sFileValue == "")
                    {
                        sFileValue = text[nVal4 - nVal2];
                    }
                }
                // Names are compared, so a file value that maps to the same string as the current
                // selection counts as equal.
                if ((text[Setpoint.Value - nVal1] == sFileValue) && bFileSetpointsValid == true)
                {
                    if (Setpoint.Value <= text.Length)// if exit return
                        return text[Setpoint.Value];
                    else
                        return "";
                }

                m_SubBlockChanged = true;
                AppendLine("<DIV class='D1'>" + caption + "</DIV>");
                AppendLine("<DIV class='D2'>" + text[Setpoint.Value - nVal1] + "</DIV>");
                if (bFileSetpointsValid == true)
                {
                    AppendLine("<DIV class='D3'>" + sFileValue + "</DIV>");
                }
                else
                    AppendLine("<DIV class='D3'>N/A</DIV>");

                return text[Setpoint.Value - nVal1];
            }
            catch
            {
                return text[0];
            }
        }

        /// <summary>
        /// Same as ShowSelectionPT, but the fallback table for file values beyond text has 24
        /// entries.
        /// </summary>
        public string ShowSelectionCT(string caption, string id, string[] text)
        {
            int nVal1 = 0;                                              // current setpoints value
            int nVal2 = 0;                                              // current comparesion value
            bool bFileSetpointsValid = false;
            int nVal4 = 0; ;                                              // value for convert vst
            string[] ptConfig = { "0 (Y)", "1", "2", "3", "4", "5", "6 (Inverse Y)", "7", "8", "9", "10", "11", "12", "13 (Dac)", "14", "15", "16", "17 (Inverse Dab)", "18", "19 (Inverse Dac)", "20", "21", "22", "23 (Dab)" };
            string sFileValue = "";
            try
            {
                Setpoint = Setpoints[id];
                if (FileSetpoints != null)
                    FileSetpoint = FileSetpoints[id];
                else
                    FileSetpoint = null;
                try
                {
                    if (Setpoint == null && FileSetpoint == null)
                        return "";
                    if (FileSetpoint != null)
                    {
                        bFileSetpointsValid = true;// if setpoint exit
                        nVal4 = FileSetpoint.Value;
                    }
                }
                catch
                {
                    bFileSetpointsValid = false;// if setpoint not exit
                }
                if (text.Length <= (nVal4 - nVal2))// if the device file setpoint is not in the predefined ones
                {
                    sFileValue = ptConfig[nVal4];
                }
                else
                {
                    if (sFileValue == "")
                    {
                        sFileValue = text[nVal4 - nVal2];
                    }
                }
                if ((text[Setpoint.Value - nVal1] == sFileValue) && bFileSetpointsValid == true)
                {
                    if (Setpoint.Value <= text.Length)// if exit return
                        return text[Setpoint.Value];
                    else
                        return "";
                }

                m_SubBlockChanged = true;
                AppendLine("<DIV class='D1'>" + caption + "</DIV>");
                AppendLine("<DIV class='D2'>" + text[Setpoint.Value - nVal1] + "</DIV>");
                if (bFileSetpointsValid == true)
                {
                    AppendLine("<DIV class='D3'>" + sFileValue + "</DIV>");
                }
                else
                    AppendLine("<DIV class='D3'>N/A</DIV>");

                return text[Setpoint.Value - nVal1];
            }
            catch
            {
                return text[0];
            }
        }
        //
        // Show the selelction for the protection device, the differenceit the first item
        // is N/A indead of Disabled on the BE-Meter
        //
        public void ShowSelection(string caption, string id, int baseIndex, string[] text)
        {
            // Stored values start at baseIndex: with baseIndex 1, a value of 2 shows text[1]. If
            // either side's index reaches text.Length, 'Different' is shown instead.
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];
            if (Setpoint.Value == FileSetpoint.Value)
                return;
            if (!m_SubBlockChanged)
                Append("</DIV>");
            m_SubBlockChanged = true;
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            if ((Setpoint.Value - baseIndex) >= text.Length || (FileSetpoint.Value - baseIndex) >= text.Length)
            {
                AppendLine("<DIV class='D4'>Different</DIV>");
                return;
            }
            AppendLine("<DIV class='D2'>" + text[Setpoint.Value - baseIndex] + "</DIV>");
            AppendLine("<DIV class='D3'>" + text[FileSetpoint.Value - baseIndex] + "</DIV>");
        }

        //
        // Show I/O setpoints difference
        //
        public void ShowIODifference(string id)
        {
            // Reads three consecutive setpoints starting at id along the Next chain. The first
            // holds the function enable bit and the low input bits, the second the upper input
            // bits, and the third the outputs.
            int current;
            int file;

            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];

            // Check the function setpoint
            if (((Setpoint.Value ^ FileSetpoint.Value) & m_FunctionEnableBitMask) != 0)
            {
                // Reached only when the XOR of the two values, masked to the enable bit, is
                // nonzero, which means that one bit differs between the sides.
                PrintChangedValue("Function:",
                                  (Setpoint.Value & m_FunctionEnableBitMask) != 0 ? "Enabled" : "Disabled",
                                  (FileSetpoint.Value & m_FunctionEnableBitMask) != 0 ? "Enabled" : "Disabled");
            }

            // Blocking inputs combine the low six bits of the first setpoint with the next
            // setpoint in the upper half: 0x0005 with next 0x0002 gives 0x20005.
            current = (Setpoint.Value & 0x3F) | (Setpoint.Next.Value << 16);
            file = (FileSetpoint.Value & 0x3F) | (FileSetpoint.Next.Value << 16);
            if (current != file)
            {
                PrintChangedValue("Blocking Inputs:", CIOExt.GetActiveInput(current), CIOExt.GetActiveInput(file));
            }

            // Outputs are the third setpoint in the chain and are compared whole.
            current = Setpoint.Next.Next.Value;
            file = FileSetpoint.Next.Next.Value;
            if (current != file)
            {
                PrintChangedValue("Outputs:", CIOExt.GetActiveOutput(current),
                                  CIOExt.GetActiveOutput(file));
            }
        }


        //
        // Select the output depending on the current and the compaire setpoints
        // bit value, if current around, then if compaieson disable so show the
        // current diff other wise show the compareson's one
        //
        public void SelectFunctions(string caption, string id)
        {
            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            // Compares both sides' active-function name lists as strings and writes both lists
            // when they differ.
            FileSetpoint = FileSetpoints[id];

            // Check the function setpoint
            if (FunctionStatus.GetActiveFunctionNames(Setpoint) == FunctionStatus.GetActiveFunctionNames(FileSetpoint))
                return;

            m_SubBlockChanged = true;
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            AppendLine("<DIV class='D2'>" + FunctionStatus.GetActiveFunctionNames(Setpoint) + "</DIV>");
            AppendLine("<DIV class='D3'>" + FunctionStatus.GetActiveFunctionNames(FileSetpoint) + "</DIV>");
        }

        //
        // show the diffenece for the setpoints, it creates to speepup the section
        // to show the setpoitns diffence for inputs and outputs 
        //
        public void ShowOutputs(string caption, string id)
        {
            int current;
            int file;

            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            // Whole raw values are compared, and each side is turned into text by
            // CIOExt.GetActiveOutput.
            FileSetpoint = FileSetpoints[id];

            current = Setpoint.Value;
            file = FileSetpoint.Value;
            if (current != file)
            {
                PrintChangedValue(caption, CIOExt.GetActiveOutput(current),
                                  CIOExt.GetActiveOutput(file));
            }
        }
        public void ShowInputs(string caption, string id)
        {
            int current;
            int file;

            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];

            // Keeps bits 8 to 13 of the first setpoint and puts the next setpoint in the upper
            // half. The input bits therefore sit at different positions here than in
            // ShowIODifference.
            current = (Setpoint.Value & 0x3F00) | (Setpoint.Next.Value << 16);
            file = (FileSetpoint.Value & 0x3F00) | (FileSetpoint.Next.Value << 16);

            if (current != file)
            {
                PrintChangedValue(caption, CIOExt.GetActiveInput(current), CIOExt.GetActiveInput(file));
            }
        }
        //the value is from the pin instance and the other that from pin class
        public void ShowOutputs_Compare(string caption, string id1, string id2, string device)
        {
            // When the device text contains '150', the outputs span two setpoints, with id2 in the
            // upper 16 bits and id1 in the lower, and a change in either writes the row. For other
            // devices only id1 is compared.
            if (device.Contains("150"))
            {
                CIOExt o = new CIOExt();
                // Get setpoints valix taken into account the enables
                Setpoint = Setpoints[id1];
                FileSetpoint = FileSetpoints[id1];
                CSetpoint SetpointA = Setpoints[id2];
                CSetpoint FileSetpointA = FileSetpoints[id2];

                int current = Setpoint.Value;
                int file = FileSetpoint.Value;
                if (current != file || SetpointA.Value != FileSetpointA.Value)
                {
                    PrintChangedValue(caption, CIOExt.GetActiveOutput(SetpointA.Value << 16 | ((Setpoint == null) ? 0 : Setpoint.Value)),
                        CIOExt.GetActiveOutput(FileSetpointA.Value << 16 | ((FileSetpoint == null) ? 0 : FileSetpoint.Value)));
                }
            }
            else
            {
                CIOExt o = new CIOExt();
                // Get setpoints valix taken into account the enables
                Setpoint = Setpoints[id1];
                FileSetpoint = FileSetpoints[id1];

                int current = Setpoint.Value;
                int file = FileSetpoint.Value;
                if (current != file)
                {
                    PrintChangedValue(caption, CIOExt.GetActiveOutput(current),
                        CIOExt.GetActiveOutput(file));
                }
            }
        }
        //
        // Show Initiate values for input, from eth two Pins to differentiate Inputs
        //
        public void ShowInitiateInputs_Compare(string caption, string id, string id1)
        {
            // No raw comparison is made here; PrintChangedValue writes the row only if the two
            // input descriptions differ. id supplies the lower 16 bits and id1 the upper, and a
            // missing id1 setpoint adds nothing.
            CIOExt o = new CIOExt();
            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];
            CSetpoint SetpointA = Setpoints[id1];
            CSetpoint FileSetpointA = FileSetpoints[id1];

            int current = Setpoint.Value;
            int file = FileSetpoint.Value;
            PrintChangedValue(caption, CIOExt.GetActiveInput(current | ((SetpointA == null) ? 0 : SetpointA.Value << 16)),
                                  CIOExt.GetActiveInput(file | ((FileSetpointA == null) ? 0 : FileSetpointA.Value << 16)));
        }

        /// <summary>
        /// Shifts each value up 8 bits so it lines up with the input bit positions used by
        /// ShowInputs: 0x05 becomes 0x500.
        /// </summary>
        public void ShowInitiateInputs_Compare(string caption, string id)
        {
            CIOExt o = new CIOExt();
            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];

            int current = Setpoint.Value;
            int file = FileSetpoint.Value;
            if (current != file)
            {
                PrintChangedValue(caption, CIOExt.GetActiveInput(current << 8),
                                      CIOExt.GetActiveInput(file << 8));
            }
        }

        /// <summary>
        /// Shifts up 8 bits, keeps bits 8 to 13 and 16 to 23, then inverts every bit, so the
        /// description lists the inputs whose bits are clear. Value 1 gives 0x100 before the
        /// inversion and every bit except bit 8 after it.
        /// </summary>
        public void ShowInitiateInputs_Compare1(string caption, string id)
        {
            CIOExt o = new CIOExt();
            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];

            int current = Setpoint.Value;
            int file = FileSetpoint.Value;
            if (current != file)
            {
                PrintChangedValue(caption, CIOExt.GetActiveInput(~(((current) << 8) & 0xFF3F00)),
                                      CIOExt.GetActiveInput(~(((file) << 8) & 0xFF3F00)));
            }
        }

        /// <summary>
        /// Single-setpoint output comparison on raw values.
        /// </summary>
        public void ShowOutputs_Compare(string caption, string id)
        {
            CIOExt o = new CIOExt();
            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];

            int current = Setpoint.Value;
            int file = FileSetpoint.Value;
            if (current != file)
            {
                PrintChangedValue(caption, CIOExt.GetActiveOutput(current),
                                      CIOExt.GetActiveOutput(file));
            }
        }
        // For 3425A
        //the value is from the pin instance and the other that from pin class
        public void ShowOutputs_Compare_3425A(string caption, string id)
        {
            // Single-setpoint output comparison on raw values, with the same steps as
            // ShowOutputs_Compare(caption, id).
            CIOExt o = new CIOExt();
            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];

            int current = Setpoint.Value;
            int file = FileSetpoint.Value;
            if (current != file)
            {
                PrintChangedValue(caption, CIOExt.GetActiveOutput(current), CIOExt.GetActiveOutput(file));
            }
        }

        /// <summary>
        /// Combines the setpoint with the next one in the upper half, but only the first setpoint
        /// is compared. A change in the next setpoint alone writes no row.
        /// </summary>
        public void ShowInputs_Compare_3425A(string caption, string id)
        {
            CIOExt o = new CIOExt();
            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];

            int current = Setpoint.Value;
            int file = FileSetpoint.Value;
            if (current != file)
            {
                PrintChangedValue(caption,
                 CIOExt.GetActiveInput(current | (Setpoint.Next.Value << 16)),
                 CIOExt.GetActiveInput(file | (FileSetpoint.Next.Value << 16)));
            }
        }
        //the value is from the pin instance and the other that from pin class
        public void ShowInputs_Compare(string caption, string id)
        {
            // Pairs an '.I' setpoint with its '.E' counterpart, so 'X.I' also reads 'X.E'. The .E
            // value forms the lower half and the .I value the upper half, and a change in either
            // writes the row.
            CIOExt o = new CIOExt();
            // Get setpoints valix taken into account the enables
            Setpoint = Setpoints[id];
            FileSetpoint = FileSetpoints[id];
            CSetpoint SetpointActive = Setpoints[id.Replace(".I", ".E")];
            CSetpoint FileSetpointActive = FileSetpoints[id.Replace(".I", ".E")];

            int current = Setpoint.Value;
            int file = FileSetpoint.Value;


            if (current != file || SetpointActive.Value != FileSetpointActive.Value)
            {
                PrintChangedValue(caption,
                 CIOExt.GetActiveInput(SetpointActive.Value | ((Setpoint == null) ? 0 : Setpoint.Value << 16)),
                 CIOExt.GetActiveInput(FileSetpointActive.Value | ((FileSetpoint == null) ? 0 : FileSetpoint.Value << 16)));
            }
        }
        //For Make it easy to use, these two function works for almost all the devices except for 3425A(later is simple))
        public void ShowInitiateIO(string id, string device)
        {
            // Dispatches on the id to the matching input comparison and its paired setpoint id. An
            // id that matches none of the cases writes nothing.
            if (id == "D.ININIT")
            {
                ShowInitiateInputs_Compare("Dead Input Enable:", "D.ININIT", "D.ININITE");
            }
            else if (id.Contains("IINIT"))
            {
                // Any id containing IINIT is paired with the same id in which IINIT becomes EINIT.
                ShowInitiateInputs_Compare("Input Initiate:", id, id.Replace("IINIT", "EINIT"));
            }
            else if (id == "INPU")
            {
                ShowInitiateInputs_Compare("Inputs Pickup:", "INPU", "INPU_");
            }
            else if (id == "INDR")
            {
                ShowInitiateInputs_Compare("Inputs Drop:", "INDR", "INDR_");
            }
            else if (id == "IN")
            {
                ShowInitiateInputs_Compare("Triggered Inputs:", "IN", "IN_");
            }
            else if (id == "INACTIVE")
            {
                // The open and closed views read the same INACTIVE setpoint; the closed view below
                // inverts its bits through ShowInitiateInputs_Compare1.
                ShowInitiateInputs_Compare("Active Inputs (Open):", "INACTIVE");
            }
            else if (id == "~INACTIVE")
            {
                ShowInitiateInputs_Compare1("Active Inputs (Close):", "INACTIVE");
            }
        }

       
        public void ShowInputsOutputs1(string id, string device)
        {
            // Dispatches output ids to ShowOutputs_Compare with their paired id, mostly the id
            // with 'E' appended. There the device text decides whether the paired setpoint is
            // used.
            if (id == "LATCH")
            {
                ShowOutputs_Compare("Latched Outputs:", "LATCH", "LATCHE", device);
            }
            else if (id == "PULSE")
            {
                ShowOutputs_Compare("Pulsed Outputs:", "PULSE", "PULSEE", device);
            }
            else if (id.Contains("OINIT"))
            {
                ShowOutputs_Compare("Outputs Initiate:",id, id+"E", device);
            }
            else if (id == "OUTPU")
            {
                ShowOutputs_Compare("Outputs Pickup:", "OUTPU", "OUTPUE", device);
            }
            else if (id == "OUTDR")
            {
                ShowOutputs_Compare("Outputs Drop:", "OUTDR", "OUTDRE", device);
            }
            else if (id == "OUT")
            {
                ShowOutputs_Compare("Triggered Outputs:", "OUT", "OUTE", device);
            }

        }


        /// <summary>
        /// For device text containing '205' or '179', compares id.I inputs and id.O outputs, but
        /// only when both sets have id.I. For other devices it compares id.E with the 3425A methods
        /// when id.I exists in both sets or in neither. When only one side has id.I, nothing is
        /// written.
        /// </summary>
        public void ShowInputsOutputs(string id, string device)
        {
            if (device.Contains("205") || device.Contains("179"))
            {
                if (Setpoints[id + ".I"] != null && FileSetpoints[id + ".I"] != null)
                {
                    ShowInputs_Compare("Blocking Inputs:", id + ".I");
                    ShowOutputs_Compare("Outputs:", id + ".O");
                }
            }
            else if (Setpoints[id + ".I"] != null && FileSetpoints[id + ".I"] != null ||
                      (Setpoints[id + ".I"] == null && FileSetpoints[id + ".I"] == null))
            {
                ShowInputs_Compare_3425A("Blocking Inputs:", id + ".E");
                ShowOutputs_Compare_3425A("Outputs:", id + ".E");
            }
        }
        public void CheckNZS(string device)
        {
            // Applies only to device text containing '205' or '179', and tests bit 0 of each
            // setpoint as the enable.
            if (device.Contains("205") || device.Contains("179"))
            {
                ShowDisabledEnabled("Neg. Seq. Voltage Inhibit Select:", "NZSENABLE", 1);
                ShowDisabledEnabled("Zero Seq. Voltage Inhibit Select:", "ZSSELECT", 1);
            }
        }

        public void ShowInverseTime(string caption, string id)
        {
            // Opens a sub-block, then compares three chained setpoints. Pickup is at id.PU, the
            // curve is in the next setpoint and named through InverseTimeCurves.GetCurveType, and
            // the time dial follows through ShowNext.
            BeginSubBlock(caption, id);
            ShowDifference("Pickup:", id + ".PU");
            // Relies on ShowDifference(caption, id) having left the cursor pair on id.PU.
            Setpoint = Setpoint.Next;
            FileSetpoint = FileSetpoint.Next;
            if (Setpoint.Value != FileSetpoint.Value)
            {
                PrintChangedValue("Curve:", InverseTimeCurves.GetCurveType(Setpoint.Value),
                    InverseTimeCurves.GetCurveType(FileSetpoint.Value));
            }
            ShowNext("Time Dial:");
        }

        //
        // The inherited class should overlap this one with its own style
        //
        public void BeginHtml(string title)
        {
            // Passes this class's style sheet to the base. It defines the row classes: DB block
            // border, DA block title, DT sub-block caption, D1 caption column, D2 current value,
            // D3 file value in red on yellow, D4 wide red message, D5 and D6 wide value columns,
            // and DG full-width section.
            base.BeginHtml(title, m_strStyle);
        }
        //
        // Accessor for the m_AlwaysShow property
        //
        public bool AlwaysShow
        {
            // Setting it to false before EndBlock keeps only blocks with differences and lets
            // EndFile report 'No difference'.
            get { return m_AlwaysShow; }
            set { m_AlwaysShow = value; }
        }

        //
        // For compare the setpoint selelction, the coffset should start from the serer
        // and the selection array shoud be the same as the device
        //

        private int CurveOffset(int val)
        {
            // Maps a curve value to an offset: 0 for values up to 2, 7 for 3 to 21, and 11 above
            // 21. For example, 10 gives 7.
            int offset = 0;
            if (val > 2)
            {
                offset = 7;
                if (val > 9)
                {
                    offset = 7;
                    if (val > 21)
                    {
                        offset = 11;
                    }
                }
            }
            else
            {
                offset = 0;
            }

            return offset;
        }


        public void ShowEnableIO(string prefix)
        {
            try
            {
                // Reads prefix.ENABLE from SetpointsFC on the current side but from FileSetpoints
                // on the file side, then compares bit 0 as the function enable.
                string ID = prefix + ".ENABLE";
                Setpoint = SetpointsFC[ID];
                if (FileSetpoints != null)
                    FileSetpoint = FileSetpoints[ID];
                else
                    FileSetpoint = null;

                ShowDisabledEnabled("Function Enable: ", 1);
                // Inputs and outputs are looked up in Setpoints, not in SetpointsFC.
                ShowInputs("Block Input", prefix + ".INPUTS");
                ShowOutputs("Output", prefix + ".OUTPUTS");
            }
            catch
            {
                // Unlike the other callers of ShowCantCompare, this one sets the change flag
                // first, so the '---' row is kept.
                m_SubBlockChanged = true;
                ShowCantCompare("Function Enable: ");
            }
        }
        //
        // Print out the information if we can not compaire the setpoints the settpoints
        // none compareable
        //
        private void ShowCantCompare(string caption)
        {
            // Writes the caption with '---' in both value columns. It does not set
            // m_SubBlockChanged, so the row is kept only if something else sets the flag.
            AppendLine("<DIV class='D1'>" + caption + "</DIV>");
            AppendLine("<DIV class='D2'> --- </DIV>");
            AppendLine("<DIV class='D3'> --- </DIV>");
        }

        public void ShowEnableOther(string label, string prefix, int idx = 1)
        {
            string ID = prefix;
            // idx is the bit mask passed to ShowDisabledEnabled, 1 by default.
            Setpoint = SetpointsFCOther[ID];
            FileSetpoint = FileSetpointsOther[ID];

            ShowDisabledEnabled(label, idx);
        }
        //
        // Shows compared two 32-bit long signed setpoints
        //
        public void ShowDifference32(string caption, string id)
        {
            // Builds a 32-bit value on each side from id in the lower half and id_ in the upper
            // half: 0x0010 and 0x0002 give 131088. A file side that is missing or fails to read
            // shows N/A.
            string unit = "";
            int nCur = 0;
            int nComp = 0;
            bool filesetpointscheck = false;
            try
            {
                nCur = (int)((Setpoints[id].Value | (Setpoints[id + "_"].Value << 16)));
                if (FileSetpoints != null)
                {
                    try
                    {
                        // The flag is set before the read and cleared if the read throws. With no
                        // file group it stays false and nComp stays 0.
                        filesetpointscheck = true;
                        nComp = (int)((FileSetpoints[id].Value | (FileSetpoints[id + "_"].Value << 16)));
                    }
                    catch
                    {
                        filesetpointscheck = false;
                        nComp = 0;
                    }
                }
                int val1 = 0;
                int val2 = 0;

                // With no file side, a current value of 0 produces no row.
                if (nCur == nComp)
                    return;

                unit = Setpoints[id].Unit;
                if (unit != "")
                    unit = " (" + unit + ")";

                m_SubBlockChanged = true;
                AppendLine("<DIV class='D1'>" + caption + unit + "</DIV>");
                // A nonzero Scale divides with integer division and drops the fraction: 12345 with
                // scale 100 shows 123. The file side divides by its own Scale.
                if (Setpoints[id].Scale != 0)
                {
                    val1 = (int)(nCur / Setpoints[id].Scale);
                    if (filesetpointscheck == true)
                    { val2 = (int)(nComp / FileSetpoints[id].Scale); }
                    else { val2 = 0; }
                    AppendLine("<DIV class='D2'>" + val1 + "</DIV>");
                    AppendLine("<DIV class='D3'>" + (filesetpointscheck == true ? val2.ToString() : "N/A") + "</DIV>");
                }
                else
                {
                    // With Scale 0, the values are formatted through the Setpoint and FileSetpoint
                    // fields as an earlier call left them, because this method does not set those
                    // fields.
                    AppendLine("<DIV class='D2'>" + Setpoint.ToString((int)nCur) + "</DIV>");
                    AppendLine("<DIV class='D3'>" + (filesetpointscheck == true ? FileSetpoint.ToString((int)nComp) : "N/A") + "</DIV>");
                }

            }
            catch
            {
                ShowCantCompare(caption + unit);
            }
        }

        public void ShowInvserseTimeCurve(string prefix)
        {
            // Compares one inverse-time element under prefix. It covers pickup, the curve name by
            // stored index, the multiplier and adder as 16-bit values, and two 32-bit values each
            // held in a prefix.X and prefix.X_ pair.
            ShowDifference("Pickup:", prefix + ".PU");
            ShowSelection("Curves:", prefix + ".CRV", InverseTimeCurveNames, 0);

            ShowDifference("Time Multiplier (Dial):", prefix + ".TMMUL");
            ShowDifference("Time Adder:", prefix + ".TMADDER");
            ShowDifference32("Min. Response Time Adder:", prefix + ".MINRESTMADDER");
            ShowDifference32("Reset Coefficient:", prefix + ".RESETCOEFF");
        }
    }
}
