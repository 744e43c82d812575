using System;
using System.Reflection;
using System.Security.Cryptography;

namespace Rebex
{
	/// <summary>
	/// Provides access to the embedded keys.
	/// </summary>
	public class SR
	{
		#region Fields

		static readonly SR unsafeResources;

		readonly Key keyProvider;
		readonly Key altKeyProvider;
		readonly Key[] keyProviders;

		#endregion

		#region Constructors

		static SR()
		{
			// Runs once per type. If either resource is missing, ReadEmbeddedFile throws, and
			// every later use of SR then fails with TypeInitializationException.
			unsafeResources = new SR(new PublicKeyProvider(ReadEmbeddedFile(Constants.ResourceFilesPath_UNSAFE + Constants.PrivateKeyFile)).ParsePublicKey(), new PublicKeyProvider(ReadEmbeddedFile(Constants.PublicKeyFilePath)).ParsePublicKey());
		}

		public SR(Key keyProvider, Key altKeyProvider)
		{
			// Both keys are required, so KeyProviders always holds exactly two non-null entries.
			if (keyProvider == null)
				throw new ArgumentNullException("keyProvider");
			if (altKeyProvider == null)
				throw new ArgumentNullException("altKeyProvider");

			this.keyProvider = keyProvider;
			this.altKeyProvider = altKeyProvider;
			// The main key comes first and the alternate second. The same array is returned on
			// each call, so a caller can overwrite its entries.
			keyProviders = new Key[] { KeyProvider, AltKeyProvider };
		}
		#endregion

		#region Private methods
		static byte[] ReadEmbeddedFile(string name)
		{
			using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
			{
				// GetManifestResourceStream returns null for an unknown name; this turns that into
				// an error naming the resource.
				if (stream == null)
					throw new ArgumentException(Constants.EmbeddedResourceNotFound + name);
				var buffer = new byte[stream.Length];
				stream.Read(buffer, 0, buffer.Length);
				return buffer;
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the running instance of the <see cref="SR"/>.
		/// </summary>
		public static SR Instance
		{
			get { return unsafeResources; }
		}

		/// <summary>
		/// Gets the main key provider.
		/// </summary>
		public Key KeyProvider
		{
			get { return keyProvider; }
		}

		/// <summary>
		/// Gets the optional key provider.
		/// </summary>
		public Key AltKeyProvider
		{
			get { return altKeyProvider; }
		}

		/// <summary>
		/// Gets all key providers.
		/// </summary>
		public Key[] KeyProviders
		{
			get { return keyProviders; }
		}
		#endregion
	}
}
