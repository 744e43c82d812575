/*
 * Exposes a bool test, wmmeq, and a wtmgk through pqzvh.
 */
namespace juqbu
{
    interface begfm
    {
        bool wmmeq();
        wtmgk pqzvh { get; }
    }
}
