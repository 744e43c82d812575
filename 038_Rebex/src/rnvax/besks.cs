/*
 * Translates between algorithm identifiers and their string names for hashes, symmetric ciphers,
 * padding schemes, signature formats and public-key host key algorithms. Most methods are pure
 * lookups: a switch or a chain of exact string comparisons maps each accepted alias to one value.
 * Unknown input yields null, 0, an Unsupported member, a -1 cast to the enum, or an exception. The
 * host-key methods rest on a few tables: lcnoh describes a recognized name, bekmo and uwzyv reduce
 * curve aliases to two canonical spellings, and GetKeyAndCurveNames feeds kmpvx and sqpbq when
 * they build jvstm keys. mkhpf works the other way, composing a name from algorithm, curve and
 * length. All members are static and share no state, so call order never matters.
 */
using Rebex.Security.Cryptography;

#pragma warning disable 1591

namespace rnvax
{
    using System;
    using System.Security;
    using System.Security.Cryptography;
    using System.Runtime.CompilerServices;
    using Rebex.Security.Certificates;

    /// <summary>
    /// Provides algorithm-name conversions.
    /// </summary>
    /// <exclude/>
    internal static class besks
    {
        #region Constants

        /// <summary>
        /// Consecutive public integer constants numbered 1 through 9.
        /// </summary>
        public const int ggjce = 1;
        public const int mclub = 2;
        public const int ytjcs = 3;
        public const int caohe = 4;
        public const int rldoi = 5;
        public const int meofl = 6;
        public const int xzfxv = 7;
        public const int uhjee = 8;
        public const int niigg = 9;

        #endregion

        #region Hash Algorithms

        /// <summary>
        /// Maps each of the seven accepted szmvg members to a name. Any other value makes
        /// hjjcl.lumky build the exception that is thrown, with ap.bk(766) as the first argument
        /// and the rejected value as the second. gtbrr lists the same seven strings in the same
        /// order, and bvvgf returns these strings for HashingAlgorithmId values.
        /// </summary>
        public static string qzrap(szmvg algorithm)
        {
            switch (algorithm)
            {
                case szmvg.xbffe: return ap.bk(553);
                case szmvg.uzxoj: return ap.bk(531);
                case szmvg.kvczz: return ap.bk(543);
                case szmvg.hcfji: return ap.bk(538);
                case szmvg.rbvye: return ap.bk(515);
                case szmvg.ofzuj: return ap.bk(524);
                case szmvg.ptjqw: return ap.bk(757);
                default: throw hjjcl.lumky(ap.bk(766), algorithm, ap.bk(17041));
            }
        }

        /// <summary>
        /// Builds a new array on every call, so a caller that changes it affects no other caller.
        /// The entries and their order match the cases of qzrap.
        /// </summary>
        public static string[] gtbrr()
        {
            return new string[] { ap.bk(553), ap.bk(531), ap.bk(543), ap.bk(538), ap.bk(515), ap.bk(524), ap.bk(757) };
        }

        /// <summary>
        /// Checks whether <paramref name="hashAlgorithm"/> is supported.
        /// </summary>
        /// <param name="hashAlgorithm">Hash algorithm to check.</param>
        /// <param name="paramName">Name of the parameter as it should appear in the resulting exception.</param>
        /// <exception cref="ArgumentException">If <paramref name="hashAlgorithm"/> is not supported.</exception>
        public static void fuoxf(szmvg hashAlgorithm, string paramName)
        {
            // Accepts exactly the seven members that qzrap can name. Unlike qzrap, the exception
            // carries the caller's parameter name, so it refers to the caller's own argument.
            switch (hashAlgorithm)
            {
                case szmvg.kvczz:
                case szmvg.hcfji:
                case szmvg.rbvye:
                case szmvg.ofzuj:
                case szmvg.ptjqw:
                case szmvg.uzxoj:
                case szmvg.xbffe:
                    break;

                default:
                    throw hjjcl.lumky(paramName, hashAlgorithm, ap.bk(17041));
            }
        }

        #endregion

        #region SSH namespace

        /// <summary>
        /// Builds a jvstm public key object for a host key algorithm name and passes hashAlgorithm
        /// through to whichever factory is chosen. Names with the ap.bk(740) or ap.bk(736) prefix
        /// are handled by dedicated factories. All other names go to GetKeyAndCurveNames, which
        /// throws CryptographicException for names it does not list.
        /// </summary>
        public static jvstm kmpvx(string host, SignatureHashAlgorithm? hashAlgorithm)
        {
            // This is an ordinal, case-sensitive prefix test. Any length suffix is dropped, so the
            // name mkhpf builds for RSA with 2048 bits (ap.bk(740) followed by 2048) becomes just
            // ap.bk(740) and matches the next check.
            if (host.StartsWith(ap.bk(740), StringComparison.Ordinal))
                host = ap.bk(740);
            else if (host.StartsWith(ap.bk(736), StringComparison.Ordinal))
                host = ap.bk(736);

            // The bare prefix and the alternative ap.bk(748) both select jvstm.axzzd.
            if (host == ap.bk(740) || host == ap.bk(748))
                return jvstm.axzzd(hashAlgorithm);

            // Likewise, the bare ap.bk(736) and the alternative ap.bk(724) both select
            // jvstm.yfzad.
            if (host == ap.bk(736) || host == ap.bk(724))
                return jvstm.yfzad(hashAlgorithm);

            // mkhpf returns exactly this name for DiffieHellman keys, but such a name cannot be
            // turned into a key here and is refused.
            if (host == ap.bk(732))
                throw new CryptographicException(ap.bk(729));

            // Only names listed in GetKeyAndCurveNames get past this call. The public key name and
            // curve name it yields go to jvstm.fuwww together with the hash algorithm.
            GetKeyAndCurveNames(host, out string pubKeyName, out string curveName);
            return jvstm.fuwww(pubKeyName, curveName, hashAlgorithm);
        }

