/*
 * Streaming lifecycle stages: starting, streaming and finished, numbered 0, 2 and 3.
 */
namespace Rebex.IO
{
	internal enum StreamingState
	{
		Starting = 0,
		Streaming = 2,
		Finished = 3,
	}
}
