using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceDataSet;
using Main;
using Utility;
using Xunit;

public class FileOpenPathTests
{
    [Fact]
    public void FileInAFolderWithCapitalsOpensAndSavesInPlace()
    {
        string folder = Path.Combine(Path.GetTempPath(), "FileOpenPath", "Relays");
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, "Relay_B.ips");
        M3310Tests.NewFile();
        Assert.True(CSetpointsFile.Save(file));
        CDeviceContext.DeviceContext.SwitchContextToMain();

        new FormMain(new string[0]);
        var dialogs = MainTests.DismissDialogs();
        // File › Open: type the path into Mono's file dialog and press Open.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
            if (dialog == null) return;
            timer.Stop();
            Control[] all = Descendants(dialog).ToArray();
            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        };
        timer.Start();
        FormFileNew.OpenFile();
        Assert.DoesNotContain("Error", dialogs);
        Assert.Equal(file, (CDataSet.DataSet.DataFlow as CLocalDataFlow)?.LocalFileName);

        string before = File.ReadAllText(file);
        CDataSet.DataSet.SetpointsSet["27"]["1.PU"].Value = 121;
        Assert.True(CSetpointsFile.SaveWithFileDialog()); // File › Save
        Assert.NotEqual(before, File.ReadAllText(file));
        Assert.Equal(new[] { "Relay_B.ips" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        CDeviceContext.DeviceContext.SwitchContextToMain();
    }

    private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
}
