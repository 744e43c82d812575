/*
 * Reads, parses and writes TLS records for a connection pipeline. TlsPacketReader.CreateReader
 * builds an async reader that fills a buffer with one record per call. It reads a 5-byte header,
 * checks the version once per reader state, and then reads the body whose length the header gives.
 * TlsPacketDeserializer turns each raw record into a parsed packet through a supplied
 * deserializer, tracks an early-data flag and hands good records to the connection.
 * TlsPacketSerializer logs each outgoing packet, picks its record version from channel settings
 * and serializes it, always calling the packet's yhfln afterwards. Reader and deserializer state
 * travel between calls as values returned alongside each result.
 */
using System;
using System.Text;
using System.Threading.Tasks;

using Rebex;
using Rebex.Net;

namespace aymjo
{
    internal static class TlsPacketReader
    {
        /// <summary>
        /// A record header is 5 bytes: byte 0 is not read here, bytes 1-2 hold the version and
        /// bytes 3-4 hold the big-endian body length.
        /// </summary>
        const int HeaderLength = 5;
        /// <summary>
        /// The header and the body are read into one buffer of this size.
        /// </summary>
        public const int MaxRecordLength = 16640;
        const int LengthHighOffset = 3;
        const int LengthLowOffset = 4;
        const int VersionHighOffset = 1;
        const int VersionLowOffset = 2;
        /// <summary>
        /// Key under which CreateVersionError stores the first four received bytes in the
        /// exception's Data.
        /// </summary>
        const string TlsDataKey = "TlsData";

        /// <summary>
        /// Carries the source to read from and whether the version has been checked; a default
        /// value has IsInitialized false, and the readers return that value after end of stream.
        /// </summary>
        internal struct ReaderState
        {
            [iiher]
            public bool IsInitialized;

            [iiher]
            public qbywx Stream;

            [iiher]
            public cwxms Channel;

            [iiher]
            public bool IsVersionChecked;

            /// <summary>
            /// Only the channel is required; the stream may be null, and a null stream is how
            /// CreateReader marks the channel path.
            /// </summary>
            public ReaderState(cwxms channel, qbywx stream, bool versionChecked)
            {
                if (channel == null)
                {
                    throw new ArgumentNullException("receiveChannel");
                }

                IsInitialized = true;
                Stream = stream;
                Channel = channel;

                IsVersionChecked = versionChecked;
            }
        }

        /// <summary>
        /// Returns a delegate that reads one record per call. On its first call the inner closure
        /// chooses between stream and channel reading and overwrites the captured reader variable
        /// with the chosen method. That first call ignores the incoming state and starts from a
        /// fresh ReaderState with the version unchecked. Later calls go straight to the chosen
        /// method with the state the caller passes back, and every call is wrapped by blomm.burbx
        /// with the connection's ahaye and twjrs values.
        /// </summary>
        public static Func<jqpqm, ReaderState, nqngb, Task<gwahg<ReaderState, gtekp<lpinh<byte>>>>> CreateReader(cwxms receiveChannel)
        {
            if (receiveChannel == null)
            {
                throw new ArgumentNullException("receiveChannel");
            }

            // Declared before assignment so the lambda below can capture and overwrite it.
            Func<jqpqm, ReaderState, nqngb, Task<gwahg<ReaderState, gtekp<lpinh<byte>>>>> reader = null;
            reader =
                (connection, state, pipeline) =>
                {
                    // Hack to detect use of TlsPacketReader as a filter and to adjust processing
                    // accordingly (to prevent reading too much or not enough data in some situations).
                    qbywx stream = null;

                    // When khwhj.dcloi is set, stream stays null and the channel path is used.
                    if (!khwhj.dcloi)
                    {
                        // A wrapping channel is asked for an inner qbywx first; the channel itself
                        // is tried as one only when none is found.
                        fgzsd wrapper = receiveChannel as fgzsd;

                        if (wrapper != null)
                        {
                            stream = wrapper.tvpkk<qbywx>();
                        }

                        if (stream == null)
                        {
                            stream = receiveChannel as qbywx;
                        }
                    }

                    // Because the captured variable is replaced, this selection runs once per
                    // delegate returned by CreateReader.
                    reader = stream == null
                        ? (Func<jqpqm, ReaderState, nqngb, Task<gwahg<ReaderState, gtekp<lpinh<byte>>>>>)ReadFromChannelAsync
                        : ReadFromStreamAsync;

                    return reader(connection, new ReaderState(receiveChannel, stream, false), pipeline);
                };

            return
                (connection, state, pipeline) => blomm.burbx<gwahg<ReaderState, gtekp<lpinh<byte>>>>(reader(connection, state, pipeline), connection.ahaye, connection.twjrs);
        }

