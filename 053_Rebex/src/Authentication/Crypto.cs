using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace Authentication
{
  /// <summary>
  /// Raised here for CryptoAPI failures as well as authentication errors, and carries only a
  /// message.
  /// </summary>
  internal class AuthenticationException : Exception
  {
    public AuthenticationException(string message) : base(message) { }
  }


  /// <summary>
  /// Represents the Hash algorithm exposing plug-in hashing functionality.
  /// </summary>
  internal abstract class CryptoApiHashAlgorithm : HashAlgorithm
  {

    #region crypt32 constants
    /// <summary>
    /// The CryptGetHashParam returns a hash value.
    /// http://msdn2.microsoft.com/en-us/library/aa380339(VS.85).aspx
    /// </summary>
    public const int HP_HASHVAL = 0x0002;
    /// <summary>
    /// Algorithm ids are class | type | SID. 4 &lt;&lt; 13 is 0x8000, so CALG_MD4 is 0x8002,
    /// CALG_MD5 is 0x8003 and CALG_SHA1 is 0x8004.
    /// </summary>
    public const int ALG_CLASS_HASH = (4 << 13);
    public const int ALG_TYPE_ANY = (0);

    public const int ALG_SID_MD4 = 2;
    public const int ALG_SID_MD5 = 3;
    public const int ALG_SID_SHA1 = 4;

    public const int CALG_MD4 = (ALG_CLASS_HASH | ALG_TYPE_ANY | ALG_SID_MD4);
    public const int CALG_MD5 = (ALG_CLASS_HASH | ALG_TYPE_ANY | ALG_SID_MD5);
    public const int CALG_SHA1 = (ALG_CLASS_HASH | ALG_TYPE_ANY | ALG_SID_SHA1);

    public const int PROV_RSA_FULL = 1;
    public const uint CRYPT_VERIFYCONTEXT = 0xF0000000;
    #endregion



    #region crypt32 API
    [DllImport("advapi32.dll", EntryPoint = "CryptAcquireContextW", CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int CryptAcquireContext(out IntPtr phProv,
       [MarshalAs(UnmanagedType.LPWStr)] string pszContainer,
       [MarshalAs(UnmanagedType.LPWStr)] string pszProvider,
       int dwProvType, uint dwFlags);

    [DllImport("advapi32.dll", EntryPoint = "CryptReleaseContext", SetLastError = true)]
    static extern int CryptReleaseContext(IntPtr hProv, int dwFlags);

    [DllImport("advapi32.dll", EntryPoint = "CryptCreateHash", SetLastError = true)]
    static extern int CryptCreateHash(IntPtr hProv, int Algid,
      IntPtr hKey, int dwFlags, out IntPtr phHash);

    [DllImport("advapi32.dll", EntryPoint = "CryptDestroyHash", SetLastError = true)]
    static extern int CryptDestroyHash(IntPtr hHash);

    [DllImport("advapi32.dll", EntryPoint = "CryptHashData", SetLastError = true)]
    static extern int CryptHashData(IntPtr hHash,
       byte[] pbData, int dwDataLen, int dwFlags);

    [DllImport("advapi32.dll", EntryPoint = "CryptGetHashParam", SetLastError = true)]
    static extern int CryptGetHashParam(IntPtr hHash,
      int dwParam, byte[] pbData, ref int pdwDataLen, int dwFlags);

    [DllImport("advapi32.dll", EntryPoint = "CryptGenRandom", SetLastError = true)]
    static extern int CryptGenRandom(IntPtr hProv,
       int dwLen, byte[] pbBuffer);
    #endregion



    /// <param name="alg">The hashing algorithm.</param>
    /// <param name="length">Hash length in bytes.</param>
    public CryptoApiHashAlgorithm(int alg, int length)
    {
      _alg = alg;
      _length = length;

      // CRYPT_VERIFYCONTEXT gets a context without a key container, which is enough for hashing
      // and random data. A failure reports the Win32 error code.
      int result = CryptAcquireContext(out _provider, null, null, PROV_RSA_FULL, CRYPT_VERIFYCONTEXT);

      if (result == 0)
      {
        throw new AuthenticationException(string.Format("Unable to acquire context ({0}).", Marshal.GetLastWin32Error()));
      }

      // Creates the first hash handle, so the object can hash right after construction.
      Initialize();
    }



    /// <summary>
    /// Gets the size, in bits, of the computed hash code.
    /// </summary>
    public override int HashSize
    {
      get { return _length * 8; }
    }



    private void DestroyHash()
    {
      if (_hash != IntPtr.Zero)
      {
        CryptDestroyHash(_hash);
        _hash = IntPtr.Zero;
      }
    }


    /// <summary>
    /// Initializes an implementation of the <see cref="System.Security.Cryptography.HashAlgorithm"></see> class.
    /// </summary>
    public override void Initialize()
    {
      // After Dispose the provider handle is zero, so this and every other use throws
      // ObjectDisposedException.
      if (_provider == IntPtr.Zero) throw new ObjectDisposedException(null, "Object was disposed.");

      // optimization - we need to recreate hash only if it was used
      if (_hash != IntPtr.Zero && !_used) return;
      DestroyHash();

      // The return value of CryptCreateHash is ignored, and failure is detected by the handle
      // staying zero, which needs this reset.
      _hash = IntPtr.Zero;
      CryptCreateHash(_provider, _alg, IntPtr.Zero, 0, out _hash);
      if (_hash == IntPtr.Zero) throw new AuthenticationException(string.Format("Unable to hash data ({0}).", Marshal.GetLastWin32Error()));

      // _used becomes true on the first HashCore or HashFinal, and only then does Initialize
      // recreate the handle.
      _used = false;
    }



    /// <summary>
    /// When overridden in a derived class, routes data written to the object into the hash algorithm for computing the hash.
    /// </summary>
    /// <param name="array">The input.</param>
    /// <param name="ibStart">The offset into the byte array from which to begin using data.</param>
    /// <param name="cbSize">The number of bytes in the byte array to use as data.</param>
    protected override void HashCore(byte[] array, int ibStart, int cbSize)
    {
      if (_provider == IntPtr.Zero) throw new ObjectDisposedException(null, "Object was disposed.");

      // optimization - if we don't have to hash anything we don't need to copy anything
      if (cbSize == 0) return;

      // CryptHashData does not accept StartIndex
      if (ibStart > 0)
      {
        // Copies cbSize bytes starting at ibStart into a fresh array.
        byte[] temp = array;
        array = new byte[cbSize];
        Array.Copy(temp, ibStart, array, 0, cbSize);
      }
      _used = true;
      if (CryptHashData(_hash, array, cbSize, 0) == 0) throw new AuthenticationException(string.Format("Unable to hash data ({0}).", Marshal.GetLastWin32Error()));
    }

    /// <summary>
    /// When overridden in a derived class, finalizes the hash computation after the last data is processed by the cryptographic stream object.
    /// </summary>
    /// <returns>
    /// The computed hash code.
    /// </returns>
    protected override byte[] HashFinal()
    {
      if (_provider == IntPtr.Zero) throw new ObjectDisposedException(null, "Object was disposed.");

      // Marks the handle used so that a later Initialize replaces it.
      _used = true;
      // Get the hash value
      byte[] Result = new byte[_length];
      // Size is in and out: the buffer length going in, and the number of bytes written coming
      // out.
      int Size = Result.Length;

      if (CryptGetHashParam(_hash, HP_HASHVAL, Result, ref Size, 0) == 0) throw new AuthenticationException(string.Format("Unable to get hash value ({0}).", Marshal.GetLastWin32Error()));

      // cleanup
      DestroyHash();

      // The hash handle is destroyed by this point. Initialize creates a new one because _hash is
      // now zero.
      return Result;
    }



    /// <summary>
    /// Fills an array of bytes with a cryptographically strong random sequence of values.
    /// </summary>
    public void GenerateRandom(byte[] data)
    {
      // Uses the provider handle, so it needs a context that has not been disposed.
      if (CryptGenRandom(_provider, data.Length, data) == 0) throw new AuthenticationException(string.Format("Unable to generate random number ({0}).", Marshal.GetLastWin32Error()));
    }



    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="System.Security.Cryptography.HashAlgorithm"></see> and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      // Handles are zeroed in finally even when releasing fails, so Dispose acts only once and
      // later calls throw ObjectDisposedException.
      if (_provider != IntPtr.Zero)
      {
        try
        {
          CryptReleaseContext(_provider, 0);
          DestroyHash();
        }
        catch { }
        finally
        {
          _provider = IntPtr.Zero;
          _hash = IntPtr.Zero;
        }
      }
    }

    private readonly int _alg;
    private readonly int _length;
    private bool _used;

    private IntPtr _provider;
    private IntPtr _hash;
  }
}
