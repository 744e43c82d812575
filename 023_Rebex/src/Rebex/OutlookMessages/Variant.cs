/*
 * Four variant values with explicit numbers 0 through 3; default is Variant0.
 */
namespace Rebex.OutlookMessages {
    internal enum Variant
    {
        Variant0 = 0,
        Variant1 = 1,
        Variant2 = 2,
        Variant3 = 3
    }
}
