namespace Weighing.GovernanceOverload {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ReceiveVideoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Weighing.GovernanceOverload.VehicleVideo vehicleVideo;
        
        public ReceiveVideoRequestBody() {
        }
        
        public ReceiveVideoRequestBody(Weighing.GovernanceOverload.VehicleVideo vehicleVideo) {
            this.vehicleVideo = vehicleVideo;
        }
    }
}
