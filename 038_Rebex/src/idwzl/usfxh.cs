/*
 * Runs a delegate call on the thread pool and wraps it in the IAsyncResult pattern. The
 * constructor stores the delegate, its target, an action enum, the arguments and the caller's
 * callback and state. mdyla queues Run, which calls the delegate, keeps its result or exception,
 * signals a ManualResetEvent and then calls the callback. An End-style caller passes the
 * IAsyncResult to ddduj, which checks it, blocks until the event is set and returns it so kwpcy
 * and vnzpa can be read.
 */
using System;
using System.Threading;
using IAsyncResult = System.IAsyncResult;

namespace idwzl
{
    /// <summary>
    /// Represents the status of an asynchronous operation involving the common-language runtime's (CLR) asynchronous programming model.
    /// </summary>
    internal class usfxh : IAsyncResult
    {
        public delegate object wnraw(object obj, Enum id, object[] args);

        private bool completedSynchronously;
        private wnraw invokeCapture;
        private object invokeObj;
        private Enum invokeAction;
        private object[] invokeArgs;
        private object invokeState;
        private AsyncCallback callback;
        private object asyncState;
        private object result;
        private Exception exception;
        private ManualResetEvent waitHandle;
        private int startValue;
        private bool isCompleted;

        public usfxh(bool completedSynchronously, wnraw invokeCapture, object invokeObj, Enum invokeAction, object invokeState, AsyncCallback callback, object asyncState, object[] args)
        {
            this.completedSynchronously = completedSynchronously;
            this.invokeCapture = invokeCapture;
            this.invokeObj = invokeObj;
            this.invokeState = invokeState;
            this.invokeAction = invokeAction;
            invokeArgs = args;
            this.callback = callback;
            this.asyncState = asyncState;
            // The event starts unsignalled and only Run sets it, so a wait blocks until the call
            // finishes and returns at once after that.
            waitHandle = new ManualResetEvent(false);
        }

        public void mdyla()
        {
            if (!ThreadPool.QueueUserWorkItem(Run, null)) throw new NotSupportedException("Unable to start asynchronous operation.");
        }

        void Run(object state)
        {
            // The start tick count is captured when execution starts, not when the object is built.
            startValue = Environment.TickCount;
            try
            {
                result = invokeCapture(invokeObj, invokeAction, invokeArgs);
            }
            catch (Exception ex)
            {
                // The exception is stored, not rethrown on the pool thread, so the End caller can
                // read it from vnzpa.
                exception = ex;
            }
            isCompleted = true;
            // isCompleted is set before the event, and the callback runs after it, so a callback
            // that calls ddduj finds the event already set.
            waitHandle.Set();
            if (callback != null) callback(this);
        }

        public static usfxh ddduj(IAsyncResult asyncResult, object owner, string name, params Enum[] vals)
        {
            usfxh result = asyncResult as usfxh;
            // The owner is compared by reference and the action by value; a result begun on
            // another instance fails here even if its action matches.
            if (result == null || result.invokeObj != owner || Array.IndexOf(vals, result.invokeAction) < 0)
            {
                // The name fills both placeholders, so null gives EndAsync and BeginAsync.
                if (name == null) name = "Async";
                throw new ArgumentException(buqhy.hzwmp("The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", name), "asyncResult");
            }
            if (!result.waitHandle.WaitOne()) throw new NotSupportedException("Unable to finish asynchronous operation.");
            return result;
        }

        void InvokeCallback(IAsyncResult asyncResult)
        {
            callback(this);
        }

        public int taayx { get { return startValue; } }
        public bool dxmtd { get { return completedSynchronously; } }
        public Enum lngwg { get { return invokeAction; } }
        public object zjcqs { get { return invokeState; } }
        public object kwpcy { get { return result; } }
        public Exception vnzpa { get { return exception; } }
        object IAsyncResult.AsyncState { get { return asyncState; } }
        WaitHandle IAsyncResult.AsyncWaitHandle { get { return waitHandle; } }
        bool IAsyncResult.CompletedSynchronously { get { return false; } }
        bool IAsyncResult.IsCompleted { get { return isCompleted; } }
    }
}
