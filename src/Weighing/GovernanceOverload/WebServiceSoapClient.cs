/*
 * WCF client for a SOAP service with four operations: vehicle data, image, video and device. Each
 * public convenience method wraps its single argument in a request object's Body, then calls the
 * matching explicit interface member, which forwards to the channel ClientBase manages.
 * Synchronous versions unwrap the response Body to its result string; asynchronous versions return
 * a Task of the whole response message, so callers unwrap it themselves. The constructors only
 * pass an endpoint configuration name, an address or a binding through to ClientBase.
 */
#pragma warning disable CS1591

namespace Weighing.GovernanceOverload {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WebServiceSoapClient : global::System.ServiceModel.ClientBase<WebServiceSoap>, WebServiceSoap {
        /// <summary>
        /// With no arguments, ClientBase reads the endpoint for the WebServiceSoap contract from
        /// application configuration, so that configuration must contain exactly one matching
        /// endpoint.
        /// </summary>
        public WebServiceSoapClient() {
        }
        
        public WebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The address string replaces the address in the named configuration entry, while binding
        /// and behaviours still come from configuration.
        /// </summary>
        public WebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceSoapClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Binding and address are given in code, so this overload needs no configuration entry at
        /// all.
        /// </summary>
        public WebServiceSoapClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Hidden from IntelliSense and reachable only through a WebServiceSoap reference, which is
        /// how the public overload below calls it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReceiveVehicleDataResponse WebServiceSoap.ReceiveVehicleData(ReceiveVehicleDataRequest request) {
            // No exceptions are caught here, so communication errors and service faults reach the
            // caller unchanged.
            return base.Channel.ReceiveVehicleData(request);
        }
        
        public string ReceiveVehicleData(VehicleInfo vehicleData) {
            ReceiveVehicleDataRequest inValue = new ReceiveVehicleDataRequest();
            inValue.Body = new ReceiveVehicleDataRequestBody();
            inValue.Body.vehicleData = vehicleData;
            // The cast is required: through the class type, overload resolution sees only the
            // public method taking VehicleInfo, and passing a request object would not compile.
            ReceiveVehicleDataResponse retVal = ((WebServiceSoap)(this)).ReceiveVehicleData(inValue);
            // Body is read without a null check, so a response that arrives with no body throws
            // NullReferenceException here.
            return retVal.Body.ReceiveVehicleDataResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<ReceiveVehicleDataResponse> WebServiceSoap.ReceiveVehicleDataAsync(ReceiveVehicleDataRequest request) {
            return base.Channel.ReceiveVehicleDataAsync(request);
        }
        
        /// <summary>
        /// The request is built the same way as in the synchronous call, but the Task yields the
        /// full response; read Body.ReceiveVehicleDataResult after awaiting it.
        /// </summary>
        public global::System.Threading.Tasks.Task<ReceiveVehicleDataResponse> ReceiveVehicleDataAsync(VehicleInfo vehicleData) {
            ReceiveVehicleDataRequest inValue = new ReceiveVehicleDataRequest();
            inValue.Body = new ReceiveVehicleDataRequestBody();
            inValue.Body.vehicleData = vehicleData;
            return ((WebServiceSoap)(this)).ReceiveVehicleDataAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReceiveImageResponse WebServiceSoap.ReceiveImage(ReceiveImageRequest request) {
            return base.Channel.ReceiveImage(request);
        }
        
        /// <summary>
        /// Same wrap, call and unwrap pattern as ReceiveVehicleData, using the image request and
        /// response types.
        /// </summary>
        public string ReceiveImage(VehicleImage vehicleImage) {
            ReceiveImageRequest inValue = new ReceiveImageRequest();
            inValue.Body = new ReceiveImageRequestBody();
            inValue.Body.vehicleImage = vehicleImage;
            ReceiveImageResponse retVal = ((WebServiceSoap)(this)).ReceiveImage(inValue);
            return retVal.Body.ReceiveImageResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<ReceiveImageResponse> WebServiceSoap.ReceiveImageAsync(ReceiveImageRequest request) {
            return base.Channel.ReceiveImageAsync(request);
        }
        
        /// <summary>
        /// Returns the wrapped ReceiveImageResponse, not the result string.
        /// </summary>
        public global::System.Threading.Tasks.Task<ReceiveImageResponse> ReceiveImageAsync(VehicleImage vehicleImage) {
            ReceiveImageRequest inValue = new ReceiveImageRequest();
            inValue.Body = new ReceiveImageRequestBody();
            inValue.Body.vehicleImage = vehicleImage;
            return ((WebServiceSoap)(this)).ReceiveImageAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReceiveVideoResponse WebServiceSoap.ReceiveVideo(ReceiveVideoRequest request) {
            return base.Channel.ReceiveVideo(request);
        }
        
        /// <summary>
        /// VehicleVideo carries the whole clip in its videoDataBuf byte array, so each call sends
        /// the entire video in one request message.
        /// </summary>
        public string ReceiveVideo(VehicleVideo vehicleVideo) {
            ReceiveVideoRequest inValue = new ReceiveVideoRequest();
            inValue.Body = new ReceiveVideoRequestBody();
            inValue.Body.vehicleVideo = vehicleVideo;
            ReceiveVideoResponse retVal = ((WebServiceSoap)(this)).ReceiveVideo(inValue);
            return retVal.Body.ReceiveVideoResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<ReceiveVideoResponse> WebServiceSoap.ReceiveVideoAsync(ReceiveVideoRequest request) {
            return base.Channel.ReceiveVideoAsync(request);
        }
        
        /// <summary>
        /// As with the other asynchronous methods, the caller reads Body.ReceiveVideoResult from
        /// the completed response.
        /// </summary>
        public global::System.Threading.Tasks.Task<ReceiveVideoResponse> ReceiveVideoAsync(VehicleVideo vehicleVideo) {
            ReceiveVideoRequest inValue = new ReceiveVideoRequest();
            inValue.Body = new ReceiveVideoRequestBody();
            inValue.Body.vehicleVideo = vehicleVideo;
            return ((WebServiceSoap)(this)).ReceiveVideoAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReceiveDeviceResponse WebServiceSoap.ReceiveDevice(ReceiveDeviceRequest request) {
            return base.Channel.ReceiveDevice(request);
        }
        
        /// <summary>
        /// Same pattern; the argument is stored in the request body's DeviceData member.
        /// </summary>
        public string ReceiveDevice(SiteDevice DeviceData) {
            ReceiveDeviceRequest inValue = new ReceiveDeviceRequest();
            inValue.Body = new ReceiveDeviceRequestBody();
            inValue.Body.DeviceData = DeviceData;
            ReceiveDeviceResponse retVal = ((WebServiceSoap)(this)).ReceiveDevice(inValue);
            return retVal.Body.ReceiveDeviceResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<ReceiveDeviceResponse> WebServiceSoap.ReceiveDeviceAsync(ReceiveDeviceRequest request) {
            return base.Channel.ReceiveDeviceAsync(request);
        }
        
        /// <summary>
        /// Returns the Task of the full device response without unwrapping its result string.
        /// </summary>
        public global::System.Threading.Tasks.Task<ReceiveDeviceResponse> ReceiveDeviceAsync(SiteDevice DeviceData) {
            ReceiveDeviceRequest inValue = new ReceiveDeviceRequest();
            inValue.Body = new ReceiveDeviceRequestBody();
            inValue.Body.DeviceData = DeviceData;
            return ((WebServiceSoap)(this)).ReceiveDeviceAsync(inValue);
        }
    }
}

#pragma warning restore CS1591
