/*
 * Wraps an algorithm id resolved from a string and creates a fresh lqrap instance for each
 * request. The new instance is loaded with a private key, loaded with a public key, or set up
 * through kkyep, depending on which interface method is called. xgsoj returns null when
 * lqrap.kyrvr reports 0 for the id or when upywr.metpg finds no match.
 */
using System.Security.Cryptography;
using tzguv;

namespace tzguv
{
	internal class khsmu : mggqs
	{
		private readonly upywr algorithmId;

		private khsmu(upywr algorithmId)
		{
			this.algorithmId = algorithmId;
		}

		public static mggqs xgsoj(string id)
		{
			if (lqrap.kyrvr(id) == 0)
			{
				return null;
			}

			upywr algID = upywr.metpg(id, false);
			if (algID != null)
			{
				return new khsmu(algID);
			}

			return null;
		}

		sqmbq mggqs.dekzw(kdffz keyInfo)
		{
			lqrap algorithm = this.algorithmId.xxtdd();
			algorithm.oslrq(keyInfo);
			return algorithm;
		}

		sqmbq mggqs.aclrv(atias publicKeyInfo)
		{
			lqrap algorithm = this.algorithmId.xxtdd();
			algorithm.tmhxm(publicKeyInfo);
			return algorithm;
		}

		sqmbq mggqs.batnf()
		{
			lqrap algorithm = this.algorithmId.xxtdd();
			algorithm.kkyep();
			return algorithm;
		}
	}
}
