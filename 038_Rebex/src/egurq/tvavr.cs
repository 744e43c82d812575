/*
 * Contract with an int njdge; iafob and yojla each map input at an offset to output at an offset.
 */
namespace egurq;

internal interface tvavr
{
	int njdge { get; }

	void iafob(byte[] input, int inputOffset, byte[] output, int outputOffset);

	void yojla(byte[] input, int inputOffset, byte[] output, int outputOffset);
}
