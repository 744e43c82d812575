/*
 * Three-valued enum; default(PriorityKind) equals Value0.
 */
namespace swhhl {
    internal enum PriorityKind {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
