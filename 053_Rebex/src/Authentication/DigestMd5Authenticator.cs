using System;
using System.Collections;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;

using Rebex;
using Rebex.Net;

namespace Authentication
{
  /// <summary>
  /// Digest MD5 authentication support.
  /// </summary>
  internal class DigestMd5Authenticator
  {
    /// <summary>
    /// The method indicates that server supports the Digest-MD5 authentication, but the client authentication data cannot be fully encoded using Latin-1 and the server supports neither UTF-8 nor any other particular encoding method. 
    /// </summary>
    public const string InsufficientEncoding = "Digest-MD5 credentials cannot be fully encoded using Latin-1 and the server doesn't support any other encoding.";

    /// <summary>
    /// In SASL protocol it is necessary to tell the algorithm what protection should be used (auth is only authentication, auth-int is authentication plus integrity check and auth-conf is authentication, integrity and confidentiality). This method cannot recognize that this requirement from the server.
    /// </summary>
    public const string NoQopValueRecognized = "Server offers no recognizable Digest-MD5 quality-of-protection value.";

    /// <param name="data">Base64-encoded Digest-MD5 token received from server.</param>
    /// <param name="service">Name of the service (ldap, sip, imap etc.)</param>
    /// <remarks>
    /// Implements Digest MD5 authentication according to RFC 2831.
    /// </remarks>
    public DigestMd5Authenticator(string data, string service)
    {
      // The challenge is mapped one char per byte, so directive values keep their raw byte values.
      byte[] digestChallengeBuffer = Convert.FromBase64String(data);
      _digestChallenge = Latin1GetStringFromByteArray(digestChallengeBuffer);
      _digestData = Rebex.Security.Cryptography.CryptMD5Digest.SplitChallenge(_digestChallenge);
      _service = service;

      _md5 = MD5.Create();

      byte[] b_cnonce = new byte[16];
      RandomNumberGenerator.Create().GetBytes(b_cnonce);
      Guid guid = new Guid(b_cnonce);

      string nonce = GetDirectiveValue("nonce");

      // Three dashless GUID strings give 96 hex characters, and the cnonce takes as many of them
      // as the nonce is long. A nonce over 96 characters makes Substring throw, and an empty nonce
      // gives an empty cnonce.
      string _cnonce_tmp = guid.ToString() + guid.ToString() + guid.ToString();
      _cnonce_tmp = _cnonce_tmp.Replace("-", "");
      _cnonce_value = _cnonce_tmp.Substring(0, nonce.Length);

      // Qop names match regardless of case. A higher number means stronger protection; GetQopValue
      // picks the lowest one offered.
      _qopLevel = new Hashtable(StringComparer.CurrentCultureIgnoreCase);
      _qopLevel.Add("auth", 1);
      _qopLevel.Add("auth-int", 2);
      _qopLevel.Add("auth-conf", 3);
    }



    /// <param name="username">username</param>
    /// <param name="password">password</param>
    /// <remarks>
    /// Get Base64-encoded response for the Digest-MD5 challenge.
    /// </remarks>
    public string GetResponse(string username, string password)
    {
      StringBuilder response = new StringBuilder();
      string charset = GetDirectiveValue("charset");
      string authzid = GetDirectiveValue("authzid");
      string realm = GetDirectiveValue("realm");
      string nonce = GetDirectiveValue("nonce");
      string cnonce = _cnonce_value;
      string qop = GetQopValue();
      string digesturi = _service + "/" + realm;
      // The nonce count is fixed at 00000001 here and in GetDigestResponse, and the two values
      // must match.
      string nc = "00000001";
      string cipher = GetDirectiveValue("cipher");
      // Computing the digest also stores the expected server value that ValidateServerResponse
      // compares against.
      string digestresponse = GetDigestResponse(username, password);

      // Optional directives are written only when non-empty. Username and response always appear.
      if (charset.Length > 0)
      {
        response.Append("charset=" + charset + ",");
      }
      response.Append("username=\"" + username + "\"");
      if (realm.Length > 0)
      {
        response.Append(",realm=\"" + realm + "\"");
      }
      if (nonce.Length > 0)
      {
        response.Append(",nonce=\"" + nonce + "\"");
      }
      if (nc.Length > 0)
      {
        response.Append(",nc=" + nc);
      }
      if (cnonce.Length > 0)
      {
        response.Append(",cnonce=\"" + cnonce + "\"");
      }
      if (digesturi.Length > 0)
      {
        response.Append(",digest-uri=\"" + digesturi + "\"");
      }
      response.Append(",response=" + digestresponse);
      if (qop.Length > 0)
      {
        response.Append(",qop=" + qop);
      }
      if (cipher.Length > 0 && string.Compare(qop, "auth-conf", StringComparison.OrdinalIgnoreCase) == 0)
      {
        response.Append(",cipher=" + cipher);
      }
      if (authzid.Length > 0)
      {
        response.Append(",authzid=\"" + authzid + "\"");
      }


      return Utf8ByteArrayToBase64String(response.ToString());

    }


