/*
 * Verifies and decodes license text produced by LicenseWriter. The text is cut into the base64
 * blocks that follow each ">>" marker: the first block is the BSON payload and the second is its
 * signature. The signature is checked against each configured key in order. Only after a key
 * accepts it is the payload deserialized and its "_" entry returned as T. All Read overloads
 * funnel into the string-and-LicenseKey one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using SignatureParameters = przdo.SignatureParameters;

namespace Rebex.Licensor
{
	public class LicenseReader
	{
		internal const string DataKey = "_";

		internal const string BlockMarker = ">>";

		private readonly LicenseKey[] keys;

		public LicenseReader(params LicenseKey[] keys)
		{
			this.keys = keys.ToArray();
			if (this.keys == null)
			{
				throw new ArgumentNullException("keys");
			}
			// Needed because a default LicenseKey struct carries null fields even though its
			// constructors forbid them.
			if (this.keys.Any((LicenseKey bt) => bt.Parameters == null))
			{
				throw new ArgumentException("Signing parameters cannot be null", "keys");
			}
			if (this.keys.Any((LicenseKey bt) => bt.PublicKey == null))
			{
				throw new ArgumentException("Public key cannot be null", "keys");
			}
		}

		public T Read<T>(string license)
		{
			LicenseKey key;
			return Read<T>(license, out key);
		}

		public T Read<T>(string license, out PublicKeyInfo publicKey)
		{
			LicenseKey key;
			T result = Read<T>(license, out key);
			publicKey = key.PublicKey;
			return result;
		}

		public T Read<T>(string license, out LicenseKey key)
		{
			// Captures everything after each ">>" up to the next '>' or the end, so "# comment"
			// lines before the first marker are ignored. For ">>\nAAEC\n>>\nBBB=\n" it yields
			// "\nAAEC\n" and "\nBBB=\n", and Convert.FromBase64String skips the line breaks.
			Regex value = new Regex("(?<=\\>\\>)[^\\>]+", RegexOptions.Singleline);
			byte[][] array = value.Matches(license).Cast<Match>().Select((Match bt) => bt.Value)
				.Select((string bt) => Convert.FromBase64String(bt))
				.ToArray();
			// Only exactly two blocks, payload then signature, are accepted, so one marker or
			// three markers fail here.
			if (array.Length != 2)
			{
				throw new FormatException("License parsing failed. Invalid format.");
			}
			byte[] array2 = array[0];
			byte[] signature = array[1];
			LicenseKey? matchedKey;
			// The payload is deserialized only after its signature has verified.
			if (!TryVerify(array2, signature, keys, out matchedKey))
			{
				throw new ValidationException("License validation failed.");
			}
			key = matchedKey.Value;
			return Deserialize<T>(array2);
		}

		public T Read<T>(TextReader reader)
		{
			string text = reader.ReadToEnd();
			return Read<T>(text);
		}

		public T Read<T>(TextReader reader, out PublicKeyInfo publicKey)
		{
			string text = reader.ReadToEnd();
			return Read<T>(text, out publicKey);
		}

		public T Read<T>(TextReader reader, out LicenseKey key)
		{
			string text = reader.ReadToEnd();
			return Read<T>(text, out key);
		}

		private static T Deserialize<T>(byte[] serialized)
		{
			if (serialized == null)
			{
				throw new ArgumentNullException("serialized");
			}
			using (MemoryStream input = new MemoryStream(serialized))
			{
				using (BsonDataReader bsonReader = new BsonDataReader(input))
				{
					IDictionary<string, T> dictionary = LicenseWriter.CreateSerializer().Deserialize<IDictionary<string, T>>(bsonReader);
					T result;
					// A payload that is valid BSON but lacks the "_" wrapper key is rejected as
					// malformed.
					if (dictionary == null || !dictionary.TryGetValue("_", out result))
					{
						throw new FormatException("Invalid license format");
					}
					return result;
				}
			}
		}

		private static bool Verify(byte[] data, byte[] signature, LicenseKey key)
		{
			using (AsymmetricKeyAlgorithm asymmetricKeyAlgorithm = new AsymmetricKeyAlgorithm())
			{
				asymmetricKeyAlgorithm.ImportKey(key.PublicKey);
				try
				{
					SignatureParameters parameters = key.Parameters;
					return asymmetricKeyAlgorithm.VerifyMessage(data, signature, parameters);
				}
				catch (CryptographicException)
				{
					return false;
				}
			}
		}

		private static bool TryVerify(byte[] data, byte[] signature, LicenseKey[] keys, [NotNullWhen(true)] out LicenseKey? key)
		{
			// Keys are tried in array order and the first one that verifies wins, so that key is
			// the one reported to callers.
			foreach (LicenseKey candidate in keys)
			{
				if (Verify(data, signature, candidate))
				{
					key = candidate;
					return true;
				}
			}
			key = null;
			return false;
		}
	}
}
