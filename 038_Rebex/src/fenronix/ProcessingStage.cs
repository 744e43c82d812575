/*
 * Processing stages in order: Initial (zero), Running, Finished.
 */
namespace fenronix
{
	internal enum ProcessingStage
	{
		Initial,
		Running,
		Finished
	}
}
