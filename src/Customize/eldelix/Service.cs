namespace Customize.eldelix {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TicketClient : System.ServiceModel.ClientBase<ITicket>, ITicket {
        
        public TicketClient() {
        }
        
        public TicketClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TicketClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TicketClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TicketClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int Login(string user, string password) {
            return base.Channel.Login(user, password);
        }
        
        public System.Threading.Tasks.Task<int> LoginAsync(string user, string password) {
            return base.Channel.LoginAsync(user, password);
        }
        
        public Order[] GetNewOrdersByUser(string user) {
            return base.Channel.GetNewOrdersByUser(user);
        }
        
        public System.Threading.Tasks.Task<Order[]> GetNewOrdersByUserAsync(string user) {
            return base.Channel.GetNewOrdersByUserAsync(user);
        }
        
        public int UpdateOrder(string danhao, string lisence, decimal jihualiang, string zhidanren, string driverID, string unit, string spare2) {
            return base.Channel.UpdateOrder(danhao, lisence, jihualiang, zhidanren, driverID, unit, spare2);
        }
        
        public System.Threading.Tasks.Task<int> UpdateOrderAsync(string danhao, string lisence, decimal jihualiang, string zhidanren, string driverID, string unit, string spare2) {
            return base.Channel.UpdateOrderAsync(danhao, lisence, jihualiang, zhidanren, driverID, unit, spare2);
        }
        
        public Ticket GetTicketByDanHao(string danhao) {
            return base.Channel.GetTicketByDanHao(danhao);
        }
        
        public System.Threading.Tasks.Task<Ticket> GetTicketByDanHaoAsync(string danhao) {
            return base.Channel.GetTicketByDanHaoAsync(danhao);
        }
        
        public string[] GetUnits(string product) {
            return base.Channel.GetUnits(product);
        }
        
        public System.Threading.Tasks.Task<string[]> GetUnitsAsync(string product) {
            return base.Channel.GetUnitsAsync(product);
        }
        
        public int AddTicket(Ticket ticket) {
            return base.Channel.AddTicket(ticket);
        }
        
        public System.Threading.Tasks.Task<int> AddTicketAsync(Ticket ticket) {
            return base.Channel.AddTicketAsync(ticket);
        }

        public int AddMinTicket(MinTicket ticket)
        {
            return base.Channel.AddMinTicket(ticket);
        }
        
        public System.Threading.Tasks.Task<int> AddMinTicketAsync(MinTicket ticket)
        {
            return base.Channel.AddMinTicketAsync(ticket);
        }
        
        public int UpdateTicket(Ticket ticket) {
            return base.Channel.UpdateTicket(ticket);
        }
        
        public System.Threading.Tasks.Task<int> UpdateTicketAsync(Ticket ticket) {
            return base.Channel.UpdateTicketAsync(ticket);
        }
        
        public int CancelTicket(string danhao) {
            return base.Channel.CancelTicket(danhao);
        }
        
        public System.Threading.Tasks.Task<int> CancelTicketAsync(string danhao) {
            return base.Channel.CancelTicketAsync(danhao);
        }
        
        public Ticket[] GetFinishedTickets(string starttime, string endtime) {
            return base.Channel.GetFinishedTickets(starttime, endtime);
        }
        
        public System.Threading.Tasks.Task<Ticket[]> GetFinishedTicketsAsync(string starttime, string endtime) {
            return base.Channel.GetFinishedTicketsAsync(starttime, endtime);
        }
        
        public int UpdateLab(LabReport labreport) {
            return base.Channel.UpdateLab(labreport);
        }
        
        public System.Threading.Tasks.Task<int> UpdateLabAsync(LabReport labreport) {
            return base.Channel.UpdateLabAsync(labreport);
        }
        
        public DataResult GetShiJiLiang(string danhao) {
            return base.Channel.GetShiJiLiang(danhao);
        }
        
        public System.Threading.Tasks.Task<DataResult> GetShiJiLiangAsync(string danhao) {
            return base.Channel.GetShiJiLiangAsync(danhao);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class VehicleClient : System.ServiceModel.ClientBase<IVehicle>, IVehicle {
        
        public VehicleClient() {
        }
        
        public VehicleClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public VehicleClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VehicleClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VehicleClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int LoginV(string user, string password) {
            return base.Channel.LoginV(user, password);
        }
        
        public System.Threading.Tasks.Task<int> LoginVAsync(string user, string password) {
            return base.Channel.LoginVAsync(user, password);
        }
        
        public Truck GetTruck(string license) {
            return base.Channel.GetTruck(license);
        }
        
        public System.Threading.Tasks.Task<Truck> GetTruckAsync(string license) {
            return base.Channel.GetTruckAsync(license);
        }
        
        public string[] GetTrucksIn() {
            return base.Channel.GetTrucksIn();
        }
        
        public System.Threading.Tasks.Task<string[]> GetTrucksInAsync() {
            return base.Channel.GetTrucksInAsync();
        }
        
        public string[] GetTrucksInLike(string license) {
            return base.Channel.GetTrucksInLike(license);
        }
        
        public System.Threading.Tasks.Task<string[]> GetTrucksInLikeAsync(string license) {
            return base.Channel.GetTrucksInLikeAsync(license);
        }
        
        public AutoTicket[] GetTickets(string license) {
            return base.Channel.GetTickets(license);
        }
        
        public System.Threading.Tasks.Task<AutoTicket[]> GetTicketsAsync(string license) {
            return base.Channel.GetTicketsAsync(license);
        }
        
        public int ReturnFile(string danhao, string type, string jsondata) {
            return base.Channel.ReturnFile(danhao, type, jsondata);
        }
        
        public System.Threading.Tasks.Task<int> ReturnFileAsync(string danhao, string type, string jsondata) {
            return base.Channel.ReturnFileAsync(danhao, type, jsondata);
        }
        
        public string GetFileModel(string type) {
            return base.Channel.GetFileModel(type);
        }
        
        public System.Threading.Tasks.Task<string> GetFileModelAsync(string type) {
            return base.Channel.GetFileModelAsync(type);
        }
        
        public DataString GetFile(string path) {
            return base.Channel.GetFile(path);
        }
        
        public System.Threading.Tasks.Task<DataString> GetFileAsync(string path) {
            return base.Channel.GetFileAsync(path);
        }
        
        public DataResult SetFile(string filedata, string suffix, string type, string key, bool print) {
            return base.Channel.SetFile(filedata, suffix, type, key, print);
        }
        
        public System.Threading.Tasks.Task<DataResult> SetFileAsync(string filedata, string suffix, string type, string key, bool print) {
            return base.Channel.SetFileAsync(filedata, suffix, type, key, print);
        }
    }
}
