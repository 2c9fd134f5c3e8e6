using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Main;
using M3310;
using RelayStandIn;
using Setpoint;
using Utility;
using Xunit;
using FormTarget = M3310.FormTarget;

public class OnlineTests : IDisposable
{
    private const string Port = "/dev/ttyS9";
    private readonly FormMain m_Main = new FormMain(new string[0]);

    public OnlineTests()
    {
        m_Main.Show();
    }

    // A relay stand-in on a new line, seen by the program as one of its serial ports.
    private static Relay StartRelay(int commCode) => Serve(NewRelay("Setpoints_M3310.xml", 310, 100, Port, commCode));

    // The stand-in of the relay of this definition file on a new line, not answering yet.
    internal static Relay NewRelay(string definitionFile, int id, int version, string port, int commCode = 0)
    {
        Pty line = new Pty();
        line.Link(port);
        return new Relay(line, CommunicationTests.Definition(definitionFile), id, version, 0, commCode);
    }

    internal static Relay Serve(Relay relay)
    {
        new Thread(relay.Serve) { IsBackground = true }.Start();
        return relay;
    }

    // Communication › Connect, filled in as a user does.
    internal static DialogResult Connect(string protocol, string code, string port = Port)
    {
        MainTests.DismissDialogs();
        FormSerialPort form = new FormSerialPort();
        form.Show();
        Application.DoEvents(); // its Load puts back the last connection's settings
        MainTests.Find<ComboBox>(form, "_combo_Port").SelectedItem = port;
        MainTests.Find<ComboBox>(form, "_combo_Protocol").SelectedItem = protocol;
        MainTests.Find<TextBox>(form, "edit_AccessCode").Text = code;
        MainTests.Find<Button>(form, "_Connect").PerformClick();
        form.Close();
        return form.DialogResult;
    }

