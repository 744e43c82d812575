/*
 * Contract over ovtqp items: two void calls and a bool test per item, plus a bool test by name.
 */
namespace egurq;

internal interface dtdxb
{
	void pslti(ovtqp item);

	void oxxab(ovtqp item);

	bool pawde(ovtqp item);

	bool fsawu(string name);
}
