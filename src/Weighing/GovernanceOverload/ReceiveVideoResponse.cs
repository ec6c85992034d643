namespace Weighing.GovernanceOverload {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReceiveVideoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveVideoResponse", Namespace="http://tempuri.org/", Order=0)]
        public Weighing.GovernanceOverload.ReceiveVideoResponseBody Body;
        
        public ReceiveVideoResponse() {
        }
        
        public ReceiveVideoResponse(Weighing.GovernanceOverload.ReceiveVideoResponseBody Body) {
            this.Body = Body;
        }
    }
}