        /// <summary>
        /// Determines whether the specified host key algorithm is supported.
        /// </summary>
        /// <param name="host">Host key algorithm name.</param>
        /// <param name="keyAlgorithm">Returns key algorithm.</param>
        /// <param name="keyLength">Returns length of the key in bits.</param>
        public static bool ejyhb(string host, out AsymmetricKeyAlgorithmId keyAlgorithm, out int keyLength)
        {
            // A null name is reported as unsupported without throwing. keyLength is set to 0 and
            // keyAlgorithm to its default value.
            if (host == null)
            {
                keyAlgorithm = default;
                keyLength = 0;
                return false;
            }

            // Names with the ap.bk(740) or ap.bk(736) prefix carry their length inside the name
            // itself. Every other name is looked up in the fixed table of lcnoh.
            if (host.StartsWith(ap.bk(740), StringComparison.Ordinal))
            {
                keyAlgorithm = AsymmetricKeyAlgorithmId.RSA;
            }
            else if (host.StartsWith(ap.bk(736), StringComparison.Ordinal))
            {
                keyAlgorithm = AsymmetricKeyAlgorithmId.DSA;
            }
            else
            {
                // For table names, keyAlgorithm and keyLength come straight from lcnoh, for
                // example 521 bits for the ap.bk(955) entry. On a miss, lcnoh returns false and
                // leaves keyAlgorithm as ECDsa and keyLength as 0.
                return lcnoh(host, out _, out keyAlgorithm, out _, out keyLength, out _, out _, out _);
            }

            // recognized variable-length key?
            if (!yvhib.dnrui(host.Substring(3), out keyLength))
                return false;

            // This is reached only after yvhib.dnrui has accepted the text that follows the first
            // three characters and produced keyLength from it. keyAlgorithm was already set by the
            // prefix test above.
            return true;  // supported
        }

        /// <summary>
        /// Uses the same key-and-curve lookup as the fallback in kmpvx, but builds the jvstm
        /// through pgqry with both names cast to ukhpk and no hash algorithm. Names outside the
        /// list of GetKeyAndCurveNames make it throw CryptographicException, and so do the
        /// ap.bk(740) and ap.bk(736) families.
        /// </summary>
        public static jvstm sqpbq(string hostKeyAlgorithmName)
        {
            GetKeyAndCurveNames(hostKeyAlgorithmName, out string pubKeyName, out string curveName);
            return jvstm.pgqry((ukhpk)pubKeyName, (ukhpk)curveName);
        }

        /// <summary>
        /// Central table of fixed-size host key algorithm names. Each branch accepts one to three
        /// exact, case-sensitive aliases and reports the first alias as curveName. It also gives
        /// the key algorithm, a format name (the same value bekmo returns for that family), the key
        /// size in bits, sigLength, ecSecretLength and the hash. In every entry sigLength is the
        /// key size in bytes, rounded up: 256 gives 32, 384 gives 48, 521 gives 66 and 512 gives
        /// 64. ecSecretLength departs from that only in the ap.bk(675) entry and the 521-bit
        /// entries, where it is 64.
        /// </summary>
        public static bool lcnoh(
          string hostKeyAlgName,
          out string curveName,
          out AsymmetricKeyAlgorithmId pubKeyAlgId,
          out string pubKeyFormat,
          out int pubKeyLength,
          out int sigLength,
          out int ecSecretLength,
          out HashingAlgorithmId hashAlgorithmId)
        {
            // This is the only entry that reports EdDsa, and it uses SHA512 even though its size
            // is 256 bits.
            if (hostKeyAlgName == ap.bk(675))
            {
                curveName = ap.bk(675);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.EdDsa;
                pubKeyFormat = ap.bk(24965);
                pubKeyLength = 256;
                sigLength = 32;
                ecSecretLength = 64;
                hashAlgorithmId = HashingAlgorithmId.SHA512;
                return true;
            }

            // This is the only entry with format ap.bk(3448), and it is classed as ECDH. mkhpf
            // likewise forces ECDH for that curve family.
            if (hostKeyAlgName == ap.bk(660) || hostKeyAlgName == ap.bk(890))
            {
                curveName = ap.bk(660);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDH;
                pubKeyFormat = ap.bk(3448);
                pubKeyLength = 256;
                sigLength = 32;
                ecSecretLength = 32;
                hashAlgorithmId = HashingAlgorithmId.SHA256;
                return true;
            }

            // This entry and the ap.bk(3199) entry below share format ap.bk(3436) and all sizes;
            // only the algorithm differs (ECDsa here, ECDH there). The 384-bit entries for
            // ap.bk(979) and ap.bk(3180) pair up the same way, and so do the 521-bit entries for
            // ap.bk(955) and ap.bk(3161).
            if (hostKeyAlgName == ap.bk(779) || hostKeyAlgName == ap.bk(872) || hostKeyAlgName == ap.bk(823))
            {
                curveName = ap.bk(779);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDsa;
                pubKeyFormat = ap.bk(3436);
                pubKeyLength = 256;
                sigLength = 32;
                ecSecretLength = 32;
                hashAlgorithmId = HashingAlgorithmId.SHA256;
                return true;
            }

            if (hostKeyAlgName == ap.bk(979) || hostKeyAlgName == ap.bk(861) || hostKeyAlgName == ap.bk(803))
            {
                curveName = ap.bk(979);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDsa;
                pubKeyFormat = ap.bk(3416);
                pubKeyLength = 384;
                sigLength = 48;
                ecSecretLength = 48;
                hashAlgorithmId = HashingAlgorithmId.SHA384;
                return true;
            }

            if (hostKeyAlgName == ap.bk(955) || hostKeyAlgName == ap.bk(834) || hostKeyAlgName == ap.bk(799))
            {
                curveName = ap.bk(955);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDsa;
                pubKeyFormat = ap.bk(3403);
                // 521 bits rounded up to whole bytes is 66, which gives sigLength 66, while
                // ecSecretLength stays at 64.
                pubKeyLength = 521;
                sigLength = 66;
                ecSecretLength = 64;
                hashAlgorithmId = HashingAlgorithmId.SHA512;
                return true;
            }

            if (hostKeyAlgName == ap.bk(3199) || hostKeyAlgName == ap.bk(829) || hostKeyAlgName == ap.bk(999))
            {
                curveName = ap.bk(3199);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDH;
                pubKeyFormat = ap.bk(3436);
                pubKeyLength = 256;
                sigLength = 32;
                ecSecretLength = 32;
                hashAlgorithmId = HashingAlgorithmId.SHA256;
                return true;
            }

            if (hostKeyAlgName == ap.bk(3180) || hostKeyAlgName == ap.bk(809) || hostKeyAlgName == ap.bk(975))
            {
                curveName = ap.bk(3180);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDH;
                pubKeyFormat = ap.bk(3416);
                pubKeyLength = 384;
                sigLength = 48;
                ecSecretLength = 48;
                hashAlgorithmId = HashingAlgorithmId.SHA384;
                return true;
            }

            if (hostKeyAlgName == ap.bk(3161) || hostKeyAlgName == ap.bk(773) || hostKeyAlgName == ap.bk(919))
            {
                curveName = ap.bk(3161);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDH;
                pubKeyFormat = ap.bk(3403);
                pubKeyLength = 521;
                sigLength = 66;
                ecSecretLength = 64;
                hashAlgorithmId = HashingAlgorithmId.SHA512;
                return true;
            }

            // The entries for ap.bk(3126), ap.bk(3115) and ap.bk(3072) are ECDsa with formats
            // ap.bk(3390), ap.bk(3369) and ap.bk(3331). The entries for ap.bk(3293), ap.bk(3251)
            // and ap.bk(3241) further down repeat those formats and sizes as ECDH.
            if (hostKeyAlgName == ap.bk(3126))
            {
                curveName = ap.bk(3126);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDsa;
                pubKeyFormat = ap.bk(3390);
                pubKeyLength = 256;
                sigLength = 32;
                ecSecretLength = 32;
                hashAlgorithmId = HashingAlgorithmId.SHA256;
                return true;
            }

            if (hostKeyAlgName == ap.bk(3115))
            {
                curveName = ap.bk(3115);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDsa;
                pubKeyFormat = ap.bk(3369);
                pubKeyLength = 384;
                sigLength = 48;
                ecSecretLength = 48;
                hashAlgorithmId = HashingAlgorithmId.SHA384;
                return true;
            }

            if (hostKeyAlgName == ap.bk(3072))
            {
                curveName = ap.bk(3072);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDsa;
                pubKeyFormat = ap.bk(3331);
                pubKeyLength = 512;
                sigLength = 64;
                ecSecretLength = 64;
                hashAlgorithmId = HashingAlgorithmId.SHA512;
                return true;
            }

            // This entry and the ap.bk(899) entry below both use format ap.bk(3581) with identical
            // 256-bit ECDsa values. They differ only in the curveName they report.
            if (hostKeyAlgName == ap.bk(655) || hostKeyAlgName == ap.bk(3301))
            {
                curveName = ap.bk(655);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDsa;
                pubKeyFormat = ap.bk(3581);
                pubKeyLength = 256;
                sigLength = 32;
                ecSecretLength = 32;
                hashAlgorithmId = HashingAlgorithmId.SHA256;
                return true;
            }

            if (hostKeyAlgName == ap.bk(3293))
            {
                curveName = ap.bk(3293);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDH;
                pubKeyFormat = ap.bk(3390);
                pubKeyLength = 256;
                sigLength = 32;
                ecSecretLength = 32;
                hashAlgorithmId = HashingAlgorithmId.SHA256;
                return true;
            }

            if (hostKeyAlgName == ap.bk(3251))
            {
                curveName = ap.bk(3251);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDH;
                pubKeyFormat = ap.bk(3369);
                pubKeyLength = 384;
                sigLength = 48;
                ecSecretLength = 48;
                hashAlgorithmId = HashingAlgorithmId.SHA384;
                return true;
            }

            if (hostKeyAlgName == ap.bk(3241))
            {
                curveName = ap.bk(3241);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDH;
                pubKeyFormat = ap.bk(3331);
                pubKeyLength = 512;
                sigLength = 64;
                ecSecretLength = 64;
                hashAlgorithmId = HashingAlgorithmId.SHA512;
                return true;
            }

            if (hostKeyAlgName == ap.bk(899) || hostKeyAlgName == ap.bk(3215))
            {
                curveName = ap.bk(899);
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDsa;
                pubKeyFormat = ap.bk(3581);
                pubKeyLength = 256;
                sigLength = 32;
                ecSecretLength = 32;
                hashAlgorithmId = HashingAlgorithmId.SHA256;
                return true;
            }

            // In the fallback, pubKeyAlgId is ECDsa rather than the default value, so callers must
            // test the return value before using any output. The hashAlgorithmId of 0 is replaced
            // with SHA256 by jwuws.
            curveName = null;
            pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDsa;
            pubKeyFormat = null;
            pubKeyLength = 0;
            sigLength = 0;
            ecSecretLength = 0;
            hashAlgorithmId = 0;
            return false;
        }

