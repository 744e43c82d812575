/*
 * Int-backed enumeration with seven consecutive members starting at zero.
 */
namespace njybm {
    internal enum StageKind : int {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
    }
}
