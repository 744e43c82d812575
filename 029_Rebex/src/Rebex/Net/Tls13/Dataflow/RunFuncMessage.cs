/*
 * Wraps an asynchronous function as a generic-operation message for the data-flow channel and
 * reports its outcome through a completion source. Run awaits the function, then completes Tcs
 * with -1 on success or with the caught exception on failure, so the exception never leaves Run.
 */
using Rebex.Net.DataFlow;
using Rebex.Tasks;
using Rebex.Utils;
using System;
using System.Threading.Tasks;

namespace Rebex.Net.Tls13.DataFlow
{
    internal class RunFuncMessage : IRunFuncMessage
    {
        /// <summary>
        /// Placed in Tcs on success, since the wrapped function returns no value.
        /// </summary>
        private const int NONE = -1;

        public RunFuncMessage(Func<Task> func, PreventInliningTaskCompletionSource<int> tcs)
        {
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }
            Func = func;
            Tcs = tcs;
        }

        /// <summary>
        /// Creates its own completion source, so callers observe the outcome through Tcs.
        /// </summary>
        public RunFuncMessage(Func<Task> func) : this(func, new PreventInliningTaskCompletionSource<int>())
        {
        }

        /// <summary>
        /// Lets a Func&lt;Task&gt; be passed wherever a RunFuncMessage is expected; a null function
        /// throws ArgumentNullException.
        /// </summary>
        public static implicit operator RunFuncMessage(Func<Task> func)
        {
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }

            return new RunFuncMessage(func);
        }

        private Func<Task> Func { get; set; }

        public RunFuncMessageType MessageType
        {
            get { return RunFuncMessageType.GenericOperation; }
        }

        public PreventInliningTaskCompletionSource<int> Tcs { get; private set; }

        public async Task Run()
        {
            try
            {
                // Calling Func inside the try means an exception thrown before its task exists
                // also ends up in Tcs.
                await Func().ConfigureAwait(false);
                Tcs.TrySetResult(RunFuncMessage.NONE);
            }
            catch (Exception ex)
            {
                Tcs.TrySetException(ex);
            }
        }

        /// <summary>
        /// Nothing to reset: the function and completion source are set once in the constructor.
        /// </summary>
        public void Reset()
        {
        }

        public IDataFlowContext GetEmptyContext()
        {
            return EmptyDataFlowContext.Instance;
        }

        public virtual Task ProcessMessage(ITlsDataFlowChannel tlsDataFlowChannel)
        {
            return tlsDataFlowChannel.HandleMessageAsync(this);
        }
    }
}
