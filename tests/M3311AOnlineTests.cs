using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Main;
using M3311A;
using RelayStandIn;
using Setpoint;
using Utility;
using Xunit;

public class M3311AOnlineTests : IDisposable
{
    private const string Port = "/dev/ttyS6";
    private readonly FormMain m_Main = new FormMain(new string[0]);

    public M3311AOnlineTests()
    {
        m_Main.Show();
    }

    public void Dispose()
    {
        foreach (Form child in m_Main.MdiChildren) child.Close();
        if (CDataSet.DataSet.DataFlow != null) CDataSet.DataSet.DataFlow.Close();
        CDataSet.DataSet.DataFlow = null;
    }

    // An M-3311A stand-in (firmware 01.00.00, 01.10.00 or the factory 00.01.00) on a new line.
    private static Relay Start(int version) => OnlineTests.NewRelay("Setpoints_M3311A.xml", 179, version, Port);

    private static void Serve(Relay relay) => OnlineTests.Serve(relay);

    private Relay Connect(string protocol, int version = 100)
    {
        Relay relay = Start(version);
        Serve(relay);
        Assert.Equal(DialogResult.OK, OnlineTests.Connect(protocol, "", Port));
        return relay;
    }

    private ToolStripItem Menu(string tag) => Items(m_Main.MainMenuStrip.Items).First(i => (string)i.Tag == tag);

