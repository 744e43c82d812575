/*
 * Checks three required collaborators on construction and keeps the algorithm provider and service
 * for later calls. Its overrides then act as factories: key-exchange names become fkikp or vpbqo
 * objects, and gogax and nuvub objects are built from the stored provider, the service name and
 * this instance.
 */
using System;
using System.Net;

namespace tvxml
{
	internal class ynypc : bnfny
	{
		private readonly wsieb wvdcc;

		private readonly afkym pqjkg;

		internal override bool dthee => pqjkg.dsylq;

		/// <summary>
		/// Empty hook; does nothing unless a derived class overrides it.
		/// </summary>
		protected internal virtual void qoqxe(rbrbk p0)
		{
		}

		internal ynypc(sfvgb p0, EndPoint p1, EndPoint p2, Type p3, int p4, int p5, afkym p6, wsieb p7, sswwp p8)
			: base(p0, p1, p2, p3, p4, p5, xyqsx.nguug, p8)
		{
			// Null checks report descriptive parameter names rather than p0, p6 or p7.
			if (null == p0)
			{
				throw new ArgumentNullException("rawChannel");
			}

			if (p6 == null)
			{
				throw new ArgumentNullException("algorithmProvider");
			}

			if (p7 == null)
			{
				throw new ArgumentNullException("service");
			}

			pqjkg = p6;
			wvdcc = p7;
		}

		internal override gogax cejyi(string p0, bool p1)
		{
			return new gogax(pqjkg, this, xyqsx.nguug, p0, p1);
		}

		internal override hlsps nkxki(string p0, string p1)
		{
			// Matches exact, case-sensitive names; anything unlisted yields null, so callers must
			// check. Curve-based names pass the OID of the curve they name, and hybrid ML-KEM
			// names also pass a KEM OID and an explicit hash. Diffie-Hellman names pass their
			// group number, e.g. diffie-hellman-group14-sha1 gives 14, while group-exchange names
			// pass 0.
			return p0 switch
			{
				"ecdh-sha2-nistp256" => new fkikp(this, p0, p1, "1.2.840.10045.3.1.7", null, default(Rebex.Security.Cryptography.HashingAlgorithmId)), 
				"ecdh-sha2-nistp384" => new fkikp(this, p0, p1, "1.3.132.0.34", null, default(Rebex.Security.Cryptography.HashingAlgorithmId)), 
				"ecdh-sha2-nistp521" => new fkikp(this, p0, p1, "1.3.132.0.35", null, default(Rebex.Security.Cryptography.HashingAlgorithmId)), 
				"ecdh-sha2-1.3.132.0.10" => new fkikp(this, p0, p1, "1.3.132.0.10", null, default(Rebex.Security.Cryptography.HashingAlgorithmId)), 
				"curve25519-sha256" => new fkikp(this, p0, p1, "1.3.101.110", null, default(Rebex.Security.Cryptography.HashingAlgorithmId)), 
				"curve25519-sha256@libssh.org" => new fkikp(this, p0, p1, "1.3.101.110", null, default(Rebex.Security.Cryptography.HashingAlgorithmId)), 
				"mlkem768x25519-sha256" => new fkikp(this, p0, p1, "1.3.101.110", "2.16.840.1.101.3.4.4.2", Rebex.Security.Cryptography.HashingAlgorithmId.SHA256), 
				"mlkem768nistp256-sha256" => new fkikp(this, p0, p1, "1.2.840.10045.3.1.7", "2.16.840.1.101.3.4.4.2", Rebex.Security.Cryptography.HashingAlgorithmId.SHA256), 
				"mlkem1024nistp384-sha384" => new fkikp(this, p0, p1, "1.3.132.0.34", "2.16.840.1.101.3.4.4.3", Rebex.Security.Cryptography.HashingAlgorithmId.SHA384), 
				"diffie-hellman-group-exchange-sha256" => new vpbqo(this, p0, p1, 0), 
				"diffie-hellman-group-exchange-sha1" => new vpbqo(this, p0, p1, 0), 
				"diffie-hellman-group1-sha1" => new vpbqo(this, p0, p1, 2), 
				"diffie-hellman-group14-sha256" => new vpbqo(this, p0, p1, 14), 
				"diffie-hellman-group14-sha1" => new vpbqo(this, p0, p1, 14), 
				"diffie-hellman-group15-sha512" => new vpbqo(this, p0, p1, 15), 
				"diffie-hellman-group16-sha512" => new vpbqo(this, p0, p1, 16), 
				"diffie-hellman-group17-sha512" => new vpbqo(this, p0, p1, 17), 
				"diffie-hellman-group18-sha512" => new vpbqo(this, p0, p1, 18), 
				_ => null, 
			};
		}

		internal override fopdo rrzgd()
		{
			return new nuvub(this, wvdcc.lrfla, null);
		}

		internal wsieb tzucl(string p0)
		{
			// Ordinal equality check; a null or different name falls through to the throw.
			if (!(p0 != wvdcc.lrfla))
			{
				return wvdcc;
			}

			throw new svfwb(true, mewtz.tccty, "Service name mismatch.");
		}
	}

}
