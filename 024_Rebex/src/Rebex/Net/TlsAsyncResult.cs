using System;
using System.Threading;

namespace Rebex.Net
{
    /// <summary>
    /// Tracks one Begin/End operation; failures surface only through End, always as a TlsException.
    /// </summary>
    internal class TlsAsyncResult : IAsyncResult
    {
        // object providing this TlsAsyncResult
        private Object asyncObject;

        // state object assigned to this operation in BeginX call
        private Object stateObject;

        // user callback method
        private AsyncCallback callback;

        // name of the asynchronously called metod
        private string method;

        // async operation result 
        private object result = null;

        // exception thrown in async operation
        private Exception error = null;

        // is the operation completed?
        private bool completed = false;

        // was the result of this asyncop retreived?
        private bool endCalled = false;

        // this event is signaled when the async opration is completed
        private ManualResetEvent resetEvent = new ManualResetEvent(false);

        public TlsAsyncResult(Object asyncObject, string method, AsyncCallback callback, Object state)
        {
            this.asyncObject = asyncObject;
            this.callback = callback;
            this.stateObject = state;
            this.method = method;
        }

        #region IAsyncResult Members

        public Object AsyncState
        {
            get { return this.stateObject; }
        }

        public WaitHandle AsyncWaitHandle
        {
            get { return this.resetEvent; }
        }

        /// <summary>
        /// Always false, even when the work finishes before Begin returns, so callers must not rely
        /// on this flag.
        /// </summary>
        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public bool IsCompleted
        {
            get { return this.completed; }
        }

        #endregion

        public Object AsyncObject
        {
            get { return asyncObject; }
        }

        public string Method
        {
            get { return method; }
        }

        /// <summary>
        /// Marks completion and signals waiters before the callback runs, so a callback that calls
        /// End or waits on AsyncWaitHandle sees the operation complete and does not block.
        /// </summary>
        public void Finish()
        {
            this.completed = true;
            this.resetEvent.Set();
            try
            {
                if (this.callback != null)
                    this.callback(this);
            }
            catch
            {
                // application should not throw unhandled exceptions 
                // from the callback function
            }
        }

        /// <summary>
        /// May be called once only; a second call throws InvalidOperationException even if the
        /// first call threw.
        /// </summary>
        public Object End(String method)
        {
            if (this.endCalled)
                throw new InvalidOperationException(String.Format("End{0} was already called for this operation.", method));

            this.endCalled = true;
            if (this.error != null)
                // all exceptions must be of TlsException type
                if (this.error as TlsException == null)
                    throw new TlsException("An exception in secure communication has occured.", this.error);
                else
                    throw new TlsException(this.error.Message, this.error);
            else
                return this.result;
        }

        /// <summary>
        /// Setting a result clears any earlier error, and SetError clears any result, so End
        /// reports whichever was set last.
        /// </summary>
        public void SetResult(Object result)
        {
            this.result = result;
            this.error = null;
        }

        public void SetError(Exception error)
        {
            this.result = null;
            this.error = error;
        }
    }
}
