/*
 * Int-backed enumeration with four consecutive members starting at zero.
 */
namespace njybm {
    internal enum ModeKind : int {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
    }
}
