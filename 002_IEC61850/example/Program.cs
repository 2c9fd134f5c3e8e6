using System;
using System.Linq;
using System.Windows.Forms;
using ALLAVO.UI;
using ALLAVO.UI.ED2;
using Ed1 = IEC61850.SCL;
using Ed2 = IEC61850.SCL.ED2;

/// <summary>
/// Builds an Edition 2 XCBR and an Edition 1 PTOC template, reads an SCL file and prints the
/// LN0 node (children and commands) and the Services node of its first IED.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : "Sample.scd";

        Ed2.XCBR xcbr = new Ed2.XCBR("XCBR_T1", "IED1");
        Ed1.PTOC ptoc = new Ed1.PTOC("PTOC_T1", "IED1");
        foreach (Ed1.CommonLogicalNode ln in new Ed1.CommonLogicalNode[] { xcbr, ptoc })
            Console.WriteLine(ln.lnClass + " " + ln.id + ": " + string.Join(", ", ln.GetType().GetProperties()
                .Where(p => typeof(Ed1.DOData).IsAssignableFrom(p.PropertyType))
                .Select(p => p.Name + (p.IsDefined(typeof(Ed1.RequiredAttribute), false) ? "*" : ""))));

        Ed2.SCL scl = Ed2.SCL.Read(file);
        Ed2.tLDevice ld = scl.IED[0].AccessPoint[0].Server.LDevice[0];
        Ln0Node ln0 = new Ln0Node(ld);
        Console.WriteLine(ln0.Text + ": " + string.Join(", ", ln0.Nodes.Cast<TreeNode>().Select(n => n.Text)));
        foreach (ToolStripItem item in ln0.ContextMenuStrip.Items)
            Console.WriteLine("  " + item.Text + (item.Enabled ? "" : " (disabled)"));

        TopServicesControlNode services = new TopServicesControlNode(Ed1.SCL.Read(file).IED[0]);
        Console.WriteLine(services.Text + ": " + string.Join(", ", services.Nodes.Cast<TreeNode>().Select(n => n.Text)));
    }
}
