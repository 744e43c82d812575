/*
 * Four-member int enumeration serving as the type of IPendingOperation.State.
 */
namespace njybm {
    internal enum OperationState : int {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
    }
}
