/*
 * Sparse enum: the values 3 and 5 have no named member.
 */
namespace swhhl {
    internal enum LevelKind {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value6 = 6,
        Value7 = 7,
    }
}
