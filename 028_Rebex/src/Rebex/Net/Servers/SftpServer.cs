using System;
using System.IO;
using System.Text;
using Rebex;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Represents an SFTP server class.
	/// </summary>
	public class SftpServer: SecureFtpServer
	{

		/// <summary>
		/// Raw configuration key for specifying buffer size used when the server sends data to client.
		/// </summary>
		private const string SftpChannelBufferSizeRawConfig = "SftpChannelBufferSize";


		private bool _allowAuthenticationWithAnyKey;

		/// <summary>
		/// Raw configuration key for ignoring given public key during authentication.
		/// </summary>
		private const string AllowAuthenticationWithAnyKeyRawConfig = "AllowAuthenticationWithAnyKey";

		/// <summary>
		/// Raw configuration key for the default read permissions.
		/// </summary>
		private const string SftpReadPermissionsRawConfig = "SftpReadPermissions";

		/// <summary>
		/// Raw configuration key for the default write permissions.
		/// </summary>
		private const string SftpWritePermissionsRawConfig = "SftpWritePermissions";

		/// <summary>
		/// Raw configuration key for the default directory permissions.
		/// </summary>
		private const string SftpDirectoryPermissionsRawConfig = "SftpDirectoryPermissions";

		private readonly ServerCore _server;
		private PrivateKeys _serverPrivateKeys;
		private Encoding _userVirtualPathEncoding;
		private bool _allowUserAssignedWorkingFolder;
		private FileShare _fileFilterAccess;
		private FileShare _fileFilterModify;
		private string _publicKeyHash;
		private string _publicKeyCertificate;
		private bool _enableDHAuthentication;
		private string _dhPublicKeyHash;
		private string _dhPublicKeyCertificate;
		private string _extraPublicKeyHash;
		private string _extraPublicKeyCertificate;
		private bool _autoDetectAscii;
		private bool _enableOptionA;
		private bool _enableOptionB;
		private bool _enableOptionC;
		private bool _enableOptionD;
		private int _certificateVerificationMask;
		private int _sftpChannelBufferSize;
		private int _defaultReadPermissions;
		private int _defaultWritePermissions;
		private int _defaultDirectoryPermissions;

		/// <summary>
		/// Starts with UTF-8 encodings, FileShare defaults and a host key set limited to the sizes
		/// the key collection supports.
		/// </summary>
		internal SftpServer(ServerCore server)
		{
			_server = server;
			_serverPrivateKeys = new PrivateKeys();
			_serverPublicKeys = new PublicKeys();

			_allowUserAssignedWorkingFolder = true;
			// Readers let others read and delete the file meanwhile; writers only let others
			// write.
			_fileFilterAccess = FileShare.Read | FileShare.Delete;
			_fileFilterModify = FileShare.Write;
			_asciiTransferEncoding = Encoding.UTF8;
			_userVirtualPathEncoding = Encoding.UTF8;
			_autoDetectAscii = true;
			_certificateVerificationMask = 5;

			// 0x80000 is 512 KB, inside the 128 KB to 64 MB range the SftpChannelBufferSize setter
			// accepts.
			_sftpChannelBufferSize = 0x80000;
			// The default permissions are set on the fields, so the 0..511 check in their setters
			// never runs for them.
			_defaultReadPermissions = 256;
			_defaultWritePermissions = 128;
			_defaultDirectoryPermissions = 320;

			// The array holds pairs: an even index is a key blob and the next index its matching
			// public key, so the length must be even.
			byte[][] sshCodes = SshParameters.SshNetSshCodes;
			int minLimit, maxLimit;
			_serverPublicKeys.GetSupportedKeyLengthsRange(out minLimit, out maxLimit);
			for (int i = 0; i < sshCodes.Length; i += 2)
			{
				byte[] keyBlob = sshCodes[i];
				byte[] sshNetPublicKey = sshCodes[i + 1];

				// Bit length comes from the blob size, so a 256-byte blob counts as 2048 bits and
				// is added only if that falls within the supported range.
				int length = keyBlob.Length * 8;
				if (length >= minLimit && length <= maxLimit)
				{
					// A new PublicKey instance is created for every AddKey call, so each entry
					// keeps its own blob fields.
					PublicKey id_rsaPubKey = new PublicKey();
					id_rsaPubKey.KeyBlob = keyBlob;
					id_rsaPubKey.SshNetPublicKey = sshNetPublicKey;
					_serverPublicKeys.AddKey(id_rsaPubKey, length);
				}
			}
		}

		/// <summary>
		/// Gets or sets value determining whether to ignore key in public key authentication.
		/// </summary>
		internal bool AllowAuthenticationWithAnyKey
		{
			get { return _allowAuthenticationWithAnyKey; }
			set { _allowAuthenticationWithAnyKey = value; }
		}

		/// <summary>
		/// Gets or set file share mode to be used when opening files for reading.
		/// </summary>
		public FileShare FileFilterAccess
		{
			get { return _fileFilterAccess; }
			set { _fileFilterAccess = value; }
		}

		/// <summary>
		/// Gets or set file share mode to be used when opening files for writing.
		/// </summary>
		public FileShare FileFilterModify
		{
			get { return _fileFilterModify; }
			set { _fileFilterModify = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether or not the user assigned working folder should be used/modified.
		/// </summary>
		public bool AllowUserAssignedWorkingFolder
		{
			get { return _allowUserAssignedWorkingFolder; }
			set { _allowUserAssignedWorkingFolder = value; }
		}

		/// <summary>
		/// Gets or sets <see cref="Hash"/> value for public key authentication
		/// </summary>
		public string PublicKeyHash
		{
			get { return _publicKeyHash; }
			set { _publicKeyHash = value; }
		}

		/// <summary>
		/// Gets or sets <see cref="CertificateRequirements"/> value for public key authentication
		/// </summary>
		public string PublicKeyCertificate
		{
			get { return _publicKeyCertificate; }
			set { _publicKeyCertificate = value; }
		}

		public bool EnableDHAuthentication
		{
			get { return _enableDHAuthentication; }
			set { _enableDHAuthentication = value; }
		}

		/// <summary>
		/// Gets or sets <see cref="Hash"/> value for public key authentication
		/// </summary>
		public string DHAuthenticationPublicKeyHash
		{
			get { return _dhPublicKeyHash; }
			set { _dhPublicKeyHash = value; }
		}

		/// <summary>
		/// Gets or sets <see cref="CertificateRequirements"/> value for public key authentication
		/// </summary>
		public string DHAuthenticationPublicKeyCertificate
		{
			get { return _dhPublicKeyCertificate; }
			set { _dhPublicKeyCertificate = value; }
		}

		public string ExtraPublicKeyHash
		{
			get { return _extraPublicKeyHash; }
			set { _extraPublicKeyHash = value; }
		}

		public string ExtraPublicKeyCertificate
		{
			get { return _extraPublicKeyCertificate; }
			set { _extraPublicKeyCertificate = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether or not to send ascii files in ascii mode.
		/// </summary>
		/// <remarks><p><b>Default:</b> <c>true</c>.</p></remarks>
		public bool AutoDetectAscii
		{
			get { return _autoDetectAscii; }
			set { _autoDetectAscii = value; }
		}

		public bool EnableOptionA
		{
			get { return _enableOptionA; }
			set { _enableOptionA = value; }
		}

		public bool EnableOptionB
		{
			get { return _enableOptionB; }
			set { _enableOptionB = value; }
		}

		public bool EnableOptionC
		{
			get { return _enableOptionC; }
			set { _enableOptionC = value; }
		}

		public bool EnableOptionD
		{
			get { return _enableOptionD; }
			set { _enableOptionD = value; }
		}

		/// <summary>
		/// Gets or sets the certificate verification value.
		/// </summary>
		/// <remarks><p><b>Default:</b> <c>5</c>.</p>
		/// <p>Setting this property to a value outside the range 3 to 5 will cause <see cref="ArgumentOutOfRangeException" /> to be thrown.</p></remarks>
		public int CertificateVerificationMask
		{
			get { return _certificateVerificationMask; }
			set
			{
				// Only 3, 4 and 5 are accepted; any other value throws and the old value stays.
				if (value < 3 || value > 5) throw ExceptionUtils.CreateArgumentOutOfRangeException("value", value, SR.InvalidPropertyValue2);
				_certificateVerificationMask = value;
			}
		}

		/// <summary>
		/// Gets or sets buffer size used when the server sends data to client.
		/// </summary>
		/// <remarks>Default value is 512 KB. Allowed values are 128 KB to 64 MB.</remarks>
		internal int SftpChannelBufferSize
		{
			get { return _sftpChannelBufferSize; }
			set
			{
				// The bounds are 131072 and 67108864 bytes, both inclusive.
				if (value < 128 * 1024 || value > 64 * 1024 * 1024) throw ExceptionUtils.CreateArgumentOutOfRangeException("value", value, SR.InvalidPropertyValue2);
				_sftpChannelBufferSize = value;
			}
		}

		/// <summary>Default read permissions.</summary>
		/// <remarks><p>Setting this property to a value outside the range 0 to 511 will cause <see cref="ArgumentOutOfRangeException" /> to be thrown.</p></remarks>
		internal int ReadPermissions
		{
			get { return _defaultReadPermissions; }
			set
			{
				// 511 is the highest value that fits in nine permission bits; anything outside
				// 0..511 throws.
				if (value < 0 || value > 511) throw ExceptionUtils.CreateArgumentOutOfRangeException("value", value, SR.InvalidPropertyValue2);
				_defaultReadPermissions = value;
			}
		}

		/// <summary>Default write permissions.</summary>
		/// <remarks><p>Setting this property to a value outside the range 0 to 511 will cause <see cref="ArgumentOutOfRangeException" /> to be thrown.</p></remarks>
		internal int DefaultWritePermissions
		{
			get { return _defaultWritePermissions; }
			set
			{
				if (value < 0 || value > 511) throw ExceptionUtils.CreateArgumentOutOfRangeException("value", value, SR.InvalidPropertyValue2);
				_defaultWritePermissions = value;
			}
		}

		/// <summary>Default directory permissions.</summary>
		/// <remarks><p>Setting this property to a value outside the range 0 to 511 will cause <see cref="ArgumentOutOfRangeException" /> to be thrown.</p></remarks>
		internal int DefaultDirectoryPermissions
		{
			get { return _defaultDirectoryPermissions; }
			set
			{
				if (value < 0 || value > 511) throw ExceptionUtils.CreateArgumentOutOfRangeException("value", value, SR.InvalidPropertyValue2);
				_defaultDirectoryPermissions = value;
			}
		}

		/// <summary>
		/// Gets or sets the encoding to be used when decoding and encoding virtual paths communicated by user.
		/// </summary>
		/// <remarks><p><b>Default:</b> <see cref="Encoding.UTF8" />.</p>
		/// <p><b>Warning about null and unsupported values:</b> Setting this property to null or to an unsupported encoding will cause <see cref="ArgumentException" /> or <see cref="NotSupportedException" /> to be thrown respectively.</p>
		/// </remarks>
		public Encoding UserVirtualPathEncoding
		{
			get { return _userVirtualPathEncoding; }
			set
			{
				if (value == null) throw new ArgumentNullException("value");
				// Only UTF-8 and Latin-1 pass, the same rule SupportedEncoding applies for the
				// ASCII transfer encoding.
				if ((!EncodingExtensions.IsUtf8(value)) && (!EncodingExtensions.IsLatin1(value))) throw new NotSupportedException(SR.Unsupported_Encoding);
				_userVirtualPathEncoding = value;
			}
		}

		/// <summary>
		/// Determines whether the encoding is supported.
		/// </summary>
		private static bool SupportedEncoding(Encoding encoding)
		{
			return EncodingExtensions.IsUtf8(encoding) || EncodingExtensions.IsLatin1(encoding);
		}

		private Encoding _asciiTransferEncoding;

		/// <summary>
		/// Gets or sets the encoding to be used for ascii transfer (for ascii files).
		/// </summary>
		/// <remarks><p><b>Default:</b> <see cref="Encoding.UTF8" />.</p>
		/// <p><b>Warning about null and unsupported values:</b> Setting this property to null or to an unsupported encoding will cause <see cref="ArgumentException" /> or <see cref="NotSupportedException" /> to be thrown respectively.</p>
		/// </remarks>
		public Encoding AsciiTransferEncoding
		{
			get { return _asciiTransferEncoding; }
			set
			{
				if (value == null) throw new ArgumentNullException("value");
				if (!SupportedEncoding(value)) throw new NotSupportedException(SR.Unsupported_Encoding);
				_asciiTransferEncoding = value;
			}
		}

		private PublicKeys _serverPublicKeys;

		/// <summary>
		/// Gets or sets the public keys (Ssh-cryptography) collection to be send
		/// to client.
		/// </summary>
		/// <remarks><p><b>Default:</b> A set of keys with various lengths.</p>
		/// <p><b>Warning about null values:</b> Setting this property to null will cause <see cref="ArgumentNullException" />
		/// to be thrown.</p></remarks>
		public PublicKeys ServerPublicKeys
		{
			get { return _serverPublicKeys; }
			set
			{
				if (value == null) throw new ArgumentNullException("value");
				_serverPublicKeys = value;
				// Replacing the key set asks the server core to attach the host identity again so
				// the new keys take effect.
				_server.AttachServerIdentityIfAvailable();
			}
		}

		/// <summary>
		/// Gets or sets the private key used for authentication via publicKeys.
		/// </summary>
		/// <remarks><p><b>Default:</b> An empty collection.</p>
		/// <p><b>Warning about null values:</b> Setting this property to null will cause <see cref="ArgumentNullException" />
		/// to be thrown.</p></remarks>
		public PrivateKeys ServerPrivateKeys
		{
			get { return _serverPrivateKeys; }
			set
			{
				if ((object)value == null) throw new ArgumentNullException("value");
				_serverPrivateKeys = value;
				// Like ServerPublicKeys, a new private key set is pushed to the server core right
				// away.
				_server.AttachServerIdentityIfAvailable();
			}
		}
		/// <summary>
		/// Looks up the SFTP-specific keys by exact, case-sensitive name; any other name goes to
		/// the base class.
		/// </summary>
		internal override object GetRawConfig(string name)
		{
			if (name == SftpChannelBufferSizeRawConfig)
				return SftpChannelBufferSize;

			if (name == SftpReadPermissionsRawConfig)
				return ReadPermissions;

			if (name == SftpWritePermissionsRawConfig)
				return DefaultWritePermissions;

			if (name == SftpDirectoryPermissionsRawConfig)
				return DefaultDirectoryPermissions;

			if (name == AllowAuthenticationWithAnyKeyRawConfig)
				return AllowAuthenticationWithAnyKey;

			return base.GetRawConfig(name);
		}

		/// <summary>
		/// Values go through the public setters, so range checks still apply and a bad value throws
		/// instead of being stored.
		/// </summary>
		internal override void SetRawConfig(string name, object value)
		{
			if (name == SftpChannelBufferSizeRawConfig)
				SftpChannelBufferSize = AsInt(value);
			else
			if (name == SftpReadPermissionsRawConfig)
				ReadPermissions = AsInt(value);
			else
			if (name == SftpWritePermissionsRawConfig)
				DefaultWritePermissions = AsInt(value);
			else
			if (name == SftpDirectoryPermissionsRawConfig)
				DefaultDirectoryPermissions = AsInt(value);
			else
			if (name == AllowAuthenticationWithAnyKeyRawConfig)
				AllowAuthenticationWithAnyKey = value is bool && (bool)value;
			else
				base.SetRawConfig(name, value);
		}

		/// <summary>
		/// Only a boxed int is accepted; long, string or null throw ArgumentException with no
		/// conversion.
		/// </summary>
		private static int AsInt(object value)
		{
			if (!(value is int))
				throw new ArgumentException(SR.Value_Not_Int);
			return (int)value;
		}

	}
}
