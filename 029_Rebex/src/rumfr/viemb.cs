using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	/// <summary>
	/// Four public values, 0 to 3; vsjph is the default.
	/// </summary>
	public enum viemb : int
	{
		vsjph = 0, gkcsc = 1, apjqv = 2, gnfkc = 3
	}
}
