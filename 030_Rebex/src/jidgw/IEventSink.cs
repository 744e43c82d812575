/*
 * Sink contract whose single Handle method takes one xpwaz item.
 */
namespace jidgw
{
    internal interface IEventSink
    {
        void Handle(xpwaz item);
    }
}
