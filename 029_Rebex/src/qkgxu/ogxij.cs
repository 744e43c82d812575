/*
 * Produces qepgf results for zzlcp messages, either from raw byte data or from a pfthu reader,
 * optionally with jatmo options; the generic variants restrict the type to zzlcp.
 */
namespace qkgxu;

internal interface ogxij
{
	qepgf<TMessage> byrer<TMessage>(yycjl<byte> data) where TMessage : zzlcp;

	qepgf<zzlcp> uqenw(yycjl<byte> data);

	qepgf<zzlcp> fcfdl(yycjl<byte> data, jatmo options);

	qepgf<zzlcp> zaoni(pfthu reader, jatmo options);

	qepgf<TMessage> fcukc<TMessage>(pfthu reader, jatmo options) where TMessage : zzlcp;

	qepgf<zzlcp> mzogm(yycjl<byte> data);

	qepgf<zzlcp> mjafo(pfthu reader);

	/// <summary>
	/// Unlike the other methods, tjdfm returns a bare zzlcp rather than a qepgf wrapper.
	/// </summary>
	zzlcp tjdfm(pfthu reader, jatmo options);
}
