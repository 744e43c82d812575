/*
 * Reassembles an incoming byte stream into length-prefixed packets and sends outgoing packets over
 * an underlying IHN channel, acting as the JHN side of that channel. Receive parses each 4-byte
 * length header and copies the payload into a shared receive buffer, then queues the payload
 * length; a thread-pool worker dequeues the lengths and hands each packet to the derived class's
 * ProcessPacket, compacting the buffer between batches. SendPacket writes directly when no send is
 * pending and queues otherwise, and a worker retries partial writes and drains the queue. syncRecv
 * guards the receive buffer and length queue, syncSend guards the channel, the send queue and the
 * send flag, and SendEstablished must store the channel before SendEnd marks the layer ready.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Protocols
{
    /// <summary>
    /// A abstract class that defines the protocol layer.
    /// </summary>
    internal abstract class ProtocolLayerChannel : JHN
    {
        /// <summary>
        /// Capacity of the receive buffer and the largest packet payload accepted;
        /// ReceiveBufferSize reports this minus the bytes currently held.
        /// </summary>
        private const int Count = 131072;
        /// <summary>
        /// Size of the packet header: a big-endian length whose first byte must be zero.
        /// </summary>
        private const int PacketLengthBytes = 4;
        /// <summary>
        /// Extra bytes added to the size passed to SmallBuffer.XE when Receive finds too little
        /// room between receivedLength and pos.
        /// </summary>
        private const int BufferSizeIncrementThreshold = 16384;

        /// <summary>
        /// Collects the header across Receive calls, since a header may arrive split; readLength
        /// counts how many of its bytes are in.
        /// </summary>
        private readonly byte[] sizeBytes;
        private int readLength;
        /// <summary>
        /// Length of the packet whose payload is being copied, and the bytes of it still expected;
        /// while remainingBytesCount is positive, incoming bytes are payload rather than header.
        /// </summary>
        private int packetLength;
        private int remainingBytesCount;
        /// <summary>
        /// Holds payload bytes not yet consumed: len marks where the packet being processed starts,
        /// pos where it ends, and receivedLength where all copied data ends.
        /// </summary>
        private readonly SmallBuffer receiveBuffer;
        private int receivedLength;
        private readonly object syncRecv;
        private readonly object syncSend;
        /// <summary>
        /// Payload lengths of complete packets in arrival order, waiting for RxThreadHandler;
        /// guarded by syncRecv.
        /// </summary>
        private readonly Queue<int> datalens;
        /// <summary>
        /// Set by Disconnect under syncSend; checked by Receive and the send paths, and read
        /// without a lock by IsClosed.
        /// </summary>
        private volatile bool isClosedRead;
        /// <summary>
        /// True while a RxThreadHandler run is scheduled or active; it is set and cleared under
        /// syncRecv, so at most one worker processes packets.
        /// </summary>
        private volatile bool isRxThreadRunning;
        private volatile bool isReady;
        private readonly string name;
        private IHN channel;
        /// <summary>
        /// True while a send worker owns the channel; new packets are queued instead of sent.
        /// Guarded by syncSend.
        /// </summary>
        private bool isSendThreadRunning;
        /// <summary>
        /// Packets waiting behind the active send worker, each paired with the callback that
        /// reports its result.
        /// </summary>
        private readonly Queue<Tuple<ArraySegment<byte>, System.Action<System.Exception>>> sendQueue;

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtocolLayerChannel"/> class.
        /// </summary>
        public ProtocolLayerChannel(string name)
        {
            this.name = name;
            this.sizeBytes = new byte[PacketLengthBytes];
            this.receiveBuffer = new SmallBuffer(new byte[Count]);
            this.receiveBuffer.pos = 0;
            this.syncRecv = new object();
            this.syncSend = new object();
            this.datalens = new Queue<int>();
            this.sendQueue = new Queue<Tuple<ArraySegment<byte>, System.Action<System.Exception>>>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether the channel is closed.
        /// </summary>
        /// <value>
        /// <b>true</b> if the channel is closed, <b>false</b> otherwise.
        /// </value>
        public bool IsClosed
        {
            get { return this.isClosedRead; }
        }

        /// <summary>
        /// Gets a value indicating whether the channel is ready.
        /// </summary>
        /// <value>
        /// <b>true</b> if the channel is ready, <b>false</b> otherwise.
        /// </value>
        public bool IsReady
        {
            get { return this.isReady; }
        }

        string JHN.Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Free space left in the receive buffer, e.g. with 1000 bytes held, 131072 - 1000 =
        /// 130072.
        /// </summary>
        int JHN.ReceiveBufferSize
        {
            get { return Count - this.receivedLength; }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Internal processing of whole packet.
        /// </summary>
        /// <param name="buffer">Buffer that contains packet.</param>
        /// <returns>
        /// <b>true</b> if data was successfully processed, <b>false</b> otherwise.
        /// </returns>
        protected abstract bool ProcessPacket(SmallBuffer buffer);

        /// <summary>
        /// When overridden in derived class, invoked when the channel is initialized.
        /// </summary>
        /// <param name="channel">The underlying channel.</param>
        protected virtual void OnInitialized(IHN channel)
        {
        }

        /// <summary>
        /// When overridden in derived class, invoked when the channel is closed.
        /// </summary>
        protected virtual void OnClosed()
        {
        }

        /// <summary>
        /// When overridden in derived class, invoked on incoming error.
        /// </summary>
        /// <param name="e">Error received.</param>
        protected virtual void OnError(System.Exception e)
        {
        }

        #endregion

        #region JHN members

        /// <summary>
        /// Does nothing; the channel is taken from SendEstablished instead.
        /// </summary>
        void JHN.SendStart(string address, int port, int localChannel)
        {
        }

        void JHN.SendEstablished(IHN ihn, string originator)
        {
            // Every later send, disconnect and UrgentSend uses this channel, so it must be set
            // before SendEnd.
            this.channel = ihn;
        }

        void JHN.SendEnd()
        {
            // OnInitialized returns before isReady is set, so IsReady only turns true after
            // initialization has finished.
            this.OnInitialized(this.channel);
            this.isReady = true;
        }

        /// <summary>
        /// Worker queued by Receive. It processes queued packets one at a time until the length
        /// queue is empty, then clears isRxThreadRunning under the same lock Receive checks it, so
        /// a packet queued just before that check is either seen here or starts a new worker.
        /// </summary>
        private void RxThreadHandler(object state)
        {
            try
            {
                while (true)
                {
                    int len;
                    bool processed;
                    int start;
                    byte[] buffer;
                    int moveLength;
                    object rsyncObject = null;
                    bool lockTaken0 = false;
                    try
                    {
                        Monitor.Enter(rsyncObject = this.syncRecv, ref lockTaken0);
                        var count = this.datalens.Count;
                        if (count == 0)
                        {
                            this.isRxThreadRunning = false;
                            break;
                        }
                        else
                        {
                            len = this.datalens.Dequeue();
                        }
                    }
                    finally
                    {
                        if (lockTaken0)
                        {
                            Monitor.Exit(rsyncObject);
                        }
                    }

                    // The packet spans from len, where the previous packet ended, to len plus its
                    // length; e.g. with len 300 and a 200-byte packet, pos becomes 500.
                    receiveBuffer.pos = receiveBuffer.len + len;

                    // ProcessPacket runs outside syncRecv, so Receive can keep appending while it
                    // works.
                    processed = this.ProcessPacket(this.receiveBuffer);

                    // The next packet starts wherever ProcessPacket left pos, and start keeps that
                    // offset for compaction.
                    start = receiveBuffer.len = receiveBuffer.pos;

                    // If the derived class rejects a packet, the session ends.
                    if (!processed)
                    {
                        Disconnect();
                        return;
                    }

                    lock (this.syncRecv)
                    {
                        buffer = receiveBuffer.BzE();
                        // While more packets are queued and the consumed prefix is under 65536
                        // bytes, processing continues without moving data, which avoids a copy for
                        // each packet.
                        if (this.datalens.Count > 0 && start < 65536)
                            continue;

                        // Otherwise the unconsumed tail moves to the front; e.g. receivedLength
                        // 900 and start 700 copy 200 bytes to offset 0 and set receivedLength to
                        // 200.
                        moveLength = receivedLength - start;
                        if (moveLength > 0)
                        {
                            Array.Copy(buffer, start, buffer, 0, moveLength);
                            this.receivedLength = moveLength;
                        }
                        else
                            this.receivedLength = 0;

                        // After compaction the next packet starts at offset 0.
                        this.receiveBuffer.len = 0;
                        this.receiveBuffer.pos = 0;

                        // UrgentSend is called once the buffer has been compacted, under syncSend
                        // like the other calls this class makes on the channel.
                        lock (this.syncSend)
                        {
                            this.channel.UrgentSend();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from ProcessPacket or the buffer work is reported first. The
                // running flag is then cleared under syncRecv so a later Receive can start a new
                // worker, and the session is disconnected.
                this.OnError(ex);

                bool lockTaken = false;
                object syncObject = null;
                try
                {
                    Monitor.Enter(syncObject = this.syncRecv, ref lockTaken);
                    this.isRxThreadRunning = false;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(syncObject);
                    }
                }

                Disconnect();
            }
        }

        /// <summary>
        /// Called with raw bytes from the peer, which may be split at any point; each loop step
        /// either finishes the header or copies as much of the current payload as has arrived.
        /// Example: one call with header 00 00 01 00 and 100 payload bytes sets up a 256-byte
        /// packet, copies 100 bytes and leaves 156 expected for the next call.
        /// </summary>
        void JHN.Receive(byte[] buffer, int offset, int count)
        {
            Rebex.JL.NE(buffer, offset, count);
            try
            {
                while (count > 0)
                {
                    if (this.remainingBytesCount > 0)
                    {
                        int moveLength = Math.Min(this.remainingBytesCount, count);
                        lock (this.syncRecv)
                        {
                            // When there is too little room, XE gets the needed end plus 16384;
                            // e.g. 1000 bytes held and 500 arriving give XE(17884).
                            if (this.receiveBuffer.pos - this.receivedLength < moveLength)
                                this.receiveBuffer.XE(this.receivedLength + moveLength + BufferSizeIncrementThreshold);

                            Array.Copy(buffer, offset, this.receiveBuffer.BzE(), this.receivedLength, moveLength);
                            this.receivedLength += moveLength;
                            offset += moveLength;
                            count -= moveLength;

                            this.remainingBytesCount -= moveLength;
                            // Once the payload is complete, its length is queued and a worker is
                            // started only if none is running, all under syncRecv.
                            if (this.remainingBytesCount == 0)
                            {
                                // A packet completing after close is refused, and the throw lands
                                // in the catch below.
                                if (this.isClosedRead)
                                {
                                    throw new ChannelException("Channel closed.");
                                }

                                this.datalens.Enqueue(this.packetLength);

                                if (!this.isRxThreadRunning)
                                {
                                    this.isRxThreadRunning = true;
                                    ThreadPool.QueueUserWorkItem(RxThreadHandler);
                                }
                            }
                        }
                        continue;
                    }

                    {
                        // try to complete and read packet length
                        int moveLength = Math.Min(count, PacketLengthBytes - this.readLength);
                        Array.Copy(buffer, offset, this.sizeBytes, this.readLength, moveLength);

                        this.readLength += moveLength;
                        offset += moveLength;
                        count -= moveLength;

                        // The header is complete. Its last three bytes give the length big-endian,
                        // e.g. 00 01 00 00 is 65536, and a nonzero first byte is rejected.
                        if (this.readLength == 4)
                        {
                            // packet completed, validate and save packet length
                            if (this.sizeBytes[0] != 0)
                                throw new ChannelException("Invalid packet.");

                            int length =
                                this.sizeBytes[1] * 65536 + this.sizeBytes[2] * 256 + this.sizeBytes[3];

                            this.packetLength = length;
                            this.remainingBytesCount = length;

                            // Lengths of 0 or above 131072 are rejected. The fields are already
                            // set, but the throw closes the channel.
                            if (length < 1)
                                throw new ChannelException("Undersized packet.");

                            if (length > Count)
                                throw new ChannelException("Oversized packet.");

                            // Reset, so the next header is read from its first byte once this
                            // payload has been consumed.
                            this.readLength = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any receive error is reported, and then Disconnect and OnClosed run; the
                // exception does not reach the caller.
                this.OnError(ex);
                CloseChannel();
            }
        }

        /// <summary>
        /// Closes the session once. The flag is tested and set under syncSend, so sends in progress
        /// see it on their next pass and a second call returns at once; errors from
        /// SessionDisconnect go to OnError.
        /// </summary>
        private void Disconnect()
        {
            bool lockTaken = false;
            object syncObject = null;
            try
            {
                Monitor.Enter(syncObject = this.syncSend, ref lockTaken);

                if (isClosedRead)
                {
                    return;
                }

                this.isClosedRead = true;

                try
                {
                    this.channel.SessionDisconnect(null);
                }
                catch (Exception err)
                {
                    OnError(err);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Used by the receive error path and by both channel-end notifications; OnClosed runs on
        /// each call, even when Disconnect finds the layer already closed.
        /// </summary>
        private void CloseChannel()
        {
            Disconnect();
            this.OnClosed();
        }

        /// <summary>
        /// Empties the queue and releases send ownership under syncSend, then reports the error to
        /// every queued callback outside the lock, so callbacks never run while syncSend is held.
        /// </summary>
        private void FailQueuedPackets(System.Exception error)
        {
            Tuple<ArraySegment<byte>, System.Action<System.Exception>>[] pending;
            lock (this.syncSend)
            {
                pending = this.sendQueue.ToArray();
                this.sendQueue.Clear();
                this.isSendThreadRunning = false;
            }
            foreach (var item in pending)
                item.Item2.Invoke(error);
        }


        /// <summary>
        /// The channel-closed and channel-failed notifications close the layer the same way.
        /// </summary>
        void JHN.ChannelClosed()
        {
            CloseChannel();
        }

        void JHN.ChannelFailed()
        {
            CloseChannel();
        }

        /// <summary>
        /// Queues a packet to be sent.
        /// </summary>
        /// <param name="segment">
        /// An array segment of type <see cref="byte"/> that contains data to be sent.
        /// </param>
        /// <param name="callback">An delegate with the send callback.</param>
        protected void SendPacket(System.ArraySegment<byte> segment, System.Action<System.Exception> callback)
        {
            // Packets are sent in order. The first attempt is made inline under syncSend, and any
            // unsent remainder or later packet is left to a worker; the callback receives null on
            // success or the exception on failure. A packet offered after the layer has closed is
            // dropped, and its callback is not called.
            byte[] internalBuffer = segment.Array;
            int offset = segment.Offset;
            int length = segment.Count;
            bool completed = false;

            lock (this.syncSend)
            {
                if (this.isClosedRead)
                    return;

                // another send is in progress - let it pick up this packet later
                if (this.isSendThreadRunning)
                {
                    this.sendQueue.Enqueue(new Tuple<ArraySegment<byte>, System.Action<System.Exception>>(segment, callback));
                    return;
                }

                // The channel may accept only part of the data; e.g. of 1000 bytes with 600
                // accepted, offset advances by 600 and 400 remain, and this call then owns the
                // sender.
                int sentPart = this.channel.Send(internalBuffer, offset, length);
                offset += sentPart;
                length -= sentPart;

                if (length == 0)
                    completed = true;
                else
                    this.isSendThreadRunning = true;
            }

            // The callback runs outside syncSend.
            if (completed)
            {
                callback.Invoke(null);
                return;
            }

            // Kick off the background worker that will pump the rest of the data
            // and all queued packets. When no more data is to be sent it exits.
            Rebex.JL.FZ(
                delegate
                {
                    // tuple holds the next queued packet; ownsSender tells whether this worker
                    // still holds isSendThreadRunning and so may fail the queue.
                    Tuple<ArraySegment<byte>, System.Action<System.Exception>> tuple = null;
                    bool ownsSender = true;
                    try
                    {
                        // The 180-second timeout is measured from the start of sending each
                        // packet.
                        int tickCount = Environment.TickCount;
                        // Each pass tries the rest of the current packet under syncSend. Once it
                        // is fully written, the next queued packet is taken in the same locked
                        // step, so a concurrent SendPacket either queues before that step or finds
                        // the flag cleared and sends the packet itself.
                        while (true)
                        {
                            lock (this.syncSend)
                            {
                                // If the layer closed in the meantime, the current packet counts
                                // as done and its callback receives null.
                                if (this.isClosedRead)
                                {
                                    completed = true;
                                }
                                else
                                {
                                    int sentPart = this.channel.Send(internalBuffer, offset, length);
                                    offset += sentPart;
                                    length -= sentPart;

                                    if (length == 0)
                                    {
                                        completed = true;
                                        if (this.sendQueue.Count > 0)
                                        {
                                            tuple = this.sendQueue.Dequeue();
                                        }
                                        else
                                        {
                                            this.isSendThreadRunning = false;
                                            ownsSender = false;
                                        }
                                    }
                                }
                            }

                            // Completion callbacks run outside the lock. The loop then restarts
                            // with the dequeued packet and a fresh timeout start.
                            if (completed)
                            {
                                callback.Invoke(null);
                                if (tuple == null)
                                {
                                    break;
                                }

                                completed = false;
                                segment = tuple.Item1;
                                callback = tuple.Item2;
                                internalBuffer = segment.Array;
                                offset = segment.Offset;
                                length = segment.Count;
                                tuple = null;
                                tickCount = Environment.TickCount;
                            }
                            else
                            {
                                // Nothing was completed: fail after more than 180000 ms on the
                                // current packet (e.g. start 1000 and now 181001 give 180001);
                                // otherwise wait 1 ms and retry.
                                if ((Environment.TickCount - tickCount) > 180000)
                                {
                                    var timeout =
                                        new ChannelException("Timed out while sending data.");
                                    callback.Invoke(timeout);
                                    // Ownership is dropped before FailQueuedPackets, so an
                                    // exception thrown from it does not make the catch below fail
                                    // the queue again.
                                    ownsSender = false;
                                    FailQueuedPackets(timeout);
                                    break;
                                }
                                Thread.Sleep(1);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The queue is failed only while this worker still owns the sender, so
                        // packets queued for a later sender are left alone; the current callback
                        // then receives the exception.
                        if (ownsSender)
                        {
                            FailQueuedPackets(ex);
                        }
                        callback.Invoke(ex);
                    }
                });
        }
        #endregion
    }
}
