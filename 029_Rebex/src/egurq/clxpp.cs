/*
 * An interface with a bool property, a bclse property and a method taking an rdfew.
 */
namespace egurq
{
	internal interface clxpp
	{
		bool qvtlb { get; }

		void zmucf(rdfew p0);

		bclse usjlw { get; }
	}
}
