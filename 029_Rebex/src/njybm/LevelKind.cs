/*
 * Int-backed enumeration with three consecutive members starting at zero.
 */
namespace njybm {
    internal enum LevelKind : int {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
