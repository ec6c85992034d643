// Data contracts of the WeightWCFService (IService, ITicket, IVehicle in Reference.cs) whose
// generated code is missing from the repository; only the members the callers use.
using System.Runtime.Serialization;

namespace Customize.eldelix
{
    /// <summary>
    /// Reply of the service calls that only report an outcome: Code 1 is success, Info the text.
    /// </summary>
    [DataContract(Name = "DataResult", Namespace = "http://schemas.datacontract.org/2004/07/WeightWCFService")]
    public class DataResult
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public string Info { get; set; }
    }

    /// <summary>
    /// Reply of GetFile: outcome plus the file content as a string.
    /// </summary>
    [DataContract(Name = "DataString", Namespace = "http://schemas.datacontract.org/2004/07/WeightWCFService")]
    public class DataString : DataResult
    {
        [DataMember]
        public string Data { get; set; }
    }

    /// <summary>
    /// Reply of GetWeighTickets and GetGateBill: outcome plus the tickets found.
    /// </summary>
    [DataContract(Name = "DataAutoTickets", Namespace = "http://schemas.datacontract.org/2004/07/WeightWCFService")]
    public class DataAutoTickets : DataResult
    {
        [DataMember]
        public AutoTicket[] Data { get; set; }
    }

    /// <summary>
    /// A ticket as the weighing service hands it out: WeighType 1 is a first weighing, 2 a
    /// second one; Ticket holds its weighing flags.
    /// </summary>
    [DataContract(Name = "AutoTicket", Namespace = "http://schemas.datacontract.org/2004/07/WeightWCFService")]
    public class AutoTicket : Ticket
    {
        [DataMember]
        public int WeighType { get; set; }

        [DataMember]
        public TicketFlags Ticket { get; set; }
    }

    /// <summary>
    /// Weighing flags of a ticket: first weighing done (First_Flag) or under way (First_State),
    /// second weighing done (Second_Flag).
    /// </summary>
    [DataContract(Name = "TicketFlags", Namespace = "http://schemas.datacontract.org/2004/07/WeightWCFService")]
    public class TicketFlags
    {
        [DataMember]
        public bool First_Flag { get; set; }

        [DataMember]
        public bool First_State { get; set; }

        [DataMember]
        public bool Second_Flag { get; set; }
    }

    /// <summary>
    /// One weighing sent to AddWeighToTicket: Position 1 is the first weighing, 2 the second.
    /// </summary>
    [DataContract(Name = "ModWeight", Namespace = "http://schemas.datacontract.org/2004/07/WeightWCFService")]
    public class ModWeight
    {
        [DataMember]
        public string Loader { get; set; }

        [DataMember]
        public int Position { get; set; }

        [DataMember]
        public decimal Weight { get; set; }

        [DataMember]
        public string Man { get; set; }

        [DataMember]
        public string Time { get; set; }

        [DataMember]
        public bool Valid { get; set; }

        [DataMember]
        public string Unitcode { get; set; }
    }

    /// <summary>
    /// Gate record of AddGateRecord; no caller fills it.
    /// </summary>
    [DataContract(Name = "ModGate", Namespace = "http://schemas.datacontract.org/2004/07/WeightWCFService")]
    public class ModGate
    {
    }

    /// <summary>
    /// Short ticket of AddMinTicket; no caller fills it.
    /// </summary>
    [DataContract(Name = "MinTicket", Namespace = "http://schemas.datacontract.org/2004/07/WeightWCFService")]
    public class MinTicket
    {
    }

    /// <summary>
    /// Lab report of UpdateLab; no caller fills it.
    /// </summary>
    [DataContract(Name = "LabReport", Namespace = "http://schemas.datacontract.org/2004/07/WeightWCFService")]
    public class LabReport
    {
    }
}