        /// <summary>
        /// Composes a host key algorithm name from a key algorithm, an optional curve name and a
        /// key size. RSA and DSA names are a prefix followed by the decimal length: RSA with 2048
        /// bits gives ap.bk(740) followed by 2048. RSA needs 256 to 16384 bits, and DSA needs 256
        /// up to ocgfo.wlqcc(). DiffieHellman with 1024 to 4096 bits gives the fixed name
        /// ap.bk(732). ECDsa, ECDH and EdDsa start from a prefix and add a suffix chosen by the
        /// curve. Most failures throw when throwOnError is set and return null otherwise.
        /// </summary>
        public static string mkhpf(
          AsymmetricKeyAlgorithmId keyAlgorithmemnt,
          string curveName,
          int keyLength,
          bool throwOnError)
        {
            string prefix;

            switch (keyAlgorithmemnt)
            {
                case AsymmetricKeyAlgorithmId.ECDsa:
                    prefix = ap.bk(3552);
                    break;
                case AsymmetricKeyAlgorithmId.ECDH:
                    prefix = ap.bk(3562);
                    break;
                case AsymmetricKeyAlgorithmId.EdDsa:
                    prefix = ap.bk(3541);
                    break;
                case AsymmetricKeyAlgorithmId.DiffieHellman:
                    // is key length valid?
                    if (keyLength >= 1024 && keyLength <= 4096)
                        return ap.bk(732);
                    // A length outside the range is handled the same way as an unsupported
                    // algorithm.
                    goto default;

                case AsymmetricKeyAlgorithmId.RSA:
                    // is key length valid?
                    if (keyLength >= 256 && keyLength <= 16384)
                        return ap.bk(740) + keyLength.ToString();
                    goto default;

                case AsymmetricKeyAlgorithmId.DSA:
                    // is key length valid?
                    if (keyLength >= 256 && keyLength <= ocgfo.wlqcc())
                        return ap.bk(736) + keyLength.ToString();
                    goto default;

                default:
                    if (throwOnError)
                        throw new CryptographicException(ap.bk(3538));
                    return null;
            }

            // Curves are matched on the lowercase form made with hwkni.lhsbk, so callers may pass
            // any casing of an accepted spelling.
            curveName = curveName?.ToLower(hwkni.lhsbk);

            // pubKeyAlgId starts as the requested algorithm. Only the two curve families that
            // imply a particular algorithm (EdDsa or ECDH) change it.
            AsymmetricKeyAlgorithmId pubKeyAlgId = keyAlgorithmemnt;
            int curveKeyLength;

            // With no curve, keyLength is set to zero, which turns off the size check below, and
            // the bare prefix is returned.
            if (curveName == null)
            {
                curveKeyLength = 0;
                keyLength = 0;
            }
            else if (curveName == ap.bk(3529) || curveName == ap.bk(3502) || curveName == ap.bk(3436))
            {
                // curveKeyLength holds the size this curve implies; it is compared with keyLength
                // further down.
                curveKeyLength = 256;
                prefix += ap.bk(3600);
            }
            else if (curveName == ap.bk(3504) || curveName == ap.bk(3482) || curveName == ap.bk(3416))
            {
                curveKeyLength = 384;
                prefix += ap.bk(3585);
            }
            else if (curveName == ap.bk(3495) || curveName == ap.bk(3456) || curveName == ap.bk(3403))
            {
                curveKeyLength = 521;
                prefix += ap.bk(3826);
            }
            else if (curveName == ap.bk(24965) || curveName == ap.bk(3702) || curveName == ap.bk(3710))
            {
                // This family fixes the algorithm to EdDsa, so asking for it with ECDsa or ECDH
                // leads to the mismatch exception below.
                pubKeyAlgId = AsymmetricKeyAlgorithmId.EdDsa;
                curveKeyLength = 256;
                prefix += ap.bk(3811);
            }
            else if (curveName == ap.bk(3448) || curveName == ap.bk(3671) || curveName == ap.bk(3664))
            {
                // This family fixes the algorithm to ECDH, so asking for it with ECDsa or EdDsa
                // leads to the mismatch exception below.
                pubKeyAlgId = AsymmetricKeyAlgorithmId.ECDH;
                curveKeyLength = 256;
                prefix += ap.bk(3798);
            }
            else if (curveName == ap.bk(3653) || curveName == ap.bk(3390))
            {
                curveKeyLength = 256;
                prefix += ap.bk(3781);
            }
            else if (curveName == ap.bk(3637) || curveName == ap.bk(3369))
            {
                curveKeyLength = 384;
                prefix += ap.bk(3775);
            }
            else if (curveName == ap.bk(3621) || curveName == ap.bk(3331))
            {
                curveKeyLength = 512;
                prefix += ap.bk(3753);
            }
            else if (curveName == ap.bk(3476) || curveName == ap.bk(3581))
            {
                curveKeyLength = 256;
                prefix += ap.bk(3715);
            }
            else if (curveName == ap.bk(3605))
            {
                // ap.bk(3605) behaves like a null curve: no suffix is added and the size is not
                // checked.
                curveKeyLength = 0;
                keyLength = 0;
            }
            else
            {
                // An unrecognized curve spelling follows the usual throwOnError rule.
                if (throwOnError)
                    throw new CryptographicException(ap.bk(3955));

                return null;
            }

            // This check throws CryptographicException whatever the value of throwOnError.
            if (keyAlgorithmemnt != pubKeyAlgId)
            {
                // error
                throw new CryptographicException(ap.bk(3921));
            }

            // keyLength 0 means the caller sets no size limit. Otherwise the size must equal the
            // curve's: 384 with a 256-bit curve fails, while 256 passes.
            if (keyLength != 0)
            {
                if (keyLength != curveKeyLength)
                {
                    if (throwOnError)
                    {
                        throw new CryptographicException(ap.bk(3872));
                    }

                    return null;
                }
            }

            return prefix;
        }

