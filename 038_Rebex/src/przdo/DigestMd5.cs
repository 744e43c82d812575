/*
 * Implements the client side of a Digest-MD5 exchange. The constructor takes a challenge,
 * Base64-decoded unless that is turned off, parses its name=value pairs into a case-insensitive
 * table and makes a random client nonce. CreateResponse reads that table, picks a
 * quality-of-protection value and has ComputeDigest hash the credentials, nonce and URI into the
 * response digest. The same pass stores the digest the server should send back, so
 * VerifyServerResponse only gives a meaningful result after CreateResponse has run. Strings are
 * handled as one char per byte throughout, so the hashes see the exact byte values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;
namespace przdo
{
    internal class DigestMd5
    {
        public const string Latin1EncodingError = "Digest-MD5 credentials cannot be fully encoded using Latin-1 and the server doesn't support any other encoding.", NoQopError = "Server offers no recognizable Digest-MD5 quality-of-protection value.";
        /// <summary>
        /// Challenge values are keyed by their upper-cased name, and GetValue upper-cases its
        /// argument too, so lookups ignore case.
        /// </summary>
        private Dictionary<string, string> values;
        private readonly kudfu md5;
        private readonly bool useBase64;
        /// <summary>
        /// expectedServerResponse keeps its initial value until CreateResponse runs ComputeDigest,
        /// which overwrites it on each call.
        /// </summary>
        private string challenge = "", serviceType = "", clientNonce = "", expectedServerResponse = "";

        public DigestMd5(string challenge, string serviceType) : this(challenge, serviceType, true)
        {
        }

        public DigestMd5(string challenge, string serviceType, bool useBase64)
        {
            this.useBase64 = useBase64;
            byte[] random;

            // Decoded bytes become chars 0–255 one to one, so the parser sees the raw byte values
            // whatever their encoding.
            if (useBase64)
            {
                byte[] decoded = System.Convert.FromBase64String(challenge);
                this.challenge = ToLatin1String(decoded);
            }
            else
            {
                this.challenge = challenge;
            }

            values = new Dictionary<string, string>();
            // The table must exist before ParseChallenge fills it.
            ParseChallenge();
            this.serviceType = serviceType;
            md5 = new kudfu(Rebex.Security.Cryptography.HashingAlgorithmId.MD5);
            // Eight random bytes give this instance's client nonce, formatted through BitConverter
            // and lowercased with the invariant culture; every response from this instance reuses
            // it.
            random = new byte[8];
            nlgdm.xvqdp().GetBytes(random);
            clientNonce = BitConverter.ToString(random).Replace(bg.ck(18532), "").ToLower(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shorthand for a non-HTTP response: a fixed method and URI field name and no explicit
        /// digest URI, so the URI is built from serviceType and realm.
        /// </summary>
        public string CreateResponse(string userName, string password)
        {
            return CreateResponse(userName, password, bg.ck(615), null, bg.ck(528), false);
        }

        /// <summary>
        /// Builds the response by appending each field only when its value is non-empty; userName
        /// and the digest are the exceptions and are always written.
        /// </summary>
        public string CreateResponse(string userName, string password, string method, string digestUri, string uriName, bool http)
        {
            StringBuilder response = new StringBuilder();
            string charset = GetValue(bg.ck(543));
            string authzid = GetValue(bg.ck(519));
            string realm = GetValue(bg.ck(527));
            string nonce = GetValue(bg.ck(561));
            string cnonce = clientNonce;
            // HTTP mode always uses one fixed qop value; otherwise SelectQop chooses from what the
            // server offered.
            string qop = http ? bg.ck(571) : SelectQop();
            // With no digestUri, the URI is serviceType, a fixed separator and the realm; if the
            // challenge has no realm, the URI ends with the separator.
            string uri = digestUri != null ? digestUri : serviceType + bg.ck(572) + realm;
            // The nonce count is a constant, so every response from one instance carries the same
            // count.
            string nonceCount = bg.ck(546);
            string opaque = GetValue(bg.ck(555));
            string algorithm = GetValue(bg.ck(7699));
            // This runs before any field is appended, and it also sets expectedServerResponse as a
            // side effect.
            string digest = ComputeDigest(userName, password, qop, method, uri, http);
            if (charset.Length > 0)
            {
                response.Append(bg.ck(722) + charset + bg.ck(25278));
            }

            response.Append(bg.ck(731) + userName + bg.ck(25380));
            if (realm.Length > 0)
            {
                response.Append(bg.ck(710) + realm + bg.ck(25380));
            }

            if (nonce.Length > 0)
            {
                response.Append(bg.ck(716) + nonce + bg.ck(25380));
            }

            if (uri.Length > 0)
            {
                response.Append(bg.ck(25278) + uriName + bg.ck(762) + uri + bg.ck(25380));
            }

            if (algorithm.Length > 0)
            {
                response.Append(bg.ck(761) + algorithm + bg.ck(25380));
            }

            response.Append(bg.ck(747) + digest + bg.ck(25380));
            if (qop.Length > 0)
            {
                response.Append(bg.ck(660) + qop + bg.ck(25380));
            }

            // Unlike most other fields, the nonce count gets no trailing fragment after its value.
            if (nonceCount.Length > 0)
            {
                response.Append(bg.ck(668) + nonceCount);
            }

            if (cnonce.Length > 0)
            {
                response.Append(bg.ck(646) + cnonce + bg.ck(25380));
            }

            if (authzid.Length > 0)
            {
                response.Append(bg.ck(653) + authzid + bg.ck(25380));
            }

            if (opaque.Length > 0)
            {
                response.Append(bg.ck(697) + opaque + bg.ck(25380));
            }

            // Base64 output is encoded with the charset chosen in EncodeResponse; plain output is
            // returned as built.
            if (useBase64)
            {
                return EncodeResponse(response.ToString());
            }

            return response.ToString();
        }

        /// <summary>
        /// Returns the first entry of the preferred list that appears among the offered values, or
        /// the default when nothing is offered or nothing matches.
        /// </summary>
        internal string SelectQop()
        {
            string result = bg.ck(571);
            string offered = GetValue(bg.ck(676));
            if (offered.Length == 0)
            {
                return result;
            }

            // Matching against the preferred names is exact and case-sensitive, because
            // Array.IndexOf compares with string equality.
            string[] offeredValues = offered.Split(new char[] { ' ', ',', '\t', '\r', '\n' });
            string[] preferred = new string[] { bg.ck(680), bg.ck(571) };
            // The order of the preferred list sets priority: when both names are offered, the
            // first one wins.
            for (int i = 0; i < preferred.Length; i++)
            {
                if (Array.IndexOf(offeredValues, preferred[i]) >= 0)
                {
                    result = preferred[i];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Picks one encoding name when the challenge named no charset and another when it did,
        /// then Base64-encodes the bytes that encoding produces.
        /// </summary>
        private string EncodeResponse(string response)
        {
            int charsetLength = GetValue(bg.ck(543)).Length;
            string encodingName;
            byte[] bytes;

            if (charsetLength == 0)
            {
                encodingName = bg.ck(21262);
            }
            else
            {
                encodingName = bg.ck(21137);
            }

            bytes = qhzro.uiugf(encodingName).GetBytes(response);
            return Convert.ToBase64String(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Builds A1 from the credentials and A2 from the method and URI, then hashes them together
        /// with the nonce, nonce count, client nonce and qop. Returns the client digest as hex and
        /// stores the matching server value.
        /// </summary>
        private string ComputeDigest(string userName, string password, string qop, string method, string uri, bool http)
        {
            string authzid = GetValue(bg.ck(519));
            string realm = GetValue(bg.ck(527));
            string nonce = GetValue(bg.ck(561));
            string cnonce = clientNonce;
            string nonceCount = bg.ck(546);
            string algorithm = GetValue(bg.ck(7699));
            // Credentials become one char per byte, so ToLatin1Bytes later yields exactly the
            // encoded bytes; EncodeCredential throws when they cannot be encoded.
            userName = EncodeCredential(userName);
            password = EncodeCredential(password);
            string a1 = userName + bg.ck(849) + realm + bg.ck(849) + password;
            byte[] hash = md5.ftxuz(ToLatin1Bytes(a1));
            // Only when the algorithm value matches this constant, ignoring case, is the first
            // hash folded together with the nonce, the client nonce and an optional authzid into a
            // second hash.
            if (string.Compare(algorithm, bg.ck(855), StringComparison.OrdinalIgnoreCase) == 0)
            {
                // HTTP mode feeds the first hash in as hex text; otherwise its 16 raw bytes go in
                // as chars.
                if (http)
                {
                    a1 = ToHex(hash) + bg.ck(849) + nonce + bg.ck(849) + cnonce;
                }
                else
                {
                    a1 = ToLatin1String(hash) + bg.ck(849) + nonce + bg.ck(849) + cnonce;
                }

                if (authzid.Length > 0)
                {
                    a1 = a1 + bg.ck(849) + authzid;
                }

                hash = md5.ftxuz(ToLatin1Bytes(a1));
            }

            // From here on, A1 is the lowercase hex of whichever hash was computed last.
            a1 = ToHex(hash);
            string clientA2 = null;
            string serverA2 = null;
            string qopLower = qop.ToLower(CultureInfo.InvariantCulture);
            // The default qop, or any qop that is neither of the two other recognized names, uses
            // A2 without a suffix; those two names add a fixed suffix. The comparison uses the
            // lowercased qop, but the original qop text goes into the digest.
            if (qopLower == bg.ck(571) || !(qopLower == bg.ck(680)) && !(qopLower == bg.ck(860)))
            {
                clientA2 = method + bg.ck(849) + uri;
                // The server's A2 matches the client's but leaves out the method before the
                // separator.
                serverA2 = bg.ck(849) + uri;
            }
            else
            {
                clientA2 = method + bg.ck(849) + uri + bg.ck(842);
                serverA2 = bg.ck(849) + uri + bg.ck(842);
            }

            hash = md5.ftxuz(ToLatin1Bytes(clientA2));
            clientA2 = ToHex(hash);
            hash = md5.ftxuz(ToLatin1Bytes(serverA2));
            serverA2 = ToHex(hash);
            // The response digest is the hex MD5 of A1, nonce, nonce count, client nonce, qop and
            // the hashed client A2, joined by the separator.
            string digest = a1 + bg.ck(849) + nonce + bg.ck(849) + nonceCount + bg.ck(849) + cnonce + bg.ck(849) + qop +
   bg.ck(849) + clientA2;
            hash = md5.ftxuz(ToLatin1Bytes(digest));
            digest = ToHex(hash);
            // The same chain is built with the server A2 and kept for VerifyServerResponse.
            expectedServerResponse = a1 + bg.ck(849) + nonce + bg.ck(849) + nonceCount + bg.ck(849) + cnonce + bg.ck(849) + qop + bg.ck(849) +
                  serverA2;
            hash = md5.ftxuz(ToLatin1Bytes(expectedServerResponse));
            expectedServerResponse = ToHex(hash);
            return digest;
        }

        /// <summary>
        /// Characters that survive a Latin-1 round trip are returned as one char per byte.
        /// Otherwise the value is encoded with the response charset, one char per byte, if the
        /// server named a charset, and throws if it did not.
        /// </summary>
        private string EncodeCredential(string value)
        {
            Encoding latin1 = qhzro.uiugf(bg.ck(21262));
            byte[] bytes = latin1.GetBytes(value);
            bool roundTrips = latin1.GetString(bytes, 0, bytes.Length) == value;

            if (!roundTrips)
            {
                if (GetValue(bg.ck(543)).Length > 0)
                {
                    return ToLatin1String(qhzro.uiugf(bg.ck(21137)).GetBytes(value));
                }

                throw new CryptographicException(bg.ck(872));
            }

            return ToLatin1String(bytes);
        }

        /// <summary>
        /// Lowercasing with the invariant culture keeps the output independent of the current
        /// culture.
        /// </summary>
        private static string ToHex(byte[] data)
        {
            return BitConverter.ToString(data).Replace(bg.ck(18532), "").ToLower(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns false when either marker is missing; invalid Base64 makes
        /// Convert.FromBase64String throw instead of returning false.
        /// </summary>
        public bool VerifyServerResponse(string serverResponse)
        {
            string decoded = ToLatin1String(System.Convert.FromBase64String(serverResponse));
            int index = decoded.IndexOf(bg.ck(1016));
            if (index < 0)
            {
                return false;
            }

            // The second search starts 7 chars past the start of the first marker.
            index = decoded.IndexOf(bg.ck(25405), index + 7);
            if (index < 0)
            {
                return false;
            }

            // Everything after the second marker must equal the stored hex exactly, so any
            // trailing characters make the check fail.
            return decoded.Substring(index + 1) == expectedServerResponse;
        }

        /// <summary>
        /// A missing name yields an empty string, and callers treat that as absent through their
        /// length checks.
        /// </summary>
        internal string GetValue(string name)
        {
            name = name.ToUpper(CultureInfo.InvariantCulture);
            if (values.ContainsKey(name))
            {
                return values[name];
            }

            return "";
        }

        /// <summary>
        /// Scans name=value pairs from left to right. A missing '=', an empty name, a trailing '='
        /// or an unclosed quote stops parsing and keeps the pairs read so far, but a repeated name
        /// makes Dictionary.Add throw.
        /// </summary>
        private void ParseChallenge()
        {
            int start = 0;
            while (true)
            {
                int equals = challenge.IndexOf('=', start);
                // No '=' left (-1), or an '=' right at start (an empty name), ends the loop.
                if (equals <= start)
                {
                    break;
                }

                string name = challenge.Substring(start, equals - start).Trim();
                // A trailing '=' with nothing after it is dropped.
                if (equals + 1 >= challenge.Length)
                {
                    break;
                }

                int end;
                string value;
                // For a quoted value, end is the closing quote, so the search for the next
                // separator starts after the quoted text and separators inside quotes do not split
                // the value.
                if (challenge[equals + 1] == '\"')
                {
                    end = ParseQuoted(challenge, equals + 1, out value);
                    if (end < 0)
                    {
                        break;
                    }
                }
                else
                {
                    // An unquoted value runs to the next separator or to the end of the text, and
                    // it is trimmed.
                    int valueStart = equals + 1;
                    end = challenge.IndexOf(bg.ck(21573), valueStart);
                    if (end < 0)
                    {
                        end = challenge.Length;
                    }

                    value = challenge.Substring(valueStart, end - valueStart).Trim();
                }

                values.Add(name.ToUpper(CultureInfo.InvariantCulture), value);
                // When no separator follows, IndexOf returns -1 and start becomes 0; for example,
                // the challenge a=1 parses one pair and then the loop stops.
                start = challenge.IndexOf(bg.ck(21573), end) + 1;
                if (start <= 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the index of the closing quote and the unescaped value, or -1 if the quote is
        /// never closed; position must point at an opening quote, otherwise this throws.
        /// </summary>
        private int ParseQuoted(string text, int position, out string value)
        {
            value = null;
            if (text[position] != '\"')
            {
                throw new InvalidOperationException(roihn.ihwnc(bg.ck(992), position));
            }

            int start = position + 1;
            if (start >= text.Length)
            {
                return -1;
            }

            int end = text.IndexOf('\"', start);
            if (end < 0)
            {
                return -1;
            }

            // A quote preceded by a backslash counts as escaped, so the search moves on to the
            // next quote.
            while (challenge[end - 1] == '\\')
            {
                if (end + 1 >= challenge.Length)
                {
                    return -1;
                }

                end = challenge.IndexOf('\"', end + 1);
                if (end < 0)
                {
                    return -1;
                }
            }

            value = challenge.Substring(start, end - start);
            value = Unescape(value);
            return end;
        }

        /// <summary>
        /// Removes each backslash and keeps the char after it literally. For example, a\"b becomes
        /// a"b, a doubled backslash becomes one backslash, and a lone trailing backslash is
        /// dropped.
        /// </summary>
        private string Unescape(string text)
        {
            int index = text.IndexOf('\\');
            if (index < 0)
            {
                return text;
            }

            int last = 0;
            StringBuilder result = new StringBuilder();
            while (index >= 0)
            {
                result.Append(text.Substring(last, index - last));
                last = index + 1;
                // Searching from last + 1 skips the escaped char itself, so an escaped backslash
                // is kept instead of starting a new escape.
                if (last + 1 < text.Length)
                {
                    index = text.IndexOf('\\', last + 1);
                }
                else
                {
                    index = -1;
                }
            }

            result.Append(text.Substring(last));
            return result.ToString();
        }

        /// <summary>
        /// Each char is cast to a byte, which keeps only its low 8 bits, so chars above 255 lose
        /// their high bits.
        /// </summary>
        private static byte[] ToLatin1Bytes(string text)
        {
            byte[] bytes = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                bytes[i] = (byte)text[i];
            }

            return bytes;
        }

        /// <summary>
        /// This is the inverse of ToLatin1Bytes: each byte becomes the char with the same value,
        /// 0–255.
        /// </summary>
        private static string ToLatin1String(byte[] data)
        {
            char[] chars = new char[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                chars[i] = (char)data[i];
            }

            return new string(chars);
        }
    }

}
