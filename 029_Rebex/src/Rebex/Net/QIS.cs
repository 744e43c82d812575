/*
 * Builds, parses and compares the SSH KEXINIT message that opens algorithm negotiation. The first
 * constructor builds this side's preference lists. It uses SshParameters, whether SHA-256 and AES
 * are available, FIPS mode and the peer's identification string, and runs fixed name tables
 * through SortAlgorithms. The second constructor fills the same fields from a received packet in
 * wire order, and VK writes them back in that order. During negotiation a local instance is paired
 * with the peer's. CJ, YJ/ZJ, TJ/NJ and AJ/LJ each call FindFirstMatch with the passed instance's
 * list first, so that side's order sets priority.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Net.Security;
using System.Net.Mail;
using System.Globalization;
using Rebex;
using Rebex.Security.Cryptography;
using SshEncryptionMode = global::ollck.SshEncryptionMode;

namespace Rebex.Net
{
  /// <summary>
  /// 2. Algorithm Negotiation
  /// 5. Layered Protocol Model
  /// </summary>
  internal class QIS : KUS
  {
    /// <summary>
    /// Sixteen bytes, either filled locally in the first constructor or read from the received
    /// packet. VK writes them back as they are, right after the message type.
    /// </summary>
    private byte[] cookie;
    /// <summary>
    /// Each name list below is kept in preference order, most wanted first. In a parsed instance it
    /// holds whatever the peer sent, with no filtering.
    /// </summary>
    private string[] kexAlgorithms;
    private string[] serverHostKeyAlgorithms;
    private string[] encryptionAlgorithmsClientToServer;
    private string[] encryptionAlgorithmsServerToClient;
    private string[] macAlgorithmsClientToServer;
    private string[] macAlgorithmsServerToClient;
    private string[] compressionAlgorithmsClientToServer;
    private string[] compressionAlgorithmsServerToClient;
    private string[] languagesClientToServer;
    private string[] languagesServerToClient;
    /// <summary>
    /// Only the parsing constructor sets this. A locally built instance leaves it false, so VK
    /// sends false.
    /// </summary>
    private bool firstKexPacketFollows;


    /// <summary>
    /// Initializes itself according to specified parameters.
    /// </summary>
    /// <param name="parameters">Ssh shared parameters.</param>
    /// <param name="serverVersion">Identification string of the remote peer.</param>
    public QIS(SshParameters parameters, string serverVersion)
    {
      // The KEXINIT cookie field has a fixed size of 16 bytes. A parsed instance reads exactly the
      // same count back.
      cookie = new byte[16];
      Rebex.Helpers.QUS.T(cookie, 0, cookie.Length);

      SshKeyExchangeAlgorithm keyExchangeAlgorithms = parameters.KR();
      SshEncryptionAlgorithm encryptionAlgorithms = parameters.EncryptionAlgorithms;
      // When not null, this becomes the order argument of every encryption SortAlgorithms call
      // below. That makes the caller's list, not the built-in table, decide the order.
      string[] customEncryptionAlgorithms = parameters.GetEncryptionAlgorithms();

      // is cbc mode enabled?
      bool isCbcEnabled = (parameters.EncryptionModes & SshEncryptionMode.CBC) != 0;

      // is ctr mode enabled?
      bool isCtrEnabled = (parameters.EncryptionModes & SshEncryptionMode.CTR) != 0;

      // openssh 4 has issues with ctr algs, prefer cbc algs for it
      const string openSshVersion = "OpenSSH_4";
      // The version check runs only when CTR is enabled. So serverVersion must be non-null in that
      // case, or IndexOf throws. With CTR off, the flag stays false and the string is never
      // touched.
      bool isOpenSsh4 = false;
      if (isCtrEnabled)
      {
        // Plain substring match, so the marker counts anywhere in the identification string, not
        // only at its start.
        if (serverVersion.IndexOf(openSshVersion) >= 0)
        {
          isOpenSsh4 = true;
        }
      }

      bool isSha256Supported = HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA256);

      // Sha256 is not supported, sha1 needs to be used
      if (!isSha256Supported)
      {
        // The optimal mask comes from parameters, so entries whose enum flag is not set there drop
        // out. For example, with only DiffieHellmanGroup14SHA1 set, the result is just
        // ["diffie-hellman-group14-sha1"].
        kexAlgorithms = SortAlgorithms(keyExchangeAlgorithms,
        new string[]
        {
          "diffie-hellman-group-exchange-sha1",
          "diffie-hellman-group14-sha1",
          "diffie-hellman-group1-sha1"
        },
        new System.Enum[]
        {
          SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1,
          SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1,
          SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1
        },
        null, null);

        // Order certificates according to preferred host key algorithm
        switch (parameters.PreferredHostKeyAlgorithm)
        {
          // The three cases differ only in table order, and SortAlgorithms keeps that order. So
          // the preferred kind goes first, and the others follow as long as their flags are
          // enabled.
          case SshHostKeyAlgorithm.RSA:
            // Worked case: if parameters.HostKeyAlgorithms has the RSA and DSS bits but not
            // Certificate, both x509v3 entries fail the bit test. The list becomes ["ssh-rsa",
            // "ssh-dss"].
            serverHostKeyAlgorithms = SortAlgorithms(parameters.HostKeyAlgorithms,
            new string[]
            {
              "ssh-rsa",
              "ssh-dss",
              "x509v3-sign-rsa",
              "x509v3-sign-dss"
            },
            new System.Enum[]
            {
              SshHostKeyAlgorithm.RSA,
              SshHostKeyAlgorithm.DSS,
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.Certificate
            },
            null, null);
            break;

          // Both certificate names map to the single Certificate flag. Enabling it adds both
          // entries, and disabling it removes both.
          case SshHostKeyAlgorithm.Certificate:
            serverHostKeyAlgorithms = SortAlgorithms(parameters.HostKeyAlgorithms,
            new string[]
            {
              "x509v3-sign-rsa",
              "x509v3-sign-dss",
              "ssh-dss",
              "ssh-rsa"
            },
            new System.Enum[]
            {
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.DSS,
              SshHostKeyAlgorithm.RSA
            },
            null, null);
            break;

          // Any other preference, including DSS, falls here and puts "ssh-dss" first.
          default:
            serverHostKeyAlgorithms = SortAlgorithms(parameters.HostKeyAlgorithms,
            new string[]
            {
              "ssh-dss",
              "ssh-rsa",
              "x509v3-sign-rsa",
              "x509v3-sign-dss"
            },
            new System.Enum[]
            {
              SshHostKeyAlgorithm.DSS,
              SshHostKeyAlgorithm.RSA,
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.Certificate
            },
            null, null);
            break;
        }
      }
      else
      {
        // support more algorithms if sha256 is available
        kexAlgorithms = SortAlgorithms(keyExchangeAlgorithms,
        new string[]
        {
          "diffie-hellman-group-exchange-sha256",
          "diffie-hellman-group-exchange-sha1",
          "diffie-hellman-group14-sha1",
          "diffie-hellman-group1-sha1"
        },
        new System.Enum[]
        {
          SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256,
          SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1,
          SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1,
          SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1
        },
        null, null);

        // Order certificates according to preferred host key algorithm
        // and support sha-2 rsa format as first
        switch (parameters.PreferredHostKeyAlgorithm)
        {
          // Within each kind, the SHA-256 RSA variant comes before plain "ssh-rsa". Both are tied
          // to the RSA flag, so they appear or drop out together.
          case SshHostKeyAlgorithm.RSA:
            serverHostKeyAlgorithms = SortAlgorithms(parameters.HostKeyAlgorithms,
            new string[]
            {
              "ssh-rsa-sha256@ssh.com",
              "ssh-rsa",
              "ssh-dss",
              "x509v3-sign-rsa-sha256@ssh.com",
              "x509v3-sign-rsa",
              "x509v3-sign-dss"
            },
            new System.Enum[]
            {
              SshHostKeyAlgorithm.RSA,
              SshHostKeyAlgorithm.RSA,
              SshHostKeyAlgorithm.DSS,
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.Certificate
            },
            null, null);
            break;

          case SshHostKeyAlgorithm.Certificate:
            // Certificate-first ordering: all three x509v3 names share one flag, followed by DSS
            // and then the RSA pair.
            serverHostKeyAlgorithms = SortAlgorithms(parameters.HostKeyAlgorithms,
            new string[]
            {
              "x509v3-sign-rsa-sha256@ssh.com",
              "x509v3-sign-rsa",
              "x509v3-sign-dss",
              "ssh-dss",
              "ssh-rsa-sha256@ssh.com",
              "ssh-rsa"
            },
            new System.Enum[]
            {
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.DSS,
              SshHostKeyAlgorithm.RSA,
              SshHostKeyAlgorithm.RSA,
            },
            null, null);
            break;

          default:
            // Default ordering again leads with DSS, and then keeps the RSA and certificate groups
            // in their SHA-256-first order.
            serverHostKeyAlgorithms = SortAlgorithms(parameters.HostKeyAlgorithms,
            new string[]
            {
              "ssh-dss",
              "ssh-rsa-sha256@ssh.com",
              "ssh-rsa",
              "x509v3-sign-rsa-sha256@ssh.com",
              "x509v3-sign-rsa",
              "x509v3-sign-dss"
            },
            new System.Enum[]
            {
              SshHostKeyAlgorithm.DSS,
              SshHostKeyAlgorithm.RSA,
              SshHostKeyAlgorithm.RSA,
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.Certificate,
              SshHostKeyAlgorithm.Certificate
            },
            null, null);
            break;
        }
      }

      // Define supported encryption algorithms
      string[] enables = new string[1] { "arcfour" };

      // Outside FIPS mode, the enabled modes choose one of five tables. Inside FIPS mode, only CBC
      // AES and 3DES names are offered.
      if (!CryptoHelper.UseFipsAlgorithmsOnly)
      {
        // With both modes enabled and a peer identifying as OpenSSH_4, CBC names come first. Every
        // CTR name follows after the arcfour entries.
        if (isCtrEnabled && isCbcEnabled && isOpenSsh4)
        {
          // The enables array goes in as the filter, and SortAlgorithms applies it only when no
          // custom order is given. In that case "arcfour" itself is skipped, while "arcfour256"
          // and "arcfour128" stay if the RC4 flag is set. A non-null custom list instead replaces
          // both the table order and this filter.
          encryptionAlgorithmsClientToServer = SortAlgorithms(encryptionAlgorithms,
          new string[]
          {
            // CBC
            "aes256-cbc",
            "aes192-cbc",
            "aes128-cbc",
            "3des-cbc",
            "twofish256-cbc",
            "twofish192-cbc",
            "twofish128-cbc",
            "twofish-cbc",
            "blowfish-cbc",
            "arcfour256",
            "arcfour128",
            "arcfour",
            // CTR
            "aes256-ctr",
            "aes192-ctr",
            "aes128-ctr",
            "3des-ctr",
            "twofish256-ctr",
            "twofish192-ctr",
            "twofish128-ctr",
            "blowfish-ctr",
          },
          new System.Enum[]
          {
            // CBC
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.TripleDES,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Blowfish,
            SshEncryptionAlgorithm.RC4,
            SshEncryptionAlgorithm.RC4,
            SshEncryptionAlgorithm.RC4,
            // CTR
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.TripleDES,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Blowfish,
          },
          customEncryptionAlgorithms,
          enables);
        }
        else if (isCtrEnabled && isCbcEnabled)
        {
          // ctr preferred over cbc
          encryptionAlgorithmsClientToServer = SortAlgorithms(encryptionAlgorithms,
          new string[]
          {
            // CTR
            "aes256-ctr",
            "aes192-ctr",
            "aes128-ctr",
            // CBC
            "aes256-cbc",
            "aes192-cbc",
            "aes128-cbc",
            // CTR
            "3des-ctr",
            // CBC
            "3des-cbc",
            // CTR
            "twofish256-ctr",
            "twofish192-ctr",
            "twofish128-ctr",
            // CBC
            "twofish256-cbc",
            "twofish192-cbc",
            "twofish128-cbc",
            "twofish-cbc",
            // CTR
            "blowfish-ctr",
            // CBC
            "blowfish-cbc",
            "arcfour256",
            "arcfour128",
            "arcfour"
          },
          new System.Enum[]
          {
            // CTR
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            // CBC
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            // CTR
            SshEncryptionAlgorithm.TripleDES,
            // CBC
            SshEncryptionAlgorithm.TripleDES,
            // CTR
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            // CBC
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            // CTR
            SshEncryptionAlgorithm.Blowfish,
            // CBC
            SshEncryptionAlgorithm.Blowfish,
            SshEncryptionAlgorithm.RC4,
            SshEncryptionAlgorithm.RC4,
            SshEncryptionAlgorithm.RC4
          },
          customEncryptionAlgorithms,
          enables);
        }
        else if (isCbcEnabled)
        {
          // CBC-only table. The arcfour names are kept because they are tied to the RC4 flag, not
          // to a mode.
          encryptionAlgorithmsClientToServer = SortAlgorithms(encryptionAlgorithms,
          new string[]
          {
            // CBC
            "aes256-cbc",
            "aes192-cbc",
            "aes128-cbc",
            "3des-cbc",
            "twofish256-cbc",
            "twofish192-cbc",
            "twofish128-cbc",
            "twofish-cbc",
            "blowfish-cbc",
            "arcfour256",
            "arcfour128",
            "arcfour"
          },
          new System.Enum[]
          {
            // CBC
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.TripleDES,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Blowfish,
            SshEncryptionAlgorithm.RC4,
            SshEncryptionAlgorithm.RC4,
            SshEncryptionAlgorithm.RC4
          },
          customEncryptionAlgorithms,
          enables);
        }
        else if (isCtrEnabled)
        {
          // CTR-only table. There is no twofish-cbc-style bare "twofish" entry here, so the list
          // has 11 names against the CBC table's 12.
          encryptionAlgorithmsClientToServer = SortAlgorithms(encryptionAlgorithms,
          new string[]
          {
            // CTR
            "aes256-ctr",
            "aes192-ctr",
            "aes128-ctr",
            "3des-ctr",
            "twofish256-ctr",
            "twofish192-ctr",
            "twofish128-ctr",
            "blowfish-ctr",
            "arcfour256",
            "arcfour128",
            "arcfour"
          },
          new System.Enum[]
          {
            // CTR
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.AES,
            SshEncryptionAlgorithm.TripleDES,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Twofish,
            SshEncryptionAlgorithm.Blowfish,
            SshEncryptionAlgorithm.RC4,
            SshEncryptionAlgorithm.RC4,
            SshEncryptionAlgorithm.RC4
          },
          customEncryptionAlgorithms,
          enables);
        }
        else
        {
          // With neither mode enabled, only the RC4 stream names can survive the flag test. With
          // RC4 off as well, the list is empty.
          encryptionAlgorithmsClientToServer = SortAlgorithms(encryptionAlgorithms,
          new string[]
          {
            "arcfour256",
            "arcfour128",
            "arcfour"
          },
          new System.Enum[]
          {
            SshEncryptionAlgorithm.RC4,
            SshEncryptionAlgorithm.RC4,
            SshEncryptionAlgorithm.RC4
          },
          customEncryptionAlgorithms,
          enables);
        }
      }
      else
      { // CryptoHelper.UseFipsAlgorithmsOnly
        // In FIPS mode the CTR setting is not consulted. Only the CBC flag decides whether any
        // cipher is offered.
        if (isCbcEnabled)
        {
          // Without AES support, 3DES is the only candidate. It still has to pass the TripleDES
          // flag and any custom order.
          if (!SymmetricKeyAlgorithm.IsSupported(SymmetricKeyAlgorithmId.AES))
          {
            encryptionAlgorithmsClientToServer = SortAlgorithms(encryptionAlgorithms,
            new string[]
            {
              "3des-cbc"
            },
            new System.Enum[]
            {
              SshEncryptionAlgorithm.TripleDES
            },
            customEncryptionAlgorithms,
            enables);
          }
          else
          {
            encryptionAlgorithmsClientToServer = SortAlgorithms(encryptionAlgorithms,
            new string[]
            {
              // CBC
              "aes256-cbc",
              "aes192-cbc",
              "aes128-cbc",
              "3des-cbc"
            },
            new System.Enum[]
            {
              // CBC
              SshEncryptionAlgorithm.AES,
              SshEncryptionAlgorithm.AES,
              SshEncryptionAlgorithm.AES,
              SshEncryptionAlgorithm.TripleDES
            },
            customEncryptionAlgorithms,
            enables);
          }
        }
        else
        {
          // An empty list here means FindFirstMatch finds nothing for either cipher direction. YJ
          // and ZJ then depend on how HUS handles a null name.
          encryptionAlgorithmsClientToServer = new string[] { };
        }
      }


      // SHA-2 MAC names are offered only when SHA-256 is supported. FIPS mode then trims the MD5
      // and truncated variants.
      if (isSha256Supported)
      {
        // Define supported mac algorithms
        if (!CryptoHelper.UseFipsAlgorithmsOnly)
        {
          // Truncated variants share their full variant's flag, so enabling SHA1 offers both
          // "hmac-sha1" and "hmac-sha1-96". Both positions are kept, with the full variant first.
          macAlgorithmsClientToServer = SortAlgorithms(parameters.MacAlgorithms,
          new string[]
          {
            "hmac-sha2-256",
            "hmac-sha2-512",
            "hmac-sha1",
            "hmac-md5",
            "hmac-sha1-96",
            "hmac-md5-96"
          },
          new System.Enum[]
          {
            SshMacAlgorithm.SHA256,
            SshMacAlgorithm.SHA512,
            SshMacAlgorithm.SHA1,
            SshMacAlgorithm.MD5,
            SshMacAlgorithm.SHA1,
            SshMacAlgorithm.MD5
          },
          null, null);
        }
        else
        { // CryptoHelper.UseFipsAlgorithmsOnly
          // FIPS list without SHA-256 check beyond the outer one. "hmac-sha2-512" is listed
          // whenever the SHA512 flag is set, even though only SHA-256 support was tested.
          macAlgorithmsClientToServer = SortAlgorithms(parameters.MacAlgorithms,
          new string[]
          {
            "hmac-sha2-256",
            "hmac-sha2-512",
            "hmac-sha1"
          },
          new System.Enum[]
          {
            SshMacAlgorithm.SHA256,
            SshMacAlgorithm.SHA512,
            SshMacAlgorithm.SHA1
          },
          null, null);
        }
      }
      else
      {
        if (!CryptoHelper.UseFipsAlgorithmsOnly)
        {
          // No SHA-2 hashing available, so only SHA-1 and MD5 based MACs are candidates.
          macAlgorithmsClientToServer = SortAlgorithms(parameters.MacAlgorithms,
          new string[]
          {
            "hmac-sha1",
            "hmac-md5",
            "hmac-sha1-96",
            "hmac-md5-96"
          },
          new System.Enum[]
          {
            SshMacAlgorithm.SHA1,
            SshMacAlgorithm.MD5,
            SshMacAlgorithm.SHA1,
            SshMacAlgorithm.MD5
          },
          null, null);
        }
        else
        { // CryptoHelper.UseFipsAlgorithmsOnly
          // FIPS mode without SHA-256 leaves "hmac-sha1" as the single possible MAC. An empty list
          // results if its flag is off.
          macAlgorithmsClientToServer = SortAlgorithms(parameters.MacAlgorithms,
          new string[]
          {
            "hmac-sha1"
          },
          new System.Enum[]
          {
            SshMacAlgorithm.SHA1
          },
          null, null);
        }
      }

      // Define supported compression algorithms
      if (!parameters.Compression)
      {
        // Compression off still lists both zlib names after "none". A peer that insists on zlib
        // can therefore still agree, while a peer that accepts "none" gets it.
        compressionAlgorithmsClientToServer = new string[]
        {
          "none",
          "zlib",
          "zlib@openssh.com",
        };
      }
      else
      {
        // With compression on, the zlib names lead, but "none" stays last so a peer without zlib
        // can still match.
        compressionAlgorithmsClientToServer = new string[]
        {
          "zlib",
          "zlib@openssh.com",
          "none",
        };
      }

      // Define non-supported languages
      languagesClientToServer = new string[0];

      // Set directional values to client initial values
      encryptionAlgorithmsServerToClient = encryptionAlgorithmsClientToServer;
      // These assignments copy array references, so each server-to-client field is the same array
      // object as its client-to-server twin. Changing the contents of one changes the other.
      macAlgorithmsServerToClient = macAlgorithmsClientToServer;
      compressionAlgorithmsServerToClient = compressionAlgorithmsClientToServer;
      languagesServerToClient = languagesClientToServer;
    }

    /// <summary>
    /// Initializes itself from specified packet.
    /// </summary>
    /// <param name="data">Raw input data.</param>
    /// <param name="offset">Start offset.</param>
    /// <param name="length">Data length.</param>
    /// <param name="encoding">Raw data encoding.</param>
    public QIS(byte[] data, int offset, int length, Encoding encoding)
    {

      // Fields must be read in exactly the order VK writes them. Each read continues where the
      // previous one stopped, so reordering any line would shift every later field.
      WUS packet = new WUS(data, offset, length, encoding);

      byte packetType = packet.B();
      // Anything other than a KEXINIT message type ends parsing with a protocol error that names
      // the received type.
      if (packetType != (byte)MessageType.KEXINIT)
      {
        throw new SshException(ErrorType.ProtocolError, string.Format(CultureInfo.InvariantCulture, "Unexpected packet {0}.", packetType));
      }

      cookie = packet.V(16);
      kexAlgorithms = packet.RR();
      serverHostKeyAlgorithms = packet.RR();
      encryptionAlgorithmsClientToServer = packet.RR();
      encryptionAlgorithmsServerToClient = packet.RR();
      macAlgorithmsClientToServer = packet.RR();
      macAlgorithmsServerToClient = packet.RR();
      compressionAlgorithmsClientToServer = packet.RR();
      compressionAlgorithmsServerToClient = packet.RR();
      languagesClientToServer = packet.RR();
      languagesServerToClient = packet.RR();
      firstKexPacketFollows = packet.O();
      uint unused = packet.U();

    }

    /// <summary>
    /// Gets a value indicating whether a guessed key exchange packet follows.
    /// </summary>
    public bool SJ
    {
      // Only meaningful on an instance built from a received packet. Locally built instances
      // always report false.
      get { return firstKexPacketFollows; }
    }

    /// <summary>
    /// Determines whether specified parameters can be negotiated.
    /// </summary>
    /// <param name="other">Initial negotiation parameters of remote peer.</param>
    /// <returns>True if negotiation is possible, false otherwise.</returns>
    public bool FJ(QIS other)
    {

      // An empty list on either side makes a first-choice comparison meaningless, so that case
      // returns false before indexing element 0.
      if (kexAlgorithms.Length == 0 || other.kexAlgorithms.Length == 0)
      {
        return false;
      }

      if (serverHostKeyAlgorithms.Length == 0 || other.serverHostKeyAlgorithms.Length == 0)
      {
        return false;
      }

      // Only the first entries are compared, with ordinal string equality. Two sides whose lists
      // share a later name but disagree on the first still get false.
      if (kexAlgorithms[0] != other.kexAlgorithms[0])
      {
        return false;
      }

      if (serverHostKeyAlgorithms[0] != other.serverHostKeyAlgorithms[0])
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Priority comes from list1. Each list1 entry is tried in turn against all of list2, and the
    /// first hit wins. For example, list1 ["a","b"] and list2 ["b","a"] give "a". Empty lists, or
    /// no shared name, give null.
    /// </summary>
    private static string FindFirstMatch(string[] list1, string[] list2)
    {
      for (int i = 0; i < list1.Length; i++)
      {
        for (int j = 0; j < list2.Length; j++)
        {
          if (list1[i] == list2[j])
          {
            // list1[i] equals list2[j] at this point, so returning either yields the same string.
            return list2[j];
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Determines key exchange algorithm.
    /// </summary>
    /// <param name="other">Initial negotiation parameters of remote peer.</param>
    /// <param name="keyExchangeAlgorithm">Parameter that will hold agreed key exchange algorithm.</param>
    /// <param name="hostKeyAlgorithm">Parameter that will hold agreed host key algorithm.</param>
    /// <param name="hash">Parameter that will hold the key exchange hash transform.</param>
    /// <returns>Key exchange on success, null otherwise.</returns>
    public YXS CJ(QIS other, out SshKeyExchangeAlgorithm keyExchangeAlgorithm, out SshHostKeyAlgorithm hostKeyAlgorithm, out IHashTransform hash)
    {
      // The peer's lists are passed as list1, so the peer's preference order decides. The local
      // lists only limit which names are acceptable.
      string lcKexAlg = FindFirstMatch(other.kexAlgorithms, kexAlgorithms);
      string lcServerHostKeyAlg = FindFirstMatch(other.serverHostKeyAlgorithms, serverHostKeyAlgorithms);

      // No shared key exchange or host key name: every out value is set to None or null before
      // returning null, so callers always get defined outputs.
      if (lcKexAlg == null || lcServerHostKeyAlg == null)
      {
        keyExchangeAlgorithm = SshKeyExchangeAlgorithm.None;
        hostKeyAlgorithm = SshHostKeyAlgorithm.None;
        hash = null;
        return null;
      }
      // A shared name outside these cases throws rather than returning null. This can happen only
      // if both lists contain a name not listed here, for example when both instances were parsed
      // from packets.
      switch (lcServerHostKeyAlg)
      {
        case "ssh-rsa":
        case "ssh-rsa-sha256@ssh.com":
          hostKeyAlgorithm = SshHostKeyAlgorithm.RSA;
          break;
        case "ssh-dss":
          hostKeyAlgorithm = SshHostKeyAlgorithm.DSS;
          break;
        case "x509v3-sign-rsa":
        case "x509v3-sign-dss":
        case "x509v3-sign-rsa-sha256@ssh.com":
          hostKeyAlgorithm = SshHostKeyAlgorithm.Certificate;
          break;
        default:
          throw new NotSupportedException();
      }


      // SHA-1 is the default hash, and only the group-exchange-sha256 case changes it. p stays 0
      // for both group-exchange names.
      HashingAlgorithmId hashAlgorithmId = HashingAlgorithmId.SHA1;
      int p = 0;

      switch (lcKexAlg)
      {
        case "diffie-hellman-group1-sha1":
          keyExchangeAlgorithm = SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
          p = 2;
          break;
        case "diffie-hellman-group14-sha1":
          keyExchangeAlgorithm = SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
          p = 14;
          break;
        case "diffie-hellman-group-exchange-sha1":
          keyExchangeAlgorithm = SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
          break;
        case "diffie-hellman-group-exchange-sha256":
          keyExchangeAlgorithm = SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
          hashAlgorithmId = HashingAlgorithmId.SHA256;
          break;
        // An unknown shared key exchange name returns null with hash null. hostKeyAlgorithm has
        // already been set by the switch above, so it keeps its mapped value.
        default:
          keyExchangeAlgorithm = SshKeyExchangeAlgorithm.None;
          hash = null;
          return null;
      }

      // The hash transform is created for every supported name and returned through the out
      // parameter, even when TXS is built without it.
      hash = new HashingAlgorithm(hashAlgorithmId).CreateTransform();

      // p is 2 for group1 and 14 for group14, and either of those builds TXS. Zero means a
      // group-exchange name and builds ZXS with the hash.
      if (p == 0)
      {
        return new ZXS(lcServerHostKeyAlg, hash);
      }

      return new TXS(p, lcServerHostKeyAlg);
    }

    /// <summary>
    /// Determines encryption algorithm for specified direction.
    /// </summary>
    /// <param name="other">Initial negotiation parameters of remote peer.</param>
    /// <returns>Cipher on success, null otherwise.</returns>
    public HUS YJ(QIS other)
    {
      // Client-to-server direction, with the peer's list first. HUS is constructed even when no
      // name matched, so encAlg may be null here. A null A on the result turns into a null return.
      string encAlg = FindFirstMatch(other.encryptionAlgorithmsClientToServer, encryptionAlgorithmsClientToServer);

      HUS cipherKit = new HUS(encAlg, true);
      if (cipherKit.A == null)
      {
        return null;
      }
      return cipherKit;
    }

    /// <summary>
    /// Determines encryption algorithm for specified direction.
    /// </summary>
    /// <param name="other">Initial negotiation parameters of remote peer.</param>
    /// <returns>Cipher on success, null otherwise.</returns>
    public HUS ZJ(QIS other)
    {
      // Same as YJ but for the server-to-client lists, with false passed to HUS instead of true.
      string dncAlg = FindFirstMatch(other.encryptionAlgorithmsServerToClient, encryptionAlgorithmsServerToClient);

      HUS cipherKit = new HUS(dncAlg, false);
      if (cipherKit.A == null)
      {
        return null;
      }
      return cipherKit;
    }

    /// <summary>
    /// Determines mac algorithm for specified direction.
    /// </summary>
    /// <param name="other">Initial negotiation parameters of remote peer.</param>
    /// <returns>Mac on success, null otherwise.</returns>
    public LUS TJ(QIS other)
    {
      // Client-to-server MAC with peer priority. A null match or a name CreateMac does not know
      // gives null.
      string macAlg = FindFirstMatch(other.macAlgorithmsClientToServer, macAlgorithmsClientToServer);
      return CreateMac(macAlg);
    }

    /// <summary>
    /// Determines mac algorithm for specified direction.
    /// </summary>
    /// <param name="other">Initial negotiation parameters of remote peer.</param>
    /// <returns>Mac on success, null otherwise.</returns>
    public LUS NJ(QIS other)
    {
      // Server-to-client counterpart of TJ, reading the other pair of MAC lists.
      string macAlg = FindFirstMatch(other.macAlgorithmsServerToClient, macAlgorithmsServerToClient);
      return CreateMac(macAlg);
    }

    /// <summary>
    /// Determines compression mode for specified direction.
    /// </summary>
    /// <param name="other">Initial negotiation parameters of remote peer.</param>
    /// <returns>Compression algorithm name, or null if none.</returns>
    public string AJ(QIS other)
    {
      // Client-to-server compression. A match on "none" and no match at all both come back as
      // null.
      string compAlg = FindFirstMatch(other.compressionAlgorithmsClientToServer, compressionAlgorithmsClientToServer);
      return GetCompression(compAlg);
    }

    /// <summary>
    /// Determines compression mode for specified direction.
    /// </summary>
    /// <param name="other">Initial negotiation parameters of remote peer.</param>
    /// <returns>Compression algorithm name, or null if none.</returns>
    public string LJ(QIS other)
    {
      string compAlg = FindFirstMatch(other.compressionAlgorithmsServerToClient, compressionAlgorithmsServerToClient);
      return GetCompression(compAlg);
    }

    /// <summary>
    /// Only the two zlib names are passed through unchanged. Everything else, including "none",
    /// null and unknown names, becomes null.
    /// </summary>
    private static string GetCompression(string compAlg)
    {
      switch (compAlg)
      {
        case "zlib":
        case "zlib@openssh.com":
          return compAlg;
        default:
          return null;
      }
    }

    /// <summary>
    /// The two numbers match the full digest size in bytes (MD5 16, SHA-1 20, SHA-256 32, SHA-512
    /// 64). They also match the shorter count for the "-96" variants, where 96 bits make 12 bytes.
    /// Null or unknown names return null.
    /// </summary>
    private static LUS CreateMac(string macAlg)
    {
      switch (macAlg)
      {
        case "hmac-md5":
          return new LUS(macAlg, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 16);
        case "hmac-md5-96":
          return new LUS(macAlg, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 12);
        case "hmac-sha1":
          return new LUS(macAlg, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 20);
        case "hmac-sha1-96":
          return new LUS(macAlg, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 12);
        case "hmac-sha2-256":
          return new LUS(macAlg, HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32);
        case "hmac-sha2-512":
          return new LUS(macAlg, HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64);
        default:
          return null;
      }
    }


    /// <summary>
    /// Adds itself to specified packet.
    /// </summary>
    /// <param name="packet">The packet.</param>
    public override void VK(RUS packet)
    {
      // Write order mirrors the parsing constructor exactly: type byte, cookie, ten name lists,
      // the boolean, then a zero uint32. A packet from VK can therefore be read back by that
      // constructor.
      KUS.VK(packet, (byte)MessageType.KEXINIT);
      KUS.VK(packet, cookie, true);
      KUS.VK(packet, kexAlgorithms);
      KUS.VK(packet, serverHostKeyAlgorithms);
      KUS.VK(packet, encryptionAlgorithmsClientToServer);
      KUS.VK(packet, encryptionAlgorithmsServerToClient);
      KUS.VK(packet, macAlgorithmsClientToServer);
      KUS.VK(packet, macAlgorithmsServerToClient);
      KUS.VK(packet, compressionAlgorithmsClientToServer);
      KUS.VK(packet, compressionAlgorithmsServerToClient);
      KUS.VK(packet, languagesClientToServer);
      KUS.VK(packet, languagesServerToClient);
      KUS.VK(packet, firstKexPacketFollows);
      // The final uint32 field is always written as zero.
      KUS.VK(packet, 0u);
    }

    /// <summary>
    /// Keeps the names whose optimality flag shares a bit with the optimal mask, so the two arrays
    /// must pair up by index. Without a custom order, table order is kept and names in filter are
    /// dropped. With a custom order, its order wins, names missing from the table or repeated are
    /// skipped, and filter is ignored.
    /// </summary>
    private static string[] SortAlgorithms(Enum optimal, string[] algorithms, Enum[] optimality, string[] order, string[] filter)
    {
      // A length mismatch would misalign names and flags, so it throws and lists the names to
      // identify the table.
      if (algorithms.Length != optimality.Length)
      {
        throw new ArgumentException(string.Format("Array length mismatch ({0}).", string.Join(",", algorithms)));
      }

      // From here on, order == algorithms is a reference check that tells the table-order path
      // from the custom-order path.
      if (order == null)
      {
        order = algorithms;
      }

      List<string> res = new List<string>();

      for (int i = 0; i < order.Length; i++)
      {
        string alg;
        int index;

        if (order == algorithms)
        {
          index = i;
          alg = algorithms[index];

          // filter is consulted only on this path, so callers that pass a custom order do not get
          // its entries removed.
          if (filter != null && Array.IndexOf(filter, alg) >= 0)
          {
            continue;
          }
        }
        else
        {
          alg = order[i];
          // Example: order ["aes128-ctr","x","aes128-ctr"] with "aes128-ctr" in the table. "x" is
          // skipped as unknown, the second "aes128-ctr" is skipped as a duplicate, and the first
          // is kept only if its flag passes.
          index = Array.IndexOf(algorithms, alg);
          if (index < 0)
          {
            continue;
          }
          if (res.Contains(alg))
          {
            continue;
          }
        }

        // Both enum values are widened to long and ANDed. For example, when the optimal mask has
        // the RSA and DSS bits, a Certificate entry gives zero and is left out.
        if ((Convert.ToInt64(optimality[index], CultureInfo.InvariantCulture) & Convert.ToInt64(optimal, CultureInfo.InvariantCulture)) != 0)
        {
          res.Add(alg);
        }

      }
      return res.ToArray();
    }


  }

}
