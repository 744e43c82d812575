/*
 * Observer that receives values, an error, or a completion notice.
 */
namespace swhhl {
    internal interface IObserverSink<T> {
        void OnCompleted();
        void OnError(System.Exception error);
        void OnNext(T value);
    }

}
