/*
 * Tree node for the LN0 of a tLDevice that rebuilds its children from the LN0's data sets, control
 * blocks, inputs and DOIs, and offers context-menu actions that add them. update_nodes rebuilds
 * the children and disables the create items whose section already exists. Each add handler finds
 * the ancestor IED, access point or device node through TreeViewSCL and checks the IED's Services
 * limits. It then opens a dialog and calls update_nodes only on OK. The subscription handler first
 * fills the Inset_* fields, then runs two recursive tree searches that read them.
 */
using System;
using System.Windows.Forms;
using IEC61850.SCL.ED2;
using ALLAVO;
using System.Collections.Generic;
using System.Collections;
using ALLAVOED2;

namespace ALLAVO.UI.ED2
{
    /// <summary>
    /// Class for holding tree nodes that contain the LN0 of a tLDevice
    /// </summary>
    public class Ln0Node : GenericNode
    {
        /// <summary>
        /// Static, so one value is shared by every Ln0Node: the data set name that
        /// TraverseforControlWithIEDNameDtSet is currently matching, set just before each search.
        /// </summary>
        private static string Inset_pub_dtset = "";
        /// <summary>
        /// Names of this subscriber's access point, IED and device inst, compared against the
        /// apRef, Value and ldInst of IEDName entries found in the tree.
        /// </summary>
        private string Inset_apname = "", Inset_iedname = "", Inset_ldevicename = "";
        private tLDevice ld;
        private TreeViewSCL treeViewSCL;
        private TreeNode Inset_SourceLNNode;
        /// <summary>
        /// Data set tree nodes found for the publishers; filled by
        /// TraverseforControlWithIEDNameDtSet and handed to InputsDialog.
        /// </summary>
        private List<TreeNode> Inset_pub_dtsetnode;
        /// <summary>
        /// Keyed by a (datSet name, node three levels above the IEDName entry) pair, so each such
        /// pair is recorded once; the value is that same node, whose subtree is later searched.
        /// </summary>
        private Hashtable dsetstr_lnnode;
        private ObjectManagement objectManagement;
        private TreeNode treeSCL;

        /// <summary>
        /// A null device returns at once, leaving the node with no Tag, no menu and no children.
        /// </summary>
        public Ln0Node(tLDevice ldln0)
        {
            if (ldln0 == null)
            { return; }

            ld = ldln0;
            Name = "LN0";
            Tag = ld.LN0;

            ToolStripMenuItem itemDataSet = new ToolStripMenuItem();
            ToolStripMenuItem itemRpt = new ToolStripMenuItem();
            ToolStripMenuItem itemGse = new ToolStripMenuItem();
            ToolStripMenuItem itemInsert = new ToolStripMenuItem();
            ToolStripMenuItem itemDelete = new ToolStripMenuItem();
            ContextMenuStrip submenuitem = new ContextMenuStrip();

            itemDataSet = new ToolStripMenuItem("Create DataSet", null, new EventHandler(on_add_dtset));
            submenuitem.Items.Add(itemDataSet);

            itemRpt = new ToolStripMenuItem("Add Reports", null, new EventHandler(on_add_rpt));
            submenuitem.Items.Add(itemRpt);

            itemGse = new ToolStripMenuItem("Add Goose", null, new EventHandler(on_add_gse));
            submenuitem.Items.Add(itemGse);

            itemInsert = new ToolStripMenuItem("Add Inputs (Subscription)", null, new EventHandler(on_add_inset));
            submenuitem.Items.Add(itemInsert);

            // The menu must be attached before update_nodes, because the update_*menuitem helpers
            // it calls walk ContextMenuStrip.Items.
            ContextMenuStrip = submenuitem;

            update_nodes();
        }

