using System.Security.Cryptography;

namespace kyuro;

internal class gmkdp : kgcdz
{
    /// <summary>
    /// Initializes a new instance of the <see cref="gmkdp"/> class.
    /// </summary>
    internal gmkdp(yuwnw bCryptSymmetricAlgorithmDescriptor) : base(bCryptSymmetricAlgorithmDescriptor)
    {
    }

    /// <summary>
    /// The IV is always dropped, so the base receives null whatever the caller passes.
    /// </summary>
    internal override ICryptoTransform oewvh(wqung direction, byte[] rgbKey, byte[] rgbIV)
    {
        return base.oewvh(direction, rgbKey, null);
    }
}
