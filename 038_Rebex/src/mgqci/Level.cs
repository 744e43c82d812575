/*
 * Five levels with explicit values 1 through 5, so default(Level), which is 0, matches no named
 * member.
 */
namespace mgqci
{
    public enum Level
    {
        Level1 = 0x01,
        Level2 = 0x02,
        Level3 = 0x03,
        Level4 = 0x04,
        Level5 = 0x05
    }
}
