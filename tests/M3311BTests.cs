using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Main;
using M3311B;
using RelayStandIn;
using Setpoint;
using Utility;
using Xunit;

public class M3311BTests : IDisposable
{
    private const string Port = "/dev/ttyS4";
    private readonly FormMain m_Main = new FormMain(new string[0]);

    public M3311BTests()
    {
        m_Main.Show();
    }

    public void Dispose()
    {
        if (CDataSet.DataSet.DataFlow != null) CDataSet.DataSet.DataFlow.Close();
        CDataSet.DataSet.DataFlow = null;
    }

    private static CSetpoints Group(string key) => CDataSet.DataSet.SetpointsSet[key];

    [Fact]
    public void DirectionalPowerSavedAndReopenedOutOfRangeRefused()
    {
        FormMain main = M3310Tests.NewFile(3);
        Assert.IsType<CDeviceTCMCCM>(CDataSet.DataSet.Device);
        Assert.False(CDataSet.DataSet.Device.Functions["32"].Enabled); // optional, not in the base unit
        Assert.True(CDataSet.DataSet.Device.Functions["87"].Enabled);
        var dialogs = MainTests.DismissDialogs();
        DialogResult result = M3310Tests.WithDialog<FormF32>(() => FormM3311B.ShowFunctionDiaglog("32", main), dialog =>
        {
            EditControl pickup = MainTests.Find<EditControl>(dialog, "edit_Pickup2");
            M3311Tests.Type(pickup, "99.00"); // -30.00 to 30.00
            Assert.False(dialog.ValidateChildren());
            M3311Tests.Type(pickup, "-2.50");
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Contains("Error", dialogs);

        string file = Path.Combine(Path.GetTempPath(), "m3311b-test.ips");
        Assert.True(CSetpointsFile.Save(file));
        CDeviceContext.DeviceContext.SwitchContextToMain();
        new FormMain(new string[0]);
        Assert.True(FormFileNew.LoadFile(file));
        Assert.IsType<CDeviceTCMCCM>(CDataSet.DataSet.Device);
        Assert.Equal(-250, (short)Group("32")["2.PU"].Value);
    }

    // The M-3311B has three windings: its 51 dialog (the M-3311A's) blocks the Winding 4 tab.
    [Fact]
    public void InverseTimeDialogBlocksTheWindingTheRelayLacks()
    {
        FormMain main = M3310Tests.NewFile(3);
        string[] chosen = null;
        M3310Tests.WithDialog<M3311A.FormF51>(() => FormM3311B.ShowFunctionDiaglog("51", main), dialog =>
        {
            TabControl pages = OnlineTests.Descendants(dialog).OfType<TabControl>().First();
            chosen = new[] { 3, 2, 1, 0 }.Select(i => { pages.SelectedIndex = i; return (string)pages.SelectedTab.Tag; }).ToArray();
            dialog.Close();
        });
        Assert.Equal(new[] { "W1", "W3", "W2", "W1" }, chosen);
    }

    [Fact]
    public void OvervoltageWrittenOnlineIsReadBackFromTheRelay()
    {
        Relay relay = OnlineTests.Serve(OnlineTests.NewRelay("Setpoints_M3311B.xml", 205, 208, Port)); // firmware 02.08.00
        Assert.Equal(DialogResult.OK, OnlineTests.Connect("MODBUS", "", Port));
        M3310Tests.WithDialog<FormF59X>(() => FormM3311B.ShowFunctionDiaglog("59X", m_Main), dialog =>
        {
            M3311Tests.Type(MainTests.Find<EditControl>(dialog, "edit_Pickup2"), "150");
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(150, relay.Registers[relay.Reg("59X", "2.PU")]);
        lock (relay.Registers) relay.Registers[relay.Reg("59X", "2.PU")] = 140; // changed at the relay
        int shown = 0;
        M3310Tests.WithDialog<FormF59X>(() => FormM3311B.ShowFunctionDiaglog("59X", m_Main), dialog =>
        {
            shown = MainTests.Find<EditControl>(dialog, "edit_Pickup2").Value;
            dialog.Close();
        });
        Assert.Equal(140, shown);

        lock (relay.Registers)
        {
            relay.Registers[relay.Reg("METER", "PHASOR") + 8] = 300; // W1 IA: 3 + 4j A
            relay.Registers[relay.Reg("METER", "PHASOR") + 9] = 400;
        }
        ToolStripItem phase = M3311AOnlineTests.Items(m_Main.MainMenuStrip.Items).First(i => (string)i.Tag == "PHASE"); // Monitor › Phasor Diagram
        phase.PerformClick();
        Form diagram = m_Main.MdiChildren.OfType<M3311B.FormPhaseDiagram>().First();
        System.Array boxes = (System.Array)typeof(M3311B.FormPhaseDiagram).GetField("m_Metering", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(diagram);
        Control w1ia = (Control)boxes.GetValue(4);
        OnlineTests.WaitFor(() => w1ia.Text.StartsWith("5"));
        Assert.StartsWith("5.00", w1ia.Text);
        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(boxes.GetValue(15), new object[] { System.EventArgs.Empty }); // a click on a box selects its vector
        Assert.Equal(15, ((Utility.CVectorsGraph)typeof(M3311B.FormPhaseDiagram).GetField("m_VectorGraph", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(diagram)).SelectedIndex);
        foreach (Form child in m_Main.MdiChildren) child.Close();
    }

    // Monitor › Demand: each row is scaled by the CT ratio of the winding that it names.
    [Fact]
    public void DemandRowsAreScaledByTheirOwnWindingRatio()
    {
        Relay relay = OnlineTests.Serve(OnlineTests.NewRelay("Setpoints_M3311B.xml", 205, 208, Port));
        lock (relay.Registers)
        {
            for (int w = 1; w <= 3; w++) relay.Registers[relay.Reg("SYSTEM", "CTRW" + w)] = 100 * w;
            for (int channel = 0; channel < 11; channel++) relay.Registers[relay.Reg("DEMAND", "CURRENT") + channel] = 100 * (channel + 1); // the maxima
        }
        Assert.Equal(DialogResult.OK, OnlineTests.Connect("MODBUS", "", Port));
        string[] rows = null;
        ToolStripItem demand = M3311AOnlineTests.Items(m_Main.MainMenuStrip.Items).First(i => (string)i.Tag == "Demand");
        M3310Tests.WithDialog<FormDemand>(() => { demand.PerformClick(); return DialogResult.None; }, dialog =>
        {
            rows = MainTests.Find<ListView>(dialog, "_List").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text).ToArray();
            dialog.Close();
        });
        Assert.Equal(new[] { "IA W1 10.00", "IB W1 40.00", "IC W1 70.00", "IA W2 40.00", "IB W2 100.00", "IC W2 160.00",
            "IA W3 90.00", "IB W3 180.00", "IC W3 270.00", "IG W2 100.00", "IG W3 110.00" }, rows);
    }

    // File › Compare in the M-3311B's context: the open file against a saved one, over the M-3311B's groups.
    [Fact]
    public void ContextFileCompareNamesADifferingUndervoltagePickup()
    {
        FormMain main = M3310Tests.NewFile(3);
        CSetpoint purchased = Group("INIT")["FUNC"];
        purchased.Value = 0xFFFF; // every function bought, as a relay's file may hold
        purchased.Next.Value = 0x1F;
        ((M3311A.CDevice)CDataSet.DataSet.Device).ActivateFunctions(purchased);
        string file = Path.Combine(Path.GetTempPath(), "m3311b-context.ips");
        Assert.True(CSetpointsFile.Save(file));
        Group("27")["2.PU"].Value = 85;
        Group("51")["W3.TD"].Value = 250;
        OnlineTests.AnswerFileDialog(file);
        string html = null;
        ToolStripItem compare = M3311AOnlineTests.Items(main.MainMenuStrip.Items).First(i => (string)i.Tag == "COMPARE");
        System.Reflection.FieldInfo report = typeof(M3311A.FormFileCompare).GetField("doc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        M3310Tests.WithDialog<M3311B.FormFileCompare>(() => { compare.PerformClick(); return DialogResult.None; }, dialog =>
        {
            html = ((CFileDifference)report.GetValue(dialog)).GetDocumentString();
            dialog.Close();
        }, dialog => report.GetValue(dialog) != null);
        Assert.Contains("<DIV class='D2'>85</DIV>", html);
        Assert.Matches("Time Dial</DIV>\\s*<DIV class='D2'>2.50</DIV>", html);
        Assert.DoesNotContain("W4", html);
    }

    [Fact]
    public void EventsRetrievedFromTheRelayThroughTheMenu()
    {
        OnlineTests.Serve(OnlineTests.NewRelay("Setpoints_M3311B.xml", 205, 208, Port));
        Assert.Equal(DialogResult.OK, OnlineTests.Connect("MODBUS", "", Port));
        string file = Path.Combine(Path.GetTempPath(), "m3311b-events.evt");
        File.Delete(file);
        OnlineTests.AnswerFileDialog(file);
        int rows = 0;
        ToolStripItem retrieve = M3311AOnlineTests.Items(m_Main.MainMenuStrip.Items).First(i => (string)i.Tag == "SERRetr"); // Sequence of Events › Retrieve
        M3310Tests.WithDialog<M3311A.FormSERView>(() => { retrieve.PerformClick(); return DialogResult.None; }, dialog =>
        {
            rows = MainTests.Find<ListView>(dialog, "listEvent").Items.Count;
            dialog.Close();
        });
        CCollectionBase events = new CCollectionBase();
        Assert.True(CArchive.LoadObjects(file, events, "SER", "205"));
        Assert.Equal(3, ((CCollectionBase)events["DATA"]).Count); // the stand-in's three records
        Assert.Equal(6, rows); // each event and its one function line
    }

    [Fact]
    public void FileCompareNamesTheDifferingValuesAndClonesABlock()
    {
        M3310Tests.NewFile(3);
        Group("27")["1.E"].Value = 1; // input 1 blocks it, and it stays disabled in both files
        string reference = Path.Combine(Path.GetTempPath(), "m3311b-reference.ips"), edit = Path.Combine(Path.GetTempPath(), "m3311b-edit.ips");
        Assert.True(CSetpointsFile.Save(reference));
        Group("27")["2.PU"].Value = 85;
        Group("59X")["1.PU"].Value = 155;
        Group("51")["W1.TD"].Value = 250;
        Group("51")["W2.O"].Value = 1 << 2; // output 3
        Group("87")["T.S2"].Value = 95;
        Group("TCM")["2.DRDL"].Value = 45; // TCM #2
        Group("BM")["SEL"].Value = 4; // bit 2: W3 times by I²T
        Assert.True(CSetpointsFile.Save(edit));
        CDeviceContext.DeviceContext.SwitchContextToMain();

        var dialogs = MainTests.DismissDialogs();
        System.Windows.Forms.Timer files = new System.Windows.Forms.Timer { Interval = 50 };
        files.Tick += (sender, e) =>
        {
            // Each Open dialog gets its own file by its title, however often a slow run shows it.
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("CommonDialog") && f.Text.StartsWith("Open - "));
            if (dialog == null) return;
            Control[] all = OnlineTests.Descendants(dialog).ToArray();
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = dialog.Text.Contains("Reference") ? reference : edit;
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        };
        files.Start();
        string html = null;
        int cloned = 0;
        FormMain main = new FormMain(new string[0]);
        ToolStripItem compare = (ToolStripItem)typeof(FormMain).GetField("MenuItem_Compare", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main);
        try
        {
            System.Reflection.FieldInfo report = typeof(FormMainFileCompare).GetField("doc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            M3310Tests.WithDialog<FormMainFileCompare>(() => { compare.PerformClick(); return DialogResult.None; }, dialog =>
            {
                CFileDifference doc = (CFileDifference)report.GetValue(dialog);
                html = doc.GetDocumentString();
                Assert.True(doc.CopySetpointsOver("59X")); // clone mode: the reference block over the edit one
                cloned = CDataSet.DataSet.SetpointsSet["59X"]["1.PU"].Value;
                ((ToolStripItem)typeof(FormMainFileCompare).GetField("toolStripMenuItem_Save", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog)).PerformClick();
                dialog.Close();
            }, dialog => report.GetValue(dialog) != null);
        }
        finally
        {
            files.Stop();
        }
        Assert.Contains("<DIV class='D2'>85</DIV>", html);
        Assert.Contains("<DIV class='D2'>155</DIV>", html);
        Assert.Matches("Time Dial</DIV>\\s*<DIV class='D2'>2.50</DIV>", html);
        Assert.Matches("Outputs:</DIV>\\s*<DIV class='D2'>3</DIV>", html);
        Assert.Matches("Slope #2:</DIV>\\s*<DIV class='D2'>95</DIV>\\s*<DIV class='D3'>75</DIV>", html);
        Assert.Matches("TCM #2</DIV>\\s*<DIV[^>]*>Drop Delay:</DIV>\\s*<DIV class='D2'>45</DIV>\\s*<DIV class='D3'>30</DIV>", html);
        Assert.Matches("BM W3</DIV>\\s*<DIV[^>]*>Timing Method:</DIV>\\s*<DIV class='D2'>I²T</DIV>\\s*<DIV class='D3'>IT</DIV>", html);
        Assert.DoesNotContain("Function Enable:", html);
        Assert.Equal(110, cloned);
        Assert.Equal(new[] { "Save" }, dialogs); // every block printed; Save wrote the edit side
        CSetpointsSet saved = new CSetpointsSet();
        Assert.True(CArchive.LoadSetpointsSet(saved, edit));
        Assert.Equal("110", saved["59X"]["1.PU"].Value.ToString());
    }
}
