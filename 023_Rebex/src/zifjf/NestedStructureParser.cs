using Rebex;

namespace zifjf
{
	/// <summary>
	/// Base nested structure parser for structures likely to contain nested structures.
	/// </summary>
	internal abstract class NestedStructureParser : ldxbl
	{
		/// <summary>
		/// Gets value indicating whether this <see cref="NestedStructureParser"/> is nested or whether it is top-level structure.
		/// </summary>
		public abstract vgcoi GetNesting();

		/// <summary>
		/// Initializes a new instance of the <see cref="NestedStructureParser"/> class.
		/// </summary>
		/// <param name="text">Input text.</param>
		/// <param name="ifile">Containing message file, or <see langword="null"/>.</param>
		public NestedStructureParser(pqmmu text, auhyt ifile) : base(text, ifile)
		{
		}
	}
}
