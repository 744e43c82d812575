/*
 * A two-member enum whose zero member, Value0, is also its default value.
 */
namespace qgyzs
{
    public enum HashAlgorithmType
    {
        Value0 = 0,
        Value1 = 1
    }
}
