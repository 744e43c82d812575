/*
 * Holds a password-encrypted private key as an algorithm identifier plus an encrypted byte string,
 * and converts between it and a plain sajkv key. The second constructor encrypts: it nests a wphco
 * salt and iteration record with the cipher's identifier in an xkwew, wraps that under
 * ay.bs(3788), and stores the encrypted key bytes. plssi reads this structure back, and several
 * other outer identifiers too. It picks a derivation scheme and cipher from the outer identifier,
 * reads salt and count from wphco, and decrypts. When parsed, element 0 fills algorithm and
 * element 1 fills encryptedData.
 */
using System;
using System.Security.Cryptography;
using hqnnz;
using Rebex.Security.Cryptography;

namespace hpcqy
{
	internal class bmmah : dlydf
	{
		private enum KeyDerivation
		{
			Pbkdf1 = 0,
			Pbes2 = 1,
			Pkcs12 = 2
		}

		private xipka algorithm;

		/// <summary>
		/// Made by algorithm.ntcri() on the first qnfhi read; every later read returns this same
		/// object.
		/// </summary>
		private xipka algorithmCopy;

		private readonly eawff encryptedData;

		private bool dataRead;

		public xipka qnfhi
		{
			get
			{
				if (algorithm == null)
				{
					return null;
				}
				if (algorithmCopy == null)
				{
					algorithmCopy = algorithm.ntcri();
				}
				return algorithmCopy;
			}
		}

		public bmmah()
		{
			encryptedData = new eawff();
		}

		public bmmah(sajkv privateKey, string password, urdfu encryptionAlgorithm)
		{
			using uznke cipher = new uznke(encryptionAlgorithm.rcfci);
			// The salt is qhopk / 8 bytes long, so a qhopk of 128 gives a 16-byte salt.
			byte[] salt = isqkp.qantf(cipher.qhopk / 8);
			int iterationCount = 2048;
			// The ydpxs generator built from this salt and 2048 iterations is handed to bzrce
			// before qjtek. The same salt and count go into wphco, so plssi can build the same
			// generator again.
			ydpxs csp = new ydpxs(password, salt, iterationCount);
			cipher.bzrce(csp);
			cipher.qjtek();
			wphco paramz = new wphco(salt, iterationCount);
			// ay.bs(3802) is the only key-derivation identifier plssi accepts inside an
			// ay.bs(3788) structure. Output of this constructor therefore takes the Pbes2 path
			// when it is read back.
			xipka o = new xipka(new urdfu(ay.bs(3802)), udand.tkdof(paramz));
			xipka p = new xipka(cipher);
			xkwew paramz2 = new xkwew(o, p);
			algorithm = new xipka(new urdfu(ay.bs(3788)), udand.tkdof(paramz2));
			byte[] buffer = udand.tkdof(privateKey);
			// The key is serialized by udand.tkdof and passed through the khilo transform; plssi
			// applies nxpcw to these bytes.
			buffer = cipher.khilo().TransformFinalBlock(buffer, 0, buffer.Length);
			encryptedData = new eawff(buffer);
		}

