namespace Customize.eldelix {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceClient : System.ServiceModel.ClientBase<IService>, IService {
        
        public ServiceClient(System.ServiceModel.Description.ServiceEndpoint endpoint) : 
                base(endpoint) {
        }
        
        public ServiceClient() {
        }
        
        public ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool InitTest() {
            return base.Channel.InitTest();
        }

        public System.Threading.Tasks.Task<bool> InitTestAsync() {
            return base.Channel.InitTestAsync();
        }
        
        public Modticket GetTicketByLisence(string lisence) {
            return base.Channel.GetTicketByLisence(lisence);
        }

        public System.Threading.Tasks.Task<Modticket> GetTicketByLisenceAsync(string lisence) {
            return base.Channel.GetTicketByLisenceAsync(lisence);
        }
        
        public Modticket GetLatestTicketByLisence(string lisence) {
            return base.Channel.GetLatestTicketByLisence(lisence);
        }

        public System.Threading.Tasks.Task<Modticket> GetLatestTicketByLisenceAsync(string lisence) {
            return base.Channel.GetLatestTicketByLisenceAsync(lisence);
        }
        
        public Modticket GetLatestTicketByCardNum(string lisence) {
            return base.Channel.GetLatestTicketByCardNum(lisence);
        }

        public System.Threading.Tasks.Task<Modticket> GetLatestTicketByCardNumAsync(string lisence) {
            return base.Channel.GetLatestTicketByCardNumAsync(lisence);
        }
        
        public Modticket GetTicketByCardNum(string cardnum) {
            return base.Channel.GetTicketByCardNum(cardnum);
        }

        public System.Threading.Tasks.Task<Modticket> GetTicketByCardNumAsync(string cardnum) {
            return base.Channel.GetTicketByCardNumAsync(cardnum);
        }
        
        public bool SetWeight(Modticket ticket, int position) {
            return base.Channel.SetWeight(ticket, position);
        }

        public System.Threading.Tasks.Task<bool> SetWeightAsync(Modticket ticket, int position) {
            return base.Channel.SetWeightAsync(ticket, position);
        }
        
        public bool SetWeightNStatus(Modticket ticket, int position) {
            return base.Channel.SetWeightNStatus(ticket, position);
        }

        public System.Threading.Tasks.Task<bool> SetWeightNStatusAsync(Modticket ticket, int position) {
            return base.Channel.SetWeightNStatusAsync(ticket, position);
        }
        
        public bool OnlySetWeight(Modticket ticket, int position) {
            return base.Channel.OnlySetWeight(ticket, position);
        }

        public System.Threading.Tasks.Task<bool> OnlySetWeightAsync(Modticket ticket, int position) {
            return base.Channel.OnlySetWeightAsync(ticket, position);
        }
        
        public DataAutoTickets GetWeighTickets(string key, string funcode, string unitcode) {
            return base.Channel.GetWeighTickets(key, funcode, unitcode);
        }

        public System.Threading.Tasks.Task<DataAutoTickets> GetWeighTicketsAsync(string key, string funcode, string unitcode) {
            return base.Channel.GetWeighTicketsAsync(key, funcode, unitcode);
        }
        
        public DataResult AddWeighToTicket(ModWeight weight, string key) {
            return base.Channel.AddWeighToTicket(weight, key);
        }

        public System.Threading.Tasks.Task<DataResult> AddWeighToTicketAsync(ModWeight weight, string key) {
            return base.Channel.AddWeighToTicketAsync(weight, key);
        }
        
        public DataAutoTickets GetGateBill(string key, string funcode, string unitcode) {
            return base.Channel.GetGateBill(key, funcode, unitcode);
        }

        public System.Threading.Tasks.Task<DataAutoTickets> GetGateBillAsync(string key, string funcode, string unitcode) {
            return base.Channel.GetGateBillAsync(key, funcode, unitcode);
        }
        
        public DataResult AddGateRecord(ModGate gate, string key) {
            return base.Channel.AddGateRecord(gate, key);
        }

        public System.Threading.Tasks.Task<DataResult> AddGateRecordAsync(ModGate gate, string key) {
            return base.Channel.AddGateRecordAsync(gate, key);
        }
        
        public DataAutoTickets GetGateBill2(string key, int position, string funcode, string unitcode) {
            return base.Channel.GetGateBill2(key, position, funcode, unitcode);
        }

        public System.Threading.Tasks.Task<DataAutoTickets> GetGateBill2Async(string key, int position, string funcode, string unitcode) {
            return base.Channel.GetGateBill2Async(key, position, funcode, unitcode);
        }
        
        public DataResult AddGateRecord2(ModGate gate, string key) {
            return base.Channel.AddGateRecord2(gate, key);
        }

        public System.Threading.Tasks.Task<DataResult> AddGateRecord2Async(ModGate gate, string key) {
            return base.Channel.AddGateRecord2Async(gate, key);
        }
        
        public DataResult CheckWeigh(ModWeight weight, string key) {
            return base.Channel.CheckWeigh(weight, key);
        }

        public System.Threading.Tasks.Task<DataResult> CheckWeighAsync(ModWeight weight, string key) {
            return base.Channel.CheckWeighAsync(weight, key);
        }
        
        public DataResult ExtraCheckLeave(string key) {
            return base.Channel.ExtraCheckLeave(key);
        }
        
        public System.Threading.Tasks.Task<DataResult> ExtraCheckLeaveAsync(string key) {
            return base.Channel.ExtraCheckLeaveAsync(key);
        }
    }
}
