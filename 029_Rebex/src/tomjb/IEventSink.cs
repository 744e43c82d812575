/*
 * Receives vqoor event data through a single Handle method.
 */
namespace tomjb;

internal interface IEventSink
{
    void Handle(vqoor eventData);
}