        /// <summary>
        /// Reads one record from the stream: it loops until the 5 header bytes arrive, and the
        /// length field then sets how many body bytes follow. The body lands right after the
        /// header, so the result holds header plus body. Example: header bytes 17 03 03 01 00 give
        /// length 0x0100 = 256, so 261 bytes are returned.
        /// </summary>
        static async Task<gwahg<ReaderState, gtekp<lpinh<byte>>>> ReadFromStreamAsync(jqpqm connection, ReaderState state, nqngb pipeline)
        {
            int remaining = HeaderLength;
            bool readingHeader = true;
            lpinh<byte> buffer = ayaqn.icumi<byte>(brkkp<byte>.wmjnv.imfrr(MaxRecordLength), 0, MaxRecordLength);
            int count = 0;
            lpinh<byte> slice = buffer.xhkrj(0, remaining);
            qbywx stream = state.Stream;

            while (remaining > 0)
            {
                // A read may return fewer bytes than the slice holds; the loop goes on until
                // remaining reaches zero.
                int read = await stream.ikaos(slice).kulns();

                count += read;
                remaining -= read;

                // Zero bytes means end of input, whether in the header or the body; the partial
                // data is dropped and a default ReaderState is returned with the error.
                if (read == 0)
                {
                    Exception endOfStream = new ecjpt();

                    begnh error = new begnh(idmmd.wuwsg<bthou>(), endOfStream, true);

                    return puany.ygemv<gtekp<lpinh<byte>>, ReaderState>(default(ReaderState), avqik.makkc<lpinh<byte>>(error));
                }

                // Advances the slice past the bytes just received so the next read continues where
                // this one stopped.
                slice = slice.qaqnr(read);

                if (readingHeader && remaining == 0)
                {
                    readingHeader = false;

                    // The new state is built before the check, so a failed check also returns a
                    // state marked as checked.
                    if (!state.IsVersionChecked)
                    {
                        state = new ReaderState(state.Channel, state.Stream, true);

                        // Bytes 1 and 2 form the big-endian version, e.g. 03 03 gives 0x0303.
                        if (!vrrsq.umnfn((hfgcr)(ushort)((buffer[1] << 8) | buffer[2])))
                        {
                            gtekp<lpinh<byte>> versionError = CreateVersionError(buffer);

                            return puany.ygemv<gtekp<lpinh<byte>>, ReaderState>(state, versionError);
                        }
                    }

                    ushort length = (ushort)((buffer[3] << 8) | buffer[4]);

                    // If sapxn.zclxs rejects the length, the loop ends and only the 5 header bytes
                    // are returned; an accepted length of 0 also ends the loop with the header
                    // alone.
                    if (!sapxn.zclxs(length)) { break; }

                    remaining = length;

                    // The body slice starts at count, which is 5 here, right after the header.
                    slice = buffer.xhkrj(count, remaining);
                }
            }

            // Cleared after each completed record; IsFinished returns true while hbidn is above
            // zero.
            connection.hbidn = 0;

            gtekp<lpinh<byte>> result = avqik.bjgem<lpinh<byte>>(buffer.xhkrj(0, count));

            return puany.ygemv<gtekp<lpinh<byte>>, ReaderState>(state, result);
        }

