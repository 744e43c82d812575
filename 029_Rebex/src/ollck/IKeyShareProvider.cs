/*
 * Builds an xhspu key share from a kored group and a secret, optionally with KeyShareFlags. It
 * also parses client or server share bytes into a bsokv result.
 */
namespace ollck;

internal interface IKeyShareProvider : dyvsi, System.IDisposable
{
	xhspu CreateKeyShare(kored group, thzmz secret);

	xhspu CreateKeyShare(kored group, thzmz secret, KeyShareFlags flags);

	bsokv<xhspu> ParseClientShare(yiuvx<byte> data);

	bsokv<xhspu> ParseServerShare(yiuvx<byte> data);
}
