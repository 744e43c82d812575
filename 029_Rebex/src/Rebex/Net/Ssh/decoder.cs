/*
 * Builds and parses SSH binary packets and holds the message texts used in SSH exceptions.
 * SshPacketCodec sets the contract and shared buffer renting. PlainPacketCodec both frames and
 * reads unencrypted packets. MacPacketCodec and its subclasses take the sequence number of the
 * codec they replace, so numbering continues across key changes. The encoders add compression and
 * then one of three ways to protect a packet: encrypt-and-MAC with an optional CBC ignore packet,
 * ChaCha20-Poly1305, or encrypt-then-MAC. Decoding runs GetHeaderLength, then ReadHeader, then
 * ReadPayload for each packet, and PlainPacketCodec enforces that order.
 */
using axqwa;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Rebex.Net.Ssh
{
    /// <summary>
    /// Error and status texts for SSH exceptions, some of them composite format strings with {0}
    /// and {1} placeholders. The codecs below write the same texts as literals rather than reading
    /// these constants. The private constructor at the end keeps the class from being instantiated.
    /// </summary>
    internal class SshMessages
    {
        public const string UnexpectedPacket = "Unexpected packet {0}.";

        public const string UnsupportedPacket = "Unsupported packet {0}.";

        public const string WindowOverflow = "Window overflow.";

        public const string CannotOpenChannel = "Cannot open channel; {0}. {1}.";

        public const string OnlySessionChannels = "This method can only open session channels.";

        public const string ChannelClosed = "The channel has been closed.";

        public const string RequestFailed = "The request has failed.";

        public const string NamedRequestFailed = "The '{0}' request has failed.";

        public const string ChannelNotConnected = "The channel is not connected.";

        public const string PortAlreadyForwarded = "The specified port is already forwarder.";

        public const string ForwardingHandleInvalid = "The specified forwarding handle is no longer valid.";

        public const string UnableToStartForwarding = "Unable to start port forwarding.";

        public const string UnableToStopForwarding = "Unable to stop port forwarding.";

        public const string CannotChangeSessionParameters = "Cannot change parameters that are being used for a session.";

        public const string ConnectionClosedByServer = "The connection was closed by the server.";

        public const string ConnectionAborted = "The connection was aborted.";

        public const string ConnectionLost = "The connection was lost.";

        public const string ConnectionFailed = "The SSH connection failed.";

        public const string MissingReadState = "Missing read state.";

        public const string InvalidSessionState = "Cannot perform requested operation in current session state.";

        public const string NonExistentChannel = "Packet for non-existent channel received.";

        public const string ServiceNotImplemented = "Requested service is not implemented.";

        public const string UnexpectedMessage = "Unexpected {0} message received.";

        public const string DuplicateNewKeys = "Duplicate SSH_MSG_NEWKEYS received.";

        public const string KexInitNotFirst = "SSH_MSG_KEX_INIT was not the first packet.";

        public const string AlreadyConnected = "The session has already been connected.";

        public const string UnsupportedProtocolVersion = "Unsupported protocol version.";

        public const string WelcomeMessageTooLong = "Welcome message is too long.";

        public const string NoCommonAlgorithm = "The client and the server have no common {0} algorithm.";

        public const string NegotiationFailed = "Negotiation failed.";

        public const string ServerKeyRejected = "The server key was rejected by the client.";

        public const string AlreadyAuthenticated = "Already authenticated.";

        public const string AuthenticationInProgress = "Authentication is already in progress.";

        public const string MustChangePassword = "The user must change the password first.";

        public const string NoSuitableAuthenticationMethod = "No suitable authentication method is supported. Supported methods: '{0}'.";

        public const string InteractiveAuthenticationRejected = "Interactive authentication announced but rejected.";

        public const string PartialAuthentication = "Authentication was partially successful, but server requires additional authentication with: '{0}'.";

        public const string PromptCannotBeAnswered = "Authentication prompt '{0}' (pass {1}) cannot be answered programmatically. Use AuthenticationRequest event instead.";

        public const string MissingRequestHandler = "Interactive authentication cannot continue due to missing request handler.";

        public const string AuthenticationCanceled = "Authentication canceled.";

        public const string AuthenticationRejected = "Authentication attempt rejected by the server.";

        public const string PrivateKeyOrPasswordRequired = "Either private key or password must be specified.";

        public const string SendError = "Error while sending packet.";

        public const string ReceiveError = "Error while receiving data.";

        public const string HostKeyAlgorithmMismatch = "Host key algorithm mismatch.";

        public const string InvalidServerSignature = "Server signature is not valid.";

        public const string MissingAlgorithm = "Missing algorithm.";

        public const string UnsupportedHostKeyAlgorithm = "Unsupported host key algorithm.";

        public const string UnsupportedHashAlgorithm = "Unsupported hash algorithm.";

        public const string InvalidBase64 = "Invalid Base-64 encoding.";

        public const string IncorrectCredentials = "A supplied password or user name is incorrect.";

        public const string UserNameNotAccepted = "A supplied user name not accepted by the server.";

        public const string CredentialsNotAccepted = "Supplied credentials not accepted by the server.";

        public const string PublicKeyNotAccepted = "A public key corresponding to the supplied private key was not accepted by the server or the user name is incorrect.";

        public const string NewPasswordNotAcceptable = "The password was not changed because the new password was not acceptable.";

        public const string PasswordNotChanged = "The password has not been changed. Either password changing was not supported, or the old password was bad.";

        public const string PasswordChangedButAuthenticationFailed = "Password was changed but authentication was failed for another reason.";

        public const string PublicKeyAcceptedWithoutSignature = "Server accepted public key without a signature.";

        public const string UnsupportedGssapiMechanism = "Unsupported GSSAPI mechanism.";

        public const string TargetHostnameRequired = "The target hostname needs to be specified.";

        public const string NoSupportedGssapiAlgorithm = "None of the specified GSSAPI algorithms is supported.";

        public const string GssapiRefused = "GSSAPI authentication refused by the server.";

        public const string GssapiFailed = "GSSAPI authentication failed.";

        public const string InvalidDecoderState = "Invalid decoder state.";

        public const string UnexpectedDecoderError = "Unexpected decoder error.";

        public const string ReceivedPacketTooLong = "Received a packet that is too long - {0} bytes.";

        public const string SentPacketTooLong = "Attempt to send a packet that is too long - {0} bytes.";

        public const string InvalidPacket = "Received invalid packet.";

        public const string InvalidDataPacket = "Received invalid data packet.";

        public const string InvalidMac = "Message authentication code is invalid.";

        public const string OperationTimedOut = "The operation was not completed within the specified time limit.";

        public const string FtpNotSupported = "Rebex SFTP/SSH does not support FTP or FTP/SSL protocol. Use Rebex FTP/SSL component instead.";

        public const string SmtpNotSupported = "Rebex SFTP/SSH does not support SMTP protocol. Use Rebex Secure Mail component instead.";

        public const string ClosedNotSshServer = "The connection was closed by the server. Make sure you are connecting to an SSH or SFTP server.";

        public const string WelcomeTimeout = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an SSH or SFTP server.";

        public const string UnsupportedCompressionStream = "Unsupported compression stream.";

        public const string CompressionError = "Error while compressing data.";

        public const string DecompressionError = "Error while decompressing data.";

        public const string DecryptionError = "Error while decrypting data.";

        public const string NotConnected = "Not connected to the server.";

        public const string WeakDiffieHellmanPrime = "Diffie-Hellman prime received from the server is considered weak.";

        public const string DiffieHellmanPrimeTooLong = "Diffie-Hellman prime received from the server is too long.";

        public const string ServerKeyCheckError = "Error while checking server key.";

        public const string WeakRsaKey = "The {0}'s RSA key ({1} bits) is weaker than expected minimum ({2} bits).";

        public const string PrivateKeyNotSupported = "Private key is not supported by the server.";

        public const string PrivateKeyAlgorithmNotSupported = "Private key algorithm is not supported.";

        private SshMessages()
        {
        }
    }
    /// <summary>
    /// Base for packet codecs. A decoder is driven as GetHeaderLength, ReadHeader, ReadPayload for
    /// each packet, and an encoder through EncodePacket. The virtual hooks do nothing unless a
    /// subclass overrides them.
    /// </summary>
    internal abstract class SshPacketCodec
    {
        /// <summary>
        /// Chooses the pool RentBuffer uses and whether payloads handed to callers are freshly
        /// rented arrays or a buffer the codec reuses.
        /// </summary>
        private bool usePooledBuffers;

        public bool UsePooledBuffers
        {
            get
            {
                return usePooledBuffers;
            }
            set
            {
                usePooledBuffers = value;
            }
        }

        /// <summary>
        /// Number of the last packet this codec processed, counting from zero; -1 before the first
        /// packet.
        /// </summary>
        public abstract int SequenceNumber
        {
            get;
        }

        /// <summary>
        /// Number of leading bytes the caller must supply before ReadHeader can parse the header.
        /// </summary>
        public abstract int GetHeaderLength(byte[] buffer, int offset, int count);

        /// <summary>
        /// Parses a header and returns the total byte count of the packet it starts.
        /// </summary>
        public abstract int ReadHeader(byte[] buffer, int offset, int count);

        /// <summary>
        /// Takes the whole packet, header included, and returns the payload length; the payload
        /// array may be longer than that.
        /// </summary>
        public abstract int ReadPayload(ArraySegment<byte> packet, out byte[] payload);

        /// <summary>
        /// Writes one framed packet into output and returns the number of bytes written.
        /// </summary>
        public abstract int EncodePacket(byte[] payload, int length, byte[] output);

        /// <summary>
        /// Block size that framed packets are padded to.
        /// </summary>
        public abstract int BlockAlignment
        {
            get;
        }

        public virtual void Release()
        {
        }

        public virtual void EnableCompression()
        {
        }

        public virtual void ResetSequenceNumber()
        {
        }

        public virtual void EnableCbcCountermeasure()
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public byte[] RentBuffer(int size)
        {
            // Without pooling, the array comes from gxzmz.nzpwl instead, and ReturnBuffer later
            // ignores it.
            if (!UsePooledBuffers)
            {
                return gxzmz.nzpwl.mvaia(size);
            }
            return gxzmz.pevck.mvaia(size);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void ReturnBuffer(byte[] buffer)
        {
            // Only pooled arrays go back; with pooling off the call does nothing.
            if (UsePooledBuffers)
            {
                gxzmz.pevck.ogsew(buffer);
            }
        }
        protected SshException CreateInvalidPacketException()
        {
            // The first argument is true only when the codec is the plain, pre-encryption one.
            return new SshException(this is PlainPacketCodec, ptffa.ubhlo, "Received invalid packet.", null).bztud();
        }
    }
    /// <summary>
    /// Frames and reads packets with no encryption, MAC or compression, padding to 8-byte blocks.
    /// </summary>
    internal class PlainPacketCodec : SshPacketCodec
    {
        /// <summary>
        /// Starts at -1 so the first packet, read or written, brings it to 0. Read and write both
        /// advance the same counter.
        /// </summary>
        private int sequenceNumber = -1;
        /// <summary>
        /// Reused payload buffer, grown in ReadHeader. With pooling off, each ReadPayload hands out
        /// this same array, so the next packet overwrites it.
        /// </summary>
        private byte[] payloadBuffer = cdgak.pedtu;
        /// <summary>
        /// -1 means no header is pending. ReadHeader sets it and ReadPayload resets it, so the two
        /// must alternate.
        /// </summary>
        private int payloadLength = -1;
        private int paddingLength;
        /// <summary>
        /// Source of padding bytes; disposed in Release.
        /// </summary>
        private yfpkw paddingGenerator = yfpkw.liyph();

        public override int SequenceNumber
        {
            get
            {
                return sequenceNumber;
            }
        }

        public override int GetHeaderLength(byte[] buffer, int offset, int count)
        {
            // A second header read without ReadPayload between them is rejected.
            if (payloadLength >= 0)
            {
                throw new InvalidOperationException("Invalid decoder state.");
            }
            // Four bytes of packet length plus the padding-length byte.
            return 5;
        }

        public override int ReadHeader(byte[] buffer, int offset, int count)
        {
            if (payloadLength >= 0)
            {
                throw new InvalidOperationException("Invalid decoder state.");
            }
            // The top byte of the length must be zero, so packets are at most 16777215 bytes, the
            // same limit EncodePacket enforces.
            if (buffer[offset] != 0)
            {
                throw CreateInvalidPacketException();
            }
            // Big-endian length from the three remaining bytes, e.g. 00 00 01 0C gives 268.
            int packetLength = buffer[offset + 1] * 65536 + buffer[offset + 2] * 256 + buffer[offset + 3];
            paddingLength = buffer[offset + 4];
            // Fewer than four padding bytes makes the packet invalid.
            if (paddingLength < 4)
            {
                throw CreateInvalidPacketException();
            }
            // Packet length covers the padding-length byte, payload and padding, e.g. 268 - 11 - 1
            // = 256 payload bytes; an empty payload is rejected.
            payloadLength = packetLength - paddingLength - 1;
            if (payloadLength < 1)
            {
                throw CreateInvalidPacketException();
            }
            if (payloadBuffer.Length < payloadLength)
            {
                // Adding 8191 and clearing the low 12 bits gives a multiple of 4096 that is at
                // least payloadLength + 4096, e.g. 256 becomes 8192.
                payloadBuffer = new byte[payloadLength + 8191 & -4096];
            }
            // Adds the four length bytes, giving the whole packet size; plain packets carry no
            // MAC.
            return packetLength + 4;
        }

        public override int ReadPayload(ArraySegment<byte> packet, out byte[] payload)
        {
            if (payloadLength < 0)
            {
                throw new InvalidOperationException("Invalid decoder state.");
            }
            int capacity = payloadLength + 8191 & -4096;
            // When pooling, the caller gets a newly rented array and the codec keeps no reference
            // to it; otherwise the shared buffer is returned.
            payload = (UsePooledBuffers ? RentBuffer(capacity) : payloadBuffer);
            // The payload starts after the five header bytes.
            Array.Copy(packet.Array, packet.Offset + 5, payload, 0, payloadLength);
            int result = payloadLength;
            // Clears the pending header so the next GetHeaderLength and ReadHeader calls are
            // accepted.
            payloadLength = -1;
            sequenceNumber++;
            return result;
        }

        public override int EncodePacket(byte[] payload, int length, byte[] output)
        {
            // Smallest multiple of 8 that holds the payload plus five header bytes. Length 10
            // gives 16, leaving padding 1, which the check below raises to packet size 24 and
            // padding 9.
            int packetSize = ((length + 5 - 1) / 8 + 1) * 8;
            int padding = packetSize - length - 5;
            if (padding < 4)
            {
                packetSize += 8;
                padding += 8;
            }
            // Excludes the length field itself: 10 + 9 + 1 = 20, and 20 + 4 gives the 24 bytes
            // returned.
            int packetLength = length + padding + 1;
            if (packetLength > 16777215)
            {
                throw new SshException(ptffa.ubhlo, kmhqr.zqksg("Attempt to send a packet that is too long - {0} bytes.", packetLength));
            }
            // Length field at offset 0, padding length at 4, payload from 5 and padding after it.
            // Output must hold packetSize bytes.
            vetxa.rqwyi(output, 0, packetLength);
            output[4] = (byte)padding;
            Array.Copy(payload, 0, output, 5, length);
            paddingGenerator.vzawk(output, length + 5, padding);
            sequenceNumber++;
            return packetSize;
        }

        public override int BlockAlignment
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// Disposes the padding generator before the base cleanup.
        /// </summary>
        public override void Release()
        {
            paddingGenerator.Dispose();
            base.Release();
        }
    }
    /// <summary>
    /// Base for codecs used after key exchange. It carries the sequence number and computes a MAC
    /// over the sequence number followed by packet bytes.
    /// </summary>
    internal abstract class MacPacketCodec : SshPacketCodec
    {
        private int sequenceNumber;

        /// <summary>
        /// Scratch array for the 4-byte sequence number, reused for every MAC.
        /// </summary>
        private readonly byte[] sequenceBytes = new byte[4];

        /// <summary>
        /// Can be null when a subclass authenticates packets another way; Release checks for that.
        /// </summary>
        private readonly IHashTransform mac;

        public override int SequenceNumber
        {
            get
            {
                return sequenceNumber;
            }
        }

        public MacPacketCodec(SshPacketCodec previous, IHashTransform macTransform)
        {
            // Continues numbering from the replaced codec. A plain codec that handled packets 0 to
            // 4 reports 4, so the first packet here is numbered 5.
            sequenceNumber = previous.SequenceNumber;
            mac = macTransform;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected void IncrementSequenceNumber()
        {
            sequenceNumber++;
        }

        protected byte[] ComputeMac(byte[] buffer, int offset, int count)
        {
            // Increments before use, so the field again holds the number of the packet just
            // processed.
            sequenceNumber++;
            vetxa.rqwyi(sequenceBytes, 0, sequenceNumber);
            // The transform is reused, so it is reset before each packet's sequence number and
            // bytes are fed in.
            mac.Reset();
            mac.Process(sequenceBytes, 0, 4);
            mac.Process(buffer, offset, count);
            return mac.GetHash();
        }

        public override void Release()
        {
            if (mac != null)
            {
                mac.Dispose();
            }
            base.Release();
        }

        /// <summary>
        /// -1 makes the next packet number 0.
        /// </summary>
        public override void ResetSequenceNumber()
        {
            sequenceNumber = -1;
        }
    }
    /// <summary>
    /// Encoder-only base that writes the payload, compressed or not, after a five-byte header gap
    /// and supplies padding bytes; the decode members throw.
    /// </summary>
    internal abstract class CompressingPacketEncoder : MacPacketCodec
    {
        /// <summary>
        /// Null unless a compression level was given, in which case EnableCompression has no
        /// effect.
        /// </summary>
        private readonly mhggw compressor;

        /// <summary>
        /// Off until EnableCompression. It is copied from a replaced compressing encoder so
        /// compression stays on after a key change.
        /// </summary>
        private bool compressionActive;

        /// <summary>
        /// Only the first compressed payload this encoder writes gets the two-byte header.
        /// </summary>
        private bool zlibHeaderWritten;
        private yfpkw paddingGenerator;

        public override int BlockAlignment
        {
            get
            {
                // No alignment is reported for these encoders; each subclass pads to its own block
                // size.
                return 0;
            }
        }

        public CompressingPacketEncoder(SshPacketCodec previous, IHashTransform macTransform, int? compressionLevel) : base(previous, macTransform)
        {
            if (compressionLevel.HasValue)
            {
                compressor = new mhggw(compressionLevel.Value);
                CompressingPacketEncoder previousEncoder = previous as CompressingPacketEncoder;
                if (previousEncoder != null)
                {
                    compressionActive = previousEncoder.compressionActive;
                }
            }
            paddingGenerator = yfpkw.liyph();
        }

        public override void EnableCompression()
        {
            if (compressor != null)
            {
                compressionActive = true;
            }
        }

        public override int GetHeaderLength(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public override int ReadHeader(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public override int ReadPayload(ArraySegment<byte> packet, out byte[] payload)
        {
            throw new NotSupportedException();
        }

        protected void FillPadding(byte[] buffer, int offset, int count)
        {
            paddingGenerator.vzawk(buffer, offset, count);
        }

        /// <summary>
        /// Writes the payload at offset + 5, leaving room for the length field and padding byte,
        /// and returns the number of payload bytes written.
        /// </summary>
        protected int WritePayload(byte[] payload, int length, byte[] output, int offset)
        {
            if (compressionActive)
            {
                try
                {
                    compressor.tdzox(payload, 0, length, rmqnq.SyncFlush);
                    if (!zlibHeaderWritten)
                    {
                        // The first compressed payload starts with bytes 120 and 156. Compressed
                        // data follows at offset + 7, and the 2 added below counts those header
                        // bytes.
                        output[offset + 5] = 120;
                        output[offset + 6] = 156;
                        // The space offered is whatever remains in output after the header gap.
                        length = compressor.lemqv(output, offset + 7, output.Length - 7 - offset);
                        length += 2;
                        zlibHeaderWritten = true;
                    }
                    else
                    {
                        length = compressor.lemqv(output, offset + 5, output.Length - 5 - offset);
                    }
                    // Any state other than Finished means the compressed data did not fit in
                    // output. The exception is caught below and wrapped once more.
                    if (compressor.ubzhx != wkrld.Finished)
                    {
                        throw new SshException(ptffa.wfodm, "Error while compressing data.", new InvalidOperationException("Compressed block size too long."));
                    }
                }
                catch (Exception ex)
                {
                    throw new SshException(ptffa.wfodm, "Error while compressing data.", ex);
                }
            }
            else
            {
                // Without compression the payload is copied unchanged.
                Array.Copy(payload, 0, output, offset + 5, length);
            }
            return length;
        }

        public override void Release()
        {
            // Disposes the padding generator, then the MAC in the base class.
            paddingGenerator.Dispose();
            base.Release();
        }
    }
    /// <summary>
    /// Encrypt-and-MAC encoder. The MAC covers the plaintext packet and is appended unencrypted
    /// after the ciphertext.
    /// </summary>
    internal class CipherPacketEncoder : CompressingPacketEncoder
    {
        private readonly ICryptoTransform cipher;

        private readonly int blockSize;

        private readonly int macLength;

        /// <summary>
        /// Created only in CBC mode: message type 2 followed by a zero 4-byte string length, an
        /// empty SSH_MSG_IGNORE payload.
        /// </summary>
        private readonly byte[] ignorePacket;

        /// <summary>
        /// Set by EnableCbcCountermeasure; it has no effect unless ignorePacket exists, i.e. in CBC
        /// mode.
        /// </summary>
        private bool sendIgnorePacket;

        public CipherPacketEncoder(SshPacketCodec previous, IHashTransform macTransform, ICryptoTransform cipherTransform, CipherMode mode, int? compressionLevel) : base(previous, macTransform, compressionLevel)
        {
            if (mode == CipherMode.CBC)
            {
                ignorePacket = new byte[5]
                {
                    2,
                    0,
                    0,
                    0,
                    0
                };
            }
            cipher = cipherTransform;
            // MAC size in bytes, taken from the transform's bit size.
            macLength = macTransform.HashSize / 8;
            // Padding uses the cipher block size, but never less than 8.
            blockSize = Math.Max(cipher.InputBlockSize, 8);
        }

        public override void EnableCbcCountermeasure()
        {
            sendIgnorePacket = true;
        }

        public override int EncodePacket(byte[] payload, int length, byte[] output)
        {
            int offset = 0;
            // With the countermeasure on, an ignore packet is written in front of the real one in
            // the same output. It uses up a sequence number of its own.
            if (ignorePacket != null && sendIgnorePacket)
            {
                offset = WritePacket(ignorePacket, 5, output, offset);
            }
            return WritePacket(payload, length, output, offset);
        }

        private int WritePacket(byte[] payload, int length, byte[] output, int offset)
        {
            // Order matters: the MAC must be computed over the plaintext before the in-place
            // encryption overwrites it. Encryption covers only packetSize bytes, so the MAC stays
            // in the clear.
            length = WritePayload(payload, length, output, offset);
            int packetSize = WriteHeaderAndPadding(output, offset, length);
            ComputeMac(output, offset, packetSize).CopyTo(output, offset + packetSize);
            cipher.TransformBlock(output, offset, packetSize, output, offset);
            // Returns the end offset, so a second WritePacket call appends after the first
            // packet's MAC.
            return offset + packetSize + macLength;
        }

        private int WriteHeaderAndPadding(byte[] output, int offset, int length)
        {
            // With block size 16 and payload 20: (24 / 16 + 1) * 16 = 32, padding 32 - 20 - 5 = 7,
            // packet length 28.
            int packetSize = ((length + 5 - 1) / blockSize + 1) * blockSize;
            int padding = packetSize - length - 5;
            if (padding < 4)
            {
                packetSize += blockSize;
                padding += blockSize;
            }
            int packetLength = length + padding + 1;
            if (packetLength > 16777215)
            {
                throw new SshException(ptffa.ubhlo, kmhqr.zqksg("Attempt to send a packet that is too long - {0} bytes.", packetLength));
            }
            vetxa.rqwyi(output, offset, packetLength);
            output[offset + 4] = (byte)padding;
            FillPadding(output, offset + length + 5, padding);
            return packetSize;
        }

        public override void Release()
        {
            // Disposes the cipher, then the padding generator and MAC through the base classes.
            cipher.Dispose();
            base.Release();
        }
    }
    
    /// <summary>
    /// Decoder base that copies or decompresses payloads into a growable buffer for subclasses;
    /// EncodePacket throws.
    /// </summary>
    internal abstract class DecompressingPacketDecoder : MacPacketCodec
    {
        private readonly wwvvt decompressor;

        private bool decompressionActive;

        /// <summary>
        /// Output buffer grown by EnsureCapacity. When pooling, it is handed to the caller and
        /// replaced by cdgak.pedtu, so each packet rents a new one.
        /// </summary>
        private byte[] payloadBuffer;

        /// <summary>
        /// Only the first compressed payload has its two leading header bytes skipped.
        /// </summary>
        private bool zlibHeaderSkipped;

        public DecompressingPacketDecoder(SshPacketCodec previous, IHashTransform macTransform, bool useCompression) : base(previous, macTransform)
        {
            payloadBuffer = cdgak.pedtu;
            // The decompressor exists only when compression was negotiated, and the active flag is
            // copied from a replaced decoder.
            if (useCompression)
            {
                decompressor = new wwvvt();
                DecompressingPacketDecoder previousDecoder = previous as DecompressingPacketDecoder;
                if (previousDecoder != null)
                {
                    decompressionActive = previousDecoder.decompressionActive;
                }
            }
        }

        public override void EnableCompression()
        {
            if (decompressor != null)
            {
                decompressionActive = true;
            }
        }

        /// <summary>
        /// length is the number of payload bytes starting at packet offset 5, compressed or not.
        /// </summary>
        protected int DecompressPayload(ArraySegment<byte> packet, out byte[] payload, int length)
        {
            if (!decompressionActive)
            {
                // Leaves the buffer strictly longer than length.
                EnsureCapacity(length, true);
                Array.Copy(packet.Array, packet.Offset + 5, payloadBuffer, 0, length);
                payload = payloadBuffer;
                // The caller now owns the rented array, so the field drops it and the next packet
                // rents another.
                if (UsePooledBuffers)
                {
                    payloadBuffer = cdgak.pedtu;
                }
                return length;
            }
            try
            {
                if (!zlibHeaderSkipped)
                {
                    // Skips the two header bytes that precede the first compressed data.
                    decompressor.tdzox(packet.Array, packet.Offset + 7, length - 2, rmqnq.NoFlush);
                    zlibHeaderSkipped = true;
                }
                else
                {
                    decompressor.tdzox(packet.Array, packet.Offset + 5, length, rmqnq.NoFlush);
                }
                int written = 0;
                // Drains the decompressor into the buffer. A state other than Finished means the
                // buffer filled up, so it grows, keeping the bytes written so far, and draining
                // continues at written. A zero-length buffer writes 0 on the first pass and then
                // grows to 4096.
                while (true)
                {
                    written += decompressor.lemqv(payloadBuffer, written, payloadBuffer.Length - written);
                    if (decompressor.ubzhx == wkrld.Finished)
                    {
                        payload = payloadBuffer;
                        if (UsePooledBuffers)
                        {
                            payloadBuffer = cdgak.pedtu;
                        }
                        return written;
                    }
                    EnsureCapacity(written, true);
                }
            }
            catch (Exception ex)
            {
                // Errors from either the decompressor or buffer growth are reported as
                // decompression failures.
                throw new SshException(ptffa.gzzsg, "Error while decompressing data.", ex);
            }
        }

        /// <summary>
        /// Grows only when the buffer length is at most size, to a multiple of 4096 that is at
        /// least size + 4096, e.g. size 5000 gives 12288.
        /// </summary>
        private void EnsureCapacity(int size, bool preserveContent = true)
        {
            if (payloadBuffer.Length <= size)
            {
                int capacity = size + 8191 & -4096;
                byte[] oldBuffer = payloadBuffer;
                payloadBuffer = RentBuffer(capacity);
                // A zero-length old buffer has nothing to copy and is never returned to the pool.
                bool hadContent = oldBuffer.Length != 0;
                if (preserveContent && hadContent)
                {
                    Array.Copy(oldBuffer, 0, payloadBuffer, 0, oldBuffer.Length);
                }
                if (hadContent && UsePooledBuffers)
                {
                    ReturnBuffer(oldBuffer);
                }
            }
        }

        public override int EncodePacket(byte[] payload, int length, byte[] output)
        {
            throw new NotSupportedException();
        }
    }
    /// <summary>
    /// ChaCha20-Poly1305 encoder. The length field is encrypted with a separate header key, the
    /// rest with the main key, and a 16-byte Poly1305 tag covers the whole ciphertext.
    /// </summary>
    internal class ChaChaPolyPacketEncoder : CompressingPacketEncoder
    {
        private readonly byte[] headerKey;

        private readonly byte[] mainKey;

        private readonly byte[] nonce;

        private readonly byte[] polyKey;

        /// <summary>
        /// Authenticator whose key is derived again for every packet.
        /// </summary>
        private ojekn poly1305;

        private frqyi headerCipher;

        private frqyi mainCipher;

        public ChaChaPolyPacketEncoder(SshPacketCodec previous, byte[] keys, int? compressionLevel) : base(previous, null, compressionLevel)
        {
            headerKey = new byte[32];
            mainKey = new byte[32];
            // Bytes 32 to 63 of keys form the header key and bytes 0 to 31 the main key.
            Array.Copy(keys, 32, headerKey, 0, 32);
            Array.Copy(keys, 0, mainKey, 0, 32);
            // 12-byte nonce; the sequence number is written into it from byte 4 for each packet.
            nonce = new byte[12];
            polyKey = new byte[32];
            headerCipher = frqyi.vicwq(headerKey, nonce, 0, lnjws.Default);
            mainCipher = frqyi.vicwq(mainKey, nonce, 0, lnjws.Default);
            poly1305 = ojekn.decxb();
        }

        public override int EncodePacket(byte[] payload, int length, byte[] output)
        {
            length = WritePayload(payload, length, output, 0);
            // Pads so that payload + padding + 1 is a multiple of 8. Payload 20 gives 23 - 20 = 3,
            // raised to 11, for packet length 32. The length field is not part of the alignment.
            int padding = (length | 7) - length;
            if (padding < 4)
            {
                padding += 8;
            }
            IncrementSequenceNumber();
            vetxa.cghut(nonce, 4, SequenceNumber);
            // The plaintext length field goes in first, and the header cipher then encrypts just
            // those four bytes.
            vetxa.rqwyi(output, 0, length + padding + 1);
            headerCipher.zdmdu(nonce, 0);
            headerCipher.ldkau(output, 0, 4, output, 0);
            mainCipher.zdmdu(nonce, 0);
            Array.Clear(polyKey, 0, polyKey.Length);
            // The main cipher is reset with the nonce. Encrypting the cleared 32-byte buffer
            // yields the Poly1305 key for this packet, before any packet bytes are encrypted.
            mainCipher.ldkau(polyKey, 0, 32, polyKey, 0);
            output[4] = (byte)padding;
            FillPadding(output, length + 5, padding);
            // length now holds the packet length: padding byte, payload and padding.
            length += padding + 1;
            // Encrypts everything after the length field in place.
            mainCipher.ldkau(output, 4, length, output, 4);
            poly1305.xqpsj(polyKey);
            // The tag covers the encrypted length field and body, and is written right after them.
            poly1305.Process(output, 0, length + 4);
            poly1305.zpijo(output.AsSpan(length + 4, 16));
            return length + 4 + 16;
        }

        public override void Release()
        {
            // Each part is disposed only if it was created.
            if (headerCipher != null)
            {
                headerCipher.Dispose();
            }
            if (mainCipher != null)
            {
                mainCipher.Dispose();
            }
            if (poly1305 != null)
            {
                poly1305.Dispose();
            }
            base.Release();
        }
    }
    /// <summary>
    /// Encrypt-then-MAC encoder. The length field stays plaintext, and the MAC covers the length
    /// field plus the ciphertext.
    /// </summary>
    internal class EtmPacketEncoder : CompressingPacketEncoder
    {
        private readonly ICryptoTransform cipher;

        private readonly int blockSize;

        private readonly int macLength;

        public EtmPacketEncoder(SshPacketCodec previous, IHashTransform macTransform, ICryptoTransform cipherTransform, int? compressionLevel) : base(previous, macTransform, compressionLevel)
        {
            cipher = cipherTransform;
            macLength = macTransform.HashSize / 8;
            blockSize = Math.Max(cipher.InputBlockSize, 8);
        }

        public override int EncodePacket(byte[] payload, int length, byte[] output)
        {
            length = WritePayload(payload, length, output, 0);
            int encryptedSize = WriteHeaderAndPadding(output, length);
            // Encrypts from offset 4, leaving the length field readable, then computes the MAC
            // over the encrypted bytes.
            cipher.TransformBlock(output, 4, encryptedSize, output, 4);
            ComputeMac(output, 0, 4 + encryptedSize).CopyTo(output, 4 + encryptedSize);
            return 4 + encryptedSize + macLength;
        }

        private int WriteHeaderAndPadding(byte[] output, int length)
        {
            // Here padding aligns only padding byte + payload + padding, leaving out the length
            // field. Block 16 with payload 14: 16 leaves padding 1, raised to 32 and 17.
            // packetLength then equals encryptedSize.
            int encryptedSize = (length / blockSize + 1) * blockSize;
            int padding = encryptedSize - length - 1;
            if (padding < 4)
            {
                encryptedSize += blockSize;
                padding += blockSize;
            }
            int packetLength = length + padding + 1;
            if (packetLength > 16777215)
            {
                throw new SshException(ptffa.ubhlo, kmhqr.zqksg("Attempt to send a packet that is too long - {0} bytes.", packetLength));
            }
            vetxa.rqwyi(output, 0, packetLength);
            output[4] = (byte)padding;
            FillPadding(output, length + 5, padding);
            return encryptedSize;
        }

        public override void Release()
        {
            cipher.Dispose();
            base.Release();
        }
    }

}
