using System.Windows.Forms;
using IEC61850.SCL.ED2;

namespace ALLAVO.UI.ED2
{
    // The children of an LN0 node (Ln0Node.update_nodes): one node per kind of element, holding
    // one child per element.

    public class TopDataSetNode : GenericNode
    {
        public TopDataSetNode(tDataSet[] rc)
            : base(rc, "DataSet")
        {
            foreach (tDataSet ds in rc ?? new tDataSet[0])
                Nodes.Add(new GenericNode { Name = ds.name, Tag = ds });
        }
    }

    public class TopGseControlNode : GenericNode
    {
        public TopGseControlNode(tGSEControl[] rc) : base(rc, "GSEControl") { ControlNodes.Add(this, rc); }
    }

    public class TopLogControlNode : GenericNode
    {
        public TopLogControlNode(tLogControl[] rc) : base(rc, "LogControl") { ControlNodes.Add(this, rc); }
    }

    public class TopReportControlNode : GenericNode
    {
        public TopReportControlNode(tReportControl[] rc) : base(rc, "ReportControl") { ControlNodes.Add(this, rc); }
    }

    public class TopSampleValuesNode : GenericNode
    {
        public TopSampleValuesNode(tSampledValueControl[] rc) : base(rc, "SampledValueControl") { ControlNodes.Add(this, rc); }
    }

    public class TopSettingControlNode : GenericNode
    {
        public TopSettingControlNode(tSettingControl rc) : base(rc, "Setting Group Control Block") { }
    }

    public class TopInputsNode : GenericNode
    {
        public TopInputsNode(tInputs rc)
            : base(rc, "Inputs")
        {
            // One child per external reference: "IED LD/prefix lnClass lnInst.DO.DA".
            foreach (tExtRef e in rc?.ExtRef ?? new tExtRef[0])
                Nodes.Add(new GenericNode { Name = e.iedName + " " + e.ldInst + "/" + e.prefix + e.lnClass + e.lnInst + "." + e.doName + "." + e.daName, Tag = e });
        }
    }

    internal static class ControlNodes
    {
        /// <summary>
        /// Adds one child per control block, labelled with its name; under a block that names
        /// subscribers, one child per subscriber IED (the "Add Inputs" command looks for these).
        /// </summary>
        public static void Add(TreeNode parent, tControl[] controls)
        {
            foreach (tControl c in controls ?? new tControl[0])
            {
                GenericNode node = new GenericNode { Name = c.name, Tag = c };
                foreach (tControlWithIEDNameIEDName ied in (c as tControlWithIEDName)?.IEDName ?? new tControlWithIEDNameIEDName[0])
                    node.Nodes.Add(new GenericNode { Name = ied.Value, Tag = ied });
                parent.Nodes.Add(node);
            }
        }
    }

    /// <summary>
    /// A DOI of a logical node: its DAI, then its SDI (as SourceDataObjectLNtNode does).
    /// </summary>
    public class DataObjectLNTypeNode : GenericNode
    {
        public DataObjectLNTypeNode(tDOI doi)
            : base(doi, doi?.name)
        {
            foreach (tDAI dai in doi?.DAI ?? new tDAI[0])
                Nodes.Add(new DataAttributeLNNode(dai));
            foreach (tSDI sdi in doi?.SDI ?? new tSDI[0])
                Nodes.Add(new SourceDataObjectLNtNode(sdi));
        }
    }

    public class DataAttributeLNNode : GenericNode
    {
        public DataAttributeLNNode(tDAI dai) : base(dai, dai?.name) { }
    }

    /// <summary>
    /// The address of a GOOSE control block: one child "type: value" per P element.
    /// </summary>
    public class AddressNode : GenericNode
    {
        public AddressNode(tP[] address)
            : base(address, "Address")
        {
            foreach (tP p in address ?? new tP[0])
                Nodes.Add(new GenericNode { Name = p.type + ": " + p.Value, Tag = p });
        }
    }
}
