/*
 * Contract built around an SshHostKeyAlgorithm, with byte-array methods that take an algorithm
 * name, string, int and bool properties, and two further typed properties.
 */
using Rebex.Net;

namespace qkgxu;

internal interface mpmvr
{
	byte[] sxfyy(byte[] data, string algorithm, bool flag);

	byte[] ecqso();

	SshHostKeyAlgorithm szdkh { get; }

	string omjhw { get; }

	int azbju { get; }

	zgbks fydyx { get; }

	irtlv akqjm { get; }

	byte[] vamkk(string algorithm);

	bool mxolo { get; }
}
