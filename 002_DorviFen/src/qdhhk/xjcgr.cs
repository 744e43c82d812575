/*
 * Returned for the Windows shell type; cvrac always returns null.
 */
namespace qdhhk;

public struct xjcgr : sauqo
{
    public bvche? cvrac()
    {
        return null;
    }
}
