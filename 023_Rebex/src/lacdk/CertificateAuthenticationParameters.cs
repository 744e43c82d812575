namespace lacdk
{
    /// <summary>
    /// Represents the parameters that can be passed to certificate-based authentication implementations.
    /// </summary>
    class CertificateAuthenticationParameters
    {
        private bool useLocalStore;
        private bool useSmartCard;
        private bool allowInteractiveSelection;
        private bool queryActiveDirectory;
        private uodoh mappingHashAlgorithm;
        private uodoh signatureHashAlgorithm;

        /// <summary>
        /// Internal only, so code outside the assembly cannot set it; it defaults to false.
        /// </summary>
        private bool allowChainlessCertificate; // if set, builder logic can provide chainless certificate
        /// <summary>
        /// Use certificates from local store
        /// </summary>
        public bool UseLocalStore { get { return useLocalStore; } set { useLocalStore = value; } }
        /// <summary>
        /// Use certificates from smart-card
        /// </summary>
        public bool UseSmartCard { get { return useSmartCard; } set { useSmartCard = value; } }
        /// <summary>
        /// Allow interactive selection of certificate
        /// </summary>
        public bool AllowInteractiveSelection { get { return allowInteractiveSelection; } set { allowInteractiveSelection = value; } }
        /// <summary>
        /// Query active directory for certificate mapping
        /// </summary>
        public bool QueryActiveDirectory { get { return queryActiveDirectory; } set { queryActiveDirectory = value; } }
        /// <summary>
        /// Hash algorithm for certificate mapping lookup
        /// </summary>
        public uodoh MappingHashAlgorithm { get { return mappingHashAlgorithm; } set { mappingHashAlgorithm = value; } }
        /// <summary>
        /// Hash algorithm for digital signature
        /// </summary>
        public uodoh SignatureHashAlgorithm { get { return signatureHashAlgorithm; } set { signatureHashAlgorithm = value; } }
        /// <summary>
        /// if set, builder logic can provide chainless certificate
        /// </summary>
        internal bool AllowChainlessCertificate { get { return allowChainlessCertificate; } set { allowChainlessCertificate = value; } }
        /// <summary>
        /// Internal constructor, so instances are only created inside this assembly. Callers get a
        /// preset object and adjust the public properties from there.
        /// </summary>
        internal CertificateAuthenticationParameters()
        {
            // Defaults: smart card and interactive selection are on, while the local store,
            // directory query and chainless certificates stay at the bool default of false.
            // Turning smart card off without enabling the local store leaves no certificate source
            // set.
            UseSmartCard = true;
            AllowInteractiveSelection = true;
            // The mapping and signature hashes get separate defaults, because lookup and signing
            // may use different algorithms.
            MappingHashAlgorithm = uodoh.pqusj;
            SignatureHashAlgorithm = uodoh.kguut;
        }
    }
}
