/*
 * irzeg returns a Task of yonrl, etels returns a qehlv lookup, and srfyd takes an evhng, an
 * EndPoint and two strings.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface xqnky
	{
		System.Threading.Tasks.Task<yonrl> irzeg(
			evhng p0,
			bool p1);

		qehlv etels();

		akukv srfyd(
			evhng p0,
			System.Net.EndPoint p1,
			string p2,
			string p3);
	}
}
