/*
 * Defines the SSH algorithm name sets for encryption, host keys, key exchange and MAC as category
 * maps with three nested tiers. Each broader tier lists the narrower macro as its first entry.
 * Because of this, CategoryMap.Expand on a macro returns every name of that tier and of the tiers
 * below it. The modern names come first, followed by the intermediate ones and then the rest.
 */
namespace Rebex.DorviFen.Common.Data {
  [System.Reflection.Obfuscation(Exclude = true)]
  public static class AlgorithmSuites {
    /// <summary>
    /// These macro strings are the dictionary keys, so a caller can put them in an algorithm list
    /// and have Expand or Classify replace them with concrete names.
    /// </summary>
    public const string ModernMacro = "__MODERN";
    public const string IntermediateMacro = "__INTERMEDIATE";
    /// <summary>
    /// AllMacro appears in no list, only as a key, so GetUnknown returns it as unknown while
    /// Classify expands it.
    /// </summary>
    public const string AllMacro = "__ALL";

    /// <summary>
    /// Expand of AllMacro gives 24 ciphers: the 9 modern names, then 9 intermediate names, then 6
    /// more.
    /// </summary>
    public static Categories.CategoryMap Encryption = new Categories.CategoryMap(new System.Collections.Generic.Dictionary<string, string[]> {
        {ModernMacro, new string[] {
            "aes256-gcm@openssh.com",
            "aes128-gcm@openssh.com",
            "aes256-ctr",
            "aes192-ctr",
            "aes128-ctr",
            "chacha20-poly1305@openssh.com",
            "twofish256-ctr",
            "twofish192-ctr",
            "twofish128-ctr",
        }},
        {IntermediateMacro, new string[] {
            ModernMacro,
            "aes256-cbc",
            "aes192-cbc",
            "aes128-cbc",
            "twofish256-cbc",
            "twofish192-cbc",
            "twofish128-cbc",
            "twofish-cbc",
            "3des-ctr",
            "3des-cbc",
        }},
        {AllMacro, new string[] {
            IntermediateMacro,
            "arcfour256",
            "arcfour128",
            "arcfour",
            "blowfish-ctr",
            "blowfish-cbc",
        }},
    });

    /// <summary>
    /// AllMacro adds no names here, so it expands to the same 17 host key names as
    /// IntermediateMacro: 13 modern plus 4.
    /// </summary>
    public static Categories.CategoryMap HostKey = new Categories.CategoryMap(new System.Collections.Generic.Dictionary<string, string[]> {
        {ModernMacro, new string[] {
            "ssh-ed25519",
            "ecdsa-sha2-nistp521",
            "ecdsa-sha2-nistp384",
            "ecdsa-sha2-nistp256",
            "ecdsa-sha2-1.3.132.0.10",
            "rsa-sha2-512",
            "ssh-rsa-sha256@ssh.com",
            "rsa-sha2-256",
            "x509v3-ecdsa-sha2-nistp521",
            "x509v3-ecdsa-sha2-nistp384",
            "x509v3-ecdsa-sha2-nistp256",
            "x509v3-rsa2048-sha256",
            "x509v3-sign-rsa-sha256@ssh.com",
        }},
        {IntermediateMacro, new string[] {
            ModernMacro,
            "ssh-dss",
            "ssh-rsa",
            "x509v3-sign-rsa",
            "x509v3-sign-dss",
        }},
        {AllMacro, new string[] {IntermediateMacro}}
    });

    /// <summary>
    /// Key exchange tiers hold 14 modern names, 3 intermediate names and 1 more, so Expand of
    /// AllMacro yields 18.
    /// </summary>
    public static Categories.CategoryMap Kex = new Categories.CategoryMap(new System.Collections.Generic.Dictionary<string, string[]> {
        {ModernMacro, new string[] {
            "mlkem768x25519-sha256",
            "mlkem768nistp256-sha256",
            "mlkem1024nistp384-sha384",
            "curve25519-sha256",
            "curve25519-sha256@libssh.org",
            "ecdh-sha2-nistp521",
            "ecdh-sha2-nistp384",
            "ecdh-sha2-nistp256",
            "ecdh-sha2-1.3.132.0.10",
            "diffie-hellman-group18-sha512",
            "diffie-hellman-group17-sha512",
            "diffie-hellman-group16-sha512",
            "diffie-hellman-group15-sha512",
            "diffie-hellman-group-exchange-sha256",
        }},
        {IntermediateMacro, new string[] {
            ModernMacro,
            "diffie-hellman-group14-sha256",
            "diffie-hellman-group14-sha1",
            "diffie-hellman-group-exchange-sha1",
        }},
        {AllMacro, new string[] {
            IntermediateMacro,
            "diffie-hellman-group1-sha1",
        }}
    });

    /// <summary>
    /// Expanded MAC sets grow from 4 to 6 to 8 names across the modern, intermediate and all tiers.
    /// </summary>
    public static Categories.CategoryMap Mac = new Categories.CategoryMap(new System.Collections.Generic.Dictionary<string, string[]> {
        {ModernMacro, new string[] {
            "hmac-sha2-512-etm@openssh.com",
            "hmac-sha2-256-etm@openssh.com",
            "hmac-sha2-512",
            "hmac-sha2-256",
        }},
        {IntermediateMacro, new string[] {
            ModernMacro,
            "hmac-sha1",
            "hmac-sha1-96",
        }},
        {AllMacro, new string[] {
            IntermediateMacro,
            "hmac-md5",
            "hmac-md5-96",
        }}
    });
  }
}
