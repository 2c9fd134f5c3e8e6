using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALLAVO.UI;
using ALLAVO.UI.ED2;
using IEC61850.SCL.ED2;
using Xunit;
using Ed1 = IEC61850.SCL;

public class IEC61850Tests
{
    private static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample.scd");

    // The viewer's tree: IED > access point > logical device > LN0 node, for every IED of the file.
    private static TreeView Tree(SCL scl)
    {
        SclViewerTree._sclobj = new ALLAVOED2.Object { Configuration = scl };
        TreeView tree = new TreeView();
        foreach (tIED ied in scl.IED)
        {
            TreeNode iedNode = tree.Nodes.Add(ied.name);
            iedNode.Tag = ied;
            foreach (tAccessPoint ap in ied.AccessPoint)
            {
                TreeNode apNode = iedNode.Nodes.Add(ap.name);
                apNode.Tag = ap;
                foreach (tLDevice ld in ap.Server.LDevice)
                {
                    TreeNode ldNode = apNode.Nodes.Add(ld.inst);
                    ldNode.Tag = ld;
                    ldNode.Nodes.Add(new Ln0Node(ld));
                }
            }
        }
        return tree;
    }

    private static Ln0Node Ln0(TreeView tree, string ied) =>
        (Ln0Node)tree.Nodes.Cast<TreeNode>().First(n => n.Text == ied).Nodes[0].Nodes[0].Nodes[0];

    private static string[] Texts(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

    private static ToolStripItem Command(Ln0Node ln0, string text) => ln0.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == text);

    private static IEnumerable<Control> Descendants(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

    // Runs an LN0 command on the selected node and acts on the dialog it opens, then presses OK.
    // A message box instead of the dialog fails the test.
    private static void RunCommand<T>(Ln0Node ln0, string command, Action<T> act) where T : Form
    {
        Exception failure = null;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (form == null) return;
            timer.Stop();
            try
            {
                Assert.IsType<T>(form);
                act((T)form);
                ((Button)form.AcceptButton).PerformClick();
            }
            catch (Exception ex) { failure = ex; form.Close(); }
        };
        timer.Start();
        ln0.TreeView.SelectedNode = ln0;
        Command(ln0, command).PerformClick();
        timer.Dispose();
        if (failure != null) throw failure;
    }

    [Fact]
    public void LogicalNodeAnswersItsClassDataObjectsAndRequiredOnes()
    {
        XCBR xcbr = new XCBR("XCBR_T1", "IED1");
        PropertyInfo[] dataObjects = typeof(XCBR).GetProperties().Where(p => typeof(Ed1.DOData).IsAssignableFrom(p.PropertyType)).ToArray();

        Assert.Equal("XCBR", xcbr.lnClass);
        Assert.Equal("XCBR_T1", xcbr.id);
        Assert.Equal(12, dataObjects.Length);
        Assert.Equal("DPC", xcbr.Pos.cdc);
        Assert.Equal("XCBR_T1Pos", xcbr.Pos.id);
        Assert.Equal(tFCEnum.ST, xcbr.Pos.stVal.fc);
        Assert.False(xcbr.Pos.SBO.Visible);
        Assert.Equal(new[] { "BlkCls", "BlkOpn", "CBOpCap", "Loc", "OpCnt", "Pos" },
            dataObjects.Where(p => p.IsDefined(typeof(Ed1.RequiredAttribute), false)).Select(p => p.Name).OrderBy(n => n));
        Assert.Equal("T1GndOp", new Ed1.PTEF("T1", "IED1").GndOp.id); // the earth-fault operate setting that PTEF creates
    }

    [Fact]
    public void Edition1ProtectionNodesNameTheirOwnClass()
    {
        foreach (Type type in new[] { typeof(Ed1.PSDE), typeof(Ed1.PTEF), typeof(Ed1.PTOC), typeof(Ed1.PTOF), typeof(Ed1.PTOV), typeof(Ed1.PTRC), typeof(Ed1.PTTR) })
            Assert.Equal(type.Name, ((Ed1.CommonLogicalNode)Activator.CreateInstance(type, "T1", "IED1")).lnClass);
    }

    [Fact]
    public void SclFileGivesLn0ChildrenAndCommandsFromWhatExists()
    {
        TreeView tree = Tree(SCL.Read(Sample));
        Ln0Node publisher = Ln0(tree, "IED1"), subscriber = Ln0(tree, "IED2");

        Assert.Equal(new[] { "DataSet", "GSEControl", "Mod" }, Texts(publisher.Nodes));
        Assert.Equal(new[] { "ds1" }, Texts(publisher.Nodes[0].Nodes));
        Assert.Equal(new[] { "IED2" }, Texts(publisher.Nodes[1].Nodes[0].Nodes));
        Assert.False(Command(publisher, "Create DataSet").Enabled);
        Assert.True(Command(publisher, "Add Reports").Enabled);
        Assert.False(Command(publisher, "Add Goose").Enabled);
        Assert.Empty(subscriber.Nodes);
        Assert.True(Command(subscriber, "Create DataSet").Enabled);
        Assert.Equal(1, SclViewerTree._sclobj.GetIEDGOOSECount("IED1"));
    }

