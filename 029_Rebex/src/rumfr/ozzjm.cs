/*
 * Exposes an oswkb value, a string, a Task method poqjm that takes a CancellationToken, a
 * parameterless vfqfv, and a settable tolan.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace rumfr
{
	internal interface ozzjm
	{
		oswkb jgybu { get; }

		string tgnun { get; }

		Task poqjm(CancellationToken p0);

		Task vfqfv();

		tolan zroyb { get; set; }
	}
}
