/*
 * Contract that tests SshPublicKey values, builds fdspk results either from a key with byte arrays
 * or from a string, and lists strings.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace wvwnv
{
	internal interface qcgil
	{
		bool clqrg();
		bool bomul(SshPublicKey p0);
		yptcd fizyp();
		fdspk xiuyg(SshPublicKey p0, byte[] p1, byte[] p2, string p3);
		fdspk vhagz(string p0);
		fybah kmpim();
		bool thcau(string p0, string p1);
		IList<string> wrldh();
	}
}
