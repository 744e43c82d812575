using System;
using System.Security.Cryptography;

namespace Rebex.Core
{
	/// <summary>
	/// Provides storage for the notification.
	/// </summary>
	internal interface INotificationState
	{
		/// <summary>
		/// Gets indication whether the notification has been canceled.
		/// </summary>
		bool IsCanceled { get; }
	}

	/// <summary>
	/// Represents methods with specific signature.
	/// </summary>
	/// <typeparam name="T0">The type of the first parameter.</typeparam>
	/// <typeparam name="T1">The type of the second parameter.</typeparam>
	/// <typeparam name="T2">The type of the third parameter.</typeparam>
	/// <typeparam name="T3">The type of the fourth parameter.</typeparam>
	/// <typeparam name="T4">The type of the fifth parameter.</typeparam>
	internal delegate void Procedure<T0, T1, T2, T3, T4>(T0 arg1, T1 arg2, T2 arg3, T3 arg4, T4 arg5);

	/// <summary>
	/// Names for hashing algorithms.
	/// </summary>
	internal enum HashingAlgorithmName
	{
		/// <summary>
		/// MD5 hashing function.
		/// </summary>
		MD5 = 0,
		/// <summary>
		/// SHA1 hashing function.
		/// </summary>
		SHA1 = 1,
		/// <summary>
		/// RIPEMD160 hashing function.
		/// </summary>
		RIPEMD160 = 3,
		/// <summary>
		/// SHA256 hashing function.
		/// </summary>
		SHA256 = 4,
		/// <summary>
		/// SHA384 hashing function.
		/// </summary>
		SHA384 = 5,
		/// <summary>
		/// SHA512 hashing function.
		/// </summary>
		SHA512 = 6,
		/// <summary>
		/// Unknown function.
		/// </summary>
		Unknown = 0xf,
	}

	/// <summary>
	/// Specifies how channel bindings are supplied by the protocol caller.
	/// </summary>
	internal enum ChannelBindingUsage
	{
		/// <summary>
		/// Default channel binding behavior.
		/// </summary>
		Default = 0,
		/// <summary>
		/// Channel bindings are not used (this value is not applicable) and must not be set by a protocol caller.
		/// </summary>
		NotApplicable = 1,
		/// <summary>
		/// Channel bindings are used.
		/// </summary>
		Enabled = 2,
	}

	/// <summary>
	/// Sizes in bytes shared by the authenticated-encryption code. Callers size their buffers from
	/// these values, so changing one changes the wire format.
	/// </summary>
	internal static class AeadConstants
	{
		/// <summary>
		/// This is a truncated tag of half the full length. A sealed message then grows by 8 bytes
		/// instead of 16.
		/// </summary>
		public const int ShortTagSize = 8;
		/// <summary>
		/// This is the nonce length in bytes. A 12-byte nonce is 96 bits, and every nonce given to
		/// the cipher must have exactly this length.
		/// </summary>
		public const int NonceSize = 12;
		/// <summary>
		/// This is the full tag length. The sealed length is the plaintext length plus this value,
		/// so 100 bytes of plaintext seal to 116 bytes.
		/// </summary>
		public const int TagSize = 16;
		/// <summary>
		/// This is the underlying cipher block length. It equals TagSize, so one cipher block
		/// produces one full tag.
		/// </summary>
		public const int BlockSize = 16;
		/// <summary>
		/// This is the single message used for every tag mismatch, so callers see the same text
		/// whatever the cause.
		/// </summary>
		public const string AuthenticationTagCheckFailedMessage = "Authentication tag check failed.";
	}

	/// <summary>
	/// Defines how clients and servers may use resumption to negotiate SSL or TLS connections.
	/// </summary>
	internal enum SessionResumption
	{
		/// <summary>
		/// Session resumption is possible.
		/// </summary>
		Allowed = 0,
		/// <summary>
		/// Client always asks for a new session.
		/// </summary>
		ClientRequestsNewSession = 1,
		/// <summary>
		/// Server always refuses to resume sessions.
		/// </summary>
		ServerRefusesResumption = 2,
		/// <summary>
		/// Session resumption is denied for both client and server.
		/// </summary>
		Denied = 3,
	}

	/// <summary>
	/// Mirrors the members of the framework SymmetricAlgorithm class, so implementations can be
	/// used in its place.
	/// </summary>
	internal interface ISymmetricAlgorithm
	{
		byte[] Key { get; set; }
		byte[] IV { get; set; }
		/// <summary>
		/// This is measured in bits, as LegalKeySizes is. A 16-byte Key corresponds to a KeySize of
		/// 128.
		/// </summary>
		int KeySize { get; set; }
		System.Security.Cryptography.KeySizes[] LegalKeySizes { get; }
		ICryptoTransform CreateEncryptor();
		/// <summary>
		/// These overloads take an explicit key and IV and leave the Key and IV properties as they
		/// are.
		/// </summary>
		ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
		ICryptoTransform CreateDecryptor();
		ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
		/// <summary>
		/// This replaces Key, so any encryptor created afterwards uses the new key.
		/// </summary>
		void GenerateKey();
		void GenerateIV();
	}

