/*
 * Byte codes: vobza is 0, kfmix is 0x14 (20), uzvmr follows as 21, ochsk is 22 and deqij follows
 * as 23.
 */
namespace belreno
{
    enum jqpyt : byte
    {
        vobza = 0x00,

        kfmix = 0x14,

        uzvmr,

        ochsk = 0x16,

        deqij
    }
}