    /// <param name="s">Base64-encoded data received from the server.</param>
    /// <remarks>
    /// Validates server's response.
    /// </remarks>
    public bool ValidateServerResponse(string s)
    {
      byte[] server_auth_data = Convert.FromBase64String(s);
      String _serverAuthDataString = Latin1GetStringFromByteArray(server_auth_data);

      // GetResponse must run first, otherwise the expected value is still empty.
      int nResPos = _serverAuthDataString.IndexOf("rspauth");
      if (nResPos < 0)
      {
        return false;
      }

      // 7 is the length of "rspauth". The value is everything after the next '=' up to the end of
      // the data.
      nResPos = _serverAuthDataString.IndexOf("=", nResPos + 7);
      if (nResPos < 0)
      {
        return false;
      }

      string serverGeneratedResponse = _serverAuthDataString.Substring(nResPos + 1);

      return serverGeneratedResponse == _server_response;
    }



    private string GetDigestResponse(string username, string password)
    {
      string authzid = GetDirectiveValue("authzid");
      string realm = GetDirectiveValue("realm");
      string nonce = GetDirectiveValue("nonce");
      string cnonce = _cnonce_value;
      string nc = "00000001";
      string digesturi = _service + "/" + realm;
      string qop = GetQopValue();

      // check encoding, username and password can be encoded using Latin-1; use UTF-8 if not and only if server supports UTF-8
      username = ConvertToStringWithSuitableEncoding(username);
      password = ConvertToStringWithSuitableEncoding(password);

      string A1_A;
      A1_A = username + ":" + realm + ":" + password;
      // This inner digest is kept as 16 raw bytes, one char each, so Latin1GetBytes below restores
      // them exactly. Hex-encoding it here would change A1.
      byte[] A1_A_Buffer = _md5.ComputeHash(Latin1GetBytes(A1_A));
      A1_A = Latin1GetStringFromByteArray(A1_A_Buffer);

      string A1 = A1_A + ":" + nonce + ":" + cnonce;

      if (authzid.Length > 0)
      {
        A1 = A1 + ":" + authzid;
      }


      string A2A1;
      string A2A1_response;
      // Any qop other than auth-int or auth-conf, including an empty one, uses the plain auth
      // form.
      switch (qop.ToLower(CultureInfo.InvariantCulture))
      {
        case "auth":
        default:
          A2A1 = "AUTHENTICATE" + ":" + digesturi;
          // The expected server value uses the same digest-uri but omits the AUTHENTICATE prefix,
          // so it differs from the client hash.
          A2A1_response = ":" + digesturi;
          break;

        case "auth-int":
        case "auth-conf":
          A2A1 = "AUTHENTICATE" + ":" + digesturi + ":" + "00000000000000000000000000000000";
          A2A1_response = ":" + digesturi + ":" + "00000000000000000000000000000000";
          break;
      }

      byte[] A1_Buffer = _md5.ComputeHash(Latin1GetBytes(A1));
      A1 = ByteArrayToHexString(A1_Buffer);

      byte[] A2A1_Buffer = _md5.ComputeHash(Latin1GetBytes(A2A1));
      A2A1 = ByteArrayToHexString(A2A1_Buffer);
      A2A1_Buffer = _md5.ComputeHash(Latin1GetBytes(A2A1_response));
      A2A1_response = ByteArrayToHexString(A2A1_Buffer);

      string response = A1 + ":" + nonce + ":" + nc + ":" + cnonce + ":" + qop + ":" + A2A1;

      byte[] responseBuffer = _md5.ComputeHash(Latin1GetBytes(response));
      response = ByteArrayToHexString(responseBuffer);

      // Built from the same A1, nonce, nc, cnonce and qop as the client response.
      _server_response = A1 + ":" + nonce + ":" + nc + ":" + cnonce + ":" + qop + ":" + A2A1_response;

      responseBuffer = _md5.ComputeHash(Latin1GetBytes(_server_response));
      _server_response = ByteArrayToHexString(responseBuffer);

      return response;
    }



