/*
 * Adds Task-returning members to jrpmh; two of them take an ArraySegment<byte> and yield an int.
 */
using System.Threading.Tasks;

namespace rumfr
{
	internal interface mvswo : jrpmh, sekwv, System.IDisposable
	{
		Task mzyxb();

		Task<int> izhmt(System.ArraySegment<byte> p0);

		Task<int> balxg(System.ArraySegment<byte> p0);

		Task chffl();

		Task<xfjia<urydb>> vvqag();

		Task axzsy();
	}
}
