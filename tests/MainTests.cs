using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceDataSet;
using Main;
using Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainTests
{
    // Closes every modal dialog that opens while the test runs its message loop, keeping titles.
    internal static List<string> DismissDialogs()
    {
        List<string> titles = new List<string>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                titles.Add(form.Text);
                form.Close();
            }
        };
        timer.Start();
        return titles;
    }

    private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

    [Fact]
    public void MainWindowLoadsTheCatalogue()
    {
        FormMain main = new FormMain(new string[0]);
        Assert.NotEqual(DialogResult.Abort, main.DialogResult);
        Assert.True(main.IsMdiContainer);
        Assert.Equal("Relay Settings", main.Text);

        FormFileNew fileNew = new FormFileNew();
        fileNew.Show();
        ComboBox units = Find<ComboBox>(fileNew, "combo_UnitType");
        Assert.Equal(new[] { "M-3310", "M-3311", "M-3311A", "M-3311B" }, units.Items.Cast<object>().Select(i => i.ToString()));
        fileNew.Close();

        FormAbout about = new FormAbout();
        Assert.Equal("About Relay Settings", about.Text);
        Assert.Equal("Version: 01.00.00", Find<Label>(about, "label_Version").Text);
    }

    [Fact]
    public void CommandLineFileThatIsNoSettingsFileIsRefused()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "not a settings file");
        CDataSet.CreateInstance();
        FormMain main = new FormMain(new[] { CDataSet.DataSet.SystemSettings.ID, file });
        List<string> dialogs = DismissDialogs();
        main.Show();
        Application.DoEvents();

        Assert.Equal(new[] { "Error" }, dialogs);
        Assert.Equal("Relay Settings", main.Text);
        Assert.Null(CDataSet.DataSet.Device);
        main.Close();
    }
}
