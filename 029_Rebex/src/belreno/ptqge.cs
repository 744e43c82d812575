/*
 * The only member is hbcpe, which is 0 and so also default(ptqge); jpscj.pgrzz takes it.
 */
namespace belreno
{
    public enum ptqge
    {
        hbcpe = 0
    }
}
