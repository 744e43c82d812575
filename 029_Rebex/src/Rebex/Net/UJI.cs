/*
 * Interface exposing an ISocket and a parameterless PU method that returns bool.
 */
namespace Rebex.Net
{
	internal interface UJI
	{
		ISocket Socket { get; }

        bool PU();
	}
}
