/*
 * None is -1, not 0, so default(OrderingKind) matches no member.
 */
namespace swhhl {
    internal enum OrderingKind {
        None = -1,
        First = 1,
        Second = 2,
    }
}
