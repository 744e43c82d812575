/*
 * Contract for attaching to a target and receiving notifications that carry a source and
 * arguments.
 */
namespace brjca
{
    public interface IEventSubscription
    {
        void Attach(gtdtd target);
        void Notify(jaoay source, kntjb args);
    }
}