        /// <summary>
        /// Gets the supported hash algorithm identifier for the specified <paramref name="keyAlgorithmId"/> and <paramref name="keyLength"/>.
        /// </summary>
        /// <param name="keyAlgorithmId">Key algorithm.</param>
        /// <param name="keyLength">Key length.</param>
        public static HashingAlgorithmId msbhb(AsymmetricKeyAlgorithmId keyAlgorithmId, int keyLength)
        {
            // RSA and DSA map to SHA1 whatever the length, and EdDsa maps to SHA512. ECDsa depends
            // on size: below 384 (such as 256, or even 0) gives SHA256, exactly 384 gives SHA384,
            // and anything larger (such as 512 or 521) gives SHA512. Every other algorithm, ECDH
            // included, falls back to SHA256.
            switch (keyAlgorithmId)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    return HashingAlgorithmId.SHA1;
                case AsymmetricKeyAlgorithmId.DSA:
                    return HashingAlgorithmId.SHA1;
                case AsymmetricKeyAlgorithmId.ECDsa:
                    if (keyLength < 384)
                        return HashingAlgorithmId.SHA256;
                    if (keyLength == 384)
                        return HashingAlgorithmId.SHA384;
                    return HashingAlgorithmId.SHA512;
                case AsymmetricKeyAlgorithmId.EdDsa:
                    return HashingAlgorithmId.SHA512;
                default:
                    return HashingAlgorithmId.SHA256;
            }
        }

        /// <summary>
        /// Takes only the hash from the lcnoh table. A name lcnoh does not recognize, null included
        /// since == handles null, gets SHA256.
        /// </summary>
        public static HashingAlgorithmId jwuws(string hostKeyAlgorithmName)
        {
            HashingAlgorithmId hostKeyInternalHashAlgorithmId;
            if (!lcnoh(
              hostKeyAlgorithmName,
              out _,
              out _,
              out _,
              out _,
              out _,
              out _,
              out hostKeyInternalHashAlgorithmId))
            {
                hostKeyInternalHashAlgorithmId = HashingAlgorithmId.SHA256;
            }

            return hostKeyInternalHashAlgorithmId;
        }

