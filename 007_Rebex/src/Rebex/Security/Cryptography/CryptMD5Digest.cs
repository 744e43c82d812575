using System;
using System.Security.Cryptography;
using System.Collections;
using System.Text;
using System.Security;
using System.Globalization;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Digest-MD5 SASL (Simple Authentication and Security Layer) implementation.
	/// </summary>
	internal class CryptMD5Digest
	{
		public const string InsufficientEncoding = "Digest-MD5 credentials cannot be fully encoded using Latin-1 and the server doesn't support any other encoding.";
		public const string NoQopValueRecognized = "Server offers no recognizable Digest-MD5 quality-of-protection value.";

		private string _digestChallenge = "";
		private string[] _digestData;
		private string _service = "";
		private string _cnonce_value = "";
		private readonly Hashtable _qopLevel;
		private readonly MD5 _md5;
		private string _server_response = "";

		/// <summary>
		/// Decode the server's Digest-MD5 challenge.
		/// </summary>
		public CryptMD5Digest(string data, string service)
		{
			// decode base64-encoded data
			byte[] b64data = Convert.FromBase64String(data);

			// bytes [0-255] -> chars [0-255]
			_digestChallenge = ToWide(b64data);

			// split
			_digestData = SplitChallenge(_digestChallenge);

			// store name of service
			_service = service;

			// create and init MD5 cryptographic service provider
			_md5 = MD5.Create();

			// generate client nonce (128 random bits = GUID)
			byte[] nonceBytes = new byte[16];
			// Sixteen random bytes fill a GUID, which is used only for its text form.
			RandomNumberGenerator.Create().GetBytes(nonceBytes);
			Guid nonce = new Guid(nonceBytes);

			// The server nonce's length sets the client nonce's length.
			string serverNonce = DigestValue("nonce");

			// Each default GUID string is 36 characters, 32 of them hex, so three give 96 hex
			// digits once the dashes go. Substring throws if the server nonce is longer than 96
			// characters.
			string cnonce = nonce.ToString() + nonce.ToString() + nonce.ToString();
			cnonce = cnonce.Replace("-", "");

			// set client nonce
			_cnonce_value = cnonce.Substring(0, serverNonce.Length);

			// init qop (quality-of-protection) table
			_qopLevel = new Hashtable(StringComparer.CurrentCultureIgnoreCase);

			// GetQop picks the lowest-ranked of these offered, so the numbers must keep this order.
			// Keys match case-insensitively.
			_qopLevel.Add("auth", 1);
			_qopLevel.Add("auth-int", 2);
			_qopLevel.Add("auth-conf", 3);
		}

		/// <summary>
		/// Generate Digest-MD5 digest using username and password.
		/// </summary>
		/// <param name="username">User name</param>
		/// <param name="password">Password</param>
		/// <returns>Digest-MD5 Credentials</returns>
		public string DigestMD5(string username, string password)
		{
			// string builder
			StringBuilder sb = new StringBuilder();

			// look for valid DigestMD5 commands
			string charset = DigestValue("charset");
			string authzid = DigestValue("authzid");
			string realm = DigestValue("realm");
			string nonce = DigestValue("nonce");
			string cnonce = _cnonce_value;
			// This throws if the server offered qop values but none are in the level table.
			string qop = GetQop();
			string digestUri = _service + "/" + realm;
			// The nonce count must equal the nc that DigestResponse hashes, or the server's check
			// fails.
			string nc = "00000001";
			string cipher = DigestValue("cipher");
			// This also sets _server_response, so DigestMD5 must run before CompareResponse.
			string response = DigestResponse(username, password);

			// The charset is echoed only when the server sent one, and its presence also switches
			// EncodeDigestMD5 to UTF-8.
			if (charset.Length > 0)
			{
				sb.Append("charset=" + charset + ",");
			}

			sb.Append("username=\"" + username + "\"");

			if (realm.Length > 0)
				sb.Append(",realm=\"" + realm + "\"");

			if (nonce.Length > 0)
				sb.Append(",nonce=\"" + nonce + "\"");

			if (nc.Length > 0)
				sb.Append(",nc=" + nc);

			if (cnonce.Length > 0)
				sb.Append(",cnonce=\"" + cnonce + "\"");

			if (digestUri.Length > 0)
				sb.Append(",digest-uri=\"" + digestUri + "\"");

			// The response is 32 lowercase hex digits and is sent unquoted.
			sb.Append(",response=" + response);

			if (qop.Length > 0)
				sb.Append(",qop=" + qop);

			if (cipher.Length > 0
				&& string.Compare(qop, "auth-conf", StringComparison.OrdinalIgnoreCase) == 0)
				sb.Append(",cipher=" + cipher);

			if (authzid.Length > 0)
				sb.Append(",authzid=\"" + authzid + "\"");

			return EncodeDigestMD5(sb.ToString());
		}

		/// <summary>
		/// Process quality of protection string returned by the server.
		/// The string may contain multiple qop values, or a single qop value.
		/// The one with the lowest level is selected, as no security layer is implemented.
		/// </summary>
		/// <returns></returns>
		private string GetQop()
		{
			string qopList = DigestValue("qop");

			// no qop offered
			if (qopList.Length == 0)
				return qopList;

			// split string
			char[] separator = new char[] { ' ', '\t', '\r', '\n', ',' };
			// The value is split on whitespace and commas. Runs of separators give empty tokens,
			// which the loop skips.
			string[] tokens = qopList.Split(separator);

			string qopSelected = "";
			int level = 0;

			for (int x = 0; x < tokens.Length; x++)
			{
				string token = tokens[x];

				if (token.Length > 0)
				{
					// The Hashtable indexer returns null for an unknown token instead of throwing.
					object result = _qopLevel[token];

					if (result != null)
					{
						int newLevel = (int)result;

						// Strict comparison keeps the first of equal levels, so duplicates are
						// harmless. For example, "auth auth-conf" selects auth (level 1).
						if (level == 0 || newLevel < level)
						{
							qopSelected = token;
							level = newLevel;
						}
					}
				}
			}

			// Level 0 here means a non-empty qop list had no recognized token.
			if (level == 0)
				throw new CryptographicException(NoQopValueRecognized);

			return qopSelected;
		}

		/// <summary>
		/// Encode Digest-MD5 command.
		/// </summary>
		private string EncodeDigestMD5(string digest)
		{
			string charset = DigestValue("charset");
			// Any charset value selects UTF-8; the value itself is never checked.
			string codePageName = charset.Length == 0 ? "iso-8859-1" : "utf-8";
			Encoding encoding = Encoding.GetEncoding(codePageName);

			byte[] b = encoding.GetBytes(digest);

			return Convert.ToBase64String(b, 0, b.Length);
		}

		/// <summary>
		/// Convert bytes to hex string.
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		private static string ToHexString(byte[] bytes)
		{
			// BitConverter yields "0A-1B"; this turns it into "0a1b". A 16-byte MD5 becomes 32
			// characters.
			return BitConverter.ToString(bytes).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Calculate Digest-MD5.
		/// </summary>
		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		private string DigestResponse(string username, string password)
		{
			string authzid = DigestValue("authzid");
			string realm = DigestValue("realm");
			string nonce = DigestValue("nonce");
			string cnonce = _cnonce_value;
			string nc = "00000001";
			string digestUri = _service + "/" + realm;
			string qop = GetQop();

			// Each character now stands for one Latin-1 byte, so ToNarrow gives back the exact
			// encoded bytes.
			username = GetEncodedClientData(username);
			password = GetEncodedClientData(password);

			string X = username + ":" + realm + ":" + password;
			// The inner hash stays as 16 raw bytes, one char each, not hex, so the next hash
			// covers the binary digest.
			byte[] value = _md5.ComputeHash(ToNarrow(X));
			X = ToWide(value);

			X = X + ":" + nonce + ":" + cnonce;

			if (authzid.Length > 0)
				X = X + ":" + authzid;

			string A2 = null, A2Response = null;
			// Any qop other than auth-int or auth-conf, including empty, takes the plain auth
			// form.
			switch (qop.ToLower(CultureInfo.InvariantCulture))
			{
			case null:
			case "auth":
			default:
				// The client's A2 carries the "AUTHENTICATE" method, but the A2 for the server's
				// rspauth leaves it out, hence the bare leading colon.
				A2 = "AUTHENTICATE:" + digestUri;
				A2Response = ":" + digestUri;
				break;
			case "auth-int":
			case "auth-conf":
				// Both A2 forms must get the same 32-digit suffix, or the response and rspauth
				// will disagree.
				A2 = "AUTHENTICATE:" + digestUri + ":" + "00000000000000000000000000000000";
				A2Response = ":" + digestUri + ":" + "00000000000000000000000000000000";
				break;
			}

			// conclude X
			value = _md5.ComputeHash(ToNarrow(X));
			// The hex of the A1 hash feeds both Z and the expected server response.
			X = ToHexString(value);

			// conclude A2
			value = _md5.ComputeHash(ToNarrow(A2));
			A2 = ToHexString(value);
			value = _md5.ComputeHash(ToNarrow(A2Response));
			A2Response = ToHexString(value);

			// create Z (hex(MD5(<X>:<nonce>:<nc>:<cnonce>:<auth-qop>:<A2>)))
			string Z = X + ":" + nonce + ":" + nc + ":" + cnonce + ":" + qop + ":" + A2;
			value = _md5.ComputeHash(ToNarrow(Z));
			Z = ToHexString(value);

			// create server response
			_server_response = X + ":" + nonce + ":" + nc + ":" + cnonce + ":" + qop + ":" + A2Response;
			value = _md5.ComputeHash(ToNarrow(_server_response));
			_server_response = ToHexString(value);

			return Z;
		}

		/// <summary>
		/// Encode client data using Latin-1. If this is not possible, the data is encoded
		/// using UTF-8, provided the server has specified another charset.
		/// </summary>
		/// <returns></returns>
		private string GetEncodedClientData(string s)
		{
			Encoding enc = Encoding.GetEncoding("iso-8859-1");
			byte[] data = enc.GetBytes(s);
			// Latin-1 turns characters it cannot map into '?', so the round trip equals s only
			// when every character fits. "é" survives; "€" comes back as "?".
			string decoded = enc.GetString(data, 0, data.Length);

			// if decoded is equal to original value, all characters must have been in the
			// ISO-8859-1 set
			if (decoded == s)
				return ToWide(data);

			// try using third-party encoding, but only if the server has specified another charset
			string charset = DigestValue("charset");

			// Any charset value counts; s is then encoded as UTF-8, one char per byte.
			if (charset.Length > 0)
				return ToWide(Encoding.UTF8.GetBytes(s));

			throw new CryptographicException(InsufficientEncoding);
		}

		/// <summary>
		/// Check client response.
		/// </summary>
		/// <returns></returns>
		public bool CompareResponse(string data)
		{
			// decode base64-encoded data
			byte[] challengeData = Convert.FromBase64String(data);
			string digestChallenge = ToWide(challengeData);

			// rspauth="abcdefghij1234567890"
			int pos = digestChallenge.IndexOf("rspauth");

			if (pos < 0)
				return false;

			// This skips past the 7 characters of "rspauth" to find its '='.
			pos = digestChallenge.IndexOf("=", pos + 7);

			if (pos < 0)
				return false;

			// The value runs to the end of the decoded text, so it only matches when rspauth is
			// the last field and unquoted.
			string value = digestChallenge.Substring(pos + 1);

			return value == _server_response;
		}

		/// <summary>
		/// Find _digestData token value.
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		private string DigestValue(string command)
		{
			command = command.ToUpper(CultureInfo.InvariantCulture);
			foreach (string d in _digestData)
			{
				string elem = d.ToUpper(CultureInfo.InvariantCulture);

				// The name may occur anywhere in the element, key or value, and matching ignores
				// case. The first element that matches wins.
				if (elem.IndexOf(command) >= 0)
				{
					int idx = d.IndexOf("=");

					// An element with no '=', or one starting with '=', yields an empty value.
					if (idx <= 0)
						return "";

					string item = d.Substring(idx + 1);

					// A quoted value loses its first and last characters: realm="x" gives x.
					if (item.IndexOf("\"") == 0)
						return item.Substring(1, item.Length - 2);

					return item;
				}
			}

			// not found
			return "";
		}

		/// <summary>
		/// Convert Unicode string to ANSI.
		/// </summary>
		/// <param name="wide"></param>
		/// <returns></returns>
		private static byte[] ToNarrow(string wide)
		{
			// Only the low 8 bits of each char are kept. This undoes ToWide for characters 0–255.
			byte[] narrow = new byte[wide.Length];

			for (int i = 0; i < wide.Length; i++)
				narrow[i] = (byte)(wide[i]);

			return narrow;
		}

		/// <summary>
		/// Split challenge on commas that are outside quoted values.
		/// </summary>
		internal static string[] SplitChallenge(string s)
		{
			ArrayList parts = new ArrayList();
			bool quoted = false;
			int start = 0;

			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '"')
				{
					quoted = !quoted;
				}
				else if (s[i] == ',' && !quoted)
				{
					parts.Add(s.Substring(start, i - start));
					start = i + 1;
				}
			}

			parts.Add(s.Substring(start));
			return (string[])parts.ToArray(typeof(string));
		}

		/// <summary>
		/// Convert ANSI string to Unicode (BMP only).
		/// </summary>
		/// <param name="narrow"></param>
		/// <returns></returns>
		private static string ToWide(byte[] narrow)
		{
			// Each byte maps to the char with the same code, which is a Latin-1 decode.
			char[] wide = new char[narrow.Length];

			for (int i = 0; i < narrow.Length; i++)
				wide[i] = (char)(narrow[i]);

			return new string(wide);
		}
	}
}
