namespace Weighing.GovernanceOverload {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GovernanceOverload.WebServiceSoap")]
    public interface WebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReceiveVehicleData", ReplyAction="*")]
        Weighing.GovernanceOverload.ReceiveVehicleDataResponse ReceiveVehicleData(Weighing.GovernanceOverload.ReceiveVehicleDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReceiveVehicleData", ReplyAction="*")]
        System.Threading.Tasks.Task<Weighing.GovernanceOverload.ReceiveVehicleDataResponse> ReceiveVehicleDataAsync(Weighing.GovernanceOverload.ReceiveVehicleDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReceiveImage", ReplyAction="*")]
        Weighing.GovernanceOverload.ReceiveImageResponse ReceiveImage(Weighing.GovernanceOverload.ReceiveImageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReceiveImage", ReplyAction="*")]
        System.Threading.Tasks.Task<Weighing.GovernanceOverload.ReceiveImageResponse> ReceiveImageAsync(Weighing.GovernanceOverload.ReceiveImageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReceiveVideo", ReplyAction="*")]
        Weighing.GovernanceOverload.ReceiveVideoResponse ReceiveVideo(Weighing.GovernanceOverload.ReceiveVideoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReceiveVideo", ReplyAction="*")]
        System.Threading.Tasks.Task<Weighing.GovernanceOverload.ReceiveVideoResponse> ReceiveVideoAsync(Weighing.GovernanceOverload.ReceiveVideoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReceiveDevice", ReplyAction="*")]
        Weighing.GovernanceOverload.ReceiveDeviceResponse ReceiveDevice(Weighing.GovernanceOverload.ReceiveDeviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReceiveDevice", ReplyAction="*")]
        System.Threading.Tasks.Task<Weighing.GovernanceOverload.ReceiveDeviceResponse> ReceiveDeviceAsync(Weighing.GovernanceOverload.ReceiveDeviceRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReceiveVehicleDataResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveVehicleDataResponse", Namespace="http://tempuri.org/", Order=0)]
        public Weighing.GovernanceOverload.ReceiveVehicleDataResponseBody Body;
        public ReceiveVehicleDataResponse() {
        }
        public ReceiveVehicleDataResponse(Weighing.GovernanceOverload.ReceiveVehicleDataResponseBody Body) {
            this.Body = Body;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ReceiveVehicleDataRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Weighing.GovernanceOverload.VehicleInfo vehicleData;
        public ReceiveVehicleDataRequestBody() {
        }
        public ReceiveVehicleDataRequestBody(Weighing.GovernanceOverload.VehicleInfo vehicleData) {
            this.vehicleData = vehicleData;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReceiveImageRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveImage", Namespace="http://tempuri.org/", Order=0)]
        public Weighing.GovernanceOverload.ReceiveImageRequestBody Body;
        public ReceiveImageRequest() {
        }
        public ReceiveImageRequest(Weighing.GovernanceOverload.ReceiveImageRequestBody Body) {
            this.Body = Body;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ReceiveImageRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Weighing.GovernanceOverload.VehicleImage vehicleImage;
        public ReceiveImageRequestBody() {
        }
        public ReceiveImageRequestBody(Weighing.GovernanceOverload.VehicleImage vehicleImage) {
            this.vehicleImage = vehicleImage;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ReceiveImageResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ReceiveImageResult;
        public ReceiveImageResponseBody() {
        }
        public ReceiveImageResponseBody(string ReceiveImageResult) {
            this.ReceiveImageResult = ReceiveImageResult;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReceiveDeviceResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveDeviceResponse", Namespace="http://tempuri.org/", Order=0)]
        public Weighing.GovernanceOverload.ReceiveDeviceResponseBody Body;
        public ReceiveDeviceResponse() {
        }
        public ReceiveDeviceResponse(Weighing.GovernanceOverload.ReceiveDeviceResponseBody Body) {
            this.Body = Body;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ReceiveDeviceRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Weighing.GovernanceOverload.SiteDevice DeviceData;
        public ReceiveDeviceRequestBody() {
        }
        public ReceiveDeviceRequestBody(Weighing.GovernanceOverload.SiteDevice DeviceData) {
            this.DeviceData = DeviceData;
        }
    }
}
