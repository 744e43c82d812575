/*
 * Builds a short readable label for a key, picked by its algorithm, and can add a fingerprint line
 * below it.
 */
using System;
using Rebex;
using Rebex.Net;
using System.Diagnostics.CodeAnalysis;
using tmvkz;

namespace uvvnq;

/// <summary>
/// Shared helper methods relating key(pair) fingerprints
/// </summary>
public static class KeyFingerprintExtensions
{
    public static string ToDisplayString(this nimbf key, bool includeFingerprint = false)
    {
        // RSA, DSS and NIST P-256 labels include the fuybt value, while P-384, P-521 and Ed25519
        // labels are fixed text. Any other algorithm falls back to fuybt followed by bzphd.
        var result = key.ncyll switch
        {
            SshHostKeyAlgorithm.RSA => $"{key.fuybt}-bit key",
            SshHostKeyAlgorithm.DSS => $"{key.fuybt}-bit key",
            SshHostKeyAlgorithm.ECDsaNistP256 => $"{key.fuybt}-bit ECDSA key",
            SshHostKeyAlgorithm.ECDsaNistP384 => "ECDSA P-384 key",
            SshHostKeyAlgorithm.ECDsaNistP521 => "ECDSA P-521 key",
            SshHostKeyAlgorithm.ED25519 => "Ed25519 key",
            _ => $"{key.fuybt} {key.bzphd}"
        };

        // With includeFingerprint, the output is the label, a newline, the ujkhj.jeudr(key, true)
        // text and a trailing newline.
        return includeFingerprint ? $"{result}{Environment.NewLine}{ujkhj.jeudr(key, true)}{Environment.NewLine}" : result;
    }
}
