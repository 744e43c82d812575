using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// A wrapper for a safe usage of static information about HKDF algorithm and the <see cref="AsymmetricKeyAlgorithmId"/>.
    /// </summary>
    internal class HkdfAlgorithmInfo
    {
        /// <summary>
        /// Initializes an instance of <see cref="HkdfAlgorithmInfo"/> for built-in algorithm.
        /// </summary>
        /// <param name="id">Id of the algorithm.</param>
        /// <param name="algorithm">Instance of the algorithm.</param>
        public HkdfAlgorithmInfo(AsymmetricKeyAlgorithmId id, BuiltInHashAlgorithm algorithm)
        {
            // IsCombined and UsesMlKem keep their default false here.
            AlgorithmId = id;
            BuiltIn = algorithm;
            UsesBuiltIn = true;
            UsesExternal = false;
        }

        /// <summary>
        /// Initializes an instance of <see cref="HkdfAlgorithmInfo"/> for specific/external algorithm.
        /// </summary>
        /// <param name="id">Id of the algorithm.</param>
        /// <param name="external">Instance of the external algorithm.</param>
        public HkdfAlgorithmInfo(AsymmetricKeyAlgorithmId id, ExternalHashAlgorithm external)
        {
            AlgorithmId = id;
            External = external;
            UsesExternal = true;
            UsesBuiltIn = false;
            IsCombined = false;
        }

        /// <summary>
        /// Pure ML-KEM info carries no algorithm id, so AlgorithmId is null and neither hash flag
        /// is set.
        /// </summary>
        public HkdfAlgorithmInfo(MlKemAlgorithmInfo mlKemAlgorithmInfo)
        {
            if (mlKemAlgorithmInfo == null)
            {
                throw new ArgumentNullException(nameof(mlKemAlgorithmInfo));
            }

            MlKemInfo = mlKemAlgorithmInfo;
            AlgorithmId = null;
            UsesMlKem = true;
            UsesExternal = false;
            UsesBuiltIn = false;
            IsCombined = false;
        }

        /// <summary>
        /// Combined form: both the external hash and ML-KEM flags are true, and IsCombined marks
        /// that both parts apply.
        /// </summary>
        public HkdfAlgorithmInfo(AsymmetricKeyAlgorithmId id, ExternalHashAlgorithm external, MlKemAlgorithmInfo mlKemAlgorithmInfo)
        {
            if (mlKemAlgorithmInfo == null)
            {
                throw new ArgumentNullException(nameof(mlKemAlgorithmInfo));
            }

            AlgorithmId = id;
            External = external;
            UsesExternal = true;
            UsesBuiltIn = false;
            MlKemInfo = mlKemAlgorithmInfo;
            UsesMlKem = true;
            // IsCombined has a public setter, so it can later disagree with the Uses flags set
            // here.
            IsCombined = true;
        }

        /// <summary>
        /// Gets the algorithm info (if available).
        /// </summary>
        public MlKemAlgorithmInfo MlKemInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the value indicating if specific algorithm instance is used.
        /// </summary>
        public bool UsesExternal
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the <see cref="AsymmetricKeyAlgorithmId"/> for this algorithm.
        /// </summary>
        public AsymmetricKeyAlgorithmId? AlgorithmId
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the external hash algorithm instance.
        /// </summary>
        public ExternalHashAlgorithm External
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the built-in hash algorithm instance.
        /// </summary>
        public BuiltInHashAlgorithm BuiltIn
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the value of built-in algorithm usage.
        /// </summary>
        public bool UsesBuiltIn
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the value of ML-KEM algorithm usage.
        /// </summary>
        public bool UsesMlKem
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the value indicating whether combined info is used.
        /// </summary>
        /// <returns><see langword="true"/> if combined algorithms is used, <see langword="false"/> otherwise.</returns>
        public bool IsCombined
        {
            get;
            set;
        }
    }
}
