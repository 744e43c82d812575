/*
 * Loads fvrur keys from raw bytes by trying formats in turn. First the whole input as base-64,
 * then the bytes as a key fvrur reads directly, then the bytes as a cfqvs container. Last, the
 * input is read as UTF-8 text and scanned with KeyLinePattern for authorized_keys-style lines.
 * Each attempt returns an mqrvs built with pqkln from a message or jfryy from a value, and the
 * first result with mowlp set is returned. ToSingleArray wraps single keys in a one-element array.
 * LoadKeys and LoadKeysFromFile pass ewsqe a CryptographicException factory before calling tupve.
 */
using System;
using System.Buffers;
using System.Buffers.Text;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Rebex.Security.Certificates;

namespace selmeza
{
    public static class PrivateKeyLoader
    {
        private const string KeyGroupName = "key";
        private const string CommentGroupName = "comment";
        private const string SupportedFormatsMessage = "Supported formats are SSH2, PKCS#8, authorized_keys and base-64 encoded raw keys.";
        private static readonly Regex KeyLinePattern = new Regex(
            ag.aw(9925),
            RegexOptions.Multiline | RegexOptions.Compiled
        );

        public static fvrur[] LoadKeys(ReadOnlySpan<byte> p0)
        {
            mqrvs<fvrur[], string> result = TryLoadKeys(p0);
            result.ewsqe(message => new CryptographicException(message));
            return result.tupve();
        }

        public static fvrur[] LoadKeysFromFile(string p0)
        {
            string path = p0;
            byte[] data = File.ReadAllBytes(path);
            mqrvs<fvrur[], string> result = TryLoadKeys(data);
            // The file variant builds its exception text from the path alone and drops the parse
            // message.
            result.ewsqe(message => new CryptographicException(ag.aw(8613) + path + ag.aw(8578)));
            return result.tupve();
        }

        public static string GetFingerprint(
            fvrur p0,
            bool p1 = false
        )
        {
            string fingerprint = p0.zufnu.onomt((SignatureHashAlgorithm)4, true);
            // When p1 is false the bare fingerprint is returned; otherwise a prefix string is put
            // in front of it.
            if (!p1)
            {
                return fingerprint;
            }

            return ag.aw(10209) + fingerprint;
        }

        public static mqrvs<fvrur[], string> TryLoadKeys(ReadOnlySpan<byte> p0)
        {
            // Base-64 is tried first on the original span; its length-multiple-of-4 check rejects
            // other inputs before any decoding.
            mqrvs<fvrur, string> encoded = TryParseBase64Key(p0);
            if (encoded.mowlp)
                return encoded.bkhtt<fvrur[]>(ToSingleArray);

            // One copied array serves both the direct parse and the container parse, because both
            // take byte arrays.
            byte[] data = p0.ToArray();
            mqrvs<fvrur, string> raw = TryParseKey(data);
            if (raw.mowlp)
                return raw.bkhtt<fvrur[]>(ToSingleArray);

            mqrvs<fvrur, string> container = TryParseKeyContainer(data);
            if (container.mowlp)
                return container.bkhtt<fvrur[]>(ToSingleArray);

            // The input is trimmed of surrounding whitespace before KeyLinePattern matching.
            string text = Encoding.UTF8.GetString(p0).Trim();
            mqrvs<fvrur[], string> authorizedKeys = ParseAuthorizedKeys(text);
            if (authorizedKeys.mowlp)
            {
                return authorizedKeys;
            }

            // Reached only when every format fails; the messages of the individual failures are
            // discarded.
            return mqrvs<fvrur[], string>.pqkln(ag.aw(10233));
        }

        public static mqrvs<fvrur, string> TryParseKey(byte[] p0)
        {
            ArgumentNullException.ThrowIfNull(p0, ag.aw(10090));
            fvrur key;
            try
            {
                key = new fvrur(p0);
                // Exceptions from the constructor or from UnquoteComment become an error result
                // whose message is a prefix plus the exception message.
                UnquoteComment(key);
            }
            catch (Exception ex)
            {
                return mqrvs<fvrur, string>.pqkln(ag.aw(10083) + ex.Message);
            }

            return mqrvs<fvrur, string>.jfryy(key);
        }

        private static mqrvs<fvrur, string> TryParseKeyContainer(byte[] p0)
        {
            ArgumentNullException.ThrowIfNull(p0, ag.aw(10077));
            cfqvs container = new cfqvs();
            using (MemoryStream stream = new MemoryStream(p0))
            {
                try
                {
                    // Only loading the container is guarded; an exception from new
                    // fvrur(container) below propagates to the caller.
                    container.oexub(stream);
                }
                catch (Exception ex)
                {
                    return mqrvs<fvrur, string>.pqkln(ag.aw(10073) + ex.Message);
                }

                return mqrvs<fvrur, string>.jfryy(new fvrur(container));
            }
        }

