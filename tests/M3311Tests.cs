using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Main;
using RelayStandIn;
using M3311;
using Setpoint;
using Utility;
using Xunit;

public class M3311Tests
{
    private static FormMain NewFile() => M3310Tests.NewFile(1);

    internal static void Type(EditControl edit, string text) => edit.Controls.OfType<TextBox>().First().Text = text;

    internal static CSetpoints Group(string key) => CDataSet.DataSet.SetpointsSet[key];

    [Fact]
    public void DifferentialSlopeSavedAndReopenedOutOfRangeRefused()
    {
        FormMain main = NewFile();
        Assert.IsType<CDevice>(CDataSet.DataSet.Device);
        var dialogs = MainTests.DismissDialogs();
        DialogResult result = M3310Tests.WithDialog<FormF87>(() => FormM3311.ShowFunctionDiaglog("87", main), dialog =>
        {
            EditControl slope = MainTests.Find<EditControl>(dialog, "edit_Slope1");
            Type(slope, "1"); // 5-100 %
            Assert.False(dialog.ValidateChildren());
            Type(slope, "40");
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Contains("Error", dialogs);

        string file = Path.Combine(Path.GetTempPath(), "m3311-test.ips");
        Assert.True(CSetpointsFile.Save(file));
        CDeviceContext.DeviceContext.SwitchContextToMain();
        new FormMain(new string[0]);
        Assert.True(FormFileNew.LoadFile(file));
        Assert.IsType<CDevice>(CDataSet.DataSet.Device);
        Assert.Equal(40, Group("87")["T.SLOPE1"].Value);
    }

    [Fact]
    public void GroundVoltageConfigurationSwitchesTheVoltageFunctions()
    {
        FormMain main = NewFile();
        CFunctions functions = CDataSet.DataSet.Device.Functions;
        Assert.True(functions["24"].Activated == false && functions["59G"].Activated == false); // optional, not in the base set
        string told = null;
        CDataSet.DataSet.Device.OnUpdataeDeviceData += (device, id) => told = (string)id;
        M3310Tests.WithDialog<M3311.FormSystemSetup>(() => FormM3311.ShowFunctionDiaglog("SYSTEM", main), dialog =>
        {
            ComboBox vt = dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<CComboBoxWithArray>())
                .First(c => c.Items.Contains("VG"));
            vt.SelectedItem = "VG";
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal("Vx", told);
        Assert.Equal("VG", CDataSet.DataSet.Device.AnalogChannels[0].Name);
        functions["59G"].Activated = functions["24"].Activated = true; // as if purchased
        Assert.True(functions["59G"].Enabled);
        Assert.False(functions["24"].Enabled);
        Assert.False(functions["81"].Enabled);
    }
}

public class M3311OnlineTests : IDisposable
{
    private const string Port = "/dev/ttyS7";
    private readonly FormMain m_Main = new FormMain(new string[0]);

    public M3311OnlineTests()
    {
        m_Main.Show();
    }

    public void Dispose()
    {
        foreach (Form child in m_Main.MdiChildren) child.Close();
        if (CDataSet.DataSet.DataFlow != null) CDataSet.DataSet.DataFlow.Close();
        CDataSet.DataSet.DataFlow = null;
    }

    // An M-3311 stand-in (firmware 01.00.00 or the factory 00.01.00) on a new line, connected.
    private Relay Connect(string protocol, int version = 100)
    {
        Relay relay = OnlineTests.Serve(OnlineTests.NewRelay("Setpoints_M3311.xml", 311, version, Port));
        Assert.Equal(DialogResult.OK, OnlineTests.Connect(protocol, "", Port));
        return relay;
    }

    [Fact]
    public void SlopeWrittenOnlineIsReadBackFromTheRelay()
    {
        Relay relay = Connect("MODBUS");
        M3310Tests.WithDialog<FormF87>(() => FormM3311.ShowFunctionDiaglog("87", m_Main), dialog =>
        {
            M3311Tests.Type(MainTests.Find<EditControl>(dialog, "edit_Slope1"), "40");
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(40, relay.Registers[relay.Reg("87", "T.SLOPE1")]);
        lock (relay.Registers) relay.Registers[relay.Reg("87", "T.SLOPE1")] = 35; // changed at the relay
        int shown = 0;
        M3310Tests.WithDialog<FormF87>(() => FormM3311.ShowFunctionDiaglog("87", m_Main), dialog =>
        {
            shown = MainTests.Find<EditControl>(dialog, "edit_Slope1").Value;
            dialog.Close();
        });
        Assert.Equal(35, shown);
    }

    [Fact]
    public void FunctionStatusLightsTheSubFunctionTheRelayPicksUp()
    {
        Relay relay = Connect("MODBUS");
        int sub = CDataSet.DataSet.Device.Functions.SubFunctions["F87GD W3"].BitField;
        lock (relay.Registers) relay.Registers[relay.Reg("METER", "PICKUP") + sub / 16] = 1 << sub % 16;
        FormM3311.DoMisc("STATUS", m_Main);
        Form status = m_Main.MdiChildren.First(f => f is FormStatus);
        BasicControls.CStatusLabel label = status.Controls.Find("group_Status", true)[0].Controls.OfType<BasicControls.CStatusLabel>().First(l => l.Text == "F87GD W3");
        FieldInfo pickup = typeof(BasicControls.CStatusLabel).GetField("m_Pickup", BindingFlags.NonPublic | BindingFlags.Instance);
        OnlineTests.WaitFor(() => (bool)pickup.GetValue(label));
        Assert.True((bool)pickup.GetValue(label));
    }

    [Fact]
    public void PhaseDiagramShowsTheThirdWindingAndMeteringGoesOn()
    {
        Relay relay = Connect("MODBUS");
        lock (relay.Registers)
        {
            relay.Registers[relay.Reg("METER", "PHASOR") + 12] = 300; // W3 IA: 3 + 4j A
            relay.Registers[relay.Reg("METER", "PHASOR") + 13] = 400;
        }
        FormM3311.DoMisc("PHASE", m_Main);
        FormM3311.DoMisc("METER2", m_Main); // opened after the diagram, it must still be read
        ListViewItem phasor = MainTests.Find<ListView>(m_Main.MdiChildren.OfType<FormPhaseDiagram>().First(), "_List_Vector").Items[6];
        ListViewItem w3 = MainTests.Find<ListView>(m_Main.MdiChildren.OfType<FormMetering2>().First(), "list_Values").Items[0];
        OnlineTests.WaitFor(() => phasor.SubItems[1].Text.StartsWith("5") && w3.SubItems[1].Text != "-");
        Assert.Equal("5.00  A", phasor.SubItems[1].Text);
        Assert.NotEqual("-", w3.SubItems[1].Text);
    }

    [Fact]
    public void OscillographRecordRetrievedAsComtrade()
    {
        Connect("ALVOLIA");
        string file = Path.Combine(Path.GetTempPath(), "m3311-record.cfg");
        File.Delete(file);
        File.Delete(Path.ChangeExtension(file, ".DAT"));
        M3310Tests.WithDialog<FormOscRetrieve>(() => FormM3311.ShowSystemDiaglog("OSCRetr", m_Main), dialog =>
        {
            MainTests.Find<OptionControl>(dialog, "option_FileType").Value = true; // COMTRADE
            OnlineTests.AnswerFileDialog(file);
            MainTests.Find<Button>(dialog, "button_Retrieve").PerformClick();
            dialog.Close();
        });
        Assert.Equal("ASCII", File.ReadAllLines(file).Last().Trim());
        string[] samples = File.ReadAllLines(Path.ChangeExtension(file, ".DAT"));
        Assert.Equal(40, samples.Length);
        string[] last = samples[39].Split(',');
        Assert.Equal(Relay.RecordByte(0, 1, 156 % 128).ToString(), last[2]); // sample 40, channel 1: record byte 156
    }

    [Fact]
    public void PurchasedFunctionsEnableAnUnpurchasedFunction()
    {
        Relay relay = Connect("MODBUS", 1); // the factory firmware 00.01.00
        Assert.IsType<M3311.Device_Utility>(CDataSet.DataSet.Device);
        ToolStripItem purchase = m_Main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
            .First(i => (string)i.Tag == "Purchase");
        string before = null, after = null;
        M3310Tests.WithDialog<FormPurchasedFunctions>(() => { purchase.PerformClick(); return DialogResult.None; }, dialog =>
        {
            ListViewItem f24 = MainTests.Find<ListView>(dialog, "list").Items.Cast<ListViewItem>().First(i => i.Text == "24");
            before = f24.SubItems[1].Text;
            f24.Checked = true;
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(1, relay.Registers[relay.Reg("INIT", "FUNC.1")] & 1); // bit 16
        M3310Tests.WithDialog<FormPurchasedFunctions>(() => { purchase.PerformClick(); return DialogResult.None; }, dialog =>
        {
            after = MainTests.Find<ListView>(dialog, "list").Items.Cast<ListViewItem>().First(i => i.Text == "24").SubItems[1].Text;
            dialog.Close();
        });
        Assert.Equal("", before);
        Assert.Equal("Purchased", after);
        Assert.True(CDataSet.DataSet.Device.Functions["24"].Activated);
    }
}
