/*
 * Tags built by packing ASCII characters into an int, one byte each, most significant first.
 */
namespace tvxml
{
	internal enum gcdwc
	{
		ltkng = 0,
		/// <summary>
		/// 'E'&lt;&lt;24, 'C'&lt;&lt;16 and 'S'&lt;&lt;8 added together leave the low byte zero.
		/// </summary>
		qdqjb = ('E' << 24) + ('C' << 16) + ('S' << 8),
		vydmv = ('E' << 24) + ('C' << 16) + ('K' << 8),
		ynyot = ('E' << 24) + ('C' << 16) + ('D' << 8) + ('P'),
		noagg = ('E' << 24) + ('C' << 16) + ('D' << 8) + ('V'),
		ywqic = ('E' << 24) + ('C' << 16) + ('K' << 8) + ('P'),
		shymg = ('E' << 24) + ('C' << 16) + ('K' << 8) + ('V'),
		ienxo = ('E' << 24) + ('C' << 16) + ('D' << 8),
		/// <summary>
		/// Packs only three characters, one byte lower than the others, so its top byte is zero.
		/// </summary>
		nwxqw = ('E' << 16) + ('C' << 8) + ('K'),
	}
}
