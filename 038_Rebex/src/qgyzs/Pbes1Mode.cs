/*
 * A two-value mode selector. Value0 is also what default(Pbes1Mode) yields.
 */
namespace qgyzs
{
    public enum Pbes1Mode
    {
        Value0 = 0,
        Value1 = 1
    }
}
