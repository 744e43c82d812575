namespace ActivationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivationState", Namespace="http://schemas.datacontract.org/2004/07/CaldaNixLicencing")]
    internal enum ActivationState {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoSuchKey,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExpiredKey,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisabledKey,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LimitReached,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GiftKey,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActivationNotValidForThisHost,
    }
}