    // Answers the next file dialog with the path, as a user types it.
    internal static void AnswerFileDialog(string path)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("CommonDialog"));
            if (dialog == null) return;
            timer.Stop();
            Control[] all = Descendants(dialog).ToArray();
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
        };
        timer.Start();
    }

    internal static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

    public void Dispose()
    {
        if (CDataSet.DataSet.DataFlow != null) CDataSet.DataSet.DataFlow.Close();
        CDataSet.DataSet.DataFlow = null;
    }

    [Fact]
    public void LockedRelayOpensOnlyWithItsAccessCode()
    {
        Relay relay = StartRelay(1234);
        Assert.NotEqual(DialogResult.OK, Connect("MODBUS", "1111"));
        Assert.Equal(1, relay.Registers[relay.Reg("COMACCESS", "LOCK")]);
        Assert.Equal("Relay Settings", m_Main.Text);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", "1234"));
        Assert.Equal(0, relay.Registers[relay.Reg("COMACCESS", "LOCK")]);
        Assert.Contains(Port, m_Main.Text);
    }

    [Fact]
    public void ConnectDialogAfterACommandLineConnectShowsItsPortAndConnects()
    {
        StartRelay(0);
        MainTests.DismissDialogs();
        FormMain commandLine = new FormMain(new[] { Port, "9600", "8", "0", "0", "False", "MODBUS", "1", "0", "" });
        commandLine.Show();
        Application.DoEvents();
        Assert.Contains(Port, commandLine.Text);
        commandLine.Close();
        CDataSet.DataSet.DataFlow = null;

        FormMain main = new FormMain(new string[0]); // started again in the same folder
        main.Show();
        FormSerialPort form = new FormSerialPort();
        form.Show();
        Application.DoEvents();
        Assert.Equal(Port, MainTests.Find<ComboBox>(form, "_combo_Port").Text);
        Assert.Equal("9600", MainTests.Find<ComboBox>(form, "_combo_Baud").Text);
        MainTests.Find<TextBox>(form, "edit_AccessCode").Text = "12;34"; // saved with the settings
        MainTests.Find<CheckBox>(form, "checkSaveAccessCode").Checked = true;
        MainTests.Find<Button>(form, "_Connect").PerformClick();
        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.Contains(Port, main.Text);

        FormSerialPort again = new FormSerialPort();
        again.Show();
        Application.DoEvents();
        Assert.Equal("12;34", MainTests.Find<TextBox>(again, "edit_AccessCode").Text);
        Assert.Equal(Port, MainTests.Find<ComboBox>(again, "_combo_Port").Text);
        again.Close();
    }

    [Fact]
    public void SetpointWrittenOnlineLandsInTheRelay()
    {
        Relay relay = StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        int register = relay.Reg("27", "1.PU");
        M3310Tests.WithDialog<FormF27>(() => FormM3310.ShowFunctionDiaglog("27", m_Main), dialog =>
        {
            MainTests.Find<BasicControls.ButtonEnable>(dialog, "enable1").PerformClick();
            MainTests.Find<BasicControls.EditControl>(dialog, "edit_Pickup").Controls.OfType<TextBox>().First().Text = "120";
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(120, relay.Registers[register]);
        Assert.NotEqual(0, relay.Registers[relay.Reg("27", "1.E")] & 0x8000);
    }

    [Fact]
    public void OscillographRecordIsDownloadedOverAlvolia()
    {
        StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("ALVOLIA", ""));
        string file = Path.Combine(Path.GetTempPath(), "record.osc");
        File.Delete(file);
        M3310Tests.WithDialog<FormOscRetrieve>(() => FormM3310.ShowSytemDiaglog("OSCRetr", m_Main), dialog =>
        {
            ListView list = MainTests.Find<ListView>(dialog, "list");
            list.Items[0].Checked = true;
            AnswerFileDialog(file);
            MainTests.Find<Button>(dialog, "button_Retrieve").PerformClick();
            dialog.Close();
        });
        byte[] record = File.ReadAllBytes(file);
        Assert.Equal(512 * 128, record.Length); // PART 1: 512 blocks
        for (int i = 0; i < record.Length; i++)
            Assert.Equal(Relay.RecordByte(0, i / 128, i % 128), record[i]);
    }

    [Fact]
    public void FirmwareGoesThroughTheBootloader()
    {
        Relay relay = StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        string file = Path.Combine(Path.GetTempPath(), "firmware.mot");
        string[] records = { "S00600004844521B", "S1131000000102030405060708090A0B0C0D0E0F64", "S9030000FC" };
        File.WriteAllLines(file, records);
        AnswerFileDialog(file);
        ShowTools("UPDATE");
        Assert.Equal(new[] { records[1] }, relay.FirmwareLines);
        Assert.Equal("Relay Settings", m_Main.Text); // back in the main window
    }

    [Fact]
    public void FunctionStatusShowsThePickupTheRelaySets()
    {
        Relay relay = StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        int sub = CDataSet.DataSet.Device.Functions.SubFunctions["F87T"].BitField;
        lock (relay.Registers) relay.Registers[relay.Reg("METER", "FUNC") + sub / 16] = 1 << sub % 16;
        ShowTools("FUNCTION");
        Form status = m_Main.MdiChildren.First(f => f is FormStatus);
        BasicControls.CStatusLabel label = status.Controls.Find("group_Status", true)[0].Controls.OfType<BasicControls.CStatusLabel>().First(l => l.BitMask == sub);
        WaitFor(() => (bool)typeof(BasicControls.CStatusLabel).GetField("m_Pickup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label));
        Assert.True((bool)typeof(BasicControls.CStatusLabel).GetField("m_Pickup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label));
        status.Close();
    }

    [Fact]
    public void TargetRecordIsShownThenCleared()
    {
        StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        bool operated = false, output1 = false;
        M3310Tests.WithDialog<FormTarget>(() => FormM3310.ShowSytemDiaglog("TRGView", m_Main), dialog =>
        {
            ListView functions = Descendants(dialog).OfType<ListView>().First(l => l.Items.Cast<ListViewItem>().Any(i => i.Text == "F87T"));
            operated = functions.Items.Cast<ListViewItem>().First(i => i.Text == "F87T").SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text.Trim() == "Yes");
            output1 = MainTests.Find<BasicControls.Outputs>(dialog, "outputs1").Checks[0].Checked;
            dialog.Close();
        });
        Assert.True(operated);
        Assert.True(output1);

        FormM3310.ShowSytemDiaglog("TGTClear", m_Main);
        var dialogs = MainTests.DismissDialogs();
        Assert.Equal(DialogResult.Cancel, FormM3310.ShowSytemDiaglog("TRGView", m_Main)); // none left
        Assert.Contains("Targets", dialogs);
    }

    [Fact]
    public void OscillographTriggerRecordsAndClearEmpties()
    {
        Relay relay = StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        int status = relay.Reg("OSCDownload", "STATUS");
        FormM3310.ShowSytemDiaglog("OSCTrigger", m_Main);
        Assert.Equal(1, relay.Registers[status + 1]); // a second record beside the stand-in's own
        FormM3310.ShowSytemDiaglog("OSCClear", m_Main);
        Assert.Equal(0, relay.Registers[status]);
        Assert.Equal(0, relay.Registers[relay.Reg("METER", "STATUS")] & 4);
    }

    [Fact]
    public void CounterClearedFromTheCounterDialog()
    {
        Relay relay = StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        int counter = relay.Reg("STATUS", "CPURESET");
        lock (relay.Registers) relay.Registers[counter] = 7;
        string shown = null;
        M3310Tests.WithDialog<FormCounterStatus>(() => ShowToolsResult("Status"), dialog =>
        {
            ListView list = MainTests.Find<ListView>(dialog, "list_Counter");
            shown = list.Items[0].SubItems[1].Text;
            list.Items[0].Checked = true;
            MainTests.Find<Button>(dialog, "button_ClearAlarmCounter").PerformClick();
            dialog.Close();
        });
        Assert.Equal("7", shown);
        Assert.Equal(0, relay.Registers[counter]);
    }

    [Fact]
    public void IOTestClosesTheCheckedOutput()
    {
        Relay relay = StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        M3310Tests.WithDialog<FormIOTest>(() => ShowToolsResult("IOTest"), dialog =>
        {
            MainTests.Find<BasicControls.Outputs>(dialog, "outputs_Close").Checks[2].Checked = true;
            MainTests.Find<Button>(dialog, "button_Close").PerformClick();
            dialog.Close();
        });
        Assert.Equal(1, relay.Registers[relay.Reg("IOTEST", "OUT") + 2]);
    }

    // The window polls the relay: waits until what it shows is there.
    internal static void WaitFor(Func<bool> shown)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        while (DateTime.Now < end && !shown()) Application.DoEvents();
    }

    [Fact]
    public void ToolsDialogsShowAndSaveTheRelayValues()
    {
        Relay relay = StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        MainTests.DismissDialogs(); // "save to the device?" is answered Yes
        foreach (var (tag, group, id, before, after) in new[] { ("ACCESS", "ACCESS", "PASS2", 1111, 4321),
            ("ADDRESS", "COMM", "ADDRESS", 1, 7), ("COMM", "COMM", "PARITY", 1, 2), ("COMCODE", "COMACCESS", "CODE", 0, 2468) })
        {
            int register = relay.Reg(group, id);
            lock (relay.Registers) relay.Registers[register] = before;
            int shown = -1;
            DialogResult result = M3310Tests.WithDialog<FormSetpointsGroup>(() => ShowToolsResult(tag), dialog =>
            {
                CSetpoint setpoint = CDataSet.DataSet.SetpointsSet[group][id];
                Control control = Descendants(dialog).First(c => (c as EditControl)?.GetAssociatedSetpoint() == setpoint
                    || (c as CComboBoxWithArray)?.GetAssociatedSetpoint() == setpoint);
                if (control is EditControl edit)
                {
                    shown = edit.Value;
                    edit.Controls.OfType<TextBox>().First().Text = after.ToString();
                }
                else
                {
                    shown = ((CComboBoxWithArray)control).Value;
                    ((CComboBoxWithArray)control).SelectedIndex = after - ((CComboBoxWithArray)control).ValueBase;
                }
                MainTests.Find<Button>(dialog, "save").PerformClick();
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(before, shown);
            Assert.Equal(after, relay.Registers[register]);
        }
        Assert.Equal(2468, relay.CommCode); // asked for from the next connection on
    }

    [Fact]
    public void UserLinesAreShownSavedSpacePaddedAndPutInTheStatusBar()
    {
        Relay relay = StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        int line1 = relay.Reg("USER1", "USER101");
        lock (relay.Registers)
        {
            relay.Registers[line1] = 'H' << 8 | 'V';
            relay.Registers[line1 + 3] = 'X' << 8 | 'X';
        }
        MainTests.DismissDialogs();
        string shown = null;
        M3310Tests.WithDialog<FormUserInformation>(() => ShowToolsResult("User"), dialog =>
        {
            TextBox edit = MainTests.Find<TextBox>(dialog, "edit_UserLine1");
            shown = edit.Text;
            edit.Text = "Bay 7";
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal("HV    XX", shown);
        Assert.Equal('B' << 8 | 'a', relay.Registers[line1]);
        Assert.Equal(0x2020, relay.Registers[line1 + 3]);
        ToolStripItem status = m_Main.Controls.OfType<StatusStrip>().SelectMany(s => s.Items.Find("_Status_Information", false)).First();
        Assert.Equal("Bay 7", status.Text);
    }

    [Fact]
    public void RelayClockIsShownAndSetToThePcTime()
    {
        Relay relay = StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        int date = relay.Reg("TIME", "DATE");
        lock (relay.Registers)
            for (int i = 0; i < 6; i++) relay.Registers[date + i] = new[] { 2, 3, 4, 5, 6, 7 }[i]; // 2 Mar 2004 05:06:07
        MainTests.DismissDialogs();
        string shown = null;
        M3310Tests.WithDialog<FormSetupTime>(() => FormM3310.ShowSytemDiaglog("Date", m_Main), dialog =>
        {
            shown = string.Join("|", Descendants(dialog).OfType<Label>().Select(l => l.Text));
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Contains("2004", shown);
        Assert.Equal(DateTime.Now.Year % 100, relay.Registers[date + 2]);
        Assert.Equal(DateTime.Now.Month, relay.Registers[date + 1]);
    }

    [Fact]
    public void MeteringWindowsShowWhatTheRelayMeasures()
    {
        Relay relay = StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        lock (relay.Registers)
        {
            relay.Registers[relay.Reg("METER", "W1.IA")] = 523;
            relay.Registers[relay.Reg("SYSTEM", "CTW1")] = 200;
            relay.Registers[relay.Reg("METER", "IDA")] = 12;
            relay.Registers[relay.Reg("METER", "PHASOR")] = 300; // W1 IA: 3 + 4j A
            relay.Registers[relay.Reg("METER", "PHASOR") + 1] = 400;
        }
        FormMetering.ShowForm(m_Main, true);
        ShowTools("METER2");
        ShowTools("PHASE");
        ListViewItem primary = MainTests.Find<ListView>(m_Main.MdiChildren.First(f => f.GetType() == typeof(FormMetering)), "list_Values").Items[0];
        ListViewItem differential = MainTests.Find<ListView>(m_Main.MdiChildren.OfType<FormMetering2>().First(), "list_Values").Items
            .Cast<ListViewItem>().First(i => i.Text.StartsWith("Phase A Differential"));
        ListViewItem phasor = MainTests.Find<ListView>(m_Main.MdiChildren.OfType<FormPhaseDiagram>().First(), "_List_Vector").Items[0];
        WaitFor(() => primary.SubItems[1].Text != "-" && differential.SubItems[1].Text != "-" && phasor.SubItems[1].Text.StartsWith("5"));
        Assert.Equal("1046.00", primary.SubItems[1].Text); // 5.23 A secondary times CT ratio 200
        Assert.Equal("0.12", differential.SubItems[1].Text);
        Assert.Equal("5.00  A", phasor.SubItems[1].Text);
        foreach (Form window in m_Main.MdiChildren) window.Close();
    }

    [Fact]
    public void TargetCommentGoesIntoTheTargetReport()
    {
        StartRelay(0);
        Assert.Equal(DialogResult.OK, Connect("MODBUS", ""));
        string html = null;
        M3310Tests.WithDialog<FormTarget>(() => FormM3310.ShowSytemDiaglog("TRGView", m_Main), dialog =>
        {
            ToolStripItem comment = Descendants(dialog).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == "tool_Comment");
            M3310Tests.WithDialog<FormComments>(() => { comment.PerformClick(); return DialogResult.None; }, comments =>
            {
                comments.Comments = "Checked after the trip";
                MainTests.Find<Button>(comments, "button_OK").PerformClick();
            });
            typeof(FormTarget).GetMethod("CreateHtmlDocument", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
            html = ((CHtmlDocumentBase)typeof(FormTarget).GetField("m_Document", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).GetDocumentString();
            dialog.Close();
        });
        Assert.Contains("Comments: Checked after the trip", html);
    }

    private DialogResult ShowToolsResult(string tag) => FormM3310.ShowToolsDialog(tag, m_Main);

    private void ShowTools(string tag) => FormM3310.ShowToolsDialog(tag, m_Main);
}
