namespace Weighing.GovernanceOverload {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleImage", Namespace="http://tempuri.org/")]
    public sealed class VehicleImage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_siteIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_DetextionTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_FrontImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FrontImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_BackImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BackImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_LeftSideImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeftSideImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_RightSideImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RightSideImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_PlateNameImgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlateNameImgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_LaneImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LaneImageField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string dd_siteId {
            get {
                return this.dd_siteIdField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_siteIdField, value) != true)) {
                    this.dd_siteIdField = value;
                    this.RaisePropertyChanged("dd_siteId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string dd_DetextionTime {
            get {
                return this.dd_DetextionTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_DetextionTimeField, value) != true)) {
                    this.dd_DetextionTimeField = value;
                    this.RaisePropertyChanged("dd_DetextionTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string dd_FrontImage {
            get {
                return this.dd_FrontImageField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_FrontImageField, value) != true)) {
                    this.dd_FrontImageField = value;
                    this.RaisePropertyChanged("dd_FrontImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string FrontImage {
            get {
                return this.FrontImageField;
            }
            set {
                if ((object.ReferenceEquals(this.FrontImageField, value) != true)) {
                    this.FrontImageField = value;
                    this.RaisePropertyChanged("FrontImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string dd_BackImage {
            get {
                return this.dd_BackImageField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_BackImageField, value) != true)) {
                    this.dd_BackImageField = value;
                    this.RaisePropertyChanged("dd_BackImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string BackImage {
            get {
                return this.BackImageField;
            }
            set {
                if ((object.ReferenceEquals(this.BackImageField, value) != true)) {
                    this.BackImageField = value;
                    this.RaisePropertyChanged("BackImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string dd_LeftSideImage {
            get {
                return this.dd_LeftSideImageField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_LeftSideImageField, value) != true)) {
                    this.dd_LeftSideImageField = value;
                    this.RaisePropertyChanged("dd_LeftSideImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string LeftSideImage {
            get {
                return this.LeftSideImageField;
            }
            set {
                if ((object.ReferenceEquals(this.LeftSideImageField, value) != true)) {
                    this.LeftSideImageField = value;
                    this.RaisePropertyChanged("LeftSideImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string dd_RightSideImage {
            get {
                return this.dd_RightSideImageField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_RightSideImageField, value) != true)) {
                    this.dd_RightSideImageField = value;
                    this.RaisePropertyChanged("dd_RightSideImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string RightSideImage {
            get {
                return this.RightSideImageField;
            }
            set {
                if ((object.ReferenceEquals(this.RightSideImageField, value) != true)) {
                    this.RightSideImageField = value;
                    this.RaisePropertyChanged("RightSideImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string dd_PlateNameImg {
            get {
                return this.dd_PlateNameImgField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_PlateNameImgField, value) != true)) {
                    this.dd_PlateNameImgField = value;
                    this.RaisePropertyChanged("dd_PlateNameImg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string PlateNameImg {
            get {
                return this.PlateNameImgField;
            }
            set {
                if ((object.ReferenceEquals(this.PlateNameImgField, value) != true)) {
                    this.PlateNameImgField = value;
                    this.RaisePropertyChanged("PlateNameImg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string dd_LaneImage {
            get {
                return this.dd_LaneImageField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_LaneImageField, value) != true)) {
                    this.dd_LaneImageField = value;
                    this.RaisePropertyChanged("dd_LaneImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string LaneImage {
            get {
                return this.LaneImageField;
            }
            set {
                if ((object.ReferenceEquals(this.LaneImageField, value) != true)) {
                    this.LaneImageField = value;
                    this.RaisePropertyChanged("LaneImage");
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
