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
    private static readonly List<string> m_DialogTitles = new List<string>();
    [ThreadStatic] private static Timer m_DialogTimer; // a timer ticks on the thread that made it

    // Closes every message box that opens while the test runs its message loop, answering Yes
    // to questions; returns the titles seen since this call.
    internal static List<string> DismissDialogs()
    {
        m_DialogTitles.Clear();
        if (m_DialogTimer != null) return m_DialogTitles;
        m_DialogTimer = new Timer { Interval = 50 };
        m_DialogTimer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
            {
                m_DialogTitles.Add(form.Text);
                Button yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                if (yes != null) yes.PerformClick(); // a question is answered Yes
                else form.Close();
            }
        };
        m_DialogTimer.Start();
        return m_DialogTitles;
    }

    internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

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
