/*
 * Hashing settings: an on/off switch, an algorithm that defaults to SHA-512, a length that
 * defaults to 20, and an optional regular-expression pattern.
 */
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer.Core;

public class HashSettings
{
    public bool Enabled { get; set; }

    public HashingAlgorithmId Algorithm { get; set; } = HashingAlgorithmId.SHA512;

    public int Length { get; set; } = 20;

    public Regex? Pattern { get; set; }
}
