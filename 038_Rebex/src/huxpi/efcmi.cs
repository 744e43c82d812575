/*
 * Looks up an implementation by interface type; the class constraint means a result can be null.
 */
namespace huxpi
{
    internal interface efcmi
    {
        TInterface qqijp<TInterface>()
            where TInterface : class;
    }
}
