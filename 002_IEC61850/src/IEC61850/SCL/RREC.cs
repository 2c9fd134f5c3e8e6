/*
 * Models one RREC logical node as a fixed set of data objects built when the node is constructed.
 * The constructor passes lnType and iedType to the CommonLogicalNode base and records them again
 * as id and iedType. It sets lnClass from the enum member name, then creates each data object from
 * its short name plus the same two strings. Properties let callers read or replace any object, and
 * Op and AutoRecSt carry the Required attribute.
 */
using System;

namespace IEC61850.SCL
{
	public class RREC : CommonLogicalNode
	{
        #region Private Members
		/// <summary>
		/// These fields start null, but the constructor fills every one, so they stay non-null
		/// unless a setter later assigns null.
		/// </summary>
		private ACT OpField = null;
		private INC OpCntRsField = null;
		private ING Rec1TmmsField = null;
		private ING Rec2TmmsField = null;
		private ING Rec3TmmsField = null;
		private ING PlsTmmsField = null;
		private ING RclTmmsField = null;
		private INS AutoRecStField = null;
		private SPC BlkRecField = null;
		private SPC ChkRecField = null;
		private SPS AutoField = null;
        #endregion
        #region Constructor
        public RREC(string lnType, string iedType)
            : base(lnType,iedType)
        {
            // id is set to lnType, so two nodes built with the same lnType get the same id.
            this.id = lnType;
            // The class name comes from the enum member's ToString, so it reads RREC.
            this.lnClass = tLNClassEnum.RREC.ToString();
            this.iedType = iedType;
			// The first argument is the data object's short name, matching its property; lnType
			// and iedType tie the object to this node.
			OpField = new ACT("Op", lnType, iedType);
			OpCntRsField = new INC("OpCntRs", lnType, iedType);
			Rec1TmmsField = new ING("Rec1Tmms", lnType, iedType);
			Rec2TmmsField = new ING("Rec2Tmms", lnType, iedType);
			Rec3TmmsField = new ING("Rec3Tmms", lnType, iedType);
			PlsTmmsField = new ING("PlsTmms", lnType, iedType);
			RclTmmsField = new ING("RclTmms", lnType, iedType);
			AutoRecStField = new INS("AutoRecSt", lnType, iedType);
			BlkRecField = new SPC("BlkRec", lnType, iedType);
			ChkRecField = new SPC("ChkRec", lnType, iedType);
			AutoField = new SPS("Auto", lnType, iedType);
        }
        #endregion
        #region Public Properties
        // LN: Recloser Controls
        // Data Object Name(short): Op
        // Common Data Class: ACT
        [Required]
        public ACT Op
        {
            // Each setter stores the value as given, null included, and drops the object the
            // constructor created.
            set {OpField = value;}
            get { return(OpField);}
        }
        public INC OpCntRs
        {
            set {OpCntRsField = value;}
            get { return(OpCntRsField);}
        }
        public ING Rec1Tmms
        {
            set {Rec1TmmsField = value;}
            get { return(Rec1TmmsField);}
        }
        public ING Rec2Tmms
        {
            set {Rec2TmmsField = value;}
            get { return(Rec2TmmsField);}
        }
        public ING Rec3Tmms
        {
            set {Rec3TmmsField = value;}
            get { return(Rec3TmmsField);}
        }
        public ING PlsTmms
        {
            set {PlsTmmsField = value;}
            get { return(PlsTmmsField);}
        }
        public ING RclTmms
        {
            set {RclTmmsField = value;}
            get { return(RclTmmsField);}
        }
		// LN: Automatic Reclosing Status information
		// Common Data Class: INS
		// Data Object Description: AutoRecSt
		[Required]
		public INS AutoRecSt
		{
		    set {AutoRecStField = value;}
		    get { return(AutoRecStField);}
		}
		// LN: Recloser Controls
		// Common Data Class: SPC
		// Data Object Description: BlkRec
		public SPC BlkRec
		{
		    set {BlkRecField = value;}
		    get { return(BlkRecField);}
		}
		// LN: Recloser Controls
		// Common Data Class: SPC
		// Data Object Description: ChkRec
		public SPC ChkRec
		{
		    set {ChkRecField = value;}
		    get { return(ChkRecField);}
		}   
		// LN: Recloser Status information
		// Common Data Class: SPS
		// Data Object Description: Auto
		public SPS Auto
		{
		    set {AutoField = value;}
		    get { return(AutoField);}
		}
        #endregion
    }
}
