/*
 * Describes how one asymmetric algorithm maps to BCrypt blob-type names and a blob converter. It
 * holds the key size, export ids for the public and private blobs, optional import ids, and the
 * converter. Static factories build one configuration per key family. mdpuc picks a family from an
 * algorithm name and parses the key size from that name. Import ids fall back to the export ids
 * unless set, which only the RSA factory does here.
 */
using tzguv;

namespace tzguv
{
	internal class sygnz
	{
		/// <summary>
		/// Null means "use the export id"; see arqju and xpcev.
		/// </summary>
		private string importPrivateBlobId;
		private string importPublicBlobId;
		[wetpl] private Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize;
		private string exportPublicBlobId;
		private string exportPrivateBlobId;
		private yerdc converter;
		/// <summary>
		/// Null export ids are stored as empty strings, so jtjwk and tkfjg never return null. The
		/// import ids are left null.
		/// </summary>
		private sygnz(Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize, string privateBlobId, string publicBlobId, yerdc blobConverter)
		{
			this.keySize = keySize;
			this.jtjwk = publicBlobId ?? string.Empty;
			this.tkfjg = privateBlobId ?? string.Empty;
			this.jtjze = blobConverter;
		}

		public Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize bdvqr
		{
			get { return this.keySize; }
		}

		public string jtjwk
		{
			get { return this.exportPublicBlobId; }
			private set { this.exportPublicBlobId = value; }
		}

		public string tkfjg
		{
			get { return this.exportPrivateBlobId; }
			private set { this.exportPrivateBlobId = value; }
		}

		public string arqju
		{
			get { return this.importPrivateBlobId ?? this.tkfjg; }
			private set { this.importPrivateBlobId = value; }
		}

		public string xpcev
		{
			get { return this.importPublicBlobId ?? this.jtjwk; }
			private set { this.importPublicBlobId = value; }
		}

		public yerdc jtjze
		{
			get { return this.converter; }
			private set { this.converter = value; }
		}

		/// <summary>
		/// True only when a blob converter was supplied.
		/// </summary>
		public bool kpbsu
		{
			get { return this.jtjze != null; }
		}

		public override string ToString()
		{
			return ilden.kvqwz("KeySize: {0}, ExportBCryptPublicKeyBlobId: {1}, ExportBCryptPrivateKeyBlobId: {2}, ImportBCryptPrivateKeyBlobId: {3}, ImportBCryptPublicKeyBlobId: {4}", new object[]{bdvqr, jtjwk, tkfjg, arqju, xpcev});
		}

		public static sygnz djzod(iychk complexName, Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize)
		{
			return Create(@"ECCPRIVATEBLOB", @"ECCPUBLICBLOB", keySize, new hntry(complexName, keySize));
		}

		public static sygnz vckmh(iychk complexName, Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize)
		{
			return Create(@"PQDSAPRIVATEBLOB", @"PQDSAPUBLICBLOB", keySize, new olckk(complexName));
		}

		public static sygnz svtnl(iychk complexName, Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize)
		{
			return Create(@"MLKEMPRIVATEBLOB", @"MLKEMPUBLICBLOB", keySize, new ligvu(complexName));
		}

		/// <summary>
		/// Gives the same configuration as CreateDh. complexName is not used.
		/// </summary>
		public static sygnz jvule(iychk complexName, Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize)
		{
			return Create(@"DHPRIVATEBLOB", @"DHPUBLICBLOB", keySize, dsjht.qgdhw);
		}

		/// <summary>
		/// RSA exports the full private blob but imports the plain private blob, so this is the one
		/// factory that sets separate import ids.
		/// </summary>
		public static sygnz kigmv(Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize)
		{
			return CreateWithImportIds(@"RSAFULLPRIVATEBLOB", @"RSAPUBLICBLOB", @"RSAPRIVATEBLOB", @"RSAPUBLICBLOB", keySize, dsjht.tpsra);
		}

		/// <summary>
		/// A size up to Key1024 selects the sgkku converter, and any larger size selects hsaru.
		/// </summary>
		public static sygnz sjwmw(Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize)
		{
			yerdc blobConverter = keySize <= Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize.Key1024 ? dsjht.sgkku : dsjht.hsaru;
			return Create(@"DSAPRIVATEBLOB", @"DSAPUBLICBLOB", keySize, blobConverter);
		}

		/// <summary>
		/// The family checks run in the order DH, RSA, DSA, and the first match wins. The result is
		/// null when no family matches or when no key size can be parsed from the name.
		/// </summary>
		public static sygnz mdpuc(string algorithmName)
		{
			if (gzrxn.kobmq(algorithmName))
			{
				return CreateDhFromName(algorithmName);
			}

			if (gzrxn.zhqty(algorithmName))
			{
				return CreateRsaFromName(algorithmName);
			}

			if (gzrxn.wnazg(algorithmName))
			{
				return CreateDsaFromName(algorithmName);
			}

			return null;
		}

		private static sygnz CreateRsaFromName(string algorithmName)
		{
			Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize? keySize = Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize.ParseKeySizeFromName(algorithmName);
			if (keySize.HasValue)
			{
				return kigmv(keySize.Value);
			}

			return null;
		}

		private static sygnz CreateDhFromName(string algorithmName)
		{
			Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize? keySize = Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize.ParseKeySizeFromName(algorithmName);
			if (keySize.HasValue)
			{
				return CreateDh(keySize.Value);
			}

			return null;
		}

		private static sygnz CreateDh(Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize)
		{
			return Create(@"DHPRIVATEBLOB", @"DHPUBLICBLOB", keySize, dsjht.qgdhw);
		}

		private static sygnz CreateDsaFromName(string algorithmName)
		{
			Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize? keySize = Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize.ParseKeySizeFromName(algorithmName);
			if (keySize.HasValue)
			{
				return sjwmw(keySize.Value);
			}

			return null;
		}

		private static sygnz Create(string privateBlobId, string publicBlobId, Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize, yerdc blobConverter)
		{
			return new sygnz(keySize, privateBlobId, publicBlobId, blobConverter);
		}

		/// <summary>
		/// The object initializer runs after the constructor, so the import ids override the
		/// fallback to the export ids.
		/// </summary>
		private static sygnz CreateWithImportIds(string privateBlobId, string publicBlobId, string importPrivateId, string importPublicId, Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize, yerdc blobConverter)
		{
			return new sygnz(keySize, privateBlobId, publicBlobId, blobConverter){arqju = importPrivateId, xpcev = importPublicId};
		}
	}
}
