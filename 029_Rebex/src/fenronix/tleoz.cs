/*
 * Turns a umcae package into a byte buffer.
 */
namespace fenronix
{
    internal interface tleoz
    {
        xmfen<byte> ngcmr(umcae package);
    }
}
