/*
 * Sends queued packets one at a time in queue order until canceled, after first awaiting
 * gqagr.xbfjc. Each item's cuxmp.kpmtq is awaited before its nzgef goes to fokhi. On cancellation
 * or any error, the loop drains tmsez and logs the count of abandoned items without rethrowing.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace axqwa
{
    internal abstract partial class wdynb
    {
        private async Task surex(CancellationToken cancellationToken)
        {
            utovz(LogLevel.Info, "Starting delayed send packets loop.");

            try
            {
                await gqagr.xbfjc();

                while (!cancellationToken.IsCancellationRequested)
                {
                    var received = await tmsez.vjbbb(cancellationToken);
                    sxwln item = received.Item;

                    utovz(LogLevel.Info, "Processing delayed send packet.");
                    await item.cuxmp.kpmtq.ConfigureAwait(false);
                    await fokhi(item.nzgef).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException)
            {
                sxwln[] abandoned = tmsez.mckuy();
                zhlcf(LogLevel.Info, "Delayed send packets loop canceled. Exiting. Abandoned items in queue: {0}", abandoned.Length);
            }
            catch (Exception error)
            {
                sxwln[] abandoned = tmsez.mckuy();
                utovz(LogLevel.Error, kmhqr.fgotn("Error in delayed send packets loop: {0}. Exiting. Abandoned items in queue: {1}", error, abandoned.Length));
            }
        }
    }
}
