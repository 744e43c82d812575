/*
 * Three-valued enum; Value0 is zero and is therefore the default.
 */
namespace swhhl {
    internal enum SelectionKind {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