        public static mqrvs<fvrur, string> TryParseBase64Key(ReadOnlySpan<byte> p0)
        {
            // Padded base-64 always has a length divisible by 4. The rented size is the decoded
            // maximum: 100 characters decode into at most 75 bytes.
            if (p0.Length % 4 != 0)
            {
                return mqrvs<fvrur, string>.pqkln(ag.aw(9895));
            }

            byte[] buffer = ArrayPool<byte>.Shared.Rent(p0.Length / 4 * 3);
            // written is the real decoded count, which can be below the estimate when padding is
            // present: "QQ==" yields 1 byte from a 3-byte estimate.
            OperationStatus status = Base64.DecodeFromUtf8(p0, buffer, out _, out int written, true);
            switch (status)
            {
                case OperationStatus.Done:
                    // ArrayPool may hand out a larger array than requested, so the buffer is
                    // parsed directly only when its length equals written. Otherwise the decoded
                    // bytes are copied out and the rented array goes back to the pool cleared.
                    if (buffer.Length == written)
                        return TryParseKey(buffer);
                    byte[] decoded = buffer[..written];
                    ArrayPool<byte>.Shared.Return(buffer, true);
                    return TryParseKey(decoded);
                case OperationStatus.InvalidData:
                    return mqrvs<fvrur, string>.pqkln(ag.aw(9880));
                case OperationStatus.NeedMoreData:
                    return mqrvs<fvrur, string>.pqkln(ag.aw(9895));
                default:
                    throw new InvalidOperationException();
            }
        }

        public static mqrvs<fvrur, string> TryParseBase64Key(string p0)
        {
            // Unlike the span overload, this one trims surrounding whitespace before the length
            // check.
            p0 = p0.Trim();
            if (p0.Length % 4 != 0)
            {
                return mqrvs<fvrur, string>.pqkln(ag.aw(9895));
            }

            byte[] buffer = ArrayPool<byte>.Shared.Rent(p0.Length / 4 * 3);
            if (!Convert.TryFromBase64String(p0, buffer, out int written))
                return mqrvs<fvrur, string>.pqkln(ag.aw(9880));
            // When the rented array fits exactly it is parsed in place, and it goes back to the
            // pool only if the result's ovpoy is set.
            if (buffer.Length == written)
            {
                mqrvs<fvrur, string> result = TryParseKey(buffer);
                if (result.ovpoy)
                    ArrayPool<byte>.Shared.Return(buffer, true);
                return result;
            }

            byte[] decoded = buffer[..written];
            ArrayPool<byte>.Shared.Return(buffer, true);
            return TryParseKey(decoded);
        }

        private static void UnquoteComment(fvrur p0)
        {
            string comment = p0.tdwik;
            if (comment == null)
            {
                return;
            }

            int length = comment.Length;
            // Strips one pair of enclosing double quotes, so "\"work\"" becomes work. A lone quote
            // character stays unchanged because the length must be at least 2.
            if (length >= 2 && comment[0] == '"' && comment[length - 1] == '"')
            {
                p0.tdwik = comment.Substring(1, length - 2);
            }
        }

        internal static fvrur[] ToSingleArray(fvrur p0) => new fvrur[] { p0 };

        private static mqrvs<fvrur[], string> ParseAuthorizedKeys(string p0)
        {
            // Matches become value/comment pairs, and pairs with an equal cwlcj are dropped,
            // keeping the first occurrence. The remaining pairs are then turned into keys.
            fvrur[] keys = KeyLinePattern.Matches(p0)
                .Select(ParseKeyLine)
                .DistinctBy(entry => entry.cwlcj)
                .Select(CreateKey)
                .ToArray();
            if (keys.Length == 0)
            {
                return mqrvs<fvrur[], string>.pqkln(ag.aw(9975));
            }

            return mqrvs<fvrur[], string>.jfryy(keys);
        }

        private static sikqz<string, string> ParseKeyLine(Match p0)
        {
            Group commentGroup = p0.Groups[ag.aw(8621)];
            // A missing comment group yields null rather than an empty string, so such keys keep a
            // null tdwik.
            string comment = commentGroup.Success ? commentGroup.Value.Trim() : null;
            return new sikqz<string, string>(p0.Groups[ag.aw(10077)].Value, comment);
        }

        private static fvrur CreateKey(sikqz<string, string> p0)
        {
            // Convert.FromBase64String throws FormatException on invalid text, and nothing on this
            // path catches it, so the exception reaches the caller of TryLoadKeys.
            byte[] data = Convert.FromBase64String(p0.cwlcj);
            return new fvrur(data)
            {
                tdwik = p0.sxldm
            };
        }
    }
}