        /// <summary>
        /// Same steps as ReadFromStreamAsync, reading through the channel's ReceiveAsync instead;
        /// state.Stream is null on this path and is only carried along into the new state.
        /// </summary>
        static async Task<gwahg<ReaderState, gtekp<lpinh<byte>>>> ReadFromChannelAsync(jqpqm connection, ReaderState state, nqngb pipeline)
        {
            int remaining = HeaderLength;
            bool readingHeader = true;
            lpinh<byte> buffer = ayaqn.icumi<byte>(brkkp<byte>.wmjnv.imfrr(MaxRecordLength), 0, MaxRecordLength);
            int count = 0;
            lpinh<byte> slice = buffer.xhkrj(0, remaining);

            while (remaining > 0)
            {
                int read = await state.Channel.ReceiveAsync(slice).ConfigureAwait(false);

                count += read;
                remaining -= read;

                if (read == 0)
                {
                    Exception endOfStream = new ecjpt();

                    begnh error = new begnh(idmmd.wuwsg<bthou>(), endOfStream, true);

                    return puany.ygemv<gtekp<lpinh<byte>>, ReaderState>(default(ReaderState), avqik.makkc<lpinh<byte>>(error));
                }

                slice = slice.qaqnr(read);

                if (readingHeader && remaining == 0)
                {
                    readingHeader = false;

                    if (!state.IsVersionChecked)
                    {
                        state = new ReaderState(state.Channel, state.Stream, true);

                        if (!vrrsq.umnfn((hfgcr)(ushort)((buffer[1] << 8) | buffer[2])))
                        {
                            gtekp<lpinh<byte>> versionError = CreateVersionError(buffer);

                            return puany.ygemv<gtekp<lpinh<byte>>, ReaderState>(state, versionError);
                        }
                    }

                    ushort length = (ushort)((buffer[3] << 8) | buffer[4]);

                    if (!sapxn.zclxs(length)) { break; }

                    remaining = length;

                    slice = buffer.xhkrj(count, remaining);
                }
            }

            connection.hbidn = 0;

            gtekp<lpinh<byte>> result = avqik.bjgem<lpinh<byte>>(buffer.xhkrj(0, count));

            return puany.ygemv<gtekp<lpinh<byte>>, ReaderState>(state, result);
        }

        /// <summary>
        /// A result with dksoy set ends the pipeline, and so does a connection whose hbidn is
        /// positive; otherwise it goes on only while the connection's uaqxk flag holds.
        /// </summary>
        public static bool IsFinished(gtekp<jqpqm> result, nqngb pipeline)
        {
            if (result.dksoy) { return true; }

            if (result.cdkbs.hbidn > 0) { return true; }

            return !result.cdkbs.uaqxk;
        }

        /// <summary>
        /// Builds a ProtocolVersion alert error whose message is the alert name. Through
        /// zpriz.ockze it attaches the first four received bytes, read as ASCII, under TlsDataKey;
        /// the second callback does nothing.
        /// </summary>
        static gtekp<lpinh<byte>> CreateVersionError(lpinh<byte> buffer)
        {
            Rebex.Net.Tls13.AlertProtocol.AlertDescription alert = Rebex.Net.Tls13.AlertProtocol.AlertDescription.ProtocolVersion;

            string message = alert.ToString();

            begnh error = begnh.bvner(message, Rebex.Net.Tls13.AlertProtocol.AlertDescription.ProtocolVersion, null);

            string data = EncodingTools.ASCII.GetString(buffer.cokdh(), 0, 4);

            error.zpriz.ockze(ex => ex.Data[TlsDataKey] = data, () => { });

            return error;
        }
    }

    internal static class TlsPacketDeserializer
    {
        /// <summary>
        /// Returns a function that parses one raw record, updates the connection and returns the
        /// result together with a state object.
        /// </summary>
        public static Func<lpinh<byte>, DeserializerState, nqngb, gwahg<DeserializerState, gtekp<yibxx>>> CreateDeserializer(ctnrq deserializer, krlpd log)
        {
            if (deserializer == null)
            {
                throw new ArgumentNullException("deserializer");
            }

            if (log == null)
            {
                throw new ArgumentNullException("log");
            }

            return (data, state, pipeline) =>
            {
                // A null state on the first record is replaced by a new one, and that same object
                // is mutated and returned on later calls.
                DeserializerState current = state ?? new DeserializerState();

                state = current;

                // The connection comes from the pipeline's pepth member.
                jqpqm connection = pipeline.pepth as jqpqm;

                gtekp<yibxx> result = deserializer.enwyz(data, ttjij<sapxn>.easth, connection.xbxxe, connection.trjpn);

                // While apgzu is set, any record for which biydk holds sets the flag, whatever its
                // content.
                if (result.biydk)
                {
                    if (connection.apgzu)
                    {
                        current.EndOfEarlyDataReceived = true;
                    }
                }

                // Before the flag is set, failures that bciwe.sdkdb accepts while apgzu is on are
                // logged as skipped 0-RTT data; the failed result is still returned unchanged.
                if (connection.apgzu && !current.EndOfEarlyDataReceived && result.dksoy && bciwe.sdkdb(result.jhtdy))
                {
                    log.dbvys(LogLevel.Error, "TLS", "Error while decrypting data (skipping O-RTT data).");
                }

                // Only records for which biydk holds reach hqswa on the connection and the debug
                // log.
                if (result.biydk)
                {
                    yibxx record = result.cdkbs;

                    connection.hqswa(record);

                    if (qjone.tfvvy(log, LogLevel.Debug))
                    {
                        LogReceivedPacket(log, record);
                    }
                }

                return puany.ygemv<gtekp<yibxx>, DeserializerState>(current, result);
            };
        }

