/*
 * Observable source whose Subscribe takes an IObserverSink and returns an IDisposable.
 */
namespace swhhl {
    internal interface IObservableSource<T> {
        System.IDisposable Subscribe(IObserverSink<T> observer);
    }
}