        public void update_nodes()
        {
            // Children are rebuilt from scratch, so calling this again after a dialog does not
            // duplicate nodes.
            Nodes.Clear();

            if (ld.LN0.DataSet != null)
            {
                TopDataSetNode dataSetNode = new TopDataSetNode(ld.LN0.DataSet);
                Nodes.Add(dataSetNode);

                // An existing DataSet section disables "Create DataSet"; a missing one re-enables
                // it. The GOOSE and report items follow the same rule below.
                update_Dtsetmenuitem(true);
            }
            else
                update_Dtsetmenuitem(false);

            if (ld.LN0.GSEControl != null)
            {
                TopGseControlNode gseControlNode = new TopGseControlNode(((tLN0)ld.LN0).GSEControl);
                Nodes.Add(gseControlNode);

                update_gsemenuitem(true);
            }
            else
                update_gsemenuitem(false);

            // Log controls have no menu item, so nothing is toggled here.
            if (ld.LN0.LogControl != null)
            {
                TopLogControlNode logControlNode = new TopLogControlNode(ld.LN0.LogControl);
                Nodes.Add(logControlNode);
            }

            if (ld.LN0.ReportControl != null)
            {
                TopReportControlNode reportControlNode = new TopReportControlNode(ld.LN0.ReportControl);
                Nodes.Add(reportControlNode);

                update_rptmenuitem(true);
            }
            else
                update_rptmenuitem(false);

            if (ld.LN0.Inputs != null)
            {
                TopInputsNode tNode = new TopInputsNode(ld.LN0.Inputs);
                Nodes.Add(tNode);
            }

            if (((tLN0)ld.LN0).SampledValueControl != null)
            {
                TopSampleValuesNode sampledNode = new TopSampleValuesNode(((tLN0)ld.LN0).SampledValueControl);
                Nodes.Add(sampledNode);
            }

            if (((tLN0)ld.LN0).SettingControl != null)
            {
                TopSettingControlNode tNode = new TopSettingControlNode(((tLN0)ld.LN0).SettingControl);
                Nodes.Add(tNode);
            }

            // Each DOI gets its own child, added after all the group nodes.
            if (ld.LN0.DOI != null)
            {
                foreach (tDOI doLNtType in ld.LN0.DOI)
                {
                    DataObjectLNTypeNode loDONode = new DataObjectLNTypeNode(doLNtType);
                    Nodes.Add(loDONode);
                } // for each DOI
            } // if DOI is present
        } // update nodes

