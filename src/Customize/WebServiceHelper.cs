/*
 * Builds WCF client endpoints from a contract type and a URL. CreateServiceEndpoint reads the
 * contract description, gets a binding from CreateBinding and joins them with the address. Any
 * failure is written to the console and gives null. CreateBinding returns either a default
 * BasicHttpBinding or a CustomBinding made of a text message encoder followed by HTTP transport.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;


namespace Customize
{
    public static class WebServiceHelper
    {
        #region 创建终结点
        /// <summary>
        /// Defaults to CustomBinding, unlike CreateBinding's own BasicHttpBinding default, so a
        /// call without a binding type gets the text encoder with UTF-8 and SOAP 1.2 WS-Addressing.
        /// </summary>
        public static ServiceEndpoint CreateServiceEndpoint(
          Type contractType,
          string url,
          BindingTypes bindingType = BindingTypes.CustomBinding,
          Encoding encoding = null,
          MessageVersion messageVersion = null)
        {
            ServiceEndpoint result = null;
            try
            {
                // 获取契约（合约）描述
                ContractDescription contractDesc =
                  ContractDescription.GetContract(contractType);

                // 创建绑定
                Binding binding = CreateBinding(
                  bindingType,
                  encoding,
                  messageVersion);

                // 创建终结点地址
                EndpointAddress endpointAddress = new EndpointAddress(url);

                // 创建终结点
                result = new ServiceEndpoint(
                  contractDesc,
                  binding,
                  endpointAddress);
            }
            catch (Exception ex)
            {
                // Exceptions such as a malformed URL or a type without a service contract stop
                // here, so callers must check the result for null.
                Console.WriteLine(ex.Message);
            }

            return result;
        }
        #endregion

        #region 创建绑定
        public static Binding CreateBinding(
          BindingTypes bindingType = BindingTypes.BasicHttpBinding,
          Encoding encoding = null,
          MessageVersion messageVersion = null)
        {
            // encoding and messageVersion apply only to the custom binding; a BasicHttpBinding
            // keeps its own defaults and ignores both arguments.
            Binding result = null;

            // 创建基本 Http 绑定或自定义绑定
            result =
              (bindingType == BindingTypes.BasicHttpBinding) ?
              new BasicHttpBinding() :
              new CustomBinding();

            // 自定义绑定
            if ((result as CustomBinding) != null)
            {
                // 设置字符集编码
                if (encoding == null)
                {
                    encoding = Encoding.UTF8;
                }

                // This default is passed on to the text encoder below.
                if (messageVersion == null)
                {
                    messageVersion = MessageVersion.Soap12WSAddressing10;
                }

                // 创建并添加文本消息编码绑定元素
                BindingElement bindingElement =
                  new TextMessageEncodingBindingElement()
                  {
                      // 指定编码
                      WriteEncoding = encoding,

                      // 指定消息版本
                      MessageVersion = messageVersion
                  };
                (result as CustomBinding).Elements.Add(bindingElement);

                // 创建并添加 Http 传输绑定元素
                bindingElement = new HttpTransportBindingElement();
                (result as CustomBinding).Elements.Add(bindingElement);
            }

            // The transport element is added after the encoder, because WCF requires transport to
            // be the last element of a custom binding.
            return result;
        }
        #endregion

        #region 绑定类型
        /// <summary>
        /// CreateBinding compares only against BasicHttpBinding, so any other value, cast values
        /// included, produces the custom binding.
        /// </summary>
        public enum BindingTypes
        {
            // 基本 Http 绑定
            BasicHttpBinding = 0,

            // 自定义绑定
            CustomBinding = 1
        }
        #endregion
    }
}
