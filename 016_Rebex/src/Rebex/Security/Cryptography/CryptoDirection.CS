namespace Rebex.Security.Cryptography {
	internal enum CryptoDirection {
		Encrypt = 1,
		Decrypt = 2,
	}
}
