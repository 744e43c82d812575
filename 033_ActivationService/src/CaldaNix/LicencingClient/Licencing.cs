/*
 * Identifies this machine by turning network adapter and disk data into an ordered list of
 * candidate hashes, and uses the first candidate to activate licence keys against a SOAP licence
 * service. The service sends back a licence file. That file is decrypted with a key derived from
 * one candidate hash and its signature is checked against the product's RSA public key.
 * CheckCurrentActivationData records in Info, ActivatedMachineHash and LicenceIsModern which
 * candidate and which crypto path matched, and refresh, requery and usage reporting reuse that
 * state, so a check or an activation should run first. Usage reports go out as JSON over plain
 * HTTP, and the signed reply must echo the nonce and installation id that were sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ActivationService;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Net.Http;
using System.Threading;

namespace CaldaNix.LicencingClient
{
    public class Licencing
    {
        // Prepended to the machine hash sent to the service when the modern (SHA256) crypto path is used.
        private const string ModernCryptoPrefix = "SHA256:";

        /// <summary>
        /// A relative path, so File calls resolve it against the process's current directory.
        /// Activation and refresh overwrite it, and Requery deletes it when the service rejects the
        /// activation.
        /// </summary>
        public string LicenceFile { get; set; } = "licence.dat";
        /// <summary>
        /// Written only by CheckCurrentActivationData. It is null when there is no licence file or
        /// the check fails unexpectedly, and it is the matching candidate otherwise. After a check
        /// that matched no candidate it holds an empty string, which the ?? fallbacks in this class
        /// do not replace.
        /// </summary>
        public string ActivatedMachineHash { get; private set; } = null;
        public LicenceData Info { get; private set; }
        /// <summary>
        /// Set only when TryGetLicenceData succeeds, so it reflects the crypto path of the last
        /// licence file that decrypted and verified.
        /// </summary>
        public bool LicenceIsModern { get; private set; }

        // Hash to send to the service for requeries and usage reports.
        // Carries the modern prefix when the local licence uses modern crypto.
        public string WireMachineHash
        {
            // Example: with a modern licence activated under hash H this yields "SHA256:H". With
            // no activated hash it falls back to the highest-priority candidate, still carrying
            // the prefix if the last loaded licence was modern.
            get { return (LicenceIsModern ? ModernCryptoPrefix : "") + (ActivatedMachineHash ?? GetMachineHash()); }
        }

        // Gets and sets the licence key that we're currently activated with (if any).
        // Used when posting usage reports so they can be attributed per-account.
        // Set from PerformActivation when the activation succeeds.
        public Guid? ActivatedLicenceKey { get; set; }

        /// <summary>
        /// Public key blob from the constructor, turned into an RSA instance by CspKeyBlob.ToRsa
        /// each time a licence file or a usage-report envelope is verified.
        /// </summary>
        readonly byte[] CSP;

        /// <summary>
        /// Built once in the constructor from ServerUri as it stood then. A later change to
        /// ServerUri does not move this client, but it does move UsageReportUri.
        /// </summary>
        readonly ServiceClient LSClient;

        private static void EmptyMethod(string a) { }
        /// <summary>
        /// Defaults to a no-op so that Log can be called everywhere without a null check.
        /// </summary>
        readonly Action<string> Log = EmptyMethod;

		/// <summary>
		/// Reads the static ServerUri, so that property has to be set before any instance is
		/// created. Info starts as an empty LicenceData whose ActivationID is Guid.Empty, which
		/// ReportUsage treats as "not activated".
		/// </summary>
		public Licencing(byte[] PubKey, IPAddress outgoingIPBinding = null, Action<string> LogOutput = null)
		{
            Info = new LicenceData();
            CSP = PubKey;
			Log = LogOutput ?? EmptyMethod;

            var URI = ServerUri;

			// The security mode follows the URI scheme: an https address gets transport security
			// and any other scheme is sent without it.
			var Binding = new System.ServiceModel.BasicHttpBinding()
			{
                Security =
                {
                    Mode = URI.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                        ? System.ServiceModel.BasicHttpSecurityMode.Transport
                        : System.ServiceModel.BasicHttpSecurityMode.None,
                },
				SendTimeout = new TimeSpan(0, 0, 30),
			};

			// Receive and send share the same 30 second limit.
			Binding.ReceiveTimeout = Binding.SendTimeout;
			Binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;

			LSClient = new ServiceClient(
				Binding
				, new System.ServiceModel.EndpointAddress(URI)
			);
		}

		/// <summary>
		/// Matched case-insensitively as substrings of the adapter description, so an adapter
		/// described as "Docker Bridge" is dropped.
		/// </summary>
		private readonly string[] excludeAdapterKeywords = new string[]
		{
			"tunnel",
			"bluetooth",
			"loopback",
			"docker"
		};

		// Do _NOT_ remove the following two tryget methods.
		private static bool TryGetLinuxFallbackUUID(out string UUID)
		{
			// Any failure, including a missing blkid binary (as on Windows), makes Process.Start
			// throw. The catch turns that into false with an empty UUID.
			try
			{
				var process = Process.Start(new ProcessStartInfo
				{
					FileName = "/sbin/blkid",
					Arguments = "",
					RedirectStandardOutput = true,
					UseShellExecute = false
				});

				process.WaitForExit();

				var resultStrOutput = process.StandardOutput.ReadToEnd();
				// Match UUID with word chars, spaces and dashes.
				var matchUUID = Regex.Match(resultStrOutput, @"UUID=""([\w -]+)""", RegexOptions.Multiline);
				if (matchUUID.Success)
				{
					// Example: UUID="ab cd-12" gives "abcd-12".
					UUID = matchUUID.Groups[1].Value.Replace(" ", ""); // blkid output may contain white space.
					return true;
				}
				UUID = "";
				return false;
			}
			catch
			{
				UUID = "";
				return false;
			}
		}
		/// <summary>
		/// Always yields some string, so the candidate list in CalculatemachineHashes is never
		/// empty when enumeration completes. A host without a readable disk UUID gets the constant,
		/// so every such host produces the same last candidate.
		/// </summary>
		private static string GetFallbackUUID()
		{
			if (TryGetLinuxFallbackUUID(out var res))
			{
				return res;
			}
			return "AMPFALLBACKUUID";
		}

		private static NetworkInterface GetPhysicalInterface(IPAddress ipAddress)
        {
            // Returns the first interface that holds the address as a unicast address. A null
            // address matches nothing, so the result is null.
            return System.Net.NetworkInformation.NetworkInterface
                  .GetAllNetworkInterfaces()
                  .FirstOrDefault(i => i.GetIPProperties()
                  .UnicastAddresses.Any(a => a.Address.Equals(ipAddress)));
        }

		private List<NetworkInterface> GetViableInterfaces()
		{
			// OperationalStatus.Up has the lowest enum value, so interfaces that are up come
			// first. Descending type then puts Ethernet ahead of Unknown, and description breaks
			// ties. This order decides which hash wins when no primary adapter is found.
			var interfaces = NetworkInterface.GetAllNetworkInterfaces()
				.Where(n => !excludeAdapterKeywords.Any(k => n.Description.Contains(k, StringComparison.InvariantCultureIgnoreCase)))
				.OrderBy(n => n.OperationalStatus)
				.ThenByDescending(n => n.NetworkInterfaceType)
				.ThenBy(n => n.Description)
				.Where(iface => iface.NetworkInterfaceType == NetworkInterfaceType.Ethernet || iface.NetworkInterfaceType == NetworkInterfaceType.Unknown);

			// Virtual adapters are dropped only if at least one non-virtual one exists. A list
			// that is all virtual, or empty (All is true on an empty list), is kept as it is, so
			// such hosts still yield adapter candidates.
			if (!interfaces.All(p => p.Description.Contains("virtual", StringComparison.InvariantCultureIgnoreCase)))
			{
				// Remove virtual interfaces
				interfaces = interfaces.Where(n => !n.Description.Contains("virtual", StringComparison.InvariantCultureIgnoreCase));
			}

			return interfaces.ToList();
		}

		IEnumerable<string> CachedMachineHashes = null;
		/// <summary>
		/// Candidate order is the priority order. On a host with /sbin/ip: the primary route
		/// adapter hash (node name plus MAC), then the .NET interface owning the route's source
		/// address, then every viable interface, then the disk UUID fallback. Elsewhere the Windows
		/// primary adapter hash is first. New activations use the first candidate, and licence
		/// checks try the candidates in this order.
		/// </summary>
		private IEnumerable<string> CalculatemachineHashes()
        {
            if (File.Exists("/sbin/ip"))
            {
                // Attempt to find the hash based off the primary adapter
                if (TryGetPrimaryLinuxAdapterHash(out string hash))
                {
                    yield return hash;
                }

                NetworkInterface iface = GetLinuxPrimaryNetworkInterface();
                if (iface != null)
                {
                    Log($"Primary network interface node is {iface.Name} with physical address {iface.GetPhysicalAddress()}");
                    // This can produce the same string as the primary adapter hash above. Distinct
                    // in GetAllMachineHashes drops the repeat.
                    yield return GetInterfaceHash(iface);
                }
            }
            else if (TryGetPrimaryWindowsAdapterHash(out string hash))
            {
                yield return hash;
            }

            foreach (NetworkInterface i in GetViableInterfaces())
            {
                yield return GetInterfaceHash(i);
            }

            yield return GetFallbackUUID();
        }

        private IEnumerable<string> GetAllMachineHashes()
        {
			// Distinct keeps the first occurrence of each value, so deduplication preserves the
			// priority order.
			if (CachedMachineHashes == null)
				CachedMachineHashes = CalculatemachineHashes().Distinct();

			return CachedMachineHashes;
        }

        /// <summary>
        /// The highest-priority candidate. Activation sends it, and the preferred and wire hashes
        /// fall back to it when nothing has been activated yet.
        /// </summary>
        private string GetMachineHash() => GetAllMachineHashes().FirstOrDefault();

        private static IPAddress GetWindowsPriaryInterfaceIP()
        {
            var dnsHost = "1.0.0.0";
            if (!IPAddress.TryParse(dnsHost, out IPAddress dnsAddress))
            {
                dnsAddress = Dns.GetHostEntry(dnsHost).AddressList[0];
            }

            // Connecting a UDP socket sends no packet. It only makes the OS choose a route, so
            // LocalEndPoint then gives the source address of the interface that route leaves
            // through.
            using var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Connect(dnsAddress, 80);
            var endpoint = socket.LocalEndPoint as IPEndPoint;
            return endpoint.Address;
        }

        /// <summary>
        /// Asks ip for the route to a fixed external address. From a line of the form
        /// "&lt;target&gt; via &lt;gateway&gt; dev eth0 src &lt;ip&gt; uid ...", it returns the src
        /// address and sets DeviceNode to eth0. A route without a gateway ("via") does not match,
        /// and both results are then null.
        /// </summary>
        private static IPAddress GetLinuxPrimaryInterfaceIP(out string DeviceNode)
        {
            // Get the adapter associated with the first hop off the network...
            Process process = Process.Start(new ProcessStartInfo()
            {
                FileName = "/sbin/ip",
                Arguments = "r g 1.0.0.0",
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            });
            // A hung ip process is killed after five seconds, and whatever it wrote is still read
            // and parsed below.
            if (!process.WaitForExit(5000))
            {
                process.Kill();
            }

            string resultStr = process.StandardOutput.ReadToEnd();

            // Some instances of Linux can have dual/multiple IP addresses. We want the one associated with the main route...
            Regex regex = new Regex("1.0.0.0 via (.+?) dev (.+?) src (.+?) uid");
            var match = regex.Match(resultStr);
            if (!match.Success)
            {
                DeviceNode = null;
                return null;
            }

            DeviceNode = match.Groups[2].Value;
            return IPAddress.Parse(match.Groups[3].Value);
        }

        // Do _NOT_ remove this method
        private static string GetIPLinuxDeviceNode(IPAddress IPAddress)
        {
            // Get the device node that holds the specified address...
            Process process = Process.Start(new ProcessStartInfo()
            {
                FileName = "/sbin/ip",
                Arguments = "-br addr",
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            });
            if (!process.WaitForExit(5000))
            {
                process.Kill();
            }

            string resultStr = process.StandardOutput.ReadToEnd();
            string[] resultLines = resultStr.Split(new string[] { Environment.NewLine },
                StringSplitOptions.RemoveEmptyEntries);

            // We don't care about output as we can get the MAC from the device node...
            foreach (var line in resultLines)
            {
                // Lines from "ip -br addr" have the form name, state, addresses. Splitting into at
                // most three parts keeps every address in parts[2]. The whole line is lowercased,
                // so the returned node name is lowercase.
                string[] parts = line.ToLower().Split(new char[] { ' ' },
                    3,
                    StringSplitOptions.RemoveEmptyEntries);

                if (parts.Length != 3)
                {
                    continue;
                }
                if (parts[2].Contains(IPAddress.ToString(), StringComparison.CurrentCultureIgnoreCase))
                {
                    return parts[0];
                }
            }

            return null;
        }

        /// <summary>
        /// Strips colon and dash separators and uppercases the input before parsing. Example:
        /// "aa:bb:cc:dd:ee:ff" becomes "AABBCCDDEEFF". Any parse exception becomes false with a
        /// null address.
        /// </summary>
        private static bool TryParsePhysicalAddress(string input, out PhysicalAddress address)
        {
            try
            {
                // Some regex magic to allow us to parse MAC addresses that are not made of bytes. (00-11-22-33-44-55 vs 001122334455).
                address = PhysicalAddress.Parse(Regex.Replace(input.ToUpperInvariant(), "[:-]", String.Empty));
                return true;
            }
            catch
            {
                address = null;
                return false;
            }
        }

        // Do _NOT_ remove this method
        private PhysicalAddress GetLinuxDeviceNodeMAC(string DeviceNode)
        {
            // Get the match MAC associated with the specified device node...
            Process process = Process.Start(new ProcessStartInfo()
            {
                FileName = "/sbin/ip",
                ArgumentList = { "-br", "link", "show", DeviceNode },
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            });
            if (!process.WaitForExit(5000))
            {
                process.Kill();
            }

            string resultStr = process.StandardOutput.ReadToEnd();

            // Matches six hex pairs with optional separators, bounded by whitespace on both sides,
            // so it does not match inside longer tokens. The first such MAC in the output is used.
            var regex = new Regex(@"\s((?:[0-9a-f]{2}[:-]?){5}[0-9a-f]{2})\s",
                RegexOptions.IgnoreCase);
            var match = regex.Match(resultStr);
            if (!match.Success)
            {
                return null;
            }

            if (!TryParsePhysicalAddress(match.Groups[1].Value, out PhysicalAddress address))
            {
                Log("Unable to parse " + match.Groups[1].Value + " as a MAC address from " + DeviceNode);
                return null;
            }
            return address;
        }

        /// <summary>
        /// Combines the route lookup and the MAC lookup. A failure in either step is logged and
        /// returns null, which makes TryGetPrimaryLinuxAdapterHash report false.
        /// </summary>
        private LinuxNetworkDevice GetLinuxPrimaryInterfaceInfo()
        {
            // Get the adapter associated with the first hop off the network...
            IPAddress ip = GetLinuxPrimaryInterfaceIP(out string DeviceNode);
            if (ip == null)
            {
                Log("No primary IP found.");
                return null;
            }

            // Get the MAC address associated with the first network device...
            PhysicalAddress mac = GetLinuxDeviceNodeMAC(DeviceNode);
            if (mac == null)
            {
                Log("No MAC address found for " + DeviceNode);
                return null;
            }

            return new LinuxNetworkDevice()
            {
                IPAddress = ip,
                DeviceNode = DeviceNode,
                PhysicalAddress = mac
            };
        }

        private bool TryGetPrimaryLinuxAdapterHash(out string value)
        {
            value = null;

            LinuxNetworkDevice dev = GetLinuxPrimaryInterfaceInfo();
            if (dev == null)
            {
                return false;
            }

            PhysicalAddress mac = dev.PhysicalAddress;

            byte[] bMAC = mac.GetAddressBytes();
            // Example: node "eth0" with MAC bytes 00-11-22-33-44-55 gives "eth0001122334455",
            // because BitConverter writes uppercase hex with dashes that are then removed. The
            // result is the Base64 encoding of those UTF-8 bytes, not a digest.
            var toHash = $"{dev.DeviceNode}{BitConverter.ToString(bMAC).Replace("-", "")}";

            var result = Convert.ToBase64String(Encoding.UTF8.GetBytes(toHash));

            value = result;

            Log($"Primary network interface node is {dev.DeviceNode} with physical address {mac}");

            return true;
        }

        /// <summary>
        /// Uses the same format as the Linux primary hash, but with the NetworkInterface.Id in
        /// place of a device node. A missing interface for the route's source address is logged and
        /// returns false.
        /// </summary>
        private bool TryGetPrimaryWindowsAdapterHash(out string value)
        {
            value = null;

            // Get the adapter associated with the first hop off the network...
            IPAddress ip = GetWindowsPriaryInterfaceIP();
            if (ip == null)
            {
                Log("No primary IP found.");
                return false;
            }

            // Get the MAC address associated with the network adaptor...
            NetworkInterface device = GetPhysicalInterface(ip);
            if (device == null)
            {
                Log($"No MAC address found for {ip}");
                return false;
            }

            PhysicalAddress mac = device.GetPhysicalAddress();

            byte[] bMAC = mac.GetAddressBytes();
            var toHash = $"{device.Id}{BitConverter.ToString(bMAC).Replace("-", "")}";

            var result = Convert.ToBase64String(Encoding.UTF8.GetBytes(toHash));

            value = result;

            Log($"Primary network interface ID is {device.Id} with physical address {device.GetPhysicalAddress()}");

            return true;
        }

        private static NetworkInterface GetLinuxPrimaryNetworkInterface()
        {
            // The route lookup returns null on failure, and GetPhysicalInterface then matches
            // nothing, so this also returns null.
            return GetPhysicalInterface(GetLinuxPrimaryInterfaceIP(out string _));
        }

		/// <summary>
		/// Uses the same Id-plus-MAC format as the Windows primary hash. The primary adapter
		/// therefore shows up again in the viable list and is removed by Distinct.
		/// </summary>
		private static string GetInterfaceHash(NetworkInterface Net)
		{
			PhysicalAddress mac = Net.GetPhysicalAddress();

			byte[] bMAC = mac.GetAddressBytes();
			var toHash = $"{Net.Id}{BitConverter.ToString(bMAC).Replace("-", "")}";

			var result = Convert.ToBase64String(Encoding.UTF8.GetBytes(toHash)).Trim();
			
			return result;
		}

        /// <summary>
        /// Return the activation state, and if present the machine hash the licence matched.
        /// </summary>
        /// <returns></returns>
        public LicenceState CheckActivationState(out string MachineHash) => CheckCurrentActivationData(out MachineHash);

        public async Task<LicenceInfo> GetLicenceInfo(string LicenceKey)
        {
            // An unparsable key throws ArgumentException. A null summary from the service comes
            // back as null from FromResponse.
            if (!Guid.TryParse(LicenceKey, out var LK))
                throw new ArgumentException("Not a valid licence key");

            var result = await LSClient.GetLicenceSummaryAsync(LK).ConfigureAwait(false);

            return LicenceInfo.FromResponse(result);
        }

        public async Task<IEnumerable<LicenceInfo>> GetLicenceInfos(IEnumerable<string> LicenceKeys)
        {
            // Unparsable keys and explicit Guid.Empty are both mapped to empty and filtered out,
            // and the count check then rejects the whole call. Example: one valid key plus "abc"
            // gives 1 key against 2 inputs, so the call throws.
            var Keys = LicenceKeys.Select(l => Guid.TryParse(l, out var g) ? g : Guid.Empty).Where(g => !g.Equals(Guid.Empty)).ToArray();
            if (Keys.Length != LicenceKeys.Count())
                throw new ArgumentException("One or more invalid licence keys");

            // The synchronous service call runs on the thread pool so the caller's thread is not
            // blocked.
            var result = await Task.Run(() => LSClient.GetLicenceSummaries(Keys)).ConfigureAwait(false);

            return result.Select(l => LicenceInfo.FromResponse(l));
        }

        /// <summary>
        /// New activations always use the modern prefix and the first candidate hash. A null key
        /// throws from Trim instead of returning InvalidKey.
        /// </summary>
        public async Task<ActivationResult> PerformActivation(string LicenceKey, int Port)
        {
            if (!Guid.TryParse(LicenceKey.Trim(), out var LK))
            {
                Log("Invalid licence key specified");
                return ActivationResult.InvalidKey;
            }

            string machineHash = GetMachineHash();
            Log("Performing activation with machine hash " + machineHash);

            var result = await LSClient.PerformActivationAsync(ModernCryptoPrefix + machineHash, LK, Port).ConfigureAwait(false);

            var actResult = (ActivationResult)result.State;

            if (result.ActivationSuccessful)
            {
                // Overwrites any existing licence file before it has been validated locally.
                File.WriteAllBytes(LicenceFile, result.Data);

                // Re-reading the file just written also reloads Info, ActivatedMachineHash and
                // LicenceIsModern. If the service reports success but the file does not verify
                // locally, the method returns VerificationFailed.
                var dataIsValid = CheckCurrentActivationData(out var hash) == LicenceState.Valid;
                // A mismatch is only logged. It happens when the new file decrypts under a
                // lower-priority candidate than the one sent, and the result still depends only on
                // dataIsValid.
                if (hash != machineHash)
                {
                    Log("Activation was successful but machine hash didn't match. Got " + hash + " expected " + machineHash);
                }

                if (dataIsValid)
                {
                    // Remember which licence key we just activated with, so usage reports can include it.
                    // Only set on a successful, validated activation.
                    ActivatedLicenceKey = LK;
                }

                return dataIsValid ? actResult : ActivationResult.VerificationFailed;
            }

            return actResult;
        }

        /// <summary>
        /// If we've successfully activated, refresh the service data that's stored locally
        /// </summary>
        /// <param name="Port"></param>
        /// <returns></returns>
        public async Task<ActivationResult> RefreshActivation(int Port)
        {
            // Info is null only after CheckCurrentActivationData hit an unexpected failure. Before
            // any check, Info is an empty LicenceData whose ActivationID is Guid.Empty, and that
            // is what gets sent.
            if (Info == null)
            {
                return ActivationResult.InvalidKey;
            }

            string machineHash = ActivatedMachineHash ?? GetMachineHash();
            Log("Performing refresh with machine hash " + machineHash);

            // The prefix follows the crypto path of the last loaded licence, so a file activated
            // the older way is refreshed without the prefix. ActivatedLicenceKey is left as it
            // was.
            var sendHash = LicenceIsModern ? ModernCryptoPrefix + machineHash : machineHash;
            var result = await LSClient.RefreshActivationAsync(sendHash, Info.ActivationID, Port).ConfigureAwait(false);

            var actResult = (ActivationResult)result.State;
            if (result.ActivationSuccessful)
            {
                File.WriteAllBytes(LicenceFile, result.Data);

                var dataIsValid = CheckCurrentActivationData(out var hash) == LicenceState.Valid;
                if (hash != machineHash)
                {
                    Log("Reactivation was successful but machine hash didn't match. Got " + hash + " expected " + machineHash);
                }

                return dataIsValid ? actResult : ActivationResult.VerificationFailed;
            }

            return actResult;
        }

        /// <summary>
        /// If activated, this will re-query the activation data against the licence service.
        /// This is used for updating expiry dates and licence grade on the more expensive licences.
        /// </summary>
        public async Task<bool> Requery(int Port)
        {
            try
            {
                // WireMachineHash carries the modern prefix when our local copy is modern.
                string hash = WireMachineHash;
                // A null Info throws here and ends up in the catch below, which reports true.
                var res = await LSClient.UpdateActivationAsync(Info.ActivationID, hash, Port).ConfigureAwait(false);

                // If the server told us no, we want to invalidate (and remove) the locally stored licence.
                if (!res)
                {
                    // Clears a read-only attribute first, because File.Delete throws on read-only
                    // files on Windows. Info in memory is left untouched until the next check.
                    File.SetAttributes(LicenceFile, FileAttributes.Normal);
                    File.Delete(LicenceFile);
                }

                return res;
            }
            catch
            {
                // If the service isn't available then return true (thus allowing local cached data use)
                return true;
            }
        }
        /// <summary>
        /// Numeric values are spaced apart, and callers may depend on them, so existing numbers
        /// should not be renumbered.
        /// </summary>
        public enum LicenceState
        {
            Valid = 0,
            NoLicenceFile = 10,
            NoMatchingMachineId = 20,
            UnknownFailure = 30,
            Expired = 40,
        }

        /// <summary>
        /// PerformActivation and RefreshActivation cast the service's numeric State straight to
        /// this enum, so the low values must stay aligned with the service. InvalidKey and
        /// VerificationFailed are produced locally in this class.
        /// </summary>
        public enum ActivationResult
        {
            Success = 0,
            NoSuchKey = 1,
            ExpiredKey = 2,
            DisabledKey = 3,
            LimitReached = 4,
            IsGiftKey = 5,
            NotValidForThisHost = 6,
            ServerUnavailable = 100,
            InvalidKey = 110,
            VerificationFailed = 500,
            KeyIsGift = 1000,
        }

        private LicenceState CheckCurrentActivationData(out string MachineHash)
        {
            // Resetting Info first means no earlier licence data survives a failed check.
            Info = new LicenceData();

            MachineHash = "";

            if (!File.Exists(LicenceFile))
            {
                ActivatedMachineHash = null;
                return LicenceState.NoLicenceFile;
            }

            try
            {
                var resultCode = LicenceState.NoMatchingMachineId;

                // Get the MAC addresses that might match the device that created the licence file. These are prioritised by match likelihood.
                List<string> macAddresses = GetAllMachineHashes().ToList();

                foreach (var address in macAddresses)
                {
                    try
                    {
                        // The modern path is tried first, so a file that would verify both ways is
                        // treated as modern. TryGetLicenceData returns null only for crypto
                        // failures. Other exceptions, such as bad JSON, are logged below and the
                        // next candidate is tried.
                        var data = TryGetLicenceData(address, true) ?? TryGetLicenceData(address, false);
                        if (data == null)
                        {
                            continue;
                        }

                        Info = data;
                        MachineHash = address;

                        // Only the expiry date is checked here.
                        if (Info.Expires != null && Info.Expires < DateTime.UtcNow)
                        {
                            resultCode = LicenceState.Expired;
                        }
                        else
                        {
                            resultCode = LicenceState.Valid;
                        }
                        break;
                    }
                    catch (Exception ex)
                    {
                        Log(ex.GetType().Name + ": " + ex.Message);
                    }
                }

                // Holds the matched candidate, or an empty string when none matched.
                ActivatedMachineHash = MachineHash;
                if (resultCode == LicenceState.NoMatchingMachineId)
                {
                    Log("Failed to find a matching machine ID, available IDs:");
                    // Lists every candidate in priority order so a mismatch can be diagnosed from
                    // the log.
                    macAddresses.ForEach(Log);
                }

                return resultCode;
            }
            catch
            {
                Info = null;
                ActivatedMachineHash = null;

                return LicenceState.UnknownFailure;
            }
        }

        /// <summary>
        /// The file layout is three little-endian Int32 lengths for data, signature and IV,
        /// followed by those three byte blocks in that order. The TripleDES key is the 16-byte MD5
        /// of the UTF-16 text of the optional prefix plus the machine hash, so a wrong candidate
        /// usually fails PKCS7 unpadding with a CryptographicException, which yields null.
        /// </summary>
        private LicenceData TryGetLicenceData(string MachineHash, bool UseModernCrypto = true)
        {
            try
            {
                using var rsa = CspKeyBlob.ToRsa(CSP);

                using var crypto = TripleDES.Create();

                var hashAlg = UseModernCrypto ? HashAlgorithmName.SHA256 : HashAlgorithmName.SHA1;

                // The symmetric key is derived from the (optionally prefixed) machine hash.
                crypto.Key = MD5.HashData(Encoding.Unicode.GetBytes((UseModernCrypto ? ModernCryptoPrefix : "") + MachineHash));
                crypto.Padding = PaddingMode.PKCS7;

                var raw = File.ReadAllBytes(LicenceFile);
                using var memory = new MemoryStream(raw);
                using var reader = new BinaryReader(memory);
                var dataLen = reader.ReadInt32();
                var sigLen = reader.ReadInt32();
                var vecLen = reader.ReadInt32();

                var data = reader.ReadBytes(dataLen);
                var signature = reader.ReadBytes(sigLen);
                var vec = reader.ReadBytes(vecLen);

                crypto.IV = vec;

                var dec = crypto.CreateDecryptor();

                var decData = dec.TransformFinalBlock(data, 0, data.Length);

                // The signature is checked over the encrypted bytes as read from the file, using
                // SHA256 on the modern path and SHA1 otherwise, with PKCS#1 v1.5 padding.
                var verified = rsa.VerifyData(data, signature, hashAlg, RSASignaturePadding.Pkcs1);
                if (!verified)
                {
                    return null;
                }

                var jsonData = Encoding.Unicode.GetString(decData);

                var licence = Newtonsoft.Json.JsonConvert.DeserializeObject<LicenceData>(jsonData);

                // Set only after decryption, verification and deserialization have all passed.
                LicenceIsModern = UseModernCrypto;
                return licence;
            }
            catch (CryptographicException)
            {
                return null; // Indicate licence failure
            }
        }

        /// <summary>
        /// Get the "preferred" MachineHash (If activated, this will be the one we activated under)
        /// </summary>
        /// <returns>Machine Hash</returns>
        public string GetPreferredMachineHash()
        {
            // The same fallback as WireMachineHash, but without the modern prefix.
            return ActivatedMachineHash ?? GetMachineHash();
        }

        /// <summary>
        /// The address on the activation service host that receives usage reports.
        /// Derived from the configured <see cref="ServerUri"/>.
        /// </summary>
        public static string UsageReportUri
        {
            // An absolute path replaces the whole path of ServerUri. A base whose path is
            // /v2/service.svc gives the same scheme and host with the path /Telemetry/Usage. It is
            // re-derived on every read, so it follows later changes to ServerUri.
            get { return new Uri(new Uri(ServerUri), "/Telemetry/Usage").ToString(); }
        }

        // Plain HTTP POST, not going through the WCF binding.
        private static readonly HttpClient UsageHttp = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        /// <summary>
        /// One setting set serves both directions: the request uses camelCase names, leaves out
        /// null members and writes ISO UTC dates, and the same settings parse the reply envelope
        /// and the signed payload.
        /// </summary>
        private static readonly JsonSerializerSettings UsageJson = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore,
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc
        };

        /// <summary>
        /// Reports under this instance alone, with the same rules as the static overload.
        /// </summary>
        public Task<UsageReportResult> ReportUsage(UsageReport report, CancellationToken cancellation = default(CancellationToken))
        {
            return ReportUsage(report, new[] { this }, cancellation);
        }

        /// <summary>
        /// Report this machine's usage for every given licence as ONE
        /// report. The response envelope is verified against the first
        /// licence's public key, so in practice all clients in one call
        /// must belong to the same product family.
        /// </summary>
        public static async Task<UsageReportResult> ReportUsage(
            UsageReport report, IEnumerable<Licencing> licences,
            CancellationToken cancellation = default(CancellationToken))
        {
            // Every failure path returns this object with Error set rather than throwing. That
            // includes a null argument, a cancelled token and malformed JSON.
            var result = new UsageReportResult();

            try
            {
                // Skips null entries and instances whose Info was never loaded or was reset by a
                // failed check, since those still have Guid.Empty or a null Info.
                var clients = licences
                    .Where(l => l?.Info != null && l.Info.ActivationID != Guid.Empty)
                    .ToList();
                if (clients.Count == 0)
                {
                    result.Error = "No activated licence to report under.";
                    return result;
                }

                // ActivatedLicenceKey is set only by PerformActivation in this instance. After a
                // restart it is null, so NullValueHandling.Ignore leaves licenceKey out of the
                // JSON for that activation.
                var activations = clients.Select(l => new
                {
                    licenceKey = l.ActivatedLicenceKey,
                    activationId = l.Info.ActivationID,
                    // Modern-wire hash, as for the other activation calls.
                    machineHash = l.WireMachineHash
                }).ToList();

                // Replay protection: the server mirrors this nonce back inside
                // the signed payload, so a payload captured from an earlier
                // report cannot be replayed.
                var nonceBytes = new byte[16];
                // Sixteen random bytes encode to a 24-character Base64 nonce, which Verify later
                // compares with the value echoed in the signed payload.
                using (var rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(nonceBytes);
                }
                var nonce = Convert.ToBase64String(nonceBytes);

                var body = new
                {
                    installationId = report.InstallationId,
                    nonce = nonce,
                    agentVersion = report.ProductVersion,
                    os = report.Os,
                    arch = report.Arch,
                    collectedAt = DateTime.UtcNow,
                    shardsTotal = report.ShardsTotal,
                    shardsRunning = report.ShardsRunning,
                    activeUsers = report.ActiveUsers,
                    peakActiveUsers = report.PeakActiveUsers,
                    activations = activations
                };

                string json;
                using (var content = new StringContent(JsonConvert.SerializeObject(body, UsageJson), Encoding.UTF8, "application/json"))
                using (var response = await UsageHttp.PostAsync(UsageReportUri, content, cancellation).ConfigureAwait(false))
                {
                    // The status code is captured and the body is read whatever the status, so
                    // error replies can still supply a message and a retry interval.
                    result.StatusCode = (int)response.StatusCode;
                    json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }

                // An empty body gives a null envelope. A body that is not JSON throws and ends up
                // in the catch below.
                var envelope = string.IsNullOrWhiteSpace(json)
                    ? null
                    : JsonConvert.DeserializeObject<UsageReportResult.Envelope>(json, UsageJson);

                // Only 200 counts as success; any other status, including other 2xx codes, is an
                // error. Example: a 429 with an empty body gives Error "HTTP 429" and a null
                // NextReportSeconds. On errors, NextReportSeconds comes from the unsigned
                // envelope.
                if (result.StatusCode != (int)HttpStatusCode.OK)
                {
                    result.Error = (envelope != null ? envelope.Error : null) ?? ("HTTP " + result.StatusCode);
                    result.NextReportSeconds = envelope != null ? envelope.NextReportSeconds : null;
                    return result;
                }

                // Verify against the first (primary) licence's public key.
                var payload = Verify(clients[0].CSP, envelope, nonce, report.InstallationId);
                if (payload == null)
                {
                    result.Error = "VerificationFailed";
                    return result;
                }

                result.Verified = true;
                result.NextReportSeconds = payload.NextReportSeconds;
                result.ServerTime = payload.ServerTime;
                result.ValidUntil = payload.ValidUntil;
                result.PooledLimit = payload.PooledLimit;
                result.PooledShards = payload.PooledShards;
                // A payload without activations is reported as an empty list, so callers never
                // receive null.
                result.Activations = payload.Activations ?? new List<UsageReportActivationResult>();
            }
            catch (Exception ex)
            {
                // Transport failures, timeouts, DNS etc. all land here and
                // are reported the same as a verification failure to the caller.
                result.Verified = false;
                result.Error = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Verify the trust envelope: RSA-verify the payload against the
        /// product public key, then check the echoed nonce and installation
        /// id match the ones we sent. Returns null on any failure so callers
        /// never act on unauthenticated data.
        /// </summary>
        private static UsageReportResult.Payload Verify(byte[] productPublicKey, UsageReportResult.Envelope envelope, string nonce, Guid installationId)
        {
            // Checks run in a fixed order: required fields present, Base64 decoding, the RSA
            // signature over the raw payload bytes, then the installation id and nonce inside the
            // parsed payload. Only a payload that passes every step is returned.
            if (envelope == null || string.IsNullOrEmpty(envelope.Payload) || string.IsNullOrEmpty(envelope.Signature))
            {
                return null;
            }

            var payloadBytes = Convert.FromBase64String(envelope.Payload);
            var signatureBytes = Convert.FromBase64String(envelope.Signature);

            using (var rsa = CspKeyBlob.ToRsa(productPublicKey))
            {
                // SHA-256 + PKCS#1 v1.5.
                if (!rsa.VerifyData(payloadBytes, signatureBytes, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                {
                    return null;
                }
            }

            var payload = JsonConvert.DeserializeObject<UsageReportResult.Payload>(Encoding.UTF8.GetString(payloadBytes), UsageJson);
            if (payload == null || payload.InstallationId != installationId)
            {
                return null;
            }

            // Replay check: the signed payload must mirror the nonce we sent.
            if (payload.Nonce != nonce)
            {
                return null;
            }

            return payload;
        }

        /// <summary>
        /// Read by each constructor, which fixes the SOAP endpoint for that instance, and by
        /// UsageReportUri on every report.
        /// </summary>
        public static string ServerUri { get; set; } = "https://auth.licensing.example/v2/service.svc";

        /// <summary>
        /// Holds the result of the Linux route lookup: the device node, the MAC read for it, and
        /// the source address.
        /// </summary>
        private sealed class LinuxNetworkDevice
        {
            public string DeviceNode { get; set; }
            public PhysicalAddress PhysicalAddress { get; set; }
            public IPAddress IPAddress { get; set; }

            public override string ToString() => $"{DeviceNode} {PhysicalAddress} ({IPAddress})";
        }

        /// <summary>
        /// Filled by deserializing the decrypted licence JSON. ActivationID identifies the
        /// activation for refresh, requery and usage reports, and a Guid.Empty value means no
        /// licence is loaded.
        /// </summary>
        [Serializable]
        public class LicenceData
        {
            public string Owner { get; set; }
            public DateTime? Expires { get; set; }
            public DateTime? RequeryBy { get; set; }
            public Guid Grade { get; set; }
            public string GradeName { get; set; }
            public Guid ActivationID { get; set; }
        }

        [Serializable]
        public class LicenceInfo
        {
            public Guid LicenceKey { get; set; }
            public Guid Grade { get; set; }
            public string GradeName { get; set; }
            public Guid Product { get; set; }
            public string ProductName { get; set; }
            public DateTime? Expires { get; set; }
            public int Usage { get; set; }

            /// <summary>
            /// Copies the service summary field by field. A null summary maps to null.
            /// </summary>
            internal static LicenceInfo FromResponse(LicenceSummary Original)
            {
                if (Original == null)
                {
                    return null;
                }

                return new LicenceInfo()
                {
                    Expires = Original.Expires,
                    Grade = Original.Grade,
                    GradeName = Original.GradeName,
                    LicenceKey = Original.LicenceKey,
                    Product = Original.Product,
                    ProductName = Original.ProductName,
                    Usage = Original.Usage
                };
            }
        }
    }
}