		public byte[] plssi(string password)
		{
			// These defaults stand unless a branch overrides them: SHA1, the Pkcs12 scheme, and
			// 64-bit key and block sizes.
			HashingAlgorithmId hashAlgorithm = HashingAlgorithmId.SHA1;
			uznke cipher = null;
			KeyDerivation derivation = KeyDerivation.Pkcs12;
			int keySize = 64;
			int blockSize = 64;
			string transformOid = null;
			byte[] parameters = algorithm.wirym;
			string algorithmOid = algorithm.haefk.rcfci;
			if (algorithmOid == ay.bs(3830))
			{
				transformOid = ay.bs(9261);
				derivation = KeyDerivation.Pbkdf1;
			}
			else if (algorithmOid == ay.bs(3788))
			{
				xkwew pbes2 = new xkwew();
				abptb.jaoyr(pbes2, parameters);
				if (pbes2.nhanx.haefk.rcfci != ay.bs(3802))
				{
					throw new CryptographicException(ay.bs(456));
				}
				// From here parameters holds the inner wphco bytes, so the shared salt parsing
				// below reads those and not the outer structure.
				parameters = pbes2.nhanx.wirym;
				cipher = pbes2.ewoau.supyv();
				cipher.ootsi = PaddingMode.None;
				derivation = KeyDerivation.Pbes2;
			}
			else if (algorithmOid == ay.bs(280))
			{
				transformOid = ay.bs(9218);
				derivation = KeyDerivation.Pbkdf1;
			}
			else if (algorithmOid == ay.bs(258))
			{
				hashAlgorithm = HashingAlgorithmId.MD5;
				transformOid = ay.bs(9261);
				derivation = KeyDerivation.Pbkdf1;
			}
			else if (algorithmOid == ay.bs(309))
			{
				hashAlgorithm = HashingAlgorithmId.MD5;
				transformOid = ay.bs(9218);
				derivation = KeyDerivation.Pbkdf1;
			}
			else if (algorithmOid == ay.bs(344))
			{
				transformOid = ay.bs(9222);
				keySize = 128;
				blockSize = 8;
			}
			else if (algorithmOid == ay.bs(320))
			{
				transformOid = ay.bs(9222);
				keySize = 40;
				blockSize = 8;
			}
			else if (algorithmOid == ay.bs(360))
			{
				transformOid = ay.bs(9218);
				keySize = 128;
			}
			else if (algorithmOid == ay.bs(400))
			{
				transformOid = ay.bs(9218);
				keySize = 40;
			}
			else if (algorithmOid == ay.bs(440))
			{
				transformOid = ay.bs(9249);
				keySize = 192;
			}
			else if (algorithmOid == ay.bs(416))
			{
				transformOid = ay.bs(9249);
				keySize = 128;
			}
			else
			{
				throw new CryptographicException(cfjsa.erfap(ay.bs(482), algorithmOid));
			}
			// Only the non-Pbes2 branches reach this. They build a CBC cipher from transformOid
			// with that branch's key and block sizes.
			if (cipher == null)
			{
				cipher = new uznke(transformOid);
				cipher.xgfou = CipherMode.CBC;
				cipher.ootsi = PaddingMode.None;
				cipher.rydpj = keySize;
				cipher.qhopk = blockSize;
			}
			wphco pbeParameters = new wphco();
			abptb.jaoyr(pbeParameters, parameters);
			byte[] salt = pbeParameters.vuyud();
			int iterationCount = pbeParameters.ozjgf;
			switch (derivation)
			{
			case KeyDerivation.Pbkdf1:
			{
				// Pbkdf1 derives 16 bytes and splits them evenly: bytes 0-7 become the key and
				// bytes 8-15 the IV. This scheme therefore fits only 8-byte keys and IVs.
				byte[] derived = new ghgcs(hashAlgorithm, password, salt, iterationCount).GetBytes(16);
				byte[] key = new byte[8];
				byte[] iv = new byte[8];
				Array.Copy(derived, 0, key, 0, 8);
				Array.Copy(derived, 8, iv, 0, 8);
				cipher.ezqgw(key);
				cipher.rsbeq(iv);
				break;
			}
			case KeyDerivation.Pkcs12:
			{
				// Both phiai generators share password, salt and count and differ only in the last
				// argument: 1 for the key and 2 for the IV.
				phiai keyGenerator = new phiai(hashAlgorithm, password, salt, iterationCount, 1);
				phiai ivGenerator = new phiai(hashAlgorithm, password, salt, iterationCount, 2);
				cipher.bzrce(keyGenerator);
				cipher.tkrvi(ivGenerator);
				break;
			}
			case KeyDerivation.Pbes2:
			{
				// The hash comes from the PRF in wphco, which is SHA1 when absent. Unlike the
				// Pkcs12 case, no IV generator is set here.
				ydpxs keyGenerator = new ydpxs(pbeParameters.tsdur, password, salt, iterationCount);
				cipher.bzrce(keyGenerator);
				break;
			}
			}
			byte[] data = encryptedData.jkmyi;
			data = cipher.nxpcw().TransformFinalBlock(data, 0, data.Length);
			// Padding is off on the cipher, and sajkv.teecs gets the block size in bytes. A 64-bit
			// block gives 8; the branches with blockSize 8 give 1.
			return sajkv.teecs(data, data.Length, cipher.qhopk / 8);
		}

		/// <summary>
		/// Checks the tag class and primitive flag through abptb.pfphs against cewxo.ebsdi; the tag
		/// number is not used.
		/// </summary>
		void dlydf.poftn(cewxo tagClass, bool primitive, int tag)
		{
			abptb.pfphs(cewxo.ebsdi, tagClass, primitive);
		}

		dlydf dlydf.tjeyz(cewxo tagClass, bool primitive, int tag)
		{
			switch (tag)
			{
			case 0:
				algorithm = new xipka();
				return algorithm;
			case 1:
				dataRead = true;
				return encryptedData;
			default:
				return null;
			}
		}

		/// <summary>
		/// Content passed directly is ignored; fields are filled only through the children returned
		/// by tjeyz.
		/// </summary>
		void dlydf.nsbhq(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Both elements must have been seen; a missing identifier or missing data throws.
		/// </summary>
		void dlydf.fjdts()
		{
			if (algorithm == null)
			{
				throw new CryptographicException(ay.bs(92));
			}
			if (!dataRead)
			{
				throw new CryptographicException(ay.bs(153));
			}
		}

		void dlydf.tnvvm(udand w)
		{
			w.xpwku(algorithm, encryptedData);
		}
	}
}
