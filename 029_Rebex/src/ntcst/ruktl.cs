/*
 * Answers client and server algorithm-negotiation questions about host keys, key exchange,
 * compression and encryption from the isytl options that a subclass supplies through vttrs. mavrz
 * maps a key-exchange name to its hash algorithm. iidbw, sjluv and rpkzo throw
 * NotSupportedException unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace ntcst
{
	internal abstract class ruktl : dkxpu
	{
		// Client/Server

		protected abstract isytl vttrs();

		public bool tkqli => vttrs().rqnjp;


		//
		// Client
		//

		public virtual string[] nxhmd()
		{
			isytl l = vttrs();

			// Host key algorithms are requested from the options with both filters set to
			// SshHostKeyAlgorithm.Any.
			return l.rnzxg(SshHostKeyAlgorithm.Any, SshHostKeyAlgorithm.Any, 4096).ToArray();
		}


		public virtual ohivr iidbw(string p0)
		{
			throw new NotSupportedException();
		}

		public string[] lciso(string p0)
		{
			return vttrs().scxwf(p0);
		}

		public ycoub dlfwi(string p0, bool p1)
		{
			// A null name gives null instead of a ycoub.
			if (p0 == null)
				return null;

			isytl l = vttrs();
			return new ycoub(p0, p1, l);
		}


		public string[] nvoom(string p0)
		{
			return vttrs().upsah(p0);
		}


		public pcmhn sguqe(string p0)
		{
			return pcmhn.tvwyk(p0);
		}


		// converts key exchange to hashing algorithm
		public xiwye mavrz(string p0)
		{
			HashingAlgorithmId c;
			switch (p0)
			{
				case "diffie-hellman-group1-sha1":
				case "diffie-hellman-group14-sha1":
				case "diffie-hellman-group-exchange-sha1":
					c = HashingAlgorithmId.SHA1;
					break;
				case "ecdh-sha2-nistp256":
				case "ecdh-sha2-1.3.132.0.10":
				case "curve25519-sha256":
				case "curve25519-sha256@libssh.org":
				case "mlkem768x25519-sha256":
				case "mlkem768nistp256-sha256":
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group14-sha256":
					c = HashingAlgorithmId.SHA256;
					break;
				case "ecdh-sha2-nistp384":
				case "mlkem1024nistp384-sha384":
					c = HashingAlgorithmId.SHA384;
					break;
				case "ecdh-sha2-nistp521":
				case "diffie-hellman-group15-sha512":
				case "diffie-hellman-group16-sha512":
				case "diffie-hellman-group17-sha512":
				case "diffie-hellman-group18-sha512":
					c = HashingAlgorithmId.SHA512;
					break;
				default:
					return null;
			}
			return new xiwye(c);
		}




		//
		// Client/Server
		//

		// compression algorithms
		public string[] yngxu()
		{
			isytl l = vttrs();

			List<string> list = new List<string>();
			// "none" is always offered first; "zlib" is added only when the options' lwqzl is
			// true.
			list.Add("none");

			if (l.lwqzl)
				list.Add("zlib");

			return list.ToArray();
		}

		public int? innvy(string algorithm)
		{
			// Only "zlib" has a value, taken from the options' bfgcm; any other name, including
			// "none", gives null.
			if (algorithm != "zlib")
				return null;

			isytl l = vttrs();
			return l.bfgcm;
		}




		//
		// Server
		//


		// server's encryption algorithms
		public string[] kadpz()
		{
			// server's algorithms
			return vttrs().oqssg();
		}

		public virtual bool sjluv(int index, out pnrnm value)
		{
			throw new NotSupportedException();
		}

		public virtual int[] rpkzo()
		{
			throw new NotSupportedException();
		}

		public abstract string[] uqtoi(string name);
	}
}
