#pragma warning disable CS1591

namespace Weighing.GovernanceOverload {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleVideo", Namespace="http://tempuri.org/")]
    public sealed class VehicleVideo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_siteIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_DetextionTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] videoDataBufField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fileNameField;
        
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
        public byte[] videoDataBuf {
            get {
                return this.videoDataBufField;
            }
            set {
                if ((object.ReferenceEquals(this.videoDataBufField, value) != true)) {
                    this.videoDataBufField = value;
                    this.RaisePropertyChanged("videoDataBuf");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.fileNameField, value) != true)) {
                    this.fileNameField = value;
                    this.RaisePropertyChanged("fileName");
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

#pragma warning restore CS1591
