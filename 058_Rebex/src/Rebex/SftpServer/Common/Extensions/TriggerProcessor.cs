/*
 * Runs a supplied async action on one background loop each time processing is requested, so runs
 * never overlap. The loop starts in the constructor and waits on an auto-reset event. Requests
 * made while the action runs merge into a single later run, because the event holds at most one
 * signal. Dispose cancels the token, wakes the loop and blocks until the loop ends.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;
using Serilog;

namespace Rebex.SftpServer.Common.Extensions
{
    public class TriggerProcessor : IDisposable
    {
        private readonly Func<CancellationToken, Task> _action;
        private readonly Task _task;
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly AsyncAutoResetEvent _set = new AsyncAutoResetEvent();
        
        public TriggerProcessor(Func<CancellationToken, Task> action)
        {
            _action = action ?? throw new ArgumentNullException(nameof(action));
            // The loop task is kept so that Dispose can wait for it to finish.
            _task = Build();
        }
        
        public void Dispose()
        {
            _cts.Cancel();
            // The wait in the loop takes no token, so only this Set can wake an idle loop; without
            // it, the Wait below would block forever.
            _set.Set();
            // Blocks the disposing thread until the running action returns or reacts to the
            // cancelled token.
            _task.Wait();
        }

        public void RequestProcessing()
        {
            _set.Set();
        }
        
        
        private async Task Build()
        {

            while (true) {
                await _set.WaitAsync().ConfigureAwait(false);
                // Checked after each wake, so the wake from Dispose exits without running the
                // action again.
                if (_cts.IsCancellationRequested) return;

                try
                {
                    await _action(_cts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException) when (_cts.IsCancellationRequested)
                {
                    // Only cancellation from Dispose ends the loop quietly; an
                    // OperationCanceledException from any other source goes to the general handler
                    // and is logged.
                    return;
                }
                catch (Exception e)
                {
                    Log.Error(e, "TriggerProcessor loop error");
                    // The loop keeps running, so later requests still run the action.
                }
            }
        }
    }
}
