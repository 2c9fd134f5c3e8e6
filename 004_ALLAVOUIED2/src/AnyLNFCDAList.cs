/*
 * Wraps one tFCDA and builds two display strings from its fields: a dotted path ending in doName
 * and daName, and a dollar-separated path that also carries fc.
 */
using IEC61850.SCL.ED2;
using System.Collections.Generic;
namespace ALLAVO.UI.ED2
{
    /// <summary>
    /// List AnyLNFCDA.
    /// </summary>
    public class AnyLNFCDAList
    {
        public tFCDA fCDA;
        private string lNType;

        public AnyLNFCDAList(tFCDA fCDA)
        {
            this.fCDA = fCDA;
            // No separator is inserted, so prefix "P", lnClass "XCBR" and lnInst "1" give
            // "PXCBR1".
            this.lNType = fCDA.prefix + fCDA.lnClass + fCDA.lnInst;
        }

        public string DisplayFCDA
        {
            get
            {
                return (lNType + "." + fCDA.doName + "." + fCDA.daName);
            }
        }

        public string DisplayFCDAInputs
        {
            get
            {
                return (lNType + "$" + fCDA.fc + "$" + fCDA.doName + "$" + fCDA.daName);
            }
        }
    }
}