	/// <summary>
	/// Represents methods with specific signature.
	/// </summary>
	/// <typeparam name="T0">The type of the first parameter.</typeparam>
	/// <typeparam name="T1">The type of the second parameter.</typeparam>
	/// <typeparam name="T2">The type of the third parameter.</typeparam>
	/// <typeparam name="T3">The type of the fourth parameter.</typeparam>
	/// <typeparam name="T4">The type of the fifth parameter.</typeparam>
	/// <typeparam name="T5">The type of the sixth parameter.</typeparam>
	/// <typeparam name="T6">The type of the return value.</typeparam>
	internal delegate T6 Function<T0, T1, T2, T3, T4, T5, T6>(T0 arg1, T1 arg2, T2 arg3, T3 arg4, T4 arg5, T5 arg6);
	/// <summary>
	/// Limits shared by the block-based record code.
	/// </summary>
	internal static class BlockLimits
	{
		/// <summary>
		/// This is one less than BlockSize, so padding is always shorter than one full block.
		/// </summary>
		internal const int MaxPaddingLength = 15;
		/// <summary>
		/// This must match the block length of the cipher in use. A 16-byte block gives a maximum
		/// padding of 15.
		/// </summary>
		internal const int BlockSize = 16;
	}

	/// <summary>
	/// Indicates whether the read operation has completed synchronously or asynchronously.
	/// </summary>
	internal enum ReadCompletion
	{
		/// <summary>
		/// Protocol read was performed synchronously.
		/// </summary>
		Synchronous = 0,
		/// <summary>
		/// Protocol read was performed asynchronously.
		/// </summary>
		Asynchronous = 1,
	}

	/// <summary>
	/// Indicates the type of the protocol message.
	/// </summary>
	internal enum MessageType
	{
		/// <summary>
		/// Application data message.
		/// </summary>
		ApplicationData = 1,
		/// <summary>
		/// Alert message.
		/// </summary>
		Alert = 2,
	}

	/// <summary>
	/// Exposes synchronous and asynchronous observation to receive notifications. 
	/// </summary>
	/// <typeparam name="T0">The type of object being observed by the observation.</typeparam>
	internal interface IObservableSource<T0>
	{
		/// <summary>
		/// Subscribes an object to receive notifications.
		/// </summary>
		/// <param name="observer">The object that is to receive notifications.</param>
		/// <returns>A reference to an interface that allows observers to stop receiving notifications before 
		/// the provider has finished sending them.</returns>
		IDisposable Subscribe(IObserverSink<T0> observer);
	}

	/// <summary>
	/// Allows message scheduling.
	/// </summary>
	internal interface IScheduler
	{
		/// <summary>
		/// Schedules the given action on this context.
		/// </summary>
		/// <param name="action">The action to perform.</param>
		void Schedule(Action action);
	}

	/// <summary>
	/// This is a raw single-block cipher with no mode or padding. Callers chain blocks themselves.
	/// </summary>
	internal interface IBlockCipher
	{
		/// <summary>
		/// This is given in bytes, and each call transforms exactly this many bytes.
		/// </summary>
		int BlockSize { get; }
		/// <summary>
		/// Both buffers need BlockSize bytes available from their offsets. With a 16-byte block and
		/// an input offset of 32, input bytes 32 to 47 are read.
		/// </summary>
		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}

	/// <summary>
	/// Represents protocol security state determining the connection establishment behavior.
	/// </summary>
	[Flags()]
	internal enum SecurityState
	{
		/// <summary>
		/// Either the client or the server should require the peer certificate by default.
		/// </summary>
		RequireCertificate = 1,
		/// <summary>
		/// Enables bulk data transfer.
		/// </summary>
		BulkTransfer = 2,
		/// <summary>
		/// The internal value for cases when 1 and 2 are set together.
		/// </summary>
		Both = 3,
	}

	/// <summary>
	/// Provides a mechanism for receiving push-based notifications.
	/// </summary>
	/// <typeparam name="T0">The object that provides notification information.</typeparam>
	internal interface IObserverSink<T0>
	{
		/// <summary>
		/// Notifies the observer that the provider has finished sending push-based notifications.
		/// </summary>
		void OnCompleted();
		/// <summary>
		/// Notifies the observer that the provider has experienced an error condition.
		/// </summary>
		/// <param name="error">An object that provides additional information about the error.</param>
		void OnError(Exception error);
		/// <summary>
		/// Provides the observer with new data.
		/// </summary>
		/// <param name="value">The current notification information.</param>
		void OnNext(T0 value);
	}

	/// <summary>
	/// Provides access to a cookie.
	/// </summary>
	/// <typeparam name="T0">The type of data stored in the cookie.</typeparam>
	internal interface ICookie<T0>
	{
		/// <summary>
		/// Returns item stored in the cookie.
		/// </summary>
		T0 this[int index] { get; }
		/// <summary>
		/// Gets the cookie length.
		/// </summary>
		int Length { get; }
	}

	/// <summary>
	/// Host policy for certificate validation failures.
	/// </summary>
	internal enum ValidationFailurePolicy
	{
		/// <summary>
		/// The means of validation failure indication is not defined.
		/// </summary>
		Undefined = 0,
		/// <summary>
		/// Exception is thrown on validation failure.
		/// </summary>
		Throw = 1,
		/// <summary>
		/// No validation is performed.
		/// </summary>
		None = 2,
	}
}
