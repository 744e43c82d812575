/*
 * Byte-backed two-value enum; opktw is zero and the default.
 */
namespace fenronix
{
    internal enum yomoo : byte
    {
        opktw = 0,
        jdqku = 1,
    }
}
