/*
 * smkcd may return null, so every caller must handle a missing bbqmh.
 */
using System.Diagnostics.CodeAnalysis;

namespace rumfr
{
	public interface krgtm
	{
		bbqmh? smkcd(hgniu p0, mpuuo[] p1);
	}
}
