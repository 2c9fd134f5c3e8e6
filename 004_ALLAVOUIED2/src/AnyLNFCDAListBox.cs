using IEC61850.SCL.ED2;

namespace ALLAVO.UI.ED2
{
    /// <summary>
    /// Class to form the FCDA in bindings for datasets in AnyLNs, FCDAListBox.
    /// </summary>
    public class AnyLNFCDAListBox
    {
        public tFCDA fCDA;
        private string lNType;

        public AnyLNFCDAListBox(tFCDA fCDA)
        {
            this.fCDA = fCDA;
            // Joins the parts with underscores, so prefix "Q0", class "XCBR" and instance "1" give
            // "Q0_XCBR_1".
            this.lNType = fCDA.prefix + "_" + fCDA.lnClass + "_" + fCDA.lnInst;
        }

        public string DisplayFCDA
        {
            get
            {
                return (lNType + "." + fCDA.doName + "." + fCDA.daName);
            }
        }
    }
}
