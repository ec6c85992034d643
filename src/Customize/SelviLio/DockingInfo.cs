namespace Customize.SelviLio {
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://openinterface.ws.dockinghost.example/", ConfigurationName="ServiceReference1.DockingInfo")]
    public interface DockingInfo {
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Customize.SelviLio.SocketException), Action="", Name="SocketException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Customize.SelviLio.UnknownHostException), Action="", Name="UnknownHostException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Customize.SelviLio.ParseException), Action="", Name="ParseException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        Customize.SelviLio.AlarmInfoResponse AlarmInfo(Customize.SelviLio.AlarmInfo request);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Customize.SelviLio.AlarmInfoResponse> AlarmInfoAsync(Customize.SelviLio.AlarmInfo request);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Customize.SelviLio.SocketException), Action="", Name="SocketException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Customize.SelviLio.UnknownHostException), Action="", Name="UnknownHostException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Customize.SelviLio.ParseException), Action="", Name="ParseException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        Customize.SelviLio.MediumInfoResponse MediumInfo(Customize.SelviLio.MediumInfo request);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Customize.SelviLio.MediumInfoResponse> MediumInfoAsync(Customize.SelviLio.MediumInfo request);
    }
}
