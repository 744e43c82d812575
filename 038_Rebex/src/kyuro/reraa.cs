using System.Security.Cryptography;

namespace kyuro;

/// <summary>
/// Adds nothing to kgcdz. The descriptor alone determines the cipher and mode.
/// </summary>
internal class reraa : kgcdz
{
    /// <summary>
    /// Initializes a new instance of the <see cref="reraa"/> class.
    /// </summary>
    internal reraa(yuwnw bCryptSymmetricAlgorithmDescriptor) : base(bCryptSymmetricAlgorithmDescriptor)
    {
    }
}
