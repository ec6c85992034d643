using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading.Tasks;
using Customize.garvabex;

namespace Customize.RentaLia
{
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class ImportPONCDataPortTypeClient : ClientBase<ImportPONCDataPortType>, ImportPONCDataPortType
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		insertWbriDgeWeighBillResponse ImportPONCDataPortType.insertWbriDgeWeighBill(insertWbriDgeWeighBillRequest request)
		{
			return base.Channel.insertWbriDgeWeighBill(request);
		}

		public string insertWbriDgeWeighBill(string @string, string string1)
		{
			insertWbriDgeWeighBillRequest insertWbriDgeWeighBillRequest = new insertWbriDgeWeighBillRequest();
			insertWbriDgeWeighBillRequest.@string = @string;
			insertWbriDgeWeighBillRequest.string1 = string1;
			insertWbriDgeWeighBillResponse response = ((ImportPONCDataPortType)this).insertWbriDgeWeighBill(insertWbriDgeWeighBillRequest);
			return response.@return;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		Task<insertWbriDgeWeighBillResponse> ImportPONCDataPortType.insertWbriDgeWeighBillAsync(insertWbriDgeWeighBillRequest request)
		{
			return base.Channel.insertWbriDgeWeighBillAsync(request);
		}

		public Task<insertWbriDgeWeighBillResponse> insertWbriDgeWeighBillAsync(string @string, string string1)
		{
			insertWbriDgeWeighBillRequest insertWbriDgeWeighBillRequest = new insertWbriDgeWeighBillRequest();
			insertWbriDgeWeighBillRequest.@string = @string;
			insertWbriDgeWeighBillRequest.string1 = string1;
			return ((ImportPONCDataPortType)this).insertWbriDgeWeighBillAsync(insertWbriDgeWeighBillRequest);
		}

		public ImportPONCDataPortTypeClient(ServiceEndpoint endpoint) : base(endpoint)
		{
		}

		public ImportPONCDataPortTypeClient()
		{
		}

		public ImportPONCDataPortTypeClient(string endpointConfigurationName) : base(endpointConfigurationName)
		{
		}

		public ImportPONCDataPortTypeClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
		{
		}

		public ImportPONCDataPortTypeClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
		{
		}

		public ImportPONCDataPortTypeClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}
	}
}
