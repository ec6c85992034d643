namespace Customize.eldelix {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Customize.TalteDor.IService")]
    public interface IService {
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/InitTest", ReplyAction="http://tempuri.org/IService/InitTestResponse")]
        bool InitTest();
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/InitTest", ReplyAction="http://tempuri.org/IService/InitTestResponse")]
        System.Threading.Tasks.Task<bool> InitTestAsync();
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTicketByLisence", ReplyAction="http://tempuri.org/IService/GetTicketByLisenceResponse")]
        Customize.eldelix.Modticket GetTicketByLisence(string lisence);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTicketByLisence", ReplyAction="http://tempuri.org/IService/GetTicketByLisenceResponse")]
        System.Threading.Tasks.Task<Customize.eldelix.Modticket> GetTicketByLisenceAsync(string lisence);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLatestTicketByLisence", ReplyAction="http://tempuri.org/IService/GetLatestTicketByLisenceResponse")]
        Customize.eldelix.Modticket GetLatestTicketByLisence(string lisence);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLatestTicketByLisence", ReplyAction="http://tempuri.org/IService/GetLatestTicketByLisenceResponse")]
        System.Threading.Tasks.Task<Customize.eldelix.Modticket> GetLatestTicketByLisenceAsync(string lisence);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLatestTicketByCardNum", ReplyAction="http://tempuri.org/IService/GetLatestTicketByCardNumResponse")]
        Customize.eldelix.Modticket GetLatestTicketByCardNum(string lisence);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLatestTicketByCardNum", ReplyAction="http://tempuri.org/IService/GetLatestTicketByCardNumResponse")]
        System.Threading.Tasks.Task<Customize.eldelix.Modticket> GetLatestTicketByCardNumAsync(string lisence);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTicketByCardNum", ReplyAction="http://tempuri.org/IService/GetTicketByCardNumResponse")]
        Customize.eldelix.Modticket GetTicketByCardNum(string cardnum);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTicketByCardNum", ReplyAction="http://tempuri.org/IService/GetTicketByCardNumResponse")]
        System.Threading.Tasks.Task<Customize.eldelix.Modticket> GetTicketByCardNumAsync(string cardnum);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SetWeight", ReplyAction="http://tempuri.org/IService/SetWeightResponse")]
        bool SetWeight(Customize.eldelix.Modticket ticket, int position);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SetWeight", ReplyAction="http://tempuri.org/IService/SetWeightResponse")]
        System.Threading.Tasks.Task<bool> SetWeightAsync(Customize.eldelix.Modticket ticket, int position);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SetWeightNStatus", ReplyAction="http://tempuri.org/IService/SetWeightNStatusResponse")]
        bool SetWeightNStatus(Customize.eldelix.Modticket ticket, int position);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SetWeightNStatus", ReplyAction="http://tempuri.org/IService/SetWeightNStatusResponse")]
        System.Threading.Tasks.Task<bool> SetWeightNStatusAsync(Customize.eldelix.Modticket ticket, int position);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OnlySetWeight", ReplyAction="http://tempuri.org/IService/OnlySetWeightResponse")]
        bool OnlySetWeight(Customize.eldelix.Modticket ticket, int position);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/OnlySetWeight", ReplyAction="http://tempuri.org/IService/OnlySetWeightResponse")]
        System.Threading.Tasks.Task<bool> OnlySetWeightAsync(Customize.eldelix.Modticket ticket, int position);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetWeighTickets", ReplyAction="http://tempuri.org/IService/GetWeighTicketsResponse")]
        Customize.eldelix.DataAutoTickets GetWeighTickets(string key, string funcode, string unitcode);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetWeighTickets", ReplyAction="http://tempuri.org/IService/GetWeighTicketsResponse")]
        System.Threading.Tasks.Task<Customize.eldelix.DataAutoTickets> GetWeighTicketsAsync(string key, string funcode, string unitcode);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddWeighToTicket", ReplyAction="http://tempuri.org/IService/AddWeighToTicketResponse")]
        Customize.eldelix.DataResult AddWeighToTicket(Customize.eldelix.ModWeight weight, string key);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddWeighToTicket", ReplyAction="http://tempuri.org/IService/AddWeighToTicketResponse")]
        System.Threading.Tasks.Task<Customize.eldelix.DataResult> AddWeighToTicketAsync(Customize.eldelix.ModWeight weight, string key);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetGateBill", ReplyAction="http://tempuri.org/IService/GetGateBillResponse")]
        Customize.eldelix.DataAutoTickets GetGateBill(string key, string funcode, string unitcode);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetGateBill", ReplyAction="http://tempuri.org/IService/GetGateBillResponse")]
        System.Threading.Tasks.Task<Customize.eldelix.DataAutoTickets> GetGateBillAsync(string key, string funcode, string unitcode);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddGateRecord", ReplyAction="http://tempuri.org/IService/AddGateRecordResponse")]
        Customize.eldelix.DataResult AddGateRecord(Customize.eldelix.ModGate gate, string key);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddGateRecord", ReplyAction="http://tempuri.org/IService/AddGateRecordResponse")]
        System.Threading.Tasks.Task<Customize.eldelix.DataResult> AddGateRecordAsync(Customize.eldelix.ModGate gate, string key);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetGateBill2", ReplyAction="http://tempuri.org/IService/GetGateBill2Response")]
        Customize.eldelix.DataAutoTickets GetGateBill2(string key, int position, string funcode, string unitcode);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetGateBill2", ReplyAction="http://tempuri.org/IService/GetGateBill2Response")]
        System.Threading.Tasks.Task<Customize.eldelix.DataAutoTickets> GetGateBill2Async(string key, int position, string funcode, string unitcode);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddGateRecord2", ReplyAction="http://tempuri.org/IService/AddGateRecord2Response")]
        Customize.eldelix.DataResult AddGateRecord2(Customize.eldelix.ModGate gate, string key);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AddGateRecord2", ReplyAction="http://tempuri.org/IService/AddGateRecord2Response")]
        System.Threading.Tasks.Task<Customize.eldelix.DataResult> AddGateRecord2Async(Customize.eldelix.ModGate gate, string key);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CheckWeigh", ReplyAction="http://tempuri.org/IService/CheckWeighResponse")]
        Customize.eldelix.DataResult CheckWeigh(Customize.eldelix.ModWeight weight, string key);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CheckWeigh", ReplyAction="http://tempuri.org/IService/CheckWeighResponse")]
        System.Threading.Tasks.Task<Customize.eldelix.DataResult> CheckWeighAsync(Customize.eldelix.ModWeight weight, string key);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExtraCheckLeave", ReplyAction="http://tempuri.org/IService/ExtraCheckLeaveResponse")]
        Customize.eldelix.DataResult ExtraCheckLeave(string key);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExtraCheckLeave", ReplyAction="http://tempuri.org/IService/ExtraCheckLeaveResponse")]
        System.Threading.Tasks.Task<Customize.eldelix.DataResult> ExtraCheckLeaveAsync(string key);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Customize.TalteDor.ITicket")]
    public interface ITicket {
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/Login", ReplyAction="http://tempuri.org/ITicket/LoginResponse")]
        int Login(string user, string password);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/Login", ReplyAction="http://tempuri.org/ITicket/LoginResponse")]
        System.Threading.Tasks.Task<int> LoginAsync(string user, string password);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetNewOrdersByUser", ReplyAction="http://tempuri.org/ITicket/GetNewOrdersByUserResponse")]
        Order[] GetNewOrdersByUser(string user);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetNewOrdersByUser", ReplyAction="http://tempuri.org/ITicket/GetNewOrdersByUserResponse")]
        System.Threading.Tasks.Task<Order[]> GetNewOrdersByUserAsync(string user);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateOrder", ReplyAction="http://tempuri.org/ITicket/UpdateOrderResponse")]
        int UpdateOrder(string danhao, string lisence, decimal jihualiang, string zhidanren, string driverID, string unit, string spare2);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateOrder", ReplyAction="http://tempuri.org/ITicket/UpdateOrderResponse")]
        System.Threading.Tasks.Task<int> UpdateOrderAsync(string danhao, string lisence, decimal jihualiang, string zhidanren, string driverID, string unit, string spare2);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetTicketByDanHao", ReplyAction="http://tempuri.org/ITicket/GetTicketByDanHaoResponse")]
        Ticket GetTicketByDanHao(string danhao);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetTicketByDanHao", ReplyAction="http://tempuri.org/ITicket/GetTicketByDanHaoResponse")]
        System.Threading.Tasks.Task<Ticket> GetTicketByDanHaoAsync(string danhao);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetUnits", ReplyAction="http://tempuri.org/ITicket/GetUnitsResponse")]
        string[] GetUnits(string product);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetUnits", ReplyAction="http://tempuri.org/ITicket/GetUnitsResponse")]
        System.Threading.Tasks.Task<string[]> GetUnitsAsync(string product);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/AddTicket", ReplyAction="http://tempuri.org/ITicket/AddTicketResponse")]
        int AddTicket(Ticket ticket);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/AddTicket", ReplyAction="http://tempuri.org/ITicket/AddTicketResponse")]
        System.Threading.Tasks.Task<int> AddTicketAsync(Ticket ticket);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/AddMinTicket", ReplyAction="http://tempuri.org/ITicket/AddMinTicketResponse")]
        int AddMinTicket(MinTicket ticket);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/AddMinTicket", ReplyAction="http://tempuri.org/ITicket/AddMinTicketResponse")]
        System.Threading.Tasks.Task<int> AddMinTicketAsync(MinTicket ticket);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateTicket", ReplyAction="http://tempuri.org/ITicket/UpdateTicketResponse")]
        int UpdateTicket(Ticket ticket);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateTicket", ReplyAction="http://tempuri.org/ITicket/UpdateTicketResponse")]
        System.Threading.Tasks.Task<int> UpdateTicketAsync(Ticket ticket);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/CancelTicket", ReplyAction="http://tempuri.org/ITicket/CancelTicketResponse")]
        int CancelTicket(string danhao);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/CancelTicket", ReplyAction="http://tempuri.org/ITicket/CancelTicketResponse")]
        System.Threading.Tasks.Task<int> CancelTicketAsync(string danhao);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetFinishedTickets", ReplyAction="http://tempuri.org/ITicket/GetFinishedTicketsResponse")]
        Ticket[] GetFinishedTickets(string starttime, string endtime);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetFinishedTickets", ReplyAction="http://tempuri.org/ITicket/GetFinishedTicketsResponse")]
        System.Threading.Tasks.Task<Ticket[]> GetFinishedTicketsAsync(string starttime, string endtime);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateLab", ReplyAction="http://tempuri.org/ITicket/UpdateLabResponse")]
        int UpdateLab(LabReport labreport);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/UpdateLab", ReplyAction="http://tempuri.org/ITicket/UpdateLabResponse")]
        System.Threading.Tasks.Task<int> UpdateLabAsync(LabReport labreport);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetShiJiLiang", ReplyAction="http://tempuri.org/ITicket/GetShiJiLiangResponse")]
        DataResult GetShiJiLiang(string danhao);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITicket/GetShiJiLiang", ReplyAction="http://tempuri.org/ITicket/GetShiJiLiangResponse")]
        System.Threading.Tasks.Task<DataResult> GetShiJiLiangAsync(string danhao);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Customize.TalteDor.IVehicle")]
    public interface IVehicle {
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/LoginV", ReplyAction="http://tempuri.org/IVehicle/LoginVResponse")]
        int LoginV(string user, string password);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/LoginV", ReplyAction="http://tempuri.org/IVehicle/LoginVResponse")]
        System.Threading.Tasks.Task<int> LoginVAsync(string user, string password);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetTruck", ReplyAction="http://tempuri.org/IVehicle/GetTruckResponse")]
        Truck GetTruck(string license);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetTruck", ReplyAction="http://tempuri.org/IVehicle/GetTruckResponse")]
        System.Threading.Tasks.Task<Truck> GetTruckAsync(string license);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetTrucksIn", ReplyAction="http://tempuri.org/IVehicle/GetTrucksInResponse")]
        string[] GetTrucksIn();
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetTrucksIn", ReplyAction="http://tempuri.org/IVehicle/GetTrucksInResponse")]
        System.Threading.Tasks.Task<string[]> GetTrucksInAsync();
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetTrucksInLike", ReplyAction="http://tempuri.org/IVehicle/GetTrucksInLikeResponse")]
        string[] GetTrucksInLike(string license);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetTrucksInLike", ReplyAction="http://tempuri.org/IVehicle/GetTrucksInLikeResponse")]
        System.Threading.Tasks.Task<string[]> GetTrucksInLikeAsync(string license);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetTickets", ReplyAction="http://tempuri.org/IVehicle/GetTicketsResponse")]
        AutoTicket[] GetTickets(string license);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetTickets", ReplyAction="http://tempuri.org/IVehicle/GetTicketsResponse")]
        System.Threading.Tasks.Task<AutoTicket[]> GetTicketsAsync(string license);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/ReturnFile", ReplyAction="http://tempuri.org/IVehicle/ReturnFileResponse")]
        int ReturnFile(string danhao, string type, string jsondata);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/ReturnFile", ReplyAction="http://tempuri.org/IVehicle/ReturnFileResponse")]
        System.Threading.Tasks.Task<int> ReturnFileAsync(string danhao, string type, string jsondata);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetFileModel", ReplyAction="http://tempuri.org/IVehicle/GetFileModelResponse")]
        string GetFileModel(string type);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetFileModel", ReplyAction="http://tempuri.org/IVehicle/GetFileModelResponse")]
        System.Threading.Tasks.Task<string> GetFileModelAsync(string type);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetFile", ReplyAction="http://tempuri.org/IVehicle/GetFileResponse")]
        DataString GetFile(string path);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/GetFile", ReplyAction="http://tempuri.org/IVehicle/GetFileResponse")]
        System.Threading.Tasks.Task<DataString> GetFileAsync(string path);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/SetFile", ReplyAction="http://tempuri.org/IVehicle/SetFileResponse")]
        DataResult SetFile(string filedata, string suffix, string type, string key, bool print);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVehicle/SetFile", ReplyAction="http://tempuri.org/IVehicle/SetFileResponse")]
        System.Threading.Tasks.Task<DataResult> SetFileAsync(string filedata, string suffix, string type, string key, bool print);
    }
}
