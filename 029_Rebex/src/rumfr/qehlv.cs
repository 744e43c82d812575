/*
 * A lookup contract where every method except rdibi returns a nullable result, so callers must
 * check for null. rdibi instead returns a bool and fills an out uzccy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using rumfr;

namespace rumfr
{
	internal interface qehlv
	{
		bool mhsed { get; }

		string[]? zjftk(string p0);

		olqag? hujeh(string p0);

		bool rdibi(int p0, out uzccy p1);

		int[]? uqvrs();

		string[]? mvxwp();

		gohfi? sgywl(string p0);

		string[]? tkvqh(string p0);

		klvpy? yfcbj(string p0, bool p1);

		string[]? edbsi(string p0);

		yigyk? opqvv(string p0);

		string[]? tqhta();

		int? desux(string p0);

		string[]? wsklz();
	}
}
