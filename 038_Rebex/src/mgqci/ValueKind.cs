/*
 * Kinds numbered implicitly from None = 0 to Kind6 = 6, then Kind8 restarts at 8, so 7 is skipped.
 */
namespace mgqci
{
    public enum ValueKind
    {
        None = 0,
        Kind1,
        Kind2,
        Kind3,
        Kind4,
        Kind5,
        Kind6,
        Kind8 = 8,
        Kind9,
        Kind10
    }
}
