// Stand-in for the governance (overload control) platform's SOAP service WebService.asmx, which
// Main.UpLoadData/UpLoadPicture/UpLoadVideo call through WebServiceSoapClient: it answers a GET
// (the service page that InterfaceEnble checks) with 200, answers the four WebServiceSoap
// operations (ReceiveVehicleData, ReceiveImage, ReceiveVideo, ReceiveDevice) with a result
// string, and keeps every request it received.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DeviceServer
{
    public class GovernancePlatform : HttpStandIn
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tempuri = "http://tempuri.org/";
        private static readonly string[] Operations = { "ReceiveVehicleData", "ReceiveImage", "ReceiveVideo", "ReceiveDevice" };

        /// <summary>Every operation received, in order: its name and its body element.</summary>
        public readonly List<KeyValuePair<string, XElement>> Requests = new List<KeyValuePair<string, XElement>>();
        /// <summary>The result string answered to each operation.</summary>
        public string Result = "status:1,msg:success";

        public GovernancePlatform(int port = 0) : base(port) { }

        /// <summary>The service's address, as WebServiceURL holds it.</summary>
        public string ServiceUrl => Url + "Service/WebService.asmx";

        protected override (int, string, string) Answer(string method, string path, string query, string contentType, string body)
        {
            if (method == "GET") return (200, "text/html", "<html><body>WebService</body></html>");
            XElement operation = XDocument.Parse(body).Root.Element(Soap + "Body")?.Elements().FirstOrDefault();
            if (operation == null || operation.Name.Namespace != Tempuri || !Operations.Contains(operation.Name.LocalName))
                return (500, "text/xml; charset=utf-8", Fault("Unknown operation"));
            string name = operation.Name.LocalName;
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body",
                    new XElement(Tempuri + (name + "Response"),
                        new XElement(Tempuri + (name + "Result"), Result))));
            // Counted once its answer is fixed, so a test that changes Result after seeing the
            // request does not change that request's answer.
            lock (Requests) Requests.Add(new KeyValuePair<string, XElement>(name, operation));
            return (200, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }

        private static string Fault(string text)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"), new XElement("faultstring", text)))).ToString();
        }
    }
}
