/*
 * Declares a disposable, awaitable process that starts from a command and arguments and passes an
 * integer to an exit callback.
 */
namespace mhtpo {
    public interface IProcess : System.IDisposable {
        void Start(string command, string arguments, System.Action<int> exited, alfuj context);
        System.Threading.Tasks.Task WaitAsync();
    }
}
