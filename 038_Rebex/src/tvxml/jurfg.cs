/*
 * Contract with two actions on ckmwf, a boolean test on ckmwf and a boolean test on a string.
 */
namespace tvxml
{
	internal interface jurfg
	{
		void wjhzb(ckmwf lkimi);
		void uvnac(ckmwf bpofy);
		bool xmrdx(ckmwf gqbhx);
		bool eqcui(string sglxs);
	}
}
