/*
 * Exposes a read-only Context property of type jhibw.
 */
namespace fenronix
{
	internal interface IHasContext
	{
		jhibw Context { get; }
	}
}
