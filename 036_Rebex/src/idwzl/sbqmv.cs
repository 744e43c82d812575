using System;

namespace idwzl
{
	/// <summary>
	/// Written from its callers: a marker that stands beside EditorBrowsable(Never) the way
	/// Browsable(false) does elsewhere (BrowsableAttribute is sealed, so it cannot be derived from).
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class sbqmv : Attribute
	{
		public sbqmv(bool browsable) { Browsable = browsable; }

		public bool Browsable { get; private set; }
	}
}
