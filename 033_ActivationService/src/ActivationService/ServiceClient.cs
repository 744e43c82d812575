namespace ActivationService {
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class ServiceClient : System.ServiceModel.ClientBase<IService>, IService {
        
        public ServiceClient() : 
                base(ServiceClient.GetDefaultBinding(), ServiceClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_IService.ToString();
        }
        
        public ServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(ServiceClient.GetBindingForEndpoint(endpointConfiguration), ServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ActivationResult PerformActivation(string MachineHash, System.Guid LicenceKey, int Port) {
            return base.Channel.PerformActivation(MachineHash, LicenceKey, Port);
        }
        
        public System.Threading.Tasks.Task<ActivationResult> PerformActivationAsync(string MachineHash, System.Guid LicenceKey, int Port) {
            return base.Channel.PerformActivationAsync(MachineHash, LicenceKey, Port);
        }
        
        public bool UpdateActivation(System.Guid ActivationID, string MachineHash, int Port) {
            return base.Channel.UpdateActivation(ActivationID, MachineHash, Port);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateActivationAsync(System.Guid ActivationID, string MachineHash, int Port) {
            return base.Channel.UpdateActivationAsync(ActivationID, MachineHash, Port);
        }
        
        public ActivationResult RefreshActivation(string MachineHash, System.Guid ActivationId, int Port) {
            return base.Channel.RefreshActivation(MachineHash, ActivationId, Port);
        }
        
        public System.Threading.Tasks.Task<ActivationResult> RefreshActivationAsync(string MachineHash, System.Guid ActivationId, int Port) {
            return base.Channel.RefreshActivationAsync(MachineHash, ActivationId, Port);
        }
        
        public string RequestMigration(string OldKey, string NewEmailAddress) {
            return base.Channel.RequestMigration(OldKey, NewEmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> RequestMigrationAsync(string OldKey, string NewEmailAddress) {
            return base.Channel.RequestMigrationAsync(OldKey, NewEmailAddress);
        }
        
        public LicenceSummary[] GetLicenceSummaries(System.Guid[] LicenceKeys) {
            return base.Channel.GetLicenceSummaries(LicenceKeys);
        }
        
        public System.Threading.Tasks.Task<LicenceSummary[]> GetLicenceSummariesAsync(System.Guid[] LicenceKeys) {
            return base.Channel.GetLicenceSummariesAsync(LicenceKeys);
        }
        
        public LicenceSummary GetLicenceSummary(System.Guid LicenceKey) {
            return base.Channel.GetLicenceSummary(LicenceKey);
        }
        
        public System.Threading.Tasks.Task<LicenceSummary> GetLicenceSummaryAsync(System.Guid LicenceKey) {
            return base.Channel.GetLicenceSummaryAsync(LicenceKey);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IService)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IService)) {
                return new System.ServiceModel.EndpointAddress("http://localhost:55495/Service.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return ServiceClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IService);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return ServiceClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IService);
        }
        
        public enum EndpointConfiguration {
            BasicHttpBinding_IService,
        }
    }
}
