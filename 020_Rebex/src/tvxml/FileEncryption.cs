/*
 * Encrypts and decrypts files or streams with a password. The synchronous, Begin/End and Task
 * entry points each validate their arguments and then reach the same Internal methods, which build
 * a crypto stream and copy data through it in 4096-byte blocks. With no algorithm chosen,
 * CreateCryptoStream hands the whole format to gdakt with a StrongEncryptionSettings. Otherwise it
 * writes or reads a plain 40-byte salt, then an encrypted 16-byte header, ahead of CBC/PKCS7 data
 * keyed by PBKDF2 over the password and salt. All settings and the password deriver are instance
 * state, and SetPassword must run before any operation.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
using FileEncryptionAlgorithm = Rebex.Security.FileEncryptionAlgorithm;
using KeyDerivationAlgorithm = Rebex.Security.KeyDerivationAlgorithm;
using zhzwb = przdo.rshtq;
using ThreadedAsyncResult = Rebex.ThreadedAsyncResult;
using AsyncMethodAttribute = Rebex.AsyncMethodAttribute;
using FileSystemHelper = Rebex.FileSystemHelper;
using wpcsg = przdo.khwxb;
using StringUtil = Rebex.StringUtil;

namespace tvxml
{
	/// <summary>
	/// Provides a way to encrypt a file so it cannot be read by a third party.
	/// </summary>
	/// <remarks>
	/// This class provides methods <see cref="EncryptFile(string,string)"/> and <see cref="DecryptFile(string,string)"/>
	/// that can be used to encrypt a file with a given password, and to get back a file that was
	/// encrypted with a given password.
	/// </remarks>
	public class FileEncryption
    {
        /// <summary>
        /// Written as the first 8 bytes of the encrypted content and compared on decryption. A
        /// mismatch is reported as "Invalid password or corrupt stream". Changing this value makes
        /// data encrypted earlier unreadable.
        /// </summary>
        private const long HeaderMagic = 706948407395772785L;
        /// <summary>
        /// Block size for CopyStream: each pass reads up to this many bytes with ReadFully before
        /// writing them on.
        /// </summary>
        private const int BufferSize = 4096;
        /// <summary>
        /// The enum's default value selects the gdakt path in CreateCryptoStream. Any other value
        /// goes through CreateCipher, which accepts AesCbc, TwofishCbc and TripleDesCbc.
        /// </summary>
        private FileEncryptionAlgorithm symmetricAlgorithm;
        /// <summary>
        /// Key size in bits. Null means the chosen path's default is used:
        /// StrongEncryptionSettings.KeySize, or the cipher's lcnfy.
        /// </summary>
        private int? keySize;
        /// <summary>
        /// Passed to StrongEncryptionSettings only on the gdakt path, where null keeps that class's
        /// default. The CreateCipher path takes its IV length from the cipher's dxzgb instead.
        /// </summary>
        private int? ivSize;
        /// <summary>
        /// iterations and hashAlgorithm are copied into the deriver or the settings at the start of
        /// every operation, so a change applies to the next operation.
        /// </summary>
        private int iterations;
        private HashingAlgorithmId hashAlgorithm;
        /// <summary>
        /// Null until SetPassword is called, and CreateCryptoStream throws
        /// InvalidOperationException while it is null. This one deriver, including its salt, is
        /// used by every operation on the instance.
        /// </summary>
        private PasswordKeyDeriver passwordKey;
        /// <summary>
        /// When false, CheckFiles refuses an existing target and target files are opened with
        /// FileMode.CreateNew.
        /// </summary>
        private bool overwriteFiles;

        public FileEncryption()
        {
	        // Runs before any field is assigned, with the fixed descriptor returned by
	        // ProductInfo.GetInfo.
	        przdo.vdyep.onwkl(ProductInfo.GetInfo());
	        this.overwriteFiles = false;
	        this.passwordKey = null;
	        // Same defaults as StrongEncryptionSettings (1000 iterations, SHA1), so both paths
	        // derive with matching values unless they are changed.
	        this.iterations = 1000;
	        this.hashAlgorithm = HashingAlgorithmId.SHA1;
        }

        /// <summary>
        /// Every call shown passes this as owner, so the instance overload runs; a null owner
        /// builds the same ThreadedAsyncResult with no source object. forTask is true only when
        /// called from StartTaskCore.
        /// </summary>
        private static IAsyncResult StartOperation(bool forTask, FileEncryption owner, FileEncryption.Operation operation, AsyncCallback callback, object state, params object[] parameters)
        {
	        if (owner != null)
	        {
		        return owner.StartInstanceOperation(forTask, operation, callback, state, parameters);
	        }
	        // The OperationCallback delegate is created on first use and kept in RunnerCache, so
	        // later operations reuse it.
	        ThreadedAsyncResult asyncResult = new ThreadedAsyncResult(forTask, FileEncryption.RunnerCache.runner ?? (FileEncryption.RunnerCache.runner = new ThreadedAsyncResult.OperationCallback(FileEncryption.RunOperation)), null, operation, null, callback, state, parameters);
	        asyncResult.Start();
	        return asyncResult;
        }

        private IAsyncResult StartInstanceOperation(bool forTask, FileEncryption.Operation operation, AsyncCallback callback, object state, params object[] parameters)
        {
	        // this becomes the source object that RunOperation casts back to FileEncryption. Start
	        // begins the work and the IAsyncResult is returned at once.
	        ThreadedAsyncResult asyncResult = new ThreadedAsyncResult(forTask, FileEncryption.RunnerCache.runner ?? (FileEncryption.RunnerCache.runner = new ThreadedAsyncResult.OperationCallback(FileEncryption.RunOperation)), this, operation, null, callback, state, parameters);
	        asyncResult.Start();
	        return asyncResult;
        }

        /// <summary>
        /// Collects a finished operation's result without throwing for worker failures. The
        /// worker's exception comes back through error, so each caller chooses how to surface it.
        /// </summary>
        private static object GetResult(IAsyncResult asyncResult, FileEncryption owner, string methodName, out Exception error, params Enum[] operations)
        {
	        ThreadedAsyncResult completed = ThreadedAsyncResult.End(asyncResult, owner, methodName, operations);
	        error = completed.WorkerException;
	        return completed.Result;
        }

        /// <summary>
        /// Used by the End methods. Any worker failure is rethrown as a CryptographicException with
        /// the original as inner exception, so Begin/End callers see that type while Task callers
        /// see the original exception.
        /// </summary>
        private static object EndOperation(IAsyncResult asyncResult, FileEncryption owner, string methodName, params Enum[] operations)
        {
	        Exception ex;
	        object result = FileEncryption.GetResult(asyncResult, owner, methodName, out ex, operations);
	        if (ex != null)
	        {
		        throw new CryptographicException(ex.Message, ex);
	        }
	        return result;
        }

        /// <summary>
        /// Returns false for every owner and operation, so TaskCompletionState.observeException is
        /// false.
        /// </summary>
        private static bool ObserveUnhandled(object owner, FileEncryption.Operation operation)
        {
	        return false;
        }

        [AsyncMethod]
        public void DecryptFile(string sourcePath, string targetPath)
        {
	        // Validation runs first, so a missing source, or an existing target while
	        // OverwriteFiles is false, fails before any file is opened.
	        this.CheckFiles(sourcePath, targetPath);
	        this.DecryptFileInternal(sourcePath, targetPath);
        }

        private void DecryptFileInternal(string sourcePath, string targetPath)
        {
	        using (Stream sourceFile = FileSystemHelper.Open(sourcePath))
	        {
		        // The crypto stream is built before the target file is created. Building it reads
		        // the salt and header, so a wrong password or a source not made by this class
		        // throws before a target file exists.
		        using (Stream decrypted = this.CreateCryptoStream(sourceFile, FileEncryption.Mode.Decrypt))
		        {
			        using (Stream targetFile = this.CreateTargetFile(targetPath))
			        {
				        this.CopyStream(decrypted, targetFile);
			        }
		        }
	        }
        }

        [AsyncMethod]
        public void DecryptFile(Stream sourceStream, Stream targetStream)
        {
	        // Only nulls and CanRead/CanWrite are checked. The stream overloads never create or
	        // open files.
	        FileEncryption.CheckStreams(sourceStream, targetStream);
	        this.DecryptStreamInternal(sourceStream, targetStream);
        }

        private void DecryptStreamInternal(Stream sourceStream, Stream targetStream)
        {
	        // Only the crypto stream built over the source is disposed here; the caller's target
	        // stream is written to but not disposed by this method.
	        using (Stream stream = this.CreateCryptoStream(sourceStream, FileEncryption.Mode.Decrypt))
	        {
		        this.CopyStream(stream, targetStream);
	        }
        }

        [AsyncMethod]
        public void EncryptFile(string sourcePath, string targetPath)
        {
	        this.CheckFiles(sourcePath, targetPath);
	        this.EncryptFileInternal(sourcePath, targetPath);
        }

        private void EncryptFileInternal(string sourcePath, string targetPath)
        {
	        // Opened through OpenFile, so IO failures are turned into exceptions by
	        // FileErrorContext.
	        using (Stream sourceFile = this.OpenFile(sourcePath, FileMode.Open, FileAccess.Read))
	        {
		        // Created before any encryption starts. If encryption then fails, this method does
		        // not remove the created file.
		        using (Stream targetFile = this.CreateTargetFile(targetPath))
		        {
			        this.EncryptStreamInternal(sourceFile, targetFile);
		        }
	        }
        }

        [AsyncMethod]
        public void EncryptFile(Stream sourceStream, Stream targetStream)
        {
	        FileEncryption.CheckStreams(sourceStream, targetStream);
	        this.EncryptStreamInternal(sourceStream, targetStream);
        }

        private void EncryptStreamInternal(Stream sourceStream, Stream targetStream)
        {
	        // Wraps the target, not the source, because encryption writes through the crypto
	        // stream. Disposing it at the end of the using writes the final padded block, so the
	        // output is complete only after this block exits.
	        using (Stream stream = this.CreateCryptoStream(targetStream, FileEncryption.Mode.Encrypt))
	        {
		        this.CopyStream(sourceStream, stream);
	        }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to overwrite an existing file.
        /// </summary>
        public bool OverwriteFiles
        {
	        get
	        {
		        return this.overwriteFiles;
	        }
	        set
	        {
		        this.overwriteFiles = value;
	        }
        }

        /// <summary>
        /// Gets or sets the symmetric algorithm for encryption or decryption.
        /// </summary>
        public FileEncryptionAlgorithm SymmetricAlgorithm
        {
	        get
	        {
		        return this.symmetricAlgorithm;
	        }
	        set
	        {
		        this.symmetricAlgorithm = value;
	        }
        }

        /// <summary>
        /// Gets or sets the size of the key in bits.
        /// </summary>		
        public int? KeySize
        {
	        get
	        {
		        return this.keySize;
	        }
	        set
	        {
		        // Null is accepted and means "use the default", while zero or a negative number
		        // throws. Example: 0 throws, 256 is stored, and null clears the value.
		        if ((value.GetValueOrDefault() <= 0) && (value != null))
		        {
			        throw wpcsg.sirmd("value", value, "Invalid key size.");
		        }
		        this.keySize = value;
	        }
        }

        /// <summary>
        /// Gets or sets the initialize vector (IV) size.
        /// </summary>
        public int? InitializeVectorSize
        {
	        get
	        {
		        return this.ivSize;
	        }
	        set
	        {
		        // Null skips validation and restores the default. Non-null values go through
		        // gdakt.qjbdy, the same call StrongEncryptionSettings uses.
		        if (value != null)
		        {
			        gdakt.qjbdy(value.Value, "value");
		        }
		        this.ivSize = value;
	        }
        }

        /// <summary>
        /// Gets or sets the number of iterations used during derivation from password.
        /// </summary>
        public int IterationsCount
        {
	        get
	        {
		        return this.iterations;
	        }
	        set
	        {
		        // Checked here as well as in StrongEncryptionSettings, so an invalid count fails
		        // at assignment rather than at the next operation.
		        if (value <= 0)
		        {
			        throw new ArgumentOutOfRangeException("value", "The number of iterations must be a positive number.");
		        }
		        this.iterations = value;
	        }
        }

        /// <summary>
        /// Gets or sets the algorithm used during derivation from password.
        /// </summary>
        /// <value>
        /// An enumeration of type <see cref="T:Rebex.Security.Cryptography.HashingAlgorithmId" />.
        /// Possible values are:
        /// <list><item><see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA1" />.</item>
        /// <item><see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA256" />.</item>
        /// <item><see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA384" />.</item>
        /// <item><see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA512" />.</item></list>
        /// Other values are not supported.
        /// </value>
        public HashingAlgorithmId DerivingType
        {
	        get
	        {
		        return this.hashAlgorithm;
	        }
	        set
	        {
		        // Uses the validator of StrongEncryptionSettings, so only SHA1, SHA256, SHA384 and
		        // SHA512 are stored; any other value throws before the field changes.
		        StrongEncryptionSettings.CheckHashAlgorithm(value, "value");
		        this.hashAlgorithm = value;
	        }
        }

        /// <summary>
        /// Sets a bytes array as a password used either for encryption or decryption.
        /// </summary>
        /// <param name="password">The password.</param>
        public void SetPassword(byte[] password)
        {
	        // Defaults to Rfc2898, the only derivation PasswordKeyDeriver.DeriveKey accepts.
	        this.SetPassword(password, KeyDerivationAlgorithm.Rfc2898);
        }

        /// <summary>
        /// Sets a password used either for encryption or decryption.
        /// </summary>
        /// <param name="password">The password.</param>
        public void SetPassword(string password)
        {
	        // PasswordKeyDeriver encodes the string as UTF-8, so a string and its UTF-8 bytes
	        // produce the same key.
	        this.SetPassword(password, KeyDerivationAlgorithm.Rfc2898);
        }

        /// <summary>
        /// Sets a bytes array as a password used either for encryption or decryption.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="derivingType">The deriving algorithm for a key from a password.</param>
        public void SetPassword(byte[] password, KeyDerivationAlgorithm derivingType)
        {
	        if (password == null)
	        {
		        throw new ArgumentNullException("password", "Password cannot be null.");
	        }
	        // A new deriver replaces the old one, and any salt it held goes with it. derivingType
	        // is checked only when a key is derived, so an unsupported value fails at DeriveKey,
	        // not here.
	        this.passwordKey = new PasswordKeyDeriver(password, derivingType);
        }

        /// <summary>
        /// Sets a password used either for encryption or decryption.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="derivingType">The deriving algorithm for a key from a password.</param>
        public void SetPassword(string password, KeyDerivationAlgorithm derivingType)
        {
	        if (password == null)
	        {
		        throw new ArgumentNullException("password", "Password cannot be null.");
	        }
	        this.passwordKey = new PasswordKeyDeriver(password, derivingType);
        }

        private Stream CreateCryptoStream(Stream stream, FileEncryption.Mode mode)
        {
	        // The wrapper is applied before anything is written or read, so the salt, the header
	        // and the data all pass through FlushingStream.
	        stream = new FlushingStream(stream);
	        if (this.passwordKey == null)
	        {
		        throw new InvalidOperationException("Password must be set prior to cryptographic operation.");
	        }
	        // Clears the previous operation's salt. On encryption the next Salt read generates
	        // fresh random bytes; on decryption ProcessSalt overwrites it with the bytes read from
	        // the stream.
	        this.passwordKey.ResetSalt();
	        // Default algorithm: the whole format is delegated to gdakt, which receives only the
	        // raw password bytes and these settings. The KeyDerivationAlgorithm given to
	        // SetPassword and the salt and header steps below are not used on this path.
	        if (this.symmetricAlgorithm == default(FileEncryptionAlgorithm))
	        {
		        StrongEncryptionSettings settings = new StrongEncryptionSettings();
		        // Unset sizes fall back to the settings defaults. StrongEncryptionSettings.KeySize
		        // accepts only 128, 192 or 256, so any other positive KeySize accepted by this
		        // class throws here.
		        settings.KeySize = this.keySize.GetValueOrDefault(settings.KeySize);
		        settings.InitializeVectorSize = this.ivSize.GetValueOrDefault(settings.InitializeVectorSize);
		        settings.IterationsCount = this.iterations;
		        settings.HashAlgorithm = this.hashAlgorithm;
		        return new gdakt(stream, this.passwordKey.Password, settings);
	        }
	        // Copied before ProcessSalt and CreateTransform, so key derivation uses the current
	        // settings.
	        this.passwordKey.IterationCount = this.iterations;
	        this.passwordKey.HashAlgorithm = this.hashAlgorithm;
	        // Must run before CreateTransform, because on decryption the key and IV are derived
	        // from the salt read here. The salt is written or read on the unwrapped stream, so it
	        // is stored unencrypted.
	        this.ProcessSalt(stream, mode);
	        ICryptoTransform cryptoTransform = this.CreateTransform(mode);
	        // Header I/O goes through the crypto stream, so the header is encrypted. On
	        // decryption, reading it checks the password before any payload reaches the target.
	        Stream result = FileEncryption.WrapStream(stream, cryptoTransform, mode);
	        // Resulting layout: 40 salt bytes, then the ciphertext of 8 magic bytes, 8 zero bytes
	        // and the payload. Example: an empty source under AES gives 16 header bytes plus a
	        // full 16-byte PKCS7 padding block, so the output is 40 + 32 = 72 bytes.
	        this.ProcessHeader(result, mode);
	        return result;
        }

        private static void CheckStreams(Stream sourceStream, Stream targetStream)
        {
	        if (sourceStream == null)
	        {
		        throw new ArgumentNullException("sourceStream");
	        }
	        if (targetStream == null)
	        {
		        throw new ArgumentNullException("targetStream");
	        }
	        // CanRead and CanWrite are checked on the caller's thread, so the Begin and Task
	        // methods fail at once rather than on the worker.
	        if (!sourceStream.CanRead)
	        {
		        throw new InvalidOperationException("Cannot read from source stream.");
	        }
	        if (!targetStream.CanWrite)
	        {
		        throw new InvalidOperationException("Cannot write to target stream.");
	        }
        }

        private void CheckFiles(string sourcePath, string targetPath)
        {
	        // The existence checks reflect only the moment of the call. FileMode.CreateNew in
	        // CreateTargetFile still refuses a target that appears before the open.
	        if (!FileSystemHelper.IsItemExisting(sourcePath))
	        {
		        throw new FileNotFoundException("Source file not found.");
	        }
	        if (FileSystemHelper.IsItemExisting(targetPath) && !this.overwriteFiles)
	        {
		        throw new InvalidOperationException(StringUtil.Format("Target file '{0}' already exists.", targetPath));
	        }
        }

        private void CopyStream(Stream source, Stream target)
        {
	        // A fresh buffer per call, which ReadFully fills completely except at the end of the
	        // source. Example: a 10,000-byte source is written as 4096, 4096 and 1808 bytes, then
	        // a zero read ends the loop. An empty source writes nothing here, though encryption
	        // still emits the salt, the header and the padding.
	        byte[] buffer = new byte[FileEncryption.BufferSize];
	        int bytesRead = StreamHelper.ReadFully(source, buffer, 0, FileEncryption.BufferSize);
	        while (bytesRead != 0)
	        {
		        target.Write(buffer, 0, bytesRead);
		        bytesRead = StreamHelper.ReadFully(source, buffer, 0, FileEncryption.BufferSize);
	        }
        }

        private void ProcessSalt(Stream stream, FileEncryption.Mode mode)
        {
	        // Encryption: the Salt getter generates the 40 random bytes here, and DeriveKey later
	        // uses the same cached array.
	        if (mode == FileEncryption.Mode.Encrypt)
	        {
		        if (this.passwordKey.Salt.Length != PasswordKeyDeriver.SaltLength)
		        {
			        throw new InvalidOperationException("Salt length is not valid.");
		        }
		        stream.Write(this.passwordKey.Salt, 0, this.passwordKey.Salt.Length);
		        return;
	        }
	        else
	        {
		        if (mode == FileEncryption.Mode.Decrypt)
		        {
			        // Decryption: a source shorter than 40 bytes cannot hold a salt, so it is
			        // rejected as not produced by this class.
			        byte[] salt = new byte[PasswordKeyDeriver.SaltLength];
			        if (StreamHelper.ReadFully(stream, salt, 0, PasswordKeyDeriver.SaltLength) != PasswordKeyDeriver.SaltLength)
			        {
				        throw new CryptographicException("Header of provided stream is not in correct format. It is possible it was not encrypted by this utility.");
			        }
			        // Replaces the random salt, so DeriveKey reproduces the key used for
			        // encryption.
			        this.passwordKey.Salt = salt;
			        return;
		        }
		        // Reached only for a Mode value other than Encrypt and Decrypt.
		        throw new NotSupportedException(StringUtil.Format("Encryption mode '{0}' is not supported.", mode));
	        }
        }

        private void ProcessHeader(Stream stream, FileEncryption.Mode mode)
        {
	        // A new serializer per call, so its shared buffer is never used by two operations.
	        HeaderSerializer serializer = new HeaderSerializer();
	        if (mode == FileEncryption.Mode.Encrypt)
	        {
		        // The header is 16 bytes: HeaderMagic, then a zero Int64, both little-endian.
		        serializer.WriteInt64(stream, FileEncryption.HeaderMagic);
		        serializer.WriteInt64(stream, 0L);
		        return;
	        }
	        // This comparison is the only password check, and it runs on the first decrypted
	        // bytes, before CopyStream. A stream too short for the header throws
	        // InvalidOperationException from ReadInt64 instead.
	        if (serializer.ReadInt64(stream) != FileEncryption.HeaderMagic)
	        {
		        throw new CryptographicException("Invalid password or corrupt stream.");
	        }
	        // The second value is read only to move past the header; its value is not checked.
	        serializer.ReadInt64(stream);
        }

        private static Stream WrapStream(Stream stream, ICryptoTransform transform, FileEncryption.Mode mode)
        {
	        // In Write mode CryptoStream transforms data written to it, which encrypts into the
	        // target. In Read mode it transforms data read from it, which decrypts the source.
	        switch (mode)
	        {
	        case FileEncryption.Mode.Encrypt:
		        return new CryptoStream(stream, transform, CryptoStreamMode.Write);
	        case FileEncryption.Mode.Decrypt:
		        return new CryptoStream(stream, transform, CryptoStreamMode.Read);
	        default:
		        throw new NotSupportedException(StringUtil.Format("Encryption mode '{0}' is not supported.", mode));
	        }
        }

        private ICryptoTransform CreateTransform(FileEncryption.Mode mode)
        {
	        // CBC and PKCS7 are fixed here for every algorithm.
	        using (zhzwb cipher = FileEncryption.CreateCipher(this.symmetricAlgorithm))
	        {
		        cipher.lmyhl = CipherMode.CBC;
		        cipher.atppe = PaddingMode.PKCS7;
		        // Sizes are in bits and are converted to bytes, and keySize overrides the cipher's
		        // lcnfy only when set. Example: KeySize 256 and a dxzgb of 128 give keyLength 32
		        // and ivLength 16. That derives 48 bytes: bytes 0–31 become the key and bytes
		        // 32–47 the IV.
		        int keyLength = this.keySize.GetValueOrDefault(cipher.lcnfy) / 8;
		        int ivLength = cipher.dxzgb / 8;
		        // Key and IV come from one PBKDF2 output over password and salt, so each
		        // encryption's fresh salt changes both. Decryption must use the same KeySize,
		        // IterationsCount and DerivingType as encryption to get them back.
		        byte[] keyMaterial = this.passwordKey.DeriveKey(keyLength + ivLength);
		        byte[] key = new byte[keyLength];
		        Array.Copy(keyMaterial, 0, key, 0, keyLength);
		        cipher.ykccs(key);
		        byte[] iv = new byte[ivLength];
		        Array.Copy(keyMaterial, keyLength, iv, 0, ivLength);
		        cipher.nnown(iv);
		        ICryptoTransform result;
		        switch (mode)
		        {
		        case FileEncryption.Mode.Encrypt:
			        result = cipher.flhlc();
			        break;
		        case FileEncryption.Mode.Decrypt:
			        result = cipher.izeda();
			        break;
		        default:
			        throw new NotSupportedException(StringUtil.Format("Encryption mode '{0}' is not supported.", mode));
		        }
		        return result;
	        }
        }

        /// <summary>
        /// Maps the three supported FileEncryptionAlgorithm values to SymmetricKeyAlgorithmId. Any
        /// other value, including an integer cast to the enum, throws NotSupportedException.
        /// </summary>
        private static zhzwb CreateCipher(FileEncryptionAlgorithm algorithm)
        {
	        SymmetricKeyAlgorithmId symmetricKeyAlgorithmId;
	        switch (algorithm)
	        {
	        case FileEncryptionAlgorithm.AesCbc:
		        symmetricKeyAlgorithmId = SymmetricKeyAlgorithmId.AES;
		        break;
	        case FileEncryptionAlgorithm.TwofishCbc:
		        symmetricKeyAlgorithmId = SymmetricKeyAlgorithmId.Twofish;
		        break;
	        case FileEncryptionAlgorithm.TripleDesCbc:
		        symmetricKeyAlgorithmId = SymmetricKeyAlgorithmId.TripleDES;
		        break;
	        default:
		        throw new NotSupportedException(StringUtil.Format("Symmetric algorithm '{0}' is not supported.", algorithm));
	        }
	        return new zhzwb(symmetricKeyAlgorithmId);
        }

        private Stream CreateTargetFile(string path)
        {
	        // Create truncates an existing file, while CreateNew throws if the file exists.
	        return this.OpenFile(path, this.overwriteFiles ? FileMode.Create : FileMode.CreateNew, FileAccess.Write);
        }

        private Stream OpenFile(string path, FileMode mode, FileAccess access)
        {
	        // The context keeps the path so the exception factory can inspect it when
	        // FileSystemHelper reports an IO error.
	        FileEncryption.FileErrorContext context = new FileEncryption.FileErrorContext();
	        context.path = path;
	        // FileShare.Read lets other readers open the file while it is in use.
	        return FileSystemHelper.Open(context.path, mode, access, FileShare.Read, new FileSystemHelper.IOExceptionFactory(context.CreateException));
        }

        private static object RunOperation(object source, Enum operation, object[] parameters)
        {
	        // parameters holds the two arguments packed by a Begin or Task method, always source
	        // first and target second. Their types must match the Operation value.
	        FileEncryption encryption = (FileEncryption)source;
	        switch ((FileEncryption.Operation)operation)
	        {
	        case FileEncryption.Operation.DecryptFile:
		        encryption.DecryptFileInternal((string)parameters[0], (string)parameters[1]);
		        return null;
	        case FileEncryption.Operation.DecryptStream:
		        encryption.DecryptStreamInternal((Stream)parameters[0], (Stream)parameters[1]);
		        return null;
	        case FileEncryption.Operation.EncryptFile:
		        encryption.EncryptFileInternal((string)parameters[0], (string)parameters[1]);
		        return null;
	        case FileEncryption.Operation.EncryptStream:
		        encryption.EncryptStreamInternal((Stream)parameters[0], (Stream)parameters[1]);
		        return null;
	        default:
		        // Reached only for an Operation value without a case.
		        throw new InvalidOperationException("Invalid asynchronous method.");
	        }
        }

        private static Task<TResult> StartTaskCore<TResult, TInnerResult>(FileEncryption owner, FileEncryption.Operation operation, FileEncryption.ResultConverter<TResult, TInnerResult> converter, object state, params object[] parameters)
        {
	        // All fields are set before StartOperation, because the worker may finish and call
	        // OnCompleted before StartOperation returns.
	        TaskCompletionState<TResult, TInnerResult> completion = new TaskCompletionState<TResult, TInnerResult>();
	        completion.owner = owner;
	        completion.operation = operation;
	        completion.converter = converter;
	        completion.completionSource = new TaskCompletionSource<TResult>(state);
	        completion.observeException = FileEncryption.ObserveUnhandled(completion.owner, completion.operation);
	        AsyncCallback callback = new AsyncCallback(completion.OnCompleted);
	        // The IAsyncResult is not kept; completion is reported only through the callback into
	        // completionSource.
	        FileEncryption.StartOperation(true, completion.owner, completion.operation, callback, state, parameters);
	        return completion.completionSource.Task;
        }

        private static Task<TResult> StartTask<TResult>(FileEncryption owner, FileEncryption.Operation operation, object state, params object[] parameters)
        {
	        // No converter is passed, so OnCompleted casts the raw result. With TResult object,
	        // the null returned by RunOperation passes through.
	        return FileEncryption.StartTaskCore<TResult, TResult>(owner, operation, null, state, parameters);
        }

        internal IAsyncResult BeginDecryptFile(string sourcePath, string targetPath, AsyncCallback callback, object state)
        {
	        // Checks run synchronously, so a missing source or an existing target throws from the
	        // Begin call itself rather than from End.
	        this.CheckFiles(sourcePath, targetPath);
	        return FileEncryption.StartOperation(false, this, FileEncryption.Operation.DecryptFile, callback, state, new object[]
	        {
		        sourcePath,
		        targetPath
	        });
        }

        /// <summary>
        /// Starts an asynchronous operation to  decrypt the file from the specified <paramref name="sourcePath" /> to another file at the specified <paramref name="targetPath" />.
        /// </summary>
        /// <param name="sourcePath">The file to decrypt.</param>
        /// <param name="targetPath">The file to decrypt into.</param>
        /// <param name="state">A user-provided state object.</param>
        /// <returns>An <see cref="T:System.Threading.Tasks.Task" /> representing the asynchronous operation.</returns>
        public Task DecryptFileAsync(string sourcePath, string targetPath, object state = null)
        {
	        this.CheckFiles(sourcePath, targetPath);
	        // The Task completes through TaskCompletionState. Worker exceptions reach it
	        // unwrapped, unlike the CryptographicException thrown by EndDecryptOperation.
	        return FileEncryption.StartTask<object>(this, FileEncryption.Operation.DecryptFile, state, new object[]
	        {
		        sourcePath,
		        targetPath
	        });
        }

        internal IAsyncResult BeginDecryptStream(Stream sourceStream, Stream targetStream, AsyncCallback callback, object state)
        {
	        FileEncryption.CheckStreams(sourceStream, targetStream);
	        return FileEncryption.StartOperation(false, this, FileEncryption.Operation.DecryptStream, callback, state, new object[]
	        {
		        sourceStream,
		        targetStream
	        });
        }

        /// <summary>
        /// Starts an asynchronous operation to  decrypt the data from the specified <paramref name="sourceStream" /> to the specified <paramref name="targetStream" />.
        /// </summary>
        /// <param name="sourceStream">The stream to decrypt.</param>
        /// <param name="targetStream">The stream to decrypt into.</param>
        /// <param name="state">A user-provided state object.</param>
        /// <returns>An <see cref="T:System.Threading.Tasks.Task" /> representing the asynchronous operation.</returns>
        /// <remarks>Parameter <paramref name="sourceStream"/> should be positioned at the beginning of encrypted stream.</remarks>
        public Task DecryptFileAsync(Stream sourceStream, Stream targetStream, object state = null)
        {
	        FileEncryption.CheckStreams(sourceStream, targetStream);
	        // The streams are kept in the parameters array and used on the worker thread, so they
	        // must stay open until the Task completes.
	        return FileEncryption.StartTask<object>(this, FileEncryption.Operation.DecryptStream, state, new object[]
	        {
		        sourceStream,
		        targetStream
	        });
        }

        internal void EndDecryptOperation(IAsyncResult asyncResult)
        {
	        // Both decrypt operations are listed, so one End method serves the path and stream
	        // overloads.
	        FileEncryption.EndOperation(asyncResult, this, "Decrypt", new Enum[]
	        {
		        FileEncryption.Operation.DecryptFile,
		        FileEncryption.Operation.DecryptStream
	        });
        }

        internal IAsyncResult BeginEncryptFile(string sourcePath, string targetPath, AsyncCallback callback, object state)
        {
	        this.CheckFiles(sourcePath, targetPath);
	        return FileEncryption.StartOperation(false, this, FileEncryption.Operation.EncryptFile, callback, state, new object[]
	        {
		        sourcePath,
		        targetPath
	        });
        }

        /// <summary>
        /// Starts an asynchronous operation to encrypt the file from the specified <paramref name="sourcePath" /> to another file at the specified <paramref name="targetPath" />.
        /// </summary>
        /// <param name="sourcePath">The file to encrypt.</param>
        /// <param name="targetPath">The file to encrypt into.</param>
        /// <param name="state">A user-provided state object.</param>
        /// <returns>An <see cref="T:System.Threading.Tasks.Task" /> representing the asynchronous operation.</returns>
        public Task EncryptFileAsync(string sourcePath, string targetPath, object state = null)
        {
	        this.CheckFiles(sourcePath, targetPath);
	        return FileEncryption.StartTask<object>(this, FileEncryption.Operation.EncryptFile, state, new object[]
	        {
		        sourcePath,
		        targetPath
	        });
        }

        internal IAsyncResult BeginEncryptStream(Stream sourceStream, Stream targetStream, AsyncCallback callback, object state)
        {
	        FileEncryption.CheckStreams(sourceStream, targetStream);
	        return FileEncryption.StartOperation(false, this, FileEncryption.Operation.EncryptStream, callback, state, new object[]
	        {
		        sourceStream,
		        targetStream
	        });
        }

        /// <summary>
        /// Starts an asynchronous operation to encrypt the data from the specified <paramref name="sourceStream" /> to the specified <paramref name="targetStream" />.
        /// </summary>
        /// <param name="sourceStream">The stream to encrypt.</param>
        /// <param name="targetStream">The stream to encrypt into.</param>
        /// <param name="state">A user-provided state object.</param>
        /// <returns>An <see cref="T:System.Threading.Tasks.Task" /> representing the asynchronous operation.</returns>
        public Task EncryptFileAsync(Stream sourceStream, Stream targetStream, object state = null)
        {
	        FileEncryption.CheckStreams(sourceStream, targetStream);
	        return FileEncryption.StartTask<object>(this, FileEncryption.Operation.EncryptStream, state, new object[]
	        {
		        sourceStream,
		        targetStream
	        });
        }

        internal void EndEncryptOperation(IAsyncResult asyncResult)
        {
	        // Lists both encrypt operations, so it serves the path and stream overloads of
	        // encryption.
	        FileEncryption.EndOperation(asyncResult, this, "Encrypt", new Enum[]
	        {
		        FileEncryption.Operation.EncryptFile,
		        FileEncryption.Operation.EncryptStream
	        });
        }

		/// <summary>
		/// Chooses the direction at every step of CreateCryptoStream. The NotSupportedException
		/// branches can be reached only by casting other integers to Mode.
		/// </summary>
		private enum Mode
		{
			Encrypt,
			Decrypt
		}

		/// <summary>
		/// Identifies the work item that ThreadedAsyncResult hands to RunOperation; the End methods
		/// list the values they accept.
		/// </summary>
		private enum Operation
		{
			DecryptFile,
			DecryptStream,
			EncryptFile,
			EncryptStream
		}

		/// <summary>
		/// Optional conversion from the worker's raw result to the Task result type; StartTask
		/// always passes null.
		/// </summary>
		private delegate TResult ResultConverter<out TResult, TInnerResult>(TInnerResult source);

		private sealed class FileErrorContext
		{
			public string path;

			internal Exception CreateException(string message, Exception innerException)
			{
				// When the open fails with DirectoryNotFoundException and the path is not an
				// existing directory, the message is kept but the inner exception is dropped.
				// Every other failure becomes an IOException that wraps the original.
				if (!Directory.Exists(this.path) && innerException is DirectoryNotFoundException)
				{
					return new DirectoryNotFoundException(message);
				}
				return new IOException(message, innerException);
			}
		}

		private static class RunnerCache
		{
			/// <summary>
			/// Set on first use by StartOperation and StartInstanceOperation. Every value stored
			/// here points at RunOperation.
			/// </summary>
			public static ThreadedAsyncResult.OperationCallback runner;
		}

		private sealed class TaskCompletionState<TResult, TInnerResult>
		{
			public FileEncryption owner;
			public FileEncryption.Operation operation;
			public FileEncryption.ResultConverter<TResult, TInnerResult> converter;
			public TaskCompletionSource<TResult> completionSource;
			public bool observeException;

			/// <summary>
			/// Runs when the ThreadedAsyncResult completes. methodName is null because no public
			/// End method is involved.
			/// </summary>
			internal void OnCompleted(IAsyncResult asyncResult)
			{
				try
				{
					Exception ex;
					object arg = FileEncryption.GetResult(asyncResult, this.owner, null, out ex, new Enum[]
					{
						this.operation
					});
					if (ex == null)
					{
						TResult result;
						if (this.converter != null)
						{
							result = this.converter((TInnerResult)arg);
						}
						else
						{
							result = (TResult)arg;
						}
						this.completionSource.TrySetResult(result);
					}
					else if (ex is OperationCanceledException)
					{
						// Cancellation from the worker cancels the Task rather than faulting it.
						this.completionSource.TrySetCanceled();
					}
					else
					{
						this.completionSource.TrySetException(ex);
					}
				}
				catch (OperationCanceledException)
				{
					// Exceptions thrown by GetResult itself, or by the converter or the cast, are
					// also routed to the Task instead of escaping the callback.
					this.completionSource.TrySetCanceled();
				}
				catch (Exception ex)
				{
					this.completionSource.TrySetException(ex);
				}
				// Reading Task.Exception marks a faulted Task's exception as observed, so
				// TaskScheduler.UnobservedTaskException is not raised for it.
				if (this.observeException)
				{
					_ = this.completionSource.Task.Exception;
				}
			}
		}
    }
}
