/*
 * assgi returns a TlsCertificateAcceptance, and its third argument may be null.
 */
using System.Diagnostics.CodeAnalysis;

namespace rumfr
{
	public interface lunzb
	{
		Rebex.Net.TlsCertificateAcceptance assgi(hgniu p0, string p1, bbqmh? p2);
	}
}
