/*
 * Integer codes 0, 1, 2 and 4. Value0 is the default.
 */
namespace qgyzs
{
    using Rebex.Security.Certificates;
    using System.Runtime.CompilerServices;

    public enum KeyType
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4
    }
}
