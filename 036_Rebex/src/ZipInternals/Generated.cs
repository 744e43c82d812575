/*
 * Reads and writes encrypted ZIP item data, and compresses data in parallel chunks; the enums and
 * message constants alongside describe ZIP header fields, item state and errors. Both stream
 * classes plug into EncryptedStreamBase by giving header and footer lengths, a per-block transform
 * and checks for the header and footer. The AES stream derives its keys from the header's salt and
 * checks a trailing MAC, while the traditional stream checks one decrypted header byte against the
 * CRC-32. ParallelCompressor moves CompressionWorker objects from an idle queue, through an input
 * slot and a FIFO busy queue, to an output slot and back to idle, so chunks compress on pool
 * threads and their output comes back in input order.
 */
namespace ZipInternals
{
    /// <summary>
    /// The header is a salt of half the key length plus a 2-byte password verifier, and the footer
    /// is the first 10 bytes of an HMAC-SHA1 over the ciphertext. The keys come from the password
    /// and salt through PBKDF2 with 1000 iterations, and the data is encrypted with AES in counter
    /// mode.
    /// </summary>
    internal sealed class AesEncryptedStream :
        EncryptedStreamBase
    {
        private readonly int saltLength;
        private readonly int keyLength;
        /// <summary>
        /// Both cipher and mac stay null until ProcessHeader has derived the keys.
        /// </summary>
        private System.Security.Cryptography.ICryptoTransform cipher;
        private Rebex.Security.Cryptography.IHashTransform mac;
        /// <summary>
        /// Held only until ProcessHeader derives the keys, which then sets it to null.
        /// </summary>
        private byte[] passwordBytes;
        /// <summary>
        /// The key length is chosen first because HeaderLength depends on saltLength, and the
        /// length check below needs HeaderLength. For a stream that cannot read, InitializeHeader
        /// runs here with no input data.
        /// </summary>
        internal AesEncryptedStream(System.IO.Stream inner, Rebex.IO.Compression.Streams.OpenMode mode, Rebex.IO.Compression.EncryptionAlgorithm algorithm, byte[] password, long encryptedLength, bool leaveOpen)
            : base(inner, mode, encryptedLength, leaveOpen)
        {
            switch (algorithm)
            {
                case Rebex.IO.Compression.EncryptionAlgorithm.Aes128:
                    {
                        keyLength = 16;
                        break;
                    }

                case Rebex.IO.Compression.EncryptionAlgorithm.Aes192:
                    {
                        keyLength = 24;
                        break;
                    }

                case Rebex.IO.Compression.EncryptionAlgorithm.Aes256:
                    {
                        keyLength = 32;
                        break;
                    }

                default:
                    {
                        throw ExceptionFactory.ArgumentOutOfRange("algorithm", algorithm, "Invalid encryption algorithm.");
                    }
            }
            // For example, Aes256 gives keyLength 32, saltLength 16 and HeaderLength 18, while
            // Aes128 gives 16, 8 and 10.
            saltLength = (keyLength / 2);
            // Even empty content needs a full header and footer, so AES-128 data shorter than 8 +
            // 2 + 10 = 20 bytes is rejected here.
            if (encryptedLength < (HeaderLength + FooterLength))
            {
                throw new System.Security.Cryptography.CryptographicException("Encrypted data is too short.");
            }
            passwordBytes = password;
            if (!((System.IO.Stream)(this)).CanRead)
            {
                InitializeHeader(null, 0, 0);
            }
        }

        protected override int HeaderLength
        {
            get { return (saltLength + 2); }
        }

        protected override int FooterLength
        {
            get { return 10; }
        }

        /// <summary>
        /// Neither mac nor cipher exists until ProcessHeader has run, so this must not be called
        /// before the header is handled. The MAC always covers ciphertext: the input when reading
        /// and the output when writing. If the cipher returns fewer bytes than count, the call
        /// throws.
        /// </summary>
        protected override void TransformData(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
        {
            // When reading, the MAC is fed the input bytes before the cipher runs. Output may share
            // the input buffer, so swapping these two calls would hash already transformed bytes.
            // When writing, the MAC is fed the encrypted output instead.
            bool reading = ((System.IO.Stream)(this)).CanRead;
            if (reading)
            {
                mac.Process(input, inputOffset, count);
            }
            if (cipher.TransformBlock(input, inputOffset, count, output, outputOffset) != count)
            {
                throw new System.Security.Cryptography.CryptographicException("Decryption failed.");
            }
            if (!reading)
            {
                mac.Process(output, outputOffset, count);
            }
        }

        /// <summary>
        /// The salt is taken from the first saltLength bytes of data. The three GetBytes calls read
        /// one continuous PBKDF2 output, so their order fixes which bytes become the AES key, the
        /// MAC key and the verifier. For AES-256 that is 32 + 32 + 2 = 66 derived bytes.
        /// </summary>
        protected override void ProcessHeader(byte[] data, int offset, int count)
        {
            if (count != (HeaderLength))
            {
                throw new System.InvalidOperationException("Header data has invalid length.");
            }
            byte[] salt = new byte[saltLength];
            System.Array.Copy(data, 0, salt, 0, saltLength);
            // With this constructor Rfc2898DeriveBytes uses HMAC-SHA1 as its pseudorandom
            // function.
            System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes = new System.Security.Cryptography.Rfc2898DeriveBytes(passwordBytes, salt, 1000);
            byte[] encryptionKey = deriveBytes.GetBytes(keyLength);
            byte[] macKey = deriveBytes.GetBytes(keyLength);
            byte[] verifier = deriveBytes.GetBytes(2);
            // The verifier has only two bytes, so roughly one wrong password in 65536 passes this
            // check. Such a password is then caught by the footer MAC comparison.
            if (data[saltLength] != verifier[0] || data[saltLength + 1] != verifier[1])
            {
                throw new System.Security.Cryptography.CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
            }
            Rebex.Security.Cryptography.HashingAlgorithm hmac = new Rebex.Security.Cryptography.HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1);
            hmac.KeyMode = Rebex.Security.Cryptography.HashingAlgorithmKeyMode.HMAC;
            hmac.SetKey(macKey);
            mac = hmac.CreateTransform();
            cipher = new AesCtrTransform(encryptionKey, 16);
            // The password is no longer needed once the keys exist.
            passwordBytes = null;
        }

        /// <summary>
        /// The computed HMAC-SHA1 is 20 bytes long, and only its first 10 bytes are compared with
        /// the footer. Because mac has processed every data byte, a mismatch means either a wrong
        /// password or altered ciphertext.
        /// </summary>
        protected override void ProcessFooter(byte[] data, int offset, int count)
        {
            if (count != FooterLength)
            {
                throw new System.InvalidOperationException("Footer data has invalid length.");
            }
            byte[] hash = mac.GetHash();
            if (hash.Length < 10)
            {
                throw new System.Security.Cryptography.CryptographicException("Cannot retrieve MAC.");
            }
            for (int i = 0; i < 10; i++)
            {
                if (hash[i] != data[i])
                {
                    throw new System.Security.Cryptography.CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
                }
            }
        }

        /// <summary>
        /// Both cipher and mac are created together in ProcessHeader, so a non-null cipher means
        /// mac exists too. If the header was never processed, neither one is disposed.
        /// </summary>
        protected override void ReleaseResources()
        {
            if (cipher != null)
            {
                cipher.Dispose();
                mac.Dispose();
            }
            base.ReleaseResources();
        }
    }

