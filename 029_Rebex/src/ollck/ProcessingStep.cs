/*
 * Processing steps stored as one byte, from None at 0 to Done at 8.
 */
namespace ollck;

internal enum ProcessingStep : byte
{
	None,

	Receive,

	Parse,

	Validate,

	Process,

	Respond,

	Send,

	Flush,

	Done
}
