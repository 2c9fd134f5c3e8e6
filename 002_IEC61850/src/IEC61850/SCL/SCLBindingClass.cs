using System;

namespace IEC61850.SCL
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.iec.ch/61850/2003/SCL")]
    public class tVal : System.ComponentModel.INotifyPropertyChanged {
        private uint sGroupField;
        
        private bool sGroupFieldSpecified;
        
        private string valueField;
		private event System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent; 

		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.Description("The number of the setting group to which this value belongs.")]
		[System.ComponentModel.Category("Val")]
		public uint sGroup {
			get {
				return this.sGroupField;
			}
			set {
				this.sGroupField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.Description("It specifies to which setting group the value belongs.")]
		[System.ComponentModel.Category("Val")]
		public bool sGroupSpecified {
			get {
				return this.sGroupFieldSpecified;
			}
			set {
				this.sGroupFieldSpecified = value;
			}
		}
		[System.Xml.Serialization.XmlTextAttribute(DataType="normalizedString")]
		[System.ComponentModel.Description("A value for each defined setting group.")]
		[System.ComponentModel.Category("Val")]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
				NotifyPropertyChanged( "Value" );
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add{
				PropertyChangedEvent += value;
			}
			remove{ 
				PropertyChangedEvent -= value; }
		}

		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChangedEvent != null)
			{
				PropertyChangedEvent(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName ));
			}
		}

	}

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.iec.ch/61850/2003/SCL")]
    [System.Xml.Serialization.XmlRootAttribute("Substation", Namespace="http://www.iec.ch/61850/2003/SCL", IsNullable=false)]
    public class tSubstation : tEquipmentContainer {
        
        private tVoltageLevel[] voltageLevelField;
        
        private tFunction[] functionField;

		[System.Xml.Serialization.XmlElementAttribute("VoltageLevel")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("Substation")]
		public tVoltageLevel[] VoltageLevel {
			get {
				return this.voltageLevelField;
			}
			set {
				this.voltageLevelField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("Function")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("Substation")]
		public tFunction[] Function {
			get {
				return this.functionField;
			}
			set {
				this.functionField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.iec.ch/61850/2003/SCL")]
	public class tInputs : tUnNaming {
        
        private tExtRef[] extRefField;

		[System.Xml.Serialization.XmlElementAttribute("ExtRef")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("Inputs")]
		public tExtRef[] ExtRef {
			get {
				return this.extRefField;
			}
			set {
				this.extRefField = value;
			}
		}
		public int AddExtRef(tExtRef extref)
		{
			int iIndex = -1;
			if( this.extRefField != null)
			{
				System.Array.Resize(ref this.extRefField, extRefField.Length+1);
				iIndex = extRefField.Length-1;
			}		
			else
			{
				this.extRefField = new tExtRef[1];
				iIndex = 0;
			}

			this.extRefField[iIndex]=extref;

			return iIndex;
		}
	}

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.iec.ch/61850/2003/SCL")]
    public class tGSEControl : tControlWithIEDName {
        
        private tGSEControlTypeEnum typeField;
        
        private string appIDField;
        
        public tGSEControl() {
            this.typeField = tGSEControlTypeEnum.GOOSE;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="Name")]
		[System.ComponentModel.ReadOnly ( true )]
		[Required]
		public string name {
			get { return base.name; }
			set { base.name = value; } }

		[System.ComponentModel.Category("GSEControl")]
		[System.ComponentModel.Description("GSE Type")]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public tGSEControlTypeEnum type  {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
		[System.ComponentModel.Description("A system wide unique identification of the application to which the GOOSE message belongs.")]
		[System.ComponentModel.Category("GSEControl")]
		[Required]
		public string appID {
			get {
				return this.appIDField;
			}
			set {
				this.appIDField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.iec.ch/61850/2003/SCL")]
    public class tBDA : tAbstractDataAttribute {
	}
}

namespace IEC61850.SCL.ED2
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.iec.ch/61850/2003/SCL")]
    public class tVoltageLevel : tEquipmentContainer {

		private tVoltage voltageField;
        
        private tBay[] bayField;
        
        private tFunction[] functionField;

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("VoltageLevel")]
		[System.ComponentModel.Description("It can be used to state the voltage.")]
		public tVoltage Voltage {
			get {
				return this.voltageField;
			}
			set {
				this.voltageField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("Bay")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("VoltageLevel")]
		public tBay[] Bay {
			get {
				return this.bayField;
			}
			set {
				this.bayField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("Function")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("VoltageLevel")]
		public tFunction[] Function {
			get {
				return this.functionField;
			}
			set {
				this.functionField = value;
			}
		}
	}
}
