/*
 * Contract with an int size property and two methods that share one input-to-output buffer
 * signature.
 */
namespace xaaom;

internal interface cdgsj
{
    int etjcl { get; }

    void xbmcc(byte[] input, int inputOffset, byte[] output, int outputOffset);

    void fsxia(byte[] input, int inputOffset, byte[] output, int outputOffset);
}
