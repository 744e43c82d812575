namespace Rebex.Security.Cryptography.Symmetric
{
    /// <summary>
    /// Describes CHACHA20 implementation types.
    /// </summary>
    internal enum Chacha20ImplementationType
    {
        /// <summary>
        /// Unspecified.
        /// </summary>
        Unspecified = 0,

        /// <summary>
        /// Managed version (.NET).
        /// </summary>
        Managed = 1,

        /// <summary>
        /// Native version with support from CPUs AVX2 instruction set.
        /// </summary>
        Avx2 = 2,

        /// <summary>
        /// ARM implementation, to be used on ARM systems.
        /// </summary>
        Arm = 3
    }
}
