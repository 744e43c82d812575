/*
 * Throws a KeyNotFoundException that names the missing keys. DoesNotReturn lets nullable analysis
 * treat code after a call as unreachable.
 */
namespace htvby;

public static class ThrowHelper
{
    /// <exception cref="T:System.Collections.Generic.KeyNotFoundException"></exception>
    [System.Diagnostics.CodeAnalysis.DoesNotReturn]
    public static void ThrowKeyNotFound(string names)
        => throw lwwhf.dydda(
            lwwhf.hvvdp(
                lwwhf.jvwkb(new System.Collections.Generic.KeyNotFoundException(ai.ay(9081) + names + ai.ay(9087))),
                ai.ay(12948) + names + ai.ay(692)),
            haudf.lcwcn);
}
