/*
 * Contract for objects that are closed through one asynchronous CloseAsync call.
 */
namespace swhhl {
    internal interface IAsyncCloseable {
        smsua CloseAsync();

    }
}
