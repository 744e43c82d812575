/*
 * Public interface with int-returning zpqqj and vffgl, which both take a buffer, an offset and a
 * count; vffgl also takes a leading int code.
 */
using System.Net.Sockets;

namespace grcdc
{
	public interface pgsvb
	{
		bool dwlau { get; }

		int hgsgj { get; }

		int zpqqj(byte[] buffer, int offset, int count);

		int vffgl(int code, byte[] buffer, int offset, int count);

		void vrwmz();

		void ztdvk(int? value);

		void ncyfr();

		string gjxry { get; }
	}
}