    [Fact]
    public void ServicesNodeShowsOnlyDeclaredServices()
    {
        Ed1.SCL scl = Ed1.SCL.Read(Sample);

        Assert.Equal(new[] { "GetDirectory", "GetDataSetValue", "ConfDataSet", "ConfReportControl", "GOOSE" },
            Texts(new TopServicesControlNode(scl.IED[0]).Nodes));
        Assert.Equal(new[] { "ConfDataSet", "ConfReportControl", "GOOSE" }, Texts(new TopServicesControlNode(scl.IED[1]).Nodes));
    }

    [Fact]
    public void FcdaDisplayStrings()
    {
        tFCDA fcda = SCL.Read(Sample).IED[0].AccessPoint[0].Server.LDevice[0].LN0.DataSet[0].FCDA[0];

        Assert.Equal("LLN0.Pos.stVal", new FCDAListBox(fcda, "LLN0").DisplayFCDA);
        Assert.Equal("Q0_XCBR_1.Pos.stVal", new AnyLNFCDAListBox(fcda).DisplayFCDA);
        Assert.Equal("Q0XCBR1.Pos.stVal", new AnyLNFCDAList(fcda).DisplayFCDA);
        Assert.Equal("Q0XCBR1$ST$Pos$stVal", new AnyLNFCDAList(fcda).DisplayFCDAInputs);
    }

    [Fact]
    public void MacAddressKeepsTheGoosePrefix()
    {
        BasicControls.MacAddress mac = new BasicControls.MacAddress();
        mac.SetMACAddress("00", "11", "22", "33", "44", "55");

        Assert.Equal("01-0c-cd-33-44-55", mac.ToStringMACAddress());
    }

    [Fact]
    public void Ln0CommandsAddDataSetReportAndGoose()
    {
        TreeView tree = Tree(SCL.Read(Sample));
        Ln0Node ln0 = Ln0(tree, "IED2");

        RunCommand<DataSetDialog>(ln0, "Create DataSet", dialog =>
        {
            CheckedListBox members = Descendants(dialog).OfType<CheckedListBox>().Single();
            Assert.Equal(new[] { "LLN0.Mod.stVal", "LLN0.Mod.ctlModel" }, members.Items.Cast<FCDAListBox>().Select(m => m.DisplayFCDA));
            members.SetItemChecked(0, true);
        });
        RunCommand<RPTDialog>(ln0, "Add Reports", dialog => { });
        RunCommand<GSEDialog>(ln0, "Add Goose", dialog => Descendants(dialog).OfType<CheckedListBox>().Single().SetItemChecked(0, true));

        tLN0 model = (tLN0)ln0.Tag;
        Assert.Equal("DataSet1", model.DataSet.Single().name);
        Assert.Equal("Mod", model.DataSet[0].FCDA.Single().doName);
        Assert.Equal("DataSet1", model.ReportControl.Single().datSet);
        Assert.Equal("IED1", model.GSEControl.Single().IEDName.Single().Value);
        Assert.Equal(new[] { "DataSet", "GSEControl", "ReportControl" }, Texts(ln0.Nodes));
        Assert.All(new[] { "Create DataSet", "Add Reports", "Add Goose" }, c => Assert.False(Command(ln0, c).Enabled));
    }

    [Fact]
    public void AddInputsSubscribesToThePublishersDataSet()
    {
        TreeView tree = Tree(SCL.Read(Sample));
        Ln0Node ln0 = Ln0(tree, "IED2");

        RunCommand<InputsDialog>(ln0, "Add Inputs (Subscription)", dialog =>
        {
            CheckedListBox members = Descendants(dialog).OfType<CheckedListBox>().Single();
            Assert.Equal(new[] { "Q0XCBR1$ST$Pos$stVal", "Q0XCBR1$ST$Pos$q" }, members.Items.Cast<AnyLNFCDAList>().Select(m => m.DisplayFCDAInputs));
            members.SetItemChecked(1, true);
        });

        tExtRef extRef = ((tLN0)ln0.Tag).Inputs.ExtRef.Single();
        Assert.Equal("IED1 LD0/Q0XCBR1.Pos.q", extRef.iedName + " " + extRef.ldInst + "/" + extRef.prefix + extRef.lnClass + extRef.lnInst + "." + extRef.doName + "." + extRef.daName);
        Assert.Equal(new[] { "Inputs" }, Texts(ln0.Nodes));
    }
}
