/*
 * Adapts the Windows CryptoAPI in advapi32 to the .NET HashAlgorithm contract; subclasses choose
 * only the algorithm id and the digest length in bytes. The constructor acquires a provider
 * context that lives until Dispose. Initialize creates a per-digest hash handle, which HashCore
 * feeds and HashFinal reads and then destroys. The _used flag lets Initialize keep a handle that
 * has received no data instead of recreating it. The same provider also serves GenerateRandom.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Cryptography
{
	internal abstract class NativeHashAlgorithm : HashAlgorithm
	{
		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, EntryPoint = "CryptAcquireContextW", SetLastError = true)]
		private static extern int CryptAcquireContext(out IntPtr provider, string container, string providerName, int providerType, uint flags);

		[DllImport("advapi32.dll", EntryPoint = "CryptReleaseContext", SetLastError = true)]
		private static extern int CryptReleaseContext(IntPtr provider, int flags);

		[DllImport("advapi32.dll", EntryPoint = "CryptCreateHash", SetLastError = true)]
		private static extern int CryptCreateHash(IntPtr provider, int algorithm, IntPtr key, int flags, out IntPtr hash);

		[DllImport("advapi32.dll", EntryPoint = "CryptDestroyHash", SetLastError = true)]
		private static extern int CryptDestroyHash(IntPtr hash);

		[DllImport("advapi32.dll", EntryPoint = "CryptHashData", SetLastError = true)]
		private static extern int CryptHashData(IntPtr hash, byte[] data, int length, int flags);

		[DllImport("advapi32.dll", EntryPoint = "CryptGetHashParam", SetLastError = true)]
		private static extern int CryptGetHashParam(IntPtr hash, int param, byte[] data, ref int length, int flags);

		[DllImport("advapi32.dll", EntryPoint = "CryptGenRandom", SetLastError = true)]
		private static extern int CryptGenRandom(IntPtr provider, int length, byte[] buffer);

		public NativeHashAlgorithm(int alg, int length)
		{
			this._alg = alg;
			this._length = length;
			// A null container together with CRYPT_VERIFYCONTEXT requests a context without a
			// named key container.
			if (NativeHashAlgorithm.CryptAcquireContext(out this._provider, null, null, PROV_RSA_FULL, CRYPT_VERIFYCONTEXT) == 0)
			{
				throw new CryptoException(string.Format("Unable to acquire context ({0}).", Marshal.GetLastWin32Error()));
			}
			this.Initialize();
		}

		public override int HashSize
		{
			get
			{
				// Converts bytes to bits; for example, 16 bytes gives 128.
				return this._length * 8;
			}
		}

		private void ReleaseHash()
		{
			if (this._hash != IntPtr.Zero)
			{
				NativeHashAlgorithm.CryptDestroyHash(this._hash);
				this._hash = IntPtr.Zero;
			}
		}

		public override void Initialize()
		{
			if (this._provider == IntPtr.Zero)
			{
				throw new ObjectDisposedException(null, "Object was disposed.");
			}
			// A handle that has not hashed anything yet is reused as it is.
			if (this._hash != IntPtr.Zero && !this._used)
			{
				return;
			}
			this.ReleaseHash();
			this._hash = IntPtr.Zero;
			NativeHashAlgorithm.CryptCreateHash(this._provider, this._alg, IntPtr.Zero, 0, out this._hash);
			if (this._hash == IntPtr.Zero)
			{
				throw new CryptoException(string.Format("Unable to hash data ({0}).", Marshal.GetLastWin32Error()));
			}
			this._used = false;
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			if (this._provider == IntPtr.Zero)
			{
				throw new ObjectDisposedException(null, "Object was disposed.");
			}
			if (cbSize == 0)
			{
				return;
			}
			// The native call reads from the start of the array, so a slice at a nonzero offset is
			// first copied into its own array.
			if (ibStart > 0)
			{
				byte[] source = array;
				array = new byte[cbSize];
				Array.Copy(source, ibStart, array, 0, cbSize);
			}
			this._used = true;
			if (NativeHashAlgorithm.CryptHashData(this._hash, array, cbSize, 0) == 0)
			{
				throw new CryptoException(string.Format("Unable to hash data ({0}).", Marshal.GetLastWin32Error()));
			}
		}

		protected override byte[] HashFinal()
		{
			if (this._provider == IntPtr.Zero)
			{
				throw new ObjectDisposedException(null, "Object was disposed.");
			}
			this._used = true;
			byte[] array = new byte[this._length];
			int hashLength = array.Length;
			if (NativeHashAlgorithm.CryptGetHashParam(this._hash, HP_HASHVAL, array, ref hashLength, 0) == 0)
			{
				throw new CryptoException(string.Format("Unable to get hash value ({0}).", Marshal.GetLastWin32Error()));
			}
			// The handle is finished once its value has been read, so it is released here and
			// Initialize must create a new one before the next digest.
			this.ReleaseHash();
			return array;
		}

		public void GenerateRandom(byte[] buffer)
		{
			if (NativeHashAlgorithm.CryptGenRandom(this._provider, buffer.Length, buffer) == 0)
			{
				throw new CryptoException(string.Format("Unable to generate random number ({0}).", Marshal.GetLastWin32Error()));
			}
		}

		/// <summary>
		/// Errors during release are swallowed, and both handles are zeroed regardless. Later calls
		/// then throw ObjectDisposedException, and a second Dispose returns at once.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this._provider == IntPtr.Zero)
			{
				return;
			}
			try
			{
				try
				{
					NativeHashAlgorithm.CryptReleaseContext(this._provider, 0);
					this.ReleaseHash();
				}
				catch
				{
				}
			}
			finally
			{
				this._provider = IntPtr.Zero;
				this._hash = IntPtr.Zero;
			}
		}

		private readonly int _alg;

		private readonly int _length;

		public const int HP_HASHVAL = 2;

		public const int ALG_CLASS_HASH = 32768;

		public const int ALG_TYPE_ANY = 0;

		public const int ALG_SID_MD4 = 2;

		public const int ALG_SID_MD5 = 3;

		public const int ALG_SID_SHA1 = 4;

		/// <summary>
		/// Composed from the parts above: ALG_CLASS_HASH 32768 + ALG_TYPE_ANY 0 + ALG_SID_MD4 2 =
		/// 32770. MD5 and SHA1 follow the same pattern with SIDs 3 and 4.
		/// </summary>
		public const int CALG_MD4 = 32770;

		public const int CALG_MD5 = 32771;

		public const int CALG_SHA1 = 32772;

		public const int PROV_RSA_FULL = 1;

		public const uint CRYPT_VERIFYCONTEXT = 4026531840U;

		/// <summary>
		/// Set once data or a final read touches the current handle, and cleared when Initialize
		/// creates a fresh one.
		/// </summary>
		private bool _used;

		private IntPtr _provider;

		private IntPtr _hash;
	}
}