        static void LogReceivedPacket(krlpd log, yibxx record)
        {
            qjone.ngokk
            (
                log,
                LogLevel.Debug,
                "TLS",
                yvbhm.qjjot("Received TLS packet ({0}):", (object)vrrsq.pihqv(record.nzwgl)),
                record.hcmbl
            );
        }

        /// <summary>
        /// Created by the deserializer on the first call and returned with every result, so the
        /// caller can pass it back in next time.
        /// </summary>
        public class DeserializerState
        { 
            /**
             * Has the EndOfEarlyData message been already received?
             */
            public bool EndOfEarlyDataReceived { get; set; } = false;
        }
    }

    internal static class TlsPacketSerializer
    {
        /// <summary>
        /// Returns a function that serializes an outgoing packet. The record version comes from
        /// ecnpq.sbjwq for the packet and channel settings, and the lulgu output is mapped so that
        /// the packet's nafym receives the record's gfapm value.
        /// </summary>
        public static hbcjq<icfge, gtekp<icfge>> CreateSerializer(oilcd recordSerializer, sqskx channelSettings, krlpd log)
        {
            if (recordSerializer == null)
            {
                throw new ArgumentNullException("recordSerializer");
            }

            if (channelSettings == null)
            {
                throw new ArgumentNullException("channelSettings");
            }

            if (log == null)
            {
                throw new ArgumentNullException("log");
            }

            return
                packet =>
                {
                    gtekp<icfge> result;

                    // The finally block calls yhfln on the packet even when logging or
                    // serialization throws; the exception still propagates.
                    try
                    {
                        LogSentPacket(log, packet);

                        hfgcr version = ecnpq.sbjwq(packet, channelSettings);

                        result = avqik.lhrkr<ouusd, icfge>
                            (
                                recordSerializer.lulgu(packet.sqsyb, packet.hgobn, version, packet.fdiov, packet.lbnzx),
                                record => packet.nafym(record.gfapm)
                            );
                    }
                    finally
                    {
                        packet.yhfln();
                    }

                    return result;
                };
        }

        /// <summary>
        /// Logs nothing unless debug is enabled. It then logs the packet type and sqsyb, and for
        /// two packet kinds it adds a line naming the alert or message.
        /// </summary>
        static void LogSentPacket(krlpd log, icfge packet)
        {
            if (!qjone.tfvvy(log, LogLevel.Debug))
            {
                return;
            }

            qjone.ngokk
            (
                log,
                LogLevel.Debug,
                "TLS",
                yvbhm.qjjot("Sending TLS packet ({0}):", (object)vrrsq.pihqv(packet.hgobn)),
                packet.sqsyb
            );

            switch (packet.hgobn)
            {
                // For unqhn packets the cekri value is logged when it is a bthou; kinds other than
                // these two get only the first line.
                case trrpt.unqhn:
                    bthou alert = packet.cekri.jplzw(null) as bthou;
                    if (alert == null) { return; }
                    qjone.cclxq(log, LogLevel.Debug, "TLS", "Sending {0}.", alert);
                    break;
                case trrpt.uodsb:
                    // For uodsb packets the gpkkc's qprvm is logged; a failed cast just skips this
                    // line.
                    gpkkc message = packet.cekri.jplzw(null) as gpkkc;
                    if (message == null) { return; }
                    qjone.cclxq(log, LogLevel.Debug, "TLS", "Sending {0}.", message.qprvm.ToString());
                    break;
            }
        }
    }
}
