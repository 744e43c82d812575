/*
 * Three consecutive values from zero; fields that are never set read as Value0.
 */
namespace swhhl {
    internal enum PolicyKind {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }
}
