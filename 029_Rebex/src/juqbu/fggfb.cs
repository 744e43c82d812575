/*
 * Public enum of three consecutive values, 0 to 2.
 */
namespace juqbu
{
    public enum fggfb
    {
        kfhxg = 0,
        aohdy = 1,
        oaolv = 2,
    }
}
