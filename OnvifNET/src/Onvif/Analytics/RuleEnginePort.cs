namespace OnvifNET.Onvif.Analytics
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", ConfigurationName="Onvif.Analytics.RuleEnginePort")]
    public interface RuleEnginePort
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetSupportedRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedRules")]
        OnvifNET.Onvif.Analytics.SupportedRules GetSupportedRules(string ConfigurationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetSupportedRules", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedRules")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.SupportedRules> GetSupportedRulesAsync(string ConfigurationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/CreateRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        OnvifNET.Onvif.Analytics.CreateRulesResponse CreateRules(OnvifNET.Onvif.Analytics.CreateRulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/CreateRules", ReplyAction="*")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.CreateRulesResponse> CreateRulesAsync(OnvifNET.Onvif.Analytics.CreateRulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/DeleteRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        OnvifNET.Onvif.Analytics.DeleteRulesResponse DeleteRules(OnvifNET.Onvif.Analytics.DeleteRulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/DeleteRules", ReplyAction="*")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.DeleteRulesResponse> DeleteRulesAsync(OnvifNET.Onvif.Analytics.DeleteRulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Rule")]
        OnvifNET.Onvif.Analytics.GetRulesResponse GetRules(OnvifNET.Onvif.Analytics.GetRulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetRules", ReplyAction="*")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.GetRulesResponse> GetRulesAsync(OnvifNET.Onvif.Analytics.GetRulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/ModifyRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnvifNET.Onvif.Analytics.MessageDescription))]
        OnvifNET.Onvif.Analytics.ModifyRulesResponse ModifyRules(OnvifNET.Onvif.Analytics.ModifyRulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/ModifyRules", ReplyAction="*")]
        System.Threading.Tasks.Task<OnvifNET.Onvif.Analytics.ModifyRulesResponse> ModifyRulesAsync(OnvifNET.Onvif.Analytics.ModifyRulesRequest request);
    }
}
