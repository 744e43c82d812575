/*
 * Values start at 1, so default(PairKind) matches no member.
 */
namespace swhhl {
    internal enum PairKind {
        First = 1,
        Second = 2,
    }
}
