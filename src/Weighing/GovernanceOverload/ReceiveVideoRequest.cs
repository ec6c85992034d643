namespace Weighing.GovernanceOverload {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReceiveVideoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveVideo", Namespace="http://tempuri.org/", Order=0)]
        public Weighing.GovernanceOverload.ReceiveVideoRequestBody Body;
        
        public ReceiveVideoRequest() {
        }
        
        public ReceiveVideoRequest(Weighing.GovernanceOverload.ReceiveVideoRequestBody Body) {
            this.Body = Body;
        }
    }
}
