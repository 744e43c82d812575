/*
 * Contract for the object that ifprc.cfdme passes into shell-command handling. It exposes identity
 * strings and an encoding, an editable string and a dictionary, and three streams. It runs an
 * lkhad synchronously or asynchronously, and either way the result is an int.
 */
namespace lagni
{
	using Rebex;
	using Rebex.Net;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;

	internal interface hbqvb
	{
		string zufvh { get; }

		string aenuo { get; }

		Encoding ketow { get; }

		kkpmh tlvxj { get; }

		string qfhhd { get; set; }

		IDictionary<string, string> zrgcr { get; }

		bool btwxw { get; }

		pgqgw mdoak { get; }

		int iledr(lkhad p0);

		Task<int> synlz(lkhad p0, CancellationToken p1 = default(CancellationToken));

		bool dvxnf(string p0);

		bool cqjyh { get; }

		Stream uudez();

		Stream cgzkg();

		Stream qauok();

		void bllgf(Exception p0);

		void vsdyo(LogLevel p0, string p1);
	}
}
