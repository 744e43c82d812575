/*
 * Public enum of five values numbered 1 to 5.
 */
namespace tvxml
{
	public enum hdady
	{
		liqkc = 1,
		niakc,
		nymrh,
		gmvyp,
		vcozs
	}
}
