#pragma warning disable CS1591
namespace Rebex
{
	namespace Net
	{
		namespace Internal
		{
			internal interface IConnectionContext
			{
				ConnectionState State { get; }
				string Name { get; }
				/// <summary>
				/// Start and Stop return an AsyncOperation instead of a finished result, so callers
				/// track completion through that object.
				/// </summary>
				AsyncOperation Start(StartParameters p0);
				AsyncOperation Stop();
				Rebex.ILogWriter LogWriter { get; set; }
			}

			internal enum ConnectionKind : int
			{
				None = 0,
				Client = 1,
				Server = 2,
				Proxy = 3,
			}

			internal interface IStreamChannel : IKeyMaterialSource, IDataSender, IDataReceiver, System.IDisposable, IShutdownable, ICompletionEvents
			{
				/// <summary>
				/// Read and Write take an ArraySegment, so a caller can pass a window into a larger
				/// buffer instead of a whole array.
				/// </summary>
				StreamOperation<int> Write(System.ArraySegment<byte> p0);
				StreamOperation<int> Read(System.ArraySegment<byte> p0);
			}

			internal interface ISequencedChannel : IChannelCore
			{
				ulong GetSequenceNumber();
			}

			internal interface IHostKey
			{
				byte[] Sign(byte[] p0, string p1, bool p2);
				byte[] GetPublicKey();
				Rebex.Net.SshHostKeyAlgorithm Algorithm { get; }
				string KeyAlgorithmId { get; }
				int KeySize { get; }
				Rebex.Security.Certificates.Certificate Certificate { get; }
				Rebex.Net.SshFingerprint Fingerprint { get; }
				byte[] ComputeHash(string p0);
				bool HasPrivateKey { get; }
			}

			internal enum ChannelStage : int
			{
				Created = 0,
				Opening = 1,
				Open = 2,
				Closing = 3,
				Closed = 4,
				Failed = 5,
				Disposed = 6,
			}

			internal static class ExtendedDataModes
			{
				public const Rebex.Net.SshChannelExtendedDataMode Primary = (Rebex.Net.SshChannelExtendedDataMode)2;
				public const Rebex.Net.SshChannelExtendedDataMode Secondary = (Rebex.Net.SshChannelExtendedDataMode)42;
			}

			internal interface IPacketChannel : ICompletionEvents, IDataReceiver, System.IDisposable, IShutdownable
			{
				PendingResult<int> Send(Packet p0);
				/// <summary>
				/// The second overload adds a TimeSpan; the first takes only the packet.
				/// </summary>
				PendingResult<int> Send(Packet p0, System.TimeSpan p1);
			}

			internal interface IShutdownHandler
			{
				PendingResult<int> Shutdown();
				string Reason { get; }
			}

			internal enum TransferState : int
			{
				Idle = 0,
				Sending = 1,
				Receiving = 2,
				Waiting = 3,
				Completed = 4,
			}

			internal interface ICipherFactory : ICryptoProvider, System.IDisposable
			{
				/// <summary>
				/// Each direction has two overloads, one with and one without CipherParameters.
				/// </summary>
				RecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite p0, KeyMaterial p1, CipherParameters p2);
				RecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite p0, KeyMaterial p1);
				RecordDecryptor CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite p0, KeyMaterial p1, CipherParameters p2);
				RecordDecryptor CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite p0, KeyMaterial p1);
			}

			internal enum KeyUsage : int
			{
				None = 0,
				Encryption = 1,
				Decryption = 2,
			}

			internal static class HiddenSshOptions
			{
				/// <summary>
				/// 2097152 is 2^21 and 4194304 is 2^22, so each constant sets exactly one bit.
				/// </summary>
				public const Rebex.Net.SshOptions First = (Rebex.Net.SshOptions)2097152;
				public const Rebex.Net.SshOptions Second = (Rebex.Net.SshOptions)4194304;
			}

			internal interface IBufferPool : System.IDisposable
			{
				/// <summary>
				/// Rent takes an int size, while GetCapacity and Reserve use uint, which cannot
				/// hold negative values.
				/// </summary>
				BufferSlice<byte> Rent(int p0);
				uint GetCapacity();
				uint Reserve(uint p0);
			}
		}
	}
}
#pragma warning restore CS1591
