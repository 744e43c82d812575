/*
 * Base class for a protocol extension that splits an incoming byte stream into length-prefixed
 * messages, hands them one at a time to a derived ProcessData on a thread-pool worker, and sends
 * replies through the controller over a bounded write queue. Incoming bytes enter through the
 * context Write, which parses a 4-byte header, copies the body into a shared receive buffer and
 * queues the message length. ProcessMessages drains that queue, compacts the buffer and wakes the
 * controller. Outgoing data goes through the protected Write, which tries a direct write and
 * passes any remainder, plus writes made meanwhile, to PendingWrite.Send. OnExtensionCreated must
 * supply the controller before any data is received or sent.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace grcdc
{
    /// <summary>
    /// Internal class for protcol extension support.
    /// </summary>
    internal abstract class ProtocolExtension : IProtocolExtensionContext
    {
        /// <summary>
        /// Upper bound for one message body, and the initial size of the receive buffer.
        /// </summary>
        private readonly int m_maxMessageSize;
        /// <summary>
        /// Holds the 4-byte message header, which may arrive split across several Write calls.
        /// </summary>
        private readonly byte[] m_headerBuffer;
        /// <summary>
        /// Number of header bytes collected so far, from 0 to 4.
        /// </summary>
        private int m_headerOffset;
        private int m_currentMessageLength;
        /// <summary>
        /// Body bytes still expected for the current message; while above zero, incoming bytes are
        /// body rather than header.
        /// </summary>
        private int m_messageBytesRemaining;
        /// <summary>
        /// Shared receive buffer: Write appends at m_receivedMessageWriteOffset, while
        /// ProcessMessages reads from Position up to Limit.
        /// </summary>
        private readonly ByteBuffer m_receivedMessageBuffer;
        /// <summary>
        /// End of the received data in the buffer; only changed under m_lockLocal.
        /// </summary>
        private int m_receivedMessageWriteOffset;
        /// <summary>
        /// Guards the receive buffer, its offsets, the length queue and the worker flags.
        /// </summary>
        private readonly object m_lockLocal;
        /// <summary>
        /// Guards m_closed, the write state and the write queue.
        /// </summary>
        private readonly object m_lock;
        /// <summary>
        /// Guards m_blockClientRead between the sender and the processing worker.
        /// </summary>
        private readonly object m_lockThread;
        /// <summary>
        /// Despite its name, holds the body length of each fully received message, in arrival
        /// order.
        /// </summary>
        private readonly Queue<int> m_messageTypes;
        private volatile bool m_closed;
        /// <summary>
        /// True from the moment a worker is queued until it finds the length queue empty or fails.
        /// </summary>
        private volatile bool m_threadScheduled;
        /// <summary>
        /// True while a ProcessMessages call is inside its loop; a second call that sees it returns
        /// at once.
        /// </summary>
        private volatile bool m_threadIsRunning;
        /// <summary>
        /// Set when the write queue reaches m_queueLimit; it reports zero free space and stops the
        /// worker.
        /// </summary>
        private volatile bool m_blockClientRead;
        /// <summary>
        /// Becomes true only after OnProcessingSuccess has returned.
        /// </summary>
        private volatile bool m_processingSuccessful;
        private readonly string m_extensionName;
        private IControllerNetworkCommon m_controller;
        /// <summary>
        /// True while a partially written buffer is being finished by PendingWrite.Send; other
        /// writes must then queue.
        /// </summary>
        private bool m_writeInProgress;
        /// <summary>
        /// Writes made while another is in progress, each with its callback, sent in order by
        /// PendingWrite.Send.
        /// </summary>
        private readonly Queue<Tuple<ArraySegment<byte>, Action<Exception>>> m_writeQueue;
        /// <summary>
        /// Queue length at which client reads are blocked; zero or negative disables blocking.
        /// </summary>
        private readonly int m_queueLimit;
        private readonly IProtocolExtensionController m_extensionController;

        /// <summary>
        /// Creates new instance.
        /// </summary>
        public ProtocolExtension(string extensionName, int maxMessageSize, IProtocolExtensionController extensionController)
        {
            m_extensionName = extensionName;
            m_maxMessageSize = maxMessageSize;

            // Exactly one 4-byte header is buffered at a time.
            m_headerBuffer = new byte[4];
            m_receivedMessageBuffer = new ByteBuffer(new byte[m_maxMessageSize]);
            // Limit 0 means nothing is readable until ProcessMessages sets a limit for a queued
            // message.
            m_receivedMessageBuffer.Limit = 0;

            m_lockLocal = new object();
            m_lock = new object();
            m_lockThread = new object();

            m_messageTypes = new Queue<int>();
            m_writeQueue = new Queue<Tuple<ArraySegment<byte>, Action<Exception>>>();

            m_extensionController = extensionController;

            // Limits from 1 to 7 are raised to 16, e.g. 5 becomes 16; 0 or a negative value is
            // kept, and since the queue count after an enqueue is at least 1 it never equals such
            // a limit.
            m_queueLimit = extensionController.m_controllerThreadsLimit;
            if (m_queueLimit > 0 && m_queueLimit < 8)
            {
                m_queueLimit = 16;
            }
        }

        /// <summary>
        /// Implemented in derived classes. Implements the logic that processes the messages and
        /// generates appropriate answer if necessary.
        /// </summary>
        /// <param name="buffer">The buffer holding the message to process.</param>
        protected abstract bool ProcessData(ByteBuffer buffer);

        /// <summary>
        /// Implemented in derived classes. Called when the extension processing is signaled.
        /// </summary>
        protected virtual void OnProcessingSuccess(IControllerNetworkCommon controller)
        {
        }

        /// <summary>
        /// Implemented in derived classes. Called after the extension has been closed.
        /// </summary>
        protected virtual void AfterProcessing()
        {
        }

        /// <summary>
        /// Implemented in derived classes. Called when an error occurs.
        /// </summary>
        /// <param name="exception"></param>
        protected virtual void OnProcessingError(Exception exception)
        {
        }

        /// <summary>
        /// Returns true if the extension has been closed.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                return m_closed;
            }
        }

        /// <summary>
        /// Returns true if the processing has been signaled.
        /// </summary>
        public bool IsProcessingSuccessful
        {
            get
            {
                return m_processingSuccessful;
            }
        }

        /// <summary>
        /// Protocol's name.
        /// </summary>
        string IProtocolExtensionContext.ExtensionName
        {
            get
            {
                return m_extensionName;
            }
        }

        /// <summary>
        /// Amount of bytes that can be accepted into the receive buffer.
        /// </summary>
        int IProtocolExtensionContext.WriteAvailable
        {
            get
            {
                // Free space is measured from the write offset, e.g. a maximum of 4096 with 1000
                // bytes held gives 3096; while writes back up it is 0.
                return m_blockClientRead ? 0 : m_maxMessageSize - m_receivedMessageWriteOffset;
            }
        }

        /// <summary>
        /// Nothing is done here; the controller arrives later through OnExtensionCreated.
        /// </summary>
        void IProtocolExtensionContext.OnExtensionRequested(string protocol, int version, int options)
        {
        }

        /// <summary>
        /// OnExtensionCreated implementation.
        /// </summary>
        void IProtocolExtensionContext.OnExtensionCreated(IControllerNetworkCommon controller, string protocol)
        {
            m_controller = controller;
        }

        /// <summary>
        /// OnExtensionProcessing implementation.
        /// </summary>
        void IProtocolExtensionContext.OnExtensionProcessing()
        {
            // The hook runs first, so if it throws, IsProcessingSuccessful stays false.
            OnProcessingSuccess(m_controller);
            m_processingSuccessful = true;
        }

        /// <summary>
        /// Used internally for message processing.
        /// </summary>
        void ProcessMessages(object o)
        {
            // Only one processing thread may run at a time.
            var lt = m_lockLocal;
            Monitor.Enter(lt);

            try
            {
                // A second worker leaves here; the running one sees newly queued lengths on its
                // next pass.
                if (m_threadIsRunning)
                {
                    return;
                }
                m_threadIsRunning = true;
            }
            finally
            {
                Monitor.Exit(lt);
            }

            try
            {
                while (true)
                {
                    int length;
                    int readPosition;

                    // Local lock for synchronization between this an other threads.
                    var lh = m_lockLocal;
                    Monitor.Enter(lh);

                    try
                    {
                        // With a queue limit of zero or less, reads are never blocked, so the
                        // check is skipped.
                        if (m_queueLimit > 0)
                        {
                            // Checks if reading was paused because the write queue is full.
                            var lm = m_lockThread;
                            Monitor.Enter(lm);

                            try
                            {
                                if (m_blockClientRead)
                                {
                                    // Processing resumes once the write queue is drained.
                                    m_threadIsRunning = false;
                                    // m_threadScheduled stays true, so the receiving Write will
                                    // not queue a new worker; PendingWrite.Send restarts
                                    // processing when the queue drops below the limit.
                                    break;
                                }
                            }
                            finally
                            {
                                Monitor.Exit(lm);
                            }
                        }

                        if (m_messageTypes.Count == 0)
                        {
                            // End of the message array.
                            m_threadIsRunning = false;
                            // Cleared under m_lockLocal, the lock the receiving Write holds when
                            // enqueuing, so a message queued after this point schedules a fresh
                            // worker.
                            m_threadScheduled = false;
                            break;
                        }

                        // Take the next message length from the queue.
                        length = m_messageTypes.Dequeue();

                        // Set the read limit.
                        readPosition = m_receivedMessageBuffer.Position + length;
                        // ProcessData sees only this message, e.g. Position 0 and length 258 give
                        // Limit 258.
                        m_receivedMessageBuffer.Limit = readPosition;
                    }
                    finally
                    {
                        // The lock is released before ProcessData so the receiving Write can keep
                        // appending bytes while a message is handled.
                        Monitor.Exit(lh);
                    }

                    // Call protocol-defined read method.
                    var processData = ProcessData(m_receivedMessageBuffer);

                    // Position of the read pointer.
                    m_receivedMessageBuffer.Position = readPosition;

                    // Position was just forced to the message end, however much ProcessData read,
                    // so the next message starts at the right byte.
                    if (!processData)
                    {
                        // Unsuccessful message processing.
                        AbortDataProcessing();
                        break;
                    }

                    lh = m_lockLocal;
                    Monitor.Enter(lh);

                    try
                    {
                        // Message was read successfully, so sliding buffer.
                        var msg = m_receivedMessageBuffer.GetBuffer();

                        // Checks if processing should continue or should shorten the receive buffer.
                        if (m_messageTypes.Count > 0 && readPosition < m_maxMessageSize / 2)
                        {
                            // While more messages wait and the read point is in the first half of
                            // the buffer, compaction is skipped, e.g. with a maximum of 1000,
                            // reading on from 300 continues but 600 compacts.
                            continue;
                        }

                        // Unread bytes, possibly holding later queued messages, move to the front;
                        // their queued lengths stay valid because the next read starts at 0.
                        var bytesLeft = m_receivedMessageWriteOffset - readPosition;
                        if (bytesLeft > 0)
                        {
                            // Shorten the buffer.
                            Array.Copy(msg, readPosition, msg, 0, bytesLeft);
                            m_receivedMessageWriteOffset = bytesLeft;
                        }
                        else
                        {
                            m_receivedMessageWriteOffset = 0;
                        }
                        // Position and Limit restart at 0 to match the moved data.
                        m_receivedMessageBuffer.Position = 0;
                        m_receivedMessageBuffer.Limit = 0;

                        var lm = m_lock;
                        // m_lock is taken inside m_lockLocal here, so the controller call is
                        // serialized with writes and closing.
                        Monitor.Enter(lm);

                        try
                        {
                            // Wake up control channel to let it know we're free to process next data.
                            m_controller.WakeUpProcessor();
                        }
                        finally
                        {
                            Monitor.Exit(lm);
                        }
                    }
                    finally
                    {
                        Monitor.Exit(lh);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from ProcessData or compaction is reported, the worker flags are
                // cleared, and the extension is closed.
                OnProcessingError(exception);

                lt = m_lockLocal;
                Monitor.Enter(lt);

                try
                {
                    m_threadIsRunning = false;
                    m_threadScheduled = false;
                }
                finally
                {
                    Monitor.Exit(lt);
                }

                AbortDataProcessing();
            }
        }

        /// <summary>
        /// IProtocolExtensionContext.Write implementation.
        /// </summary>
        void IProtocolExtensionContext.Write(byte[] data, int offset, int count)
        {
            // Bytes are consumed as a stream: each pass handles either header bytes or body bytes,
            // so one call may hold several messages or only part of one.
            ArgumentHelper.ValidateBuffer(data, offset, count);

            try
            {
                while (count > 0)
                {
                    if (m_messageBytesRemaining > 0)
                    {
                        // Only as many bytes as the current body still needs are taken; the rest
                        // belong to the next header.
                        var bytesToProcess = Math.Min(m_messageBytesRemaining, count);

                        var lh = m_lockLocal;
                        Monitor.Enter(lh);

                        try
                        {
                            if (m_receivedMessageBuffer.Limit - m_receivedMessageWriteOffset < bytesToProcess)
                            {
                                // Resize buffer.
                                m_receivedMessageBuffer.EnsureCapacity(m_receivedMessageWriteOffset + bytesToProcess + (16 * 1024));
                            }

                            // Update offsets
                            Array.Copy(data, offset, m_receivedMessageBuffer.GetBuffer(), m_receivedMessageWriteOffset, bytesToProcess);
                            // Offsets advance together, so count reaches 0 exactly when the whole
                            // chunk is consumed.
                            m_receivedMessageWriteOffset += bytesToProcess;
                            offset += bytesToProcess;
                            count -= bytesToProcess;

                            m_messageBytesRemaining -= bytesToProcess;
                            // A completed message is rejected once the extension is closed, even
                            // if its bytes were already stored.
                            if (m_messageBytesRemaining == 0)
                            {
                                if (m_closed)
                                {
                                    throw new ProtocolExtensionException("No additional data during processing is accepted.");
                                }

                                // Only the length is queued; the body is found by reading that
                                // many bytes from the worker's current position.
                                m_messageTypes.Enqueue(m_currentMessageLength);
                                if (!m_threadScheduled)
                                {
                                    m_threadScheduled = true;
                                    ThreadPoolHelper.QueueUserWorkItem(new WaitCallback(ProcessMessages));
                                }
                            }

                            // The finally block releases m_lockLocal before the next pass.
                            continue;
                        }
                        finally
                        {
                            Monitor.Exit(lh);
                        }
                    }

                    // Read the message header.
                    var readBytes = Math.Min(count, 4 - m_headerOffset);
                    // A header split across calls is kept, e.g. 2 bytes now and 2 in the next call
                    // complete it.
                    Array.Copy(data, offset, m_headerBuffer, m_headerOffset, readBytes);
                    m_headerOffset += readBytes;
                    offset += readBytes;
                    count -= readBytes;

                    if (m_headerOffset != 4)
                    {
                        continue;
                    }

                    // Message header complete
                    if (m_headerBuffer[0] != 0)
                    {
                        // The first header byte must be zero, leaving a 24-bit length of at most
                        // 16,777,215.
                        throw new ProtocolExtensionException("Invalid message header.");
                    }

                    // Big-endian length, e.g. header bytes 00 00 01 02 give 1*256 + 2 = 258.
                    m_currentMessageLength = m_headerBuffer[1] * 65536 + m_headerBuffer[2] * 256 + m_headerBuffer[3];
                    m_messageBytesRemaining = m_currentMessageLength;

                    // A zero length is refused.
                    if (m_currentMessageLength < 1)
                    {
                        throw new ProtocolExtensionException("Invalid message length.");
                    }

                    if (m_currentMessageLength > m_maxMessageSize)
                    {
                        throw new ProtocolExtensionException("Message is too long.");
                    }

                    // Resetting the header offset means the next pass reads body bytes, since
                    // m_messageBytesRemaining is now above zero.
                    m_headerOffset = 0;
                }
            }
            catch (Exception exception)
            {
                // Any bytes left in this call are dropped; the error is reported and the extension
                // closed.
                OnProcessingError(exception);
                CloseExtension();
            }
        }

        /// <summary>
        /// Closes once: the first call sets m_closed under m_lock and asks the controller to leave
        /// its processing thread; later calls return at once.
        /// </summary>
        void AbortDataProcessing()
        {
            var ll = m_lock;
            Monitor.Enter(ll);
            try
            {
                if (m_closed)
                {
                    // Already called.
                    return;
                }

                m_closed = true;

                try
                {
                    // A failure here is reported through OnProcessingError, but m_closed stays
                    // true.
                    m_controller.ExitProcessingThread(null);
                }
                catch (Exception exception)
                {
                    OnProcessingError(exception);
                }
            }
            finally
            {
                Monitor.Exit(ll);
            }
        }

        /// <summary>
        /// Errors while aborting are only logged, so AfterProcessing runs on every call.
        /// </summary>
        void CloseExtension()
        {
            try
            {
                AbortDataProcessing();
            }
            catch (Exception exception)
            {
                m_extensionController.Log(LogLevel.Error, "Error while closing protocol extension: {0}", new object[] { exception });
            }

            AfterProcessing();
        }

        void IProtocolExtensionContext.OnExtensionSuccess()
        {
            // Both success and finish end the extension the same way.
            CloseExtension();
        }

        void IProtocolExtensionContext.OnExtensionFinished()
        {
            CloseExtension();
        }

        /// <summary>
        /// Sends asynchronously. The callback is invoked when the data has been written.
        /// </summary>
        protected void Write(ArraySegment<byte> data, Action<Exception> callback)
        {
            // PendingWrite tracks how far through the segment the write has got.
            var pending = new PendingWrite(this, data, callback);

            // General lock
            var lg = m_lock;
            Monitor.Enter(lg);
            try
            {
                // After close the data is dropped and the callback is not invoked.
                if (m_closed)
                {
                    // Network controller wants to exit the extension
                    return;
                }

                // Queuing keeps output order while Send finishes an earlier buffer.
                if (m_writeInProgress)
                {
                    // Write operation slow path
                    // Another thread started async write

                    m_writeQueue.Enqueue(
                        new Tuple<ArraySegment<byte>, Action<Exception>>(pending.Buffer, pending.Callback));

                    // Blocking happens exactly when the count reaches the limit, e.g. with a limit
                    // of 16, on the 16th queued write.
                    if (m_writeQueue.Count == m_queueLimit)
                    {
                        // Write queue is full, stop accepting data from the client.
                        lock (m_lockThread)
                        {
                            m_blockClientRead = true;
                            return;
                        }
                    }

                    return;
                }

                // Write operation fast path

                pending.Written = m_controller.Write(pending.Data, pending.Index, pending.Remaining);

                // controller.Write may accept only part of the data; it returns the byte count
                // taken.
                pending.Index += pending.Written;
                pending.Remaining -= pending.Written;

                if (pending.Remaining == 0)
                {
                    // Sucessfully written. Notify the caller thread.
                    pending.Done = true;
                }
                else
                {
                    // A partial write marks a write in progress, so later calls queue instead of
                    // writing ahead of the remainder.
                    m_writeInProgress = true;
                }
            }
            finally
            {
                Monitor.Exit(lg);
            }

            // The callback runs after m_lock is released, so it may call Write again.
            if (pending.Done)
            {
                // Calls the callback outside the lock.
                pending.Callback(null);
                return;
            }

            // Finish writing on another thread
            ThreadPoolHelper.QueueUserWorkItem(new WaitCallback(pending.Send));
        }

        /// <summary>
        /// State of one outgoing buffer; Send reuses it for each queued write in turn.
        /// </summary>
        private sealed class PendingWrite
        {
            private readonly ProtocolExtension m_owner;

            public bool Done;
            public int Written;
            public byte[] Data;
            public int Index;
            public int Remaining;
            public Action<Exception> Callback;
            public ArraySegment<byte> Buffer;

            public PendingWrite(ProtocolExtension owner, ArraySegment<byte> buffer, Action<Exception> callback)
            {
                m_owner = owner;
                Callback = callback;
                Buffer = buffer;
                Data = buffer.Array;
                Index = buffer.Offset;
                Remaining = buffer.Count;
                Done = false;
            }

            /// <summary>
            /// Retries the remaining bytes until all are written, then takes the next queued write,
            /// so one call drains the queue; it ends when the queue is empty, the extension is
            /// closed, sending times out or an exception occurs.
            /// </summary>
            internal void Send(object state)
            {
                Tuple<ArraySegment<byte>, Action<Exception>> elementToSend = null;
                try
                {
                    var startWaiting = Environment.TickCount;
                    while (true)
                    {

                        // m_closed is checked and the controller written under one lock, so no
                        // write follows a close.
                        lock (m_owner.m_lock)
                        {
                            if (m_owner.m_closed)
                            {
                                // Network controller wants to stop the extension
                                Done = true;
                            }
                            else
                            {
                                Written = m_owner.m_controller.Write(Data, Index, Remaining);

                                Index += Written;
                                Remaining -= Written;

                                if (Remaining == 0)
                                {
                                    Done = true;
                                    // The next entry is dequeued in the same locked step that
                                    // finishes the current buffer, so other writes keep queuing.
                                    int writeQueueSize = m_owner.m_writeQueue.Count;
                                    if (writeQueueSize > 0)
                                    {
                                        elementToSend = m_owner.m_writeQueue.Dequeue();
                                        // A queue that was exactly at the limit is now below it,
                                        // so reading is unblocked and a worker is queued to
                                        // process the waiting messages.
                                        if (writeQueueSize == m_owner.m_queueLimit && m_owner.m_queueLimit > 0)
                                        {
                                            // Write queue is no longer full, resume processing.
                                            lock (m_owner.m_lockThread)
                                            {
                                                m_owner.m_blockClientRead = false;
                                                ThreadPoolHelper.QueueUserWorkItem(new WaitCallback(m_owner.ProcessMessages));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Only with nothing queued does the next Write take the
                                        // fast path again.
                                        m_owner.m_writeInProgress = false;
                                    }
                                }
                            }
                        }

                        // Any progress restarts the no-progress timer.
                        if (Written > 0)
                        {
                            startWaiting = Environment.TickCount;
                        }

                        if (Done)
                        {
                            // Called outside the lock so that Write call can be called immediately
                            Callback(null);
                            // With no dequeued entry the whole queue has been sent.
                            if (elementToSend == null)
                            {
                                // Write operation complete, leaving outter while cycle
                                break;
                            }

                            // The dequeued segment and callback become this object's state, and
                            // the loop sends it.
                            Done = false;
                            Buffer = elementToSend.Item1;
                            Callback = elementToSend.Item2;
                            Data = Buffer.Array;
                            Index = Buffer.Offset;
                            Remaining = Buffer.Count;
                            elementToSend = null;
                        }
                        else
                        {
                            // Environment.TickCount wraps around, but the subtraction still gives
                            // the elapsed milliseconds unless the wait exceeds about 24.8 days.
                            // 180000 ms is a three-minute limit. startWaiting is reset whenever
                            // bytes are written, so this limit is reached after three minutes
                            // without progress.
                            if (Environment.TickCount - startWaiting > 180000)
                            {
                                Callback(new ProtocolExtensionException("Sending data timed out."));
                                break;
                            }

                            // Wait for a bit and try again.
                            Thread.Sleep(1);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // An exception goes to the callback of the buffer being sent when it happened;
                    // the loop ends, and queued entries are left in place.
                    Callback(exception);
                }
            }
        }
    }
}
