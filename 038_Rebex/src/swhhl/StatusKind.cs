/*
 * Three-valued enum with Value0 as the zero default.
 */
namespace swhhl {
    internal enum StatusKind {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
