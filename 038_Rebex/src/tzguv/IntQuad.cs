/*
 * Mutable value type holding four public int fields.
 */
namespace tzguv;

internal struct IntQuad
{
    public int First;
    public int Second;
    public int Third;
    public int Fourth;
}
