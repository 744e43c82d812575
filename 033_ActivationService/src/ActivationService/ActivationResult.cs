namespace ActivationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivationResult", Namespace="http://schemas.datacontract.org/2004/07/CaldaNixLicencing")]
    internal class ActivationResult : object {
        
        private System.Guid ActivationIDField;
        
        private bool ActivationSuccessfulField;
        
        private byte[] DataField;
        
        private ActivationState StateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Guid ActivationID {
            get {
                return this.ActivationIDField;
            }
            set {
                this.ActivationIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool ActivationSuccessful {
            get {
                return this.ActivationSuccessfulField;
            }
            set {
                this.ActivationSuccessfulField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal byte[] Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ActivationState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
    }
}
