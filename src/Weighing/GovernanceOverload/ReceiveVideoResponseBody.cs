namespace Weighing.GovernanceOverload {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ReceiveVideoResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ReceiveVideoResult;
        
        public ReceiveVideoResponseBody() {
        }
        
        public ReceiveVideoResponseBody(string ReceiveVideoResult) {
            this.ReceiveVideoResult = ReceiveVideoResult;
        }
    }
}
