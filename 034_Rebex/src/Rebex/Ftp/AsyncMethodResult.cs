/*
 * Runs a method or delegate on a thread-pool thread through reflection and exposes it as an
 * IAsyncResult for Begin/End style calls. Start queues Execute, which stores either the return
 * value or the unwrapped exception, flags completion, signals the wait handle and then runs the
 * callback. End or WaitForResult may be called once; it blocks on the handle and hands back the
 * stored result, or the caught exception, as a plain object.
 */
using System;
using System.Reflection;
using System.Threading;

namespace Rebex.Ftp
{
    internal class AsyncMethodResult : IAsyncResult, IDisposable
    {
        private readonly object target;
        private readonly string methodName;
        private readonly MethodInfo method;
        private readonly object[] arguments;
        private readonly AsyncCallback callback;
        private readonly object state;
        private object result;
        private Exception exception;
        /// <summary>
        /// These flags are ints so that Interlocked can read and set them atomically across the
        /// worker thread and the caller's thread.
        /// </summary>
        private int completed;
        private int ended;
        private ManualResetEvent waitHandle = new ManualResetEvent(false);

        public AsyncMethodResult(string name, Delegate function, AsyncCallback asyncCallback, object asyncState, params object[] args)
        {
            methodName = name;
            // For a delegate, the target is the delegate itself and the method is its Invoke, so
            // reflection calls the delegate with the arguments. This path makes no check on the
            // parameter count.
            method = function.GetType().GetMethod("Invoke");
            target = function;
            callback = asyncCallback;
            state = asyncState;
            arguments = args;
        }

        public AsyncMethodResult(object instance, MethodInfo methodInfo, AsyncCallback asyncCallback, object asyncState, params object[] args)
        {
            methodName = methodInfo.Name;
            method = methodInfo;
            target = instance;
            callback = asyncCallback;
            state = asyncState;
            arguments = args;
            // Rejects an argument count that differs from the parameter count, for example two
            // arguments for a three-parameter method.
            if (method.GetParameters().Length != arguments.Length)
            {
                throw new NotSupportedException(StringUtil.Format("Unable to asynchronously call non-existent method {0}.", (object)methodName));
            }
        }

        public object AsyncState
        {
            get
            {
                return state;
            }
        }

        public WaitHandle AsyncWaitHandle
        {
            get
            {
                return waitHandle;
            }
        }

        public bool CompletedSynchronously
        {
            get
            {
                return false;
            }
        }

        public bool IsCompleted
        {
            get
            {
                // CompareExchange with equal values serves as an atomic read of the flag that
                // Execute sets.
                return Interlocked.CompareExchange(ref completed, 0, 0) != 0;
            }
        }

        public bool IsDisposed
        {
            get
            {
                return waitHandle == null;
            }
        }

        public string MethodName
        {
            get
            {
                return methodName;
            }
        }

        public void Start()
        {
            if (!ThreadPoolHelper.QueueUserWorkItem(Execute, null))
            {
                throw new NotSupportedException("Unable to start asynchronous operation.");
            }
        }

        public object End(object instance, MethodInfo endMethod)
        {
            // The End side must match the method name and return type and pass the very same
            // target reference; otherwise the result belongs to another operation.
            if (method.Name != endMethod.Name || method.ReturnType != endMethod.ReturnType || target != instance)
            {
                throw new ArgumentException(StringUtil.Format("The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", (object)endMethod.Name));
            }

            return WaitForResult();
        }

        public object End(object instance)
        {
            return WaitForResult();
        }

        public object WaitForResult()
        {
            // Exchange sets the flag and returns its old value, so only the first caller proceeds
            // even when two calls race. Any later call throws.
            if (Interlocked.Exchange(ref ended, 1) != 0)
            {
                throw new InvalidOperationException(StringUtil.Format("End{0} can only be called once for each asynchronous operation.", (object)methodName));
            }

            if (waitHandle != null)
            {
                waitHandle.WaitOne();
                waitHandle.Close();
            }

            if (exception != null)
            {
                // A failure is returned as the result object, not rethrown, so the caller must
                // check its type.
                return exception;
            }

            return result;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                waitHandle.Close();
                waitHandle = null;
            }
        }

        private void Execute(object unused)
        {
            try
            {
                result = method.Invoke(target, arguments);
            }
            catch (Exception ex)
            {
                // Reflection wraps whatever the invoked method throws in
                // TargetInvocationException; unwrapping it stores the method's own exception.
                if (ex is TargetInvocationException && ex.InnerException != null)
                {
                    exception = ex.InnerException;
                }
                else
                {
                    exception = ex;
                }
            }
            finally
            {
                // Completion is flagged before the handle is signalled and the callback runs. A
                // callback or waiter therefore sees IsCompleted as true, and End returns without
                // blocking.
                Interlocked.Exchange(ref completed, 1);
                waitHandle.Set();
                if (callback != null)
                {
                    callback(this);
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
