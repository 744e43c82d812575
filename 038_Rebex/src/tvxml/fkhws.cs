/*
 * Public enum of three values, 1 to 3.
 */
namespace tvxml
{
	public enum fkhws
	{
		mbtvo = 1,
		fiqbw,
		xajzf
	}
}
