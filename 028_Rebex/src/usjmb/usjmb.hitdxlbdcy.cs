/*
 * Holds the callback object shared by all sessions of the owning server. It answers algorithm
 * negotiation queries from the owner's parameter set (rykdk) and algorithm table (rnpvx), and
 * builds the offered host-key algorithms from the server's keys. It also maps a negotiated
 * host-key name to a key wrapped in a HostKeySigner, and creates an authentication handler for
 * each request. rykdk is read on every call, so replacing the parameters affects later queries of
 * sessions that already exist.
 */
using System.Collections.Generic;
using System.Net;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace usjmb
{
	internal partial class hitdx
	{
		private class SessionCallbacks : xqbbm, gxexy
		{
			private readonly kezrh server;

			private readonly hitdx owner;

			public SessionCallbacks(kezrh server, hitdx owner)
			{
				this.server = server;
				this.owner = owner;
			}

			/// <summary>
			/// Indices below njwbq always return false; an index at or above it is looked up in the
			/// algorithm table.
			/// </summary>
			bool gxexy.ekvsc(int index, out qzhho algorithm)
			{
				if (index >= owner.rykdk.njwbq)
				{
					algorithm = owner.rnpvx.ftabl(index);
					return true;
				}
				algorithm = default(qzhho);
				return false;
			}

			int[] gxexy.fjljs()
			{
				// Passes njwbq as the bound, matching the cutoff that ekvsc uses.
				return owner.rnpvx.xexia(owner.rykdk.njwbq);
			}

			/// <summary>
			/// Keys without a certificate add their izouj flags to the plain set, and certificate
			/// keys are mapped by key type (and by curve for ECDsa) to the certificate set. Curves
			/// that match none of the three constants add nothing. certificateKeySize is
			/// overwritten by each RSA certificate, so the last one wins. For example, one plain
			/// key with izouj ED25519 plus one RSA certificate yields plain ED25519, certificate
			/// RSA, and that certificate's wcxyp value.
			/// </summary>
			string[] gxexy.bbxlo()
			{
				kfvbh parameters = owner.rykdk;
				SshHostKeyAlgorithm plainAlgorithms = SshHostKeyAlgorithm.None;
				SshHostKeyAlgorithm certificateAlgorithms = SshHostKeyAlgorithm.None;
				int certificateKeySize = 0;
				foreach (axfdv item in server.vuwiz)
				{
					ozwqz certificateKey = item.kmufy;
					if (certificateKey == null)
					{
						plainAlgorithms |= ((psynl)item).izouj;
						continue;
					}
					switch (certificateKey.sbcwa)
					{
					case KeyAlgorithm.RSA:
						certificateAlgorithms |= SshHostKeyAlgorithm.RSA;
						certificateKeySize = certificateKey.wcxyp();
						break;
					case KeyAlgorithm.ECDsa:
						string curve = mcedp.msxzp(certificateKey.akmby());
						if (curve == global::b.q(33429))
						{
							certificateAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP256;
						}
						else if (curve == global::b.q(46402))
						{
							certificateAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP384;
						}
						else if (curve == global::b.q(33417))
						{
							certificateAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP521;
						}
						break;
					case KeyAlgorithm.DSA:
						certificateAlgorithms |= SshHostKeyAlgorithm.DSS;
						break;
					}
				}
				return parameters.hefhw(plainAlgorithms, certificateAlgorithms, certificateKeySize);
			}

			vtigf gxexy.oqvxu(string algorithmName)
			{
				// FindHostKey returns null for an unknown name or when no key matches, and the
				// signer is built either way.
				return new HostKeySigner(FindHostKey(algorithmName), algorithmName);
			}

			/// <summary>
			/// The name is first narrowed by its length and one character, then compared in full,
			/// so only exact matches count. Several names map to RSA, and the certificate variants
			/// add the Certificate flag. For example, a 7-character name with 'r' at index 4 is
			/// checked against a single constant and yields RSA. An unmatched name returns null
			/// without consulting SelectHostKey.
			/// </summary>
			private axfdv FindHostKey(string algorithmName)
			{
				if (algorithmName == null)
				{
					return null;
				}
				SshHostKeyAlgorithm? algorithm = null;
				switch (algorithmName.Length)
				{
				case 7:
					switch (algorithmName[4])
					{
					case 'd':
						if (algorithmName == global::b.q(41179))
						{
							algorithm = SshHostKeyAlgorithm.DSS;
						}
						break;
					case 'r':
						if (algorithmName == global::b.q(41171))
						{
							algorithm = SshHostKeyAlgorithm.RSA;
						}
						break;
					}
					break;
				case 11:
					if (algorithmName == global::b.q(41253))
					{
						algorithm = SshHostKeyAlgorithm.ED25519;
					}
					break;
				case 12:
					switch (algorithmName[9])
					{
					case '2':
						if (algorithmName == global::b.q(40975))
						{
							algorithm = SshHostKeyAlgorithm.RSA;
						}
						break;
					case '5':
						if (algorithmName == global::b.q(40962))
						{
							algorithm = SshHostKeyAlgorithm.RSA;
						}
						break;
					}
					break;
				case 15:
					switch (algorithmName[12])
					{
					case 'd':
						if (algorithmName == global::b.q(41092))
						{
							algorithm = SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate;
						}
						break;
					case 'r':
						if (algorithmName == global::b.q(41108))
						{
							algorithm = SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
						}
						break;
					}
					break;
				case 19:
					switch (algorithmName[16])
					{
					case '2':
						if (algorithmName == global::b.q(41233))
						{
							algorithm = SshHostKeyAlgorithm.ECDsaNistP256;
						}
						break;
					case '3':
						if (algorithmName == global::b.q(41221))
						{
							algorithm = SshHostKeyAlgorithm.ECDsaNistP384;
						}
						break;
					case '5':
						if (algorithmName == global::b.q(41465))
						{
							algorithm = SshHostKeyAlgorithm.ECDsaNistP521;
						}
						break;
					}
					break;
				case 21:
					if (algorithmName == global::b.q(41122))
					{
						algorithm = SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
					}
					break;
				case 22:
					if (algorithmName == global::b.q(41208))
					{
						algorithm = SshHostKeyAlgorithm.RSA;
					}
					break;
				case 23:
					if (algorithmName == global::b.q(41453))
					{
						algorithm = SshHostKeyAlgorithm.ED448;
					}
					break;
				case 26:
					switch (algorithmName[23])
					{
					case '2':
						if (algorithmName == global::b.q(41332))
						{
							algorithm = SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate;
						}
						break;
					case '3':
						if (algorithmName == global::b.q(41299))
						{
							algorithm = SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate;
						}
						break;
					case '5':
						if (algorithmName == global::b.q(41294))
						{
							algorithm = SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate;
						}
						break;
					}
					break;
				case 30:
					if (algorithmName == global::b.q(41155))
					{
						algorithm = SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
					}
					break;
				}
				if (!algorithm.HasValue)
				{
					return null;
				}
				return owner.SelectHostKey(algorithm.Value);
			}

			lrmun xqbbm.xjiwh(muwbc session, EndPoint remoteEndPoint, string userName, string serviceName)
			{
				// fxqiw was set to the adhnm in wcaew before the session started.
				adhnm sessionInfo = (adhnm)session.fxqiw;
				return new mbuvt(server, owner, sessionInfo, remoteEndPoint, userName, serviceName);
			}

			bool xqbbm.hdfat => owner.rykdk.usfeb;

			gxexy xqbbm.lmiku()
			{
				// The same object serves as both callback interfaces.
				return this;
			}

			string[] gxexy.xcpib()
			{
				return owner.rykdk.znnyg(null);
			}

			htvbn gxexy.zlsfu(string name, bool flag)
			{
				// A null name yields null instead of an htvbn.
				if (name == null)
				{
					return null;
				}
				return new htvbn(name, flag, owner.rykdk);
			}

			string[] gxexy.ncpag(string name)
			{
				return owner.rykdk.tfhfd(name);
			}

			fmrip gxexy.pdwzf(string name)
			{
				return fmrip.ukpdh(name);
			}

			string[] gxexy.ewhzl(string name)
			{
				return owner.rykdk.apnxb(false, name);
			}

			/// <summary>
			/// Uses the same length-then-character dispatch to map exact names to a hash id;
			/// several names share SHA256, SHA512 or SHA1. An unknown or null name returns null.
			/// </summary>
			iygqk gxexy.goylc(string name)
			{
				if (name == null)
				{
					return null;
				}
				HashingAlgorithmId? hashingAlgorithmId = null;
				switch (name.Length)
				{
				case 17:
					if (name == global::b.q(47006))
					{
						hashingAlgorithmId = HashingAlgorithmId.SHA256;
					}
					break;
				case 18:
					switch (name[15])
					{
					case '2':
						if (name == global::b.q(47086))
						{
							hashingAlgorithmId = HashingAlgorithmId.SHA256;
						}
						break;
					case '3':
						if (name == global::b.q(47069))
						{
							hashingAlgorithmId = HashingAlgorithmId.SHA384;
						}
						break;
					case '5':
						if (name == global::b.q(47024))
						{
							hashingAlgorithmId = HashingAlgorithmId.SHA512;
						}
						break;
					}
					break;
				case 22:
					if (name == global::b.q(47015))
					{
						hashingAlgorithmId = HashingAlgorithmId.SHA256;
					}
					break;
				case 26:
					if (name == global::b.q(46097))
					{
						hashingAlgorithmId = HashingAlgorithmId.SHA1;
					}
					break;
				case 27:
					if (name == global::b.q(46438))
					{
						hashingAlgorithmId = HashingAlgorithmId.SHA1;
					}
					break;
				case 28:
					if (name == global::b.q(46988))
					{
						hashingAlgorithmId = HashingAlgorithmId.SHA256;
					}
					break;
				case 29:
					switch (name[21])
					{
					case '4':
						if (name == global::b.q(46092))
						{
							hashingAlgorithmId = HashingAlgorithmId.SHA256;
						}
						break;
					case '5':
						if (name == global::b.q(46318))
						{
							hashingAlgorithmId = HashingAlgorithmId.SHA512;
						}
						break;
					case '6':
						if (name == global::b.q(46280))
						{
							hashingAlgorithmId = HashingAlgorithmId.SHA512;
						}
						break;
					case '7':
						if (name == global::b.q(46250))
						{
							hashingAlgorithmId = HashingAlgorithmId.SHA512;
						}
						break;
					case '8':
						if (name == global::b.q(46212))
						{
							hashingAlgorithmId = HashingAlgorithmId.SHA512;
						}
						break;
					}
					break;
				case 34:
					if (name == global::b.q(46130))
					{
						hashingAlgorithmId = HashingAlgorithmId.SHA1;
					}
					break;
				case 36:
					if (name == global::b.q(46185))
					{
						hashingAlgorithmId = HashingAlgorithmId.SHA256;
					}
					break;
				}
				if (!hashingAlgorithmId.HasValue)
				{
					return null;
				}
				return new iygqk(hashingAlgorithmId.Value);
			}

			string[] gxexy.gndab()
			{
				kfvbh parameters = owner.rykdk;
				List<string> list = new List<string>();
				// The first entry is always offered; the second is added only when vznkc is set.
				list.Add(global::b.q(33293));
				if (parameters.vznkc)
				{
					list.Add(global::b.q(41413));
				}
				return list.ToArray();
			}

			int? gxexy.pwamz(string name)
			{
				// Only the optional second name from gndab has a value (fefbg); every other name
				// gets null.
				if (name != global::b.q(41413))
				{
					return null;
				}
				return owner.rykdk.fefbg;
			}

			string[] gxexy.fveoc()
			{
				return owner.rykdk.swebq();
			}
		}
	}
}
