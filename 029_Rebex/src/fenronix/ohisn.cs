/*
 * Byte-backed enum with a single zero member, wutjf.
 */
namespace fenronix
{
    internal enum ohisn : byte
    {
        wutjf = 0,
    }
}
