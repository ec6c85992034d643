using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Customize.RentaLia
{
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "insertWbriDgeWeighBill", WrapperNamespace = "http://webservice.itf.bs.nc/ImportPONCData", IsWrapped = true)]
	public class insertWbriDgeWeighBillRequest
	{
		[MessageBodyMember(Namespace = "", Order = 0)]
		public string @string;

		[MessageBodyMember(Namespace = "", Order = 1)]
		public string string1;

		public insertWbriDgeWeighBillRequest()
		{
		}

		public insertWbriDgeWeighBillRequest(string @string, string string1)
		{
			this.@string = @string;
			this.string1 = string1;
		}
	}
}
