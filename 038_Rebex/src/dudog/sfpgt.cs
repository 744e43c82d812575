/*
 * Declares a contract for completing a TaskCompletionSource<T> with a value, with one or several
 * exceptions, or as canceled. Each outcome has a bool-returning method and a void method with the
 * same arguments, matching the TrySet and Set shapes of TaskCompletionSource.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace dudog {

    internal interface sfpgt<T> {
        bool kftjp(T value, TaskCompletionSource<T> completionSource);
        void wpidu(T value, TaskCompletionSource<T> completionSource);
        bool uvtuv(IEnumerable<System.Exception> exceptions, TaskCompletionSource<T> completionSource);
        bool rcjnp(System.Exception exception, TaskCompletionSource<T> completionSource);
        void arscq(IEnumerable<System.Exception> exceptions, TaskCompletionSource<T> completionSource);
        void dlpde(System.Exception exception, TaskCompletionSource<T> completionSource);
        bool bccnt(TaskCompletionSource<T> completionSource);
        void xwibr(TaskCompletionSource<T> completionSource);
    }


// End of namespace.
}
