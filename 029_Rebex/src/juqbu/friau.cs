/*
 * Enum of three values, 0 to 2; esgbz.beisv reports one.
 */
namespace juqbu
{
    enum friau
    {
        laytu = 0,
        wkvuy = 1,
        sthce = 2,
    }
}
