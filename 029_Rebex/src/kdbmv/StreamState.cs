/*
 * States a stream can be in; Initial, value zero, is the default.
 */
namespace kdbmv;

internal enum StreamState
{
	Initial,
	Open,
	Closing,
	Closed
}