    /// <summary>
    /// This stream uses a 12-byte header and no footer. It checks the password by decrypting the
    /// header and comparing its last byte with the top byte of the item's CRC-32.
    /// </summary>
    internal sealed class TraditionalEncryptedStream :
        EncryptedStreamBase
    {
        private System.Security.Cryptography.ICryptoTransform cipher;
        private uint crc;
        internal TraditionalEncryptedStream(System.IO.Stream inner, Rebex.IO.Compression.Streams.OpenMode mode, byte[] password, long encryptedLength, uint crc32, bool leaveOpen)
            : base(inner, mode, encryptedLength, leaveOpen)
        {
            // Only the 12 header bytes are required, because FooterLength is 0.
            if (encryptedLength < (HeaderLength + FooterLength))
            {
                throw new System.Security.Cryptography.CryptographicException("Encrypted data is too short.");
            }
            // No salt is involved, so the cipher can be built straight from the password, unlike
            // the AES stream.
            cipher = new TraditionalCryptoTransform(password);
            crc = crc32;
            // As in the AES stream, a stream that cannot read starts its header at once with no
            // input data.
            if (!((System.IO.Stream)(this)).CanRead)
            {
                InitializeHeader(null, 0, 0);
            }
        }

        protected override int HeaderLength
        {
            get { return 12; }
        }

        protected override int FooterLength
        {
            get { return 0; }
        }

        protected override void TransformData(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
        {
            if (cipher.TransformBlock(input, inputOffset, count, output, outputOffset) != count)
            {
                throw new System.Security.Cryptography.CryptographicException("Decryption failed.");
            }
        }

        /// <summary>
        /// The header is decrypted in place through the same cipher that then handles the data. For
        /// example, a CRC of 0x12345678 requires the decrypted data[11] to be 0x12.
        /// </summary>
        protected override void ProcessHeader(byte[] data, int offset, int count)
        {
            if (count != HeaderLength)
            {
                throw new System.InvalidOperationException("Header data has invalid length.");
            }
            TransformData(data, 0, count, data, 0);
            if (((byte)(crc >> 24)) != data[11])
            {
                throw new System.Security.Cryptography.CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
            }
        }

        /// <summary>
        /// The footer is empty, so only a count of 0 is accepted.
        /// </summary>
        protected override void ProcessFooter(byte[] data, int offset, int count)
        {
            if (count != FooterLength)
            {
                throw new System.InvalidOperationException("Footer data has invalid length.");
            }
        }

        protected override void ReleaseResources()
        {
            if (cipher != null)
            {
                cipher.Dispose();
            }
            base.ReleaseResources();
        }
    }

    /// <summary>
    /// ThreadCount and ChunkSize are not set by the constructor, so they stay 0 until assigned. A
    /// null logger is replaced with NullLogWriter.Instance, so Logger is never null after
    /// construction.
    /// </summary>
    internal sealed class CompressionSettings
    {
        public Rebex.IO.Compression.Streams.CompressionFormat Format;
        public Rebex.IO.Compression.CompressionMethod Method;
        public int Level;
        public ILogWriter Logger;
        public int ThreadCount;
        public int ChunkSize;
        public CompressionSettings(Rebex.IO.Compression.Streams.CompressionFormat format, Rebex.IO.Compression.CompressionMethod method, int level, ILogWriter logger)
        {
            Format = format;
            Method = method;
            Level = level;
            Logger = logger ?? NullLogWriter.Instance;
        }
    }

    /// <summary>
    /// Compresses one chunk at a time. State goes Idle, then Working once AddInput queues
    /// compression, then Done when ReadOutput has waited for it, then back to Idle once all output
    /// is read.
    /// </summary>
    internal sealed class CompressionWorker
    {
        private WorkerState state;
        private readonly int maxChunkSize;
        private readonly Compressor compressor;
        /// <summary>
        /// Collects input until the chunk is full or a flush is requested, and is emptied after
        /// each successful chunk.
        /// </summary>
        private readonly System.IO.MemoryStream input;
        /// <summary>
        /// Set by the pool thread when compression ends, whether it succeeded or failed, and reset
        /// by ReadOutput.
        /// </summary>
        private readonly System.Threading.ManualResetEvent completed;
        /// <summary>
        /// Captures an exception from the pool thread so that ReadOutput can rethrow it on the
        /// caller's thread.
        /// </summary>
        private System.Exception error;
        private byte[] output;
        private int outputPosition;
        private int outputLength;
        public CompressionWorker(Compressor compressor, int maxChunkSize)
        {
            this.maxChunkSize = maxChunkSize;
            this.compressor = compressor;
            input = new System.IO.MemoryStream();
            completed = new System.Threading.ManualResetEvent(false);
            // The initial output buffer is a quarter of the chunk size, for example 256 KiB for a
            // 1 MiB chunk. CompressChunk enlarges it as needed.
            output = new byte[this.maxChunkSize / 4];
        }

        /// <summary>
        /// Returns true while the worker is still accepting input. It returns false once it has
        /// queued compression, and from then on it must be drained with ReadOutput before it takes
        /// more input. Any flush other than Finish, including a None that reached the size limit,
        /// becomes FlushMode.Full.
        /// </summary>
        public bool AddInput(byte[] buffer, int offset, int count, FlushMode flush)
        {
            if (state != WorkerState.Idle)
            {
                throw new System.InvalidOperationException("Invalid state.");
            }
            input.Write(buffer, offset, count);
            if ((flush != FlushMode.None) || (input.Length >= (maxChunkSize)))
            {
                state = WorkerState.Working;
                ThreadPoolHelper.QueueWorkItem(delegate
                {
                    CompressChunk((flush == FlushMode.Finish) ? FlushMode.Finish : FlushMode.Full);
                });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on a pool thread. Whenever less than 32 KiB is free, the output grows by 64 KiB.
        /// For example, with a 256 KiB buffer holding 230 KiB, only 26 KiB is free, so the buffer
        /// becomes 320 KiB.
        /// </summary>
        private void CompressChunk(FlushMode flush)
        {
            try
            {
                // GetBuffer avoids a copy, and only its first input.Length bytes are valid.
                compressor.SetInput(input.GetBuffer(), 0, ((int)(input.Length)), flush);
                outputPosition = 0;
                outputLength = 0;
                while (compressor.State == CompressorState.MoreOutput)
                {
                    int available = output.Length - outputLength;
                    if (available < (32 * 1024))
                    {
                        byte[] larger = new byte[output.Length + 64 * 1024];
                        output.CopyTo(larger, 0);
                        output = larger;
                        available = output.Length - outputLength;
                    }
                    outputLength = outputLength + compressor.Process(output, outputLength, available);
                }
                // The compressor is reset and the input emptied so the worker can take a new
                // chunk. If an exception occurred, these steps are skipped.
                compressor.Reset();
                input.SetLength(0);
            }
            catch (System.Exception exception)
            {
                error = exception;
            }
            finally
            {
                // This is set in finally, so ReadOutput's wait ends even when compression throws.
                completed.Set();
            }
        }

        /// <summary>
        /// The first call after compression was queued blocks until it ends. Each call copies out
        /// at most count bytes and sets drained once all the output has been read. Calling this
        /// while Idle throws.
        /// </summary>
        internal int ReadOutput(byte[] buffer, int offset, int count, out bool drained)
        {
            if (state == WorkerState.Working)
            {
                completed.WaitOne();
                // Resetting here makes the wait for the next chunk block again.
                completed.Reset();
                state = WorkerState.Done;
            }
            else if (state != WorkerState.Done)
            {
                throw new System.InvalidOperationException("Invalid state.");
            }
            if (error != null)
            {
                // The error is never cleared and the state stays Done, so every later call
                // rethrows it.
                throw error;
            }
            // For example, with outputLength 1000, outputPosition 800 and count 500, this copies
            // 200 bytes and reports the worker drained.
            count = System.Math.Min(count, outputLength - (outputPosition));
            System.Array.Copy(output, outputPosition, buffer, offset, count);
            outputPosition = outputPosition + count;
            if (outputPosition == outputLength)
            {
                state = WorkerState.Idle;
                drained = true;
            }
            else
            {
                drained = false;
            }
            return count;
        }
    }

    /// <summary>
    /// There is one worker per compressor. Input fills one worker at a time, and State stays
    /// NewInput while idle workers remain, so several chunks compress at once. Output is read from
    /// the busy workers in FIFO order, so the compressed chunks come out in the same order as their
    /// input.
    /// </summary>
    internal class ParallelCompressor : ICompressor
    {
        private CompressorState state;
        private System.Collections.Generic.Queue<CompressionWorker> idleWorkers;
        private CompressionWorker inputWorker;
        private System.Collections.Generic.Queue<CompressionWorker> busyWorkers;
        private CompressionWorker outputWorker;
        /// <summary>
        /// Set by the first Finish flush. After that, no idle worker is taken for input.
        /// </summary>
        private bool finishing;
        public ParallelCompressor(Compressor[] compressors, int maxChunkSize)
        {
            state = CompressorState.NewInput;
            idleWorkers = new System.Collections.Generic.Queue<CompressionWorker>();
            busyWorkers = new System.Collections.Generic.Queue<CompressionWorker>();
            for (int i = 0; i < compressors.Length; i++)
            {
                idleWorkers.Enqueue(new CompressionWorker(compressors[i], maxChunkSize));
            }
        }

        public CompressorState State
        {
            get { return state; }
        }

        /// <summary>
        /// Takes an idle worker when none holds input, and throws if none is available. A worker
        /// that starts compressing moves to the busy queue, and State becomes MoreOutput only when
        /// no idle worker is left or the input is finishing. For example, with four compressors,
        /// four full chunks are queued before any output is requested.
        /// </summary>
        void ICompressor.SetInput(byte[] buffer, int offset, int count, FlushMode flush)
        {
            if (!finishing)
            {
                if ((inputWorker == null) && (idleWorkers.Count > 0))
                {
                    inputWorker = idleWorkers.Dequeue();
                }
            }
            if (inputWorker == null)
            {
                throw new System.InvalidOperationException("SetInput method can be called only when State is CompressorState.NewInput.");
            }
            if (flush == FlushMode.Finish)
            {
                finishing = true;
            }
            if (!inputWorker.AddInput(buffer, offset, count, flush))
            {
                busyWorkers.Enqueue(inputWorker);
                inputWorker = null;
                if (idleWorkers.Count == 0)
                {
                    state = CompressorState.MoreOutput;
                }
            }
            if (finishing)
            {
                state = CompressorState.MoreOutput;
            }
        }

        /// <summary>
        /// Reads from the oldest busy worker. Once that worker is drained, it returns to the idle
        /// queue and State goes back to NewInput, so one more chunk can be fed in. While finishing,
        /// State becomes Finish only after the last busy worker is drained.
        /// </summary>
        int ICompressor.Process(byte[] buffer, int offset, int count)
        {
            if (outputWorker == null)
            {
                if (busyWorkers.Count > 0)
                {
                    outputWorker = busyWorkers.Dequeue();
                }
            }
            if (outputWorker == null)
            {
                throw new System.InvalidOperationException("Process method can be called only when State is CompressorState.MoreOutput.");
            }
            bool drained;
            int res = outputWorker.ReadOutput(buffer, offset, count, out drained);
            if (drained)
            {
                idleWorkers.Enqueue(outputWorker);
                outputWorker = null;
                if (finishing)
                {
                    state = ((busyWorkers.Count == 0) ? CompressorState.Finish : CompressorState.MoreOutput);
                    return res;
                }
                state = CompressorState.NewInput;
            }
            return res;
        }

        /// <summary>
        /// All output has already come out through Process, so Finish adds no bytes.
        /// </summary>
        int ICompressor.Finish()
        {
            if (state != CompressorState.Finish)
            {
                throw new System.InvalidOperationException("Finish method can be called only when State is CompressorState.Finish.");
            }
            return 0;
        }
    }

    internal enum StrongEncryptionAlgorithmId :
        int
    {
        Des = 26113,
        Rc2Legacy = 26114,
        TripleDes168 = 26115,
        TripleDes112 = 26121,
        Aes128 = 26126,
        Aes192 = 26127,
        Aes256 = 26128,
        Rc2 = 26370,
        Blowfish = 26400,
        Twofish = 26401,
        Rc4 = 26625,
    }

    /// <summary>
    /// The header values that item reading depends on, with lengths and CRC held as 32-bit unsigned
    /// values.
    /// </summary>
    internal interface IZipItemHeader
    {
        bool HasDataDescriptor { get; }
        uint Crc32 { get; }
        uint CompressedLength { get; }
        uint UncompressedLength { get; }
        ushort Flags { get; }
        System.Text.Encoding NameEncoding { get; }
    }

    /// <summary>
    /// The states CompressionWorker passes through, Idle, Working, Done and back to Idle.
    /// </summary>
    internal enum WorkerState :
        int
    {
        Idle = 0,
        Working = 1,
        Done = 2,
    }

    internal enum ArchiveMode :
        int
    {
        Closed = 0,
        Read = 1,
        Write = 2,
    }

    /// <summary>
    /// Directory and Deflate share the value 20, and Zip64 and MaxSupported share 45, so converting
    /// such a value to a name cannot tell them apart. CentralDirectoryEncryption at 62 lies above
    /// MaxSupported.
    /// </summary>
    internal enum ZipVersion :
        ushort
    {
        Default = 10,
        VolumeLabel = 11,
        Directory = 20,
        Deflate = 20,
        Deflate64 = 21,
        Implode = 25,
        PatchData = 27,
        Zip64 = 45,
        CentralDirectoryEncryption = 62,
        MaxSupported = 45,
    }

    /// <summary>
    /// Removed is bit 15, far from the small values of the other states.
    /// </summary>
    internal enum ItemStatus :
        int
    {
        Unchanged = 0,
        Added = 1,
        Modified = 2,
        Removed = 32768,
    }

    internal enum NameEncodingMode :
        int
    {
        Default = 0,
        Utf8 = 1,
        Custom = 2,
    }

    /// <summary>
    /// Bit values of the ZIP general-purpose flag field. For example, Utf8 is bit 11 (2048) and
    /// DataDescriptor is bit 3 (8).
    /// </summary>
    [System.Flags]
    internal enum GeneralPurposeFlags :
        ushort
    {
        Encrypted = 1,
        CompressionOption1 = 2,
        CompressionOption2 = 4,
        DataDescriptor = 8,
        EnhancedDeflate = 16,
        PatchedData = 32,
        StrongEncryption = 64,
        Utf8 = 2048,
        CentralDirectoryEncrypted = 8192,
    }

    [System.Flags]
    internal enum TimestampFields :
        int
    {
        Modified = 1,
        Accessed = 2,
        Created = 4,
        Extra = 8,
    }

    internal enum HostSystem :
        byte
    {
        MsDos = 0,
        Amiga = 1,
        OpenVms = 2,
        Unix = 3,
        VmCms = 4,
        AtariSt = 5,
        Os2Hpfs = 6,
        Macintosh = 7,
        ZSystem = 8,
        CpM = 9,
        WindowsNtfs = 10,
        Mvs = 11,
        Vse = 12,
        AcornRisc = 13,
        Vfat = 14,
        AlternateMvs = 15,
        BeOs = 16,
        Tandem = 17,
        Os400 = 18,
        Darwin = 19,
    }

    /// <summary>
    /// Messages containing {0} are format strings that need one argument. UnsavedChanges prints its
    /// argument as four hex digits, so 5 gives "0x0005". The encrypted streams above use the same
    /// InvalidPassword text as a literal.
    /// </summary>
    internal static class ErrorMessages
    {
        public const string ArchiveDisposed = "ZipArchive object was already disposed.";
        public const string OperationPending = "Another operation is pending.";
        public const string LinkTargetOperationPending = "Cannot retrieve link target, because another operation is pending.";
        public const string CloseAutoOperationPending = "Cannot close the archive with 'Auto' action, because another operation is pending.";
        public const string CloseShrinkOperationPending = "Cannot close the archive with 'Shrink' action, because another operation is pending.";
        public const string CollectionReadOnly = "Collection is read-only.";
        public const string NameNull = "Name cannot be null.";
        public const string NameEmpty = "Name cannot be empty.";
        public const string NameInvalidCharacter = "Name contains invalid character.";
        public const string InvalidPassword = "Specified password is incorrect or encrypted data is corrupted.";
        public const string PasswordNotEncodable = "Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.";
        public const string InvalidArchive = "Invalid or corrupted ZIP archive.";
        public const string CorruptedExtraField = "Corrupted extra field in ZIP item header.";
        public const string CorruptedData = "Compressed data is corrupted.";
        public const string InvalidCompressedLength = "Compressed data doesn't end properly or stored compressed length is invalid.";
        public const string InvalidUncompressedLength = "Compressed data doesn't end properly or stored uncompressed length is invalid.";
        public const string PropertyNotWritable = "Cannot set the {0} property because the ZIP archive is not open for writing.";
        public const string PropertyItemDeleted = "Cannot set the {0} property because the item is deleted.";
        public const string PropertyRootDirectory = "Cannot set the {0} property of the root directory.";
        public const string PropertyOperationPending = "Cannot set the {0} property because another operation is pending.";
        public const string ExtractDirectoryToStream = "Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.";
        public const string ExtractDirectoryToByteArray = "Cannot extract directory to a byte array ('{0}'). Use the ZipArchive.Extract method instead.";
        public const string ExtractDirectoryToFile = "Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.";
        public const string ExtractNonFileToStream = "Cannot extract item other than file to a stream ('{0}').";
        public const string ExtractNonFileToByteArray = "Cannot extract item other than file to a byte array ('{0}').";
        public const string ExtractNonFileToFile = "Cannot extract item other than file to a file ('{0}').";
        public const string DeleteFileIsDirectory = "Cannot delete file because it is a directory ('{0}').";
        public const string DeleteFileNotFile = "Cannot delete file because it is not a file ('{0}').";
        public const string AddArchiveItself = "Cannot add the file that represents the ZIP archive itself.";
        public const string AddNotWritable = "Cannot add files because the ZIP archive is not open for writing.";
        public const string CreateDirectoryNotWritable = "Cannot create directory because the ZIP archive is not open for writing.";
        public const string DeleteNotWritable = "Cannot delete items because the ZIP archive is not open for writing.";
        public const string OpenStreamDirectory = "Cannot open stream from a directory item.";
        public const string OpenStreamNonFile = "Cannot open stream from an item other than file.";
        public const string RenameRoot = "Cannot rename root directory.";
        public const string MoveNotWritable = "Cannot move or rename items because the ZIP archive is not open for writing.";
        public const string SaveNotWritable = "Cannot save the ZIP archive because it is not open for writing.";
        public const string ArchivePathNotFound = "Could not find a part of the archive path ('{0}').";
        public const string ExternalPathNotFound = "Could not find a part of the external path ('{0}').";
        public const string PathNotDirectory = "Specified path is not a directory '{0}'.";
        public const string OutputNotWritable = "Output stream is not opened for writing.";
        public const string InputNotReadable = "Input stream is not opened for reading.";
        public const string ItemAlreadyDeleted = "Item is already deleted.";
        public const string FileTooLarge = "File is too large.";
        public const string ActionNotAllowedForStreams = "ActionOnExistingFiles '{0}' is not allowed when using non-file streams.";
        public const string MultidiskNotSupported = "Multidisk archives are not supported.";
        public const string ProprietaryEncryption = "This file uses PKWARE's proprietary encryption algorithm.";
        public const string UnsavedChanges = "Cannot perform operation because there are some unsaved changes (0x{0:x4}).";
    }

    internal interface IProgressReceiver<T>
    {
        /// <summary>
        /// Receives an item together with a count of bytes processed.
        /// </summary>
        void Report(T item, long bytesProcessed);
    }

    /// <summary>
    /// Items is Metadata | Data = 3, Structure adds 4 to give 7, and All adds 8 to give 15. Comment
    /// (256) and Forced (16384) lie outside All, so a test against All does not include them.
    /// </summary>
    [System.Flags]
    internal enum ChangeFlags :
        int
    {
        Metadata = 1,
        Data = 2,
        Items = ((1 | 2)),
        Structure = (((1 | 2)) | 4),
        All = ((((1 | 2)) | 4) | 8),
        Comment = 256,
        Forced = 16384,
    }
}
