/*
 * Three-way lookup outcome; NotFound is zero, so it is the default.
 */
using xaaom;

namespace xaaom
{
    internal enum PublicKeyLookupResult
    {
        NotFound,
        Pending,
        Found,
    }
}
