namespace Weighing.GovernanceOverload {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleInfo", Namespace="http://tempuri.org/")]
    public sealed class VehicleInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_DetectionidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_stationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_siteIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_DetextionTimeField;
        
        private int dd_PlateColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_PlateNumField;
        
        private int dd_AxleField;
        
        private int dd_VehicleTypeField;
        
        private int dd_LaneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_LaneDirectionField;
        
        private int dd_TotalWeightField;
        
        private int dd_LimitWeightField;
        
        private int dd_OverWeightField;
        
        private int dd_RatioWeightField;
        
        private int dd_TotalLengthField;
        
        private int dd_LimitLengthField;
        
        private int dd_OverLengthField;
        
        private int dd_RatioLengthField;
        
        private int dd_TotalWidthField;
        
        private int dd_LimitWidthField;
        
        private int dd_OverWidthField;
        
        private int dd_RatioWidthField;
        
        private int dd_TotalHeightField;
        
        private int dd_LimitHeightField;
        
        private int dd_OverHeightField;
        
        private int dd_RatioHeightField;
        
        private int dd_TotalSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_RecheckIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_FrontImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_BackImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_LeftSideImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_RightSideImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_PlateNameImgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_LaneImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_DetectVideoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_DetectUserField;
        
        private int dd_OutturnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_ExhortImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_ExhorPlateImageField;
        
