using System;
using System.Windows.Forms;
using IEC61850.SCL.ED2;
using ALLAVOED2;

namespace ALLAVO.UI.ED2
{
    /// <summary>
    /// Class for holding tree nodes that contain tSDI within LN objects
    /// </summary>
    public class SourceDataObjectLNtNode : GenericNode
    {
        private tSDI sd;
        public SourceDataObjectLNtNode(tSDI sdi)
        {
            // With a null instance the node stays empty and sd stays null, so update_nodes must
            // not run.
            if (sdi == null) return;

            Name = sdi.name;
            sd = sdi;
            Tag = sdi;
            update_nodes();
        } // SourceDataObjectLNtNode 

        /// <summary>
        /// Rebuilds the children from the model each time, so the tree always mirrors sd after a
        /// change.
        /// </summary>
        private void update_nodes()
        {
            Nodes.Clear();

            // Attributes are added before nested instances, so they always appear first under the
            // node.
            if (sd.DAI != null)
            {
                foreach (tDAI tmp_sdo in sd.DAI)
                {
                    DataAttributeLNNode sdoNode = new DataAttributeLNNode(tmp_sdo);
                    Nodes.Add(sdoNode);
                } // for each DAI
            } // if DAI is present

            if (sd.SDI != null)
            {
                foreach (tSDI tmp_sdo in sd.SDI)
                {
                    // Each nested instance builds its own subtree through the constructor, so
                    // depth follows the model.
                    SourceDataObjectLNtNode sdoNode = new SourceDataObjectLNtNode(tmp_sdo);
                    Nodes.Add(sdoNode);
                } // for each SDI
            } // if SDI is present

        } // update nodes
        private void on_add_dai(object sender, EventArgs args)
        {
            // The model is changed first and the children rebuilt after, so the new attribute
            // shows at once.
            sd.AddDAI(null);
            update_nodes();
        }
        
    } // class
} // ns
