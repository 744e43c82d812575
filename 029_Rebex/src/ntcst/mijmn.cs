/*
 * Session type that takes a required algorithm provider and service and uses them to build its
 * key-exchange objects. It maps an SSH key-exchange name to the object that runs that method, and
 * it hands back its single service only when asked for it by that service's name.
 */
using System;
using System.Net;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
namespace ntcst
{
	internal class mijmn : ahwmh
	{
		private readonly dkxpu rsvci;
		private readonly eydsb ymmuk;
		/// <summary>
		/// All three checked arguments are required; a null one throws ArgumentNullException before
		/// any field is set.
		/// </summary>
		internal mijmn(kbhjd rawChannel, EndPoint localEP, EndPoint remoteEP, Type sosClass, int sosVersion, int maxPacket, dkxpu algorithmProvider, eydsb service, isytl spliceBuffer)
			: base(rawChannel, localEP, remoteEP, sosClass, sosVersion, maxPacket, pijkr.vkoop, spliceBuffer)
		{
			if (rawChannel == null)
			{
				throw new ArgumentNullException("rawChannel");
			}
			if (algorithmProvider == null)
			{
				throw new ArgumentNullException("algorithmProvider");
			}
			if (service == null)
			{
				throw new ArgumentNullException("service");
			}
			rsvci = algorithmProvider;
			ymmuk = service;
		}
		protected internal virtual void iblda(hzasw X0)
		{
		}
		internal override bool xnyny
		{
			get
			{
				return rsvci.tkqli;
			}
		}
		internal override rutlk ijlpq(string X0, bool X1)
		{
			return new rutlk(rsvci, this, pijkr.vkoop, X0, X1);
		}
		/// <summary>
		/// Returns null for any name not listed, so callers must handle an unsupported algorithm.
		/// Elliptic-curve names map to rxvfe with a curve OID; the mlkem names add a second OID and
		/// a fixed hash.
		/// </summary>
		internal override kfwcb bfxsp(string X0, string X1)
		{
			switch (X0)
			{
			case "ecdh-sha2-nistp256":
				return new rxvfe(this, X0, X1, "1.2.840.10045.3.1.7", null, default(HashingAlgorithmId));
			case "ecdh-sha2-nistp384":
				return new rxvfe(this, X0, X1, "1.3.132.0.34", null, default(HashingAlgorithmId));
			case "ecdh-sha2-nistp521":
				return new rxvfe(this, X0, X1, "1.3.132.0.35", null, default(HashingAlgorithmId));
			case "ecdh-sha2-1.3.132.0.10":
				return new rxvfe(this, X0, X1, "1.3.132.0.10", null, default(HashingAlgorithmId));
			case "curve25519-sha256":
			case "curve25519-sha256@libssh.org":
				return new rxvfe(this, X0, X1, "1.3.101.110", null, default(HashingAlgorithmId));
			case "mlkem768x25519-sha256":
				return new rxvfe(this, X0, X1, "1.3.101.110", "2.16.840.1.101.3.4.4.2", HashingAlgorithmId.SHA256);
			case "mlkem768nistp256-sha256":
				return new rxvfe(this, X0, X1, "1.2.840.10045.3.1.7", "2.16.840.1.101.3.4.4.2", HashingAlgorithmId.SHA256);
			case "mlkem1024nistp384-sha384":
				return new rxvfe(this, X0, X1, "1.3.132.0.34", "2.16.840.1.101.3.4.4.3", HashingAlgorithmId.SHA384);
			case "diffie-hellman-group-exchange-sha256":
			case "diffie-hellman-group-exchange-sha1":
				// Group-exchange names pass 0, while fixed-group names pass the group number taken
				// from their name, such as 14 for group14.
				return new sryvj(this, X0, X1, 0);
			case "diffie-hellman-group1-sha1":
				return new sryvj(this, X0, X1, 2);
			case "diffie-hellman-group14-sha256":
			case "diffie-hellman-group14-sha1":
				return new sryvj(this, X0, X1, 14);
			case "diffie-hellman-group15-sha512":
				return new sryvj(this, X0, X1, 15);
			case "diffie-hellman-group16-sha512":
				return new sryvj(this, X0, X1, 16);
			case "diffie-hellman-group17-sha512":
				return new sryvj(this, X0, X1, 17);
			case "diffie-hellman-group18-sha512":
				return new sryvj(this, X0, X1, 18);
			default:
				return null;
			}
		}
		internal override lbqsj yzagx()
		{
			// The request carries the name of the service passed to the constructor.
			return new hrsup(this, ymmuk.haikc, null);
		}
		internal eydsb utrrz(string X0)
		{
			// Only an exact, case-sensitive match with the service's haikc name succeeds; any
			// other name, including null, throws an SshException with code evpgf.
			if (X0 != ymmuk.haikc)
			{
				throw new SshException(true, fkgzs.evpgf, "Service name mismatch.");
			}
			return ymmuk;
		}
	}
}
