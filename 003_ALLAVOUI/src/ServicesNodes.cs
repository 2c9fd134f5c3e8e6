using IEC61850.SCL;

namespace ALLAVO.UI
{
    // The nodes under "Services" (TopServicesControlNode), one per service the IED declares.

    public class GetDirectoryServicesNode : GenericNode
    {
        public GetDirectoryServicesNode(tServiceYesNo rc) : base(rc, "GetDirectory") { }
    }

    public class GetDataObjectDefinitionServicesNode : GenericNode
    {
        public GetDataObjectDefinitionServicesNode(tServiceYesNo rc) : base(rc, "GetDataObjectDefinition") { }
    }

    public class GetDataSetValueServicesNode : GenericNode
    {
        public GetDataSetValueServicesNode(tServiceYesNo rc) : base(rc, "GetDataSetValue") { }
    }

    public class SetDataSetValueServicesNode : GenericNode
    {
        public SetDataSetValueServicesNode(tServiceYesNo rc) : base(rc, "SetDataSetValue") { }
    }

    public class ConfDataSetServicesNode : GenericNode
    {
        public ConfDataSetServicesNode(tServiceWithMax rc) : base(rc, "ConfDataSet") { }
    }

    public class DynDataSetServicesNode : GenericNode
    {
        public DynDataSetServicesNode(tServiceWithMax rc) : base(rc, "DynDataSet") { }
    }

    public class TimerActivatedControlServicesNode : GenericNode
    {
        public TimerActivatedControlServicesNode(tServiceYesNo rc) : base(rc, "TimerActivatedControl") { }
    }

    public class ConfReportControlServicesNode : GenericNode
    {
        public ConfReportControlServicesNode(tServiceWithMax rc) : base(rc, "ConfReportControl") { }
    }

    public class GetCBValuesServicesNode : GenericNode
    {
        public GetCBValuesServicesNode(tServiceYesNo rc) : base(rc, "GetCBValues") { }
    }

    public class ConfLogServicesNode : GenericNode
    {
        public ConfLogServicesNode(tServiceWithMax rc) : base(rc, "ConfLogServices") { }
    }

    public class ReportSettingsServicesNode : GenericNode
    {
        public ReportSettingsServicesNode(tReportSettings rc) : base(rc, "ReportSettings") { }
    }

    public class LogSettingsServicesNode : GenericNode
    {
        public LogSettingsServicesNode(tLogSettings rc) : base(rc, "LogSettings") { }
    }

    public class SMVSettingsServicesNode : GenericNode
    {
        public SMVSettingsServicesNode(tSMVSettings rc) : base(rc, "SMVSettings") { }
    }

    public class GSEDirServicesNode : GenericNode
    {
        public GSEDirServicesNode(tServiceYesNo rc) : base(rc, "GSEDir") { }
    }

    public class GOOSEServicesNode : GenericNode
    {
        public GOOSEServicesNode(tServiceWithMax rc) : base(rc, "GOOSE") { }
    }

    public class FileHandlingServicesNode : GenericNode
    {
        public FileHandlingServicesNode(tServiceYesNo rc) : base(rc, "FileHandling") { }
    }

    public class ConfLNServicesNode : GenericNode
    {
        public ConfLNServicesNode(tConfLNs rc) : base(rc, "ConfLNs") { }
    }

    public class ClientServicesNode : GenericNode
    {
        public ClientServicesNode(tClientServices rc) : base(rc, "ClientServices") { }
    }
}
