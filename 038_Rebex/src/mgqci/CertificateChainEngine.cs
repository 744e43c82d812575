/*
 * Enumerates chain engine choices: Default is 0, Builtin and Native follow implicitly as 1 and 2,
 * and Unknown is -1.
 */
using System;

namespace mgqci
{
    public enum CertificateChainEngine
    {
        Default = 0,
        Builtin,
        [Obsolete("CertificateChainEngine.Native has been deprecated. Please use Rebex.Common.Native assembly instead.")]
        Native,
        Unknown = -1
    }
}
