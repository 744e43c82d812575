/*
 * Byte codes starting at 0x14, so ysxnh, mwugy and ttijd take 21, 22 and 23 by implicit increment.
 */
namespace belreno
{
    enum ContentType : byte
    {
        jcgzn = 0x14,

        ysxnh,

        mwugy,

        ttijd
    }
}
