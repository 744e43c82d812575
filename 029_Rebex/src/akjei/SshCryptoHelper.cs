/*
 * Helpers for SSH signatures and negotiation. They convert an r,s signature between DER and
 * fixed-width raw form, build a fyltz public key from a siwys key after checking its curve, and
 * map host key algorithms to key algorithm names. CheckNegotiation finds which negotiation step
 * failed and throws an aykut, using FindSuggestion to add a hint drawn from the peer's algorithms.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Cryptography;
namespace akjei;
internal static class SshCryptoHelper {
  /// <summary>
  /// Each integer is right-aligned in its size-byte half behind leading zeros; with size 32, a
  /// 31-byte r lands at offset 1. An integer longer than size throws.
  /// </summary>
  public static byte[] DerToRaw(byte[] raw, int size) {
    var parser = new iqxyp(raw);
    byte[] r = parser.bgwrz();
    byte[] s = parser.bgwrz();
    if (r.Length > size || s.Length > size) {
      throw new CryptographicException(ez.fo(517));
    }
    raw = new byte[size * 2];
    r.CopyTo(raw, size - r.Length);
    s.CopyTo(raw, size * 2 - s.Length);
    return raw;
  }
  public static byte[] RawToDer(byte[] raw, int size) {
    // Raw input must be exactly two size-byte halves, r first and then s.
    if (raw.Length != size * 2) {
      throw new CryptographicException(ez.fo(517));
    }
    var pack = new iqxyp();
    pack.slxuc(raw, 0, size);
    pack.slxuc(raw, size, size);
    return pack.hpbsd();
  }
  public static fyltz CreatePublicKey(AsymmetricKeyAlgorithmId keyAlgId, string curveName, siwys pk) {
    string pkAlgName = pk.mfeeh();
    byte[] rawKey = pk.muoje(false);
    // The key's own algorithm name must map through hsrhs.atqbl to the requested curve, so a key
    // on a different curve is rejected.
    if (curveName != hsrhs.atqbl(pkAlgName)) {
      throw new CryptographicException(ez.fo(572));
    }
    var parsedKey = new fyltz();
    parsedKey.mwadt(keyAlgId, curveName, rawKey, stnuv.amsuu);
    return parsedKey;
  }
  public static string GetKeyAlgorithmName(SshHostKeyAlgorithm hostKeyAlgorithm) {
    switch (hostKeyAlgorithm) {
    case SshHostKeyAlgorithm.RSA:
      return ez.fo(4502);
    case SshHostKeyAlgorithm.DSS:
      return ez.fo(4510);
    case SshHostKeyAlgorithm.ED25519:
      return ez.fo(3729);
    case SshHostKeyAlgorithm.ECDsaNistP256:
      return ez.fo(3717);
    case SshHostKeyAlgorithm.ECDsaNistP384:
      return ez.fo(3761);
    case SshHostKeyAlgorithm.ECDsaNistP521:
      return ez.fo(3757);
    case SshHostKeyAlgorithm.ECDsaSecp256k1:
      return ez.fo(3673);
    // Any other value, including None, gives null.
    default:
      return null;
    }
  }
  /// <summary>
  /// Cases are tested in order: missing key exchange algorithm, missing host key algorithm, a
  /// missing zsywy on either side, then GSS. Only the first failing case is reported. It returns
  /// without throwing only when each side has a uckka or a zsywy with conin set; every other path
  /// throws.
  /// </summary>
  internal static void CheckNegotiation(mfmxs supported, SshKeyExchangeAlgorithm keyExchangeAlgorithm, SshHostKeyAlgorithm hostKeyAlgorithm, zsywy clientAuth, zsywy serverAuth, uckka clientGss, uckka serverGss) {
    string root;
    string remoteAlgorithms;
    if (keyExchangeAlgorithm == SshKeyExchangeAlgorithm.None) {
      string[] kexSuggestions = fzikz.ahvgr();
      root = ez.fo(553);
      remoteAlgorithms = FindSuggestion(supported.givpi, kexSuggestions);
    }
    else if (hostKeyAlgorithm == SshHostKeyAlgorithm.None) {
      string[] hostKeySuggestions = fzikz.ykgoc();
      root = ez.fo(988);
      remoteAlgorithms = FindSuggestion(supported.zjkbb, hostKeySuggestions);
    }
    else if (clientAuth == null || serverAuth == null) {
      string[] kexDhSuggestions = fzikz.aldkw();
      root = ez.fo(963);
      remoteAlgorithms = FindSuggestion(supported.syhwy, kexDhSuggestions);
      if (string.IsNullOrEmpty(remoteAlgorithms)) {
        remoteAlgorithms = FindSuggestion(supported.syhwy, kexDhSuggestions);
      }
    }
    else {
      if ((clientGss != null || clientAuth.conin) && (serverGss != null || serverAuth.conin)) {
        return;
      }
      string[] kexDhGssSuggestions = fzikz.dpzeq();
      root = ez.fo(968);
      remoteAlgorithms = null;
      // Only a side lacking both conin and a uckka contributes a hint, and the server side is
      // consulted only when the client side gave none.
      if (!clientAuth.conin && clientGss == null) {
        remoteAlgorithms = FindSuggestion(supported.jobpl, kexDhGssSuggestions);
      }
      if (!serverAuth.conin && serverGss == null) {
        if (string.IsNullOrEmpty(remoteAlgorithms)) {
          remoteAlgorithms = FindSuggestion(supported.uoxsg, kexDhGssSuggestions);
        }
      }
    }
    var ex = new aykut(bvpxs.sdgsc, lhlau.xctbw(ez.fo(1012), (object)root));
    // An empty hint still sets jijhq, to the prefix alone.
    if (remoteAlgorithms != null) {
      ex.jijhq = ez.fo(908) + remoteAlgorithms;
    }
    throw ex;
  }
  /// <summary>
  /// Scans the peer's list once, noting the first algorithm passing fzikz.rqcct, the first other
  /// one found in suggestions, and the first passing fzikz.oroua. The rqcct match takes precedence
  /// in the first phrase. An oroua match is appended only when no suggestion was found. With no
  /// matches the result is an empty string.
  /// </summary>
  static string FindSuggestion(IList<string> supported, IList<string> suggestions) {
    string firstSuitableHashAlgorithm = null;
    string firstSuitableHashAlgorithmSuggestion = null;
    string result = "";
    string firstSuitableHashAlgorithmSuggestionHash = null;
    foreach (string algorithm in supported) {
      if (firstSuitableHashAlgorithm == null && fzikz.rqcct(algorithm)) {
        firstSuitableHashAlgorithm = algorithm;
      }
      else if (firstSuitableHashAlgorithmSuggestion == null && suggestions.Contains(algorithm)) {
        firstSuitableHashAlgorithmSuggestion = algorithm;
      }
      if (firstSuitableHashAlgorithmSuggestionHash == null && fzikz.oroua(algorithm)) {
        firstSuitableHashAlgorithmSuggestionHash = algorithm;
      }
    }
    if (firstSuitableHashAlgorithm != null) {
      result = result + ez.fo(951) + firstSuitableHashAlgorithm + ez.fo(933);
    }
    else if (firstSuitableHashAlgorithmSuggestion != null) {
      result = result + ez.fo(951) + firstSuitableHashAlgorithmSuggestion + ez.fo(886);
    }
    if ((firstSuitableHashAlgorithmSuggestion == null) && (firstSuitableHashAlgorithmSuggestionHash != null)) {
      result = result + (result.Length == 0 ? ez.fo(771) : ez.fo(784)) + ez.fo(780) + firstSuitableHashAlgorithmSuggestionHash + ez.fo(816);
    }
    return result;
  }
}
