/*
 * Initial, Running and Completed valued 0 to 2, with Initial as the default.
 */
namespace ojdnq;

internal enum ProcessingStage
{
	Initial = 0,
	Running,
	Completed
}