        private byte dd_ExhorPlatecolourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_ExhorPlateNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dd_ExhorTimeField;
        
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
        public string dd_Detectionid {
            get {
                return this.dd_DetectionidField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_DetectionidField, value) != true)) {
                    this.dd_DetectionidField = value;
                    this.RaisePropertyChanged("dd_Detectionid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string dd_stationId {
            get {
                return this.dd_stationIdField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_stationIdField, value) != true)) {
                    this.dd_stationIdField = value;
                    this.RaisePropertyChanged("dd_stationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int dd_PlateColor {
            get {
                return this.dd_PlateColorField;
            }
            set {
                if ((this.dd_PlateColorField.Equals(value) != true)) {
                    this.dd_PlateColorField = value;
                    this.RaisePropertyChanged("dd_PlateColor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string dd_PlateNum {
            get {
                return this.dd_PlateNumField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_PlateNumField, value) != true)) {
                    this.dd_PlateNumField = value;
                    this.RaisePropertyChanged("dd_PlateNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int dd_Axle {
            get {
                return this.dd_AxleField;
            }
            set {
                if ((this.dd_AxleField.Equals(value) != true)) {
                    this.dd_AxleField = value;
                    this.RaisePropertyChanged("dd_Axle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int dd_VehicleType {
            get {
                return this.dd_VehicleTypeField;
            }
            set {
                if ((this.dd_VehicleTypeField.Equals(value) != true)) {
                    this.dd_VehicleTypeField = value;
                    this.RaisePropertyChanged("dd_VehicleType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public int dd_Lane {
            get {
                return this.dd_LaneField;
            }
            set {
                if ((this.dd_LaneField.Equals(value) != true)) {
                    this.dd_LaneField = value;
                    this.RaisePropertyChanged("dd_Lane");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string dd_LaneDirection {
            get {
                return this.dd_LaneDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_LaneDirectionField, value) != true)) {
                    this.dd_LaneDirectionField = value;
                    this.RaisePropertyChanged("dd_LaneDirection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public int dd_TotalWeight {
            get {
                return this.dd_TotalWeightField;
            }
            set {
                if ((this.dd_TotalWeightField.Equals(value) != true)) {
                    this.dd_TotalWeightField = value;
                    this.RaisePropertyChanged("dd_TotalWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public int dd_LimitWeight {
            get {
                return this.dd_LimitWeightField;
            }
            set {
                if ((this.dd_LimitWeightField.Equals(value) != true)) {
                    this.dd_LimitWeightField = value;
                    this.RaisePropertyChanged("dd_LimitWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public int dd_OverWeight {
            get {
                return this.dd_OverWeightField;
            }
            set {
                if ((this.dd_OverWeightField.Equals(value) != true)) {
                    this.dd_OverWeightField = value;
                    this.RaisePropertyChanged("dd_OverWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public int dd_RatioWeight {
            get {
                return this.dd_RatioWeightField;
            }
            set {
                if ((this.dd_RatioWeightField.Equals(value) != true)) {
                    this.dd_RatioWeightField = value;
                    this.RaisePropertyChanged("dd_RatioWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public int dd_TotalLength {
            get {
                return this.dd_TotalLengthField;
            }
            set {
                if ((this.dd_TotalLengthField.Equals(value) != true)) {
                    this.dd_TotalLengthField = value;
                    this.RaisePropertyChanged("dd_TotalLength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public int dd_LimitLength {
            get {
                return this.dd_LimitLengthField;
            }
            set {
                if ((this.dd_LimitLengthField.Equals(value) != true)) {
                    this.dd_LimitLengthField = value;
                    this.RaisePropertyChanged("dd_LimitLength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public int dd_OverLength {
            get {
                return this.dd_OverLengthField;
            }
            set {
                if ((this.dd_OverLengthField.Equals(value) != true)) {
                    this.dd_OverLengthField = value;
                    this.RaisePropertyChanged("dd_OverLength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public int dd_RatioLength {
            get {
                return this.dd_RatioLengthField;
            }
            set {
                if ((this.dd_RatioLengthField.Equals(value) != true)) {
                    this.dd_RatioLengthField = value;
                    this.RaisePropertyChanged("dd_RatioLength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public int dd_TotalWidth {
            get {
                return this.dd_TotalWidthField;
            }
            set {
                if ((this.dd_TotalWidthField.Equals(value) != true)) {
                    this.dd_TotalWidthField = value;
                    this.RaisePropertyChanged("dd_TotalWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public int dd_LimitWidth {
            get {
                return this.dd_LimitWidthField;
            }
            set {
                if ((this.dd_LimitWidthField.Equals(value) != true)) {
                    this.dd_LimitWidthField = value;
                    this.RaisePropertyChanged("dd_LimitWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public int dd_OverWidth {
            get {
                return this.dd_OverWidthField;
            }
            set {
                if ((this.dd_OverWidthField.Equals(value) != true)) {
                    this.dd_OverWidthField = value;
                    this.RaisePropertyChanged("dd_OverWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        public int dd_RatioWidth {
            get {
                return this.dd_RatioWidthField;
            }
            set {
                if ((this.dd_RatioWidthField.Equals(value) != true)) {
                    this.dd_RatioWidthField = value;
                    this.RaisePropertyChanged("dd_RatioWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=22)]
        public int dd_TotalHeight {
            get {
                return this.dd_TotalHeightField;
            }
            set {
                if ((this.dd_TotalHeightField.Equals(value) != true)) {
                    this.dd_TotalHeightField = value;
                    this.RaisePropertyChanged("dd_TotalHeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=23)]
        public int dd_LimitHeight {
            get {
                return this.dd_LimitHeightField;
            }
            set {
                if ((this.dd_LimitHeightField.Equals(value) != true)) {
                    this.dd_LimitHeightField = value;
                    this.RaisePropertyChanged("dd_LimitHeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=24)]
        public int dd_OverHeight {
            get {
                return this.dd_OverHeightField;
            }
            set {
                if ((this.dd_OverHeightField.Equals(value) != true)) {
                    this.dd_OverHeightField = value;
                    this.RaisePropertyChanged("dd_OverHeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=25)]
        public int dd_RatioHeight {
            get {
                return this.dd_RatioHeightField;
            }
            set {
                if ((this.dd_RatioHeightField.Equals(value) != true)) {
                    this.dd_RatioHeightField = value;
                    this.RaisePropertyChanged("dd_RatioHeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=26)]
        public int dd_TotalSpeed {
            get {
                return this.dd_TotalSpeedField;
            }
            set {
                if ((this.dd_TotalSpeedField.Equals(value) != true)) {
                    this.dd_TotalSpeedField = value;
                    this.RaisePropertyChanged("dd_TotalSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string dd_RecheckId {
            get {
                return this.dd_RecheckIdField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_RecheckIdField, value) != true)) {
                    this.dd_RecheckIdField = value;
                    this.RaisePropertyChanged("dd_RecheckId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string dd_DetectVideo {
            get {
                return this.dd_DetectVideoField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_DetectVideoField, value) != true)) {
                    this.dd_DetectVideoField = value;
                    this.RaisePropertyChanged("dd_DetectVideo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string dd_DetectUser {
            get {
                return this.dd_DetectUserField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_DetectUserField, value) != true)) {
                    this.dd_DetectUserField = value;
                    this.RaisePropertyChanged("dd_DetectUser");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=36)]
        public int dd_Outturn {
            get {
                return this.dd_OutturnField;
            }
            set {
                if ((this.dd_OutturnField.Equals(value) != true)) {
                    this.dd_OutturnField = value;
                    this.RaisePropertyChanged("dd_Outturn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string dd_ExhortImage {
            get {
                return this.dd_ExhortImageField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_ExhortImageField, value) != true)) {
                    this.dd_ExhortImageField = value;
                    this.RaisePropertyChanged("dd_ExhortImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string dd_ExhorPlateImage {
            get {
                return this.dd_ExhorPlateImageField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_ExhorPlateImageField, value) != true)) {
                    this.dd_ExhorPlateImageField = value;
                    this.RaisePropertyChanged("dd_ExhorPlateImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=39)]
        public byte dd_ExhorPlatecolour {
            get {
                return this.dd_ExhorPlatecolourField;
            }
            set {
                if ((this.dd_ExhorPlatecolourField.Equals(value) != true)) {
                    this.dd_ExhorPlatecolourField = value;
                    this.RaisePropertyChanged("dd_ExhorPlatecolour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string dd_ExhorPlateName {
            get {
                return this.dd_ExhorPlateNameField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_ExhorPlateNameField, value) != true)) {
                    this.dd_ExhorPlateNameField = value;
                    this.RaisePropertyChanged("dd_ExhorPlateName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public string dd_ExhorTime {
            get {
                return this.dd_ExhorTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.dd_ExhorTimeField, value) != true)) {
                    this.dd_ExhorTimeField = value;
                    this.RaisePropertyChanged("dd_ExhorTime");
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
