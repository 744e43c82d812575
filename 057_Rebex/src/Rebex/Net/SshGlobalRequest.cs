/*
 * Tracks one SSH global request and its kind. Either Finish overload marks it done, and only the
 * overload that takes a success reply keeps that reply's arguments, so Arguments stays null
 * otherwise.
 */
namespace Rebex.Net
{
    internal class SshGlobalRequest
    {
        private readonly ConnectGlobalRequest _request;
        private readonly GlobalRequestKind _kind;
        /// <summary>
        /// Set by either Finish overload and never cleared.
        /// </summary>
        private bool _done;
        private object[] _arguments;

        public bool Done { get { return _done; } }
        public object[] Arguments { get { return _arguments; } }
        public ConnectGlobalRequest Request { get { return _request; } }
        public GlobalRequestKind Kind { get { return _kind; } }


        public SshGlobalRequest(ConnectGlobalRequest request, GlobalRequestKind kind)
        {
            _request = request;
            _kind = kind;
        }

        public void Finish(ConnectRequestSuccess success)
        {
            _done = true;
            _arguments = success.Arguments;
        }

        public void Finish()
        {
            _done = true;
        }
    }
}
