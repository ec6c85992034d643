namespace Customize.eldelix {
    using System.Threading.Tasks;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="Customize.eldelix.ITicket")]
    public interface ITicket {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/Login", ReplyAction="http://tempuri.org/ITicket/LoginResponse")]
        int Login(string user, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/Login", ReplyAction="http://tempuri.org/ITicket/LoginResponse")]
        System.Threading.Tasks.Task<int> LoginAsync(string user, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetNewOrdersByUser", ReplyAction="http://tempuri.org/ITicket/GetNewOrdersByUserResponse")]
        Order[] GetNewOrdersByUser(string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetNewOrdersByUser", ReplyAction="http://tempuri.org/ITicket/GetNewOrdersByUserResponse")]
        System.Threading.Tasks.Task<Order[]> GetNewOrdersByUserAsync(string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateOrder", ReplyAction="http://tempuri.org/ITicket/UpdateOrderResponse")]
        int UpdateOrder(string danhao, string lisence, decimal jihualiang, string zhidanren, string driverID, string unit, string spare2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateOrder", ReplyAction="http://tempuri.org/ITicket/UpdateOrderResponse")]
        System.Threading.Tasks.Task<int> UpdateOrderAsync(string danhao, string lisence, decimal jihualiang, string zhidanren, string driverID, string unit, string spare2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetTicketByDanHao", ReplyAction="http://tempuri.org/ITicket/GetTicketByDanHaoResponse")]
        Ticket GetTicketByDanHao(string danhao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetTicketByDanHao", ReplyAction="http://tempuri.org/ITicket/GetTicketByDanHaoResponse")]
        System.Threading.Tasks.Task<Ticket> GetTicketByDanHaoAsync(string danhao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetUnits", ReplyAction="http://tempuri.org/ITicket/GetUnitsResponse")]
        string[] GetUnits(string product);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetUnits", ReplyAction="http://tempuri.org/ITicket/GetUnitsResponse")]
        System.Threading.Tasks.Task<string[]> GetUnitsAsync(string product);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/AddTicket", ReplyAction="http://tempuri.org/ITicket/AddTicketResponse")]
        int AddTicket(Ticket ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/AddTicket", ReplyAction="http://tempuri.org/ITicket/AddTicketResponse")]
        System.Threading.Tasks.Task<int> AddTicketAsync(Ticket ticket);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ITicket/AddMinTicket", ReplyAction = "http://tempuri.org/ITicket/AddMinTicketResponse")]
        int AddMinTicket(MinTicket ticket);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ITicket/AddMinTicket", ReplyAction = "http://tempuri.org/ITicket/AddMinTicketResponse")]
        System.Threading.Tasks.Task<int> AddMinTicketAsync(MinTicket ticket);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateTicket", ReplyAction="http://tempuri.org/ITicket/UpdateTicketResponse")]
        int UpdateTicket(Ticket ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateTicket", ReplyAction="http://tempuri.org/ITicket/UpdateTicketResponse")]
        System.Threading.Tasks.Task<int> UpdateTicketAsync(Ticket ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/CancelTicket", ReplyAction="http://tempuri.org/ITicket/CancelTicketResponse")]
        int CancelTicket(string danhao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/CancelTicket", ReplyAction="http://tempuri.org/ITicket/CancelTicketResponse")]
        System.Threading.Tasks.Task<int> CancelTicketAsync(string danhao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetFinishedTickets", ReplyAction="http://tempuri.org/ITicket/GetFinishedTicketsResponse")]
        Ticket[] GetFinishedTickets(string starttime, string endtime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetFinishedTickets", ReplyAction="http://tempuri.org/ITicket/GetFinishedTicketsResponse")]
        System.Threading.Tasks.Task<Ticket[]> GetFinishedTicketsAsync(string starttime, string endtime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateLab", ReplyAction="http://tempuri.org/ITicket/UpdateLabResponse")]
        int UpdateLab(Customize.eldelix.LabReport labreport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateLab", ReplyAction="http://tempuri.org/ITicket/UpdateLabResponse")]
        System.Threading.Tasks.Task<int> UpdateLabAsync(Customize.eldelix.LabReport labreport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetShiJiLiang", ReplyAction="http://tempuri.org/ITicket/GetShiJiLiangResponse")]
        DataResult GetShiJiLiang(string danhao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetShiJiLiang", ReplyAction="http://tempuri.org/ITicket/GetShiJiLiangResponse")]
        System.Threading.Tasks.Task<DataResult> GetShiJiLiangAsync(string danhao);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="Customize.eldelix.IVehicle")]
    public interface IVehicle
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/LoginV", ReplyAction = "http://tempuri.org/IVehicle/LoginVResponse")]
        int LoginV(string user, string password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/LoginV", ReplyAction = "http://tempuri.org/IVehicle/LoginVResponse")]
        Task<int> LoginVAsync(string user, string password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetTruck", ReplyAction = "http://tempuri.org/IVehicle/GetTruckResponse")]
        Truck GetTruck(string license);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetTruck", ReplyAction = "http://tempuri.org/IVehicle/GetTruckResponse")]
        Task<Truck> GetTruckAsync(string license);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetTrucksIn", ReplyAction = "http://tempuri.org/IVehicle/GetTrucksInResponse")]
        string[] GetTrucksIn();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetTrucksIn", ReplyAction = "http://tempuri.org/IVehicle/GetTrucksInResponse")]
        Task<string[]> GetTrucksInAsync();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetTrucksInLike", ReplyAction = "http://tempuri.org/IVehicle/GetTrucksInLikeResponse")]
        string[] GetTrucksInLike(string license);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetTrucksInLike", ReplyAction = "http://tempuri.org/IVehicle/GetTrucksInLikeResponse")]
        Task<string[]> GetTrucksInLikeAsync(string license);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetTickets", ReplyAction = "http://tempuri.org/IVehicle/GetTicketsResponse")]
        AutoTicket[] GetTickets(string license);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetTickets", ReplyAction = "http://tempuri.org/IVehicle/GetTicketsResponse")]
        Task<AutoTicket[]> GetTicketsAsync(string license);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/ReturnFile", ReplyAction = "http://tempuri.org/IVehicle/ReturnFileResponse")]
        int ReturnFile(string danhao, string type, string jsondata);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/ReturnFile", ReplyAction = "http://tempuri.org/IVehicle/ReturnFileResponse")]
        Task<int> ReturnFileAsync(string danhao, string type, string jsondata);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetFileModel", ReplyAction = "http://tempuri.org/IVehicle/GetFileModelResponse")]
        string GetFileModel(string type);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetFileModel", ReplyAction = "http://tempuri.org/IVehicle/GetFileModelResponse")]
        Task<string> GetFileModelAsync(string type);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetFile", ReplyAction = "http://tempuri.org/IVehicle/GetFileResponse")]
        DataString GetFile(string path);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/GetFile", ReplyAction = "http://tempuri.org/IVehicle/GetFileResponse")]
        Task<DataString> GetFileAsync(string path);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/SetFile", ReplyAction = "http://tempuri.org/IVehicle/SetFileResponse")]
        DataResult SetFile(string filedata, string suffix, string type, string key, bool print);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVehicle/SetFile", ReplyAction = "http://tempuri.org/IVehicle/SetFileResponse")]
        Task<DataResult> SetFileAsync(string filedata, string suffix, string type, string key, bool print);
    }
}
