/*
 * Extends the ulong property of ffhez with uldft, a method that returns a ulong.
 */
namespace egurq
{
	internal interface mrqpf : ffhez
	{
		ulong uldft();
	}
}
