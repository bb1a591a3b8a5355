namespace OnvifNET.Onvif.Analytics {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsModules", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class CreateAnalyticsModulesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=0)]
        public string ConfigurationToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AnalyticsModule")]
        public Config[] AnalyticsModule;
        
        public CreateAnalyticsModulesRequest() {
        }
        
        public CreateAnalyticsModulesRequest(string ConfigurationToken, Config[] AnalyticsModule) {
            this.ConfigurationToken = ConfigurationToken;
            this.AnalyticsModule = AnalyticsModule;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteAnalyticsModules", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class DeleteAnalyticsModulesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=0)]
        public string ConfigurationToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AnalyticsModuleName")]
        public string[] AnalyticsModuleName;
        
        public DeleteAnalyticsModulesRequest() {
        }
        
        public DeleteAnalyticsModulesRequest(string ConfigurationToken, string[] AnalyticsModuleName) {
            this.ConfigurationToken = ConfigurationToken;
            this.AnalyticsModuleName = AnalyticsModuleName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyAnalyticsModules", WrapperNamespace="http://www.onvif.org/ver20/analytics/wsdl", IsWrapped=true)]
    public class ModifyAnalyticsModulesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=0)]
        public string ConfigurationToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AnalyticsModule")]
        public Config[] AnalyticsModule;
        
        public ModifyAnalyticsModulesRequest() {
        }
        
        public ModifyAnalyticsModulesRequest(string ConfigurationToken, Config[] AnalyticsModule) {
            this.ConfigurationToken = ConfigurationToken;
            this.AnalyticsModule = AnalyticsModule;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AnalyticsEnginePortClient : System.ServiceModel.ClientBase<AnalyticsEnginePort>, AnalyticsEnginePort {
        
        public AnalyticsEnginePortClient() {
        }
        
        public AnalyticsEnginePortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AnalyticsEnginePortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AnalyticsEnginePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AnalyticsEnginePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        public SupportedAnalyticsModules GetSupportedAnalyticsModules(string ConfigurationToken) {
            return base.Channel.GetSupportedAnalyticsModules(ConfigurationToken);
        }
        
        public System.Threading.Tasks.Task<SupportedAnalyticsModules> GetSupportedAnalyticsModulesAsync(string ConfigurationToken) {
            return base.Channel.GetSupportedAnalyticsModulesAsync(ConfigurationToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateAnalyticsModulesResponse AnalyticsEnginePort.CreateAnalyticsModules(CreateAnalyticsModulesRequest request) {
            return base.Channel.CreateAnalyticsModules(request);
        }
        
        public void CreateAnalyticsModules(string ConfigurationToken, Config[] AnalyticsModule) {
            CreateAnalyticsModulesRequest inValue = new CreateAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModule = AnalyticsModule;
            CreateAnalyticsModulesResponse retVal = ((AnalyticsEnginePort)(this)).CreateAnalyticsModules(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateAnalyticsModulesResponse> AnalyticsEnginePort.CreateAnalyticsModulesAsync(CreateAnalyticsModulesRequest request) {
            return base.Channel.CreateAnalyticsModulesAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreateAnalyticsModulesResponse> CreateAnalyticsModulesAsync(string ConfigurationToken, Config[] AnalyticsModule) {
            CreateAnalyticsModulesRequest inValue = new CreateAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModule = AnalyticsModule;
            return ((AnalyticsEnginePort)(this)).CreateAnalyticsModulesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteAnalyticsModulesResponse AnalyticsEnginePort.DeleteAnalyticsModules(DeleteAnalyticsModulesRequest request) {
            return base.Channel.DeleteAnalyticsModules(request);
        }
        
        public void DeleteAnalyticsModules(string ConfigurationToken, string[] AnalyticsModuleName) {
            DeleteAnalyticsModulesRequest inValue = new DeleteAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModuleName = AnalyticsModuleName;
            DeleteAnalyticsModulesResponse retVal = ((AnalyticsEnginePort)(this)).DeleteAnalyticsModules(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteAnalyticsModulesResponse> AnalyticsEnginePort.DeleteAnalyticsModulesAsync(DeleteAnalyticsModulesRequest request) {
            return base.Channel.DeleteAnalyticsModulesAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteAnalyticsModulesResponse> DeleteAnalyticsModulesAsync(string ConfigurationToken, string[] AnalyticsModuleName) {
            DeleteAnalyticsModulesRequest inValue = new DeleteAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModuleName = AnalyticsModuleName;
            return ((AnalyticsEnginePort)(this)).DeleteAnalyticsModulesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAnalyticsModulesResponse AnalyticsEnginePort.GetAnalyticsModules(GetAnalyticsModulesRequest request) {
            return base.Channel.GetAnalyticsModules(request);
        }
        
        public Config[] GetAnalyticsModules(string ConfigurationToken) {
            GetAnalyticsModulesRequest inValue = new GetAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            GetAnalyticsModulesResponse retVal = ((AnalyticsEnginePort)(this)).GetAnalyticsModules(inValue);
            return retVal.AnalyticsModule;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAnalyticsModulesResponse> AnalyticsEnginePort.GetAnalyticsModulesAsync(GetAnalyticsModulesRequest request) {
            return base.Channel.GetAnalyticsModulesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAnalyticsModulesResponse> GetAnalyticsModulesAsync(string ConfigurationToken) {
            GetAnalyticsModulesRequest inValue = new GetAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            return ((AnalyticsEnginePort)(this)).GetAnalyticsModulesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyAnalyticsModulesResponse AnalyticsEnginePort.ModifyAnalyticsModules(ModifyAnalyticsModulesRequest request) {
            return base.Channel.ModifyAnalyticsModules(request);
        }
        
        public void ModifyAnalyticsModules(string ConfigurationToken, Config[] AnalyticsModule) {
            ModifyAnalyticsModulesRequest inValue = new ModifyAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModule = AnalyticsModule;
            ModifyAnalyticsModulesResponse retVal = ((AnalyticsEnginePort)(this)).ModifyAnalyticsModules(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ModifyAnalyticsModulesResponse> AnalyticsEnginePort.ModifyAnalyticsModulesAsync(ModifyAnalyticsModulesRequest request) {
            return base.Channel.ModifyAnalyticsModulesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ModifyAnalyticsModulesResponse> ModifyAnalyticsModulesAsync(string ConfigurationToken, Config[] AnalyticsModule) {
            ModifyAnalyticsModulesRequest inValue = new ModifyAnalyticsModulesRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            inValue.AnalyticsModule = AnalyticsModule;
            return ((AnalyticsEnginePort)(this)).ModifyAnalyticsModulesAsync(inValue);
        }
    }
}
