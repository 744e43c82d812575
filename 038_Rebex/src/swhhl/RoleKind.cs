/*
 * Two roles valued 1 and 2; zero matches no member.
 */
namespace swhhl {
    internal enum RoleKind {
        First = 1,
        Second = 2,
    }
}
