/*
 * Three states: None is the zero default, followed by Pending and Completed.
 */
namespace nfynz;

internal enum ProcessingState
{
	None,
	Pending,
	Completed
}
