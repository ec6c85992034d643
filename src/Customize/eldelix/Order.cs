namespace Customize.eldelix {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Order", Namespace="http://schemas.datacontract.org/2004/07/WeightWCFService")]
    [System.SerializableAttribute()]
    public class Order : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppraiseeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AssistActualAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AssistPlanAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistWeiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BusinessTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CauseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientPartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContainerNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContractNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DanHaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DanWeiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DeductAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DeductWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DifferWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EvaluateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FirstWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GateProcessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ImpurityAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImpurityDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ImpurityPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal JiHuaLiangField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LabResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LabStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LisenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoadModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PackWeightExtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackWeightExtDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QianFengHaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SampleCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SecondWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SettlePartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ShiJiLiangField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Spare3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Spare4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Spare5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Spare6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Spare7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Spare8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SpecsAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecsDescribeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StepProcessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StoreNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WeightProcessField;
        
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
        public string Appraisee {
            get {
                return this.AppraiseeField;
            }
            set {
                if ((object.ReferenceEquals(this.AppraiseeField, value) != true)) {
                    this.AppraiseeField = value;
                    this.RaisePropertyChanged("Appraisee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AssistActualAccount {
            get {
                return this.AssistActualAccountField;
            }
            set {
                if ((this.AssistActualAccountField.Equals(value) != true)) {
                    this.AssistActualAccountField = value;
                    this.RaisePropertyChanged("AssistActualAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AssistPlanAccount {
            get {
                return this.AssistPlanAccountField;
            }
            set {
                if ((this.AssistPlanAccountField.Equals(value) != true)) {
                    this.AssistPlanAccountField = value;
                    this.RaisePropertyChanged("AssistPlanAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistWei {
            get {
                return this.AssistWeiField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistWeiField, value) != true)) {
                    this.AssistWeiField = value;
                    this.RaisePropertyChanged("AssistWei");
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
        public string Cause {
            get {
                return this.CauseField;
            }
            set {
                if ((object.ReferenceEquals(this.CauseField, value) != true)) {
                    this.CauseField = value;
                    this.RaisePropertyChanged("Cause");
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
        public string ContainerNum {
            get {
                return this.ContainerNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ContainerNumField, value) != true)) {
                    this.ContainerNumField = value;
                    this.RaisePropertyChanged("ContainerNum");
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
        public decimal DeductAccount {
            get {
                return this.DeductAccountField;
            }
            set {
                if ((this.DeductAccountField.Equals(value) != true)) {
                    this.DeductAccountField = value;
                    this.RaisePropertyChanged("DeductAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeductWeight {
            get {
                return this.DeductWeightField;
            }
            set {
                if ((this.DeductWeightField.Equals(value) != true)) {
                    this.DeductWeightField = value;
                    this.RaisePropertyChanged("DeductWeight");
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
        public string Driver {
            get {
                return this.DriverField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverField, value) != true)) {
                    this.DriverField = value;
                    this.RaisePropertyChanged("Driver");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverID {
            get {
                return this.DriverIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverIDField, value) != true)) {
                    this.DriverIDField = value;
                    this.RaisePropertyChanged("DriverID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Evaluate {
            get {
                return this.EvaluateField;
            }
            set {
                if ((object.ReferenceEquals(this.EvaluateField, value) != true)) {
                    this.EvaluateField = value;
                    this.RaisePropertyChanged("Evaluate");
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
        public int GateProcess {
            get {
                return this.GateProcessField;
            }
            set {
                if ((this.GateProcessField.Equals(value) != true)) {
                    this.GateProcessField = value;
                    this.RaisePropertyChanged("GateProcess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ImpurityAmount {
            get {
                return this.ImpurityAmountField;
            }
            set {
                if ((this.ImpurityAmountField.Equals(value) != true)) {
                    this.ImpurityAmountField = value;
                    this.RaisePropertyChanged("ImpurityAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImpurityDetails {
            get {
                return this.ImpurityDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.ImpurityDetailsField, value) != true)) {
                    this.ImpurityDetailsField = value;
                    this.RaisePropertyChanged("ImpurityDetails");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ImpurityPercent {
            get {
                return this.ImpurityPercentField;
            }
            set {
                if ((this.ImpurityPercentField.Equals(value) != true)) {
                    this.ImpurityPercentField = value;
                    this.RaisePropertyChanged("ImpurityPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvCode {
            get {
                return this.InvCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InvCodeField, value) != true)) {
                    this.InvCodeField = value;
                    this.RaisePropertyChanged("InvCode");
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
        public int LabResult {
            get {
                return this.LabResultField;
            }
            set {
                if ((this.LabResultField.Equals(value) != true)) {
                    this.LabResultField = value;
                    this.RaisePropertyChanged("LabResult");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LabStatus {
            get {
                return this.LabStatusField;
            }
            set {
                if ((this.LabStatusField.Equals(value) != true)) {
                    this.LabStatusField = value;
                    this.RaisePropertyChanged("LabStatus");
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
        public string LoadMode {
            get {
                return this.LoadModeField;
            }
            set {
                if ((object.ReferenceEquals(this.LoadModeField, value) != true)) {
                    this.LoadModeField = value;
                    this.RaisePropertyChanged("LoadMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PackWeightExt {
            get {
                return this.PackWeightExtField;
            }
            set {
                if ((this.PackWeightExtField.Equals(value) != true)) {
                    this.PackWeightExtField = value;
                    this.RaisePropertyChanged("PackWeightExt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PackWeightExtDetails {
            get {
                return this.PackWeightExtDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.PackWeightExtDetailsField, value) != true)) {
                    this.PackWeightExtDetailsField = value;
                    this.RaisePropertyChanged("PackWeightExtDetails");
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
        public string SampleCode {
            get {
                return this.SampleCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SampleCodeField, value) != true)) {
                    this.SampleCodeField = value;
                    this.RaisePropertyChanged("SampleCode");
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
        public string Spare1 {
            get {
                return this.Spare1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare1Field, value) != true)) {
                    this.Spare1Field = value;
                    this.RaisePropertyChanged("Spare1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare10 {
            get {
                return this.Spare10Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare10Field, value) != true)) {
                    this.Spare10Field = value;
                    this.RaisePropertyChanged("Spare10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare2 {
            get {
                return this.Spare2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare2Field, value) != true)) {
                    this.Spare2Field = value;
                    this.RaisePropertyChanged("Spare2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Spare3 {
            get {
                return this.Spare3Field;
            }
            set {
                if ((this.Spare3Field.Equals(value) != true)) {
                    this.Spare3Field = value;
                    this.RaisePropertyChanged("Spare3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Spare4 {
            get {
                return this.Spare4Field;
            }
            set {
                if ((this.Spare4Field.Equals(value) != true)) {
                    this.Spare4Field = value;
                    this.RaisePropertyChanged("Spare4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Spare5 {
            get {
                return this.Spare5Field;
            }
            set {
                if ((this.Spare5Field.Equals(value) != true)) {
                    this.Spare5Field = value;
                    this.RaisePropertyChanged("Spare5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Spare6 {
            get {
                return this.Spare6Field;
            }
            set {
                if ((this.Spare6Field.Equals(value) != true)) {
                    this.Spare6Field = value;
                    this.RaisePropertyChanged("Spare6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Spare7 {
            get {
                return this.Spare7Field;
            }
            set {
                if ((this.Spare7Field.Equals(value) != true)) {
                    this.Spare7Field = value;
                    this.RaisePropertyChanged("Spare7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Spare8 {
            get {
                return this.Spare8Field;
            }
            set {
                if ((this.Spare8Field.Equals(value) != true)) {
                    this.Spare8Field = value;
                    this.RaisePropertyChanged("Spare8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare9 {
            get {
                return this.Spare9Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare9Field, value) != true)) {
                    this.Spare9Field = value;
                    this.RaisePropertyChanged("Spare9");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SpecsAmount {
            get {
                return this.SpecsAmountField;
            }
            set {
                if ((this.SpecsAmountField.Equals(value) != true)) {
                    this.SpecsAmountField = value;
                    this.RaisePropertyChanged("SpecsAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecsDescribe {
            get {
                return this.SpecsDescribeField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecsDescribeField, value) != true)) {
                    this.SpecsDescribeField = value;
                    this.RaisePropertyChanged("SpecsDescribe");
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
        public string StepProcess {
            get {
                return this.StepProcessField;
            }
            set {
                if ((object.ReferenceEquals(this.StepProcessField, value) != true)) {
                    this.StepProcessField = value;
                    this.RaisePropertyChanged("StepProcess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StoreName {
            get {
                return this.StoreNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StoreNameField, value) != true)) {
                    this.StoreNameField = value;
                    this.RaisePropertyChanged("StoreName");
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
        public int VehicleStatus {
            get {
                return this.VehicleStatusField;
            }
            set {
                if ((this.VehicleStatusField.Equals(value) != true)) {
                    this.VehicleStatusField = value;
                    this.RaisePropertyChanged("VehicleStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WeightProcess {
            get {
                return this.WeightProcessField;
            }
            set {
                if ((this.WeightProcessField.Equals(value) != true)) {
                    this.WeightProcessField = value;
                    this.RaisePropertyChanged("WeightProcess");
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
