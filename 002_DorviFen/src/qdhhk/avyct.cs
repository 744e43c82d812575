/*
 * Session choice with no bvche: cvrac always returns null.
 */
namespace qdhhk;

public struct avyct : sauqo
{
    public bvche? cvrac()
    {
        return null;
    }
}