        private void on_add_dtset(object sender, EventArgs args)
        {
            try
            {
                int existDsetCount;
                ALLAVOED2.Object sclObj = new ALLAVOED2.Object();

                // The configuration is taken from the static SclViewerTree._sclobj, so the count
                // below covers the loaded configuration.
                sclObj.Configuration = SclViewerTree._sclobj.Configuration;

                TreeViewSCL scl = new TreeViewSCL();
                // Only the upward search is needed here; its result's Tag is cast to tIED for the
                // name and Services checks.
                TreeNode iedNode = scl.SearchUPForTypeAndGetSCLTreeNode(TreeView.SelectedNode, typeof(tIED));

                existDsetCount = sclObj.GetIEDDataSetsCount(((tIED)iedNode.Tag).name);
                // Missing Services or ConfDataSet is reported as the limit message. With max 10
                // and 10 existing data sets, 10 < 10 fails and the error is shown.
                if (((tIED)iedNode.Tag).Services != null && ((tIED)iedNode.Tag).Services.ConfDataSet != null
                   && existDsetCount < ((tIED)iedNode.Tag).Services.ConfDataSet.max)
                {
                    DataSetDialog dlg = new DataSetDialog();
                    // The dialog is prepared with the selected node and configuration before it is
                    // shown.
                    dlg.CreateDataSet(TreeView.SelectedNode, sclObj.Configuration);

                    // Rebuilding on OK also disables "Create DataSet" once a DataSet section
                    // exists.
                    if (dlg.ShowDialog() == DialogResult.OK)
                        update_nodes();
                }
                else
                    MessageBox.Show("Max DataSet limit reached.", "DataSet Max Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                // Any exception in the lookups or casts, such as a missing ancestor, ends here as
                // a message box.
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void on_add_rpt(object sender, EventArgs args)
        {
            try
            {
                int existRptCount;

                // The handler keeps its TreeViewSCL in a field, with tree and scl set, because
                // RPTDialog receives it.
                treeViewSCL = new TreeViewSCL();
                treeViewSCL.tree = TreeView;

                treeViewSCL.scl = new ALLAVOED2.Object();
                treeViewSCL.scl.Configuration = SclViewerTree._sclobj.Configuration;

                TreeNode ldNode = treeViewSCL.SearchUPForTypeAndGetSCLTreeNode(TreeView.SelectedNode, typeof(tLDevice));
                TreeNode iedNode = treeViewSCL.SearchUPForTypeAndGetSCLTreeNode(TreeView.SelectedNode, typeof(tIED));

                // Example: 3 reports plus 2 client LNs give 5, so with max 5 the limit message is
                // shown.
                existRptCount = treeViewSCL.scl.GetIEDReportsCount(((tIED)iedNode.Tag).name)
                                + treeViewSCL.scl.GetIEDClientLNCount(((tIED)iedNode.Tag).name); // Both are in report control block group.

                if (((tIED)iedNode.Tag).Services != null && ((tIED)iedNode.Tag).Services.ConfReportControl != null
                    && existRptCount < ((tIED)iedNode.Tag).Services.ConfReportControl.max)
                {
                    // Report control blocks need a data set in this LN0, so creation stops early
                    // with a warning.
                    if (((tLDevice)ldNode.Tag).LN0.DataSet == null)
                    {
                        MessageBox.Show("Please create Dataset before creating any Report Control Blocks", "No DataSets", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    RPTDialog dlg = new RPTDialog(treeViewSCL, TreeView.SelectedNode, (tIED)iedNode.Tag, (tLDevice)ldNode.Tag);

                    if (dlg.ShowDialog() == DialogResult.OK)
                        update_nodes();
                }
                else
                    MessageBox.Show("Max Reports limit reached.", "Reports Max Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // on_add_rpt

        private void on_add_gse(object sender, EventArgs args)
        {
            // Overwritten before it is compared.
            int existGOOSECount = -1;
            try
            {
                treeViewSCL = new TreeViewSCL();
                treeViewSCL.tree = TreeView;

                treeViewSCL.scl = new ALLAVOED2.Object();
                treeViewSCL.scl.Configuration = SclViewerTree._sclobj.Configuration;

                TreeNode ldNode = treeViewSCL.SearchUPForTypeAndGetSCLTreeNode(TreeView.SelectedNode, typeof(tLDevice));
                // The access point node is looked up only because GSEDialog needs it.
                TreeNode apNode = treeViewSCL.SearchUPForTypeAndGetSCLTreeNode(TreeView.SelectedNode, typeof(tAccessPoint));
                TreeNode iedNode = treeViewSCL.SearchUPForTypeAndGetSCLTreeNode(TreeView.SelectedNode, typeof(tIED));

                existGOOSECount = treeViewSCL.scl.GetIEDGOOSECount(((tIED)iedNode.Tag).name);

                // A missing GOOSE service and a reached limit lead to the same message.
                if (((tIED)iedNode.Tag).Services != null && ((tIED)iedNode.Tag).Services.GOOSE != null
                   && existGOOSECount < ((tIED)iedNode.Tag).Services.GOOSE.max)
                {
                    // As with reports, a GOOSE control block requires an existing data set in this
                    // LN0.
                    if (((tLDevice)ldNode.Tag).LN0.DataSet == null)
                    {
                        MessageBox.Show("Please create Dataset before creating any goose messages", "No DataSets", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    GSEDialog dlg = new GSEDialog(treeViewSCL, TreeView.SelectedNode, (tIED)iedNode.Tag, (tAccessPoint)apNode.Tag, (tLDevice)ldNode.Tag);

                    if (dlg.ShowDialog() == DialogResult.OK)
                        update_nodes();
                }
                else
                    MessageBox.Show("GOOSE Services missing/Max GOOSE limit reached.", "Max GOOSE Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // on_add_gse

        private void on_add_inset(object sender, EventArgs args)
        {
            try
            {
                treeViewSCL = new TreeViewSCL();
                // The device lookup runs before tree and scl are set; it is used only to check
                // whether Inputs already exist.
                TreeNode ldNode = treeViewSCL.SearchUPForTypeAndGetSCLTreeNode(TreeView.SelectedNode, typeof(tLDevice));

                if (((tLDevice)ldNode.Tag).LN0.Inputs == null)
                {
                    // The tree must be assigned here, because the search below starts from
                    // treeViewSCL.tree.Nodes.
                    treeViewSCL.tree = TreeView;
                    treeViewSCL.scl = new ALLAVOED2.Object();
                    treeViewSCL.scl.Configuration = SclViewerTree._sclobj.Configuration;

                    TreeNode iedNode = treeViewSCL.SearchUPForTypeAndGetSCLTreeNode(TreeView.SelectedNode, typeof(tIED));
                    TreeNode apNode = treeViewSCL.SearchUPForTypeAndGetSCLTreeNode(TreeView.SelectedNode, typeof(tAccessPoint));
                    // These three names must be set before TraverseforControlWithIEDName, which
                    // compares every IEDName entry against them.
                    Inset_apname = ((tAccessPoint)(apNode.Tag)).name;
                    Inset_iedname = ((tIED)(iedNode.Tag)).name;
                    Inset_ldevicename = ((tLDevice)ldNode.Tag).inst;

                    Inset_pub_dtsetnode = new List<TreeNode>();
                    Inset_pub_dtsetnode.Clear();
                    // A new table on each call keeps publishers found in earlier runs from
                    // carrying over.
                    dsetstr_lnnode = new Hashtable();

                    // Starts at the root nodes, so IEDName entries anywhere in the view are found.
                    TraverseforControlWithIEDName(treeViewSCL.tree.Nodes);

                    if (dsetstr_lnnode.Count != 0)
                    {
                        foreach (DictionaryEntry tmp in dsetstr_lnnode)
                        {
                            // The static name is set before each subtree search because that
                            // search reads it. Two entries for "DS1" under different nodes lead to
                            // two searches, each adding its own matching nodes.
                            Inset_pub_dtset = ((KeyValuePair<string, TreeNode>)tmp.Key).Key;
                            TraverseforControlWithIEDNameDtSet(((TreeNode)(tmp.Value)).Nodes);

                        }

                        InputsDialog dlg = new InputsDialog();

                        // Subscribers were found, but no data set with a matching name sits under
                        // their nodes, so the warning is shown instead of the dialog.
                        if (Inset_pub_dtsetnode.Count != 0)
                        {
                            dlg.CreateInputs(TreeView.SelectedNode, Inset_iedname, Inset_ldevicename, Inset_pub_dtsetnode, treeViewSCL.scl.Configuration);

                            if (dlg.ShowDialog() == DialogResult.OK)
                                update_nodes();
                        }
                        else
                            MessageBox.Show("Publisher or Source dataset node was not Found.", "Source Dataset Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        MessageBox.Show("Inputs Cannot be Configured as Subscriber Control Block not configured.", "Inputs Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Inputs can be added only when the LN0 has none yet.
                    MessageBox.Show("The logical node has inputs configured.", "Max Inputs reached", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void on_del_node(object sender, System.EventArgs args)
        {
            // Runs only after the user confirms.
            DialogResult dgRes = MessageBox.Show("Common Logical Node is mandatory.\nDo you wish to proceed?", "Remove LN0 Logical Node", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (dgRes == DialogResult.OK)
            {
                objectManagement = new ObjectManagement();

                treeViewSCL = new TreeViewSCL();
                treeViewSCL.tree = TreeView;

                treeViewSCL.scl = new ALLAVOED2.Object();
                treeViewSCL.scl.Configuration = SclViewerTree._sclobj.Configuration;

                treeSCL = new TreeNode();
                treeSCL = TreeView.SelectedNode;
                // The selected node's Tag is set to this LN0 first, so the lnType read next comes
                // from it.
                treeSCL.Tag = ld.LN0;
                bool flag;
                string lntype = ((tAnyLN)TreeView.SelectedNode.Tag).lnType;/// To get the anyLN.lnType** to check & get the LN0 & all associated dtset using the lnType.
                // The node is removed from the tree only when the template removal returns true.
                flag = treeViewSCL.RemoveAssociatedTemplateLN0(treeSCL, lntype);

                if (flag == true)
                    treeViewSCL.Remove(treeSCL);

            }
        }
        /// <summary>
        /// Finds the item by its exact text, so it must match the label set in the constructor.
        /// true disables the item, false enables it, and only the first match is changed.
        /// </summary>
        private void update_Dtsetmenuitem(bool flag)
        {
            foreach (ToolStripMenuItem item in ContextMenuStrip.Items)
            {
                if (item.Text == "Create DataSet")
                {
                    if (flag == true)
                        item.Enabled = false;
                    else
                        item.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Same rule for "Add Reports": disabled once a ReportControl section exists.
        /// </summary>
        private void update_rptmenuitem(bool flag)
        {
            foreach (ToolStripMenuItem item in ContextMenuStrip.Items)
            {
                if (item.Text == "Add Reports")
                {
                    if (flag == true)
                        item.Enabled = false;
                    else
                        item.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Same rule for "Add Goose": disabled once a GSEControl section exists.
        /// </summary>
        private void update_gsemenuitem(bool flag)
        {
            foreach (ToolStripMenuItem item in ContextMenuStrip.Items)
            {
                if (item.Text == "Add Goose")
                {
                    if (flag == true)
                        item.Enabled = false;
                    else
                        item.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Same text-matching rule for "Add Inputs (Subscription)".
        /// </summary>
        private void update_inputsmenuitem(bool flag)
        {
            foreach (ToolStripMenuItem item in ContextMenuStrip.Items)
            {
                if (item.Text == "Add Inputs (Subscription)")
                {
                    if (flag == true)
                        item.Enabled = false;
                    else
                        item.Enabled = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Depth-first walk over the whole collection, looking for IEDName entries that name this
        /// subscriber's access point, device and IED.
        /// </summary>
        private void TraverseforControlWithIEDName(TreeNodeCollection nodes)
        {
            try
            {
                foreach (TreeNode thisnode in nodes)
                {
                    // Only entries whose parent holds a tGSEControl count, so other control types
                    // that list this IED are ignored. The pair check prevents a duplicate-key
                    // exception on Add.
                    if (thisnode.Tag != null && thisnode.Tag.GetType() == typeof(tControlWithIEDNameIEDName) && ((tControlWithIEDNameIEDName)thisnode.Tag).apRef == Inset_apname
                        && ((tControlWithIEDNameIEDName)thisnode.Tag).ldInst == Inset_ldevicename && ((tControlWithIEDNameIEDName)thisnode.Tag).Value == Inset_iedname 
                        && thisnode.Parent.Tag.GetType() == typeof(tGSEControl) && !(dsetstr_lnnode.ContainsKey(new KeyValuePair<string, TreeNode>(((tControl)thisnode.Parent.Tag).datSet, thisnode.Parent.Parent.Parent))))
                    {
                        // The control's datSet and the node three levels up are stored, to be
                        // searched later for that data set.
                        dsetstr_lnnode.Add(new KeyValuePair<string, TreeNode>(((tControl)thisnode.Parent.Tag).datSet, thisnode.Parent.Parent.Parent), thisnode.Parent.Parent.Parent);

                    }
                    // Recursion continues into every child whether or not the node matched.
                    TraverseforControlWithIEDName(thisnode.Nodes);
                }
            }
            catch (Exception e)
            {
                // An exception shows a message and ends the loop at that level only; enclosing
                // calls carry on with their next node.
                System.Windows.Forms.MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recursively adds every node in the subtree whose Tag is a tDataSet named
        /// Inset_pub_dtset. It has no catch, so errors reach on_add_inset's handler.
        /// </summary>
        private void TraverseforControlWithIEDNameDtSet(TreeNodeCollection nodes)
        {
            foreach (TreeNode thisnode in nodes)
            {
                if (thisnode.Tag != null && thisnode.Tag.GetType() == typeof(tDataSet) && ((tDataSet)thisnode.Tag).name == Inset_pub_dtset)
                {
                    Inset_pub_dtsetnode.Add(thisnode);
                }
                TraverseforControlWithIEDNameDtSet(thisnode.Nodes);
            }

        }


    } // Ln0Node

} // ALLAVO.UI
