/*
 * An interface pairing an SshHostKeyAlgorithm property with string, int and bool properties and
 * three methods that return byte arrays.
 */
namespace egurq
{
	internal interface bojri
	{
		byte[] ejmoa(byte[] p0, string p1, bool p2);

		byte[] xfcns();

		Rebex.Net.SshHostKeyAlgorithm eqdyn { get; }

		string dvfmi { get; }

		int sefgv { get; }

		hkoko gdqyx { get; }

		ebmvi noxxd { get; }

		byte[] lxrav(string p0);

		bool scvvf { get; }
	}
}
