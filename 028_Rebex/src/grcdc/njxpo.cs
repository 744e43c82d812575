/*
 * Interface with one string property, a string-returning uoecb and a tpvsg-returning eqsku.
 */
namespace grcdc
{
	internal interface njxpo
	{
		string dciey { get; }

		string uoecb();

		tpvsg eqsku();
	}
}
