/*
 * Integer codes 1 to 4. default(HashAlgorithmId) is 0, which no member names.
 */
namespace qgyzs
{
    public enum HashAlgorithmId
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4
    }
}
