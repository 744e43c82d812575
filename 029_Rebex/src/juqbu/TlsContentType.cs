/*
 * Byte-sized enum with the same values 20 to 23 as ContentType, plus zero.
 */
namespace juqbu
{
    enum TlsContentType : byte
    {
        hiqlk = 0,
        nuokn = 20,
        hoqgx = 21,
        xgorm = 22,
        yeual = 23,
    }
}
