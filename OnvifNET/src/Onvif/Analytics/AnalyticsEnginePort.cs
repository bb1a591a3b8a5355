namespace OnvifNET.Onvif.Analytics
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", ConfigurationName="Onvif.Analytics.AnalyticsEnginePort")]
    public interface AnalyticsEnginePort
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        OnvifNET.Onvif.Analytics.Capabilities GetServiceCapabilities();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.Capabilities> GetServiceCapabilitiesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetSupportedAnalyticsModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedAnalyticsModules")]
        OnvifNET.Onvif.Analytics.SupportedAnalyticsModules GetSupportedAnalyticsModules(string ConfigurationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetSupportedAnalyticsModules", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedAnalyticsModules")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.SupportedAnalyticsModules> GetSupportedAnalyticsModulesAsync(string ConfigurationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/CreateAnalyticsModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        OnvifNET.Onvif.Analytics.CreateAnalyticsModulesResponse CreateAnalyticsModules(OnvifNET.Onvif.Analytics.CreateAnalyticsModulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/CreateAnalyticsModules", ReplyAction="*")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.CreateAnalyticsModulesResponse> CreateAnalyticsModulesAsync(OnvifNET.Onvif.Analytics.CreateAnalyticsModulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/DeleteAnalyticsModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        OnvifNET.Onvif.Analytics.DeleteAnalyticsModulesResponse DeleteAnalyticsModules(OnvifNET.Onvif.Analytics.DeleteAnalyticsModulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/DeleteAnalyticsModules", ReplyAction="*")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.DeleteAnalyticsModulesResponse> DeleteAnalyticsModulesAsync(OnvifNET.Onvif.Analytics.DeleteAnalyticsModulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetAnalyticsModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="AnalyticsModule")]
        OnvifNET.Onvif.Analytics.GetAnalyticsModulesResponse GetAnalyticsModules(OnvifNET.Onvif.Analytics.GetAnalyticsModulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetAnalyticsModules", ReplyAction="*")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.GetAnalyticsModulesResponse> GetAnalyticsModulesAsync(OnvifNET.Onvif.Analytics.GetAnalyticsModulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/ModifyAnalyticsModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        OnvifNET.Onvif.Analytics.ModifyAnalyticsModulesResponse ModifyAnalyticsModules(OnvifNET.Onvif.Analytics.ModifyAnalyticsModulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/ModifyAnalyticsModules", ReplyAction="*")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.ModifyAnalyticsModulesResponse> ModifyAnalyticsModulesAsync(OnvifNET.Onvif.Analytics.ModifyAnalyticsModulesRequest request);
    }
}
