/*
 * Interface whose vnctk returns a bhxfw<byte>, and which exposes two bool flags and a long.
 */
namespace htzcw
{
    internal interface oyaou
    {
        bhxfw<byte> vnctk();
        bool lcpxd
        {
            get;
        }
        long kjdnb
        {
            get;
        }
        bool inrlr
        {
            get;
        }
    }
}
