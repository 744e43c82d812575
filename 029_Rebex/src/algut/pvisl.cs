using Rebex.Common;

namespace algut;

/// <summary>
/// Extra kxnza values held as constants: 2097152 = 1 &lt;&lt; 21 and 4194304 = 1 &lt;&lt; 22, both
/// above kairn.
/// </summary>
internal static class pvisl
{
	public const kxnza wthkz = (kxnza)2097152;

	public const kxnza imlfq = (kxnza)4194304;
}
