// Written from its callers (garrito.CliRunner: Bindings, GetEndpointCertificatePairs, PrintListeningEndpoints; 058's
// WebConfigurationValidator: a binding's Port): the web admin's own settings, read from the data folder's
// webconfig.yaml (mhtpo.AppPaths.WebConfigPath), which ships in its plainest form: one HTTP binding on this machine.
// A binding with a certificate (a PKCS#12 file, as `certgen` writes) is served over HTTPS.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace Rebex.SftpServer.WebConfig
{
	public class WebConfiguration
	{
		public Binding[] Bindings { get; set; } = Array.Empty<Binding>();

		/// <summary>
		/// The status page warns of a binding without HTTPS unless this is set.
		/// </summary>
		public bool SuppressHttpEndpointWarning { get; set; }

		/// <summary>
		/// The admin's log folder; none writes no log file.
		/// </summary>
		public Config.WebLoggingSection Logging { get; set; }

		/// <summary>
		/// Reads the web configuration file; a missing file gives no bindings.
		/// </summary>
		public static WebConfiguration Load(string path)
		{
			if (!File.Exists(path))
				return new WebConfiguration();
			var reader = new DeserializerBuilder().WithNamingConvention(CamelCaseNamingConvention.Instance).Build();
			return reader.Deserialize<WebConfiguration>(File.ReadAllText(path)) ?? new WebConfiguration();
		}

		public void PrintListeningEndpoints()
		{
			foreach (var binding in Bindings)
				foreach (var (endpoint, certificate) in binding.GetEndpointCertificatePairs())
					garrito.CliRunner.LogListening(certificate != null ? "HTTPS" : "HTTP", endpoint);
		}
	}

	public class Binding
	{
		/// <summary>
		/// An IP address; none listens on every IPv4 address.
		/// </summary>
		public string Address { get; set; }

		public int Port { get; set; }

		/// <summary>
		/// A PKCS#12 file with the certificate and its private key, relative to the data folder; none serves HTTP.
		/// </summary>
		public string Certificate { get; set; }

		public string CertificatePassword { get; set; }

		public string SchemeAndEndpoint => (string.IsNullOrEmpty(Certificate) ? "http" : "https") + "://" + (string.IsNullOrEmpty(Address) ? IPAddress.Any.ToString() : Address) + ":" + Port;

		public IEnumerable<Tuple<IPEndPoint, X509Certificate>> GetEndpointCertificatePairs()
		{
			var address = string.IsNullOrEmpty(Address) ? IPAddress.Any : IPAddress.Parse(Address);
			X509Certificate certificate = null;
			if (!string.IsNullOrEmpty(Certificate))
				certificate = X509CertificateLoader.LoadPkcs12FromFile(Path.Combine(mhtpo.AppPaths.DataDirectory, Certificate), CertificatePassword);
			yield return Tuple.Create(new IPEndPoint(address, Port), certificate);
		}
	}
}
