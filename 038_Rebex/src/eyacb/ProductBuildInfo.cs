/*
 * Returns a new jfwhk on each call, built entirely from fixed constant values.
 */
using eyacb;

namespace eyacb
{
    internal static class ProductBuildInfo
    {
        public static jfwhk Create()
        {
            return new jfwhk(wagtj.htexc, "Common", 9392, "8.0.9392", ".NET 8", aamhl.zlspg);
        }
    }
}
