using IEC61850.SCL.ED2;

namespace ALLAVO.UI.ED2
{
    /// <summary>
    /// Class to form the FCDA in bindings for datasets in Ln0, FCDAListBox.
    /// </summary>
    public class FCDAListBox
    {
        /// <summary>
        /// Kept public so the selected list entry gives back the underlying FCDA.
        /// </summary>
        public tFCDA fCDA;
        private string lNType;

        public FCDAListBox(tFCDA fCDA, string lNType)
        {
            this.fCDA = fCDA;
            this.lNType = lNType;
        }

        public string DisplayFCDA
        {
            get
            {
                // Uses the LN type passed in, not the FCDA's own fields; for example,
                // "LLN0.Mod.stVal".
                return (lNType + "." + fCDA.doName + "." + fCDA.daName);
            }
        }
    }
}
