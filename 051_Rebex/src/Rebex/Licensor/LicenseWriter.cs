/*
 * Signs arbitrary data into the text license format that LicenseReader parses. The value is
 * wrapped under the "_" key and serialized to BSON. It is then signed with the private key and the
 * given signature parameters. Both byte arrays are written as base64 blocks after ">>" markers,
 * preceded by optional "# " comment lines. The private key either comes from the caller or is
 * loaded from a stream, byte array or file, and in the loaded case the writer owns and disposes
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Converters;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using SignatureParameters = przdo.SignatureParameters;

namespace Rebex.Licensor
{
	public class LicenseWriter : IDisposable
	{
		private PrivateKeyInfo privateKey;

		private readonly SignatureParameters signatureParameters;

		/// <summary>
		/// True only when this instance loaded the key itself, so a PrivateKeyInfo passed in by the
		/// caller is left for the caller to dispose.
		/// </summary>
		private readonly bool ownsPrivateKey;

		public LicenseWriter(PrivateKeyInfo pki, SignatureParameters signatureParameters)
		{
			privateKey = pki ?? throw new ArgumentNullException("pki");
			this.signatureParameters = signatureParameters ?? throw new ArgumentNullException("signatureParameters");
		}

		public LicenseWriter(Stream input, SignatureParameters signatureParameters, string password = null)
		{
			privateKey = new PrivateKeyInfo();
			privateKey.Load(input, password);
			this.signatureParameters = (signatureParameters ?? throw new ArgumentNullException("signatureParameters"));
			ownsPrivateKey = true;
		}

		public LicenseWriter(byte[] keyData, SignatureParameters signatureParameters, string password = null)
		{
			using (MemoryStream input = new MemoryStream(keyData, writable: false))
			{
				privateKey = new PrivateKeyInfo();
				privateKey.Load(input, password);
				this.signatureParameters = (signatureParameters ?? throw new ArgumentNullException("signatureParameters"));
				ownsPrivateKey = true;
			}
		}

		public LicenseWriter(string fileName, SignatureParameters signatureParameters, string password = null)
		{
			privateKey = new PrivateKeyInfo();
			using (FileStream input = File.OpenRead(fileName))
				privateKey.Load(input, password);
			this.signatureParameters = (signatureParameters ?? throw new ArgumentNullException("signatureParameters"));
			ownsPrivateKey = true;
		}

		public void Dispose()
		{
			// Swapping in null makes a second Dispose call do nothing.
			PrivateKeyInfo key = Interlocked.Exchange(ref privateKey, null);
			if (key != null && ownsPrivateKey)
			{
				(key as IDisposable)?.Dispose();
			}
		}

		public void Write(object userData, TextWriter writer, params string[] comments)
		{
			byte[] array = Serialize(userData);
			byte[] signature = Sign(array);
			// Each comment is split on CR and LF with empty pieces dropped, so a multi-line
			// comment becomes several "# " lines and no comment text lands on a line without that
			// prefix.
			foreach (string item in comments.SelectMany((string bt) => bt.Split(new char[2]
			{
				'\r',
				'\n'
			}, StringSplitOptions.RemoveEmptyEntries)))
			{
				writer.Write("# ");
				writer.WriteLine(item);
			}
			// The payload block must come before the signature block, the order LicenseReader.Read
			// expects.
			WriteBlock(array, writer);
			WriteBlock(signature, writer);
		}

		private void WriteBlock(byte[] data, TextWriter writer)
		{
			writer.WriteLine(">>");
			string text = Convert.ToBase64String(data);
			// Base64 is wrapped at 76 characters per line. A 100-character string gives a
			// 76-character line and a 24-character line, because at i = 76 the check 152 >= 100
			// takes the remainder.
			for (int i = 0; i < text.Length; i += 76)
			{
				writer.WriteLine((i + 76 >= text.Length) ? text.Substring(i) : text.Substring(i, 76));
			}
		}

		public void Write(object userData, Stream output, params string[] comments)
		{
			// Disposing the StreamWriter also closes output, so the caller cannot keep writing to
			// that stream afterwards.
			using (StreamWriter sw = new StreamWriter(output))
			{
				Write(userData, sw, comments);
			}
		}

		public string WriteToString(object userData, params string[] comments)
		{
			using (StringWriter stringWriter = new StringWriter())
			{
				Write(userData, stringWriter, comments);
				return stringWriter.ToString();
			}
		}

		private static byte[] Serialize(object userData)
		{
			if (userData == null)
			{
				throw new ArgumentNullException("userData");
			}
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			// Wrapping keeps the BSON root a document even when userData is a string, number or
			// array.
			dictionary.Add("_", userData);
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (BsonDataWriter bsonWriter = new BsonDataWriter(memoryStream))
				{
					CreateSerializer().Serialize(bsonWriter, dictionary);
				}
				return memoryStream.ToArray();
			}
		}

		private byte[] Sign(byte[] data)
		{
			using (AsymmetricKeyAlgorithm asymmetricKeyAlgorithm = new AsymmetricKeyAlgorithm())
			{
				asymmetricKeyAlgorithm.ImportKey(privateKey);
				SignatureParameters parameters = signatureParameters;
				return asymmetricKeyAlgorithm.SignMessage(data, parameters);
			}
		}

		/// <summary>
		/// LicenseReader deserializes with this same serializer, and the VersionConverter lets
		/// System.Version values round-trip as strings.
		/// </summary>
		internal static JsonSerializer CreateSerializer()
		{
			JsonSerializer jsonSerializer = new JsonSerializer();
			jsonSerializer.Converters.Add(new VersionConverter());
			return jsonSerializer;
		}
	}
}
