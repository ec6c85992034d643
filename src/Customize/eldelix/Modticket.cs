#pragma warning disable 1591

namespace Customize.eldelix {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Modticket", Namespace="http://schemas.datacontract.org/2004/07/WeightWCFService")]
    [System.SerializableAttribute()]
    public class Modticket : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AdjustLBWField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BusinessTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CangNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientPartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContractNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DanHaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DanWeiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DataReturnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DifferWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FirstWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsQueueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal JiHuaLiangField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LisenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoaderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MaxFWDifferField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MaxLFWField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MaxRFWField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NetWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QianFengHaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SecondWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SettlePartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ShiJiLiangField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TakeCardTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TruckLoadWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TruckNetWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TruckWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValiFirstTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValiSecondTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZhiDanRenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ZhiDanTimeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AdjustLBW {
            get {
                return this.AdjustLBWField;
            }
            set {
                if ((this.AdjustLBWField.Equals(value) != true)) {
                    this.AdjustLBWField = value;
                    this.RaisePropertyChanged("AdjustLBW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BusinessType {
            get {
                return this.BusinessTypeField;
            }
            set {
                if ((this.BusinessTypeField.Equals(value) != true)) {
                    this.BusinessTypeField = value;
                    this.RaisePropertyChanged("BusinessType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CangNum {
            get {
                return this.CangNumField;
            }
            set {
                if ((this.CangNumField.Equals(value) != true)) {
                    this.CangNumField = value;
                    this.RaisePropertyChanged("CangNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardNum {
            get {
                return this.CardNumField;
            }
            set {
                if ((object.ReferenceEquals(this.CardNumField, value) != true)) {
                    this.CardNumField = value;
                    this.RaisePropertyChanged("CardNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientPart {
            get {
                return this.ClientPartField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientPartField, value) != true)) {
                    this.ClientPartField = value;
                    this.RaisePropertyChanged("ClientPart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContractNum {
            get {
                return this.ContractNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractNumField, value) != true)) {
                    this.ContractNumField = value;
                    this.RaisePropertyChanged("ContractNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DanHao {
            get {
                return this.DanHaoField;
            }
            set {
                if ((object.ReferenceEquals(this.DanHaoField, value) != true)) {
                    this.DanHaoField = value;
                    this.RaisePropertyChanged("DanHao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DanWei {
            get {
                return this.DanWeiField;
            }
            set {
                if ((object.ReferenceEquals(this.DanWeiField, value) != true)) {
                    this.DanWeiField = value;
                    this.RaisePropertyChanged("DanWei");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DataReturn {
            get {
                return this.DataReturnField;
            }
            set {
                if ((this.DataReturnField.Equals(value) != true)) {
                    this.DataReturnField = value;
                    this.RaisePropertyChanged("DataReturn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DifferWeight {
            get {
                return this.DifferWeightField;
            }
            set {
                if ((this.DifferWeightField.Equals(value) != true)) {
                    this.DifferWeightField = value;
                    this.RaisePropertyChanged("DifferWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstTime {
            get {
                return this.FirstTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstTimeField, value) != true)) {
                    this.FirstTimeField = value;
                    this.RaisePropertyChanged("FirstTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FirstWeight {
            get {
                return this.FirstWeightField;
            }
            set {
                if ((this.FirstWeightField.Equals(value) != true)) {
                    this.FirstWeightField = value;
                    this.RaisePropertyChanged("FirstWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCard {
            get {
                return this.IsCardField;
            }
            set {
                if ((this.IsCardField.Equals(value) != true)) {
                    this.IsCardField = value;
                    this.RaisePropertyChanged("IsCard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDelete {
            get {
                return this.IsDeleteField;
            }
            set {
                if ((this.IsDeleteField.Equals(value) != true)) {
                    this.IsDeleteField = value;
                    this.RaisePropertyChanged("IsDelete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsQueue {
            get {
                return this.IsQueueField;
            }
            set {
                if ((this.IsQueueField.Equals(value) != true)) {
                    this.IsQueueField = value;
                    this.RaisePropertyChanged("IsQueue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal JiHuaLiang {
            get {
                return this.JiHuaLiangField;
            }
            set {
                if ((this.JiHuaLiangField.Equals(value) != true)) {
                    this.JiHuaLiangField = value;
                    this.RaisePropertyChanged("JiHuaLiang");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lisence {
            get {
                return this.LisenceField;
            }
            set {
                if ((object.ReferenceEquals(this.LisenceField, value) != true)) {
                    this.LisenceField = value;
                    this.RaisePropertyChanged("Lisence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Loader {
            get {
                return this.LoaderField;
            }
            set {
                if ((object.ReferenceEquals(this.LoaderField, value) != true)) {
                    this.LoaderField = value;
                    this.RaisePropertyChanged("Loader");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MaxFWDiffer {
            get {
                return this.MaxFWDifferField;
            }
            set {
                if ((this.MaxFWDifferField.Equals(value) != true)) {
                    this.MaxFWDifferField = value;
                    this.RaisePropertyChanged("MaxFWDiffer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MaxLFW {
            get {
                return this.MaxLFWField;
            }
            set {
                if ((this.MaxLFWField.Equals(value) != true)) {
                    this.MaxLFWField = value;
                    this.RaisePropertyChanged("MaxLFW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MaxRFW {
            get {
                return this.MaxRFWField;
            }
            set {
                if ((this.MaxRFWField.Equals(value) != true)) {
                    this.MaxRFWField = value;
                    this.RaisePropertyChanged("MaxRFW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NetWeight {
            get {
                return this.NetWeightField;
            }
            set {
                if ((this.NetWeightField.Equals(value) != true)) {
                    this.NetWeightField = value;
                    this.RaisePropertyChanged("NetWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductName {
            get {
                return this.ProductNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductNameField, value) != true)) {
                    this.ProductNameField = value;
                    this.RaisePropertyChanged("ProductName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QianFengHao {
            get {
                return this.QianFengHaoField;
            }
            set {
                if ((object.ReferenceEquals(this.QianFengHaoField, value) != true)) {
                    this.QianFengHaoField = value;
                    this.RaisePropertyChanged("QianFengHao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark {
            get {
                return this.RemarkField;
            }
            set {
                if ((object.ReferenceEquals(this.RemarkField, value) != true)) {
                    this.RemarkField = value;
                    this.RaisePropertyChanged("Remark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondTime {
            get {
                return this.SecondTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondTimeField, value) != true)) {
                    this.SecondTimeField = value;
                    this.RaisePropertyChanged("SecondTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SecondWeight {
            get {
                return this.SecondWeightField;
            }
            set {
                if ((this.SecondWeightField.Equals(value) != true)) {
                    this.SecondWeightField = value;
                    this.RaisePropertyChanged("SecondWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SettlePart {
            get {
                return this.SettlePartField;
            }
            set {
                if ((object.ReferenceEquals(this.SettlePartField, value) != true)) {
                    this.SettlePartField = value;
                    this.RaisePropertyChanged("SettlePart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ShiJiLiang {
            get {
                return this.ShiJiLiangField;
            }
            set {
                if ((this.ShiJiLiangField.Equals(value) != true)) {
                    this.ShiJiLiangField = value;
                    this.RaisePropertyChanged("ShiJiLiang");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int State {
            get {
                return this.StateField;
            }
            set {
                if ((this.StateField.Equals(value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TakeCardTime {
            get {
                return this.TakeCardTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.TakeCardTimeField, value) != true)) {
                    this.TakeCardTimeField = value;
                    this.RaisePropertyChanged("TakeCardTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TruckLoadWeight {
            get {
                return this.TruckLoadWeightField;
            }
            set {
                if ((this.TruckLoadWeightField.Equals(value) != true)) {
                    this.TruckLoadWeightField = value;
                    this.RaisePropertyChanged("TruckLoadWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TruckNetWeight {
            get {
                return this.TruckNetWeightField;
            }
            set {
                if ((this.TruckNetWeightField.Equals(value) != true)) {
                    this.TruckNetWeightField = value;
                    this.RaisePropertyChanged("TruckNetWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TruckWeight {
            get {
                return this.TruckWeightField;
            }
            set {
                if ((this.TruckWeightField.Equals(value) != true)) {
                    this.TruckWeightField = value;
                    this.RaisePropertyChanged("TruckWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitName {
            get {
                return this.UnitNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitNameField, value) != true)) {
                    this.UnitNameField = value;
                    this.RaisePropertyChanged("UnitName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValiFirstTime {
            get {
                return this.ValiFirstTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ValiFirstTimeField, value) != true)) {
                    this.ValiFirstTimeField = value;
                    this.RaisePropertyChanged("ValiFirstTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValiSecondTime {
            get {
                return this.ValiSecondTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ValiSecondTimeField, value) != true)) {
                    this.ValiSecondTimeField = value;
                    this.RaisePropertyChanged("ValiSecondTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZhiDanRen {
            get {
                return this.ZhiDanRenField;
            }
            set {
                if ((object.ReferenceEquals(this.ZhiDanRenField, value) != true)) {
                    this.ZhiDanRenField = value;
                    this.RaisePropertyChanged("ZhiDanRen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ZhiDanTime {
            get {
                return this.ZhiDanTimeField;
            }
            set {
                if ((this.ZhiDanTimeField.Equals(value) != true)) {
                    this.ZhiDanTimeField = value;
                    this.RaisePropertyChanged("ZhiDanTime");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
