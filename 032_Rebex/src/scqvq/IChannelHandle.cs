/*
 * Contract for a numbered channel that can be started and stopped.
 */
namespace scqvq;

internal interface IChannelHandle
{
	int Id { get; }

	void Start();

	void Stop();
}