        /// <summary>
        /// Reduces each accepted alias of a curve or host key name to one canonical spelling per
        /// family: the values lcnoh reports as pubKeyFormat. Unknown names return null. hzevb and
        /// csdvy depend on these outputs, so changing a group changes what they accept.
        /// </summary>
        public static string bekmo(string name)
        {
            // The lowercasing uses hwkni.lhsbk and the comparisons after it are plain ==, so a
            // spelling listed below can match only if it is already in lowercase form.
            name = name.ToLower(hwkni.lhsbk);

            if (name == ap.bk(3854) || name == ap.bk(4090) || name == ap.bk(779) || name == ap.bk(3436) ||
                name == ap.bk(3199) || name == ap.bk(3529))
                return ap.bk(3436);

            if (name == ap.bk(4054) || name == ap.bk(979) || name == ap.bk(3180) || name == ap.bk(3504) ||
                name == ap.bk(3416))
                return ap.bk(3416);

            if (name == ap.bk(955) || name == ap.bk(4034) || name == ap.bk(3161) || name == ap.bk(3495) ||
                name == ap.bk(3403))
                return ap.bk(3403);

            if (name == ap.bk(3390) || name == ap.bk(3126) || name == ap.bk(3293) || name == ap.bk(3653))
                return ap.bk(3390);

            if (name == ap.bk(3115) || name == ap.bk(3251) || name == ap.bk(3637) || name == ap.bk(3369))
                return ap.bk(3369);

            if (name == ap.bk(3072) || name == ap.bk(3241) || name == ap.bk(3621) || name == ap.bk(3331))
                return ap.bk(3331);

            if (name == ap.bk(899) || name == ap.bk(3581) || name == ap.bk(655) || name == ap.bk(3301) ||
                name == ap.bk(3215) || name == ap.bk(3476))
                return ap.bk(3581);

            if (name == ap.bk(24965) || name == ap.bk(4030) || name == ap.bk(675) || name == ap.bk(3702))
                return ap.bk(24965);

            if (name == ap.bk(660) || name == ap.bk(3448) || name == ap.bk(890) || name == ap.bk(3671) ||
                name == ap.bk(3664))
                return ap.bk(3448);

            return null;
        }

        /// <summary>
        /// Gets the normalized name of the elliptic curve for the specified name.
        /// </summary>
        public static string uwzyv(string name)
        {
            // Groups nearly the same aliases as bekmo but returns a second set of spellings, such
            // as ap.bk(3529) and ap.bk(3504), each of which mkhpf accepts as a curve name. Unlike
            // bekmo, the first three groups here leave out ap.bk(3199), ap.bk(3180) and
            // ap.bk(3161), so those names return null.
            name = name.ToLower(hwkni.lhsbk);

            if (name == ap.bk(3854) || name == ap.bk(4090) || name == ap.bk(779) || name == ap.bk(3436) ||
                name == ap.bk(3529))
                return ap.bk(3529);

            if (name == ap.bk(4054) || name == ap.bk(979) || name == ap.bk(3504) || name == ap.bk(3416))
                return ap.bk(3504);

            if (name == ap.bk(955) || name == ap.bk(4034) || name == ap.bk(3495) || name == ap.bk(3403))
                return ap.bk(3495);

            if (name == ap.bk(3390) || name == ap.bk(3126) || name == ap.bk(3293) || name == ap.bk(3653))
                return ap.bk(3653);

            if (name == ap.bk(3115) || name == ap.bk(3251) || name == ap.bk(3637) || name == ap.bk(3369))
                return ap.bk(3637);

            if (name == ap.bk(3072) || name == ap.bk(3241) || name == ap.bk(3621) || name == ap.bk(3331))
                return ap.bk(3621);

            if (name == ap.bk(899) || name == ap.bk(3581) || name == ap.bk(655) || name == ap.bk(3301) ||
                name == ap.bk(3215) || name == ap.bk(3476))
                return ap.bk(3476);

            if (name == ap.bk(675) || name == ap.bk(3702) || name == ap.bk(24965) || name == ap.bk(4030))
                return ap.bk(3702);

            if (name == ap.bk(660) || name == ap.bk(890) || name == ap.bk(3671) || name == ap.bk(3664) ||
                name == ap.bk(3448))
                return ap.bk(3671);

            return null;
        }

        /// <summary>
        /// Gets the normalized name of the elliptic curve used by the specified public key.
        /// </summary>
        public static string vgjfe(jvstm pubKey)
        {
            // Null passes through both steps: a missing key, an unknown key type or unreadable
            // parameters all end as null. Otherwise the raw name is rewritten in the spelling
            // uwzyv uses; for example ap.bk(24965) becomes ap.bk(3702).
            string n = czppi(pubKey);
            if (n == null)
                return null;

            return uwzyv(n);
        }

        /// <summary>
        /// Gets the name of the elliptic curve used by the specified public key.
        /// </summary>
        public static string czppi(jvstm pubKey)
        {
            // Two key names are returned unchanged from pubKey.tbctj.xqquj before any algorithm
            // test. Every other key must report ECDsa from wxnix().
            if (pubKey == null)
                return null;

            string keyName = pubKey.tbctj.xqquj;
            if (keyName == ap.bk(24965))
                return ap.bk(24965);
            if (keyName == ap.bk(3448))
                return ap.bk(3448);

            if (pubKey.wxnix() != AsymmetricKeyAlgorithmId.ECDsa)
                return null;

            var keyParam = pubKey.ugyjl;
            // Parameters that are null, empty or that start with any other byte return null and
            // are not passed to cglzv.ilcml.
            if (keyParam == null || keyParam.Length < 1 || keyParam[0] != 0x06/*DER_OBJECT_ID*/)
                return null;

            // The name comes from the parsed parameters' niwcw.xqquj without normalization; vgjfe
            // applies uwzyv to it.
            return cglzv.ilcml(keyParam).niwcw.xqquj;
        }

        /// <summary>
        /// Normalizes through bekmo, then chooses by family. The ap.bk(3436), ap.bk(3390) and
        /// ap.bk(3581) families give SHA256; ap.bk(3416) and ap.bk(3369) give SHA384; ap.bk(3403),
        /// ap.bk(3331) and ap.bk(24965) give SHA512. These agree with lcnoh for the same formats.
        /// The ap.bk(3448) family and unknown names give Unsupported.
        /// </summary>
        public static SignatureHashAlgorithm hzevb(string keyAlgorithmName)
        {
            string name = bekmo(keyAlgorithmName);

            if (name == ap.bk(3436) || name == ap.bk(3390) || name == ap.bk(3581))
                return SignatureHashAlgorithm.SHA256;

            if (name == ap.bk(3416) || name == ap.bk(3369))
                return SignatureHashAlgorithm.SHA384;

            if (name == ap.bk(3403) || name == ap.bk(3331))
                return SignatureHashAlgorithm.SHA512;

            if (name == ap.bk(24965))
                return SignatureHashAlgorithm.SHA512;

            return SignatureHashAlgorithm.Unsupported;
        }

