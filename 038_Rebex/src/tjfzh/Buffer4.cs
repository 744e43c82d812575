/*
 * Inline storage for exactly four T values, whose type is set by the single field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace tjfzh
{
	[StructLayout(LayoutKind.Auto)]
	[InlineArray(4)]
	internal struct Buffer4<T>
	{
		private T element;
	}
}
