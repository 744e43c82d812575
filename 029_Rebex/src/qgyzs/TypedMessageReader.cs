/*
 * Subclasses qpcbi so that puvqr hands its bytes to qpcbi.wlukn, with TMessage as the type
 * argument.
 */
#nullable enable
namespace qgyzs;

internal class TypedMessageReader<TMessage> : qpcbi where TMessage : jtxql
{
	/// <summary>
	/// The limit defaults to 200 and is passed unchanged to the base constructor.
	/// </summary>
	public TypedMessageReader(tglnu source, int limit = 200)
	: base(source, limit)
	{
	}

	internal override qpcbi.sbmcw puvqr(yrlvp<byte> data)
	{
		return qpcbi.wlukn<TMessage>(data, this.eqdjf, this.nenyh);
	}
}
