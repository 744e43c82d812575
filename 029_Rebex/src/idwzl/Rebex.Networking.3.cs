/*
 * Defines small value types that describe records, plus a channel class that drives a data flow
 * built over a lower transport. yviha holds a header (content type, version, length). nzkev wraps
 * an encrypted byte sequence. ogsmh holds a typed fragment, and zjilc pairs an ogsmh with a
 * padding count. yncur asks a factory for the data flow and keeps its writer, reader and handshake
 * node. Every public read and write first waits for the handshake node's xqrvw task. Shutdown goes
 * writer first, then lower layer; disposal shuts down, then disposes the data flow and then the
 * lower layer.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;

namespace idwzl
{
    /// <summary>
    /// Record header kept as three private fields; equality requires all three to match, and the
    /// hash mixes them with the same multiply-by-397-and-XOR scheme used by the other structs here.
    /// </summary>
    internal struct yviha : IEquatable<yviha>
    {
        [oasrs]
        private gyxol contentType;
        [oasrs]
        private vgdns protocolVersion;
        [oasrs]
        private ushort length;

        public yviha(gyxol contentType, vgdns protocolVersion, ushort length)
        {
            this.contentType = contentType;
            this.protocolVersion = protocolVersion;
            this.length = length;
        }

        public gyxol bccqq => contentType;

        public vgdns rrtmp => protocolVersion;

        public ushort embxe => length;

        // maximum ciphertext length is 2^14 + 256
        public static bool obmza(ushort length)
        {
            // 16640 is 16384 + 256, so a length of 16640 passes and 16641 fails.
            return length <= 16640;
        }

        public bool Equals(yviha other)
        {
            return bccqq == other.bccqq && rrtmp == other.rrtmp && embxe == other.embxe;
        }

        public override bool Equals(object obj)
        {
            // A null argument returns false; otherwise only a boxed yviha is unboxed and compared
            // with the typed Equals.
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            return obj is yviha && Equals((yviha)obj);
        }

        public override int GetHashCode()
        {
            // Starts from the content type's byte value, then each further field multiplies by 397
            // and XORs; with type 1 and version 2 the second step gives 1*397 ^ 2 = 399, and the
            // arithmetic wraps silently in the default unchecked context.
            int hash = (byte)bccqq;
            hash = hash * 397 ^ (ushort)rrtmp;
            hash = hash * 397 ^ embxe.GetHashCode();
            return hash;
        }
    }

    /// <summary>
    /// Wraps one encrypted byte sequence; content type and version are fixed constants rather than
    /// stored, so equality and hashing depend only on the wrapped bytes.
    /// </summary>
    internal struct nzkev : IEquatable<nzkev>
    {
        [oasrs]
        private supgy<byte> encryptedRecord;

        public nzkev(supgy<byte> encryptedRecord)
            : this()
        {
            // A null byte sequence is rejected with ArgumentNullException before anything is
            // stored.
            if (encryptedRecord == (byte[])null)
            {
                throw new ArgumentNullException("encryptedRecord");
            }
            this.encryptedRecord = encryptedRecord;
        }

        public gyxol jzbeb => gyxol.pknnb;

        public vgdns shcuu => vgdns.xvntv;

        /// <summary>
        /// Length is the wrapped sequence's gecka cast to ushort, so it tracks the bytes actually
        /// held rather than a separately stored value.
        /// </summary>
        public ushort kudyp => (ushort)fejuu.gecka;

        public supgy<byte> fejuu => encryptedRecord;

        public bool Equals(nzkev other)
        {
            return fejuu.Equals(other.fejuu);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            return obj is nzkev && Equals((nzkev)obj);
        }

        public override int GetHashCode()
        {
            return fejuu.GetHashCode();
        }
    }

    /// <summary>
    /// Pairs an ogsmh with a padding count; for a 100-byte fragment and 12 bytes of padding, gisby
    /// gives 112.
    /// </summary>
    internal struct zjilc : IEquatable<zjilc>
    {
        [oasrs]
        private int paddingLength;
        [oasrs]
        private ogsmh record;

        public zjilc(ogsmh record, int paddingLength)
            : this()
        {
            this.record = record;
            this.paddingLength = paddingLength;
        }

        public supgy<byte> mxvrr => record.qbvyp;

        public gyxol bvvez => record.mgofg;

        public int dwpfx => paddingLength;

        public int gisby => mxvrr.gecka + dwpfx;

        public ogsmh waofc => record;

        public bool Equals(zjilc other)
        {
            // Compares the fragment, content type and padding count; the inner record's protocol
            // version takes no part in equality or in the hash below.
            return mxvrr.Equals(other.mxvrr) && bvvez == other.bvvez && dwpfx.Equals(other.dwpfx);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            return obj is zjilc && Equals((zjilc)obj);
        }

        public override int GetHashCode()
        {
            int hash = mxvrr.GetHashCode();
            hash = hash * 397 ^ (byte)bvvez;
            hash = hash * 397 ^ dwpfx.GetHashCode();
            return hash;
        }
    }

    /// <summary>
    /// Holds a content type, a fragment and a version; equality and hashing use all three.
    /// </summary>
    internal struct ogsmh : IEquatable<ogsmh>
    {
        [oasrs]
        private gyxol contentType;
        [oasrs]
        private vgdns protocolVersion;
        [oasrs]
        private supgy<byte> fragment;

        public ogsmh(gyxol contentType, supgy<byte> fragment, vgdns protocolVersion)
            : this()
        {
            // The content type goes to bjusw.zfpxv before any field is assigned, so if that call
            // throws, no record is built.
            bjusw.zfpxv(contentType);
            this.contentType = contentType;
            this.fragment = fragment;
            this.protocolVersion = protocolVersion;
        }

        public gyxol mgofg => contentType;

        public vgdns zswkj => protocolVersion;

        /// <summary>
        /// Derived from the fragment's gecka each time it is read, cast to ushort.
        /// </summary>
        public ushort gglzl => (ushort)qbvyp.gecka;

        public supgy<byte> qbvyp => fragment;

        public bool Equals(ogsmh other)
        {
            return mgofg == other.mgofg && zswkj == other.zswkj && qbvyp.Equals(other.qbvyp);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            return obj is ogsmh && Equals((ogsmh)obj);
        }

        public override int GetHashCode()
        {
            int hash = (byte)mgofg;
            hash = hash * 397 ^ (ushort)zswkj;
            hash = hash * 397 ^ qbvyp.GetHashCode();
            return hash;
        }
    }

    /// <summary>
    /// Channel that hands reads and writes to a reader and writer obtained from the factory-built
    /// data flow, holding them back until the handshake task completes, and that owns shutdown and
    /// disposal of both the flow and the lower transport.
    /// </summary>
    internal class yncur : hqjpd, mpfzv, rcyyr, wvbgl, yvszf, mxpya, IDisposable, dfofa, oqgfq, wvwat
    {
        // logging tag
        private const string ChannelName = "Tls13Channel";

        /// <summary>
        /// Shared across all instances and raised only through Interlocked.Increment, so concurrent
        /// constructors get distinct ids; the first instance gets 1.
        /// </summary>
        private static int instanceCounter;

        private readonly zfdlf dataFlowEntryNodesFactory;
        private readonly ofenp channelSettings;

        private readonly int instanceId;
        private readonly cjbnu logger;

        private readonly mpfzv lowerLayer;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
            "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Performance optimization")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability",
            "CA1500:VariableNamesShouldNotMatchFieldNames", Justification = "Performance optimization")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.LayoutRules", 
            "SA1310:FieldNamesMustNotContainUnderscore", Justification = "Performance optimization")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules",
            "SA1311:StaticReadonlyFieldsMustBeginWithUpperCaseLetter", Justification = "Performance optimization")]
        [oasrs]
        private kfstl<wvwat> lowerLayerNode;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
            "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Performance optimization")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability",
            "CA1500:VariableNamesShouldNotMatchFieldNames", Justification = "Performance optimization")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules",
            "SA1311:StaticReadonlyFieldsMustBeginWithUpperCaseLetter", Justification = "Performance optimization")]
        [oasrs]
        private kfstl<wvwat> dataReaderNode;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")] [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1307:AccessibleFieldsMustBeginWithUpperCaseLetter", Justification = "Performance optimization")] bool disposed;

        /// <summary>
        /// Its xqrvw task is the gate every public read and write awaits or checks before touching
        /// the reader or writer.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1307:AccessibleFieldsMustBeginWithUpperCaseLetter", Justification = "Performance optimization")] edssb handshakeNode;

        private wvbgl dataReader;
        private rcyyr dataWriter;
        private zegjc tlsDataFlow;

        /// <summary>
        /// Convenience overload that passes inbsf.qcszj as the logging settings.
        /// </summary>
        public yncur(mpfzv lowerTransport, zfdlf dataFlowEntryNodesFactory, ofenp channelSettings)
            : this(lowerTransport, dataFlowEntryNodesFactory, inbsf.qcszj, channelSettings)
        {
        }

        public yncur(mpfzv lowerLayer, zfdlf dataFlowEntryNodesFactory, cjbnu loggingSettings, ofenp channelSettings)
        {
            if (lowerLayer == null)
            {
                throw new ArgumentNullException(nameof(lowerLayer));
            }
            if (dataFlowEntryNodesFactory == null)
            {
                throw new ArgumentNullException(nameof(dataFlowEntryNodesFactory));
            }
            if (channelSettings == null)
            {
                throw new ArgumentNullException(nameof(channelSettings));
            }

            instanceId = GetNextInstanceId();

            this.lowerLayer = lowerLayer;
            this.dataFlowEntryNodesFactory = dataFlowEntryNodesFactory;
            this.channelSettings = channelSettings;

            // Null logging settings fall back to the same inbsf.qcszj default the short
            // constructor uses.
            logger = loggingSettings ?? inbsf.qcszj;

            // Must run before GetDataReaderNode, because it is what assigns dataReader; reversing
            // the order would leave dataReaderNode empty.
            InitializeDataFlow(lowerLayer);

            dataReaderNode = GetDataReaderNode();

            lowerLayerNode = GetLowerLayerNode();

            disposed = false;
        }

        public virtual uybxl<pkmnu<TlsVersion>> ndbze(zszws aFilter)
            => handshakeNode.uytrk(aFilter);

        public uasit sumid()
            => handshakeNode.fpjnb();

        public async uybxl<int> vwpwx(nxaca buffer)
        {
            // No data is requested from the reader until the handshake task has finished.
            await cibgh.qxheh(handshakeNode.xqrvw, false);

            int bytesRead = await cibgh.gkcfi(dataReader.vwpwx(buffer), false);

            return bytesRead;
        }

        public async uybxl<int> nhfhr(nxaca buffer, TimeSpan timeout)
        {
            await cibgh.qxheh(handshakeNode.xqrvw, false);

            int bytesRead = await cibgh.gkcfi(dataReader.nhfhr(buffer, timeout), false);

            return bytesRead;
        }

        public virtual uybxl<int> sphyy(ArraySegment<byte> aBuffer)
        {
            // Fast path: once the handshake task is complete, it goes through cibgh.dfuev and the
            // reader's task is returned directly with no extra async step; otherwise the read is
            // deferred to ReadAfterHandshakeAsync.
            if (!handshakeNode.xqrvw.IsCompleted)
            {
                return ReadAfterHandshakeAsync(aBuffer);
            }
            cibgh.dfuev(handshakeNode.xqrvw);
            return dataReader.sphyy(aBuffer);
        }

        public virtual uybxl<int> cfgwv(ArraySegment<byte> aBuffer)
        {
            // Same split as the read path: wait for the handshake only when it has not finished,
            // else hand the buffer straight to the writer.
            if (!handshakeNode.xqrvw.IsCompleted)
            {
                return WriteAfterHandshakeAsync(aBuffer);
            }
            cibgh.dfuev(handshakeNode.xqrvw);
            return dataWriter.cfgwv(aBuffer);
        }

        /// <summary>
        /// Shuts down the writer and then the lower layer, each in its own try block, so a failure
        /// in the first step still lets the lower layer be shut down; exceptions are logged at
        /// DebugLow and not rethrown.
        /// </summary>
        public virtual async uasit ewzeg()
        {
            logger.tbmai(LogLevel.DebugLow, "TLS", $"{ChannelName} - shutting down.");

            try
            {
                await cibgh.qxheh(dataWriter.ewzeg(), false);
            }
            catch (Exception e)
            {
                logger.tbmai(LogLevel.DebugLow, "TLS", e.ToString());
            }
            try
            {
                logger.tbmai(LogLevel.DebugLow, "TLS", "Tls13Channel - shutting down lower layer.");
                await cibgh.qxheh(lowerLayer.ewzeg(), false);
            }
            catch (Exception e)
            {
                logger.tbmai(LogLevel.DebugLow, "TLS", e.ToString());
            }
        }

        public virtual void Dispose()
        {
            // Synchronous disposal blocks on the asynchronous fjvuz through
            // cibgh.ormnz(...).jzikp().
            cibgh.ormnz(fjvuz()).jzikp();
        }

        public virtual async uasit fjvuz()
        {
            // A repeated call returns at once; because disposed is set in finally, an instance
            // counts as disposed even when a step failed.
            if (disposed)
            {
                return;
            }

            try
            {
                // Order matters: the channel is shut down before the data flow is disposed, and
                // the data flow before the lower layer it sits on.
                await cibgh.qxheh(ewzeg(), false);

                try
                {
                    logger.tbmai(Rebex.LogLevel.DebugLow, "TLS", "Tls13Channel - Disposing tlsDataFlow.");
                    await cibgh.qxheh(tlsDataFlow.fjvuz(), false);
                }
                catch (Exception e)
                {
                    logger.tbmai(Rebex.LogLevel.DebugLow, "TLS", e.ToString());
                }

                try
                {
                    logger.tbmai(Rebex.LogLevel.DebugLow, "TLS", "Tls13Channel - Disposing LowerLayer.");
                    await cibgh.qxheh(lowerLayer.fjvuz(), false);
                }
                catch (Exception e)
                {
                    logger.tbmai(Rebex.LogLevel.DebugLow, "TLS", e.ToString());
                }
            }
            catch (Exception e)
            {
                // Catches anything that escapes the inner try blocks, including a throw from
                // ewzeg, and logs it through nfitb.qdsgh.
                nfitb.qdsgh(
                    logger,
                    Rebex.LogLevel.DebugLow,
                    "TLS",
                    "Tls13Channel - Exception while disposing LowerLayer: {0}",
                    e);
            }
            finally
            {
                disposed = true;
            }
        }

        public string gphmz => ChannelName;

        public int rvzkt => instanceId;

        public mpfzv tqrku
        {
            get { return lowerLayer; }
        }

        public uasit fegks => handshakeNode.xqrvw;

        public uybxl<wdyns> vgbev => handshakeNode.iaghv();

        /// <summary>
        /// Both socket lookups go through GetLowerSocketProvider, so they yield a value only when
        /// the lower layer implements oqgfq.
        /// </summary>
        kfstl<Rebex.Net.ISocket> oqgfq.eqbdt
            => wqplh.vfmta(wqplh.kmqnm(GetLowerSocketProvider(), (oqgfq provider) => provider.eqbdt));

        kfstl<Socket> oqgfq.laegi
            => wqplh.vfmta(wqplh.kmqnm(GetLowerSocketProvider(), (oqgfq provider) => provider.laegi));

        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1119:StatementMustNotUseUnnecessaryParenthesis", Justification = "Static View Formatting")]
        [System.Diagnostics.ConditionalAttribute("DEBUG")]
        protected void tfobb()
        {
            if (disposed)
            {
                hlyon.mtauv(GetType());
            }
        }

        private static int GetNextInstanceId()
        {
            return Interlocked.Increment(ref instanceCounter);
        }

        private void InitializeDataFlow(mpfzv lowerTransport)
        {
            tlsDataFlow = dataFlowEntryNodesFactory.ennga(lowerTransport, rvzkt, logger, channelSettings);
            dataWriter = tlsDataFlow.qbguy;
            dataReader = tlsDataFlow.jtxpe;
            handshakeNode = tlsDataFlow.beduw;
        }

        /// <summary>
        /// Returns the lower layer wrapped through gfueo.rlyzl when it implements oqgfq, else the
        /// empty kfstl&lt;oqgfq&gt;.oacfq value.
        /// </summary>
        private kfstl<oqgfq> GetLowerSocketProvider()
        {
            oqgfq provider = lowerLayer as oqgfq;
            if (provider != null)
            {
                return gfueo.rlyzl(provider);
            }
            return kfstl<oqgfq>.oacfq;
        }

        private wvwat GetActiveNode()
        {
            // Picks the data reader node after the handshake completes and the lower layer node
            // before, unwrapping either through xejml with sovmh.daljg.
            return fegks.IsCompleted ? dataReaderNode.xejml(sovmh.daljg) : lowerLayerNode.xejml(sovmh.daljg);
        }

        private kfstl<wvwat> GetLowerLayerNode()
        {
            wvwat node = lowerLayer as wvwat;
            if (node != null)
            {
                return gfueo.rlyzl(node);
            }
            return kfstl<wvwat>.oacfq;
        }

        private kfstl<wvwat> GetDataReaderNode()
        {
            wvwat node = dataReader as wvwat;
            if (node != null)
            {
                return gfueo.rlyzl(node);
            }
            return kfstl<wvwat>.oacfq;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1512:SingleLineCommentsMustNotBeFollowedByBlankLine", Justification = "Reviewed.")]
        private async uybxl<int> ReadAfterHandshakeAsync(ArraySegment<byte> aBuffer)
        {
            // Slow read path used only when the handshake was still running at call time; it
            // awaits the handshake and then reads.
            await cibgh.qxheh(handshakeNode.xqrvw, false);
            int lengthRead = await cibgh.gkcfi(dataReader.sphyy(aBuffer), false);
            return lengthRead;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1512:SingleLineCommentsMustNotBeFollowedByBlankLine", Justification = "Reviewed.")]
        private async uybxl<int> WriteAfterHandshakeAsync(ArraySegment<byte> aBuffer)
        {
            // Write counterpart of ReadAfterHandshakeAsync: the buffer reaches the writer only
            // after the handshake task finishes.
            await cibgh.qxheh(handshakeNode.xqrvw, false);
            int count = await cibgh.gkcfi(dataWriter.cfgwv(aBuffer), false);
            return count;
        }
    }
}
