/*
 * Wraps SCL objects from IEC61850.SCL.ED2 in tree nodes. Each constructor stores its object in Tag
 * and sets a fixed or derived Name. A null argument makes the constructor return at once, so that
 * node gets no Name or Tag. GseNode and GOOSEServicesNode also subscribe to their object's
 * PropertyChanged event, and GseNode adds a child AddressNode when an address exists.
 */
using System.Windows.Forms;
using ALLAVO;
using IEC61850.SCL.ED2;

namespace ALLAVO.UI.ED2
{
    public class ConfLdNameServicesNode : GenericNode
    {
        public ConfLdNameServicesNode(tServiceYesNo rc)
        {
            if (rc == null) return;
            Name = "ConfLdName";
            Tag = rc;
        }
    }

    public class GseNode : GenericNode
    {
        public GseNode(tGSE gse)
        {
            if (gse == null)
                return;
            // Name joins ldInst and cbName with a dot, so ldInst "LD0" and cbName "gcb1" give
            // "LD0.gcb1".
            Name = gse.ldInst + "." + gse.cbName;
            Tag = gse;
            // Any property change triggers a rename, not only a change to ldInst or cbName.
            gse.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(on_changed);
            // The child is built only here, so a later change to Address renames the node but adds
            // or replaces no child.
            if (gse.Address != null)
            {
                AddressNode dan = new AddressNode(gse.Address);
                this.Nodes.Add(dan);
            }
        }
        private void update_name()
        {
            // The cast holds because the handler is attached only after Tag is set to a non-null
            // tGSE.
            tGSE gse = (tGSE)Tag;
            Name = gse.ldInst + "." + gse.cbName;
        }
        private void on_changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            update_name();
        }
    }

    public class GSEDirServicesNode : GenericNode
    {
        public GSEDirServicesNode(tServiceYesNo rc)
        {
            if (rc == null) return;
            Name = "GSEDir";
            Tag = rc;
        }
    }

    public class GOOSEServicesNode : GenericNode
    {
        tServiceWithMax goose = null;
        public GOOSEServicesNode(tServiceWithMax rc)
        {
            if (rc == null) return;
            Name = "GOOSE";
            Tag = rc;
            // Keeps a typed reference next to Tag so that the object can be used without a cast.
            goose = rc;
            goose.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler( (se,e) => 
            { 
                update_values(); 
            });
        }

        private void update_values()
        {
        }
    }

    public class GetDataObjectDefinitionServicesNode : GenericNode
    {
        public GetDataObjectDefinitionServicesNode(tServiceYesNo rc)
        {
            if (rc == null) return;
            Name = "GetDataObjectDefinition";
            Tag = rc;
        }
    }

    public class GetCBValuesServicesNode : GenericNode
    {
        public GetCBValuesServicesNode(tServiceYesNo rc)
        {
            if (rc == null) return;
            Name = "GetCBValues";
            Tag = rc;
        }
    }

    public class DataObjectDirectoryServicesNode : GenericNode
    {
        public DataObjectDirectoryServicesNode(tServiceYesNo rc)
        {
            if (rc == null) return;
            Name = "DataObjectDirectory";
            Tag = rc;
        }
    }
}
