namespace Customize.eldelix
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Truck", Namespace = "http://schemas.datacontract.org/2004/07/WeightWCFService")]
    [System.SerializableAttribute()]
    public class Truck : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CTransportCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CangShuField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoachNumField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LTransportCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LisenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal LoadWeightField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NetWeightField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PinYinMaField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubUnitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupercargoIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ValidDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal VolField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WeightField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CTransportCode
        {
            get
            {
                return this.CTransportCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CTransportCodeField, value) != true))
                {
                    this.CTransportCodeField = value;
                    this.RaisePropertyChanged("CTransportCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CangShu
        {
            get
            {
                return this.CangShuField;
            }
            set
            {
                if ((this.CangShuField.Equals(value) != true))
                {
                    this.CangShuField = value;
                    this.RaisePropertyChanged("CangShu");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoachNum
        {
            get
            {
                return this.CoachNumField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CoachNumField, value) != true))
                {
                    this.CoachNumField = value;
                    this.RaisePropertyChanged("CoachNum");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverID
        {
            get
            {
                return this.DriverIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DriverIDField, value) != true))
                {
                    this.DriverIDField = value;
                    this.RaisePropertyChanged("DriverID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                if ((this.IdField.Equals(value) != true))
                {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LTransportCode
        {
            get
            {
                return this.LTransportCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.LTransportCodeField, value) != true))
                {
                    this.LTransportCodeField = value;
                    this.RaisePropertyChanged("LTransportCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lisence
        {
            get
            {
                return this.LisenceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.LisenceField, value) != true))
                {
                    this.LisenceField = value;
                    this.RaisePropertyChanged("Lisence");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal LoadWeight
        {
            get
            {
                return this.LoadWeightField;
            }
            set
            {
                if ((this.LoadWeightField.Equals(value) != true))
                {
                    this.LoadWeightField = value;
                    this.RaisePropertyChanged("LoadWeight");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NetWeight
        {
            get
            {
                return this.NetWeightField;
            }
            set
            {
                if ((this.NetWeightField.Equals(value) != true))
                {
                    this.NetWeightField = value;
                    this.RaisePropertyChanged("NetWeight");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PinYinMa
        {
            get
            {
                return this.PinYinMaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PinYinMaField, value) != true))
                {
                    this.PinYinMaField = value;
                    this.RaisePropertyChanged("PinYinMa");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductName
        {
            get
            {
                return this.ProductNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ProductNameField, value) != true))
                {
                    this.ProductNameField = value;
                    this.RaisePropertyChanged("ProductName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark
        {
            get
            {
                return this.RemarkField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RemarkField, value) != true))
                {
                    this.RemarkField = value;
                    this.RaisePropertyChanged("Remark");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubUnit
        {
            get
            {
                return this.SubUnitField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SubUnitField, value) != true))
                {
                    this.SubUnitField = value;
                    this.RaisePropertyChanged("SubUnit");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupercargoID
        {
            get
            {
                return this.SupercargoIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SupercargoIDField, value) != true))
                {
                    this.SupercargoIDField = value;
                    this.RaisePropertyChanged("SupercargoID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName
        {
            get
            {
                return this.TypeNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TypeNameField, value) != true))
                {
                    this.TypeNameField = value;
                    this.RaisePropertyChanged("TypeName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ValidDate
        {
            get
            {
                return this.ValidDateField;
            }
            set
            {
                if ((this.ValidDateField.Equals(value) != true))
                {
                    this.ValidDateField = value;
                    this.RaisePropertyChanged("ValidDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Vol
        {
            get
            {
                return this.VolField;
            }
            set
            {
                if ((this.VolField.Equals(value) != true))
                {
                    this.VolField = value;
                    this.RaisePropertyChanged("Vol");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Weight
        {
            get
            {
                return this.WeightField;
            }
            set
            {
                if ((this.WeightField.Equals(value) != true))
                {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
