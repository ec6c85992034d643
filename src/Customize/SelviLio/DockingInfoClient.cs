namespace Customize.SelviLio {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DockingInfoClient : System.ServiceModel.ClientBase<DockingInfo>, DockingInfo {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DockingInfoClient"/> class.
        /// </summary>
        public DockingInfoClient(System.ServiceModel.Description.ServiceEndpoint endpoint) : 
                base(endpoint) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DockingInfoClient"/> class.
        /// </summary>
        public DockingInfoClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DockingInfoClient"/> class.
        /// </summary>
        public DockingInfoClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DockingInfoClient"/> class.
        /// </summary>
        public DockingInfoClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DockingInfoClient"/> class.
        /// </summary>
        public DockingInfoClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DockingInfoClient"/> class.
        /// </summary>
        public DockingInfoClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AlarmInfoResponse DockingInfo.AlarmInfo(AlarmInfo request) {
            return base.Channel.AlarmInfo(request);
        }
        
        public string AlarmInfo(string alarm_id, string process_id, string alarm_state, string company_id, string vehicle_number, string alarm_time, string alarm_location, string alarm_type) {
            AlarmInfo inValue = new AlarmInfo();
            inValue.alarm_id = alarm_id;
            inValue.process_id = process_id;
            inValue.alarm_state = alarm_state;
            inValue.company_id = company_id;
            inValue.vehicle_number = vehicle_number;
            inValue.alarm_time = alarm_time;
            inValue.alarm_location = alarm_location;
            inValue.alarm_type = alarm_type;
            AlarmInfoResponse retVal = ((DockingInfo)(this)).AlarmInfo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AlarmInfoResponse> DockingInfo.AlarmInfoAsync(AlarmInfo request) {
            return base.Channel.AlarmInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<AlarmInfoResponse> AlarmInfoAsync(string alarm_id, string process_id, string alarm_state, string company_id, string vehicle_number, string alarm_time, string alarm_location, string alarm_type) {
            AlarmInfo inValue = new AlarmInfo();
            inValue.alarm_id = alarm_id;
            inValue.process_id = process_id;
            inValue.alarm_state = alarm_state;
            inValue.company_id = company_id;
            inValue.vehicle_number = vehicle_number;
            inValue.alarm_time = alarm_time;
            inValue.alarm_location = alarm_location;
            inValue.alarm_type = alarm_type;
            return ((DockingInfo)(this)).AlarmInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MediumInfoResponse DockingInfo.MediumInfo(MediumInfo request) {
            return base.Channel.MediumInfo(request);
        }
        
        public string MediumInfo(string medium_id, string process_id, string company_id, string vehicle_number, string weigh_time, string medium_name, string medium_weigh) {
            MediumInfo inValue = new MediumInfo();
            inValue.medium_id = medium_id;
            inValue.process_id = process_id;
            inValue.company_id = company_id;
            inValue.vehicle_number = vehicle_number;
            inValue.weigh_time = weigh_time;
            inValue.medium_name = medium_name;
            inValue.medium_weigh = medium_weigh;
            MediumInfoResponse retVal = ((DockingInfo)(this)).MediumInfo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MediumInfoResponse> DockingInfo.MediumInfoAsync(MediumInfo request) {
            return base.Channel.MediumInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<MediumInfoResponse> MediumInfoAsync(string medium_id, string process_id, string company_id, string vehicle_number, string weigh_time, string medium_name, string medium_weigh) {
            MediumInfo inValue = new MediumInfo();
            inValue.medium_id = medium_id;
            inValue.process_id = process_id;
            inValue.company_id = company_id;
            inValue.vehicle_number = vehicle_number;
            inValue.weigh_time = weigh_time;
            inValue.medium_name = medium_name;
            inValue.medium_weigh = medium_weigh;
            return ((DockingInfo)(this)).MediumInfoAsync(inValue);
        }
    }
}
