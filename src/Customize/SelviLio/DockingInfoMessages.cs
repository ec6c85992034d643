// Message and fault contracts of the DockingInfo web service (DockingInfo.cs,
// DockingInfoClient.cs) whose generated code is missing from the repository; only the members
// the client fills or reads.
namespace Customize.SelviLio
{
    using System.ServiceModel;

    [MessageContract(WrapperName = "alarmInfo", WrapperNamespace = "http://openinterface.ws.dockinghost.example/", IsWrapped = true)]
    public class AlarmInfo
    {
        [MessageBodyMember(Namespace = "", Order = 0)] public string alarm_id;
        [MessageBodyMember(Namespace = "", Order = 1)] public string process_id;
        [MessageBodyMember(Namespace = "", Order = 2)] public string alarm_state;
        [MessageBodyMember(Namespace = "", Order = 3)] public string company_id;
        [MessageBodyMember(Namespace = "", Order = 4)] public string vehicle_number;
        [MessageBodyMember(Namespace = "", Order = 5)] public string alarm_time;
        [MessageBodyMember(Namespace = "", Order = 6)] public string alarm_location;
        [MessageBodyMember(Namespace = "", Order = 7)] public string alarm_type;
    }

    [MessageContract(WrapperName = "alarmInfoResponse", WrapperNamespace = "http://openinterface.ws.dockinghost.example/", IsWrapped = true)]
    public class AlarmInfoResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "mediumInfo", WrapperNamespace = "http://openinterface.ws.dockinghost.example/", IsWrapped = true)]
    public class MediumInfo
    {
        [MessageBodyMember(Namespace = "", Order = 0)] public string medium_id;
        [MessageBodyMember(Namespace = "", Order = 1)] public string process_id;
        [MessageBodyMember(Namespace = "", Order = 2)] public string company_id;
        [MessageBodyMember(Namespace = "", Order = 3)] public string vehicle_number;
        [MessageBodyMember(Namespace = "", Order = 4)] public string weigh_time;
        [MessageBodyMember(Namespace = "", Order = 5)] public string medium_name;
        [MessageBodyMember(Namespace = "", Order = 6)] public string medium_weigh;
    }

    [MessageContract(WrapperName = "mediumInfoResponse", WrapperNamespace = "http://openinterface.ws.dockinghost.example/", IsWrapped = true)]
    public class MediumInfoResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    /// <summary>Fault the service sends when it cannot reach its host.</summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://openinterface.ws.dockinghost.example/")]
    public class SocketException
    {
        public string message { get; set; }
    }

    /// <summary>Fault the service sends for an unknown host name.</summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://openinterface.ws.dockinghost.example/")]
    public class UnknownHostException
    {
        public string message { get; set; }
    }

    /// <summary>Fault the service sends when a value cannot be parsed.</summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://openinterface.ws.dockinghost.example/")]
    public class ParseException
    {
        public string message { get; set; }
    }
}
