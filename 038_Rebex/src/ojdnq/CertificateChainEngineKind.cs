/*
 * Default is 0 and Unknown is -1; any use of Native raises a compiler obsolete warning.
 */
using System;
namespace ojdnq;
public enum CertificateChainEngineKind
{
    Default = 0,
    Managed,
    [Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.")]
    Native,
    Unknown = -1
}
