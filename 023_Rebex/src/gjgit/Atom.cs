using System;

namespace gjgit
{
	/// <summary>
	/// Represents an atom as defined in <c>RFC 822</c>.
	/// </summary>
	///
	[Serializable]
	internal class Atom : tzcqj
	{
		/// <summary>
		/// Creates a new instance of the <see cref="Atom"/> class
		/// with the specified value.
		/// </summary>
		///
		public Atom(string contents) : base(contents)
		{
		}
	}
}
