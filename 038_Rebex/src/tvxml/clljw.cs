/*
 * Extends hfmji with a generic pxbor that takes a node, a string and a T value and returns a
 * gtrza.
 */
namespace tvxml
{
	internal interface clljw : hfmji
	{
		gtrza pxbor<T>(gtrza gpbrz, string rflxo, T khesa);
	}
}
