/*
 * An interface exposing a Task<int>, an rncag<byte> buffer, a long, a CancellationToken, a
 * TimeSpan, and both an enumerable and a kytnk of exceptions, plus void and int methods that take
 * exceptions or ints.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace egurq
{
	internal interface csqpu
	{
		Task<int> elrso { get; }

		rncag<byte> fkoen { get; }

		long rrlyq { get; }

		CancellationToken ajgtd { get; }

		bool nobpj { get; }

		int kljwb { get; }

		int ysahd { get; }

		oxykn egyyy { get; }

		TimeSpan pesze { get; }

		IEnumerable<Exception> bnjvc { get; }

		kytnk<Exception> pncub { get; }

		void ihzmm(ctavj<Exception, int> p0);

		void quzdb(Exception p0);

		void oqnya(int p0);

		void dasvt();

		void ciuio(Exception p0);

		bool xiyiw();

		int evrmq(int p0);

		int azcgn();

		void kbxns();
	}
}
