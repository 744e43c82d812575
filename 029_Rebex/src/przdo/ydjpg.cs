/*
 * Client side of the SSH agent protocol over a Windows named pipe. Each ydjpg operation rents a
 * pooled buffer and writes a 4-byte length, a type byte and its fields. It passes the frame to
 * gmlfa, checks the reply type and releases both request and reply buffers in finally. jjeba
 * implements gmlfa through lshbp, which opens a fresh communicator per request, writes, reads one
 * length-prefixed reply and disposes the connection. eeget wraps an agent-listed public key and
 * signs through its owning ydjpg. zdxni connects to the OpenSSH agent pipe or to a Pageant pipe
 * whose name is computed once.
 */
using System;
using System.Buffers;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace przdo
{
    internal abstract class ydjpg
    {
        /// <summary>
        /// Default timeout, equal to the literal the constructors fall back to. lshbp passes it to
        /// the communicator's vffde, which for zdxni is a millisecond Connect timeout.
        /// </summary>
        public const int ufpnl = 200;

        public const string zkiuq = "Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.";

        public const string zmtzj = "Sending SSH Agent protocol request message failed. See inner exception for details.";

        public const string uszbz = "Response from the SSH agent is empty. Cannot read message length.";

        public const string fvtzf = "The SSH agent protocol operation failed. See inner exception for details.";

        public const string mnjgs = "SSH Agent protocol response message size exceeded max allowed message size. Current message size: '{0}' bytes. Max allowed size: '{1}' bytes.";

        public const string opxwd = "The SSH agent protocol operation failed. SSH Agent returns SSH_AGENT_FAILURE (5) error.";

        private const string ExtensionFailedMessage = "The processing of the extension {0} failed. SSH Agent returns SSH_AGENT_EXTENSION_FAILURE (28) error";

        private const string UnexpectedSuccessTypeMessage = "Unexpected SSH agent response message type. Expected 'MESSAGE_SSH_AGENT_SUCCESS' (6), but was: {0}";

        private int timeoutValue;

        protected ydjpg(zbesc endpoint, int timeout = 200)
        {
            this.rapcf = endpoint;
            // Zero or negative timeouts fall back to 200, so 0 and -5 both become 200, while 1000
            // is kept.
            this.udgym = timeout <= 0 ? 200 : timeout;
        }

        protected int udgym
        {
            get
            {
                return this.timeoutValue;
            }

            private set
            {
                this.timeoutValue = value;
            }
        }

        private zbesc endpointValue;

        protected zbesc rapcf
        {
            get
            {
                return this.endpointValue;
            }

            private set
            {
                this.endpointValue = value;
            }
        }

        /// <summary>
        /// Transport hook that receives the complete frame, including its 4-byte length. jjeba's
        /// implementation reports transport errors in ofyqm rather than throwing, so every caller
        /// checks with ThrowIfFailed and releases wkdrb afterwards.
        /// </summary>
        internal abstract mfvsb gmlfa(ArrayView<byte> request);

        /// <summary>
        /// Sends a sign request (type 13) for data under key and returns the signature blob from a
        /// type 14 reply. Any failure, including one reported by the agent, surfaces as a mijkt
        /// wrapping the cause.
        /// </summary>
        public ArrayView<byte> adizw(eeget key, ArrayView<byte> data, xodpt flags = xodpt.bonra)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            byte[] keyBlob = key.mobov();
            // The length excludes the 4-byte length field itself. The 5 covers the type byte and
            // the key blob's 4-byte prefix; then come the data's prefix and the 4-byte flags. A
            // 51-byte blob with 32 bytes of data gives 5+51+4+32+4 = 96, in a 100-byte buffer.
            int length = 5 + keyBlob.Length + 4 + data.Count + 4;
            var buffer = RentBuffer(length + 4);
            mfvsb response = default(mfvsb);

            try
            {
                using (snwfy writer = sevtm.gricz.wljrb(buffer))
                {
                    WriteHeader(writer, length, 13);
                    writer.bucgx(keyBlob);
                    writer.rqtmq(data.Array, data.Offset, data.Count);
                    writer.uiror((uint)flags);
                    // The frame is complete at this point; the transport writes exactly the buffer
                    // view, whose size RentBuffer fixed at length + 4.
                    response = gmlfa(buffer);
                    ThrowIfFailed(response);
                    using (lkhtd reader = response.szpep)
                    {
                        var type = reader.douit();
                        // CheckResponseType lets 6, 12 and 14 through and turns 5 into the
                        // agent-failure error, so the exact check below still has to reject a 6 or
                        // a 12.
                        CheckResponseType(type);
                        if (type != 14)
                        {
                            throw new mijkt(roihn.ozcij("Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.", 14, type));
                        }

                        return (ArrayView<byte>)reader.jwssj();
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure, including a mijkt thrown above, is wrapped in a further mijkt, so
                // callers see the first error as the inner exception.
                throw new mijkt("The SSH agent protocol operation failed. See inner exception for details.", e);
            }
            finally
            {
                // response starts as default, so pxaiy skips its empty wkdrb when gmlfa was never
                // reached or reported a failure.
                pxaiy(buffer);
                pxaiy(response.wkdrb);
            }
        }
        
        /// <summary>
        /// Both wrappers send the same request. eeget implements yxfeb, so the as cast in
        /// RequestIdentities yields the created key for either type argument.
        /// </summary>
        public vtjyj<eeget> thyvs()
        {
            return RequestIdentities<eeget>();
        }

        public vtjyj<yxfeb> skdzj()
        {
            return RequestIdentities<yxfeb>();
        }

        private vtjyj<TReturn> RequestIdentities<TReturn>() where TReturn : class
        {
            // Five bytes: the 4-byte length, holding 1, followed by type byte 11, which asks the
            // agent to list its keys.
            var buffer = RentBuffer(5);
            mfvsb response = default(mfvsb);

            try
            {
                using (snwfy writer = sevtm.gricz.wljrb(buffer))
                {
                    WriteHeader(writer, 1, 11);
                    response = gmlfa(buffer);
                    ThrowIfFailed(response);
                    using (lkhtd reader = response.szpep)
                    {
                        var type = reader.douit();
                        CheckResponseType(type);
                        if (type != 12)
                        {
                            throw new mijkt(roihn.ozcij("Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.", 12, type));
                        }

                        // The result's shape depends on the count. 0 returns itbpu.tkvce's empty
                        // value, 1 converts the single key directly without an array, and a count
                        // of 3 fills a three-element array.
                        var keysCount = reader.daeky();
                        
                        if (keysCount == 0)
                        {
                            return itbpu.tkvce<TReturn>(); // zero keys
                        }

                        var single = keysCount == 1;
                        TReturn[] keys = null;

                        if (!single)
                        {
                            keys = new TReturn[(int)keysCount];
                        }

                        for (var i = 0; i < keysCount; i++)
                        {
                            var blob = reader.jwssj();
                            // Each entry is a key blob followed by a comment blob, which is
                            // decoded with qhzro.cnqpz.
                            var comment = qhzro.cnqpz.GetString(reader.jwssj());
                            TReturn key = new eeget(blob, comment, this) as TReturn;
                            if (single)
                            {
                                return (vtjyj<TReturn>)key;
                            }

                            keys[i] = key;
                        }

                        return (vtjyj<TReturn>)keys;
                    }
                }
            }
            catch (Exception e)
            {
                throw new mijkt("The SSH agent protocol operation failed. See inner exception for details.", e);
            }
            finally
            {
                pxaiy(buffer);
                pxaiy(response.wkdrb);
            }
        }

        /// <summary>
        /// Sends type 19, which asks the agent to remove all keys. The frame is only the header,
        /// and a reply of type 6, 12 or 14 is accepted.
        /// </summary>
        public void qmwwg()
        {
            var length = 1;
            var buffer = RentBuffer(length + 4);
            mfvsb response = default(mfvsb);

            try
            {
                using (snwfy writer = sevtm.gricz.wljrb(buffer))
                {
                    WriteHeader(writer, length, 19);
                    response = gmlfa(buffer);
                    ThrowIfFailed(response);
                    using (lkhtd reader = response.szpep)
                    {
                        CheckResponseType(reader.douit());
                    }
                }
            }
            catch (Exception e)
            {
                throw new mijkt("The SSH agent protocol operation failed. See inner exception for details.", e);
            }
            finally
            {
                pxaiy(buffer);
                pxaiy(response.wkdrb);
            }
        }

        /// <summary>
        /// Sends type 18 with the key's public blob so the agent removes that one key; length 5
        /// covers the type byte and the blob's 4-byte prefix.
        /// </summary>
        public void tmvsc(eeget key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            var keyBlob = key.mobov();
            var length = 5 + keyBlob.Length;
            var buffer = RentBuffer(length + 4);
            mfvsb response = default(mfvsb);

            try
            {
                using (snwfy writer = sevtm.gricz.wljrb(buffer))
                {
                    WriteHeader(writer, length, 18);
                    writer.bucgx(keyBlob);
                    response = gmlfa(buffer);
                    ThrowIfFailed(response);
                    using (lkhtd reader = response.szpep)
                    {
                        CheckResponseType(reader.douit());
                    }
                }
            }
            catch (Exception e)
            {
                throw new mijkt("The SSH agent protocol operation failed. See inner exception for details.", e);
            }
            finally
            {
                pxaiy(buffer);
                pxaiy(response.wkdrb);
            }
        }

        /// <summary>
        /// Lock (type 22) and unlock (type 23) share SendLockRequest and differ only in the type
        /// byte.
        /// </summary>
        public void itixy(string passphrase)
        {
            SendLockRequest(passphrase, 22);
        }

        public void xryjd(string passphrase)
        {
            SendLockRequest(passphrase, 23);
        }

        /// <summary>
        /// Lists the agent's extensions by sending safrd.qcbov through rebct. rebct returns the
        /// reply with its type byte still at the front, so the type is read again here and must be
        /// 6. The rest is a run of length-prefixed names, read until the reader is exhausted.
        /// </summary>
        public ArrayView<string> yyvmo()
        {
            ArrayView<string> result;
            try
            {
                ArrayView<byte> response = rebct(safrd.qcbov);
                using (lkhtd reader = sevtm.uswwk.fnqns(response))
                {
                    var type = reader.douit();
                    if (type != 6)
                    {
                        throw new mijkt(roihn.ihwnc("Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.", type));
                    }

                    ybaet<string, xeabe<string>> names = iqqoe.osecn<string>(8);
                    while (!bxosv.dleed(reader))
                    {
                        var data = reader.jwssj();
                        var name = qhzro.cnqpz.GetString(data);
                        names.gzcdp(name);
                    }

                    // The names are copied into a plain array before srpit releases the pooled
                    // list, and the returned view wraps that copy.
                    result = names.avhym();
                    string[] items = result.ToArray();
                    names.srpit();
                    result = (ArrayView<string>)items;
                }
            }
            catch (Exception e)
            {
                throw new mijkt("Sending SSH Agent protocol request message failed. See inner exception for details.", e);
            }

            return result;
        }

        /// <summary>
        /// Sends an extension request (type 27) carrying the extension name and its data, and
        /// returns a copy of the reply. Replies of type 5 or 28 throw; any other type is passed
        /// back unchecked, with the type byte included.
        /// </summary>
        public ArrayView<byte> rebct(safrd request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            byte[] name = qhzro.cnqpz.GetBytes(request.cuceh);
            // headerLength covers the type byte, the name's 4-byte prefix, the name and the data's
            // 4-byte prefix. A 10-byte name with 20 bytes of data gives 19 + 20 = 39 and a 43-byte
            // buffer.
            var headerLength = 5 + name.Length + 4;
            var length = headerLength + request.idjjy.Count;
            
            var buffer = RentBuffer(length + 4);
            mfvsb response = default(mfvsb);

            try
            {
                using (snwfy writer = sevtm.gricz.wljrb(buffer))
                {
                    WriteHeader(writer, length, 27);
                    writer.bucgx(name);
                    writer.bucgx(request.idjjy.CoalesceToArray());
                    response = gmlfa(buffer);
                    lkhtd reader = response.szpep;
                    ThrowIfFailed(response);

                    byte type = reader.douit();
                    if (type == 5)
                    {
                        throw new mijkt("The SSH agent protocol operation failed. SSH Agent returns SSH_AGENT_FAILURE (5) error.");
                    }

                    if (type == 28)
                    {
                        throw new mijkt(roihn.ihwnc("The processing of the extension {0} failed. SSH Agent returns SSH_AGENT_EXTENSION_FAILURE (28) error", request.cuceh));
                    }

                    // Steps the reader back over the type byte just read, so the copied tail
                    // begins with it. ToArray makes a copy, so the result outlives the buffers
                    // released in finally.
                    reader.lmsgk -= 1;
                    return (ArrayView<byte>)bxosv.vetyk(reader).ToArray();
                }
            }
            catch (Exception e)
            {
                throw new mijkt("The SSH agent protocol operation failed. See inner exception for details.", e);
            }
            finally
            {
                pxaiy(buffer);
                pxaiy(response.wkdrb);
            }
        }

        /// <summary>
        /// The passphrase is sent as one length-prefixed field. A null or empty passphrase is
        /// rejected before anything is rented, and only a type 6 reply counts as success.
        /// </summary>
        private void SendLockRequest(string passphrase, byte messageType)
        {
            if (string.IsNullOrEmpty(passphrase))
            {
                throw new ArgumentException("extension");
            }

            byte[] data = qhzro.cnqpz.GetBytes(passphrase);
            var length = 5 + data.Length;
            var buffer = RentBuffer(length + 4);
            mfvsb response = default(mfvsb);

            try
            {
                using (snwfy writer = sevtm.gricz.wljrb(buffer))
                {
                    WriteHeader(writer, length, messageType);
                    writer.bucgx(data);
                    response = gmlfa(buffer);
                    lkhtd reader = response.szpep;
                    ThrowIfFailed(response);
                    var type = reader.douit();
                    CheckResponseType(type);
                    if (type != 6)
                    {
                        throw new mijkt(roihn.ozcij("Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.", 6, type));
                    }
                }
            }
            catch (Exception e)
            {
                throw new mijkt("The SSH agent protocol operation failed. See inner exception for details.", e);
            }
            finally
            {
                pxaiy(buffer);
                pxaiy(response.wkdrb);
            }
        }

        /// <summary>
        /// Releases a view rented from ArrayPool&lt;byte&gt;.Shared: it passes the view to
        /// huafr.gqsin, then returns the whole underlying array. Empty views, such as the wkdrb of
        /// a failed or unsent reply, are ignored, so callers can release without checking. Each
        /// rented array must be released exactly once.
        /// </summary>
        protected static void pxaiy(ArrayView<byte> buffer)
        {
            if (buffer.IsEmpty)
            {
                return;
            }

            huafr.gqsin<byte>(buffer);
            ArrayPool<byte>.Shared.Return(buffer.Array, false);
        }

        /// <summary>
        /// The pool may hand out a larger array, so the view is trimmed to exactly length; writers
        /// and the transport then see only the requested bytes.
        /// </summary>
        private static ArrayView<byte> RentBuffer(int length)
        {
            return ArrayViewArrayExtensions.Slice<byte>(ArrayPool<byte>.Shared.Rent(length), 0, length);
        }

        /// <summary>
        /// lshbp sets ofyqm only in its catch block, where it also leaves wkdrb empty.
        /// </summary>
        private static void ThrowIfFailed(mfvsb response)
        {
            if (response.ofyqm != null)
            {
                throw new mijkt("The SSH agent protocol operation failed. See inner exception for details.",
                    response.ofyqm);
            }
        }

        /// <summary>
        /// Accepts any of the three reply types these operations expect, whichever request was
        /// sent. Type 5 becomes the agent-failure error, and any other type is reported with 6 as
        /// the expected value.
        /// </summary>
        private static void CheckResponseType(byte type)
        {
            switch (type)
            {
                case 6:
                case 12:
                case 14:
                    return;
                case 5:
                    throw new mijkt("The SSH agent protocol operation failed. SSH Agent returns SSH_AGENT_FAILURE (5) error.");
                default:
                    throw new mijkt(roihn.ozcij("Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.", 6, type));
            }
        }

        /// <summary>
        /// The int written first is the message length without its own 4 bytes. It is followed by
        /// the type byte, which that length already counts.
        /// </summary>
        private static void WriteHeader(snwfy writer, int length, byte messageType)
        {
            writer.qxhoj(length);
            writer.olsyd(messageType);
        }

        /// <summary>
        /// Performs one request/reply exchange on a new connection. default(TCommunicator) is a
        /// zeroed instance when the type is a struct such as zdxni, and vffde fills in its
        /// connection. Errors are caught and returned in ofyqm instead of being thrown, after the
        /// reply buffer is released. The communicator is disposed on every path, after the reply
        /// has been read into the buffer.
        /// </summary>
        internal static mfvsb lshbp<TCommunicator>(ArrayView<byte> request, zbesc endpoint, int timeout) where TCommunicator : nyshy
        {
            var communicator = default(TCommunicator);
            var buffer = ArrayView<byte>.Empty;
            try
            {
                communicator.vffde(endpoint, timeout);
                communicator.kruog(request);
                buffer = bijxv.jlcli<byte>(ArrayPool<byte>.Shared.Rent(8192));

                // Reading happens in two phases over the same remaining view: first the 4-byte
                // length, which may arrive over several reads, then exactly length bytes of body
                // after it.
                var remaining = buffer.Slice(0, 4);
                var readingLength = true;
                uint length = 0;

                do
                {
                    var read = communicator.nsdkx(remaining);
                    // The agent closing the pipe before the reply is complete is reported as an
                    // empty reply.
                    if (read == 0)
                    {
                        throw new mijkt("Response from the SSH agent is empty. Cannot read message length.");
                    }

                    remaining = remaining.Skip(read);
                    if (remaining.IsEmpty && readingLength)
                    {
                        length = mzwzo.pnimr(buffer.Array, 0);
                        // A reply longer than 65540 bytes is refused before any larger buffer is
                        // rented.
                        if (length > 65540U)
                        {
                            throw new mijkt(roihn.ozcij("SSH Agent protocol response message size exceeded max allowed message size. Current message size: '{0}' bytes. Max allowed size: '{1}' bytes.", length, 65540));
                        }

                        var size = (int)length;
                        // The initial 8192-byte rental holds replies of up to 8188 bytes. A
                        // 10000-byte reply needs 10004, so a new array is rented, the header is
                        // copied over and the old array is released.
                        if (length + 4U > 8192U)
                        {
                            var larger = ArrayViewArrayExtensions.Slice<byte>(ArrayPool<byte>.Shared.Rent(size + 4), 0, size + 4);
                            var header = buffer.Slice(0, 4);
                            header.CopyTo(larger);
                            pxaiy(buffer);
                            buffer = larger;
                        }

                        // A length of 0 leaves remaining empty, so the loop ends at once with an
                        // empty payload.
                        remaining = buffer.Slice(4, (int)length);
                        readingLength = false;
                    }
                } while (!remaining.IsEmpty);

                // The reader covers only the payload, while wkdrb keeps the whole rented buffer,
                // header included, for the caller to release.
                var reader = sevtm.uswwk.fnqns(buffer.Slice(4, (int)length));
                return new mfvsb
                {
                    kxvyl = length,
                    wkdrb = buffer,
                    szpep = reader,
                };
            }
            catch (Exception e)
            {
                pxaiy(buffer);
                return new mfvsb
                {
                    ofyqm = e,
                };
            }
            finally
            {
                communicator.Dispose();
            }
        }

        /// <summary>
        /// Result of one exchange. kxvyl is the payload length, wkdrb is the rented buffer the
        /// caller releases with pxaiy, and szpep is a reader over the payload. ofyqm holds the
        /// caught exception when the exchange failed, in which case the other fields are default.
        /// </summary>
        internal struct mfvsb
        {
            public uint kxvyl;

            public ArrayView<byte> wkdrb;

            public lkhtd szpep;

            public Exception ofyqm;
        }
    }

    /// <summary>
    /// Binds the abstract client to a communicator type. Because lshbp creates and disposes a
    /// communicator per call, every request uses its own connection.
    /// </summary>
    internal class jjeba<T0> : ydjpg where T0 : nyshy
    {
        public jjeba(zbesc endpoint, int timeout = 200) : base(endpoint, timeout)
        {
        }

        internal override mfvsb gmlfa(ArrayView<byte> request)
        {
            return lshbp<T0>(request, rapcf, udgym);
        }
    }
    
    /// <summary>
    /// Key held by an SSH agent. It keeps only the public blob and the comment, and each signature
    /// is produced by sending a sign request through the owning ydjpg.
    /// </summary>
    internal sealed class eeget : yxfeb
    {
        private readonly ydjpg agent;

        private readonly xgavb keyInfo;

        public eeget(byte[] publicKey, string comment, ydjpg owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("agent");
            }

            // A null comment is stored as an empty string.
            this.bhngu = comment ?? string.Empty;
            agent = owner;
            keyInfo = new xgavb(publicKey);
        }

        private string commentValue;

        public string bhngu
        {
            get
            {
                return commentValue;
            }

            private set
            {
                commentValue = value;
            }
        }

        public SshHostKeyAlgorithm fkwdh
        {
            get
            {
                return keyInfo.pdegy;
            }
        }

        public int hsmgq
        {
            get
            {
                return keyInfo.cjpcc;
            }
        }

        public vvfjp wtkxg
        {
            get
            {
                return null;
            }
        }

        public plgtt zogux
        {
            get
            {
                return keyInfo.pxkkj;
            }
        }

        /// <summary>
        /// Signs data by forwarding it to adizw with flags chosen from the algorithm name. The
        /// returned blob is copied to an array and, when encode is set, passed through pntff.hyiwj.
        /// </summary>
        public byte[] mvwle(byte[] data, string algorithm, bool encode)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            var flags = GetSignatureFlags(algorithm);
            ArrayView<byte> signature = agent.adizw(this, (ArrayView<byte>)data, flags);
            byte[] result = signature.CoalesceToArray();

            return encode ? pntff.hyiwj(result) : result;
        }

        /// <summary>
        /// The public key blob, which adizw and tmvsc send to identify this key to the agent.
        /// </summary>
        public byte[] mobov()
        {
            return keyInfo.ejesy();
        }

        public byte[] thszn(string algorithm)
        {
            return keyInfo.isgqb(algorithm);
        }

        public bool wpfsw
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Maps algorithm names to request flags. ssh-rsa and rsa-sha2-256 give zxtbp, rsa-sha2-512
        /// and rsa-sha2-512-alternate give ppadf, and ssh-dss gives ppcex. Any other name,
        /// including null, gives bonra, the same default adizw uses.
        /// </summary>
        private static xodpt GetSignatureFlags(string algorithm)
        {
            if (algorithm == "ssh-rsa")
            {
                return (xodpt.zxtbp);
            }

            if (algorithm == "rsa-sha2-256")
            {
                return (xodpt.zxtbp);
            }
            else if (algorithm == "rsa-sha2-512")
            {
                return (xodpt.ppadf);
            }
            else if (algorithm == "rsa-sha2-512-alternate")
            {
                return (xodpt.ppadf);
            }
            else if (algorithm == "ssh-dss")
            {
                return (xodpt.ppcex);
            }

            return xodpt.bonra;
        }
    }

    /// <summary>
    /// Named-pipe communicator used by lshbp: vffde connects, kruog writes a frame, nsdkx reads,
    /// and Dispose closes the pipe.
    /// </summary>
    internal struct zdxni : nyshy, IDisposable
    {
        private PipeStream pipe;
        public const string ylxqo = "openssh-ssh-agent";
        private const string GetUserNameExFailedMessage = "Cannot connect to Pageant pipe. Method GetUserNameExW failed with error: '{0:x8}'.";
        private const string GetUserNameFailedMessage = "Cannot connect to Pageant pipe. Method GetUserName failed with error: '{0:x8}'.";

        public void vffde(zbesc endpoint, int msTimeout)
        {
            var protocol = endpoint;
            // An endpoint equal to 1 selects the OpenSSH agent pipe; every other value uses the
            // Pageant pipe name, which khssy computes on first use.
            var openSshAgent = 1;

            NamedPipeClientStream pipeClientStream = new
                ((int)protocol == openSshAgent ? "openssh-ssh-agent" : khssy.iehmn.Value);

            // Connect blocks for up to msTimeout milliseconds and throws on timeout; lshbp
            // captures that exception as the reply's failure.
            pipeClientStream.Connect(msTimeout);
            this.pipe = pipeClientStream;
        }

        public void gifuw()
        {
            // The field is cleared before closing, so a second call finds null and closes nothing.
            var stream = this.pipe;
            this.pipe = null;
            stream?.Close();
        }

        /// <summary>
        /// The whole view is written in one call, and the reported count is always buffer.Count.
        /// </summary>
        public int kruog(ArrayView<byte> buffer)
        {
            this.pipe.Write(buffer.Array, buffer.Offset, buffer.Count);
            return buffer.Count;
        }

        /// <summary>
        /// May return fewer bytes than requested, and returns 0 once the pipe is closed; lshbp
        /// loops until it has enough and treats 0 as an empty reply.
        /// </summary>
        public int nsdkx(ArrayView<byte> buffer)
        {
            return this.pipe.Read(buffer.Array, buffer.Offset, buffer.Count);
        }

        public void Dispose()
        {
            this.gifuw();
        }
        
        /// <summary>
        /// Builds the Pageant pipe name "pageant.{user}.{hash}" from the current Windows user and a
        /// SHA-256 hash of a memory-protected secret, and declares the Win32 entry points this
        /// needs.
        /// </summary>
        internal static class khssy
        {
            /// <summary>
            /// Win32 error codes returned by the size-query calls below: 234 is ERROR_MORE_DATA and
            /// 122 is ERROR_INSUFFICIENT_BUFFER.
            /// </summary>
            internal const uint zkusq = 234U;
            public const int irygp = 122;
            public const int wbtoz = 8;
            public const int zjiir = 16;
            public const int paayr = 1;
            public const string wqppo = "pageant";
            public const string jiszo = "pageant.{0}.{1}";
            [xueel]
            public static ArrayView<byte> ycxlc;
            public static readonly int koavm;
            /// <summary>
            /// Lazy with ExecutionAndPublication runs GetPipeName once across threads; an exception
            /// it throws is cached and rethrown on later reads.
            /// </summary>
            public static Lazy<string> iehmn;

            [DllImport("secur32.dll", CharSet = CharSet.Unicode, SetLastError = true, ExactSpelling = true)]
            public static extern byte GetUserNameExW(
                [In] int nameFormat,
                [Out] char[] lpNameBuffer,
                ref uint nSize);

            [DllImport("crypt32.dll", SetLastError = true, ExactSpelling = true)]
            public static extern int CryptProtectMemory(
                [In] IntPtr pDataIn,
                [In] uint cbDataIn,
                [In] uint dwFlags);

            [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, ExactSpelling = true)]
            public static extern int GetUserNameW([Out] char[] lpBuffer, ref uint nSize);

            private static string GetPipeName()
            {
                // When xrpcj.eypsd is false, the name is empty and no Win32 call is made.
                if (!xrpcj.eypsd)
                {
                    return string.Empty;
                }

                string userName = GetPrincipalName();
                string secretHash = GetSecretHash();
                return string.Format("pageant.{0}.{1}", userName, secretHash);
            }

            private static string GetSecretHash()
            {
                ArrayView<byte> secret = ArrayView<byte>.Empty;
                ArrayView<byte> lengthPrefix = ArrayView<byte>.Empty;
                try
                {
                    // The view is koavm bytes long, a multiple of 16 as CryptProtectMemory
                    // requires. gqsin runs on the whole view, then the secret bytes are copied to
                    // its start.
                    secret = ArrayViewArrayExtensions.Slice<byte>(ArrayPool<byte>.Shared.Rent(koavm), 0, koavm);
                    huafr.gqsin<byte>(secret);
                    ycxlc.CopyTo(secret);
                    mxuft memory = (mxuft)secret;
                    try
                    {
                        // Encrypts the view in place between ohifs and djyfg, so the hash below is
                        // taken over the protected bytes.
                        CryptProtectMemory(memory.ohifs(), (uint)memory.zytdc, 1U);
                    }
                    finally
                    {
                        memory.djyfg();
                    }

                    using (kudfu hashing = new kudfu(HashingAlgorithmId.SHA256))
                    {
                        using (lhecm hash = hashing.eqnbb())
                        {
                            lengthPrefix = ArrayViewArrayExtensions.Slice<byte>(ArrayPool<byte>.Shared.Rent(4), 0, 4);
                            // The hash input is the 4-byte encoding of the protected length, 16
                            // for the built-in secret, followed by those 16 bytes. roihn.spkpf
                            // turns the digest into the string used in the name.
                            mzwzo.vogtw(lengthPrefix.Array, 0, secret.Count);
                            hash.cltej(lengthPrefix.Array, 0, lengthPrefix.Count);
                            hash.cltej(secret.Array, secret.Offset, secret.Count);
                            return roihn.spkpf(hash.vgfke());
                        }
                    }
                }
                finally
                {
                    // Both rentals are returned with clearArray set to true, so the pool wipes
                    // each array on return.
                    if (!secret.IsEmpty)
                    {
                        ArrayPool<byte>.Shared.Return(secret.Array, true);
                    }

                    if (!lengthPrefix.IsEmpty)
                    {
                        ArrayPool<byte>.Shared.Return(lengthPrefix.Array, true);
                    }
                }
            }

            private static string GetPrincipalName()
            {
                ArrayView<char> name = ArrayView<char>.Empty;
                try
                {
                    uint nSize = 0;
                    // The first call passes no buffer and only asks for the size; any error other
                    // than 234 switches to GetLogonName.
                    GetUserNameExW(8, null, ref nSize);
                    if (Marshal.GetLastWin32Error() != 234L)
                    {
                        return GetLogonName();
                    }

                    name = ArrayViewArrayExtensions.Slice<char>(ArrayPool<char>.Shared.Rent((int)nSize), 0, (int)nSize);
                    int result = GetUserNameExW(8, name.Array, ref nSize);
                    int lastWin32Error = Marshal.GetLastWin32Error();
                    if (result == 0)
                    {
                        throw new mijkt(roihn.ihwnc("Cannot connect to Pageant pipe. Method GetUserNameExW failed with error: '{0:x8}'.", lastWin32Error));
                    }

                    // The name is cut at the first '@', so name@domain yields name. Without an
                    // '@', the last character of the view sized by the first call is dropped.
                    int atIndex = Array.IndexOf(name.Array, '@');
                    var userName = atIndex > -1 ? name.Slice(0, atIndex) : name.Slice(0, name.Count - 1);
                    return new string(userName.Array, userName.Offset, userName.Count);
                }
                finally
                {
                    if (!name.IsEmpty)
                    {
                        ArrayPool<char>.Shared.Return(name.Array, true);
                    }
                }
            }

            [SecuritySafeCritical]
            private static string GetLogonName()
            {
                ArrayView<char> name = ArrayView<char>.Empty;
                try
                {
                    uint nSize = 0;
                    // Same two-call pattern with GetUserNameW, whose sizing call must report 122.
                    // The size it returns includes the terminating null, hence Count - 1 below.
                    GetUserNameW(null, ref nSize);
                    int lastWin32Error = Marshal.GetLastWin32Error();
                    if (lastWin32Error != 122)
                    {
                        throw new mijkt(roihn.ihwnc("Cannot connect to Pageant pipe. Method GetUserName failed with error: '{0:x8}'.", lastWin32Error));
                    }

                    name = ArrayViewArrayExtensions.Slice<char>(ArrayPool<char>.Shared.Rent((int)nSize), 0, (int)nSize);
                    if (GetUserNameW(name.Array, ref nSize) == 0)
                    {
                        int lastWin32Error2 = Marshal.GetLastWin32Error();
                        throw new mijkt(roihn.ihwnc("Cannot connect to Pageant pipe. Method GetUserName failed with error: '{0:x8}'.", lastWin32Error2));
                    }

                    return new string(name.Array, name.Offset, name.Count - 1);
                }
                finally
                {
                    if (!name.IsEmpty)
                    {
                        ArrayPool<char>.Shared.Return(name.Array, true);
                    }
                }
            }

            static khssy()
            {
                var secret = (ArrayView<byte>)Encoding.ASCII.GetBytes("pageant");
                ycxlc = secret;
                // Rounds the secret length plus one up to a multiple of 16: "pageant" is 7 bytes,
                // so 7 + 1 + 15 = 23, and 23 & ~15 = 16.
                koavm = ycxlc.Count + 1 + 16 - 1 & ~(16 - 1);
                iehmn = new Lazy<string>(GetPipeName, LazyThreadSafetyMode.ExecutionAndPublication);
            }
        }
    }
}
