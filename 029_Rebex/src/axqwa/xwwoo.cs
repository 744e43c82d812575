/*
 * Builds the pipeline block that sends outgoing TLS packets. On its first call, the block picks a
 * sending strategy: a writer that can report partial writes if one can be found, or otherwise the
 * plain send channel. Later calls go straight to the chosen method. Both methods skip empty
 * packets, send the bytes, log the packet kind at Debug level, and return a result that carries
 * the arguments and status on.
 */
using System;
using System.Threading.Tasks;
using Rebex;
namespace axqwa
{
   internal static class PacketSendBlock
   {/// <summary>
/// Creates a block that sends outgoing TLS packets.
/// </summary>
/// <param name="sendChannel">Channel the packets are sent to.</param>
/// <param name="logger">Logger used by the created block.</param>
/// <returns>Created block that may be attached to a Tls13 pipeline to
/// send outgoing TLS packets.</returns>
public static Func<dfpzg, BlockArguments, zzinr, Task<enist<BlockArguments, efdfy>>> Create(wuchm sendChannel, rsjzl logger)
    {
        if (sendChannel == null)
        {
            throw new ArgumentNullException("sendChannel");
        }
        if (logger == null)
        {
            throw new ArgumentNullException("logger");
        }
        // The delegate first checks for a writer, then replaces itself with the chosen send
        // method. Later calls skip the check and pass the caller's arguments straight to that
        // method.
        Func<dfpzg, BlockArguments, zzinr, Task<enist<BlockArguments, efdfy>>> func = null;
        func = delegate(dfpzg status, BlockArguments arguments, zzinr cancel)
        {
            ccglq writer = null;
            // The writer is looked up only when rjauo.mctby is true. The channel is first asked
            // for a ccglq through sxvrz, and only if that gives null is the channel itself cast to
            // ccglq.
            if (rjauo.mctby)
            {
                coobe source = (object)sendChannel as coobe;
                if (source != null)
                {
                    writer = source.sxvrz<ccglq>();
                }
                if (writer == null)
                {
                    writer = (object)sendChannel as ccglq;
                }
            }
            func = (writer == null) ? new Func<dfpzg, BlockArguments, zzinr, Task<enist<BlockArguments, efdfy>>>(SendPacketAsync) : new Func<dfpzg, BlockArguments, zzinr, Task<enist<BlockArguments, efdfy>>>(WritePacketAsync);
            // On the first call, the caller's arguments are ignored and replaced with ones built
            // from the captured logger, channel and writer.
            BlockArguments arg = new BlockArguments(logger, sendChannel, writer);
            return func(status, arg, cancel);
        };
        return delegate(dfpzg status, BlockArguments arguments, zzinr cancel)
        {
            // Every call's task goes to xtzcy.nylkt together with two values taken from status.
            return xtzcy.nylkt<enist<BlockArguments, efdfy>>(func(status, arguments, cancel), status.fqjgn, status.xygms);
        };
    }
/// <summary>
/// Sends the packet data through the send channel.
/// </summary>
private static async Task<enist<BlockArguments, efdfy>> SendPacketAsync(dfpzg status, BlockArguments arguments, zzinr cancel)
{
    cvgth<byte> packetData = status.iopdv;
    // An empty packet is passed through without sending or logging.
    if (packetData.fezlr)
    {
        return smkhe.mvtoh<efdfy, BlockArguments>(arguments, status);
    }
    await pifty.poqai(arguments.SendChannel, packetData).ConfigureAwait(false);
    LogSent(arguments.Log, status);
    return smkhe.mvtoh<efdfy, BlockArguments>(arguments, status);
}
/// <summary>
/// Writes the packet data through the writer.
/// </summary>
private static async Task<enist<BlockArguments, efdfy>> WritePacketAsync(dfpzg status, BlockArguments arguments, zzinr cancel)
{
    cvgth<byte> packetData = status.iopdv;
    if (packetData.fezlr)
    {
        return smkhe.mvtoh<efdfy, BlockArguments>(arguments, status);
    }
    ccglq writer = arguments.Writer;
    // leffc may accept fewer bytes than offered, so the count it returns starts a running total of
    // bytes written.
    int totalBytes = await writer.leffc((ArraySegment<byte>)packetData);
    // The loop writes the rest until the total reaches the packet length. For example, with 100
    // bytes where the first write accepts 60, mwpig(60) gives the last 40 and the total reaches
    // 100.
    while (totalBytes < packetData.auphj)
    {
        cvgth<byte> remainingData = packetData.mwpig(totalBytes);
        int writtenBytes = totalBytes;
        totalBytes = writtenBytes + await writer.leffc((ArraySegment<byte>)remainingData);
    }
    LogSent(arguments.Log, status);
    return smkhe.mvtoh<efdfy, BlockArguments>(arguments, status);
}
/// <summary>
/// Stores arguments for block construction.
/// </summary>
internal readonly struct BlockArguments
{
    public readonly rsjzl Log;
    public readonly wuchm SendChannel;
    public readonly ccglq Writer;
    /// <summary>
    /// Default(BlockArguments) has a null Log, and the constructor rejects a null log, so only an
    /// instance never built through the constructor reports false.
    /// </summary>
    public bool IsInitialized => Log != null;
    
    /// <summary>
    /// Ctor.
    /// </summary>
    /// <param name="log">Log used</param>
    /// <param name="sendChannel">Channel the packets are sent to.</param>
    /// <param name="writer">Optional writer the packets are written to.</param>
    public BlockArguments(rsjzl log, wuchm sendChannel, ccglq writer)
    {
        if (log == null)
        {
            throw new ArgumentNullException("log");
        }
        if (sendChannel == null)
        {
            throw new ArgumentNullException("sendChannel");
        }
        Log = log;
        SendChannel = sendChannel;
        // Writer may be null, which is the case whenever the send-channel path was chosen.
        Writer = writer;
    }
}
/// <summary>
/// Logs which kind of packet was sent.
/// </summary>
private static void LogSent(rsjzl log, dfpzg status)
    {
        // Returns at once unless Debug logging is enabled, so nothing is formatted when it would
        // not be logged.
        if (!rprsj.wqadk(log, LogLevel.Debug))
        {
            return;
        }
        switch (status.crsir)
        {
        case hdsed.holbi:
            log.bezyd(LogLevel.Debug, "TLS", "CipherSpec:ChangeCipherSpec was sent.");
            break;
        case hdsed.bfsup:
        {
            // The packet's message is read through aargv(null) and cast. If it is not an alert
            // object, a generic alert line is logged instead.
            ojpgp alert = status.rvgkx.aargv(null) as ojpgp;
            if (alert != null)
            {
                if (rprsj.wqadk(log, LogLevel.Debug))
                {
                    rprsj.ldiot(log, LogLevel.Debug, "TLS", "Alert:{0} was sent.", alert.uoedd());
                }
            }
            else
            {
                log.bezyd(LogLevel.Debug, "TLS", "Alert:Alert was sent.");
            }
            break;
        }
        // Handshake packets are logged by their message's nomdo value when the cast succeeds.
        // Packet kinds not listed in this switch log nothing.
        case hdsed.xpxqf:
        {
            hgtsg handshakeMessage = status.rvgkx.aargv(null) as hgtsg;
            if (handshakeMessage != null)
            {
                if (rprsj.wqadk(log, LogLevel.Debug))
                {
                    rprsj.ldiot(log, LogLevel.Debug, "TLS", "HandshakeMessage:{0} was sent.", handshakeMessage.nomdo);
                }
            }
            else
            {
                log.bezyd(LogLevel.Debug, "TLS", "HandshakeMessage:HandshakeMessage was sent.");
            }
            break;
        }
        }
    }
}
}
