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

    [Fact]
    public void OvervoltageWrittenOnlineIsReadBackFromTheRelay()
    {
        CSetpointsSet definition = new CSetpointsSet();
        CArchive.LoadSetpointsSetFromString(definition, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setpoints_M3311B.xml")));
        Pty line = new Pty();
        line.Link(Port);
        Relay relay = new Relay(line, definition, 205, 208, 0, 0); // firmware 02.08.00
        new Thread(relay.Serve) { IsBackground = true }.Start();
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
    }
}