        #endregion

        #region NET namespace

        /// <summary>
        /// Matches a hash name in any casing, with several aliases leading to each result. Null and
        /// unknown names give 0. The ap.bk(4002) name gives the numeric value 9, which bvvgf turns
        /// back into ap.bk(553).
        /// </summary>
        public static HashingAlgorithmId zvnih(string name)
        {
            if (null == name)
                return 0;

            // Uppercasing with the invariant culture keeps matching independent of the current
            // thread culture.
            string upper = name.ToUpper(System.Globalization.CultureInfo.InvariantCulture);

            if (upper == ap.bk(4002))
                return (HashingAlgorithmId)9;

            if (upper == ap.bk(4012) || upper == ap.bk(3970) || upper == ap.bk(3984))
                return HashingAlgorithmId.SHA1;

            if (upper == ap.bk(3976) || upper == ap.bk(2092) || upper == ap.bk(2048))
                return HashingAlgorithmId.SHA224;

            if (upper == ap.bk(3990) || upper == ap.bk(3981) || upper == ap.bk(2145) || upper == ap.bk(2069) ||
                upper == ap.bk(2056))
                return HashingAlgorithmId.SHA256;

            if (upper == ap.bk(2138) || upper == ap.bk(2078) || upper == ap.bk(2288))
                return HashingAlgorithmId.SHA384;

            if (upper == ap.bk(2099) || upper == ap.bk(2055) || upper == ap.bk(2296))
                return HashingAlgorithmId.SHA512;

            if (upper == ap.bk(2272) || upper == ap.bk(2250))
                return HashingAlgorithmId.MD5;

            if (upper == ap.bk(2269) || upper == ap.bk(2230))
                return HashingAlgorithmId.MD4;

            return 0;
        }

        /// <summary>
        /// Returns a size for the signature hash. The value cast from 2 is answered directly with
        /// 36. Every other value is converted with jvwfw and sized by sdhwr.bdifa, and members that
        /// jvwfw does not map reach bdifa as 0. When bdifa returns null, the exception built by
        /// hjjcl.lumky is thrown.
        /// </summary>
        public static int koqmv(SignatureHashAlgorithm hashAlgorithm)
        {
            if (hashAlgorithm == (SignatureHashAlgorithm)2)
                return 36;

            int? hashSize = sdhwr.bdifa(jvwfw(hashAlgorithm));
            if (hashSize != null)
            {
                return hashSize.Value;
            }

            throw hjjcl.lumky(ap.bk(2226), hashAlgorithm, ap.bk(2238));
        }

        /// <summary>
        /// Maps seven SignatureHashAlgorithm members to HashingAlgorithmId, and nwfek is the
        /// inverse for the same seven. Anything else, Unsupported included, returns 0.
        /// </summary>
        public static HashingAlgorithmId jvwfw(SignatureHashAlgorithm hashAlgorithm)
        {
            switch (hashAlgorithm)
            {
                case SignatureHashAlgorithm.SHA1:
                    return HashingAlgorithmId.SHA1;
                case SignatureHashAlgorithm.SHA224:
                    return HashingAlgorithmId.SHA224;
                case SignatureHashAlgorithm.SHA256:
                    return HashingAlgorithmId.SHA256;
                case SignatureHashAlgorithm.SHA384:
                    return HashingAlgorithmId.SHA384;
                case SignatureHashAlgorithm.SHA512:
                    return HashingAlgorithmId.SHA512;
                case SignatureHashAlgorithm.MD5:
                    return HashingAlgorithmId.MD5;
                case SignatureHashAlgorithm.MD4:
                    return HashingAlgorithmId.MD4;
            }

            return 0;
        }

        /// <summary>
        /// Values outside the seven cases, such as the 9 that zvnih can return, give Unsupported.
        /// </summary>
        public static SignatureHashAlgorithm nwfek(HashingAlgorithmId hashAlgorithmId)
        {
            switch (hashAlgorithmId)
            {
                case HashingAlgorithmId.SHA1:
                    return SignatureHashAlgorithm.SHA1;
                case HashingAlgorithmId.SHA224:
                    return SignatureHashAlgorithm.SHA224;
                case HashingAlgorithmId.SHA256:
                    return SignatureHashAlgorithm.SHA256;
                case HashingAlgorithmId.SHA384:
                    return SignatureHashAlgorithm.SHA384;
                case HashingAlgorithmId.SHA512:
                    return SignatureHashAlgorithm.SHA512;
                case HashingAlgorithmId.MD5:
                    return SignatureHashAlgorithm.MD5;
                case HashingAlgorithmId.MD4:
                    return SignatureHashAlgorithm.MD4;
                default:
                    return SignatureHashAlgorithm.Unsupported;
            }
        }

        /// <summary>
        /// Converts the hash algorithm identifier to its name.
        /// </summary>
        /// <returns>Hash algorithm name.</returns>
        public static string qhmyy(HashingAlgorithmId hashAlgorithmId)
        {
            // Names the seven hashes with ap.bk indices that zvnih also compares against. Other
            // values fall back to the enum's own ToString text, so this method never returns null.
            switch (hashAlgorithmId)
            {
                case HashingAlgorithmId.SHA1:
                    return ap.bk(3970);
                case HashingAlgorithmId.SHA224:
                    return ap.bk(2048);
                case HashingAlgorithmId.SHA256:
                    return ap.bk(2056);
                case HashingAlgorithmId.SHA384:
                    return ap.bk(2288);
                case HashingAlgorithmId.SHA512:
                    return ap.bk(2296);
                case HashingAlgorithmId.MD5:
                    return ap.bk(2250);
                case HashingAlgorithmId.MD4:
                    return ap.bk(2230);
                default:
                    return hashAlgorithmId.ToString();
            }
        }

        /// <summary>
        /// Names seven symmetric ciphers, and other members fall back to ToString. qhnlu and yomfq
        /// use a separate set of ap.bk indices for the same algorithms.
        /// </summary>
        public static string holbv(SymmetricKeyAlgorithmId symmetricKeyAlgorithmId)
        {
            switch (symmetricKeyAlgorithmId)
            {
                case SymmetricKeyAlgorithmId.ArcTwo:
                    return ap.bk(2194);
                case SymmetricKeyAlgorithmId.ArcFour:
                    return ap.bk(2206);
                case SymmetricKeyAlgorithmId.AES:
                    return ap.bk(2202);
                case SymmetricKeyAlgorithmId.Blowfish:
                    return ap.bk(2182);
                case SymmetricKeyAlgorithmId.Twofish:
                    return ap.bk(2189);
                case SymmetricKeyAlgorithmId.DES:
                    return ap.bk(2421);
                case SymmetricKeyAlgorithmId.TripleDES:
                    return ap.bk(2417);
                default:
                    return symmetricKeyAlgorithmId.ToString();
            }
        }

