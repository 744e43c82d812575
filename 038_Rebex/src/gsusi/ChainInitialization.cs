using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace gsusi {
    /// <summary>
    /// The option specifies what the filter should do to initialize the chain .
    /// </summary>
    public enum ChainInitialization {
        /// <summary>
        /// Invalid, for default value.
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// Flow will not be chained, to be done manually.
        /// </summary>
        None = 1,
        /// <summary>
        /// Chain will be formed in compression direction only.
        /// </summary>
        CompressionOnly = 2,
        /// <summary>
        /// Chain will be formed including both compression and decompression.
        /// </summary>
        Both = 4,
    }

}
