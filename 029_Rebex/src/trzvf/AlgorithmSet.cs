/*
 * Groups eight lists of algorithm name strings and answers whether two particular key types are
 * among the public key types. One constructor keeps the arrays it is given, and the other copies
 * each array from a pwxxi, so the set never changes after it is built.
 */
using System;
using System.Net.Sockets;

using trzvf;

namespace trzvf
{
	public class AlgorithmSet
	{
		/// <summary>
		/// The arrays are stored without copying, so later changes the caller makes to them show up
		/// here; null arguments are kept as null.
		/// </summary>
		internal AlgorithmSet( string[] publicKeyTypes, string[] allowedKeyLengths, string[] macAlgorithms, string[] keyExchangeMethods, string[] compressionMethods, string[] hostKeyTypes, string[] encryptionModes, string[] encryptionCiphers )
		{
			this.PublicKeyTypes = publicKeyTypes;
			this.AllowedKeyLengths = allowedKeyLengths;
			this.MacAlgorithms = macAlgorithms;
			this.KeyExchangeMethods = keyExchangeMethods;
			this.CompressionMethods = compressionMethods;
			this.HostKeyTypes = hostKeyTypes;
			this.EncryptionModes = encryptionModes;
			this.EncryptionCiphers = encryptionCiphers;
		}

		/// <summary>
		/// Each array is cloned, so later changes to the source arrays do not affect this set.
		/// </summary>
		internal AlgorithmSet( pwxxi source )
		{
			EncryptionModes = (string[]) source.ujyzf.Clone();
			EncryptionCiphers = (string[]) source.cbwvm.Clone();
			MacAlgorithms = (string[]) source.agumk.Clone();
			KeyExchangeMethods = (string[]) source.unrnl.Clone();
			PublicKeyTypes = (string[]) source.oeirl.Clone();
			CompressionMethods = (string[]) source.tfsum.Clone();
			HostKeyTypes = (string[]) source.msrzw.Clone();
			AllowedKeyLengths = (string[]) source.eaezr.Clone();
		}

		

		// *** PROPERTIES ****
		public string[] EncryptionModes { get; private set; }

		public string[] EncryptionCiphers { get; private set; }

		public string[] MacAlgorithms { get; private set; }

		public string[] KeyExchangeMethods { get; private set; }

		public string[] PublicKeyTypes { get; private set; }

		public string[] CompressionMethods { get; private set; }

		public string[] HostKeyTypes { get; private set; }

		public string[] AllowedKeyLengths { get; private set; }

		/// <summary>
		/// Array.IndexOf throws ArgumentNullException if PublicKeyTypes is null, which only the
		/// first constructor allows.
		/// </summary>
		public bool CanHostEcdsaKeys { get { return Array.IndexOf( PublicKeyTypes, go.hd(0x2E41) ) >= 0; } }

		public bool CanHostRsaKeys { get { return Array.IndexOf( PublicKeyTypes, go.hd(0x2E5B) ) >= 0; } }
	}
}
