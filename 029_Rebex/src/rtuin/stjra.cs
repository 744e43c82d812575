/*
 * Reads one TLS record per call from a receive channel: first the 5-byte header, then as many
 * content bytes as the header's length field announces, all into one buffer of gxwxm bytes. The
 * first call of the function that yrmvf returns picks a reader, either a wnalf result channel or
 * the channel's own ReceiveAsync, and later calls go straight to that reader. The erkcg state
 * carries both channels and a flag saying whether the first record's version has been checked, so
 * that check runs only once. End of stream and a rejected first-record version come back as error
 * results and are not thrown.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net.Tls13.AlertProtocol;

namespace rtuin
{
    internal static class stjra
    {
        /// <summary>
        /// Header layout used below: bytes 1 and 2 hold the version and bytes 3 and 4 the content
        /// length, both big-endian; CreateNotTlsError also reads byte 0.
        /// </summary>
        private const int RecordHeaderLength = 5;
        public const int gxwxm = 16640;
        private const int LengthHighByteIndex = 3;
        private const int LengthLowByteIndex = 4;
        private const int VersionHighByteIndex = 1;
        private const int VersionLowByteIndex = 2;
        private const string TlsDataKey = "TlsData";

        public static Func<aloou, erkcg, tkndg, Task<zxjrf<erkcg, slddj<rmsom<byte>>>>> yrmvf(zydig receiveChannel)
        {
            if (receiveChannel == null)
            {
                throw new ArgumentNullException("receiveChannel");
            }

            Func<aloou, erkcg, tkndg, Task<zxjrf<erkcg, slddj<rmsom<byte>>>>> mainReceiveFunction = null;
            // The lambda overwrites mainReceiveFunction, and the wrapper returned below reads that
            // variable on every call, so the channel probe runs only on the first call.
            mainReceiveFunction = (input, current, token) =>
            {
                wnalf resultChannel = null;
                // When ddnjz.dlfyr is false, no result channel is looked for and the plain
                // ReceiveAsync reader is chosen.
                if (ddnjz.dlfyr)
                {
                    var provider = receiveChannel as bzjsy;
                    if (provider != null)
                    {
                        resultChannel = provider.lcxdy<wnalf>();
                    }

                    if (resultChannel == null)
                    {
                        resultChannel = receiveChannel as wnalf;
                    }
                }

                if (resultChannel != null)
                {
                    mainReceiveFunction = ReceiveFromResultChannelAsync;
                }
                else
                {
                    mainReceiveFunction = ReceiveFromChannelAsync;
                }

                // The first call ignores the state passed in and starts from fresh state; later
                // calls depend on the caller passing back the erkcg returned by the previous call.
                var initialState = new erkcg(receiveChannel, resultChannel, false);
                return mainReceiveFunction(input, initialState, token);
            };
            
            // Every call, the first one included, is wrapped by fvbco.emgaj with the input's wlgsb
            // and qtaas.
            return (input, current, token) => fvbco.emgaj(mainReceiveFunction(input, current, token), input.wlgsb, input.qtaas);
        }

        private static async Task<zxjrf<erkcg, slddj<rmsom<byte>>>> ReceiveFromResultChannelAsync(aloou input, erkcg current, tkndg token)
        {
            var remaining = RecordHeaderLength;
            var readingHeader = true;
            var tlsDataRecord = accmz.zqtfy<byte>(vqznm<byte>.fqeve.rkloy(gxwxm), 0, gxwxm);
            var received = 0;
            var window = tlsDataRecord.xvqgw(0, remaining);
            var channel = current.kabgw;
            // remaining counts the bytes still missing from the current part. For example, reads
            // of 3 and then 2 bytes complete the header, and window moves on by each count.
            while (remaining > 0)
            {
                int count = await channel.kbpeu((ArraySegment<byte>)window);
                received += count;
                remaining -= count;
                // A zero-byte read means the stream ended before the record was complete; the
                // state returned is default, so its zdzbl is false.
                if (count == 0)
                {
                    var exc = new mnnyq(mybtq.tngfl<bcrir>(), new umhiw(), true);
                    return souvs.xwsdp(new erkcg(), yzfbq.mevsy<rmsom<byte>>(exc));
                }

                window = window.vgjjl(count);
                if (!readingHeader || remaining != 0)
                {
                    continue;
                }

                readingHeader = false;
                
                // Only the first record has its version checked; from here the state's tgjdn is
                // true, even when the check below fails.
                if (!current.tgjdn)
                {
                    current = new erkcg(current.vfite, current.kabgw, true);
                    
                    var version = (llrik)((tlsDataRecord[VersionHighByteIndex] << 8) | tlsDataRecord[VersionLowByteIndex]);
                    if (!fjlvs.omnnn(version))
                    {
                        var alertRecord = CreateNotTlsError(tlsDataRecord);
                        return souvs.xwsdp(current, alertRecord);
                    }
                }

                // For example, bytes 0x01 and 0x40 give 320, so remaining becomes 320 and window
                // starts at offset 5 and covers 320 bytes.
                var contentLength = (ushort)((tlsDataRecord[LengthHighByteIndex] << 8) | tlsDataRecord[LengthLowByteIndex]);

                // When rorqj.gyudn rejects the length, the loop stops and the result holds only
                // the five header bytes.
                if (!rorqj.gyudn(contentLength))
                {
                    break;
                }

                remaining = contentLength;
                window = tlsDataRecord.xvqgw(received, remaining);
            }

            // yuzvn is cleared on each successful read, so for this input gejoe falls through to
            // its fdiyq test.
            input.yuzvn = 0;
            var value = yzfbq.utuyr<rmsom<byte>>(tlsDataRecord.xvqgw(0, received));

            return souvs.xwsdp(current, value);
        }

        /// <summary>
        /// Reads records the same way as ReceiveFromResultChannelAsync, but through
        /// vfite.ReceiveAsync rather than the result channel.
        /// </summary>
        private static async Task<zxjrf<erkcg, slddj<rmsom<byte>>>> ReceiveFromChannelAsync(aloou input, erkcg current, tkndg token)
        {
            var remaining = RecordHeaderLength;
            var readingHeader = true;
            var tlsDataRecord = accmz.zqtfy<byte>(vqznm<byte>.fqeve.rkloy(gxwxm), 0, gxwxm);
            var received = 0;
            var window = tlsDataRecord.xvqgw(0, remaining);
            while (remaining > 0)
            {
                int count = await xntmc.qkafj(current.vfite.ReceiveAsync((ArraySegment<byte>)window), false);
                received += count;
                remaining -= count;
                if (count == 0)
                {
                    var exc = new mnnyq(mybtq.tngfl<bcrir>(), new umhiw(), true);
                    return souvs.xwsdp(new erkcg(), yzfbq.mevsy<rmsom<byte>>(exc));
                }

                window = window.vgjjl(count);
                if (!readingHeader || remaining != 0)
                {
                    continue;
                }

                readingHeader = false;
                
                if (!current.tgjdn)
                {
                    current = new erkcg(current.vfite, current.kabgw, true);
                    
                    var version = (llrik)((tlsDataRecord[VersionHighByteIndex] << 8) | tlsDataRecord[VersionLowByteIndex]);
                    if (!fjlvs.omnnn(version))
                    {
                        var alertRecord = CreateNotTlsError(tlsDataRecord);
                        return souvs.xwsdp(current, alertRecord);
                    }
                }

                var contentLength = (ushort)((tlsDataRecord[LengthHighByteIndex] << 8) | tlsDataRecord[LengthLowByteIndex]);

                if (!rorqj.gyudn(contentLength))
                {
                    break;
                }

                remaining = contentLength;
                window = tlsDataRecord.xvqgw(received, remaining);
            }

            input.yuzvn = 0;
            var value = yzfbq.utuyr<rmsom<byte>>(tlsDataRecord.xvqgw(0, received));

            return souvs.xwsdp(current, value);
        }

        /// <summary>
        /// Returns true when the result has cuzqk set or its yuzvn is positive; otherwise returns
        /// true only when fdiyq is false.
        /// </summary>
        public static bool gejoe(slddj<aloou> result, tkndg cancellationToken)
        {
            if (result.cuzqk)
            {
                return true;
            }

            if (result.fbvlt.yuzvn > 0)
            {
                return true;
            }

            return !result.fbvlt.fdiyq;
        }

        private static slddj<rmsom<byte>> CreateNotTlsError(rmsom<byte> data)
        {
            var alertDescription = AlertDescription.ProtocolVersion;
            var mainException = mnnyq.dofpq(alertDescription.ToString(), alertDescription, null);
            
            // The first four received bytes are stored as ASCII text under "TlsData" in the
            // TlsException's Data, so a handler can see what the peer sent instead of a valid
            // record header.
            var tlsAlertNameString = Rebex.EncodingTools.ASCII.GetString(data.mlmyt(), 0, 4);
            // When whqel holds an exception, it is cast to TlsException and given the data;
            // DoNothing is passed for the other case.
            mainException.whqel.vlffw(ex => ((Rebex.Net.TlsException)ex).Data[TlsDataKey] = tlsAlertNameString, DoNothing);

            return (slddj<rmsom<byte>>)mainException;
        }

        private static void DoNothing()
        {
            // no-op
        }
        
        /// <summary>
        /// State passed between receive calls. The constructor rejects a null receive channel and
        /// sets zdzbl, so a default value, like the one returned at end of stream, has zdzbl false.
        /// </summary>
        internal struct erkcg
        {
            [ktajh]
            public bool zdzbl;

            [ktajh]
            public wnalf kabgw;

            [ktajh]
            public zydig vfite;

            [ktajh]
            public bool tgjdn;

            public erkcg(zydig receiveChannel, wnalf asyncOperationResultChannel, bool isFirstReceiveCompleted)
                : this()
            {
                if (receiveChannel == null)
                {
                    throw new ArgumentNullException(nameof(receiveChannel));
                }

                zdzbl = true;
                kabgw = asyncOperationResultChannel;
                vfite = receiveChannel;
                tgjdn = isFirstReceiveCompleted;
            }
        }
    }
}
