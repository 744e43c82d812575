// ServerModule, SshSubsystemModule (there SubsystemModule) and ServerSettings, moved from
// jtxij/jtxij.cs (the asynchronous version of the server core, which is not built) and joined on the
// names that the SSH module host QZA calls.
using System;
using System.ComponentModel;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers.Core
{
	public abstract class ServerModule
	{
		/// <summary>
		/// Modules without a fixed port throw here; callers must pass a port explicitly for them.
		/// </summary>
		public virtual int GetDefaultPort()
		{
			throw new InvalidOperationException("This module does not have a default port.");
		}
		public string Name
		{
			get
			{
				return name;
			}
			private set
			{
				name = value;
			}
		}
		protected ServerModule(string name) : base()
		{
			if (name == null)
			{
				throw new System.ArgumentNullException("name");
			}
			Name = name;
		}
		/// <summary>
		/// Every module must supply its own host; the base throws.
		/// </summary>
		protected internal virtual ServerModuleHost CreateHost(Server server)
		{
			throw new System.NotSupportedException("Host-less modules are not supported yet.");
		}
		private string name;
	}

	public abstract class SshSubsystemModule : ServerModule
	{
		internal abstract BZA CreateSubsystem(CZA info, out string errorMessage);
		public string SubsystemName
		{
			get
			{
				return subsystemName;
			}
			private set
			{
				subsystemName = value;
			}
		}
		public FileServerProtocol Protocol
		{
			get
			{
				return protocol;
			}
			private set
			{
				protocol = value;
			}
		}
		/// <summary>
		/// The public constructor always uses the default protocol; only internal code can choose
		/// another.
		/// </summary>
		public SshSubsystemModule(string name, string subsystemName) : this(name, subsystemName, default(FileServerProtocol))
		{
		}
		internal SshSubsystemModule(string name, string subsystemName, FileServerProtocol protocol) : base(name)
		{
			SubsystemName = subsystemName;
			Protocol = protocol;
		}
		public override int GetDefaultPort()
		{
			return 22;
		}
		protected internal override ServerModuleHost CreateHost(Server server)
		{
			return new QZA(server);
		}
		private string subsystemName;
		private FileServerProtocol protocol;
	}
	public class ServerSettings : orsjm
	{
		/// <summary>
		/// Unknown option names return a shared value instead of throwing, while SetOption throws
		/// for them.
		/// </summary>
		internal virtual object GetOption(string name)
		{
			switch (name)
			{
			case NonZeroInitialWindowSizeOption:
				return NonZeroInitialWindowSize;
			case MaxPacketLengthOption:
				return MaxPacketLength;
			case DisposeGuardsOption:
				// The dispose-guard option reads and writes a static flag, so setting it on one
				// settings object changes it for all of them.
				return disposeGuards;
			default:
				return UnsupportedOptionValue;
			}
		}
		object orsjm.gqwui(string name)
		{
			return GetOption(name);
		}
		internal virtual void SetOption(string name, object value)
		{
			switch (name)
			{
			case NonZeroInitialWindowSizeOption:
				// A value of the wrong type falls through to the unsupported-option exception, not
				// a type error.
				if (value is bool)
				{
					NonZeroInitialWindowSize = (bool)value;
					return;
				}
				break;
			case MaxPacketLengthOption:
				if (value is int)
				{
					int length = (int)value;
					// Accepted range is 35000 to 16777215 inclusive; the default of 131072 lies
					// inside it.
					if (length < 35000 || length > 16777215)
					{
						throw new ArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");
					}
					MaxPacketLength = length;
					return;
				}
				break;
			case DisposeGuardsOption:
				if (value is bool)
				{
					disposeGuards = (bool)value;
					return;
				}
				break;
			}
			throw new InvalidOperationException("Unsupported option.");
		}
		void orsjm.zadrl(string name, object value)
		{
			SetOption(name, value);
		}
		internal ServerSettings() : base()
		{
			// Defaults: 1073741824 bytes is 1 GiB between key exchanges, 3600 s is one hour, and
			// 300 s is five minutes of idle time and of login time. KeepAlivePeriod is left at 0.
			MaxPacketLength = 131072;
			AuthenticationMethods = SshAuthenticationMethod.Any;
			MaxAuthenticationAttempts = 8;
			Banner = null;
			AllowCompression = false;
			keyExchangeBytesLimit = 1073741824L;
			keyExchangeTimeLimit = 3600;
			maxChannelsPerSession = DefaultMaxChannelsPerSession;
			maxIdleDuration = 300;
			loginTimeout = 300;
		}
		internal bool NonZeroInitialWindowSize
		{
			get
			{
				return nonZeroInitialWindowSize;
			}
			private set
			{
				nonZeroInitialWindowSize = value;
			}
		}
		internal int MaxPacketLength
		{
			get
			{
				return maxPacketLength;
			}
			private set
			{
				maxPacketLength = value;
			}
		}
		/// <summary>
		/// The SSH algorithms the server's SSH hosts offer (each QZA reads this one object).
		/// </summary>
		public Rebex.Net.SshParameters SshParameters
		{
			get
			{
				return sshParameters;
			}
			set
			{
				sshParameters = value ?? throw new ArgumentNullException("value");
			}
		}
		public SshAuthenticationMethod AuthenticationMethods
		{
			get
			{
				return authenticationMethods;
			}
			set
			{
				authenticationMethods = value;
			}
		}
		public int MaxAuthenticationAttempts
		{
			get
			{
				return maxAuthenticationAttempts;
			}
			set
			{
				maxAuthenticationAttempts = value;
			}
		}
		public int LoginTimeout
		{
			get
			{
				return loginTimeout;
			}
			set
			{
				// Besides 0 and -1, values must be at least 60; 59 throws, 60 is accepted.
				if (value >= 60 || value == 0 || value == -1)
				{
					loginTimeout = value;
					return;
				}
				throw new ArgumentOutOfRangeException("value", value, "Invalid value.");
			}
		}
		public string Banner
		{
			get
			{
				return banner;
			}
			set
			{
				banner = value;
			}
		}
		public bool AllowCompression
		{
			get
			{
				return allowCompression;
			}
			set
			{
				allowCompression = value;
			}
		}
		public long KeyExchangeBytesLimit
		{
			get
			{
				return keyExchangeBytesLimit;
			}
			set
			{
				// The byte limit must be 0, -1 or at least 16777216, which is 16 MiB.
				if (value >= 16777216L || value == 0L || value == -1L)
				{
					keyExchangeBytesLimit = value;
					return;
				}
				throw new ArgumentOutOfRangeException("value", value, "Invalid value.");
			}
		}
		public int KeyExchangeTimeLimit
		{
			get
			{
				return keyExchangeTimeLimit;
			}
			set
			{
				// The key-exchange time limit must be 0, -1 or at least 300 seconds.
				if (value >= 300 || value == 0 || value == -1)
				{
					keyExchangeTimeLimit = value;
					return;
				}
				throw new ArgumentOutOfRangeException("value", value, "Invalid value.");
			}
		}
		public int MaxIdleDuration
		{
			get
			{
				return maxIdleDuration;
			}
			set
			{
				if (value >= 30 || value == 0 || value == -1)
				{
					maxIdleDuration = value;
					return;
				}
				throw new ArgumentOutOfRangeException("value", value, "Invalid value.");
			}
		}
		public int KeepAlivePeriod
		{
			get
			{
				return keepAlivePeriod;
			}
			set
			{
				if (value >= 30 || value == 0 || value == -1)
				{
					keepAlivePeriod = value;
					return;
				}
				throw new ArgumentOutOfRangeException("value", value, "Invalid value.");
			}
		}
		public bool ShowHiddenItems
		{
			get
			{
				return showHiddenItems;
			}
			set
			{
				showHiddenItems = value;
			}
		}
		public int MaxChannelsPerSession
		{
			get
			{
				return maxChannelsPerSession;
			}
			set
			{
				// Range is 1 to 65535 inclusive; the default is 16.
				if (value < 1 || value > 65535)
				{
					throw new ArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");
				}
				maxChannelsPerSession = value;
			}
		}
		[Obsolete("This property has been deprecated. Use ReceiveBufferSize or SendBufferSize instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public bool UseLargeBuffers
		{
			get
			{
				return useLargeBuffers;
			}
			set
			{
				useLargeBuffers = value;
			}
		}
		public int? ReceiveBufferSize
		{
			get
			{
				// An explicitly set size always wins; only when none is set does the old
				// large-buffer switch give 1048576 bytes, which is 1 MiB. Null means no size was
				// chosen.
				if (!receiveBufferSize.HasValue && UseLargeBuffers)
				{
					return new int?(1048576);
				}
				return receiveBufferSize;
			}
			set
			{
				receiveBufferSize = value;
			}
		}
		public int? SendBufferSize
		{
			get
			{
				if (!sendBufferSize.HasValue && UseLargeBuffers)
				{
					return new int?(1048576);
				}
				return sendBufferSize;
			}
			set
			{
				sendBufferSize = value;
			}
		}
		private const string NonZeroInitialWindowSizeOption = "NonZeroInitialWindowSize";
		private const string MaxPacketLengthOption = "MaxPacketLength";
		private const string DisposeGuardsOption = "EnableDisposeGuardsInManyProducersSingleConsumerCollection";
		private bool nonZeroInitialWindowSize;
		private int maxPacketLength;
		private SshAuthenticationMethod authenticationMethods;
		private int maxAuthenticationAttempts;
		private int loginTimeout;
		private string banner;
		private bool allowCompression;
		private long keyExchangeBytesLimit;
		private int keyExchangeTimeLimit;
		private int maxIdleDuration;
		private int keepAlivePeriod;
		private bool showHiddenItems;
		private int maxChannelsPerSession;
		private const int DefaultMaxChannelsPerSession = 16;
		private bool useLargeBuffers;
		private int? receiveBufferSize;
		private int? sendBufferSize;
		private static bool disposeGuards;
		private Rebex.Net.SshParameters sshParameters = new Rebex.Net.SshParameters();
		private static readonly object UnsupportedOptionValue = new object();
	}
	/// <summary>
	/// Option access by name (GetOption/SetOption); written from its implementer ServerSettings.
	/// </summary>
	internal interface orsjm
	{
		object gqwui(string name);
		void zadrl(string name, object value);
	}
	/// <summary>
	/// Allows tunnels (direct-tcpip) through the SSH host it is bound to; QZA looks it up under the
	/// "tunneling" subsystem name. Written from its callers (QZA.XD, FileServer's protocol list).
	/// </summary>
	public class TunnelingModule : SshSubsystemModule
	{
		public TunnelingModule() : base("Tunneling", "tunneling")
		{
		}

		internal override BZA CreateSubsystem(CZA info, out string errorMessage)
		{
			errorMessage = "Tunneling is not a subsystem.";
			return null;
		}
	}
}
