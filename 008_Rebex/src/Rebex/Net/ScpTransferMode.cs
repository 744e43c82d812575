/*
 * Names the two SCP transfer directions: Sink receives, Source sends.
 */
namespace Rebex.Net
{
	enum ScpTransferMode
	{
		Sink, Source
	}
}
