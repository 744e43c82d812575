/*
 * Public enum of six values, 0 through 5.
 */
namespace tvxml
{
	public enum mtiwg
	{
		rzimn,
		xpkhu,
		wkpyb,
		wdqca,
		ktshh,
		zyyxq
	}
}
