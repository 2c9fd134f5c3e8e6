using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Main;
using M3310;
using Setpoint;
using Utility;
using Xunit;

public class M3310Tests
{
    // File › New with a unit type (0: M-3310, 1: M-3311, 2: M-3311A), as the main window opens it.
    internal static FormMain NewFile(int unitType = 0)
    {
        FormMain main = new FormMain(new string[0]);
        main.Show();
        FormFileNew fileNew = new FormFileNew();
        fileNew.Show();
        MainTests.Find<ComboBox>(fileNew, "combo_UnitType").SelectedIndex = unitType;
        MainTests.Find<Button>(fileNew, "_Save").PerformClick();
        Assert.Equal(DialogResult.OK, fileNew.DialogResult);
        return main;
    }

    // Opens a modal dialog the way the menu does and acts on it once it is idle on top: while it
    // loads, the data flow may pump messages and a progress dialog may run over it, and a Load that
    // opens file dialogs leaves it idle on top between or after them, so ready, if given, tells when
    // its Load is done. A failure in the action closes the dialog and is raised when it has closed.
    internal static DialogResult WithDialog<T>(Func<DialogResult> open, Action<T> act, Func<T, bool> ready = null) where T : Form
    {
        Exception failure = null;
        EventHandler idle = null;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null) return;
            timer.Stop();
            idle = (s, a) =>
            {
                if (ready?.Invoke(form) == false || Application.OpenForms[Application.OpenForms.Count - 1] != form || CDataSet.DataSet.DataFlow.Lock) return;
                Application.Idle -= idle;
                try { act(form); }
                catch (Exception ex) { failure = ex; form.Close(); }
            };
            Application.Idle += idle;
        };
        timer.Start();
        try
        {
            DialogResult result = open();
            if (failure != null) throw failure;
            return result;
        }
        finally
        {
            // A dialog that failed to open leaves no timer or idle check behind for the next test.
            timer.Stop();
            Application.Idle -= idle;
        }
    }

    private static void Type(EditControl edit, string text) => edit.Controls.OfType<TextBox>().First().Text = text;

    private static CSetpoints Group(string key) => CDataSet.DataSet.SetpointsSet[key];

    [Fact]
    public void NewFileValueSavedAndReopened()
    {
        FormMain main = NewFile();
        Assert.IsType<CDevice>(CDataSet.DataSet.Device);
        DialogResult result = WithDialog<FormF27>(() => FormM3310.ShowFunctionDiaglog("27", main), dialog =>
        {
            Type(MainTests.Find<EditControl>(dialog, "edit_Pickup"), "120");
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);

        string file = Path.Combine(Path.GetTempPath(), "m3310-test.ips");
        Assert.True(CSetpointsFile.Save(file));
        Assert.True(CSetpointsFile.SaveChangedSetpointsToFile()); // nothing left to ask about
        CDeviceContext.DeviceContext.SwitchContextToMain();

        main = new FormMain(new string[0]);
        MainTests.DismissDialogs();
        Assert.True(FormFileNew.LoadFile(file));
        Assert.Equal(120, Group("27")["1.PU"].Value);
        Assert.Equal(2, Group("INIT")["FUNC"].Value);
    }

    [Fact]
    public void ValueOutOfRangeIsRefused()
    {
        FormMain main = NewFile();
        int before = Group("27")["1.PU"].Value;
        var dialogs = MainTests.DismissDialogs();
        WithDialog<FormF27>(() => FormM3310.ShowFunctionDiaglog("27", main), dialog =>
        {
            EditControl pickup = MainTests.Find<EditControl>(dialog, "edit_Pickup");
            Type(pickup, "1");
            Assert.False(dialog.ValidateChildren());
            Type(pickup, before.ToString()); // the dialog keeps focus until the value is valid
            dialog.Close();
        });
        Assert.Contains("Error", dialogs);
        Assert.Equal(before, Group("27")["1.PU"].Value);
    }

    [Fact]
    public void AllSetpointsReportHoldsTheFunctionValues()
    {
        FormMain main = NewFile();
        string html = null;
        WithDialog<FormAllSettings>(() => FormM3310.ShowSytemDiaglog("All", main), dialog =>
        {
            Descendants(dialog).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == "Reload").PerformClick();
            var doc = (CAllSetpointsHtmlDoc)typeof(FormAllSettings).GetField("doc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            html = doc.GetDocumentString();
            dialog.Close();
        });
        Assert.Contains("id='27'", html);
        Assert.Contains(Group("27")["1.PU"].ToString(), html);
    }

    [Fact]
    public void IOMapDoubleClickTogglesAnOutputOfTheEnableWord()
    {
        FormMain main = NewFile();
        CSetpoint enable = Group("50")["W11.E"];
        enable.Value = 0x8000; // function 50 W1 #1 enabled, no output yet
        enable.StoreValue();
        int row = CDataSet.DataSet.Device.Functions.SubFunctions["F50 W1 #1"].BitField;
        WithDialog<FormIOMap>(() => FormM3310.ShowSytemDiaglog("IO", main), dialog =>
        {
            CIOControl io = MainTests.Find<CIOControl>(dialog, "io");
            int height = io.CellPositions[1] - io.CellPositions[0];
            typeof(FormIOMap).GetMethod("io_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dialog, new object[] { io, new MouseEventArgs(MouseButtons.Left, 2, 1, row * height + 1, 0) });
            ((ToolStrip)MainTests.Find<ToolStrip>(dialog, "_Tools")).Items["Toolbar_Save"].PerformClick();
            dialog.Close();
        });
        Assert.Equal(0x8001, enable.Value);
    }

    [Fact]
    public void SystemSetupShowsAndSavesTheSystemGroup()
    {
        FormMain main = NewFile();
        CSetpoint nominal = Group("SYSTEM")["NV"]; // nominal voltage, 50-140 V
        int shown = -1;
        DialogResult result = WithDialog<FormSystemSetup>(() => FormM3310.ShowFunctionDiaglog("SYSTEM", main), dialog =>
        {
            EditControl edit = Descendants(dialog).OfType<EditControl>().First(c => c.GetAssociatedSetpoint() == nominal);
            shown = edit.Value;
            Type(edit, "140");
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(120, shown);
        Assert.Equal(140, nominal.Value);
    }

    [Fact]
    public void SetupSetpointsSwitchesOnlyPurchasedFunctions()
    {
        FormMain main = NewFile();
        CSetpoint word = Group("46")[0];
        bool wasOn = (word.Value & 0x8000) != 0;
        bool unpurchasedLocked = false;
        DialogResult result = WithDialog<FormSetupSetpoints>(() => FormM3310.ShowSytemDiaglog("Setpoints", main), dialog =>
        {
            CheckBox First(string function) => Descendants(Descendants(dialog).OfType<Label>().First(l => l.Text.StartsWith(function + " ")).Parent).OfType<CheckBox>().First();
            unpurchasedLocked = !First("81U").Enabled;
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(First("46"), new object[] { EventArgs.Empty }); // a user's click
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.True(unpurchasedLocked);
        Assert.Equal(!wasOn, (word.Value & 0x8000) != 0);
    }

    [Fact]
    public void OscillographSetupAndExternalFunctionsSaveIntoTheFile()
    {
        FormMain main = NewFile();
        int shownPartitions = 0;
        WithDialog<FormOscSetup>(() => FormM3310.ShowFunctionDiaglog("OSCSetup", main), dialog =>
        {
            CComboBoxWithArray partitions = MainTests.Find<CComboBoxWithArray>(dialog, "combo_Partition");
            shownPartitions = partitions.Value;
            partitions.SelectedIndex = 3; // 4 partitions
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(1, shownPartitions);
        Assert.Equal(4, Group("OSCSetup")["PART"].Value);

        WithDialog<FormExternalLogic>(() => FormM3310.ShowFunctionDiaglog("EXT", main), dialog =>
        {
            Type(Descendants(dialog).OfType<EditControl>().First(c => c.GetAssociatedSetpoint() == Group("EXT")["2.DL"]), "50");
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(50, Group("EXT")["2.DL"].Value);
    }

    private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

    [Fact]
    public void UnpurchasedFunctionStaysDisabled()
    {
        FormMain main = NewFile();
        Assert.False(CDataSet.DataSet.Device.Functions["81U"].Enabled); // not in the base set
        Assert.True(CDataSet.DataSet.Device.Functions["46"].Enabled);
        bool stageEnabled = true;
        WithDialog<FormF81>(() => FormM3310.ShowFunctionDiaglog("81U", main), dialog =>
        {
            stageEnabled = MainTests.Find<BasicControls.ButtonEnable>(dialog, "enable1").Enabled;
            dialog.Close();
        });
        Assert.False(stageEnabled);
    }
}
