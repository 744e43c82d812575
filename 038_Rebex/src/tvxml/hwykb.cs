/*
 * Extends hfmji with the read-only nvggg property ciusp.
 */
namespace tvxml
{
	using System.Runtime.CompilerServices;

	internal interface hwykb : hfmji
	{
		nvggg ciusp { get; }
	}
}
