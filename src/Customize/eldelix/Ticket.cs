/*
 * Holds one ticket record as a flat set of numbers, flags, strings and timestamps that is
 * exchanged through data contract serialization, and tells bound listeners when a value changes.
 * Each DataMember property wraps a private backing field. Its setter compares the incoming value
 * with the stored one and, only when they differ, stores it and passes the property's own name to
 * RaisePropertyChanged, which fires PropertyChanged. ExtensionData keeps any incoming elements
 * that match no property, so they can be written back out unchanged. The backing fields are also
 * marked for field-based serialization, with the extension data left out of that path. No setter
 * validates, converts or derives anything, so any relationship between weights, prices, counts or
 * timestamps has to be kept by the code that fills the object.
 */
namespace Customize.eldelix
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Name and Namespace set the contract's identity on the wire. Incoming data is matched against
    /// this pair and not against the CLR class name, so renaming the class leaves the contract
    /// intact. Editing either string means data produced under the old pair no longer maps to this
    /// type, and both sides of the exchange must change together.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Ticket", Namespace="http://schemas.datacontract.org/2004/07/WeightWCFService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Customize.eldelix.AutoTicket))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Serializable()]
    public class Ticket : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Left out of field-based serialization, so unknown contract elements survive only a data
        /// contract round trip. After a field-based deserialization this field keeps its default of
        /// null, and any elements it held before are gone.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets field-based deserialization accept a stream that lacks this field and
        /// leave it at its default, here 0, instead of failing. Every backing field from here to
        /// the end of the list carries the same marker, so older streams missing any of them still
        /// load.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppraiseeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AssistActualAccountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AssistPlanAccountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssistWeiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BatchNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BatchStockField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BdStateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BusinessTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CangNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarrierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CauseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientPartField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ClientPartIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoachNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContainerNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContractNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DanHaoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DanWeiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DataReturnField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DeductAccountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DeductWeightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DifferFlowValueField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DifferWeightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnterPositionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnterTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EvaluateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FWDifferField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FirstFlowValueField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FirstWeightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GateProcessField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDanHaoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ImpurityAmountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImpurityDetailsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ImpurityPercentField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvFreeInfoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCardField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeleteField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLabField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsQPictureField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsQueueField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSIPictureField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSOPictureField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsVPictureField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsVPictureOutField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsVPictureStField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsVehicleField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsVehicleOutField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsVehicleStField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal JWDifferField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal JiHuaLiangField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal JieSuanLiangField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JieSuanRenField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime JieSuanTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LabCountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabManField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LabResultField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LabStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastStepField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeavePositionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeaveTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LisenceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoadModeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoaderField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Loader2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MiDuField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NagativePreciseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NetAmountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NetWeightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OperateStateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperatorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PackWeightExtField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackWeightExtDetailsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PositivePreciseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PostTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PrintCountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ProductCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QianFengHaoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QualityPicturePathField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QueueLevelField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RdRecordIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SalesManField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SampleAmountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SampleCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SamplerField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SecondFlowValueField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SecondWeightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SettlePartField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SettlePartIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ShiJiLiangField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SinglePriceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare10Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare11Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare12Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare13Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare14Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare15Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare16Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare17Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare18Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare19Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare20Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Spare3Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Spare4Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Spare5Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Spare6Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Spare7Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Spare8Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Spare9Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SpecsAmountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecsDanWeiField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecsDescribeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecsNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SpecsShellField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StepProcessField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StepUnitIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StockInPicturePathField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StockOutPicturePathField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StoreNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupercargoIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupercargoNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TakeCardPositionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TakeCardTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TankCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaskPicturePathField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TicketTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalPriceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TruckSafeNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UnionLabIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValiFirstTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValiSecondTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleCountField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleCountOutField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleCountStField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleManField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleManOutField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleManStField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehiclePicturePathField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehiclePicturePathOutField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehiclePicturePathStField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleResultField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleResultOutField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleResultStField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleStatusOutField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleStatusStField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleTimeOutField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleTimeStField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeighManField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WeightProcessField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WenDuField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal XianQianLiangField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZhiDanRenField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ZhiDanTimeField;

        /// <summary>
        /// Hidden from designers and property grids. The data contract serializer uses it through
        /// IExtensibleDataObject, not as a DataMember: on read it collects elements that match no
        /// member, and on write it emits them again. This lets a newer sender's extra data pass
        /// through this type unchanged.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            // Unlike the DataMember setters, this one neither compares values nor raises
            // PropertyChanged. Replacing or clearing the extension data therefore goes unnoticed
            // by listeners. Setting it to null drops any unknown elements the next write would
            // otherwise have carried along.
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// DataMember without a Name, so the wire element is named exactly after the property.
        /// Renaming the property silently changes the contract. Without Order, members are written
        /// in ordinal name order rather than declaration order, and the serializer expects incoming
        /// elements in that same order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                // Value-type members are compared with Equals. For example, setting AccountType to
                // 3 when it already holds 3 skips the assignment and raises no event, while
                // setting it to 4 stores 4 and notifies listeners once.
                if ((this.AccountTypeField.Equals(value) != true)) {
                    this.AccountTypeField = value;
                    // The name passed here must match the property name exactly, because binding
                    // engines match the event to a property by this string. A typo or a rename
                    // without updating the string means listeners never learn that this value
                    // changed.
                    this.RaisePropertyChanged("AccountType");
                }
            }
        }
        
        /// <summary>
        /// String members are written as DataMember elements even when null, since EmitDefaultValue
        /// defaults to true. A null value therefore goes out as an explicit nil element, not as a
        /// missing one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Appraisee {
            get {
                return this.AppraiseeField;
            }
            set {
                // Strings are compared by reference, not by content. Assigning a different string
                // instance that holds the same text as the current one counts as a change: it
                // replaces the field and raises PropertyChanged. Assigning the very same instance
                // does nothing. Null compared with null is equal, so clearing an already null
                // value raises no event.
                if ((object.ReferenceEquals(this.AppraiseeField, value) != true)) {
                    this.AppraiseeField = value;
                    this.RaisePropertyChanged("Appraisee");
                }
            }
        }
        
        /// <summary>
        /// Decimal members use decimal.Equals, which ignores trailing zeros.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AssistActualAccount {
            get {
                return this.AssistActualAccountField;
            }
            set {
                // For example, if AssistActualAccount holds 5.0m and 5.00m is assigned, Equals
                // returns true. The field keeps 5.0m, no event fires, and formatting still shows
                // one decimal place. Only a numerically different value, such as 5.01m, replaces
                // the stored value.
                if ((this.AssistActualAccountField.Equals(value) != true)) {
                    this.AssistActualAccountField = value;
                    this.RaisePropertyChanged("AssistActualAccount");
                }
            }
        }
        
        /// <summary>
        /// Set independently of AssistActualAccount. Neither setter reads or updates the other, so
        /// any expected relationship between the two values is kept only by the code that fills
        /// them.
        /// </summary>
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
        
        /// <summary>
        /// An int member with no range check. Negative numbers and zero are stored as given.
        /// BatchStock, declared next, is a separate string member, and nothing links the two.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BatchNum {
            get {
                return this.BatchNumField;
            }
            set {
                if ((this.BatchNumField.Equals(value) != true)) {
                    this.BatchNumField = value;
                    this.RaisePropertyChanged("BatchNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BatchStock {
            get {
                return this.BatchStockField;
            }
            set {
                if ((object.ReferenceEquals(this.BatchStockField, value) != true)) {
                    this.BatchStockField = value;
                    this.RaisePropertyChanged("BatchStock");
                }
            }
        }
        
        /// <summary>
        /// Holds an integer code whose allowed values are not defined in this class. The setter
        /// accepts any int, so an out-of-range code is stored and sent on without complaint.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BdState {
            get {
                return this.BdStateField;
            }
            set {
                if ((this.BdStateField.Equals(value) != true)) {
                    this.BdStateField = value;
                    this.RaisePropertyChanged("BdState");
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
        
        /// <summary>
        /// A string member next to the boolean IsCard. The two are stored separately, so CardNum
        /// can hold text while IsCard is false, or be null while IsCard is true.
        /// </summary>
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
        public string Carrier {
            get {
                return this.CarrierField;
            }
            set {
                if ((object.ReferenceEquals(this.CarrierField, value) != true)) {
                    this.CarrierField = value;
                    this.RaisePropertyChanged("Carrier");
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
        
        /// <summary>
        /// ClientPart and ClientPartId are separate members, a string and an int. Changing one does
        /// not look up or update the other, so callers must set both to keep them in agreement.
        /// </summary>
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
        
        /// <summary>
        /// A missing ClientPartId element leaves the value at 0 after deserialization. That is
        /// indistinguishable from an explicit 0 sent by the peer.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ClientPartId {
            get {
                return this.ClientPartIdField;
            }
            set {
                if ((this.ClientPartIdField.Equals(value) != true)) {
                    this.ClientPartIdField = value;
                    this.RaisePropertyChanged("ClientPartId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoachNum {
            get {
                return this.CoachNumField;
            }
            set {
                if ((object.ReferenceEquals(this.CoachNumField, value) != true)) {
                    this.CoachNumField = value;
                    this.RaisePropertyChanged("CoachNum");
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
        
        /// <summary>
        /// A string member, distinct from the integer IDanHao declared further down. Both are
        /// serialized under their own names, and nothing converts one into the other or checks that
        /// they agree.
        /// </summary>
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
        
        /// <summary>
        /// DeductAccount and DeductWeight are independent decimals. No arithmetic in this class
        /// ties either one to NetWeight or to the first and second weights.
        /// </summary>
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
        
        /// <summary>
        /// Stored as given. This class does not compute it from FirstFlowValue and SecondFlowValue,
        /// so if the two flow values change, this one keeps its old value until a caller updates
        /// it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DifferFlowValue {
            get {
                return this.DifferFlowValueField;
            }
            set {
                if ((this.DifferFlowValueField.Equals(value) != true)) {
                    this.DifferFlowValueField = value;
                    this.RaisePropertyChanged("DifferFlowValue");
                }
            }
        }
        
        /// <summary>
        /// Not derived from FirstWeight and SecondWeight. Code that changes either weight has to
        /// recompute and assign this value itself, or it will disagree with them.
        /// </summary>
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
        public string DriverName {
            get {
                return this.DriverNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverNameField, value) != true)) {
                    this.DriverNameField = value;
                    this.RaisePropertyChanged("DriverName");
                }
            }
        }
        
        /// <summary>
        /// DateTime.Equals compares ticks only and ignores Kind. For example, if the field holds a
        /// Local time and the same ticks are assigned marked as Utc, Equals returns true. The field
        /// keeps the Local value and no event fires.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                // Because of that comparison, changing only the Kind of a timestamp never reaches
                // the field. To force a different Kind, assign a value whose ticks also differ.
                if ((this.EndTimeField.Equals(value) != true)) {
                    this.EndTimeField = value;
                    this.RaisePropertyChanged("EndTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnterPosition {
            get {
                return this.EnterPositionField;
            }
            set {
                if ((object.ReferenceEquals(this.EnterPositionField, value) != true)) {
                    this.EnterPositionField = value;
                    this.RaisePropertyChanged("EnterPosition");
                }
            }
        }
        
        /// <summary>
        /// A timestamp carried as text rather than DateTime. Any string is accepted without
        /// parsing, so comparing or sorting by this member needs conversion in the caller, and
        /// malformed text passes through unchecked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnterTime {
            get {
                return this.EnterTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.EnterTimeField, value) != true)) {
                    this.EnterTimeField = value;
                    this.RaisePropertyChanged("EnterTime");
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
        
        /// <summary>
        /// In ordinal order FWDiffer comes before FirstFlowValue, because uppercase W sorts below
        /// lowercase i. This is why it appears here in the list, and the serializer writes it in
        /// that same position.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FWDiffer {
            get {
                return this.FWDifferField;
            }
            set {
                if ((this.FWDifferField.Equals(value) != true)) {
                    this.FWDifferField = value;
                    this.RaisePropertyChanged("FWDiffer");
                }
            }
        }
        
        /// <summary>
        /// Independent of SecondFlowValue. The setter does not check that the two flow values are
        /// in any particular order or within any range.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FirstFlowValue {
            get {
                return this.FirstFlowValueField;
            }
            set {
                if ((this.FirstFlowValueField.Equals(value) != true)) {
                    this.FirstFlowValueField = value;
                    this.RaisePropertyChanged("FirstFlowValue");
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
        
        /// <summary>
        /// FirstWeight and SecondWeight are plain decimals. Nothing here checks that one exceeds
        /// the other or that they are non-negative, and nothing updates NetWeight when either one
        /// changes.
        /// </summary>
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
        
        /// <summary>
        /// An integer process indicator, alongside WeightProcess further down. Each stores whatever
        /// int it is given, and neither setter reacts to the other.
        /// </summary>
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
        
        /// <summary>
        /// In ordinal order IDanHao comes before Id, because uppercase D sorts below lowercase d.
        /// The serializer writes it here and expects it here when reading.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IDanHao {
            get {
                return this.IDanHaoField;
            }
            set {
                if ((this.IDanHaoField.Equals(value) != true)) {
                    this.IDanHaoField = value;
                    this.RaisePropertyChanged("IDanHao");
                }
            }
        }
        
        /// <summary>
        /// A plain int with default 0. This class does not enforce uniqueness or treat 0 specially,
        /// so two tickets can carry the same Id and an unsaved ticket reads as 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// ImpurityAmount, ImpurityDetails and ImpurityPercent are three independent members.
        /// Changing the amount does not recompute the percentage, and the details string is stored
        /// as given.
        /// </summary>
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
        public string InvFreeInfo {
            get {
                return this.InvFreeInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.InvFreeInfoField, value) != true)) {
                    this.InvFreeInfoField = value;
                    this.RaisePropertyChanged("InvFreeInfo");
                }
            }
        }
        
        /// <summary>
        /// Boolean members use bool.Equals. Assigning true twice raises the event only on the first
        /// assignment, when the value actually changes from false.
        /// </summary>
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
        
        /// <summary>
        /// Setting this flag only changes the stored value and notifies listeners. It does not
        /// remove the object or clear other members, so code that treats deleted tickets
        /// differently has to read the flag itself.
        /// </summary>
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
        public bool IsLab {
            get {
                return this.IsLabField;
            }
            set {
                if ((this.IsLabField.Equals(value) != true)) {
                    this.IsLabField = value;
                    this.RaisePropertyChanged("IsLab");
                }
            }
        }
        
        /// <summary>
        /// A flag stored independently of the picture path members. Setting it does not check that
        /// a matching path string exists or is non-empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsQPicture {
            get {
                return this.IsQPictureField;
            }
            set {
                if ((this.IsQPictureField.Equals(value) != true)) {
                    this.IsQPictureField = value;
                    this.RaisePropertyChanged("IsQPicture");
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
        
        /// <summary>
        /// IsSIPicture and IsSOPicture are separate flags, each with its own event name. Listeners
        /// interested in both must handle both names.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSIPicture {
            get {
                return this.IsSIPictureField;
            }
            set {
                if ((this.IsSIPictureField.Equals(value) != true)) {
                    this.IsSIPictureField = value;
                    this.RaisePropertyChanged("IsSIPicture");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSOPicture {
            get {
                return this.IsSOPictureField;
            }
            set {
                if ((this.IsSOPictureField.Equals(value) != true)) {
                    this.IsSOPictureField = value;
                    this.RaisePropertyChanged("IsSOPicture");
                }
            }
        }
        
        /// <summary>
        /// First of three parallel picture flags: IsVPicture, IsVPictureOut and IsVPictureSt. Each
        /// raises PropertyChanged under its own exact name, so a handler that filters on one name
        /// does not see changes to the others.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVPicture {
            get {
                return this.IsVPictureField;
            }
            set {
                if ((this.IsVPictureField.Equals(value) != true)) {
                    this.IsVPictureField = value;
                    this.RaisePropertyChanged("IsVPicture");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVPictureOut {
            get {
                return this.IsVPictureOutField;
            }
            set {
                if ((this.IsVPictureOutField.Equals(value) != true)) {
                    this.IsVPictureOutField = value;
                    this.RaisePropertyChanged("IsVPictureOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVPictureSt {
            get {
                return this.IsVPictureStField;
            }
            set {
                if ((this.IsVPictureStField.Equals(value) != true)) {
                    this.IsVPictureStField = value;
                    this.RaisePropertyChanged("IsVPictureSt");
                }
            }
        }
        
        /// <summary>
        /// First of three parallel flags: IsVehicle, IsVehicleOut and IsVehicleSt. Like the rest of
        /// the vehicle members, they are kept apart. Setting one leaves the other two, and the
        /// related counts and results, as they were.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVehicle {
            get {
                return this.IsVehicleField;
            }
            set {
                if ((this.IsVehicleField.Equals(value) != true)) {
                    this.IsVehicleField = value;
                    this.RaisePropertyChanged("IsVehicle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVehicleOut {
            get {
                return this.IsVehicleOutField;
            }
            set {
                if ((this.IsVehicleOutField.Equals(value) != true)) {
                    this.IsVehicleOutField = value;
                    this.RaisePropertyChanged("IsVehicleOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVehicleSt {
            get {
                return this.IsVehicleStField;
            }
            set {
                if ((this.IsVehicleStField.Equals(value) != true)) {
                    this.IsVehicleStField = value;
                    this.RaisePropertyChanged("IsVehicleSt");
                }
            }
        }
        
        /// <summary>
        /// Not derived from other weight members. Like FWDiffer, it is stored and sent as given,
        /// and the uppercase W places it ahead of the members whose names continue in lowercase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal JWDiffer {
            get {
                return this.JWDifferField;
            }
            set {
                if ((this.JWDifferField.Equals(value) != true)) {
                    this.JWDifferField = value;
                    this.RaisePropertyChanged("JWDiffer");
                }
            }
        }
        
        /// <summary>
        /// JiHuaLiang, JieSuanLiang, ShiJiLiang and XianQianLiang are independent decimals. No
        /// setter compares or adjusts them against one another.
        /// </summary>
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
        public decimal JieSuanLiang {
            get {
                return this.JieSuanLiangField;
            }
            set {
                if ((this.JieSuanLiangField.Equals(value) != true)) {
                    this.JieSuanLiangField = value;
                    this.RaisePropertyChanged("JieSuanLiang");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JieSuanRen {
            get {
                return this.JieSuanRenField;
            }
            set {
                if ((object.ReferenceEquals(this.JieSuanRenField, value) != true)) {
                    this.JieSuanRenField = value;
                    this.RaisePropertyChanged("JieSuanRen");
                }
            }
        }
        
        /// <summary>
        /// One of four DateTime members; EndTime, StartTime and ZhiDanTime are the others. They
        /// share the tick-only comparison, and DateTime.MinValue stands for a value that was never
        /// set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime JieSuanTime {
            get {
                return this.JieSuanTimeField;
            }
            set {
                if ((this.JieSuanTimeField.Equals(value) != true)) {
                    this.JieSuanTimeField = value;
                    this.RaisePropertyChanged("JieSuanTime");
                }
            }
        }
        
        /// <summary>
        /// A plain int with no bound. Incrementing it is left to the caller, and nothing stops it
        /// from going negative or from disagreeing with LabStatus or LabResult.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LabCount {
            get {
                return this.LabCountField;
            }
            set {
                if ((this.LabCountField.Equals(value) != true)) {
                    this.LabCountField = value;
                    this.RaisePropertyChanged("LabCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LabMan {
            get {
                return this.LabManField;
            }
            set {
                if ((object.ReferenceEquals(this.LabManField, value) != true)) {
                    this.LabManField = value;
                    this.RaisePropertyChanged("LabMan");
                }
            }
        }
        
        /// <summary>
        /// LabResult and LabStatus are separate integer codes. Their allowed values are not defined
        /// here, and setting one never changes the other.
        /// </summary>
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
        public string LabTime {
            get {
                return this.LabTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.LabTimeField, value) != true)) {
                    this.LabTimeField = value;
                    this.RaisePropertyChanged("LabTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastStep {
            get {
                return this.LastStepField;
            }
            set {
                if ((object.ReferenceEquals(this.LastStepField, value) != true)) {
                    this.LastStepField = value;
                    this.RaisePropertyChanged("LastStep");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeavePosition {
            get {
                return this.LeavePositionField;
            }
            set {
                if ((object.ReferenceEquals(this.LeavePositionField, value) != true)) {
                    this.LeavePositionField = value;
                    this.RaisePropertyChanged("LeavePosition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeaveTime {
            get {
                return this.LeaveTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.LeaveTimeField, value) != true)) {
                    this.LeaveTimeField = value;
                    this.RaisePropertyChanged("LeaveTime");
                }
            }
        }
        
        /// <summary>
        /// The property and wire names are spelled Lisence. Because DataMember takes its name from
        /// the property, correcting the spelling would also change the element name on the wire and
        /// break matching with peers that use the current one.
        /// </summary>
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
        
        /// <summary>
        /// Loader and Loader2 are two separate string members. Nothing copies or orders values
        /// between them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Loader2 {
            get {
                return this.Loader2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Loader2Field, value) != true)) {
                    this.Loader2Field = value;
                    this.RaisePropertyChanged("Loader2");
                }
            }
        }
        
        /// <summary>
        /// A decimal stored as given. It takes part in no calculation in this class and is compared
        /// with the same trailing-zero-insensitive equality as the other decimal members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MiDu {
            get {
                return this.MiDuField;
            }
            set {
                if ((this.MiDuField.Equals(value) != true)) {
                    this.MiDuField = value;
                    this.RaisePropertyChanged("MiDu");
                }
            }
        }
        
        /// <summary>
        /// The property and wire names are spelled NagativePrecise, and it pairs with
        /// PositivePrecise only by name. The two setters are independent, and nothing here enforces
        /// a sign or an ordering between them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NagativePrecise {
            get {
                return this.NagativePreciseField;
            }
            set {
                if ((this.NagativePreciseField.Equals(value) != true)) {
                    this.NagativePreciseField = value;
                    this.RaisePropertyChanged("NagativePrecise");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NetAmount {
            get {
                return this.NetAmountField;
            }
            set {
                if ((this.NetAmountField.Equals(value) != true)) {
                    this.NetAmountField = value;
                    this.RaisePropertyChanged("NetAmount");
                }
            }
        }
        
        /// <summary>
        /// Not recomputed from FirstWeight, SecondWeight or DeductWeight. A caller that changes any
        /// of those must assign NetWeight again, or the object carries stale or inconsistent
        /// values.
        /// </summary>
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
        public int OperateState {
            get {
                return this.OperateStateField;
            }
            set {
                if ((this.OperateStateField.Equals(value) != true)) {
                    this.OperateStateField = value;
                    this.RaisePropertyChanged("OperateState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator {
            get {
                return this.OperatorField;
            }
            set {
                if ((object.ReferenceEquals(this.OperatorField, value) != true)) {
                    this.OperatorField = value;
                    this.RaisePropertyChanged("Operator");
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
        public decimal PositivePrecise {
            get {
                return this.PositivePreciseField;
            }
            set {
                if ((this.PositivePreciseField.Equals(value) != true)) {
                    this.PositivePreciseField = value;
                    this.RaisePropertyChanged("PositivePrecise");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PostType {
            get {
                return this.PostTypeField;
            }
            set {
                if ((this.PostTypeField.Equals(value) != true)) {
                    this.PostTypeField = value;
                    this.RaisePropertyChanged("PostType");
                }
            }
        }
        
        /// <summary>
        /// Not incremented by anything in this class. Whoever prints or reprints a ticket must
        /// read, increase and assign the count, and each change raises PropertyChanged once.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PrintCount {
            get {
                return this.PrintCountField;
            }
            set {
                if ((this.PrintCountField.Equals(value) != true)) {
                    this.PrintCountField = value;
                    this.RaisePropertyChanged("PrintCount");
                }
            }
        }
        
        /// <summary>
        /// An int code next to the string ProductName. The two are set separately, so a new code
        /// does not look up or refresh the name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductCode {
            get {
                return this.ProductCodeField;
            }
            set {
                if ((this.ProductCodeField.Equals(value) != true)) {
                    this.ProductCodeField = value;
                    this.RaisePropertyChanged("ProductCode");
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
        public string QualityPicturePath {
            get {
                return this.QualityPicturePathField;
            }
            set {
                if ((object.ReferenceEquals(this.QualityPicturePathField, value) != true)) {
                    this.QualityPicturePathField = value;
                    this.RaisePropertyChanged("QualityPicturePath");
                }
            }
        }
        
        /// <summary>
        /// A plain int. Higher or lower values carry no built-in priority here; any ordering by
        /// this value happens outside the class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QueueLevel {
            get {
                return this.QueueLevelField;
            }
            set {
                if ((this.QueueLevelField.Equals(value) != true)) {
                    this.QueueLevelField = value;
                    this.RaisePropertyChanged("QueueLevel");
                }
            }
        }
        
        /// <summary>
        /// Stored as given with default 0. Like the other index members, it has no range check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RdRecordIndex {
            get {
                return this.RdRecordIndexField;
            }
            set {
                if ((this.RdRecordIndexField.Equals(value) != true)) {
                    this.RdRecordIndexField = value;
                    this.RaisePropertyChanged("RdRecordIndex");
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
        public string SalesMan {
            get {
                return this.SalesManField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesManField, value) != true)) {
                    this.SalesManField = value;
                    this.RaisePropertyChanged("SalesMan");
                }
            }
        }
        
        /// <summary>
        /// A decimal alongside SampleCode and Sampler, which are strings. Each of the three is set
        /// and notified on its own.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SampleAmount {
            get {
                return this.SampleAmountField;
            }
            set {
                if ((this.SampleAmountField.Equals(value) != true)) {
                    this.SampleAmountField = value;
                    this.RaisePropertyChanged("SampleAmount");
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
        public string Sampler {
            get {
                return this.SamplerField;
            }
            set {
                if ((object.ReferenceEquals(this.SamplerField, value) != true)) {
                    this.SamplerField = value;
                    this.RaisePropertyChanged("Sampler");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SecondFlowValue {
            get {
                return this.SecondFlowValueField;
            }
            set {
                if ((this.SecondFlowValueField.Equals(value) != true)) {
                    this.SecondFlowValueField = value;
                    this.RaisePropertyChanged("SecondFlowValue");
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
        
        /// <summary>
        /// SettlePart and SettlePartId, like ClientPart and ClientPartId, are a string and an int
        /// that must be kept in agreement by the caller.
        /// </summary>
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
        public int SettlePartId {
            get {
                return this.SettlePartIdField;
            }
            set {
                if ((this.SettlePartIdField.Equals(value) != true)) {
                    this.SettlePartIdField = value;
                    this.RaisePropertyChanged("SettlePartId");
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
        
        /// <summary>
        /// SinglePrice and TotalPrice are independent decimals. Changing the unit price does not
        /// recompute the total from any quantity member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SinglePrice {
            get {
                return this.SinglePriceField;
            }
            set {
                if ((this.SinglePriceField.Equals(value) != true)) {
                    this.SinglePriceField = value;
                    this.RaisePropertyChanged("SinglePrice");
                }
            }
        }
        
        /// <summary>
        /// The Spare members sort by ordinal string order: Spare1, Spare10 through Spare19, then
        /// Spare2, Spare20, Spare3 and so on. The serializer writes them in that order, and
        /// elements arriving in another order are not matched to these members.
        /// </summary>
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
        public string Spare11 {
            get {
                return this.Spare11Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare11Field, value) != true)) {
                    this.Spare11Field = value;
                    this.RaisePropertyChanged("Spare11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare12 {
            get {
                return this.Spare12Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare12Field, value) != true)) {
                    this.Spare12Field = value;
                    this.RaisePropertyChanged("Spare12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare13 {
            get {
                return this.Spare13Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare13Field, value) != true)) {
                    this.Spare13Field = value;
                    this.RaisePropertyChanged("Spare13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare14 {
            get {
                return this.Spare14Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare14Field, value) != true)) {
                    this.Spare14Field = value;
                    this.RaisePropertyChanged("Spare14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare15 {
            get {
                return this.Spare15Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare15Field, value) != true)) {
                    this.Spare15Field = value;
                    this.RaisePropertyChanged("Spare15");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare16 {
            get {
                return this.Spare16Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare16Field, value) != true)) {
                    this.Spare16Field = value;
                    this.RaisePropertyChanged("Spare16");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare17 {
            get {
                return this.Spare17Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare17Field, value) != true)) {
                    this.Spare17Field = value;
                    this.RaisePropertyChanged("Spare17");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare18 {
            get {
                return this.Spare18Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare18Field, value) != true)) {
                    this.Spare18Field = value;
                    this.RaisePropertyChanged("Spare18");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare19 {
            get {
                return this.Spare19Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare19Field, value) != true)) {
                    this.Spare19Field = value;
                    this.RaisePropertyChanged("Spare19");
                }
            }
        }
        
        /// <summary>
        /// Spare2 appears after Spare19 because ordinal comparison reads "Spare2" against "Spare19"
        /// character by character, and '2' is greater than '1'.
        /// </summary>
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
        public string Spare20 {
            get {
                return this.Spare20Field;
            }
            set {
                if ((object.ReferenceEquals(this.Spare20Field, value) != true)) {
                    this.Spare20Field = value;
                    this.RaisePropertyChanged("Spare20");
                }
            }
        }
        
        /// <summary>
        /// Spare3 is an int, so assigning a number that happens to look like a code does not
        /// convert it to text. A missing element leaves 0 rather than null.
        /// </summary>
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
        
        /// <summary>
        /// Spare5 is decimal. For example, setting it to 2.50m when it holds 2.5m raises no event
        /// and keeps the original scale.
        /// </summary>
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
        
        /// <summary>
        /// Spare9 is a string, although it sorts after the decimal Spare8. Callers cannot infer a
        /// Spare member's type from its number.
        /// </summary>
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
        
        /// <summary>
        /// SpecsAmount and SpecsShell are the decimal members of the Specs group; the others are
        /// strings. None of the Specs setters read one another.
        /// </summary>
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
        public string SpecsDanWei {
            get {
                return this.SpecsDanWeiField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecsDanWeiField, value) != true)) {
                    this.SpecsDanWeiField = value;
                    this.RaisePropertyChanged("SpecsDanWei");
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
        public string SpecsName {
            get {
                return this.SpecsNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecsNameField, value) != true)) {
                    this.SpecsNameField = value;
                    this.RaisePropertyChanged("SpecsName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SpecsShell {
            get {
                return this.SpecsShellField;
            }
            set {
                if ((this.SpecsShellField.Equals(value) != true)) {
                    this.SpecsShellField = value;
                    this.RaisePropertyChanged("SpecsShell");
                }
            }
        }
        
        /// <summary>
        /// StartTime and EndTime are independent. Nothing requires StartTime to be earlier than
        /// EndTime, and either may stay at DateTime.MinValue while the other is set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                if ((this.StartTimeField.Equals(value) != true)) {
                    this.StartTimeField = value;
                    this.RaisePropertyChanged("StartTime");
                }
            }
        }
        
        /// <summary>
        /// State and Status are two separate int members with separate event names. A listener
        /// watching one does not receive the other.
        /// </summary>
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
        
        /// <summary>
        /// A string member carrying step information, stored and notified like every other string
        /// member. StepUnitIndex and LastStep are not updated when it changes.
        /// </summary>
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
        public int StepUnitIndex {
            get {
                return this.StepUnitIndexField;
            }
            set {
                if ((this.StepUnitIndexField.Equals(value) != true)) {
                    this.StepUnitIndexField = value;
                    this.RaisePropertyChanged("StepUnitIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StockInPicturePath {
            get {
                return this.StockInPicturePathField;
            }
            set {
                if ((object.ReferenceEquals(this.StockInPicturePathField, value) != true)) {
                    this.StockInPicturePathField = value;
                    this.RaisePropertyChanged("StockInPicturePath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StockOutPicturePath {
            get {
                return this.StockOutPicturePathField;
            }
            set {
                if ((object.ReferenceEquals(this.StockOutPicturePathField, value) != true)) {
                    this.StockOutPicturePathField = value;
                    this.RaisePropertyChanged("StockOutPicturePath");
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
        public string SupercargoID {
            get {
                return this.SupercargoIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SupercargoIDField, value) != true)) {
                    this.SupercargoIDField = value;
                    this.RaisePropertyChanged("SupercargoID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupercargoName {
            get {
                return this.SupercargoNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SupercargoNameField, value) != true)) {
                    this.SupercargoNameField = value;
                    this.RaisePropertyChanged("SupercargoName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TakeCardPosition {
            get {
                return this.TakeCardPositionField;
            }
            set {
                if ((object.ReferenceEquals(this.TakeCardPositionField, value) != true)) {
                    this.TakeCardPositionField = value;
                    this.RaisePropertyChanged("TakeCardPosition");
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
        
        /// <summary>
        /// An int code stored as given, with default 0 when missing from the data.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TankCode {
            get {
                return this.TankCodeField;
            }
            set {
                if ((this.TankCodeField.Equals(value) != true)) {
                    this.TankCodeField = value;
                    this.RaisePropertyChanged("TankCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskPicturePath {
            get {
                return this.TaskPicturePathField;
            }
            set {
                if ((object.ReferenceEquals(this.TaskPicturePathField, value) != true)) {
                    this.TaskPicturePathField = value;
                    this.RaisePropertyChanged("TaskPicturePath");
                }
            }
        }
        
        /// <summary>
        /// An integer type code stored as given. It has no link to the KnownType registration:
        /// whether an instance is a Ticket or an AutoTicket is decided by its runtime type, not by
        /// this value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TicketType {
            get {
                return this.TicketTypeField;
            }
            set {
                if ((this.TicketTypeField.Equals(value) != true)) {
                    this.TicketTypeField = value;
                    this.RaisePropertyChanged("TicketType");
                }
            }
        }
        
        /// <summary>
        /// Stored as given. The class performs no multiplication of SinglePrice by any quantity, so
        /// keeping the total consistent falls to the caller.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalPrice {
            get {
                return this.TotalPriceField;
            }
            set {
                if ((this.TotalPriceField.Equals(value) != true)) {
                    this.TotalPriceField = value;
                    this.RaisePropertyChanged("TotalPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TruckSafeName {
            get {
                return this.TruckSafeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TruckSafeNameField, value) != true)) {
                    this.TruckSafeNameField = value;
                    this.RaisePropertyChanged("TruckSafeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeNameField, value) != true)) {
                    this.TypeNameField = value;
                    this.RaisePropertyChanged("TypeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UnionLabIndex {
            get {
                return this.UnionLabIndexField;
            }
            set {
                if ((this.UnionLabIndexField.Equals(value) != true)) {
                    this.UnionLabIndexField = value;
                    this.RaisePropertyChanged("UnionLabIndex");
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
        
        /// <summary>
        /// ValiFirstTime and ValiSecondTime are text, like FirstTime and SecondTime. No parsing
        /// happens, and the two are not compared with each other.
        /// </summary>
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
        
        /// <summary>
        /// First of three parallel counts: VehicleCount, VehicleCountOut and VehicleCountSt. Each
        /// is a plain int with no bound, and setting one leaves the other two as they were.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleCount {
            get {
                return this.VehicleCountField;
            }
            set {
                if ((this.VehicleCountField.Equals(value) != true)) {
                    this.VehicleCountField = value;
                    this.RaisePropertyChanged("VehicleCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleCountOut {
            get {
                return this.VehicleCountOutField;
            }
            set {
                if ((this.VehicleCountOutField.Equals(value) != true)) {
                    this.VehicleCountOutField = value;
                    this.RaisePropertyChanged("VehicleCountOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleCountSt {
            get {
                return this.VehicleCountStField;
            }
            set {
                if ((this.VehicleCountStField.Equals(value) != true)) {
                    this.VehicleCountStField = value;
                    this.RaisePropertyChanged("VehicleCountSt");
                }
            }
        }
        
        /// <summary>
        /// VehicleMan and its Out and St counterparts are string members compared by reference.
        /// Assigning an equal but distinct string instance still raises the event.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleMan {
            get {
                return this.VehicleManField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleManField, value) != true)) {
                    this.VehicleManField = value;
                    this.RaisePropertyChanged("VehicleMan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleManOut {
            get {
                return this.VehicleManOutField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleManOutField, value) != true)) {
                    this.VehicleManOutField = value;
                    this.RaisePropertyChanged("VehicleManOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleManSt {
            get {
                return this.VehicleManStField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleManStField, value) != true)) {
                    this.VehicleManStField = value;
                    this.RaisePropertyChanged("VehicleManSt");
                }
            }
        }
        
        /// <summary>
        /// The path strings are stored without any check that the file exists or that the text is a
        /// valid path. Null and empty strings are accepted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehiclePicturePath {
            get {
                return this.VehiclePicturePathField;
            }
            set {
                if ((object.ReferenceEquals(this.VehiclePicturePathField, value) != true)) {
                    this.VehiclePicturePathField = value;
                    this.RaisePropertyChanged("VehiclePicturePath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehiclePicturePathOut {
            get {
                return this.VehiclePicturePathOutField;
            }
            set {
                if ((object.ReferenceEquals(this.VehiclePicturePathOutField, value) != true)) {
                    this.VehiclePicturePathOutField = value;
                    this.RaisePropertyChanged("VehiclePicturePathOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehiclePicturePathSt {
            get {
                return this.VehiclePicturePathStField;
            }
            set {
                if ((object.ReferenceEquals(this.VehiclePicturePathStField, value) != true)) {
                    this.VehiclePicturePathStField = value;
                    this.RaisePropertyChanged("VehiclePicturePathSt");
                }
            }
        }
        
        /// <summary>
        /// VehicleResult and VehicleStatus, each with Out and St counterparts, are six separate int
        /// codes. No setter keeps a result consistent with its status.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleResult {
            get {
                return this.VehicleResultField;
            }
            set {
                if ((this.VehicleResultField.Equals(value) != true)) {
                    this.VehicleResultField = value;
                    this.RaisePropertyChanged("VehicleResult");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleResultOut {
            get {
                return this.VehicleResultOutField;
            }
            set {
                if ((this.VehicleResultOutField.Equals(value) != true)) {
                    this.VehicleResultOutField = value;
                    this.RaisePropertyChanged("VehicleResultOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleResultSt {
            get {
                return this.VehicleResultStField;
            }
            set {
                if ((this.VehicleResultStField.Equals(value) != true)) {
                    this.VehicleResultStField = value;
                    this.RaisePropertyChanged("VehicleResultSt");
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
        public int VehicleStatusOut {
            get {
                return this.VehicleStatusOutField;
            }
            set {
                if ((this.VehicleStatusOutField.Equals(value) != true)) {
                    this.VehicleStatusOutField = value;
                    this.RaisePropertyChanged("VehicleStatusOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleStatusSt {
            get {
                return this.VehicleStatusStField;
            }
            set {
                if ((this.VehicleStatusStField.Equals(value) != true)) {
                    this.VehicleStatusStField = value;
                    this.RaisePropertyChanged("VehicleStatusSt");
                }
            }
        }
        
        /// <summary>
        /// The three vehicle time members are text. A listener receives the change notification
        /// with the new string already stored, before any caller has parsed it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleTime {
            get {
                return this.VehicleTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleTimeField, value) != true)) {
                    this.VehicleTimeField = value;
                    this.RaisePropertyChanged("VehicleTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleTimeOut {
            get {
                return this.VehicleTimeOutField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleTimeOutField, value) != true)) {
                    this.VehicleTimeOutField = value;
                    this.RaisePropertyChanged("VehicleTimeOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleTimeSt {
            get {
                return this.VehicleTimeStField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleTimeStField, value) != true)) {
                    this.VehicleTimeStField = value;
                    this.RaisePropertyChanged("VehicleTimeSt");
                }
            }
        }
        
        /// <summary>
        /// A string member stored and notified like the others, and independent of Operator and
        /// ZhiDanRen.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeighMan {
            get {
                return this.WeighManField;
            }
            set {
                if ((object.ReferenceEquals(this.WeighManField, value) != true)) {
                    this.WeighManField = value;
                    this.RaisePropertyChanged("WeighMan");
                }
            }
        }
        
        /// <summary>
        /// An int process indicator that, like GateProcess, stores any value it is given and
        /// triggers nothing beyond its own change notification.
        /// </summary>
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
        
        /// <summary>
        /// A decimal with no unit or range enforced here. Its comparison ignores trailing zeros.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WenDu {
            get {
                return this.WenDuField;
            }
            set {
                if ((this.WenDuField.Equals(value) != true)) {
                    this.WenDuField = value;
                    this.RaisePropertyChanged("WenDu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal XianQianLiang {
            get {
                return this.XianQianLiangField;
            }
            set {
                if ((this.XianQianLiangField.Equals(value) != true)) {
                    this.XianQianLiangField = value;
                    this.RaisePropertyChanged("XianQianLiang");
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
        
        /// <summary>
        /// The last DataMember in ordinal order. Elements the peer sends after it, or out of order,
        /// end up in ExtensionData instead of in a member.
        /// </summary>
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
        
        /// <summary>
        /// Subscribers are invoked synchronously on the thread that ran the setter. A fresh
        /// instance has no handlers, so the setters that run during deserialization notify no one.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Used by every DataMember setter after the field has already been assigned. If a handler
        /// throws, the exception reaches the code that set the property, while the new value stays
        /// stored. Passing null or an empty name is, by INotifyPropertyChanged convention, read by
        /// binding engines as "all properties changed".
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copies the delegate to a local first. That way, a handler removed on another thread
            // between the null check and the call cannot turn the field null in between, and the
            // invocation uses one consistent snapshot of the handler list.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the delegate is null. The method then returns without allocating
            // event arguments, so property assignments on an unobserved ticket cost only the
            // comparison and the store.
            if ((propertyChanged != null)) {
                // The sender is this instance, and the arguments carry only the name. Handlers
                // must read the new value back through the property. A handler that assigns
                // another property causes a nested notification before this call returns.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
