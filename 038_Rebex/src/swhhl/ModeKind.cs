/*
 * Three-valued int enum; Value0 is the default.
 */
namespace swhhl {
    internal enum ModeKind {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
