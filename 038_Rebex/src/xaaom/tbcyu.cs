/*
 * eeyba takes the same arguments as foweu but returns a tbcyu, which allows chained calls. The
 * other members take a byte range, nothing, or an xtwln.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface tbcyu
	{
		void foweu(fjbiy value, bool flag, int number);

		tbcyu eeyba(fjbiy value, bool flag, int number);

		void euouc(byte[] buffer, int offset, int count);

		void rdaog();

		void wetsz(xtwln value);
	}
}
