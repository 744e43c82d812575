/*
 * Int enumeration whose values skip 3, running 0 to 2 and 4 to 6.
 */
namespace njybm {
    internal enum StatusCode : int {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
    }
}