        public static string rajjn(SignaturePaddingScheme scheme)
        {
            // Pkcs1 and Pss have fixed names, and any other scheme falls back to its ToString
            // text.
            switch (scheme)
            {
                case SignaturePaddingScheme.Pkcs1:
                    return ap.bk(2428);
                case SignaturePaddingScheme.Pss:
                    return ap.bk(2410);
                default:
                    return scheme.ToString();
            }
        }

        public static string skzty(EncryptionPaddingScheme scheme)
        {
            // Pkcs1 and Oaep have fixed names, and any other scheme falls back to its ToString
            // text.
            switch (scheme)
            {
                case EncryptionPaddingScheme.Pkcs1:
                    return ap.bk(2399);
                case EncryptionPaddingScheme.Oaep:
                    return ap.bk(2382);
                default:
                    return scheme.ToString();
            }
        }

        public static string buyca(SignatureFormat scheme)
        {
            // Pkcs and P1363 have fixed names, and any other format falls back to its ToString
            // text.
            switch (scheme)
            {
                case SignatureFormat.Pkcs:
                    return ap.bk(2355);
                case SignatureFormat.P1363:
                    return ap.bk(2363);
                default:
                    return scheme.ToString();
            }
        }

        #endregion

        #region String / Rebex namespace

        /// <summary>
        /// Converts hash algorithm ID to the string.
        /// </summary>
        public static string bvvgf(HashingAlgorithmId hashAlgorithmId)
        {
            // Returns the same strings as qzrap and gtbrr for SHA1, SHA224, SHA256, SHA384, SHA512
            // and MD5. MD4 uses ap.bk(2343), which is not in the gtbrr list, and the value 9 maps
            // to ap.bk(553). Unlike the methods above, unknown values give null instead of
            // ToString text.
            switch (hashAlgorithmId)
            {
                case HashingAlgorithmId.SHA1:
                    return ap.bk(543);
                case HashingAlgorithmId.SHA224:
                    return ap.bk(538);
                case HashingAlgorithmId.SHA256:
                    return ap.bk(515);
                case HashingAlgorithmId.SHA384:
                    return ap.bk(524);
                case HashingAlgorithmId.SHA512:
                    return ap.bk(757);
                case HashingAlgorithmId.MD5:
                    return ap.bk(531);
                case HashingAlgorithmId.MD4:
                    return ap.bk(2343);
                case (HashingAlgorithmId)9:
                    return ap.bk(553);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Converts asymmetric key algorithm ID to the string.
        /// </summary>
        public static string ragnm(AsymmetricKeyAlgorithmId keyAlgorithmId)
        {
            // Only RSA, DSA, ECDsa and EdDsa have names. ECDH, DiffieHellman and the -1 from mndtv
            // or myscj give null.
            switch (keyAlgorithmId)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    return ap.bk(2339);
                case AsymmetricKeyAlgorithmId.DSA:
                    return ap.bk(2351);
                case AsymmetricKeyAlgorithmId.ECDsa:
                    return ap.bk(2347);
                case AsymmetricKeyAlgorithmId.EdDsa:
                    return ap.bk(2325);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Converts name of the asymmetric key algorithm to the string.
        /// </summary>
        public static string lhszt(string keyAlgorithmName)
        {
            // Chains mndtv and ragnm, so any alias is rewritten to its algorithm's single name,
            // and an unknown alias (the -1 from mndtv) comes back as null.
            return ragnm(mndtv(keyAlgorithmName));
        }

        public static AsymmetricKeyAlgorithmId mndtv(string name)
        {
            // Matching is exact and case-sensitive with no lowercasing, unlike bekmo, and null
            // simply matches nothing. The ECDsa list includes ap.bk(2626), the public key name
            // that GetKeyAndCurveNames gives for elliptic-curve families, and several curve
            // aliases that bekmo also knows. ap.bk(3448) is not listed and so gives -1.
            if (name == ap.bk(2335) || name == ap.bk(2314) || name == ap.bk(2533) || name == ap.bk(2512) ||
                name == ap.bk(2506) || name == ap.bk(2468) || name == ap.bk(2462))
                return AsymmetricKeyAlgorithmId.RSA;

            if (name == ap.bk(2440) || name == ap.bk(2662))
                return AsymmetricKeyAlgorithmId.DSA;

            if (name == ap.bk(2644) || name == ap.bk(2626) || name == ap.bk(3854) || name == ap.bk(4090) ||
                name == ap.bk(4054) || name == ap.bk(4034))
                return AsymmetricKeyAlgorithmId.ECDsa;

            if (name == ap.bk(24965))
                return AsymmetricKeyAlgorithmId.EdDsa;

            return (AsymmetricKeyAlgorithmId)(-1);
        }

        /// <summary>
        /// Wraps myscj and turns its -1 result into an exception only when throwOnErr is set. The
        /// exception is built in the same way as the one in qzrap.
        /// </summary>
        public static AsymmetricKeyAlgorithmId rndgv(KeyAlgorithm keyAlgorithm, bool throwOnErr)
        {
            var result = myscj(keyAlgorithm);
            if (result == (AsymmetricKeyAlgorithmId)(-1) && throwOnErr)
                throw hjjcl.lumky(ap.bk(766), keyAlgorithm, ap.bk(17041));

            return result;
        }

        public static AsymmetricKeyAlgorithmId myscj(KeyAlgorithm keyAlgorithm)
        {
            // Only four KeyAlgorithm members are mapped, with ED25519 becoming EdDsa. Every other
            // member gives -1.
            switch (keyAlgorithm)
            {
                case KeyAlgorithm.RSA:
                    return AsymmetricKeyAlgorithmId.RSA;
                case KeyAlgorithm.DSA:
                    return AsymmetricKeyAlgorithmId.DSA;
                case KeyAlgorithm.ECDsa:
                    return AsymmetricKeyAlgorithmId.ECDsa;
                case KeyAlgorithm.ED25519:
                    return AsymmetricKeyAlgorithmId.EdDsa;
            }

            return (AsymmetricKeyAlgorithmId)(-1);
        }

        public static int csdvy(string name)
        {
            // Normalizes with bekmo, then returns the size in bits that the family has in lcnoh.
            // For example, ap.bk(955) normalizes to ap.bk(3403) and gives 521. Unknown names give
            // 0.
            string normalized = bekmo(name);

            if (normalized == ap.bk(3581))
                return 256;
            if (normalized == ap.bk(3436))
                return 256;
            if (normalized == ap.bk(3416))
                return 384;
            if (normalized == ap.bk(3403))
                return 521;
            if (normalized == ap.bk(3390))
                return 256;
            if (normalized == ap.bk(3369))
                return 384;
            if (normalized == ap.bk(3331))
                return 512;
            if (normalized == ap.bk(24965) || normalized == ap.bk(3448))
                return 256;

            return 0;
        }

        /// <summary>
        /// Gets the public key algorithm name and the curve name for the specified algorithm name.
        /// </summary>
        private static void GetKeyAndCurveNames(string sigAlgName, out string pubKeyName, out string hostKeyName)
        {
            // Each branch maps a few exact aliases to an output pair. All the elliptic-curve
            // families share ap.bk(2626) as the public key name and differ only in the curve,
            // which is the canonical spelling from bekmo. This method recognizes fewer aliases
            // than lcnoh: ap.bk(872) and ap.bk(823), for instance, pass lcnoh but reach the
            // CryptographicException at the end, so kmpvx and sqpbq reject them.
            if (sigAlgName == ap.bk(675) || sigAlgName == ap.bk(4030))
            {
                pubKeyName = ap.bk(24965);
                hostKeyName = ap.bk(24965);
                return;
            }

            if (sigAlgName == ap.bk(660) || sigAlgName == ap.bk(890))
            {
                pubKeyName = ap.bk(3448);
                hostKeyName = ap.bk(3448);
                return;
            }

            if (sigAlgName == ap.bk(3199) || sigAlgName == ap.bk(779))
            {
                pubKeyName = ap.bk(2626);
                hostKeyName = ap.bk(3436);
                return;
            }

            if (sigAlgName == ap.bk(3180) || sigAlgName == ap.bk(979))
            {
                pubKeyName = ap.bk(2626);
                hostKeyName = ap.bk(3416);
                return;
            }

            if (sigAlgName == ap.bk(3161) || sigAlgName == ap.bk(955))
            {
                pubKeyName = ap.bk(2626);
                hostKeyName = ap.bk(3403);
                return;
            }

            if (sigAlgName == ap.bk(3293) || sigAlgName == ap.bk(3126))
            {
                pubKeyName = ap.bk(2626);
                hostKeyName = ap.bk(3390);
                return;
            }

            if (sigAlgName == ap.bk(3251) || sigAlgName == ap.bk(3115))
            {
                pubKeyName = ap.bk(2626);
                hostKeyName = ap.bk(3369);
                return;
            }

            if (sigAlgName == ap.bk(3241) || sigAlgName == ap.bk(3072))
            {
                pubKeyName = ap.bk(2626);
                hostKeyName = ap.bk(3331);
                return;
            }

            // This is the widest branch, with four aliases; it covers both lcnoh entries that use
            // format ap.bk(3581).
            if (sigAlgName == ap.bk(655) || sigAlgName == ap.bk(899) || sigAlgName == ap.bk(3301) ||
                sigAlgName == ap.bk(3215))
            {
                pubKeyName = ap.bk(2626);
                hostKeyName = ap.bk(3581);
                return;
            }

            throw new CryptographicException(ap.bk(2608));
        }

        /// <summary>
        /// Generates an encoded name of a specified symmetric key algorithm.
        /// </summary>
        public static string qhnlu(SymmetricKeyAlgorithmId algorithm, int? size)
        {
            // AES is the only algorithm whose name depends on size. 128, 192 and 256 choose three
            // names, a null size counts as 256, and any other size (512, say) falls to default and
            // gives null. Other algorithms ignore size, and yomfq reverses this mapping.
            switch (algorithm)
            {
                case SymmetricKeyAlgorithmId.AES:
                    if (size == null)
                        return ap.bk(2791);
                    // Null was handled just above, so the value read here is the size the caller
                    // passed.
                    switch (size.GetValueOrDefault())
                    {
                        case 128:
                            return ap.bk(2582);
                        case 192:
                            return ap.bk(2575);
                        case 256:
                            return ap.bk(2791);
                    }
                    goto default;
                case SymmetricKeyAlgorithmId.TripleDES:
                    return ap.bk(2783);
                case SymmetricKeyAlgorithmId.Twofish:
                    return ap.bk(2764);
                case SymmetricKeyAlgorithmId.DES:
                    return ap.bk(2726);
                case SymmetricKeyAlgorithmId.ArcTwo:
                    return ap.bk(2729);
                case SymmetricKeyAlgorithmId.ArcFour:
                    return ap.bk(2694);
                case SymmetricKeyAlgorithmId.Blowfish:
                    return ap.bk(2931);
                default:
                    // unknown
                    return null;
            }
        }

        public static SymmetricKeyAlgorithmId yomfq(string name, out int keyLength)
        {
            // keyLength is reset first, so every non-AES result, and a name that is not found,
            // reports 0.
            keyLength = 0;

            if (name == ap.bk(2582))
            {
                keyLength = 128;
                return SymmetricKeyAlgorithmId.AES;
            }

            if (name == ap.bk(2575))
            {
                keyLength = 192;
                return SymmetricKeyAlgorithmId.AES;
            }

            if (name == ap.bk(2791))
            {
                keyLength = 256;
                return SymmetricKeyAlgorithmId.AES;
            }

            if (name == ap.bk(2783))
                return SymmetricKeyAlgorithmId.TripleDES;
            if (name == ap.bk(2764))
                return SymmetricKeyAlgorithmId.Twofish;
            if (name == ap.bk(2726))
                return SymmetricKeyAlgorithmId.DES;
            if (name == ap.bk(2729))
                return SymmetricKeyAlgorithmId.ArcTwo;
            if (name == ap.bk(2694))
                return SymmetricKeyAlgorithmId.ArcFour;
            if (name == ap.bk(2931))
                return SymmetricKeyAlgorithmId.Blowfish;

            // Unknown names give -1 cast to the enum. Because the comparisons use ==, null also
            // ends up here instead of throwing.
            return (SymmetricKeyAlgorithmId)(-1);
        }

        #endregion
    }
}
