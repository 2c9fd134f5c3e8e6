using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Main;
using M3311A;
using Setpoint;
using Utility;
using Xunit;

public class M3311ATests
{
    private static FormMain NewFile() => M3310Tests.NewFile(2);

    private static CSetpoints Group(string key) => CDataSet.DataSet.SetpointsSet[key];

    [Fact]
    public void GroundDifferentialSavedAndReopenedOutOfRangeRefused()
    {
        FormMain main = NewFile();
        Assert.IsType<CDeviceTCMCCM>(CDataSet.DataSet.Device);
        var dialogs = MainTests.DismissDialogs();
        DialogResult result = M3310Tests.WithDialog<FormF87GD>(() => FormM3311A.ShowFunctionDiaglog("87GD", main), dialog =>
        {
            EditControl ct = MainTests.Find<EditControl>(dialog, "edit_CT1");
            M3311Tests.Type(ct, "9.99"); // 0.10-7.99
            Assert.False(dialog.ValidateChildren());
            M3311Tests.Type(ct, "2.50");
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Contains("Error", dialogs);

        string file = Path.Combine(Path.GetTempPath(), "m3311a-test.ips");
        Assert.True(CSetpointsFile.Save(file));
        CDeviceContext.DeviceContext.SwitchContextToMain();
        new FormMain(new string[0]);
        Assert.True(FormFileNew.LoadFile(file));
        Assert.Equal(250, Group("87GD")["W2.CTR"].Value);
    }

    // Relay › Setup › Setup System: the V.T. Ratio typed there is saved into the file and shown again;
    // the disabled winding saved there greys its tab in 51 at once.
    [Fact]
    public void SetupSystemVTRatioSavedAndReadBack()
    {
        string shown = null;
        void SetupSystem(System.Action<TextBox> act) => M3310Tests.WithDialog<M3311A.FormSystemSetup>(() =>
        {
            M3311AOnlineTests.Items(CDeviceContext.DeviceContext.MainForm.MainMenuStrip.Items).First(i => (string)i.Tag == "SYSTEM").PerformClick();
            return DialogResult.None;
        }, dialog =>
        {
            var all = OnlineTests.Descendants(dialog).ToList();
            act(all.OfType<EditControl>().First(e => e.Caption == "V.T. Ratio:").Controls.OfType<TextBox>().First());
            all.OfType<ComboBox>().First(c => c.Parent.Controls[0].Text == "Disabled Winding:").SelectedItem = "W3";
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        FormMain main = NewFile();
        SetupSystem(vt => vt.Text = "250.0");
        Assert.Equal(2500, Group("SYSTEM")["VT"].Value);
        bool w3 = true;
        M3310Tests.WithDialog<FormF51>(() => FormM3311A.ShowFunctionDiaglog("51", main), dialog =>
        {
            w3 = OnlineTests.Descendants(dialog).OfType<TabPage>().First(page => (string)page.Tag == "W3").Enabled;
            dialog.Close();
        });
        Assert.False(w3);

        string file = Path.Combine(Path.GetTempPath(), "m3311a-system.ips");
        Assert.True(CSetpointsFile.Save(file));
        CDeviceContext.DeviceContext.SwitchContextToMain();
        new FormMain(new string[0]);
        Assert.True(FormFileNew.LoadFile(file));
        SetupSystem(vt => shown = vt.Text);
        Assert.Equal("250.0", shown);
    }

    // Relay › Setup › IPSlogic on an M-3311A (01.10.00) and an M-3311B file: the inputs, the function
    // trip and the 87H/T phase ticked in IPSlogic #1 are the ones All Setpoints prints (TF and BM W1
    // are no phase).
    [Theory]
    [InlineData(2, "TF")]
    [InlineData(3, "BM W1")]
    public void IPSlogicInitiatingInputsFunctionsAndPhaseArePrintedByAllSetpoints(int unitType, string function)
    {
        FormMain main = M3310Tests.NewFile(unitType);
        M3310Tests.WithDialog<FormIPSLogic>(() => FormM3311A.ShowFunctionDiaglog("IPSlogic", main), dialog =>
        {
            var boxes = OnlineTests.Descendants(dialog).ToList(); // IPSlogic #1's come first
            Assert.Equal("IPSlogic #1", boxes.OfType<TabControl>().First().TabPages[0].Text);
            BasicControls.Inputs inputs = boxes.OfType<BasicControls.Inputs>().First(i => i.Caption == "Initiating Inputs");
            foreach (CheckBox check in inputs.Checks.Where(c => c.Text == "2" || c.Text == "7")) check.Checked = true;
            boxes.OfType<FunctionStatus>().First().Controls.Cast<CheckBox>().First(c => c.Text == function).Checked = true;
            boxes.OfType<ChecksGroup>().First(g => g.Caption == "Initiating 87H/T Phase").Checks[1].Checked = true; // B
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        string html = unitType == 2 ? AllSetpoints<FormAllSettings>(main) : AllSetpoints<M3311B.FormAllSettings>(main);
        Assert.Contains("Initiating Inputs:</TD><TD width='25%'>2,7</TD>", html);
        Assert.Contains("Initiating Function Trip:</TD><TD colSpan='3'>" + function + "</TD>", html);
        Assert.Contains("Initiating 87H/T Phase:</TD><TD width='25%'>B </TD>", html);
    }

    // Relay › Setup › Display All Setpoints: the report's text.
    private static string AllSetpoints<T>(FormMain main) where T : Form
    {
        string html = null;
        M3310Tests.WithDialog<T>(() =>
        {
            M3311AOnlineTests.Items(main.MainMenuStrip.Items).First(i => (string)i.Tag == "All").PerformClick();
            return DialogResult.None;
        }, dialog =>
        {
            html = ((CAllSetpointsHtmlDoc)typeof(T).GetField("doc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).GetDocumentString();
            dialog.Close();
        });
        return html;
    }

    [Fact]
    public void FileCompareMarksTheValueThatDiffers()
    {
        FormMain main = NewFile();
        string file = Path.Combine(Path.GetTempPath(), "m3311a-compare.ips");
        Assert.True(CSetpointsFile.Save(file));
        Group("87GD")["W3.CTR"].Value = 321; // the open file differs from the saved one here
        string html = null;
        OnlineTests.AnswerFileDialog(file);
        FieldInfo report = typeof(FormFileCompare).GetField("doc", BindingFlags.NonPublic | BindingFlags.Instance);
        M3310Tests.WithDialog<FormFileCompare>(() => new FormFileCompare().ShowDialog(main), dialog =>
        {
            html = ((CFileDifference)report.GetValue(dialog)).GetDocumentString();
            dialog.Close();
        }, dialog => report.GetValue(dialog) != null);
        Assert.Contains("3.21", html);
        Assert.Contains("<DIV class='D3'>1.00", html);
    }

    [Fact]
    public void UnpurchasedVoltageFunctionIsDisabled()
    {
        NewFile();
        CFunctions functions = CDataSet.DataSet.Device.Functions;
        Assert.False(functions["59G"].Enabled); // not in the base set (0x9FFC000E)
        Assert.True(functions["TCM"].Enabled);
        Assert.Equal(77, functions.SubFunctions.Count);
        Assert.False(functions.SubFunctions["59G #1"].Enabled);
    }
}
