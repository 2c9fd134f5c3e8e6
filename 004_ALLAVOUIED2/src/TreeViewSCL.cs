using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IEC61850.SCL.ED2;

namespace ALLAVO.UI.ED2
{
    /// <summary>
    /// The SCL tree of the viewer and the configuration it shows.
    /// </summary>
    public class TreeViewSCL
    {
        public TreeView tree;
        public ALLAVOED2.Object scl;

        /// <summary>
        /// The node itself or its nearest ancestor whose Tag is of the given type; null if none.
        /// </summary>
        public TreeNode SearchUPForTypeAndGetSCLTreeNode(TreeNode node, Type type)
        {
            while (node != null && (node.Tag == null || node.Tag.GetType() != type))
                node = node.Parent;
            return node;
        }

        /// <summary>
        /// Removes the LNodeType lnType from the data type templates unless another logical node
        /// of the configuration still uses it. False when node does not hold an LN0.
        /// </summary>
        public bool RemoveAssociatedTemplateLN0(TreeNode node, string lnType)
        {
            if (!(node.Tag is tLN0))
                return false;

            tDataTypeTemplates templates = scl.Configuration.DataTypeTemplates;
            if (templates != null && templates.LNodeType != null && scl.LogicalNodes(null).Count(ln => ln.lnType == lnType) <= 1)
                templates.LNodeType = templates.LNodeType.Where(t => t.id != lnType).ToArray();
            return true;
        }

        /// <summary>
        /// Removes the node from the tree, and its LN0 from the logical device above it.
        /// </summary>
        public void Remove(TreeNode node)
        {
            TreeNode ldNode = SearchUPForTypeAndGetSCLTreeNode(node.Parent, typeof(tLDevice));
            if (ldNode != null && ((tLDevice)ldNode.Tag).LN0 == node.Tag)
                ((tLDevice)ldNode.Tag).LN0 = null;
            node.Remove();
        }
    }

    /// <summary>
    /// The configuration open in the SCL viewer, which the LN0 commands count against.
    /// </summary>
    public class SclViewerTree
    {
        public static ALLAVOED2.Object _sclobj;
    }

    public class ObjectManagement
    {
    }
}

namespace ALLAVOED2
{
    /// <summary>
    /// An SCL configuration and what its IEDs hold, counted over all their logical nodes.
    /// </summary>
    public class Object
    {
        public SCL Configuration { get; set; }

        public int GetIEDDataSetsCount(string ied)
        {
            return LogicalNodes(ied).Sum(ln => Count(ln.DataSet));
        }

        public int GetIEDReportsCount(string ied)
        {
            return LogicalNodes(ied).Sum(ln => Count(ln.ReportControl));
        }

        /// <summary>
        /// The clients of the IED's report control blocks (ClientLN under RptEnabled).
        /// </summary>
        public int GetIEDClientLNCount(string ied)
        {
            return LogicalNodes(ied).SelectMany(ln => ln.ReportControl ?? new tReportControl[0])
                .Sum(rc => Count(rc.RptEnabled?.ClientLN));
        }

        public int GetIEDGOOSECount(string ied)
        {
            return LogicalNodes(ied).Sum(ln => Count((ln as tLN0)?.GSEControl));
        }

        /// <summary>
        /// The LN0 and LNs of every logical device of the IED named ied (of every IED for null).
        /// </summary>
        internal IEnumerable<tAnyLN> LogicalNodes(string ied)
        {
            return from i in Configuration.IED ?? new tIED[0]
                   where ied == null || i.name == ied
                   from ap in i.AccessPoint ?? new tAccessPoint[0]
                   from ld in ap.Server?.LDevice ?? new tLDevice[0]
                   from ln in new tAnyLN[] { ld.LN0 }.Concat(ld.LN ?? new tLN[0])
                   where ln != null
                   select ln;
        }

        private static int Count(Array list)
        {
            return list == null ? 0 : list.Length;
        }
    }
}
