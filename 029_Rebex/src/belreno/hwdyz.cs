/*
 * Extends zczwc with sovao, which returns an unsigned 64-bit value.
 */
namespace belreno
{
    interface hwdyz : zczwc
    {
        ulong sovao();
    }
}
