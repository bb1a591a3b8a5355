namespace OnvifNET.Onvif.DeviceIO {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum CapabilityCategory {
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        Analytics,
        
        /// <remarks/>
        Device,
        
        /// <remarks/>
        Events,
        
        /// <remarks/>
        Imaging,
        
        /// <remarks/>
        Media,
        
        /// <remarks/>
        PTZ,
    }
}
