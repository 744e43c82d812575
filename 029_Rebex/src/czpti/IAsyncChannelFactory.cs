/*
 * Creates channels to a target and port; the factory itself is disposed asynchronously.
 */
namespace czpti
{
    using czpti;

    internal interface IAsyncChannelFactory : System.IAsyncDisposable
    {
        figsx CreateChannel(dscuc target, int port, gkshh options, qgyit context);
    }
}
