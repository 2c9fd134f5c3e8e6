using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IEC61850.SCL.ED2;

namespace ALLAVO.UI.ED2
{
    /// <summary>
    /// The plain form of the LN0 dialogs: their fields one under another, OK and Cancel. OK
    /// closes the dialog with DialogResult.OK once Apply has added the item to the model.
    /// </summary>
    public abstract class SCLDialog : Form
    {
        private FlowLayoutPanel fields = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        protected SCLDialog(string title)
        {
            Text = title;
            ClientSize = new Size(420, 420);
            StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = "OK" };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (sender, e) => { if (Apply()) DialogResult = DialogResult.OK; };
            AcceptButton = ok;
            CancelButton = cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(fields);
            Controls.Add(buttons);
        }

        protected T AddField<T>(string label, T control) where T : Control
        {
            fields.Controls.Add(new Label { Text = label, AutoSize = true });
            control.Width = 390;
            fields.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Adds the item to the model; false (nothing added) when a field is missing.
        /// </summary>
        protected abstract bool Apply();

        protected static T[] Append<T>(T[] list, params T[] items)
        {
            return (list ?? new T[0]).Concat(items).ToArray();
        }

        protected static void FillDataSets(ComboBox box, tLN0 ln0)
        {
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (tDataSet ds in ln0.DataSet ?? new tDataSet[0])
                box.Items.Add(ds.name);
            if (box.Items.Count > 0)
                box.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Creates a DataSet in the LN0: its name and members, chosen among the data attributes
    /// that the templates give the logical nodes of the logical device.
    /// </summary>
    public class DataSetDialog : SCLDialog
    {
        private TextBox name;
        private CheckedListBox members;
        private tLN0 ln0;

        public DataSetDialog()
            : base("Create DataSet")
        {
            name = AddField("Name", new TextBox());
            members = AddField("Members", new CheckedListBox { Height = 300, CheckOnClick = true, DisplayMember = "DisplayFCDA" });
        }

        /// <summary>
        /// Offers the members for the LN0 of node (a node under its logical device).
        /// </summary>
        public void CreateDataSet(TreeNode node, SCL cfg)
        {
            ln0 = (tLN0)node.Tag;
            tLDevice ld = (tLDevice)new TreeViewSCL().SearchUPForTypeAndGetSCLTreeNode(node, typeof(tLDevice)).Tag;
            name.Text = "DataSet" + ((ln0.DataSet?.Length ?? 0) + 1);
            foreach (tFCDA f in Attributes(cfg, ld.inst, null, "LLN0", null, ln0.lnType))
                members.Items.Add(new FCDAListBox(f, "LLN0"));
            foreach (tLN ln in ld.LN ?? new tLN[0])
                foreach (tFCDA f in Attributes(cfg, ld.inst, ln.prefix, ln.lnClass, ln.inst, ln.lnType))
                    members.Items.Add(new AnyLNFCDAListBox(f));
        }

        /// <summary>
        /// One FCDA per data attribute of each data object of the LNodeType lnType.
        /// </summary>
        private static IEnumerable<tFCDA> Attributes(SCL cfg, string ldInst, string prefix, string lnClass, string lnInst, string lnType)
        {
            tDataTypeTemplates t = cfg.DataTypeTemplates ?? new tDataTypeTemplates();
            return from lnt in t.LNodeType ?? new tLNodeType[0]
                   where lnt.id == lnType
                   from d in lnt.DO ?? new tDO[0]
                   from dot in t.DOType ?? new tDOType[0]
                   where dot.id == d.type
                   from da in dot.DA ?? new tDA[0]
                   select new tFCDA { ldInst = ldInst, prefix = prefix, lnClass = lnClass, lnInst = lnInst, doName = d.name, daName = da.name, fc = da.fc };
        }

        protected override bool Apply()
        {
            if (name.Text == "" || members.CheckedItems.Count == 0)
                return false;
            tFCDA[] fcda = members.CheckedItems.Cast<object>().Select(i => (i as FCDAListBox)?.fCDA ?? ((AnyLNFCDAListBox)i).fCDA).ToArray();
            ln0.DataSet = Append(ln0.DataSet, new tDataSet { name = name.Text, FCDA = fcda });
            return true;
        }
    }

    /// <summary>
    /// Adds a report control block on one of the LN0's data sets.
    /// </summary>
    public class RPTDialog : SCLDialog
    {
        private TextBox name;
        private ComboBox dataSet;
        private tLN0 ln0;

        public RPTDialog(TreeViewSCL tree, TreeNode node, tIED ied, tLDevice ld)
            : base("Add Reports: " + ied.name + "/" + ld.inst)
        {
            ln0 = ld.LN0;
            name = AddField("Name", new TextBox { Text = "urcb" + ((ln0.ReportControl?.Length ?? 0) + 1) });
            FillDataSets(dataSet = AddField("DataSet", new ComboBox()), ln0);
        }

        protected override bool Apply()
        {
            if (name.Text == "" || dataSet.SelectedItem == null)
                return false;
            ln0.ReportControl = Append(ln0.ReportControl, new tReportControl { name = name.Text, datSet = (string)dataSet.SelectedItem });
            return true;
        }
    }

    /// <summary>
    /// Adds a GOOSE control block on one of the LN0's data sets, with its appID and the logical
    /// devices of other IEDs that subscribe to it.
    /// </summary>
    public class GSEDialog : SCLDialog
    {
        private TextBox name, appID;
        private ComboBox dataSet;
        private CheckedListBox subscribers;
        private List<tControlWithIEDNameIEDName> candidates = new List<tControlWithIEDNameIEDName>();
        private tLN0 ln0;

        public GSEDialog(TreeViewSCL tree, TreeNode node, tIED ied, tAccessPoint ap, tLDevice ld)
            : base("Add Goose: " + ied.name + "/" + ap.name + "/" + ld.inst)
        {
            ln0 = ld.LN0;
            name = AddField("Name", new TextBox { Text = "gcb" + ((ln0.GSEControl?.Length ?? 0) + 1) });
            FillDataSets(dataSet = AddField("DataSet", new ComboBox()), ln0);
            appID = AddField("appID", new TextBox { Text = ied.name + ld.inst + "/LLN0$GO$" + name.Text });
            subscribers = AddField("Subscribers", new CheckedListBox { Height = 200, CheckOnClick = true });
            foreach (tIED other in tree.scl.Configuration.IED ?? new tIED[0])
                foreach (tAccessPoint otherAp in other.AccessPoint ?? new tAccessPoint[0])
                    foreach (tLDevice otherLd in otherAp.Server?.LDevice ?? new tLDevice[0])
                        if (other.name != ied.name)
                        {
                            candidates.Add(new tControlWithIEDNameIEDName { Value = other.name, apRef = otherAp.name, ldInst = otherLd.inst });
                            subscribers.Items.Add(other.name + "/" + otherAp.name + "/" + otherLd.inst);
                        }
        }

        protected override bool Apply()
        {
            if (name.Text == "" || appID.Text == "" || dataSet.SelectedItem == null)
                return false;
            tControlWithIEDNameIEDName[] iedNames = subscribers.CheckedIndices.Cast<int>().Select(i => candidates[i]).ToArray();
            ln0.GSEControl = Append(ln0.GSEControl, new tGSEControl { name = name.Text, datSet = (string)dataSet.SelectedItem, appID = appID.Text, IEDName = iedNames.Length > 0 ? iedNames : null });
            return true;
        }
    }

    /// <summary>
    /// Adds the Inputs of a subscribing LN0: one ExtRef per chosen member of the publishers'
    /// data sets.
    /// </summary>
    public class InputsDialog : SCLDialog
    {
        private CheckedListBox members;
        private List<string> publishers = new List<string>();
        private tLN0 ln0;

        public InputsDialog()
            : base("Add Inputs (Subscription)")
        {
            members = AddField("Members of the publishers' data sets", new CheckedListBox { Height = 330, CheckOnClick = true, DisplayMember = "DisplayFCDAInputs" });
        }

        /// <summary>
        /// Offers the members of the data sets (nodes under their publisher IED) to the LN0 of
        /// node, of the logical device ldInst of the IED iedName.
        /// </summary>
        public void CreateInputs(TreeNode node, string iedName, string ldInst, List<TreeNode> dataSets, SCL cfg)
        {
            ln0 = (tLN0)node.Tag;
            Text += ": " + iedName + "/" + ldInst;
            foreach (TreeNode ds in dataSets)
            {
                TreeNode publisher = new TreeViewSCL().SearchUPForTypeAndGetSCLTreeNode(ds, typeof(tIED));
                foreach (tFCDA f in ((tDataSet)ds.Tag).FCDA ?? new tFCDA[0])
                {
                    publishers.Add(((tIED)publisher.Tag).name);
                    members.Items.Add(new AnyLNFCDAList(f));
                }
            }
        }

        protected override bool Apply()
        {
            if (members.CheckedItems.Count == 0)
                return false;
            ln0.Inputs = new tInputs
            {
                ExtRef = members.CheckedIndices.Cast<int>().Select(i => new { f = ((AnyLNFCDAList)members.Items[i]).fCDA, ied = publishers[i] })
                    .Select(m => new tExtRef { iedName = m.ied, ldInst = m.f.ldInst, prefix = m.f.prefix, lnClass = m.f.lnClass, lnInst = m.f.lnInst, doName = m.f.doName, daName = m.f.daName }).ToArray()
            };
            return true;
        }
    }
}
