using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Customize.RentaLia
{
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "insertWbriDgeWeighBillResponse", WrapperNamespace = "http://webservice.itf.bs.nc/ImportPONCData", IsWrapped = true)]
	public class insertWbriDgeWeighBillResponse
	{
		[MessageBodyMember(Namespace = "", Order = 0)]
		public string @return;

		public insertWbriDgeWeighBillResponse()
		{
		}

		public insertWbriDgeWeighBillResponse(string @return)
		{
			this.@return = @return;
		}
	}
}
