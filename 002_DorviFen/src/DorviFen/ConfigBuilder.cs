using Rebex.Net;
using Rebex.SftpServer;
using Rebex.SftpServer.KeyManagement;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace dorvifen
{
	/// <summary>
	/// Builds the configuration.
	/// </summary>
	public class ConfigBuilder
	{
		/// <summary>
		/// Gets list of host keys to be used in some cases.
		/// </summary>
		/// <returns>A list of host key algorithms.</returns>
		public static SshHostKeyWithAlgorithm[] GetDefaultHostKeys()
		{
			// Registers plugins before the key list is built. Every caller of the default list
			// goes through here.
			PluginRegistration.RegisterPlugins();

			// Two ECDSA keys with no explicit size, and RSA at a fixed 2048 bits.
			return new[]
			{
				SshHostKeyWithAlgorithm.WithAlgorithm(SshHostKeyAlgorithm.ECDsaNistP521),
				SshHostKeyWithAlgorithm.WithAlgorithm(SshHostKeyAlgorithm.ECDsaNistP384),
				SshHostKeyWithAlgorithm.WithSize(SshHostKeyAlgorithm.RSA, 2048),
			};
		}

		public static void GenerateHostKeys(string directory, bool overwrite)
		{
			var defaultKeys = GetDefaultHostKeys();
			GenerateHostKeys(defaultKeys, directory, overwrite);
		}


		/// <summary>
		/// Loads the host keys given in the collection.
		/// </summary>
		/// <param name="hostKeyRelativePaths">A list of host key paths. Each is first considered absolute, then relative
		/// (from the current directory) and if the resulting file does not exist, it is relative form the config file.</param>
		/// <returns>A list of host keys.</returns>
		public static ICollection<SshPrivateKeyWithLocation> GetHostKeysFromPaths(string[] hostKeyRelativePaths)
		{
			if (hostKeyRelativePaths == null)
				throw new ArgumentNullException(nameof(hostKeyRelativePaths));

			// Starts empty. Each path is made absolute before it is added, and the log shows the
			// resolved path.
			var hostKeys = new HostKeyCollection(Array.Empty<string>());
			foreach (var hostKeyPath in hostKeyRelativePaths.Select(csUtils.ConvertToAbsolutePath))
			{
				Log.Debug("reading hostKeyPath {HostKeyPath}", hostKeyPath);
				hostKeys.Add(hostKeyPath);
			}

			return hostKeys.HostKeyList;
		}

		internal static SshHostKeyWithAlgorithm GetHostKeyWithAlgorithm(string hostKeyString)
		{
			// A null or empty string falls back to "rsa".
			var algorithmName = string.IsNullOrEmpty(hostKeyString)
				? "rsa"
				: hostKeyString;

			var hostKeyAlgorithm = csFileProtection.ParseHostKeyAlgorithm(algorithmName);
			return SshHostKeyWithAlgorithm.WithAlgorithm(hostKeyAlgorithm);
		}

		public static SshHostKeyWithAlgorithm GetHostKeyWithAlgorithm(string hostKeyString, int keySize)
		{
			(SshHostKeyAlgorithm sshHostKeyAlgorithm, int size) = csFileProtection.LookForKeysFormats(ref hostKeyString, ref keySize);
			// Both arguments go by ref. The size returned by the lookup is used, not the keySize
			// passed in.
			return SshHostKeyWithAlgorithm.WithSize(sshHostKeyAlgorithm, size);
		}


		/// <summary>
		/// Generates host keys from name list. File paths are auto generated.
		/// </summary>
		/// <param name="hostKeyAlgorithms">A list of host keys to generate.</param>
		/// <param name="directory">Where to save the host keys.</param>
		/// <param name="overwrite">Skip the key if the file exists, or throw an exception.</param>
		public static void GenerateHostKeys(ICollection<SshHostKeyWithAlgorithm> hostKeyAlgorithms,
			string directory, bool overwrite)
		{
			if (directory == null)
				throw new ArgumentNullException(nameof(directory));

			if(string.IsNullOrWhiteSpace(directory))
				throw new ArgumentException();

			// No-op when the directory already exists.
			Directory.CreateDirectory(directory);

			foreach (var hostKeyAlgorithm in hostKeyAlgorithms)
			{
				// The name depends only on algorithm and size. The same pair always maps to the
				// same file, so a rerun hits the exists check.
				var fileName = $"{hostKeyAlgorithm.Algorithm}{hostKeyAlgorithm.KeySize}.key".ToLowerInvariant();
				var fullPath = Path.GetFullPath(Path.Combine(directory, fileName));

				if (File.Exists(fullPath))
				{
					// With overwrite set, an existing file is kept and skipped, not replaced.
					// Without it, the run stops here, and keys already written earlier in the loop
					// stay on disk.
					if (overwrite)
					{
						Log.Warning("Host key {FullPath} already exists.", fullPath);
						continue;
					}

					throw ExceptionHelper.Bookend(new Exception("Host key file already exists."), "fullPath: {0}", fullPath);
				}

				try
				{
					// Written without a passphrase, in OpenSSH format.
					hostKeyAlgorithm.WriteKeyToFile(fullPath, null, KeyFileFormat.OpenSsh);
					Log.Information("Created host key {FullPath}", Path.GetFullPath(fullPath));
				}
				catch (Exception e)
				{
					ExceptionHelper.Bookend(e, "Can't save fullPath {0} because: {1}", fullPath, e.Message);
					// The bare rethrow keeps the original stack trace.
					throw;
				}
			}
		}
	}
}
