/*
 * Exposes one read-only Context property of type dvetr to its implementers' callers.
 */
namespace bovsh
{
	internal interface IContextProvider
	{
		dvetr Context { get; }
	}
}
