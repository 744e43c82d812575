/*
 * Holds network hosts as an IP address, a host name or both, resolves names with DNS retries, and
 * orders, compares and parses IPv4/IPv6 address ranges given as one address, a dash-separated pair
 * or CIDR notation. It also prints errors to the console, transforms JSON with a JMESPath
 * expression, and generates, validates and saves SSH host keys. IPAddressRange depends on
 * IPAddressExtensions.CompareWith for every ordering and membership test. HostKeyHelper maps an
 * algorithm name and size through GetHostKeyAlgorithm and the size validators before calling vibmo
 * to create a key, and SaveKeys writes generated keys to a directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

namespace zalbenor
{
	public readonly struct NetworkHost
	{
		/// <summary>
		/// Null when the value was built from an IPAddress or an IPEndPoint, in which case Host
		/// falls back to ipAddress.ToString().
		/// </summary>
		private readonly string hostname;

		private readonly IPAddress ipAddress;

		public NetworkHost(IPAddress ipAddress)
		{
			this.hostname = null;
			this.ipAddress = ipAddress ?? throw new ArgumentNullException("ipAddress");
		}

		public NetworkHost(string hostname)
		{
			this.ipAddress = null;
			if (hostname == null)
			{
				throw new ArgumentNullException("hostname");
			}
			this.hostname = hostname.Trim();
			if (this.hostname == "")
			{
				throw new ArgumentException("Hostname cannot be empty.", "hostname");
			}
			// Only the InterNetwork and InterNetworkV6 families are stored; other text stays a
			// name and is resolved later by DNS.
			if (IPAddress.TryParse(this.hostname, out var result) && (result.AddressFamily == AddressFamily.InterNetwork || result.AddressFamily == AddressFamily.InterNetworkV6))
			{
				this.ipAddress = result;
			}
		}

		private NetworkHost(IPAddress ipAddress, string hostname)
		{
			// The name goes through tukmp.noaix before the null check, so the "at least one" rule
			// is judged on the value after that call.
			hostname = tukmp.noaix(hostname);
			if (ipAddress == null && hostname == null)
			{
				throw new ArgumentException("At least one of ipAddress and hostname must be specified.");
			}
			this.ipAddress = ipAddress;
			this.hostname = hostname;
		}

		public static implicit operator NetworkHost(IPAddress ipAddress)
		{
			return new NetworkHost(ipAddress);
		}

		public static implicit operator NetworkHost(string hostname)
		{
			return new NetworkHost(hostname);
		}

		public static explicit operator NetworkHost(EndPoint ep)
		{
			if (ep == null)
			{
				throw new ArgumentNullException("ep");
			}
			// A DnsEndPoint name is stored as-is and is not parsed as an address the way the
			// public string constructor does it; the port of either endpoint type is dropped, and
			// any other EndPoint type throws NotSupportedException.
			if (ep is DnsEndPoint dnsEndPoint)
			{
				return new NetworkHost(null, dnsEndPoint.Host);
			}
			if (ep is IPEndPoint iPEndPoint)
			{
				return new NetworkHost(iPEndPoint.Address, null);
			}
			throw new NotSupportedException();
		}

		public string Host => this.hostname ?? this.ipAddress.ToString();

		/// <summary>
		/// A known address wins over the name; otherwise a DnsEndPoint is returned and resolution
		/// is left to whoever connects to it.
		/// </summary>
		public EndPoint ToEndPoint(int port)
		{
			return this.ipAddress switch
			{
				not null => new IPEndPoint(this.ipAddress, port), 
				_ => new DnsEndPoint(this.hostname, port), 
			};
		}

		public async Task<pupio<IPAddress[]>> ResolveAsync(CancellationToken cancellationToken = default(CancellationToken))
		{
			// A known address is returned at once, without any DNS query.
			if (this.ipAddress != null)
			{
				return pupio<IPAddress[]>.atnmt(new IPAddress[1] { this.ipAddress });
			}
			TimeSpan timeout = TimeSpan.FromSeconds(10.0);
			// Up to three attempts, each with a fresh 10-second timeout linked to the caller's
			// token, so pure timeouts can take about 30 seconds before failing.
			for (int i = 0; i < 3; i++)
			{
				try
				{
					using CancellationTokenSource hostnameCts = new CancellationTokenSource(timeout);
					using CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(hostnameCts.Token, cancellationToken);
					IPHostEntry result = await Dns.GetHostEntryAsync(this.hostname, linkedCts.Token).ConfigureAwait(continueOnCapturedContext: false);
					return pupio<IPAddress[]>.atnmt(result.AddressList);
				}
				catch (OperationCanceledException)
				{
					// Tells caller cancellation, which propagates, apart from the per-attempt
					// timeout, which is only logged before the next attempt.
					if (cancellationToken.IsCancellationRequested)
					{
						throw;
					}
					Log.Warning("Unable to resolve host {Host:l} in {Timeout} seconds.", this.hostname, timeout.TotalSeconds);
				}
				catch (SocketException ex)
				{
					// A SocketException ends resolution at once with no further attempts; only
					// timeouts are retried.
					return pupio<IPAddress[]>.fgfdp("Unable to resolve host " + this.hostname + ": " + ex.Message);
				}
			}
			return pupio<IPAddress[]>.fgfdp($"Unable to resolve host {this.hostname} after {3} attempts.");
		}

		/// <summary>
		/// No cancellation token is accepted here, so ResolveAsync runs with the default token and
		/// is bounded only by its own timeouts; each resolved address is paired with the given
		/// port.
		/// </summary>
		public async Task<pupio<IPEndPoint[]>> ResolveEndPointsAsync(int port)
		{
			pupio<IPAddress[]> result = await this.ResolveAsync().ConfigureAwait(continueOnCapturedContext: false);
			return result.vvhyz<IPEndPoint[]>(addresses => fmpwk.elgcc<IPAddress, IPEndPoint>(addresses, address => new IPEndPoint(address, port)));
		}

		public override string ToString()
		{
			return this.Host;
		}
	}
	/// <summary>A simple error handler that prints errors to the console.</summary>
	public class ConsoleErrorHandler : mgfdm
	{
		/// <summary>
		/// ShowError always returns false; ShowRecoverableError returns false when this is false
		/// and otherwise returns the answer from xxsub.ffyfj.
		/// </summary>
		protected bool AllowContinue { get; set; }

		public ConsoleErrorHandler(bool allowContinue = true)
		{
			this.AllowContinue = allowContinue;
		}

		public bool ShowError(string caption)
		{
			Console.WriteLine("Error: " + caption);
			return false;
		}

		public bool ShowRecoverableError(string caption)
		{
			Console.WriteLine("Error: " + caption);
			if (!this.AllowContinue)
			{
				return false;
			}
			return xxsub.ffyfj("Do you wish to continue?");
		}
	}
	/// <summary>Static class with extensions method for <see cref="T:System.Net.IPAddress"/>.</summary>
	public static class IPAddressExtensions
	{
		/// <summary>Compares IP addresses and returns an integer indicating whether one precedes, follows, or occurs in the same position as the other address. If the addresses cannot be compared, <c>null</c> is returned.</summary>
		public static int? CompareWith(this IPAddress address, IPAddress other)
		{
			switch (address.AddressFamily, other.AddressFamily)
			{
			case (AddressFamily.InterNetwork, AddressFamily.InterNetwork):
				return mmfvr.eackk(address.GetAddressBytes(), other.GetAddressBytes());
			case (AddressFamily.InterNetwork, AddressFamily.InterNetworkV6):
				if (other.IsIPv4MappedToIPv6)
				{
					return mmfvr.eackk(address.GetAddressBytes(), other.MapToIPv4().GetAddressBytes());
				}
				return null;
			case (AddressFamily.InterNetworkV6, AddressFamily.InterNetwork):
				if (address.IsIPv4MappedToIPv6)
				{
					return mmfvr.eackk(address.MapToIPv4().GetAddressBytes(), other.GetAddressBytes());
				}
				return null;
			case (AddressFamily.InterNetworkV6, AddressFamily.InterNetworkV6):
				if (address.IsIPv4MappedToIPv6 != other.IsIPv4MappedToIPv6)
				{
					return null;
				}
				return mmfvr.eackk(address.GetAddressBytes(), other.GetAddressBytes());
			default:
				return null;
			}
		}

		/// <summary>Compares IP addresses and returns an integer indicating whether one precedes, follows, or occurs in the same position as the other address. Throws <see cref="T:System.ArgumentException"/> if the addresses cannot be compared.</summary>
		public static int CompareStrict(this IPAddress address, IPAddress other)
		{
			// Turns the null "not comparable" result of CompareWith into an ArgumentException.
			int? num = address.CompareWith(other);
			if (!num.HasValue)
			{
				throw new ArgumentException("Invalid combination of IPv4/IPv6 addresses.");
			}
			return num.Value;
		}
	}
	/// <summary>A class that wraps a range of IP addresses.</summary>
	public class IPAddressRange
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly IPAddress begin;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly IPAddress end;

		/// <summary>
		/// Parse paths pass doChecks false because TryParseRange has already checked order through
		/// CheckOrder and CIDR masking gives begin no greater than end by construction.
		/// </summary>
		private IPAddressRange(IPAddress begin, IPAddress end, bool doChecks)
		{
			if (doChecks)
			{
				if (begin == null)
				{
					throw new ArgumentNullException("begin");
				}
				if (end == null)
				{
					throw new ArgumentNullException("end");
				}
				if (begin.CompareStrict(end) > 0)
				{
					throw new ArgumentException("Begin address must be less than or equal to end address.", "begin");
				}
			}
			this.begin = begin;
			this.end = end;
		}

		public IPAddressRange(IPAddress begin, IPAddress end)
			: this(begin, end, doChecks: true)
		{
		}

		public IPAddress Begin => this.begin;

		public IPAddress End => this.end;

		public bool Contains(IPAddress address)
		{
			int? num = this.Begin.CompareWith(address);
			if (num <= 0 && num.HasValue)
			{
				num = address.CompareWith(this.End);
				if (num <= 0 && num.HasValue)
				{
					return true;
				}
			}
			return false;
		}

		public override string ToString()
		{
			// A one-address range prints as that address alone, which TryParse reads back as the
			// same range.
			if (!this.Begin.Equals(this.End))
			{
				return $"{this.Begin} - {this.End}";
			}
			return this.Begin.ToString();
		}

		public static IPAddressRange Parse(string s)
		{
			if (!IPAddressRange.TryParse(s, out var result, out var error))
			{
				throw new ArgumentException(error, "s");
			}
			return result;
		}

		public static bool TryParse(string s, [MaybeNullWhen(false)] out IPAddressRange range)
		{
			string error;
			return IPAddressRange.TryParse(s, out range, out error);
		}

		public static bool TryParse(string s, [NotNullWhen(true)] out IPAddressRange range, [NotNullWhen(false)] out string error)
		{
			if (s == null)
			{
				throw new ArgumentNullException("s");
			}
			s = s.Trim();
			if (s.Trim() == "")
			{
				throw new ArgumentException("Value cannot be empty.", "s");
			}
			// Tried first because a plain address contains neither a dash nor a slash, so it gives
			// a range whose begin and end are equal.
			if (IPAddress.TryParse(s, out var result))
			{
				range = new IPAddressRange(result, result);
				error = null;
				return true;
			}
			int num = s.IndexOfAny(new char[2] { '-', '–' });
			if (num >= 0)
			{
				return IPAddressRange.TryParseRange(s.Substring(0, num), s.Substring(num + 1), out range, out error);
			}
			num = s.IndexOf('/');
			if (num >= 0)
			{
				return IPAddressRange.TryParseCidr(s.Substring(0, num), s.Substring(num + 1), out range, out error);
			}
			range = null;
			error = "Invalid IP address range.";
			return false;
		}

		private static bool TryParseAddress(string s, [NotNullWhen(true)] out IPAddress address, [NotNullWhen(false)] out string error)
		{
			if (s == null)
			{
				throw new ArgumentNullException("s");
			}
			s = s.Trim();
			if (!IPAddress.TryParse(s, out address))
			{
				error = "Unable to parse IP address " + s + ".";
				return false;
			}
			error = null;
			return true;
		}

		private static bool CheckOrder(IPAddress begin, IPAddress end, [NotNullWhen(false)] out string error)
		{
			int? num = begin.CompareWith(end);
			if (!num.HasValue)
			{
				error = "Invalid combination of IPv4/IPv6 addresses.";
				return false;
			}
			if (num > 0)
			{
				error = "Begin address must precede or be equal to end address.";
				return false;
			}
			error = null;
			return true;
		}

		private static void ApplyMask(byte[] address, int bits, out byte[] first, out byte[] last)
		{
			if (bits < 0 || bits > address.Length * 8)
			{
				throw new ArgumentException("Invalid mask.", "bits");
			}
			first = new byte[address.Length];
			last = new byte[address.Length];
			Array.Copy(address, first, address.Length);
			Array.Copy(address, last, address.Length);
			int num = bits % 8;
			if (num > 0)
			{
				// 65280 >> num leaves the top num bits set in the low byte, e.g. 0xF0 for num 4,
				// and the cast to byte drops the rest.
				first[bits / 8] = (byte)(first[bits / 8] & (65280 >> num));
				last[bits / 8] = (byte)(last[bits / 8] | (255 >> num));
			}
			// The loop starts after the partial byte if there is one; with bits equal to the full
			// length it runs zero times and the range is the single address, while bits 0 covers
			// every address of the family.
			for (int i = bits / 8 + ((num > 0) ? 1 : 0); i < address.Length; i++)
			{
				first[i] = 0;
				last[i] = byte.MaxValue;
			}
		}

		/// <summary>
		/// The address part need not be a network address because host bits are cleared; mask
		/// limits are checked here against 32 bits for IPv4 or 128 for IPv6, so ApplyMask's own
		/// exception is not reached from this path.
		/// </summary>
		private static bool TryParseCidr(string address, string mask, [NotNullWhen(true)] out IPAddressRange range, [NotNullWhen(false)] out string error)
		{
			range = null;
			if (!IPAddressRange.TryParseAddress(address, out var parsedAddress, out error))
			{
				return false;
			}
			if (!int.TryParse(mask.Trim(), out var result))
			{
				error = "Invalid CIDR mask " + mask + ".";
				return false;
			}
			byte[] addressBytes = parsedAddress.GetAddressBytes();
			if (result > addressBytes.Length * 8)
			{
				error = $"CIDR mask {result} is too large for address {parsedAddress}.";
				return false;
			}
			if (result < 0)
			{
				error = $"CIDR mask {result} cannot be negative.";
				return false;
			}
			IPAddressRange.ApplyMask(addressBytes, result, out var first, out var last);
			range = new IPAddressRange(new IPAddress(first), new IPAddress(last), doChecks: false);
			return true;
		}

		private static bool TryParseRange(string begin, string end, [NotNullWhen(true)] out IPAddressRange range, [NotNullWhen(false)] out string error)
		{
			range = null;
			error = null;
			// Short-circuit evaluation means the end text is not parsed when the begin text fails,
			// and error holds the message of whichever address failed.
			if (!IPAddressRange.TryParseAddress(begin, out var beginAddress, out error) || !IPAddressRange.TryParseAddress(end, out var endAddress, out error))
			{
				return false;
			}
			// Rejects a reversed pair and a mix of address families that CompareWith cannot order.
			if (!IPAddressRange.CheckOrder(beginAddress, endAddress, out error))
			{
				return false;
			}
			range = new IPAddressRange(beginAddress, endAddress, doChecks: false);
			return true;
		}
	}
	/// <summary>Helper class with a few Jmespath-related extensions.</summary>
	public static class JmesPathExtensions
	{
		/// <summary>Transform JSON using <see href="https://jmespath.org/">jmespath</see> expression.</summary>
		public static string TransformJson(this string json, string expression)
		{
			// Throws from JsonDocument.Parse on invalid JSON before the expression is applied.
			JsonElement jsonElement = JsonDocument.Parse(json).RootElement;
			JsonDocument jsonDocument = JsonCons.JmesPath.JsonTransformer.Transform(jsonElement, expression);
			using MemoryStream memoryStream = new MemoryStream();
			using (Utf8JsonWriter utf8JsonWriter = new Utf8JsonWriter(memoryStream))
			{
				jsonDocument.RootElement.WriteTo(utf8JsonWriter);
				// The writer buffers output, so it must be flushed before reading the stream;
				// GetBuffer can be longer than the data written, hence the explicit length.
				utf8JsonWriter.Flush();
				return Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
			}
		}
	}
	public class HostKeyHelper
	{
		/// <summary>Generate all default private keys for server in compatibility/recommended sizes.</summary>
		public static vibmo[] GenerateDefaultKeys()
		{
			// Plugins are registered before any key is generated.
			Rebex.SftpServer.PluginRegistration.RegisterPlugins();
			// Produces three keys: ECDSA NIST P-256, Ed25519 and RSA 2048.
			return new vibmo[3]
			{
				vibmo.wpnrd(Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256),
				vibmo.wpnrd(Rebex.Net.SshHostKeyAlgorithm.ED25519),
				vibmo.zsrtp(Rebex.Net.SshHostKeyAlgorithm.RSA, 2048)
			};
		}

		/// <summary>Save default host keys in server from <see cref="M:zalbenor.HostKeyHelper.GenerateDefaultKeys"/> into a custom directory.</summary>
		public static void SaveDefaultKeys(string dirName, bool skipExisting)
		{
			vibmo[] keys = HostKeyHelper.GenerateDefaultKeys();
			HostKeyHelper.SaveKeys(keys, dirName, skipExisting);
		}

		/// <summary>Save host keys in server from generated array into a custom directory.</summary>
		public static void SaveKeys(ICollection<vibmo> keys, string dirName, bool skipExisting)
		{
			if (dirName == null)
			{
				throw new ArgumentNullException("dirName");
			}
			// Rejects empty and whitespace-only names after the separate null check.
			if (string.IsNullOrWhiteSpace(dirName))
			{
				throw new ArgumentException();
			}
			Directory.CreateDirectory(dirName);
			foreach (vibmo item in keys)
			{
				// The name is built from the two cqwtc members of each key and lowercased, so keys
				// for which both members match map to the same file.
				string fileName = $"key_{((cqwtc)item).lecwd}_{((cqwtc)item).wsgjq}".ToLowerInvariant();
				string path = Path.GetFullPath(Path.Combine(dirName, fileName));
				// An existing file is either skipped with a message or stops the loop with an
				// exception; keys saved before that point stay on disk.
				if (File.Exists(path))
				{
					if (skipExisting)
					{
						zykvc.qdueq.ooiiz("File [s]" + path + "[/] already exists - skipping");
						continue;
					}
					throw xmexz.juwls(new Exception("File already exists."), "File {Path:l} already exists.", path);
				}
				try
				{
					item.hwjht(path, null, ollfz.OpenSsh);
					zykvc.qdueq.oljek("New SSH key saved to [s]" + Path.GetFullPath(path) + "[/]");
				}
				catch (Exception ex)
				{
					// The failure is passed to xmexz.juwls with the path and message, then the
					// original exception is rethrown.
					xmexz.juwls(ex, "Key {KeyFile} cannot be saved: {ErrorMessage}.", path, ex.Message);
					throw;
				}
			}
		}

		/// <summary>Generates asymmetric key with given parameters.</summary>
		public static vibmo GenerateKey(in Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName algorithm, in int keySize)
		{
			// ECDSA and Ed25519 come back with size 0, which is passed to vibmo.zsrtp unchanged.
			var (hostKeyAlgorithm, size) = HostKeyHelper.GetHostKeyAlgorithm(algorithm, keySize);
			return vibmo.zsrtp(hostKeyAlgorithm, size);
		}

		/// <summary>Generates asymmetric key with given parameters and converts it.</summary>
		public static rdydn GenerateAsymmetricKey(in Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName algorithm, in int keySize)
		{
			return HostKeyHelper.GenerateKey(algorithm, keySize).yusbw();
		}

		/// <summary>Converts user-friendly values into <see cref="T:Rebex.Net.SshHostKeyAlgorithm"/> and key size.</summary>
		/// <exception cref="T:System.NotSupportedException">Thrown in case given key type is not supported.</exception>
		public static (Rebex.Net.SshHostKeyAlgorithm, int) GetHostKeyAlgorithm(in Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName algorithm, in int keySize)
		{
			// A size of 0 picks a default: RSA 4096, DSA 1024, ECDSA P-521; Ed25519 accepts any
			// size and only warns when it is not 0 or 256.
			switch (algorithm)
			{
			case Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName.RSA:
				return (Rebex.Net.SshHostKeyAlgorithm.RSA, HostKeyHelper.ValidateRsaKeySize(keySize));
			case Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName.DSA:
				return (Rebex.Net.SshHostKeyAlgorithm.DSS, HostKeyHelper.ValidateDsaKeySize(keySize));
			case Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName.ECDSA:
				switch (keySize)
				{
				case 256:
					return (Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256, 0);
				case 384:
					return (Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384, 0);
				case 521:
				case 0:
					return (Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521, 0);
				default:
					throw xmexz.npmxf(new NotSupportedException("ECDSA keys only accept the following key sizes: 256, 384 and 521."));
				}
			case Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName.Ed25519:
				if (keySize != 0 && keySize != 256)
				{
					zykvc.cssij.wgfot("The key size argument is ignored as Ed25519 key size is always 256 bits.");
				}
				return (Rebex.Net.SshHostKeyAlgorithm.ED25519, 0);
			default:
				throw xmexz.npmxf(new NotSupportedException($"Key type {algorithm} is not supported."));
			}
		}

		/// <summary>Converts user-friendly sha-2 hash naming into proper hashing algorithm for signature.</summary>
		/// <exception cref="T:System.NotSupportedException">Thrown in case given type is not sha-2 hash.</exception>
		public static Rebex.Security.Cryptography.HashingAlgorithmId GetHashingAlgorithm(in string name)
		{
			// Matching ignores case through ToLowerInvariant and accepts each name with or without
			// a hyphen, e.g. "SHA-384" maps to SHA384.
			return name.ToLowerInvariant() switch
			{
				"sha256" => Rebex.Security.Cryptography.HashingAlgorithmId.SHA256, 
				"sha-256" => Rebex.Security.Cryptography.HashingAlgorithmId.SHA256, 
				"sha384" => Rebex.Security.Cryptography.HashingAlgorithmId.SHA384, 
				"sha-384" => Rebex.Security.Cryptography.HashingAlgorithmId.SHA384, 
				"sha512" => Rebex.Security.Cryptography.HashingAlgorithmId.SHA512, 
				"sha-512" => Rebex.Security.Cryptography.HashingAlgorithmId.SHA512, 
				_ => throw xmexz.npmxf(new NotSupportedException("Invalid hash (" + name + ") - supported hashes are: sha-256, sha-384, sha-512.")), 
			};
		}

		/// <summary>Validates DSA key size and returns validated size.</summary>
		private static int ValidateDsaKeySize(int keySize)
		{
			// 0 becomes 1024; only 512 and 1024 are accepted otherwise.
			switch (keySize)
			{
			case 0:
				keySize = 1024;
				break;
			case 512:
			case 1024:
				break;
			default:
				throw xmexz.npmxf(new NotSupportedException("Invalid key size for DSA - supported sizes are 512 and 1024 bits."));
			}
			return keySize;
		}

		/// <summary>Validates RSA key size.</summary>
		private static int ValidateRsaKeySize(int keySize)
		{
			// 0 becomes 4096; 512 and 1024 pass with a warning, 16384 passes with a warning about
			// generation time, and any other size, such as 3072, throws.
			switch (keySize)
			{
			case 0:
				keySize = 4096;
				break;
			case 512:
			case 1024:
				zykvc.cssij.wgfot("Key size lower than 2048 is unsecure - consider using higher key size, such as 4096.");
				break;
			case 2048:
			case 4096:
			case 8192:
				break;
			case 16384:
				zykvc.cssij.wgfot("Generating key with key size higher than usual - can take up to several minutes.");
				break;
			default:
				throw xmexz.npmxf(new NotSupportedException("Invalid key size - supported and recommended sizes are 2048, 4096, 8192 bits."));
			}
			return keySize;
		}
	}
}
