/*
 * Three-valued enum starting at zero; Value0 is the default.
 */
namespace swhhl {
    internal enum PhaseKind {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }

}
