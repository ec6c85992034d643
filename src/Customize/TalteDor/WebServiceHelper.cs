/*
 * Builds WCF client endpoints from a service contract type and a URL. CreateServiceEndpoint reads
 * the contract description, takes its binding from CreateBinding and combines both with an
 * EndpointAddress. CreateBinding returns either a plain BasicHttpBinding or a CustomBinding that
 * it assembles from a text message encoder and an HTTP transport.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;

namespace Customize.TalteDor
{
	public static class WebServiceHelper
	{
		public enum BindingTypes
		{
			BasicHttpBinding,
			CustomBinding
		}

		/// <summary>
        /// wsdl定义的服务端请单值不能为空，否则无法连接服务端，会报：The message with Action xxxx  Action cannot be processed at the receiver xxxx
        /// </summary>
        /// <param name="url"></param>
        /// <param name="bindingType"></param>
        /// <param name="encoding"></param>
        /// <param name="messageVersion"></param>
        /// <returns></returns>
		public static ServiceEndpoint CreateServiceEndpoint(System.Type contractType, string url, BindingTypes bindingType = BindingTypes.CustomBinding, Encoding encoding = default, MessageVersion messageVersion = default)
		{
			// Stays null if the contract cannot be described, the binding cannot be built or the
			// URL is not a valid address; callers must check for null.
			ServiceEndpoint res = null;
			try
			{
				var contractDescription = ContractDescription.GetContract(contractType);
				// Encoding and messageVersion only take effect when bindingType is CustomBinding.
				var binding = CreateBinding(bindingType, encoding, messageVersion);
				var enpAddr = new EndpointAddress(url);
				res = new ServiceEndpoint(contractDescription, binding, enpAddr);
			}
			catch (System.Exception ex)
			{
				// Failures are only written to the console; nothing is rethrown.
				System.Console.WriteLine(ex.Message);
			}

			return res;
		}

		public static EndpointAddress CreateEndpoint(string url)
		{
			return new EndpointAddress(url);
		}

		/// <summary>
		/// The default here is BasicHttpBinding, while CreateServiceEndpoint defaults to
		/// CustomBinding, so calling each without arguments gives different bindings.
		/// </summary>
		public static Binding CreateBinding(BindingTypes bindingType = BindingTypes.BasicHttpBinding, Encoding encoding = default, MessageVersion messageVersion = default)
		{
			Binding binding;
			if (BindingTypes.BasicHttpBinding == bindingType)
			{
				binding = new BasicHttpBinding();
			}
			else
			{
				binding = new CustomBinding();
			}

			if (binding is CustomBinding customBinding)
			{
				if (encoding == null)
				{
					encoding = Encoding.UTF8;
				}

				if (messageVersion == null)
				{
					messageVersion = MessageVersion.Soap12WSAddressing10;
				}

				// Null arguments fall back to UTF-8 and SOAP 1.2 with WS-Addressing 1.0, which are
				// then applied to the text encoder.
				BindingElement element = new TextMessageEncodingBindingElement
				{
					WriteEncoding = encoding,
					MessageVersion = messageVersion
				};

				customBinding.Elements.Add(element);

				element = new HttpTransportBindingElement();

				// The transport element is added after the encoder because WCF requires the
				// transport to be the last element of a custom binding.
				customBinding.Elements.Add(element);
			}

			return binding;
		}
	}
}
