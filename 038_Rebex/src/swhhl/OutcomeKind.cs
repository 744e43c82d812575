/*
 * Three-valued enum; the zero-valued Value0 is the default.
 */
namespace swhhl {
    internal enum OutcomeKind {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
