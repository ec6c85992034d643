namespace Weighing.GovernanceOverload {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ReceiveDeviceRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveDevice", Namespace="http://tempuri.org/", Order=0)]
        public Weighing.GovernanceOverload.ReceiveDeviceRequestBody Body;
        public ReceiveDeviceRequest() {
        }
        public ReceiveDeviceRequest(Weighing.GovernanceOverload.ReceiveDeviceRequestBody Body) {
            this.Body = Body;
        }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ReceiveDeviceResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ReceiveDeviceResult;
        public ReceiveDeviceResponseBody() {
        }
        public ReceiveDeviceResponseBody(string ReceiveDeviceResult) {
            this.ReceiveDeviceResult = ReceiveDeviceResult;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ReceiveImageResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveImageResponse", Namespace="http://tempuri.org/", Order=0)]
        public Weighing.GovernanceOverload.ReceiveImageResponseBody Body;
        public ReceiveImageResponse() {
        }
        public ReceiveImageResponse(Weighing.GovernanceOverload.ReceiveImageResponseBody Body) {
            this.Body = Body;
        }
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ReceiveVehicleDataRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveVehicleData", Namespace="http://tempuri.org/", Order=0)]
        public Weighing.GovernanceOverload.ReceiveVehicleDataRequestBody Body;
        public ReceiveVehicleDataRequest() {
        }
        public ReceiveVehicleDataRequest(Weighing.GovernanceOverload.ReceiveVehicleDataRequestBody Body) {
            this.Body = Body;
        }
    }
}
