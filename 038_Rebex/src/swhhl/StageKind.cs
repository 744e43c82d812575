/*
 * Three consecutive values; default(StageKind) is Value0.
 */
namespace swhhl {
    internal enum StageKind {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
