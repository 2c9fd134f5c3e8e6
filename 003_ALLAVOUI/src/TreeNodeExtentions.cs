/*
 * Wraps parts of an SCL model in Windows Forms tree nodes. Each constructor sets the node's Name
 * and stores the model object in Tag, but on null input it returns at once and leaves both unset.
 * The Services node builds one child for each of 22 service entries under its IED's Services
 * element and attaches only the children that pass a Text check, in a fixed order. The other
 * classes are single nodes with no children.
 */
using System.Windows.Forms;
using IEC61850.SCL;

namespace ALLAVO.UI
{
    public class TopServicesControlNode : GenericNode
    {
        /// <summary>
        /// The IED itself, not its Services element, goes into Tag, while every child reads its own
        /// entry from rc.Services.
        /// </summary>
        public TopServicesControlNode(tIED rc)
        {
            if (rc == null)
                return;

            // Name acts as the key in TreeNodeCollection lookups such as Find and ContainsKey, so
            // every Services node answers to the same key.
            Name = "Services";
            Tag = rc;

            // All 22 children are built before any is attached, so each child's Text is already
            // fixed when it is tested below.
            var gd = new GetDirectoryServicesNode(rc.Services.GetDirectory);
            var gdo = new GetDataObjectDefinitionServicesNode(rc.Services.GetDataObjectDefinition);
            var dod = new DataObjectDirectoryServicesNode(rc.Services.DataObjectDirectory);
            var gdsv = new GetDataSetValueServicesNode(rc.Services.GetDataSetValue);
            var sdsv = new SetDataSetValueServicesNode(rc.Services.SetDataSetValue);
            var dsd = new DataSetDirectoryServicesNode(rc.Services.DataSetDirectory);
            var cds = new ConfDataSetServicesNode(rc.Services.ConfDataSet);
            var dds = new DynDataSetServicesNode(rc.Services.DynDataSet);
            var rw = new ReadWriteServicesNode(rc.Services.ReadWrite);
            var tact = new TimerActivatedControlServicesNode(rc.Services.TimerActivatedControl);
            var crc = new ConfReportControlServicesNode(rc.Services.ConfReportControl);
            var gcb = new GetCBValuesServicesNode(rc.Services.GetCBValues);
            var cl = new ConfLogServicesNode(rc.Services.ConfLogControl);
            var rs = new ReportSettingsServicesNode(rc.Services.ReportSettings);
            var ls = new LogSettingsServicesNode(rc.Services.LogSettings);
            var gses = new GSESettingsServicesNode(rc.Services.GSESettings);
            var smvs = new SMVSettingsServicesNode(rc.Services.SMVSettings);
            var gsed = new GSEDirServicesNode(rc.Services.GSEDir);
            var gsev = new GOOSEServicesNode(rc.Services.GOOSE);
            var fh = new FileHandlingServicesNode(rc.Services.FileHandling);
            var lnc = new ConfLNServicesNode(rc.Services.ConfLNs);
            var cs = new ClientServicesNode(rc.Services.ClientServices);

            // A child whose Text still equals this literal is left out of the tree. Children that
            // pass are added in construction order, so GetDirectory comes first and ClientServices
            // last.
            if (gd.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(gd);
            if (gdo.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(gdo);
            if (dod.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(dod);
            if (gdsv.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(gdsv);
            if (sdsv.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(sdsv);
            if (dsd.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(dsd);
            if (cds.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(cds);
            if (dds.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(dds);
            if (rw.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(rw);
            if (tact.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(tact);
            if (crc.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(crc);
            if (gcb.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(gcb);
            if (cl.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(cl);
            if (rs.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(rs);
            if (ls.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(ls);
            if (gses.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(gses);
            if (smvs.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(smvs);
            if (gsed.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(gsed);
            if (gsev.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(gsev);
            if (fh.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(fh);
            if (lnc.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(lnc);
            if (cs.Text != "ALLAVO.UI.GenericNode")
                Nodes.Add(cs);
        }
    }

    public class EnumTypeNode : GenericNode
    {
        /// <summary>
        /// Name comes from the enum type's id, so nodes for different enum types have different
        /// keys unless two ids are the same.
        /// </summary>
        public EnumTypeNode(tEnumType enm)
        {
            if (enm == null)
                return;

            Name = enm.id;
            Tag = enm;
        }
    }

    public class DataObjectDirectoryServicesNode : GenericNode
    {
        /// <summary>
        /// Name is fixed and Tag holds the tServiceYesNo entry, so the entry itself can be read
        /// back from the node.
        /// </summary>
        public DataObjectDirectoryServicesNode(tServiceYesNo rc)
        {
            if (rc == null)
                return;

            Name = "DataObjectDirectory";
            Tag = rc;
        }
    }

    public class DataSetDirectoryServicesNode : GenericNode
    {
        /// <summary>
        /// Built like the DataObjectDirectory node, only with its own fixed Name.
        /// </summary>
        public DataSetDirectoryServicesNode(tServiceYesNo rc)
        {
            if (rc == null)
                return;

            Name = "DataSetDirectory";
            Tag = rc;
        }
    }
}
