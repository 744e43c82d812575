namespace Rebex.Security.Cryptography.Hashing.Argon2
{
    /// <summary>
    /// Argon2 versions.
    /// </summary>
    internal enum ArgonType
    {
        /// <summary>
        /// Argon2d version with faster data-depending memory access.
        /// </summary>
        Argon2d,

        /// <summary>
        /// Argon2i version with slower data-independent memory access.
        /// </summary>
        Argon2i,

        /// <summary>
        /// Argon2id version with mix of memory accesses.
        /// </summary>
        Argon2id
    }
}
