/*
 * Reads one TLS record per call from a receive channel. On the first call it chooses between a
 * direct channel path and the plain ReceiveAsync path. Both readers loop until the header is
 * filled, then until the body length it names is filled. They check the header version once per
 * ReceiveState and set session.cfhjl to 0 on success. A zero-byte read ends with a closed-channel
 * error and a default state, and IsReceiveFinished decides from the result and session whether
 * receiving should stop.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace axqwa
{
    /// <summary>
    /// Reads one record at a time: a five-byte header, then the body length it names, into a single
    /// rented buffer of HeaderLength + MaxRecordBufferSize bytes.
    /// </summary>
    internal static class RecordReceiverNode
    {
        internal struct ReceiveState
        {
            /// <summary>
            /// Lets a constructed state be told apart from default(ReceiveState), which the readers
            /// return when the channel closes.
            /// </summary>
            [mnult]
            public bool IsInitialized;

            [mnult]
            public ccglq DirectChannel;

            [mnult]
            public lxlvj ReceiveChannel;

            /// <summary>
            /// Carried forward in the returned state, so the version bytes are checked only on the
            /// first header read with a given state.
            /// </summary>
            [mnult]
            public bool IsVersionChecked;

            public ReceiveState(lxlvj receiveChannel, ccglq directChannel, bool versionChecked)
            {
                this = default(ReceiveState);
                if (ReferenceEquals(receiveChannel, null))
                {
                    throw new ArgumentNullException("receiveChannel");
                }
                IsInitialized = true;
                DirectChannel = directChannel;
                ReceiveChannel = receiveChannel;
                IsVersionChecked = versionChecked;
            }
        }

        private const int HeaderLength = 5;

        /// <summary>
        /// The header adds 5, so each record buffer is 16645 bytes.
        /// </summary>
        public const int MaxRecordBufferSize = 16640;

        /// <summary>
        /// Header layout used here: bytes 1 and 2 hold the version and bytes 3 and 4 the body
        /// length, each big-endian.
        /// </summary>
        private const int LengthHighByteOffset = 3;

        private const int LengthLowByteOffset = 4;

        private const int VersionHighByteOffset = 1;

        private const int VersionLowByteOffset = 2;

        public static Func<wcfsy, ReceiveState, zzinr, Task<enist<ReceiveState, xyeyp<cvgth<byte>>>>> CreateReceiver(lxlvj receiveChannel)
        {
            if (ReferenceEquals(receiveChannel, null))
            {
                throw new ArgumentNullException("receiveChannel");
            }

            // Declared first so the lambda below can replace itself: after the first call this
            // variable points straight at the chosen reader.
            Func<wcfsy, ReceiveState, zzinr, Task<enist<ReceiveState, xyeyp<cvgth<byte>>>>> receive = null;
            receive = (session, state, context) =>
            {
                ccglq directChannel = null;
                // The direct channel is looked for only when rjauo.mctby is set; it is taken from
                // a coobe provider first, then from the channel itself.
                if (rjauo.mctby)
                {
                    coobe provider = receiveChannel as coobe;
                    if (provider != null)
                    {
                        directChannel = provider.sxvrz<ccglq>();
                    }
                    if (directChannel == null)
                    {
                        directChannel = receiveChannel as ccglq;
                    }
                }
                if (directChannel == null)
                {
                    receive = ReceiveRecordAsync;
                }
                else
                {
                    receive = ReceiveRecordDirectAsync;
                }
                // The first call ignores the incoming state and starts from one with
                // IsVersionChecked false.
                ReceiveState initialState = new ReceiveState(receiveChannel, directChannel, false);
                return receive(session, initialState, context);
            };
            // Each call goes through the current value of receive, wrapped by xtzcy.nylkt with the
            // session's fqjgn and xygms.
            return (session, state, context) => xtzcy.nylkt<enist<ReceiveState, xyeyp<cvgth<byte>>>>(receive(session, state, context), session.fqjgn, session.xygms);
        }

        private static async Task<enist<ReceiveState, xyeyp<cvgth<byte>>>> ReceiveRecordDirectAsync(wcfsy session, ReceiveState state, zzinr context)
        {
            // remaining counts bytes still needed for the current part; received is the running
            // total and also the offset where the body window starts.
            int remaining = HeaderLength;
            bool readingHeader = true;
            cvgth<byte> buffer = wqsdb.rdbqu<byte>(fzpck<byte>.dxfwz.Rent(HeaderLength + MaxRecordBufferSize), 0, HeaderLength + MaxRecordBufferSize);
            int received = 0;
            cvgth<byte> window = buffer.limuo(0, remaining);
            ccglq directChannel = state.DirectChannel;
            while (remaining > 0)
            {
                int read = await directChannel.wprot((ArraySegment<byte>)window);
                received += read;
                remaining -= read;
                // The channel returned no bytes, so the record cannot be completed; the state
                // drops to default, so IsInitialized is false.
                if (read == 0)
                {
                    mkwdn error = new mkwdn(geftq.fixdh<ojpgp>(), (ugmod<Exception>)new Tls13ReceiveChannelClosedException(), true);
                    return smkhe.mvtoh(default(ReceiveState), fgxhb.uzdza<cvgth<byte>>(error));
                }
                // Moves the window past the bytes just read, so a short read resumes where it
                // stopped.
                window = window.mwpig(read);
                if (readingHeader && remaining == 0)
                {
                    readingHeader = false;
                    if (!state.IsVersionChecked)
                    {
                        state = new ReceiveState(state.ReceiveChannel, state.DirectChannel, true);
                        if (!ldmye.qkvfn((wqcdh)(ushort)(buffer[VersionHighByteOffset] << 8 | buffer[VersionLowByteOffset])))
                        {
                            return smkhe.mvtoh(state, CreateUnsupportedVersionError(buffer));
                        }
                    }
                    // Example: header bytes 3 and 4 of 0x00 and 0x20 give length 32, so the loop
                    // next reads 32 bytes into buffer positions 5 to 36.
                    ushort length = (ushort)(buffer[LengthHighByteOffset] << 8 | buffer[LengthLowByteOffset]);
                    if (!djdpz.qflkn(length))
                    {
                        // A length that djdpz.qflkn rejects stops reading, and only the header
                        // bytes received so far are returned.
                        break;
                    }
                    remaining = length;
                    window = buffer.limuo(received, remaining);
                }
            }
            session.cfhjl = 0;
            // The result covers header plus body, from position 0 up to received.
            return smkhe.mvtoh(state, fgxhb.nrbbv<cvgth<byte>>(buffer.limuo(0, received)));
        }

        private static async Task<enist<ReceiveState, xyeyp<cvgth<byte>>>> ReceiveRecordAsync(wcfsy session, ReceiveState state, zzinr context)
        {
            int remaining = HeaderLength;
            bool readingHeader = true;
            cvgth<byte> buffer = wqsdb.rdbqu<byte>(fzpck<byte>.dxfwz.Rent(HeaderLength + MaxRecordBufferSize), 0, HeaderLength + MaxRecordBufferSize);
            int received = 0;
            cvgth<byte> window = buffer.limuo(0, remaining);
            while (remaining > 0)
            {
                // Same loop as the direct reader, but through ReceiveAsync on the receive channel,
                // with ConfigureAwait(false) so continuations need not return to the caller's
                // context.
                int read = await state.ReceiveChannel.ReceiveAsync((ArraySegment<byte>)window).ConfigureAwait(false);
                received += read;
                remaining -= read;
                if (read == 0)
                {
                    mkwdn error = new mkwdn(geftq.fixdh<ojpgp>(), (ugmod<Exception>)new Tls13ReceiveChannelClosedException(), true);
                    return smkhe.mvtoh(default(ReceiveState), fgxhb.uzdza<cvgth<byte>>(error));
                }
                window = window.mwpig(read);
                if (readingHeader && remaining == 0)
                {
                    readingHeader = false;
                    if (!state.IsVersionChecked)
                    {
                        state = new ReceiveState(state.ReceiveChannel, state.DirectChannel, true);
                        if (!ldmye.qkvfn((wqcdh)(ushort)(buffer[VersionHighByteOffset] << 8 | buffer[VersionLowByteOffset])))
                        {
                            return smkhe.mvtoh(state, CreateUnsupportedVersionError(buffer));
                        }
                    }
                    ushort length = (ushort)(buffer[LengthHighByteOffset] << 8 | buffer[LengthLowByteOffset]);
                    if (!djdpz.qflkn(length))
                    {
                        break;
                    }
                    remaining = length;
                    window = buffer.limuo(received, remaining);
                }
            }
            session.cfhjl = 0;
            return smkhe.mvtoh(state, fgxhb.nrbbv<cvgth<byte>>(buffer.limuo(0, received)));
        }

        public static bool IsReceiveFinished(xyeyp<wcfsy> result, zzinr context)
        {
            // Finished when result.duuwn is set or the session's cfhjl is above zero; otherwise
            // finished exactly when ajxnr is false.
            if (!result.duuwn && !(result.gvqyq.cfhjl > 0))
            {
                return !result.gvqyq.ajxnr;
            }
            return true;
        }

        private static xyeyp<cvgth<byte>> CreateUnsupportedVersionError(cvgth<byte> header)
        {
            mkwdn error = mkwdn.hakry("Client is trying to use a version of TLS/SSL protocol that is not supported by the server.", xsxdj.wqrgb, null);
            ugmod<Exception> exception = error.susll;
            // Attaches the first 4 header bytes to the TlsException; the second action does
            // nothing.
            exception.yhbmh(new Action<Exception>(ex => ((TlsException)ex).vgujq(header.xgotk(), 0, 4)), new Action(() => { }));
            return (xyeyp<cvgth<byte>>)error;
        }
    }
}
