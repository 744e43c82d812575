/*
 * Contract that maps one byte array, h, to another.
 */
namespace huxpi
{
    internal interface krfre
    {
        byte[] zpzzg(byte[] h);
    }
}
