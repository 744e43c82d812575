/*
 * Int-backed enumeration with two members, zero and one.
 */
namespace njybm {
    internal enum SideKind : int {
        Value0 = 0,
        Value1 = 1,
    }
}
