namespace Customize.garvabex {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://webservice.itf.bs.nc/ImportPONCData", ConfigurationName="NCWSDL.ImportPONCDataPortType")]
    public interface ImportPONCDataPortType {
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="urn:insertWbriDgeWeighBill", ReplyAction="urn:insertWbriDgeWeighBillResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        Customize.RentaLia.insertWbriDgeWeighBillResponse insertWbriDgeWeighBill(Customize.RentaLia.insertWbriDgeWeighBillRequest request);
        
        // 注意: 生成的代码可能已被修改
        [System.ServiceModel.OperationContractAttribute(Action="urn:insertWbriDgeWeighBill", ReplyAction="urn:insertWbriDgeWeighBillResponse")]
        System.Threading.Tasks.Task<Customize.RentaLia.insertWbriDgeWeighBillResponse> insertWbriDgeWeighBillAsync(Customize.RentaLia.insertWbriDgeWeighBillRequest request);
    }
}
