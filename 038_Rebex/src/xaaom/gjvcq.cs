/*
 * Generic get and set of values keyed by an owner object plus a string key.
 */
namespace xaaom;

internal interface gjvcq
{
    T rdwjk<T>(object owner, string key);

    void lqrmp<T>(object owner, string key, T value);
}