    /// <summary>
    /// Picks the weakest known option from a whitespace- or comma-separated list; for example,
    /// "auth,auth-int" gives auth. Unknown names are skipped, and a list with no known name throws.
    /// An empty qop returns empty without throwing.
    /// </summary>
    private string GetQopValue()
    {
      string qop = GetDirectiveValue("qop");
      if (qop.Length == 0) return qop;

      string[] options = qop.Split(new char[] { ' ', '\t', '\r', '\n', ',' });

      string bestQopValue = "";
      int bestQopLevel = 0;
      for (int index = 0; index < options.Length; index++)
      {
        string thisQopItem = options[index];
        if (thisQopItem.Length > 0)
        {
          object opLevelObject = _qopLevel[thisQopItem];
          if (opLevelObject != null)
          {
            int thisQopLevel = (int)opLevelObject;
            if (bestQopLevel == 0 || thisQopLevel < bestQopLevel)
            {
              bestQopValue = thisQopItem;
              bestQopLevel = thisQopLevel;
            }
          }
        }
      }

      if (bestQopLevel == 0)
      {
        throw new AuthenticationException(NoQopValueRecognized);
      }

      return bestQopValue;
    }



    private string Utf8ByteArrayToBase64String(string responseString)
    {
      // get charset value and decide whether stick to Latin-1 (= not defined) or use UTF-8 (= defined)
      string charset = GetDirectiveValue("charset");
      // Any charset value switches the whole response to UTF-8. Without one it stays Latin-1.
      string encodingName = (charset.Length == 0) ? "iso-8859-1" : "utf-8";

      System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(encodingName);
      byte[] bytes = encoding.GetBytes(responseString);
      return Convert.ToBase64String(bytes, 0, bytes.Length);
    }

    private static string ByteArrayToHexString(byte[] b)
    {
      // Produces lowercase hex without separators; for example, {0xAB, 0x01} gives "ab01".
      return System.BitConverter.ToString(b).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Text that survives a Latin-1 round trip is used as is. Otherwise it is encoded as UTF-8 only
    /// if the challenge has a charset directive, and without one authentication fails.
    /// </summary>
    private string ConvertToStringWithSuitableEncoding(string text)
    {
      Encoding enc = Encoding.GetEncoding("iso-8859-1");
      byte[] buf = enc.GetBytes(text);
      string res = enc.GetString(buf, 0, buf.Length);
      if (res == text) return Latin1GetStringFromByteArray(buf);

      string charset = GetDirectiveValue("charset");
      if (charset.Length > 0) return Latin1GetStringFromByteArray(Encoding.UTF8.GetBytes(text));

      throw new AuthenticationException(InsufficientEncoding);
    }

    /// <summary>
    /// The first item that contains the key anywhere, ignoring case, wins. Its value is whatever
    /// follows the first '='; if that starts with a quote, the first and last chars are removed. An
    /// item without '=' or no match at all gives "".
    /// </summary>
    private string GetDirectiveValue(string key)
    {
      key = key.ToUpper(CultureInfo.InvariantCulture);
      foreach (string item in _digestData)
      {
        string itemUpperCase = item.ToUpper(CultureInfo.InvariantCulture);
        if (itemUpperCase.IndexOf(key) >= 0)
        {
          int pos = item.IndexOf("=");
          if (pos > 0)
          {
            string value = item.Substring(pos + 1);
            if (value.IndexOf("\"") == 0)
            {
              return value.Substring(1, value.Length - 2);
            }
            else
            {
              return value;
            }
          }
          return "";
        }
      }

      return "";
    }



    /// <summary>
    /// Each char keeps only its low 8 bits, so chars above 255 are truncated.
    /// </summary>
    private static byte[] Latin1GetBytes(string s)
    {
      byte[] b = new byte[s.Length];
      for (int i = 0; i < s.Length; i++)
      {
        b[i] = (byte)s[i];
      }

      return b;
    }

    private static string Latin1GetStringFromByteArray(byte[] b)
    {
      char[] cc = new char[b.Length];
      for (int i = 0; i < b.Length; i++)
      {
        cc[i] = (char)b[i];
      }
      return new string(cc);
    }



    private string _digestChallenge = "";
    private string[] _digestData;
    private string _service = "";
    private Hashtable _qopLevel;
    private string _cnonce_value = "";
    private string _server_response = "";
    private readonly MD5 _md5;
  }
}
