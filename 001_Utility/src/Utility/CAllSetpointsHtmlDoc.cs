using System;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The "All Setpoints" report of a relay, written as HTML text. The report is a list of
    /// blocks, one per function key; each block is a DIV whose id is the key, headed by a link
    /// "about:key" (its last URL segment is the key again, which the forms read back when the
    /// link is clicked). A block holds sub-blocks, each a caption and a table of label/value
    /// pairs, two pairs to a row.
    /// The whole text stays in the block after EndHtml, so GetDocumentString returns it whether
    /// or not the browser shows it.
    /// </summary>
    public class CAllSetpointsHtmlDoc : CHtmlDocumentBase
    {
        private const string BlockEnd = "</DIV>";

        private bool m_ModifyMode;
        private string m_BlockID;
        private int m_BlockStart;
        private bool m_TableOpen;
        private bool m_RowOpen;

        public CAllSetpointsHtmlDoc(WebBrowser browser) : base(browser)
        {
        }

        /// <summary>
        /// Set by the forms once the document is written. From then on each BeginBlock starts a
        /// new copy of one block, which EndModify puts in place of the old one.
        /// </summary>
        public bool ModifyMode
        {
            get { return m_ModifyMode; }
            set { m_ModifyMode = value; }
        }

        public void BeginHtml(string title)
        {
            BeginHtml(title, "");
        }

        /// <summary>
        /// Closes the document and hands it to the browser. Unlike the base EndHtml it keeps the
        /// text, so that it can still be read (GetDocumentString) when the browser has no engine.
        /// </summary>
        public new void EndHtml()
        {
            AppendLine("</body>");
            AppendLine("</html>");

            if (m_Browser != null)
            {
                m_Browser.DocumentText = m_Block.ToString();
            }
        }

        public void BeginSystemInformation()
        {
            PrintSystemInformation(this);
        }

        public void EndSystemInformation()
        {
            AppendLine("<HR>");
        }

        public void BeginBlock(string id, string title)
        {
            BeginBlock(id, title, true);
        }

        public void BeginBlock(string id, string title, bool enabled)
        {
            // In modify mode the new block is written after the end of the document and taken
            // away again by EndModify.
            m_BlockStart = m_Block.Length;
            m_BlockID    = id;
            m_TableOpen  = false;
            m_RowOpen    = false;

            AppendLine("<DIV id='" + id + "'>");
            AppendLine("<H2><A href='about:" + id + "'>" + Text(title) + "</A>" + (enabled ? "" : " (Disabled)") + "</H2>");
        }

        public void BeginSubBlock(string caption)
        {
            BeginSubBlock(caption, true);
        }

        public void BeginSubBlock(string caption, bool enabled)
        {
            EndTable();
            AppendLine("<H3>" + Text(caption) + (enabled ? "" : " (Disabled)") + "</H3>");
        }

        public void EndBlock()
        {
            EndTable();
            AppendLine(BlockEnd);
        }

        /// <summary>
        /// Puts the block written last (since BeginBlock in modify mode) in place of the element,
        /// and in place of the old block of the same id in the kept text.
        /// </summary>
        public void EndModify(HtmlElement element)
        {
            string block = m_Block.ToString(m_BlockStart, m_Block.Length - m_BlockStart);
            m_Block.Length = m_BlockStart;

            element.OuterHtml = block;

            string text = m_Block.ToString();
            int start = text.IndexOf("<DIV id='" + m_BlockID + "'>");
            if (start >= 0)
            {
                int end = text.IndexOf(BlockEnd + Environment.NewLine, start) + BlockEnd.Length + Environment.NewLine.Length;
                m_Block.Remove(start, end - start);
                m_Block.Insert(start, block);
            }
        }

        public void PrintValue(string label, string value)
        {
            PrintPair(label, value);
        }

        /// <summary>
        /// Prints the scaled value of the setpoint followed by the unit (none when null), and
        /// returns the setpoint so that callers can go on with its Next.
        /// </summary>
        public CSetpoint PrintValue(string label, CSetpoint setpoint, string unit)
        {
            string value = setpoint.ToString();
            if (unit != null)
            {
                // Ratios (":1") follow the number directly; other units after a space.
                value += (unit.StartsWith(":") ? "" : " ") + unit;
            }
            PrintPair(label, value);
            return setpoint;
        }

        /// <summary>
        /// Prints a delay setpoint in cycles and returns it, like PrintValue.
        /// </summary>
        public CSetpoint PrintDelay(CSetpoint setpoint)
        {
            return PrintValue("Delay:", setpoint, "Cycles");
        }

        public void PrintInputs(string inputs)
        {
            PrintPair("Blocking Inputs:", inputs);
        }

        public void PrintOutputs(string outputs)
        {
            PrintPair("Outputs:", outputs);
        }

        /// <summary>
        /// Prints a row of its own, the value over the width of the table.
        /// </summary>
        public void PrintLine(string label, string value)
        {
            BeginTable();
            EndRow();
            AppendLine("<TR><TD width='25%'>" + Text(label) + "</TD><TD colSpan='3'>" + Text(value) + "</TD></TR>");
        }

        /// <summary>
        /// Writes the device and file information as a table: device, firmware, software, serial
        /// number, file or connection, and the user lines when set.
        /// </summary>
        public static void PrintSystemInformation(CHtmlDocumentBase doc)
        {
            CDataSet dataSet = CDataSet.DataSet;
            CStringCollection system = dataSet.SetpointsSet.Settings["SYSTEM"];
            CDeviceBase device = dataSet.Device;

            doc.AppendLine("<TABLE>");
            if (device != null)
            {
                PrintInformation(doc, "Device:", device.DeviceLabel != "" ? device.DeviceLabel : device.DeviceName);
            }
            if (system != null)
            {
                PrintInformation(doc, "Firmware Version:", system["DNUMBER"] + system["FIRMWARE"]);
                PrintInformation(doc, "Software Version:", system["SOFTWARE"]);
                PrintInformation(doc, "Serial Number:", system["SN"]);
            }
            if (dataSet.DataFlow != null)
            {
                PrintInformation(doc, dataSet.DataFlow.IsLocalMode ? "File:" : "Connection:", dataSet.DataFlow.ConnectionName);
            }
            if (system != null)
            {
                if (!String.IsNullOrEmpty(system["USER1"]))
                {
                    PrintInformation(doc, "User Information:", system["USER1"]);
                }
                if (!String.IsNullOrEmpty(system["USER2"]))
                {
                    PrintInformation(doc, "", system["USER2"]);
                }
            }
            doc.AppendLine("</TABLE>");
        }

        private static void PrintInformation(CHtmlDocumentBase doc, string label, string value)
        {
            doc.AppendLine("<TR><TD>" + label + "</TD><TD>" + (value == null ? "" : doc.ReplaceHtmlTag(value)) + "</TD></TR>");
        }

        /// <summary>
        /// Writes one label/value pair; two pairs make a row.
        /// </summary>
        private void PrintPair(string label, string value)
        {
            BeginTable();
            if (!m_RowOpen)
            {
                Append("<TR>");
            }
            Append("<TD width='25%'>" + Text(label) + "</TD><TD width='25%'>" + Text(value) + "</TD>");
            if (m_RowOpen)
            {
                AppendLine("</TR>");
            }
            else
            {
                AppendLine("");
            }
            m_RowOpen = !m_RowOpen;
        }

        private void BeginTable()
        {
            if (!m_TableOpen)
            {
                AppendLine("<TABLE width='100%'>");
                m_TableOpen = true;
            }
        }

        private void EndRow()
        {
            if (m_RowOpen)
            {
                AppendLine("</TR>");
                m_RowOpen = false;
            }
        }

        private void EndTable()
        {
            EndRow();
            if (m_TableOpen)
            {
                AppendLine("</TABLE>");
                m_TableOpen = false;
            }
        }

        private string Text(string text)
        {
            return text == null ? "" : ReplaceHtmlTag(text);
        }
    }
}
