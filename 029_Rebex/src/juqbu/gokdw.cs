/*
 * Public interface whose vlovk returns an fasqz for an rhoyn, a string and a vaxvl.
 */
namespace juqbu
{
    public interface gokdw
    {
        fasqz vlovk(rhoyn p0, string p1, vaxvl p2);
    }
}
