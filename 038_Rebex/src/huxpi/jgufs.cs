/*
 * Enum of 1 and 2, so default(jgufs), which is 0, matches no member.
 */
namespace huxpi
{
    internal enum jgufs
    {
        splkg = 1,
        aqwqq = 2,
    }
}
