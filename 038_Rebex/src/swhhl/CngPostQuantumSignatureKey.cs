/*
 * Wraps a CNG post-quantum signature key that signs and verifies whole messages. Private keys move
 * in and out as PKCS#8, converted to and from CNG blobs by xojiq using the parameter set name read
 * at construction. hasSeed records whether the key's seed is available. Generation and seed import
 * set it, and export then adds the seed beside the expanded private key.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal class CngPostQuantumSignatureKey : vcffw, rxkaf, pygxh
	{
		private readonly string parameterSetName;
		/// <summary>
		/// False by default. It becomes true only after generation or a seed import, and it decides
		/// whether cplfq exports a seed.
		/// </summary>
		private bool hasSeed;

		public CngPostQuantumSignatureKey(vmlkb algorithm) : base(algorithm)
		{
			parameterSetName = algorithm.zinak.psvsu;
		}

		public override bool ardch(bydea signatureAlgorithm)
		{
			wadhp();
			// The scheme must use brpnv padding and name a hash other than Unsupported.
			return signatureAlgorithm.rrncm == jqovq.brpnv && signatureAlgorithm.lqvkb != SignatureHashAlgorithm.Unsupported;
		}

		public virtual byte[] ozqcb(byte[] message, bydea signatureAlgorithm)
		{
			wadhp();
			return vasak(message, signatureAlgorithm);
		}

		public virtual bool sjpgb(byte[] message, byte[] signature, bydea signatureAlgorithm)
		{
			wadhp();
			return ahytp(message, signature, signatureAlgorithm);
		}

		public override void wugjv(PrivateKeyInfo privateKey)
		{
			wadhp();
			bool isSeed;
			byte[] blob;
			// cfdwf reports whether the PKCS#8 payload is a seed or an expanded private key. Each
			// form uses its own integer constant and CNG blob type.
			byte[] keyData = privateKey.cfdwf(out isSeed);
			if (isSeed)
			{
				blob = xojiq.zuyhk(1397969732, parameterSetName, keyData);
				yppxw(blob, "PQDSAPRIVATESEEDBLOB");
				hasSeed = true;
				return;
			}

			blob = xojiq.zuyhk(1263752004, parameterSetName, keyData);
			yppxw(blob, "PQDSAPRIVATEBLOB");
		}

		public override PrivateKeyInfo cplfq(bool includeAttributes)
		{
			wadhp();
			// The expanded private blob is always exported. A generated or seed-imported key also
			// exports its seed through the seed constant and blob type.
			byte[] privateBlob = psyqs("PQDSAPRIVATEBLOB");
			byte[] privateKey = xojiq.ylzzy(1263752004, parameterSetName, privateBlob);
			AlgorithmIdentifier algorithm = AlgorithmIdentifier.ktwku(jdzhr);
			xljbc keyData;
			if (hasSeed)
			{
				byte[] seedBlob = psyqs("PQDSAPRIVATESEEDBLOB");
				byte[] seed = xojiq.ylzzy(1397969732, parameterSetName, seedBlob);
				keyData = new xljbc(jdzhr, seed, privateKey);
			}
			else
			{
				keyData = new xljbc(jdzhr, (byte[])null, privateKey);
			}
			return new PrivateKeyInfo(keyData, (byte[])null, algorithm);
		}

		protected override void ydvet(object parameters = null)
		{
			base.ydvet(parameters);
			hasSeed = true;
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
		protected override void tqfla(nmtsi.bspfe keyHandle, object parameters)
		{
			byte[] name = System.Text.Encoding.Unicode.GetBytes(ytyhq.zinak.psvsu + "\0");
			nmtsi.gkvtu(nmtsi.BCryptSetProperty(keyHandle, "ParameterSetName", name, name.Length, 0u));
		}
	}
}
