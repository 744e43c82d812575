/*
 * Validates a license key stored at the end of the running assembly's own file. GetKey reads a
 * 64-byte signature and a 16-byte ASCII key from the last 80 bytes, verifies the signature over
 * the key with RSA and MD5, first through RSACryptoServiceProvider reached by reflection and
 * otherwise through CryptoAPI in coredll.dll, then returns the key. CheckLicense decodes the key's
 * characters into 5-bit values, checks their internal consistency, derives an expiry date and
 * reports whether it is still ahead. Every failure surfaces as a KeyCheckException whose status
 * picks the message.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
namespace Rebex
{
	class KeyCheckException: Exception{
		public KeyCheckException(KeyCheckExceptionStatus s): base(GetMessage(s))
		{
		}
		public KeyCheckException(KeyCheckExceptionStatus s, Exception inner): base(GetMessage(s),inner)
		{
		}
		/// <summary>
		/// The default branch covers UnableToValidate and any value outside the enum, so every
		/// status gets a message.
		/// </summary>
		static string GetMessage(KeyCheckExceptionStatus s)
		{
			switch(s)
			{
				case KeyCheckExceptionStatus.KeyNotSigned:
					return "The license key is not signed.";
				case KeyCheckExceptionStatus.InvalidKey:
					return "The license key is invalid.";
				case KeyCheckExceptionStatus.UnableToRead:
					return "The license key cannot be read.";
				case KeyCheckExceptionStatus.InvalidDate:
					return "Your trial period has not started yet. Please contact Rebex.";
				default: //KeyCheckExceptionStatus.UnableToValidate:
					return "The license key cannot be validated.";
			}
		}
	}
	enum KeyCheckExceptionStatus
	{
		/// <summary>
		/// First member, so it is the enum's default value.
		/// </summary>
		UnableToValidate,
		KeyNotSigned,
		InvalidKey,
		UnableToRead,
		InvalidDate
	}
	class KeyCheck
	{
		private KeyCheck() //prevents generating instances of this class
		{
		}
		public static bool CheckLicense()
		{
			// GetKey throws unless the signature checks out, and it always yields 16 characters,
			// so key[0] to key[15] stay in range; non-ASCII bytes decode to '?', which is not in
			// the alphabet and fails as InvalidKey.
			string key = GetKey();

			//checking key syntax and creating array of numeric values
			int[] keyvalues = new int[16];
			// Positions 0 to 31 give each character a 5-bit value; position 32, the dash, is
			// allowed only at key positions 4 and 10, and those two values are never used
			// afterwards.
			string s = "RVWX2AD3J4BC5KL6P7EF8MN9QUSGHTYZ-";
			int i, ix;
			for(i=0; i<16; i++)
			{
				ix = s.IndexOf(key[i]);
				if(ix < 0)
					throw new KeyCheckException(KeyCheckExceptionStatus.InvalidKey);
				if(ix==32 && i!=4 && i!=10)
					throw new KeyCheckException(KeyCheckExceptionStatus.InvalidKey);
				keyvalues[i] = ix;
			}

			//encrypting date
			int x1 = (keyvalues[ 0]<<10) | ((31-keyvalues[14])<<5) | (31-keyvalues[ 8]);
			int x2 = (keyvalues[ 1]<<10) | (   keyvalues[ 5] <<5) | (   keyvalues[11]);
			int x3 = ((31-keyvalues[ 3])<<10) | (   keyvalues[13] <<5) | (   keyvalues[12]);
			int x4 = (keyvalues[ 7]<<10) | ((31-keyvalues[ 9])<<5) | (   keyvalues[ 2]);

			//checking key for tampering
			if(keyvalues[6] != ((x1>>7)& 0x1f))
				throw new KeyCheckException(KeyCheckExceptionStatus.InvalidKey);
			if(keyvalues[15] != ((x2>>9)& 0x1f))
				throw new KeyCheckException(KeyCheckExceptionStatus.InvalidKey);

			// Rotates the 15-bit x2 right by 9: bits 9-14 drop to the bottom and bits 0-8 move up
			// 6, so x2 = 0x0200 gives x2a = 1.
			int x2a = ((x2&0x7e00)>>9) | ((x2& 0x1ff)<<6);
			x4 ^= x1;
			x3 ^= x2a;
			x1 ^= x2;

			// After the XORs this demands original x1^x2 == x3^x2a; the surviving x1 is then the
			// day offset used below.
			if(x1 != x3)
				throw new KeyCheckException(KeyCheckExceptionStatus.InvalidKey);

			//checking key validity
			DateTime keydate = (new DateTime(2000,1,1)).AddDays(x1);
			DateTime now = DateTime.Now;
			if(Environment.OSVersion.Platform!=PlatformID.WinCE)
			{//may not work on non-validated time
				// A clock more than 50 days before the expiry is rejected outright: with expiry in
				// 60 days this throws, in 40 days it passes and returns true.
				if(now < keydate.AddDays(-50))
					throw new KeyCheckException(KeyCheckExceptionStatus.InvalidDate);
			}
			// False, not an exception, once the expiry has passed.
			return (now < keydate);
		}
		public static string GetKey()
		{
			byte[] sig = new byte[64];
			byte[] skey = new byte[16];

			Assembly assembly = Assembly.GetExecutingAssembly();
			string location;
			try { 
				// Location is read by reflection; if that throws, the CodeBase from the assembly
				// name is used as the path instead.
				location = (string)assembly.GetType().InvokeMember("Location", BindingFlags.GetProperty, null, assembly, null);
			} 
			catch {
				location = assembly.GetName().CodeBase;
			}

			FileStream fs = null;

			try
			{								
				fs = File.Open(location, FileMode.Open, FileAccess.Read, FileShare.Read);				
				// The file is expected to end with the 64-byte signature followed by the 16-byte
				// key.
				fs.Seek(-16-64, SeekOrigin.End);
				fs.Read(sig,0,64);
                fs.Read(skey,0,16);
			}
			catch(Exception x)
			{
				throw new KeyCheckException(KeyCheckExceptionStatus.UnableToRead,x);
			}
			finally
			{
				if(fs!=null) 
					fs.Close();
			}
			string key = Encoding.ASCII.GetString(skey,0,16); //key is stored encapsulated in data to be verified

			//We declared the code needed for signature validation as reflection calls.
			//We needed to do this because the complete code would be included in the
			//design assemblies. But, it would be useless.
			//(the assembly that holds the RSA classes: mscorlib on .NET Framework, System.Security.Cryptography here)
			System.Reflection.Assembly mscorlib = typeof(System.Security.Cryptography.RSA).Assembly;
			// The type lookups pass false, so a missing type yields null and sends control
			// straight to the CryptoAPI path.
			System.Type csp = mscorlib.GetType("System.Security.Cryptography.RSACryptoServiceProvider",false);
			System.Type prms = mscorlib.GetType("System.Security.Cryptography.RSAParameters",false);

			if(csp!=null && prms!=null)
			{
				try
				{
					object rsa = csp.InvokeMember(null, BindingFlags.CreateInstance, null, null, new object[]{512});
					if(rsa == null) 
						throw new KeyCheckException(KeyCheckExceptionStatus.UnableToValidate);
					// Exports a freshly generated key only to obtain an RSAParameters instance;
					// its exponent and modulus are then overwritten with the fixed public key,
					// clones keeping the shared arrays unchanged.
					object param = csp.InvokeMember("ExportParameters", BindingFlags.InvokeMethod, null, rsa, new object[]{false});
					if(param == null) 
						throw new KeyCheckException(KeyCheckExceptionStatus.UnableToValidate);
					prms.InvokeMember("Exponent", BindingFlags.SetField, null, param, new object[]{(KeyParameters.Exponent.Clone())});
					prms.InvokeMember("Modulus", BindingFlags.SetField, null, param, new object[]{(KeyParameters.Modulus.Clone())});
					csp.InvokeMember("ImportParameters", BindingFlags.InvokeMethod, null, rsa, new object[]{param});


					//calculating md5 (also just as reflection call)
					//we need to do it because MD5CryptoService is not available in .Net CE
					bool result = (bool)csp.InvokeMember("VerifyData", BindingFlags.InvokeMethod, null, rsa, new object[]{skey, "MD5", sig});
				
					//Clear the RSA parameters						
					csp.InvokeMember("Clear", BindingFlags.InvokeMethod, null, rsa, null);						

					if(!result)
						throw new KeyCheckException(KeyCheckExceptionStatus.KeyNotSigned);

					return key; //key is stored encapsulated in data
				}
				catch(Exception x)
				{						
					// Status exceptions from inside the try pass through unchanged,
					// NotSupportedException falls through to CheckKeyCF, anything else becomes
					// UnableToValidate.
					if(x is KeyCheckException)
						throw x;
					else if(x is NotSupportedException)
					{
						//fallback to the Crypto API				
					}
					else
						throw new KeyCheckException(KeyCheckExceptionStatus.UnableToValidate,x);
				}
			}
			//fallback to the Crypto API			
			CheckKeyCF(sig, skey); //key is stored encapsulated in data

			return key;
		}

		/// <summary>
		/// Returns normally only when CryptVerifySignature accepts the signature; every failed call
		/// throws through Failed.
		/// </summary>
		private static void CheckKeyCF(byte[] signature, byte[] data)
		{
			byte[] pubkeyheader = new byte[]	
			{
				0x06,				
				0x02,
				0x00,
				0x00,
				0x00,
				0x24,
				0x00,
				0x00,
				0x52,
				0x53,
				0x41,
				0x31,
				0x00,
				0x02,
				0x00,
				0x00
			};	
			// 84 bytes: header at 0, exponent at 16, modulus at 20.
			byte[] pubkey = new byte[16+4+64];
			//public key structure: PUBLICKEYSTRUC and RSAPUBKEY header (16B) + exponent (4B) + modulus (64B)
			Array.Copy(pubkeyheader,0,pubkey,0,16);
			KeyParameters.Exponent.CopyTo(pubkey, 16);
			KeyParameters.Modulus.CopyTo(pubkey, 20);
			
			// must be backwards, so we reverse modulus and exponent in the output array
			Array.Reverse(pubkey, 16, 4);
			Array.Reverse(pubkey, 20, 64);

			//copying signature as we must reverse bytes in signature
			byte[] sig2 = (byte[])signature.Clone();
			Array.Reverse(sig2,0,sig2.Length);


			
			// Handles start at zero so the finally block frees only what was actually acquired.
			IntPtr hProv=IntPtr.Zero; 
			IntPtr hPubKey=IntPtr.Zero; 
			IntPtr hHash=IntPtr.Zero;

			try
			{
				bool success;
				//Acquiring a CSP
				success = WinApi.CryptAcquireContext(ref hProv, null, WinApi.MS_DEF_PROV,1, WinApi.CRYPT_VERIFYCONTEXT);
				if(!success)
				{
					throw Failed(WinApi.GetLastError(),"CryptAcquireContext");
				}

				//Inserting the Public Key BLOB in the CSP
				//Through hPubKey you can access the Public Key info
				success = WinApi.CryptImportKey(hProv,pubkey, (uint)pubkey.Length,(IntPtr)0,0,out hPubKey);
				if (!success)
				{
					throw Failed(WinApi.GetLastError(),"CryptImportKey");
				}

				//Creating a handle to an hash object
				//Hash the data into a hash object
				success = WinApi.CryptCreateHash(hProv, WinApi.CALG_MD5, (IntPtr)0, 0, ref hHash);
				if (!success)
				{
					throw Failed(WinApi.GetLastError(),"CryptCreateHash");
				}
					
				success = WinApi.CryptHashData(hHash, data, (uint)data.Length, 0);
				if (!success)
				{
					throw Failed(WinApi.GetLastError(),"CryptHashData");
				}
					
				
				//Authenticating the signature, using the Public Key
				success = WinApi.CryptVerifySignature(hHash, sig2, (uint)sig2.Length, hPubKey, null, 0);
				if(!success) 
				{
					uint le = WinApi.GetLastError();
					throw Failed(le ,"CryptVerifySignature");
				}
			}
			finally
			{
				// Key and hash are destroyed before the provider context they belong to is
				// released.
				if(hPubKey != IntPtr.Zero) 
					WinApi.CryptDestroyKey(hPubKey);

				if(hHash != IntPtr.Zero) 
					WinApi.CryptDestroyHash(hHash);                 

				if(hProv!=IntPtr.Zero) 
					WinApi.CryptReleaseContext(hProv,0);
			}
		}
		/// <summary>
		/// Never returns; the Exception return type lets callers write throw Failed(...) so each
		/// failure branch visibly ends.
		/// </summary>
		private static Exception Failed(uint lastError, string command)
		{
			switch(lastError)
			{
				// These codes mean the signature or data were rejected, as opposed to the API
				// itself failing.
				case WinApi.E_POINTER:
				case WinApi.NTE_BAD_DATA:
				case WinApi.NTE_BAD_SIGNATURE:
					throw new KeyCheckException(KeyCheckExceptionStatus.KeyNotSigned);
				default:
				        // For example lastError 0x57 from CryptImportKey gives "Call to
				        // CryptImportKey failed (0x57)." wrapped as UnableToValidate.
				        Exception e = new SystemException(string.Format("Call to {0} failed (0x{1:x}).",command,lastError));
					    throw new KeyCheckException(KeyCheckExceptionStatus.UnableToValidate,e);
			}
		}
	class WinApi
		{
			public const uint NTE_BAD_SIGNATURE = 0x80090006;
			public const uint NTE_BAD_DATA = 0x80090005;
			public const uint E_POINTER = 0x80000005;

			private const uint ALG_CLASS_HASH = 0x00008000;
			private const uint ALG_TYPE_ANY = 0x00000000;
			private const uint ALG_SID_MD5 = 3;
			/// <summary>
			/// Combines the hash class, any type and the MD5 sub-identifier into the algorithm ID
			/// passed to CryptCreateHash.
			/// </summary>
			static public readonly uint CALG_MD5 = (ALG_CLASS_HASH | ALG_TYPE_ANY | ALG_SID_MD5);

			public const string MS_DEF_PROV="Microsoft Base Cryptographic Provider v1.0";
			// Provider types
			public const uint PROV_RSA_FULL  = 1;
			// Provider types for CryptAcquireContext
			public const uint CRYPT_VERIFYCONTEXT = 0xF0000000;

			/// <summary>
			/// coredll.dll is the Windows CE system library, so these imports are reached only on
			/// the fallback path.
			/// </summary>
			[DllImport("coredll.dll")]public static extern bool CryptAcquireContext(ref IntPtr phProv, string pszContainer,string pszProvider, uint dwProvType, uint dwFlags);
			[DllImport("coredll.dll")]public static extern bool CryptReleaseContext(IntPtr hProv, uint dwFlags);
			[DllImport("coredll.dll")]public static extern bool CryptCreateHash(IntPtr hProv, uint Algid, IntPtr hKey, uint dwFlags, ref IntPtr phHash);
			[DllImport("coredll.dll")]public static extern bool CryptHashData( IntPtr hHash, byte[] pbData, uint dwDataLen, uint dwFlags);
			[DllImport("coredll.dll")]public static extern bool CryptImportKey(IntPtr hProv, byte[] pbData, uint dwDataLen, IntPtr hPubKey, uint dwFlags, out IntPtr phKey);
			[DllImport("coredll.dll")]public static extern bool CryptVerifySignature( IntPtr hHash, byte[] pbSignature, uint dwSigLen, IntPtr hPubKey, string sDescription, uint dwFlags);
			[DllImport("coredll.dll")]public static extern bool CryptDestroyHash(IntPtr hHash);
			[DllImport("coredll.dll")]public static extern bool CryptDestroyKey(IntPtr hKey);
			[DllImport("coredll.dll")]public static extern uint GetLastError();
		}

	}
	class KeyParameters
	{
		/// <summary>
		/// Big-endian byte order; both verification paths copy or clone it rather than use it in
		/// place.
		/// </summary>
		public static readonly byte[] Exponent					= {0x00, 0x01, 0x00, 0x01}; 
		public static readonly byte[] Modulus					= new byte[64]; // placeholder for the public key modulus

	}
}
