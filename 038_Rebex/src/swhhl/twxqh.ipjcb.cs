/*
 * Implements HKDF-style key derivation. xscww HMAC-keys with the salt over the input key to
 * produce a kokkr. ipjcb then expands that kokkr with info into the requested number of bytes by
 * chaining HMAC blocks. uxcgf gives the largest length the expansion allows.
 */
using System;
namespace swhhl {
internal static class twxqh {
	public static kokkr xscww(urpyx<byte> salt,xsyek ikm,int hashSizeInBytes,Rebex.Security.Cryptography.HashingAlgorithmId algorithm) {
		if(hashSizeInBytes <= 0) {
			throw new ArgumentOutOfRangeException("hashSizeInBytes");
		}
		if(ikm.izwku.yoipz) {
			throw new ArgumentException("ikm");
		}
		bool noSalt = salt.yoipz;
		using(var hmac = new Rebex.Security.Cryptography.HashingAlgorithm(algorithm)) {
			// When there is no salt, a buffer from vdhya<byte>.vxsaj is viewed for its first
			// hashSizeInBytes bytes. The following clear makes the HMAC key all zero bytes,
			// whatever the buffer held before.
			urpyx<byte> saltKey = noSalt ? vschb.uenjf<byte>(vdhya<byte>.vxsaj.gbnjk(hashSizeInBytes),0,hashSizeInBytes) : salt;
			if(noSalt) {
				Array.Clear(saltKey.dcwdo,0,hashSizeInBytes);
			}
			hmac.KeyMode = Rebex.Security.Cryptography.HashingAlgorithmKeyMode.HMAC;
			hmac.SetKey(saltKey.wyhns());
			byte[] prkBytes = hmac.ComputeHash(ikm.izwku.wyhns());
			if(noSalt) {
				// The buffer borrowed for the zero key is handed back only after the HMAC has
				// finished using it.
				vdhya<byte>.vxsaj.yisxw(saltKey.dcwdo,false);
			}
			return new kokkr((urpyx<byte>)prkBytes);
		}
	}
	public static vezyp ipjcb(kokkr prk,urpyx<byte> info,int hashSize,int requiredOutputLength,Rebex.Security.Cryptography.HashingAlgorithmId algorithm) {
		if(prk.mtiig.yoipz) {
			throw new ArgumentException("key");
		}
		if(requiredOutputLength <= 0) {
			throw new ArgumentOutOfRangeException("requiredOutputLength");
		}
		if(hashSize <= 0) {
			throw new ArgumentOutOfRangeException("hashSize");
		}
		// The pseudorandom key must be at least hashSize bytes long.
		if(prk.mtiig.caprc < hashSize) {
			throw new ArgumentException("key");
		}
		// When info is yoipz, the bytes come from obfxn.ryfzi at offset 0; the length is always
		// info.blcmy.
		byte[] infoArray = (info.yoipz ? (urpyx<byte>)obfxn.ryfzi : info).dcwdo;
		int infoOffset = info.yoipz ? 0 : info.vhtrj;
		int infoLength = info.blcmy;
		int hashLength = Rebex.Security.Cryptography.HashingAlgorithm.iwlcx(algorithm).Value;
		// The counter is a single byte, so at most 255 blocks are available. A 32-byte hash, for
		// example, caps the output at 8160 bytes.
		int maxOutputLength = uxcgf(hashLength);
		if(requiredOutputLength > maxOutputLength) {
			throw new ArgumentOutOfRangeException("requiredOutputLength");
		}
		var output = new byte[requiredOutputLength];
		byte[] block = obfxn.ryfzi;
		var counter = new byte[1];
		int written = 0;
		using(var hashingAlgorithm = new Rebex.Security.Cryptography.HashingAlgorithm(algorithm)) {
			hashingAlgorithm.KeyMode = Rebex.Security.Cryptography.HashingAlgorithmKeyMode.HMAC;
			hashingAlgorithm.SetKey(prk.mtiig.wyhns());
			using(var hashTransform = hashingAlgorithm.CreateTransform()) {
				int i = 1;
				// Each block is HMAC(previous block, info, counter i). For the first block,
				// obfxn.ryfzi stands as the previous block. Asking for 80 bytes with a 32-byte
				// hash runs i = 1, 2 and 3, copying 32, 32 and then 16 bytes.
				while(written < requiredOutputLength) {
					// Resetting keeps the HMAC key but drops the data from the previous block, so
					// each block hashes only its own inputs.
					hashTransform.Reset();
					hashTransform.Process(block,0,block.Length);
					hashTransform.Process(infoArray,infoOffset,infoLength);
					counter[0] = (byte)i;
					hashTransform.Process(counter,0,1);
					block = hashTransform.GetHash();
					int j = Math.Min(hashLength,requiredOutputLength - written);
					Array.Copy(block,0,output,written,j);
					written += j;
					i++;
				}
			}
		}
		return new vezyp((urpyx<byte>)output);
	}
	public static int uxcgf(int hashLength) {
		return 255 * hashLength;
	}
}}
