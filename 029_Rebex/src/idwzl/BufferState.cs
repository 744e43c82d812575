/*
 * Names how full a buffer is, plus a separate closed state.
 */
namespace idwzl
{
	internal enum BufferState
	{

		Empty,

		Partial,

		Full,

		Closed,
	}
}
