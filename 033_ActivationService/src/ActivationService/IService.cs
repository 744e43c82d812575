namespace ActivationService {
    using System.Threading.Tasks;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ActivationService.IService")]
    internal interface IService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/PerformActivation", ReplyAction="http://tempuri.org/IService/PerformActivationResponse")]
        ActivationResult PerformActivation(string MachineHash, System.Guid LicenceKey, int Port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/PerformActivation", ReplyAction="http://tempuri.org/IService/PerformActivationResponse")]
        System.Threading.Tasks.Task<ActivationResult> PerformActivationAsync(string MachineHash, System.Guid LicenceKey, int Port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateActivation", ReplyAction="http://tempuri.org/IService/UpdateActivationResponse")]
        bool UpdateActivation(System.Guid ActivationID, string MachineHash, int Port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateActivation", ReplyAction="http://tempuri.org/IService/UpdateActivationResponse")]
        System.Threading.Tasks.Task<bool> UpdateActivationAsync(System.Guid ActivationID, string MachineHash, int Port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/RefreshActivation", ReplyAction="http://tempuri.org/IService/RefreshActivationResponse")]
        ActivationResult RefreshActivation(string MachineHash, System.Guid ActivationId, int Port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/RefreshActivation", ReplyAction="http://tempuri.org/IService/RefreshActivationResponse")]
        System.Threading.Tasks.Task<ActivationResult> RefreshActivationAsync(string MachineHash, System.Guid ActivationId, int Port);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/RequestMigration", ReplyAction="http://tempuri.org/IService/RequestMigrationResponse")]
        string RequestMigration(string OldKey, string NewEmailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/RequestMigration", ReplyAction="http://tempuri.org/IService/RequestMigrationResponse")]
        System.Threading.Tasks.Task<string> RequestMigrationAsync(string OldKey, string NewEmailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLicenceSummaries", ReplyAction="http://tempuri.org/IService/GetLicenceSummariesResponse")]
        LicenceSummary[] GetLicenceSummaries(System.Guid[] LicenceKeys);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLicenceSummaries", ReplyAction="http://tempuri.org/IService/GetLicenceSummariesResponse")]
        System.Threading.Tasks.Task<LicenceSummary[]> GetLicenceSummariesAsync(System.Guid[] LicenceKeys);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLicenceSummary", ReplyAction="http://tempuri.org/IService/GetLicenceSummaryResponse")]
        LicenceSummary GetLicenceSummary(System.Guid LicenceKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLicenceSummary", ReplyAction="http://tempuri.org/IService/GetLicenceSummaryResponse")]
        System.Threading.Tasks.Task<LicenceSummary> GetLicenceSummaryAsync(System.Guid LicenceKey);
    }
}
