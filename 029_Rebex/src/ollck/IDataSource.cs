/*
 * Reads data and reports availability, stream position and completion.
 */
namespace ollck;

internal interface IDataSource
{
	jgtuj<byte> Read();

	bool IsAvailable { get; }

	long Position { get; }

	bool IsCompleted { get; }
}
