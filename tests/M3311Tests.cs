using System.IO;
using System.Linq;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Main;
using M3311;
using Setpoint;
using Utility;
using Xunit;

public class M3311Tests
{
    // File › New › M-3311, as the main window opens it.
    internal static FormMain NewFile()
    {
        FormMain main = new FormMain(new string[0]);
        main.Show();
        FormFileNew fileNew = new FormFileNew();
        fileNew.Show();
        MainTests.Find<ComboBox>(fileNew, "combo_UnitType").SelectedIndex = 1;
        MainTests.Find<Button>(fileNew, "_Save").PerformClick();
        Assert.Equal(DialogResult.OK, fileNew.DialogResult);
        return main;
    }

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