    internal static System.Collections.Generic.IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) =>
        items.OfType<ToolStripMenuItem>().SelectMany(i => new ToolStripItem[] { i }.Concat(Items(i.DropDownItems)));

    // Clicks the menu item and acts on the dialog it ends in.
    private void Through<T>(string tag, Action<T> act) where T : Form =>
        M3310Tests.WithDialog<T>(() => { Menu(tag).PerformClick(); return DialogResult.None; }, act);

    [Fact]
    public void EventsRetrievedToAnEvtFileWhoseRowsAreTheRelays()
    {
        Relay relay = Connect("MODBUS");
        CFunction first = CDataSet.DataSet.Device.Functions.SubFunctions.Cast<CFunction>().First();
        CFunction f59g = CDataSet.DataSet.Device.Functions.SubFunctions["59G #1"];
        lock (relay.Registers)
        {
            relay.Events.Clear();
            relay.Events.Add(Relay.EventRecord(first.BitField, true, 30, 1, 2));
            relay.Events.Add(Relay.EventRecord(f59g.BitField, false, 31, 0, 0));
            relay.Registers[relay.Reg("SERDownload", "NUM")] = 2;
        }
        string file = Path.Combine(Path.GetTempPath(), "m3311a-events.evt");
        File.Delete(file);
        OnlineTests.AnswerFileDialog(file);
        int rows = 0;
        Through<FormSERView>("SERRetr", dialog =>
        {
            rows = MainTests.Find<ListView>(dialog, "listEvent").Items.Count;
            dialog.Close();
        });
        CCollectionBase events = new CCollectionBase();
        Assert.True(CArchive.LoadObjects(file, events, "SER", "179"));
        CCollectionBase data = (CCollectionBase)events["DATA"];
        Assert.Equal(2, data.Count);
        CCollectionBase row = (CCollectionBase)data[0];
        Assert.Equal("03/12/2026, 10:15:30.125", (string)row["T"]);
        Assert.Equal("Picked Up", (string)((CCollectionBase)row["F"])[first.Name]);
        Assert.Equal(2, Convert.ToInt32(row["OP"]));
        Assert.Equal("120.0", ((string[])row["M0"])[0]);
        row = (CCollectionBase)data[1];
        Assert.Equal("03/12/2026, 10:15:31.125", (string)row["T"]);
        Assert.Equal("Dropped Out", (string)((CCollectionBase)row["F"])[f59g.Name]);
        Assert.Equal(4, rows); // each event and its one function line
    }

    [Fact]
    public void EventsDownloadOrSaveThatFailsIsReportedAndFreesTheRelay()
    {
        Relay relay = Connect("MODBUS");
        var dialogs = MainTests.DismissDialogs();
        string path = Path.Combine(Path.GetTempPath(), "m3311a-unsaved.evt");
        var seen = new System.Collections.Generic.List<string>();
        System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
        answer.Tick += (sender, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f is FormSERView || f.GetType().FullName.Contains("CommonDialog")));
            if (form == null) return;
            if (form is FormSERView) { seen.Add("view"); form.Close(); return; }
            seen.Add("save");
            Control[] all = OnlineTests.Descendants(form).ToArray();
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        };
        answer.Start();
        try
        {
            int size = relay.Reg("SERDownload", "SIZE"), last = relay.Reg("SERDownload", "DATA") + 107;
            lock (relay.Registers) relay.Registers[size] = 0; // a block size out of range
            Menu("SERRetr").PerformClick();
            Assert.Equal(0, relay.Registers[relay.Reg("OSCDownload", "LOCK")]); // the relay is unlocked again

            lock (relay.Registers) { relay.Registers[size] = 108; relay.Registers.Remove(last); } // every block read is refused
            Menu("SERRetr").PerformClick();
            Assert.Empty(seen); // nothing to save

            lock (relay.Registers) relay.Registers[last] = 0;
            path = "/proc/m3311a-events.evt"; // no file can be made there
            Menu("SERRetr").PerformClick();
            Assert.Equal(new[] { "save" }, seen); // and no view of a file that was not written
            Assert.Equal(3, dialogs.Count(t => t == "Error"));
        }
        finally
        {
            answer.Stop();
        }
    }

    [Fact]
    public void ThroughFaultsRetrievedToATfeFile()
    {
        Connect("MODBUS");
        string file = Path.Combine(Path.GetTempPath(), "m3311a-faults.tfe");
        File.Delete(file);
        OnlineTests.AnswerFileDialog(file);
        Through<FormTFView>("TFRetrieve", dialog => dialog.Close());
        CCollectionBase faults = new CCollectionBase();
        Assert.True(CArchive.LoadObjects(file, faults, "THROUGHFAULT", "179"));
        CCollectionBase data = (CCollectionBase)faults["DATA"];
        Assert.Equal(2, data.Count); // the stand-in's two records
        CCollectionBase row = (CCollectionBase)data[0];
        Assert.Equal("1", (string)row["SN"]);
        Assert.Equal("2500.00", (string)row["I"]);
        Assert.Equal("30.00", (string)row["M"]);
        Assert.Equal("1000", (string)row["D"]); // 240 quarter cycles at 60 Hz
        Assert.Equal(CDeviceDateTime.ToLongString(new DateTime(2026, 3, 12, 10, 15, 29)), (string)row["T"]);
    }

    [Fact]
    public void OscillographRecordDownloadedAsComtrade()
    {
        Relay relay = Connect("ALVOLIA");
        string file = Path.Combine(Path.GetTempPath(), "m3311a-record.cfg");
        File.Delete(file);
        File.Delete(Path.ChangeExtension(file, ".dat"));
        Through<FormOscRetrieve>("OSCRetr", dialog =>
        {
            MainTests.Find<OptionControl>(dialog, "option_FileType").Value = true; // COMTRADE
            OnlineTests.AnswerFileDialog(file);
            MainTests.Find<Button>(dialog, "button_Retrieve").PerformClick();
            dialog.Close();
        });
        Assert.Equal("12,12A,0D", File.ReadAllLines(file)[1]); // winding type 0: four windings
        string[] samples = File.ReadAllLines(Path.ChangeExtension(file, ".dat"));
        Assert.Equal(0, samples.Length % 16); // whole cycles
        Assert.True(samples.Length * 39 + 256 > (relay.OscBlocks() - 1) * 128);
        int at = 256 + 39 * 100 + 3 * 5; // sample 101, channel 6
        int value = (Relay.RecordByte(0, at / 128, at % 128) << 16 | Relay.RecordByte(0, (at + 1) / 128, (at + 1) % 128) << 8
            | Relay.RecordByte(0, (at + 2) / 128, (at + 2) % 128)) << 8 >> 8;
        Assert.Equal(value.ToString(), samples[100].Split(',')[7]);
    }

    [Fact]
    public void PrimaryMeteringScalesEachWindingByItsCtRatio()
    {
        Relay relay = Connect("MODBUS");
        lock (relay.Registers)
        {
            relay.Registers[relay.Reg("METER", "W1.IA")] = 321;
            relay.Registers[relay.Reg("SYSTEM", "CTRW3")] = 200;
            relay.Registers[relay.Reg("SYSTEM", "CTRW4")] = 50;
        }
        Menu("P").PerformClick(); // Monitor › Primary Metering & Status
        ListViewItem[] rows = MainTests.Find<ListView>(m_Main.MdiChildren.OfType<FormMetering>().First(), "list_Values").Items
            .Cast<ListViewItem>().Where(i => i.Text.EndsWith("Phase A Current")).ToArray();
        OnlineTests.WaitFor(() => rows.All(i => i.SubItems[1].Text != "-"));
        // secondary 3.21 A times CT ratio 100, 5.00 A times 200 and 50
        Assert.Equal(new[] { "321.00", "500.00", "1000.00", "250.00" }, rows.Select(i => i.SubItems[1].Text));
    }

    [Fact]
    public void WrongExtendedPasswordRefusedTheRightOneAccepted()
    {
        Relay relay = Start(110); // firmware 01.10.00: FormMainExtPassword
        relay.SetExtendedAccess("Alpha-7", new[] { "one", "two", "Level3!" });
        Serve(relay);
        Assert.NotEqual(DialogResult.OK, OnlineTests.Connect("MODBUS", "alpha-7", Port));
        Assert.Equal(1, relay.Registers[relay.Reg("COMACCESS", "LOCK")]);

        int tries = 0;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            FormExtPassword form = Application.OpenForms.OfType<FormExtPassword>().FirstOrDefault(f => f.Visible);
            if (form == null || Application.OpenForms[Application.OpenForms.Count - 1] != form) return;
            timer.Stop();
            MainTests.Find<TextBox>(form, "edit_AccessCode").Text = tries++ == 0 ? "Level3" : "Level3!";
            MainTests.Find<Button>(form, "buttonOK").PerformClick();
            timer.Start();
        };
        timer.Start();
        Assert.Equal(DialogResult.OK, OnlineTests.Connect("MODBUS", "Alpha-7", Port));
        timer.Stop();
        Assert.Equal(0, relay.Registers[relay.Reg("COMACCESS", "LOCK")]);
        Assert.Equal(2, tries); // the wrong one kept the dialog open
        Assert.Equal(3, CDataSet.DataSet.Device.AccessControl.AccessLevel);
        Assert.IsType<CDeviceTCMCCM>(CDataSet.DataSet.Device); // FormMainExtPassword's

        string level3 = null; // Tools › User Access Codes shows and changes the text codes
        M3310Tests.WithDialog<FormAccessCodeExt>(() => FormM3311A.ShowToolsDialog("ACCESS", m_Main), dialog =>
        {
            TextBox[] codes = dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<TextBox>()).ToArray();
            level3 = codes[2].Text;
            codes[0].Text = "uno";
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Assert.Equal("Level3!", level3);
        int pass4 = relay.Reg("ACCESSEXT", "PASS4");
        Assert.Equal(new[] { 'u' << 8 | 'n', 'o' << 8, 0 }, new[] { relay.Registers[pass4], relay.Registers[pass4 + 1], relay.Registers[pass4 + 2] });
    }

    [Fact]
    public void PurchasedFunctionsEnableAFunctionThatWasDisabled()
    {
        Relay relay = Connect("MODBUS", 1); // the factory firmware 00.01.00: FormIPSUtility
        Assert.IsType<Device_Utility>(CDataSet.DataSet.Device);
        string before = null, after = null;
        Through<FormPurchasedFunctions>("Purchase", dialog =>
        {
            ListViewItem f59g = MainTests.Find<ListView>(dialog, "list").Items.Cast<ListViewItem>().First(i => i.Text == "59G");
            before = f59g.SubItems[1].Text;
            f59g.Checked = true;
            MainTests.Find<Button>(dialog, "save").PerformClick();
        });
        Through<FormPurchasedFunctions>("Purchase", dialog =>
        {
            after = MainTests.Find<ListView>(dialog, "list").Items.Cast<ListViewItem>().First(i => i.Text == "59G").SubItems[1].Text;
            dialog.Close();
        });
        Assert.Equal("", before);
        Assert.Equal("Purchased", after);
        int bit = CDataSet.DataSet.Device.Functions["59G"].BitField;
        int func = relay.Registers[relay.Reg("INIT", "FUNC")] | relay.Registers[relay.Reg("INIT", "FUNC.1")] << 16;
        Assert.NotEqual(0, func & 1 << bit);
        Assert.True(CDataSet.DataSet.Device.Functions["59G"].Activated);
    }
}
