using System.IO;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;
using Xunit;

public class UtilityTests
{
    private const string Definition =
        "<SETPOINTS ID=\"1\"><SETTING ID=\"\"><SETs ID=\"SYSTEM\"><STR ID=\"DNUMBER\" V=\"42\"/></SETs></SETTING>" +
        "<SPs ID=\"F24\"><SP ID=\"ENA\" V=\"1\" REG=\"512\" MIN=\"\" MAX=\"1\" SCA=\"\" INC=\"\" TYP=\"\" ALT=\"\" A=\"\"/>" +
        "<SP ID=\"PICKUP\" V=\"110\" REG=\"\" MIN=\"100\" MAX=\"200\" SCA=\"100\" INC=\"\" TYP=\"\" ALT=\"\" A=\"\"/></SPs></SETPOINTS>";

    [Fact]
    public void SetpointFileSavedAndOpenedKeepsValuesAndRegisters()
    {
        CSetpointsSet set = new CSetpointsSet();
        Assert.True(CArchive.LoadSetpointsSetFromString(set, Definition));
        set["F24"]["PICKUP"].Value = 155;
        string file = Path.GetTempFileName();
        Assert.True(CArchive.SaveSetpointsSet(set, file));
        Assert.DoesNotContain("PICKUP", File.ReadAllText(file)); // the file is encrypted

        CSetpointsSet opened = new CSetpointsSet();
        Assert.True(CArchive.LoadSetpointsSet(opened, file));
        Assert.Equal(155, opened["F24"]["PICKUP"].Value);
        Assert.Equal(513, opened["F24"]["PICKUP"].Register);
        Assert.Equal(200, opened["F24"]["PICKUP"].Max);
        Assert.Equal("42", opened.Settings["SYSTEM"]["DNUMBER"]);
    }

    [Fact]
    public void SystemSettingsSavedToDefaultLoadBack()
    {
        Directory.SetCurrentDirectory(Path.GetTempPath());
        CDataSet.CreateInstance();
        CSettings settings = CDataSet.DataSet.SystemSettings;
        settings.CreateSetting("COMM")["LAST"] = "0;1;0;0;3;1;0;0;0;0";
        Assert.True(settings.SaveToDefault());

        CDataSet.CreateInstance();
        Assert.True(CDataSet.DataSet.SystemSettings.LoadFromDefault());
        Assert.Equal("0;1;0;0;3;1;0;0;0;0", CDataSet.DataSet.SystemSettings["COMM"]["LAST"]);
    }

    // The firmware update and the calibration restore take anything but OK as a failure.
    [Fact]
    public void WorkThatThrowsEndsTheProgressDialogAsAbort()
    {
        Utility.DialogWorker worker = new Utility.DialogWorker();
        worker.OnWorking += (sender, args) => throw new IOException();
        Assert.Equal(DialogResult.Abort, worker.ShowDialog());
    }
}
